/*
 * Shows a topmost countdown before the chosen power action and reports the result through
 * DialogResult: OK when the count runs out, Cancel when the user closes the form. The constructor
 * sets the starting count, Shown starts the one-second timer, and each tick refreshes the text and
 * checks for the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using static PELRIMEX.Run;

namespace XDF
{
  public partial class FormAfter : Form
  {
    private readonly ShutDownMode Mode = Program.AfterJobs;
    private int Sec;

    public FormAfter()
    {
      InitializeComponent();

      Icon = Properties.Resources.edf64;
      Font = SystemFonts.MessageBoxFont;
      labTime.Font = new Font(Font.FontFamily.Name, Font.SizeInPoints + 2);

      // Falls back to Sleep when hibernation is unavailable, before the starting count is chosen.
      if (Mode == ShutDownMode.Hibernate && !Program.CanHibernate()) Mode = ShutDownMode.Sleep;

      switch (Mode)
      {
        // Modes other than these two leave Sec at 0, so the form closes with OK on the first tick.
        case ShutDownMode.Sleep    : Sec = 20; break;
        case ShutDownMode.Hibernate: Sec = 30; break;
      }
    }
    private void FormAfter_Shown(object sender, EventArgs e)
    {
      labTime.Focus();
      UpdateTime();
      timerAfter.Enabled = true;
    }
    private void FormAfter_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (DialogResult != DialogResult.OK && e.CloseReason == CloseReason.UserClosing)
        DialogResult = DialogResult.Cancel;
    }
    private void UpdateTime()
    {
      // Shows the count, then decrements it; starting from 20, Shown displays 20 and the twentieth
      // tick displays 00, leaving Sec at -1.
      labTime.Text = "Your computer will " + Mode + " in " + (Sec--).ToString("00") + " seconds..";
    }

    private void timerAfter_Tick(object sender, EventArgs e)
    {
      UpdateTime();
      Activate(); labTime.Focus();
      if (Sec < 0)
      {
        timerAfter.Enabled = false;
        DialogResult = DialogResult.OK;
        Close();
      }
    }
    
    private void panCon_Paint(object sender, PaintEventArgs e)
    {
      Draw.Gradient(panCon, Color.White, Color.Silver, 90, e);
    }
  }
}
