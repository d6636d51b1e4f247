/*
 * Centres the info dialog over its Owner when it loads, so Owner must be set before the form is
 * shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlneTia.Forms;

namespace AlneTia.Controls
{
	public partial class IndexCreationInfoForm : AOForm
	{
		private void IndexCreationInfoForm_Load(object sender, EventArgs e)
		{
			int x = Owner.Location.X + Owner.Width / 2 - this.Width / 2;
			int y = Owner.Location.Y + Owner.Height / 2 - this.Height / 2;
			this.Location = new Point(x, y);
		}
	}
}
