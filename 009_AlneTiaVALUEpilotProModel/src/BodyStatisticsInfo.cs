/*
 * Pairs a body name with a vehicle count; ToString renders them as "Body (Count)", for example
 * "Sedan (12)".
 */
namespace AlneTia.VALUEpilot.Pro.Model 
{
    public class BodyStatisticsInfo
    {
        public string Body;
        public int VehicleCount;

        public override string ToString()
        {
            return string.Format("{0} ({1})", this.Body, this.VehicleCount);
        }
    }
}
