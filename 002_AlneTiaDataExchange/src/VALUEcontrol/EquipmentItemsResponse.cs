namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Collections.Generic;
    using AlneTia.Data.Exchange.Responses;

    /// <summary>
    /// A response that specifies which items of equipment VALUEcontrol knows about.
    /// </summary>
    public class EquipmentItemsResponse : Response
    {
        /// <summary>
        /// Gets or sets the equipment items.
        /// </summary>
        /// <value>
        /// The equipment items.
        /// </value>
        public List<EquipmentItem> EquipmentItems { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="EquipmentItemsResponse"/> class.
        /// </summary>
        public EquipmentItemsResponse()
        {
        }
    }
}
