// Stand-in for the SimpleDiskUtils native plug-in: DiskUtils.CheckAvailableSpace reports the real
// free space, in MB, of the disk that holds the data folder (Application.persistentDataPath). There
// is one data disk here, so the external-storage flag changes nothing.
using System.IO;
using UnityEngine;

namespace SimpleDiskUtils
{
	public class DiskUtils
	{
		public static int CheckAvailableSpace(bool isExternalStorage = true)
		{
			string folder = Path.GetFullPath(string.IsNullOrEmpty(Application.persistentDataPath) ? "." : Application.persistentDataPath);
			DriveInfo holder = null;
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				string root = drive.RootDirectory.FullName;
				if (folder.StartsWith(root) && (holder == null || root.Length > holder.RootDirectory.FullName.Length))
					holder = drive;
			}
			if (holder == null)
				holder = new DriveInfo(Path.GetPathRoot(folder));
			return (int)(holder.AvailableFreeSpace / (1024L * 1024L));
		}
	}
}
