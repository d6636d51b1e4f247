/*
 * Builds a plain-text error report for one exception. The report starts with a two-column
 * key/value table (time, Windows user, machine, entry assembly version, then any extra
 * caller-supplied pairs). The exception's own ToString text follows, and then a listing of every
 * module loaded in the current process. The timestamp is taken when the context is created, not
 * when ToString runs, so a report formatted later still shows when the error was captured.
 */
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Text;

namespace AlneTia.ErrorHandling
{
    public class ExceptionContext
    {
        internal readonly Exception Exception;
        internal readonly DateTime Timestamp;
        private readonly Dictionary<string, string> AdditionalInfos = new Dictionary<string, string>();

        /// <summary>
        /// Runs the single-argument constructor first, so null checking and the timestamp happen
        /// before the caller's dictionary is copied. Because it is copied, later changes to the
        /// caller's dictionary do not reach the report.
        /// </summary>
        public ExceptionContext(Exception e, Dictionary<string,string> additionalInfo) : this(e)
        {
            this.AdditionalInfos = new Dictionary<string, string>(additionalInfo);
        }

        public ExceptionContext(Exception e)
        {
            if (null == e)
            {
                throw new ArgumentNullException("e");
            }
            this.Exception = e;
            this.Timestamp = DateTime.Now;
        }

        public override string ToString()
        {
            SimpleTable<string> table = new SimpleTable<string>(
                new List<SimpleColumn>
                {
                    new SimpleColumn("value", SimpleColumnAlignment.Left),
                    new SimpleColumn("id", SimpleColumnAlignment.Right),
                }
            );
            // In this table the first column holds the label and the second holds the value,
            // right-aligned.
            table.AddRow
            (
                "time",
                Timestamp.ToLocalTime().ToString("r", CultureInfo.InvariantCulture)
            );
            // The identity object is disposed as soon as its name has been read.
            using (WindowsIdentity winUser = WindowsIdentity.GetCurrent())
            {
                table.AddRow("user", winUser.Name);
            }
            table.AddRow("station", Environment.MachineName);
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            // GetEntryAssembly can return null, for example when called from unmanaged code; in
            // that case the version row is left out.
            if (null != entryAssembly)
            {
                AssemblyName aName = entryAssembly.GetName();
                table.AddRow("version", aName.Version.ToString());
            }

            StringBuilder sb = new StringBuilder();

            // additional infos
            foreach (string key in AdditionalInfos.Keys)
            {
                table.AddRow(key, AdditionalInfos[key]);
            }

            // format the table
            SimpleTableFormatterOptions options = new SimpleTableFormatterOptions(false, " : ");
            SimpleTableFormatter<string> formatter = new SimpleTableFormatter<string>(table, options);
            sb.AppendLine(formatter.Format()).AppendLine();

            // exception
            sb.AppendLine(Exception.ToString()).AppendLine();

            // DLLs
            sb.AppendLine(DllList);

            return sb.ToString();
        }

        /// <summary>
        /// Groups the process's modules by ModuleName, ignoring case, with keys sorted. Each module
        /// then gets its own block: its name, an underline of '=' as long as the name, and a table
        /// of path, file version and company. Two modules with the same name produce two blocks
        /// under the same heading.
        /// </summary>
        private string DllList
        {
            get
            {
                SortedDictionary<string, List<ProcessModule>> arranged = new SortedDictionary<string, List<ProcessModule>>(StringComparer.Create(CultureInfo.InvariantCulture, true));
                List<ProcessModule> modules = new List<ProcessModule>();
                // The modules are copied into a list first, so the grouping loop works over a
                // fixed set.
                foreach (ProcessModule module in Process.GetCurrentProcess().Modules)
                {
                    modules.Add(module);
                }
                foreach (ProcessModule module in modules)
                {
                    if (!arranged.ContainsKey(module.ModuleName))
                    {
                        arranged.Add(module.ModuleName, new List<ProcessModule>());
                    }
                    arranged[module.ModuleName].Add(module);
                }
                StringBuilder result = new StringBuilder();
                foreach (string key in arranged.Keys)
                {
                    foreach (ProcessModule module in arranged[key])
                    {
                        result.AppendLine(key);
                        result.AppendLine(new string('=', key.Length));
                        // The first column holds four spaces in every row, which indents each
                        // block's rows. Because all three columns are right-aligned, the labels
                        // line up on their right edge.
                        string prefix = new string(' ', 4);
                        SimpleTable<string> table = new SimpleTable<string>(
                            new List<SimpleColumn> 
                            {
                                new SimpleColumn("offset", SimpleColumnAlignment.Right),
                                new SimpleColumn("key", SimpleColumnAlignment.Right),
                                new SimpleColumn("div", SimpleColumnAlignment.Right),
                                new SimpleColumn("val", SimpleColumnAlignment.Right)
                            }
                        );

                        table.AddRow(prefix, "Path", " : ", module.FileName);
                        // FileVersion and CompanyName can be null for modules without version
                        // resources; they are shown as empty cells.
                        table.AddRow(prefix, "Version", " : ", module.FileVersionInfo.FileVersion ?? "");
                        table.AddRow(prefix, "Vendor", " : ", module.FileVersionInfo.CompanyName ?? "");
                        SimpleTableFormatter<string> formatter = new SimpleTableFormatter<string>(table);
                        result.AppendLine(formatter.Format());
                        result.AppendLine();
                    }
                }
                return result.ToString();
            }
        }
    }
}
