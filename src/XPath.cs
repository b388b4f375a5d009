/*
 * Describes a path entry with flags and maps three of them to an image index.
 */
namespace XDF
{
    sealed class XPath
    {
        public string Path { get; set; }
        public bool Sub { get; set; }
        public bool Lib { get; set; }
        public bool Exc { get; set; }
        public bool Selected { get; set; }
        public XPath(string path, bool sub, bool lib = false)
        {
            Path = path;
            Sub = sub;
            Lib = lib;
        }
        public int ImID
        {
            get
            {
                // The index is Exc 4 plus not Sub 1 plus Lib 2, giving 0 to 7; for example Exc
                // with Sub false and Lib true gives 4 + 1 + 2 = 7.
                if (Exc)
                {
                    return !Sub ? (!Lib ? 5 : 7) : (!Lib ? 4 : 6);
                }
                return !Sub ? (!Lib ? 1 : 3) : (!Lib ? 0 : 2);
            }
        }
    }
}
