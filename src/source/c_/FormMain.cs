using System;
using System.IO;
using PELRIMEX.IO;
using PELRIMEX.Com;
using System.Drawing;
using System.Windows.Forms;

namespace XDF {
	public partial class FormMain : Form {
	  #region Standard Code

		#region Dispose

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

		private void labUser_Click(object sender, EventArgs e) {
			TreeNode Node, Node2, Node3;
			String Path = Environment.GetEnvironmentVariable("USERPROFILE");
			try {
				for(int I = 0, C = treeX.Nodes.Count; I < C; I++) {
					Node = treeX.Nodes[I];
					if(Path.StartsWith(treeX.NodePath(Node), Program.Case)) {
						if(!Node.IsExpanded) Node.Expand();
						for(int I2 = 0, C2 = Node.Nodes.Count; I2 < C2; I2++) {
							Node2 = Node.Nodes[I2];
							if(Path.StartsWith(treeX.NodePath(Node2), Program.Case)) {
								if(Node2.IsExpanded) Node2.EnsureVisible(); else Node2.Expand();
								for(int I3 = 0, C3 = Node2.Nodes.Count; I3 < C3; I3++) {
									Node3 = Node2.Nodes[I3];
									if(Path.StartsWith(treeX.NodePath(Node3), Program.Case))
										if(!Node3.IsExpanded) Node3.Expand();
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

		private void labBrowse_Click(object sender, EventArgs e) {
			if(treeX.SelectedNodes.Count > 0)
				folderDialog.SelectedPath = treeX.NodePath(treeX.SelectedNodes[0]);
			if(folderDialog.ShowDialog() != DialogResult.OK) return;
			BeginUp();
			try {
				AddPath(folderDialog.SelectedPath, true, false, false);
			} catch(Exception Ex) {
				MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
			var W = menuPathSet.Width;
			menuPathSet.Width = W + 1;
			menuPathSet.Show(panP.PointToScreen(new Point(-1, labPaths.Height)));
		}

		private void tboxEnterPath_KeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode != Keys.Return) return;
			var Path = tboxEnterPath.Text.TrimEnd('.', ' ', System.IO.Path.DirectorySeparatorChar,
				System.IO.Path.AltDirectorySeparatorChar);
			Path = Path.Replace(System.IO.Path.AltDirectorySeparatorChar, System.IO.Path.DirectorySeparatorChar);
			if(Path.Length <= 1 || (Path[1] != System.IO.Path.VolumeSeparatorChar &&
			                        !Path.StartsWith(DS + DS))) return;
			if(!Paths.IsPathValid(Path)) return;
			if(Path.Length == 2) Path += DS;
			BeginUp();
			AddPath(Path, true, false, false);
			EndUp(true, true);
			var C = XPaths.Count;
			for(var I = 0; I < C; I++)
				if(XPaths[I].Path == Path) {
					gridPaths.ClearSelection();
					gridPaths.Rows[I].Selected = true;
					break;
				}
			if(Directory.Exists(Path)) tboxEnterPath.Clear();
		}

		private void btnShowEnterPathBox_Click(object sender, EventArgs e) {
			Program.Set.ShowEnterPathBox = btnShowEnterBox.Checked =
				!btnShowEnterBox.Checked;
			if(tboxEnterPath.Visible = Program.Set.ShowEnterPathBox) tboxEnterPath.Focus();
		}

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

		private void labLastPaths_Click(object sender, EventArgs e) {
			var W = menuLast.Width;
			var H = -1;
			menuLast.Width = W + 1;
			if(menuLast.Height > gridPaths.Height) H -= tsMain.Height + 1;
			menuLast.Show(labLastPaths.PointToScreen(new Point((menuLast.Width * -1) - 5, H)));
		}

		private void labClearPaths_MouseEnter(object sender, EventArgs e) {
			labClearPaths.ForeColor = MouseEnterColor;
		}

		private void labClearPaths_MouseLeave(object sender, EventArgs e) {
			labClearPaths.ForeColor = MouseLeaveColor;
		}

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

		private void btnShowIm_Click(object sender, EventArgs e) {
			var B = btnShowIm.Checked = Program.Set.ShowIm = !Program.Set.ShowIm;
			ShowImPanel = B;
			if(Program.Set.ShowIm && gridFiles.SelectedRows.Count == 1) {
				ShowIm(gridFiles.SelectedRows[0].Tag.ToString());
			} else timerIm.Enabled = true;
		}

		private void btnShowIndicators_Click(object sender, EventArgs e) {
			var B = btnShowIndicators.Checked = Program.Set.ShowIndicators = !Program.Set.ShowIndicators;
			ShowIndicators = B;
		}

		private void labReSort_MouseEnter(object sender, EventArgs e) {
			labReSort.ForeColor = MouseEnterColor;
		}

		private void labReSort_MouseLeave(object sender, EventArgs e) {
			labReSort.ForeColor = MouseLeaveColor;
		}

		private void labReSort_Click(object sender, EventArgs e) {
			SortGroups(false);
		}

		private void labRemSel_MouseEnter(object sender, EventArgs e) {
			labRemSel.ForeColor = MouseEnterColor;
		}

		private void labRemSel_MouseLeave(object sender, EventArgs e) {
			labRemSel.ForeColor = MouseLeaveColor;
		}

		private void labRemSel_Click(object sender, EventArgs e) {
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
			PreparePaths();
			using(var F = new FormEmpty(Include, Exclude)) F.ShowDialog();
		}

		#endregion

		#endregion

	  #endregion
	}
}
