/*
 * Equipment-item exchange: the request adds nothing to the Request base, and the response returns
 * a list of EquipmentItem entries.
 */
using AlneTia.Data.Exchange.Requests;
using AlneTia.Data.Exchange.Responses;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class EquipmentItemsRequest : Request
    {
    }

    public class EquipmentItemsResponse : Response
    {
        public List<EquipmentItem> EquipmentItems { get; set; }
    }
}
