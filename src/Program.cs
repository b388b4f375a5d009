/*
 * Holds the application's global state and shared helpers: settings paths built from the startup
 * folder, the loaded Settings, the move-destination dialog and the exclusion list. Main hooks the
 * crash handler, points the move dialog at the Desktop, reads settings and only then runs
 * FormMain, so forms can rely on Set being loaded. Removal operations ask for consent through the
 * Confirm helpers, which all go through Ask and a modal FormConfirm. Moves go through
 * MoveFolderOK, which may rewrite MoveDialog.SelectedPath before it is used. RecycleBinEnabled
 * keeps a per-process cache of drives found to have a recycle bin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic.FileIO;
using PELRIMEX;
using PELRIMEX.IO;
using static PELRIMEX.Run;
using PELRIMEX.API;
namespace XDF
{
    internal static class Program
    {
        //Variables
        public static string Ds = Path.DirectorySeparatorChar.ToString();//A string that represent the directory separator.
        /// <summary>
        /// Each settings path below is built from this one by concatenation, so all of them sit
        /// under a Data folder beside the executable; as static initializers they are computed
        /// once, when Program is first used.
        /// </summary>
        public static string DataPath = Application.StartupPath + Ds + "Data" + Ds;
        public static string SettPath = DataPath + "Settings" + Ds;
        public static string ExcludePathsFile = SettPath + "ExcludePaths.txt";
        public static string MinLargeFileSizeFile = SettPath + "MinimumLargeFileSize.txt";
        /// <summary>
        /// Shared comparison mode, also used by XData when matching extensions, so .JPG and .jpg
        /// count as the same extension.
        /// </summary>
        public static StringComparison Case = StringComparison.OrdinalIgnoreCase;
        public static Settings Set = new Settings();
        public static Color DarkerRed = Color.FromArgb(215, 0, 0);
        public static Color GrayOutColor = Color.FromArgb(115, 115, 115);//The color of folders without sub-folders.
        public static FormMain FormMain; 
        public static FolderBrowserDialog MoveDialog = new FolderBrowserDialog();
        public static Size MainMenuImScale;
        public static Size MenuImScale;
        /// <summary>
        /// Cache of drive prefixes such as "C:" already confirmed to have a recycle bin; only
        /// positive results are stored, so a drive without one is probed again on every call.
        /// </summary>
        static readonly List<string> DrivesWithRecycleBin = new List<string>();
        public static List<XPath> ExcludePaths = new List<XPath>(); //A list of paths to exclude from scan.

        /// <summary>
        /// Power action to run once jobs finish; StartAfter reads it and then resets it to None.
        /// </summary>
        public static ShutDownMode AfterJobs = ShutDownMode.None;        

        //Main
        [STAThread]
        static void Main()
        {         
            // Registered first, so a failure while reading settings or building the main form is
            // still reported and logged.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            MoveDialog.SelectedPath = SpecialDirectories.Desktop;
            // Settings are loaded before Application.Run so FormMain sees them when it is
            // constructed.
            Set.ReadSet();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Relative name, so File.CreateText resolves it against the process's current
            // directory and overwrites any earlier log.
            string crashlog = "CrashLog.txt";
            string nl = Environment.NewLine;
            MessageBox.Show(Application.ProductName + " had a problem." + nl + "For details refer to the " + crashlog + " file, found in app folder", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Writing the log can itself fail; that error is shown in a message box instead of
            // being thrown from inside the handler.
            try
            {
                using (StreamWriter writer = File.CreateText(crashlog))
                {
                    writer.Write(e.ExceptionObject.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public static DialogResult ConfirmRemAllExe(FileRemoveMode mode)
        {
            return Ask("You are about to " + mode + " all exe files of some products." + Environment.NewLine + "Not only older ones.", true);
        }
        public static DialogResult ConfirmRemAll(FileRemoveMode mode)
        {
            return Ask("You are about to " + mode + " some files from every location." + Environment.NewLine + "Not only duplicates.", true);
        }
        public static DialogResult ConfirmRemLast(FileRemoveMode mode) 
        {
            return Ask("You are about to " + mode + " some files from last locations." + Environment.NewLine +
            "Including original files.", true);
        }
        public static DialogResult ConfirmRemLib(FileRemoveMode mode)
        {
            return Ask("You are about to " + mode + " some files from library locations." + Environment.NewLine + "The operation is safe.", false);
        }
        /// <summary>
        /// Every Confirm helper ends here, and of them only the library variant passes warn as
        /// false; the caller gets FormConfirm's result unchanged.
        /// </summary>
        public static DialogResult Ask(string message, bool warn)
        {
            FormConfirm f = new FormConfirm(message, warn);
            return f.ShowDialog();
        }
        /// <summary>
        /// Removes, in place, entries that lie under an earlier entry whose Sub flag is set. The
        /// separator is appended so "C:\A" covers "C:\A\B" but not "C:\AB". Example: [C:\A (Sub),
        /// C:\A\B, D:\X] becomes [C:\A, D:\X]. Only entries after i are compared, so a nested path
        /// listed before its parent stays.
        /// </summary>
        public static void FilterExcludes(List<XPath> exc)
        {
            for (int i = 0; i < exc.Count; i++)
            {
                if (exc[i].Sub)
                {
                    string p = exc[i].Path.EndsWith(Ds) ? exc[i].Path : exc[i].Path + Ds;
                    for (int n = i + 1; n < exc.Count; n++)
                    {
                        if (exc[n].Path.StartsWith(p))
                        {
                            // The n-- cancels the loop's increment, so the element that slid into
                            // slot n after the removal is still checked.
                            exc.Remove(exc[n--]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing for an empty string or a hidden owner. Otherwise restores and focuses the
        /// owner, then centres the log over it: an owner at X 100 and 800 wide with a 400-wide log
        /// puts the log at X 300.
        /// </summary>
        public static void ShowLog(string s, Form f)
        {
            if (!string.IsNullOrEmpty(s) && f.Visible)
            {
                if (f.WindowState == FormWindowState.Minimized)
                {
                    f.WindowState = FormWindowState.Normal;
                }
                f.BringToFront();
                f.Activate();
                using (FormLog log = new FormLog(s))
                {
                    Point p = f.DesktopLocation;
                    log.DesktopLocation = new Point(p.X + (f.Width - log.Width) / 2, p.Y + (f.Height - log.Height) / 2);
                    log.BringToFront();
                    log.ShowDialog();
                }
            }
        }
        public static void ShowSettings(int tabIndex = 0)
        {
            // While a form titled "Find empty folders" is active, the requested tab is replaced by
            // tab 1.
            if (Forms.FormIsActive("Find empty folders")) { tabIndex = 1; }
            // A new modal settings form is opened only when ActivateForm returns false.
            if (!Forms.ActivateForm("Settings", null))
            {
                using (FormSet f = new FormSet())
                {
                    f.SelectedTab = tabIndex;
                    f.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Unless the user cancels FormAfter, Sleep suspends and Hibernate hibernates, falling back
        /// to suspend when CanHibernate is false; other modes do nothing here. AfterJobs is reset
        /// to None in every case, cancel included, so a chosen action runs at most once.
        /// </summary>
        public static void StartAfter()
        {
            if (AfterJobs != ShutDownMode.None)
            {
                using (FormAfter f = new FormAfter())
                {
                    if (f.ShowDialog() != DialogResult.Cancel)
                    {
                        switch (AfterJobs)
                        {
                            case ShutDownMode.Sleep:
                                Env.SuspendSystem(PowerState.Suspend, true, false, true);
                                break;
                            case ShutDownMode.Hibernate:
                                if (CanHibernate())
                                {
                                    Env.SuspendSystem(PowerState.Hibernate, true, false, true);
                                }
                                else { Env.SuspendSystem(PowerState.Suspend, true, false, true); }
                                break;
                        }
                    }
                    AfterJobs = ShutDownMode.None;
                }
            }
        }
        public static bool CanHibernate()
        {
            try
            {
                // The first three characters of the system directory give its root, e.g. "C:\", so
                // this looks for hiberfil.sys at that drive's root; any exception counts as false.
                return File.Exists(Environment.SystemDirectory.Substring(0, 3) + "hiberfil.sys");
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Uses decimal units of 1000, not 1024: 999 gives "999 B", 1234567 gives "1.23 MB", and
        /// everything from 1000000000 up is shown in GB.
        /// </summary>
        public static string GetFormattedSize(ulong fileSize)//Formats a file size to a displayable human readable format.
        {
            if (fileSize < 1000)//Return size in Bytes
            {
                return fileSize + " B";
            }
            if (fileSize < 1000000)//Return size in Kilobytes.
            {
                return ((decimal)fileSize / 1000).ToString("0.00") + " KB";
            }
            if (fileSize < 1000000000)//Return size in Megabytes.
            {
                return ((decimal)fileSize / 1000000).ToString("0.00") + " MB";
            }
            return ((decimal)fileSize / 1000000000).ToString("0.00") + " GB"; //Return size in Gigabytes.
        }
        /// <summary>
        /// Shows the dialog again until the user confirms a non-empty path; cancelling returns
        /// false.
        /// </summary>
        public static bool SetMoveFolder()
        {
            do
            {
                if (MoveDialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            } while (string.IsNullOrEmpty(MoveDialog.SelectedPath));
            return true;
        }
        /// <summary>
        /// With AskToMove set, the user picks the folder each time. Otherwise the stored path is
        /// used, but the Desktop or a bare drive root such as "D:\" is first redirected to a
        /// _Duplicates subfolder, e.g. "D:\_Duplicates". The new path is saved back into the
        /// dialog, so later calls no longer match the Desktop and do not append it twice. Errors
        /// while creating it are shown and return false.
        /// </summary>
        public static bool MoveFolderOK()
        {
            if (Set.AskToMove)
            {
                return SetMoveFolder();
            }
            try
            {
                string path = MoveDialog.SelectedPath;
                if (path == SpecialDirectories.Desktop)
                {
                    MoveDialog.SelectedPath = path + Ds + "_Duplicates";
                }
                else if (path.Length == 3 && path.EndsWith(Ds))
                {
                    MoveDialog.SelectedPath = path + "_Duplicates";
                }
                if (!Directory.Exists(MoveDialog.SelectedPath))
                {
                    Directory.CreateDirectory(MoveDialog.SelectedPath);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Only paths that start with a drive letter and the volume separator qualify; any other
        /// path returns false. The drive part, e.g. "C:" from "C:\Music\a.mp3", is looked up in the
        /// cache first.
        /// </summary>
        public static bool RecycleBinEnabled(string path)
        {
            if (path != null && path.Length > 1 && char.IsLetter(path[0]) && path[1] == Path.VolumeSeparatorChar)
            {
                string d = path.Substring(0, 2);
                foreach (string f in DrivesWithRecycleBin)
                {
                    if (f.Equals(d, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
                // Only fixed drives are checked; a probe that throws counts as no recycle bin.
                try //If no reycle bin available, error is thrown.
                {
                    DriveInfo info = new DriveInfo(d);
                    if (info.DriveType == DriveType.Fixed && RecycleBin.DriveHasRecycleBin(d))
                    {
                        DrivesWithRecycleBin.Add(d);
                        return true;
                    }
                }
                catch { }
            }
            return false;
        }
    }
}
