using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace AlneTia.Forms
{
	/// <summary>
	/// Zusammenfassung für AOForm.
	/// </summary>
	public class AOForm : System.Windows.Forms.Form
	{
		#region ctor
		/// <summary>
		/// Erstellt eine Instanz von <see cref="AOForm">AOForm</see>
		/// </summary>
		public AOForm ()
		{
			this.InitializeComponent();
			// Without this style, setting BackColor to Transparent throws; AOListBoxPopUp relies
			// on this.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// Shared default colour; a BackColor set in a derived form's InitializeComponent runs
			// later and wins.
			base.BackColor = Color.FromArgb(226,229,235);
		}
		#endregion ctor

		#region Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// AOForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(328, 254);
			this.Name = "AOForm";
		}
		#endregion

		/// <summary>
		/// Hidden from the designer and never serialized, so forms only get a ForeColor set in
		/// code.
		/// </summary>
		[
			Description("Gibt die Farbe der Textausgaben an"),
			Category("Appearance"),
			DefaultValue(typeof(Color), "Black"),
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Color ForeColor {get {return base.ForeColor; } set {base.ForeColor=value; }}
	}
}
