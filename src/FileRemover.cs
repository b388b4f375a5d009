/*
 * Removes a list of files on a worker job by deleting them, sending them to the recycle bin or
 * moving them into a folder. A failure on one file puts its message in Err and the loop carries on
 * with the next file. FilesProcessed and FreedSpace count only files that succeeded, while
 * Progress.Progress advances for every file tried. In Move mode, MoveTarget works out each
 * destination, creates its folder and picks a name that is not yet taken.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Microsoft.VisualBasic.FileIO;

using PELRIMEX.API;
using PELRIMEX.IO;
using PELRIMEX.Threads;

namespace XDF
	{
	internal sealed class RemoveData
		{
		public Indicator Indic { get; private set; }
		public NFolder Location { get; private set; }
		public int FilesToRemCount { get; private set; }

		public RemoveData (Indicator indic, NFolder location, int filesToRemoveCount)
			{
			Indic = indic;
			Location = location;
			FilesToRemCount = filesToRemoveCount;
			}
		}
	
	internal enum FileRemoveMode { Delete, Recycle, Move }

	internal enum Indicator { Gray, Green, Red }

	internal enum SendFocusTo { Groups, Files, Locations }

	/// <summary>
	/// Pairs a file with a size; the size is added to FreedSpace once the file has been removed.
	/// </summary>
	internal struct NFileSize
		{
		public NFile File;
		public long Size;
		}

	internal sealed class FileRemover : SingleThread
		{
		public List<string> Err = new List<string>();

		public int FilesCount;
		public int FilesProcessed;
		public ulong FreedSpace;

		public FileRemoveMode Mode { get; private set; }

		private readonly List<NFileSize> Files;
		private readonly bool DeleteReadOnly, SortMovedFiles, MoveFilesToTree;
		private readonly string MovePath;

		public FileRemover (List<NFileSize> files, FileRemoveMode mode, bool deleteReadOnly,
							string movePath, bool sortMovedFiles, bool moveFilesToTree)
			{
			Files = files;
			Mode = mode;
			DeleteReadOnly = deleteReadOnly;
			MovePath = movePath;
			SortMovedFiles = sortMovedFiles;
			MoveFilesToTree = moveFilesToTree;
			}

		protected override void Job (object sender)
			{
			IDLE.PreventSleep (false);

			foreach (NFileSize f in Files)
				{
				if (Cancelled)
					break;

				string path = f.File.Path;
				try
					{
					switch (Mode)
						{
						case FileRemoveMode.Delete:
							// A read-only file is refused with an IOException, which ends up in
							// Err, unless DeleteReadOnly is set. When it is set, the attributes
							// are reset to Normal first, which clears the read-only flag so that
							// File.Delete can go ahead.
							if ((File.GetAttributes (path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
								{
								if (!DeleteReadOnly)
									throw new IOException ("Read-only file not deleted \"" + path + "\".");
								File.SetAttributes (path, FileAttributes.Normal);
								}
							File.Delete (path);
							break;
						case FileRemoveMode.Recycle:
							FileSystem.DeleteFile (path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
							break;
						case FileRemoveMode.Move:
							File.Move (path, MoveTarget (f.File));
							break;
						}

					// Reached only when the operation did not throw, so a moved file also counts
					// toward FreedSpace.
					FilesProcessed++;
					FreedSpace += (ulong)f.Size;
					}
				catch (Exception e) { Err.Add (e.Message); }

				// Runs after both success and failure, so progress counts the files that were
				// tried.
				Progress.Progress++;
				}

			IDLE.AllowSleep ();
			}

		/// <summary>Gets a free path in the move folder, below its source tree or its file type folder.</summary>
		private string MoveTarget (NFile file)
			{
			string dir = MovePath;
			// Tree mode mirrors the source folder: with MovePath "D:\Moved" and parent
			// "C:\Data\Old", removing the colon and trimming the separator gives
			// "D:\Moved\C\Data\Old". Without the trim, Path.Combine would treat the second part as
			// rooted and drop MovePath.
			if (MoveFilesToTree)
				dir = Path.Combine (dir, file.Parent.Path.Replace (":", string.Empty).TrimStart (Path.DirectorySeparatorChar));
			else if (SortMovedFiles)
				dir = Path.Combine (dir, file.Ext.Length > 0 ? file.Ext.ToLower () : "no extension");
			Directory.CreateDirectory (dir);

			string name = Path.GetFileNameWithoutExtension (file.Name), ext = Path.GetExtension (file.Name);
			string target = Path.Combine (dir, file.Name);
			// Tries "a.txt", then "a (2).txt", "a (3).txt" and so on, skipping names already used
			// by a file or a folder.
			for (int i = 2; File.Exists (target) || Directory.Exists (target); i++)
				target = Path.Combine (dir, name + " (" + i + ")" + ext);
			return target;
			}
		}
}
