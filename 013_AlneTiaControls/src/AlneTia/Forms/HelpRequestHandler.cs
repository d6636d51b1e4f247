/*
 * Declares a help request handler signature taking the sender and plain EventArgs.
 */
using System;

namespace AlneTia.Forms
{
	public delegate void HelpRequestHandler(object sender,EventArgs e);
}
