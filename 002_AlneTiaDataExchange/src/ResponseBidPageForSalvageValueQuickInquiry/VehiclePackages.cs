/*
 * Wraps a VehiclePackageCollection and serializes it as repeated VehiclePackage elements directly
 * inside VehiclePackages, with no extra wrapper element. Each member (enumeration, Add, indexer,
 * Count, Clear, Remove) goes through the VehiclePackageCollection property, which creates the list
 * on first use, so none of them meets a null list.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.Xml.Serialization;
	using System.Collections;
	using System.ComponentModel;
	using System;
	
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="VehiclePackages")]
	[XmlRootAttribute()]
	public  class VehiclePackages {
		
		/// <summary>
		/// Serialization reads this field, not the property: while it is null, no VehiclePackage
		/// elements are written, and deserialization fills it with one item per VehiclePackage
		/// element.
		/// </summary>
		[XmlElementAttribute(Type=typeof( VehiclePackage ), ElementName="VehiclePackage", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public VehiclePackageCollection __VehiclePackageCollection;
		
		/// <summary>
		/// DispId -4 marks this as the COM enumerator member, so COM clients can iterate the
		/// packages with For Each.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		public IEnumerator GetEnumerator() {
			return this.VehiclePackageCollection.GetEnumerator();
		}
		
		public VehiclePackage Add(VehiclePackage obj) {
			return this.VehiclePackageCollection.Add(obj);
		}
		
		[XmlIgnoreAttribute()]
		public VehiclePackage this[int index] {
			get {
				return this.VehiclePackageCollection[index];
			}
		}
		
		[XmlIgnoreAttribute()]
		public int Count {
			get {
				return this.VehiclePackageCollection.Count;
			}
		}
		
		public void Clear() {
			this.VehiclePackageCollection.Clear();
		}
		
		public VehiclePackage Remove(int index) {
			// Removes by value, not by slot: if the same object also sits at a lower index, that
			// earlier copy is the one removed. An out-of-range index throws before anything is
			// removed.
			VehiclePackage obj = this.VehiclePackageCollection[index];
			this.VehiclePackageCollection.Remove(obj);
			return obj;
		}
		
		public void Remove(object obj) {
			VehiclePackageCollection.Remove(obj);
		}
 
		[XmlIgnoreAttribute()]
		public VehiclePackageCollection VehiclePackageCollection {
			get {
				// The list is created on first read, so the accessor members never see null;
				// assigning null is allowed and only empties the output until the next read.
				if ((this.__VehiclePackageCollection == null)) {
					this.__VehiclePackageCollection = new VehiclePackageCollection();
				}
				return this.__VehiclePackageCollection;
			}
			set {
				this.__VehiclePackageCollection = value;
			}
		}
	}
}
