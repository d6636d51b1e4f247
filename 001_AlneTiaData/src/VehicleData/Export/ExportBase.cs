/*
 * Holds the packages and data folder for one export and hands off to the format-specific
 * ExportToFile overload that subclasses implement.
 */
namespace AlneTia.Data.VehicleData.Export
{
	using System;
	using System.IO;
	using AlneTia.Utils;	

	/// <summary>
	/// Base class for exporting vehicle packages to files.
	/// </summary>
	public abstract partial class ExportBase
	{
		protected VehiclePackages vehiclePackages = null;
		protected DirectoryInfo dataDirectory = null;
		private string currentExportFileName = null;

		protected abstract void ExportToFile(string fileName, string[] DocumentClass, string mainPath);

		public event ExportProgressEventHandler ExportProgress = null;

		protected void OnExportProgress(ExportProgressEventArgs e)
		{
			if (this.ExportProgress != null)
			{
				ExportProgress(this, e);
			}
		}

		/// <summary>
		/// Checks the inputs, stores them in fields and then calls the abstract overload, which
		/// reads vehiclePackages from the field. The fields keep the last export's values
		/// afterwards.
		/// </summary>
		public virtual void ExportToFile(string fileName, VehiclePackages vehiclePackages, DirectoryInfo dataDirectory, string [] documentClass, string mainPath)
		{
			// A null or empty file name alone is accepted; it throws only when vehiclePackages is
			// null too, so this check decides which message appears in that case.
			if (fileName == null || fileName == "")
			{
				if (vehiclePackages == null)
				{
					throw new ArgumentException(Globals.ResourceHandler.GetString("exception_FileNameNull"), "fileName");
				}
			}
			if (vehiclePackages == null)
			{
				throw new ArgumentException(Globals.ResourceHandler.GetString("exception_VehiclePackagesNull"), "vehiclePackages");
			}
			if (dataDirectory == null)
			{
				throw new NullReferenceException("dataDirectory");
			}
			if (!dataDirectory.Exists)
			{
				throw new DirectoryNotFoundException(dataDirectory.FullName);
			}

			this.vehiclePackages = vehiclePackages;
			currentExportFileName = fileName;
			this.dataDirectory = dataDirectory;

			this.ExportToFile(fileName, documentClass, mainPath);
		}
	}
}
