/*
 * Requires implementers to expose a settable HandleReturnAsTab flag and settable ToolTip text.
 */
namespace AlneTia.Controls
{
	public interface IExtendedInputControl
	{
		bool HandleReturnAsTab { get; set; }
		string ToolTip { get; set; }
	}
}
