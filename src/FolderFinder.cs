/*
 * Walks the included folders on a worker job and sorts folders without subfolders into lists by
 * the files they hold. There is one list per file regex, plus an empty list and a mixed list that
 * Job inserts at positions 0 and 1 after the walk. Include entries with Sub recurse through
 * FindFolders and ScanFolders, while the others are checked alone through FindFolder and
 * ScanFolder. Skipped system paths and caught exceptions add messages to Err instead of stopping
 * the walk. FolderCount finally sums every list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

using PELRIMEX.API;
using PELRIMEX.IO;
using PELRIMEX.Threads;

namespace XDF
	{
	internal enum FolderSkip { None, This, All }

	internal sealed class FolderList
		{
		public List<string> Folders = new List<string>();

		public string FilesRegex { get; private set; }

		public int Count { get { return Folders.Count; } }

		public FolderList (string filesRegex)
			{ FilesRegex = filesRegex; }

		public void Add (string folder) { Folders.Add (folder); }
		}

	internal sealed class FolderFinder : SingleThread
		{
		/// <summary>
		/// Negative, so these codes cannot clash with the regex indices of 0 and up that AddTo
		/// returns.
		/// </summary>
		private const int NOT_CLASSIFIED = -1;
		private const int NO_FILES_FOUND = -2;
		private const int MIXED_FILES_FOUND = -3;

		public List<FolderList> List;
		public List<string> Err;

		public int FolderCount;

		private readonly FolderList EmptyFolders;
		private readonly FolderList MixedFolders;
		private readonly List<XPath> Include, Exclude;
		private readonly string[] FileRegex, DirRegex;
		private readonly Regex[] CompRegex, CompRegexDir;
		private readonly int ContRegex, ContRegexDir;
		private readonly string DSC;
		private readonly SysPath Sys;

		public FolderFinder (List<XPath> include, List<XPath> exclude,
								string[] fileRegex, string[] dirRegex)
			{
			List = new List<FolderList>();
			Err = new List<string>();

			EmptyFolders = new FolderList ("no");
			MixedFolders = new FolderList ("mixed");

			DSC = Path.DirectorySeparatorChar.ToString();

			Sys = new SysPath();

			Include = include;
			Exclude = exclude;

			FileRegex = fileRegex;
			DirRegex = dirRegex;

			ContRegex = FileRegex.Length;
			ContRegexDir = DirRegex.Length;

			CompRegex = new Regex[ContRegex];
			CompRegexDir = new Regex[ContRegexDir];

			ReportProgress = true;
			}

		protected override void Job (object sender)
			{
			IDLE.PreventSleep (false);

			Program.FilterExcludes (Exclude);

			// Each file regex gets its FolderList at the same index as its compiled,
			// case-insensitive regex, so a match index doubles as a list index.
			for (int i = 0; i < ContRegex; i++)
				{
				List.Add (new FolderList (FileRegex [i]));
				CompRegex [i] = new Regex (FileRegex [i],
					RegexOptions.IgnoreCase | RegexOptions.Compiled);
				}

			for (int i = 0; i < ContRegexDir; i++)
				{
				CompRegexDir [i] = new Regex (DirRegex [i],
					RegexOptions.IgnoreCase | RegexOptions.Compiled);
				}

			foreach (XPath p in Include)
				{
				if (p.Sub) FindFolders (p.Path);
				else FindFolder (p.Path);
				}

			// Must run after the walk: while scanning, List is indexed by regex index, and
			// inserting these earlier would shift every list by two.
			List.Insert (0, EmptyFolders);
			List.Insert (1, MixedFolders);

			foreach (FolderList fl in List)
				FolderCount += fl.Count;
			}

		/// <summary>
		/// Returns the first matching pattern, so a name matching several patterns goes to the
		/// earliest one.
		/// </summary>
		private int RegexIsMatch (string fileName)
			{
			for (int i = 0; i < ContRegex; i++)
				if (CompRegex[i].IsMatch (fileName)) return i;

			return -1;
			}

		private bool RegexIsMatchDir (string dirName)
			{
			for (int i = 0; i < ContRegexDir; i++)
				if (CompRegexDir[i].IsMatch (dirName)) return true;

			return false;
			}

		/// <summary>
		/// When IgnoreFilesRegex is set, every file must match some pattern, and one unmatched file
		/// gives NOT_CLASSIFIED. count grows each time the match index changes from one file to the
		/// next: indices 0,0 give count 1 and return 0, while 0,0,1 give 2 and return MIXED. No
		/// files gives NO_FILES_FOUND. When the setting is off, only an empty folder is classified.
		/// </summary>
		private int AddTo (string dir)
			{
			if (Program.Set.IgnoreFilesRegex)
				{
				int v = -1;
				int c = -1;
				int count = 0;

				foreach (string f in Directory.GetFiles (dir))
					{
					v = RegexIsMatch (Paths.GetFileName (f));

					if (v < 0) return NOT_CLASSIFIED;
					if (c != v) { c = v; count++; }
					}

				if (count == 1) return v;
				if (count > 1) return MIXED_FILES_FOUND;
				return NO_FILES_FOUND;
				}
			else
				{
				var d = Directory.GetFiles (dir).GetEnumerator ();
				if (!d.MoveNext ()) return NO_FILES_FOUND;
				}

			return NOT_CLASSIFIED;
			}

		private void AddErr (string path, string remark)
			{ Err.Add ("Skip System excluded \"" + path + "\" and its sub-folders. " + remark + "."); }

		/// <summary>
		/// All skips the folder and its whole subtree, while This skips only the folder itself. Any
		/// exception raised during the checks also returns All.
		/// </summary>
		private FolderSkip SkipFolder (string p)
			{
			try
				{
				if (Program.Set.SkipSystem)
					{
					switch (Sys.GetPathType (p))
						{
						case PathType.KnownSystem:
							AddErr (p, "Known system folder");
							return FolderSkip.All;
						case PathType.FlaggedSystem:
							AddErr (p, "Flagged system folder");
							return FolderSkip.All;
						case PathType.FlaggedHidden:
							AddErr (p, "Flagged hidden folder");
							return FolderSkip.All;
						case PathType.StartsWithDot:
							AddErr (p, "Path starts with a period");
							return FolderSkip.All;
						}
					}
				else if (Sys.PathStartsWithDot (p))
					{
					Err.Add ("Excluded \"" + p + "\" and its sub-folders. Path starts with a period.");
					return FolderSkip.All;
					}

				foreach (XPath px in Exclude)
					{
					if (px.Sub)
						{
						// The appended separator keeps the exclude "C:\Data" from matching
						// "C:\Data2". Comparisons are exact string matches.
						if (p == px.Path || p.StartsWith (px.Path + DSC))
							return FolderSkip.All;
						}
					else
						{
						if (p == px.Path)
							return FolderSkip.This;
						}
					}

				return FolderSkip.None;
				}
			catch (Exception e)
				{
				Err.Add (e.Message);
				return FolderSkip.All;
				}
			}

		private void ScanFolder (string dir)
			{
			try
				{
				// Only a folder without subfolders is classified; a folder with subfolders is left
				// alone here.
				if (Directory.GetDirectories (dir).GetEnumerator().MoveNext())
					return;

				// A folder whose name matches a folder regex goes into no list.
				if (RegexIsMatchDir (Paths.GetFileName (dir)))
					return; // All dirs are deemed Exception
				
				int listIndex = AddTo (dir);

				switch (listIndex)
					{
					case NOT_CLASSIFIED: break;
					case NO_FILES_FOUND: EmptyFolders.Add (dir); break;
					case MIXED_FILES_FOUND: MixedFolders.Add (dir); break;
					default: List[listIndex].Add (dir); break;
					}
				}
			catch (Exception e) { Err.Add (e.Message); }
			}

		/// <summary>
		/// Used for FolderSkip.This: the folder itself is not classified, but each child gets its
		/// own skip check through FindFolders.
		/// </summary>
		private void ScanSubFolders (string dir)
			{
			try
				{
				foreach (string d in Directory.GetDirectories (dir))
					FindFolders (d);
				}
			catch (Exception e) { Err.Add (e.Message); }
			}

		/// <summary>
		/// A folder without subfolders is classified like in ScanFolder; otherwise each child is
		/// walked recursively.
		/// </summary>
		private void ScanFolders (string dir)
			{
			try
				{
				IEnumerable<string> dirs = Directory.GetDirectories (dir);

				if (!dirs.GetEnumerator().MoveNext())
					{
					if (RegexIsMatchDir (Paths.GetFileName (dir)))
						return; // All dirs are deemed Exception

					int listIndex = AddTo (dir);

					switch (listIndex)
						{
						case NOT_CLASSIFIED: break;
						case NO_FILES_FOUND: EmptyFolders.Add (dir); break;
						case MIXED_FILES_FOUND: MixedFolders.Add (dir); break;
						default: List[listIndex].Add (dir); break;
						}
					}
				else
					foreach (string d in dirs)
						FindFolders (d);
				}
			catch (Exception e) { Err.Add (e.Message); }
			}

		private void FindFolder (string dir)
			{
			if (Cancelled)
				return;

			if (SkipFolder (dir) == FolderSkip.None)
				ScanFolder (dir);
			}

		private void FindFolders (string dir)
			{
			if (Cancelled)
				return;

			// The status shows at most 70 characters followed by "..".
			if (dir.Length > 70)
				Progress.Status = dir.Substring (0, 70) + "..";
			else
				Progress.Status = dir;

			// FolderSkip.All matches no case, so the folder and everything below it are passed
			// over.
			switch (SkipFolder (dir))
				{
				case FolderSkip.This: { ScanSubFolders (dir); break; }
				case FolderSkip.None: { ScanFolders (dir); break; }
				}
			}
		}
	}
