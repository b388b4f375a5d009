/*
 * Finds duplicate files by indexing chosen folders into an XData collection, then comparing
 * same-size files byte by byte and recording matching sets as DupeGroup entries. Confirmed sets go
 * to Groups; large sets listed without a completed comparison go to SkippedGroups. Scan is the
 * only public method that does work, and it runs in a fixed order: index library paths, mark their
 * end, index the other paths, clean the collection, then Analyze. Analyze opens a ReadX per
 * candidate file and dispatches to CompareRec, FastCompare, CompareLib or FastCompareLib, which
 * share the reader list, chunk buffers and counters held in fields. Each of those calls therefore
 * depends on GetParams and ReadCont being set just before it. Failures are collected as text in
 * Errs rather than thrown, and a timer reports the counters through the BackgroundWorker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using PELRIMEX.IO;

namespace XDF
{
	class Scanner : IDisposable
	{
		/// <summary>
		/// Size rule applied by AddFiles: None keeps every non-empty file, Min and Max bound one
		/// side, MinMax bounds both, and Zero keeps only empty files; the constructor picks one
		/// from the settings.
		/// </summary>
		private enum SizeFilter : byte { None, Min, Max, MinMax, Zero }

		/// <summary>
		/// ReportProgress carries status text with code 0, timer snapshots in Xp with code 1 and
		/// the indexed file count with code 2; its CancellationPending flag is polled throughout
		/// indexing and comparison.
		/// </summary>
		public BackgroundWorker Bgw = new BackgroundWorker();
		/// <summary>
		/// Indexed files; AddFiles sets its FileExt and FileSize fields before each Add, and
		/// Analyze walks its Sz size groups and their Exts lists.
		/// </summary>
		public XData            XC  = new XData();

		/// <summary>
		/// Groups holds sets found equal byte by byte; SkippedGroups holds same-size large files
		/// recorded without a completed comparison, in skip mode or after a cancel.
		/// </summary>
		public List<DupeGroup> Groups = new List<DupeGroup>(),
		                       SkippedGroups = new List<DupeGroup>();

		/// <summary>
		/// Messages for skipped folders and for I/O failures; every catch in this class adds here
		/// instead of rethrowing.
		/// </summary>
		public List<string>    Errs  = new List<string>();

		/// <summary>
		/// FileCont is shared scratch: NoSysFiles sets it to a folder's file count for AddFiles,
		/// and Analyze later reuses it for a group's file count. Progress counts files whose
		/// analysis has finished. The timer copies both into Xp.
		/// </summary>
		private int FileCont, Progress;
		private readonly int ExtsCont;
		private readonly XProgress Xp = new XProgress();

		/// <summary>
		/// Appended to an excluded path in SkipFolder, so an exclusion of Foo matches Foo itself
		/// and anything inside it, but not Foobar.
		/// </summary>
		private readonly string DSC = Path.DirectorySeparatorChar.ToString();
		private List<XPath> Include, Exclude;
		/// <summary>
		/// Extensions without the leading period, matched with Program.Case against each file's
		/// extension in GotExt.
		/// </summary>
		private readonly string[] Exts;
		/// <summary>
		/// With SkipSystem on, a folder holding any file with one of these extensions is dropped
		/// whole by NoSysFiles.
		/// </summary>
		private readonly string[] SkipExt = new string[] { "dll", "lib", "xml", "sys", "msp", "exe", "cab", "msi", "bin", "dat" };
		private readonly int SkipExtCont;
		private SysPath Sys = new SysPath();

		/// <summary>
		/// Byte limits. MinSize and MaxSize come from the settings in decimal megabytes. Size
		/// groups of at least MinLargeSize are the ones listed in SkippedGroups when reading is
		/// skipped.
		/// </summary>
		private readonly long MinSize, MaxSize, MinLargeSize;
		private long FileSize;
		/// <summary>
		/// GotExt's answers for a listed and an unlisted extension; a list marked All swaps them,
		/// so the list excludes instead of includes.
		/// </summary>
		private readonly bool GotExtReturn = true, NotGotExtReturn;
		/// <summary>
		/// GotLibs means some include paths are library folders; LibScan limits analysis to finding
		/// copies of library files.
		/// </summary>
		private readonly bool GotLibs, LibScan;
		private readonly SizeFilter SizeSkip;

		/// <summary>
		/// Decimal megabyte, so a setting of 5 gives 5,000,000 bytes.
		/// </summary>
		private const long OneMB = 1000000L;

		/// <summary>
		/// Ticks every second once enabled, but timerPro_Tick is attached only by Scan after
		/// indexing.
		/// </summary>
		private Timer timerPro = new Timer();
		
		/// <summary>
		/// Extension text without a period selects a saved list; otherwise the text is used as
		/// typed, e.g. ".jpg .png" loses its spaces to ".jpg.png" and splits into jpg and png.
		/// </summary>
		public Scanner(Settings set, List<XPath> include, List<XPath> exclude, bool gotLibs, bool libScan, bool skipLargeFilesAnalysis)
		{
			this.SkipExtCont = this.SkipExt.Length;

			if (!set.LastExtText.Contains(".")) {
				ExtensionList ex = set.GetLastList();
				
				// The assignment inside the condition stores the list's All flag and, when it is
				// set, inverts GotExt so listed extensions are rejected.
				if (this.All = ex.All) {
					this.GotExtReturn = false;
					this.NotGotExtReturn = true;
				}

				this.Exts = ex.GetExts();
			}

			else
				this.Exts = set.LastExtText.Replace(" ", string.Empty).Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);

			this.ExtsCont = this.Exts.Length;
			this.Include = include;
			this.Exclude = exclude;
			this.GotLibs = gotLibs;
			this.LibScan = libScan;
			this.SkipSystem = set.SkipSystem;
			this.MatchExt = set.MatchExt;

			this.MinSize = set.MinFileSize * OneMB;
			this.MaxSize = set.MaxFileSize * OneMB;
			this.MinLargeSize = set.MinLargeFileSize * OneMB;

			if (set.UseMinFileSize)
			{
				// Both limits at zero selects Zero, so AddFiles keeps only empty files.
				if (set.UseMaxFileSize) {
					// safety check

					if (this.MinSize == 0L && this.MaxSize == 0L)
						this.SizeSkip = SizeFilter.Zero;

					else
						this.SizeSkip = SizeFilter.MinMax;
				}

				else
					this.SizeSkip = SizeFilter.Min;
			}

			else if (set.UseMaxFileSize)
				this.SizeSkip = SizeFilter.Max;

			else
				this.SizeSkip = SizeFilter.None;

			// Skip mode raises the lower bound to MinLargeSize, so only large files are indexed,
			// and Analyze then lists their same-size sets in SkippedGroups without reading them. A
			// user minimum is replaced, a Zero filter is left as it is, and the timer stays off.
			if (skipLargeFilesAnalysis)
			{
				this.SkipLargeFilesAnalysis = true;

				switch (this.SizeSkip)
				{
					case SizeFilter.None:
						this.MinSize = this.MinLargeSize;
						this.SizeSkip = SizeFilter.Min;
						break;
					case SizeFilter.Max:
						this.MinSize = this.MinLargeSize;
						this.SizeSkip = SizeFilter.MinMax;
						break;
					case SizeFilter.Min:
					case SizeFilter.MinMax:
						this.MinSize = this.MinLargeSize;
						break;
				}
			}

			else {
				this.timerPro.Interval = 1000;
				this.timerPro.Enabled = true;
			}
		}

		/// <summary>
		/// Closes the timer, the collection and any reader left in RLib, and clears the result
		/// lists, so Groups, SkippedGroups and Errs must be read before this is called.
		/// </summary>
		public void Dispose()
		{
			this.timerPro.Dispose(); this.timerPro = null;
			this.Sys = null;
			this.Include = this.Exclude = null;
			this.Errs = null;
			this.Groups = this.SkippedGroups = null;

            this.XC.Dispose();   this.XC = null;
            this.Rx = null;

			if (this.RLib != null)
				this.RLib.Dispose();
        }

		/// <summary>
		/// Copies the counters into the shared Xp object and reports it with code 1; once a cancel
		/// is pending it stops the timer instead. Any exception here is ignored.
		/// </summary>
		private void timerPro_Tick(object s, EventArgs e)
		{
			try
			{
				this.Xp.Progress = this.Progress;
				this.Xp.FileCont = this.FileCont;
				this.Xp.FileSize = this.FileSize;

				if (this.Bgw.IsBusy) {
					if (this.Bgw.CancellationPending)
						this.timerPro.Enabled = false;

					else
						this.Bgw.ReportProgress(1, this.Xp);
				}
			}

			catch {}
		}

		/// <summary>
		/// Scans the include paths whose Lib flag equals fromLib, showing each path cut to 40
		/// characters, and recurses into subfolders only when Sub is set.
		/// </summary>
		private void IndexFiles(bool fromLib)
		{
			foreach (XPath i in this.Include)
			{
				if (fromLib && i.Lib || !fromLib && !i.Lib)
				{
					if (i.Path.Length > 40)
						this.Bgw.ReportProgress(0, "Indexing.. (" + i.Path.Substring(0, 40) + "..)");

					else
						this.Bgw.ReportProgress(0, "Indexing.. (" + i.Path + ")");

					if (i.Sub)
						this.FolderScanSub(i.Path);

					else
						this.FolderScan(i.Path);
				}
			}
		}

		public void Scan()
		{
			PELRIMEX.API.IDLE.PreventSleep(false);
			Program.FilterExcludes(this.Exclude);

			// Library paths are indexed before the rest, with LibScanEnd between the two passes;
			// Analyze takes the first LibCont files of each extension list as library files.
			this.IndexFiles(true);

			if (this.GotLibs)
				this.XC.LibScanEnd();

			this.IndexFiles(false);
			this.XC.Clean(this.MatchExt, this.GotLibs);
			this.Bgw.ReportProgress(2, this.XC.Count());
			GC.Collect();
			// During indexing the timer fires with no handler, so status text is the only progress
			// shown until this point.
			this.timerPro.Tick += new EventHandler(this.timerPro_Tick);

			// A cancel during indexing turns Analyze into listing large same-size sets without
			// reading them.
			if (this.Bgw.CancellationPending)
				this.SkipLargeFilesAnalysis = true;

			this.Analyze();
			this.timerPro.Enabled = false;

			if (this.Bgw.CancellationPending)
				this.Cancelled = true;

			this.XC.Dispose();
			GC.Collect();
			PELRIMEX.API.IDLE.AllowSleep();
		}

		public bool Cancelled, SkipSystem, MatchExt, All, SkipLargeFilesAnalysis;

		// system file checks

		private void AddErr(string path, string remark) {
			this.Errs.Add("Skip System excluded \"" + path + "\" and its sub-folders. " + remark + ".");
		}

		/// <summary>
		/// Returns All to skip the folder and its subtree, This to skip only its own files, or None
		/// to scan it. System and dot-path checks add a message and return All. A Sub exclusion
		/// matches the path or anything under it, a non-Sub exclusion only the exact path, and any
		/// failure is logged and treated as All.
		/// </summary>
		private FolderSkip SkipFolder(string p)
		{
			try
			{
				if (this.SkipSystem) {
					switch (this.Sys.GetPathType(p)) {
						case PELRIMEX.IO.PathType.KnownSystem:
							this.AddErr(p, "Known system folder");
							return FolderSkip.All;
						case PELRIMEX.IO.PathType.FlaggedSystem:
							this.AddErr(p, "Flagged system folder");
							return FolderSkip.All;
						case PELRIMEX.IO.PathType.FlaggedHidden:
							this.AddErr(p, "Flagged hidden folder");
							return FolderSkip.All;
						case PELRIMEX.IO.PathType.StartsWithDot:
							this.AddErr(p, "Path starts with a period");
							return FolderSkip.All;
					}
				}

				else if (this.Sys.PathStartsWithDot(p))
				{
					// always exclude
					this.Errs.Add("Excluded \"" + p + "\" and its sub-folders. Path starts with a period.");
					return FolderSkip.All;
				}

				// exclude user paths
				foreach (XPath exp in this.Exclude) {
					if (exp.Sub) {
						if (p == exp.Path || p.StartsWith(exp.Path + this.DSC))
							return FolderSkip.All;
					}

					else if (p == exp.Path)
						return FolderSkip.This;
				}

				return FolderSkip.None;
			}

			catch (Exception x) {
				this.Errs.Add(x.Message);
				return FolderSkip.All;
			}
		}

		// enabled checks

		private bool GotExt()
		{
			// Reads XC.FileExt, so the caller must set it first. Returns GotExtReturn on the first
			// match and NotGotExtReturn when none match; with an empty list every file gets
			// NotGotExtReturn.
			for (int i = 0; i < this.ExtsCont; i++)
				if (this.Exts[i].Equals(this.XC.FileExt, Program.Case))
					return this.GotExtReturn;

			return this.NotGotExtReturn;
		}

		/// <summary>
		/// Lists the folder's files and stores their count in FileCont. With SkipSystem, the first
		/// file whose extension is in SkipExt rejects the whole folder: a message is added, null is
		/// returned, and callers then take neither its files nor its subfolders.
		/// </summary>
		private List<FileInfo> NoSysFiles(DirectoryInfo d)
        {
			string ext;
			List<FileInfo> files = new List<FileInfo>(d.GetFiles());
			this.FileCont = files.Count;

			if (this.SkipSystem)
				for (int i = 0; i < this.FileCont; i++) {
					ext = Paths.GetExt(files[i].Name);

					for (int x = 0; x < this.SkipExtCont; x++) {
						if (this.SkipExt[x].Equals(ext, Program.Case)) {
							this.AddErr(d.FullName, "System files found in folder");
							return null;
						}
					}
				}

			return files;
		}

		// add files

		private void AddFiles(NFolder nf, List<FileInfo> fi)
		{
			// Each branch sets XC.FileExt and, once GotExt passes, XC.FileSize before Add, which
			// relies on both fields. The loops run to FileCont as set by NoSysFiles for this list.
			// E.g. with Min and a MinSize of 5,000,000, a 4,999,999-byte file is dropped and a
			// 5,000,000-byte file kept. Empty files pass Min and MinMax only when MinSize is zero.
			switch (this.SizeSkip) {
				case SizeFilter.None:
					for (int i = 0; i < this.FileCont; i++) {
						this.XC.FileExt = Paths.GetExt(fi[i].Name);

						if (this.GotExt() && (this.XC.FileSize = fi[i].Length) > 0L)
							this.XC.Add(new NFile(fi[i].Name, nf));
					}

					break;

				case SizeFilter.Min:
					for (int i = 0; i < this.FileCont; i++) {
						this.XC.FileExt = Paths.GetExt(fi[i].Name);

						if (this.GotExt() && (this.XC.FileSize = fi[i].Length) >= this.MinSize)
							this.XC.Add(new NFile(fi[i].Name, nf));
					}

					break;

				case SizeFilter.Max:
					for (int i = 0; i < this.FileCont; i++) {
						this.XC.FileExt = Paths.GetExt(fi[i].Name);

						if (this.GotExt() && (this.XC.FileSize = fi[i].Length) > 0L && this.XC.FileSize <= this.MaxSize)
							this.XC.Add(new NFile(fi[i].Name, nf));
					}

					break;

				case SizeFilter.MinMax:
					for (int i = 0; i < this.FileCont; i++) {
						this.XC.FileExt = Paths.GetExt(fi[i].Name);

						if (this.GotExt() && (this.XC.FileSize = fi[i].Length) >= this.MinSize && this.XC.FileSize <= this.MaxSize)
							this.XC.Add(new NFile(fi[i].Name, nf));
					}

					break;

				case SizeFilter.Zero:
					for (int i = 0; i < this.FileCont; i++) {
						this.XC.FileExt = Paths.GetExt(fi[i].Name);

						if (this.GotExt() && fi[i].Length == 0L) {
							this.XC.FileSize = 0L;
							this.XC.Add(new NFile(fi[i].Name, nf));
						}
					}

					break;
			}
		}

		// folder scans

		private void FolderScan(string path)
		{
			// Non-recursive scan: a folder marked This or All is skipped entirely, and the NFolder
			// created here has no parent.
			try
			{
				if (this.Bgw.CancellationPending)
					return;

				if (this.SkipFolder(path) == FolderSkip.None)
				{
					List<FileInfo> fi = this.NoSysFiles(new DirectoryInfo(path));

					if (fi != null) {
						NFolder f = new NFolder();
						f.Name = path.TrimEnd(Path.DirectorySeparatorChar);
						f.FileCount = this.FileCont;
						f.Parent = null;
						this.AddFiles(f, fi);
					}
				}
			}

			catch (Exception x) {
				this.Errs.Add(x.Message);
			}
		}

		/// <summary>
		/// Breadth-first walk, with qCont tracking how many folders are queued. Child NFolder
		/// entries carry only their own name and a parent link, and the full path is read back
		/// through folder.Path. An error in one folder is logged and the walk continues. A folder
		/// skipped as All, or rejected by NoSysFiles, adds neither files nor subfolders, while This
		/// skips its files but still queues its subfolders.
		/// </summary>
		private void FolderScanSub(string path)
		{
			Queue<NFolder> queue = new Queue<NFolder>();
			NFolder folder;
			string fp;
			DirectoryInfo dir;
			List<FileInfo> fi;
			int qCont = 1;

			try
			{
				queue.Enqueue(new NFolder { Name = path.TrimEnd(Path.DirectorySeparatorChar), Parent = null });

				while (qCont > 0)
				{
					// Cancellation is checked before each folder and keeps whatever was indexed so
					// far.
					if (this.Bgw.CancellationPending)
						return;

					folder = queue.Dequeue();
					qCont--;

					try
					{
						fp = folder.Path;

						switch (this.SkipFolder(fp))
						{
							case FolderSkip.None:
                                fi = this.NoSysFiles(dir = new DirectoryInfo(fp));

								if (fi != null)
								{
									folder.FileCount = this.FileCont;
									this.AddFiles(folder, fi);

									foreach (DirectoryInfo d in dir.GetDirectories()) {
										queue.Enqueue(new NFolder { Name = d.Name, Parent = folder });
										qCont++;
									}
								}

								break;

							case FolderSkip.This:
								foreach (DirectoryInfo d in new DirectoryInfo(fp).GetDirectories()) {
									queue.Enqueue(new NFolder { Name = d.Name, Parent = folder });
									qCont++;
								}

								break;
						}
					}

					catch (Exception x) {
						this.Errs.Add(x.Message);
					}
				}
			}

			catch (Exception x) {
				this.Errs.Add(x.Message);
			}
		}

		// readX

		private int LastChunk, ReadCont, Chunk, ChunkCont;
        /// <summary>
        /// Set by GetParams: BuffOne holds the reference file's chunk and BuffTwo each other file's
        /// chunk. The Last pair is sized for the remainder, and UIP and LastUIP give memcmp its
        /// byte counts.
        /// </summary>
        private byte[] BuffOne, BuffTwo, LastBuffOne, LastBuffTwo;
        private UIntPtr UIP, LastUIP;
        private bool GotLastChunk;

		// memcmp for performance

		[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int memcmp(byte[] arr1, byte[] arr2, UIntPtr count);

        /// <summary>
        /// Rx is the set of open readers being compared, and ReadCont is its live count, kept in
        /// step as readers are removed. Nx is the file list used when sets are recorded without
        /// reading. RLib is the library file currently compared against.
        /// </summary>
        private List<ReadX> Rx;
        private List<NFile> Nx;
        private ReadX RLib;

		/// <summary>
		/// Chunk size grows with FileSize. E.g. 100,000 bytes falls in the band from 64 KiB up to
		/// 512 KiB, so Chunk is 4096; ChunkCont of 24 covers 98,304 bytes, and LastChunk takes the
		/// other 1,696 bytes in the smaller buffers. A size that is an exact multiple of Chunk has
		/// no last chunk.
		/// </summary>
		private void GetParams()
		{
			if (this.FileSize < 64L * 1024L) {
				this.Chunk = 1024;
			}

			else if (this.FileSize < 512L * 1024L) {
				this.Chunk = 4096;
			}

			else if (this.FileSize < 4L * 1024L * 1024L) {
				this.Chunk = 16384;
			}

			else if (this.FileSize < 64L * 1024L * 1024L) {
				this.Chunk = 65536;
			}

			else if (this.FileSize < 512L * 1024L * 1024L) {
				this.Chunk = 262144;
			}

			else {
				this.Chunk = 524288;
			}

			this.BuffOne = new byte[this.Chunk];
			this.BuffTwo = new byte[this.Chunk];

			// +++++++++++++++++++++++++++++++
			// anything larger than int is not supported
			// +++++++++++++++++++++++++++++++
			this.ChunkCont = (int)(this.FileSize / this.Chunk);
			this.LastChunk = (int)(this.FileSize - (uint)(this.Chunk * this.ChunkCont));
			this.GotLastChunk = this.LastChunk > 0;
			this.UIP = new UIntPtr((uint)this.Chunk);

			if (this.GotLastChunk) {
				this.LastBuffOne = new byte[this.LastChunk];
				this.LastBuffTwo = new byte[this.LastChunk];
				this.LastUIP = new UIntPtr((uint)this.LastChunk);
			}
		}

		/// <summary>
		/// Nx must already be sorted by NFileComparer so that position k of each set lines up. An
		/// existing skipped group gets the set as a new row when it has the same number of
		/// locations and, at every position, the same parent as the matching file. The row adds one
		/// file per location, its size and an unselected flag. Otherwise a new group is created
		/// with its first location flagged true.
		/// </summary>
		private void ToSkippedGroupsNx(bool isLib) {
			bool found = false;
			int rp, rr;

			foreach (DupeGroup group in this.SkippedGroups)
			{
				rp = group.Locations.Count;

				if (this.ReadCont == rp)
				{
					found = true;

					for (rr = 0; rr < rp; rr++)
						if (this.Nx[rr].Parent != group.Locations[rr].Files[0].Parent)
						{
							found = false;
							break;
						}

					if (found)
					{
						for (rr = 0; rr < rp; rr++)
							group.Locations[rr].Files.Add(this.Nx[rr]);

						group.FileSizes.Add(this.FileSize);
						group.SelectedFiles.Add(false);
						break;
					}
				}
			}

			if (!found)
			{
				DupeGroup group = new DupeGroup(isLib) { SkipGroup = true };
				group.Locations.Add(new DupeLocation(this.Nx[0], true));
				for (int i = 1; i < this.ReadCont; i++)
					group.Locations.Add(new DupeLocation(this.Nx[i], false));

				group.FileSizes.Add(this.FileSize);
				group.SelectedFiles.Add(false);
				this.SkippedGroups.Add(group);
			}
		}

		/// <summary>
		/// Same row merging as ToSkippedGroupsNx, but for the first ReadCont readers of Rx into
		/// Groups. Callers sort Rx first and, for library sets, put RLib at index 0 so it becomes
		/// the flagged first location.
		/// </summary>
		private void ToGroupsRx(bool isLib)
		{
			bool found = false;
			int rp, rr;

			foreach (DupeGroup group in this.Groups)
			{
				rp = group.Locations.Count;

				if (this.ReadCont == rp)
				{
					found = true;
					
					for (rr = 0; rr < rp; rr++)
						if (this.Rx[rr].File.Parent != group.Locations[rr].Files[0].Parent)
						{
							found = false;
							break;
						}

					if (found)
					{
						for (rr = 0; rr < rp; rr++)
							group.Locations[rr].Files.Add(this.Rx[rr].File);

						group.FileSizes.Add(this.FileSize);
						group.SelectedFiles.Add(false);
						break;
					}
				}
			}

			if (!found)
			{
				DupeGroup group = new DupeGroup(isLib) { SkipGroup = false };
				group.Locations.Add(new DupeLocation(this.Rx[0].File, true));
				for (int i = 1; i < this.ReadCont; i++)
					group.Locations.Add(new DupeLocation(this.Rx[i].File, false));

				group.FileSizes.Add(this.FileSize);
				group.SelectedFiles.Add(false);
				this.Groups.Add(group);
			}
		}

		/// <summary>
		/// As ToGroupsRx, but into SkippedGroups; used when a cancel interrupts the reading of
		/// large files.
		/// </summary>
		private void ToSkippedGroupsRx(bool isLib)
		{
			bool found = false;
			int rp, rr;

			foreach (DupeGroup group in this.SkippedGroups)
			{
				rp = group.Locations.Count;

				if (this.ReadCont == rp)
				{
					found = true;
					
					for (rr = 0; rr < rp; rr++)
						if (this.Rx[rr].File.Parent != group.Locations[rr].Files[0].Parent)
						{
							found = false;
							break;
						}

					if (found)
					{
						for (rr = 0; rr < rp; rr++)
							group.Locations[rr].Files.Add(this.Rx[rr].File);

						group.FileSizes.Add(this.FileSize);
						group.SelectedFiles.Add(false);
						break;
					}
				}
			}

			if (!found)
			{
				DupeGroup group = new DupeGroup(isLib) { SkipGroup = true };
				group.Locations.Add(new DupeLocation(this.Rx[0].File, true));
				for (int i = 1; i < this.ReadCont; i++)
					group.Locations.Add(new DupeLocation(this.Rx[i].File, false));

				group.FileSizes.Add(this.FileSize);
				group.SelectedFiles.Add(false);
				this.SkippedGroups.Add(group);
			}
		}

		/// <summary>
		/// Natural string order, in which file2 sorts before file10.
		/// </summary>
		[DllImport("shlwapi.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int StrCmpLogicalW(string x, string y);

		/// <summary>
		/// Orders files by their parent folder chains, element by element with StrCmpLogicalW. When
		/// one chain is a prefix of the other, the shorter sorts first; equal chains give 0. This
		/// fixes the location order used when sets are merged into groups.
		/// </summary>
		private int NFileComparer(NFile x, NFile y)
		{
			List<string> xNames = x.Parent.PathChain, yNames = y.Parent.PathChain;
			int i = 0, xCount = xNames.Count, yCount = yNames.Count;

			if (xCount == yCount)
			{
				for (; i < xCount; i++)
					if (xNames[i] != yNames[i]) {
						return StrCmpLogicalW(xNames[i], yNames[i]);
					}

				return 0;
			}

			else if (xCount < yCount)
			{
				for (; i < xCount; i++)
					if (xNames[i] != yNames[i]) {
						return StrCmpLogicalW(xNames[i], yNames[i]);
					}

				return -1;
			}

			for (; i < yCount; i++)
				if (xNames[i] != yNames[i]) {
					return StrCmpLogicalW(xNames[i], yNames[i]);
				}

			return 1;
		}

		/// <summary>
		/// Same ordering as NFileComparer, applied to the readers' files.
		/// </summary>
		private int ReadXComparer(ReadX x, ReadX y)
		{
			List<string> xNames = x.File.Parent.PathChain, yNames = y.File.Parent.PathChain;
			int i = 0, xCount = xNames.Count, yCount = yNames.Count;

			if (xCount == yCount)
			{
				for (; i < xCount; i++)
					if (xNames[i] != yNames[i]) {
						return StrCmpLogicalW(xNames[i], yNames[i]);
					}

				return 0;
			}

			else if (xCount < yCount)
			{
				for (; i < xCount; i++)
					if (xNames[i] != yNames[i]) {
						return StrCmpLogicalW(xNames[i], yNames[i]);
					}

				return -1;
			}

			for (; i < yCount; i++)
				if (xNames[i] != yNames[i]) {
					return StrCmpLogicalW(xNames[i], yNames[i]);
				}

			return 1;
		}

		/// <summary>
		/// Without LibScan every size group is analysed. With it, a group that has no library file
		/// under any extension is skipped, and all of its files are counted as done in Progress.
		/// </summary>
		private bool GotLibFiles(XSize size)
		{
			if (!this.LibScan)
				return true;
			
			foreach (XExt ext in size.Exts)
				if (ext.LibCont > 0)
					return true;

			foreach (XExt ext in size.Exts)
				this.Progress += ext.Files.Count;

			return false;
		}

		// main loop

		private void CompareRec() {
			// Compares every reader against Rx[0] chunk by chunk. On a mismatch the reader goes
			// through Reset into different and is removed, and readY steps back so the next reader
			// is not missed. Survivors still equal to Rx[0] form one group, then the rejected
			// readers are compared among themselves. E.g. with A, B, C, D where A=C and B=D: B and
			// D leave at their first differing chunk, A and C are grouped, then FastCompare groups
			// B and D.
			List<ReadX> different = new List<ReadX>();

			try
			{
				for (int pos = 0; pos < this.ChunkCont; pos++)
				{
					// On a cancel, a large set is kept in SkippedGroups unverified, the open
					// readers are disposed, and skip mode makes Analyze only list the remaining
					// large groups.
					if (this.Bgw.CancellationPending) {
						if (this.FileSize >= this.MinLargeSize) {
							this.Rx.AddRange(different);
							this.Rx.Sort(this.ReadXComparer);
							this.ReadCont = this.Rx.Count;
							this.ToSkippedGroupsRx(false);
						}

						this.Rx.AddRange(different);
						this.ReadCont = this.Rx.Count;

						for (pos = 0; pos < this.ReadCont; pos++)
							this.Rx[pos].Dispose();

						this.SkipLargeFilesAnalysis = true;
						return;
					}

					this.Rx[0].Br.Read(this.BuffOne, 0, this.Chunk);

					for (int readY = 1; readY < this.ReadCont; readY++)
					{
						this.Rx[readY].Br.Read(this.BuffTwo, 0, this.Chunk);

						if(memcmp(this.BuffOne, this.BuffTwo, this.UIP) != 0)
						{
							different.Add(this.Rx[readY].Reset());
							this.Rx.RemoveAt(readY--);
							this.ReadCont--;
						}
					}
				}

				if (this.GotLastChunk)
				{
					this.Rx[0].Br.Read(this.LastBuffOne, 0, this.LastChunk);

					for (int readY = 1; readY < this.ReadCont; readY++) {
						this.Rx[readY].Br.Read(this.LastBuffTwo, 0, this.LastChunk);

						if(memcmp(this.LastBuffOne, this.LastBuffTwo, this.LastUIP) != 0) {
							different.Add(this.Rx[readY].Reset());
							this.Rx.RemoveAt(readY--);
							this.ReadCont--;
						}
					}
				}

				// More than one survivor means Rx[0] has copies; a lone Rx[0] is simply closed and
				// counted.
				if (this.ReadCont > 1) {
					this.Rx.Sort(this.ReadXComparer);
					this.ToGroupsRx(false);

					for (int i = 0; i < this.ReadCont; i++)
						this.Rx[i].Dispose();

					this.Progress += this.ReadCont;
				}

				else {
					this.Rx[0].Dispose();
					this.Progress++;
				}
			}

			catch (Exception x) {
				this.Errs.Add(x.Message);
			}

			// ReadCont becomes the rejected count: two readers go to FastCompare and more recurse
			// here. Each pass removes at least Rx[0], so the recursion ends.
			if ((this.ReadCont = different.Count) > 1) {
				this.Rx = different;

				if (this.ReadCont == 2)
					this.FastCompare();

				else
					this.CompareRec();
			}
		}

		/// <summary>
		/// Two-reader form of CompareRec. The first differing chunk ends the comparison, and both
		/// readers are closed and counted. If they stay equal through the last chunk, they are
		/// sorted and grouped. A cancel is handled as in CompareRec.
		/// </summary>
		private void FastCompare()
		{
			try
			{
				for (int pos = 0; pos < this.ChunkCont; pos++)
				{
					if (this.Bgw.CancellationPending) {
						if (this.FileSize >= this.MinLargeSize) {
							this.Rx.Sort(this.ReadXComparer);
							this.ToSkippedGroupsRx(false);
						}

						this.Rx[0].Dispose();
						this.Rx[1].Dispose();
						this.SkipLargeFilesAnalysis = true;
						return;
					}

					this.Rx[0].Br.Read(this.BuffOne, 0, this.Chunk);
					this.Rx[1].Br.Read(this.BuffTwo, 0, this.Chunk);

					if(memcmp(this.BuffOne, this.BuffTwo, this.UIP) != 0)
					{
						this.Rx[0].Dispose();
						this.Rx[1].Dispose();
						this.Progress += 2;
						return;
					}
				}

				if (this.GotLastChunk) {
					this.Rx[0].Br.Read(this.LastBuffOne, 0, this.LastChunk);
					this.Rx[1].Br.Read(this.LastBuffTwo, 0, this.LastChunk);

					if(memcmp(this.LastBuffOne, this.LastBuffTwo, this.LastUIP) != 0)
					{
						this.Rx[0].Dispose();
						this.Rx[1].Dispose();
						this.Progress += 2;
						return;
					}
				}

				this.Rx.Sort(this.ReadXComparer);
				this.ToGroupsRx(false);
				this.Rx[0].Dispose(); this.Rx[1].Dispose();
				this.Progress += 2;
			}

			catch (Exception x) {
				this.Errs.Add(x.Message);
			}
		}

		/// <summary>
		/// Compares every non-library reader in Rx against RLib. Matches form one group headed by
		/// RLib and are closed, so they take no part in later comparisons. Mismatches are reset and
		/// become the new Rx, with ReadCont set to their count, ready for the next library file or
		/// for Analyze.
		/// </summary>
		private void CompareLib()
		{
			List<ReadX> different = new List<ReadX>();

			try
			{
				for (int pos = 0; pos < this.ChunkCont; pos++)
				{
					if (this.Bgw.CancellationPending) {
						if (this.FileSize >= this.MinLargeSize) {
							this.Rx.AddRange(different);
							this.Rx.Sort(this.ReadXComparer);
							this.Rx.Insert(0, this.RLib);
							this.ReadCont = this.Rx.Count;
							this.ToSkippedGroupsRx(true);
						}

						this.Rx.AddRange(different);
						this.Rx.Add(this.RLib);
						this.ReadCont = this.Rx.Count;

						for (pos = 0; pos < this.ReadCont; pos++)
							this.Rx[pos].Dispose();

						this.SkipLargeFilesAnalysis = true;
						return;
					}

					this.RLib.Br.Read(this.BuffOne, 0, this.Chunk);

					for (int readY = 0; readY < this.ReadCont; readY++) {
						this.Rx[readY].Br.Read(this.BuffTwo, 0, this.Chunk);

						if(memcmp(this.BuffOne, this.BuffTwo, this.UIP) != 0)
						{
							different.Add(this.Rx[readY].Reset());
							this.Rx.RemoveAt(readY--);
							this.ReadCont--;
						}
					}
				}

				if (this.GotLastChunk)
				{
					this.RLib.Br.Read(this.LastBuffOne, 0, this.LastChunk);

					for (int readY = 0; readY < this.ReadCont; readY++) {
						this.Rx[readY].Br.Read(this.LastBuffTwo, 0, this.LastChunk);

						if(memcmp(this.LastBuffOne, this.LastBuffTwo, this.LastUIP) != 0)
						{
							different.Add(this.Rx[readY].Reset());
							this.Rx.RemoveAt(readY--);
							this.ReadCont--;
						}
					}
				}

				// ReadCont rises by one after RLib is inserted, so both the group and Progress
				// include the library file.
				if (this.ReadCont > 0) {
					this.Rx.Sort(this.ReadXComparer);
					this.Rx.Insert(0, this.RLib);
					this.ReadCont++;
					this.ToGroupsRx(true);

					for (int i = 0; i < this.ReadCont; i++)
						this.Rx[i].Dispose();

					this.Progress += this.ReadCont;
				}

				else
				{
					this.RLib.Dispose();
					this.Progress++;
				}
			}

			catch (Exception x) {
				this.Errs.Add(x.Message);
			}

			this.Rx = different;
			this.ReadCont = this.Rx.Count;
		}

		/// <summary>
		/// One-reader form of CompareLib. On a mismatch, RLib is closed and counted while Rx[0] is
		/// reset and kept for the next library file, with ReadCont still 1. On a full match both
		/// are grouped and ReadCont becomes 0, which tells Analyze that no readers remain.
		/// </summary>
		private void FastCompareLib()
		{
			try
			{
				for (int pos = 0; pos < this.ChunkCont; pos++)
				{
					if (this.Bgw.CancellationPending) {
						if (this.FileSize >= this.MinLargeSize) {
							this.Rx.Insert(0, this.RLib);
							this.ReadCont = 2;
							this.ToSkippedGroupsRx(true);
						}

						this.RLib.Dispose();
						this.Rx[0].Dispose();
						this.ReadCont = 0;
						this.SkipLargeFilesAnalysis = true;
						return;
					}

					this.RLib.Br.Read(this.BuffOne, 0, this.Chunk);
					this.Rx[0].Br.Read(this.BuffTwo, 0, this.Chunk);

					if(memcmp(this.BuffOne, this.BuffTwo, this.UIP) != 0)
					{
						this.RLib.Dispose();
						this.Rx[0].Reset();
						this.Progress++;
						return;
					}
				}

				if (this.GotLastChunk) {
					this.RLib.Br.Read(this.LastBuffOne, 0, this.LastChunk);
					this.Rx[0].Br.Read(this.LastBuffTwo, 0, this.LastChunk);

					if(memcmp(this.LastBuffOne, this.LastBuffTwo, this.LastUIP) != 0)
					{
						this.RLib.Dispose();
						this.Rx[0].Reset();
						this.Progress++;
						return;
					}
				}

				this.Rx.Insert(0, this.RLib);
				this.ReadCont = 2;
				this.ToGroupsRx(true);
				this.Rx[0].Dispose(); this.Rx[1].Dispose();
				this.Progress += 2;
				this.ReadCont = 0;
			}

			catch (Exception x) {
				this.Errs.Add(x.Message);
			}
		}

		// main analyze

		private void Analyze() {
			// Four variants, chosen by library use and extension matching, share one shape. For
			// each size group in XC.Sz they either list large sets unread in skip mode, or size
			// the buffers with GetParams, open a reader per file and dispatch by reader count. One
			// reader is closed, two go to FastCompare and more to CompareRec.
			this.Bgw.ReportProgress(0, "Analysing files..");
			int i, readX;

			if (this.GotLibs)
			{
				// +++++++++++++++++++++++
				// lib files first
				// +++++++++++++++++++++++

				if (this.MatchExt)
				{
					// _______________________________________
					// match extensions
					// _______________________________________

					for (i = 0; i < this.XC.SzCount; i++)
					{
						// In skip mode only size groups of at least MinLargeSize are kept, each
						// extension's files sorted and listed in SkippedGroups; smaller groups are
						// passed over.
						if (this.SkipLargeFilesAnalysis)
						{
							if (this.XC.Sz[i].FileSize >= this.MinLargeSize) {
								this.FileSize = this.XC.Sz[i].FileSize;

								foreach (XExt ext in this.XC.Sz[i].Exts) {
									this.Nx = ext.Files;
									this.ReadCont = this.Nx.Count;
									this.Nx.Sort(this.NFileComparer);
									this.ToSkippedGroupsNx(true);
								}
							}

							continue;
						}

						// A cancel noticed here puts the rest of the run in skip mode, including
						// this size's extension loop.
						if (this.Bgw.CancellationPending)
							this.SkipLargeFilesAnalysis = true;

						this.FileSize = this.XC.Sz[i].FileSize;
						this.GetParams();

						foreach (XExt fe in this.XC.Sz[i].Exts)
						{
							if (this.SkipLargeFilesAnalysis) {
								if (this.FileSize >= this.MinLargeSize) {
									this.Nx = fe.Files;
									this.ReadCont = this.Nx.Count;
									this.Nx.Sort(this.NFileComparer);
									this.ToSkippedGroupsNx(true);
								}

								continue;
							}

							this.FileCont = fe.Files.Count;

							// Under LibScan, an extension with no library file is counted as done
							// without being read.
							if (this.LibScan && fe.LibCont == 0) {
								this.Progress += this.FileCont;
								continue;
							}

							this.Rx = new List<ReadX>();

							// Files from index LibCont on are the non-library ones; a file that
							// cannot be opened is logged and counted.
							for (readX = fe.LibCont; readX < this.FileCont; readX++) {
								try {
									this.Rx.Add(new ReadX(fe.Files[readX].Path, fe.Files[readX]));
								} catch (Exception x) {
									this.Errs.Add(x.Message);
									this.Progress++;
								}
							}

							if ((this.ReadCont = this.Rx.Count) > 0)
							{
								// Each library file in turn is compared against the remaining
								// readers. Once ReadCont reaches 0, the library files not yet used
								// are credited to Progress and the loop stops.
								if (fe.LibCont > 0)
									for (int lib = 0; lib < fe.LibCont; lib++)
									{
										try {
											this.RLib = new ReadX(fe.Files[lib].Path, fe.Files[lib]);

											if (this.ReadCont == 1)
												this.FastCompareLib();

											else
												this.CompareLib();
										}

										catch (Exception x) {
											this.Errs.Add(x.Message);
											this.Progress++;
										}

										if (this.ReadCont == 0) {
											this.Progress += fe.LibCont - (lib + 1);
											break;
										}
									}
							}

							else {
								this.Progress += fe.LibCont; // end of a reader cont
								continue;
							}

							// Readers left after every library file: under LibScan they are closed
							// and counted without being compared with each other; otherwise they
							// are compared among themselves.
							switch (this.ReadCont)
							{
								case 0: // end of a reader cont
									continue;
								case 1:
									this.Rx[0].Dispose();
									this.Progress++;
									break;
								case 2:
									if (this.LibScan) {
										this.Progress += 2;
										this.Rx[0].Dispose(); this.Rx[1].Dispose();
									}

									else
										this.FastCompare();

									break;
								default:
									if (this.LibScan) {
										this.Progress += this.ReadCont;
										for (int d = 0; d < this.ReadCont; d++)
											this.Rx[d].Dispose();
									}

									else
										this.CompareRec();

									break;
							}
						}
					}
				}

				else
				{
					// _______________________________________
					// don't match extensions
					// _______________________________________

					int filesCont;

					// Pooled library variant: all extensions of one size form one set, and library
					// files are still taken from the first LibCont entries of each extension list.
					// GotLibFiles decides whether a size group is read at all.
					for (i = 0; i < this.XC.SzCount; i++)
					{
						if (this.SkipLargeFilesAnalysis)
						{
							if (this.XC.Sz[i].FileSize >= this.MinLargeSize) {
								this.FileSize = this.XC.Sz[i].FileSize;
								this.Nx = new List<NFile>();

								foreach (XExt ext in this.XC.Sz[i].Exts)
									this.Nx.AddRange(ext.Files);

								this.ReadCont = this.Nx.Count;
								this.Nx.Sort(this.NFileComparer);
								this.ToSkippedGroupsNx(true);
							}

							continue;
						}
						
						// Unlike the matched-extension branches, this size group is still read
						// after a cancel is noticed; the compare methods check for it before each
						// full chunk.
						if (this.Bgw.CancellationPending)
							this.SkipLargeFilesAnalysis = true;

						this.FileSize = this.XC.Sz[i].FileSize;
						filesCont = 0;

						foreach (XExt ext in this.XC.Sz[i].Exts)
							filesCont += ext.Files.Count;

						this.FileCont = filesCont;

						if (this.GotLibFiles(this.XC.Sz[i])) {
							this.Rx = new List<ReadX>();
							this.GetParams();

							foreach (XExt ext in this.XC.Sz[i].Exts)
							{
								filesCont = ext.Files.Count;

								for (readX = ext.LibCont; readX < filesCont; readX++) {
									try {
										this.Rx.Add(new ReadX(ext.Files[readX].Path, ext.Files[readX]));
									} catch (Exception x) {
										this.Errs.Add(x.Message);
										this.Progress++;
									}
								}
							}

							if ((this.ReadCont = this.Rx.Count) > 0)
							{
								foreach (XExt ext in this.XC.Sz[i].Exts)
								{
									if (ext.LibCont > 0)
									{
										// Once an earlier extension's library files have used up
										// every reader, later library files are counted without
										// being opened.
										if (this.ReadCont == 0)
											this.Progress += ext.LibCont;

										else
											for (int lib = 0; lib < ext.LibCont; lib++)
											{
												try {
													this.RLib = new ReadX(ext.Files[lib].Path, ext.Files[lib]);

													if (this.ReadCont == 1)
														this.FastCompareLib();

													else
														this.CompareLib();
												}

												catch (Exception x) {
													this.Errs.Add(x.Message);
													this.Progress++;
												}

												if (this.ReadCont == 0) {
													this.Progress += ext.LibCont - (lib + 1);
													break;
												}
											}
									}
								}
							}

							else {
								// No non-library reader is open, so the library files are counted
								// as done and the size group ends.
								foreach (XExt ext in this.XC.Sz[i].Exts)
									if (ext.LibCont > 0)
										this.Progress += ext.LibCont;

								continue;
							}

							switch (this.ReadCont)
							{
								case 0:
									continue;
								case 1:
									this.Rx[0].Dispose();
									this.Progress++;
									break;
								case 2:
									if (this.LibScan) {
										this.Progress += 2;
										this.Rx[0].Dispose(); this.Rx[1].Dispose();
									}

									else
										this.FastCompare();

									break;
								default:
									if (this.LibScan) {
										this.Progress += this.ReadCont;
										for (int d = 0; d < this.ReadCont; d++)
											this.Rx[d].Dispose();
									}

									else
										this.CompareRec();

									break;
							}
						}
					}
				}
			}

			else if (this.MatchExt)
			{
				// no libs
				// match extensions

				for (i = 0; i < this.XC.SzCount; i++)
				{
					if (this.SkipLargeFilesAnalysis)
					{
						if (this.XC.Sz[i].FileSize >= this.MinLargeSize) {
							this.FileSize = this.XC.Sz[i].FileSize;

							foreach (XExt ext in this.XC.Sz[i].Exts) {
								this.Nx = ext.Files;
								this.ReadCont = this.Nx.Count;
								this.Nx.Sort(this.NFileComparer);
								this.ToSkippedGroupsNx(false);
							}
						}

						continue;
					}
					
					if (this.Bgw.CancellationPending)
						this.SkipLargeFilesAnalysis = true;

					this.FileSize = this.XC.Sz[i].FileSize;
					this.GetParams();

					foreach (XExt ext in this.XC.Sz[i].Exts) {
						if (this.SkipLargeFilesAnalysis) {
							if (this.FileSize >= this.MinLargeSize) {
								this.Nx = ext.Files;
								this.ReadCont = this.Nx.Count;
								this.Nx.Sort(this.NFileComparer);
								this.ToSkippedGroupsNx(false);
							}

							continue;
						}

						// With no library files, every file gets a reader and Rx[0] serves as the
						// first reference.
						this.Rx = new List<ReadX>();
						this.FileCont = ext.Files.Count;

						for (readX = 0; readX < this.FileCont; readX++) {
							try {
								this.Rx.Add(new ReadX(ext.Files[readX].Path, ext.Files[readX]));
							} catch (Exception x) {
								this.Errs.Add(x.Message);
								this.Progress++;
							}
						}

						switch (this.ReadCont = this.Rx.Count) {
							case 0: continue;
							case 1:
								this.Rx[0].Dispose();
								this.Progress++;
								break;
							case 2:
								this.FastCompare();
								break;
							default:
								this.CompareRec();
								break;
						}
					}
				}
			}

			else
			{
				// no libs
				// don't match extensions

				int filesCont;

				// Same as the branch above, but all extensions of a size are pooled into one
				// reader set, so equal files are matched whatever their extension.
				for (i = 0; i < this.XC.SzCount; i++) {
					if (this.SkipLargeFilesAnalysis) {
						if (this.XC.Sz[i].FileSize >= this.MinLargeSize) {
							this.FileSize = this.XC.Sz[i].FileSize;
							this.Nx = new List<NFile>();

							foreach (XExt ext in this.XC.Sz[i].Exts)
								this.Nx.AddRange(ext.Files);

							this.ReadCont = this.Nx.Count;
							this.Nx.Sort(this.NFileComparer);
							this.ToSkippedGroupsNx(false);
						}

						continue;
					}
					
					if (this.Bgw.CancellationPending)
						this.SkipLargeFilesAnalysis = true;

					this.FileSize = this.XC.Sz[i].FileSize;
					filesCont = 0;

					foreach (XExt ext in this.XC.Sz[i].Exts)
						filesCont += ext.Files.Count;

					this.FileCont = filesCont;
					this.Rx = new List<ReadX>();

					this.GetParams();

					foreach (XExt ext in this.XC.Sz[i].Exts)
					{
						filesCont = ext.Files.Count;

						for (readX = 0; readX < filesCont; readX++) {
							try {
								this.Rx.Add(new ReadX(ext.Files[readX].Path, ext.Files[readX]));
							} catch (Exception x) {
								this.Errs.Add(x.Message);
								this.Progress++;
							}
						}
					}

					switch (this.ReadCont = this.Rx.Count) {
						case 0: continue;
						case 1:
							this.Rx[0].Dispose();
							this.Progress++;
							break;
						case 2:
							this.FastCompare();
							break;
						default:
							this.CompareRec();
							break;
					}
				}
			}
		}
	}
}
