using System.Collections.Generic;
using PELRIMEX.IO;

namespace XDF
{
    sealed class DupeLocation
    {
        public bool Selected { get; set; }
        public List<NFile> Files = new List<NFile>();//Files
        public DupeLocation()
        {
        }
        public DupeLocation(NFile file, bool selected = false)
        {
            Files.Add(file);
            Selected = selected;
        }
    }
    sealed class DupeGroup
    {
        public List<DupeLocation> Locations = new List<DupeLocation>();
        public List<bool> SelectedFiles = new List<bool>() { }; //Selected files  //Add and remove in the same order as with Locations
        public List<long> FileSizes = new List<long>() { }; //Add and remove in the same order as with Locations
        public DupeGroup(bool libGroup)
        {
            LibGroup = libGroup;
        }
        public bool Selected { get; set; }
        public bool LibGroup { get; }
        public bool SkipGroup { get; set; }
    }
}
