/*
 * A settings dialog that copies the Program.Set values into its controls when built and writes
 * them all back when the form closes. The move-folder button acts at once, storing or deleting the
 * move target. Edits to the four regex-ignore controls raise a flag, so WriteIgn runs on close
 * only when one of them was touched. A dropdown menu appends sample patterns to the file-ignore
 * box, skipping any pattern already there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace XDF
{
    public partial class FormSet : Form
    {
        /// <summary>
        /// Tab index chosen by the caller; it is applied in FormSet_Shown, and zero or below keeps
        /// the designer's default tab.
        /// </summary>
        public int SelectedTab;

        public FormSet ()
        {
            InitializeComponent ();

            Icon = Properties.Resources.edf64;

            // Set before the next line, which reads Font.SizeInPoints and Font.Style.
            Font = SystemFonts.MessageBoxFont;
            tboxIgnoredRegexDir.Font = tboxIgnoredRegex.Font = PELRIMEX.Env.TryGetFont ("Consolas", Font.SizeInPoints, Font.Style);
            btnAddIgnoredRegex.Font = menuRegex.Font = tboxIgnoredRegex.Font;

            radioAsk.Checked = Program.Set.AskToMove;
            // The tooltip is the only place the current move folder is shown.
            tipSet.SetToolTip (btnMove, Program.MoveDialog.SelectedPath);
            checkMoveToTree.Checked = Program.Set.MoveFilesToTree;
            checkSortMovedFiles.Checked = Program.Set.SortMovedFiles;
            checkDeleteReadOnly.Checked = Program.Set.DeleteReadOnly;
            checkUseRecycleBin.Checked = Program.Set.UseRecycleBin;
            checkIgnoreFilesRegex.Checked = Program.Set.IgnoreFilesRegex;
            checkIgnoreDirRegex.Checked = Program.Set.IgnoreDirsRegex;
            tboxIgnoredRegex.Text = Program.Set.IgnoredRegex;
            tboxIgnoredRegexDir.Text = Program.Set.IgnoredRegexDir;
        }

        private readonly string NL = Environment.NewLine;
        /// <summary>
        /// Set by clicks or text changes on the four ignore controls; read only in
        /// FormSet_FormClosing.
        /// </summary>
        private bool IgnModified;

        private void FormSet_Shown (object sender, EventArgs e)
        {
            tabSet.Focus ();
            if (SelectedTab > 0)
            {
                tabSet.SelectedIndex = SelectedTab;
            }
        }

        private void FormSet_SizeChanged (object sender, EventArgs e)
        {
            Refresh ();
        }

        private void FormSet_FormClosing (object sender, FormClosingEventArgs e)
        {
            // Cancel is put back to false only after every value is copied and the optional
            // WriteIgn call has returned.
            e.Cancel = true;
            Program.Set.UseRecycleBin = checkUseRecycleBin.Checked;
            Program.Set.AskToMove = radioAsk.Checked;
            Program.Set.MoveFilesToTree = checkMoveToTree.Checked;
            Program.Set.SortMovedFiles = checkSortMovedFiles.Checked;
            Program.Set.DeleteReadOnly = checkDeleteReadOnly.Checked;
            Program.Set.IgnoreFilesRegex = checkIgnoreFilesRegex.Checked;
            Program.Set.IgnoreDirsRegex = checkIgnoreDirRegex.Checked;
            Program.Set.IgnoredRegex = tboxIgnoredRegex.Text;
            Program.Set.IgnoredRegexDir = tboxIgnoredRegexDir.Text;
            // The other settings are only assigned here; only the ignore settings trigger a write,
            // and only when flagged.
            if (IgnModified)
            {
                Program.Set.WriteIgn ();
            }
            e.Cancel = false;
        }

        private void btnMove_Click (object sender, EventArgs e)
        {
            if (Program.SetMoveFolder ())
            {
                // The Desktop counts as the default, so picking it deletes the stored target, and
                // any other folder is written.
                if (Program.MoveDialog.SelectedPath == SpecialDirectories.Desktop)
                {
                    Program.Set.DeleteMoveTo ();
                }
                else
                {
                    Program.Set.WriteMoveTo ();
                }
                tipSet.SetToolTip (btnMove, Program.MoveDialog.SelectedPath);
            }
        }

        private void checkMoveToTree_Click (object sender, EventArgs e)
        {
            // Clicking either of these two boxes clears the other, so user clicks never leave both
            // checked.
            checkSortMovedFiles.Checked = false;
        }

        private void checkSortMovedFiles_Click (object sender, EventArgs e)
        {
            checkMoveToTree.Checked = false;
        }

        private void checkIgnoreFilesRegex_Click (object sender, EventArgs e)
        {
            IgnModified = true;
        }

        private void checkIgnoreDirRegex_Click (object sender, EventArgs e)
        {
            IgnModified = true;
        }

        private void tboxIgnoredRegex_TextChanged (object sender, EventArgs e)
        {
            IgnModified = true;
        }

        private void tboxIgnoredRegexDir_TextChanged (object sender, EventArgs e)
        {
            IgnModified = true;
        }

        private void btnAddIgnoredRegex_Click (object sender, EventArgs e)
        {
            menuRegex.Width++;
            // The x offset puts the menu's right edge 10 px past the box's right edge. With a 300
            // px box and a 150 px menu, x is 160 and the right edge is at 310.
            menuRegex.Show (tboxIgnoredRegex.PointToScreen (new Point (tboxIgnoredRegex.Width - menuRegex.Width + 10, 0)));
        }

        private void AddRegex (string r)
        {
            // Lines are compared whole and exactly, so "^start" is not added twice but "^Start"
            // is.
            foreach (var line in tboxIgnoredRegex.Lines)
            {
                if (line == r)
                {
                    return;
                }
            }
            // Empty text does not end with a newline either, so an empty box gets a blank first
            // line before the pattern.
            if (!tboxIgnoredRegex.Text.EndsWith (NL))
            {
                tboxIgnoredRegex.AppendText (NL);
            }
            tboxIgnoredRegex.AppendText (r);
        }

        private void btnRegexStart_Click (object sender, EventArgs e)
        {
            // The words in these samples are placeholders for the user to edit.
            AddRegex ("^start");
        }

        private void btnRegexEnd_Click (object sender, EventArgs e)
        {
            AddRegex ("\\.end$");
        }

        private void btnRegexExact_Click (object sender, EventArgs e)
        {
            AddRegex ("^thumbs\\.db$");
        }

        private void btnRegexContains_Click (object sender, EventArgs e)
        {
            AddRegex ("text");
        }

        private void btnRegexContainsEnd_Click (object sender, EventArgs e)
        {
            AddRegex ("name(.*)\\.end$");
        }

        private void btnRegexStartEnd_Click (object sender, EventArgs e)
        {
            AddRegex ("^start(.*)\\.end$");
        }

        private void btnRegexStartOr_Click (object sender, EventArgs e)
        {
            AddRegex ("^(file|name)");
        }

        private void btnRegexNoDot_Click (object sender, EventArgs e)
        {
            // Matches only names that contain no dot at all.
            AddRegex ("^[^.]*$");
        }
    }
}
