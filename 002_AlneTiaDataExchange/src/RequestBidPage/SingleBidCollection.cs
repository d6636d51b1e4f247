/*
 * Puts typed Add, Insert, Remove and indexer members over an ArrayList of SingleBid items. The
 * parameterless Add appends a new SingleBid and returns it so the caller can fill it in place.
 */
namespace AlneTia.Data.Exchange.RequestBidPage {
    using System.Collections;
    using System.ComponentModel;

    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SingleBidCollection : System.Collections.ArrayList {
        public SingleBid Add(SingleBid obj) {
            base.Add(obj);
            return obj;
        }

        public SingleBid Add() {
            return this.Add(new SingleBid());
        }

        public void Insert(int index, SingleBid obj) {
            base.Insert(index, obj);
        }

        public void Remove(SingleBid obj) {
            base.Remove(obj);
        }

        public SingleBid this[int index] {
            get {
                // The cast throws InvalidCastException if an element of another type was stored
                // through ArrayList's object-typed members.
                return ((SingleBid)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
