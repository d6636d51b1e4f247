/*
 * Keeps Bid and Entry items in two typed lists built on ArrayList. Each Add, Insert, Remove and
 * indexer passes straight to the base list, and the indexer casts stored objects back to the item
 * type.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage.BELLETRO {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class BidCollection : System.Collections.ArrayList {
        /// <remarks/>
        public Bid Add(Bid obj) {
            base.Add(obj);
            // Returning the same instance lets a caller add an item and keep setting it up in one
            // expression. The parameterless Add depends on this.
            return obj;
        }
        
        /// <remarks/>
        public Bid Add() {
            return this.Add(new Bid());
        }
        
        /// <remarks/>
        public void Insert(int index, Bid obj) {
            base.Insert(index, obj);
        }
        
        /// <remarks/>
        public void Remove(Bid obj) {
            // ArrayList.Remove finds the item with Equals and removes only the first match. An
            // item that is not in the list is ignored without error.
            base.Remove(obj);
        }
        
        /// <remarks/>
        public new Bid this[int index] {
            get {
                // The cast throws InvalidCastException for an element that is not a Bid. An index
                // outside 0 to Count-1 throws ArgumentOutOfRangeException.
                return ((Bid)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class EntryCollection : System.Collections.ArrayList {
        
        /// <remarks/>
        public Entry Add(Entry obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <remarks/>
        public Entry Add() {
            // This creates a new Entry and returns the instance that was stored, so the caller can
            // fill it in afterwards.
            return this.Add(new Entry());
        }
        
        /// <remarks/>
        public void Insert(int index, Entry obj) {
            base.Insert(index, obj);
        }
        
        /// <remarks/>
        public void Remove(Entry obj) {
            base.Remove(obj);
        }
        
        /// <remarks/>
        public new Entry this[int index] {
            get {
                return ((Entry)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
