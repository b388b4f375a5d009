/*
 * Shows the given text in a read-only, unwrapped log box with the caret at the start, over a
 * white-to-silver gradient panel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace XDF
{
  public partial class FormLog : Form
  {
    public FormLog(string text)
    {
      InitializeComponent();

      Icon = Properties.Resources.edf64;
      Font = SystemFonts.MessageBoxFont;

      tboxLog.Text = text;
      tboxLog.Select(0, 0);
    }
    private void panCon_Paint(object sender, PaintEventArgs e)
    {
      Draw.Gradient(panCon, Color.White, Color.Silver, 90, e);
    }
  }
}
