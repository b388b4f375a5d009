/*
 * Keeps the program's user settings in public fields with built-in defaults, and saves and loads
 * them as files under Program.SettPath. Each group has its own file and its own pair of methods:
 * recent paths, the move-to folder, ignore patterns, extension lists, and a main binary file of
 * flags, window layout, size limits and counters. ReadSet is the loading entry point. It first
 * calls the separate readers, then reads whichever main settings file exists, trying several file
 * names with different layouts in a fixed order. Every read and write catches its own exceptions
 * and shows them in a message box rather than passing them on, so one failing file does not stop
 * the others.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace XDF
{
    /// <summary>
    /// Fields are public and mutated directly by callers. The Write methods serialize their current
    /// values, and the Read methods overwrite them, so a field keeps its default below only when no
    /// stored file supplies it.
    /// </summary>
    sealed class Settings
    {
        /// <summary>
        /// Separator placed between the default file ignore patterns, so IgnoredRegex holds one
        /// pattern per line.
        /// </summary>
        static readonly string NL = Environment.NewLine;

        #region Default Values
        /// <summary>
        /// Default window position and size: x 200, y 100, width 1000, height 500. WriteSet stores
        /// X and Y as Int32 but width and height as UInt16, so a negative or oversized width or
        /// height makes Convert throw inside the write.
        /// </summary>
        public Rectangle Bounds = new Rectangle(200, 100, 1000, 500);

        /// <summary>
        /// Splitter positions, each written by WriteSet as UInt16, so each must lie between 0 and
        /// 65535 or the write fails.
        /// </summary>
        public int PathsSplit = 250;
        public int GroupsSplit = 200;
        public int FilesSplit = 500;
        public int LocationsSplit = 300;

        /// <summary>
        /// Persisted as a single byte by WriteSet and read back as a byte by every layout ReadSet
        /// handles.
        /// </summary>
        public int SortGroups = 1; //0 - sort by space, 1 - by duplicates, 2 - by files, 3 - by locations

        /// <summary>
        /// Both are written as Int64 in the main file. ReadSet's oldest layout treats a stored 0 as
        /// unset and falls back to 10 and 2000.
        /// </summary>
        public long MinFileSize = 10;
        public long MaxFileSize = 2000;
        /// <summary>
        /// Not part of the main settings file. Only ReadMinLargeFileSize loads it, from its own
        /// text file.
        /// </summary>
        public long MinLargeFileSize = 2001;

        /// <summary>
        /// GetLastList compares this name with ExtensionList.Name. WriteSet prefixes its UTF-8
        /// bytes with a one-byte length, so the encoded name must not exceed 255 bytes.
        /// </summary>
        public string LastExtText = string.Empty;

        //ignore lists
        public string IgnoredRegex = "^thumbs\\.db$" + 
            NL + "^desktop\\.ini$" + 
            NL + "\\.te?mp$" + 
            NL + "^Folder\\.jpg$" + 
            NL + "^AlbumArt_{(.*)}_Small\\.jpg$" + 
            NL + @"^AlbumArt_{(.*)}_Large\.jpg$";
        /// <summary>
        /// Stored together with IgnoredRegex and the two ignore switches in IgnList.dat by
        /// WriteIgn.
        /// </summary>
        public string IgnoredRegexDir = @"^\.unwanted$";

        //bool
        public bool SkipSystem = true;
        /// <summary>
        /// Defaults for the flags stored in the bit block of the main settings file. A stored file
        /// overwrites any flag that its layout contains.
        /// </summary>
        public bool MatchExt = true;
        public bool HideSystem = true;
        public bool GrayOutFolders = true;
        public bool ShowIm = true;
        public bool UseMaxFileSize = true;
        /// <summary>
        /// No shown method writes this flag. ReadMinLargeFileSize clears it when the stored
        /// threshold is 0.
        /// </summary>
        public bool UseMinLargeFileSize = true;
        public bool DeleteReadOnly = true;
        public bool AskToMove = true;
        public bool UseRecycleBin = true;
        public bool ShowLastPaths = true;
        /// <summary>
        /// These three flags and ShowTipDonateProcessedFiles are not among the bits WriteSet packs,
        /// so the methods here neither save nor restore them.
        /// </summary>
        public bool ShowHelpTips = true;
        public bool ShowTipHelp = true;
        public bool ShowTipDonateProcessedSpace = true;
        public bool ShowTipDonateProcessedFiles = true;
        public bool ShowIndicators = true;
        public bool SingleLocationGroupsFirst = true;
        #endregion

        #region Public Properties
        /// <summary>
        /// Running totals saved in the main file as UInt64 and UInt32. The oldest layout ReadSet
        /// handles stores one Int64 value that it assigns to both FreedSpace and ProcessedData.
        /// </summary>
        public ulong FreedSpace;
        public ulong ProcessedData;

        public uint RemovedFiles;
        public uint ProcessedFiles;

        /// <summary>
        /// These start false. Most are restored from the main file's bit block, and
        /// IgnoreFilesRegex and IgnoreDirsRegex are restored from IgnList.dat.
        /// </summary>
        public bool IsMaximized;
        public bool AutoSelectNext;
        public bool ShowHidden;
        public bool MoveFilesToTree;
        public bool SortMovedFiles;
        public bool LastPathsModified;
        public bool UseMinFileSize;
        public bool IgnoreFilesRegex;
        public bool IgnoreDirsRegex;
        public bool ShowEnterPathBox;

        /// <summary>
        /// Filled by ReadExt, which appends to whatever the list already holds, and saved by
        /// WriteExt.
        /// </summary>
        public List<ExtensionList> ExtLists = new List<ExtensionList>();
        /// <summary>
        /// Loop bound used by GetLastList, RemoveExtList and the move methods. In the shown code
        /// only ReadExt assigns it, from ExtLists.Count after loading.
        /// </summary>
        public int ExtListsCont;

        /// <summary>
        /// Replaced by ReadLastPaths and saved by WriteLastPaths, which writes entries in their
        /// current list order.
        /// </summary>
        public List<LastPath> LastPaths = new List<LastPath>();
        #endregion
        
        #region Public Functions
        /// <summary>
        /// Linear search over the first ExtListsCont entries for the entry whose Name equals
        /// LastExtText exactly, which is an ordinal, case-sensitive comparison. It returns the
        /// first match, or null when none matches or the count is 0.
        /// </summary>
        public ExtensionList GetLastList()
        {
            for (int i = 0; i < ExtListsCont; ++i)
            {
                if (ExtLists[i].Name == LastExtText)
                    return ExtLists[i];
            }

            return null;
        }

        /// <summary>
        /// Removes only the first entry whose Name matches and then stops. Later duplicates stay,
        /// and an unknown name leaves the list unchanged.
        /// </summary>
        public void RemoveExtList(string name)
        {
            for (int i = 0; i < ExtListsCont; i++)
                if (ExtLists[i].Name == name)
                {
                    ExtLists.RemoveAt(i);
                    return;
                }
        }

        /// <summary>
        /// Swaps the first entry with a matching Name with the entry just before it.
        /// </summary>
        public void MoveExtListUp(string name)
        {
            for (int i = 0; i < ExtListsCont; i++)
                if (ExtLists[i].Name == name)
                {
                    // Reversing a two-item range swaps them. For [A, B, C] and name B, i is 1, so
                    // Reverse(0, 2) gives [B, A, C].
                    ExtLists.Reverse(i - 1, 2);
                    return;
                }
        }

        /// <summary>
        /// Swaps the first entry with a matching Name with the entry just after it.
        /// </summary>
        public void MoveExtListDown(string name)
        {
            for (int i = 0; i < ExtListsCont; i++)
                if (ExtLists[i].Name == name)
                {
                    // For [A, B, C] and name B, i is 1, so Reverse(1, 2) gives [A, C, B].
                    ExtLists.Reverse(i, 2);
                    return;
                }
        }

        /// <summary>
        /// Writes LastPaths.dat, replacing any existing file because of FileMode.Create.
        /// ReadLastPaths must read the same layout: an Int16 count, then for each path an Int16
        /// byte length, its UTF-8 bytes, and one flag byte.
        /// </summary>
        public void WriteLastPaths()
        {
            var cont = LastPaths.Count;

            try
            {
                // Creates the settings folder on first save, since FileStream cannot create
                // missing directories.
                if (!Directory.Exists(Program.SettPath))
                    Directory.CreateDirectory(Program.SettPath);

                using (BinaryWriter w = new BinaryWriter(
                    new FileStream(Program.SettPath + "LastPaths.dat", FileMode.Create, FileAccess.Write, FileShare.Read), Encoding.UTF8))
                {
                    // Convert.ToInt16 throws once there are more than 32767 entries, and the catch
                    // below then reports it.
                    w.Write(Convert.ToInt16(cont));

                    for (int i = 0; i < cont; ++i)
                    {
                        // The length prefix counts UTF-8 bytes, not characters, so a path with
                        // non-ASCII characters has a prefix larger than its string length.
                        byte[] s = Encoding.UTF8.GetBytes(LastPaths[i].Path);
                        w.Write(Convert.ToInt16(s.Length));
                        w.Write(s);

                        // BitArray.CopyTo packs the bits from the least significant bit up. Sub
                        // lands in bit 0 and IsLib in bit 1, so Sub true with IsLib false writes
                        // the byte 1.
                        System.Collections.BitArray bits = new BitArray(new bool[] { LastPaths[i].Sub, LastPaths[i].IsLib });
                        s = new byte[1];
                        bits.CopyTo(s, 0);
                        w.Write(s);
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are shown and swallowed, so a failed write can leave a partly written
                // file behind.
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads LastPaths.dat in the layout WriteLastPaths produces. When the file is absent,
        /// LastPaths keeps its current contents.
        /// </summary>
        public void ReadLastPaths()
        {
            try
            {
                if (File.Exists(Program.SettPath + "LastPaths.dat"))
                {
                    using (BinaryReader br = new BinaryReader(
                        new FileStream(Program.SettPath + "LastPaths.dat", FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8))
                    {
                        // The list is replaced only after the file has opened. If reading fails
                        // partway, LastPaths holds the entries added before the failure.
                        LastPaths = null;
                        LastPaths = new List<LastPath>();

                        // The count is signed. A stored negative value makes the loop run zero
                        // times.
                        var cont = br.ReadInt16();
                        for (int i = 0; i < cont; ++i)
                        {
                            var lp = new LastPath();
                            // The inner ReadInt16 runs first and supplies the byte count for
                            // ReadBytes, which mirrors the length-then-bytes order of the writer.
                            lp.Path = Encoding.UTF8.GetString(br.ReadBytes(br.ReadInt16()));
                            // Bit 0 and bit 1 of the single flag byte map back to Sub and IsLib,
                            // matching the packing in WriteLastPaths.
                            BitArray b = new BitArray(br.ReadBytes(1));
                            lp.Sub = b[0];
                            lp.IsLib = b[1];
                            LastPaths.Add(lp);
                        }

                        // The loaded list is reordered by the comparer, so the order in memory can
                        // differ from the order in the file.
                        LastPaths.Sort(new PELRIMEX.Compare.LastPathsAscendingComparer());
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the move dialog's selected folder to MoveTo.dat as a UInt16 byte length followed
        /// by UTF-8 bytes.
        /// </summary>
        public void WriteMoveTo()
        {
            try
            {
                if (!Directory.Exists(Program.SettPath))
                    Directory.CreateDirectory(Program.SettPath);

                using (BinaryWriter w = new BinaryWriter(
                    new FileStream(Program.SettPath + "MoveTo.dat", FileMode.Create, FileAccess.Write, FileShare.Read), Encoding.UTF8))
                {
                    // Reads the path straight from Program.MoveDialog, so that dialog must exist
                    // before this call.
                    byte[] s = Encoding.UTF8.GetBytes(Program.MoveDialog.SelectedPath);
                    // The length is unsigned here, unlike the Int16 prefixes in LastPaths.dat, so
                    // ReadMoveTo must use ReadUInt16.
                    w.Write(Convert.ToUInt16(s.Length));
                    w.Write(s);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Restores Program.MoveDialog.SelectedPath from MoveTo.dat. When the file is missing, the
        /// dialog keeps its current path.
        /// </summary>
        public void ReadMoveTo()
        {
            try
            {
                if (File.Exists(Program.SettPath + "MoveTo.dat"))
                {
                    using (BinaryReader br = new BinaryReader(
                        new FileStream(Program.SettPath + "MoveTo.dat", FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8))
                    {
                        // The inner ReadUInt16 gives the byte count, and those bytes are decoded
                        // as UTF-8.
                        Program.MoveDialog.SelectedPath = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the stored move-to folder, so the next ReadMoveTo leaves the dialog path
        /// untouched. Any exception is shown in a message box.
        /// </summary>
        public void DeleteMoveTo()
        {
            try
            {
                File.Delete(Program.SettPath + "MoveTo.dat");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes IgnList.dat: a leading version byte of 0, one byte holding the two ignore
        /// switches, then the file patterns and the directory patterns, each as a UInt16 byte
        /// length and UTF-8 bytes.
        /// </summary>
        public void WriteIgn()
        {
            try
            {
                if (!Directory.Exists(Program.SettPath))
                    Directory.CreateDirectory(Program.SettPath);

                using (BinaryWriter w = new BinaryWriter(
                    new FileStream(Program.SettPath + "IgnList.dat", FileMode.Create, FileAccess.Write, FileShare.Read), Encoding.UTF8))
                {
                    // ReadIgn checks this byte and parses the rest only when it is 0.
                    w.Write(Convert.ToByte(0)); //reserved for version

                    // IgnoreFilesRegex goes in bit 0 and IgnoreDirsRegex in bit 1 of the single
                    // flag byte.
                    System.Collections.BitArray bits = new System.Collections.BitArray(new bool[] 
                    { 
                        IgnoreFilesRegex,
                        IgnoreDirsRegex
                    });

                    byte[] s = new byte[1];
                    bits.CopyTo(s, 0);
                    w.Write(s);

                    //ign regex
                    s = Encoding.UTF8.GetBytes(IgnoredRegex);
                    // Convert.ToUInt16 throws if the encoded patterns exceed 65535 bytes, and the
                    // write then stops in the catch.
                    w.Write(Convert.ToUInt16(s.Length));
                    w.Write(s);

                    // The directory patterns come last, which lets ReadIgn treat them as optional.
                    s = Encoding.UTF8.GetBytes(IgnoredRegexDir);
                    w.Write(Convert.ToUInt16(s.Length));
                    w.Write(s);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the ignore switches and patterns from IgnList.dat. A missing file, or any version
        /// byte other than 0, leaves all four fields at their current values.
        /// </summary>
        public void ReadIgn()
        {
            try
            {
                if (File.Exists(Program.SettPath + "IgnList.dat"))
                {
                    using (BinaryReader br = new BinaryReader(
                        new FileStream(Program.SettPath + "IgnList.dat", FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8))
                    {
                        var version = br.ReadByte(); //version

                        if (version == 0)
                        {
                            BitArray b = new BitArray(br.ReadBytes(1));
                            IgnoreFilesRegex = b[0];
                            IgnoreDirsRegex = b[1];

                            IgnoredRegex = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                            // A file that ends right after the file patterns is accepted.
                            // IgnoredRegexDir then keeps its current value.
                            if (br.BaseStream.Position < br.BaseStream.Length)
                                IgnoredRegexDir = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes ExtLists.dat. Each record holds All and NoExt as one byte each, the name with a
        /// one-byte length, and the extension text with a UInt16 length.
        /// </summary>
        public void WriteExt()
        {
            int i;
            var cont = ExtLists.Count;

            try
            {
                if (!Directory.Exists(Program.SettPath))
                    Directory.CreateDirectory(Program.SettPath);

                using (BinaryWriter w = new BinaryWriter(
                    new FileStream(Program.SettPath + "ExtLists.dat", FileMode.Create, FileAccess.Write, FileShare.Read), Encoding.UTF8))
                {
                    byte[] s;
                    // The list count is a single byte, so more than 255 lists makes Convert.ToByte
                    // throw.
                    w.Write(Convert.ToByte(cont));
                    for (i = 0; i < cont; ++i)
                    {
                        w.Write(ExtLists[i].All);
                        w.Write(ExtLists[i].NoExt);
                        s = Encoding.UTF8.GetBytes(ExtLists[i].Name);
                        // The name's UTF-8 length must fit in a byte, which limits names to 255
                        // encoded bytes.
                        w.Write(Convert.ToByte(s.Length));
                        w.Write(s);

                        s = Encoding.UTF8.GetBytes(ExtLists[i].ExtText);
                        w.Write(Convert.ToUInt16(s.Length));
                        w.Write(s);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads ExtLists.dat in the WriteExt layout and appends each record to ExtLists. If the
        /// file is missing, nothing changes, including ExtListsCont.
        /// </summary>
        public void ReadExt()
        {
            try
            {
                if (File.Exists(Program.SettPath + "ExtLists.dat"))
                {
                    ExtensionList e;

                    using (BinaryReader br = new BinaryReader(
                        new FileStream(Program.SettPath + "ExtLists.dat", FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8))
                    {
                        // Read as an unsigned byte, so the count is always between 0 and 255.
                        var cont = br.ReadByte();
                        for (int i = 0; i < cont; ++i)
                        {
                            e = new ExtensionList();
                            e.All = br.ReadBoolean();
                            e.NoExt = br.ReadBoolean();
                            e.Name = Encoding.UTF8.GetString(br.ReadBytes(br.ReadByte()));
                            e.ExtText = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                            // Records are appended, not substituted, so calling this twice doubles
                            // the lists in memory.
                            ExtLists.Add(e);
                        }
                    }

                    // Set only after the whole file has been read. If reading throws partway,
                    // ExtLists keeps the records added before the failure but ExtListsCont keeps
                    // its old value.
                    ExtListsCont = ExtLists.Count;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the large-file threshold from the first line of a plain text file. A missing file,
        /// an empty file or a line that is not a whole number leaves MinLargeFileSize and its
        /// switch unchanged.
        /// </summary>
        public void ReadMinLargeFileSize()
        {
            try
            {
                if (File.Exists(Program.MinLargeFileSizeFile))
                {
                    using (StreamReader sr = new StreamReader(
                        new FileStream(Program.MinLargeFileSizeFile, FileMode.Open, FileAccess.Read), Encoding.UTF8))
                    {
                        long val;
                        if (!sr.EndOfStream && long.TryParse(sr.ReadLine(), out val))
                        {
                            // 0 is kept as is, and so is any value above 10. Everything else,
                            // including 10 itself and negative numbers, becomes 10. For example
                            // "4096" stays 4096, "5" becomes 10 and "-3" becomes 10.
                            if (val > 10 || val == 0)
                                MinLargeFileSize = val;
                            else
                                MinLargeFileSize = 10;

                            // A stored 0 turns the large-file check off. A nonzero value does not
                            // set UseMinLargeFileSize back to true.
                            if (MinLargeFileSize == 0)
                                UseMinLargeFileSize = false;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Appends one excluded path to Program.ExcludePaths for each line of the exclude file. It
        /// never clears that list, so repeated calls add duplicates.
        /// </summary>
        public void ReadExcludePaths()
        {
            try
            {
                if (File.Exists(Program.ExcludePathsFile))
                {
                    using (StreamReader sr = new StreamReader(
                        new FileStream(Program.ExcludePathsFile, FileMode.Open, FileAccess.Read), Encoding.UTF8))
                    {
                        while (!sr.EndOfStream)
                        {
                            // Path.GetFullPath resolves relative lines against the current
                            // directory. An empty or malformed line throws, which ends the loop,
                            // keeps the paths added so far, and shows the error.
                            Program.ExcludePaths.Add(new XPath(Path.GetFullPath(sr.ReadLine()), true, false) { Exc = true });
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the main settings file: three flag bytes, window bounds, splitter positions, the
        /// size limits, the counters, the sort mode, and the last extension list name. The field
        /// order here must match the first branch of ReadSet exactly.
        /// </summary>
        public void WriteSet()
        {
            try
            {
                if (!Directory.Exists(Program.SettPath))
                    Directory.CreateDirectory(Program.SettPath);

                using (BinaryWriter w = new BinaryWriter(
                    new FileStream(Program.SettPath + Application.ProductName + " 0.9.7.26.dat", FileMode.Create, FileAccess.Write, FileShare.Read), Encoding.UTF8))
                {
                    // These 24 values fill exactly three bytes. Their positions are the bit
                    // indexes ReadSet reads back (IsMaximized is bit 0, DeleteReadOnly is bit 18).
                    // Bit 19 is always true and bits 20 to 23 are always false.
                    System.Collections.BitArray bits = new System.Collections.BitArray(new bool[] 
                    { 
                        IsMaximized,
                        SkipSystem,
                        MatchExt,
                        AutoSelectNext,
                        ShowIm,
                        HideSystem,
                        ShowEnterPathBox,
                        SortMovedFiles,
                        UseMinFileSize,
                        UseMaxFileSize,
                        GrayOutFolders,
                        UseRecycleBin,
                        MoveFilesToTree,
                        ShowHidden,
                        ShowIndicators,
                        ShowLastPaths,
                        SingleLocationGroupsFirst,
                        AskToMove,
                        DeleteReadOnly,
                        true,
                        false,
                        false,
                        false,
                        false
                    });

                    // CopyTo fills byte 0 from bits 0 to 7, byte 1 from bits 8 to 15, and byte 2
                    // from bits 16 to 23, low bit first.
                    byte[] s = new byte[3];
                    bits.CopyTo(s, 0);
                    w.Write(s);

                    // X and Y are written as Int32, so windows at negative coordinates on other
                    // monitors are stored without error.
                    w.Write(Bounds.X);
                    w.Write(Bounds.Y);
                    w.Write(Convert.ToUInt16(Bounds.Width));
                    w.Write(Convert.ToUInt16(Bounds.Height));

                    // Each splitter is narrowed to UInt16, and ReadSet widens it back to int.
                    w.Write(Convert.ToUInt16(PathsSplit));
                    w.Write(Convert.ToUInt16(GroupsSplit));
                    w.Write(Convert.ToUInt16(FilesSplit));
                    w.Write(Convert.ToUInt16(LocationsSplit));

                    w.Write(MinFileSize);
                    w.Write(MaxFileSize);

                    // FreedSpace and ProcessedData take 8 bytes each, and the two file counters
                    // that follow take 4 bytes each.
                    w.Write(FreedSpace);
                    w.Write(ProcessedData);

                    w.Write(RemovedFiles);
                    w.Write(ProcessedFiles);

                    // Convert.ToByte throws for values outside 0 to 255, which ends the write at
                    // this point.
                    w.Write(Convert.ToByte(SortGroups));

                    // The length prefix is one byte, so a name longer than 255 UTF-8 bytes makes
                    // the write fail here.
                    s = Encoding.UTF8.GetBytes(LastExtText);
                    w.Write(Convert.ToByte(s.Length));
                    w.Write(s);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads every stored setting. The separate files are read first, each with its own error
        /// handling, and then only the first main settings file found is read, trying the file
        /// names in the order below.
        /// </summary>
        public void ReadSet()
        {
            #region New Versions

            // These calls run even when the settings folder does not exist, because each one
            // checks for its own file.
            ReadExt();
            ReadIgn();
            ReadExcludePaths();
            ReadMinLargeFileSize();
            ReadMoveTo();

            try
            {
                // Without the settings folder, none of the main files is tried and every field
                // keeps its default.
                if (Directory.Exists(Program.SettPath))
                {
                    string name = Program.SettPath + Application.ProductName;

                    // The file written by WriteSet. Its reads mirror WriteSet field by field, so
                    // changing one of the two without the other shifts every later value.
                    if (File.Exists(name + " 0.9.7.26.dat"))
                    {
                        using (BinaryReader br = new BinaryReader(
                            new FileStream(name + " 0.9.7.26.dat", FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8))
                        {
                            // Three bytes give bits 0 to 23. Only 0 to 18 are mapped back, and the
                            // constant bits WriteSet writes are ignored.
                            System.Collections.BitArray b = new System.Collections.BitArray(br.ReadBytes(3));
                            IsMaximized = b[0];
                            SkipSystem = b[1];
                            MatchExt = b[2];
                            AutoSelectNext = b[3];
                            ShowIm = b[4];
                            HideSystem = b[5];
                            ShowEnterPathBox = b[6];
                            SortMovedFiles = b[7];
                            UseMinFileSize = b[8];
                            UseMaxFileSize = b[9];
                            GrayOutFolders = b[10];
                            UseRecycleBin = b[11];
                            MoveFilesToTree = b[12];
                            ShowHidden = b[13];
                            ShowIndicators = b[14];
                            ShowLastPaths = b[15];
                            SingleLocationGroupsFirst = b[16];
                            AskToMove = b[17];
                            DeleteReadOnly = b[18];

                            // Width and height come back as UInt16, matching how WriteSet narrowed
                            // them.
                            Bounds = new Rectangle(br.ReadInt32(), br.ReadInt32(), br.ReadUInt16(), br.ReadUInt16());

                            PathsSplit = br.ReadUInt16();
                            GroupsSplit = br.ReadUInt16();
                            FilesSplit = br.ReadUInt16();
                            LocationsSplit = br.ReadUInt16();

                            MinFileSize = br.ReadInt64(); //10b min
                            MaxFileSize = br.ReadInt64(); //2000b max

                            FreedSpace = br.ReadUInt64();
                            ProcessedData = br.ReadUInt64();

                            RemovedFiles = br.ReadUInt32();
                            ProcessedFiles = br.ReadUInt32();

                            SortGroups = br.ReadByte();

                            // The one-byte length is read first, then that many bytes are decoded
                            // as UTF-8.
                            LastExtText = Encoding.UTF8.GetString(br.ReadBytes(br.ReadByte()));
                        }
                    }

                    #endregion

                    #region Old version 0.9.7.17

                    else if (File.Exists(name + " 0.9.7.17.dat"))
                    {
                        using (BinaryReader br = new BinaryReader(
                            new FileStream(name + " 0.9.7.17.dat", FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8))
                        {
                            // This layout places flags at different bit positions. Bits 6, 10, 11
                            // and 12 are not read, so ShowEnterPathBox, GrayOutFolders and
                            // MoveFilesToTree come from bits 22, 21 and 20, and UseRecycleBin
                            // keeps its current value.
                            System.Collections.BitArray b = new System.Collections.BitArray(br.ReadBytes(3));
                            IsMaximized = b[0];
                            SkipSystem = b[1];
                            MatchExt = b[2];
                            AutoSelectNext = b[3];
                            ShowIm = b[4];
                            HideSystem = b[5];
                            SortMovedFiles = b[7];
                            UseMinFileSize = b[8];
                            UseMaxFileSize = b[9];
                            ShowHidden = b[13];
                            // Bit 14 records whether an extra Int64 follows SortGroups, and the
                            // read below skips it.
                            var errorOccured = b[14];
                            ShowLastPaths = b[15];
                            ShowIndicators = b[16];
                            SingleLocationGroupsFirst = b[17];
                            AskToMove = b[18];
                            DeleteReadOnly = b[19];
                            MoveFilesToTree = b[20];
                            GrayOutFolders = b[21];
                            ShowEnterPathBox = b[22];

                            Bounds = new Rectangle(br.ReadInt32(), br.ReadInt32(), br.ReadUInt16(), br.ReadUInt16());

                            PathsSplit = br.ReadUInt16();
                            GroupsSplit = br.ReadUInt16();
                            FilesSplit = br.ReadUInt16();
                            LocationsSplit = br.ReadUInt16();

                            MinFileSize = br.ReadInt64(); //10b min
                            MaxFileSize = br.ReadInt64(); //2000b max

                            // An Int64 between MaxFileSize and FreedSpace is read and discarded so
                            // that the following fields line up.
                            br.ReadInt64(); //error var
                            FreedSpace = br.ReadUInt64();
                            ProcessedData = br.ReadUInt64();

                            RemovedFiles = br.ReadUInt32();
                            ProcessedFiles = br.ReadUInt32();

                            SortGroups = br.ReadByte();

                            // Skipping this optional value keeps the LastExtText length byte in
                            // the right place.
                            if (errorOccured)
                                br.ReadInt64();

                            LastExtText = Encoding.UTF8.GetString(br.ReadBytes(br.ReadByte()));
                        }
                    }
                    #endregion

                    #region Old version 0.9.7.12

                    else if (File.Exists(name + " 0.9.7.12.dat"))
                    {
                        // Similar to the previous layout, but it stores bounds as four Int32
                        // values and appends the move-to path, and fewer flags are mapped.
                        using (BinaryReader br = new BinaryReader(
                            new FileStream(name + " 0.9.7.12.dat", FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8))
                        {
                            System.Collections.BitArray b = new System.Collections.BitArray(br.ReadBytes(3));
                            IsMaximized = b[0];
                            SkipSystem = b[1];
                            MatchExt = b[2];
                            AutoSelectNext = b[3];
                            ShowIm = b[4];
                            HideSystem = b[5];
                            SortMovedFiles = b[7];
                            UseMinFileSize = b[8];
                            UseMaxFileSize = b[9];
                            UseRecycleBin = b[11];
                            ShowHidden = b[13];
                            var errorOccured = b[14];
                            ShowLastPaths = b[15];
                            ShowIndicators = b[16];
                            SingleLocationGroupsFirst = b[17];

                            // All four bounds values are Int32 here, unlike the UInt16 width and
                            // height in the newer layouts.
                            Bounds = new Rectangle(br.ReadInt32(), br.ReadInt32(), br.ReadInt32(), br.ReadInt32());

                            PathsSplit = br.ReadUInt16();
                            GroupsSplit = br.ReadUInt16();
                            FilesSplit = br.ReadUInt16();
                            LocationsSplit = br.ReadUInt16();

                            MinFileSize = br.ReadInt64(); //10b min
                            MaxFileSize = br.ReadInt64(); //2000b max

                            br.ReadInt64(); //error var
                            FreedSpace = br.ReadUInt64();
                            ProcessedData = br.ReadUInt64();

                            RemovedFiles = br.ReadUInt32();
                            ProcessedFiles = br.ReadUInt32();

                            SortGroups = br.ReadByte();

                            if (errorOccured)
                                br.ReadInt64();

                            LastExtText = Encoding.UTF8.GetString(br.ReadBytes(br.ReadByte()));
                            // Overrides the path ReadMoveTo loaded earlier in this method.
                            Program.MoveDialog.SelectedPath = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));

                            // An empty stored path falls back to the user's desktop folder, found
                            // through the Visual Basic special directories helper.
                            if (Program.MoveDialog.SelectedPath == string.Empty)
                                Program.MoveDialog.SelectedPath = Microsoft.VisualBasic.FileIO.SpecialDirectories.Desktop;
                        }
                    }
                    #endregion

                    #region Old version 0.9.7.10

                    else if (File.Exists(name + " 0.9.7.10.dat"))
                    {
                        // In this layout the flags come last, in two bytes (bits 0 to 15), after
                        // the move-to path.
                        using (BinaryReader br = new BinaryReader(
                            new FileStream(name + " 0.9.7.10.dat", FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8))
                        {
                            Bounds = new Rectangle(br.ReadInt32(), br.ReadInt32(), br.ReadInt32(), br.ReadInt32());

                            PathsSplit = br.ReadUInt16();
                            GroupsSplit = br.ReadUInt16();
                            FilesSplit = br.ReadUInt16();
                            LocationsSplit = br.ReadUInt16();

                            MinFileSize = br.ReadInt64(); //10b min
                            MaxFileSize = br.ReadInt64(); //2000b max

                            br.ReadInt64(); //error var
                            FreedSpace = br.ReadUInt64();
                            ProcessedData = br.ReadUInt64();

                            RemovedFiles = br.ReadUInt32();
                            ProcessedFiles = br.ReadUInt32();

                            SortGroups = br.ReadByte();

                            LastExtText = Encoding.UTF8.GetString(br.ReadBytes(br.ReadByte()));
                            Program.MoveDialog.SelectedPath = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));

                            // Only 11 of the 16 available bits are mapped, and bit 6 and bit 10
                            // are not read.
                            System.Collections.BitArray b = new System.Collections.BitArray(br.ReadBytes(2));
                            IsMaximized = b[0];
                            SkipSystem = b[1];
                            MatchExt = b[2];
                            AutoSelectNext = b[3];
                            ShowIm = b[4];
                            HideSystem = b[5];
                            SortMovedFiles = b[7];
                            UseMinFileSize = b[8];
                            UseMaxFileSize = b[9];
                            UseRecycleBin = b[11];
                            ShowHidden = b[13];
                        }
                    }
                    #endregion

                    #region Old versions 0.9.7.2, 0.9.7.1: (0.9.7.2 is recent released version)

                    else if (File.Exists(name + " 0.9.7.2.dat"))
                    {
                        // In this layout everything is narrower: bounds as four UInt16 values, a
                        // single flag byte at the end, and one counter that feeds both FreedSpace
                        // and ProcessedData.
                        using (BinaryReader br = new BinaryReader(
                            new FileStream(name + " 0.9.7.2.dat", FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8))
                        {
                            // Coordinates are read as UInt16, so only values from 0 to 65535 can
                            // be represented.
                            Bounds = new Rectangle(br.ReadUInt16(), br.ReadUInt16(), br.ReadUInt16(), br.ReadUInt16());

                            PathsSplit = br.ReadUInt16();
                            GroupsSplit = br.ReadUInt16();
                            FilesSplit = br.ReadUInt16();
                            LocationsSplit = br.ReadUInt16();

                            // The first of three Int64 size values is read and discarded, and the
                            // next two become MinFileSize and MaxFileSize.
                            br.ReadInt64(); //old min
                            MinFileSize = br.ReadInt64();
                            // A stored 0 means no limit. The default stays in place and the switch
                            // keeps its current value. A nonzero limit also turns its switch on,
                            // for example a stored 50 sets MinFileSize to 50 and UseMinFileSize to
                            // true.
                            if (MinFileSize == 0)
                                MinFileSize = 10;
                            else
                                UseMinFileSize = true;

                            MaxFileSize = br.ReadInt64();
                            if (MaxFileSize == 0)
                                MaxFileSize = 2000;
                            else
                                UseMaxFileSize = true;

                            // One stored UInt64 is assigned to both totals. RemovedFiles and
                            // ProcessedFiles are not in this layout and keep their values.
                            ProcessedData = FreedSpace = br.ReadUInt64();

                            SortGroups = br.ReadByte();

                            LastExtText = Encoding.UTF8.GetString(br.ReadBytes(br.ReadByte()));

                            // One byte gives bits 0 to 7. Bit 6 is not read.
                            System.Collections.BitArray b = new System.Collections.BitArray(br.ReadBytes(1));
                            IsMaximized = b[0];
                            SkipSystem = b[1];
                            MatchExt = b[2];
                            AutoSelectNext = b[3];
                            ShowIm = b[4];
                            HideSystem = b[5];
                            SortMovedFiles = b[7];
                        }
                    }
                    #endregion
                }
            }
            catch (Exception exc)
            {
                // A failure in the main file leaves every field assigned before it, while later
                // fields keep their previous values.
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
