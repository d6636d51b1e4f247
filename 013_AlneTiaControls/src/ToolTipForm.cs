using System;
using System.ComponentModel;
using System.Windows.Forms;
using AlneTia.Forms;

namespace AlneTia.Controls
{
	partial class ToolTipForm : AOForm
	{
		#region Konstruktor
		/// <summary>
		/// Initialisiert ein neues ToolTipForm mit den übergebenen Parametern.
		/// </summary>
		/// <param name="vehicleSelector">Der verwendete Fahrzeugselektor</param>
		public ToolTipForm(AOVehicleSelector vehicleSelector)
		{
			InitializeComponent();
			// The timer is already enabled by InitializeComponent; Load and Tick both call into
			// vehicleSelector, so it must be set before the form is shown.
			this.vehicleSelector = vehicleSelector;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gibt den aktuell angezeigten ToolTip zurück/zur Anzeigen
		/// </summary>
		[Description("Verwaltet den ToolTip")]
		public string ToolTip
		{
			get
			{
				return lblToolTipp.Text;
			}
			set
			{
				lblToolTipp.Text = value;
			}
		}
		#endregion

		#region EventHandler
		/// <summary>
		/// EventHandler für das LOAD-Ereignis, schließt den ToolTip, wenn sich die Maus über keiner Spalte befindet
		/// </summary>
		private void ToolTipForm_Load(object sender, EventArgs e)
		{
			// wenn der benutzer mit der Maus nicht mehr in der Spalte ist schließen wir den Tooltip
			if (vehicleSelector.ColumnUnderMouse() == null)
			{
				// Covers the mouse leaving the column between opening and showing, so a stale
				// tooltip never appears.
				this.Close();
			}
		}
		#endregion

		/// <summary>
		/// EventHandler für den Timer, schließt den ToolTip, sobald die Maus die Spalte verlassen hat
		/// </summary>
		private void checkTimer_Tick(object sender, EventArgs e)
		{
			// wenn der Benutzer nicht mehr in der Spalte ist schließen wir den Tooltip
			if (vehicleSelector.ColumnUnderMouse() == null)
			{
				// Polls at the Windows Forms timer default of 100 ms, since no Interval is set.
				this.Close();
			}
		}
	}
}
