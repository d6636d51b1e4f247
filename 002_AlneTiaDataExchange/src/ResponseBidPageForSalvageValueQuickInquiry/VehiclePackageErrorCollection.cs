/*
 * Keeps VehiclePackageError objects in an ArrayList and adds VehiclePackageError-typed Add,
 * Insert, Remove and indexer members, so callers get VehiclePackageError values back without
 * casting.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System;
	
	[SerializableAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public  class VehiclePackageErrorCollection : System.Collections.ArrayList {
		
		/// <summary>
		/// Returns the same object it stored, so a caller can add an item and keep working with it
		/// in one expression; Add() stores a new error whose Text is empty.
		/// </summary>
		public VehiclePackageError Add(VehiclePackageError obj) {
			base.Add(obj);
			return obj;
		}
		
		public VehiclePackageError Add() {
			return this.Add(new VehiclePackageError());
		}
		
		public void Insert(int index, VehiclePackageError obj) {
			base.Insert(index, obj);
		}
		
		public void Remove(VehiclePackageError obj) {
			base.Remove(obj);
		}
		
		public new VehiclePackageError this[int index] {
			get {
				// An out-of-range index throws ArgumentOutOfRangeException; an element of another
				// type stored through the inherited object-typed members throws
				// InvalidCastException here.
				return ((VehiclePackageError)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}
}
