/*
 * Keeps Error objects in an ArrayList and adds Error-typed Add, Insert, Remove and indexer
 * members, so callers get Error values back without casting.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System;
	
	[SerializableAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public  class ErrorCollection : System.Collections.ArrayList {
		
		/// <summary>
		/// Returns the same object it stored, so a caller can add an item and keep working with it
		/// in one expression.
		/// </summary>
		public Error Add(Error obj) {
			base.Add(obj);
			return obj;
		}
		
		public Error Add() {
			return this.Add(new Error());
		}
		
		public void Insert(int index, Error obj) {
			base.Insert(index, obj);
		}
		
		public void Remove(Error obj) {
			base.Remove(obj);
		}
		
		public new Error this[int index] {
			get {
				// An out-of-range index throws ArgumentOutOfRangeException; a non-Error element
				// stored through the inherited object-typed members throws InvalidCastException
				// here.
				return ((Error)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}
}
