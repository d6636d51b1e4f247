using System.Collections.Generic;
using System.Windows.Forms;

using AlneTia.Data.VehicleData;

namespace AlneTia.Data.Import.UI.WinForms
{
    /// <summary>
    /// Provides methods to show the import UI. Use the methods to show the import UI
    /// and return a <see cref="VehiclePackages"/> instance with your imported Vehicles.
    /// </summary>
    public class DataImporter
    {
        /// <summary>
        /// Displays the import UI. Each Vehiclepackage added to the returned instance
        /// will contain exactly 1 vehicle entry and the entry's extern data key.
        /// </summary>
        /// <param name="rules">The rule to use for importing.</param>
        /// <param name="path">The path of the directory containing the values to import.</param>
        /// <param name="options">The import options.</param>
        /// <param name="listSettingsFileName">The filename for storing list settings, e.g. position and width of columns.</param>
        /// <param name="listSettingsSuffix">List settings are file-specific and can be distinguished using this suffix.</param>
        /// <returns>The selected vehicle packages.</returns>
        public VehiclePackages ImportPackage(string rules, string path, DataImportOptions options, string listSettingsFileName, string listSettingsSuffix)
        {
            // The form is disposed when this block exits, so the packages must be read before
            // leaving it; the returned collection is created lazily and lives on after the form is
            // gone.
            using (DataImportForm form = new DataImportForm(rules, path, options, listSettingsFileName, listSettingsSuffix))
            {
                // The dialog result is not checked, so on Cancel the returned collection is simply
                // empty because StoreSelected only runs on OK or double-click.
                form.ShowDialog();
                return form.VehiclePackages;
            }
        }

        /// <summary>
        /// Displays the import UI. Each Vehiclepackage added to the returned instance
        /// will contain exactly 1 vehicle entry and the entry's extern data key.
        /// </summary>
        /// <param name="rules">The rule to use for importing.</param>
        /// <param name="path">The path of the directory containing the values to import.</param>
        /// <param name="listSettingsFileName">The filename for storing list settings, e.g. position and width of columns.</param>
        /// <param name="listSettingsSuffix">List settings are file-specific and can be distinguished using this suffix.</param>
        /// <returns>The selected vehicle packages.</returns>
        public VehiclePackages ImportPackage(string rules, string path, string listSettingsFileName, string listSettingsSuffix)
        {
            // Falls back to the default options, which supply the initial date range, culture,
            // multi-select and recursion settings.
            return ImportPackage(rules, path, DataImportOptions.DefaultOptions, listSettingsFileName, listSettingsSuffix);
        }
    }
}
