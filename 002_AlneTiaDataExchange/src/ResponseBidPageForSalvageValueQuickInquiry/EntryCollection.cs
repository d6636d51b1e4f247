/*
 * Keeps Entry objects in an ArrayList and adds Entry-typed Add, Insert, Remove and indexer
 * members, so callers get Entry values back without casting.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System;
	
	[SerializableAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public  class EntryCollection : System.Collections.ArrayList {
		
		/// <summary>
		/// Returns the same object it stored, so a caller can add an item and keep working with it
		/// in one expression.
		/// </summary>
		public Entry Add(Entry obj) {
			base.Add(obj);
			return obj;
		}
		
		public Entry Add() {
			return this.Add(new Entry());
		}
		
		public void Insert(int index, Entry obj) {
			base.Insert(index, obj);
		}
		
		public void Remove(Entry obj) {
			base.Remove(obj);
		}
		
		public new Entry this[int index] {
			get {
				// An out-of-range index throws ArgumentOutOfRangeException; a non-Entry element
				// stored through the inherited object-typed members throws InvalidCastException
				// here.
				return ((Entry)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}
}
