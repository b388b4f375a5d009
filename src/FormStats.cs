/*
 * Shows the running totals kept in Program.Set as one label text in a fixed dialog that OK closes:
 * space freed, files removed, and data and files processed. The panel behind the label is painted
 * with a White-to-Silver gradient.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XDF
{
  public partial class FormStats : Form
  {
    public FormStats()
    {
      InitializeComponent();

      Icon = Properties.Resources.edf64;
      Font = SystemFonts.MessageBoxFont;

      string nl = Environment.NewLine;
      labStats.Text = "Freed space: " + Program.GetFormattedSize(Program.Set.FreedSpace) + nl +
        "Removed files: " + Program.Set.RemovedFiles + nl + nl +
        "Processed data: " + Program.GetFormattedSize(Program.Set.ProcessedData) + nl +
        "Processed files: " + Program.Set.ProcessedFiles;
    }
    private void panCon_Paint(object sender, PaintEventArgs e)
    {
      Draw.Gradient(panCon, Color.White, Color.Silver, 90, e);
    }
  }
}
