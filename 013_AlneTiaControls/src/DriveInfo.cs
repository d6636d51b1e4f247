using System;
using System.Text;
using System.Runtime.InteropServices;

namespace AlneTia.Controls
{
	/// <summary>
	/// The constant values follow the return codes of the Win32 GetDriveType function.
	/// </summary>
	internal class WinApi
	{
		/// <summary>
		/// Laufwerk konnte nicht ermittelt werden
		/// </summary>
		public const UInt32 DRIVE_UNKNOWN = 0;

		/// <summary>
		/// Der Stammordner des angegebenen Laufwerks ist ungültig
		/// </summary>
		public const UInt32 DRIVE_NO_ROOT_DIR = 1;

		/// <summary>
		/// Wechseldatenträger (z.B. Diskette)
		/// </summary>
		public const UInt32 DRIVE_REMOVABLE = 2;

		/// <summary>
		/// Festplatte
		/// </summary>
		public const UInt32 DRIVE_FIXED = 3;

		/// <summary>
		/// Netzwerklaufwerk
		/// </summary>
		public const UInt32 DRIVE_REMOTE = 4;

		/// <summary>
		/// CD-ROM-Laufwerk
		/// </summary>
		public const UInt32 DRIVE_CDROM = 5;

		/// <summary>
		/// RAMDisk
		/// </summary>
		public const UInt32 DRIVE_RAMDISK = 6;

		/// <summary>
		/// Ermittelt die Art des Laufwerks
		/// </summary>
		[DllImport("Kernel32.dll")]
		public static extern UInt32
			GetDriveType(
			[In] string lpRootPathName);

		/// <summary>
		/// Gibt Informationen zu einem Datenträger zurück
		/// </summary>
		[DllImport("Kernel32.dll")]
		public static extern long GetVolumeInformation(
			[In] string lpRootPathName,
			[In, Out] StringBuilder lpVolumeNameBuffer,
			[In] UInt32 nVolumeNameSize,
			[In, Out] ref UInt32 lpVolumeSerialNumber,
			[In, Out] ref UInt32 lpMaximumComponentLength,
			[In, Out] ref UInt32 lpFileSystemFlags,
			[In, Out] StringBuilder lpFileSystemNameBuffer,
			[In] UInt32 nFileSystemNameSize );
	}

	internal class Drive
	{
		private string driveLetter;
		private string driveName;
		private DriveType driveType;

		public string DriveLetter
		{
			get
			{
				return this.driveLetter;
			}
		}
		public string DriveName
		{
			get
			{
				return this.driveName;
			}
		}
		public DriveType DriveType
		{
			get
			{
				return this.driveType;
			}
		}

		/// <summary>
		/// Gibt die logischen Datenträger zurück
		/// </summary>
		public static Drive[] GetLogicalDrives()
		{
			string[] drives = System.Environment.GetLogicalDrives();
			Drive[] DriveList = new Drive[drives.Length];
			for( int i=0; i<drives.Length; i++)
			{
				DriveList[i] = new Drive();
				DriveList[i].driveLetter = drives[i].Replace(@":\","");
				if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				{
					// kernel32 is not there (Mono on Linux): the framework's DriveInfo gives type and label.
					System.IO.DriveInfo info = new System.IO.DriveInfo(drives[i]);
					DriveList[i].driveType = (DriveType)info.DriveType;
					DriveList[i].driveName = info.IsReady ? info.VolumeLabel : "";
					continue;
				}
				// The raw code is cast straight to System.IO.DriveType, whose members share the
				// same numbers (Removable 2, Fixed 3, Network 4, CDRom 5, Ram 6), so the picker's
				// Remote case matches Network.
				DriveList[i].driveType = (DriveType)WinApi.GetDriveType( drives[i]); 
				StringBuilder name=new StringBuilder(255);
				StringBuilder fsname=new StringBuilder(255);
				UInt32 serNum=0;
				UInt32 maxComLen=0;
				UInt32 flags=0;
				// Result is ignored; for empty or unready drives the buffer stays empty and
				// ToString falls back to "X:\".
				long result = WinApi.GetVolumeInformation(drives[i],name,  (uint)name.Capacity, ref serNum, ref maxComLen, ref flags, fsname, (uint)fsname.Capacity );
				DriveList[i].driveName = name.ToString();
			}
			return DriveList;
		}
		
		#region "Überschriebene Methoden"
		public override string ToString()
		{
			// With a label: "Data (D:)"; without one: "D:\".
			if (this.DriveName != null && this.DriveName.Length > 0)
				return this.DriveName + " (" + this.DriveLetter + ":)";
			else
				return this.DriveLetter + @":\";
		}

		#endregion
	}
}
