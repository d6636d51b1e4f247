/*
 * Keeps Name objects in an ArrayList and adds Name-typed Add, Insert, Remove and indexer members,
 * so callers get Name values back without casting.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System;
	
	[SerializableAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public  class NameCollection : System.Collections.ArrayList {
		
		/// <summary>
		/// Returns the same object it stored, so a caller can add an item and keep working with it
		/// in one expression.
		/// </summary>
		public Name Add(Name obj) {
			base.Add(obj);
			return obj;
		}
		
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
				// An out-of-range index throws ArgumentOutOfRangeException; a non-Name element
				// stored through the inherited object-typed members throws InvalidCastException
				// here.
				return ((Name)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}
}
