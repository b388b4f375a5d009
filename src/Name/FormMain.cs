using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using PELRIMEX.IO;
using static PELRIMEX.Run;
using PELRIMEX.Threads;

namespace XDF
{
  public partial class FormMain : Form
  {
    #region method PopulateGroups

    void PopulateGroups()
    {
      gridGroups.SuspendLayout();
      gridGroups.SelectionChanged -= gridGroups_SelectionChanged;

      ClearList();
      int c = Groups.Count;

      for (int i = 0; i < c; i++)
      {
        int w;
        if (Groups[i].SkipGroup)
        {
          gridGroups.Rows.Add(Groups[i].FileSizes.Count.ToString() + " same size = " + Program.GetFormattedSize(GetGroupSize(Groups[i])));
          gridGroups.Rows[i].DefaultCellStyle.ForeColor = Program.DarkerRed;
        }
        else
        {
          w = Groups[i].FileSizes.Count * (Groups[i].Locations.Count - 1);
          if (w == 1)
            gridGroups.Rows.Add("1 duplicate = " + Program.GetFormattedSize(GetGroupSize(Groups[i])));
          else
            gridGroups.Rows.Add(w.ToString() + " duplicates = " + Program.GetFormattedSize(GetGroupSize(Groups[i])));

          if (Groups[i].LibGroup)
          {
            gridGroups.Rows[i].DefaultCellStyle.Font = BoldFont;
            gridGroups.Rows[i].DefaultCellStyle.ForeColor = Color.Green;
          }
          else if (IsSLG(Groups[i]))
          {
            gridGroups.Rows[i].DefaultCellStyle.Font = BoldFont;
            gridGroups.Rows[i].DefaultCellStyle.ForeColor = BoldBlack;
          }
        }
        gridGroups.Rows[i].Selected = Groups[i].Selected;
      }

      gridGroups.SelectionChanged += gridGroups_SelectionChanged;
      gridGroups.ResumeLayout();
      gridGroups_SelectionChanged(null, null);
      if (c > 0)
      {
        if (gridGroups.SelectedRows.Count > 0) // ! 0 !
          gridGroups.FirstDisplayedScrollingRowIndex =
            gridGroups.SelectedRows[0].Index;
        btnRemDuplicates.Enabled = true;
      }
      else
        btnRemDuplicates.Enabled = false;
    }
    #endregion

    void CheckLibs()
    {
      if (GotLibs)
      {
        foreach(DupeGroup g in Groups)
          if (g.LibGroup)
            return;
        GotLibs = false;
      }
    }


    #region method RemStart

    void RemStart(List<NFileSize> files, FileRemoveMode mode)
    {
      btnRemDuplicates.Enabled = 
      splitGroups.Enabled = false;
      ResetTime();

      FRem = new FileRemover(files, mode, Program.Set.DeleteReadOnly, Program.MoveDialog.SelectedPath, Program.Set.SortMovedFiles, Program.Set.MoveFilesToTree);
      FRem.FilesCount = pbBar.Maximum = files.Count;
      if (FRem.FilesCount > 100)
        FRem.TimerInterval = 600;
      else
        FRem.TimerInterval = 300;
      FRem.ReportProgress = true;
      FRem.ThreadWorkProgress += FRem_ThreadWorkProgress;
      FRem.ThreadWorkDone += FRem_ThreadWorkDone;
      FRem.DoWork(false);

      btnNext.Visible = false;
      btnCancel.ToolTipText = "Stop the removal";
      btnCancel.Visible = true;
    }

    void FRem_ThreadWorkProgress(object sender, ThreadWorkProgressEventArgs e)
    {
      pbBar.Value = e.WorkProgress.Progress;
    }

    void FRem_ThreadWorkDone(object sender, ThreadWorkDoneEventArgs e)
    {
      timerElapsed.Enabled =
      btnCancel.Visible = false;

      UpdateGroups();

      btnNext.Visible =
      splitGroups.Enabled = true;

      FileRemover f = sender as FileRemover; // sender = *new* FRem

      string txt = string.Empty;
      if (f.FilesProcessed > 0)
      {
        if (f.FilesProcessed == 1)
          txt = "1 file " + f.Mode.ToString().ToLower() + "d";
        else
          txt = f.FilesProcessed.ToString() + " files " + f.Mode.ToString().ToLower() + "d";

        if (f.FreedSpace > 0)
        {
          if (f.Mode == FileRemoveMode.Delete)
            labStatus.Text = txt + " (" + Program.GetFormattedSize(f.FreedSpace) + " freed)";
          else
            labStatus.Text = txt + " (" + Program.GetFormattedSize(f.FreedSpace) + ")";
        }
        else
          labStatus.Text = txt + ".";

        if (f.Mode != FileRemoveMode.Move)
        {
          Program.Set.FreedSpace += f.FreedSpace;
          Program.Set.RemovedFiles += (uint)f.FilesProcessed;
        }
        Program.Set.ProcessedData += f.FreedSpace;
        Program.Set.ProcessedFiles += (uint)f.FilesProcessed;
      }
      else
        labStatus.Text = "No files " + f.Mode.ToString().ToLower() + "d.";

      pbBar.Value = 0;

      Program.ShowLog(string.Join(NL, f.Err.ToArray()), this);

      if (!f.Cancelled)
        new Thread(new ThreadStart(Program.StartAfter)).Start();

      switch (FocusTo)
      {
        case SendFocusTo.Groups:
          gridGroups.Focus();
          break;
        case SendFocusTo.Files:
          if (gridGroups.SelectedRows.Count == 1)
            gridFiles.Focus();
          else
            gridGroups.Focus();
          break;
        case SendFocusTo.Locations:
          if (gridGroups.SelectedRows.Count == 1)
            gridLocations.Focus();
          else
            gridGroups.Focus();
          break;
      }
    }
    #endregion

    #region method PreparePaths

    void PreparePaths()
    {
      Include.Clear();
      Exclude.Clear();

      List<LastPath> lp = new List<LastPath>();

      int c = XPaths.Count;
      for (int i = 0; i < c; i++)
      {
        if (XPaths[i].Exc)
          Exclude.Add(XPaths[i]);
        else
          Include.Add(XPaths[i]);
        lp.Add(new LastPath(XPaths[i].Path, XPaths[i].Sub, XPaths[i].Lib));
      }
      Exclude.AddRange(Program.ExcludePaths);   // global exc paths!

      //last paths:
      if (Program.Set.ShowLastPaths)              // can be updated!
        if (Program.Set.LastPathsModified || LastPathsModified(lp))
        {
          Program.Set.LastPaths = lp;
          Program.Set.LastPathsModified =
          CanUpdateLastPaths = true;
        }
    }
    #endregion

    #region method StartScan

    void StartScan(bool libScan, bool sameSizeLargeFilesScan = false)
    {
      btnNext.Visible =
      btnScan.Enabled = false;

      labStatus.Text = "Preparing to search..";
      btnCancel.ToolTipText = "Stop the search";
      btnCancel.Visible = true;
      Application.DoEvents();

      ClearList();
      Groups.Clear();

      PreparePaths();
      GotLibs = GotLibraries();
      pbBar.Style = ProgressBarStyle.Marquee;
      backgw.RunWorkerAsync(new Scanner(Program.Set, Include, Exclude, GotLibs, libScan, sameSizeLargeFilesScan));

      ResetTime();
    }
    #endregion

    void btnScan_ButtonClick(object sender, EventArgs e)
    {
      StartScan(false);
    }

    void btnScanLib_Click(object sender, EventArgs e)
    {
      StartScan(true);
    }

    void btnScanSize_Click(object sender, EventArgs e)
    {
      StartScan(false, true);
    }

    void btnScan_DropDownOpening(object sender, EventArgs e)
    {
      btnScanLib.Enabled = GotLibraries();
    }

    #region method LastPathsModified, GotLibraries, GotLocationsSelected, GotLocationsUnselected

    bool LastPathsModified(List<LastPath> newPaths)
    {
      int c = newPaths.Count;

      if (c == Program.Set.LastPaths.Count)
      {
        for (int i = 0; i < c; i++)
          if (newPaths[i].Path != Program.Set.LastPaths[i].Path ||
              newPaths[i].Sub != Program.Set.LastPaths[i].Sub ||
              newPaths[i].IsLib != Program.Set.LastPaths[i].IsLib)
            return true;
        return false;
      }
      return true;
    }

    bool GotLibraries()
    {
      int c = XPaths.Count;
      for (int i = 0; i < c; i++)
        if (XPaths[i].Lib && !XPaths[i].Exc)
          return true;
      return false;
    }

    bool GotLocationsSelected(DupeGroup g)
    {
      foreach (DupeLocation l in g.Locations)
        if (l.Selected)
          return true;
      return false;
    }

    bool GotLocationsUnselected(DupeGroup g)
    {
      foreach (DupeLocation l in g.Locations)
        if (!l.Selected)
          return true;
      return false;
    }
    #endregion


    #region method ConfirmSome

    bool ConfirmSome(FileRemoveMode mode)
    {
      int i;
      foreach (DataGridViewRow r in gridGroups.SelectedRows)
      {
        i = r.Index;
        if (!Groups[i].SkipGroup && !GotLocationsUnselected(Groups[i]) && Groups[i].SeFiles.Contains(true))
          return Program.ConfirmRemAll(mode) == DialogResult.OK;
      }
      
      if (GotLibs)
      {
        foreach(DataGridViewRow r in gridGroups.SelectedRows)
        {
          i = r.Index;
          if (!Groups[i].SkipGroup && Groups[i].LibGroup && Groups[i].Locations[0].Selected && Groups[i].SeFiles.Contains(true))
            return Program.ConfirmRemLib(mode) == DialogResult.OK;
        }
      }
      return true;
    }
    #endregion

    #region method ConfirmSel

    bool ConfirmSel(FileRemoveMode mode)
    {
      int i;
      foreach (DataGridViewRow r in gridGroups.SelectedRows)
      {
        i = r.Index;
        if (!Groups[i].SkipGroup && !GotLocationsUnselected(Groups[i]))
          return Program.ConfirmRemAll(mode) == DialogResult.OK;
      }
      
      if (GotLibs)
      {
        foreach(DataGridViewRow r in gridGroups.SelectedRows)
        {
          i = r.Index;
          if (!Groups[i].SkipGroup && Groups[i].LibGroup && Groups[i].Locations[0].Selected)
            return Program.ConfirmRemLib(mode) == DialogResult.OK;
        }
      }
      return true;
    }
    #endregion

    #region method ConfirmUnsel

    bool ConfirmUnsel(FileRemoveMode mode)
    {
      int i;
      foreach (DataGridViewRow r in gridGroups.SelectedRows)
      {
        i = r.Index;
        if (!Groups[i].SkipGroup && !GotLocationsSelected(Groups[i]))
          return Program.ConfirmRemAll(mode) == DialogResult.OK;
      }
      
      if (GotLibs)
      {
        foreach(DataGridViewRow r in gridGroups.SelectedRows)
        {
          i = r.Index;
          if (!Groups[i].SkipGroup && Groups[i].LibGroup && !Groups[i].Locations[0].Selected)
            return Program.ConfirmRemLib(mode) == DialogResult.OK;
        }
      }
      return true;
    }
    #endregion

    #region method ConfirmAllSel

    bool ConfirmAllSel(FileRemoveMode mode)
    {
      int c = Groups.Count;
      
      for (int i = 0; i < c; i++)
        if (!Groups[i].SkipGroup && !GotLocationsUnselected(Groups[i]) && Groups[i].SeFiles.Contains(true))
          return Program.ConfirmRemAll(mode) == DialogResult.OK;
      
      if (GotLibs)
      {
        for (int i = 0; i < c; i++)
          if (!Groups[i].SkipGroup && Groups[i].LibGroup && Groups[i].Locations[0].Selected && Groups[i].SeFiles.Contains(true))
            return Program.ConfirmRemLib(mode) == DialogResult.OK;
      }
      return true;
    }
    #endregion

    #region method ConfirmAllUnsel

    bool ConfirmAllUnsel(FileRemoveMode mode)
    {
      int c = Groups.Count;
      
      for (int i = 0; i < c; i++)
        if (!Groups[i].SkipGroup && !GotLocationsSelected(Groups[i]) && Groups[i].SeFiles.Contains(false))          
          return Program.ConfirmRemAll(mode) == DialogResult.OK;

      if (GotLibs)
      {
        for (int i = 0; i < c; i++)
          if (!Groups[i].SkipGroup && Groups[i].LibGroup && !Groups[i].Locations[0].Selected && Groups[i].SeFiles.Contains(false))
            return Program.ConfirmRemLib(mode) == DialogResult.OK;
      }
      return true;
    }
    #endregion


    // Some:

    #region method RemSome

    void RemSome(FileRemoveMode mode)
    {
      FocusTo = SendFocusTo.Files;
      if (ConfirmSome(mode))
      {
        switch (mode)
        {
          case FileRemoveMode.Delete:
            labStatus.Text = DELF;
            break;
          case FileRemoveMode.Recycle:
            labStatus.Text = RECF;
            break;
          case FileRemoveMode.Move:
            if (!Program.MoveFolderOK()) return;
            labStatus.Text = MOVF;
            break;
        }

        List<NFileSize> files = new List<NFileSize>();
        NFileSize f;

        int groupsCount = Groups.Count;
        for (int i = 0; i < groupsCount; i++)
        {
          if (Groups[i].Selected && !Groups[i].SkipGroup)
          {
            int fsCount = Groups[i].FileSizes.Count;
            for (int a = 0; a < fsCount; a++)
            {
              if (Groups[i].SeFiles[a])
              {
                foreach (DupeLocation l in Groups[i].Locations)
                {
                  if (l.Selected) // only for move (it's common to Up)
                  {
                    f.File = l.Files[a];
                    f.Size = Groups[i].FileSizes[a];
                    files.Add(f);
                  }
                  l.Files.RemoveAt(a);
                }

                Groups[i].FileSizes.RemoveAt(a);
                Groups[i].SeFiles.RemoveAt(a--);
                fsCount--;
              }
            }

            if (fsCount > 0)
              GroupsToUpdate.Add(i);
            else
              GroupsToRemove.Add(i);
          }
        }

        RemStart(files, mode);
      }
    }
    
    void btnDelSome_Click(object sender, EventArgs e)
    {
      RemSome(Program.Set.UseRecycleBin ? FileRemoveMode.Recycle : FileRemoveMode.Delete);
    }
    
    void btnMoveSome_Click(object sender, EventArgs e)
    {
      RemSome(FileRemoveMode.Move);
    }
    #endregion

    // Selected:

    #region method RemSel

    void RemSel(FileRemoveMode mode)
    {
      FocusTo = SendFocusTo.Locations;
      if (ConfirmSel(mode))
      {
        switch (mode)
        {
          case FileRemoveMode.Delete:
            labStatus.Text = DELF;
            break;
          case FileRemoveMode.Recycle:
            labStatus.Text = RECF;
            break;
          case FileRemoveMode.Move:
            if (!Program.MoveFolderOK()) return;
            labStatus.Text = MOVF;
            break;
        }

        List<NFileSize> files = new List<NFileSize>();
        NFileSize f;

        int groupsCount = Groups.Count;
        for (int i = 0; i < groupsCount; i++)
        {
          if (Groups[i].Selected && !Groups[i].SkipGroup)
          {
            int lsCount = Groups[i].Locations.Count;
            int fsCount = Groups[i].FileSizes.Count;
            for (int a = 0; a < lsCount; a++)
            {
              if (Groups[i].Locations[a].Selected)
              {
                for (int b = 0; b < fsCount; b++)
                {
                  f.File = Groups[i].Locations[a].Files[b];
                  f.Size = Groups[i].FileSizes[b];
                  files.Add(f);
                }
                Groups[i].Locations.RemoveAt(a--);
                lsCount--;
              }
            }
            
            if (lsCount > 1)
              GroupsToUpdate.Add(i);
            else
              GroupsToRemove.Add(i);
          }
        }

        RemStart(files, mode);
      }
    }
    
    void btnDelSelected_Click(object sender, EventArgs e) // click
    {
      RemSel(Program.Set.UseRecycleBin ? FileRemoveMode.Recycle : FileRemoveMode.Delete);
    }

    void btnDelSel_Click(object sender, EventArgs e) // menu
    {
      RemSel(Program.Set.UseRecycleBin ? FileRemoveMode.Recycle : FileRemoveMode.Delete);
    }
    
    void btnMoveSel_Click(object sender, EventArgs e) // menu
    {
      RemSel(FileRemoveMode.Move);
    }
    
    void btnMoveSelected_Click(object sender, EventArgs e) // click
    {
      RemSel(FileRemoveMode.Move);
    }
    #endregion

    // Unselected:

    #region method RemUnsel

    void RemUnsel(FileRemoveMode mode)
    {
      FocusTo = SendFocusTo.Locations;
      if (ConfirmUnsel(mode))
      {
        switch (mode)
        {
          case FileRemoveMode.Delete:
            labStatus.Text = DELF;
            break;
          case FileRemoveMode.Recycle:
            labStatus.Text = RECF;
            break;
          case FileRemoveMode.Move:
            if (!Program.MoveFolderOK()) return;
            labStatus.Text = MOVF;
            break;
        }

        List<NFileSize> files = new List<NFileSize>();
        NFileSize f;
        
        int groupsCount = Groups.Count;
        for (int i = 0; i < groupsCount; i++)
        {
          if (Groups[i].Selected && !Groups[i].SkipGroup)
          {
            int lsCount = Groups[i].Locations.Count;
            int fsCount = Groups[i].FileSizes.Count;
            for (int a = 0; a < lsCount; a++)
            {
              if (!Groups[i].Locations[a].Selected)
              {
                for (int b = 0; b < fsCount; b++)
                {
                  f.File = Groups[i].Locations[a].Files[b];
                  f.Size = Groups[i].FileSizes[b];
                  files.Add(f);
                }
                Groups[i].Locations.RemoveAt(a--);
                lsCount--;
              }
            }
            
            if (lsCount > 1)
              GroupsToUpdate.Add(i);
            else
              GroupsToRemove.Add(i);
          }
        }

        RemStart(files, mode);
      }
    }
    
    void btnDelUnselected_Click(object sender, EventArgs e) // click
    {
      RemUnsel(Program.Set.UseRecycleBin ? FileRemoveMode.Recycle : FileRemoveMode.Delete);
    }

    void btnDelUnsel_Click(object sender, EventArgs e) // menu
    {
      RemUnsel(Program.Set.UseRecycleBin ? FileRemoveMode.Recycle : FileRemoveMode.Delete);
    }
    
    void btnMoveUnsel_Click(object sender, EventArgs e) // menu
    {
      RemUnsel(FileRemoveMode.Move);
    }
    
    void btnMoveUnselected_Click(object sender, EventArgs e) // click
    {
      RemUnsel(FileRemoveMode.Move);
    }
    #endregion

    // Lib:

    #region method RemLib

    void RemLib(FileRemoveMode mode)
    {
      FocusTo = SendFocusTo.Groups;
      switch (mode)
      {
        case FileRemoveMode.Delete:
          labStatus.Text = DELF;
          break;
        case FileRemoveMode.Recycle:
          labStatus.Text = RECF;
          break;
        case FileRemoveMode.Move:
          if (!Program.MoveFolderOK()) return;
          labStatus.Text = MOVF;
          break;
      }

      List<NFileSize> files = new List<NFileSize>();
      NFileSize f;
      
      int groupsCount = Groups.Count;
      for (int i = 0; i < groupsCount; i++)
      {
        if (Groups[i].LibGroup && !Groups[i].SkipGroup)
        {
          int locsCount = Groups[i].Locations.Count;
          int fsCount = Groups[i].FileSizes.Count;
          for (int a = 1; a < locsCount; a++)
            for (int b = 0; b < fsCount; b++)
            {
              f.File = Groups[i].Locations[a].Files[b];
              f.Size = Groups[i].FileSizes[b];
              files.Add(f);
            }
          GroupsToRemove.Add(i);
        }
      }
      RemStart(files, mode);
    }
    
    void btnRemSelGroups_Click(object sender, EventArgs e)
    {
      RemSelectedGroups();
    }
    
    void btnRemNonLibGroups_Click(object sender, EventArgs e)
    {
      int c = Groups.Count;
      for (int i = 0; i < c; i++)
        if (!Groups[i].LibGroup)
          GroupsToRemove.Add(i);
      UpdateGroups();
    }
    
    void btnRemLibGroups_Click(object sender, EventArgs e)
    {
      int c = Groups.Count;
      for (int i = 0; i < c; i++)
        if (Groups[i].LibGroup)
          GroupsToRemove.Add(i);
      UpdateGroups();
    }
    
    void btnRemGroup_Click(object sender, EventArgs e)
    {
      RemSelectedGroups();
    }
    
    void btnRemTheGroup_Click(object sender, EventArgs e)
    {
      RemSelectedGroups();
    }
    #endregion

    // All:

    #region method RemAllSel

    void RemAllSel(FileRemoveMode mode)
    {
      FocusTo = SendFocusTo.Groups;
      if (ConfirmAllSel(mode))
      {
        switch (mode)
        {
          case FileRemoveMode.Delete:
            labStatus.Text = DELF;
            break;
          case FileRemoveMode.Recycle:
            labStatus.Text = RECF;
            break;
          case FileRemoveMode.Move:
            if (!Program.MoveFolderOK()) return;
            labStatus.Text = MOVF;
            break;
        }

        List<NFileSize> files = new List<NFileSize>();
        NFileSize f;

        int groupsCount = Groups.Count;
        for (int i = 0; i < groupsCount; i++)
        {
          if (!Groups[i].SkipGroup)
          {
            int fsCount = Groups[i].FileSizes.Count;
            for (int a = 0; a < fsCount; a++)
            {
              if (Groups[i].SeFiles[a])
              {
                foreach (DupeLocation l in Groups[i].Locations)
                {
                  if (l.Selected) // only for move (it's common to Up)
                  {
                    f.File = l.Files[a];
                    f.Size = Groups[i].FileSizes[a];
                    files.Add(f);
                  }
                  l.Files.RemoveAt(a);
                }

                Groups[i].FileSizes.RemoveAt(a);
                Groups[i].SeFiles.RemoveAt(a--);
                fsCount--;
              }
            }

            if (fsCount > 0)
              GroupsToUpdate.Add(i);
            else
              GroupsToRemove.Add(i);
          }
        }

        RemStart(files, mode);
      }
    }
    #endregion

    #region method RemAllUnsel

    void RemAllUnsel(FileRemoveMode mode)
    {
      FocusTo = SendFocusTo.Groups;
      if (ConfirmAllUnsel(mode))
      {
        switch (mode)
        {
          case FileRemoveMode.Delete:
            labStatus.Text = DELF;
            break;
          case FileRemoveMode.Recycle:
            labStatus.Text = RECF;
            break;
          case FileRemoveMode.Move:
            if (!Program.MoveFolderOK()) return;
            labStatus.Text = MOVF;
            break;
        }

        List<NFileSize> files = new List<NFileSize>();
        NFileSize f;

        int groupsCount = Groups.Count;
        for (int i = 0; i < groupsCount; i++)
        {
          if (!Groups[i].SkipGroup)
          {
            int fsCount = Groups[i].FileSizes.Count;
            for (int a = 0; a < fsCount; a++)
            {
              if (!Groups[i].SeFiles[a])
              {
                foreach (DupeLocation l in Groups[i].Locations)
                {
                  if (!l.Selected) // only for move (it's common to Up)
                  {
                    f.File = l.Files[a];
                    f.Size = Groups[i].FileSizes[a];
                    files.Add(f);
                  }
                  l.Files.RemoveAt(a);
                }

                Groups[i].FileSizes.RemoveAt(a);
                Groups[i].SeFiles.RemoveAt(a--);
                fsCount--;
              }
            }

            if (fsCount > 0)
              GroupsToUpdate.Add(i);
            else
              GroupsToRemove.Add(i);
          }
        }

        RemStart(files, mode);
      }
    }
    #endregion

    #region method RemAll

    void RemAll(FileRemoveMode mode)
    {
      FocusTo = SendFocusTo.Groups;
      switch (mode)
      {
        case FileRemoveMode.Delete:
          labStatus.Text = DELF;
          break;
        case FileRemoveMode.Recycle:
          labStatus.Text = RECF;
          break;
        case FileRemoveMode.Move:
          if (!Program.MoveFolderOK()) return;
          labStatus.Text = MOVF;
          break;
      }

      List<NFileSize> files = new List<NFileSize>();
      NFileSize f;

      int groupsCount = Groups.Count;
      for (int i = 0; i < groupsCount; i++)
      {
        if (!Groups[i].SkipGroup)
        {
          int locsCount = Groups[i].Locations.Count;
          int fsCount = Groups[i].FileSizes.Count;
          for (int a = 1; a < locsCount; a++)
            for (int b = 0; b < fsCount; b++)
            {
              f.File = Groups[i].Locations[a].Files[b];
              f.Size = Groups[i].FileSizes[b];
              files.Add(f);
            }
          GroupsToRemove.Add(i);
        }
      }
      RemStart(files, mode);
    }
    #endregion


    void btnRemDuplicates_Click(object sender, EventArgs e) // show select dialog
    {
      using (FormDelete frm = new FormDelete())
      {
        frm.checkLib.Enabled = GotLibs;
        if (frm.ShowDialog() == DialogResult.OK)
        {
          if (frm.CheckSelection)
          {
            if (frm.RadioRemove)
            {
              if (frm.RadioDelete)
              { if (!ConfirmAllSel(FileRemoveMode.Delete)) return; }
              else if (frm.RadioRecycle)
              { if (!ConfirmAllSel(FileRemoveMode.Recycle)) return; }
              else if (frm.RadioMove)
              { if (!ConfirmAllSel(FileRemoveMode.Move)) return; }
            }
            else if (frm.RadioKeep)
            {
              if (frm.RadioDelete)
              { if (!ConfirmAllUnsel(FileRemoveMode.Delete)) return; }
              else if (frm.RadioRecycle)
              { if (!ConfirmAllUnsel(FileRemoveMode.Recycle)) return; }
              else if (frm.RadioMove)
              { if (!ConfirmAllUnsel(FileRemoveMode.Move)) return; }
            }
          }

          FileRemoveMode mode = FileRemoveMode.Recycle;
          if (frm.RadioDelete) mode = FileRemoveMode.Delete;
          else if (frm.RadioRecycle) mode = FileRemoveMode.Recycle;
          else if (frm.RadioMove) mode = FileRemoveMode.Move;
          
          if (frm.CheckSelection)
          {
            if (frm.RadioRemove) RemAllSel(mode);
            else if (frm.RadioKeep) RemAllUnsel(mode);
          }
          else
          {
            if (frm.checkLib.Checked) RemLib(mode);
            else RemAll(mode);
          }
        }
      }
    }
    

    #region Menu AfterTasks

    void UpdateAfter()
    {
      btnHibernate.Enabled = Program.CanHibernate();
      btnSleep.Checked =
      btnHibernate.Checked = false;

      switch(Program.AfterJobs)
      {
        case ShutDownMode.Sleep:
          btnSleep.Checked = true;
          break;
        case ShutDownMode.Hibernate:
          btnHibernate.Checked = true;
          break;
      }
    }

    void menuAfter_Opening(object sender, CancelEventArgs e)
    {
      UpdateAfter();
    }

    void btnSleep_Click(object sender, EventArgs e)
    {
      Program.AfterJobs = btnSleep.Checked ? ShutDownMode.None : ShutDownMode.Sleep;
      UpdateAfter();
    }
    
    void btnHibernate_Click(object sender, EventArgs e)
    {
      Program.AfterJobs = btnHibernate.Checked ? ShutDownMode.None : ShutDownMode.Hibernate;
      UpdateAfter();
    }
    #endregion


    #region method AddLocation

    void AddLocation(int files, int dupes, RemoveData rd)
    {
      gridLocations.Rows.Add(files, dupes, rd.Location.Path);
      int r = gridLocations.Rows.Count - 1;
      gridLocations.Rows[r].Tag = rd;

      if (rd.Indic == Indicator.Gray)
      {
        gridLocations.Rows[r].Cells[0].Style.ForeColor =
        gridLocations.Rows[r].Cells[0].Style.SelectionForeColor = Color.Black;
        return;
      }
      else if (rd.Indic == Indicator.Green)
      {
        gridLocations.Rows[r].Cells[0].Style.ForeColor =
        gridLocations.Rows[r].Cells[0].Style.SelectionForeColor = Color.Green;
      }
      else
      {
        gridLocations.Rows[r].Cells[0].Style.ForeColor =
        gridLocations.Rows[r].Cells[0].Style.SelectionForeColor = Color.Black;
      }
      gridLocations.Rows[r].Cells[1].Style.ForeColor =
      gridLocations.Rows[r].Cells[1].Style.SelectionForeColor = Program.DarkerRed;
    }
    #endregion


    #region methods CanRemLoc, CanRemoveLocation, CountFilesToRemove

    bool CanRemLoc(NFolder location, DupeGroup g)
    {
      int c = g.Locations.Count;
      for (int i = 0; i < c; i++)
        if (g.Locations[i].Files[0].Parent != location)
          return true;
      return false;
    }

    /// <summary>
    /// Can remove one or more files from every Group?
    /// </summary>
    bool CanRemoveLocation(NFolder location)
    {
      foreach (DupeGroup g in Groups)
        if (!g.SkipGroup && !CanRemLoc(location, g))
          return false;
      return true;
    }

    /// <summary>Different to pbBar.Maximum! (does not count 1, 2 ..)</summary>
    int CountFilesToRemove(NFolder location)
    {
      int tot = 0;

      foreach (DupeGroup g in Groups)
        if (!g.SkipGroup && CanRemLoc(location, g))
        {
          int c = g.Locations.Count;
          for (int i = 0; i < c; i++)
            if (g.Locations[i].Files[0].Parent == location)
              tot += g.FileSizes.Count;
        }
      return tot;
    }
    #endregion
  }
}
