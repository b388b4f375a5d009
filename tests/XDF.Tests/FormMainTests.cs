/*
 * Drives the main window and its dialogs over temporary folders. UI.Start opens a FormMain,
 * UI.AddPaths fills the path list, and UI.Scan runs a search. The tests read private controls and
 * fields through UI.Get and raise private or protected handlers through UI.Call or reflection.
 * Results are checked through grid cell texts, the status label, files on disk and the counters in
 * Program.Set. Program.Set is shared static state, and some tests replace it with a new Settings
 * so that only what was written to disk can satisfy the asserts.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PELRIMEX.Com;
using Xunit;

namespace XDF.Tests
{
	public class FormMainTests
	{
		static DataGridView Grid(FormMain f, string name) => UI.Get<DataGridView>(f, name);

		static string Status(FormMain f) => UI.Get<ToolStripLabel>(f, "labStatus").Text;

		/// <summary>
		/// XPaths reads the form's own path list rather than the grid, so the asserts check the
		/// state that the switch clicks change.
		/// </summary>
		static List<XPath> XPaths(FormMain f) => UI.Get<List<XPath>>(f, "XPaths");

		/// <summary>
		/// The switch in column 0 acts by which half is clicked: x is 1 pixel in from the left edge
		/// or 2 pixels in from the right. For a cell at X 0 with width 40, x is 1 for the left half
		/// and 38 for the right half. OnMouseDown is protected, so it is invoked by reflection with
		/// a left-button event 2 pixels below the cell top.
		/// </summary>
		static void ClickSwitch(DataGridViewX grid, int row, bool rightHalf)
		{
			Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
			int x = cell.X + (rightHalf ? cell.Width - 2 : 1);
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, cell.Y + 2, 0) });
		}

		[Fact]
		public void PathsShowTheirSubFoldersExcludedAndTheSwitchTogglesThem()
		{
			using (var t = new TempDir())
			using (var f = UI.Start())
			{
				UI.AddPaths(f, new XPath(t.Dir("a/sub"), false), new XPath(t.Dir("a"), true), new XPath(t.Dir("ab"), true));
				var grid = UI.Get<DataGridViewX>(f, "gridPaths");

				// The rows come back sorted by path, not in the order added, so ab follows a/sub.
				// XPaths is indexed in that same order below.
				Assert.Equal(new[] { t.P("a"), t.P("a/sub"), t.P("ab") }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
				// a/sub lies under a, which has sub-folders on, so it is shown as excluded in
				// DarkerRed. ab only shares the letter a as a prefix and stays black.
				Assert.Equal(Program.DarkerRed, grid.Rows[1].DefaultCellStyle.ForeColor);
				Assert.Equal(Color.Black, grid.Rows[2].DefaultCellStyle.ForeColor);

				ClickSwitch(grid, 0, false); // left half: sub-folders off
				Assert.False(XPaths(f)[0].Sub);
				Assert.False(XPaths(f)[1].Exc);
				Assert.Equal(Color.Black, grid.Rows[1].DefaultCellStyle.ForeColor);

				// The right half toggles Lib, and library rows are drawn green.
				ClickSwitch(grid, 2, true); // right half: library
				Assert.True(XPaths(f)[2].Lib);
				Assert.Equal(Color.Green, grid.Rows[2].DefaultCellStyle.ForeColor);
			}
		}

		[Fact]
		public void ASearchFillsTheGroupsAndASelectedGroupShowsItsLocationsAndFiles()
		{
			using (var t = new TempDir())
			using (var f = UI.Start())
			{
				// The x and y pairs differ in name but match in content. Both pairs lie in a and
				// b, so they form one group of two duplicates, 4 B + 4 B = 8 B.
				t.File("a/x.jpg", "same"); t.File("b/x.jpg", "same"); t.File("a/y.png", "twin"); t.File("b/y2.png", "twin");
				UI.AddPaths(f, new XPath(t.P("a"), true), new XPath(t.P("b"), true));

				UI.Scan(f);

				Assert.StartsWith("Search completed. 4 files found (2 duplicates", Status(f));
				var groups = Grid(f, "gridGroups");
				Assert.Equal("2 duplicates = 8 B", groups.Rows[0].Cells[0].Value);
				groups.ClearSelection();
				groups.Rows[0].Selected = true;
				Assert.Equal(new[] { t.P("a"), t.P("b") }, Grid(f, "gridLocations").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
				// The files grid lists the names in the selected first location a, hence y.png
				// rather than y2.png. The names are sorted because their order is not what is
				// tested.
				Assert.Equal(new[] { "x.jpg", "y.png" }, Grid(f, "gridFiles").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).OrderBy(n => n));

				// a search that fails shows its error and stops the clock
				UI.Get<Timer>(f, "timerElapsed").Enabled = true;
				// The completion handler is called directly with an IOException as the worker's
				// Error. UI.ClosingMessageBox closes the message box it shows, so the call can
				// return.
				UI.ClosingMessageBox(() => UI.Call(f, "backgw_RunWorkerCompleted", f, new RunWorkerCompletedEventArgs(null, new IOException("drive gone"), false)));
				Assert.Equal("Search not completed.", Status(f));
				Assert.False(UI.Get<Timer>(f, "timerElapsed").Enabled);
			}
		}

		[Fact]
		public void RemovingTheSelectedLocationDeletesItsFilesAndUpdatesTheGroups()
		{
			using (var t = new TempDir())
			using (var f = UI.Start())
			{
				// Three copies of 4 B make one group of two duplicates. After one copy is deleted,
				// two copies remain, which gives 1 duplicate = 4 B.
				t.File("a/x.jpg", "same"); t.File("b/x.jpg", "same"); t.File("c/x.jpg", "same");
				UI.AddPaths(f, new XPath(t.P("a"), true), new XPath(t.P("b"), true), new XPath(t.P("c"), true));
				UI.Scan(f);
				Grid(f, "gridGroups").Rows[0].Selected = true;
				var locations = Grid(f, "gridLocations");
				locations.ClearSelection();
				// Row 1 is location b, which is the only file expected to go.
				locations.Rows[1].Selected = true;

				UI.Call(f, "RemSel", FileRemoveMode.Delete);
				UI.WaitRemoval(f);

				Assert.False(File.Exists(t.P("b/x.jpg")));
				Assert.True(File.Exists(t.P("a/x.jpg")) && File.Exists(t.P("c/x.jpg")));
				Assert.Equal("1 file deleted (4 B freed)", Status(f));
				Assert.Equal("1 duplicate = 4 B", Grid(f, "gridGroups").Rows[0].Cells[0].Value);
				// These are the totals that FormStats shows.
				Assert.Equal(4UL, Program.Set.FreedSpace);
				Assert.Equal(1U, Program.Set.RemovedFiles);
			}
		}

		/// <summary>
		/// The dialog handler is registered before the button click, since the click is what opens
		/// FormDelete. Every run chooses Delete, and the three flags pick the scope, keep or
		/// remove, and the library option.
		/// </summary>
		static void RemoveThroughTheDialog(FormMain f, bool selection, bool keep, bool lib)
		{
			UI.OnDialog<FormDelete>(d =>
			{
				UI.Get<CheckBox>(d, "checkSelection").Checked = selection;
				UI.Get<RadioButton>(d, keep ? "radioKeep" : "radioRemove").Checked = true;
				UI.Get<RadioButton>(d, "radioDelete").Checked = true;
				d.checkLib.Checked = lib;
				UI.Get<Button>(d, "btnOk").PerformClick();
			});
			UI.Get<ToolStripButton>(f, "btnRemDuplicates").PerformClick();
			UI.WaitRemoval(f);
		}

		[Fact]
		public void TheRemoveDialogChoicesRemoveTheRightFiles()
		{
			using (var t = new TempDir())
			using (var f = UI.Start())
			{
				// With the recycle bin off, files are deleted outright instead of moved to the
				// trash.
				Program.Set.UseRecycleBin = false;
				t.File("lib/l.jpg", "library"); t.File("new/l.jpg", "library");
				t.File("a/x.jpg", "ex"); t.File("b/x.jpg", "ex"); t.File("a/y.jpg", "why"); t.File("b/y.jpg", "why");
				UI.AddPaths(f, new XPath(t.P("lib"), true, true), new XPath(t.P("new"), true), new XPath(t.P("a"), true), new XPath(t.P("b"), true));
				UI.Scan(f);
				// The two groups are the lib/new pair and the a/b group holding both x.jpg and
				// y.jpg.
				Assert.Equal(2, Grid(f, "gridGroups").Rows.Count);

				RemoveThroughTheDialog(f, selection: false, keep: false, lib: true); // RemLib
				Assert.True(File.Exists(t.P("lib/l.jpg")));
				Assert.False(File.Exists(t.P("new/l.jpg")));
				// a and b still hold x.jpg and y.jpg each, so the library removal touched no other
				// group.
				Assert.Equal(4, Directory.GetFiles(t.P("a")).Length + Directory.GetFiles(t.P("b")).Length);

				// the x/y group: the first location is selected; select the file x.jpg
				var groups = Grid(f, "gridGroups");
				groups.ClearSelection();
				groups.Rows[0].Selected = true;
				var files = Grid(f, "gridFiles");
				files.ClearSelection();
				files.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "x.jpg").Selected = true;

				RemoveThroughTheDialog(f, selection: true, keep: false, lib: false); // RemAllSel: x.jpg of the selected location
				Assert.False(File.Exists(t.P("a/x.jpg")));
				Assert.True(File.Exists(t.P("b/x.jpg")) && File.Exists(t.P("a/y.jpg")) && File.Exists(t.P("b/y.jpg")));

				RemoveThroughTheDialog(f, selection: false, keep: false, lib: false); // RemAll: keeps the first location
				Assert.True(File.Exists(t.P("a/y.jpg")));
				Assert.False(File.Exists(t.P("b/y.jpg")));
				// After these removals x.jpg is left only in b and y.jpg only in a, so no
				// duplicates and no groups remain.
				Assert.Equal(0, Grid(f, "gridGroups").Rows.Count);
			}
		}

		[Fact]
		public void ClosingTheWindowWritesTheSettingsTheNextStartReads()
		{
			using (var t = new TempDir())
			{
				using (var f = UI.Start())
				{
					f.Bounds = new Rectangle(30, 40, 900, 600);
					UI.Get<CheckBox>(f, "checkMatchExt").Checked = false;
					f.Close();
				}
				// A fresh Settings drops the in-memory values, so the next start can only show
				// what Close wrote to disk. Only the window size is compared, not its position.
				Program.Set = new Settings();
				using (var f = UI.Start())
				{
					Assert.False(UI.Get<CheckBox>(f, "checkMatchExt").Checked);
					Assert.Equal(new Size(900, 600), Program.Set.Bounds.Size);
					Assert.Equal(".jpg.png", Program.Set.LastExtText);
				}
			}
		}

		[Fact]
		public void ASearchSavesItsPathsAndTheLastMenuAddsThemBack()
		{
			using (var t = new TempDir())
			{
				using (var f = UI.Start())
				{
					UI.AddPaths(f, new XPath(t.Dir("a"), true), new XPath(t.Dir("lib"), false, true));
					UI.Scan(f);
					// OnClick is protected, so reflection raises the label's Click handler, which
					// empties the path list.
					UI.Get<Label>(f, "labClearPaths").GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(UI.Get<Label>(f, "labClearPaths"), new object[] { System.EventArgs.Empty });
					Assert.Empty(XPaths(f));

					var menu = UI.Get<ContextMenuStrip>(f, "menuLast");
					Assert.Equal("Add all paths", menu.Items[menu.Items.Count - 1].Text);
					// OnItemClicked is raised on the menu as a real click on its last item would
					// raise it.
					typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items[menu.Items.Count - 1]) });
					Assert.Equal(new[] { t.P("a"), t.P("lib") }, XPaths(f).Select(x => x.Path));
					// The paths come back with their flags: lib is a library without sub-folders.
					Assert.True(XPaths(f)[1].Lib && !XPaths(f)[1].Sub);
					f.Close();
				}
				Program.Set = new Settings();
				// ReadLastPaths on a fresh Settings shows the search wrote the paths to disk, not
				// only into memory.
				Program.Set.ReadLastPaths();
				Assert.Equal(new[] { t.P("a"), t.P("lib") }, Program.Set.LastPaths.Select(p => p.Path));
			}
		}

		[Fact]
		public void AListMadeInFormExtIsSavedOfferedAndSearchesOnlyItsTypes()
		{
			using (var t = new TempDir())
			using (var f = UI.Start())
			{
				t.File("a/x.jpg", "jay"); t.File("b/x.jpg", "jay"); t.File("a/x.gif", "gif"); t.File("b/x.gif", "gif");
				UI.AddPaths(f, new XPath(t.P("a"), true), new XPath(t.P("b"), true));

				UI.OnDialog<FormExt>(d =>
				{
					UI.Call(d, "btnAddNew_Click", null, System.EventArgs.Empty);
					var lv = UI.Get<ListView>(d, "lvLists");
					// The edit handler is called as the ListView would raise it, and then the item
					// text is set by hand, as an accepted edit would leave it.
					UI.Call(d, "lvLists_AfterLabelEdit", lv, new LabelEditEventArgs(0, "gifs"));
					lv.Items[0].Text = "gifs";
					// a list renamed to its own name in other letters is no clash
					UI.ClosingMessageBox(() => UI.Call(d, "lvLists_AfterLabelEdit", lv, new LabelEditEventArgs(0, "Gifs")));
					lv.Items[0].Text = "Gifs";
					lv.Items[0].Selected = true;
					UI.Get<TextBox>(d, "tboxExt").Text = ".gif";
					d.Close();
				});
				var box = UI.Get<ToolStripComboBox>(f, "cboxExt");
				string lastText = Program.Set.LastExtText;
				box.SelectedIndex = box.Items.Count - 1; // *manage lists
				// Closing the drop-down with the manage entry selected opens FormExt, which the
				// OnDialog callback above fills and closes. Choosing that entry must not overwrite
				// LastExtText.
				UI.Call(f, "cboxExt_DropDownClosed", box, System.EventArgs.Empty);
				Assert.Equal(lastText, Program.Set.LastExtText);
				// The two items are the new list and the manage entry, so the refill is finished.
				UI.WaitFor(() => box.Items.Count == 2);

				Assert.Equal("Gifs", box.Items[0]);
				Assert.True(File.Exists(Program.SettPath + "ExtLists.dat"));
				box.SelectedIndex = 0;
				UI.Scan(f);
				Grid(f, "gridGroups").Rows[0].Selected = true;
				// Both pairs are duplicates, but the list admits only .gif, so the one group found
				// holds just x.gif.
				Assert.Equal("x.gif", Grid(f, "gridFiles").Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);
			}
		}

		[Fact]
		public void FormSetKeepsItsChoicesWhenItCloses()
		{
			using (var t = new TempDir())
			using (var set = new FormSet())
			{
				set.Show();
				UI.Get<CheckBox>(set, "checkUseRecycleBin").Checked = false;
				UI.Get<CheckBox>(set, "checkDeleteReadOnly").Checked = false;
				UI.Get<CheckBox>(set, "checkIgnoreFilesRegex").Checked = true;
				UI.Get<TextBox>(set, "tboxIgnoredRegex").Text = "^x$";
				// Closing is what copies the controls into Program.Set and writes them.
				set.Close();

				Assert.False(Program.Set.UseRecycleBin || Program.Set.DeleteReadOnly);
				Assert.True(Program.Set.IgnoreFilesRegex);
				Assert.Equal("^x$", Program.Set.IgnoredRegex);
				Program.Set = new Settings();
				// ReadIgn on a fresh Settings restores the ignored pattern from disk.
				Program.Set.ReadIgn();
				Assert.Equal("^x$", Program.Set.IgnoredRegex);
			}
		}

		[Fact]
		public void FormAfterCountsDownAndClosesWithOk()
		{
			Program.AfterJobs = PELRIMEX.Run.ShutDownMode.Sleep;
			// AfterJobs is static, so the finally block puts None back for the tests that run
			// later.
			try
			{
				using (var after = new FormAfter())
				{
					// Sec is private and is set to 1 through reflection, so the countdown ends
					// quickly and the form closes itself with OK.
					typeof(FormAfter).GetField("Sec", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(after, 1);
					after.Show();
					UI.WaitFor(() => !after.Visible);
					Assert.Equal(DialogResult.OK, after.DialogResult);
					Assert.Contains("Your computer will Sleep in", UI.Get<Label>(after, "labTime").Text);
				}
			}
			finally { Program.AfterJobs = PELRIMEX.Run.ShutDownMode.None; }
		}
	
		static string[] GroupTexts(FormMain f) => Grid(f, "gridGroups").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();

		[Fact]
		public void GroupsAreSortedWithSingleLocationGroupsFirstAndCanBeSortedAgain()
		{
			using (var t = new TempDir())
			using (var f = UI.Start())
			{
				t.File("a/one.jpg", "x"); t.File("a/one copy.jpg", "x");                        // single location: 1 B
				t.File("a/big.jpg", "0123456789"); t.File("b/big.jpg", "0123456789");           // 10 B
				t.File("a/p.jpg", "pp"); t.File("b/p.jpg", "pp"); t.File("c/p.jpg", "pp");      // 2 duplicates = 4 B
				UI.AddPaths(f, new XPath(t.P("a"), true), new XPath(t.P("b"), true), new XPath(t.P("c"), true));
				UI.Scan(f);

				// one.jpg and one copy.jpg both lie in a, forming the single-location group, which
				// comes first and is drawn bold.
				Assert.Equal(new[] { "1 duplicate = 1 B", "2 duplicates = 4 B", "1 duplicate = 10 B" }, GroupTexts(f));
				Assert.Equal(FontStyle.Bold, Grid(f, "gridGroups").Rows[0].DefaultCellStyle.Font.Style);

				UI.Get<ToolStripMenuItem>(f, "btnSortSpace").PerformClick();
				// Sorting by space keeps the single-location group first and then puts 10 B ahead
				// of 4 B.
				Assert.Equal(new[] { "1 duplicate = 1 B", "1 duplicate = 10 B", "2 duplicates = 4 B" }, GroupTexts(f));

				UI.Get<ToolStripMenuItem>(f, "btnSLG").PerformClick();
				// btnSLG moves the single-location group to the end, while the other groups keep
				// their space order.
				Assert.Equal(new[] { "1 duplicate = 10 B", "2 duplicates = 4 B", "1 duplicate = 1 B" }, GroupTexts(f));
			}
		}

		[Fact]
		public void TheGroupsMenuRemovesGroupsAndSetsTheSelections()
		{
			using (var t = new TempDir())
			using (var f = UI.Start())
			{
				t.File("lib/l.jpg", "library"); t.File("new/l.jpg", "library");
				t.File("a/x.jpg", "ex"); t.File("b/x.jpg", "ex"); t.File("a/y.jpg", "why"); t.File("b/y.jpg", "why");
				UI.AddPaths(f, new XPath(t.P("lib"), true, true), new XPath(t.P("new"), true), new XPath(t.P("a"), true), new XPath(t.P("b"), true));
				UI.Scan(f);
				var groups = UI.Get<List<DupeGroup>>(f, "Groups");

				UI.Get<ToolStripMenuItem>(f, "btnSelectOneFile").PerformClick();
				Assert.All(groups, g => Assert.True(g.SelectedFiles[0]));
				groups[0].Locations[1].Selected = true;
				UI.Get<ToolStripMenuItem>(f, "btnResetSelections").PerformClick();
				// Each group here has two locations. Resetting leaves only the first location
				// selected and clears the file choices, undoing both changes made above.
				Assert.All(groups, g => Assert.Equal(new[] { true, false }, g.Locations.Select(l => l.Selected)));
				Assert.All(groups, g => Assert.DoesNotContain(true, g.SelectedFiles));

				UI.Get<ToolStripMenuItem>(f, "btnRemNonLibGroups").PerformClick();
				// Only the lib/new group has a library copy, and it is drawn green like library
				// paths.
				Assert.True(UI.Get<List<DupeGroup>>(f, "Groups").Single().LibGroup);
				Assert.Equal(Color.Green, Grid(f, "gridGroups").Rows[0].DefaultCellStyle.ForeColor);

				UI.Get<ToolStripMenuItem>(f, "btnRemLibGroups").PerformClick();
				Assert.Equal(0, Grid(f, "gridGroups").Rows.Count);
				// Removing groups only drops them from the list; their files stay on disk.
				Assert.True(File.Exists(t.P("new/l.jpg")));
			}
		}

		[Fact]
		public void MovingGoesToTheFixedMoveFolderWhenNotAskedEachTime()
		{
			using (var t = new TempDir())
			using (var f = UI.Start())
			{
				t.File("a/x.jpg", "same"); t.File("b/x.jpg", "same");
				UI.AddPaths(f, new XPath(t.P("a"), true), new XPath(t.P("b"), true));
				UI.Scan(f);
				Program.Set.AskToMove = false;
				// With AskToMove off, no folder dialog is shown, and its preset SelectedPath is
				// used as the target.
				Program.MoveDialog.SelectedPath = t.P("moved");

				Grid(f, "gridGroups").Rows[0].Selected = true;
				// RemUnsel acts on the unselected location b, since the first location, a, is
				// selected by default.
				UI.Call(f, "RemUnsel", FileRemoveMode.Move);
				UI.WaitRemoval(f);

				Assert.Equal("1 file moved (4 B)", Status(f));
				Assert.Equal("same", File.ReadAllText(t.P("moved/x.jpg")));
				Assert.False(File.Exists(t.P("b/x.jpg")));
				Assert.Equal(4UL, Program.Set.ProcessedData);
				// A move counts as processed data but frees no space, as FormStats then reports.
				Assert.Equal(0UL, Program.Set.FreedSpace);
			}
		}

		[Fact]
		public void TheFolderTreeHidesDotFoldersUnlessShownAndGraysOutFoldersWithoutSubFolders()
		{
			using (var t = new TempDir())
			using (var f = UI.Start())
			{
				t.Dir("root/plain/sub"); t.Dir("root/.dot"); t.Dir("root/leaf");
				var tree = UI.Get<FolderBrowser>(f, "treeX");
				UI.WaitFor(() => !UI.Get<Timer>(tree, "timerLoad").Enabled);
				var root = tree.Nodes.Add(t.P("root"), t.P("root"));
				// The empty child makes the node expandable, so Expand loads the real sub-folders
				// in its place.
				root.Nodes.Add(string.Empty, string.Empty);
				string[] Children() { root.Expand(); return root.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n).ToArray(); }

				Assert.Equal(new[] { "leaf", "plain" }, Children());
				// leaf has no sub-folders and is grayed out, while plain, which holds sub, is not.
				Assert.Equal(Program.GrayOutColor, root.Nodes.Cast<TreeNode>().Single(n => n.Text == "leaf").ForeColor);

				UI.Get<ToolStripMenuItem>(f, "btnShowHidden").PerformClick();
				Assert.True(Program.Set.ShowHidden);
				// After btnShowHidden, the same expand also lists .dot.
				Assert.Equal(new[] { ".dot", "leaf", "plain" }, Children());
			}
		}
}
}
