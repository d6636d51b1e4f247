/*
 * ArrayList holding VehiclePackage items, with typed Add, Insert, Remove and indexer on top of the
 * inherited untyped members.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages {
    using System.Xml.Serialization;
    
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class VehiclePackageCollection : System.Collections.ArrayList {
        
        public VehiclePackage Add(VehiclePackage obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a new empty VehiclePackage and returns it, so one call both creates and lists
        /// it.
        /// </summary>
        public VehiclePackage Add() {
            return this.Add(new VehiclePackage());
        }
        
        public void Insert(int index, VehiclePackage obj) {
            base.Insert(index, obj);
        }

        public void Remove(VehiclePackage obj) {
            // Removes the first entry that ArrayList's equality check matches and does nothing if
            // none matches.
            base.Remove(obj);
        }
        
        public new VehiclePackage this[int index] {
            get {
                // The cast throws for a non-VehiclePackage entry stored through the inherited
                // object overloads.
                return ((VehiclePackage)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
