/*
 * Wraps a lazily created VehiclePackageErrorCollection and exposes list-style members over it;
 * only the inner collection field is mapped, with its items as VehiclePackageError child elements.
 * Every member goes through the VehiclePackageErrorCollection property, which creates the
 * collection on first use, so calls on a fresh instance work on an empty list instead of failing
 * on null.
 */
namespace AlneTia.Data.Exchange.ResponseVehiclePackageData {
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageErrors")]
    public partial class VehiclePackageErrors {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehiclePackageError", typeof(VehiclePackageError), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageErrorCollection __VehiclePackageErrorCollection;
        
        /// <remarks/>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            // DispId -4 is the COM DISPID_NEWENUM slot, which lets COM clients enumerate the
            // errors with a for-each loop.
            return this.VehiclePackageErrorCollection.GetEnumerator();
        }
        
        /// <remarks/>
        public VehiclePackageError Add(VehiclePackageError obj) {
            return this.VehiclePackageErrorCollection.Add(obj);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public VehiclePackageError this[int index] {
            // Read-only indexer; replacing an element needs the collection itself.
            get {
                return this.VehiclePackageErrorCollection[index];
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.VehiclePackageErrorCollection.Count;
            }
        }
        
        /// <remarks/>
        public void Clear() {
            this.VehiclePackageErrorCollection.Clear();
        }
        
        /// <remarks/>
        public VehiclePackageError Remove(int index) {
            // Fetches the element first so it can be returned after removal; the removal itself is
            // by element, not by position.
            VehiclePackageError obj = this.VehiclePackageErrorCollection[index];
            this.VehiclePackageErrorCollection.Remove(obj);
            return obj;
        }
        
        /// <remarks/>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(this.VehiclePackageErrorCollection)).Remove(obj);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public VehiclePackageErrorCollection VehiclePackageErrorCollection {
            // A null assigned through the setter is replaced by a new empty collection on the next
            // read.
            get {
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
