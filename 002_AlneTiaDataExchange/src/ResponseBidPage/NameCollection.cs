/*
 * Wraps an ArrayList so that Name items get typed access: the indexer casts on read, and Add,
 * Insert and Remove take Name, while the inherited object-typed members still accept anything.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage
{
    using System.Collections;
    using System.ComponentModel;




/// <remarks/>
[System.Serializable]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public class NameCollection : System.Collections.ArrayList {
    
    /// <remarks/>
    public new Name this[int index] {
      get {
        return ((Name)(base[index]));
      }
      set {
        base[index] = value;
      }
    }

    /// <remarks/>
    public Name Add(Name obj) {
      base.Add(obj);
      return obj;
    }

    /// <remarks/>
    public Name Add() {
      // Appends a newly built Name and returns it for the caller to fill in.
      return Add(new Name());
    }

    /// <remarks/>
    public void Insert(int index, Name obj) {
      base.Insert(index, obj);
    }

    /// <remarks/>
    public void Remove(Name obj) {
      base.Remove(obj);
    }
}
}
