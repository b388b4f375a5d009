using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PELRIMEX;
using PELRIMEX.Com;
using PELRIMEX.IO;


namespace XDF
{
	public partial class FormMain : Form
	{
		private int CountDuplicates(NFolder location)
		{
			int Result = 0;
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
							if(mGrp.Locations[i].Files[0].Parent == location) Result += mGrp.FileSizes.Count;
						}
					}
					else Result += (mGrp.FileSizes.Count * (mGrp.Locations.Count - 1));
				}
			}
			return Result;
		}


		private int CountNonLibFilesToRemove(NFolder location)
		{
			int Result = 0;
			foreach(DupeGroup mGrp in Groups)
			{
				if(mGrp.SkipGroup == false && mGrp.LibGroup && mGrp.Locations[0].Files[0].Parent == location) Result += (mGrp.FileSizes.Count * (mGrp.Locations.Count - 1));
			}
			return Result;
		}


		private int CountLibFiles(NFolder location)
		{
			int Result = 0;
			foreach(DupeGroup mGrp in Groups)
			{
				if(mGrp.SkipGroup == false && mGrp.LibGroup && mGrp.Locations[0].Files[0].Parent == location) Result += mGrp.FileSizes.Count;
			}
			return Result;
		}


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
						string smcc;
						string Loc = RemData.Location.Path + NL;
						const string Suff = ", for every group containing this location";
						if(RemData.Indic == Indicator.Green)
						{
							smcc = " (" + RemData.FilesToRemCount.ToString() + " files)";
							btnDelFromLoc.Text = "Delete duplicates in the other locations" + smcc;
							btnMoveFromLoc.Text = "Move duplicates from the other locations" + smcc;
							btnDelFromLoc.ToolTipText = "Duplicates outside " + Loc + "will be deleted" + Suff;
							btnMoveFromLoc.ToolTipText = "Duplicates outside " + Loc + "will be moved" + Suff;
						}
						else
						{
							smcc = " (" + RemData.FilesToRemCount.ToString() + " of " + RemData.Location.FileCount.ToString() + " files)";
							btnDelFromLoc.Text = "Delete duplicates in this location" + smcc;
							btnMoveFromLoc.Text = "Move duplicates from this location" + smcc;
							btnDelFromLoc.ToolTipText = "Duplicates in " + Loc + "will be deleted" + Suff;
							btnMoveFromLoc.ToolTipText = "Duplicates in " + Loc + "will be moved" + Suff;
						}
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
			n = mGroup.SeFiles.Count;
			for(int i = 0; i < n; i++)
			{
				gridFiles.Rows[i].Selected = mGroup.SeFiles[i];
			}
			gridFiles.ResumeLayout();
			gridFiles.SelectionChanged += gridFiles_SelectionChanged;
			gridFiles.Update();
			n = gridFiles.SelectedRows.Count;
			if(n == 1) ShowIm(gridFiles.SelectedRows[0].Tag.ToString());
			else timerIm.Enabled = true;
			if(n > 0) gridFiles.FirstDisplayedScrollingRowIndex = gridFiles.SelectedRows[0].Index;
		}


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


		private void gridPaths_SelectionChanged(object sender, EventArgs e)
		{
			int count = XPaths.Count;
			for(int i = 0; i < count; i++)
			{
				XPaths[i].Selected = gridPaths.Rows[i].Selected;
			}
		}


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


		private void gridFiles_SelectionChanged(object sender, EventArgs e)
		{
			if(gridGroups.SelectedRows.Count == 1)
			{
				int rc = gridFiles.Rows.Count;
				int gs = gridGroups.SelectedRows[0].Index;
				for(int i = 0; i < rc; i++)
				{
					Groups[gs].SeFiles[i] = gridFiles.Rows[i].Selected;
				}
				if(gridFiles.SelectedRows.Count == 1) ShowIm(gridFiles.SelectedRows[0].Tag.ToString());
				else timerIm.Enabled = true;
			}
		}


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
			if(cboxExt.SelectedIndex == (cboxExt.Items.Count - 1)) timerExt.Enabled = true;
		}


		private void cboxExt_TextChanged(object sender, EventArgs e)
		{
			if(cboxExt.Text != "*manage lists") Program.Set.LastExtText = cboxExt.Text;
			UpStatus();
		}


		private bool GotNormalPaths()
		{
			for(int i = 0, count = XPaths.Count; i < count; i++)
			{
				if(XPaths[i].Exc == false && XPaths[i].Lib == false) return true;
			}
			return false;
		}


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


		private void ResetTime()
		{
			TimeElapsed = new TimeSpan(0, 0, 0);
			btnTime.Text = "00:00";
			timerElapsed.Enabled = true;
		}


		private void LoadLastPaths()
		{
			List<LastPath> mLastPaths = Program.Set.LastPaths;
			int mCount = mLastPaths.Count;
			int numautro = 0;
			ToolStripMenuItem mAuto;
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
					if(mCount > 20 && mLastPaths[i].Path.Split(Path.DirectorySeparatorChar).Length > 2)
					{
						menuLast2.Items.Add(mLastPaths[i]);
						numautro++;
					}
					else menuLast.Items.Add(mLastPaths[i]);
				}
				if(numautro > 0)
				{
					mAuto = new ToolStripMenuItem("...");
					mAuto.DropDown = menuLast2;
					menuLast.Items.Add(mAuto);
				}
				menuLast.Items.Add(new ToolStripSeparator());
				menuLast.Items.Add(new ToolStripMenuItem("Add all paths"));
				menuLast.ResumeLayout();
				menuLast2.ResumeLayout();
			}
		}


		private void UpdateLastPaths()
		{
			if(CanUpdateLastPaths)
			{
				CanUpdateLastPaths = false;
				LoadLastPaths();
			}
		}


		private void menuLast_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if(e.ClickedItem != null)
			{
				BeginUp();
				int numautro, numfolks;
				int mCount = menuLast.Items.Count;
				numfolks = menuLast2.Items.Count;
				int idx = menuLast.Items.IndexOf(e.ClickedItem);
				LastPath mLP;
				if(idx == (mCount - 1)) // add all paths button
				{
					if(numfolks > 0) mCount -= 3;  // skip "..." button too
					else mCount -= 2;  // separator + add all paths
					for(int i = 0; i < mCount; i++)
					{
						mLP = menuLast.Items[i] as LastPath;
						AddPath(mLP.Path, mLP.Sub, true, mLP.IsLib);
					}
					for(int i = 0; i < numfolks; i++)
					{
						mLP = menuLast2.Items[i] as LastPath;
						AddPath(mLP.Path, mLP.Sub, true, mLP.IsLib);
					}
				}
				else
				{
					if(numfolks > 0) numautro = 3;
					else numautro = 2;
					if(idx < (mCount - numautro))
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
			bool DoSetLib = btnLibrary.Text.EndsWith("library");
			foreach(DataGridViewRow mRow in gridPaths.SelectedRows)
			{
				XPaths[mRow.Index].Lib = DoSetLib;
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
			bool GotLib = false;
			bool GotNonLib = false;
			foreach(DupeGroup mGrp in Groups)
			{
				if(mGrp.LibGroup) GotLib = true;
				else GotNonLib = true;
				if(GotLib && GotNonLib)
				{
					btnRemLibGroups.Enabled = btnRemNonLibGroups.Enabled = true;
					break;
				}
			}
		}


		private void menuFiles_Opening(object sender, CancelEventArgs e)
		{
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
				string S = Clipboard.GetText().Trim(new char[] {'.', ' ', Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar});
				S = S.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
				if(S.Length > 1 && (S[1] == Path.VolumeSeparatorChar || S.StartsWith(DS + DS)))
				{
					if(S.Length == 2) S += DS;
					if(Paths.IsPathValid(S) && Directory.Exists(S)) AddPath(S, true, false, false);
				}
			}
			EndUp(true, true);
		}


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
			Program.Set.MinFileSize = Convert.ToInt64(nudMinSize.Value);
		}


		private void nudMaxSize_ValueChanged(object sender, EventArgs e)
		{
			Program.Set.MaxFileSize = Convert.ToInt64(nudMaxSize.Value);
		}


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
			menuTreeSet.Show(panF.PointToScreen(new Point(-1, labFolders.Bounds.Bottom)));
		}


		private void labUser_MouseEnter(object sender, EventArgs e)
		{
			labUser.ForeColor = MouseEnterColor;
		}
	}
}
