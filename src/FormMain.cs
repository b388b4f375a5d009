/*
 * Runs the main window of a duplicate file finder: search paths come from a folder tree, typed
 * text, the clipboard, drag and drop or a recent-paths menu, and a BackgroundWorker runs a Scanner
 * over them. Its result becomes Groups, shown in a groups grid whose single selected group fills a
 * locations grid and a files grid. Each grid copies its row selection into the matching XPath or
 * DupeGroup, so row i stays paired with list item i. Removal commands edit Groups, queue indexes
 * in GroupsToUpdate and GroupsToRemove, and start a FileRemover whose completion handler applies
 * the queues to the grid.
 */
using PELRIMEX;
using PELRIMEX.Com;
using PELRIMEX.IO;
using PELRIMEX.Threads;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using XDF.Properties;
using System.Media;
using PELRIMEX.Graph;
using PELRIMEX.Compare;
using PELRIMEX.API;
using System.Threading;
using static PELRIMEX.Run;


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
		/// <summary>
		/// Runs the scan; its DoWork, ProgressChanged and RunWorkerCompleted handlers are below.
		/// </summary>
		private System.ComponentModel.BackgroundWorker backgw;
		private System.Windows.Forms.ToolStripButton btnCancel;
		private System.Windows.Forms.ContextMenuStrip menuGroups;
		private System.Windows.Forms.ToolStripMenuItem btnDelSelected;
		private System.Windows.Forms.ToolStripMenuItem btnDelUnselected;
		/// <summary>
		/// Ticks the elapsed-time display; ResetTime starts it and the scan and removal completion
		/// handlers stop it.
		/// </summary>
		private System.Windows.Forms.Timer timerElapsed;
		private System.Windows.Forms.SplitContainer splitFiles;
		private System.Windows.Forms.SplitContainer splitPaths;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.CheckBox checkSkipSystem;
		/// <summary>
		/// Folder tree; each node's ImageIndex encodes the folder's inclusion state, which
		/// SwitchNode, UpdateChildNodes and the Include/Exclude helpers keep in step with XPaths.
		/// </summary>
		private FolderBrowser treeX;
		private System.Windows.Forms.ImageList imlistTree;
		private System.Windows.Forms.FolderBrowserDialog folderDialog;
		private System.Windows.Forms.ContextMenuStrip menuPaths;
		private System.Windows.Forms.ToolStripMenuItem btnCheck;
		private System.Windows.Forms.ToolStripMenuItem btnUnCheck;
		/// <summary>
		/// Tag of the gridLocations row whose indicator cell was last clicked; set in
		/// gridLocations_CellClick and read by RemLocation when a menuIndic item is chosen.
		/// </summary>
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
		/// <summary>
		/// Current removal job; every RemStart creates a new one, and UpStatus, btnCancel_Click and
		/// FormMain_FormClosing check it to tell whether a removal is running.
		/// </summary>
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
		/// <summary>
		/// Defers the extension-list dialog until after the combo box event that chose the manage
		/// entry.
		/// </summary>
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
		/// <summary>
		/// Delays clearing the image preview; timerIm_Tick clears it unless exactly one file is
		/// selected by then.
		/// </summary>
		private System.Windows.Forms.Timer timerIm;
		private System.Windows.Forms.ContextMenuStrip menuIndic;
		private System.Windows.Forms.ToolStripMenuItem btnDelFromLoc;
		private System.Windows.Forms.ToolStripMenuItem btnMoveFromLoc;
		private System.Windows.Forms.ToolStripMenuItem btnSLG;
		private System.Windows.Forms.ToolStripSeparator sep0;
		private System.Windows.Forms.ToolStripDropDownButton btnInfo;
		private System.Windows.Forms.Label labImLoading;
		/// <summary>
		/// Coalesces Resize events; the layout work runs in timerResize_Tick.
		/// </summary>
		private System.Windows.Forms.Timer timerResize;
		/// <summary>
		/// Row i stands for Locations[i] of the one selected group; with indicators on, its Tag
		/// holds the RemoveData built by AddLocation.
		/// </summary>
		private System.Windows.Forms.DataGridView gridLocations;
		private System.Windows.Forms.Label labReSort;
		private System.Windows.Forms.ToolStripMenuItem btnScanLib;
		private System.Windows.Forms.Panel panUnselLoc;
		private System.Windows.Forms.Panel panUnselFiles;
		/// <summary>
		/// Row i stands for file index i of the selected group as seen in one location; each row's
		/// Tag holds that file's full path.
		/// </summary>
		private System.Windows.Forms.DataGridView gridFiles;
		private System.Windows.Forms.Panel panPaddFiles;
		/// <summary>
		/// Row i stands for Groups[i]; the code that adds or removes rows does the same to Groups
		/// so the indexes stay aligned.
		/// </summary>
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
		// The column with the count of files in the location
		private System.Windows.Forms.DataGridViewTextBoxColumn cFiles;
		// The column with the count of duplicates that can be removed from the location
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

		// The groups of identical files (or same size files) found by the search
		private List<DupeGroup> Groups;
		// A list of indexes of the groups whose rows need to be updated after a removal
		private readonly List<int> GroupsToUpdate;
		// A list of indexes of the groups that need to be removed
		private readonly List<int> GroupsToRemove;

		// Contains all paths added by user
		private readonly List<XPath> XPaths;
		// To be used inside backgw_DoWork
		private readonly List<XPath> Include;
		/// <summary>
		/// Filled by PreparePaths with the excluded XPaths plus Program.ExcludePaths, while Include
		/// gets the rest; both list instances are handed to Scanner and FormEmpty.
		/// </summary>
		private readonly List<XPath> Exclude;
		private System.Windows.Forms.ToolStripSeparator sep2;
		private System.Windows.Forms.ToolStripSeparator sep17;
		private System.Windows.Forms.ToolStripMenuItem btnSelectOneFile;
		private System.Windows.Forms.ToolStripMenuItem btnResetSelections;
		private System.Windows.Forms.ToolStripMenuItem btnAutoSelect;
		/// <summary>
		/// Classifies folders as system, hidden or dot-named for AddSubFolders.
		/// </summary>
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
		/// <summary>
		/// Directory separator as a string, used to build prefixes such as the trailing separator
		/// in SetExcPaths.
		/// </summary>
		private readonly string DS;
		/// <summary>
		/// Newline used to join log lines and tooltip text.
		/// </summary>
		private readonly string NL;
		/// <summary>
		/// Output slot of FindNode: holds the node it matched, consumed right after by
		/// SwitchTempNode.
		/// </summary>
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

		/// <summary>
		/// Status texts for removals and scans; AF, PTS and FO are joined with a file count and a
		/// formatted size by backgw_ProgressChanged.
		/// </summary>
		private const string DELF = "Deleting files..";
		private const string RECF = "Recycling files..";
		private const string MOVF = "Moving files..";
		private const string AF = "Analysing files.. (";
		private const string PTS = "Preparing to stop.. (";
		private const string FO  = " files of ";
		private const System.StringComparison Case = StringComparison.OrdinalIgnoreCase;

		/// <summary>
		/// Time shown on btnTime; reset by ResetTime and advanced one second per timerElapsed tick.
		/// </summary>
		private TimeSpan TimeElapsed;

		/// <summary>
		/// Set by PreparePaths when the saved last paths change, so the next UpdateLastPaths call
		/// rebuilds the recent-paths menus once.
		/// </summary>
		private bool CanUpdateLastPaths;
		// For loading the library data
		private bool GotLibs;

		/// <summary>
		/// True until the first timerResize tick, which reapplies the saved splitter distances
		/// once.
		/// </summary>
		private bool FirstResize;

		/// <summary>
		/// Index of the first selected group row, kept by gridGroups_SelectionChanged; UpdateGroups
		/// shifts it past removed rows and uses it to auto-select the next group.
		/// </summary>
		private int LastSelectedGroup;

		/// <summary>
		/// False when the constructor already read the last paths, so btnLastPaths_Click does not
		/// read them again.
		/// </summary>
		private readonly bool CanReadLastPaths;

		// The color of a clickable label under the mouse
		private readonly Color MouseEnterColor = Color.SteelBlue;
		// The color of a clickable label
		private readonly Color MouseLeaveColor = Color.CornflowerBlue;
		// The y position of the clicked gridLocations row, where the indicator menu is shown
		private int IndicMenuYPos;
		// The font of the library and single location groups
		private readonly Font BoldFont;
		/// <summary>
		/// Near-black text color for single-location group rows, drawn with BoldFont.
		/// </summary>
		private readonly Color BoldBlack;

		/// <summary>
		/// Grid that FRem_ThreadWorkDone refocuses after a removal; each Rem method sets it before
		/// starting.
		/// </summary>
		private SendFocusTo FocusTo;

		// Methods ............................................


		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref Message m)
		{
			// Base handling runs first; then, when treeX has a Detector, every window message
			// reaching the form is passed to it too.
			base.WndProc(ref m);
            if (treeX.Detector != null) treeX.Detector.WndProc(ref m);
		}


		/// <summary>
		/// Fills cboxExt with the saved extension list names and a final "*manage lists" entry;
		/// cboxExt_SelectedIndexChanged treats the last index as that entry, so it must stay last.
		/// The stored text is restored afterward.
		/// </summary>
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
            
			// Falls back to the regular font when the family lacks a bold style, since
			// constructing a Font with an unsupported style throws.
			if (Font.FontFamily.IsStyleAvailable(FontStyle.Bold))
				BoldFont = new Font(Font, FontStyle.Bold);
			else
				BoldFont = Font;

			btnInfo.DropDownDirection = ToolStripDropDownDirection.BelowLeft;
            
			// Rows get 4 pixels above the font height; e.g. a 15-pixel font gives 19-pixel rows in
			// all four grids.
			int rowHeight = Font.Height + 4;
		    
			gridPaths.RowTemplate.Height = rowHeight;
			gridGroups.RowTemplate.Height = rowHeight;
			gridFiles.RowTemplate.Height = rowHeight;
			gridLocations.RowTemplate.Height = rowHeight;
			

			Program.FormMain = this;

			treeX.TheLabel = labFolders;
			treeX.TheContextMenu = menuTree;
            
			// Menu images use the font height rounded up to an even number and the main toolbar
			// twice that; e.g. height 15 gives 16×16 menu images, 32×32 toolbar images and a
			// 32-pixel column 0 in gridPaths.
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
			// State images are added in order ch_0 to ch_8, so a node's ImageIndex equals the
			// number in its resource name; LoadLastPaths uses ch_1, ch_2, ch_4 and ch_5 for the
			// same states.
			imlistTree.Images.Add(string.Empty, Resources.ch_0);
			imlistTree.Images.Add(string.Empty, Resources.ch_1);
			imlistTree.Images.Add(string.Empty, Resources.ch_2);
			imlistTree.Images.Add(string.Empty, Resources.ch_3);
			imlistTree.Images.Add(string.Empty, Resources.ch_4);
			imlistTree.Images.Add(string.Empty, Resources.ch_5);
			imlistTree.Images.Add(string.Empty, Resources.ch_6);
			imlistTree.Images.Add(string.Empty, Resources.ch_7);
			imlistTree.Images.Add(string.Empty, Resources.ch_8);

			// Restores window bounds and settings-backed controls; setting Checked and Value here
			// can raise their changed handlers, which write the same values back.
			Bounds = Program.Set.Bounds;

			if (Program.Set.IsMaximized) WindowState = FormWindowState.Maximized;

			nudMinSize.Value = Program.Set.MinFileSize;
			nudMaxSize.Value = Program.Set.MaxFileSize;

			checkMinSize.Checked = Program.Set.UseMinFileSize;
			checkMaxSize.Checked = Program.Set.UseMaxFileSize;

			// SortGroups holds the codes Sort switches on: 0 space, 1 duplicates, 2 files, 3
			// locations; any other value leaves all four items unchecked.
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

			// Each tree flag is applied to the menu item, treeX and the setting in one chained
			// assignment.
			btnHideSystem.Checked = treeX.HideSystem = Program.Set.HideSystem;
			treeX.ShowHidden = btnShowHidden.Checked = Program.Set.ShowHidden;
			treeX.GrayOutFolders = btnGrayOutFolders.Checked = Program.Set.GrayOutFolders;

			checkSkipSystem.Checked = Program.Set.SkipSystem;
			checkMatchExt.Checked = Program.Set.MatchExt;

			ShowImPanel = btnShowIm.Checked = Program.Set.ShowIm;
			ShowIndicators = btnShowIndicators.Checked = Program.Set.ShowIndicators;

			menuPaths.ForeColor = menuTree.ForeColor = menuFiles.ForeColor = menuLocations.ForeColor = menuGroups.ForeColor = menuAbout.ForeColor = Color.Black;

			tboxEnterPath.Visible = btnShowEnterBox.Checked = Program.Set.ShowEnterPathBox;

			// When the recent-paths label is shown, the saved list is read now and
			// CanReadLastPaths is cleared so later toggling does not read it again.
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
			// SetWidths and SetSplitterDistance run here and again from timerResize_Tick after the
			// first resize.
			SetWidths();

			SetSplitterDistance();
		}

		


		/// <summary>
		/// Focus goes to the typed-path box when it is visible, else to the paths grid.
		/// </summary>
		private void FormMain_Shown(object sender, EventArgs e) {
			if (tboxEnterPath.Visible) {
				tboxEnterPath.Focus();
			}
			else
				gridPaths.Focus();
		}


		/// <summary>
		/// Re-enabling an already running timer does not restart it, so a burst of Resize events
		/// leads to one tick of layout work.
		/// </summary>
		private void FormMain_Resize(object sender, EventArgs e) {
			timerResize.Enabled = true;
		}


		/// <summary>
		/// F1 opens help and F2 settings page 0 from anywhere in the form; returning true marks the
		/// key handled so focused controls do not also receive it.
		/// </summary>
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
			// Sizes toolbar parts from tsMain's width: e.g. 800 pixels gives a 266-pixel progress
			// bar and a 317-pixel combo box (800 / 2.52 ≈ 317.46, rounded by Convert.ToInt32).
			// Both strips are then made one pixel wider.
			int width = tsMain.Width;
			pbBar.Width = width / 3;

			cboxExt.Width = System.Convert.ToInt32(width / 2.52);
			cboxExt.Select(0, 0);

			tsMain.Width = width + 1;
			tsSecond.Width = width + 1;
		}

		/// <summary>
		/// Restores splitter positions saved by FormMain_FormClosing.
		/// </summary>
		private void SetSplitterDistance() {

            splitPaths.SplitterDistance = Program.Set.PathsSplit;
            splitGroups.SplitterDistance = Program.Set.GroupsSplit;
            splitFiles.SplitterDistance = Program.Set.FilesSplit;
            splitLocations.SplitterDistance = Program.Set.LocationsSplit;
		}


		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is cancelled up front and only re-allowed at the end, so declining the stop
			// prompt keeps the form open; window and splitter settings are written either way.
			e.Cancel = true;
            
			Program.Set.IsMaximized = (WindowState == FormWindowState.Maximized);
			// RestoreBounds is stored when maximized or minimized so the next start reopens at the
			// normal window size.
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
				// Stopping disposes the scan worker and, for a running removal, detaches both FRem
				// handlers before cancelling and aborting it, so its callbacks no longer reach
				// this closing form.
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

				// DoEvents repaints the status text before the last-paths file is written.
				if (Program.Set.LastPathsModified)
				{
					labStatus.Text = "Saving last paths used..";
					Application.DoEvents();

					Program.Set.WriteLastPaths();
				}

				e.Cancel = false;
			}
		}
		
		
		/// <summary>
		/// Toolbars and panel headers paint their own gradients through Draw.Gradient on each Paint
		/// event.
		/// </summary>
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
			// The typed-path box gets what is left of the panel width divided by 1.2 after the
			// four labels, clamped at zero; e.g. a 600-pixel panel and 260 pixels of labels leave
			// 240.
			int newWidth = Convert.ToInt32(panPaths.Width / 1.2) - (labPSpace.Width + labPaths.Width + labLastPaths.Width + labClearPaths.Width);
			tboxEnterPath.Width = (newWidth > 0 ? newWidth : 0);
		}


		private void backgw_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread: the Scanner given to RunWorkerAsync by StartScan gets
			// this worker, scans, and is returned as the result for backgw_RunWorkerCompleted.
			Scanner scanner = e.Argument as Scanner;
			scanner.Bgw = sender as BackgroundWorker;
			scanner.Scan();
			e.Result = scanner;
		}


		private void backgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// ProgressPercentage is a message kind, not a percentage: 0 carries status text, 1 an
			// XProgress with bar value, file count and size, 2 the bar maximum, which also
			// switches the bar out of marquee mode.
			switch (e.ProgressPercentage) {
				case 0:
					labStatus.Text = e.UserState.ToString();
					break;
				case 1:
					XProgress progress = e.UserState as XProgress;
					// Value must lie within the Maximum set by a kind-2 report, as the progress
					// bar throws for values out of range.
					pbBar.Value = progress.Progress;

					// While a cancel is pending, the same text starts with PTS instead of AF.
					if (backgw.CancellationPending)
						labStatus.Text = PTS + progress.FileCont.ToString() + FO + Program.GetFormattedSize((ulong)progress.FileSize) + " each)";
					else
						labStatus.Text = AF + progress.FileCont.ToString() + FO + Program.GetFormattedSize((ulong)progress.FileSize) + " each)";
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
			// The bar can still be in marquee mode when the scan ended before any kind-2 report.
			if (pbBar.Style == ProgressBarStyle.Marquee)
				pbBar.Style = ProgressBarStyle.Continuous;

			// e.Result is read only without an error, because reading it after a failed DoWork
			// rethrows the worker's exception.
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
				DupeGroup dg;

				#region Sum
				// When no duplicate groups exist, totals come from the skipped same-size groups
				// instead, and the message says "same size" rather than "duplicates".
				if (count > 0)
					for (int ind = 0; ind < count; ind++)
					{
						dg = Groups[ind];
						fileCount = dg.FileSizes.Count;
						locCount = dg.Locations.Count;
						// Each group holds FileSizes.Count files in every location; e.g. 2 files
						// in 3 locations count as 6 files, 4 of them duplicates, and GetGroupSize
						// adds twice their combined size.
						allFilesCount += (fileCount * locCount);
						allDupesCount += (fileCount * (locCount - 1));

						allSize += GetGroupSize(dg);

					}
				else
					for (int ind = 0; ind < xSkipped; ind++) {
						dg = scanner.SkippedGroups[ind];
						fileCount = dg.FileSizes.Count;
						locCount = dg.Locations.Count;
						allFilesCount += (fileCount * locCount);
						allDupesCount += (fileCount * (locCount - 1));

						allSize += GetGroupSize(dg);

					}
				#endregion

				// Groups is reversed, the skipped groups are appended sorted by space, and
				// SortGroups(true) regroups, re-sorts and shows everything.
				if ((count + xSkipped) > 0)
				{
					// The order is inverted to restore users most recent sort
					Groups.Reverse();
					// Keep the Skipped files at the end
					Groups.AddRange(Sort(scanner.SkippedGroups, true));
                    
					// This will invert the order, but it's an efficient function.
					SortGroups(true);

					// GroupsUp brings the results view forward; with no groups at all only the
					// status is refreshed.
					GroupsUp();
				}
				else
					UpStatus();

				// E.g. 3 files in 2 locations read "Search completed. 6 files found (3 duplicates
				// = " followed by the formatted size and ")".
				string msg = allDupesCount.ToString() + (count > 0 ? " duplicates" : " same size") + " = " + Program.GetFormattedSize(allSize);
				labStatus.Text = "Search " + (scanner.Cancelled ? "stopped. " : "completed. ") + (allFilesCount > 0 ? allFilesCount.ToString() + " files found (" + msg + ")" : "No duplicates found.");

				// After an uncancelled scan Program.StartAfter runs on a new thread; a stopped
				// scan skips it.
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
			
			// The collected error lines are joined into one text for the log window.
			Program.ShowLog(String.Join(Environment.NewLine, scanner.Errs.ToArray()), this);

			scanner.Dispose();
			scanner = null;
			// The scanner is disposed and a full garbage collection forced once its groups have
			// moved into Groups.
			GC.Collect();
		}

		/// <summary>
		/// Adds a search path unless one with the same text, ignoring case, is listed; for a listed
		/// path Sub is overwritten only when setSubForExistingPaths is true, and Lib can only be
		/// turned on here. New paths are appended unsorted; EndUp sorts them.
		/// </summary>
		private void AddPath(string path, bool sub, bool setSubForExistingPaths, bool asLib = false)
		{
			try
			{
				int count = XPaths.Count;

				for (int i = 0; i < count; i++)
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

				XPaths.Add(new XPath(path, sub, asLib));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}


		/// <summary>
		/// Removes the first XPath equal to path under Program.Case; null, empty or unlisted paths
		/// leave the list unchanged.
		/// </summary>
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
			// Excluded paths show red even when they are libraries; otherwise libraries are green
			// and normal paths black.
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
			int count = XPaths.Count;
			// Clear all excluded bools
			for (int i = 0; i < count; i++)
				XPaths[i].Exc = false;

			// Only paths that include subfolders and are not excluded themselves mark the paths
			// after them: each later path beginning with this path plus a separator becomes
			// excluded. E.g. with C:\A including subfolders, C:\A\B is marked and C:\B ends the
			// inner loop. This relies on XPaths being sorted so every path under a folder follows
			// it without a gap; EndUp sorts before calling here.
			for (int i = 0; i < count; i++) {
				if (XPaths[i].Sub && !XPaths[i].Exc)
				{
					// For recursions, the format will not be getting compatible, hence the need to insert another system directory character.
					string subDir;
					// A separator is appended unless present, so C:\A does not match C:\AB, while
					// a root such as C:\ is used as is.
					if (XPaths[i].Path.EndsWith(DS))
						subDir = XPaths[i].Path;
					else
						subDir = XPaths[i].Path + DS;

					// Check all lower paths e.g. a path at index "0", the paths are added alphabetically, 
					// also case sensitive, so subdirectories of "0" should be included in range 1 to Count
					for (int j = i + 1; j < count; j++)
					{
						if (!XPaths[j].Path.StartsWith(subDir, Program.Case))
							// Break because this is alphabetically sorted and it's certain
							// nothing can start with subDir again past this path encountered, due its sorting index
							break;

						XPaths[j].Exc = true;
					}
				}
			}
		}


		// FORM OPERATIONS ///////////////////////////////////////

		// subfolders
		void AddSubFolders() { BeginUp();
			// Adds every direct subfolder of each selected tree node as a path with subfolders,
			// filtered like the tree: with HideSystem on, system folders are skipped, plus hidden
			// ones unless ShowHidden; with it off, dot-named folders are skipped when ShowHidden
			// is on and hidden ones otherwise. A failure on one subfolder is ignored, while a
			// failure listing a node is reported and the next node tried.
			try {
				foreach(TreeNode n in treeX.SelectedNodes)
				try {
					foreach(string pathsSub in Directory.GetDirectories(treeX.NodePath(n)))
					try {
						if(treeX.HideSystem) {
							if(treeX.ShowHidden) {
								if(Sys.IsSystemPath(pathsSub)) continue;
							} else
								if(Sys.IsSystemPathOrHidden(pathsSub)) continue;
						} else {
							if(treeX.ShowHidden) {
								if(Sys.PathStartsWithDot(pathsSub)) continue;
							} else
								if(Sys.IsHiddenPath(pathsSub)) continue;
						}

						AddPath(pathsSub, true, false, false);
					}
					catch {}
				}
				catch(Exception ex) {
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			// EndUp(true) resorts the paths, refills the grid and refreshes tree icons.
			EndUp(true);
		}

		// drag n drop
		void treeX_ItemDrag(object sender, ItemDragEventArgs e) { DoDragDrop(e.Item, DragDropEffects.Move); }
		/// <summary>
		/// The tree accepts only tree nodes and gridPaths rows; any other data gets no drop effect.
		/// </summary>
		void treeX_DragEnter(object sender, DragEventArgs e) {
			if(e.Data.GetDataPresent(typeof(List<TreeNode>))) e.Effect=DragDropEffects.Move;
			else if(e.Data.GetDataPresent("System.Windows.Forms.DataGridViewRow")) e.Effect=DragDropEffects.Move;
			else e.Effect=DragDropEffects.None;
		}
		/// <summary>
		/// Dropping a gridPaths row on the tree runs the remove-path command, which removes every
		/// selected path, not only the dragged row.
		/// </summary>
		void treeX_DragDrop(object sender, DragEventArgs e) { if(e.Data.GetDataPresent("System.Windows.Forms.DataGridViewRow")) btnRemPath.PerformClick(); }
		/// <summary>
		/// The dragged data is an empty row object; only its type matters, as drop targets test for
		/// the DataGridViewRow format.
		/// </summary>
		void gridPaths_RowDrag(object sender, DataGridRowDragEventArgs e) { gridPaths.DoDragDrop(new DataGridViewRow(), DragDropEffects.Move); }
		/// <summary>
		/// The paths grid accepts tree nodes, files dragged in from outside and its own rows.
		/// </summary>
		void gridPaths_DragEnter(object sender, DragEventArgs e) {
			if(e.Data.GetDataPresent(typeof(List<TreeNode>))) e.Effect=DragDropEffects.Move;
			else if(e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect=DragDropEffects.All;
			else if(e.Data.GetDataPresent("System.Windows.Forms.DataGridViewRow")) e.Effect=DragDropEffects.Move;
			else e.Effect=DragDropEffects.None;
		}
		/// <summary>
		/// Dropped tree nodes are added as paths with subfolders; dropped files are filtered to
		/// folders only. A dropped grid row adds nothing, but EndUp still runs to close BeginUp.
		/// </summary>
		void gridPaths_DragDrop(object sender, DragEventArgs e) { BeginUp();
			if(e.Data.GetDataPresent(typeof(List<TreeNode>))) {
				foreach(TreeNode n in (List<TreeNode>)e.Data.GetData(typeof(List<TreeNode>))) AddPath(treeX.NodePath(n), true, false, false);
			} else if(e.Data.GetDataPresent(DataFormats.FileDrop)) {
				foreach(string s in (string[])e.Data.GetData(DataFormats.FileDrop, false)) if(Paths.IsPathFolder(s)) AddPath(s, true, false, false);
			}

			EndUp(true);
		}
		// form
		void timerResize_Tick(object sender, EventArgs e) {
			// One tick per burst of Resize events: toolbar widths are recomputed, saved splitter
			// distances reapplied on the first tick only, and each grid scrolled to its first
			// selected row so the selection stays in view.
			timerResize.Enabled=false;
			SetWidths();
			if(FirstResize) {
				FirstResize=false;
				SetSplitterDistance();
			}

			if(gridPaths.SelectedRows.Count>0) { gridPaths.FirstDisplayedScrollingRowIndex=gridPaths.SelectedRows[0].Index; }
			if(gridFiles.SelectedRows.Count>0) { gridFiles.FirstDisplayedScrollingRowIndex=gridFiles.SelectedRows[0].Index; }
			if(gridLocations.SelectedRows.Count>0) { gridLocations.FirstDisplayedScrollingRowIndex=gridLocations.SelectedRows[0].Index; }
		}
		void timerTip_Tick(object sender, EventArgs e) { timerTip.Enabled=false; }
		/// <summary>
		/// Adds one second per tick and shows minutes and seconds as two digits each, with hours
		/// prefixed only when nonzero; e.g. 65 seconds show 01:05 and 3725 seconds 1:02:05.
		/// </summary>
		void timerElapsed_Tick(object sender, EventArgs e) {
			TimeElapsed=TimeElapsed.Add(new TimeSpan(0, 0, 1));
			btnTime.Text=(TimeElapsed.Hours>0?TimeElapsed.Hours.ToString()+":" : string.Empty)+TimeElapsed.Minutes.ToString("00")+":"+TimeElapsed.Seconds.ToString("00");
		}
		void timerExt_Tick(object sender, EventArgs e) {
			// The extension-list dialog opens from this tick rather than inside the combo box
			// event that chose the manage entry; afterward the lists are saved and the combo box
			// refilled.
			timerExt.Enabled=false;
			using(FormExt f = new FormExt()) { f.ShowDialog(); }

			Program.Set.WriteExt();
			cboxExt.SelectedIndexChanged-=cboxExt_SelectedIndexChanged; // Mono selects the first item for an empty text: not "*manage lists" again
			cboxExt.Items.Clear();
			UpdateBox();
			cboxExt.SelectedIndexChanged+=cboxExt_SelectedIndexChanged;
		}
		void timerIm_Tick(object sender, EventArgs e) {
			timerIm.Enabled=false;
			// Clears the preview unless exactly one file row is selected when the timer fires.
			if(gridFiles.SelectedRows.Count!=1) ClearIm();
		}
		// treeview
		public void BeginUp() {
			// Starts a batch edit of paths: the path labels are disabled and both views stop
			// redrawing until EndUp, which must follow.
			labLastPaths.Enabled=labClearPaths.Enabled=labUser.Enabled=false;
			gridPaths.SuspendLayout();
			treeX.BeginUpdate();
		}
		/// <summary>
		/// Finishes a path batch. With upPaths, XPaths is sorted, exclusion flags recomputed and
		/// the grid sized to one row per path: missing rows are added, surplus rows force a full
		/// clear and re-add. SelectionChanged is detached while rows are filled so restoring
		/// Selected does not write back into XPaths mid-loop. With upTree, expanded nodes are reset
		/// to the off image and each path's node, if it lies in an expanded part of the tree, gets
		/// its state image.
		/// </summary>
		void EndUp(bool upPaths, bool upTree=true) {
			if(upPaths) {
				XPaths.Sort(new XPathAscendingComparer());

				SetExcPaths();
				int i;
				int rows=gridPaths.Rows.Count;
				int count=XPaths.Count;

				gridPaths.SelectionChanged-=gridPaths_SelectionChanged;
				if(rows<count) gridPaths.Rows.Add(count-rows);
				else if(rows>count) {
				gridPaths.Rows.Clear();
				if(count>0) gridPaths.Rows.Add(count);
				}

				for(i=0;i<count;i++) {
					gridPaths.Rows[i].DefaultCellStyle.ForeColor=PathColor(XPaths[i]);
					gridPaths.Rows[i].SetValues(Toggle(XPaths[i]), XPaths[i].Path);
					gridPaths.Rows[i].Selected=XPaths[i].Selected;
				}
				gridPaths.SelectionChanged+=gridPaths_SelectionChanged;

				UpStatus();
			}

			if(upTree) { foreach(TreeNode node in treeX.Nodes) ClearNode(node);
				foreach(XPath xp in XPaths) { if(FindNode(treeX.Nodes, xp.Path)) SwitchTempNode(xp); } }

			gridPaths.ResumeLayout();
			treeX.EndUpdate();
			labLastPaths.Enabled=labClearPaths.Enabled=labUser.Enabled=true;
		}
		/// <summary>
		/// Depth-first search for the node whose path equals path under Program.Case, descending
		/// only into expanded nodes; the match is returned through TempNode, not the result.
		/// </summary>
		bool FindNode(TreeNodeCollection nodes, string path) {
			foreach(TreeNode node in nodes) { if(path.Equals(treeX.NodePath(node), Program.Case)) { TempNode=node; return true; } if(node.IsExpanded) if(FindNode(node.Nodes, path)) { return true; } }
			return false;
		}
		/// <summary>
		/// Sets TempNode's image from the path's flags: with subfolders 7, 4 or 1 for excluded,
		/// library or normal; without, 8, 5 or 2. Tag 0 marks a library node so IncludeChildNodes
		/// can later restore 4 or 5 instead of 1 or 2. An expanded node then passes its state to
		/// its children.
		/// </summary>
		void SwitchTempNode(XPath xp) {
			TreeNode n = TempNode;
			if(xp.Sub) {
				if(xp.Exc) n.SelectedImageIndex=(n.ImageIndex=7);
				else if(xp.Lib) n.SelectedImageIndex=(n.ImageIndex=4);
				else n.SelectedImageIndex=(n.ImageIndex=1);
			} else {
				if(xp.Exc) n.SelectedImageIndex=(n.ImageIndex=8);
				else if(xp.Lib) n.SelectedImageIndex=(n.ImageIndex=5);
				else n.SelectedImageIndex=(n.ImageIndex=2);
			}
			if(xp.Lib) n.Tag=0;
			else n.Tag=null;
			if(n.IsExpanded) UpdateChildNodes(n);
		}
		/// <summary>
		/// Resets the node and all expanded descendants to image 0; children of collapsed nodes are
		/// left as they are.
		/// </summary>
		void ClearNode(TreeNode node) {
			node.SelectedImageIndex=(node.ImageIndex=0);
			if(node.IsExpanded) { foreach(TreeNode child in node.Nodes) { ClearNode(child); } }
		}
		/// <summary>
		/// Handles a click on a node's state image: included states 1, 2, 4 and 5 turn off, off
		/// turns on with subfolders, and excluded states cycle between 6 and 7, so 8 also lands on
		/// 6. The change then spreads to the children.
		/// </summary>
		void SwitchNode(TreeNode n) {
			switch(n.ImageIndex) {
				// off to +s
				case 0: n.SelectedImageIndex=(n.ImageIndex=1); break;
				// +s to off
				case 1: n.SelectedImageIndex=(n.ImageIndex=0); break;
				// +t to off
				case 2: n.SelectedImageIndex=(n.ImageIndex=0); break;
				// l+s to off
				case 4: n.SelectedImageIndex=(n.ImageIndex=0); n.Tag=null; break;
				// l+t to off
				case 5: n.SelectedImageIndex=(n.ImageIndex=0); n.Tag=null; break;
				// Under a parent that includes subfolders, 6 becomes 7, which
				// treeX_TreeNodeImageClicked adds as a listed path; 7 and 8 return to 6, which
				// removes it.
				case 6: n.SelectedImageIndex=(n.ImageIndex=7); break;
				case 7: n.SelectedImageIndex=(n.ImageIndex=6); n.Tag=null; break;
				case 8: n.SelectedImageIndex=(n.ImageIndex=6); n.Tag=null; break;
			}

			UpdateChildNodes(n);
		}
		/// <summary>
		/// States that include subfolders (1 and 4) mark expanded children excluded; off and
		/// top-only states (0, 2, 5) restore them, and excluded states leave children as they are.
		/// </summary>
		void UpdateChildNodes(TreeNode n) {
			switch(n.ImageIndex) {
				// off
				case 0: IncludeChildNodes(n); break;
				// +s
				case 1: ExcludeChildNodes(n); break;
				// +t
				case 2: IncludeChildNodes(n); break;
				// l+s
				case 4: ExcludeChildNodes(n); break;
				// l+t
				case 5: IncludeChildNodes(n); break;
			}
		}
		/// <summary>
		/// Undoes ExcludeChildNodes for expanded descendants: 6 returns to off, 7 and 8 to their
		/// included images, library ones (Tag set) to 4 or 5. Descent stops below a node that
		/// includes subfolders (1 or 4), whose children must stay excluded. E.g. a parent switched
		/// off with child 7 and grandchild 6: the child becomes 1 and the grandchild stays 6.
		/// </summary>
		void IncludeChildNodes(TreeNode node) {
			if(node.IsExpanded) {
				if(node.ImageIndex!=1
				&& node.ImageIndex!=4)
				foreach(TreeNode child in node.Nodes) {
					switch(child.ImageIndex) {
						case 6: child.SelectedImageIndex=(child.ImageIndex=0); break;
						case 7: if(child.Tag==null) child.SelectedImageIndex=(child.ImageIndex=1); else child.SelectedImageIndex=(child.ImageIndex=4); break; // -s
						case 8: if(child.Tag==null) child.SelectedImageIndex=(child.ImageIndex=2); else child.SelectedImageIndex=(child.ImageIndex=5); break; // -t
					}
					IncludeChildNodes(child);
				}
			}
		}
		/// <summary>
		/// Moves every expanded descendant to its excluded counterpart: 0 to 6, 1 and 4 to 7, 2 and
		/// 5 to 8, keeping Tag so IncludeChildNodes can tell library nodes apart.
		/// </summary>
		void ExcludeChildNodes(TreeNode node) {
			if(node.IsExpanded) {foreach(TreeNode child in node.Nodes) {
					switch(child.ImageIndex) {
						case 0: child.SelectedImageIndex=(child.ImageIndex=6); break;
						case 1: child.SelectedImageIndex=(child.ImageIndex=7); break; // +s
						case 2: child.SelectedImageIndex=(child.ImageIndex=8); break; // +t
						case 4: child.SelectedImageIndex=(child.ImageIndex=7); break; // l+s
						case 5: child.SelectedImageIndex=(child.ImageIndex=8); break; // l+t
					}
					ExcludeChildNodes(child);
				}
			}
		}
		/// <summary>
		/// Styles children loaded by an expand: under a parent that includes subfolders or is
		/// excluded (images 1, 4 and 6 to 8) each child starts at 6; a child whose path is in
		/// XPaths then takes the image for its ImID, and library IDs also set Tag 0. Only the first
		/// matching XPath is used.
		/// </summary>
		void UpdateChildNodesAfterExpand(TreeNode node) {
			string path;
			foreach(TreeNode child in node.Nodes) {
				if(node.ImageIndex==1 || node.ImageIndex==4 || node.ImageIndex>5) child.SelectedImageIndex=(child.ImageIndex=6);  // -s
				path=treeX.NodePath(child);
				foreach(XPath xp in XPaths) { if(xp.Path.Equals(path, Program.Case)) { switch(xp.ImID) {
					case 0: child.SelectedImageIndex=(child.ImageIndex=1); break; // +s
					case 1: child.SelectedImageIndex=(child.ImageIndex=2); break; // +t
					case 2: child.SelectedImageIndex=(child.ImageIndex=4); child.Tag=0; break; // l+s
					case 3: child.SelectedImageIndex=(child.ImageIndex=5); child.Tag=0; break; // l+t
					case 4: child.SelectedImageIndex=(child.ImageIndex=7); break; // -s
					case 5: child.SelectedImageIndex=(child.ImageIndex=8); break; // -t
					case 6: child.SelectedImageIndex=(child.ImageIndex=7); child.Tag=0; break; // l-s
					case 7: child.SelectedImageIndex=(child.ImageIndex=8); child.Tag=0; break; // l-t
				} break; } }
			}
		}
		/// <summary>
		/// Removes the expanded node's first child before styling the rest; EndUp(false, false)
		/// touches neither the paths list nor the tree icons.
		/// </summary>
		void treeX_AfterExpand(object sender, TreeViewEventArgs e) {
			e.Node.Nodes.RemoveAt(0);
			UpdateChildNodesAfterExpand(e.Node);
			EndUp(false, false);
		}
		/// <summary>
		/// After SwitchNode, images 1 and 7 mean the folder is now a listed path, added with
		/// subfolders and that flag forced on an existing entry; any other image removes it. The
		/// tree is not rebuilt, as SwitchNode already updated it.
		/// </summary>
		void treeX_TreeNodeImageClicked(object sender, TreeNodeImageClickedEventArgs e) { BeginUp();
			SwitchNode(e.Node);
			if(e.Node.ImageIndex==1 || e.Node.ImageIndex==7)
				AddPath(treeX.NodePath(e.Node), true, true, false);
			else
				RemovePath(treeX.NodePath(e.Node));

			EndUp(true, false);
		}

		/// <summary>
		/// Indicator columns 0 and 1 are shown or hidden together, and panPaddLoc is shown only
		/// while they are hidden.
		/// </summary>
		public bool ShowIndicators { set { 
			gridLocations.Columns[0].Visible=value;
			gridLocations.Columns[1].Visible=value;
			panPaddLoc.Visible=!value;
		} }
		/// <summary>
		/// Collapses the image preview pane when false.
		/// </summary>
		public bool ShowImPanel { set { splitFiles.Panel2Collapsed=!value; } }

		// bars
		void btnShowHidden_Click(object sender, EventArgs e) { btnShowHidden.Checked=treeX.ShowHidden=Program.Set.ShowHidden=!Program.Set.ShowHidden; treeX.CollapseExpanded(); }
		/// <summary>
		/// Each toggle flips the setting, mirrors it to the menu item and treeX, then calls
		/// treeX.CollapseExpanded.
		/// </summary>
		void btnHideSystem_Click(object sender, EventArgs e) { btnHideSystem.Checked=treeX.HideSystem=Program.Set.HideSystem=!Program.Set.HideSystem; treeX.CollapseExpanded(); }
		void btnGrayOutFolders_Click(object sender, EventArgs e) { btnGrayOutFolders.Checked=treeX.GrayOutFolders=Program.Set.GrayOutFolders=!Program.Set.GrayOutFolders; treeX.CollapseExpanded(); }

		/// <summary>
		/// When Forms.ActivateForm returns false for the help window title, a new help dialog is
		/// shown modally.
		/// </summary>
		void ShowHelp() {
			if(!Forms.ActivateForm("Quick help", null))
			using(FormHelp f = new FormHelp()) f.ShowDialog();
		}
		void btnHelp_Click(object sender, EventArgs e) { ShowHelp(); }
		void btnSet_Click(object sender, EventArgs e) { Program.ShowSettings(0); }
		void btnAbout_Click(object sender, EventArgs e) { using(FormAbout f = new FormAbout()) { f.ShowDialog(); } }

		/// <summary>
		/// Opens the folder held in column 2 of each selected location row.
		/// </summary>
		void OpenSelectedLocations() { foreach(DataGridViewRow r in gridLocations.SelectedRows) Run.OpenPath(r.Cells[2].Value.ToString(), true); }
		void btnOpenLocation_Click(object sender, EventArgs e) { OpenSelectedLocations(); }
		/// <summary>
		/// Cancel asks a busy scan worker to stop, else flags a running removal as cancelled; the
		/// buttons swap back at once, before the work actually ends.
		/// </summary>
		void btnCancel_Click(object sender, EventArgs e) { labStatus.Text="Cancelling..";
			btnCancel.Visible=false;
			btnNext.Visible=true;
			if(backgw.IsBusy) backgw.CancelAsync();
			else if(FRem!=null && FRem.Working) FRem.Cancelled=true; }
		void btnStats_Click(object sender, EventArgs e) { using(FormStats f = new FormStats()) f.ShowDialog(); }

		// INFO PANEL ////////////////////////////////////////////
		void ClearIm() {
			// Cancels any pending asynchronous load, drops the shown image and forces a
			// collection.
			pboxIm.CancelAsync();
			pboxIm.Image=null;
			GC.Collect();
		}
		/// <summary>
		/// Previews only files ending in .jpg, .jpeg, .png, .bmp or .gif, ignoring case; other
		/// existing files clear the preview, and a file that does not exist shows its name after
		/// "Missing file: ". Nothing happens while the preview setting is off.
		/// </summary>
		void ShowIm(string path) { if(Program.Set.ShowIm) { // show image
			GC.Collect();
			if(File.Exists(path)) {
				if(path.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || path.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase) || path.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || path.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase) || path.EndsWith(".gif", StringComparison.OrdinalIgnoreCase)) {
					labImLoading.Text="Loading image..";
					labImLoading.Visible=true;
					try { pboxIm.CancelAsync(); pboxIm.ImageLocation=path; }
					catch {}
				} else {ClearIm(); return; }
			} else {
				pboxIm.Image=null;
				labImLoading.Text="Missing file: "+GetFileName(path);
				labImLoading.Visible=true;
			}
		} }
		/// <summary>
		/// Returns the text after the last directory separator; with none, LastIndexOf gives -1 and
		/// the whole string is returned. E.g. C:\A\b.jpg gives b.jpg.
		/// </summary>
		string GetFileName(string filePath) { return filePath.Substring(filePath.LastIndexOf(Path.DirectorySeparatorChar)+1); }
		void pboxIm_LoadCompleted(object sender, AsyncCompletedEventArgs e) {
			// After a successful load the size mode is chosen: an image larger than the box in
			// either dimension is zoomed, otherwise centered unscaled. For GIFs only the first
			// frame is measured; the displayed image is unchanged.
			if(e.Error==null && !e.Cancelled) {
				Image img = pboxIm.Image;
				if(pboxIm.ImageLocation.EndsWith(".gif", Program.Case)) img=new ComboImage(img).GetFirstFrame();
				if(img.Width>pboxIm.Width || img.Height>pboxIm.Height) pboxIm.SizeMode=PictureBoxSizeMode.Zoom;
				else pboxIm.SizeMode=PictureBoxSizeMode.CenterImage;
			}
			labImLoading.Visible=false;
		}

		// FORM DATA /////////////////////////////////////////////
		// operations
		void ClearList() { btnRemDuplicates.Enabled=false;
			// Empties the groups grid and, through ClearPaths, the location and file grids; Groups
			// itself is left to the caller.
			gridGroups.Rows.Clear();
			ClearPaths();
		}
		/// <summary>
		/// Empties the location and file grids, updates the remove labels, and lets timerIm clear
		/// the preview on its next tick.
		/// </summary>
		void ClearPaths() { gridLocations.Rows.Clear();
			gridFiles.Rows.Clear();
			CheckRem();
			timerIm.Enabled=true;
		}
		// file rows
		void btnOpenFile_Click(object sender, EventArgs e) {
			// Row Tag holds the full path set by UpdateFiles; only a single selected file is
			// opened.
			if(gridFiles.SelectedRows.Count==1) Run.OpenPath(gridFiles.SelectedRows[0].Tag.ToString(), true);
		}
		void btnShowFileProperties_Click(object sender, EventArgs e) {
			if(gridFiles.SelectedRows.Count==1) {
				// Errors from the shell call are shown in a message box instead of propagating.
				try { Shell.ShowFileProperties(gridFiles.SelectedRows[0].Tag.ToString(), null); }
				catch(Exception ex) { MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); }
			}
		}
		// grid actions
		void gridFiles_CellDoubleClick(object sender, DataGridViewCellEventArgs e) { if(e.ColumnIndex==0) btnOpenFile.PerformClick(); }
		/// <summary>
		/// Double-clicking a path cell (column 2) opens all selected locations, not only the
		/// clicked one.
		/// </summary>
		void gridLocations_CellDoubleClick(object sender, DataGridViewCellEventArgs e) { if(e.ColumnIndex==2) OpenSelectedLocations(); }
		// grid filter
		void btnSortSpace_Click(object sender, EventArgs e) { btnSortDuplicates.Checked=btnSortFiles.Checked=btnSortLocations.Checked=false; btnSortSpace.Checked=true; Program.Set.SortGroups=0; SortGroups(); }
		/// <summary>
		/// Each sort item checks itself, unchecks the others, stores its code 0–3 in the settings
		/// and resorts at once.
		/// </summary>
		void btnSortDuplicates_Click(object sender, EventArgs e) { btnSortSpace.Checked=btnSortFiles.Checked=btnSortLocations.Checked=false; btnSortDuplicates.Checked=true; Program.Set.SortGroups=1; SortGroups(); }
		void btnSortFiles_Click(object sender, EventArgs e) { btnSortSpace.Checked=btnSortDuplicates.Checked=btnSortLocations.Checked=false; btnSortFiles.Checked=true; Program.Set.SortGroups=2; SortGroups(); }
		void btnSortLocations_Click(object sender, EventArgs e) { btnSortSpace.Checked=btnSortDuplicates.Checked=btnSortFiles.Checked=false; btnSortLocations.Checked=true; Program.Set.SortGroups=3; SortGroups(); }
		/// <summary>
		/// Toggles putting single-location groups first and resorts.
		/// </summary>
		void btnSLG_Click(object sender, EventArgs e) { btnSLG.Checked=!btnSLG.Checked; Program.Set.SingleLocationGroupsFirst=btnSLG.Checked; SortGroups(); }
		void btnAutoSelect_Click(object sender, EventArgs e) { btnAutoSelect.Checked=!btnAutoSelect.Checked; Program.Set.AutoSelectNext=btnAutoSelect.Checked; }
		/// <summary>
		/// For every group with files but none selected, selects its first file, then refreshes the
		/// side grids from the selection.
		/// </summary>
		void btnSelectOneFile_Click(object sender, EventArgs e) { if(Groups!=null) { foreach(DupeGroup dg in Groups) if(dg.SelectedFiles.Count>0 && !dg.SelectedFiles.Contains(true)) dg.SelectedFiles[0]=true; gridGroups_SelectionChanged(null, null); } }
		/// <summary>
		/// Resets every group to no files selected and only its first location selected, then
		/// refreshes the side grids; each group needs at least one location.
		/// </summary>
		void btnResetSelections_Click(object sender, EventArgs e) { if(Groups!=null) { int i;
			foreach(DupeGroup dg in Groups) {
				i=dg.SelectedFiles.Count;
				for(int j=0;j<i;j++) dg.SelectedFiles[j]=false;

				dg.Locations[0].Selected=true;
				i=dg.Locations.Count;
				for(int j=1;j<i;j++) dg.Locations[j].Selected=false;
			}
			gridGroups_SelectionChanged(null, null);
		} }

		/// <summary>
		/// Space taken by the extra copies: the sum of file sizes times the number of locations
		/// minus one. E.g. files of 10 and 20 bytes in 3 locations give (10 + 20) × 2 = 60.
		/// </summary>
		ulong GetGroupSize(DupeGroup g) { ulong m=(ulong)(g.Locations.Count-1); ulong s=0;
			for(int i=g.FileSizes.Count, j=0;j<i;j++) s+=((ulong)g.FileSizes[j]*m);
			return s;
		}
		/// <summary>
		/// True when the first file of every location has location 0's Parent; a group with one
		/// location is true.
		/// </summary>
		bool IsSLG(DupeGroup g) { int i=g.Locations.Count; NFolder s=g.Locations[0].Files[0].Parent;
			for(int j=1;j<i;j++) { if(g.Locations[j].Files[0].Parent!=s) return false; }
			return true;
		}

		/// <summary>
		/// Returns a new list ordered by the chosen key, largest first, by insertion: each group
		/// goes before the first placed group it strictly beats, so equal keys keep input order.
		/// Keys by SortGroups, or space when sortBySpaceOverride: 0 GetGroupSize, 1 (locations − 1)
		/// × files with ties to more files, 2 files with ties to more locations, 3 locations with
		/// ties to more files. E.g. sizes 5, 9, 5 give 9, 5, 5. Null or empty input gives an empty
		/// list.
		/// </summary>
		List<DupeGroup> Sort(List<DupeGroup> groups, bool sortBySpaceOverride=false) { List<DupeGroup> nGroups=new List<DupeGroup>();
			if(groups!=null) { int nLen=groups.Count, gI=0, n1, n2; int sort=Program.Set.SortGroups;
				if(nLen>0) { if(sortBySpaceOverride) sort=0;
					switch(sort) { case 0: // size
						for(int i=0;i<nLen;i++) { bool add=true; ulong s=GetGroupSize(groups[i]);
							for(int j=0;j<gI;j++) { if(s>GetGroupSize(nGroups[j])) { nGroups.Insert(j, groups[i]); gI++; add=false; break; } }
							if(add) { nGroups.Add(groups[i]); gI++; }
						} break;
					case 1: // duplicates
						for(int i=0;i<nLen;i++) { bool add=true; n1=(groups[i].Locations.Count-1)*groups[i].FileSizes.Count;
							for(int j=0;j<gI;j++) { n2=(nGroups[j].Locations.Count-1)*nGroups[j].FileSizes.Count;
							if(n1>n2 || (n1==n2 && groups[i].FileSizes.Count>nGroups[j].FileSizes.Count)) { nGroups.Insert(j, groups[i]); gI++; add=false; break; } }
							if(add) { nGroups.Add(groups[i]); gI++; }
						} break;
					case 2: // files
						for(int i=0;i<nLen;i++) { bool add=true; n1=groups[i].FileSizes.Count;
							for(int j=0;j<gI;j++) { n2=nGroups[j].FileSizes.Count;
							if(n1>n2 || (n1==n2 && groups[i].Locations.Count>nGroups[j].Locations.Count)) { nGroups.Insert(j, groups[i]); gI++; add=false; break; } }
							if(add) { nGroups.Add(groups[i]); gI++; }
						} break;
					case 3: // locations
						for(int i=0;i<nLen;i++) { bool add=true; n1=groups[i].Locations.Count;
							for(int j=0;j<gI;j++) { n2=nGroups[j].Locations.Count;
							if(n1>n2 || (n1==n2 && groups[i].FileSizes.Count>nGroups[j].FileSizes.Count)) { nGroups.Insert(j, groups[i]); gI++; add=false; break; } }
							if(add) { nGroups.Add(groups[i]); gI++; }
						} break;
					}
				}
			}
			return nGroups;
		}
		/// <summary>
		/// Splits Groups into skipped groups, single-location groups (only when that option is on)
		/// and the rest, rebuilds Groups as sorted single-location groups, sorted rest and skipped
		/// groups in their current order, and repopulates the grid. On the first sort after a scan
		/// it also clears GotLibs if no library group exists and plays the exclamation sound when
		/// no form of this program is active.
		/// </summary>
		void SortGroups(bool firstSort=false) {
			if(Groups!=null) { List<DupeGroup> slgs=new List<DupeGroup>(), gs=new List<DupeGroup>(), skip=new List<DupeGroup>();
				for(int i=Groups.Count, n=0;n<i;n++) {
					if(Groups[n].SkipGroup) skip.Add(Groups[n]);
					else if(Program.Set.SingleLocationGroupsFirst && IsSLG(Groups[n])) slgs.Add(Groups[n]);
					else gs.Add(Groups[n]);
				}

				Groups=new List<DupeGroup>();
				if(Program.Set.SingleLocationGroupsFirst) Groups.AddRange(Sort(slgs));
				Groups.AddRange(Sort(gs));
				Groups.AddRange(skip);

				PopulateGroups();
				if(firstSort) { CheckLibs(); if(Form.ActiveForm==null) SystemSounds.Exclamation.Play(); }
			}
		}
		/// <summary>
		/// Applies the queues filled by the Rem methods. Each index in GroupsToUpdate has its row
		/// text and style refreshed, or moves to GroupsToRemove once it has at most one location or
		/// no files.
		/// </summary>
		void UpdateGroups() {
			int l, j;
			gridGroups.SuspendLayout();
			foreach(int index in GroupsToUpdate) {
				DupeGroup dg = Groups[index];
				if((l=dg.Locations.Count)>1) { int s;
					if((s=dg.FileSizes.Count)>0) { int f = s*(l-1);
						if(f==1) gridGroups.Rows[index].SetValues("1 duplicate = "+Program.GetFormattedSize(GetGroupSize(dg)));
						else gridGroups.Rows[index].SetValues(f.ToString()+" duplicates = "+Program.GetFormattedSize(GetGroupSize(dg)));
						if(dg.LibGroup) { gridGroups.Rows[index].DefaultCellStyle.Font=BoldFont; gridGroups.Rows[index].DefaultCellStyle.ForeColor=Color.Green; }
						else if(IsSLG(dg)) { gridGroups.Rows[index].DefaultCellStyle.Font=BoldFont; gridGroups.Rows[index].DefaultCellStyle.ForeColor=BoldBlack; }
					} else GroupsToRemove.Add(index);
				} else GroupsToRemove.Add(index);
			}
			// Removal runs in ascending order and subtracts the count already removed, since each
			// RemoveAt shifts later rows up; e.g. queued 2 and 5 remove rows 2 and then 4.
			// LastSelectedGroup drops by one per removed index below it, so removing groups 1 and
			// 3 with 3 selected leaves 2, the group that followed the removed one.
			l=0;
			gridGroups.SelectionChanged-=gridGroups_SelectionChanged;
			GroupsToRemove.Sort();
			foreach(int index in GroupsToRemove) {
				if(index<LastSelectedGroup) LastSelectedGroup--;
				gridGroups.Rows.RemoveAt(index-l);
				Groups.RemoveAt(index-l++);
			}
			gridGroups.SelectionChanged+=gridGroups_SelectionChanged;
			gridGroups.ResumeLayout();
			gridGroups_SelectionChanged(null, null);
			GroupsToUpdate.Clear();
			GroupsToRemove.Clear();
			int count=Groups.Count;
			// A still-selected row is scrolled into view; otherwise, with AutoSelectNext, the row
			// at LastSelectedGroup is selected, clamped to the last row, e.g. 4 becomes 3 when 4
			// groups remain.
			j=gridGroups.SelectedRows.Count;
			if(count>0) {
				if(j>0) gridGroups.FirstDisplayedScrollingRowIndex=gridGroups.SelectedRows[0].Index;
				else if(Program.Set.AutoSelectNext) {
					if(LastSelectedGroup>-1) {
						if(LastSelectedGroup>=count) LastSelectedGroup=count-1;
						DataGridViewRow r = gridGroups.Rows[LastSelectedGroup];
						r.Selected=true;
						if(!r.Displayed) gridGroups.FirstDisplayedScrollingRowIndex=r.Index;
					}
				}
				btnRemDuplicates.Enabled=true;
			} else btnRemDuplicates.Enabled=false;
			CheckLibs();
			UpStatus();
		}
		/// <summary>
		/// Queues the selected rows for removal from the list only; no files are touched.
		/// </summary>
		void RemSelectedGroups() { foreach(DataGridViewRow r in gridGroups.SelectedRows) GroupsToRemove.Add(r.Index); GroupsToRemove.Reverse(); UpdateGroups(); }


    #region method PopulateGroups

    /// <summary>
    /// Rebuilds the groups grid from Groups, one row per group at the same index. Skipped groups
    /// show their file count as "same size" in red; others show their duplicates and space, bold
    /// green for library groups and bold near-black for single-location groups. Row selection is
    /// restored from each group's Selected flag with the handler detached, then the handler runs
    /// once to fill the side grids.
    /// </summary>
    void PopulateGroups()
    {
      gridGroups.SuspendLayout();
      gridGroups.SelectionChanged -= gridGroups_SelectionChanged;

      ClearList();
      int c = Groups.Count;

      for (int i = 0; i < c; i++)
      {
        int w;
        if (Groups[i].SkipGroup)
        {
          gridGroups.Rows.Add(Groups[i].FileSizes.Count.ToString() + " same size = " + Program.GetFormattedSize(GetGroupSize(Groups[i])));
          gridGroups.Rows[i].DefaultCellStyle.ForeColor = Program.DarkerRed;
        }
        else
        {
          // E.g. 2 files in 3 locations give 4 duplicates; a count of exactly one takes the
          // singular text.
          w = Groups[i].FileSizes.Count * (Groups[i].Locations.Count - 1);
          if (w == 1)
            gridGroups.Rows.Add("1 duplicate = " + Program.GetFormattedSize(GetGroupSize(Groups[i])));
          else
            gridGroups.Rows.Add(w.ToString() + " duplicates = " + Program.GetFormattedSize(GetGroupSize(Groups[i])));

          if (Groups[i].LibGroup)
          {
            gridGroups.Rows[i].DefaultCellStyle.Font = BoldFont;
            gridGroups.Rows[i].DefaultCellStyle.ForeColor = Color.Green;
          }
          else if (IsSLG(Groups[i]))
          {
            gridGroups.Rows[i].DefaultCellStyle.Font = BoldFont;
            gridGroups.Rows[i].DefaultCellStyle.ForeColor = BoldBlack;
          }
        }
        gridGroups.Rows[i].Selected = Groups[i].Selected;
      }

      gridGroups.SelectionChanged += gridGroups_SelectionChanged;
      gridGroups.ResumeLayout();
      gridGroups_SelectionChanged(null, null);
      if (c > 0)
      {
        if (gridGroups.SelectedRows.Count > 0)
          gridGroups.FirstDisplayedScrollingRowIndex =
            gridGroups.SelectedRows[0].Index;
        btnRemDuplicates.Enabled = true;
      }
      else
        btnRemDuplicates.Enabled = false;
    }
    #endregion

    /// <summary>
    /// Clears GotLibs when no library group remains; this method only ever clears it, while
    /// StartScan sets it.
    /// </summary>
    void CheckLibs()
    {
      if (GotLibs)
      {
        foreach(DupeGroup g in Groups)
          if (g.LibGroup)
            return;
        GotLibs = false;
      }
    }


    #region method RemStart

    /// <summary>
    /// Starts a FileRemover on the collected files with the move folder and removal settings. The
    /// groups pane and remove button stay disabled until FRem_ThreadWorkDone; the bar maximum
    /// equals the file count, and jobs over 100 files get a 600 instead of 300 timer interval.
    /// Callers have already edited Groups and filled the update and removal queues.
    /// </summary>
    void RemStart(List<NFileSize> files, FileRemoveMode mode)
    {
      btnRemDuplicates.Enabled = 
      splitGroups.Enabled = false;
      ResetTime();

      FRem = new FileRemover(files, mode, Program.Set.DeleteReadOnly, Program.MoveDialog.SelectedPath, Program.Set.SortMovedFiles, Program.Set.MoveFilesToTree);
      FRem.FilesCount = pbBar.Maximum = files.Count;
      if (FRem.FilesCount > 100)
        FRem.TimerInterval = 600;
      else
        FRem.TimerInterval = 300;
      FRem.ReportProgress = true;
      FRem.ThreadWorkProgress += FRem_ThreadWorkProgress;
      FRem.ThreadWorkDone += FRem_ThreadWorkDone;
      FRem.DoWork(false);

      btnNext.Visible = false;
      btnCancel.ToolTipText = "Stop the removal";
      btnCancel.Visible = true;
    }

    void FRem_ThreadWorkProgress(object sender, ThreadWorkProgressEventArgs e)
    {
      pbBar.Value = e.WorkProgress.Progress;
    }

    /// <summary>
    /// Runs when the removal ends: the queued group edits are applied first, then the status gives
    /// the processed count with the mode name lowercased plus "d", e.g. "3 files deleted" or "1
    /// file moved".
    /// </summary>
    void FRem_ThreadWorkDone(object sender, ThreadWorkDoneEventArgs e)
    {
      timerElapsed.Enabled =
      btnCancel.Visible = false;

      UpdateGroups();

      btnNext.Visible =
      splitGroups.Enabled = true;

      FileRemover f = sender as FileRemover; // sender = *new* FRem

      string txt = string.Empty;
      if (f.FilesProcessed > 0)
      {
        if (f.FilesProcessed == 1)
          txt = "1 file " + f.Mode.ToString().ToLower() + "d";
        else
          txt = f.FilesProcessed.ToString() + " files " + f.Mode.ToString().ToLower() + "d";

        if (f.FreedSpace > 0)
        {
          if (f.Mode == FileRemoveMode.Delete)
            labStatus.Text = txt + " (" + Program.GetFormattedSize(f.FreedSpace) + " freed)";
          else
            labStatus.Text = txt + " (" + Program.GetFormattedSize(f.FreedSpace) + ")";
        }
        else
          labStatus.Text = txt + ".";

        // Moved files count toward the processed totals but not toward freed space or removed
        // files.
        if (f.Mode != FileRemoveMode.Move)
        {
          Program.Set.FreedSpace += f.FreedSpace;
          Program.Set.RemovedFiles += (uint)f.FilesProcessed;
        }
        Program.Set.ProcessedData += f.FreedSpace;
        Program.Set.ProcessedFiles += (uint)f.FilesProcessed;
      }
      else
        labStatus.Text = "No files " + f.Mode.ToString().ToLower() + "d.";

      pbBar.Value = 0;

      Program.ShowLog(string.Join(NL, f.Err.ToArray()), this);

      // As after a scan, Program.StartAfter runs on a new thread unless the job was cancelled.
      if (!f.Cancelled)
        new Thread(new ThreadStart(Program.StartAfter)).Start();

      // Focus returns to the grid the Rem method named; files or locations fall back to the groups
      // grid unless exactly one group is still selected.
      switch (FocusTo)
      {
        case SendFocusTo.Groups:
          gridGroups.Focus();
          break;
        case SendFocusTo.Files:
          if (gridGroups.SelectedRows.Count == 1)
            gridFiles.Focus();
          else
            gridGroups.Focus();
          break;
        case SendFocusTo.Locations:
          if (gridGroups.SelectedRows.Count == 1)
            gridLocations.Focus();
          else
            gridGroups.Focus();
          break;
      }
    }
    #endregion

    #region method PreparePaths

    /// <summary>
    /// Splits XPaths by Exc into Include and Exclude, appends the global exclusions and records the
    /// paths as LastPath entries. When the recent-paths option is on and the list differs from the
    /// saved one, or was already marked modified, it becomes the saved list and CanUpdateLastPaths
    /// lets the next path removal rebuild the menu.
    /// </summary>
    void PreparePaths()
    {
      Include.Clear();
      Exclude.Clear();

      List<LastPath> lp = new List<LastPath>();

      int c = XPaths.Count;
      for (int i = 0; i < c; i++)
      {
        if (XPaths[i].Exc)
          Exclude.Add(XPaths[i]);
        else
          Include.Add(XPaths[i]);
        lp.Add(new LastPath(XPaths[i].Path, XPaths[i].Sub, XPaths[i].Lib));
      }
      Exclude.AddRange(Program.ExcludePaths);   // global exc paths!

      //last paths:
      if (Program.Set.ShowLastPaths)              // can be updated!
        if (Program.Set.LastPathsModified || LastPathsModified(lp))
        {
          Program.Set.LastPaths = lp;
          Program.Set.LastPathsModified =
          CanUpdateLastPaths = true;
        }
    }
    #endregion

    #region method StartScan

    /// <summary>
    /// Order matters: the status is painted with DoEvents, the grids and Groups are emptied,
    /// PreparePaths fills Include and Exclude before the Scanner is built from them, and GotLibs is
    /// computed from the paths. The bar stays in marquee mode until the worker reports kind 2.
    /// </summary>
    void StartScan(bool libScan, bool sameSizeLargeFilesScan = false)
    {
      btnNext.Visible =
      btnScan.Enabled = false;

      labStatus.Text = "Preparing to search..";
      btnCancel.ToolTipText = "Stop the search";
      btnCancel.Visible = true;
      Application.DoEvents();

      ClearList();
      Groups.Clear();

      PreparePaths();
      GotLibs = GotLibraries();
      pbBar.Style = ProgressBarStyle.Marquee;
      backgw.RunWorkerAsync(new Scanner(Program.Set, Include, Exclude, GotLibs, libScan, sameSizeLargeFilesScan));

      ResetTime();
    }
    #endregion

    void btnScan_ButtonClick(object sender, EventArgs e)
    {
      StartScan(false);
    }

    void btnScanLib_Click(object sender, EventArgs e)
    {
      StartScan(true);
    }

    void btnScanSize_Click(object sender, EventArgs e)
    {
      StartScan(false, true);
    }

    /// <summary>
    /// Library scan is offered only when some non-excluded path is a library.
    /// </summary>
    void btnScan_DropDownOpening(object sender, EventArgs e)
    {
      btnScanLib.Enabled = GotLibraries();
    }

    #region method LastPathsModified, GotLibraries, GotLocationsSelected, GotLocationsUnselected

    /// <summary>
    /// Compares in order, so reordered paths count as modified, and Path uses case-sensitive string
    /// equality, so a change of letter case counts too. A different count is modified at once.
    /// </summary>
    bool LastPathsModified(List<LastPath> newPaths)
    {
      int c = newPaths.Count;

      if (c == Program.Set.LastPaths.Count)
      {
        for (int i = 0; i < c; i++)
          if (newPaths[i].Path != Program.Set.LastPaths[i].Path ||
              newPaths[i].Sub != Program.Set.LastPaths[i].Sub ||
              newPaths[i].IsLib != Program.Set.LastPaths[i].IsLib)
            return true;
        return false;
      }
      return true;
    }

    /// <summary>
    /// True when some path is a library and not excluded; StartScan stores the result in GotLibs.
    /// </summary>
    bool GotLibraries()
    {
      int c = XPaths.Count;
      for (int i = 0; i < c; i++)
        if (XPaths[i].Lib && !XPaths[i].Exc)
          return true;
      return false;
    }

    bool GotLocationsSelected(DupeGroup g)
    {
      foreach (DupeLocation l in g.Locations)
        if (l.Selected)
          return true;
      return false;
    }

    bool GotLocationsUnselected(DupeGroup g)
    {
      foreach (DupeLocation l in g.Locations)
        if (!l.Selected)
          return true;
      return false;
    }
    #endregion


    #region method ConfirmSome

    /// <summary>
    /// Before removing selected files of selected groups, asks once about removing every copy when
    /// a group has all locations selected and a file selected, as RemSome would then take each
    /// copy. Otherwise, when a library group has location 0, its library folder, selected along
    /// with a file, asks about removing from the library. Returns true when no prompt was needed or
    /// the user confirmed.
    /// </summary>
    bool ConfirmSome(FileRemoveMode mode)
    {
      int i;
      foreach (DataGridViewRow r in gridGroups.SelectedRows)
      {
        i = r.Index;
        if (!Groups[i].SkipGroup && !GotLocationsUnselected(Groups[i]) && Groups[i].SelectedFiles.Contains(true))
          return Program.ConfirmRemAll(mode) == DialogResult.OK;
      }
      
      if (GotLibs)
      {
        foreach(DataGridViewRow r in gridGroups.SelectedRows)
        {
          i = r.Index;
          if (!Groups[i].SkipGroup && Groups[i].LibGroup && Groups[i].Locations[0].Selected && Groups[i].SelectedFiles.Contains(true))
            return Program.ConfirmRemLib(mode) == DialogResult.OK;
        }
      }
      return true;
    }
    #endregion

    #region method ConfirmSel

    /// <summary>
    /// Same checks for removing selected locations: all locations selected means every copy goes,
    /// and a library group with location 0 selected loses its library copy.
    /// </summary>
    bool ConfirmSel(FileRemoveMode mode)
    {
      int i;
      foreach (DataGridViewRow r in gridGroups.SelectedRows)
      {
        i = r.Index;
        if (!Groups[i].SkipGroup && !GotLocationsUnselected(Groups[i]))
          return Program.ConfirmRemAll(mode) == DialogResult.OK;
      }
      
      if (GotLibs)
      {
        foreach(DataGridViewRow r in gridGroups.SelectedRows)
        {
          i = r.Index;
          if (!Groups[i].SkipGroup && Groups[i].LibGroup && Groups[i].Locations[0].Selected)
            return Program.ConfirmRemLib(mode) == DialogResult.OK;
        }
      }
      return true;
    }
    #endregion

    #region method ConfirmUnsel

    /// <summary>
    /// For removing unselected locations: no location selected means every copy goes, and a library
    /// group with location 0 unselected loses its library copy.
    /// </summary>
    bool ConfirmUnsel(FileRemoveMode mode)
    {
      int i;
      foreach (DataGridViewRow r in gridGroups.SelectedRows)
      {
        i = r.Index;
        if (!Groups[i].SkipGroup && !GotLocationsSelected(Groups[i]))
          return Program.ConfirmRemAll(mode) == DialogResult.OK;
      }
      
      if (GotLibs)
      {
        foreach(DataGridViewRow r in gridGroups.SelectedRows)
        {
          i = r.Index;
          if (!Groups[i].SkipGroup && Groups[i].LibGroup && !Groups[i].Locations[0].Selected)
            return Program.ConfirmRemLib(mode) == DialogResult.OK;
        }
      }
      return true;
    }
    #endregion

    #region method ConfirmAllSel

    /// <summary>
    /// As ConfirmSome, but over all groups whether selected or not, matching RemAllSel.
    /// </summary>
    bool ConfirmAllSel(FileRemoveMode mode)
    {
      int c = Groups.Count;
      
      for (int i = 0; i < c; i++)
        if (!Groups[i].SkipGroup && !GotLocationsUnselected(Groups[i]) && Groups[i].SelectedFiles.Contains(true))
          return Program.ConfirmRemAll(mode) == DialogResult.OK;
      
      if (GotLibs)
      {
        for (int i = 0; i < c; i++)
          if (!Groups[i].SkipGroup && Groups[i].LibGroup && Groups[i].Locations[0].Selected && Groups[i].SelectedFiles.Contains(true))
            return Program.ConfirmRemLib(mode) == DialogResult.OK;
      }
      return true;
    }
    #endregion

    #region method ConfirmAllUnsel

    /// <summary>
    /// Matches RemAllUnsel, which removes unselected files from unselected locations: a group with
    /// no location selected and an unselected file would lose every copy, and a library group with
    /// location 0 unselected and an unselected file its library copy.
    /// </summary>
    bool ConfirmAllUnsel(FileRemoveMode mode)
    {
      int c = Groups.Count;
      
      for (int i = 0; i < c; i++)
        if (!Groups[i].SkipGroup && !GotLocationsSelected(Groups[i]) && Groups[i].SelectedFiles.Contains(false))          
          return Program.ConfirmRemAll(mode) == DialogResult.OK;

      if (GotLibs)
      {
        for (int i = 0; i < c; i++)
          if (!Groups[i].SkipGroup && Groups[i].LibGroup && !Groups[i].Locations[0].Selected && Groups[i].SelectedFiles.Contains(false))
            return Program.ConfirmRemLib(mode) == DialogResult.OK;
      }
      return true;
    }
    #endregion


    // Some:

    #region method RemSome

    void RemSome(FileRemoveMode mode)
    {
      // Removes the selected files from the selected locations of every selected, non-skipped
      // group; for a move without a usable move folder nothing changes.
      FocusTo = SendFocusTo.Files;
      if (ConfirmSome(mode))
      {
        switch (mode)
        {
          case FileRemoveMode.Delete:
            labStatus.Text = DELF;
            break;
          case FileRemoveMode.Recycle:
            labStatus.Text = RECF;
            break;
          case FileRemoveMode.Move:
            if (!Program.MoveFolderOK()) return;
            labStatus.Text = MOVF;
            break;
        }

        // NFileSize is a struct, as its fields are set without new, so each Add stores a copy and
        // f can be reused.
        List<NFileSize> files = new List<NFileSize>();
        NFileSize f;

        int groupsCount = Groups.Count;
        for (int i = 0; i < groupsCount; i++)
        {
          if (Groups[i].Selected && !Groups[i].SkipGroup)
          {
            int fsCount = Groups[i].FileSizes.Count;
            for (int a = 0; a < fsCount; a++)
            {
              // A selected file index leaves the group in every location, while only the copies in
              // selected locations go to the remover. a-- and fsCount-- keep the loop on the next
              // file after RemoveAt; e.g. files A, B, C with B and C selected: B goes at index 1,
              // C then moves to 1 and goes too, leaving A.
              if (Groups[i].SelectedFiles[a])
              {
                foreach (DupeLocation l in Groups[i].Locations)
                {
                  if (l.Selected) // only for move (it's common to Up)
                  {
                    f.File = l.Files[a];
                    f.Size = Groups[i].FileSizes[a];
                    files.Add(f);
                  }
                  l.Files.RemoveAt(a);
                }

                Groups[i].FileSizes.RemoveAt(a);
                Groups[i].SelectedFiles.RemoveAt(a--);
                fsCount--;
              }
            }

            // Groups with files left are refreshed; emptied groups are dropped when
            // FRem_ThreadWorkDone calls UpdateGroups.
            if (fsCount > 0)
              GroupsToUpdate.Add(i);
            else
              GroupsToRemove.Add(i);
          }
        }

        RemStart(files, mode);
      }
    }
    
    void btnDelSome_Click(object sender, EventArgs e)
    {
      // The delete command uses the recycle bin instead when UseRecycleBin is set.
      RemSome(Program.Set.UseRecycleBin ? FileRemoveMode.Recycle : FileRemoveMode.Delete);
    }
    
    void btnMoveSome_Click(object sender, EventArgs e)
    {
      RemSome(FileRemoveMode.Move);
    }
    #endregion

    // Selected:

    #region method RemSel

    void RemSel(FileRemoveMode mode)
    {
      // Removes whole selected locations from every selected, non-skipped group: all their files
      // go to the remover and the locations leave the group.
      FocusTo = SendFocusTo.Locations;
      if (ConfirmSel(mode))
      {
        switch (mode)
        {
          case FileRemoveMode.Delete:
            labStatus.Text = DELF;
            break;
          case FileRemoveMode.Recycle:
            labStatus.Text = RECF;
            break;
          case FileRemoveMode.Move:
            if (!Program.MoveFolderOK()) return;
            labStatus.Text = MOVF;
            break;
        }

        List<NFileSize> files = new List<NFileSize>();
        NFileSize f;

        int groupsCount = Groups.Count;
        for (int i = 0; i < groupsCount; i++)
        {
          if (Groups[i].Selected && !Groups[i].SkipGroup)
          {
            int lsCount = Groups[i].Locations.Count;
            int fsCount = Groups[i].FileSizes.Count;
            // a-- and lsCount-- keep the index aligned after RemoveAt; e.g. 3 locations with 2
            // selected leave 1, so the group is queued for removal instead of update.
            for (int a = 0; a < lsCount; a++)
            {
              if (Groups[i].Locations[a].Selected)
              {
                for (int b = 0; b < fsCount; b++)
                {
                  f.File = Groups[i].Locations[a].Files[b];
                  f.Size = Groups[i].FileSizes[b];
                  files.Add(f);
                }
                Groups[i].Locations.RemoveAt(a--);
                lsCount--;
              }
            }
            
            if (lsCount > 1)
              GroupsToUpdate.Add(i);
            else
              GroupsToRemove.Add(i);
          }
        }

        RemStart(files, mode);
      }
    }
    
    void btnDelSelected_Click(object sender, EventArgs e) // click
    {
      RemSel(Program.Set.UseRecycleBin ? FileRemoveMode.Recycle : FileRemoveMode.Delete);
    }

    void btnDelSel_Click(object sender, EventArgs e) // menu
    {
      RemSel(Program.Set.UseRecycleBin ? FileRemoveMode.Recycle : FileRemoveMode.Delete);
    }
    
    void btnMoveSel_Click(object sender, EventArgs e) // menu
    {
      RemSel(FileRemoveMode.Move);
    }
    
    void btnMoveSelected_Click(object sender, EventArgs e) // click
    {
      RemSel(FileRemoveMode.Move);
    }
    #endregion

    // Unselected:

    #region method RemUnsel

    void RemUnsel(FileRemoveMode mode)
    {
      // Mirror of RemSel for the unselected locations of each selected group.
      FocusTo = SendFocusTo.Locations;
      if (ConfirmUnsel(mode))
      {
        switch (mode)
        {
          case FileRemoveMode.Delete:
            labStatus.Text = DELF;
            break;
          case FileRemoveMode.Recycle:
            labStatus.Text = RECF;
            break;
          case FileRemoveMode.Move:
            if (!Program.MoveFolderOK()) return;
            labStatus.Text = MOVF;
            break;
        }

        List<NFileSize> files = new List<NFileSize>();
        NFileSize f;
        
        int groupsCount = Groups.Count;
        for (int i = 0; i < groupsCount; i++)
        {
          if (Groups[i].Selected && !Groups[i].SkipGroup)
          {
            int lsCount = Groups[i].Locations.Count;
            int fsCount = Groups[i].FileSizes.Count;
            for (int a = 0; a < lsCount; a++)
            {
              if (!Groups[i].Locations[a].Selected)
              {
                for (int b = 0; b < fsCount; b++)
                {
                  f.File = Groups[i].Locations[a].Files[b];
                  f.Size = Groups[i].FileSizes[b];
                  files.Add(f);
                }
                Groups[i].Locations.RemoveAt(a--);
                lsCount--;
              }
            }
            
            if (lsCount > 1)
              GroupsToUpdate.Add(i);
            else
              GroupsToRemove.Add(i);
          }
        }

        RemStart(files, mode);
      }
    }
    
    void btnDelUnselected_Click(object sender, EventArgs e) // click
    {
      RemUnsel(Program.Set.UseRecycleBin ? FileRemoveMode.Recycle : FileRemoveMode.Delete);
    }

    void btnDelUnsel_Click(object sender, EventArgs e) // menu
    {
      RemUnsel(Program.Set.UseRecycleBin ? FileRemoveMode.Recycle : FileRemoveMode.Delete);
    }
    
    void btnMoveUnsel_Click(object sender, EventArgs e) // menu
    {
      RemUnsel(FileRemoveMode.Move);
    }
    
    void btnMoveUnselected_Click(object sender, EventArgs e) // click
    {
      RemUnsel(FileRemoveMode.Move);
    }
    #endregion

    // Lib:

    #region method RemLib

    void RemLib(FileRemoveMode mode)
    {
      // For each library group, sends every copy outside location 0 to the remover and queues the
      // group for removal, keeping the library copy; no confirmation is asked here.
      FocusTo = SendFocusTo.Groups;
      switch (mode)
      {
        case FileRemoveMode.Delete:
          labStatus.Text = DELF;
          break;
        case FileRemoveMode.Recycle:
          labStatus.Text = RECF;
          break;
        case FileRemoveMode.Move:
          if (!Program.MoveFolderOK()) return;
          labStatus.Text = MOVF;
          break;
      }

      List<NFileSize> files = new List<NFileSize>();
      NFileSize f;
      
      int groupsCount = Groups.Count;
      for (int i = 0; i < groupsCount; i++)
      {
        if (Groups[i].LibGroup && !Groups[i].SkipGroup)
        {
          int locsCount = Groups[i].Locations.Count;
          int fsCount = Groups[i].FileSizes.Count;
          // Starting at 1 leaves the library location's files in place.
          for (int a = 1; a < locsCount; a++)
            for (int b = 0; b < fsCount; b++)
            {
              f.File = Groups[i].Locations[a].Files[b];
              f.Size = Groups[i].FileSizes[b];
              files.Add(f);
            }
          GroupsToRemove.Add(i);
        }
      }
      RemStart(files, mode);
    }
    
    void btnRemSelGroups_Click(object sender, EventArgs e)
    {
      RemSelectedGroups();
    }
    
    /// <summary>
    /// Only drops non-library groups from the list; files are not touched.
    /// </summary>
    void btnRemNonLibGroups_Click(object sender, EventArgs e)
    {
      int c = Groups.Count;
      for (int i = 0; i < c; i++)
        if (!Groups[i].LibGroup)
          GroupsToRemove.Add(i);
      UpdateGroups();
    }
    
    /// <summary>
    /// Only drops library groups from the list; files are not touched.
    /// </summary>
    void btnRemLibGroups_Click(object sender, EventArgs e)
    {
      int c = Groups.Count;
      for (int i = 0; i < c; i++)
        if (Groups[i].LibGroup)
          GroupsToRemove.Add(i);
      UpdateGroups();
    }
    
    void btnRemGroup_Click(object sender, EventArgs e)
    {
      RemSelectedGroups();
    }
    
    void btnRemTheGroup_Click(object sender, EventArgs e)
    {
      RemSelectedGroups();
    }
    #endregion

    // All:

    #region method RemAllSel

    void RemAllSel(FileRemoveMode mode)
    {
      // Like RemSome, but across all non-skipped groups whether selected or not, as chosen from
      // the remove dialog.
      FocusTo = SendFocusTo.Groups;
      if (ConfirmAllSel(mode))
      {
        switch (mode)
        {
          case FileRemoveMode.Delete:
            labStatus.Text = DELF;
            break;
          case FileRemoveMode.Recycle:
            labStatus.Text = RECF;
            break;
          case FileRemoveMode.Move:
            if (!Program.MoveFolderOK()) return;
            labStatus.Text = MOVF;
            break;
        }

        List<NFileSize> files = new List<NFileSize>();
        NFileSize f;

        int groupsCount = Groups.Count;
        for (int i = 0; i < groupsCount; i++)
        {
          if (!Groups[i].SkipGroup)
          {
            int fsCount = Groups[i].FileSizes.Count;
            for (int a = 0; a < fsCount; a++)
            {
              if (Groups[i].SelectedFiles[a])
              {
                foreach (DupeLocation l in Groups[i].Locations)
                {
                  if (l.Selected) // only for move (it's common to Up)
                  {
                    f.File = l.Files[a];
                    f.Size = Groups[i].FileSizes[a];
                    files.Add(f);
                  }
                  l.Files.RemoveAt(a);
                }

                Groups[i].FileSizes.RemoveAt(a);
                Groups[i].SelectedFiles.RemoveAt(a--);
                fsCount--;
              }
            }

            if (fsCount > 0)
              GroupsToUpdate.Add(i);
            else
              GroupsToRemove.Add(i);
          }
        }

        RemStart(files, mode);
      }
    }
    #endregion

    #region method RemAllUnsel

    /// <summary>
    /// Removes the unselected files from the unselected locations of every non-skipped group; each
    /// such file index leaves the group in every location.
    /// </summary>
    void RemAllUnsel(FileRemoveMode mode)
    {
      FocusTo = SendFocusTo.Groups;
      if (ConfirmAllUnsel(mode))
      {
        switch (mode)
        {
          case FileRemoveMode.Delete:
            labStatus.Text = DELF;
            break;
          case FileRemoveMode.Recycle:
            labStatus.Text = RECF;
            break;
          case FileRemoveMode.Move:
            if (!Program.MoveFolderOK()) return;
            labStatus.Text = MOVF;
            break;
        }

        List<NFileSize> files = new List<NFileSize>();
        NFileSize f;

        int groupsCount = Groups.Count;
        for (int i = 0; i < groupsCount; i++)
        {
          if (!Groups[i].SkipGroup)
          {
            int fsCount = Groups[i].FileSizes.Count;
            for (int a = 0; a < fsCount; a++)
            {
              if (!Groups[i].SelectedFiles[a])
              {
                foreach (DupeLocation l in Groups[i].Locations)
                {
                  if (!l.Selected) // only for move (it's common to Up)
                  {
                    f.File = l.Files[a];
                    f.Size = Groups[i].FileSizes[a];
                    files.Add(f);
                  }
                  l.Files.RemoveAt(a);
                }

                Groups[i].FileSizes.RemoveAt(a);
                Groups[i].SelectedFiles.RemoveAt(a--);
                fsCount--;
              }
            }

            if (fsCount > 0)
              GroupsToUpdate.Add(i);
            else
              GroupsToRemove.Add(i);
          }
        }

        RemStart(files, mode);
      }
    }
    #endregion

    #region method RemAll

    /// <summary>
    /// Keeps location 0 of every non-skipped group, sends all other copies to the remover and
    /// queues each such group for removal.
    /// </summary>
    void RemAll(FileRemoveMode mode)
    {
      FocusTo = SendFocusTo.Groups;
      switch (mode)
      {
        case FileRemoveMode.Delete:
          labStatus.Text = DELF;
          break;
        case FileRemoveMode.Recycle:
          labStatus.Text = RECF;
          break;
        case FileRemoveMode.Move:
          if (!Program.MoveFolderOK()) return;
          labStatus.Text = MOVF;
          break;
      }

      List<NFileSize> files = new List<NFileSize>();
      NFileSize f;

      int groupsCount = Groups.Count;
      for (int i = 0; i < groupsCount; i++)
      {
        if (!Groups[i].SkipGroup)
        {
          int locsCount = Groups[i].Locations.Count;
          int fsCount = Groups[i].FileSizes.Count;
          for (int a = 1; a < locsCount; a++)
            for (int b = 0; b < fsCount; b++)
            {
              f.File = Groups[i].Locations[a].Files[b];
              f.Size = Groups[i].FileSizes[b];
              files.Add(f);
            }
          GroupsToRemove.Add(i);
        }
      }
      RemStart(files, mode);
    }
    #endregion


    /// <summary>
    /// Shows the remove dialog. Only selection-based removal is confirmed here, with the check
    /// matching the chosen direction: RadioRemove runs RemAllSel and RadioKeep RemAllUnsel. Without
    /// the selection option, the library box picks RemLib over RemAll. The mode defaults to Recycle
    /// when no mode radio is set.
    /// </summary>
    void btnRemDuplicates_Click(object sender, EventArgs e) // show select dialog
    {
      using (FormDelete frm = new FormDelete())
      {
        frm.checkLib.Enabled = GotLibs;
        if (frm.ShowDialog() == DialogResult.OK)
        {
          if (frm.CheckSelection)
          {
            if (frm.RadioRemove)
            {
              if (frm.RadioDelete)
              { if (!ConfirmAllSel(FileRemoveMode.Delete)) return; }
              else if (frm.RadioRecycle)
              { if (!ConfirmAllSel(FileRemoveMode.Recycle)) return; }
              else if (frm.RadioMove)
              { if (!ConfirmAllSel(FileRemoveMode.Move)) return; }
            }
            else if (frm.RadioKeep)
            {
              if (frm.RadioDelete)
              { if (!ConfirmAllUnsel(FileRemoveMode.Delete)) return; }
              else if (frm.RadioRecycle)
              { if (!ConfirmAllUnsel(FileRemoveMode.Recycle)) return; }
              else if (frm.RadioMove)
              { if (!ConfirmAllUnsel(FileRemoveMode.Move)) return; }
            }
          }

          FileRemoveMode mode = FileRemoveMode.Recycle;
          if (frm.RadioDelete) mode = FileRemoveMode.Delete;
          else if (frm.RadioRecycle) mode = FileRemoveMode.Recycle;
          else if (frm.RadioMove) mode = FileRemoveMode.Move;
          
          if (frm.CheckSelection)
          {
            if (frm.RadioRemove) RemAllSel(mode);
            else if (frm.RadioKeep) RemAllUnsel(mode);
          }
          else
          {
            if (frm.checkLib.Checked) RemLib(mode);
            else RemAll(mode);
          }
        }
      }
    }
    

    #region Menu AfterTasks

    /// <summary>
    /// Reflects Program.AfterJobs in the menu with at most one of Sleep and Hibernate checked;
    /// Hibernate is enabled by Program.CanHibernate.
    /// </summary>
    void UpdateAfter()
    {
      btnHibernate.Enabled = Program.CanHibernate();
      btnSleep.Checked =
      btnHibernate.Checked = false;

      switch(Program.AfterJobs)
      {
        case ShutDownMode.Sleep:
          btnSleep.Checked = true;
          break;
        case ShutDownMode.Hibernate:
          btnHibernate.Checked = true;
          break;
      }
    }

    void menuAfter_Opening(object sender, CancelEventArgs e)
    {
      UpdateAfter();
    }

    void btnSleep_Click(object sender, EventArgs e)
    {
      // Clicking the checked item resets to None; clicking the other item switches to it.
      Program.AfterJobs = btnSleep.Checked ? ShutDownMode.None : ShutDownMode.Sleep;
      UpdateAfter();
    }
    
    void btnHibernate_Click(object sender, EventArgs e)
    {
      Program.AfterJobs = btnHibernate.Checked ? ShutDownMode.None : ShutDownMode.Hibernate;
      UpdateAfter();
    }
    #endregion


    #region method AddLocation

    /// <summary>
    /// Adds a row with file count, removable count and path, keeping the RemoveData in the Tag for
    /// gridLocations_CellClick. Gray rows set only the first count to black and leave the second in
    /// its default color; green rows show the first count in green, other rows in black, and both
    /// show the removable count in DarkerRed.
    /// </summary>
    void AddLocation(int files, int dupes, RemoveData rd)
    {
      gridLocations.Rows.Add(files, dupes, rd.Location.Path);
      int r = gridLocations.Rows.Count - 1;
      gridLocations.Rows[r].Tag = rd;

      if (rd.Indic == Indicator.Gray)
      {
        gridLocations.Rows[r].Cells[0].Style.ForeColor =
        gridLocations.Rows[r].Cells[0].Style.SelectionForeColor = Color.Black;
        return;
      }
      else if (rd.Indic == Indicator.Green)
      {
        gridLocations.Rows[r].Cells[0].Style.ForeColor =
        gridLocations.Rows[r].Cells[0].Style.SelectionForeColor = Color.Green;
      }
      else
      {
        gridLocations.Rows[r].Cells[0].Style.ForeColor =
        gridLocations.Rows[r].Cells[0].Style.SelectionForeColor = Color.Black;
      }
      gridLocations.Rows[r].Cells[1].Style.ForeColor =
      gridLocations.Rows[r].Cells[1].Style.SelectionForeColor = Program.DarkerRed;
    }
    #endregion


    #region methods CanRemLoc, CanRemoveLocation, CountFilesToRemove

    /// <summary>
    /// True when some location of the group has a first file whose Parent is not location, so
    /// removing the copies there still leaves one elsewhere; a group held only in location gives
    /// false.
    /// </summary>
    bool CanRemLoc(NFolder location, DupeGroup g)
    {
      int c = g.Locations.Count;
      for (int i = 0; i < c; i++)
        if (g.Locations[i].Files[0].Parent != location)
          return true;
      return false;
    }

    /// <summary>
    /// Can remove one or more files from every Group?
    /// </summary>
    bool CanRemoveLocation(NFolder location)
    {
      // Any non-skipped group held only in location makes this false; gridGroups_SelectionChanged
      // uses the result to mark a location red rather than gray.
      foreach (DupeGroup g in Groups)
        if (!g.SkipGroup && !CanRemLoc(location, g))
          return false;
      return true;
    }

    /// <summary>Different to pbBar.Maximum! (does not count 1, 2 ..)</summary>
    int CountFilesToRemove(NFolder location)
    {
      // Counts files in location across groups that keep a copy elsewhere, adding the group's file
      // count for each of its locations in that folder.
      int tot = 0;

      foreach (DupeGroup g in Groups)
        if (!g.SkipGroup && CanRemLoc(location, g))
        {
          int c = g.Locations.Count;
          for (int i = 0; i < c; i++)
            if (g.Locations[i].Files[0].Parent == location)
              tot += g.FileSizes.Count;
        }
      return tot;
    }
    #endregion


		/// <summary>
		/// Like CountFilesToRemove, but a group held only in location adds its extra copies, files
		/// × (locations − 1), instead; this total is shown on gray rows.
		/// </summary>
		private int CountDuplicates(NFolder location)
		{
			int result = 0;
			int n;
			foreach(DupeGroup mGrp in Groups)
			{
				if(mGrp.SkipGroup == false)
				{
					if(CanRemLoc(location, mGrp))
					{
						n = mGrp.Locations.Count;
						for(int i = 0; i < n; i++)
						{
							if(mGrp.Locations[i].Files[0].Parent == location) result += mGrp.FileSizes.Count;
						}
					}
					else result += (mGrp.FileSizes.Count * (mGrp.Locations.Count - 1));
				}
			}
			return result;
		}


		/// <summary>
		/// For library groups whose library copy is in location, counts the copies elsewhere: files
		/// × (locations − 1) each, e.g. 2 files in 4 locations add 6.
		/// </summary>
		private int CountNonLibFilesToRemove(NFolder location)
		{
			int result = 0;
			foreach(DupeGroup mGrp in Groups)
			{
				if(mGrp.SkipGroup == false && mGrp.LibGroup && mGrp.Locations[0].Files[0].Parent == location) result += (mGrp.FileSizes.Count * (mGrp.Locations.Count - 1));
			}
			return result;
		}


		/// <summary>
		/// Counts the library files held in location across library groups.
		/// </summary>
		private int CountLibFiles(NFolder location)
		{
			int result = 0;
			foreach(DupeGroup mGrp in Groups)
			{
				if(mGrp.SkipGroup == false && mGrp.LibGroup && mGrp.Locations[0].Files[0].Parent == location) result += mGrp.FileSizes.Count;
			}
			return result;
		}


		/// <summary>
		/// Acts on RemData from the last indicator click. Green: every library group whose library
		/// copy is in that folder loses all other copies and is queued for removal. Red: every
		/// non-skipped group that keeps a copy elsewhere loses its copies in that folder; groups
		/// left with one location are queued for removal, others for update.
		/// </summary>
		private void RemLocation(FileRemoveMode mode)
		{
			FocusTo = SendFocusTo.Locations;
			switch(mode)
			{
				case FileRemoveMode.Delete:
					labStatus.Text = DELF;
					break;
				case FileRemoveMode.Recycle:
					labStatus.Text = RECF;
					break;
				case FileRemoveMode.Move:
					if(Program.MoveFolderOK() == false) return;
					labStatus.Text = MOVF;
					break;
			}
			List<NFileSize> mList = new List<NFileSize>();
			// NFileSize is a value type, so each Add stores the current field values.
			NFileSize mFileSize = new NFileSize();
			int gc = Groups.Count;
			if(RemData.Indic == Indicator.Green)
			{
				for(int i = 0; i < gc; i++)
				{
					if(Groups[i].SkipGroup == false && Groups[i].LibGroup && Groups[i].Locations[0].Files[0].Parent == RemData.Location)
					{
						int lc = Groups[i].Locations.Count;
						int fc = Groups[i].FileSizes.Count;
						for(int j = 1; j < lc; j++)
						{
							for(int k = 0; k < fc; k++)
							{
								mFileSize.File = Groups[i].Locations[j].Files[k];
								mFileSize.Size = Groups[i].FileSizes[k];
								mList.Add(mFileSize);
							}
						}
						GroupsToRemove.Add(i);
					}
				}
			}
			else if(RemData.Indic == Indicator.Red)
			{
				for(int i = 0; i < gc; i++)
				{
					if(Groups[i].SkipGroup == false && CanRemLoc(RemData.Location, Groups[i]))
					{
						int lc = Groups[i].Locations.Count;
						int fc = Groups[i].FileSizes.Count;
						for(int j = 0; j < lc; j++)
						{
							if(Groups[i].Locations[j].Files[0].Parent == RemData.Location)
							{
								for(int k = 0; k < fc; k++)
								{
									mFileSize.File = Groups[i].Locations[j].Files[k];
									mFileSize.Size = Groups[i].FileSizes[k];
									mList.Add(mFileSize);
								}
								// j-- and lc-- keep the loop aligned after removing a location.
								Groups[i].Locations.RemoveAt(j--);
								lc--;
							}
						}
						if(lc > 1) GroupsToUpdate.Add(i);
						else GroupsToRemove.Add(i);
					}
				}
			}
			RemStart(mList, mode);
		}


		/// <summary>
		/// A click on indicator column 1 of a non-gray row opens menuIndic with texts built from
		/// its RemoveData: green rows offer removing copies outside the library folder, red rows
		/// removing copies in this folder, counted against the folder's total files.
		/// </summary>
		private void gridLocations_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if(e.ColumnIndex == 1)
			{
				object mObject = gridLocations.Rows[e.RowIndex].Tag;
				if(mObject != null)
				{
					RemData = mObject as RemoveData;
					if(RemData.Indic != Indicator.Gray)
					{
						string countText;
						string Loc = RemData.Location.Path + NL;
						const string Suff = ", for every group containing this location";
						if(RemData.Indic == Indicator.Green)
						{
							countText = " (" + RemData.FilesToRemCount.ToString() + " files)";
							btnDelFromLoc.Text = "Delete duplicates in the other locations" + countText;
							btnMoveFromLoc.Text = "Move duplicates from the other locations" + countText;
							btnDelFromLoc.ToolTipText = "Duplicates outside " + Loc + "will be deleted" + Suff;
							btnMoveFromLoc.ToolTipText = "Duplicates outside " + Loc + "will be moved" + Suff;
						}
						else
						{
							countText = " (" + RemData.FilesToRemCount.ToString() + " of " + RemData.Location.FileCount.ToString() + " files)";
							btnDelFromLoc.Text = "Delete duplicates in this location" + countText;
							btnMoveFromLoc.Text = "Move duplicates from this location" + countText;
							btnDelFromLoc.ToolTipText = "Duplicates in " + Loc + "will be deleted" + Suff;
							btnMoveFromLoc.ToolTipText = "Duplicates in " + Loc + "will be moved" + Suff;
						}
						// IndicMenuYPos comes from gridLocations_MouseDown, which runs before this
						// click; the menu opens a row height plus 2 pixels below the clicked row's
						// top.
						menuIndic.Show(gridLocations.PointToScreen(new Point(2, IndicMenuYPos + gridLocations.Rows[0].Height + 2)));
					}
				}
			}
		}


		private void btnDelFromLoc_Click(object sender, EventArgs e)
		{
			RemLocation(Program.Set.UseRecycleBin ? FileRemoveMode.Recycle : FileRemoveMode.Delete);
		}


		private void btnMoveFromLoc_Click(object sender, EventArgs e)
		{
			RemLocation(FileRemoveMode.Move);
		}


		/// <summary>
		/// Fills the files grid with location l of the single selected group, storing each full
		/// path in the row Tag, and restores selection from SelectedFiles; exactly one group row
		/// must be selected. With one file selected the preview loads at once, otherwise timerIm
		/// clears it later.
		/// </summary>
		private void UpdateFiles(int l)
		{
			gridFiles.SelectionChanged -= gridFiles_SelectionChanged;
			gridFiles.SuspendLayout();
			gridFiles.Rows.Clear();
			DupeGroup mGroup = Groups[gridGroups.SelectedRows[0].Index];
			List<NFile> mFiles = mGroup.Locations[l].Files;
			int n;
			foreach(NFile mFile in mFiles)
			{
				gridFiles.Rows.Add(mFile.Name);
				gridFiles.Rows[gridFiles.Rows.Count - 1].Tag = mFile.Path;
			}
			n = mGroup.SelectedFiles.Count;
			// Rows exist before selection is applied, so row i matches SelectedFiles[i]; the
			// detached handler keeps this from writing back.
			for(int i = 0; i < n; i++)
			{
				gridFiles.Rows[i].Selected = mGroup.SelectedFiles[i];
			}
			gridFiles.ResumeLayout();
			gridFiles.SelectionChanged += gridFiles_SelectionChanged;
			gridFiles.Update();
			n = gridFiles.SelectedRows.Count;
			if(n == 1) ShowIm(gridFiles.SelectedRows[0].Tag.ToString());
			else timerIm.Enabled = true;
			if(n > 0) gridFiles.FirstDisplayedScrollingRowIndex = gridFiles.SelectedRows[0].Index;
		}


		/// <summary>
		/// Both remove labels hide for a single selected skipped group. Otherwise the
		/// selected-locations label shows when any location is selected, and the
		/// unselected-locations label when at least one is left unselected.
		/// </summary>
		private void CheckRem()
		{
			if(gridGroups.SelectedRows.Count == 1 && Groups[gridGroups.SelectedRows[0].Index].SkipGroup)
			{
				labRemSel.Visible = labRemUnsel.Visible = false;
			}
			else
			{
				if(gridLocations.SelectedRows.Count == 0)
				{
					labRemSel.Visible = false;
					labRemUnsel.Visible = (gridLocations.Rows.Count > 0);
				}
				else
				{
					labRemSel.Visible = true;
					labRemUnsel.Visible = (gridLocations.SelectedRows.Count < gridLocations.Rows.Count);
				}
			}
		}


		/// <summary>
		/// Copies each row's selection into XPaths[i], relying on row i standing for XPaths[i].
		/// </summary>
		private void gridPaths_SelectionChanged(object sender, EventArgs e)
		{
			int count = XPaths.Count;
			for(int i = 0; i < count; i++)
			{
				XPaths[i].Selected = gridPaths.Rows[i].Selected;
			}
		}


		/// <summary>
		/// Copies row selection into Groups and remembers the first selected row. With one group
		/// selected the locations grid is rebuilt, with indicators when enabled: a skipped group
		/// lists gray rows with nothing removable; a library group gets a green first row for its
		/// library folder; other locations are red when their copies can go from every group, else
		/// gray with the CountDuplicates total. Location and file selection are then restored.
		/// Other selection counts empty the side grids. Code calls this with null arguments to
		/// refresh.
		/// </summary>
		private void gridGroups_SelectionChanged(object sender, EventArgs e)
		{
			int gc = gridGroups.Rows.Count;
			int sgc = gridGroups.SelectedRows.Count;
			for(int i = 0; i < gc; i++)
			{
				Groups[i].Selected = gridGroups.Rows[i].Selected;
			}
			if(sgc > 0) LastSelectedGroup = gridGroups.SelectedRows[0].Index;
			if(sgc == 1)
			{
				gridLocations.SelectionChanged -= gridLocations_SelectionChanged;
				gridLocations.SuspendLayout();
				gridLocations.Rows.Clear();
				DupeGroup mGrp = Groups[gridGroups.SelectedRows[0].Index];
				int mFilesToRemove;
				NFolder mLoc;
				int lc = mGrp.Locations.Count;
				if(Program.Set.ShowIndicators)
				{
					if(mGrp.SkipGroup)
					{
						for(int i = 0; i < lc; i++)
						{
							mLoc = mGrp.Locations[i].Files[0].Parent;
							AddLocation(mLoc.FileCount, 0, new RemoveData(Indicator.Gray, mLoc, 0));
						}
					}
					else
					{
						int starti;
						if(mGrp.LibGroup)
						{
							mLoc = mGrp.Locations[0].Files[0].Parent;
							mFilesToRemove = CountNonLibFilesToRemove(mLoc);
							AddLocation(CountLibFiles(mLoc), mFilesToRemove, new RemoveData(Indicator.Green, mLoc, mFilesToRemove));
							starti = 1;
						}
						else starti = 0;
						for(int i = starti; i < lc; i++)
						{
							mLoc = mGrp.Locations[i].Files[0].Parent;
							if(CanRemoveLocation(mLoc))
							{
								mFilesToRemove = CountFilesToRemove(mLoc);
								AddLocation(mLoc.FileCount, mFilesToRemove, new RemoveData(Indicator.Red, mLoc, mFilesToRemove));
							}
							else
							{
								mFilesToRemove = CountDuplicates(mLoc);
								AddLocation(mLoc.FileCount, mFilesToRemove, new RemoveData(Indicator.Gray, mLoc, mFilesToRemove));
							}
						}
					}
				}
				else
				{
					for(int i = 0; i < lc; i++)
					{
						gridLocations.Rows.Add(null, null, mGrp.Locations[i].Files[0].Parent.Path);
					}
				}
				for(int i = 0; i < lc; i++)
				{
					gridLocations.Rows[i].Selected = mGrp.Locations[i].Selected;
				}
				gridLocations.ResumeLayout();
				gridLocations.SelectionChanged += gridLocations_SelectionChanged;
				gridLocations.Update();
				// With no location selected the files of location 0 are shown, otherwise those of
				// the first selected row.
				if(gridLocations.SelectedRows.Count == 0)
				{
					UpdateFiles(0);
				}
				else
				{
					gridLocations.FirstDisplayedScrollingRowIndex = gridLocations.SelectedRows[0].Index;
					UpdateFiles(gridLocations.SelectedRows[0].Index);
				}
				CheckRem();// after updatefiles
			}
			else ClearPaths();
		}


		/// <summary>
		/// Copies location selection into the single selected group; the files grid changes only
		/// when exactly one location is selected and keeps its content for several.
		/// </summary>
		private void gridLocations_SelectionChanged(object sender, EventArgs e)
		{
			if(gridGroups.SelectedRows.Count == 1)
			{
				int lc = gridLocations.Rows.Count;
				int gs = gridGroups.SelectedRows[0].Index;
				for(int i = 0; i < lc; i++)
				{
					Groups[gs].Locations[i].Selected = gridLocations.Rows[i].Selected;
				}
				if(gridLocations.SelectedRows.Count == 1)
				{
					gridLocations.Update();
					UpdateFiles(gridLocations.SelectedRows[0].Index);
				}
			}
			CheckRem();
		}


		/// <summary>
		/// Copies file selection into SelectedFiles of the single selected group and previews the
		/// file when exactly one is selected.
		/// </summary>
		private void gridFiles_SelectionChanged(object sender, EventArgs e)
		{
			if(gridGroups.SelectedRows.Count == 1)
			{
				int rc = gridFiles.Rows.Count;
				int gs = gridGroups.SelectedRows[0].Index;
				for(int i = 0; i < rc; i++)
				{
					Groups[gs].SelectedFiles[i] = gridFiles.Rows[i].Selected;
				}
				if(gridFiles.SelectedRows.Count == 1) ShowIm(gridFiles.SelectedRows[0].Tag.ToString());
				else timerIm.Enabled = true;
			}
		}


		/// <summary>
		/// A right click on an unselected row makes it the only selection before the context menu
		/// opens, while a right click on a selected row keeps the multi-selection; the other grids
		/// below do the same.
		/// </summary>
		private void gridPaths_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right && gridPaths.Rows[e.RowIndex].Selected == false)
			{
				gridPaths.ClearSelection();
				gridPaths.Rows[e.RowIndex].Selected = true;
			}
		}


		private void gridGroups_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right && gridGroups.Rows[e.RowIndex].Selected == false)
			{
				gridGroups.ClearSelection();
				gridGroups.Rows[e.RowIndex].Selected = true;
			}
		}


		private void gridFiles_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right && gridFiles.Rows[e.RowIndex].Selected == false)
			{
				gridFiles.ClearSelection();
				gridFiles.Rows[e.RowIndex].Selected = true;
			}
		}
		
		
		private void gridLocations_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right && gridLocations.Rows[e.RowIndex].Selected == false)
			{
				gridLocations.ClearSelection();
				gridLocations.Rows[e.RowIndex].Selected = true;
			}
		}


		/// <summary>
		/// Column 0's toggle image has two halves: left of the midpoint a library path loses its
		/// library flag and a normal path toggles subfolders; right of it a library path toggles
		/// subfolders and a normal path becomes a library. E.g. with a 32-pixel column, LeftClickX
		/// up to 16 is the left half.
		/// </summary>
		private void gridPaths_ColumnClick(object sender, DataGridColumnClickEventArgs e)
		{
			int i = e.HitTestInfo.RowIndex;
			if(e.HitTestInfo.ColumnIndex == 0)
			{
				BeginUp();
				if(gridPaths.LeftClickX < gridPaths.Columns[0].Width / 2 + 1)
				{
					if(XPaths[i].Lib) XPaths[i].Lib = false;
					else XPaths[i].Sub = !XPaths[i].Sub;
				}
				else
				{
					if(XPaths[i].Lib) XPaths[i].Sub = !XPaths[i].Sub;
					else XPaths[i].Lib = true;
				}
				EndUp(true, true);
				UpStatus();
			}
		}


		/// <summary>
		/// A left click on empty grid space clears the selection; the header panel handlers below
		/// do the same for their grids.
		/// </summary>
		private void gridGroups_MouseDown(object sender, MouseEventArgs e)
		{
			if(gridGroups.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.None)
			{
				if(e.Button == MouseButtons.Left)
				{
					gridGroups.ClearSelection();
				}
			}
		}


		private void gridFiles_MouseDown(object sender, MouseEventArgs e)
		{
			if(gridFiles.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.None)
			{
				if(e.Button == MouseButtons.Left)
				{
					gridFiles.ClearSelection();
				}
			}
		}


		private void gridLocations_MouseDown(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo mHit = gridLocations.HitTest(e.X, e.Y);
			DataGridViewHitTestType mType = mHit.Type;
			if(mType == DataGridViewHitTestType.None)
			{
				if(e.Button == MouseButtons.Left)
				{
					gridLocations.ClearSelection();
				}
			}
			else if(mType == DataGridViewHitTestType.Cell)
			{
				// Remembers the clicked row's top for placing menuIndic in
				// gridLocations_CellClick.
				IndicMenuYPos = mHit.RowY;
			}
		}


		private void panP_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left) gridPaths.ClearSelection();
		}


		private void panG_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left) gridGroups.ClearSelection();
		}


		private void panFi_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left) gridFiles.ClearSelection();
		}


		private void panL_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left) gridLocations.ClearSelection();
		}


		private void cboxExt_DropDown(object sender, EventArgs e)
		{
			cboxExt.ForeColor = Color.Black;
		}


		/// <summary>
		/// The manage entry is not saved, so the previously chosen text stays stored.
		/// </summary>
		private void cboxExt_DropDownClosed(object sender, EventArgs e)
		{
			if(cboxExt.Text != "*manage lists" && cboxExt.Text != Program.Set.LastExtText)
			{
				Program.Set.LastExtText = cboxExt.Text;
				UpStatus();
			}
		}


		private void cboxExt_SelectedIndexChanged(object sender, EventArgs e)
		{
			cboxExt.ForeColor = Color.Black;
			// The last item is "*manage lists", added last by UpdateBox; its dialog opens later
			// from timerExt_Tick.
			if(cboxExt.SelectedIndex == (cboxExt.Items.Count - 1)) timerExt.Enabled = true;
		}


		private void cboxExt_TextChanged(object sender, EventArgs e)
		{
			// Typed text is stored as typed, except the manage entry, and the scan button is
			// rechecked.
			if(cboxExt.Text != "*manage lists") Program.Set.LastExtText = cboxExt.Text;
			UpStatus();
		}


		/// <summary>
		/// True when some path is neither excluded nor a library; a scan needs one.
		/// </summary>
		private bool GotNormalPaths()
		{
			for(int i = 0, count = XPaths.Count; i < count; i++)
			{
				if(XPaths[i].Exc == false && XPaths[i].Lib == false) return true;
			}
			return false;
		}


		/// <summary>
		/// Acts only while no scan or removal runs. btnGroups is enabled while the paths view is in
		/// front (btnPaths_Click and GroupsUp switch it), so scanning is allowed from that view, or
		/// from an empty results view, with valid extension text and at least one normal path. In
		/// the paths view the status names the first unmet requirement.
		/// </summary>
		private void UpStatus()
		{
			if(backgw.IsBusy == false && (FRem == null || FRem.Working == false))
			{
				btnScan.Enabled = (btnGroups.Enabled || gridGroups.Rows.Count == 0) && TextOK() && XPaths.Count > 0 && GotNormalPaths();
				if(btnGroups.Enabled)
				{
					if(TextOK() == false) labStatus.Text = "Type file extensions like .mp3.jpg.exe";
					else if(XPaths.Count == 0) labStatus.Text = "Add paths to search identical files in..";
					else if(GotNormalPaths() == false) labStatus.Text = "At least one path must not be set as library..";
					else labStatus.Text = "Start the search, or add paths..";
				}
			}
		}


		/// <summary>
		/// Text with a dot is an extension list: it fails if it holds a character invalid in file
		/// names or only dots and spaces, e.g. ". ." fails and ".mp3.jpg" passes. Text without a
		/// dot is a list name and passes only when Program.Set.GetLastList() finds a list. The
		/// combo box text turns red on failure and black otherwise.
		/// </summary>
		private bool TextOK()
		{
			string mText = cboxExt.Text.Trim();
			if(mText.Contains("."))
			{
				foreach(char mChar in Path.GetInvalidFileNameChars())
				{
					if(mText.Contains(mChar.ToString()))
					{
						cboxExt.ForeColor = Program.DarkerRed;
						return false;
					}
				}
				if(string.IsNullOrEmpty(mText.Replace(" ", string.Empty).Replace(".", string.Empty)))
				{
					cboxExt.ForeColor = Program.DarkerRed;
					return false;
				}
			}
			else if(Program.Set.GetLastList() == null)
			{
				cboxExt.ForeColor = Program.DarkerRed;
				return false;
			}
			cboxExt.ForeColor = Color.Black;
			return true;
		}


		/// <summary>
		/// Zeroes the elapsed time and starts timerElapsed; the scan and removal completion
		/// handlers stop it.
		/// </summary>
		private void ResetTime()
		{
			TimeElapsed = new TimeSpan(0, 0, 0);
			btnTime.Text = "00:00";
			timerElapsed.Enabled = true;
		}


		/// <summary>
		/// Rebuilds the recent-paths menus from Program.Set.LastPaths; the LastPath entries are
		/// themselves menu items, green with library images or near-black with normal ones, reusing
		/// the tree's state images. Over 20 paths, those splitting into more than two parts go to
		/// an overflow menu behind a "..." item. The menu ends with a separator and "Add all
		/// paths", which menuLast_ItemClicked counts on. With no saved paths the menus keep their
		/// old items.
		/// </summary>
		private void LoadLastPaths()
		{
			List<LastPath> mLastPaths = Program.Set.LastPaths;
			int mCount = mLastPaths.Count;
			int moreCount = 0;
			ToolStripMenuItem mMore;
			if(mCount > 0)
			{
				menuLast.SuspendLayout();
				menuLast2.SuspendLayout();
				menuLast.Items.Clear();
				menuLast2.Items.Clear();
				for(int i = 0; i < mCount; i++)
				{
					if(mLastPaths[i].IsLib)
					{
						mLastPaths[i].ForeColor = Color.Green;
						if(mLastPaths[i].Sub) mLastPaths[i].Image = Properties.Resources.ch_4;
						else mLastPaths[i].Image = Properties.Resources.ch_5;
					}
					else
					{
						mLastPaths[i].ForeColor = Color.FromArgb(40, 40, 50);
						if(mLastPaths[i].Sub) mLastPaths[i].Image = Properties.Resources.ch_1;
						else mLastPaths[i].Image = Properties.Resources.ch_2;
					}
					mLastPaths[i].ImageScaling = ToolStripItemImageScaling.SizeToFit;
					// E.g. with over 20 paths, C:\Music splits into 2 parts and stays in the main
					// menu, while C:\Music\Rock splits into 3 and moves to the overflow.
					if(mCount > 20 && mLastPaths[i].Path.Split(Path.DirectorySeparatorChar).Length > 2)
					{
						menuLast2.Items.Add(mLastPaths[i]);
						moreCount++;
					}
					else menuLast.Items.Add(mLastPaths[i]);
				}
				if(moreCount > 0)
				{
					mMore = new ToolStripMenuItem("...");
					mMore.DropDown = menuLast2;
					menuLast.Items.Add(mMore);
				}
				menuLast.Items.Add(new ToolStripSeparator());
				menuLast.Items.Add(new ToolStripMenuItem("Add all paths"));
				menuLast.ResumeLayout();
				menuLast2.ResumeLayout();
			}
		}


		/// <summary>
		/// Reloads the menus once after PreparePaths flagged a change.
		/// </summary>
		private void UpdateLastPaths()
		{
			if(CanUpdateLastPaths)
			{
				CanUpdateLastPaths = false;
				LoadLastPaths();
			}
		}


		/// <summary>
		/// The tail of menuLast is a separator and "Add all paths", preceded by "..." when the
		/// overflow has items, so path items are all but the last 2 or 3. E.g. 5 paths without
		/// overflow give 7 items: index 6 adds all 5, index 5 does nothing. Added paths keep their
		/// saved subfolder and library flags, overwriting Sub on listed paths.
		/// </summary>
		private void menuLast_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if(e.ClickedItem != null)
			{
				BeginUp();
				int otherItems, moreCount;
				int mCount = menuLast.Items.Count;
				moreCount = menuLast2.Items.Count;
				int idx = menuLast.Items.IndexOf(e.ClickedItem);
				LastPath mLP;
				if(idx == (mCount - 1)) // add all paths button
				{
					if(moreCount > 0) mCount -= 3;  // skip "..." button too
					else mCount -= 2;  // separator + add all paths
					for(int i = 0; i < mCount; i++)
					{
						mLP = menuLast.Items[i] as LastPath;
						AddPath(mLP.Path, mLP.Sub, true, mLP.IsLib);
					}
					for(int i = 0; i < moreCount; i++)
					{
						mLP = menuLast2.Items[i] as LastPath;
						AddPath(mLP.Path, mLP.Sub, true, mLP.IsLib);
					}
				}
				else
				{
					if(moreCount > 0) otherItems = 3;
					else otherItems = 2;
					if(idx < (mCount - otherItems))
					{
						mLP = e.ClickedItem as LastPath;
						AddPath(mLP.Path, mLP.Sub, true, mLP.IsLib);
					}
				}
				EndUp(true, true);
			}
		}


		private void menuLast2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if(e.ClickedItem != null)
			{
				BeginUp();
				LastPath mLP = e.ClickedItem as LastPath;
				AddPath(mLP.Path, mLP.Sub, true, mLP.IsLib);
				EndUp(true, true);
			}
		}


		/// <summary>
		/// Sets include-subfolders on every selected path; btnUnCheck_Click clears it.
		/// </summary>
		private void btnCheck_Click(object sender, EventArgs e)
		{
			BeginUp();
			for(int i = 0, count = XPaths.Count; i < count; i++)
			{
				if(XPaths[i].Selected) XPaths[i].Sub = true;
			}
			EndUp(true, true);
		}


		private void btnUnCheck_Click(object sender, EventArgs e)
		{
			BeginUp();
			for(int i = 0, count = XPaths.Count; i < count; i++)
			{
				if(XPaths[i].Selected) XPaths[i].Sub = false;
			}
			EndUp(true, true);
		}


		/// <summary>
		/// Adds each selected tree folder with subfolders; btnAddAsLib_Click does the same as
		/// libraries.
		/// </summary>
		private void btnAddPath_Click(object sender, EventArgs e)
		{
			BeginUp();
			foreach(TreeNode tn in treeX.SelectedNodes)
			{
				AddPath(treeX.NodePath(tn), true, false, false);
			}
			EndUp(true, true);
		}


		private void btnAddSub_Click(object sender, EventArgs e)
		{
			AddSubFolders();
		}


		private void btnAddAsLib_Click(object sender, EventArgs e)
		{
			BeginUp();
			foreach(TreeNode tn in treeX.SelectedNodes)
			{
				AddPath(treeX.NodePath(tn), true, false, true);
			}
			EndUp(true, true);
		}


		/// <summary>
		/// Removes selected paths, stepping the index back after each RemoveAt, then rebuilds the
		/// recent-paths menu if a scan changed it.
		/// </summary>
		private void btnRemPath_Click(object sender, EventArgs e)
		{
			BeginUp();

			for(int i = 0, count = XPaths.Count; i < count; i++)
			{
				if(XPaths[i].Selected)
				{
					XPaths.RemoveAt(i--);
					count--;
				}
			}
			UpdateLastPaths();
			EndUp(true, true);
		}


		private void btnLibrary_Click(object sender, EventArgs e)
		{
			BeginUp();
			// menuPaths_Opening sets this text from the selection: more than half (integer
			// division) libraries shows "Set as normal". E.g. 3 selected with 2 libraries shows
			// "Set as normal", and the click clears Lib on all three.
			bool setLib = btnLibrary.Text.EndsWith("library");
			foreach(DataGridViewRow mRow in gridPaths.SelectedRows)
			{
				XPaths[mRow.Index].Lib = setLib;
			}
			EndUp(true, true);
		}


		private void btnOpen_Click(object sender, EventArgs e)
		{
			foreach(TreeNode tn in treeX.SelectedNodes)
			{
				Run.OpenPath(treeX.NodePath(tn), true);
			}
		}


		private void btnOpenPaths_Click(object sender, EventArgs e)
		{
			foreach(DataGridViewRow mRow in gridPaths.SelectedRows)
			{
				Run.OpenPath(mRow.Cells[1].Value.ToString(), true);
			}
		}


		/// <summary>
		/// Shows the paths view; btnGroups becomes the way back to the results.
		/// </summary>
		private void btnPaths_Click(object sender, EventArgs e)
		{
			splitPaths.BringToFront();
			btnPaths.Enabled = btnRemDuplicates.Enabled = false;
			btnGroups.Enabled = true;
			UpStatus();
		}


		private void btnGroups_Click(object sender, EventArgs e)
		{
			GroupsUp();
			UpStatus();
		}


		/// <summary>
		/// Shows the results view; the remove button is enabled only when the groups pane is not
		/// locked by a removal and has rows.
		/// </summary>
		private void GroupsUp()
		{
			btnGroups.Enabled = false;
			splitGroups.BringToFront();
			btnPaths.Enabled = true;
			if(splitGroups.Enabled && gridGroups.Rows.Count > 0) btnRemDuplicates.Enabled = true;
		}


		private void menuPaths_Opening(object sender, CancelEventArgs e)
		{
			btnPastePath.Enabled = (Clipboard.ContainsText() || Clipboard.ContainsFileDropList());
			int c = gridPaths.SelectedRows.Count;
			if(c > 0)
			{
				int nl = 0;
				foreach(DataGridViewRow mRow in gridPaths.SelectedRows)
				{
					if(XPaths[mRow.Index].Lib) nl++;
				}
				if(nl > (c / 2)) btnLibrary.Text = "Set as normal";
				else btnLibrary.Text = "Set as library";
			}
			else btnLibrary.Text = "Set as library";
		}


		private void menuGroups_Opening(object sender, CancelEventArgs e)
		{
			// With one group selected, removing selected locations needs one selected and removing
			// unselected ones needs one left unselected; with several groups both are allowed.
			// Removing library or non-library groups is offered only when both kinds exist.
			btnRemLibGroups.Enabled = btnRemNonLibGroups.Enabled = false;
			int n;
			int sc = gridGroups.SelectedRows.Count;
			switch(sc)
			{
				case 0:
					btnMoveSelected.Enabled = btnDelSelected.Enabled = false;
					btnMoveUnselected.Enabled = btnDelUnselected.Enabled = false;
					break;
				case 1:
					n = gridLocations.SelectedRows.Count;
					btnMoveSelected.Enabled = btnDelSelected.Enabled = (n > 0);
					btnMoveUnselected.Enabled = btnDelUnselected.Enabled = (n < gridLocations.Rows.Count);
					break;
				default:
					btnMoveSelected.Enabled = btnDelSelected.Enabled = true;
					btnMoveUnselected.Enabled = btnDelUnselected.Enabled = true;
					break;
			}
			bool gotLib = false;
			bool gotNonLib = false;
			foreach(DupeGroup mGrp in Groups)
			{
				if(mGrp.LibGroup) gotLib = true;
				else gotNonLib = true;
				if(gotLib && gotNonLib)
				{
					btnRemLibGroups.Enabled = btnRemNonLibGroups.Enabled = true;
					break;
				}
			}
		}


		private void menuFiles_Opening(object sender, CancelEventArgs e)
		{
			// File removal is offered only with files and locations selected, and not for a single
			// skipped group.
			if(gridGroups.SelectedRows.Count == 1 && Groups[gridGroups.SelectedRows[0].Index].SkipGroup)
			{
				btnDelSome.Enabled = btnMoveSome.Enabled = false;
			}
			else btnDelSome.Enabled = btnMoveSome.Enabled = (gridFiles.SelectedRows.Count > 0 && gridLocations.SelectedRows.Count > 0);
		}


		private void menuLocations_Opening(object sender, CancelEventArgs e)
		{
			if(gridGroups.SelectedRows.Count == 1 && Groups[gridGroups.SelectedRows[0].Index].SkipGroup)
			{
				btnMoveSel.Enabled = btnDelSel.Enabled = btnMoveUnsel.Enabled = btnDelUnsel.Enabled = false;
			}
			else if(gridLocations.SelectedRows.Count == 0)
			{
				btnMoveSel.Enabled = btnDelSel.Enabled = false;
				btnMoveUnsel.Enabled = btnDelUnsel.Enabled = (gridLocations.Rows.Count > 0);
			}
			else
			{
				btnMoveSel.Enabled = btnDelSel.Enabled = true;
				btnMoveUnsel.Enabled = btnDelUnsel.Enabled = (gridLocations.SelectedRows.Count < gridLocations.Rows.Count);
			}
		}


		/// <summary>
		/// Clipboard folders are added directly. Clipboard text is trimmed of dots, spaces and
		/// separators at both ends, forward slashes become the platform separator, and it is
		/// accepted only when its second character is the volume separator or it begins with two
		/// separators, and it names a valid, existing folder; e.g. on Windows "C:/Music/" becomes
		/// C:\Music, and a bare C: gets a trailing separator.
		/// </summary>
		private void btnPastePath_Click(object sender, EventArgs e)
		{
			BeginUp();
			if(Clipboard.ContainsFileDropList())
			{
				foreach(string mPath in Clipboard.GetFileDropList())
				{
					if(Paths.IsPathFolder(mPath)) AddPath(mPath, true, false, false);
				}
			}
			else if(Clipboard.ContainsText())
			{
				string path = Clipboard.GetText().Trim(new char[] {'.', ' ', Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar});
				path = path.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
				if(path.Length > 1 && (path[1] == Path.VolumeSeparatorChar || path.StartsWith(DS + DS)))
				{
					if(path.Length == 2) path += DS;
					if(Paths.IsPathValid(path) && Directory.Exists(path)) AddPath(path, true, false, false);
				}
			}
			EndUp(true, true);
		}


		/// <summary>
		/// Option checkboxes and size boxes write straight to Program.Set, which StartScan hands to
		/// each new Scanner.
		/// </summary>
		private void checkSkipSystem_CheckedChanged(object sender, EventArgs e)
		{
			Program.Set.SkipSystem = checkSkipSystem.Checked;
		}


		private void checkMatchExt_CheckedChanged(object sender, EventArgs e)
		{
			Program.Set.MatchExt = checkMatchExt.Checked;
		}


		private void checkMinSize_CheckedChanged(object sender, EventArgs e)
		{
			Program.Set.UseMinFileSize = checkMinSize.Checked;
		}


		private void checkMaxSize_CheckedChanged(object sender, EventArgs e)
		{
			Program.Set.UseMaxFileSize = checkMaxSize.Checked;
		}


		private void nudMinSize_ValueChanged(object sender, EventArgs e)
		{
			// Convert.ToInt64 rounds any decimal fraction to a whole number.
			Program.Set.MinFileSize = Convert.ToInt64(nudMinSize.Value);
		}


		private void nudMaxSize_ValueChanged(object sender, EventArgs e)
		{
			Program.Set.MaxFileSize = Convert.ToInt64(nudMaxSize.Value);
		}


		/// <summary>
		/// Clickable labels switch between MouseEnterColor and MouseLeaveColor on hover.
		/// </summary>
		private void labFolders_MouseEnter(object sender, EventArgs e)
		{
			labFolders.ForeColor = MouseEnterColor;
		}


		private void labFolders_MouseLeave(object sender, EventArgs e)
		{
			labFolders.ForeColor = MouseLeaveColor;
		}


		private void labFolders_Click(object sender, EventArgs e)
		{
			// Opens the tree settings menu just below the label, one pixel left of the panel edge.
			menuTreeSet.Show(panF.PointToScreen(new Point(-1, labFolders.Bounds.Bottom)));
		}


		private void labUser_MouseEnter(object sender, EventArgs e)
		{
			labUser.ForeColor = MouseEnterColor;
		}


	  #region Standard Code

		#region Dispose

		/// <summary>
		/// Releases the designer components, then the form's own resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Methods

		#region Event

		private void labUser_MouseLeave(object sender, EventArgs e) {
			labUser.ForeColor = MouseLeaveColor;
		}

		/// <summary>
		/// Expands the tree along the user profile folder up to three levels below the roots,
		/// choosing at each level the nodes whose path is a prefix of the profile path under
		/// Program.Case; an already expanded second-level node is scrolled into view. Any
		/// exception, such as from an unset USERPROFILE variable, is swallowed and focus still goes
		/// to the tree.
		/// </summary>
		private void labUser_Click(object sender, EventArgs e) {
			TreeNode node, node2, node3;
			String path = Environment.GetEnvironmentVariable("USERPROFILE");
			try {
				for(int i = 0, c = treeX.Nodes.Count; i < c; i++) {
					node = treeX.Nodes[i];
					if(path.StartsWith(treeX.NodePath(node), Program.Case)) {
						if(!node.IsExpanded) node.Expand();
						for(int i2 = 0, c2 = node.Nodes.Count; i2 < c2; i2++) {
							node2 = node.Nodes[i2];
							if(path.StartsWith(treeX.NodePath(node2), Program.Case)) {
								if(node2.IsExpanded) node2.EnsureVisible(); else node2.Expand();
								for(int i3 = 0, c3 = node2.Nodes.Count; i3 < c3; i3++) {
									node3 = node2.Nodes[i3];
									if(path.StartsWith(treeX.NodePath(node3), Program.Case))
										if(!node3.IsExpanded) node3.Expand();
								}
							}
						}
					}
				}
			} catch {
				// ignored
			}
			treeX.Focus();
		}

		private void labBrowse_MouseEnter(object sender, EventArgs e) {
			labBrowse.ForeColor = MouseEnterColor;
		}

		private void labBrowse_MouseLeave(object sender, EventArgs e) {
			labBrowse.ForeColor = MouseLeaveColor;
		}

		/// <summary>
		/// Starts the folder dialog at the first selected tree folder; a chosen folder is added
		/// with subfolders.
		/// </summary>
		private void labBrowse_Click(object sender, EventArgs e) {
			if(treeX.SelectedNodes.Count > 0)
				folderDialog.SelectedPath = treeX.NodePath(treeX.SelectedNodes[0]);
			if(folderDialog.ShowDialog() != DialogResult.OK) return;
			BeginUp();
			try {
				AddPath(folderDialog.SelectedPath, true, false, false);
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			EndUp(true, true);
		}

		private void labPaths_MouseEnter(object sender, EventArgs e) {
			labPaths.ForeColor = MouseEnterColor;
		}

		private void labPaths_MouseLeave(object sender, EventArgs e) {
			labPaths.ForeColor = MouseLeaveColor;
		}

		private void labPaths_Click(object sender, EventArgs e) {
			menuPathSet.Width++;
			menuPathSet.Show(panP.PointToScreen(new Point(-1, labPaths.Height)));
		}

		/// <summary>
		/// On Enter, trailing dots, spaces and separators are cut and forward slashes converted;
		/// only paths whose second character is the volume separator or that begin with two
		/// separators, and that pass Paths.IsPathValid, are added, a bare drive getting a trailing
		/// separator. The added path's row is then selected by exact text, and the box is cleared
		/// only when the folder exists, though the path is added either way.
		/// </summary>
		private void tboxEnterPath_KeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode != Keys.Return) return;
			var path = tboxEnterPath.Text.TrimEnd('.', ' ', Path.DirectorySeparatorChar,
				Path.AltDirectorySeparatorChar);
			path = path.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
			if(path.Length <= 1 || (path[1] != Path.VolumeSeparatorChar &&
			                        !path.StartsWith(DS + DS))) return;
			if(!Paths.IsPathValid(path)) return;
			if(path.Length == 2) path += DS;
			BeginUp();
			AddPath(path, true, false, false);
			EndUp(true, true);
			var c = XPaths.Count;
			for(var i = 0; i < c; i++)
				if(XPaths[i].Path == path) {
					gridPaths.ClearSelection();
					gridPaths.Rows[i].Selected = true;
					break;
				}
			if(Directory.Exists(path)) tboxEnterPath.Clear();
		}

		/// <summary>
		/// Shows or hides the typed-path box and focuses it when shown.
		/// </summary>
		private void btnShowEnterPathBox_Click(object sender, EventArgs e) {
			Program.Set.ShowEnterPathBox = btnShowEnterBox.Checked =
				!btnShowEnterBox.Checked;
			if(tboxEnterPath.Visible = Program.Set.ShowEnterPathBox) tboxEnterPath.Focus();
		}

		/// <summary>
		/// Turning the recent-paths label on reads the saved list unless the constructor already
		/// did.
		/// </summary>
		private void btnLastPaths_Click(object sender, EventArgs e) {
			Program.Set.ShowLastPaths = btnLastPaths.Checked =
				!btnLastPaths.Checked;
			if((labLastPaths.Visible = Program.Set.ShowLastPaths) && CanReadLastPaths) {
				Program.Set.ReadLastPaths();
				LoadLastPaths();
			}
		}

		private void labLastPaths_MouseEnter(object sender, EventArgs e) {
			if(Program.Set.ShowLastPaths) labLastPaths.ForeColor = MouseEnterColor;
		}

		private void labLastPaths_MouseLeave(object sender, EventArgs e) {
			if(Program.Set.ShowLastPaths) labLastPaths.ForeColor = MouseLeaveColor;
		}

		/// <summary>
		/// Opens the menu to the left of the label, lifted by the toolbar height when it is taller
		/// than the paths grid.
		/// </summary>
		private void labLastPaths_Click(object sender, EventArgs e) {
			var y = -1;
			menuLast.Width++;
			if(menuLast.Height > gridPaths.Height) y -= tsMain.Height + 1;
			menuLast.Show(labLastPaths.PointToScreen(new Point((menuLast.Width * -1) - 5, y)));
		}

		private void labClearPaths_MouseEnter(object sender, EventArgs e) {
			labClearPaths.ForeColor = MouseEnterColor;
		}

		private void labClearPaths_MouseLeave(object sender, EventArgs e) {
			labClearPaths.ForeColor = MouseLeaveColor;
		}

		/// <summary>
		/// Removes all paths, then rebuilds the recent-paths menu if a scan changed it.
		/// </summary>
		private void labClearPaths_Click(object sender, EventArgs e) {
			BeginUp();
			XPaths.Clear();
			UpdateLastPaths();
			EndUp(true, true);
		}

		private void labSort_MouseEnter(object sender, EventArgs e) {
			labSort.ForeColor = MouseEnterColor;
		}

		private void labSort_MouseLeave(object sender, EventArgs e) {
			labSort.ForeColor = MouseLeaveColor;
		}

		private void labSort_Click(object sender, EventArgs e) {
			menuSort.Show(panG.PointToScreen(new Point(-1, labSort.Height)));
		}

		private void labFiles_Click(object sender, EventArgs e) {
			menuFileSet.Show(panFi.PointToScreen(new Point(-1, labFiles.Height)));
		}

		private void labFiles_MouseEnter(object sender, EventArgs e) {
			labFiles.ForeColor = MouseEnterColor;
		}

		private void labFiles_MouseLeave(object sender, EventArgs e) {
			labFiles.ForeColor = MouseLeaveColor;
		}

		private void labLocations_Click(object sender, EventArgs e) {
			menuLocationSet.Show(panL.PointToScreen(new Point(-1, labLocations.Height)));
		}

		private void labLocations_MouseEnter(object sender, EventArgs e) {
			labLocations.ForeColor = MouseEnterColor;
		}

		private void labLocations_MouseLeave(object sender, EventArgs e) {
			labLocations.ForeColor = MouseLeaveColor;
		}

		/// <summary>
		/// Turning the preview on shows the single selected file at once; otherwise timerIm clears
		/// it.
		/// </summary>
		private void btnShowIm_Click(object sender, EventArgs e) {
			ShowImPanel = btnShowIm.Checked = Program.Set.ShowIm = !Program.Set.ShowIm;
			if(Program.Set.ShowIm && gridFiles.SelectedRows.Count == 1) {
				ShowIm(gridFiles.SelectedRows[0].Tag.ToString());
			} else timerIm.Enabled = true;
		}

		private void btnShowIndicators_Click(object sender, EventArgs e) {
			// Changes the setting and column visibility only; gridGroups_SelectionChanged reads
			// the setting when it next builds location rows.
			ShowIndicators = btnShowIndicators.Checked = Program.Set.ShowIndicators = !Program.Set.ShowIndicators;
		}

		private void labReSort_MouseEnter(object sender, EventArgs e) {
			labReSort.ForeColor = MouseEnterColor;
		}

		private void labReSort_MouseLeave(object sender, EventArgs e) {
			labReSort.ForeColor = MouseLeaveColor;
		}

		private void labReSort_Click(object sender, EventArgs e) {
			// Resorts with the current settings, without the first-sort extras.
			SortGroups(false);
		}

		private void labRemSel_MouseEnter(object sender, EventArgs e) {
			labRemSel.ForeColor = MouseEnterColor;
		}

		private void labRemSel_MouseLeave(object sender, EventArgs e) {
			labRemSel.ForeColor = MouseLeaveColor;
		}

		private void labRemSel_Click(object sender, EventArgs e) {
			// The labels run the same removals as the location menu, recycling instead of deleting
			// when UseRecycleBin is set.
			RemSel(Program.Set.UseRecycleBin ? FileRemoveMode.Recycle : FileRemoveMode.Delete);
		}

		private void labRemUnsel_MouseEnter(object sender, EventArgs e) {
			labRemUnsel.ForeColor = MouseEnterColor;
		}

		private void labRemUnsel_MouseLeave(object sender, EventArgs e) {
			labRemUnsel.ForeColor = MouseLeaveColor;
		}

		private void labRemUnsel_Click(object sender, EventArgs e) {
			RemUnsel(Program.Set.UseRecycleBin ? FileRemoveMode.Recycle : FileRemoveMode.Delete);
		}

		private void btnEmptyFolders_Click(object sender, EventArgs e) {
			// PreparePaths refreshes Include and Exclude from the current paths before the
			// empty-folder dialog uses them.
			PreparePaths();
			using(var f = new FormEmpty(Include, Exclude)) f.ShowDialog();
		}

		#endregion

		#endregion

	  #endregion
	}
}
