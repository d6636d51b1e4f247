/*
 * Wraps the VehiclePackageCollection that becomes the VehiclePackage child elements and forwards
 * list operations to it. The collection field carries XmlElement, so each item is written as a
 * VehiclePackage element directly under VehiclePackages with no extra wrapper element. Every
 * forwarding member goes through the lazy VehiclePackageCollection property, so even Count or
 * Clear on a new object first creates an empty list.
 */
namespace AlneTia.Data.Exchange.RequestBidPage {
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackages")]
    public partial class VehiclePackages {
        [XmlElementAttribute(Type=typeof(VehiclePackage), ElementName="VehiclePackage", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageCollection __VehiclePackageCollection;


        #region AutoDual.Collection implementation

        /// <summary>
        /// DispId -4 marks this as the COM enumerator member, which COM clients use for For Each
        /// loops.
        /// </summary>
        [DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.VehiclePackageCollection.GetEnumerator();
        }

        public VehiclePackage Add(VehiclePackage obj) {
            return this.VehiclePackageCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public VehiclePackage this[int index] {
            get {
                return this.VehiclePackageCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.VehiclePackageCollection.Count;
            }
        }

        public void Clear() {
            this.VehiclePackageCollection.Clear();
        }

        public VehiclePackage Remove(int index) {
            // Removal is by value: if the same instance also sits at a lower index,
            // ArrayList.Remove drops that earlier entry instead, though the returned object is the
            // same either way. An index out of range throws before anything is removed.
            VehiclePackage obj = this.VehiclePackageCollection[index];
            this.VehiclePackageCollection.Remove(obj);
            return obj;
        }

        public void Remove(object obj) {
            this.VehiclePackageCollection.Remove(obj);
        }

        #endregion


        [System.Xml.Serialization.XmlIgnore()]
        public VehiclePackageCollection VehiclePackageCollection {
            get {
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
