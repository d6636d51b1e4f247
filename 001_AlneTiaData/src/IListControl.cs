using System.Windows.Forms;

namespace AlneTia.Data
{
	/// <summary>
	/// A data control that shows a list of items, used by the data binding for dynamic data with several IDs.
	/// </summary>
	public interface IListControl
	{
		ListBox.ObjectCollection Items { get; }

		string DisplayMember { get; set; }

		string ValueMember { get; set; }
	}
}
