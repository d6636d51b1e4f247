/*
 * Wraps an ArrayList in the same typed way, here for VehiclePackage items; it is the list behind
 * the VehiclePackage elements of a VehiclePackages node. The parameterless Add appends a new
 * VehiclePackage and returns it for filling in place.
 */
namespace AlneTia.Data.Exchange.RequestBidPage {
    using System.Collections;
    using System.ComponentModel;

    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class VehiclePackageCollection : System.Collections.ArrayList {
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
            // ArrayList.Remove drops only the first element equal to obj and does nothing when obj
            // is absent.
            base.Remove(obj);
        }

        public VehiclePackage this[int index] {
            get {
                return ((VehiclePackage)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
