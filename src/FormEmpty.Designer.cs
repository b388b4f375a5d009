using System.Drawing;
using System.Windows.Forms;
using PELRIMEX.Com;
namespace XDF
{
	partial class FormEmpty
	{
		private System.ComponentModel.IContainer components;
		// Buttons
		private ToolStripMenuItem btnDelSel;
		private ToolStripMenuItem btnOpenLocation;
		private ToolStripMenuItem btnShowFileProperties;
		private ToolStripButton btnNext;
		private ToolStripButton btnCancel;
		private ToolStripButton btnSettings;
		private ToolStripButton btnSearch;
		private ToolStripButton btnCheck;
		private ToolStripButton btnUncheck;
		private ToolStripButton btnDelChecked;
		private ToolStripSeparator sep1;
		private ToolStripSeparator sep2;
		// Label for strip
		private ToolStripLabel labStatus;
		private Label labBot;
		private Label labTop;
		private Label labG;
		// New tool strip
		private ToolStrip tsMain;
		// Small ToolStrip
		private ToolStrip tsSecond;
		// Context menu strip
		private ContextMenuStrip menuLow;
		private TreeViewX treeLow;
		private Panel panGroups;
		private PanelX panG;
		private System.Windows.Forms.Timer timerDel;
		// Resize timer
		private System.Windows.Forms.Timer timerResize;
		//
		#region Windows Form Designer generated code
		/// <summary>
		/// Pulizia delle risorse in uso.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			menuLow = new ContextMenuStrip(components);
			btnDelSel = new ToolStripMenuItem();
			sep1 = new ToolStripSeparator();
			btnOpenLocation = new ToolStripMenuItem();
			btnShowFileProperties = new ToolStripMenuItem();
			tsSecond = new ToolStrip();
			btnNext = new ToolStripButton();
			btnCancel = new ToolStripButton();
			labStatus = new ToolStripLabel();
			btnSettings = new ToolStripButton();
			labBot = new Label();
			tsMain = new ToolStrip();
			btnSearch = new ToolStripButton();
			sep2 = new ToolStripSeparator();
			btnCheck = new ToolStripButton();
			btnUncheck = new ToolStripButton();
			btnDelChecked = new ToolStripButton();
			labTop = new Label();
			timerDel = new System.Windows.Forms.Timer(components);
			panGroups = new Panel();
			panG = new PanelX();
			labG = new Label();
			treeLow = new TreeViewX();
			timerResize = new System.Windows.Forms.Timer(components);
			menuLow.SuspendLayout();
			tsSecond.SuspendLayout();
			tsMain.SuspendLayout();
			panGroups.SuspendLayout();
			panG.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuLow
			// 
			menuLow.ImageScalingSize = new Size(20, 20);
			menuLow.Items.AddRange(new ToolStripItem[] {
						btnDelSel,
						sep1,
						btnOpenLocation,
						btnShowFileProperties});
			menuLow.Name = "menuLow";
			menuLow.Size = new Size(185, 88);
			// 
			// btnDelSel
			// 
			btnDelSel.Image = Properties.Resources.im_del;
			btnDelSel.Name = "btnDelSel";
			btnDelSel.Size = new Size(184, 26);
			btnDelSel.Text = "Delete checked";
			btnDelSel.ToolTipText = "Delete checked folders in selected group";
			btnDelSel.Click += new System.EventHandler(btnDelSel_Click);
			// 
			// sep1
			// 
			sep1.Name = "sep1";
			sep1.Size = new Size(181, 6);
			// 
			// btnOpenLocation
			// 
			btnOpenLocation.Image = Properties.Resources.im_select;
			btnOpenLocation.Name = "btnOpenLocation";
			btnOpenLocation.Size = new Size(184, 26);
			btnOpenLocation.Text = "Open folder";
			btnOpenLocation.ToolTipText = "Open selected folder";
			btnOpenLocation.Click += new System.EventHandler(btnOpenLocation_Click);
			// 
			// btnShowFileProperties
			// 
			btnShowFileProperties.Name = "btnShowFileProperties";
			btnShowFileProperties.Size = new Size(184, 26);
			btnShowFileProperties.Text = "Properties";
			btnShowFileProperties.ToolTipText = "Show properties for the selected folder";
			btnShowFileProperties.Click += new System.EventHandler(btnShowFileProperties_Click);
			// 
			// tsSecond
			// 
			tsSecond.Dock = DockStyle.Bottom;
			tsSecond.GripStyle = ToolStripGripStyle.Hidden;
			tsSecond.ImageScalingSize = new Size(20, 20);
			tsSecond.Items.AddRange(new ToolStripItem[] {
						btnNext,
						btnCancel,
						labStatus,
						btnSettings});
			tsSecond.Location = new Point(0, 439);
			tsSecond.Name = "tsSecond";
			tsSecond.Padding = new Padding(2);
			tsSecond.RenderMode = ToolStripRenderMode.System;
			tsSecond.Size = new Size(779, 31);
			tsSecond.Stretch = true;
			tsSecond.TabIndex = 3;
			tsSecond.Paint += new System.Windows.Forms.PaintEventHandler(tsSecond_Paint);
			// 
			// btnNext
			// 
			btnNext.AutoToolTip = false;
			btnNext.BackColor = Color.Transparent;
			btnNext.Enabled = false;
			btnNext.Image = Properties.Resources.im_next;
			btnNext.ImageAlign = ContentAlignment.MiddleRight;
			btnNext.Name = "btnNext";
			btnNext.Size = new Size(29, 24);
			// 
			// btnCancel
			// 
			btnCancel.AutoToolTip = false;
			btnCancel.BackColor = Color.Transparent;
			btnCancel.Image = Properties.Resources.im_cancel;
			btnCancel.Name = "btnCancel";
			btnCancel.Padding = new Padding(4, 0, 0, 0);
			btnCancel.Size = new Size(29, 24);
			btnCancel.Visible = false;
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			// 
			// labStatus
			// 
			labStatus.BackColor = Color.Transparent;
			labStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
			labStatus.Name = "labStatus";
			labStatus.Size = new Size(15, 24);
			labStatus.Text = "..";
			// 
			// btnSettings
			// 
			btnSettings.Alignment = ToolStripItemAlignment.Right;
			btnSettings.AutoToolTip = false;
			btnSettings.BackColor = Color.Transparent;
			btnSettings.Image = Properties.Resources.im_options;
			btnSettings.Name = "btnSettings";
			btnSettings.Padding = new Padding(4, 0, 0, 0);
			btnSettings.Size = new Size(29, 24);
			btnSettings.ToolTipText = "Search options";
			btnSettings.Click += new System.EventHandler(btnSettings_Click);
			// 
			// labBot
			// 
			labBot.BackColor = Color.DimGray;
			labBot.Dock = DockStyle.Bottom;
			labBot.Location = new Point(0, 438);
			labBot.Margin = new Padding(4, 0, 4, 0);
			labBot.Name = "labBot";
			labBot.Size = new Size(779, 1);
			labBot.TabIndex = 8;
			// 
			// tsMain
			// 
			tsMain.GripStyle = ToolStripGripStyle.Hidden;
			tsMain.ImageScalingSize = new Size(20, 20);
			tsMain.Items.AddRange(new ToolStripItem[] {
						btnSearch,
						sep2,
						btnCheck,
						btnUncheck,
						btnDelChecked});
			tsMain.Location = new Point(0, 1);
			tsMain.Name = "tsMain";
			tsMain.Padding = new Padding(2);
			tsMain.RenderMode = ToolStripRenderMode.System;
			tsMain.Size = new Size(779, 29);
			tsMain.TabIndex = 9;
			tsMain.Paint += new System.Windows.Forms.PaintEventHandler(tsMain_Paint);
			// 
			// btnSearch
			// 
			btnSearch.AutoToolTip = false;
			btnSearch.BackColor = Color.Transparent;
			btnSearch.Image = Properties.Resources.im_find;
			btnSearch.Margin = new Padding(0, 0, 0, 1);
			btnSearch.Name = "btnSearch";
			btnSearch.Padding = new Padding(7, 0, 0, 0);
			btnSearch.Size = new Size(84, 24);
			btnSearch.Text = "Search";
			btnSearch.ToolTipText = "Search to find empty folders";
			btnSearch.Click += new System.EventHandler(btnSearch_Click);
			// 
			// sep2
			// 
			sep2.AutoSize = false;
			sep2.Name = "sep2";
			sep2.Size = new Size(6, 23);
			// 
			// btnCheck
			// 
			btnCheck.AutoToolTip = false;
			btnCheck.BackColor = Color.Transparent;
			btnCheck.Margin = new Padding(0, 0, 0, 1);
			btnCheck.Name = "btnCheck";
			btnCheck.Padding = new Padding(7, 0, 0, 0);
			btnCheck.Size = new Size(59, 24);
			btnCheck.Text = "Check";
			btnCheck.ToolTipText = "Check folders in all groups";
			btnCheck.Click += new System.EventHandler(btnCheck_Click);
			// 
			// btnUncheck
			// 
			btnUncheck.AutoToolTip = false;
			btnUncheck.BackColor = Color.Transparent;
			btnUncheck.Margin = new Padding(0, 0, 0, 1);
			btnUncheck.Name = "btnUncheck";
			btnUncheck.Padding = new Padding(7, 0, 0, 0);
			btnUncheck.Size = new Size(75, 24);
			btnUncheck.Text = "Uncheck";
			btnUncheck.ToolTipText = "Uncheck folders in all groups";
			btnUncheck.Click += new System.EventHandler(btnUncheck_Click);
			// 
			// btnDelChecked
			// 
			btnDelChecked.Alignment = ToolStripItemAlignment.Right;
			btnDelChecked.AutoToolTip = false;
			btnDelChecked.BackColor = Color.Transparent;
			btnDelChecked.Image = Properties.Resources.im_del;
			btnDelChecked.Margin = new Padding(0, 0, 0, 1);
			btnDelChecked.Name = "btnDelChecked";
			btnDelChecked.Padding = new Padding(7, 0, 0, 0);
			btnDelChecked.Size = new Size(142, 24);
			btnDelChecked.Text = "Delete checked";
			btnDelChecked.ToolTipText = "Delete checked folders";
			btnDelChecked.Click += new System.EventHandler(btnDelChecked_Click);
			// 
			// labTop
			// 
			labTop.BackColor = Color.DimGray;
			labTop.Dock = DockStyle.Top;
			labTop.Location = new Point(0, 30);
			labTop.Margin = new Padding(4, 0, 4, 0);
			labTop.Name = "labTop";
			labTop.Size = new Size(779, 1);
			labTop.TabIndex = 10;
			// 
			// timerDel
			// 
			timerDel.Interval = 300;
			timerDel.Tick += new System.EventHandler(timerDel_Tick);
			// 
			// panGroups
			// 
			panGroups.AutoSize = true;
			panGroups.BackColor = Color.White;
			panGroups.ContextMenuStrip = menuLow;
			panGroups.Controls.Add(panG);
			panGroups.Dock = DockStyle.Top;
			panGroups.Location = new Point(0, 31);
			panGroups.Margin = new Padding(4);
			panGroups.Name = "panGroups";
			panGroups.Padding = new Padding(0, 0, 0, 5);
			panGroups.Size = new Size(779, 26);
			panGroups.TabIndex = 12;
			// 
			// panG
			// 
			panG.AutoSize = true;
			panG.BackColor = Color.WhiteSmoke;
			panG.Controls.Add(labG);
			panG.Dock = DockStyle.Top;
			panG.Location = new Point(0, 0);
			panG.Margin = new Padding(4);
			panG.Name = "panG";
			panG.Size = new Size(779, 21);
			panG.TabIndex = 2;
			panG.Paint += new System.Windows.Forms.PaintEventHandler(panG_Paint);
			// 
			// labG
			// 
			labG.AutoSize = true;
			labG.BackColor = Color.Transparent;
			labG.Dock = DockStyle.Fill;
			labG.Location = new Point(0, 0);
			labG.Margin = new Padding(4, 0, 4, 0);
			labG.Name = "labG";
			labG.Padding = new Padding(1, 2, 0, 2);
			labG.Size = new Size(56, 21);
			labG.TabIndex = 0;
			labG.Text = "Groups";
			// 
			// treeLow
			// 
			treeLow.BackColor = Color.White;
			treeLow.BorderStyle = BorderStyle.None;
			treeLow.CheckBoxes = true;
			treeLow.ContextMenuStrip = menuLow;
			treeLow.Dock = DockStyle.Fill;
			treeLow.ForeColor = Color.Black;
			treeLow.FullRowSelect = true;
			treeLow.LineColor = Color.Silver;
			treeLow.Location = new Point(0, 57);
			treeLow.Margin = new Padding(4);
			treeLow.Name = "treeLow";
			treeLow.ShowNodeToolTips = true;
			treeLow.Size = new Size(779, 381);
			treeLow.TabIndex = 0;
			treeLow.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(treeLow_AfterCheck);
			treeLow.DoubleClick += new System.EventHandler(treeLow_DoubleClick);
			treeLow.MouseDown += new System.Windows.Forms.MouseEventHandler(treeLow_MouseDown);
			// 
			// timerResize
			// 
			timerResize.Tick += new System.EventHandler(timerResize_Tick);
			// 
			// FormEmpty
			// 
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Gray;
			ClientSize = new Size(779, 470);
			this.Controls.Add(treeLow);
			this.Controls.Add(panGroups);
			this.Controls.Add(labTop);
			this.Controls.Add(tsMain);
			this.Controls.Add(labBot);
			this.Controls.Add(tsSecond);
			this.ForeColor = Color.Black;
			Margin = new Padding(4);
			MinimizeBox = false;
			MinimumSize = new Size(794, 506);
			Name = "FormEmpty";
			this.Padding = new Padding(0, 1, 0, 0);
			ShowInTaskbar = false;
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Find empty folders";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormEmpty_FormClosing);
			Shown += new System.EventHandler(FormEmpty_Shown);
			this.SizeChanged += new System.EventHandler(FormEmpty_SizeChanged);
			menuLow.ResumeLayout(false);
			tsSecond.ResumeLayout(false);
			tsSecond.PerformLayout();
			tsMain.ResumeLayout(false);
			tsMain.PerformLayout();
			panGroups.ResumeLayout(false);
			panGroups.PerformLayout();
			panG.ResumeLayout(false);
			panG.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
