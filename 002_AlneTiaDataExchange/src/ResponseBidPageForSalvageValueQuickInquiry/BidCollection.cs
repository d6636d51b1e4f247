/*
 * Keeps Bid objects in an ArrayList and adds Bid-typed Add, Insert, Remove and indexer members, so
 * callers get Bid values back without casting.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System;
	
	[SerializableAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public  class BidCollection : System.Collections.ArrayList {
		
		/// <summary>
		/// Returns the same object it stored, so a caller can add an item and keep working with it
		/// in one expression.
		/// </summary>
		public Bid Add(Bid obj) {
			base.Add(obj);
			return obj;
		}
		
		public Bid Add() {
			return this.Add(new Bid());
		}
		
		public void Insert(int index, Bid obj) {
			base.Insert(index, obj);
		}
		
		public void Remove(Bid obj) {
			base.Remove(obj);
		}
		
		public new Bid this[int index] {
			get {
				// An out-of-range index throws ArgumentOutOfRangeException; a non-Bid element
				// stored through the inherited object-typed members throws InvalidCastException
				// here.
				return ((Bid)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}
}
