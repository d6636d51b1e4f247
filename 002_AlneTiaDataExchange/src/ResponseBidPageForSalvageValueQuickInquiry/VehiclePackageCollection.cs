/*
 * Keeps VehiclePackage objects in an ArrayList and adds VehiclePackage-typed Add, Insert, Remove
 * and indexer members, so callers get VehiclePackage values back without casting.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System;
	
	[SerializableAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public  class VehiclePackageCollection : System.Collections.ArrayList {
		
		/// <summary>
		/// Returns the same object it stored, so a caller can add an item and keep working with it
		/// in one expression; Add() stores a newly constructed VehiclePackage.
		/// </summary>
		public VehiclePackage Add(VehiclePackage obj) {
			base.Add(obj);
			return obj;
		}
		
		public VehiclePackage Add() {
			return this.Add(new VehiclePackage());
		}
		
		public void Insert(int index, VehiclePackage obj) {
			base.Insert(index, obj);
		}
		
		public void Remove(VehiclePackage obj) {
			base.Remove(obj);
		}
		
		public new VehiclePackage this[int index] {
			get {
				// An out-of-range index throws ArgumentOutOfRangeException; a non-VehiclePackage
				// element stored through the inherited object-typed members throws
				// InvalidCastException here.
				return ((VehiclePackage)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}
}
