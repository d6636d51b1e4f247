/*
 * Wraps an ImageCollection and offers list-style members on top of it: enumeration, Add, an index
 * getter, Count, Clear and two forms of Remove. Every member goes through the ImageCollection
 * property, which creates an empty collection on first use, so these calls on a new instance work
 * on an empty list instead of a null field. The serializer writes the collection's items directly
 * as Image elements inside this element, with no extra wrapper element.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Collections;
	using System.Runtime.InteropServices;

    [Serializable]
    [XmlType(TypeName="Images")]
	public class Images 
	{
        [XmlElement(Type=typeof(Image),ElementName="Image",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public ImageCollection __ImageCollection;


        #region Collectionbehaviour
        /// <summary>
        /// DispId -4 is the standard COM identifier for a new enumerator, so COM clients can loop
        /// over the images.
        /// </summary>
        [DispId(-4)]
        public IEnumerator GetEnumerator()
        {
            return this.ImageCollection.GetEnumerator();
        }
        
        public Image Add(Image obj)
        {
            return this.ImageCollection.Add(obj);
        }
        
        [XmlIgnore]
        public Image this[int index]
        {
            get
            {
                return this.ImageCollection[index];
            }
        }

        [XmlIgnore]
        public int Count
        {
            get
            {
                return this.ImageCollection.Count;
            }
        }
        
        public void Clear()
        {
            this.ImageCollection.Clear();
        }
        
        /// <summary>
        /// The item is fetched first so that it can be returned after it has been removed.
        /// </summary>
        public Image Remove(int index)
        {
            Image removedObj = this.ImageCollection[index];
            this.ImageCollection.Remove(removedObj);
            return removedObj;
        }
        
        public void Remove(object obj)
        {
            ((ArrayList)this.ImageCollection).Remove(obj);
        }
        #endregion

        [XmlIgnore]
        public ImageCollection ImageCollection 
        { 
            get
            {
                if (this.__ImageCollection == null)
                {
                    this.__ImageCollection = new ImageCollection();
                }
                return this.__ImageCollection; 
            }

            set
            {
                this.__ImageCollection = value;
            }
        }
	}
}
