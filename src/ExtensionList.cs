/*
 * Holds a named set of file extensions typed as free text and splits that text into an array of
 * extension strings.
 */
using System;

namespace XDF
{
    sealed class ExtensionList : IDisposable
    {
        public string Name;
        public string ExtText;
        public bool All;
        public bool NoExt;
        public ExtensionList() { }
        public ExtensionList(string name)
        {
            Name = name;
            All = false;
            ExtText = String.Empty;
            NoExt = false;
        }
        public string[] GetExts()
        {
            if (NoExt)
            {
                // Prefixing "a." guarantees a first entry, which is then blanked, so the array
                // starts with an empty extension; for example "txt.doc" becomes "a.txt.doc", split
                // to a, txt, doc, returned as "", txt, doc.
                string[] result = ("a." + ExtText).Replace(" ", string.Empty).Split(new string[] { Environment.NewLine, "." }, StringSplitOptions.RemoveEmptyEntries);
                result[0] = string.Empty;
                return result;
            }
            // Spaces are stripped, and both newlines and dots separate entries; empty pieces are
            // dropped, so empty text gives an empty array.
            return ExtText.Replace(" ", string.Empty).Split(new string[] { Environment.NewLine, "." }, StringSplitOptions.RemoveEmptyEntries);
        }
        public void Dispose()
        {
            Name = null;
            ExtText = null;
        }
    }
}
