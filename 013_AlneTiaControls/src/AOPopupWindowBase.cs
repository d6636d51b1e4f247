using System.Drawing;
using System.Windows.Forms;

namespace AlneTia.Controls
{
	/// <summary>
	/// Borderless window that pops up directly below its owning control and closes when it loses
	/// the focus.
	/// </summary>
	public class AOPopupWindowBase : Form
	{
		private Control owningControl;

		public AOPopupWindowBase(Control owningControl)
		{
			this.owningControl = owningControl;
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			if (owningControl != null)
			{
				Font = owningControl.Font;
				Location = owningControl.PointToScreen(new Point(0, owningControl.Height));
			}
		}

		/// <summary>
		/// The control the popup belongs to.
		/// </summary>
		public Control OwningControl
		{
			get { return owningControl; }
		}

		protected override void OnDeactivate(System.EventArgs e)
		{
			base.OnDeactivate(e);
			Close();
		}
	}
}
