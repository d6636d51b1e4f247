/*
 * Wraps an ArrayList so that Bid items get typed access: the indexer casts on read, and Add,
 * Insert and Remove take Bid, while the inherited untyped members still accept any object.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage
{
    using System.Collections;
    using System.ComponentModel;




/// <remarks/>
[System.Serializable]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public class BidCollection : System.Collections.ArrayList {
    
    /// <remarks/>
    public new Bid this[int index] {
      get {
        return ((Bid)(base[index]));
      }
      set {
        base[index] = value;
      }
    }

    /// <remarks/>
    public Bid Add(Bid obj) {
      base.Add(obj);
      return obj;
    }

    /// <remarks/>
    public Bid Add() {
      // Appends a newly built Bid and returns it, so the caller can fill it in after adding it.
      return Add(new Bid());
    }

    /// <remarks/>
    public void Insert(int index, Bid obj) {
      base.Insert(index, obj);
    }

    /// <remarks/>
    public void Remove(Bid obj) {
      base.Remove(obj);
    }
}
}
