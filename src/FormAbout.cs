/*
 * Shows a fixed About dialog with the product name and version over a gradient-painted panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XDF
{
  public partial class FormAbout : Form
  {
    public FormAbout()
    {
      InitializeComponent();

      Icon = Properties.Resources.edf64;
      Font = SystemFonts.MessageBoxFont;

      // Two lines: the product name, then its version.
      labAbout.Text = Application.ProductName + Environment.NewLine + "Version " + Application.ProductVersion;
    }
    private void panCon_Paint(object sender, PaintEventArgs e)
    {
      Draw.Gradient(panCon, Color.White, Color.Silver, 90, e);
    }
  }
}
