using System.ComponentModel;
using System.Windows.Forms;

namespace AlneTia.Data
{
	/// <summary>
	/// The error provider the data binding and the data controls show their validation messages with.
	/// </summary>
	public class ErrorProvider : System.Windows.Forms.ErrorProvider
	{
		public ErrorProvider()
		{
		}

		public ErrorProvider(IContainer container) : base(container)
		{
		}

		public ErrorProvider(ContainerControl parentControl) : base(parentControl)
		{
		}
	}
}
