/*
 * Builds a tree with three folders: one empty, one holding only Thumbs.db, and one holding a
 * photo. It then runs FolderFinder over that tree with the ignored-file and ignored-folder
 * patterns from Program.Set. The test expects the default ignored list to include ^thumbs\.db$,
 * since only IgnoreFilesRegex is switched on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace XDF.Tests
{
	public class FolderFinderTests
	{
		[Fact]
		public void FindsEmptyFoldersAndFoldersHoldingOnlyIgnoredFiles()
		{
			using (var t = new TempDir())
			{
				string empty = t.Dir("root/empty");
				t.File("root/thumbs/Thumbs.db", "x");
				t.File("root/real/photo.jpg", "x");
				Program.Set.IgnoreFilesRegex = true;
				string[] nl = { Environment.NewLine };

				var finder = new FolderFinder(new List<XPath> { new XPath(t.P("root"), true) }, new List<XPath>(),
					Program.Set.IgnoredRegex.Split(nl, StringSplitOptions.RemoveEmptyEntries),
					Program.Set.IgnoredRegexDir.Split(nl, StringSplitOptions.RemoveEmptyEntries)) { TimerInterval = 50 };
				bool done = false;
				// The asserts wait on the ThreadWorkDone flag, not on DoWork returning, so they
				// read List only after the finder reports it is done.
				finder.ThreadWorkDone += (s, e) => done = true;
				finder.DoWork(false);
				UI.WaitFor(() => done);

				// List[0] holds the truly empty folders. The photo folder appears in no list, so
				// FolderCount is 2: the empty folder plus thumbs.
				Assert.Equal(new[] { empty }, finder.List[0].Folders);
				Assert.Equal(new[] { t.P("root/thumbs") }, finder.List.Single(l => l.FilesRegex == "^thumbs\\.db$").Folders);
				Assert.Equal(2, finder.FolderCount);
				Assert.Empty(finder.Err);
			}
		}
	}
}
