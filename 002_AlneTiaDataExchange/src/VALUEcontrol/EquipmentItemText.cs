namespace AlneTia.Data.Exchange.VALUEcontrol
{
    /// <summary>
    /// A textual definition of an item of equipment, as written by VALUEcontrol.
    /// </summary>
    public class EquipmentItemText
    {
        /// <summary>
        /// Gets or sets the culture code.
        /// </summary>
        /// <value>
        /// The culture code.
        /// </value>
        public string CultureCode { get; set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the short text.
        /// </summary>
        /// <value>
        /// The short text.
        /// </value>
        public string ShortText { get; set; }

        /// <summary>
        /// Gets or sets the positive search pattern.
        /// </summary>
        /// <value>
        /// The positive search pattern.
        /// </value>
        public string PositiveSearchPattern { get; set; }

        /// <summary>
        /// Gets or sets the negative search pattern.
        /// </summary>
        /// <value>
        /// The negative search pattern.
        /// </value>
        public string NegativeSearchPattern { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="EquipmentItemText"/> class.
        /// </summary>
        public EquipmentItemText()
        {
        }
    }
}
