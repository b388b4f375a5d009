using System;
using System.Windows.Forms;

using PELRIMEX.Com;

namespace XDF
{
  partial class FormExt
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) components.Dispose();
      
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.splitExt = new System.Windows.Forms.SplitContainer();
      this.lvLists = new PELRIMEX.Com.ListViewPlus();
      this.columnPaths = new System.Windows.Forms.ColumnHeader();
      this.menuLists = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.btnAddNew = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.btnMoveUp = new System.Windows.Forms.ToolStripMenuItem();
      this.btnMoveDown = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.btnRemove = new System.Windows.Forms.ToolStripMenuItem();
      this.btnRename = new System.Windows.Forms.ToolStripMenuItem();
      this.panLists = new System.Windows.Forms.Panel();
      this.panL = new PELRIMEX.Com.PanelX();
      this.labL = new System.Windows.Forms.Label();
      this.panExt = new System.Windows.Forms.Panel();
      this.tboxExt = new System.Windows.Forms.TextBox();
      this.checkNoExtFiles = new System.Windows.Forms.CheckBox();
      this.radioSearchAll = new System.Windows.Forms.RadioButton();
      this.radioSearchFew = new System.Windows.Forms.RadioButton();
      this.timerLists = new System.Windows.Forms.Timer(this.components);
      this.splitExt.Panel1.SuspendLayout();
      this.splitExt.Panel2.SuspendLayout();
      this.splitExt.SuspendLayout();
      this.menuLists.SuspendLayout();
      this.panLists.SuspendLayout();
      this.panL.SuspendLayout();
      this.panExt.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitExt
      // 
      this.splitExt.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitExt.Location = new System.Drawing.Point(0, 1);
      this.splitExt.Margin = new System.Windows.Forms.Padding(4);
      this.splitExt.Name = "splitExt";
      // 
      // splitExt.Panel1
      // 
      this.splitExt.Panel1.Controls.Add(this.lvLists);
      this.splitExt.Panel1.Controls.Add(this.panLists);
      this.splitExt.Panel1MinSize = 100;
      // 
      // splitExt.Panel2
      // 
      this.splitExt.Panel2.Controls.Add(this.panExt);
      this.splitExt.Panel2.Controls.Add(this.checkNoExtFiles);
      this.splitExt.Panel2.Controls.Add(this.radioSearchAll);
      this.splitExt.Panel2.Controls.Add(this.radioSearchFew);
      this.splitExt.Panel2.Enabled = false;
      this.splitExt.Panel2MinSize = 100;
      this.splitExt.Size = new System.Drawing.Size(712, 383);
      this.splitExt.SplitterDistance = 292;
      this.splitExt.SplitterWidth = 3;
      this.splitExt.TabIndex = 0;
      // 
      // lvLists
      // 
      this.lvLists.BackColor = System.Drawing.Color.White;
      this.lvLists.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lvLists.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnPaths});
      this.lvLists.ContextMenuStrip = this.menuLists;
      this.lvLists.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvLists.ForeColor = System.Drawing.Color.Black;
      this.lvLists.FullRowSelect = true;
      this.lvLists.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lvLists.HideSelection = false;
      this.lvLists.LabelEdit = true;
      this.lvLists.LabelWrap = false;
      this.lvLists.Location = new System.Drawing.Point(0, 26);
      this.lvLists.Margin = new System.Windows.Forms.Padding(4);
      this.lvLists.MultiSelect = false;
      this.lvLists.Name = "lvLists";
      this.lvLists.ShowItemToolTips = true;
      this.lvLists.Size = new System.Drawing.Size(292, 357);
      this.lvLists.TabIndex = 1;
      this.lvLists.UseCompatibleStateImageBehavior = false;
      this.lvLists.View = System.Windows.Forms.View.Details;
      this.lvLists.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvLists_AfterLabelEdit);
      this.lvLists.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvLists_ColumnClick);
      this.lvLists.SelectedIndexChanged += new System.EventHandler(this.lvLists_SelectedIndexChanged);
      this.lvLists.SizeChanged += new System.EventHandler(this.lvLists_SizeChanged);
      // 
      // columnPaths
      // 
      this.columnPaths.Text = "Lists";
      this.columnPaths.Width = 190;
      // 
      // menuLists
      // 
      this.menuLists.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuLists.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddNew,
            this.toolStripSeparator1,
            this.btnMoveUp,
            this.btnMoveDown,
            this.toolStripSeparator3,
            this.btnRemove,
            this.btnRename});
      this.menuLists.Name = "menuLists";
      this.menuLists.ShowImageMargin = false;
      this.menuLists.Size = new System.Drawing.Size(136, 136);
      // 
      // btnAddNew
      // 
      this.btnAddNew.Name = "btnAddNew";
      this.btnAddNew.Size = new System.Drawing.Size(135, 24);
      this.btnAddNew.Text = "Add new list";
      this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(132, 6);
      // 
      // btnMoveUp
      // 
      this.btnMoveUp.Name = "btnMoveUp";
      this.btnMoveUp.Size = new System.Drawing.Size(135, 24);
      this.btnMoveUp.Text = "Move up";
      this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
      // 
      // btnMoveDown
      // 
      this.btnMoveDown.Name = "btnMoveDown";
      this.btnMoveDown.Size = new System.Drawing.Size(135, 24);
      this.btnMoveDown.Text = "Move down";
      this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(132, 6);
      // 
      // btnRemove
      // 
      this.btnRemove.Name = "btnRemove";
      this.btnRemove.Size = new System.Drawing.Size(135, 24);
      this.btnRemove.Text = "Remove";
      this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
      // 
      // btnRename
      // 
      this.btnRename.Name = "btnRename";
      this.btnRename.Size = new System.Drawing.Size(135, 24);
      this.btnRename.Text = "Rename list";
      this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
      // 
      // panLists
      // 
      this.panLists.AutoSize = true;
      this.panLists.BackColor = System.Drawing.Color.White;
      this.panLists.ContextMenuStrip = this.menuLists;
      this.panLists.Controls.Add(this.panL);
      this.panLists.Dock = System.Windows.Forms.DockStyle.Top;
      this.panLists.Location = new System.Drawing.Point(0, 0);
      this.panLists.Margin = new System.Windows.Forms.Padding(4);
      this.panLists.Name = "panLists";
      this.panLists.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
      this.panLists.Size = new System.Drawing.Size(292, 26);
      this.panLists.TabIndex = 4;
      // 
      // panL
      // 
      this.panL.AutoSize = true;
      this.panL.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panL.Controls.Add(this.labL);
      this.panL.Dock = System.Windows.Forms.DockStyle.Top;
      this.panL.Location = new System.Drawing.Point(0, 0);
      this.panL.Margin = new System.Windows.Forms.Padding(4);
      this.panL.Name = "panL";
      this.panL.Size = new System.Drawing.Size(292, 21);
      this.panL.TabIndex = 2;
      this.panL.Paint += new System.Windows.Forms.PaintEventHandler(this.panL_Paint);
      // 
      // labL
      // 
      this.labL.AutoSize = true;
      this.labL.BackColor = System.Drawing.Color.Transparent;
      this.labL.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labL.Location = new System.Drawing.Point(0, 0);
      this.labL.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labL.Name = "labL";
      this.labL.Padding = new System.Windows.Forms.Padding(1, 2, 0, 2);
      this.labL.Size = new System.Drawing.Size(38, 21);
      this.labL.TabIndex = 0;
      this.labL.Text = "Lists";
      // 
      // panExt
      // 
      this.panExt.BackColor = System.Drawing.Color.White;
      this.panExt.Controls.Add(this.tboxExt);
      this.panExt.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panExt.Location = new System.Drawing.Point(0, 48);
      this.panExt.Margin = new System.Windows.Forms.Padding(4);
      this.panExt.Name = "panExt";
      this.panExt.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
      this.panExt.Size = new System.Drawing.Size(417, 306);
      this.panExt.TabIndex = 4;
      // 
      // tboxExt
      // 
      this.tboxExt.BackColor = System.Drawing.Color.White;
      this.tboxExt.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.tboxExt.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tboxExt.Location = new System.Drawing.Point(3, 0);
      this.tboxExt.Margin = new System.Windows.Forms.Padding(4);
      this.tboxExt.Multiline = true;
      this.tboxExt.Name = "tboxExt";
      this.tboxExt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.tboxExt.Size = new System.Drawing.Size(414, 306);
      this.tboxExt.TabIndex = 3;
      // 
      // checkNoExtFiles
      // 
      this.checkNoExtFiles.AutoSize = true;
      this.checkNoExtFiles.BackColor = System.Drawing.Color.Gainsboro;
      this.checkNoExtFiles.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.checkNoExtFiles.Location = new System.Drawing.Point(0, 354);
      this.checkNoExtFiles.Margin = new System.Windows.Forms.Padding(4);
      this.checkNoExtFiles.Name = "checkNoExtFiles";
      this.checkNoExtFiles.Padding = new System.Windows.Forms.Padding(7, 6, 0, 2);
      this.checkNoExtFiles.Size = new System.Drawing.Size(417, 29);
      this.checkNoExtFiles.TabIndex = 2;
      this.checkNoExtFiles.Text = "Also exclude files without an extension";
      this.checkNoExtFiles.UseVisualStyleBackColor = true;
      // 
      // radioSearchAll
      // 
      this.radioSearchAll.AutoSize = true;
      this.radioSearchAll.BackColor = System.Drawing.Color.Gainsboro;
      this.radioSearchAll.Checked = true;
      this.radioSearchAll.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioSearchAll.Location = new System.Drawing.Point(0, 25);
      this.radioSearchAll.Margin = new System.Windows.Forms.Padding(4);
      this.radioSearchAll.Name = "radioSearchAll";
      this.radioSearchAll.Padding = new System.Windows.Forms.Padding(7, 0, 0, 2);
      this.radioSearchAll.Size = new System.Drawing.Size(417, 23);
      this.radioSearchAll.TabIndex = 1;
      this.radioSearchAll.TabStop = true;
      this.radioSearchAll.Text = "Search all files, and exclude the types below";
      this.radioSearchAll.UseVisualStyleBackColor = true;
      this.radioSearchAll.CheckedChanged += new System.EventHandler(this.radioSearchAll_CheckedChanged);
      // 
      // radioSearchFew
      // 
      this.radioSearchFew.AutoSize = true;
      this.radioSearchFew.BackColor = System.Drawing.Color.Gainsboro;
      this.radioSearchFew.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioSearchFew.Location = new System.Drawing.Point(0, 0);
      this.radioSearchFew.Margin = new System.Windows.Forms.Padding(4);
      this.radioSearchFew.Name = "radioSearchFew";
      this.radioSearchFew.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
      this.radioSearchFew.Size = new System.Drawing.Size(417, 25);
      this.radioSearchFew.TabIndex = 0;
      this.radioSearchFew.Text = "Search file types below";
      this.radioSearchFew.UseVisualStyleBackColor = true;
      this.radioSearchFew.CheckedChanged += new System.EventHandler(this.radioSearchFew_CheckedChanged);
      // 
      // timerLists
      // 
      this.timerLists.Tick += new System.EventHandler(this.timerLists_Tick);
      // 
      // FormExt
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Gray;
      this.ClientSize = new System.Drawing.Size(712, 384);
      this.Controls.Add(this.splitExt);
      this.ForeColor = System.Drawing.Color.Black;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(727, 420);
      this.Name = "FormExt";
      this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Extension lists";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormExt_FormClosing);
      this.splitExt.Panel1.ResumeLayout(false);
      this.splitExt.Panel1.PerformLayout();
      this.splitExt.Panel2.ResumeLayout(false);
      this.splitExt.Panel2.PerformLayout();
      this.splitExt.ResumeLayout(false);
      this.menuLists.ResumeLayout(false);
      this.panLists.ResumeLayout(false);
      this.panLists.PerformLayout();
      this.panL.ResumeLayout(false);
      this.panL.PerformLayout();
      this.panExt.ResumeLayout(false);
      this.panExt.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private SplitContainer splitExt;
    private ListViewPlus lvLists;
    private ColumnHeader columnPaths;
    private RadioButton radioSearchFew;
    private RadioButton radioSearchAll;
    private CheckBox checkNoExtFiles;
    private TextBox tboxExt;
    private Panel panExt;
    private ContextMenuStrip menuLists;
    private ToolStripMenuItem btnAddNew;
    private ToolStripMenuItem btnRename;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem btnMoveUp;
    private ToolStripMenuItem btnMoveDown;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem btnRemove;
    private Panel panLists;
    private PanelX panL;
    private Label labL;
    private Timer timerLists;
  }
}
