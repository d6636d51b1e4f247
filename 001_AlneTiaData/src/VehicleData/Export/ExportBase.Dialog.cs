using System.IO;
using System.Windows.Forms;

using AlneTia.Common;

namespace AlneTia.Data.VehicleData.Export
{
	/// <summary>
	/// ExportProgress - Eventhandler
	/// </summary>
	public delegate void ExportProgressEventHandler(object sender, ExportProgressEventArgs args);

	/// <summary>
	/// Summary description for ExportBase.
	/// </summary>
	public abstract partial class ExportBase
	{
		/// <summary>
		///  Logger variable to print Debug,Error,Info messages
		/// </summary>
		private Log logger;

		// generic method to export a VehiclePackages
		// the implementation of the specific export will take place in the derived class
		public void Export(VehiclePackages vehiclePackageCollection, string[] DocumentClass,string mainPath)
		{
			// fill the local member with the given parameters
			vehiclePackages = vehiclePackageCollection;

			// Get a valid filename and path from the filesystem, start in specialfolder  AppDir
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "XML-Dateien (*.xml)|*.xml|Alle Dateien (*.*)|*.*";
			DialogResult dlgResult = dlg.ShowDialog();
			if (dlgResult != DialogResult.OK) 
				return;
			// dataDirectory is the folder of the chosen file; ExportSwapFile resolves image paths
			// relative to it.
			dataDirectory = new FileInfo(dlg.FileName).Directory;
			ExportToFile(dlg.FileName, DocumentClass , mainPath);
		}
	}
}
