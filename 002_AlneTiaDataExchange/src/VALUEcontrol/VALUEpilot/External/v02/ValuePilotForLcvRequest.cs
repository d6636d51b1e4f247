/*
 * A vehicle valuation request that also carries a Bodys list of strings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    // ReSharper disable once InconsistentNaming
    [XmlRoot(ElementName = nameof(ValuePilotForLcvRequest))]
    public class ValuePilotForLcvRequest : ValuePilotRequest
    {
        #region Constructors

        public ValuePilotForLcvRequest()
        {
            // Bodys is a public field started as an empty list, so it is non-null on a fresh
            // request.
            Bodys = new List<string>();
        }

        #endregion

        #region Public Properties

        public List<string> Bodys;

        #endregion
    }
}
