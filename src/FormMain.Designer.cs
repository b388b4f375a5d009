#pragma warning disable 1591

namespace XDF
{
	partial class FormMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
      this.tsSecond = new System.Windows.Forms.ToolStrip();
      this.btnNext = new System.Windows.Forms.ToolStripButton();
      this.btnCancel = new System.Windows.Forms.ToolStripButton();
      this.labStatus = new System.Windows.Forms.ToolStripLabel();
      this.btnStats = new System.Windows.Forms.ToolStripButton();
      this.pbBar = new System.Windows.Forms.ToolStripProgressBar();
      this.btnTime = new System.Windows.Forms.ToolStripDropDownButton();
      this.menuAfter = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnSleep = new System.Windows.Forms.ToolStripMenuItem();
      this.btnHibernate = new System.Windows.Forms.ToolStripMenuItem();
      this.splitPaths = new System.Windows.Forms.SplitContainer();
      this.menuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnAddPath = new System.Windows.Forms.ToolStripMenuItem();
      this.btnAddSub = new System.Windows.Forms.ToolStripMenuItem();
      this.btnAddAsLib = new System.Windows.Forms.ToolStripMenuItem();
      this.sep1 = new System.Windows.Forms.ToolStripSeparator();
      this.btnOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.imlistTree = new System.Windows.Forms.ImageList(this.components);
      this.panFolders = new System.Windows.Forms.Panel();
      this.menuPaths = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnRemPath = new System.Windows.Forms.ToolStripMenuItem();
      this.btnPastePath = new System.Windows.Forms.ToolStripMenuItem();
      this.sep3 = new System.Windows.Forms.ToolStripSeparator();
      this.btnOpenPaths = new System.Windows.Forms.ToolStripMenuItem();
      this.sep4 = new System.Windows.Forms.ToolStripSeparator();
      this.btnLibrary = new System.Windows.Forms.ToolStripMenuItem();
      this.sep2 = new System.Windows.Forms.ToolStripSeparator();
      this.btnCheck = new System.Windows.Forms.ToolStripMenuItem();
      this.btnUnCheck = new System.Windows.Forms.ToolStripMenuItem();
      this.panPaddPaths = new System.Windows.Forms.Panel();
      this.panUnselPaths = new System.Windows.Forms.Panel();
      this.panPaths = new System.Windows.Forms.Panel();
      this.menuLocations = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnDelSel = new System.Windows.Forms.ToolStripMenuItem();
      this.btnDelUnsel = new System.Windows.Forms.ToolStripMenuItem();
      this.sep12 = new System.Windows.Forms.ToolStripSeparator();
      this.btnMoveSel = new System.Windows.Forms.ToolStripMenuItem();
      this.btnMoveUnsel = new System.Windows.Forms.ToolStripMenuItem();
      this.sep13 = new System.Windows.Forms.ToolStripSeparator();
      this.btnOpenLocation = new System.Windows.Forms.ToolStripMenuItem();
      this.sep14 = new System.Windows.Forms.ToolStripSeparator();
      this.btnRemGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.menuLast = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnNoLastPath = new System.Windows.Forms.ToolStripMenuItem();
      this.splitGroups = new System.Windows.Forms.SplitContainer();
      this.gridGroups = new System.Windows.Forms.DataGridView();
      this.colGroups = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.menuGroups = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnDelSelected = new System.Windows.Forms.ToolStripMenuItem();
      this.btnDelUnselected = new System.Windows.Forms.ToolStripMenuItem();
      this.sep5 = new System.Windows.Forms.ToolStripSeparator();
      this.btnMoveSelected = new System.Windows.Forms.ToolStripMenuItem();
      this.btnMoveUnselected = new System.Windows.Forms.ToolStripMenuItem();
      this.sep7 = new System.Windows.Forms.ToolStripSeparator();
      this.btnRemGroups = new System.Windows.Forms.ToolStripMenuItem();
      this.btnRemSelGroups = new System.Windows.Forms.ToolStripMenuItem();
      this.sep18 = new System.Windows.Forms.ToolStripSeparator();
      this.btnRemNonLibGroups = new System.Windows.Forms.ToolStripMenuItem();
      this.btnRemLibGroups = new System.Windows.Forms.ToolStripMenuItem();
      this.panPaddGroups = new System.Windows.Forms.Panel();
      this.panUnselGroups = new System.Windows.Forms.Panel();
      this.panGroups = new System.Windows.Forms.Panel();
      this.splitLocations = new System.Windows.Forms.SplitContainer();
      this.splitFiles = new System.Windows.Forms.SplitContainer();
      this.gridFiles = new System.Windows.Forms.DataGridView();
      this.colFiles = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.menuFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnDelSome = new System.Windows.Forms.ToolStripMenuItem();
      this.btnMoveSome = new System.Windows.Forms.ToolStripMenuItem();
      this.sep10 = new System.Windows.Forms.ToolStripSeparator();
      this.btnOpenFile = new System.Windows.Forms.ToolStripMenuItem();
      this.btnShowFileProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.sep11 = new System.Windows.Forms.ToolStripSeparator();
      this.btnRemTheGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.panPaddFiles = new System.Windows.Forms.Panel();
      this.panUnselFiles = new System.Windows.Forms.Panel();
      this.panFiles = new System.Windows.Forms.Panel();
      this.labImLoading = new System.Windows.Forms.Label();
      this.pboxIm = new System.Windows.Forms.PictureBox();
      this.gridLocations = new System.Windows.Forms.DataGridView();
      this.cFiles = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.cDupes = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.cLoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.panPaddLoc = new System.Windows.Forms.Panel();
      this.panUnselLoc = new System.Windows.Forms.Panel();
      this.panLocations = new System.Windows.Forms.Panel();
      this.tsMain = new System.Windows.Forms.ToolStrip();
      this.btnPaths = new System.Windows.Forms.ToolStripButton();
      this.cboxExt = new System.Windows.Forms.ToolStripComboBox();
      this.btnScan = new System.Windows.Forms.ToolStripSplitButton();
      this.menuSearch = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnEmptyFolders = new System.Windows.Forms.ToolStripMenuItem();
      this.btnScanLib = new System.Windows.Forms.ToolStripMenuItem();
      this.btnScanSize = new System.Windows.Forms.ToolStripMenuItem();
      this.sep = new System.Windows.Forms.ToolStripSeparator();
      this.btnGroups = new System.Windows.Forms.ToolStripButton();
      this.sep0 = new System.Windows.Forms.ToolStripSeparator();
      this.btnRemDuplicates = new System.Windows.Forms.ToolStripButton();
      this.btnInfo = new System.Windows.Forms.ToolStripDropDownButton();
      this.menuAbout = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.btnSet = new System.Windows.Forms.ToolStripMenuItem();
      this.sep16 = new System.Windows.Forms.ToolStripSeparator();
      this.btnAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.backgw = new System.ComponentModel.BackgroundWorker();
      this.timerElapsed = new System.Windows.Forms.Timer(this.components);
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.splitContainer2 = new System.Windows.Forms.SplitContainer();
      this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
      this.tipMain = new System.Windows.Forms.ToolTip(this.components);
      this.menuSort = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnSortSpace = new System.Windows.Forms.ToolStripMenuItem();
      this.btnSortDuplicates = new System.Windows.Forms.ToolStripMenuItem();
      this.btnSortFiles = new System.Windows.Forms.ToolStripMenuItem();
      this.btnSortLocations = new System.Windows.Forms.ToolStripMenuItem();
      this.sep9 = new System.Windows.Forms.ToolStripSeparator();
      this.btnSLG = new System.Windows.Forms.ToolStripMenuItem();
      this.btnAutoSelect = new System.Windows.Forms.ToolStripMenuItem();
      this.sep17 = new System.Windows.Forms.ToolStripSeparator();
      this.btnSelectOneFile = new System.Windows.Forms.ToolStripMenuItem();
      this.btnResetSelections = new System.Windows.Forms.ToolStripMenuItem();
      this.labTop = new System.Windows.Forms.Label();
      this.labBot = new System.Windows.Forms.Label();
      this.timerExt = new System.Windows.Forms.Timer(this.components);
      this.menuLast2 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.timerTip = new System.Windows.Forms.Timer(this.components);
      this.timerIm = new System.Windows.Forms.Timer(this.components);
      this.menuIndic = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnDelFromLoc = new System.Windows.Forms.ToolStripMenuItem();
      this.btnMoveFromLoc = new System.Windows.Forms.ToolStripMenuItem();
      this.timerResize = new System.Windows.Forms.Timer(this.components);
      this.menuPathSet = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnShowEnterBox = new System.Windows.Forms.ToolStripMenuItem();
      this.btnLastPaths = new System.Windows.Forms.ToolStripMenuItem();
      this.menuTreeSet = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnHideSystem = new System.Windows.Forms.ToolStripMenuItem();
      this.btnShowHidden = new System.Windows.Forms.ToolStripMenuItem();
      this.sep20 = new System.Windows.Forms.ToolStripSeparator();
      this.btnGrayOutFolders = new System.Windows.Forms.ToolStripMenuItem();
      this.menuFileSet = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnShowIm = new System.Windows.Forms.ToolStripMenuItem();
      this.menuLocationSet = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnShowIndicators = new System.Windows.Forms.ToolStripMenuItem();
      this.treeX = new PELRIMEX.Com.FolderBrowser();
      this.panF = new PELRIMEX.Com.PanelX();
      this.labFolders = new System.Windows.Forms.Label();
      this.labUser = new System.Windows.Forms.Label();
      this.labBrowse = new System.Windows.Forms.Label();
      this.gridPaths = new PELRIMEX.Com.DataGridViewX();
      this.colSw = new System.Windows.Forms.DataGridViewImageColumn();
      this.colPaths = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.panOpt = new PELRIMEX.Com.PanelX();
      this.checkMinSize = new System.Windows.Forms.CheckBox();
      this.nudMinSize = new System.Windows.Forms.NumericUpDown();
      this.labRig = new System.Windows.Forms.Label();
      this.checkMaxSize = new System.Windows.Forms.CheckBox();
      this.nudMaxSize = new System.Windows.Forms.NumericUpDown();
      this.checkMatchExt = new System.Windows.Forms.CheckBox();
      this.checkSkipSystem = new System.Windows.Forms.CheckBox();
      this.panP = new PELRIMEX.Com.PanelX();
      this.labPaths = new System.Windows.Forms.Label();
      this.tboxEnterPath = new System.Windows.Forms.TextBox();
      this.labPSpace = new System.Windows.Forms.Label();
      this.labLastPaths = new System.Windows.Forms.Label();
      this.labClearPaths = new System.Windows.Forms.Label();
      this.panG = new PELRIMEX.Com.PanelX();
      this.labSort = new System.Windows.Forms.Label();
      this.labReSort = new System.Windows.Forms.Label();
      this.panFi = new PELRIMEX.Com.PanelX();
      this.labFiles = new System.Windows.Forms.Label();
      this.panL = new PELRIMEX.Com.PanelX();
      this.labLocations = new System.Windows.Forms.Label();
      this.labRemSel = new System.Windows.Forms.Label();
      this.labRemUnsel = new System.Windows.Forms.Label();
      this.tsSecond.SuspendLayout();
      this.menuAfter.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitPaths)).BeginInit();
      this.splitPaths.Panel1.SuspendLayout();
      this.splitPaths.Panel2.SuspendLayout();
      this.splitPaths.SuspendLayout();
      this.menuTree.SuspendLayout();
      this.panFolders.SuspendLayout();
      this.menuPaths.SuspendLayout();
      this.panPaths.SuspendLayout();
      this.menuLocations.SuspendLayout();
      this.menuLast.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitGroups)).BeginInit();
      this.splitGroups.Panel1.SuspendLayout();
      this.splitGroups.Panel2.SuspendLayout();
      this.splitGroups.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridGroups)).BeginInit();
      this.menuGroups.SuspendLayout();
      this.panGroups.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitLocations)).BeginInit();
      this.splitLocations.Panel1.SuspendLayout();
      this.splitLocations.Panel2.SuspendLayout();
      this.splitLocations.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitFiles)).BeginInit();
      this.splitFiles.Panel1.SuspendLayout();
      this.splitFiles.Panel2.SuspendLayout();
      this.splitFiles.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridFiles)).BeginInit();
      this.menuFiles.SuspendLayout();
      this.panFiles.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pboxIm)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridLocations)).BeginInit();
      this.panLocations.SuspendLayout();
      this.tsMain.SuspendLayout();
      this.menuSearch.SuspendLayout();
      this.menuAbout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
      this.splitContainer2.SuspendLayout();
      this.menuSort.SuspendLayout();
      this.menuIndic.SuspendLayout();
      this.menuPathSet.SuspendLayout();
      this.menuTreeSet.SuspendLayout();
      this.menuFileSet.SuspendLayout();
      this.menuLocationSet.SuspendLayout();
      this.panF.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridPaths)).BeginInit();
      this.panOpt.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudMinSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudMaxSize)).BeginInit();
      this.panP.SuspendLayout();
      this.panG.SuspendLayout();
      this.panFi.SuspendLayout();
      this.panL.SuspendLayout();
      this.SuspendLayout();
      // 
      // tsSecond
      // 
      this.tsSecond.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.tsSecond.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsSecond.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.tsSecond.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNext,
            this.btnCancel,
            this.labStatus,
            this.btnStats,
            this.pbBar,
            this.btnTime});
      this.tsSecond.Location = new System.Drawing.Point(0, 528);
      this.tsSecond.Name = "tsSecond";
      this.tsSecond.Padding = new System.Windows.Forms.Padding(2);
      this.tsSecond.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.tsSecond.Size = new System.Drawing.Size(1105, 38);
      this.tsSecond.Stretch = true;
      this.tsSecond.TabIndex = 0;
      this.tsSecond.Paint += new System.Windows.Forms.PaintEventHandler(this.tsSecond_Paint);
      // 
      // btnNext
      // 
      this.btnNext.AutoToolTip = false;
      this.btnNext.BackColor = System.Drawing.Color.Transparent;
      this.btnNext.Enabled = false;
      this.btnNext.Image = global::XDF.Properties.Resources.im_next;
      this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnNext.Name = "btnNext";
      this.btnNext.Size = new System.Drawing.Size(34, 29);
      // 
      // btnCancel
      // 
      this.btnCancel.AutoToolTip = false;
      this.btnCancel.BackColor = System.Drawing.Color.Transparent;
      this.btnCancel.Image = global::XDF.Properties.Resources.im_cancel;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
      this.btnCancel.Size = new System.Drawing.Size(34, 29);
      this.btnCancel.Visible = false;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // labStatus
      // 
      this.labStatus.BackColor = System.Drawing.Color.Transparent;
      this.labStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.labStatus.Name = "labStatus";
      this.labStatus.Size = new System.Drawing.Size(305, 29);
      this.labStatus.Text = "Add paths to search identical files in..";
      // 
      // btnStats
      // 
      this.btnStats.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.btnStats.AutoToolTip = false;
      this.btnStats.BackColor = System.Drawing.Color.Transparent;
      this.btnStats.Image = global::XDF.Properties.Resources.im_stats;
      this.btnStats.Name = "btnStats";
      this.btnStats.Size = new System.Drawing.Size(34, 29);
      this.btnStats.ToolTipText = "Statistics";
      this.btnStats.Click += new System.EventHandler(this.btnStats_Click);
      // 
      // pbBar
      // 
      this.pbBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.pbBar.AutoSize = false;
      this.pbBar.MarqueeAnimationSpeed = 20;
      this.pbBar.Maximum = 1000;
      this.pbBar.Name = "pbBar";
      this.pbBar.Size = new System.Drawing.Size(315, 25);
      this.pbBar.Step = 1;
      this.pbBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
      this.pbBar.ToolTipText = "Progress";
      // 
      // btnTime
      // 
      this.btnTime.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.btnTime.AutoToolTip = false;
      this.btnTime.BackColor = System.Drawing.Color.Transparent;
      this.btnTime.DropDown = this.menuAfter;
      this.btnTime.Name = "btnTime";
      this.btnTime.ShowDropDownArrow = false;
      this.btnTime.Size = new System.Drawing.Size(60, 29);
      this.btnTime.Text = "00:00";
      this.btnTime.ToolTipText = "Elapsed time";
      // 
      // menuAfter
      // 
      this.menuAfter.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuAfter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSleep,
            this.btnHibernate});
      this.menuAfter.Name = "menuSort";
      this.menuAfter.OwnerItem = this.btnTime;
      this.menuAfter.Size = new System.Drawing.Size(162, 68);
      this.menuAfter.Opening += new System.ComponentModel.CancelEventHandler(this.menuAfter_Opening);
      // 
      // btnSleep
      // 
      this.btnSleep.Name = "btnSleep";
      this.btnSleep.Size = new System.Drawing.Size(161, 32);
      this.btnSleep.Text = "Sleep";
      this.btnSleep.ToolTipText = "Put computer in Sleep mode after current file operations";
      this.btnSleep.Click += new System.EventHandler(this.btnSleep_Click);
      // 
      // btnHibernate
      // 
      this.btnHibernate.Name = "btnHibernate";
      this.btnHibernate.Size = new System.Drawing.Size(161, 32);
      this.btnHibernate.Text = "Hibernate";
      this.btnHibernate.ToolTipText = "Put computer in Hibernation mode after current file operations";
      this.btnHibernate.Click += new System.EventHandler(this.btnHibernate_Click);
      // 
      // splitPaths
      // 
      this.splitPaths.BackColor = System.Drawing.Color.Transparent;
      this.splitPaths.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitPaths.Location = new System.Drawing.Point(0, 39);
      this.splitPaths.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.splitPaths.Name = "splitPaths";
      // 
      // splitPaths.Panel1
      // 
      this.splitPaths.Panel1.BackColor = System.Drawing.Color.White;
      this.splitPaths.Panel1.Controls.Add(this.treeX);
      this.splitPaths.Panel1.Controls.Add(this.panFolders);
      this.splitPaths.Panel1MinSize = 100;
      // 
      // splitPaths.Panel2
      // 
      this.splitPaths.Panel2.Controls.Add(this.gridPaths);
      this.splitPaths.Panel2.Controls.Add(this.panPaddPaths);
      this.splitPaths.Panel2.Controls.Add(this.panUnselPaths);
      this.splitPaths.Panel2.Controls.Add(this.panOpt);
      this.splitPaths.Panel2.Controls.Add(this.panPaths);
      this.splitPaths.Panel2MinSize = 100;
      this.splitPaths.Size = new System.Drawing.Size(1105, 488);
      this.splitPaths.SplitterDistance = 397;
      this.splitPaths.SplitterWidth = 3;
      this.splitPaths.TabIndex = 0;
      // 
      // menuTree
      // 
      this.menuTree.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddPath,
            this.btnAddSub,
            this.btnAddAsLib,
            this.sep1,
            this.btnOpen});
      this.menuTree.Name = "menuTree";
      this.menuTree.Size = new System.Drawing.Size(212, 138);
      // 
      // btnAddPath
      // 
      this.btnAddPath.Image = global::XDF.Properties.Resources.im_goscan;
      this.btnAddPath.Name = "btnAddPath";
      this.btnAddPath.Size = new System.Drawing.Size(211, 32);
      this.btnAddPath.Text = "Add to list";
      this.btnAddPath.Click += new System.EventHandler(this.btnAddPath_Click);
      // 
      // btnAddSub
      // 
      this.btnAddSub.Image = global::XDF.Properties.Resources.im_goscan;
      this.btnAddSub.Name = "btnAddSub";
      this.btnAddSub.Size = new System.Drawing.Size(211, 32);
      this.btnAddSub.Text = "Add subfolders";
      this.btnAddSub.Click += new System.EventHandler(this.btnAddSub_Click);
      // 
      // btnAddAsLib
      // 
      this.btnAddAsLib.Image = global::XDF.Properties.Resources.im_addlib;
      this.btnAddAsLib.Name = "btnAddAsLib";
      this.btnAddAsLib.Size = new System.Drawing.Size(211, 32);
      this.btnAddAsLib.Text = "Add as library";
      this.btnAddAsLib.Click += new System.EventHandler(this.btnAddAsLib_Click);
      // 
      // sep1
      // 
      this.sep1.Name = "sep1";
      this.sep1.Size = new System.Drawing.Size(208, 6);
      // 
      // btnOpen
      // 
      this.btnOpen.Image = global::XDF.Properties.Resources.im_select;
      this.btnOpen.Name = "btnOpen";
      this.btnOpen.ShortcutKeyDisplayString = "";
      this.btnOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt)));
      this.btnOpen.ShowShortcutKeys = false;
      this.btnOpen.Size = new System.Drawing.Size(211, 32);
      this.btnOpen.Text = "Open selected";
      this.btnOpen.ToolTipText = "Open selected folders";
      this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
      // 
      // imlistTree
      // 
      this.imlistTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
      this.imlistTree.ImageSize = new System.Drawing.Size(16, 16);
      this.imlistTree.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // panFolders
      // 
      this.panFolders.AutoSize = true;
      this.panFolders.BackColor = System.Drawing.Color.White;
      this.panFolders.ContextMenuStrip = this.menuTree;
      this.panFolders.Controls.Add(this.panF);
      this.panFolders.Dock = System.Windows.Forms.DockStyle.Top;
      this.panFolders.Location = new System.Drawing.Point(0, 0);
      this.panFolders.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panFolders.Name = "panFolders";
      this.panFolders.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.panFolders.Size = new System.Drawing.Size(397, 26);
      this.panFolders.TabIndex = 3;
      // 
      // menuPaths
      // 
      this.menuPaths.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuPaths.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRemPath,
            this.btnPastePath,
            this.sep3,
            this.btnOpenPaths,
            this.sep4,
            this.btnLibrary,
            this.sep2,
            this.btnCheck,
            this.btnUnCheck});
      this.menuPaths.Name = "menuRem";
      this.menuPaths.Size = new System.Drawing.Size(237, 214);
      this.menuPaths.Opening += new System.ComponentModel.CancelEventHandler(this.menuPaths_Opening);
      // 
      // btnRemPath
      // 
      this.btnRemPath.ForeColor = System.Drawing.Color.Black;
      this.btnRemPath.Image = global::XDF.Properties.Resources.im_noscan;
      this.btnRemPath.Name = "btnRemPath";
      this.btnRemPath.ShortcutKeys = System.Windows.Forms.Keys.Delete;
      this.btnRemPath.Size = new System.Drawing.Size(236, 32);
      this.btnRemPath.Text = "Remove";
      this.btnRemPath.ToolTipText = "Remove selected paths from list";
      this.btnRemPath.Click += new System.EventHandler(this.btnRemPath_Click);
      // 
      // btnPastePath
      // 
      this.btnPastePath.ForeColor = System.Drawing.Color.Black;
      this.btnPastePath.Image = global::XDF.Properties.Resources.im_goscan;
      this.btnPastePath.Name = "btnPastePath";
      this.btnPastePath.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
      this.btnPastePath.Size = new System.Drawing.Size(236, 32);
      this.btnPastePath.Text = "Paste";
      this.btnPastePath.ToolTipText = "Paste path or folder from clipboard";
      this.btnPastePath.Click += new System.EventHandler(this.btnPastePath_Click);
      // 
      // sep3
      // 
      this.sep3.Name = "sep3";
      this.sep3.Size = new System.Drawing.Size(233, 6);
      // 
      // btnOpenPaths
      // 
      this.btnOpenPaths.ForeColor = System.Drawing.Color.Black;
      this.btnOpenPaths.Image = global::XDF.Properties.Resources.im_select;
      this.btnOpenPaths.Name = "btnOpenPaths";
      this.btnOpenPaths.Size = new System.Drawing.Size(236, 32);
      this.btnOpenPaths.Text = "Open selected";
      this.btnOpenPaths.ToolTipText = "Open selected paths";
      this.btnOpenPaths.Click += new System.EventHandler(this.btnOpenPaths_Click);
      // 
      // sep4
      // 
      this.sep4.Name = "sep4";
      this.sep4.Size = new System.Drawing.Size(233, 6);
      // 
      // btnLibrary
      // 
      this.btnLibrary.ForeColor = System.Drawing.Color.Black;
      this.btnLibrary.Image = global::XDF.Properties.Resources.ch_4;
      this.btnLibrary.Name = "btnLibrary";
      this.btnLibrary.Size = new System.Drawing.Size(236, 32);
      this.btnLibrary.Text = "Set as library";
      this.btnLibrary.ToolTipText = "Files in libraries are not considered duplicates\r\nbut used to find identical fil" +
    "es in other locations";
      this.btnLibrary.Click += new System.EventHandler(this.btnLibrary_Click);
      // 
      // sep2
      // 
      this.sep2.Name = "sep2";
      this.sep2.Size = new System.Drawing.Size(233, 6);
      // 
      // btnCheck
      // 
      this.btnCheck.ForeColor = System.Drawing.Color.Black;
      this.btnCheck.Image = global::XDF.Properties.Resources.ch_1;
      this.btnCheck.Name = "btnCheck";
      this.btnCheck.Size = new System.Drawing.Size(236, 32);
      this.btnCheck.Text = "Include subfolders";
      this.btnCheck.ToolTipText = "Subfolders separately added to the list\r\nwill then be excluded from search";
      this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
      // 
      // btnUnCheck
      // 
      this.btnUnCheck.ForeColor = System.Drawing.Color.Black;
      this.btnUnCheck.Image = global::XDF.Properties.Resources.ch_2;
      this.btnUnCheck.Name = "btnUnCheck";
      this.btnUnCheck.Size = new System.Drawing.Size(236, 32);
      this.btnUnCheck.Text = "Exclude subfolders";
      this.btnUnCheck.ToolTipText = "Subfolders separately added to the list\r\ncan be included in search";
      this.btnUnCheck.Click += new System.EventHandler(this.btnUnCheck_Click);
      // 
      // panPaddPaths
      // 
      this.panPaddPaths.BackColor = System.Drawing.Color.White;
      this.panPaddPaths.Dock = System.Windows.Forms.DockStyle.Left;
      this.panPaddPaths.Location = new System.Drawing.Point(0, 26);
      this.panPaddPaths.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panPaddPaths.Name = "panPaddPaths";
      this.panPaddPaths.Size = new System.Drawing.Size(4, 428);
      this.panPaddPaths.TabIndex = 10;
      // 
      // panUnselPaths
      // 
      this.panUnselPaths.BackColor = System.Drawing.Color.White;
      this.panUnselPaths.Dock = System.Windows.Forms.DockStyle.Right;
      this.panUnselPaths.Location = new System.Drawing.Point(702, 26);
      this.panUnselPaths.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panUnselPaths.Name = "panUnselPaths";
      this.panUnselPaths.Size = new System.Drawing.Size(3, 428);
      this.panUnselPaths.TabIndex = 8;
      // 
      // panPaths
      // 
      this.panPaths.AutoSize = true;
      this.panPaths.BackColor = System.Drawing.Color.White;
      this.panPaths.ContextMenuStrip = this.menuPaths;
      this.panPaths.Controls.Add(this.panP);
      this.panPaths.Dock = System.Windows.Forms.DockStyle.Top;
      this.panPaths.Location = new System.Drawing.Point(0, 0);
      this.panPaths.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panPaths.Name = "panPaths";
      this.panPaths.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.panPaths.Size = new System.Drawing.Size(705, 26);
      this.panPaths.TabIndex = 4;
      this.panPaths.SizeChanged += new System.EventHandler(this.panPaths_SizeChanged);
      // 
      // menuLocations
      // 
      this.menuLocations.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuLocations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDelSel,
            this.btnDelUnsel,
            this.sep12,
            this.btnMoveSel,
            this.btnMoveUnsel,
            this.sep13,
            this.btnOpenLocation,
            this.sep14,
            this.btnRemGroup});
      this.menuLocations.Name = "menuRem";
      this.menuLocations.Size = new System.Drawing.Size(379, 214);
      this.menuLocations.Opening += new System.ComponentModel.CancelEventHandler(this.menuLocations_Opening);
      // 
      // btnDelSel
      // 
      this.btnDelSel.Image = global::XDF.Properties.Resources.im_del;
      this.btnDelSel.Name = "btnDelSel";
      this.btnDelSel.Size = new System.Drawing.Size(378, 32);
      this.btnDelSel.Text = "Delete files in selected locations";
      this.btnDelSel.Click += new System.EventHandler(this.btnDelSel_Click);
      // 
      // btnDelUnsel
      // 
      this.btnDelUnsel.Image = global::XDF.Properties.Resources.im_del;
      this.btnDelUnsel.Name = "btnDelUnsel";
      this.btnDelUnsel.Size = new System.Drawing.Size(378, 32);
      this.btnDelUnsel.Text = "Delete files in unselected locations";
      this.btnDelUnsel.Click += new System.EventHandler(this.btnDelUnsel_Click);
      // 
      // sep12
      // 
      this.sep12.Name = "sep12";
      this.sep12.Size = new System.Drawing.Size(375, 6);
      // 
      // btnMoveSel
      // 
      this.btnMoveSel.Image = global::XDF.Properties.Resources.im_next;
      this.btnMoveSel.Name = "btnMoveSel";
      this.btnMoveSel.Size = new System.Drawing.Size(378, 32);
      this.btnMoveSel.Text = "Move files from selected locations";
      this.btnMoveSel.Click += new System.EventHandler(this.btnMoveSel_Click);
      // 
      // btnMoveUnsel
      // 
      this.btnMoveUnsel.Image = global::XDF.Properties.Resources.im_next;
      this.btnMoveUnsel.Name = "btnMoveUnsel";
      this.btnMoveUnsel.Size = new System.Drawing.Size(378, 32);
      this.btnMoveUnsel.Text = "Move files from unselected locations";
      this.btnMoveUnsel.Click += new System.EventHandler(this.btnMoveUnsel_Click);
      // 
      // sep13
      // 
      this.sep13.Name = "sep13";
      this.sep13.Size = new System.Drawing.Size(375, 6);
      // 
      // btnOpenLocation
      // 
      this.btnOpenLocation.Image = global::XDF.Properties.Resources.im_select;
      this.btnOpenLocation.Name = "btnOpenLocation";
      this.btnOpenLocation.Size = new System.Drawing.Size(378, 32);
      this.btnOpenLocation.Text = "Open selected locations";
      this.btnOpenLocation.Click += new System.EventHandler(this.btnOpenLocation_Click);
      // 
      // sep14
      // 
      this.sep14.Name = "sep14";
      this.sep14.Size = new System.Drawing.Size(375, 6);
      // 
      // btnRemGroup
      // 
      this.btnRemGroup.Image = global::XDF.Properties.Resources.im_rem;
      this.btnRemGroup.Name = "btnRemGroup";
      this.btnRemGroup.ShortcutKeys = System.Windows.Forms.Keys.Delete;
      this.btnRemGroup.Size = new System.Drawing.Size(378, 32);
      this.btnRemGroup.Text = "Remove this group from list";
      this.btnRemGroup.Click += new System.EventHandler(this.btnRemGroup_Click);
      // 
      // menuLast
      // 
      this.menuLast.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuLast.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNoLastPath});
      this.menuLast.Name = "menuRem";
      this.menuLast.Size = new System.Drawing.Size(260, 36);
      this.menuLast.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuLast_ItemClicked);
      // 
      // btnNoLastPath
      // 
      this.btnNoLastPath.Enabled = false;
      this.btnNoLastPath.Name = "btnNoLastPath";
      this.btnNoLastPath.Size = new System.Drawing.Size(259, 32);
      this.btnNoLastPath.Text = "No paths available yet";
      // 
      // splitGroups
      // 
      this.splitGroups.BackColor = System.Drawing.Color.Transparent;
      this.splitGroups.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitGroups.Location = new System.Drawing.Point(0, 39);
      this.splitGroups.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.splitGroups.Name = "splitGroups";
      // 
      // splitGroups.Panel1
      // 
      this.splitGroups.Panel1.Controls.Add(this.gridGroups);
      this.splitGroups.Panel1.Controls.Add(this.panPaddGroups);
      this.splitGroups.Panel1.Controls.Add(this.panUnselGroups);
      this.splitGroups.Panel1.Controls.Add(this.panGroups);
      this.splitGroups.Panel1MinSize = 100;
      // 
      // splitGroups.Panel2
      // 
      this.splitGroups.Panel2.Controls.Add(this.splitLocations);
      this.splitGroups.Panel2MinSize = 100;
      this.splitGroups.Size = new System.Drawing.Size(1105, 488);
      this.splitGroups.SplitterDistance = 257;
      this.splitGroups.SplitterWidth = 3;
      this.splitGroups.TabIndex = 1;
      // 
      // gridGroups
      // 
      this.gridGroups.AllowUserToAddRows = false;
      this.gridGroups.AllowUserToDeleteRows = false;
      this.gridGroups.AllowUserToResizeColumns = false;
      this.gridGroups.AllowUserToResizeRows = false;
      this.gridGroups.BackgroundColor = System.Drawing.Color.White;
      this.gridGroups.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.gridGroups.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
      this.gridGroups.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
      this.gridGroups.ColumnHeadersHeight = 29;
      this.gridGroups.ColumnHeadersVisible = false;
      this.gridGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGroups});
      this.gridGroups.ContextMenuStrip = this.menuGroups;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.gridGroups.DefaultCellStyle = dataGridViewCellStyle1;
      this.gridGroups.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridGroups.GridColor = System.Drawing.Color.Silver;
      this.gridGroups.Location = new System.Drawing.Point(3, 26);
      this.gridGroups.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.gridGroups.Name = "gridGroups";
      this.gridGroups.ReadOnly = true;
      this.gridGroups.RowHeadersVisible = false;
      this.gridGroups.RowHeadersWidth = 51;
      this.gridGroups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.gridGroups.Size = new System.Drawing.Size(251, 462);
      this.gridGroups.TabIndex = 9;
      this.gridGroups.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridGroups_CellMouseDown);
      this.gridGroups.SelectionChanged += new System.EventHandler(this.gridGroups_SelectionChanged);
      this.gridGroups.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridGroups_MouseDown);
      // 
      // colGroups
      // 
      this.colGroups.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.colGroups.HeaderText = "";
      this.colGroups.MinimumWidth = 6;
      this.colGroups.Name = "colGroups";
      this.colGroups.ReadOnly = true;
      this.colGroups.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.colGroups.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // menuGroups
      // 
      this.menuGroups.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuGroups.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDelSelected,
            this.btnDelUnselected,
            this.sep5,
            this.btnMoveSelected,
            this.btnMoveUnselected,
            this.sep7,
            this.btnRemGroups});
      this.menuGroups.Name = "menuDel";
      this.menuGroups.Size = new System.Drawing.Size(379, 176);
      this.menuGroups.Opening += new System.ComponentModel.CancelEventHandler(this.menuGroups_Opening);
      // 
      // btnDelSelected
      // 
      this.btnDelSelected.Image = global::XDF.Properties.Resources.im_del;
      this.btnDelSelected.Name = "btnDelSelected";
      this.btnDelSelected.Size = new System.Drawing.Size(378, 32);
      this.btnDelSelected.Text = "Delete files in selected locations";
      this.btnDelSelected.ToolTipText = "Delete files in selected locations for selected groups";
      this.btnDelSelected.Click += new System.EventHandler(this.btnDelSelected_Click);
      // 
      // btnDelUnselected
      // 
      this.btnDelUnselected.Image = global::XDF.Properties.Resources.im_del;
      this.btnDelUnselected.Name = "btnDelUnselected";
      this.btnDelUnselected.Size = new System.Drawing.Size(378, 32);
      this.btnDelUnselected.Text = "Delete files in unselected locations";
      this.btnDelUnselected.ToolTipText = "Delete files in unselected locations for selected groups";
      this.btnDelUnselected.Click += new System.EventHandler(this.btnDelUnselected_Click);
      // 
      // sep5
      // 
      this.sep5.Name = "sep5";
      this.sep5.Size = new System.Drawing.Size(375, 6);
      // 
      // btnMoveSelected
      // 
      this.btnMoveSelected.Image = global::XDF.Properties.Resources.im_next;
      this.btnMoveSelected.Name = "btnMoveSelected";
      this.btnMoveSelected.Size = new System.Drawing.Size(378, 32);
      this.btnMoveSelected.Text = "Move files from selected locations";
      this.btnMoveSelected.ToolTipText = "Move files from selected locations for selected groups";
      this.btnMoveSelected.Click += new System.EventHandler(this.btnMoveSelected_Click);
      // 
      // btnMoveUnselected
      // 
      this.btnMoveUnselected.Image = global::XDF.Properties.Resources.im_next;
      this.btnMoveUnselected.Name = "btnMoveUnselected";
      this.btnMoveUnselected.Size = new System.Drawing.Size(378, 32);
      this.btnMoveUnselected.Text = "Move files from unselected locations";
      this.btnMoveUnselected.ToolTipText = "Move files from unselected locations for selected groups";
      this.btnMoveUnselected.Click += new System.EventHandler(this.btnMoveUnselected_Click);
      // 
      // sep7
      // 
      this.sep7.Name = "sep7";
      this.sep7.Size = new System.Drawing.Size(375, 6);
      // 
      // btnRemGroups
      // 
      this.btnRemGroups.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRemSelGroups,
            this.sep18,
            this.btnRemNonLibGroups,
            this.btnRemLibGroups});
      this.btnRemGroups.Image = global::XDF.Properties.Resources.im_rem;
      this.btnRemGroups.Name = "btnRemGroups";
      this.btnRemGroups.Size = new System.Drawing.Size(378, 32);
      this.btnRemGroups.Text = "Remove groups";
      // 
      // btnRemSelGroups
      // 
      this.btnRemSelGroups.Name = "btnRemSelGroups";
      this.btnRemSelGroups.ShortcutKeys = System.Windows.Forms.Keys.Delete;
      this.btnRemSelGroups.Size = new System.Drawing.Size(347, 34);
      this.btnRemSelGroups.Text = "Remove selected groups";
      this.btnRemSelGroups.ToolTipText = "Remove selected groups from list";
      this.btnRemSelGroups.Click += new System.EventHandler(this.btnRemSelGroups_Click);
      // 
      // sep18
      // 
      this.sep18.Name = "sep18";
      this.sep18.Size = new System.Drawing.Size(344, 6);
      // 
      // btnRemNonLibGroups
      // 
      this.btnRemNonLibGroups.Name = "btnRemNonLibGroups";
      this.btnRemNonLibGroups.Size = new System.Drawing.Size(347, 34);
      this.btnRemNonLibGroups.Text = "Remove non library groups";
      this.btnRemNonLibGroups.Click += new System.EventHandler(this.btnRemNonLibGroups_Click);
      // 
      // btnRemLibGroups
      // 
      this.btnRemLibGroups.Name = "btnRemLibGroups";
      this.btnRemLibGroups.Size = new System.Drawing.Size(347, 34);
      this.btnRemLibGroups.Text = "Remove library groups";
      this.btnRemLibGroups.Click += new System.EventHandler(this.btnRemLibGroups_Click);
      // 
      // panPaddGroups
      // 
      this.panPaddGroups.BackColor = System.Drawing.Color.White;
      this.panPaddGroups.Dock = System.Windows.Forms.DockStyle.Left;
      this.panPaddGroups.Location = new System.Drawing.Point(0, 26);
      this.panPaddGroups.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panPaddGroups.Name = "panPaddGroups";
      this.panPaddGroups.Size = new System.Drawing.Size(3, 462);
      this.panPaddGroups.TabIndex = 11;
      // 
      // panUnselGroups
      // 
      this.panUnselGroups.BackColor = System.Drawing.Color.White;
      this.panUnselGroups.Dock = System.Windows.Forms.DockStyle.Right;
      this.panUnselGroups.Location = new System.Drawing.Point(254, 26);
      this.panUnselGroups.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panUnselGroups.Name = "panUnselGroups";
      this.panUnselGroups.Size = new System.Drawing.Size(3, 462);
      this.panUnselGroups.TabIndex = 10;
      // 
      // panGroups
      // 
      this.panGroups.AutoSize = true;
      this.panGroups.BackColor = System.Drawing.Color.White;
      this.panGroups.ContextMenuStrip = this.menuGroups;
      this.panGroups.Controls.Add(this.panG);
      this.panGroups.Dock = System.Windows.Forms.DockStyle.Top;
      this.panGroups.Location = new System.Drawing.Point(0, 0);
      this.panGroups.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panGroups.Name = "panGroups";
      this.panGroups.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.panGroups.Size = new System.Drawing.Size(257, 26);
      this.panGroups.TabIndex = 4;
      // 
      // splitLocations
      // 
      this.splitLocations.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitLocations.Location = new System.Drawing.Point(0, 0);
      this.splitLocations.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.splitLocations.Name = "splitLocations";
      this.splitLocations.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitLocations.Panel1
      // 
      this.splitLocations.Panel1.Controls.Add(this.splitFiles);
      this.splitLocations.Panel1MinSize = 50;
      // 
      // splitLocations.Panel2
      // 
      this.splitLocations.Panel2.Controls.Add(this.gridLocations);
      this.splitLocations.Panel2.Controls.Add(this.panPaddLoc);
      this.splitLocations.Panel2.Controls.Add(this.panUnselLoc);
      this.splitLocations.Panel2.Controls.Add(this.panLocations);
      this.splitLocations.Panel2MinSize = 50;
      this.splitLocations.Size = new System.Drawing.Size(845, 488);
      this.splitLocations.SplitterDistance = 240;
      this.splitLocations.SplitterWidth = 2;
      this.splitLocations.TabIndex = 0;
      // 
      // splitFiles
      // 
      this.splitFiles.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitFiles.Location = new System.Drawing.Point(0, 0);
      this.splitFiles.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.splitFiles.Name = "splitFiles";
      // 
      // splitFiles.Panel1
      // 
      this.splitFiles.Panel1.Controls.Add(this.gridFiles);
      this.splitFiles.Panel1.Controls.Add(this.panPaddFiles);
      this.splitFiles.Panel1.Controls.Add(this.panUnselFiles);
      this.splitFiles.Panel1.Controls.Add(this.panFiles);
      this.splitFiles.Panel1MinSize = 200;
      // 
      // splitFiles.Panel2
      // 
      this.splitFiles.Panel2.BackColor = System.Drawing.Color.White;
      this.splitFiles.Panel2.Controls.Add(this.labImLoading);
      this.splitFiles.Panel2.Controls.Add(this.pboxIm);
      this.splitFiles.Panel2MinSize = 0;
      this.splitFiles.Size = new System.Drawing.Size(845, 240);
      this.splitFiles.SplitterDistance = 525;
      this.splitFiles.SplitterWidth = 3;
      this.splitFiles.TabIndex = 1;
      // 
      // gridFiles
      // 
      this.gridFiles.AllowUserToAddRows = false;
      this.gridFiles.AllowUserToDeleteRows = false;
      this.gridFiles.AllowUserToResizeColumns = false;
      this.gridFiles.AllowUserToResizeRows = false;
      this.gridFiles.BackgroundColor = System.Drawing.Color.White;
      this.gridFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.gridFiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
      this.gridFiles.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
      this.gridFiles.ColumnHeadersHeight = 29;
      this.gridFiles.ColumnHeadersVisible = false;
      this.gridFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFiles});
      this.gridFiles.ContextMenuStrip = this.menuFiles;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Gray;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.gridFiles.DefaultCellStyle = dataGridViewCellStyle2;
      this.gridFiles.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridFiles.GridColor = System.Drawing.Color.Silver;
      this.gridFiles.Location = new System.Drawing.Point(3, 26);
      this.gridFiles.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.gridFiles.Name = "gridFiles";
      this.gridFiles.ReadOnly = true;
      this.gridFiles.RowHeadersVisible = false;
      this.gridFiles.RowHeadersWidth = 51;
      this.gridFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.gridFiles.Size = new System.Drawing.Size(519, 214);
      this.gridFiles.TabIndex = 8;
      this.gridFiles.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFiles_CellDoubleClick);
      this.gridFiles.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridFiles_CellMouseDown);
      this.gridFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridFiles_MouseDown);
      // 
      // colFiles
      // 
      this.colFiles.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.colFiles.HeaderText = "";
      this.colFiles.MinimumWidth = 6;
      this.colFiles.Name = "colFiles";
      this.colFiles.ReadOnly = true;
      this.colFiles.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.colFiles.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // menuFiles
      // 
      this.menuFiles.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDelSome,
            this.btnMoveSome,
            this.sep10,
            this.btnOpenFile,
            this.btnShowFileProperties,
            this.sep11,
            this.btnRemTheGroup});
      this.menuFiles.Name = "menuRem";
      this.menuFiles.Size = new System.Drawing.Size(428, 176);
      this.menuFiles.Opening += new System.ComponentModel.CancelEventHandler(this.menuFiles_Opening);
      // 
      // btnDelSome
      // 
      this.btnDelSome.Image = global::XDF.Properties.Resources.im_del;
      this.btnDelSome.Name = "btnDelSome";
      this.btnDelSome.Size = new System.Drawing.Size(427, 32);
      this.btnDelSome.Text = "Delete selected files in selected locations";
      this.btnDelSome.Click += new System.EventHandler(this.btnDelSome_Click);
      // 
      // btnMoveSome
      // 
      this.btnMoveSome.Image = global::XDF.Properties.Resources.im_next;
      this.btnMoveSome.Name = "btnMoveSome";
      this.btnMoveSome.Size = new System.Drawing.Size(427, 32);
      this.btnMoveSome.Text = "Move selected files from selected locations";
      this.btnMoveSome.Click += new System.EventHandler(this.btnMoveSome_Click);
      // 
      // sep10
      // 
      this.sep10.Name = "sep10";
      this.sep10.Size = new System.Drawing.Size(424, 6);
      // 
      // btnOpenFile
      // 
      this.btnOpenFile.Name = "btnOpenFile";
      this.btnOpenFile.Size = new System.Drawing.Size(427, 32);
      this.btnOpenFile.Text = "Open selected file";
      this.btnOpenFile.ToolTipText = "Open selected file with associated program";
      this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
      // 
      // btnShowFileProperties
      // 
      this.btnShowFileProperties.Name = "btnShowFileProperties";
      this.btnShowFileProperties.Size = new System.Drawing.Size(427, 32);
      this.btnShowFileProperties.Text = "Show file properties";
      this.btnShowFileProperties.ToolTipText = "Show properties for the selected file";
      this.btnShowFileProperties.Click += new System.EventHandler(this.btnShowFileProperties_Click);
      // 
      // sep11
      // 
      this.sep11.Name = "sep11";
      this.sep11.Size = new System.Drawing.Size(424, 6);
      // 
      // btnRemTheGroup
      // 
      this.btnRemTheGroup.Image = global::XDF.Properties.Resources.im_rem;
      this.btnRemTheGroup.Name = "btnRemTheGroup";
      this.btnRemTheGroup.ShortcutKeys = System.Windows.Forms.Keys.Delete;
      this.btnRemTheGroup.Size = new System.Drawing.Size(427, 32);
      this.btnRemTheGroup.Text = "Remove this group from list";
      this.btnRemTheGroup.Click += new System.EventHandler(this.btnRemTheGroup_Click);
      // 
      // panPaddFiles
      // 
      this.panPaddFiles.BackColor = System.Drawing.Color.White;
      this.panPaddFiles.Dock = System.Windows.Forms.DockStyle.Left;
      this.panPaddFiles.Location = new System.Drawing.Point(0, 26);
      this.panPaddFiles.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panPaddFiles.Name = "panPaddFiles";
      this.panPaddFiles.Size = new System.Drawing.Size(3, 214);
      this.panPaddFiles.TabIndex = 9;
      // 
      // panUnselFiles
      // 
      this.panUnselFiles.BackColor = System.Drawing.Color.White;
      this.panUnselFiles.Dock = System.Windows.Forms.DockStyle.Right;
      this.panUnselFiles.Location = new System.Drawing.Point(522, 26);
      this.panUnselFiles.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panUnselFiles.Name = "panUnselFiles";
      this.panUnselFiles.Size = new System.Drawing.Size(3, 214);
      this.panUnselFiles.TabIndex = 7;
      // 
      // panFiles
      // 
      this.panFiles.AutoSize = true;
      this.panFiles.BackColor = System.Drawing.Color.White;
      this.panFiles.ContextMenuStrip = this.menuFiles;
      this.panFiles.Controls.Add(this.panFi);
      this.panFiles.Dock = System.Windows.Forms.DockStyle.Top;
      this.panFiles.Location = new System.Drawing.Point(0, 0);
      this.panFiles.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panFiles.Name = "panFiles";
      this.panFiles.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.panFiles.Size = new System.Drawing.Size(525, 26);
      this.panFiles.TabIndex = 5;
      // 
      // labImLoading
      // 
      this.labImLoading.AutoSize = true;
      this.labImLoading.Dock = System.Windows.Forms.DockStyle.Top;
      this.labImLoading.ForeColor = System.Drawing.Color.DimGray;
      this.labImLoading.Location = new System.Drawing.Point(0, 0);
      this.labImLoading.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labImLoading.Name = "labImLoading";
      this.labImLoading.Padding = new System.Windows.Forms.Padding(8);
      this.labImLoading.Size = new System.Drawing.Size(33, 36);
      this.labImLoading.TabIndex = 6;
      this.labImLoading.Text = "..";
      this.labImLoading.Visible = false;
      // 
      // pboxIm
      // 
      this.pboxIm.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pboxIm.ErrorImage = null;
      this.pboxIm.InitialImage = null;
      this.pboxIm.Location = new System.Drawing.Point(0, 0);
      this.pboxIm.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.pboxIm.Name = "pboxIm";
      this.pboxIm.Size = new System.Drawing.Size(317, 240);
      this.pboxIm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pboxIm.TabIndex = 1;
      this.pboxIm.TabStop = false;
      this.pboxIm.LoadCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.pboxIm_LoadCompleted);
      // 
      // gridLocations
      // 
      this.gridLocations.AllowUserToAddRows = false;
      this.gridLocations.AllowUserToDeleteRows = false;
      this.gridLocations.AllowUserToResizeColumns = false;
      this.gridLocations.AllowUserToResizeRows = false;
      this.gridLocations.BackgroundColor = System.Drawing.Color.White;
      this.gridLocations.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.gridLocations.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
      this.gridLocations.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
      this.gridLocations.ColumnHeadersHeight = 29;
      this.gridLocations.ColumnHeadersVisible = false;
      this.gridLocations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cFiles,
            this.cDupes,
            this.cLoc});
      this.gridLocations.ContextMenuStrip = this.menuLocations;
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Gray;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.gridLocations.DefaultCellStyle = dataGridViewCellStyle3;
      this.gridLocations.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridLocations.GridColor = System.Drawing.Color.Silver;
      this.gridLocations.Location = new System.Drawing.Point(3, 30);
      this.gridLocations.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.gridLocations.Name = "gridLocations";
      this.gridLocations.ReadOnly = true;
      this.gridLocations.RowHeadersVisible = false;
      this.gridLocations.RowHeadersWidth = 51;
      this.gridLocations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.gridLocations.Size = new System.Drawing.Size(839, 216);
      this.gridLocations.TabIndex = 6;
      this.gridLocations.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLocations_CellClick);
      this.gridLocations.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLocations_CellDoubleClick);
      this.gridLocations.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridLocations_CellMouseDown);
      this.gridLocations.SelectionChanged += new System.EventHandler(this.gridLocations_SelectionChanged);
      this.gridLocations.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridLocations_MouseDown);
      // 
      // cFiles
      // 
      this.cFiles.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
      this.cFiles.DefaultCellStyle = dataGridViewCellStyle4;
      this.cFiles.DividerWidth = 1;
      this.cFiles.HeaderText = "";
      this.cFiles.MinimumWidth = 6;
      this.cFiles.Name = "cFiles";
      this.cFiles.ReadOnly = true;
      this.cFiles.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.cFiles.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.cFiles.Width = 6;
      // 
      // cDupes
      // 
      this.cDupes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
      dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
      this.cDupes.DefaultCellStyle = dataGridViewCellStyle5;
      this.cDupes.HeaderText = "";
      this.cDupes.MinimumWidth = 6;
      this.cDupes.Name = "cDupes";
      this.cDupes.ReadOnly = true;
      this.cDupes.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.cDupes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.cDupes.Width = 6;
      // 
      // cLoc
      // 
      this.cLoc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.cLoc.HeaderText = "";
      this.cLoc.MinimumWidth = 6;
      this.cLoc.Name = "cLoc";
      this.cLoc.ReadOnly = true;
      this.cLoc.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.cLoc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // panPaddLoc
      // 
      this.panPaddLoc.BackColor = System.Drawing.Color.White;
      this.panPaddLoc.Dock = System.Windows.Forms.DockStyle.Left;
      this.panPaddLoc.Location = new System.Drawing.Point(0, 30);
      this.panPaddLoc.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panPaddLoc.Name = "panPaddLoc";
      this.panPaddLoc.Size = new System.Drawing.Size(3, 216);
      this.panPaddLoc.TabIndex = 10;
      // 
      // panUnselLoc
      // 
      this.panUnselLoc.BackColor = System.Drawing.Color.White;
      this.panUnselLoc.Dock = System.Windows.Forms.DockStyle.Right;
      this.panUnselLoc.Location = new System.Drawing.Point(842, 30);
      this.panUnselLoc.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panUnselLoc.Name = "panUnselLoc";
      this.panUnselLoc.Size = new System.Drawing.Size(3, 216);
      this.panUnselLoc.TabIndex = 6;
      // 
      // panLocations
      // 
      this.panLocations.AutoSize = true;
      this.panLocations.BackColor = System.Drawing.Color.White;
      this.panLocations.ContextMenuStrip = this.menuLocations;
      this.panLocations.Controls.Add(this.panL);
      this.panLocations.Dock = System.Windows.Forms.DockStyle.Top;
      this.panLocations.Location = new System.Drawing.Point(0, 0);
      this.panLocations.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panLocations.Name = "panLocations";
      this.panLocations.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
      this.panLocations.Size = new System.Drawing.Size(845, 30);
      this.panLocations.TabIndex = 5;
      // 
      // tsMain
      // 
      this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsMain.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPaths,
            this.cboxExt,
            this.btnScan,
            this.sep,
            this.btnGroups,
            this.sep0,
            this.btnRemDuplicates,
            this.btnInfo});
      this.tsMain.Location = new System.Drawing.Point(0, 1);
      this.tsMain.Name = "tsMain";
      this.tsMain.Padding = new System.Windows.Forms.Padding(2);
      this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.tsMain.Size = new System.Drawing.Size(1105, 37);
      this.tsMain.TabIndex = 0;
      this.tsMain.Paint += new System.Windows.Forms.PaintEventHandler(this.tsMain_Paint);
      // 
      // btnPaths
      // 
      this.btnPaths.AutoToolTip = false;
      this.btnPaths.BackColor = System.Drawing.Color.Transparent;
      this.btnPaths.Enabled = false;
      this.btnPaths.Image = global::XDF.Properties.Resources.im_select;
      this.btnPaths.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
      this.btnPaths.Name = "btnPaths";
      this.btnPaths.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
      this.btnPaths.Size = new System.Drawing.Size(88, 32);
      this.btnPaths.Text = "Paths";
      this.btnPaths.Click += new System.EventHandler(this.btnPaths_Click);
      // 
      // cboxExt
      // 
      this.cboxExt.AutoSize = false;
      this.cboxExt.BackColor = System.Drawing.Color.White;
      this.cboxExt.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
      this.cboxExt.ForeColor = System.Drawing.Color.Black;
      this.cboxExt.IntegralHeight = false;
      this.cboxExt.MaxDropDownItems = 20;
      this.cboxExt.Name = "cboxExt";
      this.cboxExt.Size = new System.Drawing.Size(373, 33);
      this.cboxExt.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
      this.cboxExt.ToolTipText = "Select a list, or type file extensions like .mp3.jpg.exe";
      this.cboxExt.DropDown += new System.EventHandler(this.cboxExt_DropDown);
      this.cboxExt.DropDownClosed += new System.EventHandler(this.cboxExt_DropDownClosed);
      this.cboxExt.SelectedIndexChanged += new System.EventHandler(this.cboxExt_SelectedIndexChanged);
      this.cboxExt.TextChanged += new System.EventHandler(this.cboxExt_TextChanged);
      // 
      // btnScan
      // 
      this.btnScan.BackColor = System.Drawing.Color.Transparent;
      this.btnScan.DropDown = this.menuSearch;
      this.btnScan.DropDownButtonWidth = 50;
      this.btnScan.Enabled = false;
      this.btnScan.Image = global::XDF.Properties.Resources.im_find;
      this.btnScan.Margin = new System.Windows.Forms.Padding(2, 0, 0, 1);
      this.btnScan.Name = "btnScan";
      this.btnScan.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
      this.btnScan.Size = new System.Drawing.Size(146, 32);
      this.btnScan.Text = "Search";
      this.btnScan.ToolTipText = "Find identical files";
      this.btnScan.ButtonClick += new System.EventHandler(this.btnScan_ButtonClick);
      this.btnScan.DropDownOpening += new System.EventHandler(this.btnScan_DropDownOpening);
      // 
      // menuSearch
      // 
      this.menuSearch.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnEmptyFolders,
            this.btnScanLib,
            this.btnScanSize});
      this.menuSearch.Name = "menuSort";
      this.menuSearch.OwnerItem = this.btnScan;
      this.menuSearch.ShowImageMargin = false;
      this.menuSearch.Size = new System.Drawing.Size(218, 100);
      // 
      // btnEmptyFolders
      // 
      this.btnEmptyFolders.Name = "btnEmptyFolders";
      this.btnEmptyFolders.Size = new System.Drawing.Size(217, 32);
      this.btnEmptyFolders.Text = "Find empty folders";
      this.btnEmptyFolders.ToolTipText = "Find folders containing no files and no sub-folders";
      this.btnEmptyFolders.Click += new System.EventHandler(this.btnEmptyFolders_Click);
      // 
      // btnScanLib
      // 
      this.btnScanLib.Name = "btnScanLib";
      this.btnScanLib.Size = new System.Drawing.Size(217, 32);
      this.btnScanLib.Text = "Library search";
      this.btnScanLib.ToolTipText = "Find duplicates of library files only";
      this.btnScanLib.Click += new System.EventHandler(this.btnScanLib_Click);
      // 
      // btnScanSize
      // 
      this.btnScanSize.Name = "btnScanSize";
      this.btnScanSize.Size = new System.Drawing.Size(217, 32);
      this.btnScanSize.Text = "Same size large files";
      this.btnScanSize.ToolTipText = "Find large files with the same size";
      this.btnScanSize.Click += new System.EventHandler(this.btnScanSize_Click);
      // 
      // sep
      // 
      this.sep.AutoSize = false;
      this.sep.Name = "sep";
      this.sep.Size = new System.Drawing.Size(6, 23);
      // 
      // btnGroups
      // 
      this.btnGroups.AutoToolTip = false;
      this.btnGroups.BackColor = System.Drawing.Color.Transparent;
      this.btnGroups.Image = global::XDF.Properties.Resources.im_db;
      this.btnGroups.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
      this.btnGroups.Name = "btnGroups";
      this.btnGroups.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
      this.btnGroups.Size = new System.Drawing.Size(101, 32);
      this.btnGroups.Text = "Groups";
      this.btnGroups.ToolTipText = "Identical files in groups";
      this.btnGroups.Click += new System.EventHandler(this.btnGroups_Click);
      // 
      // sep0
      // 
      this.sep0.AutoSize = false;
      this.sep0.Name = "sep0";
      this.sep0.Size = new System.Drawing.Size(6, 23);
      // 
      // btnRemDuplicates
      // 
      this.btnRemDuplicates.BackColor = System.Drawing.Color.Transparent;
      this.btnRemDuplicates.Enabled = false;
      this.btnRemDuplicates.Image = global::XDF.Properties.Resources.im_del;
      this.btnRemDuplicates.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
      this.btnRemDuplicates.Name = "btnRemDuplicates";
      this.btnRemDuplicates.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
      this.btnRemDuplicates.Size = new System.Drawing.Size(107, 32);
      this.btnRemDuplicates.Text = "Remove";
      this.btnRemDuplicates.ToolTipText = "Remove duplicates in every group";
      this.btnRemDuplicates.Click += new System.EventHandler(this.btnRemDuplicates_Click);
      // 
      // btnInfo
      // 
      this.btnInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.btnInfo.BackColor = System.Drawing.Color.Transparent;
      this.btnInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnInfo.DropDown = this.menuAbout;
      this.btnInfo.Image = global::XDF.Properties.Resources.im_about;
      this.btnInfo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
      this.btnInfo.Name = "btnInfo";
      this.btnInfo.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.btnInfo.ShowDropDownArrow = false;
      this.btnInfo.Size = new System.Drawing.Size(32, 32);
      // 
      // menuAbout
      // 
      this.menuAbout.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuAbout.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnHelp,
            this.btnSet,
            this.sep16,
            this.btnAbout});
      this.menuAbout.Name = "menuRem";
      this.menuAbout.ShowImageMargin = false;
      this.menuAbout.Size = new System.Drawing.Size(155, 106);
      // 
      // btnHelp
      // 
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
      this.btnHelp.Size = new System.Drawing.Size(154, 32);
      this.btnHelp.Text = "Help";
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // btnSet
      // 
      this.btnSet.Name = "btnSet";
      this.btnSet.ShortcutKeys = System.Windows.Forms.Keys.F2;
      this.btnSet.Size = new System.Drawing.Size(154, 32);
      this.btnSet.Text = "Settings";
      this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
      // 
      // sep16
      // 
      this.sep16.Name = "sep16";
      this.sep16.Size = new System.Drawing.Size(151, 6);
      // 
      // btnAbout
      // 
      this.btnAbout.Name = "btnAbout";
      this.btnAbout.Size = new System.Drawing.Size(154, 32);
      this.btnAbout.Text = "About";
      this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
      // 
      // backgw
      // 
      this.backgw.WorkerReportsProgress = true;
      this.backgw.WorkerSupportsCancellation = true;
      this.backgw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgw_DoWork);
      this.backgw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgw_ProgressChanged);
      this.backgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgw_RunWorkerCompleted);
      // 
      // timerElapsed
      // 
      this.timerElapsed.Interval = 1000;
      this.timerElapsed.Tick += new System.EventHandler(this.timerElapsed_Tick);
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
      this.splitContainer1.Size = new System.Drawing.Size(50, 180);
      this.splitContainer1.SplitterDistance = 90;
      this.splitContainer1.TabIndex = 5;
      // 
      // splitContainer2
      // 
      this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer2.Location = new System.Drawing.Point(0, 0);
      this.splitContainer2.Name = "splitContainer2";
      this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.splitContainer2.Size = new System.Drawing.Size(50, 90);
      this.splitContainer2.SplitterDistance = 29;
      this.splitContainer2.TabIndex = 2;
      // 
      // folderDialog
      // 
      this.folderDialog.ShowNewFolderButton = false;
      // 
      // menuSort
      // 
      this.menuSort.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuSort.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSortSpace,
            this.btnSortDuplicates,
            this.btnSortFiles,
            this.btnSortLocations,
            this.sep9,
            this.btnSLG,
            this.btnAutoSelect,
            this.sep17,
            this.btnSelectOneFile,
            this.btnResetSelections});
      this.menuSort.Name = "menuSort";
      this.menuSort.Size = new System.Drawing.Size(211, 272);
      // 
      // btnSortSpace
      // 
      this.btnSortSpace.Name = "btnSortSpace";
      this.btnSortSpace.Size = new System.Drawing.Size(210, 32);
      this.btnSortSpace.Text = "Space";
      this.btnSortSpace.ToolTipText = "Sort groups by space ocuppied by duplicates";
      this.btnSortSpace.Click += new System.EventHandler(this.btnSortSpace_Click);
      // 
      // btnSortDuplicates
      // 
      this.btnSortDuplicates.Name = "btnSortDuplicates";
      this.btnSortDuplicates.Size = new System.Drawing.Size(210, 32);
      this.btnSortDuplicates.Text = "Duplicates";
      this.btnSortDuplicates.ToolTipText = "Sort groups by number of duplicates";
      this.btnSortDuplicates.Click += new System.EventHandler(this.btnSortDuplicates_Click);
      // 
      // btnSortFiles
      // 
      this.btnSortFiles.Name = "btnSortFiles";
      this.btnSortFiles.Size = new System.Drawing.Size(210, 32);
      this.btnSortFiles.Text = "Files";
      this.btnSortFiles.ToolTipText = "Sort groups by number of files per location";
      this.btnSortFiles.Click += new System.EventHandler(this.btnSortFiles_Click);
      // 
      // btnSortLocations
      // 
      this.btnSortLocations.Name = "btnSortLocations";
      this.btnSortLocations.Size = new System.Drawing.Size(210, 32);
      this.btnSortLocations.Text = "Locations";
      this.btnSortLocations.ToolTipText = "Sort groups by number of locations";
      this.btnSortLocations.Click += new System.EventHandler(this.btnSortLocations_Click);
      // 
      // sep9
      // 
      this.sep9.Name = "sep9";
      this.sep9.Size = new System.Drawing.Size(207, 6);
      // 
      // btnSLG
      // 
      this.btnSLG.Name = "btnSLG";
      this.btnSLG.Size = new System.Drawing.Size(210, 32);
      this.btnSLG.Text = "SLG first";
      this.btnSLG.ToolTipText = "Move single location groups on the first positions in the list.\r\nSingle Location" +
    " Groups contain the same location multiple times.\r\nProcessing these groups first" +
    " can increase indicators availability";
      this.btnSLG.Click += new System.EventHandler(this.btnSLG_Click);
      // 
      // btnAutoSelect
      // 
      this.btnAutoSelect.Name = "btnAutoSelect";
      this.btnAutoSelect.Size = new System.Drawing.Size(210, 32);
      this.btnAutoSelect.Text = "Auto select next";
      this.btnAutoSelect.ToolTipText = "Select next group in list, after a group is processed";
      this.btnAutoSelect.Click += new System.EventHandler(this.btnAutoSelect_Click);
      // 
      // sep17
      // 
      this.sep17.Name = "sep17";
      this.sep17.Size = new System.Drawing.Size(207, 6);
      // 
      // btnSelectOneFile
      // 
      this.btnSelectOneFile.Name = "btnSelectOneFile";
      this.btnSelectOneFile.Size = new System.Drawing.Size(210, 32);
      this.btnSelectOneFile.Text = "Select one file";
      this.btnSelectOneFile.ToolTipText = "Select first file in groups where no file is selected";
      this.btnSelectOneFile.Click += new System.EventHandler(this.btnSelectOneFile_Click);
      // 
      // btnResetSelections
      // 
      this.btnResetSelections.Name = "btnResetSelections";
      this.btnResetSelections.Size = new System.Drawing.Size(210, 32);
      this.btnResetSelections.Text = "Reset selections";
      this.btnResetSelections.ToolTipText = "Reset selections made on every group";
      this.btnResetSelections.Click += new System.EventHandler(this.btnResetSelections_Click);
      // 
      // labTop
      // 
      this.labTop.BackColor = System.Drawing.Color.DimGray;
      this.labTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.labTop.Location = new System.Drawing.Point(0, 38);
      this.labTop.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labTop.Name = "labTop";
      this.labTop.Size = new System.Drawing.Size(1105, 1);
      this.labTop.TabIndex = 2;
      // 
      // labBot
      // 
      this.labBot.BackColor = System.Drawing.Color.DimGray;
      this.labBot.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.labBot.Location = new System.Drawing.Point(0, 527);
      this.labBot.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labBot.Name = "labBot";
      this.labBot.Size = new System.Drawing.Size(1105, 1);
      this.labBot.TabIndex = 7;
      // 
      // timerExt
      // 
      this.timerExt.Tick += new System.EventHandler(this.timerExt_Tick);
      // 
      // menuLast2
      // 
      this.menuLast2.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuLast2.Name = "menuRem";
      this.menuLast2.Size = new System.Drawing.Size(61, 4);
      this.menuLast2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuLast2_ItemClicked);
      // 
      // timerTip
      // 
      this.timerTip.Interval = 5000;
      this.timerTip.Tick += new System.EventHandler(this.timerTip_Tick);
      // 
      // timerIm
      // 
      this.timerIm.Tick += new System.EventHandler(this.timerIm_Tick);
      // 
      // menuIndic
      // 
      this.menuIndic.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuIndic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDelFromLoc,
            this.btnMoveFromLoc});
      this.menuIndic.Name = "menuIndic";
      this.menuIndic.Size = new System.Drawing.Size(97, 68);
      // 
      // btnDelFromLoc
      // 
      this.btnDelFromLoc.Image = global::XDF.Properties.Resources.im_del;
      this.btnDelFromLoc.Name = "btnDelFromLoc";
      this.btnDelFromLoc.Size = new System.Drawing.Size(96, 32);
      this.btnDelFromLoc.Text = "..";
      this.btnDelFromLoc.Click += new System.EventHandler(this.btnDelFromLoc_Click);
      // 
      // btnMoveFromLoc
      // 
      this.btnMoveFromLoc.Image = global::XDF.Properties.Resources.im_next;
      this.btnMoveFromLoc.Name = "btnMoveFromLoc";
      this.btnMoveFromLoc.Size = new System.Drawing.Size(96, 32);
      this.btnMoveFromLoc.Text = "..";
      this.btnMoveFromLoc.Click += new System.EventHandler(this.btnMoveFromLoc_Click);
      // 
      // timerResize
      // 
      this.timerResize.Tick += new System.EventHandler(this.timerResize_Tick);
      // 
      // menuPathSet
      // 
      this.menuPathSet.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuPathSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnShowEnterBox,
            this.btnLastPaths});
      this.menuPathSet.Name = "menuFolders";
      this.menuPathSet.Size = new System.Drawing.Size(295, 68);
      // 
      // btnShowEnterBox
      // 
      this.btnShowEnterBox.Name = "btnShowEnterBox";
      this.btnShowEnterBox.Size = new System.Drawing.Size(294, 32);
      this.btnShowEnterBox.Text = "Show enter path text box";
      this.btnShowEnterBox.Click += new System.EventHandler(this.btnShowEnterPathBox_Click);
      // 
      // btnLastPaths
      // 
      this.btnLastPaths.Name = "btnLastPaths";
      this.btnLastPaths.Size = new System.Drawing.Size(294, 32);
      this.btnLastPaths.Text = "Remember last paths used";
      this.btnLastPaths.Click += new System.EventHandler(this.btnLastPaths_Click);
      // 
      // menuTreeSet
      // 
      this.menuTreeSet.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuTreeSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnHideSystem,
            this.btnShowHidden,
            this.sep20,
            this.btnGrayOutFolders});
      this.menuTreeSet.Name = "menuTreeSet";
      this.menuTreeSet.Size = new System.Drawing.Size(249, 106);
      // 
      // btnHideSystem
      // 
      this.btnHideSystem.Name = "btnHideSystem";
      this.btnHideSystem.Size = new System.Drawing.Size(248, 32);
      this.btnHideSystem.Text = "Hide system folders ";
      this.btnHideSystem.Click += new System.EventHandler(this.btnHideSystem_Click);
      // 
      // btnShowHidden
      // 
      this.btnShowHidden.Name = "btnShowHidden";
      this.btnShowHidden.Size = new System.Drawing.Size(248, 32);
      this.btnShowHidden.Text = "Show hidden folders";
      this.btnShowHidden.Click += new System.EventHandler(this.btnShowHidden_Click);
      // 
      // sep20
      // 
      this.sep20.Name = "sep20";
      this.sep20.Size = new System.Drawing.Size(245, 6);
      // 
      // btnGrayOutFolders
      // 
      this.btnGrayOutFolders.Name = "btnGrayOutFolders";
      this.btnGrayOutFolders.Size = new System.Drawing.Size(248, 32);
      this.btnGrayOutFolders.Text = "Gray out folders";
      this.btnGrayOutFolders.ToolTipText = "Gray out folders having no subfolders";
      this.btnGrayOutFolders.Click += new System.EventHandler(this.btnGrayOutFolders_Click);
      // 
      // menuFileSet
      // 
      this.menuFileSet.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuFileSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnShowIm});
      this.menuFileSet.Name = "menuFileSet";
      this.menuFileSet.Size = new System.Drawing.Size(243, 36);
      // 
      // btnShowIm
      // 
      this.btnShowIm.Name = "btnShowIm";
      this.btnShowIm.Size = new System.Drawing.Size(242, 32);
      this.btnShowIm.Text = "Show picture viewer";
      this.btnShowIm.Click += new System.EventHandler(this.btnShowIm_Click);
      // 
      // menuLocationSet
      // 
      this.menuLocationSet.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuLocationSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnShowIndicators});
      this.menuLocationSet.Name = "menuLocationSet";
      this.menuLocationSet.Size = new System.Drawing.Size(211, 36);
      // 
      // btnShowIndicators
      // 
      this.btnShowIndicators.Name = "btnShowIndicators";
      this.btnShowIndicators.Size = new System.Drawing.Size(210, 32);
      this.btnShowIndicators.Text = "Show indicators";
      this.btnShowIndicators.Click += new System.EventHandler(this.btnShowIndicators_Click);
      // 
      // treeX
      // 
      this.treeX.AllowDrop = true;
      this.treeX.BackColor = System.Drawing.Color.White;
      this.treeX.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.treeX.ContextMenuStrip = this.menuTree;
      this.treeX.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeX.ForeColor = System.Drawing.Color.Black;
      this.treeX.ImageIndex = 0;
      this.treeX.ImageList = this.imlistTree;
      this.treeX.Location = new System.Drawing.Point(0, 26);
      this.treeX.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.treeX.Name = "treeX";
      this.treeX.SelectedImageIndex = 0;
      this.treeX.Size = new System.Drawing.Size(397, 462);
      this.treeX.TabIndex = 1;
      this.treeX.TreeNodeImageClicked += new PELRIMEX.Com.TreeNodeImageClickedEventHandler(this.treeX_TreeNodeImageClicked);
      this.treeX.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeX_AfterExpand);
      this.treeX.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeX_ItemDrag);
      this.treeX.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeX_DragDrop);
      this.treeX.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeX_DragEnter);
      // 
      // panF
      // 
      this.panF.AutoSize = true;
      this.panF.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panF.Controls.Add(this.labFolders);
      this.panF.Controls.Add(this.labUser);
      this.panF.Controls.Add(this.labBrowse);
      this.panF.Dock = System.Windows.Forms.DockStyle.Top;
      this.panF.Location = new System.Drawing.Point(0, 0);
      this.panF.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panF.Name = "panF";
      this.panF.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.panF.Size = new System.Drawing.Size(397, 24);
      this.panF.TabIndex = 2;
      this.panF.Paint += new System.Windows.Forms.PaintEventHandler(this.panF_Paint);
      // 
      // labFolders
      // 
      this.labFolders.AutoSize = true;
      this.labFolders.BackColor = System.Drawing.Color.Transparent;
      this.labFolders.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labFolders.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.labFolders.Location = new System.Drawing.Point(2, 0);
      this.labFolders.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labFolders.Name = "labFolders";
      this.labFolders.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.labFolders.Size = new System.Drawing.Size(62, 24);
      this.labFolders.TabIndex = 4;
      this.labFolders.Text = "Folders";
      this.labFolders.Click += new System.EventHandler(this.labFolders_Click);
      this.labFolders.MouseEnter += new System.EventHandler(this.labFolders_MouseEnter);
      this.labFolders.MouseLeave += new System.EventHandler(this.labFolders_MouseLeave);
      // 
      // labUser
      // 
      this.labUser.AutoSize = true;
      this.labUser.BackColor = System.Drawing.Color.Transparent;
      this.labUser.Dock = System.Windows.Forms.DockStyle.Right;
      this.labUser.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.labUser.Location = new System.Drawing.Point(290, 0);
      this.labUser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labUser.Name = "labUser";
      this.labUser.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.labUser.Size = new System.Drawing.Size(43, 24);
      this.labUser.TabIndex = 3;
      this.labUser.Text = "User";
      this.tipMain.SetToolTip(this.labUser, "Expand to user\'s folder");
      this.labUser.Click += new System.EventHandler(this.labUser_Click);
      this.labUser.MouseEnter += new System.EventHandler(this.labUser_MouseEnter);
      this.labUser.MouseLeave += new System.EventHandler(this.labUser_MouseLeave);
      // 
      // labBrowse
      // 
      this.labBrowse.AutoSize = true;
      this.labBrowse.BackColor = System.Drawing.Color.Transparent;
      this.labBrowse.Dock = System.Windows.Forms.DockStyle.Right;
      this.labBrowse.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.labBrowse.Location = new System.Drawing.Point(333, 0);
      this.labBrowse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labBrowse.Name = "labBrowse";
      this.labBrowse.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.labBrowse.Size = new System.Drawing.Size(62, 24);
      this.labBrowse.TabIndex = 1;
      this.labBrowse.Text = "Browse";
      this.tipMain.SetToolTip(this.labBrowse, "Browse to add path");
      this.labBrowse.Click += new System.EventHandler(this.labBrowse_Click);
      this.labBrowse.MouseEnter += new System.EventHandler(this.labBrowse_MouseEnter);
      this.labBrowse.MouseLeave += new System.EventHandler(this.labBrowse_MouseLeave);
      // 
      // gridPaths
      // 
      this.gridPaths.AllowDrag = true;
      this.gridPaths.AllowDrop = true;
      this.gridPaths.AllowUserToAddRows = false;
      this.gridPaths.AllowUserToDeleteRows = false;
      this.gridPaths.AllowUserToResizeColumns = false;
      this.gridPaths.AllowUserToResizeRows = false;
      this.gridPaths.BackgroundColor = System.Drawing.Color.White;
      this.gridPaths.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.gridPaths.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
      this.gridPaths.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
      this.gridPaths.ColumnHeadersHeight = 29;
      this.gridPaths.ColumnHeadersVisible = false;
      this.gridPaths.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSw,
            this.colPaths});
      this.gridPaths.ContextMenuStrip = this.menuPaths;
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Gray;
      dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
      dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.gridPaths.DefaultCellStyle = dataGridViewCellStyle6;
      this.gridPaths.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridPaths.GridColor = System.Drawing.Color.Silver;
      this.gridPaths.Location = new System.Drawing.Point(4, 26);
      this.gridPaths.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.gridPaths.Name = "gridPaths";
      this.gridPaths.ReadOnly = true;
      this.gridPaths.RowHeadersVisible = false;
      this.gridPaths.RowHeadersWidth = 51;
      this.gridPaths.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.gridPaths.Size = new System.Drawing.Size(698, 428);
      this.gridPaths.TabIndex = 7;
      this.gridPaths.RowDrag += new PELRIMEX.Com.DataGridRowDragEventHandler(this.gridPaths_RowDrag);
      this.gridPaths.ColumnClick += new PELRIMEX.Com.DataGridColumnClickEventHandler(this.gridPaths_ColumnClick);
      this.gridPaths.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridPaths_CellMouseDown);
      this.gridPaths.SelectionChanged += new System.EventHandler(this.gridPaths_SelectionChanged);
      this.gridPaths.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridPaths_DragDrop);
      this.gridPaths.DragEnter += new System.Windows.Forms.DragEventHandler(this.gridPaths_DragEnter);
      // 
      // colSw
      // 
      this.colSw.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle7.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle1.NullValue")));
      dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(0, 2, 2, 2);
      dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
      dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
      this.colSw.DefaultCellStyle = dataGridViewCellStyle7;
      this.colSw.HeaderText = "";
      this.colSw.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
      this.colSw.MinimumWidth = 2;
      this.colSw.Name = "colSw";
      this.colSw.ReadOnly = true;
      this.colSw.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.colSw.Width = 2;
      // 
      // colPaths
      // 
      this.colPaths.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.colPaths.HeaderText = "";
      this.colPaths.MinimumWidth = 6;
      this.colPaths.Name = "colPaths";
      this.colPaths.ReadOnly = true;
      this.colPaths.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.colPaths.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // panOpt
      // 
      this.panOpt.BackColor = System.Drawing.Color.DimGray;
      this.panOpt.Controls.Add(this.checkMinSize);
      this.panOpt.Controls.Add(this.nudMinSize);
      this.panOpt.Controls.Add(this.labRig);
      this.panOpt.Controls.Add(this.checkMaxSize);
      this.panOpt.Controls.Add(this.nudMaxSize);
      this.panOpt.Controls.Add(this.checkMatchExt);
      this.panOpt.Controls.Add(this.checkSkipSystem);
      this.panOpt.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panOpt.Location = new System.Drawing.Point(0, 454);
      this.panOpt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panOpt.Name = "panOpt";
      this.panOpt.Padding = new System.Windows.Forms.Padding(8, 5, 3, 0);
      this.panOpt.Size = new System.Drawing.Size(705, 34);
      this.panOpt.TabIndex = 5;
      // 
      // checkMinSize
      // 
      this.checkMinSize.AutoSize = true;
      this.checkMinSize.Dock = System.Windows.Forms.DockStyle.Right;
      this.checkMinSize.ForeColor = System.Drawing.Color.White;
      this.checkMinSize.Location = new System.Drawing.Point(493, 5);
      this.checkMinSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.checkMinSize.Name = "checkMinSize";
      this.checkMinSize.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
      this.checkMinSize.Size = new System.Drawing.Size(22, 29);
      this.checkMinSize.TabIndex = 5;
      this.tipMain.SetToolTip(this.checkMinSize, "Enable minimum file size");
      this.checkMinSize.UseVisualStyleBackColor = true;
      this.checkMinSize.CheckedChanged += new System.EventHandler(this.checkMinSize_CheckedChanged);
      // 
      // nudMinSize
      // 
      this.nudMinSize.BackColor = System.Drawing.Color.White;
      this.nudMinSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.nudMinSize.Dock = System.Windows.Forms.DockStyle.Right;
      this.nudMinSize.ForeColor = System.Drawing.Color.Black;
      this.nudMinSize.Location = new System.Drawing.Point(515, 5);
      this.nudMinSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.nudMinSize.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudMinSize.Name = "nudMinSize";
      this.nudMinSize.Size = new System.Drawing.Size(82, 22);
      this.nudMinSize.TabIndex = 2;
      this.nudMinSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tipMain.SetToolTip(this.nudMinSize, "Minimum file size (MB)\r\nZero length files can be found if enabled and set to zer" +
        "o");
      this.nudMinSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudMinSize.ValueChanged += new System.EventHandler(this.nudMinSize_ValueChanged);
      // 
      // labRig
      // 
      this.labRig.BackColor = System.Drawing.Color.Transparent;
      this.labRig.Dock = System.Windows.Forms.DockStyle.Right;
      this.labRig.Location = new System.Drawing.Point(597, 5);
      this.labRig.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labRig.Name = "labRig";
      this.labRig.Size = new System.Drawing.Size(8, 29);
      this.labRig.TabIndex = 4;
      // 
      // checkMaxSize
      // 
      this.checkMaxSize.AutoSize = true;
      this.checkMaxSize.Dock = System.Windows.Forms.DockStyle.Right;
      this.checkMaxSize.ForeColor = System.Drawing.Color.White;
      this.checkMaxSize.Location = new System.Drawing.Point(605, 5);
      this.checkMaxSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.checkMaxSize.Name = "checkMaxSize";
      this.checkMaxSize.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
      this.checkMaxSize.Size = new System.Drawing.Size(22, 29);
      this.checkMaxSize.TabIndex = 6;
      this.tipMain.SetToolTip(this.checkMaxSize, "Enable maximum file size");
      this.checkMaxSize.UseVisualStyleBackColor = true;
      this.checkMaxSize.CheckedChanged += new System.EventHandler(this.checkMaxSize_CheckedChanged);
      // 
      // nudMaxSize
      // 
      this.nudMaxSize.BackColor = System.Drawing.Color.White;
      this.nudMaxSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.nudMaxSize.Dock = System.Windows.Forms.DockStyle.Right;
      this.nudMaxSize.ForeColor = System.Drawing.Color.Black;
      this.nudMaxSize.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudMaxSize.Location = new System.Drawing.Point(627, 5);
      this.nudMaxSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.nudMaxSize.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudMaxSize.Name = "nudMaxSize";
      this.nudMaxSize.Size = new System.Drawing.Size(75, 22);
      this.nudMaxSize.TabIndex = 1;
      this.nudMaxSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tipMain.SetToolTip(this.nudMaxSize, "Maximum file size (MB)");
      this.nudMaxSize.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
      this.nudMaxSize.ValueChanged += new System.EventHandler(this.nudMaxSize_ValueChanged);
      // 
      // checkMatchExt
      // 
      this.checkMatchExt.AutoSize = true;
      this.checkMatchExt.Checked = true;
      this.checkMatchExt.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkMatchExt.Dock = System.Windows.Forms.DockStyle.Left;
      this.checkMatchExt.ForeColor = System.Drawing.Color.White;
      this.checkMatchExt.Location = new System.Drawing.Point(128, 5);
      this.checkMatchExt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.checkMatchExt.Name = "checkMatchExt";
      this.checkMatchExt.Size = new System.Drawing.Size(137, 29);
      this.checkMatchExt.TabIndex = 3;
      this.checkMatchExt.Text = "Match file type";
      this.tipMain.SetToolTip(this.checkMatchExt, "Compare files having identical extensions only");
      this.checkMatchExt.UseVisualStyleBackColor = true;
      this.checkMatchExt.CheckedChanged += new System.EventHandler(this.checkMatchExt_CheckedChanged);
      // 
      // checkSkipSystem
      // 
      this.checkSkipSystem.AutoSize = true;
      this.checkSkipSystem.Checked = true;
      this.checkSkipSystem.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkSkipSystem.Dock = System.Windows.Forms.DockStyle.Left;
      this.checkSkipSystem.ForeColor = System.Drawing.Color.White;
      this.checkSkipSystem.Location = new System.Drawing.Point(8, 5);
      this.checkSkipSystem.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.checkSkipSystem.Name = "checkSkipSystem";
      this.checkSkipSystem.Size = new System.Drawing.Size(120, 29);
      this.checkSkipSystem.TabIndex = 0;
      this.checkSkipSystem.Text = "Skip system";
      this.tipMain.SetToolTip(this.checkSkipSystem, "Skip folders used by the operating system and hidden folders, at all times,\r\nand" +
        " folders containing system files, only when searching for duplicate files");
      this.checkSkipSystem.UseVisualStyleBackColor = true;
      this.checkSkipSystem.CheckedChanged += new System.EventHandler(this.checkSkipSystem_CheckedChanged);
      // 
      // panP
      // 
      this.panP.AutoSize = true;
      this.panP.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panP.Controls.Add(this.labPaths);
      this.panP.Controls.Add(this.tboxEnterPath);
      this.panP.Controls.Add(this.labPSpace);
      this.panP.Controls.Add(this.labLastPaths);
      this.panP.Controls.Add(this.labClearPaths);
      this.panP.Dock = System.Windows.Forms.DockStyle.Top;
      this.panP.ForeColor = System.Drawing.Color.DimGray;
      this.panP.Location = new System.Drawing.Point(0, 0);
      this.panP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panP.Name = "panP";
      this.panP.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.panP.Size = new System.Drawing.Size(705, 24);
      this.panP.TabIndex = 2;
      this.panP.Paint += new System.Windows.Forms.PaintEventHandler(this.panP_Paint);
      this.panP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panP_MouseDown);
      // 
      // labPaths
      // 
      this.labPaths.AutoSize = true;
      this.labPaths.BackColor = System.Drawing.Color.Transparent;
      this.labPaths.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labPaths.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.labPaths.Location = new System.Drawing.Point(2, 0);
      this.labPaths.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labPaths.Name = "labPaths";
      this.labPaths.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.labPaths.Size = new System.Drawing.Size(50, 24);
      this.labPaths.TabIndex = 5;
      this.labPaths.Text = "Paths";
      this.labPaths.Click += new System.EventHandler(this.labPaths_Click);
      this.labPaths.MouseEnter += new System.EventHandler(this.labPaths_MouseEnter);
      this.labPaths.MouseLeave += new System.EventHandler(this.labPaths_MouseLeave);
      // 
      // tboxEnterPath
      // 
      this.tboxEnterPath.BackColor = System.Drawing.Color.MintCream;
      this.tboxEnterPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.tboxEnterPath.Dock = System.Windows.Forms.DockStyle.Right;
      this.tboxEnterPath.ForeColor = System.Drawing.Color.Black;
      this.tboxEnterPath.Location = new System.Drawing.Point(468, 0);
      this.tboxEnterPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tboxEnterPath.Name = "tboxEnterPath";
      this.tboxEnterPath.Size = new System.Drawing.Size(112, 19);
      this.tboxEnterPath.TabIndex = 6;
      this.tboxEnterPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tboxEnterPath_KeyDown);
      // 
      // labPSpace
      // 
      this.labPSpace.AutoSize = true;
      this.labPSpace.BackColor = System.Drawing.Color.Transparent;
      this.labPSpace.Dock = System.Windows.Forms.DockStyle.Right;
      this.labPSpace.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.labPSpace.Location = new System.Drawing.Point(580, 0);
      this.labPSpace.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labPSpace.Name = "labPSpace";
      this.labPSpace.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.labPSpace.Size = new System.Drawing.Size(37, 24);
      this.labPSpace.TabIndex = 7;
      this.labPSpace.Text = "       ";
      // 
      // labLastPaths
      // 
      this.labLastPaths.AutoSize = true;
      this.labLastPaths.BackColor = System.Drawing.Color.Transparent;
      this.labLastPaths.Dock = System.Windows.Forms.DockStyle.Right;
      this.labLastPaths.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.labLastPaths.Location = new System.Drawing.Point(617, 0);
      this.labLastPaths.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labLastPaths.Name = "labLastPaths";
      this.labLastPaths.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.labLastPaths.Size = new System.Drawing.Size(40, 24);
      this.labLastPaths.TabIndex = 4;
      this.labLastPaths.Text = "Last";
      this.tipMain.SetToolTip(this.labLastPaths, "Click to see last paths used");
      this.labLastPaths.Click += new System.EventHandler(this.labLastPaths_Click);
      this.labLastPaths.MouseEnter += new System.EventHandler(this.labLastPaths_MouseEnter);
      this.labLastPaths.MouseLeave += new System.EventHandler(this.labLastPaths_MouseLeave);
      // 
      // labClearPaths
      // 
      this.labClearPaths.AutoSize = true;
      this.labClearPaths.BackColor = System.Drawing.Color.Transparent;
      this.labClearPaths.Dock = System.Windows.Forms.DockStyle.Right;
      this.labClearPaths.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.labClearPaths.Location = new System.Drawing.Point(657, 0);
      this.labClearPaths.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labClearPaths.Name = "labClearPaths";
      this.labClearPaths.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.labClearPaths.Size = new System.Drawing.Size(46, 24);
      this.labClearPaths.TabIndex = 2;
      this.labClearPaths.Text = "Clear";
      this.tipMain.SetToolTip(this.labClearPaths, "Remove all paths");
      this.labClearPaths.Click += new System.EventHandler(this.labClearPaths_Click);
      this.labClearPaths.MouseEnter += new System.EventHandler(this.labClearPaths_MouseEnter);
      this.labClearPaths.MouseLeave += new System.EventHandler(this.labClearPaths_MouseLeave);
      // 
      // panG
      // 
      this.panG.AutoSize = true;
      this.panG.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panG.Controls.Add(this.labSort);
      this.panG.Controls.Add(this.labReSort);
      this.panG.Dock = System.Windows.Forms.DockStyle.Top;
      this.panG.ForeColor = System.Drawing.Color.DimGray;
      this.panG.Location = new System.Drawing.Point(0, 0);
      this.panG.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panG.Name = "panG";
      this.panG.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.panG.Size = new System.Drawing.Size(257, 24);
      this.panG.TabIndex = 2;
      this.panG.Paint += new System.Windows.Forms.PaintEventHandler(this.panG_Paint);
      this.panG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panG_MouseDown);
      // 
      // labSort
      // 
      this.labSort.AutoSize = true;
      this.labSort.BackColor = System.Drawing.Color.Transparent;
      this.labSort.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labSort.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.labSort.Location = new System.Drawing.Point(2, 0);
      this.labSort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labSort.Name = "labSort";
      this.labSort.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.labSort.Size = new System.Drawing.Size(62, 24);
      this.labSort.TabIndex = 1;
      this.labSort.Text = "Groups";
      this.labSort.Click += new System.EventHandler(this.labSort_Click);
      this.labSort.MouseEnter += new System.EventHandler(this.labSort_MouseEnter);
      this.labSort.MouseLeave += new System.EventHandler(this.labSort_MouseLeave);
      // 
      // labReSort
      // 
      this.labReSort.AutoSize = true;
      this.labReSort.BackColor = System.Drawing.Color.Transparent;
      this.labReSort.Dock = System.Windows.Forms.DockStyle.Right;
      this.labReSort.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.labReSort.Location = new System.Drawing.Point(189, 0);
      this.labReSort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labReSort.Name = "labReSort";
      this.labReSort.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.labReSort.Size = new System.Drawing.Size(66, 24);
      this.labReSort.TabIndex = 3;
      this.labReSort.Text = "Refresh";
      this.labReSort.Click += new System.EventHandler(this.labReSort_Click);
      this.labReSort.MouseEnter += new System.EventHandler(this.labReSort_MouseEnter);
      this.labReSort.MouseLeave += new System.EventHandler(this.labReSort_MouseLeave);
      // 
      // panFi
      // 
      this.panFi.AutoSize = true;
      this.panFi.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panFi.Controls.Add(this.labFiles);
      this.panFi.Dock = System.Windows.Forms.DockStyle.Top;
      this.panFi.ForeColor = System.Drawing.Color.DimGray;
      this.panFi.Location = new System.Drawing.Point(0, 0);
      this.panFi.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panFi.Name = "panFi";
      this.panFi.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.panFi.Size = new System.Drawing.Size(525, 24);
      this.panFi.TabIndex = 2;
      this.panFi.Paint += new System.Windows.Forms.PaintEventHandler(this.panFi_Paint);
      this.panFi.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panFi_MouseDown);
      // 
      // labFiles
      // 
      this.labFiles.AutoSize = true;
      this.labFiles.BackColor = System.Drawing.Color.Transparent;
      this.labFiles.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labFiles.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.labFiles.Location = new System.Drawing.Point(2, 0);
      this.labFiles.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labFiles.Name = "labFiles";
      this.labFiles.Padding = new System.Windows.Forms.Padding(1, 2, 0, 2);
      this.labFiles.Size = new System.Drawing.Size(43, 24);
      this.labFiles.TabIndex = 0;
      this.labFiles.Text = "Files";
      this.labFiles.Click += new System.EventHandler(this.labFiles_Click);
      this.labFiles.MouseEnter += new System.EventHandler(this.labFiles_MouseEnter);
      this.labFiles.MouseLeave += new System.EventHandler(this.labFiles_MouseLeave);
      // 
      // panL
      // 
      this.panL.AutoSize = true;
      this.panL.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panL.Controls.Add(this.labLocations);
      this.panL.Controls.Add(this.labRemSel);
      this.panL.Controls.Add(this.labRemUnsel);
      this.panL.Dock = System.Windows.Forms.DockStyle.Top;
      this.panL.ForeColor = System.Drawing.Color.DimGray;
      this.panL.Location = new System.Drawing.Point(0, 0);
      this.panL.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.panL.Name = "panL";
      this.panL.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.panL.Size = new System.Drawing.Size(845, 24);
      this.panL.TabIndex = 2;
      this.panL.Paint += new System.Windows.Forms.PaintEventHandler(this.panL_Paint);
      this.panL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panL_MouseDown);
      // 
      // labLocations
      // 
      this.labLocations.AutoSize = true;
      this.labLocations.BackColor = System.Drawing.Color.Transparent;
      this.labLocations.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labLocations.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.labLocations.Location = new System.Drawing.Point(2, 0);
      this.labLocations.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labLocations.Name = "labLocations";
      this.labLocations.Padding = new System.Windows.Forms.Padding(1, 2, 0, 2);
      this.labLocations.Size = new System.Drawing.Size(79, 24);
      this.labLocations.TabIndex = 0;
      this.labLocations.Text = "Locations";
      this.labLocations.Click += new System.EventHandler(this.labLocations_Click);
      this.labLocations.MouseEnter += new System.EventHandler(this.labLocations_MouseEnter);
      this.labLocations.MouseLeave += new System.EventHandler(this.labLocations_MouseLeave);
      // 
      // labRemSel
      // 
      this.labRemSel.AutoSize = true;
      this.labRemSel.BackColor = System.Drawing.Color.Transparent;
      this.labRemSel.Dock = System.Windows.Forms.DockStyle.Right;
      this.labRemSel.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.labRemSel.Location = new System.Drawing.Point(513, 0);
      this.labRemSel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labRemSel.Name = "labRemSel";
      this.labRemSel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.labRemSel.Size = new System.Drawing.Size(156, 24);
      this.labRemSel.TabIndex = 1;
      this.labRemSel.Text = "Delete from selected";
      this.tipMain.SetToolTip(this.labRemSel, "Delete files from selected locations");
      this.labRemSel.Click += new System.EventHandler(this.labRemSel_Click);
      this.labRemSel.MouseEnter += new System.EventHandler(this.labRemSel_MouseEnter);
      this.labRemSel.MouseLeave += new System.EventHandler(this.labRemSel_MouseLeave);
      // 
      // labRemUnsel
      // 
      this.labRemUnsel.AutoSize = true;
      this.labRemUnsel.BackColor = System.Drawing.Color.Transparent;
      this.labRemUnsel.Dock = System.Windows.Forms.DockStyle.Right;
      this.labRemUnsel.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.labRemUnsel.Location = new System.Drawing.Point(669, 0);
      this.labRemUnsel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labRemUnsel.Name = "labRemUnsel";
      this.labRemUnsel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.labRemUnsel.Size = new System.Drawing.Size(174, 24);
      this.labRemUnsel.TabIndex = 3;
      this.labRemUnsel.Text = "Delete from unselected";
      this.tipMain.SetToolTip(this.labRemUnsel, "Delete files from unselected locations");
      this.labRemUnsel.Click += new System.EventHandler(this.labRemUnsel_Click);
      this.labRemUnsel.MouseEnter += new System.EventHandler(this.labRemUnsel_MouseEnter);
      this.labRemUnsel.MouseLeave += new System.EventHandler(this.labRemUnsel_MouseLeave);
      // 
      // FormMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Gray;
      this.ClientSize = new System.Drawing.Size(1105, 566);
      this.Controls.Add(this.splitPaths);
      this.Controls.Add(this.splitGroups);
      this.Controls.Add(this.labTop);
      this.Controls.Add(this.tsMain);
      this.Controls.Add(this.labBot);
      this.Controls.Add(this.tsSecond);
      this.ForeColor = System.Drawing.Color.Black;
      this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.MinimumSize = new System.Drawing.Size(1121, 608);
      this.Name = "FormMain";
      this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Exact Duplicate Finder (non-commercial use only)";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
      this.Shown += new System.EventHandler(this.FormMain_Shown);
      this.Resize += new System.EventHandler(this.FormMain_Resize);
      this.tsSecond.ResumeLayout(false);
      this.tsSecond.PerformLayout();
      this.menuAfter.ResumeLayout(false);
      this.splitPaths.Panel1.ResumeLayout(false);
      this.splitPaths.Panel1.PerformLayout();
      this.splitPaths.Panel2.ResumeLayout(false);
      this.splitPaths.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitPaths)).EndInit();
      this.splitPaths.ResumeLayout(false);
      this.menuTree.ResumeLayout(false);
      this.panFolders.ResumeLayout(false);
      this.panFolders.PerformLayout();
      this.menuPaths.ResumeLayout(false);
      this.panPaths.ResumeLayout(false);
      this.panPaths.PerformLayout();
      this.menuLocations.ResumeLayout(false);
      this.menuLast.ResumeLayout(false);
      this.splitGroups.Panel1.ResumeLayout(false);
      this.splitGroups.Panel1.PerformLayout();
      this.splitGroups.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitGroups)).EndInit();
      this.splitGroups.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridGroups)).EndInit();
      this.menuGroups.ResumeLayout(false);
      this.panGroups.ResumeLayout(false);
      this.panGroups.PerformLayout();
      this.splitLocations.Panel1.ResumeLayout(false);
      this.splitLocations.Panel2.ResumeLayout(false);
      this.splitLocations.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitLocations)).EndInit();
      this.splitLocations.ResumeLayout(false);
      this.splitFiles.Panel1.ResumeLayout(false);
      this.splitFiles.Panel1.PerformLayout();
      this.splitFiles.Panel2.ResumeLayout(false);
      this.splitFiles.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitFiles)).EndInit();
      this.splitFiles.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridFiles)).EndInit();
      this.menuFiles.ResumeLayout(false);
      this.panFiles.ResumeLayout(false);
      this.panFiles.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pboxIm)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridLocations)).EndInit();
      this.panLocations.ResumeLayout(false);
      this.panLocations.PerformLayout();
      this.tsMain.ResumeLayout(false);
      this.tsMain.PerformLayout();
      this.menuSearch.ResumeLayout(false);
      this.menuAbout.ResumeLayout(false);
      this.splitContainer1.Panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
      this.splitContainer2.ResumeLayout(false);
      this.menuSort.ResumeLayout(false);
      this.menuIndic.ResumeLayout(false);
      this.menuPathSet.ResumeLayout(false);
      this.menuTreeSet.ResumeLayout(false);
      this.menuFileSet.ResumeLayout(false);
      this.menuLocationSet.ResumeLayout(false);
      this.panF.ResumeLayout(false);
      this.panF.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridPaths)).EndInit();
      this.panOpt.ResumeLayout(false);
      this.panOpt.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudMinSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudMaxSize)).EndInit();
      this.panP.ResumeLayout(false);
      this.panP.PerformLayout();
      this.panG.ResumeLayout(false);
      this.panG.PerformLayout();
      this.panFi.ResumeLayout(false);
      this.panFi.PerformLayout();
      this.panL.ResumeLayout(false);
      this.panL.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

		}

		#endregion

	}
}
