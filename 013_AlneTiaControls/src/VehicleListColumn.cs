#region Using Directives

using System;
using System.Collections.Generic;
using AlneTia.Common;
using System.Windows.Forms;
using System.ComponentModel;
using AlneTia.Controls.Conditions;

#endregion

namespace AlneTia.Controls
{
    #region VehicleListColumn Class

    /// <summary>
    /// Definition of one list column: data field, type, width rules, formatting, user filtering and
    /// colour conditions.
    /// </summary>
    public class VehicleListColumn
    {

        #region Instance-Attributes

        private bool autoWidth = false;
        private int width = 100;
        private bool visible = true;
        private bool includeInUserFilter = false;
        private System.Collections.Generic.List<ColorCondition> colorConditions = new System.Collections.Generic.List<ColorCondition>();

        private static Log logger = new Log(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType);

        #endregion

        #region Instance-Properties

        internal AOVehicleList VehicleList;

        /// <summary>
        /// Gibt an, ob die Spaltenbreite automatisch an den Inhalt angepasst wird.
        /// </summary>
        /// 

        public bool AutoWidth
        {
            get { return autoWidth; }
            set
            {
                autoWidth = value;
            }
        }


        /// <summary>
        /// Gibt die Breite der Spalte an. Wird -1 übergeben, so wird die Spaltenbreite automatisch an ihren Inhalt angepasst.
        /// </summary>
        /// 
        public int Width
        {
            get { return width; }
            set
            {
                // -1 switches AutoWidth on and keeps the previous width. Other values are clamped
                // to the MinimumWidth in effect now. For example, 4 with MinimumWidth 10 stores
                // 10. Later MinimumWidth changes do not re-clamp.
                if (value == -1)
                { autoWidth = true; }
                else
                {
                    if (value >= MinimumWidth)
                    {
                        width = value;
                    }
                    else
                    {
                        width = MinimumWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Gibt an, ob die Spalte angezeigt wird.
        /// Wird die Spalte ausgeblendet, wird IncludeInUserFilter zurückgesetzt.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                // Hiding clears IncludeInUserFilter. Showing the column again does not restore it.
                visible = value;
                if (!visible) { includeInUserFilter = false; }
            }
        }

        /// <summary>
        /// Gibt die Überschrift der Spalte an.
        /// </summary>
        /// 
        public string Heading;

        /// <summary>
        /// Gibt an, welcher Datenspalte die Werte entnommen werden sollen.
        /// </summary>
        /// 
        public string DataField;

        /// <summary>
        /// Gibt den Typ der Spalte an.
        /// </summary>
        /// 
        public VehicleListColumnType Type = VehicleListColumnType.Text;

        /// <summary>
        /// Gibt an, ob der Inhalt der Spalte fett dargestellt wird.
        /// </summary>
        /// 
        public bool FontBold = false;

        /// <summary>
        /// Gibt an, ob der Benutzer die Sichtbarkeit dieser Spalte zur Laufzeit steuern darf.
        /// </summary>
        /// 
        public bool UserCanShowAndHide = true;

        /// <summary>
        /// Gibt die Format-Zeichenfolge an, die bei der Anzeige der Zellen-Inhalte angewendet wird.
        /// </summary>
        /// 
        public string Format = null;

        public HorizontalAlignment Align = HorizontalAlignment.Left;

        public int MinimumWidth = 10;

        /// <summary>
        /// Gibt die Liste für die Images an.
        /// </summary>
        /// 
        public ImageList ImageList = null;


        internal int index;
        /// <summary>
        /// Gibt den Spaltenindex an.
        /// </summary>
        /// 
        public int Index
        {
            get { return index; }
        }

        /// <summary>
        /// Gibt an, ob diese Spalte auch einem Benutzer angezeigt und zum Filter verwendet werden darf.
        /// </summary>
        /// Could only be for Id, Number, DateTime or Text type column
        /// 
        public bool IncludeInUserFilter
        {
            get { return includeInUserFilter; }
            set
            {
                // Only Id, Text, Number and DateTime columns accept true. False is accepted for
                // every type.
                if (Type != VehicleListColumnType.Id && Type != VehicleListColumnType.Text && Type != VehicleListColumnType.Number && Type != VehicleListColumnType.DateTime)
                {
                    if (value == false)
                    {
                        includeInUserFilter = false;
                    }
                    else
                    {
                        throw new Exception("IncludeInUserFilter can only be set to true if the column is an Id, Text, DateTime or Number column");
                    }
                }
                else
                {
                    includeInUserFilter = value;
                }
            }
        }

        /// <summary>
        /// Gibt die Farbbedingungen an, die auf diese Spalte angewendet werden
        /// </summary>
        /// 
        [Description("Gibt die Farbbedingungen an, die auf diese Spalte angewendet werden")]
        public List<ColorCondition> ColorConditions
        {
            // The live list is returned and is never null, so callers add conditions to it
            // directly.
            get { return colorConditions; }
        }

        #endregion

        #region Constructor

        public VehicleListColumn()
        { }

        public VehicleListColumn(
            string heading,
            VehicleListColumnType type,
            string dataField,
            int width,
            int minimumWidth,
            bool fontBold,
            System.Windows.Forms.HorizontalAlignment align,
            bool visible,
            bool userCanShowAndHide,
            bool includeInUserFilter,
            string format
        )
        {
            this.Heading = heading;
            // Type must be assigned before IncludeInUserFilter below, whose setter checks it and
            // throws for other types.
            this.Type = type;
            this.DataField = dataField;
            // Width and visible are set through their fields. A width under minimumWidth or of -1
            // is stored as given, and a hidden column keeps the IncludeInUserFilter value passed
            // in.
            this.width = width;
            this.MinimumWidth = minimumWidth;
            this.FontBold = fontBold;
            this.Align = align;
            this.visible = visible;
            this.UserCanShowAndHide = userCanShowAndHide;
            this.IncludeInUserFilter = includeInUserFilter;
            this.Format = format;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null when Heading was never set, for example after the parameterless
        /// constructor.
        /// </summary>
        public override string ToString()
        {
            return Heading;
        }

        #endregion


    }

    #endregion

}
