using System.Reflection;
using System.Windows.Forms;

using AlneTia.Common;
using AlneTia.Data;

namespace AlneTia.Controls
{
	/// <summary>
	/// Basisklasse für alle Datenspaltentypen, welche für die eine Datenanzeige und evtl. Bearbeitung verwendet werden können.
	/// </summary>
	/// <see cref="DataListColumn"/>
	public abstract class DataListTextColumn : DataListColumn
	{
		private static Log logger = new Log(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType);

		#region Members

		// Darstellung
		private bool fontBold = false;	// Gibt an, ob der Inhalt fett angezeigt wird
		private string format = null;	// Der Formatstring gemäß MSDN

		// Verhalten
		private bool includeInUserFilter = false;	// Gibt an, ob diese Spalte in der vom Benutzer eingebbaren Filterung der AODataListe verwendet werden soll

		/// <summary>
		/// Internal so the clone methods can copy the stored flag instead of the computed ReadOnly.
		/// </summary>
		internal bool readOnly = false;	// Gibt an, ob die Spalte nur angezeigt oder auch editiert werden kann
		#endregion

		public DataListTextColumn()
			: base()
		{
		}

		public DataListTextColumn(string heading, string dataField, int width, int minimumWidth, bool fontBold, HorizontalAlignment align, bool visible, bool userCanShowAndHide, bool includeInUserFilter, string format, bool readOnly)
			: base(heading, dataField, width, minimumWidth, align, visible, userCanShowAndHide)
		{
			this.fontBold = fontBold;
			this.format = format;
			this.includeInUserFilter = includeInUserFilter;
			this.readOnly = readOnly;
		}

		#region Properties

		/// <summary>
		/// Ruft den Wert ab, der angibt, ob die Hauptfontschriftart fett verwendet wird.
		/// </summary>
		/// <value>True: fonts are boldfaced, otherwise false.</value>
		public bool FontBold
		{
			get
			{
				return fontBold;
			}
			set
			{
				if (fontBold != value)
				{
					fontBold = value;

					// Steuerelement aktualisieren
					if (DataList != null)
						DataList.Refresh();
				}
			}
		}

		/// <summary>
		/// Ruft den Wert des Datenformates in den Datenspalten der DataList ab bzw. legt diesen fest.
		/// </summary>
		/// <remarks>Informationen zu den Formatstrings gibt es in der MSDN.</remarks>
		/// <value>Der Formatstring.</value>
		public string Format
		{
			get
			{
				return format;
			}
			set
			{
				if (format != value)
				{
					format = value;

					// Steuerelement aktualisieren
					if (DataList != null)
						DataList.Refresh();
				}
			}
		}

		/// <summary>
		/// Ruft den Wert ab, welcher angibt, ob diese Spalte in der vom Benutzer eingebbaren Filterung der AODataListe verwendet werden soll bzw. legt diesen fest.
		/// </summary>
		/// <value>True, wenn die Spalte in der Nutzerfilterung verwendet wird, sonst false.</value>
		public bool IncludeInUserFilter
		{
			get
			{
				return includeInUserFilter;
			}
			set
			{
				// Not checked against visibility, so a hidden column can be put back into the
				// filter here.
				includeInUserFilter = value;
			}
		}

		public override bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				// Hiding a column also removes it from the user filter, and showing it again does
				// not restore that. base.Visible also checks Width > 0, so a zero-width column is
				// dropped from the filter even when set visible.
				base.Visible = value;
				if (!base.Visible)
				{
					includeInUserFilter = false;
				}
			}
		}

		public override bool ReadOnly
		{
			get
			{
				// Editable only when the own flag is off, the column belongs to a list that is not
				// read-only and not in edit mode None, and the column is visible. Example:
				// readOnly false but DataList null still gives true.
				return readOnly || DataList == null || DataList.ReadOnly || DataList.EditModeInternal == DataListEditMode.None || !Visible;
			}
			set
			{
				// Stores only the own flag, so the getter can still return true.
				readOnly = value;
			}
		}
		#endregion
	}
}
