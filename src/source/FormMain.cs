using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Media;

using Microsoft.VisualBasic.FileIO;

using PELRIMEX;
using PELRIMEX.Graph;
using PELRIMEX.Com;
using PELRIMEX.Compare;
using PELRIMEX.API;
using PELRIMEX.IO;

namespace XDF {
	public partial class FormMain : Form {
		// FORM OPERATIONS ///////////////////////////////////////

		// subfolders
		void AddSubFolders() { BeginUp();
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

			EndUp(true);
		}

		// drag n drop
		void treeX_ItemDrag(object sender, ItemDragEventArgs e) { DoDragDrop(e.Item, DragDropEffects.Move); }
		void treeX_DragEnter(object sender, DragEventArgs e) {
			if(e.Data.GetDataPresent(typeof(List<TreeNode>))) e.Effect=DragDropEffects.Move;
			else if(e.Data.GetDataPresent("System.Windows.Forms.DataGridViewRow")) e.Effect=DragDropEffects.Move;
			else e.Effect=DragDropEffects.None;
		}
		void treeX_DragDrop(object sender, DragEventArgs e) { if(e.Data.GetDataPresent("System.Windows.Forms.DataGridViewRow")) btnRemPath.PerformClick(); }
		void gridPaths_RowDrag(object sender, DataGridRowDragEventArgs e) { gridPaths.DoDragDrop(new DataGridViewRow(), DragDropEffects.Move); }
		void gridPaths_DragEnter(object sender, DragEventArgs e) {
			if(e.Data.GetDataPresent(typeof(List<TreeNode>))) e.Effect=DragDropEffects.Move;
			else if(e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect=DragDropEffects.All;
			else if(e.Data.GetDataPresent("System.Windows.Forms.DataGridViewRow")) e.Effect=DragDropEffects.Move;
			else e.Effect=DragDropEffects.None;
		}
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
		void timerElapsed_Tick(object sender, EventArgs e) {
			TimeElapsed=TimeElapsed.Add(new TimeSpan(0, 0, 1));
			btnTime.Text=(TimeElapsed.Hours>0?TimeElapsed.Hours.ToString()+":" : string.Empty)+TimeElapsed.Minutes.ToString("00")+":"+TimeElapsed.Seconds.ToString("00");
		}
		void timerExt_Tick(object sender, EventArgs e) {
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
			if(gridFiles.SelectedRows.Count!=1) ClearIm();
		}
		// treeview
		public void BeginUp() {
			labLastPaths.Enabled=labClearPaths.Enabled=labUser.Enabled=false;
			gridPaths.SuspendLayout();
			treeX.BeginUpdate();
		}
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
		bool FindNode(TreeNodeCollection nodes, string path) {
			foreach(TreeNode node in nodes) { if(path.Equals(treeX.NodePath(node), Program.Case)) { TempNode=node; return true; } if(node.IsExpanded) if(FindNode(node.Nodes, path)) { return true; } }
			return false;
		}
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
		void ClearNode(TreeNode node) {
			node.SelectedImageIndex=(node.ImageIndex=0);
			if(node.IsExpanded) { foreach(TreeNode child in node.Nodes) { ClearNode(child); } }
		}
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
				case 6: n.SelectedImageIndex=(n.ImageIndex=7); break;
				case 7: n.SelectedImageIndex=(n.ImageIndex=6); n.Tag=null; break;
				case 8: n.SelectedImageIndex=(n.ImageIndex=6); n.Tag=null; break;
			}

			UpdateChildNodes(n);
		}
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
		void treeX_AfterExpand(object sender, TreeViewEventArgs e) {
			e.Node.Nodes.RemoveAt(0);
			UpdateChildNodesAfterExpand(e.Node);
			EndUp(false, false);
		}
		void treeX_TreeNodeImageClicked(object sender, TreeNodeImageClickedEventArgs e) { BeginUp();
			SwitchNode(e.Node);
			if(e.Node.ImageIndex==1 || e.Node.ImageIndex==7)
				AddPath(treeX.NodePath(e.Node), true, true, false);
			else
				RemovePath(treeX.NodePath(e.Node));

			EndUp(true, false);
		}

		public bool ShowIndicators { set { 
			gridLocations.Columns[0].Visible=value;
			gridLocations.Columns[1].Visible=value;
			panPaddLoc.Visible=!value;
		} }
		public bool ShowImPanel { set { splitFiles.Panel2Collapsed=!value; } }

		// bars
		void btnShowHidden_Click(object sender, EventArgs e) { btnShowHidden.Checked=treeX.ShowHidden=Program.Set.ShowHidden=!Program.Set.ShowHidden; treeX.CollapseExpanded(); }
		void btnHideSystem_Click(object sender, EventArgs e) { btnHideSystem.Checked=treeX.HideSystem=Program.Set.HideSystem=!Program.Set.HideSystem; treeX.CollapseExpanded(); }
		void btnGrayOutFolders_Click(object sender, EventArgs e) { btnGrayOutFolders.Checked=treeX.GrayOutFolders=Program.Set.GrayOutFolders=!Program.Set.GrayOutFolders; treeX.CollapseExpanded(); }

		void ShowHelp() {
			if(!Forms.ActivateForm("Quick help", null))
			using(FormHelp f = new FormHelp()) f.ShowDialog();
		}
		void btnHelp_Click(object sender, EventArgs e) { ShowHelp(); }
		void btnSet_Click(object sender, EventArgs e) { Program.ShowSettings(0); }
		void btnAbout_Click(object sender, EventArgs e) { using(FormAbout f = new FormAbout()) { f.ShowDialog(); } }

		void OpenSelectedLocations() { foreach(DataGridViewRow r in gridLocations.SelectedRows) Run.OpenPath(r.Cells[2].Value.ToString(), true); }
		void btnOpenLocation_Click(object sender, EventArgs e) { OpenSelectedLocations(); }
		void btnCancel_Click(object sender, EventArgs e) { labStatus.Text="Cancelling..";
			btnCancel.Visible=false;
			btnNext.Visible=true;
			if(backgw.IsBusy) backgw.CancelAsync();
			else if(FRem!=null && FRem.Working) FRem.Cancelled=true; }
		void btnStats_Click(object sender, EventArgs e) { using(FormStats f = new FormStats()) f.ShowDialog(); }

		// INFO PANEL ////////////////////////////////////////////
		void ClearIm() {
			pboxIm.CancelAsync();
			pboxIm.Image=null;
			GC.Collect();
		}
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
		string GetFileName(string filePath) { return filePath.Substring(filePath.LastIndexOf(Path.DirectorySeparatorChar)+1); }
		void pboxIm_LoadCompleted(object sender, AsyncCompletedEventArgs e) {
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
			gridGroups.Rows.Clear();
			ClearPaths();
		}
		void ClearPaths() { gridLocations.Rows.Clear();
			gridFiles.Rows.Clear();
			CheckRem();
			timerIm.Enabled=true;
		}
		// file rows
		void btnOpenFile_Click(object sender, EventArgs e) {
			if(gridFiles.SelectedRows.Count==1) Run.OpenPath(gridFiles.SelectedRows[0].Tag.ToString(), true);
		}
		void btnShowFileProperties_Click(object sender, EventArgs e) {
			if(gridFiles.SelectedRows.Count==1) {
				try { Shell.ShowFileProperties(gridFiles.SelectedRows[0].Tag.ToString(), null); }
				catch(Exception ex) { MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); }
			}
		}
		// grid actions
		void gridFiles_CellDoubleClick(object sender, DataGridViewCellEventArgs e) { if(e.ColumnIndex==0) btnOpenFile.PerformClick(); }
		void gridLocations_CellDoubleClick(object sender, DataGridViewCellEventArgs e) { if(e.ColumnIndex==2) OpenSelectedLocations(); }
		// grid filter
		void btnSortSpace_Click(object sender, EventArgs e) { btnSortDuplicates.Checked=btnSortFiles.Checked=btnSortLocations.Checked=false; btnSortSpace.Checked=true; Program.Set.SortGroups=0; SortGroups(); }
		void btnSortDuplicates_Click(object sender, EventArgs e) { btnSortSpace.Checked=btnSortFiles.Checked=btnSortLocations.Checked=false; btnSortDuplicates.Checked=true; Program.Set.SortGroups=1; SortGroups(); }
		void btnSortFiles_Click(object sender, EventArgs e) { btnSortSpace.Checked=btnSortDuplicates.Checked=btnSortLocations.Checked=false; btnSortFiles.Checked=true; Program.Set.SortGroups=2; SortGroups(); }
		void btnSortLocations_Click(object sender, EventArgs e) { btnSortSpace.Checked=btnSortDuplicates.Checked=btnSortFiles.Checked=false; btnSortLocations.Checked=true; Program.Set.SortGroups=3; SortGroups(); }
		void btnSLG_Click(object sender, EventArgs e) { btnSLG.Checked=!btnSLG.Checked; Program.Set.SingleLocationGroupsFirst=btnSLG.Checked; SortGroups(); }
		void btnAutoSelect_Click(object sender, EventArgs e) { btnAutoSelect.Checked=!btnAutoSelect.Checked; Program.Set.AutoSelectNext=btnAutoSelect.Checked; }
		void btnSelectOneFile_Click(object sender, EventArgs e) { if(Groups!=null) { foreach(DupeGroup dg in Groups) if(dg.SeFiles.Count>0 && !dg.SeFiles.Contains(true)) dg.SeFiles[0]=true; gridGroups_SelectionChanged(null, null); } }
		void btnResetSelections_Click(object sender, EventArgs e) { if(Groups!=null) { int i;
			foreach(DupeGroup dg in Groups) {
				i=dg.SeFiles.Count;
				for(int j=0;j<i;j++) dg.SeFiles[j]=false;

				dg.Locations[0].Selected=true;
				i=dg.Locations.Count;
				for(int j=1;j<i;j++) dg.Locations[j].Selected=false;
			}
			gridGroups_SelectionChanged(null, null);
		} }

		ulong GetGroupSize(DupeGroup g) { ulong m=(ulong)(g.Locations.Count-1); ulong s=0;
			for(int i=g.FileSizes.Count, j=0;j<i;j++) s+=((ulong)g.FileSizes[j]*m);
			return s;
		}
		bool IsSLG(DupeGroup g) { int i=g.Locations.Count; NFolder s=g.Locations[0].Files[0].Parent;
			for(int j=1;j<i;j++) { if((object)g.Locations[j].Files[0].Parent!=(object)s) return false; }
			return true;
		}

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
		void RemSelectedGroups() { foreach(DataGridViewRow r in gridGroups.SelectedRows) GroupsToRemove.Add(r.Index); GroupsToRemove.Reverse(); UpdateGroups(); }
	}
}
