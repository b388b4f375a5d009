/*
 * A menu item for a remembered path that keeps the path as its caption text and carries two flags
 * with it.
 */
using System.Windows.Forms;

namespace XDF
{
    sealed class LastPath : ToolStripMenuItem
    {
        public bool IsLib { get; set; }
        public bool Sub { get; set; }
        /// <summary>
        /// Text stays unset here, while Sub defaults to true.
        /// </summary>
        public LastPath()
        {
            IsLib = false;
            Sub = true;
        }
        public LastPath(string path, bool sub, bool isLib)
        {
            Text = path;
            Sub = sub;
            IsLib = isLib;
        }
        /// <summary>
        /// Path only reads and writes Text, so setting it changes the caption shown in the menu.
        /// </summary>
        public string Path
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
