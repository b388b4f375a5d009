/*
 * Provides Windows Forms controls that cut flicker and report clicks the base controls do not.
 * FolderBrowser is a drive and folder tree. A worker thread reads the drives into VDs, and a 200
 * ms timer watches that thread and builds the root nodes once it ends. Folder nodes are filled
 * only when expanded and emptied again on collapse. Selection is kept in SelectedNodes and shown
 * by a gray back color, because every native selection is cancelled. Init must be called after
 * construction, and TheLabel and TheContextMenu must be assigned before loading and right clicks.
 * ListViewPlus and DataGridViewX raise their own events for state-image clicks, clicks in listed
 * columns and row drags.
 */
using System;
using System.IO;
using System.Threading;

using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace PELRIMEX.Com
{
	/// <summary>
	/// Displays panel content in flow layout
	/// in async style and without flickering.
	/// </summary>
	public class FlowPanelX : FlowLayoutPanel
	{
		/// <summary>
		/// Displays components with double-buffering feature enabled.
		/// </summary>
		public FlowPanelX()
		{
			// Painting happens only in WM_PAINT and into an off-screen buffer, with no separate
			// background erase, which is what removes the flicker.
			SetStyle(ControlStyles.UserPaint
				| ControlStyles.AllPaintingInWmPaint
				| ControlStyles.OptimizedDoubleBuffer, true);
		}
	}

	/// <summary>
	/// Raised by FolderBrowser when a left press lands on a node's image, carrying that node.
	/// </summary>
	public class TreeNodeImageClickedEventArgs : EventArgs
	{
		private readonly TreeNode _Node;

		public TreeNodeImageClickedEventArgs(TreeNode node)
		{
			_Node=node;
		}

		public TreeNode Node
		{get{return _Node;}}
	}

	/// <summary>
    /// Provides access to operating system, logical and physical drives.
    /// </summary>
    public class FolderBrowser : TreeView
    {
        /// <summary>
        /// Answers the system, hidden and dot-prefixed checks that PathVerified combines.
        /// </summary>
        private readonly PELRIMEX.IO.SysPath Sys;
        /// <summary>
        /// Given to Array.Sort in BeforeExpand, so child folders are added in this comparer's
        /// order.
        /// </summary>
        private readonly Compare.StringAscendingComparer StringComparer;
        /// <summary>
        /// Polls the drive-loading thread and builds the root nodes once it has finished.
        /// </summary>
        private readonly System.Windows.Forms.Timer timerLoad;
		private Thread Th;

		/// <summary>
		/// Filled by GetDrives on the worker thread and read by timerLoad_Tick only after that
		/// thread is no longer alive; it may hold null entries for drives whose check threw.
		/// </summary>
		private List<VDrive> VDs;
		/// <summary>
		/// Appended to a bare drive name such as "C:" to form the root path "C:\".
		/// </summary>
		private readonly string DS;
        /// <summary>
        /// CanReload is false while a drive load, add or remove runs, and those methods skip their
        /// work until it is true again. CanDrag lets the next left-button move start a drag.
        /// SelectPostponed defers selection to button-up. MouseSelect marks a frame selection begun
        /// on empty space.
        /// </summary>
        private bool
            CanReload,
            CanDrag,
            SelectPostponed,
            MouseSelect;
		/// <summary>
		/// The anchor for Shift+Up/Down. LastNodeIndex is set only by SelectNode, so it keeps the
		/// index where the extension began while LastNodeSelected moves.
		/// </summary>
		private TreeNode LastNodeSelected;
		private int LastNodeIndex;
        /// <summary>
        /// Applied to folders with no visible subfolders when GrayOutFolders is set.
        /// </summary>
        private readonly Color GrayOutColor;
		/// <summary>
		/// The client point where a frame selection began; SelectionArea spans from it to the
		/// cursor.
		/// </summary>
		private Point ClickPoint;
		private Rectangle SelectionArea;

        /// <summary>
        /// Read by PathVerified and SubfoldersVerified, so a change affects only nodes built
        /// afterwards.
        /// </summary>
        public bool
			HideSystem,
			ShowHidden,
			GrayOutFolders;

        public API.DriveDetect Detector;
		/// <summary>
		/// The control's own multi-selection. Every member is painted with a gray back color and
		/// white text, and WndProc tests that gray color to tell whether a node is selected.
		/// </summary>
		public List<TreeNode> SelectedNodes;

        /// <summary>
        /// TheLabel shows the loading state and TheContextMenu opens on each right click; both are
        /// used without being created here.
        /// </summary>
        public Label TheLabel;
		public ContextMenuStrip TheContextMenu;
		
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams result = base.CreateParams;
				// The composited extended style has Windows paint the window and its children with
				// double buffering, reducing flicker while many nodes change.
				result.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED //
				return result;
			}
		}
		
		/// <summary>
		/// Creates folder tree view
		/// </summary>
		public FolderBrowser():base()
		{
			// The constructor only allocates helpers; nothing is wired or loaded until Init runs.
			Sys = new IO.SysPath();
			StringComparer = new Compare.StringAscendingComparer();
			timerLoad = new System.Windows.Forms.Timer();

			DS = System.IO.Path.DirectorySeparatorChar.ToString();

            CanReload = true;
			GrayOutColor = Color.FromArgb(115, 115, 115);
			
			SelectedNodes = new List<TreeNode>();
		}
        
		/// <summary>
		/// Initializes FlodBrowser bahavior.
		/// </summary>
		public void Init()
		{
			// Sets the look, wires the event handlers, creates the drive detector and starts the
			// first load; the tree stays empty until a later timer tick.
			HideSelection = false;
            LineColor = Color.Silver;
			PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
			ShowNodeToolTips = true;
			// Sets how often the tick checks whether the loading thread has ended.
			timerLoad.Interval = 200;

            BeforeExpand += FolderBrowser_BeforeExpand;
			AfterCollapse += FolderBrowser_AfterCollapse;
			MouseMove += FolderBrowser_MouseMove;
			BeforeSelect += FolderBrowser_BeforeSelect;
			KeyDown += FolderBrowser_KeyDown;
			timerLoad.Tick += timerLoad_Tick;
			
            // If the detector cannot be created, a message is shown and drives still load, but
            // plugging or unplugging is not followed.
            try
            {
                Detector = new API.DriveDetect();
                Detector.DeviceArrived += OnDriveArrived;
                Detector.DeviceRemoved += OnDriveRemoved;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

			LoadDrives();
		}

        /// <summary>
        /// Adds a root node for the arrived drive through LoadDrive, which does nothing while
        /// another load holds CanReload.
        /// </summary>
        private void OnDriveArrived(object sender, API.DriveDetectEventArgs e)
        {
			LoadDrive(e.Drive);
        }

        private void OnDriveRemoved(object sender, API.DriveDetectEventArgs e)
        {
			RemoveDrive(e.Drive);
        }

		/// <summary>
		/// Raised from WndProc on a left press over a node image; that press is not passed to the
		/// base control.
		/// </summary>
		public event TreeNodeImageClickedEventHandler TreeNodeImageClicked;
		protected virtual void OnTreeNodeImageClicked(TreeNodeImageClickedEventArgs e)
		{
			if (TreeNodeImageClicked != null)
				TreeNodeImageClicked(this, e);
		}

		#region System
		/// <summary>
		/// Handles mouse messages
		/// </summary>
		/// <param name="m">Mouse message</param>
		protected override void WndProc(ref Message m)
        {
            // left-button down
            if (m.Msg == 0x0201)
            {
				// Set focus to this FolderBrowser.
                Focus();

                // Get current node under cursor.
				Point p = PointToClient(Control.MousePosition);
                // Each left press is routed by the hit test: an image raises TreeNodeImageClicked,
                // a label selects, the plus/minus box goes to the TreeView, and anywhere else
                // starts a frame selection. Only the plus/minus case reaches base.WndProc.
                TreeViewHitTestInfo t = HitTest(p);

				// on click on node image, notify and do not pass message to default control
                if (t.Location == TreeViewHitTestLocations.Image)
                {
					// Resetting MouseSelect keeps the next mouse move from drawing a selection
					// frame.
					MouseSelect = false;

                    OnTreeNodeImageClicked(new TreeNodeImageClickedEventArgs(t.Node));
                    m.Result = IntPtr.Zero;
                    return;
                }
                // on left click on node label
                else if (t.Location == TreeViewHitTestLocations.Label)
                {
					MouseSelect = false;

					// A press on an already selected node waits until button-up, so a drag started
					// now carries the whole selection. Example: with A and B selected, a press on
					// B followed by a move drags both, while a press and release on B without Ctrl
					// leaves only B selected.
					if (t.Node.BackColor == Color.Gray)
						SelectPostponed = true;
					else
						NodeSelected(t.Node);

					// Lets FolderBrowser_MouseMove start a drag while the button stays down.
					CanDrag = true;
					m.Result = System.IntPtr.Zero;
                    return;
                }
                // on left click on expand-collapse square
                else if (t.Location == TreeViewHitTestLocations.PlusMinus)
                {
					MouseSelect = false;

                    base.WndProc(ref m);
                    return;
                }
                else
				{
                    // Without Ctrl the old selection is cleared first; with Ctrl the frame adds to
                    // it.
                    ClickPoint = p;
                    MouseSelect = true;

					// unselect nodes
					if (ModifierKeys != Keys.Control)
						ClearSelectedNodes();

					m.Result = IntPtr.Zero;
					return;
				}
			}
            // lift button
			else if (m.Msg == 0x0202)
			{
				// Button-up only finishes a selection deferred at the press, and only if it is
				// released over a label.
				if (SelectPostponed)
				{
					SelectPostponed = false;

					// Get current node under cursor.
					TreeViewHitTestInfo t = HitTest(PointToClient(Control.MousePosition));

					if (t.Location == TreeViewHitTestLocations.Label)
						NodeSelected(t.Node);

					m.Result = IntPtr.Zero;
					return;
				}
				return;
			}
			// right-click
			else if (m.Msg == 0x0204)
			{
				// Get current node under cursor.
				Point p = PointToClient(Control.MousePosition);
				// On an unselected label this selects it, clearing others unless Ctrl is held. On
				// a gray label the current selection is kept. The menu then opens at the click
				// point whether or not a node was hit.
				TreeViewHitTestInfo t = HitTest(p);

				if (t.Location == TreeViewHitTestLocations.Label)
				{
					if (t.Node.BackColor != Color.Gray)
						NodeSelected(t.Node);
				}

				// call context menu
				TheContextMenu.Show(this, p);

				m.Result = IntPtr.Zero;
				return;
			}
			// double-click
			else if (m.Msg == 0x0203)
			{
				// Get current node under cursor.
				TreeViewHitTestInfo t = HitTest(PointToClient(Control.MousePosition));

				// A double-click on a label toggles expansion; elsewhere it is swallowed.
				if (t.Location == TreeViewHitTestLocations.Label)
				{
					if (t.Node.IsExpanded)
						t.Node.Collapse();
					else
						t.Node.Expand();
					return;
				}
				else
				{
					m.Result = IntPtr.Zero;
					return;
				}
			}
			// pass all other messages
			base.WndProc(ref m);
		}
		#endregion
		/// <summary>
		/// Loads drives asynchronously
		/// and controls drives loading panel.
		/// </summary>
		private void timerLoad_Tick(object sender, EventArgs e)
        {
            // While the thread is alive the label reads "Loading..". After it ends, the timer
            // stops, the root nodes are rebuilt from VDs in one update, and CanReload is released.
            if (timerLoad.Enabled)
            {
				// Th is assigned in LoadDrives before the timer is enabled.
				if(Th.IsAlive)
				{
					TheLabel.Text = "Loading..";
				}
				else
				{
                    timerLoad.Enabled = false;
                    TheLabel.Text = "Folders";

                    BeginUpdate();
                    // All root nodes are dropped, so the whole tree is rebuilt from scratch.
                    Nodes.Clear();

                    foreach (VDrive t in VDs)
                    {
						// Skips the null entries GetDrives adds for drives whose check threw.
						if (t!=null)
						{
							TreeNode n = new TreeNode();
							// The name keeps the first two characters, so "C:\" gives "C:" and the
							// text "System (C:)". RemoveDrive and NodePath match against these
							// strings.
							n.Name = t.Name.Substring(0, 2);
							n.Text = t.Label + " (" + n.Name + ")";
                            n.StateImageIndex = 0;
							n.ImageIndex = 0;

							// One empty child makes the node show an expand button before its
							// folders are read; AfterCollapse restores the same placeholder.
							if (t.Subfolders)
							{
								n.Nodes.Add(string.Empty,string.Empty);
							}
							else if (GrayOutFolders)
							{
								n.ForeColor=GrayOutColor;
							}
							Nodes.Add(n);
						}
                    }
                    EndUpdate();
                    CanReload = true;
                }
            }
        }
        /// <summary>
        /// Loads drive properties in drive collection.
        /// </summary>
        private void GetDrives()
        {
            // Runs on the worker thread Th and adds only ready drives, each with its volume label
            // and a subfolder check of its root.
            try
            {
                //Get Drive info
                DriveInfo[] drv = DriveInfo.GetDrives();

                foreach (DriveInfo t in drv)
                {
                    try
                    {
                        if (t.IsReady)
                        {
							VDrive drive = new VDrive(t.Name,t.VolumeLabel);
							// The first three characters, such as "C:\", are the drive root to
							// list.
							drive.Subfolders=SubfoldersVerified(t.Name.Substring(0, 3));

							VDs.Add(drive);
                        }
                    }
                    catch
                    {
                        // A drive whose check throws adds a null entry, which timerLoad_Tick
                        // skips.
                        VDs.Add(null);
                    }
                }
            }
            catch (Exception er)
            {
                // A failure of DriveInfo.GetDrives itself is reported from the worker thread.
                MessageBox.Show(er.Message, Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
		/// <summary>
		/// Scans the root nodes from last to first for a text ending in the drive part plus ")".
		/// For example, "e:\" gives "e:)", which matches "USB (E:)" ignoring case. Only the first
		/// match is removed.
		/// </summary>
		private void RemoveDrive(string name)
		{
			if (CanReload)
			{
				CanReload = false;

				int n = Nodes.Count;
				while (n-- > 0)
				{  
					if (Nodes[n].Text.EndsWith(name.Substring(0,2)+")",StringComparison.OrdinalIgnoreCase))
					{
						Nodes[n].Remove();
						break;
					}
				}

				CanReload=true;
			}
		}
		/// <summary>
		/// Builds one root node the same way timerLoad_Tick does, but adds it only if the drive is
		/// ready. Any exception drops the node without a message.
		/// </summary>
		private void LoadDrive(string name)
		{
			if (CanReload)
			{
				CanReload = false;

				try
				{
					DriveInfo d = new DriveInfo(name);

					TreeNode n = new TreeNode();
					n.Name = d.Name.Substring(0, 2);
					n.Text = d.VolumeLabel + " (" + n.Name + ")";
					n.StateImageIndex=0;
					n.ImageIndex = 0;

					if (d.IsReady)
					{
						if(SubfoldersVerified(d.Name.Substring(0, 3)))
						{
							n.Nodes.Add(string.Empty, string.Empty);
						}
						else if (GrayOutFolders)
						{
							n.ForeColor=GrayOutColor;
						}

						Nodes.Add(n);
					}
				}
				catch { }

				CanReload = true;
			}
		}
		/// <summary>
		/// Starts a fresh load. CanReload stays false until timerLoad_Tick sees the thread end, so
		/// calls in between do nothing.
		/// </summary>
		private void LoadDrives()
        {
            if (CanReload)
            {
                CanReload = false;

                VDs=null;
				VDs= new List<VDrive>();

                Th = null;
                Th = new Thread(GetDrives);
                Th.Start();

                timerLoad.Enabled = true;
            }
        }
        /// <summary>
        /// Gets selected path.
        /// </summary>
        public string SelectedPath
        {
            get
            {
				// FullPath joins node texts, as in "System (C:)\Users\Public". The loop finds a
				// root whose Name occurs in it and swaps that root's Text for its Name, giving
				// "C:\Users\Public". A root alone gives "C:", which gets the separator to become
				// "C:\".
				if(SelectedNode != null)
				{
					string p = SelectedNode.FullPath;

					int c = Nodes.Count;
					while (c-- > 0)
					{
						if (p.Contains(Nodes[c].Name))
						{
							p = p.Replace(Nodes[c].Text, Nodes[c].Name);
							if (p.Length == 2)
								return p = p + DS;

							return p;
						}
					}
					return p;
				}
				return string.Empty;
            }
        }
		/// <summary>
		/// Gets path of specified node
		/// </summary>
		public string NodePath(TreeNode n)
		{
			// Applies the same text-to-drive conversion as SelectedPath to any node. BeforeExpand
			// and AfterCollapse use it to reach the disk.
			string p = n.FullPath;

			int c = Nodes.Count;
			while (c-- > 0)
			{
				if (p.Contains(Nodes[c].Name))
				{
					p = p.Replace(Nodes[c].Text, Nodes[c].Name);
					if (p.Length == 2)
						return p = p + DS;

					return p;
				}
			}
			return p;
		}
        /// <summary>
        /// Collapses expanded branches.
        /// </summary>
        public void CollapseExpanded()
        {
            // Collapse(true) also collapses descendants, and each collapse raises AfterCollapse,
            // which empties the branch.
            BeginUpdate();
            foreach (TreeNode n in Nodes)
                if (n.IsExpanded)
					n.Collapse(true);
            EndUpdate();
        }
		/// <summary>
		/// Repaints every selected node as unselected and clears the anchor, so Shift+arrow does
		/// nothing until the next selection.
		/// </summary>
		private void ClearSelectedNodes()
		{
			foreach (TreeNode n in SelectedNodes)
			{
				n.BackColor = Color.White;
				n.ForeColor = Color.Black;
			}

			SelectedNodes = null;
			SelectedNodes = new List<TreeNode>();

			LastNodeSelected = null;
		}
		/// <summary>
		/// Adds the node once, paints it as selected and makes it the new Shift+arrow anchor.
		/// </summary>
		private void SelectNode(TreeNode n)
		{
			if (!SelectedNodes.Contains(n))
				SelectedNodes.Add(n);

			n.BackColor = Color.Gray;
			n.ForeColor = Color.White;

			LastNodeSelected = n;
			LastNodeIndex = n.Index;
		}
		/// <summary>
		/// With Ctrl, a selected node is toggled off and the anchor is left unchanged, while an
		/// unselected node is added. Without Ctrl, outside a frame selection, the node replaces the
		/// selection.
		/// </summary>
		private void NodeSelected(TreeNode n)
		{
			// if control is pressed
			if (ModifierKeys == Keys.Control)
			{
				// if already seletected, deselect it
				if (SelectedNodes.Contains(n))
				{
					SelectedNodes.Remove(n);

					n.BackColor = Color.White;
					n.ForeColor = Color.Black;

					return;
				}
			}
			else if (!MouseSelect)
			{
				ClearSelectedNodes();
			}

			// select node
			SelectNode(n);
		}
		/// <summary>
		/// Drops gray descendants from SelectedNodes before AfterCollapse discards them; their
		/// colors are not reset because the nodes are removed.
		/// </summary>
		private void ClearSelectedSubNodes(TreeNode node)
		{
			foreach (TreeNode n in node.Nodes)
			{
				if (n.BackColor == Color.Gray)
					SelectedNodes.Remove(n);

				ClearSelectedSubNodes(n);
			}
		}
		/// <summary>
		/// Walks only expanded branches, so hidden nodes are never framed. Nodes are only added,
		/// never removed, as the frame changes.
		/// </summary>
		private void SelectNodesInArea(TreeNode node)
		{
			if (node.Bounds.IntersectsWith(SelectionArea))
				SelectNode(node);

			if (node.IsExpanded)
			{
				foreach (TreeNode n in node.Nodes)
				{
					SelectNodesInArea(n);
				}
			}
		}
		/// <summary>
		/// Moves among siblings only. Example: with the anchor at index 5, two Shift+Down presses
		/// select 6 and 7. Then Shift+Up finds 6, which is not below 5, so 7 is unselected and 6
		/// becomes the end. Once the end reaches 4, which is below 5, nodes are added again.
		/// </summary>
		private void SelectNodeUp()
		{
			TreeNode n = LastNodeSelected.PrevNode;
			if (n != null)
			{
				if (n.Index < LastNodeIndex)
				{
					if (!SelectedNodes.Contains(n))
					{
						SelectedNodes.Add(n);

						n.BackColor = Color.Gray;
						n.ForeColor = Color.White;

						LastNodeSelected = n;
					}
				}
				else
				{
					if (SelectedNodes.Contains(LastNodeSelected))
					{
						SelectedNodes.Remove(LastNodeSelected);

						LastNodeSelected.BackColor = Color.White;
						LastNodeSelected.ForeColor = Color.Black;

						LastNodeSelected = n;
					}
				}
			}
		}
		/// <summary>
		/// Mirrors SelectNodeUp. A next sibling above the anchor index grows the selection;
		/// otherwise the current end is unselected and the next sibling becomes the end.
		/// </summary>
		private void SelectNodeDown()
		{
			TreeNode n = LastNodeSelected.NextNode;
			if (n != null)
			{
				if (n.Index > LastNodeIndex)
				{
					if (!SelectedNodes.Contains(n))
					{
						SelectedNodes.Add(n);

						n.BackColor = Color.Gray;
						n.ForeColor = Color.White;

						LastNodeSelected = n;
					}
				}
				else
				{
					if (SelectedNodes.Contains(LastNodeSelected))
					{
						SelectedNodes.Remove(LastNodeSelected);

						LastNodeSelected.BackColor = Color.White;
						LastNodeSelected.ForeColor = Color.Black;

						LastNodeSelected = n;
					}
				}
			}
		}
		#region Mouse actions
		/// <summary>
		/// Handles keydown event :  
		/// </summary>
		void FolderBrowser_KeyDown(object sender, KeyEventArgs e)
		{
			// Reacts only to Shift alone with Up or Down, and only after a node has been selected.
			if (ModifierKeys == Keys.Shift)
			{
				if (LastNodeSelected != null)
				{
					if (e.KeyCode == Keys.Up)
					{
						SelectNodeUp();
					}
					else if (e.KeyCode == Keys.Down)
					{
						SelectNodeDown();
					}

				}
			}
		}

		/// <summary>
		/// Handles mouse move event :  
		/// 1. Makes a selection by dragging a frame
		/// 2. Starts dragging nodes
		/// </summary>
		void FolderBrowser_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (MouseSelect)
				{
					Point p = PointToClient(Control.MousePosition);

					// Keeps the frame's width and height positive whichever way the cursor moves.
					// A click at (100,50) with the cursor at (40,80) gives X=40, Width=60, Y=50,
					// Height=30.
					SelectionArea.Location = ClickPoint;

					if (p.X < ClickPoint.X)
					{
						SelectionArea.X = p.X;
						SelectionArea.Width = ClickPoint.X - p.X;
					}
					else
					{
						SelectionArea.Width = p.X - ClickPoint.X;
					}

					if (p.Y < ClickPoint.Y)
					{
						SelectionArea.Y = p.Y;
						SelectionArea.Height = ClickPoint.Y - p.Y;
					}
					else
					{
						SelectionArea.Height = p.Y - ClickPoint.Y;
					}
					
					// Every visible node is retested on each move.
					foreach (TreeNode n in Nodes)
					{
						SelectNodesInArea(n);
					}
				}
				// start dragging nodes
				else if (CanDrag)
				{
					// Starting a drag cancels the deferred selection, so releasing after the drop
					// does not reduce the selection to one node. The list itself is passed as the
					// drag data.
					SelectPostponed = CanDrag = false;
					
					if (SelectedNodes.Count > 0)
						DoDragDrop(SelectedNodes,DragDropEffects.Move);
				}
			}
		}
	    /// <summary>
        /// Checks if path is verified by tree view options.
        /// </summary>
        private bool PathVerified(string path)
        {
			// Four filter modes are chosen by the two flags. HideSystem with ShowHidden rejects
			// only system paths. HideSystem alone rejects system or hidden paths. ShowHidden alone
			// rejects dot-prefixed paths. Neither flag rejects hidden paths.
			if (HideSystem)
			{
				if (ShowHidden)
				{
					if (Sys.IsSystemPath(path))
						return false;
				}
				else
				{
					if (Sys.IsSystemPathOrHidden(path))
						return false;
				}
			}
			else
			{
				if (ShowHidden)
				{
					if (Sys.PathStartsWithDot(path))
						return false;
				}
				else
				{
					if (Sys.IsHiddenPath(path))
						return false;
				}
			}
            return true;
		}
        /// <summary>
        /// Check if specified path contains subfolders
        /// </summary>
		private bool SubfoldersVerified(string path)
		{
			// Returns true at the first subfolder that passes PathVerified. A listing that throws
			// counts as having no subfolders, and single folders that throw are skipped.
			try
			{
				string[] dirs = System.IO.Directory.GetDirectories(path);

				int c = dirs.Length;
				for(int i=0;i<c;i++)
                {
                    try
                    {
                        if (PathVerified(dirs[i]))
							return true;
                    }
                    catch {}
                }
			}
			catch { }
			return false;
		}

		void FolderBrowser_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// Cancels every native selection, so highlighting comes only from the SelectedNodes
			// colors.
			e.Cancel = true;
		}
		void FolderBrowser_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
			(FindForm() as XDF.FormMain).BeginUp();
			
			// Calls BeginUp on the hosting form, which must be an XDF.FormMain. It then lists the
			// node's folders, sorts them, and adds a child for each one that passes PathVerified.
			// Folders that throw are skipped, and a failed listing shows a message.
			try
            {
                string[] dirs = System.IO.Directory.GetDirectories(NodePath(e.Node));
                int c = dirs.Length;
                
				Array.Sort(dirs, StringComparer);
                
				for(int i=0;i<c;i++)
				{
                    try
                    {
                        if (PathVerified(dirs[i]))
                        {
							TreeNode n = new TreeNode();
							n.Name=string.Empty;
							// Children keep an empty Name; only root names hold the drive part
							// that NodePath searches for.
							n.Text = System.IO.Path.GetFileName(dirs[i]);
							n.StateImageIndex=0;
							n.ImageIndex=0;

							if (SubfoldersVerified(dirs[i]))
								n.Nodes.Add(string.Empty, string.Empty);
							else if (GrayOutFolders)
								n.ForeColor=GrayOutColor;

							e.Node.Nodes.Add(n);
						}
                    }
                    catch{}
				}
            }
			catch(Exception er)
			{
				MessageBox.Show(er.Message, Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Discards the branch and re-checks the disk, so re-expanding shows current folders and an
		/// emptied folder turns gray.
		/// </summary>
		void FolderBrowser_AfterCollapse(object sender, TreeViewEventArgs e)
		{
			BeginUpdate();

			ClearSelectedSubNodes(e.Node);
			e.Node.Nodes.Clear();
			if (SubfoldersVerified(NodePath(e.Node)))
				e.Node.Nodes.Add(string.Empty, string.Empty);
			else if (GrayOutFolders)
				e.Node.ForeColor=GrayOutColor;

			EndUpdate();
		}
        #endregion

        /// <summary>
        /// Unhooks the detector events before disposing, so drive changes no longer reach this
        /// control.
        /// </summary>
        public void DisposeIt()
        {
            if (Detector != null)
            {
                Detector.DeviceArrived -= OnDriveArrived;
                Detector.DeviceRemoved -= OnDriveRemoved;
                Detector = null;
            }

            Dispose(true);
        }
    }
	/// <summary>
	/// Hold drive name and estimates
	/// if it contains any subfolders.
	/// </summary>
	internal sealed class VDrive
	{
		/// <summary>
		/// Name is the full root, such as "C:\". Subfolders is set by GetDrives after construction.
		/// </summary>
		public string Name;
		public string Label;
		public bool Subfolders;

		public VDrive(string name, string label)
		{
			Name=name;
			Label=label;
		}
	}
	
	/// <summary>
	/// IsFirstImage is true when the click's client x is below 16 pixels, measured from the
	/// control's left edge.
	/// </summary>
	public class ListViewItemImageClickedEventArgs : EventArgs
	{
		private readonly ListViewItem _Item;
        private readonly bool _IsFirstImage;

        public ListViewItemImageClickedEventArgs(ListViewItem item, bool isFirstImage)
		{
			_Item=item;
            _IsFirstImage=isFirstImage;
		}

		public ListViewItem Item
		{get{return _Item;}}
		
        public bool IsFirstImage
        {get{return _IsFirstImage;}}
	}

    /// <summary>
    /// Eliminates ListView control flickering. It also 
    /// notifies if an item's image has been clicked.
    /// </summary>
    public class ListViewPlus : ListView
    {
		/// <summary>
		/// Creates control instance with disabled
		/// flickering effect.
		/// </summary>
		public ListViewPlus():base()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint
				| ControlStyles.OptimizedDoubleBuffer, true);
		}
		
		public event ListViewItemImageClickedEventHandler ListViewItemImageMouseDown;
		public event ListViewItemImageClickedEventHandler ListViewItemImageMouseUp;
		protected virtual void OnListViewItemImageMouseDown(ListViewItemImageClickedEventArgs e)
		{
			if (ListViewItemImageMouseDown != null)
				ListViewItemImageMouseDown(this, e);
		}
		protected virtual void OnListViewItemImageMouseUp(ListViewItemImageClickedEventArgs e)
		{
			if (ListViewItemImageMouseUp != null)
				ListViewItemImageMouseUp(this, e);
		}

		/// <summary>
		/// A left press or release on a state image raises the matching event and is not passed on;
		/// all other messages reach the base ListView.
		/// </summary>
		protected override void WndProc(ref Message m)
        {
            // left-button down
            if (m.Msg == 0x0201)
			{            
				Point p = PointToClient(Cursor.Position);
                ListViewHitTestInfo t = HitTest(p);

				// on click on state image, notify and do not pass message to default control
                if (t.Location == ListViewHitTestLocations.StateImage)
                {
                    OnListViewItemImageMouseDown(
                        new ListViewItemImageClickedEventArgs(t.Item, p.X<16));
                    m.Result = IntPtr.Zero;
                    return;
                }
            }
            // left-button up
            else if (m.Msg == 0x0202)
			{            
			    Point p = PointToClient(Cursor.Position);
                ListViewHitTestInfo t = HitTest(p);

				// on click on state image, notify and do not pass message to default control
                if (t.Location == ListViewHitTestLocations.StateImage)
                {
                    OnListViewItemImageMouseUp(
                        new ListViewItemImageClickedEventArgs(t.Item, p.X<16));
                    m.Result = IntPtr.Zero;
                    return;
                }                
			}
			base.WndProc(ref m);
		}    
    }

	/// <summary>
	/// Provides information when dragging rows
	/// </summary>
	public class DataGridRowDragEventArgs : EventArgs
	{
		/// <summary>
		/// Carries the grid's selected-rows collection itself, taken when the drag started.
		/// </summary>
		private readonly DataGridViewSelectedRowCollection _Rows;
		public DataGridRowDragEventArgs(DataGridViewSelectedRowCollection rows)
		{
			_Rows = rows;
		}
		public DataGridViewSelectedRowCollection Rows
		{
			get { return _Rows; }
		}
	}	
	/// <summary>
	/// Provides column click event info for ColumnHeaders
	/// control.
	/// </summary>
	public class DataGridColumnClickEventArgs : EventArgs
	{
		/// <summary>
		/// Carries the hit test of a left click in a disabled column, giving its row and column
		/// indexes.
		/// </summary>
		private readonly DataGridView.HitTestInfo _HitTestInfo;

		public DataGridColumnClickEventArgs(DataGridView.HitTestInfo hitTestInfo)
		{
			_HitTestInfo = hitTestInfo;
		}

		public DataGridView.HitTestInfo HitTestInfo
		{
			get { return _HitTestInfo; }
		}
	}

	/// <summary>
	/// Handler signatures for the custom events raised by the controls in this namespace.
	/// </summary>
	public delegate void TreeNodeImageClickedEventHandler(object sender, TreeNodeImageClickedEventArgs e);
	public delegate void ListViewItemImageClickedEventHandler(object sender, ListViewItemImageClickedEventArgs e);
	public delegate void DataGridRowDragEventHandler(object sender, DataGridRowDragEventArgs e);
	public delegate void DataGridColumnClickEventHandler(object sender, DataGridColumnClickEventArgs e);

	/// <summary>
	/// Displays panel content without flickering.
	/// </summary>
	public class PanelX : Panel
	{
		public PanelX()
		{
			DoubleBuffered = true;
		}
	}

	/// <summary>
	/// Displays a tree view without flickering.
	/// </summary>
	public class TreeViewX : TreeView
	{
		public TreeViewX()
		{
			DoubleBuffered = true;
		}
	}

	/// <summary>
	/// Displays a grid without flickering. Clicks in disabled columns
	/// do not select rows but notify via ColumnClick, and selected rows
	/// can be dragged.
	/// </summary>
	public class DataGridViewX : DataGridView
	{
		/// <summary>
		/// An empty rectangle means no drag is pending.
		/// </summary>
		private Rectangle DragBox = Rectangle.Empty;

		/// <summary>
		/// Gets/sets whether dragging the selected rows raises RowDrag
		/// </summary>
		public bool AllowDrag { get; set; }

		/// <summary>
		/// Gets the indexes of the columns whose clicks do not select
		/// </summary>
		public List<int> DisabledColumnsIndexes { get; } = new List<int>();

		/// <summary>
		/// Gets the x position of the last left click inside its cell
		/// </summary>
		public int LeftClickX { get; private set; }

		public event DataGridRowDragEventHandler RowDrag;
		public event DataGridColumnClickEventHandler ColumnClick;

		public DataGridViewX()
		{
			DoubleBuffered = true;
		}

		protected virtual void OnRowDrag(DataGridRowDragEventArgs e)
		{
			if (RowDrag != null)
				RowDrag(this, e);
		}

		protected virtual void OnColumnClick(DataGridColumnClickEventArgs e)
		{
			if (ColumnClick != null)
				ColumnClick(this, e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Each press clears any pending drag so an old box cannot trigger one.
			DragBox = Rectangle.Empty;
			if (e.Button == MouseButtons.Left)
			{
				HitTestInfo t = HitTest(e.X, e.Y);

				// on click in a disabled column, notify and do not select
				if (t.Type == DataGridViewHitTestType.Cell && DisabledColumnsIndexes.Contains(t.ColumnIndex))
				{
					// The x position inside the cell: a cell starting at 200 clicked at 215 gives
					// 15. It is stored before the event so handlers can read it.
					LeftClickX = e.X - GetCellDisplayRectangle(t.ColumnIndex, t.RowIndex, false).X;
					OnColumnClick(new DataGridColumnClickEventArgs(t));
					// Returning before base.OnMouseDown keeps the click from changing the
					// selection.
					return;
				}

				if (AllowDrag && t.Type == DataGridViewHitTestType.Cell)
				{
					Size s = SystemInformation.DragSize;
					// The box is centered on the press. For a 4×4 drag size it spans from (x-2,
					// y-2).
					DragBox = new Rectangle(e.X - s.Width / 2, e.Y - s.Height / 2, s.Width, s.Height);
				}
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// start dragging rows when the mouse leaves the drag box
			if (e.Button == MouseButtons.Left && DragBox != Rectangle.Empty && !DragBox.Contains(e.X, e.Y))
			{
				// Clearing the box makes RowDrag fire once per press.
				DragBox = Rectangle.Empty;
				if (SelectedRows.Count > 0)
				{
					OnRowDrag(new DataGridRowDragEventArgs(SelectedRows));
					// Skipping the base handler keeps the grid from extending the selection while
					// dragging.
					return;
				}
			}
			base.OnMouseMove(e);
		}
	}
}
