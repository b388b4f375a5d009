using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PELRIMEX.API
{
	/// <summary>
	/// Provides the drive of a device arrival or removal
	/// </summary>
	public class DriveDetectEventArgs : EventArgs
	{
		private readonly string _Drive;

		public DriveDetectEventArgs(string drive)
		{
			_Drive = drive;
		}

		/// <summary>
		/// Gets the drive root, like "E:\"
		/// </summary>
		public string Drive
		{ get { return _Drive; } }
	}

	/// <summary>
	/// Notifies when a drive (volume) arrives or is removed.
	/// The window that owns it must pass its messages to WndProc.
	/// </summary>
	public class DriveDetect
	{
		private const int WM_DEVICECHANGE = 0x0219;
		private const int DBT_DEVICEARRIVAL = 0x8000;
		private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
		private const int DBT_DEVTYP_VOLUME = 0x0002;

		[StructLayout(LayoutKind.Sequential)]
		private struct DEV_BROADCAST_VOLUME
		{
			public int dbcv_size;
			public int dbcv_devicetype;
			public int dbcv_reserved;
			public int dbcv_unitmask;
			public short dbcv_flags;
		}

		/// <summary>
		/// Occurs when a drive has arrived
		/// </summary>
		public event EventHandler<DriveDetectEventArgs> DeviceArrived;

		/// <summary>
		/// Occurs when a drive has been removed
		/// </summary>
		public event EventHandler<DriveDetectEventArgs> DeviceRemoved;

		/// <summary>
		/// Reads the device change messages of the owner window
		/// </summary>
		/// <param name="m">Window message</param>
		public void WndProc(ref Message m)
		{
			if (m.Msg != WM_DEVICECHANGE || m.LParam == IntPtr.Zero)
				return;

			int wParam = m.WParam.ToInt32();
			if (wParam != DBT_DEVICEARRIVAL && wParam != DBT_DEVICEREMOVECOMPLETE)
				return;

			DEV_BROADCAST_VOLUME vol = (DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_VOLUME));
			if (vol.dbcv_devicetype != DBT_DEVTYP_VOLUME)
				return;

			// the first unit of the mask is the drive letter
			for (int i = 0; i < 26; i++)
			{
				if ((vol.dbcv_unitmask & (1 << i)) != 0)
				{
					DriveDetectEventArgs e = new DriveDetectEventArgs((char)('A' + i) + ":\\");
					EventHandler<DriveDetectEventArgs> h = wParam == DBT_DEVICEARRIVAL ? DeviceArrived : DeviceRemoved;
					if (h != null)
						h(this, e);
					return;
				}
			}
		}
	}

	/// <summary>
	/// Keeps the system from sleeping while a work is done
	/// </summary>
	public static class IDLE
	{
		private const uint ES_CONTINUOUS = 0x80000000;
		private const uint ES_SYSTEM_REQUIRED = 0x00000001;

		[DllImport("kernel32.dll")]
		private static extern uint SetThreadExecutionState(uint esFlags);

		/// <summary>
		/// Keeps the system awake until AllowSleep is called
		/// </summary>
		/// <param name="err">Show error (if any)</param>
		public static void PreventSleep(bool err)
		{
			// use a try block to catch and show exceptions
			try
			{
				SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED);
			}
			catch (Exception ex)
			{
				if (err)
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Lets the system sleep again
		/// </summary>
		public static void AllowSleep()
		{
			try { SetThreadExecutionState(ES_CONTINUOUS); }
			catch { }
		}
	}

	/// <summary>
	/// Provides Windows shell dialogs
	/// </summary>
	public static class Shell
	{
		private const uint SEE_MASK_INVOKEIDLIST = 0x0000000C;
		private const int SW_SHOW = 5;

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct SHELLEXECUTEINFO
		{
			public int cbSize;
			public uint fMask;
			public IntPtr hwnd;
			public string lpVerb;
			public string lpFile;
			public string lpParameters;
			public string lpDirectory;
			public int nShow;
			public IntPtr hInstApp;
			public IntPtr lpIDList;
			public string lpClass;
			public IntPtr hkeyClass;
			public uint dwHotKey;
			public IntPtr hIcon;
			public IntPtr hProcess;
		}

		[DllImport("shell32.dll", EntryPoint = "ShellExecuteExW", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);

		/// <summary>
		/// Shows the properties dialog of a file or folder
		/// </summary>
		/// <param name="path">File or folder path</param>
		/// <param name="owner">Owner window, or null</param>
		public static void ShowFileProperties(string path, IWin32Window owner)
		{
			SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
			info.cbSize = Marshal.SizeOf(info);
			info.fMask = SEE_MASK_INVOKEIDLIST;
			info.hwnd = owner == null ? IntPtr.Zero : owner.Handle;
			info.lpVerb = "properties";
			info.lpFile = path;
			info.nShow = SW_SHOW;
			if (!ShellExecuteEx(ref info))
				throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
		}
	}

	/// <summary>
	/// Provides information about the recycle bin
	/// </summary>
	public static class RecycleBin
	{
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		private struct SHQUERYRBINFO
		{
			public IntPtr cbSize; // a DWORD, padded to 8 bytes before the sizes in a 64-bit process
			public long i64Size;
			public long i64NumItems;
		}

		[DllImport("shell32.dll", EntryPoint = "SHQueryRecycleBinW", CharSet = CharSet.Unicode)]
		private static extern int SHQueryRecycleBin(string pszRootPath, ref SHQUERYRBINFO pSHQueryRBInfo);

		/// <summary>
		/// Checks if a drive, like "C:", has a recycle bin
		/// </summary>
		public static bool DriveHasRecycleBin(string drive)
		{
			SHQUERYRBINFO info = new SHQUERYRBINFO();
			info.cbSize = (IntPtr)Marshal.SizeOf(info);
			return SHQueryRecycleBin(drive + "\\", ref info) == 0;
		}
	}
}
