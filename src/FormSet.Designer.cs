using System.Windows.Forms;

namespace XDF
{
    partial class FormSet
    {
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // reduces flicker
                return cp;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container ();
            this.btnOk = new System.Windows.Forms.Button ();
            this.tipSet = new System.Windows.Forms.ToolTip (this.components);
            this.checkIgnoreFilesRegex = new System.Windows.Forms.CheckBox ();
            this.btnAddIgnoredRegex = new System.Windows.Forms.Button ();
            this.checkIgnoreDirRegex = new System.Windows.Forms.CheckBox ();
            this.checkSortMovedFiles = new System.Windows.Forms.CheckBox ();
            this.checkDeleteReadOnly = new System.Windows.Forms.CheckBox ();
            this.tabSet = new System.Windows.Forms.TabControl ();
            this.pageRem = new System.Windows.Forms.TabPage ();
            this.flowRem = new System.Windows.Forms.FlowLayoutPanel ();
            this.labMove = new System.Windows.Forms.Label ();
            this.radioMove = new System.Windows.Forms.RadioButton ();
            this.btnMove = new System.Windows.Forms.Button ();
            this.radioAsk = new System.Windows.Forms.RadioButton ();
            this.labMode = new System.Windows.Forms.Label ();
            this.checkMoveToTree = new System.Windows.Forms.CheckBox ();
            this.labDel = new System.Windows.Forms.Label ();
            this.checkUseRecycleBin = new System.Windows.Forms.CheckBox ();
            this.pageFolders = new System.Windows.Forms.TabPage ();
            this.flowFolders = new System.Windows.Forms.FlowLayoutPanel ();
            this.tboxIgnoredRegex = new System.Windows.Forms.TextBox ();
            this.tboxIgnoredRegexDir = new System.Windows.Forms.TextBox ();
            this.panSet = new System.Windows.Forms.Panel ();
            this.menuRegex = new System.Windows.Forms.ContextMenuStrip (this.components);
            this.btnRegexStart = new System.Windows.Forms.ToolStripMenuItem ();
            this.btnRegexEnd = new System.Windows.Forms.ToolStripMenuItem ();
            this.btnRegexExact = new System.Windows.Forms.ToolStripMenuItem ();
            this.btnRegexContains = new System.Windows.Forms.ToolStripMenuItem ();
            this.btnRegexContainsEnd = new System.Windows.Forms.ToolStripMenuItem ();
            this.btnRegexStartEnd = new System.Windows.Forms.ToolStripMenuItem ();
            this.btnRegexStartOr = new System.Windows.Forms.ToolStripMenuItem ();
            this.btnRegexNoDot = new System.Windows.Forms.ToolStripMenuItem ();
            this.tabSet.SuspendLayout ();
            this.pageRem.SuspendLayout ();
            this.flowRem.SuspendLayout ();
            this.pageFolders.SuspendLayout ();
            this.flowFolders.SuspendLayout ();
            this.panSet.SuspendLayout ();
            this.menuRegex.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point (613, 483);
            this.btnOk.Margin = new System.Windows.Forms.Padding (45, 22, 0, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size (150, 46);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // checkIgnoreFilesRegex
            // 
            this.checkIgnoreFilesRegex.AutoSize = true;
            this.checkIgnoreFilesRegex.Location = new System.Drawing.Point (12, 20);
            this.checkIgnoreFilesRegex.Margin = new System.Windows.Forms.Padding (4, 5, 0, 8);
            this.checkIgnoreFilesRegex.Name = "checkIgnoreFilesRegex";
            this.checkIgnoreFilesRegex.Size = new System.Drawing.Size (501, 24);
            this.checkIgnoreFilesRegex.TabIndex = 6;
            this.checkIgnoreFilesRegex.Text = "Also list folders only containing files that match the patterns below.";
            this.tipSet.SetToolTip (this.checkIgnoreFilesRegex, "One pattern per line. Regular expressions only.\r\nCase sensitive is off by default" +
        "");
            this.checkIgnoreFilesRegex.UseVisualStyleBackColor = true;
            this.checkIgnoreFilesRegex.Click += new System.EventHandler (this.checkIgnoreFilesRegex_Click);
            // 
            // btnAddIgnoredRegex
            // 
            this.btnAddIgnoredRegex.AutoSize = true;
            this.btnAddIgnoredRegex.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddIgnoredRegex.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAddIgnoredRegex.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAddIgnoredRegex.FlatAppearance.BorderSize = 0;
            this.btnAddIgnoredRegex.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAddIgnoredRegex.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btnAddIgnoredRegex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowFolders.SetFlowBreak (this.btnAddIgnoredRegex, true);
            this.btnAddIgnoredRegex.Location = new System.Drawing.Point (525, 15);
            this.btnAddIgnoredRegex.Margin = new System.Windows.Forms.Padding (12, 0, 0, 0);
            this.btnAddIgnoredRegex.Name = "btnAddIgnoredRegex";
            this.btnAddIgnoredRegex.Padding = new System.Windows.Forms.Padding (3, 0, 0, 2);
            this.btnAddIgnoredRegex.Size = new System.Drawing.Size (70, 32);
            this.btnAddIgnoredRegex.TabIndex = 9;
            this.btnAddIgnoredRegex.Text = "RegEx";
            this.tipSet.SetToolTip (this.btnAddIgnoredRegex, "Add a pattern");
            this.btnAddIgnoredRegex.UseVisualStyleBackColor = false;
            this.btnAddIgnoredRegex.Click += new System.EventHandler (this.btnAddIgnoredRegex_Click);
            // 
            // checkIgnoreDirRegex
            // 
            this.checkIgnoreDirRegex.AutoSize = true;
            this.checkIgnoreDirRegex.Location = new System.Drawing.Point (12, 247);
            this.checkIgnoreDirRegex.Margin = new System.Windows.Forms.Padding (4, 10, 0, 8);
            this.checkIgnoreDirRegex.Name = "checkIgnoreDirRegex";
            this.checkIgnoreDirRegex.Size = new System.Drawing.Size (446, 24);
            this.checkIgnoreDirRegex.TabIndex = 10;
            this.checkIgnoreDirRegex.Text = "Exclude folders with names that match the patterns below.";
            this.tipSet.SetToolTip (this.checkIgnoreDirRegex, "One pattern per line. Regular expressions only.\r\nCase sensitive is off by default" +
        "");
            this.checkIgnoreDirRegex.UseVisualStyleBackColor = true;
            this.checkIgnoreDirRegex.Click += new System.EventHandler (this.checkIgnoreDirRegex_Click);
            // 
            // checkSortMovedFiles
            // 
            this.checkSortMovedFiles.AutoSize = true;
            this.flowRem.SetFlowBreak (this.checkSortMovedFiles, true);
            this.checkSortMovedFiles.Location = new System.Drawing.Point (233, 141);
            this.checkSortMovedFiles.Margin = new System.Windows.Forms.Padding (8, 11, 0, 5);
            this.checkSortMovedFiles.Name = "checkSortMovedFiles";
            this.checkSortMovedFiles.Size = new System.Drawing.Size (290, 24);
            this.checkSortMovedFiles.TabIndex = 4;
            this.checkSortMovedFiles.Text = "Create a subfolder for each file type.";
            this.checkSortMovedFiles.UseVisualStyleBackColor = true;
            this.checkSortMovedFiles.Click += new System.EventHandler (this.checkSortMovedFiles_Click);
            // 
            // checkDeleteReadOnly
            // 
            this.checkDeleteReadOnly.AutoSize = true;
            this.flowRem.SetFlowBreak (this.checkDeleteReadOnly, true);
            this.checkDeleteReadOnly.Location = new System.Drawing.Point (38, 232);
            this.checkDeleteReadOnly.Margin = new System.Windows.Forms.Padding (30, 19, 0, 0);
            this.checkDeleteReadOnly.Name = "checkDeleteReadOnly";
            this.checkDeleteReadOnly.Size = new System.Drawing.Size (238, 24);
            this.checkDeleteReadOnly.TabIndex = 13;
            this.checkDeleteReadOnly.Text = "Delete read-only files as well.";
            this.checkDeleteReadOnly.UseVisualStyleBackColor = true;
            // 
            // tabSet
            // 
            this.tabSet.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSet.Controls.Add (this.pageRem);
            this.tabSet.Controls.Add (this.pageFolders);
            this.tabSet.Location = new System.Drawing.Point (4, 5);
            this.tabSet.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
            this.tabSet.Name = "tabSet";
            this.tabSet.Padding = new System.Drawing.Point (25, 10);
            this.tabSet.SelectedIndex = 0;
            this.tabSet.Size = new System.Drawing.Size (769, 467);
            this.tabSet.TabIndex = 5;
            // 
            // pageRem
            // 
            this.pageRem.BackColor = System.Drawing.Color.White;
            this.pageRem.Controls.Add (this.flowRem);
            this.pageRem.Location = new System.Drawing.Point (4, 43);
            this.pageRem.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
            this.pageRem.Name = "pageRem";
            this.pageRem.Size = new System.Drawing.Size (761, 420);
            this.pageRem.TabIndex = 2;
            this.pageRem.Text = "Removing files";
            // 
            // flowRem
            // 
            this.flowRem.Controls.Add (this.labMove);
            this.flowRem.Controls.Add (this.radioMove);
            this.flowRem.Controls.Add (this.btnMove);
            this.flowRem.Controls.Add (this.radioAsk);
            this.flowRem.Controls.Add (this.labMode);
            this.flowRem.Controls.Add (this.checkMoveToTree);
            this.flowRem.Controls.Add (this.checkSortMovedFiles);
            this.flowRem.Controls.Add (this.labDel);
            this.flowRem.Controls.Add (this.checkDeleteReadOnly);
            this.flowRem.Controls.Add (this.checkUseRecycleBin);
            this.flowRem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowRem.Location = new System.Drawing.Point (0, 0);
            this.flowRem.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
            this.flowRem.Name = "flowRem";
            this.flowRem.Padding = new System.Windows.Forms.Padding (8, 22, 0, 0);
            this.flowRem.Size = new System.Drawing.Size (761, 420);
            this.flowRem.TabIndex = 6;
            // 
            // labMove
            // 
            this.labMove.AutoSize = true;
            this.labMove.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flowRem.SetFlowBreak (this.labMove, true);
            this.labMove.Location = new System.Drawing.Point (11, 22);
            this.labMove.Name = "labMove";
            this.labMove.Padding = new System.Windows.Forms.Padding (2);
            this.labMove.Size = new System.Drawing.Size (145, 24);
            this.labMove.TabIndex = 14;
            this.labMove.Text = "When moving files:";
            this.labMove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioMove
            // 
            this.radioMove.AutoSize = true;
            this.radioMove.Checked = true;
            this.radioMove.Location = new System.Drawing.Point (38, 61);
            this.radioMove.Margin = new System.Windows.Forms.Padding (30, 5, 4, 5);
            this.radioMove.Name = "radioMove";
            this.radioMove.Size = new System.Drawing.Size (126, 24);
            this.radioMove.TabIndex = 10;
            this.radioMove.TabStop = true;
            this.radioMove.Text = "Move files to:";
            this.radioMove.UseVisualStyleBackColor = true;
            // 
            // btnMove
            // 
            this.btnMove.AutoSize = true;
            this.btnMove.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMove.Location = new System.Drawing.Point (168, 56);
            this.btnMove.Margin = new System.Windows.Forms.Padding (0);
            this.btnMove.Name = "btnMove";
            this.btnMove.Padding = new System.Windows.Forms.Padding (8, 0, 8, 0);
            this.btnMove.Size = new System.Drawing.Size (47, 30);
            this.btnMove.TabIndex = 7;
            this.btnMove.Text = "...";
            this.btnMove.UseVisualStyleBackColor = true;
            this.btnMove.Click += new System.EventHandler (this.btnMove_Click);
            // 
            // radioAsk
            // 
            this.radioAsk.AutoSize = true;
            this.flowRem.SetFlowBreak (this.radioAsk, true);
            this.radioAsk.Location = new System.Drawing.Point (237, 61);
            this.radioAsk.Margin = new System.Windows.Forms.Padding (22, 5, 4, 5);
            this.radioAsk.Name = "radioAsk";
            this.radioAsk.Size = new System.Drawing.Size (191, 24);
            this.radioAsk.TabIndex = 11;
            this.radioAsk.Text = "Ask where, every time.";
            this.radioAsk.UseVisualStyleBackColor = true;
            // 
            // labMode
            // 
            this.labMode.AutoSize = true;
            this.flowRem.SetFlowBreak (this.labMode, true);
            this.labMode.Location = new System.Drawing.Point (38, 105);
            this.labMode.Margin = new System.Windows.Forms.Padding (30, 15, 0, 0);
            this.labMode.Name = "labMode";
            this.labMode.Size = new System.Drawing.Size (105, 20);
            this.labMode.TabIndex = 15;
            this.labMode.Text = "More options:";
            // 
            // checkMoveToTree
            // 
            this.checkMoveToTree.AutoSize = true;
            this.checkMoveToTree.Location = new System.Drawing.Point (38, 141);
            this.checkMoveToTree.Margin = new System.Windows.Forms.Padding (30, 11, 0, 5);
            this.checkMoveToTree.Name = "checkMoveToTree";
            this.checkMoveToTree.Size = new System.Drawing.Size (187, 24);
            this.checkMoveToTree.TabIndex = 16;
            this.checkMoveToTree.Text = "Keep folder structure.";
            this.checkMoveToTree.UseVisualStyleBackColor = true;
            this.checkMoveToTree.Click += new System.EventHandler (this.checkMoveToTree_Click);
            // 
            // labDel
            // 
            this.labDel.AutoSize = true;
            this.labDel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flowRem.SetFlowBreak (this.labDel, true);
            this.labDel.Location = new System.Drawing.Point (11, 192);
            this.labDel.Margin = new System.Windows.Forms.Padding (3, 22, 3, 0);
            this.labDel.Name = "labDel";
            this.labDel.Size = new System.Drawing.Size (147, 20);
            this.labDel.TabIndex = 12;
            this.labDel.Text = "When deleting files:";
            this.labDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkUseRecycleBin
            // 
            this.checkUseRecycleBin.AutoSize = true;
            this.flowRem.SetFlowBreak (this.checkUseRecycleBin, true);
            this.checkUseRecycleBin.Location = new System.Drawing.Point (38, 275);
            this.checkUseRecycleBin.Margin = new System.Windows.Forms.Padding (30, 19, 0, 0);
            this.checkUseRecycleBin.Name = "checkUseRecycleBin";
            this.checkUseRecycleBin.Size = new System.Drawing.Size (214, 24);
            this.checkUseRecycleBin.TabIndex = 17;
            this.checkUseRecycleBin.Text = "Send files to Recycle Bin.";
            this.checkUseRecycleBin.UseVisualStyleBackColor = true;
            // 
            // pageFolders
            // 
            this.pageFolders.Controls.Add (this.flowFolders);
            this.pageFolders.Location = new System.Drawing.Point (4, 43);
            this.pageFolders.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
            this.pageFolders.Name = "pageFolders";
            this.pageFolders.Size = new System.Drawing.Size (761, 420);
            this.pageFolders.TabIndex = 4;
            this.pageFolders.Text = "Find empty folders";
            this.pageFolders.UseVisualStyleBackColor = true;
            // 
            // flowFolders
            // 
            this.flowFolders.Controls.Add (this.checkIgnoreFilesRegex);
            this.flowFolders.Controls.Add (this.btnAddIgnoredRegex);
            this.flowFolders.Controls.Add (this.tboxIgnoredRegex);
            this.flowFolders.Controls.Add (this.checkIgnoreDirRegex);
            this.flowFolders.Controls.Add (this.tboxIgnoredRegexDir);
            this.flowFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowFolders.Location = new System.Drawing.Point (0, 0);
            this.flowFolders.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
            this.flowFolders.Name = "flowFolders";
            this.flowFolders.Padding = new System.Windows.Forms.Padding (8, 15, 0, 0);
            this.flowFolders.Size = new System.Drawing.Size (761, 420);
            this.flowFolders.TabIndex = 8;
            // 
            // tboxIgnoredRegex
            // 
            this.tboxIgnoredRegex.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tboxIgnoredRegex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.flowFolders.SetFlowBreak (this.tboxIgnoredRegex, true);
            this.tboxIgnoredRegex.ForeColor = System.Drawing.Color.Black;
            this.tboxIgnoredRegex.Location = new System.Drawing.Point (12, 52);
            this.tboxIgnoredRegex.Margin = new System.Windows.Forms.Padding (4, 0, 4, 5);
            this.tboxIgnoredRegex.Multiline = true;
            this.tboxIgnoredRegex.Name = "tboxIgnoredRegex";
            this.tboxIgnoredRegex.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tboxIgnoredRegex.Size = new System.Drawing.Size (600, 180);
            this.tboxIgnoredRegex.TabIndex = 7;
            this.tboxIgnoredRegex.WordWrap = false;
            this.tboxIgnoredRegex.TextChanged += new System.EventHandler (this.tboxIgnoredRegex_TextChanged);
            // 
            // tboxIgnoredRegexDir
            // 
            this.tboxIgnoredRegexDir.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tboxIgnoredRegexDir.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.flowFolders.SetFlowBreak (this.tboxIgnoredRegexDir, true);
            this.tboxIgnoredRegexDir.ForeColor = System.Drawing.Color.Black;
            this.tboxIgnoredRegexDir.Location = new System.Drawing.Point (12, 279);
            this.tboxIgnoredRegexDir.Margin = new System.Windows.Forms.Padding (4, 0, 4, 5);
            this.tboxIgnoredRegexDir.Multiline = true;
            this.tboxIgnoredRegexDir.Name = "tboxIgnoredRegexDir";
            this.tboxIgnoredRegexDir.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tboxIgnoredRegexDir.Size = new System.Drawing.Size (600, 100);
            this.tboxIgnoredRegexDir.TabIndex = 11;
            this.tboxIgnoredRegexDir.WordWrap = false;
            this.tboxIgnoredRegexDir.TextChanged += new System.EventHandler (this.tboxIgnoredRegexDir_TextChanged);
            // 
            // panSet
            // 
            this.panSet.BackColor = System.Drawing.Color.Silver;
            this.panSet.Controls.Add (this.tabSet);
            this.panSet.Controls.Add (this.btnOk);
            this.panSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSet.Location = new System.Drawing.Point (0, 1);
            this.panSet.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
            this.panSet.Name = "panSet";
            this.panSet.Size = new System.Drawing.Size (778, 543);
            this.panSet.TabIndex = 5;
            // 
            // menuRegex
            // 
            this.menuRegex.ImageScalingSize = new System.Drawing.Size (20, 20);
            this.menuRegex.Items.AddRange (new System.Windows.Forms.ToolStripItem[] {
            this.btnRegexStart,
            this.btnRegexEnd,
            this.btnRegexExact,
            this.btnRegexContains,
            this.btnRegexContainsEnd,
            this.btnRegexStartEnd,
            this.btnRegexStartOr,
            this.btnRegexNoDot});
            this.menuRegex.Name = "menuRegex";
            this.menuRegex.ShowImageMargin = false;
            this.menuRegex.Size = new System.Drawing.Size (180, 260);
            // 
            // btnRegexStart
            // 
            this.btnRegexStart.Name = "btnRegexStart";
            this.btnRegexStart.Size = new System.Drawing.Size (179, 32);
            this.btnRegexStart.Text = "^start";
            this.btnRegexStart.ToolTipText = "Match any filename starting with \"start\"\r\n(equivalent for start* using wildcard" +
    "s)";
            this.btnRegexStart.Click += new System.EventHandler (this.btnRegexStart_Click);
            // 
            // btnRegexEnd
            // 
            this.btnRegexEnd.Name = "btnRegexEnd";
            this.btnRegexEnd.Size = new System.Drawing.Size (179, 32);
            this.btnRegexEnd.Text = "\\.end$";
            this.btnRegexEnd.ToolTipText = "Match any filename ending with \".end\"\r\n(equivalent for *.end using wildcards)";
            this.btnRegexEnd.Click += new System.EventHandler (this.btnRegexEnd_Click);
            // 
            // btnRegexExact
            // 
            this.btnRegexExact.Name = "btnRegexExact";
            this.btnRegexExact.Size = new System.Drawing.Size (179, 32);
            this.btnRegexExact.Text = "^thumbs\\.db$";
            this.btnRegexExact.ToolTipText = "Match a file named \"thumbs.db\"";
            this.btnRegexExact.Click += new System.EventHandler (this.btnRegexExact_Click);
            // 
            // btnRegexContains
            // 
            this.btnRegexContains.Name = "btnRegexContains";
            this.btnRegexContains.Size = new System.Drawing.Size (179, 32);
            this.btnRegexContains.Text = "text";
            this.btnRegexContains.ToolTipText = "Match any filename containing \"text\",\r\nsuch as \"nametext.db\" or \"file123.text\"";
            this.btnRegexContains.Click += new System.EventHandler (this.btnRegexContains_Click);
            // 
            // btnRegexContainsEnd
            // 
            this.btnRegexContainsEnd.Name = "btnRegexContainsEnd";
            this.btnRegexContainsEnd.Size = new System.Drawing.Size (179, 32);
            this.btnRegexContainsEnd.Text = "name(.*)\\.end$";
            this.btnRegexContainsEnd.ToolTipText = "Match any filename containing \"name\"\r\nand ending with \".end\", such as \"filename" +
    "123.end\"";
            this.btnRegexContainsEnd.Click += new System.EventHandler (this.btnRegexContainsEnd_Click);
            // 
            // btnRegexStartEnd
            // 
            this.btnRegexStartEnd.Name = "btnRegexStartEnd";
            this.btnRegexStartEnd.Size = new System.Drawing.Size (179, 32);
            this.btnRegexStartEnd.Text = "^start(.*)\\.end$";
            this.btnRegexStartEnd.ToolTipText = "Match any filename starting with \"start\"\r\nand ending with \".end\", such as \"star" +
    "t123.end\"\r\n(equivalent for start*.end using wildcards)";
            this.btnRegexStartEnd.Click += new System.EventHandler (this.btnRegexStartEnd_Click);
            // 
            // btnRegexStartOr
            // 
            this.btnRegexStartOr.Name = "btnRegexStartOr";
            this.btnRegexStartOr.Size = new System.Drawing.Size (179, 32);
            this.btnRegexStartOr.Text = "^(file|name)";
            this.btnRegexStartOr.ToolTipText = "Match any filename starting with either \"file\"\r\nor \"name\", such as \"filename.e" +
    "nd\" or \"name123.db\"";
            this.btnRegexStartOr.Click += new System.EventHandler (this.btnRegexStartOr_Click);
            // 
            // btnRegexNoDot
            // 
            this.btnRegexNoDot.Name = "btnRegexNoDot";
            this.btnRegexNoDot.Size = new System.Drawing.Size (179, 32);
            this.btnRegexNoDot.Text = "^[^.]*$";
            this.btnRegexNoDot.ToolTipText = "Match any filename not containing a period,\r\nand therefore without an extension" +
    ", such as \"filename\"";
            this.btnRegexNoDot.Click += new System.EventHandler (this.btnRegexNoDot_Click);
            // 
            // FormSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size (778, 544);
            this.Controls.Add (this.panSet);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size (800, 600);
            this.Name = "FormSet";
            this.Padding = new System.Windows.Forms.Padding (0, 1, 0, 0);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler (this.FormSet_FormClosing);
            this.Shown += new System.EventHandler (this.FormSet_Shown);
            this.SizeChanged += new System.EventHandler (this.FormSet_SizeChanged);
            this.tabSet.ResumeLayout (false);
            this.pageRem.ResumeLayout (false);
            this.flowRem.ResumeLayout (false);
            this.flowRem.PerformLayout ();
            this.pageFolders.ResumeLayout (false);
            this.flowFolders.ResumeLayout (false);
            this.flowFolders.PerformLayout ();
            this.panSet.ResumeLayout (false);
            this.menuRegex.ResumeLayout (false);
            this.ResumeLayout (false);
        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ToolTip tipSet;
        private TabControl tabSet;
        private Panel panSet;
        private TabPage pageRem;
        private FlowLayoutPanel flowRem;
        private Label labMove;
        private Label labDel;
        private CheckBox checkSortMovedFiles;
        private CheckBox checkDeleteReadOnly;
        private Button btnMove;
        private RadioButton radioMove;
        private RadioButton radioAsk;
        private TabPage pageFolders;
        private FlowLayoutPanel flowFolders;
        private CheckBox checkIgnoreFilesRegex;
        private TextBox tboxIgnoredRegex;
        private Button btnAddIgnoredRegex;
        private ContextMenuStrip menuRegex;
        private ToolStripMenuItem btnRegexExact;
        private ToolStripMenuItem btnRegexEnd;
        private ToolStripMenuItem btnRegexStart;
        private ToolStripMenuItem btnRegexContains;
        private ToolStripMenuItem btnRegexContainsEnd;
        private ToolStripMenuItem btnRegexStartEnd;
        private ToolStripMenuItem btnRegexStartOr;
        private ToolStripMenuItem btnRegexNoDot;
        private Label labMode;
        private CheckBox checkMoveToTree;
        private CheckBox checkUseRecycleBin;
        private CheckBox checkIgnoreDirRegex;
        private TextBox tboxIgnoredRegexDir;
    }
}
