/*
 * Plain holder for a progress value, a file count and a file size, with no logic.
 */
using System;

namespace XDF
{
    sealed class XProgress
    {
        public int Progress { get; set; }
        public int FileCont { get; set; }
        public long FileSize { get; set; }
    }
}
