/*
 * Lists empty folders in a checkable tree and deletes or recycles the checked ones. When the form
 * is shown, a FolderFinder search runs; its done event fills the tree with one top-level group
 * node for each non-empty result list and one child node per folder path. The delete buttons
 * collect checked child nodes into ToRemove, and a worker thread removes them with RemChecked.
 * timerDel polls that thread and, once it has ended, prunes the tree and reports on the UI thread.
 * Finder, Th and CancelRemoval are what the cancel button and the closing handler use to stop
 * either job.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using PELRIMEX.IO;
namespace XDF
{
	//
	//
	//-----------------------------------------
	// Empty folders window
	//-----------------------------------------
	//
	//
	internal partial class FormEmpty : Form
	{
		//
		// Paths to search and paths to exclude
		private readonly List<XPath> Include, Exclude;
		// Collection of errors
		private List<string> Err;
		// Collection to remove
		private List<TreeNode> ToRemove;
		// Mode to use to remove
		private FileRemoveMode Mode;
		// Counter for removed folders
		private int RemFoldersCont;
		// Cancellation of remove process
		private bool CancelRemoval;
		// Thread object for removal object
		private Thread Th;
		// Finder work function
		private FolderFinder Finder;
		// Directory separator string
		private readonly string DSC;
		// NewLine string
		private readonly string NL;
		//
		#region Strings
		// Deleting in progress status
		private const string DELF = "Deleting folders..";
		// Recycling in progress status
		private const string RECF = "Recycling folders..";
		#endregion
		//
		//
		//-----------------------------------------
		// Constructor
		//-----------------------------------------
		//
		//
		public FormEmpty(List<XPath> include, List<XPath> exclude)
		{
			// DSC becomes the tree's path separator below, and NL splits the ignore-pattern
			// settings and joins error lines for the log.
			DSC = Path.DirectorySeparatorChar.ToString(); NL = Environment.NewLine;
			Include = include;
			Exclude = exclude;
			InitializeComponent();
			Icon = Properties.Resources.edf64;
			Font = SystemFonts.MessageBoxFont;
			treeLow.PathSeparator = DSC;
			tsMain.ImageScalingSize   = Program.MainMenuImScale;
			tsSecond.ImageScalingSize = menuLow.ImageScalingSize = Program.MenuImScale;
		}
		//
		// Form size changed event
		private void FormEmpty_SizeChanged(object sender, EventArgs e)
		{
			// Enabling the timer defers the toolbar redraw in timerResize_Tick until its next
			// tick.
			timerResize.Enabled = true;
		}
		//
		// Form shown
		private void FormEmpty_Shown(object sender, EventArgs e)
		{
			StartSearch();
		}
		//
		// Form closing
		private void FormEmpty_FormClosing(object sender, FormClosingEventArgs e)
		{
			if((Finder != null && Finder.Working) || (Th != null && Th.IsAlive))
			{
				// A Windows shutdown stops the work without asking. Any other close asks first,
				// and declining sets e.Cancel so the window stays open.
				if(e.CloseReason == CloseReason.WindowsShutDown || Program.Ask("Operation in progress. Stop and close the window ?", false) == DialogResult.OK)
				{
					// The handlers are detached before aborting, so later progress or done events
					// from the finder no longer reach this closing form.
					Finder.ThreadWorkProgress -= Finder_ThreadWorkProgress;
					Finder.ThreadWorkDone     -= Finder_ThreadWorkDone;
					Finder.Cancelled = true;
					Finder.Abort();
					if(Th != null && Th.IsAlive)
					{
						timerDel.Enabled = false;
						CancelRemoval = true;
						try
						{
							// Any exception raised by the abort is shown in a message box instead
							// of being thrown out of the closing handler.
							Th.Abort();
						}
						catch(Exception ex)
						{
							MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
				else
					e.Cancel = true;
			}
		}
		//
		// Open location
		private void OpenLocation()
		{
			TreeNode node = treeLow.SelectedNode;
			// Level 1 nodes hold full folder paths in their Text. Level 0 nodes are group headers,
			// so they are ignored here.
			if(node != null  &&  node.Level == 1)
				PELRIMEX.Run.OpenPath(node.Text, true);
		}
		// treeView double click
		private void treeLow_DoubleClick(object sender, EventArgs e)
		{
			OpenLocation();
		}
		// Check button
		private void btnCheck_Click(object sender, EventArgs e)
		{
			int i, cont = treeLow.Nodes.Count;
			treeLow.BeginUpdate();
			for(i = 0; i < cont; i++)
				treeLow.Nodes[i].Checked = true;
			treeLow.EndUpdate();
		}
		// Uncheck button
		private void btnUncheck_Click(object sender, EventArgs e)
		{
			int i, cont = treeLow.Nodes.Count;
			treeLow.BeginUpdate();
			for(i = 0; i < cont; i++)
				treeLow.Nodes[i].Checked = false;
			treeLow.EndUpdate();
		}
		// Make node selection when rigth-clicking
		private void treeLow_MouseDown(object sender, MouseEventArgs e)
		{
			// Any mouse button selects the node under the cursor, so the context menu acts on the
			// clicked row. Clicking empty space sets the selection to null.
			treeLow.SelectedNode = treeLow.GetNodeAt(e.X, e.Y);
		}
		// A checkbox changed
		private void treeLow_AfterCheck(object sender, TreeViewEventArgs e)
		{
			bool check = e.Node.Checked;
			int cont = e.Node.Nodes.Count;
			// Setting a child's Checked raises AfterCheck again for that child. Folder nodes have
			// no children, so this goes only one level deep.
			if(cont > 0)
				for(int i=0;i<cont;i++)
					e.Node.Nodes[i].Checked = check;
		}
		// Delete checked button
		private void btnDelChecked_Click(object sender, EventArgs e)
		{
			if(GetChecked() > 0)
			{
				labStatus.Text = (Program.Set.UseRecycleBin) ? RECF : DELF;
				Mode = (Program.Set.UseRecycleBin) ? FileRemoveMode.Recycle : FileRemoveMode.Delete;
				// The recycle-bin setting is read once here. Mode then stays fixed for the whole
				// run and for the status text written afterwards.
				ThreadStart(RemChecked);
			}
		}
		// Delete checked folders of selected group button
		private void btnDelSel_Click(object sender, EventArgs e)
		{
			// GetSelected returns the group's total child count, not the checked count. The thread
			// then removes only the checked children it collected.
			if(GetSelected() > 0)
			{
				labStatus.Text = (Program.Set.UseRecycleBin) ? RECF : DELF;
				Mode = (Program.Set.UseRecycleBin) ? FileRemoveMode.Recycle : FileRemoveMode.Delete;
				ThreadStart(RemChecked);
			}
		}
		// Properties button
		private void btnShowFileProperties_Click(object sender, EventArgs e)
		{
			TreeNode node = treeLow.SelectedNode;
			if(node != null  &&  node.Level == 1)
			{
				try{PELRIMEX.API.Shell.ShowFileProperties(node.Text, null);}catch(Exception ex){MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);}
			}
		}
		// Open location button
		private void btnOpenLocation_Click(object sender, EventArgs e)
		{
			OpenLocation();
		}
		// Search settings button
		private void btnSettings_Click(object sender, EventArgs e)
		{
			Program.ShowSettings(1);
		}
		// Cancel Button (of the search and remove process)
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Setting the flags only asks the work to stop. The finder and RemChecked check them
			// and end on their own.
			if(Finder != null && Finder.Working)
				Finder.Cancelled = true;
			else
			if(Th != null && Th.IsAlive)
				CancelRemoval = true;
			btnCancel.Visible = false;
			btnNext.Visible = true;
			labStatus.Text = "Preparing to stop..";
		}
		// Search
		private void StartSearch()
		{
			// A second request while a search is running is ignored.
			if(Finder == null || !Finder.Working)
			{
				labStatus.Text = "Searching folders..";
				treeLow.Nodes.Clear();
				btnNext.Visible = false;
				btnCancel.ToolTipText = "Stop the search";
				btnCancel.Visible = true;
				// Ignore patterns are stored one per line. Blank lines are dropped, so an empty
				// setting gives an empty array.
				string[] files = Program.Set.IgnoredRegex.Split(new string[] { NL }, StringSplitOptions.RemoveEmptyEntries);
				string[] dirs  = Program.Set.IgnoredRegexDir.Split(new string[] { NL }, StringSplitOptions.RemoveEmptyEntries);
				Finder = null;
				Finder = new FolderFinder(Include, Exclude, files, dirs);
				Finder.ThreadWorkProgress += Finder_ThreadWorkProgress;
				Finder.ThreadWorkDone     += Finder_ThreadWorkDone;
				Finder.DoWork(false);
			}
		}
		// Search (again)
		private void btnSearch_Click(object sender, EventArgs e)
		{
			StartSearch();
		}
		// Progress event
		private void Finder_ThreadWorkProgress(object sender, PELRIMEX.Threads.ThreadWorkProgressEventArgs e)
		{
			if(e.WorkProgress.Cancelled)
				labStatus.Text = "Preparing to stop.. (" + e.WorkProgress.Status + ")";
			else
				labStatus.Text = "Searching.. (" + e.WorkProgress.Status + ")";
		}
		// On Search done
		private void Finder_ThreadWorkDone(object sender, PELRIMEX.Threads.ThreadWorkDoneEventArgs e)
		{
			FolderFinder finder = sender as FolderFinder;
			// The status is built from FolderCount even when the search was stopped, and partial
			// results are still added to the tree.
			string conStatus, conFolders = "Folders containing ";
			if(finder.FolderCount > 0)
			{
				conStatus = (finder.FolderCount == 1) ? "1 folder found." : finder.FolderCount + " folders found.";
			}
			else
				conStatus = "No folders found.";
			if(e.Cancelled)
			{
				labStatus.Text = "Search stopped. " + conStatus;
			}
			else
			{
				btnCancel.Visible = false;
				btnNext.Visible = true;
				labStatus.Text = "Search completed. " + conStatus;
			}
			treeLow.BeginUpdate();
			int cont, check = finder.List.Count;
			for(int i=0;i<check;i++)
			{
				if((cont = finder.List[i].Folders.Count) > 0)
				{
					TreeNode t;
					// The first two result lists are labelled as folders containing those files.
					// Later lists are labelled as folders containing only matching files. The
					// trailing "(n)" is later rewritten by timerDel_Tick.
					if(i < 2)
						t = new TreeNode(conFolders + finder.List[i].FilesRegex + " files (" + finder.List[i].Count + ")");
					else
						t = new TreeNode(conFolders + "only files matching " + finder.List[i].FilesRegex + " (" + finder.List[i].Count + ")");
					for(int j=0;j<cont;j++)
						t.Nodes.Add(finder.List[i].Folders[j]);
					treeLow.Nodes.Add(t);
				}
			}
			// A lone group is expanded so its folders are visible at once.
			if(treeLow.Nodes.Count == 1)
				treeLow.Nodes[0].Expand();
			treeLow.EndUpdate();
			Program.ShowLog(string.Join(NL, finder.Err.ToArray()), this);
		}
		// Start a removal thread
		private delegate void FuncToStart();
		private void ThreadStart(FuncToStart func)
		{
			// The tree and main toolbar stay disabled until timerDel_Tick sees that the thread has
			// ended. This stops the user from changing ToRemove while it is being processed.
			btnNext.Visible = CancelRemoval = false;
			treeLow.Enabled = tsMain.Enabled = false;
			Err = new List<string>();
			Th = new Thread(func.Invoke);
			Th.Start();
			// Progress controller
			btnCancel.ToolTipText = "Stop the removal";
			btnCancel.Visible = timerDel.Enabled = true;
		}
		// Get folders for removal from selected group
		private int GetSelected()
		{
			TreeNode toScan = treeLow.SelectedNode;
			int check = 0;
			if(toScan != null)
			{
				if(toScan.Level == 1)
					toScan = toScan.Parent;
				// check is the number of folders in the group, whether checked or not. ToRemove is
				// rebuilt only when a node is selected.
				check = toScan.Nodes.Count;
				ToRemove = new List<TreeNode>();
				RemFoldersCont = 0;
				for(int i=0; i<check;i++)
				{
					TreeNode f = toScan.Nodes[i];
					if(f.Checked)
						ToRemove.Add(f);
				}
			}
			return check;
		}
		// Get folders for removal from checked groups
		private int GetChecked()
		{
			int i, j, cont, check = treeLow.Nodes.Count;
			TreeNode toScan;
			ToRemove = new List<TreeNode>();
			RemFoldersCont = 0;
			for(i=0; i<check;i++)
			{
				cont = treeLow.Nodes[i].Nodes.Count;
				for(j=0; j<cont;j++)
				{
					toScan = treeLow.Nodes[i].Nodes[j];
					if(toScan.Checked)
						ToRemove.Add(toScan);
				}
			}
			return ToRemove.Count;
		}
		// Remove checked folders
		private void RemChecked()
		{
			// A folder that fails to be removed only adds its message to Err, and the loop goes
			// on. RemFoldersCont counts the successes only.
			PELRIMEX.API.IDLE.PreventSleep(false);
			foreach(TreeNode n in ToRemove)
			{
				// Cancelling stops before the next folder. Folders already removed stay removed.
				if(CancelRemoval)
					return;
				try
				{
					switch(Mode)
					{
						case FileRemoveMode.Delete:
							Folders.ForceDelete(n.Text);
							break;
						case FileRemoveMode.Recycle:
							Folders.ForceRecycle(n.Text);
							break;
					}
					RemFoldersCont++;
				}
				catch(Exception ex){Err.Add(ex.Message);}
			}
		}
		// Event handler for delete progress counter
		private void timerDel_Tick(object sender, EventArgs e)
		{
			// Runs every 300 ms while enabled, and does nothing until the removal thread has
			// finished.
			if(Th != null && !Th.IsAlive)
			{
				btnCancel.Visible = timerDel.Enabled = false;
				btnNext.Visible = true;
				treeLow.BeginUpdate();
				int res, cont = ToRemove.Count;
				// Nodes are dropped only when their directory no longer exists, so folders that
				// failed to be removed stay listed and checked.
				for(int i=0;i<cont;i++)
					if(!Directory.Exists(ToRemove[i].Text))
						ToRemove[i].Remove();
				cont = treeLow.Nodes.Count;
				for(int i=0;i<cont;i++)
				{
					if((res = treeLow.Nodes[i].Nodes.Count) > 0)
					{
						string t = treeLow.Nodes[i].Text;
						string[] q = t.Split(' ');
						// The last space-separated word, the "(n)" count, is replaced with the new
						// count. For example, "Folders containing *.tmp files (5)" with 2 children
						// left becomes "... (2)".
						treeLow.Nodes[i].Text = t.Replace(q[q.Length-1], "(" + res + ")");
					}
					else
					{
						// The index and count are both decremented, so the next group, which moves
						// into slot i, is not skipped.
						treeLow.Nodes.RemoveAt(i--);
						cont--;
					}
				}
				treeLow.EndUpdate();
				treeLow.Enabled = tsMain.Enabled = true;
				// Write status
				if(RemFoldersCont > 0)
				{
					// The verb is made from the enum name: Delete gives "deleted" and Recycle
					// gives "recycled", as in "3 folders recycled.".
					labStatus.Text = (RemFoldersCont == 1) ? "1 folder " + Mode.ToString().ToLower() + "d." : RemFoldersCont + " folders " + Mode.ToString().ToLower() + "d.";
				}
				else
					labStatus.Text = "No folders " + Mode.ToString().ToLower() + "d.";
				Program.ShowLog(string.Join(NL, Err.ToArray()), this);
				// cont is now the number of groups left. When every group has been emptied, a new
				// search runs.
				if(cont == 0)
					btnSearch.PerformClick();
			}
		}
		// Resize timer
		private void timerResize_Tick(object sender, EventArgs e)
		{
			// The timer is turned off first, so this runs once per resize burst.
			timerResize.Enabled = false;
			int z = tsMain.Width;
			// Force the ToolStrip to redraw
			tsMain.Width = z + 1;
			tsSecond.Width = z + 1;
		}
		// Paint backgrounds
		private void panG_Paint(object sender, PaintEventArgs e)
		{
			// Each strip and the group panel paints a vertical gradient behind its items.
			Draw.Gradient(panG, Color.FromArgb(230,230,240), Color.White, 90f, e);
		}
		private void tsMain_Paint(object sender, PaintEventArgs e)
		{
			Draw.Gradient(tsMain, Color.Gainsboro, Color.White, 90f, e);
		}
		private void tsSecond_Paint(object sender, PaintEventArgs e)
		{
			Draw.Gradient(tsSecond, Color.Gainsboro, Color.White, 90f, e);
		}
	}
}
