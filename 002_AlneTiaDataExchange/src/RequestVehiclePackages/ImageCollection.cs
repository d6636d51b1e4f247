/*
 * Typed wrapper over ArrayList for Image items; storage, Count, Clear and the remaining members
 * are the inherited ArrayList ones.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages {
    using System.Xml.Serialization;
    
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class ImageCollection : System.Collections.ArrayList {
        
        public Image Add(Image obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a new empty Image and returns that same instance for the caller to fill in
        /// place.
        /// </summary>
        public Image Add() {
            return this.Add(new Image());
        }
        
        public void Insert(int index, Image obj) {
            base.Insert(index, obj);
        }

        public void Remove(Image obj) {
            base.Remove(obj);
        }
        
        public new Image this[int index] {
            get {
                // The cast throws if an entry was stored through the inherited object overloads
                // with a value that is not an Image.
                return ((Image)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
