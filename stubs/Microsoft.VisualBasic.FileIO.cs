// Stand-in for Microsoft.VisualBasic.FileIO (Microsoft.VisualBasic.dll), which Mono does not have.
// Only the members that Exact Duplicate Finder calls. Recycling moves the file or folder into the
// user's trash as the freedesktop.org trash layout has it: files/ and info/NAME.trashinfo under
// $XDG_DATA_HOME/Trash, else ~/.local/share/Trash.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Microsoft.VisualBasic.FileIO
{
	/// <summary>
	/// Each enum here has only the one member this program passes, while the library enums define
	/// more members than that.
	/// </summary>
	public enum UIOption { OnlyErrorDialogs = 2 }

	public enum RecycleOption { SendToRecycleBin = 3 }

	public static class SpecialDirectories
	{
		public static string Desktop
		{
			get { return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory).TrimEnd(Path.DirectorySeparatorChar); }
		}
	}

	public static class FileSystem
	{
		/// <summary>
		/// In this stub showUI and recycle are ignored, so the file always goes to the trash and no
		/// dialog appears; the library class shows error dialogs under OnlyErrorDialogs and deletes
		/// for good under DeletePermanently.
		/// </summary>
		public static void DeleteFile(string file, UIOption showUI, RecycleOption recycle)
		{
			if (!File.Exists(file))
				throw new FileNotFoundException("Could not find file '" + file + "'.", file);
			ToTrash(Path.GetFullPath(file), File.Move);
		}

		public static void DeleteDirectory(string directory, UIOption showUI, RecycleOption recycle)
		{
			if (!Directory.Exists(directory))
				throw new DirectoryNotFoundException("Could not find a part of the path '" + directory + "'.");
			ToTrash(Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar), Directory.Move);
		}

		private static void ToTrash(string path, Action<string, string> move)
		{
			string data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
			if (string.IsNullOrEmpty(data))
				data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share");
			string files = Path.Combine(data, "Trash", "files"), info = Path.Combine(data, "Trash", "info");
			Directory.CreateDirectory(files);
			Directory.CreateDirectory(info);

			// the info file reserves the name in the trash
			string name = Path.GetFileName(path), trashName = name, infoFile;
			FileStream stream = null;
			for (int i = 2; stream == null; i++)
			{
				infoFile = Path.Combine(info, trashName + ".trashinfo");
				if (!File.Exists(infoFile) && !File.Exists(Path.Combine(files, trashName)) && !Directory.Exists(Path.Combine(files, trashName)))
				{
					try { stream = new FileStream(infoFile, FileMode.CreateNew, FileAccess.Write); }
					catch (IOException) { }
				}
				if (stream == null)
					trashName = name + "." + i;
			}

			infoFile = stream.Name;
			using (StreamWriter w = new StreamWriter(stream))
			{
				w.Write("[Trash Info]\nPath=" + string.Join("/", path.Split('/').Select(Uri.EscapeDataString)) +
					"\nDeletionDate=" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "\n");
			}

			try { move(path, Path.Combine(files, trashName)); }
			catch
			{
				File.Delete(infoFile);
				throw;
			}
		}
	}
}
