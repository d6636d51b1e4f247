namespace AlneTia.Controls
{
	/// <summary>
	/// Represents the method that will handle events raised by the TaskbarNotifier
	/// for the MouseOver, MouseDown and Closed events.
	/// </summary>
	public delegate void TaskbarNotifierEventHandler(object sender, TaskbarNotifierEventArgs e);
}
