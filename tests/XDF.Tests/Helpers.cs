using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XDF.Tests
{
	/// <summary>A folder made for one test, with the program's settings pointed into it.</summary>
	sealed class TempDir : IDisposable
	{
		public readonly string Root = Path.Combine(Path.GetTempPath(), "xdf-" + Guid.NewGuid().ToString("N"));

		public TempDir()
		{
			Directory.CreateDirectory(Root);
			Program.SettPath = Path.Combine(Root, "Settings") + Path.DirectorySeparatorChar;
			Program.ExcludePathsFile = Program.SettPath + "ExcludePaths.txt";
			Program.MinLargeFileSizeFile = Program.SettPath + "MinimumLargeFileSize.txt";
			Program.ExcludePaths.Clear();
			Program.Set = new Settings { LastExtText = ".jpg.png" };
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
		}

		public string P(string relative) => Path.Combine(Root, relative.Replace('/', Path.DirectorySeparatorChar));

		/// <summary>Writes a file (and its folders) and gives its full path.</summary>
		public string File(string relative, string content)
		{
			string p = P(relative);
			Directory.CreateDirectory(Path.GetDirectoryName(p));
			System.IO.File.WriteAllText(p, content);
			return p;
		}

		public string Dir(string relative) => Directory.CreateDirectory(P(relative)).FullName;

		public void Dispose()
		{
			foreach (string f in Directory.GetFiles(Root, "*", SearchOption.AllDirectories))
				System.IO.File.SetAttributes(f, FileAttributes.Normal);
			Directory.Delete(Root, true);
		}
	}

	static class UI
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);

		public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, All).Invoke(o, args);

		/// <summary>Pumps the window messages until the condition holds.</summary>
		/// <remarks>Where no sound card is, each "search done" sound of Mono blocks a pool thread for good,
		/// so that the BackgroundWorker of a later search starts seconds late: hence the long limit.</remarks>
		public static void WaitFor(Func<bool> done, int seconds = 120)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done())
			{
				Assert.True(DateTime.Now < end, "timed out");
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		/// <summary>Once a dialog of type T opens, acts on it (the dialog runs modal meanwhile).</summary>
		public static Timer OnDialog<T>(Action<T> act) where T : Form
		{
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
				if (f != null) { timer.Stop(); act(f); }
			};
			timer.Start();
			return timer;
		}

		/// <summary>Runs the action, closing the message box that it opens, if it opens one.</summary>
		public static void ClosingMessageBox(Action act)
		{
			Timer timer = OnDialog<Form>(m => m.Close());
			try { act(); } finally { timer.Stop(); }
		}

		/// <summary>Starts the main window as Program.Main does.</summary>
		public static FormMain Start()
		{
			Program.Set.ReadSet();
			var f = new FormMain();
			f.Show();
			Application.DoEvents();
			return f;
		}

		/// <summary>Adds search paths as the Browse link does.</summary>
		public static void AddPaths(FormMain f, params XPath[] paths)
		{
			Call(f, "BeginUp");
			foreach (XPath p in paths) Call(f, "AddPath", p.Path, p.Sub, false, p.Lib);
			Call(f, "EndUp", true, true);
		}

		/// <summary>Clicks Search and waits for the results.</summary>
		public static void Scan(FormMain f, string button = "btnScan")
		{
			ToolStripItem b = Get<ToolStripItem>(f, button);
			if (b is ToolStripSplitButton split) split.PerformButtonClick(); else b.PerformClick();
			WaitFor(() => !Get<BackgroundWorker>(f, "backgw").IsBusy && Get<ToolStripLabel>(f, "labStatus").Text.StartsWith("Search "));
		}

		/// <summary>Waits for the running removal to end.</summary>
		public static void WaitRemoval(FormMain f)
		{
			WaitFor(() => { var r = Get<FileRemover>(f, "FRem"); return r != null && !r.Working; });
		}

		/// <summary>Runs a search as FormMain.backgw_DoWork runs it.</summary>
		public static Scanner Search(List<XPath> include, List<XPath> exclude, bool gotLibs = false, bool libScan = false, bool sameSizeLarge = false)
		{
			var scanner = new Scanner(Program.Set, include, exclude, gotLibs, libScan, sameSizeLarge);
			var bgw = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
			bool done = false;
			Exception error = null;
			bgw.DoWork += (s, e) => { scanner.Bgw = (BackgroundWorker)s; scanner.Scan(); };
			bgw.RunWorkerCompleted += (s, e) => { error = e.Error; done = true; };
			bgw.RunWorkerAsync();
			WaitFor(() => done);
			Assert.Null(error);
			return scanner;
		}
	}
}
