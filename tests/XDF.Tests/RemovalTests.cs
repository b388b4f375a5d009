/*
 * Runs FileRemover directly on real files in a TempDir and checks what each removal mode leaves on
 * disk and in its counters. Files turns full paths into NFileSize entries, each with one NFolder
 * named by the whole directory path and a size read from disk. Remove starts the work and waits
 * for ThreadWorkDone. It then checks that progress reached one step per file, whether or not each
 * file was removed. The facts cover plain deletion, the read-only rule, recycling into the trash
 * that TempDir redirects, and moving files into a copy of the source tree or into one folder per
 * extension.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELRIMEX.IO;
using Xunit;

namespace XDF.Tests
{
	public class RemovalTests
	{
		static List<NFileSize> Files(params string[] paths) => paths.Select(p => new NFileSize
		{
			File = new NFile(Path.GetFileName(p), new NFolder { Name = Path.GetDirectoryName(p) }),
			Size = new FileInfo(p).Length
		}).ToList();

		/// <summary>Runs a removal as FormMain.RemStart does and waits for its ThreadWorkDone.</summary>
		static FileRemover Remove(List<NFileSize> files, FileRemoveMode mode, bool deleteReadOnly = true, string movePath = null, bool sort = false, bool tree = false)
		{
			var rem = new FileRemover(files, mode, deleteReadOnly, movePath, sort, tree) { TimerInterval = 50, ReportProgress = true };
			bool done = false;
			rem.ThreadWorkDone += (s, e) => done = true;
			// Completion is only seen through ThreadWorkDone, so the test pumps messages until
			// that event sets done.
			rem.DoWork(false);
			UI.WaitFor(() => done);
			Assert.Equal(files.Count, rem.Progress.Progress);
			return rem;
		}

		[Fact]
		public void DeleteRemovesTheFilesAndCountsThem()
		{
			using (var t = new TempDir())
			{
				var rem = Remove(Files(t.File("a/x.jpg", "123"), t.File("b/y.jpg", "4567")), FileRemoveMode.Delete);

				Assert.False(File.Exists(t.P("a/x.jpg")) || File.Exists(t.P("b/y.jpg")));
				Assert.Equal(2, rem.FilesProcessed);
				// FreedSpace sums the sizes removed: 3 bytes for 123 plus 4 for 4567 gives 7.
				Assert.Equal(7UL, rem.FreedSpace);
				Assert.Empty(rem.Err);
			}
		}

		[Fact]
		public void AReadOnlyFileIsDeletedOnlyWhenAllowed()
		{
			using (var t = new TempDir())
			{
				string ro = t.File("a/ro.jpg", "123"), plain = t.File("a/plain.jpg", "45");
				File.SetAttributes(ro, FileAttributes.ReadOnly);

				// With deleteReadOnly false, the read-only file is kept and reported in Err by its
				// path, so only plain.jpg's 2 bytes are freed and one file is counted.
				var rem = Remove(Files(ro, plain), FileRemoveMode.Delete, deleteReadOnly: false);
				Assert.True(File.Exists(ro));
				Assert.False(File.Exists(plain));
				Assert.Equal(1, rem.FilesProcessed);
				Assert.Equal(2UL, rem.FreedSpace);
				Assert.Contains(ro, rem.Err.Single());

				// The second run, now allowed, removes that same read-only file.
				Remove(Files(ro), FileRemoveMode.Delete, deleteReadOnly: true);
				Assert.False(File.Exists(ro));
			}
		}

		[Fact]
		public void RecycleMovesTheFilesIntoTheTrash()
		{
			using (var t = new TempDir())
			{
				// Two files with one name from different folders show how the trash avoids a
				// clash.
				string x = t.File("a/x.jpg", "123"), y = t.File("b/x.jpg", "456");

				var rem = Remove(Files(x, y), FileRemoveMode.Recycle);

				Assert.Equal(2, rem.FilesProcessed);
				Assert.False(File.Exists(x) || File.Exists(y));
				// The first file keeps its bare name in Trash/files and the second gets a .2
				// suffix; each has a matching .trashinfo in Trash/info whose Path line records
				// where it came from.
				Assert.Equal("123", File.ReadAllText(t.P("data/Trash/files/x.jpg")));
				Assert.Equal("456", File.ReadAllText(t.P("data/Trash/files/x.jpg.2")));
				Assert.Contains("Path=" + x + "\n", File.ReadAllText(t.P("data/Trash/info/x.jpg.trashinfo")));
				Assert.Contains("Path=" + y + "\n", File.ReadAllText(t.P("data/Trash/info/x.jpg.2.trashinfo")));
			}
		}

		[Fact]
		public void MoveKeepsTheFolderTreeOrSortsByTypeAndNeverOverwrites()
		{
			using (var t = new TempDir())
			{
				string to = t.Dir("moved");
				string x = t.File("a/x.jpg", "123"), y = t.File("b/x.jpg", "4567");

				var rem = Remove(Files(x, y), FileRemoveMode.Move, movePath: to, tree: true);
				Assert.Equal(2, rem.FilesProcessed);
				Assert.Equal(7UL, rem.FreedSpace);
				// With tree set, the source folder's full path is rebuilt under the target; its
				// leading slash is trimmed, or Path.Combine would take it as rooted and drop the
				// target.
				Assert.Equal("123", File.ReadAllText(Path.Combine(to, t.P("a").TrimStart('/'), "x.jpg")));
				Assert.Equal("4567", File.ReadAllText(Path.Combine(to, t.P("b").TrimStart('/'), "x.jpg")));

				// The first run moved the sources away, so they are written again for the second
				// run into the same target.
				x = t.File("a/x.jpg", "123"); y = t.File("b/x.jpg", "4567");
				Remove(Files(x, y), FileRemoveMode.Move, movePath: to, sort: true);
				// Sorted by type, files land in a folder named after the extension, and the second
				// x.jpg becomes x (2).jpg instead of overwriting the first.
				Assert.Equal("123", File.ReadAllText(Path.Combine(to, "jpg", "x.jpg")));
				Assert.Equal("4567", File.ReadAllText(Path.Combine(to, "jpg", "x (2).jpg")));
			}
		}
	}
}
