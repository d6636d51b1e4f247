/*
 * Wraps a VehiclePackageErrorCollection and serializes it as repeated VehiclePackageError elements
 * directly inside VehiclePackageErrors, with no extra wrapper element. Each member (enumeration,
 * Add, indexer, Count, Clear, Remove) goes through the VehiclePackageErrorCollection property,
 * which creates the list on first use, so none of them meets a null list.
 */
namespace AlneTia.Data.Exchange.ResponseDetailPage
{
	using System.Xml.Serialization;
	using System.Collections;
	using System.ComponentModel;
	using System;
	
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="VehiclePackageErrors")]
	[XmlRootAttribute()]
	public  class VehiclePackageErrors {
		
		/// <summary>
		/// Serialization reads this field, not the property: while it is null, no
		/// VehiclePackageError elements are written, and deserialization fills it with one item per
		/// VehiclePackageError element.
		/// </summary>
		[XmlElementAttribute(Type=typeof( VehiclePackageError ), ElementName="VehiclePackageError", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public VehiclePackageErrorCollection __VehiclePackageErrorCollection;
		
		/// <summary>
		/// DispId -4 marks this as the COM enumerator member, so COM clients can iterate the errors
		/// with For Each.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		public IEnumerator GetEnumerator() {
			return this.VehiclePackageErrorCollection.GetEnumerator();
		}
		
		public VehiclePackageError Add(VehiclePackageError obj) {
			return this.VehiclePackageErrorCollection.Add(obj);
		}
		
		[XmlIgnoreAttribute()]
		public VehiclePackageError this[int index] {
			get {
				return this.VehiclePackageErrorCollection[index];
			}
		}
		
		[XmlIgnoreAttribute()]
		public int Count {
			get {
				return this.VehiclePackageErrorCollection.Count;
			}
		}
		
		public void Clear() {
			this.VehiclePackageErrorCollection.Clear();
		}
		
		public VehiclePackageError Remove(int index) {
			// Removes by value, not by slot: if the same object also sits at a lower index, that
			// earlier copy is the one removed. An out-of-range index throws before anything is
			// removed.
			VehiclePackageError obj = this.VehiclePackageErrorCollection[index];
			this.VehiclePackageErrorCollection.Remove(obj);
			return obj;
		}
		
		public void Remove(object obj) {
			VehiclePackageErrorCollection.Remove(obj);
		}
 
		[XmlIgnoreAttribute()]
		public VehiclePackageErrorCollection VehiclePackageErrorCollection {
			get {
				// The list is created on first read, so the accessor members never see null;
				// assigning null is allowed and only empties the output until the next read.
				if ((this.__VehiclePackageErrorCollection == null)) {
					this.__VehiclePackageErrorCollection = new VehiclePackageErrorCollection();
				}
				return this.__VehiclePackageErrorCollection;
			}
			set {
				this.__VehiclePackageErrorCollection = value;
			}
		}
	}
}
