using System;
using System.Collections.Generic;
using System.IO;

using Microsoft.VisualBasic.FileIO;

namespace PELRIMEX.IO
{
	/// <summary>
	/// A folder of a search: a root holds the whole path as its name,
	/// a sub-folder holds only its own name and a reference to its parent.
	/// </summary>
	public sealed class NFolder
	{
		/// <summary>
		/// Gets/sets the folder name (the whole path for a root folder)
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets/sets the parent folder (null for a root folder)
		/// </summary>
		public NFolder Parent { get; set; }

		/// <summary>
		/// Gets/sets the count of files the folder holds
		/// </summary>
		public int FileCount { get; set; }

		/// <summary>
		/// Gets the full path, built from the parent chain
		/// </summary>
		public string Path
		{
			get
			{
				if (Parent == null)
					return Name;

				return Parent.Path + System.IO.Path.DirectorySeparatorChar + Name;
			}
		}

		/// <summary>
		/// Gets the folder names from the root folder down to this one
		/// </summary>
		public List<string> PathChain
		{
			get
			{
				List<string> chain = Parent == null ? new List<string>() : Parent.PathChain;
				chain.Add(Name);
				return chain;
			}
		}
	}

	/// <summary>
	/// A file of a search, held by its folder.
	/// </summary>
	public sealed class NFile
	{
		/// <summary>
		/// Creates a file of the specified folder
		/// </summary>
		/// <param name="name">File name</param>
		/// <param name="parent">Folder holding the file</param>
		public NFile(string name, NFolder parent)
		{
			Name = name;
			Parent = parent;
			Ext = Paths.GetExt(name);
		}

		/// <summary>
		/// Gets the file name
		/// </summary>
		public string Name { get; }

		/// <summary>
		/// Gets the folder holding the file
		/// </summary>
		public NFolder Parent { get; }

		/// <summary>
		/// Gets the file extension, without the dot
		/// </summary>
		public string Ext { get; }

		/// <summary>
		/// Gets the full path of the file
		/// </summary>
		public string Path
		{
			get { return Parent.Path + System.IO.Path.DirectorySeparatorChar + Name; }
		}
	}

	/// <summary>
	/// Defines why a path is deemed a system path
	/// </summary>
	public enum PathType
	{
		/// <summary>
		/// An ordinary path
		/// </summary>
		Normal,
		/// <summary>
		/// A folder of the operating system or of the installed programs
		/// </summary>
		KnownSystem,
		/// <summary>
		/// A folder flagged with the system attribute
		/// </summary>
		FlaggedSystem,
		/// <summary>
		/// A folder flagged with the hidden attribute
		/// </summary>
		FlaggedHidden,
		/// <summary>
		/// A folder whose name starts with a period
		/// </summary>
		StartsWithDot
	}

	/// <summary>
	/// Provides methods for classifying system and hidden paths.
	/// </summary>
	public sealed class SysPath
	{
		private readonly List<string> KnownPaths = new List<string>();

		/// <summary>
		/// Creates a classifier knowing the system folders of this computer
		/// </summary>
		public SysPath()
		{
			foreach (Environment.SpecialFolder f in new Environment.SpecialFolder[] {
				Environment.SpecialFolder.Windows,
				Environment.SpecialFolder.ProgramFiles,
				Environment.SpecialFolder.ProgramFilesX86,
				Environment.SpecialFolder.CommonApplicationData })
			{
				string p = Environment.GetFolderPath(f);
				if (p.Length > 0)
					KnownPaths.Add(p.TrimEnd(System.IO.Path.DirectorySeparatorChar));
			}
		}

		/// <summary>
		/// Gets the reason why a path is a system path, or PathType.Normal
		/// </summary>
		public PathType GetPathType(string path)
		{
			string p = path.TrimEnd(System.IO.Path.DirectorySeparatorChar);
			foreach (string k in KnownPaths)
				if (p.Equals(k, StringComparison.OrdinalIgnoreCase))
					return PathType.KnownSystem;

			if (PathStartsWithDot(path))
				return PathType.StartsWithDot;

			FileAttributes a = File.GetAttributes(path);
			if ((a & FileAttributes.System) == FileAttributes.System && p.Length > 2)
				return PathType.FlaggedSystem;
			if ((a & FileAttributes.Hidden) == FileAttributes.Hidden && p.Length > 2)
				return PathType.FlaggedHidden;

			return PathType.Normal;
		}

		/// <summary>
		/// Checks if a path is a known or a flagged system path
		/// </summary>
		public bool IsSystemPath(string path)
		{
			PathType t = GetPathType(path);
			return t == PathType.KnownSystem || t == PathType.FlaggedSystem;
		}

		/// <summary>
		/// Checks if a path is a system, hidden or period-starting path
		/// </summary>
		public bool IsSystemPathOrHidden(string path)
		{
			return GetPathType(path) != PathType.Normal;
		}

		/// <summary>
		/// Checks if a path is flagged hidden or starts with a period
		/// </summary>
		public bool IsHiddenPath(string path)
		{
			PathType t = GetPathType(path);
			return t == PathType.FlaggedHidden || t == PathType.StartsWithDot;
		}

		/// <summary>
		/// Checks if the folder name of a path starts with a period
		/// </summary>
		public bool PathStartsWithDot(string path)
		{
			return Paths.GetFileName(path.TrimEnd(System.IO.Path.DirectorySeparatorChar)).StartsWith(".");
		}
	}

	/// <summary>
	/// Provides methods for path strings.
	/// </summary>
	public static class Paths
	{
		/// <summary>
		/// Gets the extension of a file name without the dot, or an empty string
		/// </summary>
		public static string GetExt(string fileName)
		{
			return System.IO.Path.GetExtension(fileName).TrimStart('.');
		}

		/// <summary>
		/// Gets the file or folder name of a path
		/// </summary>
		public static string GetFileName(string path)
		{
			return System.IO.Path.GetFileName(path);
		}

		/// <summary>
		/// Checks if a path is an existing folder
		/// </summary>
		public static bool IsPathFolder(string path)
		{
			return Directory.Exists(path);
		}

		/// <summary>
		/// Checks if a path is a well formed, rooted path
		/// </summary>
		public static bool IsPathValid(string path)
		{
			try
			{
				return path.IndexOfAny(System.IO.Path.GetInvalidPathChars()) < 0 &&
					System.IO.Path.IsPathRooted(path) && System.IO.Path.GetFullPath(path).Length > 0;
			}
			catch { return false; }
		}
	}

	/// <summary>
	/// Provides methods for removing folders.
	/// </summary>
	public static class Folders
	{
		/// <summary>
		/// Deletes a folder and its content, read-only files too
		/// </summary>
		public static void ForceDelete(string path)
		{
			ClearAttributes(path);
			Directory.Delete(path, true);
		}

		/// <summary>
		/// Sends a folder and its content to the recycle bin, read-only files too
		/// </summary>
		public static void ForceRecycle(string path)
		{
			ClearAttributes(path);
			FileSystem.DeleteDirectory(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
		}

		private static void ClearAttributes(string path)
		{
			foreach (string f in Directory.GetFiles(path, "*", System.IO.SearchOption.AllDirectories))
				File.SetAttributes(f, FileAttributes.Normal);
		}
	}
}
