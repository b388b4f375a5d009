/*
 * A modal-style Windows Forms quick-help dialog with three tabs: read-only general text, a legend
 * pairing toggle icons with their meaning (a tree and a grid), and a sample location list
 * explaining the count indicators. The constructor needs InitializeComponent to run first, since
 * every step after it fills or sizes controls that method creates. The event handlers then adjust
 * only the display: focus and tree expansion on show, repaint on resize, gradient header panels,
 * and clearing grid selection.
 */
namespace XDF {
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

public class FormHelp : Form
{
 private System.ComponentModel.IContainer components;
 private TextBox tboxHelp;
 private TabControl tabHelp;
 private TabPage pageText, pageLegend;
 private TreeView treeHelp;
 private Panel panAbout;
 private Panel panList;
 private PELRIMEX.Com.PanelX panL;
 private Label labL;
 private TabPage pageIndic;
 private Panel panLoc;
 private PELRIMEX.Com.PanelX panLo;
 private Label labLo;
 private DataGridView gridLoc;
 private DataGridViewTextBoxColumn cAll;
 private DataGridViewTextBoxColumn cDupes;
 private DataGridViewTextBoxColumn cLoc;
 private LinkLabel linkMore;
 private PELRIMEX.Com.DataGridViewX gridPaths;
 private ImageList imlistTree;
 private DataGridViewImageColumn colSw;
 private DataGridViewTextBoxColumn colPath;


 public FormHelp ()
  {
   InitializeComponent();
   Icon = Properties.Resources.edf64;
   Font = SystemFonts.MessageBoxFont;

   // Icons in tree nodes

   imlistTree.ImageSize = Program.MenuImScale;
   // The tree nodes pick icons by position in this list, so the order ch_0 through ch_8 must stay
   // as is; for example a node with ImageIndex 7 shows ch_7, and top-level nodes without an index
   // fall back to the tree's default 0.
   imlistTree.Images.Add( String.Empty, Properties.Resources.ch_0 );
   imlistTree.Images.Add( String.Empty, Properties.Resources.ch_1 );
   imlistTree.Images.Add( String.Empty, Properties.Resources.ch_2 );
   imlistTree.Images.Add( String.Empty, Properties.Resources.ch_3 );
   imlistTree.Images.Add( String.Empty, Properties.Resources.ch_4 );
   imlistTree.Images.Add( String.Empty, Properties.Resources.ch_5 );
   imlistTree.Images.Add( String.Empty, Properties.Resources.ch_6 );
   imlistTree.Images.Add( String.Empty, Properties.Resources.ch_7 );
   imlistTree.Images.Add( String.Empty, Properties.Resources.ch_8 );


   // Set rows height

   int ht = Font.Height + 4;
   // Rows are 4 pixels taller than the form font; with a 15-pixel font they become 19 pixels high.
   gridPaths.RowTemplate.Height = gridLoc.RowTemplate.Height = ht;

   // Make path switchers column width square

   ht = Font.Height;
   // The switcher column becomes twice the font height wide, so a 15-pixel font gives a 30-pixel
   // column.
   gridPaths.Columns[0].Width = ht * 2;


   // Paths help grid

   gridPaths.Rows.Add( 8 );

   // Row index i is paired with resource sw_i, so the eight rows list the switcher states in
   // resource order.
   gridPaths.Rows[0].SetValues( Properties.Resources.sw_0, "Is included. Sub-folders too" );
   gridPaths.Rows[1].SetValues( Properties.Resources.sw_1, "Is included. Sub-folders are not" );
   gridPaths.Rows[2].SetValues( Properties.Resources.sw_2, "Is included as library. Sub-folders too" );
   gridPaths.Rows[3].SetValues( Properties.Resources.sw_3, "Is included as library. Sub-folders are not" );
   gridPaths.Rows[4].SetValues( Properties.Resources.sw_4, "Is excluded. Sub-folders too" );
   gridPaths.Rows[5].SetValues( Properties.Resources.sw_5, "Is excluded. Sub-folders are not" );
   gridPaths.Rows[6].SetValues( Properties.Resources.sw_6, "Is excluded. Sub-folders too" );
   gridPaths.Rows[7].SetValues( Properties.Resources.sw_7, "Is excluded. Sub-folders are not" );


   // Indicators grid

   gridLoc.Rows.Add( 9 );

   // The nine rows form three blocks of three: a counts row with the total in the first column and
   // duplicates in the second, then two dim gray rows with text only in the third column.
   gridLoc.Rows[0].SetValues( "120", "40", "   This location contains 120 files" );
   gridLoc.Rows[0].Cells[1].Style.ForeColor = gridLoc.Rows[0].Cells[1].Style.SelectionForeColor = Program.DarkerRed;
   gridLoc.Rows[1].DefaultCellStyle.ForeColor = Color.DimGray;
   gridLoc.Rows[1].Cells[2].Value = "   You can click this indicator to remove 40 duplicate files from this location";
   gridLoc.Rows[2].DefaultCellStyle.ForeColor = Color.DimGray;
   gridLoc.Rows[2].Cells[2].Value = "   If so, the location will be removed from all groups";

   // Here the total is shown in green and the duplicates in DarkerRed, unlike the first block.
   gridLoc.Rows[3].Cells[0].Style.ForeColor = gridLoc.Rows[3].Cells[0].Style.SelectionForeColor = Color.Green;
   gridLoc.Rows[3].SetValues( "20", "50", "   20 files in this library location have duplicates elsewhere" );
   gridLoc.Rows[3].Cells[1].Style.ForeColor = gridLoc.Rows[3].Cells[1].Style.SelectionForeColor = Program.DarkerRed;
   gridLoc.Rows[4].DefaultCellStyle.ForeColor = Color.DimGray;
   gridLoc.Rows[4].Cells[2].Value = "   You can click this indicator to remove 50 duplicates from the other locations";
   gridLoc.Rows[5].DefaultCellStyle.ForeColor = Color.DimGray;
   gridLoc.Rows[5].Cells[2].Value = "   If so, groups containing this location will be processed and removed";

   // This block sets no colors on its counts, so both numbers use the grid's default black.
   gridLoc.Rows[6].SetValues( "100", "30", "   This location contains 100 files" );
   gridLoc.Rows[7].DefaultCellStyle.ForeColor = Color.DimGray;
   gridLoc.Rows[7].Cells[2].Value = "   It holds both the duplicates and the original files in some of the groups";
   gridLoc.Rows[8].DefaultCellStyle.ForeColor = Color.DimGray;
   gridLoc.Rows[8].Cells[2].Value = "   30 duplicates can be removed from this location";

   // General info text

   // It will be scrolled only when the window is shown.
   // Might be because window size changes later.
   // so make sure it is scrolled to the very beginning
   tboxHelp.Select( 0, 0 );

   // ClearSelection runs after the rows are filled so that no row appears highlighted when the
   // dialog opens.
   gridPaths.DisabledColumnsIndexes.Add( 0 );
   gridPaths.ClearSelection();
  }



// Show

// .............................................................

private void FormHelp_Shown (
 object sender,
 EventArgs e )
 {
  // Set focus to text page
  pageText.Focus();

  // Expand tree after it has been rendered to avoid failing

  foreach( TreeNode node in treeHelp.Nodes )
   node.Expand();
 }

// Resize

// .............................................................

private void FormHelp_SizeChanged (
 object sender,
 EventArgs e )
 {
  // Refresh repaints the whole form and all of its children, not just the newly exposed area.
  Refresh(); // Grid lines
 }

// Toggles

// .............................................................

private void panL_Paint (
 object sender,
 PaintEventArgs e )
 {
  // Both header panels pass the same colors and the same 90 angle, so the two tabs' headers look
  // identical.
  Draw.Gradient( panL, Color.FromArgb(230,230,240), Color.White, 90, e );
 }

private void panLo_Paint (
 object sender,
 PaintEventArgs e )
 {
  Draw.Gradient( panLo, Color.FromArgb(230,230,240), Color.White, 90, e );
 }

// Clear selection after a left click outside the rows

private void gridLoc_MouseDown (
 object sender,
 MouseEventArgs e )
 {
  // Only a left click on empty grid space clears the selection; clicks on cells, or with other
  // buttons, keep it.
  if( gridLoc.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.None
      && e.Button == MouseButtons.Left )
   gridLoc.ClearSelection();
 }

// Clear rows selection on the indicators tab because it looks bad

private void tabHelp_SelectedIndexChanged (
 object sender,
 EventArgs e )
 {
  // Index 2 is pageIndic, the third page added to tabHelp, so this check must change if the tabs
  // are reordered.
  if( tabHelp.SelectedIndex == 2 )
   gridLoc.ClearSelection();
 }


// ======================= Design generated ================================



protected override void Dispose (
 Boolean disposing )
 {
  // components owns imlistTree, which was created with it, so disposing components also releases
  // the tree icons.
  if( disposing && components != null )
   components.Dispose();

  base.Dispose( disposing );
 }

/// <summary>
/// Designer-generated layout: it creates the controls, docks them into the three pages, builds the
/// nested tree nodes with their icon indexes, and wires the event handlers that the methods above
/// rely on.
/// </summary>
private void InitializeComponent()
 {
   this.components = new System.ComponentModel.Container();
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHelp));
   System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
   System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
   System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Can be included in search");
   System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Can be excluded", 6, 6);
   System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Is excluded. Subfolders too", 7, 7);
   System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Is excluded. Subfolders are not", 8, 8);
   System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Is included. Subfolders too", 1, 1, new System.Windows.Forms.TreeNode[] {
            treeNode10,
            treeNode11,
            treeNode12});
   System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Can be included");
   System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Is included. Subfolders are not", 2, 2, new System.Windows.Forms.TreeNode[] {
            treeNode14});
   System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Can be excluded", 6, 6);
   System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Is included as library. Subfolders too", 4, 4, new System.Windows.Forms.TreeNode[] {
            treeNode16});
   System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Can be included");
   System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Is included as library. Subfolders are not", 5, 5, new System.Windows.Forms.TreeNode[] {
            treeNode18});
   System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
   System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
   System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
   this.tboxHelp = new System.Windows.Forms.TextBox();
   this.tabHelp = new System.Windows.Forms.TabControl();
   this.pageText = new System.Windows.Forms.TabPage();
   this.pageLegend = new System.Windows.Forms.TabPage();
   this.gridPaths = new PELRIMEX.Com.DataGridViewX();
   this.colSw = new System.Windows.Forms.DataGridViewImageColumn();
   this.colPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.panList = new System.Windows.Forms.Panel();
   this.panL = new PELRIMEX.Com.PanelX();
   this.labL = new System.Windows.Forms.Label();
   this.treeHelp = new System.Windows.Forms.TreeView();
   this.imlistTree = new System.Windows.Forms.ImageList(this.components);
   this.pageIndic = new System.Windows.Forms.TabPage();
   this.gridLoc = new System.Windows.Forms.DataGridView();
   this.cAll = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.cDupes = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.cLoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.panLoc = new System.Windows.Forms.Panel();
   this.panLo = new PELRIMEX.Com.PanelX();
   this.labLo = new System.Windows.Forms.Label();
   this.linkMore = new System.Windows.Forms.LinkLabel();
   this.panAbout = new System.Windows.Forms.Panel();
   this.tabHelp.SuspendLayout();
   this.pageText.SuspendLayout();
   this.pageLegend.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.gridPaths)).BeginInit();
   this.panList.SuspendLayout();
   this.panL.SuspendLayout();
   this.pageIndic.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.gridLoc)).BeginInit();
   this.panLoc.SuspendLayout();
   this.panLo.SuspendLayout();
   this.panAbout.SuspendLayout();
   this.SuspendLayout();
   // 
   // tboxHelp
   // 
   this.tboxHelp.BackColor = System.Drawing.Color.White;
   this.tboxHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
   this.tboxHelp.Dock = System.Windows.Forms.DockStyle.Fill;
   this.tboxHelp.ForeColor = System.Drawing.Color.Black;
   this.tboxHelp.Location = new System.Drawing.Point(8, 15);
   this.tboxHelp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
   this.tboxHelp.Multiline = true;
   this.tboxHelp.Name = "tboxHelp";
   this.tboxHelp.ReadOnly = true;
   this.tboxHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
   this.tboxHelp.Size = new System.Drawing.Size(858, 537);
   this.tboxHelp.TabIndex = 2;
   this.tboxHelp.Text = resources.GetString("tboxHelp.Text");
   // 
   // tabHelp
   // 
   this.tabHelp.Controls.Add(this.pageText);
   this.tabHelp.Controls.Add(this.pageLegend);
   this.tabHelp.Controls.Add(this.pageIndic);
   this.tabHelp.Dock = System.Windows.Forms.DockStyle.Fill;
   this.tabHelp.Location = new System.Drawing.Point(3, 2);
   this.tabHelp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
   this.tabHelp.Name = "tabHelp";
   this.tabHelp.Padding = new System.Drawing.Point(20, 10);
   this.tabHelp.SelectedIndex = 0;
   this.tabHelp.Size = new System.Drawing.Size(874, 599);
   this.tabHelp.TabIndex = 5;
   this.tabHelp.SelectedIndexChanged += new System.EventHandler(this.tabHelp_SelectedIndexChanged);
   // 
   // pageText
   // 
   this.pageText.Controls.Add(this.tboxHelp);
   this.pageText.Location = new System.Drawing.Point(4, 43);
   this.pageText.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
   this.pageText.Name = "pageText";
   this.pageText.Padding = new System.Windows.Forms.Padding(8, 15, 0, 0);
   this.pageText.Size = new System.Drawing.Size(866, 552);
   this.pageText.TabIndex = 0;
   this.pageText.Text = "General information";
   this.pageText.UseVisualStyleBackColor = true;
   // 
   // pageLegend
   // 
   this.pageLegend.BackColor = System.Drawing.Color.White;
   this.pageLegend.Controls.Add(this.gridPaths);
   this.pageLegend.Controls.Add(this.panList);
   this.pageLegend.Controls.Add(this.treeHelp);
   this.pageLegend.Location = new System.Drawing.Point(4, 43);
   this.pageLegend.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
   this.pageLegend.Name = "pageLegend";
   this.pageLegend.Padding = new System.Windows.Forms.Padding(15, 15, 15, 0);
   this.pageLegend.Size = new System.Drawing.Size(866, 552);
   this.pageLegend.TabIndex = 1;
   this.pageLegend.Text = "Check boxes meaning";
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
            this.colPath});
   dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
   dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
   dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
   dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Gray;
   dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
   dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
   this.gridPaths.DefaultCellStyle = dataGridViewCellStyle5;
   this.gridPaths.Dock = System.Windows.Forms.DockStyle.Fill;
   this.gridPaths.GridColor = System.Drawing.Color.Silver;
   this.gridPaths.Location = new System.Drawing.Point(15, 316);
   this.gridPaths.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
   this.gridPaths.Name = "gridPaths";
   this.gridPaths.ReadOnly = true;
   this.gridPaths.RowHeadersVisible = false;
   this.gridPaths.RowHeadersWidth = 51;
   this.gridPaths.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
   this.gridPaths.Size = new System.Drawing.Size(836, 236);
   this.gridPaths.TabIndex = 8;
   // 
   // colSw
   // 
   this.colSw.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
   dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
   dataGridViewCellStyle6.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle6.NullValue")));
   dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(0, 2, 2, 2);
   dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
   dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
   this.colSw.DefaultCellStyle = dataGridViewCellStyle6;
   this.colSw.HeaderText = "";
   this.colSw.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
   this.colSw.MinimumWidth = 2;
   this.colSw.Name = "colSw";
   this.colSw.ReadOnly = true;
   this.colSw.Resizable = System.Windows.Forms.DataGridViewTriState.False;
   this.colSw.Width = 2;
   // 
   // colPath
   // 
   this.colPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
   this.colPath.HeaderText = "";
   this.colPath.MinimumWidth = 6;
   this.colPath.Name = "colPath";
   this.colPath.ReadOnly = true;
   this.colPath.Resizable = System.Windows.Forms.DataGridViewTriState.False;
   this.colPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
   // 
   // panList
   // 
   this.panList.AutoSize = true;
   this.panList.BackColor = System.Drawing.Color.White;
   this.panList.Controls.Add(this.panL);
   this.panList.Dock = System.Windows.Forms.DockStyle.Top;
   this.panList.Location = new System.Drawing.Point(15, 290);
   this.panList.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
   this.panList.Name = "panList";
   this.panList.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
   this.panList.Size = new System.Drawing.Size(836, 26);
   this.panList.TabIndex = 6;
   // 
   // panL
   // 
   this.panL.AutoSize = true;
   this.panL.BackColor = System.Drawing.Color.WhiteSmoke;
   this.panL.Controls.Add(this.labL);
   this.panL.Dock = System.Windows.Forms.DockStyle.Top;
   this.panL.Location = new System.Drawing.Point(0, 0);
   this.panL.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
   this.panL.Name = "panL";
   this.panL.Size = new System.Drawing.Size(836, 24);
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
   this.labL.Size = new System.Drawing.Size(169, 24);
   this.labL.TabIndex = 0;
   this.labL.Text = "Toggle boxes meaning";
   // 
   // treeHelp
   // 
   this.treeHelp.BackColor = System.Drawing.Color.White;
   this.treeHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
   this.treeHelp.Dock = System.Windows.Forms.DockStyle.Top;
   this.treeHelp.ForeColor = System.Drawing.Color.Black;
   this.treeHelp.FullRowSelect = true;
   this.treeHelp.ImageIndex = 0;
   this.treeHelp.ImageList = this.imlistTree;
   this.treeHelp.Location = new System.Drawing.Point(15, 15);
   this.treeHelp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
   this.treeHelp.Name = "treeHelp";
   treeNode9.Name = "Node0";
   treeNode9.Text = "Can be included in search";
   treeNode10.ImageIndex = 6;
   treeNode10.Name = "Node3";
   treeNode10.SelectedImageIndex = 6;
   treeNode10.Text = "Can be excluded";
   treeNode11.ImageIndex = 7;
   treeNode11.Name = "Node2";
   treeNode11.SelectedImageIndex = 7;
   treeNode11.Text = "Is excluded. Subfolders too";
   treeNode12.ImageIndex = 8;
   treeNode12.Name = "Node3";
   treeNode12.SelectedImageIndex = 8;
   treeNode12.Text = "Is excluded. Subfolders are not";
   treeNode13.ImageIndex = 1;
   treeNode13.Name = "Node2";
   treeNode13.SelectedImageIndex = 1;
   treeNode13.Text = "Is included. Subfolders too";
   treeNode14.Name = "Node1";
   treeNode14.Text = "Can be included";
   treeNode15.ImageIndex = 2;
   treeNode15.Name = "Node0";
   treeNode15.SelectedImageIndex = 2;
   treeNode15.Text = "Is included. Subfolders are not";
   treeNode16.ImageIndex = 6;
   treeNode16.Name = "Node8";
   treeNode16.SelectedImageIndex = 6;
   treeNode16.Text = "Can be excluded";
   treeNode17.ImageIndex = 4;
   treeNode17.Name = "Node7";
   treeNode17.SelectedImageIndex = 4;
   treeNode17.Text = "Is included as library. Subfolders too";
   treeNode18.Name = "Node10";
   treeNode18.Text = "Can be included";
   treeNode19.ImageIndex = 5;
   treeNode19.Name = "Node9";
   treeNode19.SelectedImageIndex = 5;
   treeNode19.Text = "Is included as library. Subfolders are not";
   this.treeHelp.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode13,
            treeNode15,
            treeNode17,
            treeNode19});
   this.treeHelp.SelectedImageIndex = 0;
   this.treeHelp.Size = new System.Drawing.Size(836, 275);
   this.treeHelp.TabIndex = 4;
   // 
   // imlistTree
   // 
   this.imlistTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
   this.imlistTree.ImageSize = new System.Drawing.Size(16, 16);
   this.imlistTree.TransparentColor = System.Drawing.Color.Transparent;
   // 
   // pageIndic
   // 
   this.pageIndic.BackColor = System.Drawing.Color.White;
   this.pageIndic.Controls.Add(this.gridLoc);
   this.pageIndic.Controls.Add(this.panLoc);
   this.pageIndic.Controls.Add(this.linkMore);
   this.pageIndic.Location = new System.Drawing.Point(4, 43);
   this.pageIndic.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
   this.pageIndic.Name = "pageIndic";
   this.pageIndic.Padding = new System.Windows.Forms.Padding(15, 15, 15, 0);
   this.pageIndic.Size = new System.Drawing.Size(866, 552);
   this.pageIndic.TabIndex = 2;
   this.pageIndic.Text = "Indicators on locations list";
   // 
   // gridLoc
   // 
   this.gridLoc.AllowUserToAddRows = false;
   this.gridLoc.AllowUserToDeleteRows = false;
   this.gridLoc.AllowUserToResizeColumns = false;
   this.gridLoc.AllowUserToResizeRows = false;
   this.gridLoc.BackgroundColor = System.Drawing.Color.White;
   this.gridLoc.BorderStyle = System.Windows.Forms.BorderStyle.None;
   this.gridLoc.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
   this.gridLoc.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
   this.gridLoc.ColumnHeadersHeight = 29;
   this.gridLoc.ColumnHeadersVisible = false;
   this.gridLoc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cAll,
            this.cDupes,
            this.cLoc});
   dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
   dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
   dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
   dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Gray;
   dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
   dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
   this.gridLoc.DefaultCellStyle = dataGridViewCellStyle7;
   this.gridLoc.Dock = System.Windows.Forms.DockStyle.Fill;
   this.gridLoc.Location = new System.Drawing.Point(15, 41);
   this.gridLoc.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
   this.gridLoc.Name = "gridLoc";
   this.gridLoc.ReadOnly = true;
   this.gridLoc.RowHeadersVisible = false;
   this.gridLoc.RowHeadersWidth = 51;
   this.gridLoc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
   this.gridLoc.Size = new System.Drawing.Size(836, 421);
   this.gridLoc.TabIndex = 8;
   this.gridLoc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridLoc_MouseDown);
   // 
   // cAll
   // 
   this.cAll.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
   dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
   dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
   dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
   this.cAll.DefaultCellStyle = dataGridViewCellStyle8;
   this.cAll.DividerWidth = 1;
   this.cAll.HeaderText = "";
   this.cAll.MinimumWidth = 6;
   this.cAll.Name = "cAll";
   this.cAll.ReadOnly = true;
   this.cAll.Resizable = System.Windows.Forms.DataGridViewTriState.False;
   this.cAll.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
   this.cAll.Width = 6;
   // 
   // cDupes
   // 
   this.cDupes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
   dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
   dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
   dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
   this.cDupes.DefaultCellStyle = dataGridViewCellStyle9;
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
   // panLoc
   // 
   this.panLoc.AutoSize = true;
   this.panLoc.BackColor = System.Drawing.Color.White;
   this.panLoc.Controls.Add(this.panLo);
   this.panLoc.Dock = System.Windows.Forms.DockStyle.Top;
   this.panLoc.Location = new System.Drawing.Point(15, 15);
   this.panLoc.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
   this.panLoc.Name = "panLoc";
   this.panLoc.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
   this.panLoc.Size = new System.Drawing.Size(836, 26);
   this.panLoc.TabIndex = 7;
   // 
   // panLo
   // 
   this.panLo.AutoSize = true;
   this.panLo.BackColor = System.Drawing.Color.WhiteSmoke;
   this.panLo.Controls.Add(this.labLo);
   this.panLo.Dock = System.Windows.Forms.DockStyle.Top;
   this.panLo.Location = new System.Drawing.Point(0, 0);
   this.panLo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
   this.panLo.Name = "panLo";
   this.panLo.Size = new System.Drawing.Size(836, 24);
   this.panLo.TabIndex = 2;
   this.panLo.Paint += new System.Windows.Forms.PaintEventHandler(this.panLo_Paint);
   // 
   // labLo
   // 
   this.labLo.AutoSize = true;
   this.labLo.BackColor = System.Drawing.Color.Transparent;
   this.labLo.Dock = System.Windows.Forms.DockStyle.Fill;
   this.labLo.Location = new System.Drawing.Point(0, 0);
   this.labLo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
   this.labLo.Name = "labLo";
   this.labLo.Padding = new System.Windows.Forms.Padding(1, 2, 0, 2);
   this.labLo.Size = new System.Drawing.Size(79, 24);
   this.labLo.TabIndex = 0;
   this.labLo.Text = "Locations";
   // 
   // linkMore
   // 
   this.linkMore.ActiveLinkColor = System.Drawing.Color.Black;
   this.linkMore.AutoSize = true;
   this.linkMore.DisabledLinkColor = System.Drawing.Color.Black;
   this.linkMore.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.linkMore.Image = global::XDF.Properties.Resources.im_about;
   this.linkMore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
   this.linkMore.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
   this.linkMore.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
   this.linkMore.LinkColor = System.Drawing.Color.Black;
   this.linkMore.Location = new System.Drawing.Point(15, 462);
   this.linkMore.Name = "linkMore";
   this.linkMore.Padding = new System.Windows.Forms.Padding(68, 25, 22, 25);
   this.linkMore.Size = new System.Drawing.Size(240, 90);
   this.linkMore.TabIndex = 3;
   this.linkMore.Text = "Read user\'s manual\r\nfor more details.";
   this.linkMore.VisitedLinkColor = System.Drawing.Color.Black;
   // 
   // panAbout
   // 
   this.panAbout.BackColor = System.Drawing.Color.Silver;
   this.panAbout.Controls.Add(this.tabHelp);
   this.panAbout.Dock = System.Windows.Forms.DockStyle.Fill;
   this.panAbout.ForeColor = System.Drawing.Color.Black;
   this.panAbout.Location = new System.Drawing.Point(0, 1);
   this.panAbout.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
   this.panAbout.Name = "panAbout";
   this.panAbout.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
   this.panAbout.Size = new System.Drawing.Size(880, 603);
   this.panAbout.TabIndex = 6;
   // 
   // FormHelp
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.BackColor = System.Drawing.Color.Gray;
   this.ClientSize = new System.Drawing.Size(880, 604);
   this.Controls.Add(this.panAbout);
   this.DoubleBuffered = true;
   this.ForeColor = System.Drawing.Color.Black;
   this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
   this.MinimizeBox = false;
   this.MinimumSize = new System.Drawing.Size(890, 587);
   this.Name = "FormHelp";
   this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
   this.ShowInTaskbar = false;
   this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
   this.Text = "Quick help";
   this.Shown += new System.EventHandler(this.FormHelp_Shown);
   this.SizeChanged += new System.EventHandler(this.FormHelp_SizeChanged);
   this.tabHelp.ResumeLayout(false);
   this.pageText.ResumeLayout(false);
   this.pageText.PerformLayout();
   this.pageLegend.ResumeLayout(false);
   this.pageLegend.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.gridPaths)).EndInit();
   this.panList.ResumeLayout(false);
   this.panList.PerformLayout();
   this.panL.ResumeLayout(false);
   this.panL.PerformLayout();
   this.pageIndic.ResumeLayout(false);
   this.pageIndic.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.gridLoc)).EndInit();
   this.panLoc.ResumeLayout(false);
   this.panLoc.PerformLayout();
   this.panLo.ResumeLayout(false);
   this.panLo.PerformLayout();
   this.panAbout.ResumeLayout(false);
   this.ResumeLayout(false);

 }

}
}
