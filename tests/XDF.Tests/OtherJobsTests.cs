/*
 * Exercises three side parts of the program: the empty-folder window and its deletion, the help
 * and statistics windows, and the handler for unhandled exceptions. The facts that touch settings
 * or files first make a TempDir, which points the settings and the trash into a fresh folder. They
 * reach private controls through the reflection helpers in UI. The form facts depend on UI.WaitFor
 * pumping messages, and on UI.OnDialog timers closing any log or message box that opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace XDF.Tests
{
	public class OtherJobsTests
	{
		[Fact]
		public void FormEmptyFindsAndDeletesTheCheckedFolders()
		{
			using (var t = new TempDir())
			{
				// Three folders under root: one empty, one holding only Thumbs.db and one holding
				// a real file; the count of two, and the later deletion of both, show that the
				// Thumbs.db folder counts as empty when IgnoreFilesRegex is set.
				t.Dir("root/empty"); t.File("root/thumbs/Thumbs.db", "x"); t.File("root/real/a.jpg", "x");
				Program.Set.IgnoreFilesRegex = true;
				Program.Set.UseRecycleBin = false;
				// The root is passed with no exclusions, and the test only shows the form before
				// waiting, so the search needs no separate start call.
				using (var f = new FormEmpty(new List<XPath> { new XPath(t.P("root"), true) }, new List<XPath>()))
				{
					f.Show();
					var status = UI.Get<ToolStripLabel>(f, "labStatus");
					UI.WaitFor(() => status.Text.StartsWith("Search completed"));
					Assert.Equal("Search completed. 2 folders found.", status.Text);

					UI.Get<ToolStripButton>(f, "btnCheck").PerformClick();
					// a removal that fails (here no trash can be made) keeps its folders listed
					Program.Set.UseRecycleBin = true;
					// t.File writes a plain file named data and returns its path, so the trash
					// location is a file rather than a folder.
					Environment.SetEnvironmentVariable("XDG_DATA_HOME", t.File("data", "not a folder"));
					// The failed removal opens a FormLog, and this timer closes it so the deletion
					// run can end.
					UI.OnDialog<FormLog>(log => log.Close());
					UI.Get<ToolStripButton>(f, "btnDelChecked").PerformClick();
					// Deletion runs on timerDel, so its being disabled marks the end of the run,
					// whether it failed or not.
					UI.WaitFor(() => !UI.Get<Timer>(f, "timerDel").Enabled);
					Assert.Equal("No folders recycled.", status.Text);
					// Sums the children of each top-level node, so both folders must still be
					// listed under their parents.
					Assert.Equal(2, UI.Get<TreeView>(f, "treeLow").Nodes.Cast<TreeNode>().Sum(n => n.Nodes.Count));

					Program.Set.UseRecycleBin = false;
					UI.Get<ToolStripButton>(f, "btnDelChecked").PerformClick();
					// A successful delete is followed by a new search that finds nothing, and that
					// status is how the wait knows the deletion ended.
					UI.WaitFor(() => status.Text.StartsWith("Search completed. No"));

					Assert.False(Directory.Exists(t.P("root/empty")) || Directory.Exists(t.P("root/thumbs")));
					Assert.True(File.Exists(t.P("root/real/a.jpg")));
				}
			}
		}

		[Fact]
		public void HelpShowsItsTextAndStatisticsShowTheTotals()
		{
			using (var t = new TempDir())
			using (UI.Start())
			{
				// The help window is built but never shown, so its text is filled in by
				// construction alone.
				using (var help = new FormHelp())
					Assert.StartsWith("EXACT DUPLICATE FINDER - QUICK HELP", UI.Get<TextBox>(help, "tboxHelp").Text);

				// 2500 bytes shows as 2.50 KB and 1500000 as 1.50 MB, so sizes are divided by 1000
				// rather than 1024 and shown with two decimals.
				Program.Set.FreedSpace = 2500; Program.Set.RemovedFiles = 3; Program.Set.ProcessedData = 1500000; Program.Set.ProcessedFiles = 7;
				using (var stats = new FormStats())
					Assert.Equal(string.Join(Environment.NewLine, "Freed space: 2.50 KB", "Removed files: 3", "", "Processed data: 1.50 MB", "Processed files: 7"),
						UI.Get<Label>(stats, "labStats").Text);
			}
		}

		[Fact]
		public void AnUnhandledExceptionIsShownAndWrittenToTheCrashLog()
		{
			// The log is looked up in the working directory and deleted afterwards, so a rerun
			// starts without it.
			string log = Path.GetFullPath("CrashLog.txt");
			try
			{
				// The handler opens a dialog; this timer closes it so that Invoke returns.
				UI.OnDialog<Form>(d => d.Close());
				// The handler is private and static, so it is reached by reflection, with a null
				// sender and a non-terminating event.
				typeof(Program).GetMethod("CurrentDomain_UnhandledException", BindingFlags.Static | BindingFlags.NonPublic)
					.Invoke(null, new object[] { null, new UnhandledExceptionEventArgs(new InvalidOperationException("boom"), false) });

				Assert.Contains("System.InvalidOperationException: boom", File.ReadAllText(log));
			}
			finally { File.Delete(log); }
		}
	}
}
