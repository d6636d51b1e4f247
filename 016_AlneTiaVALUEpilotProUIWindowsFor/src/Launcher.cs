using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AlneTia.Forms;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms
{
    internal static class Launcher
    {
        /// <summary>
        /// The handler is attached before Main runs, so assemblies MainForm needs are already
        /// covered when it is first used.
        /// </summary>
        static Launcher()
        {
            //we need to handle assembly resolving explicitly
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainOnAssemblyResolve;
        }

        private static Assembly CurrentDomainOnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            try
            {
                AssemblyName assemblyName = new AssemblyName(args.Name);
                // Only the simple name is used, so any requested version or culture resolves to
                // the .dll of that name, looked up in the application folder.
                return Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyName.Name + ".dll"));
            }
            catch (FileNotFoundException)
            {
                // A null return lets the runtime raise its usual load failure instead of an
                // exception from inside the handler.
                return null;
            }
        }

        [STAThread]
        private static void Main(string[] arg)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm(arg));
            }
            catch (Exception ex)
            {
                // Any exception escaping the message loop ends up here and the program then exits.
                AOMessageDialog.Show("VALUEpilot.pro", "Error", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, false, null, null, null, null, null, 0);
            }
        }
    }
}
