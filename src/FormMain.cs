using PELRIMEX;
using PELRIMEX.Com;
using PELRIMEX.IO;
using PELRIMEX.Threads;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using XDF.Properties;


namespace XDF
{
	public partial class FormMain : Form
	{
		// Fields ............................................

		// Components
		private System.Windows.Forms.ToolStrip tsMain;
		private System.Windows.Forms.SplitContainer splitGroups;
		private System.Windows.Forms.SplitContainer splitLocations;
		private System.Windows.Forms.ToolStripComboBox cboxExt;
		private System.Windows.Forms.ToolStrip tsSecond;
		private System.Windows.Forms.ToolStripLabel labStatus;
		private System.Windows.Forms.ToolStripButton btnStats;
		private System.Windows.Forms.ToolStripButton btnNext;
		private System.ComponentModel.BackgroundWorker backgw;
		private System.Windows.Forms.ToolStripButton btnCancel;
		private System.Windows.Forms.ContextMenuStrip menuGroups;
		private System.Windows.Forms.ToolStripMenuItem btnDelSelected;
		private System.Windows.Forms.ToolStripMenuItem btnDelUnselected;
		private System.Windows.Forms.Timer timerElapsed;
		private System.Windows.Forms.SplitContainer splitFiles;
		private System.Windows.Forms.SplitContainer splitPaths;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.CheckBox checkSkipSystem;
		private FolderBrowser treeX;
		private System.Windows.Forms.ImageList imlistTree;
		private System.Windows.Forms.FolderBrowserDialog folderDialog;
		private System.Windows.Forms.ContextMenuStrip menuPaths;
		private System.Windows.Forms.ToolStripMenuItem btnCheck;
		private System.Windows.Forms.ToolStripMenuItem btnUnCheck;
		private RemoveData RemData;
		private System.Windows.Forms.ToolStripButton btnPaths;
		private System.Windows.Forms.ToolStripButton btnRemDuplicates;
		private System.Windows.Forms.ToolStripMenuItem btnMoveSelected;
		private System.Windows.Forms.ToolStripMenuItem btnMoveUnselected;
		private System.Windows.Forms.ToolTip tipMain;
		private System.Windows.Forms.NumericUpDown nudMaxSize;
		private System.Windows.Forms.NumericUpDown nudMinSize;
		private System.Windows.Forms.PictureBox pboxIm;
		private System.Windows.Forms.ContextMenuStrip menuFiles;
		private System.Windows.Forms.ContextMenuStrip menuLocations;
		private System.Windows.Forms.ToolStripMenuItem btnOpenFile;
		private System.Windows.Forms.ToolStripSeparator sep10;
		private System.Windows.Forms.ToolStripMenuItem btnOpenLocation;
		private FileRemover FRem;
		private System.Windows.Forms.ContextMenuStrip menuTree;
		private System.Windows.Forms.ToolStripMenuItem btnAddPath;
		private System.Windows.Forms.ToolStripMenuItem btnOpen;
		private System.Windows.Forms.ToolStripSeparator sep4;
		private System.Windows.Forms.ToolStripMenuItem btnRemPath;
		private System.Windows.Forms.ToolStripMenuItem btnOpenPaths;
		private System.Windows.Forms.CheckBox checkMatchExt;
		private System.Windows.Forms.ToolStripMenuItem btnPastePath;
		private System.Windows.Forms.ToolStripSeparator sep5;
		private System.Windows.Forms.ToolStripSeparator sep7;
		private System.Windows.Forms.ToolStripMenuItem btnDelSel;
		private System.Windows.Forms.ToolStripMenuItem btnDelUnsel;
		private System.Windows.Forms.ToolStripSeparator sep12;
		private System.Windows.Forms.ToolStripMenuItem btnMoveSel;
		private System.Windows.Forms.ToolStripSeparator sep13;
		private System.Windows.Forms.ToolStripMenuItem btnMoveUnsel;
		private System.Windows.Forms.ToolStripSeparator sep14;
		private System.Windows.Forms.ToolStripMenuItem btnRemGroup;
		private System.Windows.Forms.ToolStripSeparator sep3;
		private System.Windows.Forms.ToolStripButton btnGroups;
		private System.Windows.Forms.ToolStripMenuItem btnLibrary;
		private System.Windows.Forms.ToolStripMenuItem btnAddAsLib;
		private System.Windows.Forms.ContextMenuStrip menuAbout;
		private System.Windows.Forms.ToolStripMenuItem btnSet;
		private System.Windows.Forms.ToolStripMenuItem btnHelp;
		private System.Windows.Forms.ToolStripSeparator sep16;
		private System.Windows.Forms.ToolStripMenuItem btnAbout;
		private System.Windows.Forms.ContextMenuStrip menuSort;
		private System.Windows.Forms.ToolStripMenuItem btnSortDuplicates;
		private System.Windows.Forms.ToolStripMenuItem btnSortFiles;
		private System.Windows.Forms.ToolStripMenuItem btnSortLocations;
		private System.Windows.Forms.ToolStripSeparator sep9;
		private System.Windows.Forms.Label labTop;
		private System.Windows.Forms.Label labBot;
		private System.Windows.Forms.Label labRig;
		private System.Windows.Forms.ToolStripMenuItem btnAddSub;
		private System.Windows.Forms.ToolStripSeparator sep1;
		private System.Windows.Forms.ToolStripSeparator sep;
		private System.Windows.Forms.Timer timerExt;
		private System.Windows.Forms.ToolStripDropDownButton btnTime;
		private System.Windows.Forms.ContextMenuStrip menuAfter;
		private System.Windows.Forms.ToolStripMenuItem btnSleep;
		private System.Windows.Forms.ToolStripMenuItem btnHibernate;
		private System.Windows.Forms.ToolStripMenuItem btnSortSpace;
		private System.Windows.Forms.ToolStripProgressBar pbBar;
		private System.Windows.Forms.ToolStripMenuItem btnDelSome;
		private System.Windows.Forms.ToolStripMenuItem btnMoveSome;
		private System.Windows.Forms.ToolStripSeparator sep11;
		private System.Windows.Forms.ToolStripMenuItem btnRemTheGroup;
		private PanelX panF;
		private System.Windows.Forms.Panel panFolders;
		private System.Windows.Forms.Panel panPaths;
		private PanelX panP;
		private PanelX panOpt;
		private System.Windows.Forms.CheckBox checkMinSize;
		private System.Windows.Forms.CheckBox checkMaxSize;
		private System.Windows.Forms.Label labBrowse;
		private System.Windows.Forms.Label labClearPaths;
		private System.Windows.Forms.Panel panGroups;
		private PanelX panG;
		private System.Windows.Forms.Label labSort;
		private System.Windows.Forms.Panel panFiles;
		private PanelX panFi;
		private System.Windows.Forms.Label labFiles;
		private System.Windows.Forms.Panel panLocations;
		private PanelX panL;
		private System.Windows.Forms.Label labLocations;
		private System.Windows.Forms.Label labRemSel;
		private System.Windows.Forms.Label labRemUnsel;
		private System.Windows.Forms.Label labUser;
		private System.Windows.Forms.ToolStripMenuItem btnShowFileProperties;
		private System.Windows.Forms.ContextMenuStrip menuLast;
		private System.Windows.Forms.ToolStripMenuItem btnNoLastPath;
		private System.Windows.Forms.ContextMenuStrip menuLast2;
		private System.Windows.Forms.Timer timerTip;
		private System.Windows.Forms.ToolStripSplitButton btnScan;
		private System.Windows.Forms.ContextMenuStrip menuSearch;
		private System.Windows.Forms.ToolStripMenuItem btnEmptyFolders;
		private System.Windows.Forms.Timer timerIm;
		private System.Windows.Forms.ContextMenuStrip menuIndic;
		private System.Windows.Forms.ToolStripMenuItem btnDelFromLoc;
		private System.Windows.Forms.ToolStripMenuItem btnMoveFromLoc;
		private System.Windows.Forms.ToolStripMenuItem btnSLG;
		private System.Windows.Forms.ToolStripSeparator sep0;
		private System.Windows.Forms.ToolStripDropDownButton btnInfo;
		private System.Windows.Forms.Label labImLoading;
		private System.Windows.Forms.Timer timerResize;
		private System.Windows.Forms.DataGridView gridLocations;
		private System.Windows.Forms.Label labReSort;
		private System.Windows.Forms.ToolStripMenuItem btnScanLib;
		private System.Windows.Forms.Panel panUnselLoc;
		private System.Windows.Forms.Panel panUnselFiles;
		private System.Windows.Forms.DataGridView gridFiles;
		private System.Windows.Forms.Panel panPaddFiles;
		private System.Windows.Forms.DataGridView gridGroups;
		private System.Windows.Forms.Panel panPaddGroups;
		private System.Windows.Forms.Panel panUnselGroups;
		private System.Windows.Forms.ToolStripMenuItem btnRemGroups;
		private System.Windows.Forms.ToolStripMenuItem btnRemSelGroups;
		private System.Windows.Forms.ToolStripMenuItem btnRemNonLibGroups;
		private System.Windows.Forms.ToolStripSeparator sep18;
		private System.Windows.Forms.ToolStripMenuItem btnRemLibGroups;
		private System.Windows.Forms.DataGridViewTextBoxColumn colFiles;
		// This is the bottom panel of gridLocations, this is only for the BackgroundImage.
		private System.Windows.Forms.Panel panPaddLoc;
		// The file names column
		private System.Windows.Forms.DataGridViewTextBoxColumn cFiles;
		// The column that tells how many duplicate locations the file has
		private System.Windows.Forms.DataGridViewTextBoxColumn cDupes;
		// The column that tells where the file is
		private System.Windows.Forms.DataGridViewTextBoxColumn cLoc;
		/**********************************************************
		 * List of paths to be scanned
		 * */
		private DataGridViewX gridPaths;
		private System.Windows.Forms.DataGridViewTextBoxColumn colGroups;
		private System.Windows.Forms.Panel panUnselPaths;
		private System.Windows.Forms.Panel panPaddPaths;

		// A group of Files of the same size
		private List<DupeGroup> Groups;
		// A list of indexes of the groups that need to be updated, ie the text is colored,
		// The color indicates if the index of group is the same as the index of the file selected
		// in the listview SelectedIndex, and so on
		private readonly List<int> GroupsToUpdate;
		// A list of indexes of the groups that need to be removed
		private readonly List<int> GroupsToRemove;

		// Contains all paths added by user
		private readonly List<XPath> XPaths;
		// To be used inside backgw_DoWork
		private readonly List<XPath> Include;
		private readonly List<XPath> Exclude;
		private System.Windows.Forms.ToolStripSeparator sep2;
		private System.Windows.Forms.ToolStripSeparator sep17;
		private System.Windows.Forms.ToolStripMenuItem btnSelectOneFile;
		private System.Windows.Forms.ToolStripMenuItem btnResetSelections;
		private System.Windows.Forms.ToolStripMenuItem btnAutoSelect;
		private readonly SysPath Sys;
		private System.Windows.Forms.Label labFolders;
		private System.Windows.Forms.Label labPaths;
		private System.Windows.Forms.TextBox tboxEnterPath;
		internal System.Windows.Forms.Label labPSpace;
		private System.Windows.Forms.ContextMenuStrip menuPathSet;
		private System.Windows.Forms.ToolStripMenuItem btnShowEnterBox;
		private System.Windows.Forms.ToolStripMenuItem btnLastPaths;
		private System.Windows.Forms.Label labLastPaths;
		private System.Windows.Forms.ToolStripMenuItem btnScanSize;
		private readonly string DS;
		private readonly string NL;
		private System.Windows.Forms.TreeNode TempNode;

		private DataGridViewTextBoxColumn colPaths;
		private DataGridViewImageColumn colSw;
		private System.Windows.Forms.ContextMenuStrip menuTreeSet;
		private System.Windows.Forms.ToolStripMenuItem btnShowHidden;
		private System.Windows.Forms.ToolStripMenuItem btnHideSystem;
		private System.Windows.Forms.ToolStripSeparator sep20;
		private System.Windows.Forms.ToolStripMenuItem btnGrayOutFolders;
		private System.Windows.Forms.ContextMenuStrip menuFileSet;
		private System.Windows.Forms.ContextMenuStrip menuLocationSet;
		private System.Windows.Forms.ToolStripMenuItem btnShowIm;
		private System.Windows.Forms.ToolStripMenuItem btnShowIndicators;

		private const string DELF = "Deleting files..";
		private const string RECF = "Recycling files..";
		private const string MOVF = "Moving files..";
		private const string AF = "Analysing files.. (";
		private const string PTS = "Preparing to stop.. (";
		private const string FO  = " files of ";
		private const System.StringComparison Case = StringComparison.OrdinalIgnoreCase;

		private TimeSpan TimeElapsed;

		private bool CanUpdateLastPaths;
		// For loading the library data
		private bool GotLibs;

		private bool FirstResize;

		private int LastSelectedGroup;

		private readonly bool CanReadLastPaths;

		// This Color is used on gridLocations and the panels adjacent to it.
		private readonly Color MouseEnterColor = Color.SteelBlue;
		// This Color is used on gridLocations and the panels adjacent to it.
		private readonly Color MouseLeaveColor = Color.CornflowerBlue;
		// Indicates where the Popup menu should be positioned according to the count of Reference Locations coming into view.
		private int IndicMenuYPos;
		// The font used to draw the file path for gridLocations.
		private readonly Font BoldFont;
		private readonly Color BoldBlack;

		private SendFocusTo FocusTo;

		// Methods ............................................


		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
            if (treeX.Detector != null) treeX.Detector.WndProc(ref m);
		}


		private void UpdateBox()
		{
            foreach (ExtensionList el in Program.Set.ExtLists)
            {
                cboxExt.Items.Add(el.Name);
            }

            cboxExt.Items.Add("*manage lists");
            
            cboxExt.Text = Program.Set.LastExtText;
		}


		public FormMain()
		{
			XPaths = new List<XPath>();
			Include = new List<XPath>();
			Exclude = new List<XPath>();
			Groups = new List<DupeGroup>();
			GroupsToUpdate = new List<int>();
			GroupsToRemove = new List<int>();
			Sys = new SysPath();
			DS = Path.DirectorySeparatorChar.ToString();
			NL = Environment.NewLine;
			TimeElapsed = new TimeSpan(0, 0, 0);
			FirstResize = true;
			CanReadLastPaths = true;
			BoldBlack = Color.FromArgb(35, 35, 35);

			InitializeComponent();

            Icon = Resources.edf64;
			Font = SystemFonts.MessageBoxFont;
            
			if (Font.FontFamily.IsStyleAvailable(FontStyle.Bold))
				BoldFont = new Font(Font, FontStyle.Bold);
			else
				BoldFont = Font;

			btnInfo.DropDownDirection = ToolStripDropDownDirection.BelowLeft;
            
			int TabHeight = Font.Height + 4;
		    
			gridPaths.RowTemplate.Height = TabHeight;
			gridGroups.RowTemplate.Height = TabHeight;
			gridFiles.RowTemplate.Height = TabHeight;
			gridLocations.RowTemplate.Height = TabHeight;
			

			Program.FormMain = this;

			treeX.TheLabel = labFolders;
			treeX.TheContextMenu = menuTree;
            
			int sz = Font.Height;

			if (sz % 2 != 0) sz++;

			Program.MenuImScale = new Size(sz, sz);
		    
			sz *= 2;

			Program.MainMenuImScale = new Size(sz, sz);

			gridPaths.Columns[0].Width = sz;
			imlistTree.ImageSize = menuTree.ImageScalingSize = tsSecond.ImageScalingSize = menuPaths.ImageScalingSize =
				menuAfter.ImageScalingSize = menuLast.ImageScalingSize = menuLast2.ImageScalingSize = menuSearch.ImageScalingSize = menuIndic.ImageScalingSize = 
				menuSort.ImageScalingSize = menuGroups.ImageScalingSize = menuFiles.ImageScalingSize = menuAbout.ImageScalingSize = menuLocations.ImageScalingSize =
				menuPathSet.ImageScalingSize = Program.MenuImScale;

			tsMain.ImageScalingSize = Program.MainMenuImScale;
			imlistTree.Images.Add(string.Empty, Resources.ch_0);
			imlistTree.Images.Add(string.Empty, Resources.ch_1);
			imlistTree.Images.Add(string.Empty, Resources.ch_2);
			imlistTree.Images.Add(string.Empty, Resources.ch_3);
			imlistTree.Images.Add(string.Empty, Resources.ch_4);
			imlistTree.Images.Add(string.Empty, Resources.ch_5);
			imlistTree.Images.Add(string.Empty, Resources.ch_6);
			imlistTree.Images.Add(string.Empty, Resources.ch_7);
			imlistTree.Images.Add(string.Empty, Resources.ch_8);

			Bounds = Program.Set.Bounds;

			if (Program.Set.IsMaximized) WindowState = FormWindowState.Maximized;

			nudMinSize.Value = Program.Set.MinFileSize;
			nudMaxSize.Value = Program.Set.MaxFileSize;

			checkMinSize.Checked = Program.Set.UseMinFileSize;
			checkMaxSize.Checked = Program.Set.UseMaxFileSize;

			switch(Program.Set.SortGroups)
			{
				case 0:
					btnSortSpace.Checked = true;
					break;
				case 1:
					btnSortDuplicates.Checked = true;
					break;
				case 2:
					btnSortFiles.Checked = true;
					break;
				case 3:
					btnSortLocations.Checked = true;
					break;
			}

			btnSLG.Checked = Program.Set.SingleLocationGroupsFirst;

			btnAutoSelect.Checked = Program.Set.AutoSelectNext;

		    UpdateBox();

			btnHideSystem.Checked = treeX.HideSystem = Program.Set.HideSystem;
			treeX.ShowHidden = btnShowHidden.Checked = Program.Set.ShowHidden;
			treeX.GrayOutFolders = btnGrayOutFolders.Checked = Program.Set.GrayOutFolders;

			checkSkipSystem.Checked = Program.Set.SkipSystem;
			checkMatchExt.Checked = Program.Set.MatchExt;

			ShowImPanel = btnShowIm.Checked = Program.Set.ShowIm;
			ShowIndicators = btnShowIndicators.Checked = Program.Set.ShowIndicators;

			menuPaths.ForeColor = menuTree.ForeColor = menuFiles.ForeColor = menuLocations.ForeColor = menuGroups.ForeColor = menuAbout.ForeColor = Color.Black;

			tboxEnterPath.Visible = btnShowEnterBox.Checked = Program.Set.ShowEnterPathBox;

			if (labLastPaths.Visible = btnLastPaths.Checked = Program.Set.ShowLastPaths)
			{
                // Read previous path list used

			    Program.Set.ReadLastPaths();
                LoadLastPaths();
                CanReadLastPaths = false;
			}
            // Setup first node
            treeX.Init();

			gridPaths.DisabledColumnsIndexes.Add(0);
			
			// Set the width of tool strip labels and others
			CheckRem();
			SetWidths();

			SetSplitterDistance();
		}

		


		private void FormMain_Shown(object sender, EventArgs e) {
			if (tboxEnterPath.Visible) {
				tboxEnterPath.Focus();
			}
			else
				gridPaths.Focus();
		}


		private void FormMain_Resize(object sender, EventArgs e) {
			timerResize.Enabled = true;
		}


		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {

			if (keyData == Keys.F1)
			{
				ShowHelp(); return true;
			}
			else if (keyData == Keys.F2)
			{
				Program.ShowSettings(0); return true;
			}
			else
				return base.ProcessCmdKey(ref msg, keyData);
		}


		/// <summary>Sets the width of controls so that they fit within form client border.</summary>
		private void SetWidths() {
			int width = tsMain.Width;
			pbBar.Width = System.Convert.ToInt32(width / 3);

			cboxExt.Width = System.Convert.ToInt32(width / 2.52);
			cboxExt.Select(0, 0);

			tsMain.Width = width + 1;
			tsSecond.Width = width + 1;
		}

		private void SetSplitterDistance() {

            splitPaths.SplitterDistance = Program.Set.PathsSplit;
            splitGroups.SplitterDistance = Program.Set.GroupsSplit;
            splitFiles.SplitterDistance = Program.Set.FilesSplit;
            splitLocations.SplitterDistance = Program.Set.LocationsSplit;
		}


		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
            
			Program.Set.IsMaximized = (WindowState == FormWindowState.Maximized);
			if (WindowState == FormWindowState.Normal)
				Program.Set.Bounds = Bounds;
			else
				Program.Set.Bounds = RestoreBounds;

			Program.Set.PathsSplit = splitPaths.SplitterDistance;
			Program.Set.GroupsSplit = splitGroups.SplitterDistance;
			Program.Set.FilesSplit = splitFiles.SplitterDistance;
			Program.Set.LocationsSplit = splitLocations.SplitterDistance;
            Program.Set.WriteSet();
            
            bool b = true;

			/* A backgroundworker is said to be busy if its RunWorkerAsync method was called
			 *  and the work is not done in the DoWork event handler.                     */
			if (backgw.IsBusy || (FRem != null && FRem.Working))
			{
				if (Program.Ask("Operation in progress. Stop and quit ?", false) == DialogResult.OK)
				{
					backgw.Dispose();

					if (FRem != null && FRem.Working)
					{
						FRem.ThreadWorkProgress -= new ThreadWorkProgressEventHandler(FRem_ThreadWorkProgress);
						FRem.ThreadWorkDone -= new ThreadWorkDoneEventHandler(FRem_ThreadWorkDone);

						FRem.Cancelled = true;
						FRem.Abort();
					}
				}
				else
					b = false;
			}

			if (b)
			{
				treeX.DisposeIt();

				if (Program.Set.LastPathsModified)
				{
					labStatus.Text = "Saving last paths used..";
					Application.DoEvents();

					Program.Set.WriteLastPaths();
				}

				e.Cancel = false;
			}
		}
		
		
		private void tsMain_Paint(object sender, PaintEventArgs e)
		{
			Draw.Gradient(tsMain, Color.Gainsboro, Color.White, 90f, e);
		}


		private void tsSecond_Paint(object sender, PaintEventArgs e)
		{
			Draw.Gradient(tsSecond, Color.Gainsboro, Color.White, 90f, e);
		}


		private void panP_Paint(object sender, PaintEventArgs e)
		{
			Draw.Gradient(panP, Color.FromArgb(230, 230, 240), Color.White, 90f, e);
		}


		private void panF_Paint(object sender, PaintEventArgs e)
		{
			Draw.Gradient(panF, Color.FromArgb(230, 230, 240), Color.White, 90f, e);
		}


		private void panG_Paint(object sender, PaintEventArgs e)
		{
			Draw.Gradient(panG, Color.FromArgb(230, 230, 240), Color.White, 90f, e);
		}

		
		private void panFi_Paint(object sender, PaintEventArgs e)
		{
			Draw.Gradient(panFi, Color.FromArgb(230, 230, 240), Color.White, 90f, e);
		}

		private void panL_Paint(object sender, PaintEventArgs e)
		{
			Draw.Gradient(panL, Color.FromArgb(230, 230, 240), Color.White, 90f, e);
		}

		private void panPaths_SizeChanged(object sender, EventArgs e)
		{
			int newWidth = Convert.ToInt32(panPaths.Width / 1.2) - (labPSpace.Width + labPaths.Width + labLastPaths.Width + labClearPaths.Width);
			tboxEnterPath.Width = (newWidth > 0 ? newWidth : 0);
		}


		private void backgw_DoWork(object sender, DoWorkEventArgs e)
		{
			Scanner scanner = e.Argument as Scanner;
			scanner.Bgw = sender as BackgroundWorker;
			scanner.Scan();
			e.Result = scanner;
		}


		private void backgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			switch (e.ProgressPercentage) {
				case 0:
					labStatus.Text = e.UserState.ToString();
					break;
				case 1:
					XProgress Results = e.UserState as XProgress;
					pbBar.Value = Results.Progress;

					if (backgw.CancellationPending)
						labStatus.Text = PTS + Results.FileCont.ToString() + FO + Program.GetFormattedSize((ulong)Results.FileSize) + " each)";
					else
						labStatus.Text = AF + Results.FileCont.ToString() + FO + Program.GetFormattedSize((ulong)Results.FileSize) + " each)";
					break;
				case 2:
					pbBar.Style = ProgressBarStyle.Continuous;
					pbBar.Value = 0;
					pbBar.Maximum = (int)e.UserState;
					break;
			}  
		}
		

		private void backgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (pbBar.Style == ProgressBarStyle.Marquee)
				pbBar.Style = ProgressBarStyle.Continuous;

			Scanner scanner = e.Error == null ? e.Result as Scanner : null;

			if (e.Error != null)
			{
				labStatus.Text = "Search not completed.";
				MessageBox.Show(e.Error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				timerElapsed.Enabled = false;
				pbBar.Value = 0;
				return;
			}
			else
			{
				labStatus.Text = "Loading results..";
				btnCancel.Visible = false;
				btnNext.Visible = true;
				Application.DoEvents();

				Groups = scanner.Groups;

				ulong allSize = 0L;
				int count = Groups.Count;
				// The SkippedGroups wanted to add here but will throw an exception, so they are add first and then restore them below
				int xSkipped = scanner.SkippedGroups.Count;
				int allFilesCount = 0;
				int allDupesCount = 0;
				int fileCount;
				int locCount;
				DupeGroup DG;

				#region Sum
				if (count > 0)
					for (int ind = 0; ind < count; ind++)
					{
						DG = Groups[ind];
						fileCount = DG.FileSizes.Count;
						locCount = DG.Locations.Count;
						allFilesCount += (fileCount * locCount);
						allDupesCount += (fileCount * (locCount - 1));

						allSize += GetGroupSize(DG);

					}
				else
					for (int ind = 0; ind < xSkipped; ind++) {
						DG = scanner.SkippedGroups[ind];
						fileCount = DG.FileSizes.Count;
						locCount = DG.Locations.Count;
						allFilesCount += (fileCount * locCount);
						allDupesCount += (fileCount * (locCount - 1));

						allSize += GetGroupSize(DG);

					}
				#endregion

				if ((count + xSkipped) > 0)
				{
					// The order is inverted to restore users most recent sort
					Groups.Reverse();
					// Keep the Skipped files at the end
					Groups.AddRange(Sort(scanner.SkippedGroups, true));
                    
					// This will invert the order, but it's an efficient function.
					SortGroups(true);

					GroupsUp();
				}
				else
					UpStatus();

				string msg = allDupesCount.ToString() + (count > 0 ? " duplicates" : " same size") + " = " + Program.GetFormattedSize(allSize);
				labStatus.Text = "Search " + (scanner.Cancelled ? "stopped. " : "completed. ") + (allFilesCount > 0 ? allFilesCount.ToString() + " files found (" + msg + ")" : "No duplicates found.");

				if (!scanner.Cancelled) {
					System.Threading.Thread after = new System.Threading.Thread(Program.StartAfter);
					after.Start();
				}
			}

			// Add a note when system folder are skipped
			foreach (string err in scanner.Errs)
				if (err.StartsWith("Skip System")) { scanner.Errs[0] = "● Note: For safety reasons some folders were excluded by Skip System." + Environment.NewLine + "● Try a search on some of the sub-folders or disable Skip System." + Environment.NewLine + scanner.Errs[0]; break; }

			timerElapsed.Enabled = false;
			pbBar.Value = 0;
			
			Program.ShowLog(String.Join(Environment.NewLine, scanner.Errs.ToArray()), this);

			scanner.Dispose();
			scanner = null;
			GC.Collect();
		}

		private void AddPath(string path, bool sub, bool setSubForExistingPaths, bool asLib = false)
		{
			try
			{
				int Count = XPaths.Count;
				XPath P;

				for (int i = 0; i < Count; i++)
				{
					if (string.Equals(XPaths[i].Path, path, System.StringComparison.OrdinalIgnoreCase))
					{
						if (setSubForExistingPaths)
							XPaths[i].Sub = sub;
						if (asLib)
							XPaths[i].Lib = true;

						return;
					}
				}

				P = new XPath(path, sub, asLib);
				XPaths.Add(P);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}


		private void RemovePath(string path) {
			if (!string.IsNullOrEmpty(path))
				for (int i = 0, count = XPaths.Count; i < count; i++)
					if (XPaths[i].Path.Equals(path, Program.Case))
					{
						XPaths.RemoveAt(i);
						return;
					}
		}


		/// <summary>Gets the color of a source path.</summary>
		private Color PathColor(XPath xp) {
			if (xp.Exc == false)
				return xp.Lib ? Color.Green : Color.Black;
			else
				return Program.DarkerRed;
		}


		/// <summary>Gets the Subfolders toggle image which matches an XPath.</summary>
		private Bitmap Toggle(XPath xp) => Resources.ResourceManager.GetObject("sw_" + xp.ImID.ToString()) as Bitmap;


		/// <summary>
		/// In the list of all XPaths, if a top path is set as including subdirs, the subdirs will be marked as excluded (XPath.Exc = True),
		/// In contrast, if the top path is not including subdirs, the subdirs will be marked as not excluded (XPath.Exc = False).
		/// </summary>
		private void SetExcPaths() {
			// Reset all paths to prevent miscalculation on marking the last paths added as excluded or not
			int Count = XPaths.Count;
			// Clear all excluded bools
			for (int i = 0; i < Count; i++)
				XPaths[i].Exc = false;

			for (int i = 0; i < Count; i++) {
				if (XPaths[i].Sub && !XPaths[i].Exc)
				{
					// For recursions, the format will not be getting compatible, hence the need to insert another system directory character.
					string SubDir;
					if (XPaths[i].Path.EndsWith(DS))
						SubDir = XPaths[i].Path;
					else
						SubDir = XPaths[i].Path + DS;

					// Check all lower paths e.g. a path at index "0", the paths are added alphabetically, 
					// also case sensitive, so subdirectories of "0" should be included in range 1 to Count
					for (int j = i + 1; j < Count; j++)
					{
						if (!XPaths[j].Path.StartsWith(SubDir, Program.Case))
							// Break because this is alphabetically sorted and it's certain
							// nothing can start with SubDir again past this path encountered, due its sorting index
							break;

						XPaths[j].Exc = true;
					}
				}
			}
		}
	}
}
