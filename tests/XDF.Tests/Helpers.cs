using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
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
		public static void WaitFor(Func<bool> done, int seconds = 30)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done())
			{
				Assert.True(DateTime.Now < end, "timed out");
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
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
