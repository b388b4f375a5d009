/*
 * Asks how duplicates are removed: which files go, by the selection or by keeping each group's
 * first location, and whether they are deleted, recycled or moved, exposed as read-only properties
 * over the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XDF
{
  public partial class FormDelete : Form
  {
    public bool CheckSelection { get { return checkSelection.Checked; } }
    public bool RadioRemove { get { return radioRemove.Checked; } }
    public bool RadioKeep { get { return radioKeep.Checked; } }
    public bool RadioDelete { get { return radioDelete.Checked; } }
    public bool RadioRecycle { get { return radioRecycle.Checked; } }
    public bool RadioMove { get { return radioMove.Checked; } }

    public FormDelete()
    {
      InitializeComponent();

      Icon = Properties.Resources.edf64;
      Font = SystemFonts.MessageBoxFont;

      // Remove starts checked, but both radio buttons stay disabled until the selection checkbox
      // is ticked.
      radioRemove.Checked = true;
      radioRemove.Enabled = radioKeep.Enabled = false;
      // The default method follows the saved recycle-bin setting.
      if (Program.Set.UseRecycleBin) radioRecycle.Checked = true;
      else radioDelete.Checked = true;
    }
    private void checkSelection_CheckedChanged(object sender, EventArgs e)
    {
      radioRemove.Enabled = radioKeep.Enabled = checkSelection.Checked;
    }
    private void panCon_Paint(object sender, PaintEventArgs e)
    {
      Draw.Gradient(panCon, Color.White, Color.Silver, 90, e);
    }
  }
}
