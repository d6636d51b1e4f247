/*
 * Carries progress for one export step: the name of the item being exported and its position
 * within a count. The one-argument form reports 1 of 1, and the three-argument form takes count
 * before current.
 */
using System;

namespace AlneTia.Data.VehicleData.Export
{
    /// <summary>
    /// This class is used as an event argument object for ExportProgress events.
    /// </summary>
    public class ExportProgressEventArgs : EventArgs
    {
        public readonly string ExportFileCurrentName;
        public readonly int ExportFileCurrent; 
        public readonly int ExportFileCount;

        public ExportProgressEventArgs (string exportFileCurrentName)
        {
            ExportFileCurrentName = exportFileCurrentName;
			ExportFileCount = 1;
			ExportFileCurrent = 1;
		}

		public ExportProgressEventArgs (string exportFileCurrentName, int count, int current)
		{
			ExportFileCurrentName = exportFileCurrentName;
			ExportFileCount = count;
			ExportFileCurrent = current;
        }
    }
}
