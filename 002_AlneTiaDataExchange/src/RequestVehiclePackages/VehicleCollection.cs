/*
 * Typed front for an ArrayList of Vehicle items; only Add, Insert, Remove and the indexer are
 * narrowed to Vehicle, and the other list members come from ArrayList.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages {
    using System.Xml.Serialization;
    
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class VehicleCollection : System.Collections.ArrayList {
        
        public Vehicle Add(Vehicle obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Creates an empty Vehicle, appends it and hands back the same instance to be filled.
        /// </summary>
        public Vehicle Add() {
            return this.Add(new Vehicle());
        }
        
        public void Insert(int index, Vehicle obj) {
            base.Insert(index, obj);
        }

        public void Remove(Vehicle obj) {
            base.Remove(obj);
        }
        
        public new Vehicle this[int index] {
            get {
                // The cast fails for an entry of another type added through the inherited object
                // overloads.
                return ((Vehicle)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
