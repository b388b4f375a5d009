/*
 * Asks the user to confirm a message, with OK or Cancel setting the dialog result the caller
 * reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XDF
{
  public partial class FormConfirm : Form
  {
    public FormConfirm(string message, bool warn)
    {
      InitializeComponent();

      Icon = Properties.Resources.edf64;
      Font = SystemFonts.MessageBoxFont;

      labMessage.Text = message;
      // A warning shows the message in red; otherwise it keeps the form's black text.
      if (warn) labMessage.ForeColor = Program.DarkerRed;
    }
    private void FormConfirm_Shown(object sender, EventArgs e)
    {
      btnOk.Focus();
    }
    private void panCon_Paint(object sender, PaintEventArgs e)
    {
      Draw.Gradient(panCon, Color.White, Color.Silver, 90, e);
    }
  }
}
