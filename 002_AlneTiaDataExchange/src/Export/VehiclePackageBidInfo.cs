/*
 * Holds what is needed to request bids for one vehicle package: an identification object and a
 * maximum bid count. Both are exposed through plain read-write properties that perform no checks.
 */
namespace AlneTia.Data.Exchange.Export {
  // ##################################################################
  // ######
  // ###### Class: VehiclePackageBidInfo
  // ######  Information for bidding
  // ##################################################################
  public class VehiclePackageBidInfo {
    // ########################################
    // #####  Properties
    private VehiclePackageIdentification vehiclePackageIdentification;
    /// <summary>
    /// The parameterless constructor sets this to -1. Neither the constructors nor the setter limit
    /// its range, so any int, negative values included, is kept.
    /// </summary>
    private int maxBidCount;

    // ########################################
    // #####  Constructor
    public VehiclePackageBidInfo()
      : this(new VehiclePackageIdentification(), -1) {
    }

    // ########################################
    // #####  Constructor
    //   --> vehiclePackageIdentification: PackageID & FileNumber
    //   --> maxBidCount: Max. bids
    public VehiclePackageBidInfo(VehiclePackageIdentification vehiclePackageIdentification, int maxBidCount) {
      // Both arguments are stored exactly as given, so a null identification is accepted here.
      this.vehiclePackageIdentification = vehiclePackageIdentification;
      this.maxBidCount = maxBidCount;
    }

    // ########################################
    // #####  Getter and setter
    public VehiclePackageIdentification VehiclePackageIdentification {
      get { return this.vehiclePackageIdentification; }
      set { this.vehiclePackageIdentification = value; }
    }
    public int MaxBidCount {
      get { return this.maxBidCount; }
      set { this.maxBidCount = value; }
    }
  }
}
