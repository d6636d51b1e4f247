/*
 * A valuation request built around a full Vehicle description.
 */
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    // ReSharper disable once InconsistentNaming
    [XmlRoot(ElementName = nameof(ValuePilotRequest))]
    public class ValuePilotRequest : ValuePilotRequestBase
    {
        #region Constructors

        public ValuePilotRequest()
        {
            // Created up front so callers can fill vehicle fields directly; the base constructor
            // has already created the corridor options.
            Vehicle = new Vehicle();
        }

        #endregion

        #region Public Properties

        public Vehicle Vehicle
        {
            get;
            set;
        }
        #endregion
    }
}
