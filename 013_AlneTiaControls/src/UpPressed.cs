/*
 * Declares an up-press handler signature taking the sender and plain EventArgs.
 */
using System;

namespace AlneTia.Controls
{	
	public delegate void UpPressed(object sender,System.EventArgs e);
}
