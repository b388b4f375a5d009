/*
 * Runs the Scanner through UI.Search on small file sets built in a TempDir and checks the groups
 * it returns. A group is a list of locations, one per folder, each holding that folder's copies of
 * the same files. Names gives the sorted file names of the first location. The facts cover
 * grouping by the folders files share, the MatchExt setting, size limits, excluded subfolders,
 * library searches, large files grouped by size alone, and the natural order of locations.
 * Settings change on Program.Set between searches, and each TempDir starts them from a fresh
 * Settings.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace XDF.Tests
{
	public class ScannerTests
	{
		static List<XPath> Paths(params XPath[] p) => p.ToList();

		/// <summary>
		/// Sorted, so the result does not depend on the order in which the scanner lists files.
		/// </summary>
		static string[] Names(DupeGroup g) => g.Locations[0].Files.Select(f => f.Name).OrderBy(n => n).ToArray();

		[Fact]
		public void SearchGroupsIdenticalFilesByTheirLocationsOnly()
		{
			using (var t = new TempDir())
			{
				// x and y are shared by a and b, z only by a and c, and the n files differ in
				// their last byte, so they match nowhere; the b copy of y has another name, so
				// matching rests on content.
				t.File("a/x.jpg", "same one"); t.File("b/x.jpg", "same one");
				t.File("a/y.jpg", "same two!"); t.File("b/y copy.jpg", "same two!");
				t.File("a/z.jpg", "only a and c"); t.File("c/z.jpg", "only a and c");
				t.File("a/n.jpg", "near 1234"); t.File("b/n.jpg", "near 1235");

				var s = UI.Search(Paths(new XPath(t.P("a"), true), new XPath(t.P("b"), true), new XPath(t.P("c"), true)), new List<XPath>());

				// Files group by the set of folders that hold them: {a, b} holds x and y and {a,
				// c} holds z, two groups told apart by FileSizes counts of 2 and 1.
				Assert.Equal(2, s.Groups.Count);
				var ab = s.Groups.Single(g => g.FileSizes.Count == 2);
				Assert.Equal(new[] { t.P("a"), t.P("b") }, ab.Locations.Select(l => l.Files[0].Parent.Path));
				Assert.Equal(new[] { "x.jpg", "y.jpg" }, Names(ab));
				var ac = s.Groups.Single(g => g.FileSizes.Count == 1);
				Assert.Equal(new[] { t.P("a"), t.P("c") }, ac.Locations.Select(l => l.Files[0].Parent.Path));
				Assert.Empty(s.Errs);
			}
		}

		[Fact]
		public void MatchFileTypeDecidesWhetherOtherTypesWithTheSameBytesAreGrouped()
		{
			using (var t = new TempDir())
			{
				// The same bytes under two extensions are grouped only while MatchExt is off.
				t.File("a/a.jpg", "picture bytes"); t.File("b/a.png", "picture bytes");
				var include = Paths(new XPath(t.P("a"), true), new XPath(t.P("b"), true));

				Program.Set.MatchExt = false;
				Assert.Single(UI.Search(include, new List<XPath>()).Groups);

				Program.Set.MatchExt = true;
				Assert.Empty(UI.Search(include, new List<XPath>()).Groups);
			}
		}

		[Fact]
		public void MinAndMaxSizeLeaveOutSmallerAndLargerFiles()
		{
			using (var t = new TempDir())
			{
				foreach (string d in new[] { "a", "b" })
				{
					t.File(d + "/small.jpg", "small");
					using (var f = File.Create(t.File(d + "/big.jpg", ""))) f.SetLength(1500000);
				}
				var include = Paths(new XPath(t.P("a"), false), new XPath(t.P("b"), false));
				// Both limits are 1 MB, so the 5-byte small.jpg falls below and the 1500000-byte
				// big.jpg above, whether a megabyte means 1000000 or 1048576 bytes.
				Program.Set.MinFileSize = Program.Set.MaxFileSize = 1; // MB

				Program.Set.UseMinFileSize = true; Program.Set.UseMaxFileSize = false;
				Assert.Equal(new[] { "big.jpg" }, Names(UI.Search(include, new List<XPath>()).Groups.Single()));

				Program.Set.UseMinFileSize = false; Program.Set.UseMaxFileSize = true;
				Assert.Equal(new[] { "small.jpg" }, Names(UI.Search(include, new List<XPath>()).Groups.Single()));
			}
		}

		[Fact]
		public void AnExcludedSubFolderIsNotSearched()
		{
			using (var t = new TempDir())
			{
				t.File("a/x.jpg", "in skip too"); t.File("a/skip/x.jpg", "in skip too");
				t.File("a/y.jpg", "in keep too"); t.File("a/keep/y.jpg", "in keep too");

				// a/skip is excluded with Exc set, so the x.jpg in a loses its only partner and
				// only the y pair remains.
				var s = UI.Search(Paths(new XPath(t.P("a"), true)), Paths(new XPath(t.P("a/skip"), true) { Exc = true }));

				Assert.Equal(new[] { "y.jpg" }, Names(s.Groups.Single()));
			}
		}

		[Fact]
		public void LibrarySearchPutsTheLibraryFirstAndCanKeepOnlyLibraryGroups()
		{
			using (var t = new TempDir())
			{
				// x.jpg has a copy in lib, while the y pair lies wholly inside new.
				t.File("lib/x.jpg", "library file"); t.File("new/x.jpg", "library file");
				t.File("new/y.jpg", "no library"); t.File("new/sub/y.jpg", "no library");
				string[] others = { "o1.jpg", "o2.jpg", "o3.png" }; // the library file's size: two of its type, three in all
				// Appending the name's second character gives library fil1, fil2 and fil3, each 12
				// bytes like library file but with different content, so only a byte compare can
				// tell them apart.
				foreach (string o in others) t.File("new/" + o, "library fil" + o[1]);
				var include = Paths(new XPath(t.P("lib"), true, true), new XPath(t.P("new"), true));

				var s = UI.Search(include, new List<XPath>(), gotLibs: true);
				// Without libScan, the library group and the y pair are both kept.
				Assert.Equal(2, s.Groups.Count);
				var lib = s.Groups.Single(g => g.LibGroup);
				Assert.Equal(t.P("lib"), lib.Locations[0].Files[0].Parent.Path);
				Assert.Equal(new[] { "x.jpg" }, Names(lib));

				foreach (bool matchExt in new[] { true, false })
				{
					Program.Set.MatchExt = matchExt;
					// With libScan, only the library group remains, with type matching on and off,
					// after the same-size files have been compared.
					s = UI.Search(include, new List<XPath>(), gotLibs: true, libScan: true);
					Assert.True(s.Groups.Single().LibGroup);
					foreach (string o in others) // none is left open by the search
						File.Open(t.P("new/" + o), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
				}
			}
		}

		[Fact]
		public void SameSizeLargeFilesAreGroupedWithoutComparing()
		{
			using (var t = new TempDir())
			{
				// The position stays at 0 after SetLength, so the two files differ in their first
				// byte while both are 1200000 bytes long.
				using (var f = File.Create(t.File("a/one.jpg", ""))) { f.SetLength(1200000); f.WriteByte(1); }
				using (var f = File.Create(t.File("b/two.jpg", ""))) { f.SetLength(1200000); f.WriteByte(2); }
				t.File("a/small.jpg", "small"); t.File("b/small.jpg", "small");
				// A large-file threshold of 1 MB puts the 1200000-byte files above it and the
				// small pair below it.
				Program.Set.MinLargeFileSize = 1; // MB

				var s = UI.Search(Paths(new XPath(t.P("a"), true), new XPath(t.P("b"), true)), new List<XPath>(), sameSizeLarge: true);

				// Groups stays empty; the large pair, never compared, appears only among
				// SkippedGroups, one location per file.
				Assert.Empty(s.Groups);
				var g = s.SkippedGroups.Single();
				Assert.True(g.SkipGroup);
				Assert.Equal(new[] { "one.jpg", "two.jpg" }, g.Locations.Select(l => l.Files[0].Name));
			}
		}

		[Fact]
		public void LocationsAreInNaturalOrder()
		{
			using (var t = new TempDir())
			{
				// f10 and f2 are compared as numbers, so f2 comes first, although ordinal order
				// would put f10 first.
				t.File("f10/x.jpg", "same"); t.File("f2/x.jpg", "same");

				var s = UI.Search(Paths(new XPath(t.P("f10"), true), new XPath(t.P("f2"), true)), new List<XPath>());

				Assert.Equal(t.P("f2"), s.Groups.Single().Locations[0].Files[0].Parent.Path);
			}
		}
	}
}
