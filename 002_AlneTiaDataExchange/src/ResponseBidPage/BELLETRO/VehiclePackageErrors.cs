/*
 * List of VehiclePackageError elements with collection-style members. The serializer writes each
 * item of the __VehiclePackageErrorCollection field as its own VehiclePackageError element, with
 * no inner wrapper. Every member reaches the items through the VehiclePackageErrorCollection
 * property, which creates an empty collection when the field is null, so none of them sees a null
 * list.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage.BELLETRO {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageErrors")]
    public class VehiclePackageErrors {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackageError), ElementName="VehiclePackageError", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public VehiclePackageErrorCollection __VehiclePackageErrorCollection;
        
        /// <summary>
        /// DispId -4 is the standard COM enumerator id, so COM clients can enumerate; the public
        /// GetEnumerator also lets C# foreach walk the errors.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.VehiclePackageErrorCollection.GetEnumerator();
        }
        
        public VehiclePackageError Add(VehiclePackageError obj) {
            return this.VehiclePackageErrorCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public VehiclePackageError this[int index] {
            get {
                return this.VehiclePackageErrorCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.VehiclePackageErrorCollection.Count;
            }
        }
        
        public void Clear() {
            this.VehiclePackageErrorCollection.Clear();
        }
        
        /// <summary>
        /// Looks up the entry at index first, then removes that object through the collection and
        /// returns it.
        /// </summary>
        public VehiclePackageError Remove(int index) {
            VehiclePackageError obj = this.VehiclePackageErrorCollection[index];
            this.VehiclePackageErrorCollection.Remove(obj);
            return obj;
        }
        
        public void Remove(object obj) {
            this.VehiclePackageErrorCollection.Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public VehiclePackageErrorCollection VehiclePackageErrorCollection {
            get {
                if (this.__VehiclePackageErrorCollection == null) {
                    this.__VehiclePackageErrorCollection = new VehiclePackageErrorCollection();
                }
                return this.__VehiclePackageErrorCollection;
            }
            // A null assignment is allowed; the getter replaces it with a new empty collection on
            // next use.
            set {
                this.__VehiclePackageErrorCollection = value;
            }
        }
    }
}
