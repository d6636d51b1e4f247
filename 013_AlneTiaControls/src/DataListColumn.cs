using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using AlneTia.Common;
using AlneTia.Data;

using AlneTia.Controls.Conditions;

namespace AlneTia.Controls
{
	/// <summary>
	/// Basisklasse für alle Spalten (Column) Typen in der AODataList mit generischen Eigenschaften und Methoden.
	/// </summary>
	public abstract class DataListColumn : DataListRecordItem
	{
		/// <summary>
		/// Each class has its own logger. The reflected type of the static initializer is the
		/// declaring class, so log entries carry that class name.
		/// </summary>
		private static Log logger = new Log(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType);

		#region Members

		private string heading;	// Kopfzeile der Datenspalte

		// Verhalten
		private bool userCanShowAndHide = true;	// Gibt an, ob der Benutzer diese Spalte ein/ausblenden kann

		// Darstellung
        private HorizontalAlignment align = HorizontalAlignment.Left;	// Die horizontale Ausrichtung des Spalteninhaltes. 
        private int minimumWidth = 10;	// Die minimale Breite der Spalte.
        private bool autoWidth = false;	// Gibt an, ob die Breite der Spalte anhand des Inhaltes bestimmt werden soll
		private int width = 100;	// Die Breite der Spalte
		private bool visible = true;	// Gibt an, ob die Spalte angezeigt wird

		private List<ColorCondition> colorConditions = new List<ColorCondition>();	// Farbbedingungen für diese Spalte
		#endregion

		public DataListColumn()
		{
		}

		public DataListColumn(string heading, string dataField, int width, int minimumWidth, HorizontalAlignment align, bool visible, bool userCanShowAndHide)
			: base(dataField)
		{
			this.heading = heading;
			// Assigned through the property so that -1 turns on AutoWidth instead of being stored
			// as a width.
			Width = width;
			this.minimumWidth = minimumWidth;
			this.align = align;
			this.visible = visible;
			this.userCanShowAndHide = userCanShowAndHide;
		}

		#region Properties

		/// <summary>
		/// Gibt an, ob die Spalte nur angezeigt oder auch editiert werden kann.
		/// </summary>
		public abstract bool ReadOnly
		{
			get;
			set;
		}

		/// <summary>
		/// Ruft den Wert des Spaltenheadings ab bzw. legt diesen fest, welche in der DataList angezeigt wird.
		/// </summary>
		/// <value>Der Spaltenheadingtext</value>
		public string Heading
		{
			get
			{
				return heading;
			}
			set
			{
				// The setters below refresh the attached list only when the value really changes.
				// A column not yet in a list (DataList null) just stores the value.
				if (heading != value)
				{
					heading = value;

					// Steuerelement aktualisieren
					if (DataList != null)
						DataList.Refresh();
				}
			}
		}


		/// <summary>
		/// Ruft den Wert ab, der gibt an, ob der Benutzer diese Spalte ein/ausblenden kann bzw. legt diesen fest.
		/// </summary>
		/// <value>True - Benutzer kann Spalte ein/ausblenden, sonst false.</value>
		public bool UserCanShowAndHide
		{
			get
			{
				return userCanShowAndHide;
			}
			set
			{
				userCanShowAndHide = value;
			}
		}

        public HorizontalAlignment Align
        {
			get
			{
				return align;
			}
			set
			{
                if (Align != value)
				{
					align = value;

					// Steuerelement aktualisieren
					if (DataList != null)
						DataList.Refresh();
				}
			}
		}

		/// <summary>
		/// Changing the minimum does not re-clamp the current width. It only affects later Width
		/// assignments.
		/// </summary>
		public int MinimumWidth
		{
			get
			{
				return minimumWidth;
			}
			set
			{
				minimumWidth = value;
			}
		}

		public bool AutoWidth
		{
			get
			{
				return autoWidth;
			}
			set
			{
				if (autoWidth != value)
				{
					autoWidth = value;

					// Steuerelement aktualisieren
					if (DataList != null)
						DataList.Refresh();
				}
			}
		}

		public int Width
		{
			get
			{
				return width;
			}
			set
			{
				// -1 asks for automatic width: AutoWidth is switched on and the stored width is
				// kept. Other values below MinimumWidth are raised to it, e.g. MinimumWidth 10 and
				// Width = 4 gives 10.
				if (value == -1)
				{
					// Die Spaltenbreite wird automatisch anhand des Inhaltes ermittelt
					AutoWidth = true;
				}
				else if (value < MinimumWidth)
				{
					// Die Spaltenbreite ist kleiner als die dafür vorgesehene Mindestbreite -> es wird die Mindestbreite verwendet
					if (width != this.MinimumWidth)
					{
						width = this.MinimumWidth;

						// Steuerelement aktualisieren
						if (DataList != null)
							DataList.Refresh();
					}
				}
				else
				{
					// Die Spaltenbreite entspricht dem angegebenen Wert
					if (width != value)
					{
						width = value;

						// Steuerelement aktualisieren
						if (DataList != null)
							DataList.Refresh();
					}
				}
			}
		}

		public virtual bool Visible
		{
			get
			{
				// A column with a width of zero or less counts as hidden even when the visible
				// flag is set.
				return visible && Width > 0;
			}
			set
			{
				if (visible != value)
				{
					visible = value;

					// Steuerelement aktualisieren
					if (DataList != null)
						DataList.Refresh();
				}
			}
		}

		/// <summary>
		/// Getter only, so the list instance never changes. Conditions are added or removed in
		/// place.
		/// </summary>
		[Description("Gibt die Farbbedingungen an, die auf diese Spalte angewendet werden")]
		public List<ColorCondition> ColorConditions
		{
			get
			{
				return colorConditions;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Gibt den Text zur Darstellung der Column zurück, in diesem Fall die
		/// Headingeigenschaft.
		/// </summary>
		public override string ToString()
		{
			// Null when no heading was given.
			return Heading;
		}

		#endregion Methods
	}
}
