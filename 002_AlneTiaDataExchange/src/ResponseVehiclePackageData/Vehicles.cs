/*
 * Wraps a lazily created VehicleCollection with list-style members; only the collection field is
 * mapped, with each item written as a Vehicle child element. All members route through the
 * VehicleCollection property, so a fresh instance behaves as an empty list: Count returns 0 and
 * Clear succeeds.
 */
namespace AlneTia.Data.Exchange.ResponseVehiclePackageData {
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Vehicles")]
    public partial class Vehicles {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Vehicle", typeof(Vehicle), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehicleCollection __VehicleCollection;
        
        /// <remarks/>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            // Marked with the COM enumeration DispId, like the error list, so COM clients can walk
            // the vehicles with a for-each loop.
            return this.VehicleCollection.GetEnumerator();
        }
        
        /// <remarks/>
        public Vehicle Add(Vehicle obj) {
            // Returns whatever the collection's Add returns; no checks are made here on the
            // vehicle passed in.
            return this.VehicleCollection.Add(obj);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public Vehicle this[int index] {
            get {
                return this.VehicleCollection[index];
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.VehicleCollection.Count;
            }
        }
        
        /// <remarks/>
        public void Clear() {
            this.VehicleCollection.Clear();
        }
        
        /// <remarks/>
        public Vehicle Remove(int index) {
            // Looks the vehicle up first so it can be handed back after the by-value removal.
            Vehicle obj = this.VehicleCollection[index];
            this.VehicleCollection.Remove(obj);
            return obj;
        }
        
        /// <remarks/>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(this.VehicleCollection)).Remove(obj);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public VehicleCollection VehicleCollection {
            // Reading this getter allocates the collection, so a Vehicles object that has been
            // queried has a non-null field for the serializer.
            get {
                if ((this.__VehicleCollection == null)) {
                    this.__VehicleCollection = new VehicleCollection();
                }
                return this.__VehicleCollection;
            }
            set {
                this.__VehicleCollection = value;
            }
        }
    }
}
