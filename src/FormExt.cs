/*
 * Edits the named extension lists in Program.Set, with lvLists holding one item per list in the
 * same order as ExtLists so their indices match, and ExtListsCont kept in step on add and remove.
 * Selecting an item loads its All, ExtText and NoExt values into the editor panel, and each
 * selection change first writes the editor back into the entry at Last. Add, rename, move and
 * remove change the list view and ExtLists together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using PELRIMEX.Com;

namespace XDF
{
  public partial class FormExt : Form
  {
    private const string NewList = "New list";

    /// <summary>
    /// Index of the entry the editor currently shows, or -1 for none; edits are saved there before
    /// the next selection loads.
    /// </summary>
    private int Last = -1;

    public FormExt()
    {
      InitializeComponent();
      
      Icon = Properties.Resources.edf64;
      Font = SystemFonts.MessageBoxFont;
      for (int i = 0; i < Program.Set.ExtListsCont; i++) lvLists.Items.Add(Program.Set.ExtLists[i].Name);
    }

    private void FormExt_FormClosing(object sender, FormClosingEventArgs e)
    {
      e.Cancel = true;
      // Deselecting raises SelectedIndexChanged, which saves the editor into the selected entry;
      // DoEvents lets that run before the form closes.
      if (lvLists.SelectedIndices.Count > 0)
      {
        lvLists.SelectedItems[0].Selected = false;
        System.Windows.Forms.Application.DoEvents();
      }

      e.Cancel = false;
    }

    /// <summary>
    /// The same checkbox reads as include or exclude depending on the search mode.
    /// </summary>
    private void radioSearchFew_CheckedChanged(object sender, EventArgs e)
    {
      if (radioSearchFew.Checked) checkNoExtFiles.Text = "Also include files without an extension";
    }

    private void radioSearchAll_CheckedChanged(object sender, EventArgs e)
    {
      if (radioSearchAll.Checked) checkNoExtFiles.Text = "Also exclude files without an extension";
    }

    private void lvLists_ColumnClick(object sender, ColumnClickEventArgs e)
    {
      menuLists.Show(System.Windows.Forms.Control.MousePosition);
    }

    private void lvLists_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (Last > -1)
      {
        Program.Set.ExtLists[Last].All       = radioSearchAll.Checked;
        Program.Set.ExtLists[Last].ExtText = tboxExt.Text;
        Program.Set.ExtLists[Last].NoExt = checkNoExtFiles.Checked;
      }

      int index = -1;
      if (lvLists.SelectedIndices.Count > 0)
      {
        splitExt.Panel2.Enabled = true;

        index = lvLists.SelectedIndices[0];
        ExtensionList el = Program.Set.ExtLists[index];

        if (el.All) radioSearchAll.Checked = true;
        else        radioSearchFew.Checked = true;
        tboxExt.Text = el.ExtText;
        checkNoExtFiles.Checked = el.NoExt;
      }
      else
        timerLists.Enabled = true;
      
      Last = index;
    }

    /// <summary>
    /// Runs shortly after a deselect; if another item was selected meanwhile, as when the selection
    /// moves between items, the editor stays enabled instead of being cleared.
    /// </summary>
    private void timerLists_Tick(object sender, EventArgs e)
    {
      timerLists.Enabled = false;
      if (lvLists.SelectedIndices.Count == 0)
      {
        splitExt.Panel2.Enabled = false;
        tboxExt.Text = string.Empty;
      }
    }

    private void btnAddNew_Click(object sender, EventArgs e)
    {
      // Reuses an item still named NewList rather than adding a second list with that name.
      foreach (ListViewItem item in lvLists.Items)
        if (item.Text == NewList)
        {
          item.BeginEdit();
          return;
        }

      // Inserts just after the selection when it is not the last item, e.g. with 3 lists and item
      // 0 selected the new list goes to index 1; otherwise appends.
      if (Program.Set.ExtListsCont > 1 && lvLists.SelectedIndices.Count > 0 &&
        lvLists.SelectedIndices[0] < Program.Set.ExtListsCont - 1)
      {
        int index = lvLists.SelectedIndices[0] + 1;
        Program.Set.ExtLists.Insert(index, new ExtensionList(NewList));
        lvLists.Items.Insert(index, NewList);
        Program.Set.ExtListsCont++;
        
        lvLists.Items[index].BeginEdit();
      }
      else
      {
        Program.Set.ExtLists.Add(new ExtensionList(NewList));
        lvLists.Items.Add(NewList);
        // ExtListsCont before the increment equals the appended item's index.
        lvLists.Items[Program.Set.ExtListsCont++].BeginEdit();
      }
    }

    private void btnRename_Click(object sender, EventArgs e)
    {
      if (lvLists.SelectedIndices.Count > 0)
        lvLists.SelectedItems[0].BeginEdit();
    }

    private void lvLists_AfterLabelEdit(object sender, LabelEditEventArgs e)
    {
      // Label is null when the edit was cancelled.
      if (e.Label == null) return;

      // Dots are stripped, e.g. "web.lists" becomes "weblists"; the cleaned name is written
      // directly and the edit cancelled so the typed label is not applied.
      if (e.Label.Contains("."))
      {
        string text = e.Label.Trim().Replace(".", string.Empty);
        if (!InList(text, e.Item))
        {
          lvLists.Items[e.Item].Text = text;
          Program.Set.ExtLists[e.Item].Name = text;
        }

        e.CancelEdit = true;
      }
      else
      {
        string text = e.Label.Trim();
        if (InList(text, e.Item)) e.CancelEdit = true;
        else
          Program.Set.ExtLists[e.Item].Name = text;
      }
    }

    /// <summary>
    /// Compares with Program.Case, skipping the item at index so a list can keep its own name;
    /// warns the user on a clash.
    /// </summary>
    private bool InList(string name, int index)
    {
      foreach (ListViewItem item in lvLists.Items)
        if (item.Index != index && item.Text.Equals(name, Program.Case))
        {
          MessageBox.Show("A list named \"" + item.Text + "\", already exists",
            "Oops", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
          return true;
        }

      return false;
    }

    private void btnMoveUp_Click(object sender, EventArgs e)
    {
      if (lvLists.SelectedIndices.Count > 0)
      {
        int index = lvLists.SelectedIndices[0];
        if (index > 0)
        {
          string name = lvLists.SelectedItems[0].Text;
          Program.Set.MoveExtListUp(name);
          
          // Texts are swapped in place, and Last follows the moved entry so the
          // SelectedIndexChanged raised by the new selection saves the editor to its new position.
          lvLists.SelectedItems[0].Text = lvLists.Items[index - 1].Text;
          lvLists.Items[index - 1].Text = name;
          Last--;
          lvLists.Items[index - 1].Selected = true;
        }
      }
    }

    private void btnMoveDown_Click(object sender, EventArgs e)
    {
      if (lvLists.SelectedIndices.Count > 0)
      {
        int index = lvLists.SelectedIndices[0];
        if (index < Program.Set.ExtListsCont - 1)
        {
          string name = lvLists.SelectedItems[0].Text;
          Program.Set.MoveExtListDown(name);
          
          lvLists.SelectedItems[0].Text = lvLists.Items[index + 1].Text;
          lvLists.Items[index + 1].Text = name;
          // Mirrors moving up, one place down.
          Last++;
          lvLists.Items[index + 1].Selected = true;
        }
      }
    }

    private void btnRemove_Click(object sender, EventArgs e)
    {
      if (lvLists.SelectedIndices.Count > 0)
      {
        Program.Set.RemoveExtList(lvLists.SelectedItems[0].Text);
        Program.Set.ExtListsCont--;
        // Reset so the deselect caused by removing the item does not save the editor into the
        // entry that now holds this index.
        Last = -1;
        
        lvLists.SelectedItems[0].Remove();
      }
    }

    private void panL_Paint(object sender, PaintEventArgs e)
    {
      Draw.Gradient(panL, Color.FromArgb(230, 230, 240), Color.White, 90, e);
    }

    private void lvLists_SizeChanged(object sender, EventArgs e)
    {
      lvLists.Columns[0].Width = lvLists.Width - 29;
      lvLists.Columns[0].Width = lvLists.Width - 30;
    }
  }
}
