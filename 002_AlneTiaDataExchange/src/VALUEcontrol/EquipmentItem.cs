namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Collections.Generic;

    /// <summary>
    /// An item of equipment as specified VALUEcontrol. One item of this called defines an equipment
    /// that is available for a vehicle, such as a sunroof, automatic drive, and so forth.
    /// </summary>
    public class EquipmentItem
    {
        /// <summary>
        /// Gets or sets the identifier of the item.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the score of the item.
        /// </summary>
        /// <value>
        /// The score.
        /// </value>
        public int Score { get; set; }

        /// <summary>
        /// Gets or sets the section of the item.
        /// </summary>
        /// <value>
        /// The section.
        /// </value>
        public string Section { get; set; }

        /// <summary>
        /// Gets or sets the texts that are associated with the item.
        /// </summary>
        /// <value>
        /// The texts.
        /// </value>
        public List<EquipmentItemText> Texts { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="EquipmentItem"/> class.
        /// </summary>
        public EquipmentItem()
        {
            // Texts starts as an empty list so items can be populated without a null check.
            this.Texts = new List<EquipmentItemText>();
        }
    }
}
