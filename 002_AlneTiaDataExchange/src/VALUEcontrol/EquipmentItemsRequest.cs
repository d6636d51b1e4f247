namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using AlneTia.Data.Exchange.Requests;

    /// <summary>
    /// A request to specify which items of equipment VALUEcontrol knows about.
    /// </summary>
    public class EquipmentItemsRequest : Request
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EquipmentItemsRequest"/> class.
        /// </summary>
        public EquipmentItemsRequest()
        {
        }
    }
}
