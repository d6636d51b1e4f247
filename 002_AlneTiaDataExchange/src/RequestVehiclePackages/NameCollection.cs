/*
 * ArrayList with typed members for Name items: Add, Insert, Remove and the indexer take or return
 * Name, and everything else is inherited unchanged.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages {
    using System.Xml.Serialization;
    
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class NameCollection : System.Collections.ArrayList {
        
        public Name Add(Name obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a fresh Name and returns it so the caller can fill it in place.
        /// </summary>
        public Name Add() {
            return this.Add(new Name());
        }
        
        public void Insert(int index, Name obj) {
            base.Insert(index, obj);
        }

        public void Remove(Name obj) {
            base.Remove(obj);
        }
        
        public new Name this[int index] {
            get {
                // Throws InvalidCastException for an entry added through the inherited object
                // overloads that is not a Name.
                return ((Name)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
