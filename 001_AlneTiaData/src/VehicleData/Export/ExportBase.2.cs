using System.IO;
using System.Windows.Forms;

using AlneTia.Common;

namespace AlneTia.Data.VehicleData.Export
{
	/// <summary>
	/// Summary description for ExportBase.
	/// </summary>
	public abstract class ExportBase
	{
		/// <summary>
		/// ExportProgress - Eventhandler
		/// </summary>
		public delegate void ExportProgressEventHandler(object sender, ExportProgressEventArgs args);

		/// <summary>
		/// ExportProgress Event
		/// </summary>
		public event ExportProgressEventHandler ExportProgress;

		// A VehiclePackageCollection to export
		protected VehiclePackageCollection vehiclePackages;

		// directory where the export will take place
		protected DirectoryInfo dataDirectory = null;
	
		/// <summary>
		///  Logger variable to print Debug,Error,Info messages
		/// </summary>
		private Log logger;

		// Called when ExportProgressEvent is to be raised
		protected void OnExportProgress (ExportProgressEventArgs e)
		{
			// Raised on the calling thread; with no subscribers nothing happens.
			if (ExportProgress!=null)
				ExportProgress (this,e);
		}

		// generic method to export a VehiclePackageCollection
		// the implementation of the specific export will take place in the derived class
		public void Export(VehiclePackageCollection vehiclePackageCollection, string[] DocumentClass,string mainPath)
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

		protected abstract void ExportToFile (string fileName, string[] DocumentClass,string mainPath);
	}
}
