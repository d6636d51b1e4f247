/*
 * Wraps an ArrayList so that Entry items get typed access: the indexer casts each stored object on
 * read, so a non-Entry added through an inherited ArrayList member makes that cast throw.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage
{
    using System.Collections;
    using System.ComponentModel;




/// <remarks/>
[System.Serializable]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public class EntryCollection : System.Collections.ArrayList {
    
    /// <remarks/>
    public new Entry this[int index] {
      get {
        return ((Entry)(base[index]));
      }
      set {
        base[index] = value;
      }
    }

    /// <remarks/>
    public Entry Add(Entry obj) {
      base.Add(obj);
      return obj;
    }

    /// <remarks/>
    public Entry Add() {
      // Appends a newly built Entry and returns the same reference, so the caller fills it in
      // after adding it.
      return Add(new Entry());
    }

    /// <remarks/>
    public void Insert(int index, Entry obj) {
      base.Insert(index, obj);
    }

    /// <remarks/>
    public void Remove(Entry obj) {
      base.Remove(obj);
    }
}
}
