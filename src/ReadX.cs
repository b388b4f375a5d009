/*
 * Pairs a read-only BinaryReader over a file, opened with no sharing, with an NFile value held
 * beside it.
 */
using System;
using System.IO;
using PELRIMEX.IO;

namespace XDF
{
    public sealed class ReadX : IDisposable
    {
        public BinaryReader Br;
        public NFile File { get; set; }
        public ReadX(string filePath, NFile file)
        {
            // With a null path Br stays null, so Reset needs a path given here.
            if (filePath != null)
            {
                Br = new BinaryReader(System.IO.File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.None));
            }
            File = file;
        }
        public ReadX Reset()
        {
            // Rewinds to the start and returns the same instance so calls can be chained.
            Br.BaseStream.Position = 0;
            return this;
        }
        public void Dispose()
        {
            if (Br != null)
            {
                Br.Close();
                // Clearing the field makes a second Dispose do nothing.
                Br = null;
            }
        }
    }
}
