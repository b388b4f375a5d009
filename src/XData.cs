/*
 * Indexes scanned files by exact size and then by extension, so that only files that could be
 * duplicates are compared later. Each Add puts the file into one of 141 buckets chosen by size
 * range, then into the XSize for its exact size and the XExt for its extension, creating either as
 * needed. The caller sets FileSize before each Add; once the library files are in, LibScanEnd
 * marks them, so in every XExt the first LibCont files are library files. Clean then copies the
 * qualifying size groups into Sz and drops Sizes, so Add must not follow it, and Count totals the
 * files that remain. Loop counters and scratch structs are fields shared by all methods, so calls
 * on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using PELRIMEX.IO;

namespace XDF
{
    struct XSize //Files of the same size, by extension
    {
        public long FileSize;
        public List<XExt> Exts;
    }
    /// <summary>
    /// Both types are structs, so a list indexer hands back a copy: changing LibCont needs a copy,
    /// change and store, while adding to Files or Exts works through the shared list references.
    /// </summary>
    struct XExt //Files of the same size and extension; the first LibCont are library files
    {
        public List<NFile> Files;
        /// <summary>
        /// Stays 0 until LibScanEnd sets it.
        /// </summary>
        public int LibCont;
    }
    sealed class XData : IDisposable
    {
        /// <summary>
        /// 141 buckets, one for each SID value 0 to 140 that GetSizeListID produces.
        /// </summary>
        const int SIDn = 141;
        public int SIDnumb = SIDn;
        /// <summary>
        /// One list of XSize entries per bucket, each entry for a single exact size.
        /// </summary>
        public List<XSize>[] Sizes = new List<XSize>[SIDn];
        /// <summary>
        /// Number of XSize entries in each bucket; Add increments it together with Sizes[SID].Add,
        /// and the loops use it as their bound.
        /// </summary>
        public int[] SizeCont = new int[SIDn];
        public int SzCount;
        /// <summary>
        /// Filled by Clean with the size groups that hold possible duplicates; SzCount is its
        /// length as of that call.
        /// </summary>
        public List<XSize> Sz = new List<XSize>();
        /// <summary>
        /// Loop indices and counters kept as fields and reused by every method, so two calls on one
        /// instance must not run at the same time.
        /// </summary>
        int i;
        int n;
        int ExtCont;
        int FileCont;
        public int SID;
        /// <summary>
        /// Size of the next file to add; the caller must set it first, because Add and
        /// GetSizeListID read this field, not the NFile.
        /// </summary>
        public long FileSize;
        public string FileExt;
        /// <summary>
        /// Scratch structs: each use fills them and the list stores a copy holding a fresh Files
        /// list, so reusing them does not link separate entries.
        /// </summary>
        XSize xs;
        XExt xe;
        public XData()
        {
            for (i = 0; i < SIDn; i++)
            {
                SizeCont[i] = 0;
                Sizes[i] = new List<XSize>();
            }
        }
        /// <summary>
        /// Scans the chosen bucket linearly for an XSize of equal FileSize. In it, the file joins
        /// the XExt whose first file's extension matches case-insensitively, or else starts a new
        /// XExt there. With no matching size, a new XSize holding one XExt with this file is
        /// created and SizeCont is bumped. New XExt entries start with LibCont 0. Example:
        /// 5000-byte files a.jpg, b.JPG and c.png give one XSize with two XExt entries.
        /// </summary>
        public void Add(NFile file)
        {
            GetSizeListID();
            for (i = 0; i < SizeCont[SID]; i++)
            {
                if (Sizes[SID][i].FileSize == FileSize)
                {
                    ExtCont = Sizes[SID][i].Exts.Count;
                    for (n = 0; n < ExtCont; n++)
                    {
                        if (Sizes[SID][i].Exts[n].Files[0].Ext.Equals(file.Ext, Program.Case))
                        {
                            // Files is a reference, so adding through the copied struct changes
                            // the stored list.
                            Sizes[SID][i].Exts[n].Files.Add(file);
                            return;
                        }
                    }
                    xe.Files = new List<NFile>() { file };
                    xe.LibCont = 0;
                    Sizes[SID][i].Exts.Add(xe);
                    return;
                }
            }
            xe.Files = new List<NFile>() { file };
            xe.LibCont = 0;
            xs.FileSize = FileSize;
            xs.Exts = new List<XExt>() { xe };
            Sizes[SID].Add(xs);
            SizeCont[SID]++;
        }
        /// <summary>
        /// Maps FileSize to a bucket with widening ranges: under 1000 is 0; then 1000-wide steps up
        /// to 10000 (1-9), 2500-wide to 100000 (10-45), 25000-wide to 1000000 (46-81), 250000-wide
        /// to 10000000 (82-117), 5000000-wide to 100000000 (118-135), 100000000-wide to 500000000
        /// (136-139), and 140 for anything larger. Example: 3600000 is below 3750000, so SID is 92.
        /// Negative sizes land in 0.
        /// </summary>
        void GetSizeListID()
        {
            if (FileSize < 1000)
            {
                SID = 0;
            }
            else if (FileSize < 2000)
            {
                SID = 1;
            }
            else if (FileSize < 3000)
            {
                SID = 2;
            }
            else if (FileSize < 4000)
            {
                SID = 3;
            }
            else if (FileSize < 5000)
            {
                SID = 4;
            }
            else if (FileSize < 6000)
            {
                SID = 5;
            }
            else if (FileSize < 7000)
            {
                SID = 6;
            }
            else if (FileSize < 8000)
            {
                SID = 7;
            }
            else if (FileSize < 9000)
            {
                SID = 8;
            }
            else if (FileSize < 10000)
            {
                SID = 9;
            }
            else if (FileSize < 12500)
            {
                SID = 10;
            }
            else if (FileSize < 15000)
            {
                SID = 11;
            }
            else if (FileSize < 17500)
            {
                SID = 12;
            }
            else if (FileSize < 20000)
            {
                SID = 13;
            }
            else if (FileSize < 22500)
            {
                SID = 14;
            }
            else if (FileSize < 25000)
            {
                SID = 15;
            }
            else if (FileSize < 27500)
            {
                SID = 16;
            }
            else if (FileSize < 30000)
            {
                SID = 17;
            }
            else if (FileSize < 32500)
            {
                SID = 18;
            }
            else if (FileSize < 35000)
            {
                SID = 19;
            }
            else if (FileSize < 37500)
            {
                SID = 20;
            }
            else if (FileSize < 40000)
            {
                SID = 21;
            }
            else if (FileSize < 42500)
            {
                SID = 22;
            }
            else if (FileSize < 45000)
            {
                SID = 23;
            }
            else if (FileSize < 47500)
            {
                SID = 24;
            }
            else if (FileSize < 50000)
            {
                SID = 25;
            }
            else if (FileSize < 52500)
            {
                SID = 26;
            }
            else if (FileSize < 55000)
            {
                SID = 27;
            }
            else if (FileSize < 57500)
            {
                SID = 28;
            }
            else if (FileSize < 60000)
            {
                SID = 29;
            }
            else if (FileSize < 62500)
            {
                SID = 30;
            }
            else if (FileSize < 65000)
            {
                SID = 31;
            }
            else if (FileSize < 67500)
            {
                SID = 32;
            }
            else if (FileSize < 70000)
            {
                SID = 33;
            }
            else if (FileSize < 72500)
            {
                SID = 34;
            }
            else if (FileSize < 75000)
            {
                SID = 35;
            }
            else if (FileSize < 77500)
            {
                SID = 36;
            }
            else if (FileSize < 80000)
            {
                SID = 37;
            }
            else if (FileSize < 82500)
            {
                SID = 38;
            }
            else if (FileSize < 85000)
            {
                SID = 39;
            }
            else if (FileSize < 87500)
            {
                SID = 40;
            }
            else if (FileSize < 90000)
            {
                SID = 41;
            }
            else if (FileSize < 92500)
            {
                SID = 42;
            }
            else if (FileSize < 95000)
            {
                SID = 43;
            }
            else if (FileSize < 97500)
            {
                SID = 44;
            }
            else if (FileSize < 100000)
            {
                SID = 45;
            }
            else if (FileSize < 125000)
            {
                SID = 46;
            }
            else if (FileSize < 150000)
            {
                SID = 47;
            }
            else if (FileSize < 175000)
            {
                SID = 48;
            }
            else if (FileSize < 200000)
            {
                SID = 49;
            }
            else if (FileSize < 225000)
            {
                SID = 50;
            }
            else if (FileSize < 250000)
            {
                SID = 51;
            }
            else if (FileSize < 275000)
            {
                SID = 52;
            }
            else if (FileSize < 300000)
            {
                SID = 53;
            }
            else if (FileSize < 325000)
            {
                SID = 54;
            }
            else if (FileSize < 350000)
            {
                SID = 55;
            }
            else if (FileSize < 375000)
            {
                SID = 56;
            }
            else if (FileSize < 400000)
            {
                SID = 57;
            }
            else if (FileSize < 425000)
            {
                SID = 58;
            }
            else if (FileSize < 450000)
            {
                SID = 59;
            }
            else if (FileSize < 475000)
            {
                SID = 60;
            }
            else if (FileSize < 500000)
            {
                SID = 61;
            }
            else if (FileSize < 525000)
            {
                SID = 62;
            }
            else if (FileSize < 550000)
            {
                SID = 63;
            }
            else if (FileSize < 575000)
            {
                SID = 64;
            }
            else if (FileSize < 600000)
            {
                SID = 65;
            }
            else if (FileSize < 625000)
            {
                SID = 66;
            }
            else if (FileSize < 650000)
            {
                SID = 67;
            }
            else if (FileSize < 675000)
            {
                SID = 68;
            }
            else if (FileSize < 700000)
            {
                SID = 69;
            }
            else if (FileSize < 725000)
            {
                SID = 70;
            }
            else if (FileSize < 750000)
            {
                SID = 71;
            }
            else if (FileSize < 775000)
            {
                SID = 72;
            }
            else if (FileSize < 800000)
            {
                SID = 73;
            }
            else if (FileSize < 825000)
            {
                SID = 74;
            }
            else if (FileSize < 850000)
            {
                SID = 75;
            }
            else if (FileSize < 875000)
            {
                SID = 76;
            }
            else if (FileSize < 900000)
            {
                SID = 77;
            }
            else if (FileSize < 925000)
            {
                SID = 78;
            }
            else if (FileSize < 950000)
            {
                SID = 79;
            }
            else if (FileSize < 975000)
            {
                SID = 80;
            }
            else if (FileSize < 1000000)
            {
                SID = 81;
            }
            else if (FileSize < 1250000)
            {
                SID = 82;
            }
            else if (FileSize < 1500000)
            {
                SID = 83;
            }
            else if (FileSize < 1750000)
            {
                SID = 84;
            }
            else if (FileSize < 2000000)
            {
                SID = 85;
            }
            else if (FileSize < 2250000)
            {
                SID = 86;
            }
            else if (FileSize < 2500000)
            {
                SID = 87;
            }
            else if (FileSize < 2750000)
            {
                SID = 88;
            }
            else if (FileSize < 3000000)
            {
                SID = 89;
            }
            else if (FileSize < 3250000)
            {
                SID = 90;
            }
            else if (FileSize < 3500000)
            {
                SID = 91;
            }
            else if (FileSize < 3750000)
            {
                SID = 92;
            }
            else if (FileSize < 4000000)
            {
                SID = 93;
            }
            else if (FileSize < 4250000)
            {
                SID = 94;
            }
            else if (FileSize < 4500000)
            {
                SID = 95;
            }
            else if (FileSize < 4750000)
            {
                SID = 96;
            }
            else if (FileSize < 5000000)
            {
                SID = 97;
            }
            else if (FileSize < 5250000)
            {
                SID = 98;
            }
            else if (FileSize < 5500000)
            {
                SID = 99;
            }
            else if (FileSize < 5750000)
            {
                SID = 100;
            }
            else if (FileSize < 6000000)
            {
                SID = 101;
            }
            else if (FileSize < 6250000)
            {
                SID = 102;
            }
            else if (FileSize < 6500000)
            {
                SID = 103;
            }
            else if (FileSize < 6750000)
            {
                SID = 104;
            }
            else if (FileSize < 7000000)
            {
                SID = 105;
            }
            else if (FileSize < 7250000)
            {
                SID = 106;
            }
            else if (FileSize < 7500000)
            {
                SID = 107;
            }
            else if (FileSize < 7750000)
            {
                SID = 108;
            }
            else if (FileSize < 8000000)
            {
                SID = 109;
            }
            else if (FileSize < 8250000)
            {
                SID = 110;
            }
            else if (FileSize < 8500000)
            {
                SID = 111;
            }
            else if (FileSize < 8750000)
            {
                SID = 112;
            }
            else if (FileSize < 9000000)
            {
                SID = 113;
            }
            else if (FileSize < 9250000)
            {
                SID = 114;
            }
            else if (FileSize < 9500000)
            {
                SID = 115;
            }
            else if (FileSize < 9750000)
            {
                SID = 116;
            }
            else if (FileSize < 10000000)
            {
                SID = 117;
            }
            else if (FileSize < 15000000)
            {
                SID = 118;
            }
            else if (FileSize < 20000000)
            {
                SID = 119;
            }
            else if (FileSize < 25000000)
            {
                SID = 120;
            }
            else if (FileSize < 30000000)
            {
                SID = 121;
            }
            else if (FileSize < 35000000)
            {
                SID = 122;
            }
            else if (FileSize < 40000000)
            {
                SID = 123;
            }
            else if (FileSize < 45000000)
            {
                SID = 124;
            }
            else if (FileSize < 50000000)
            {
                SID = 125;
            }
            else if (FileSize < 55000000)
            {
                SID = 126;
            }
            else if (FileSize < 60000000)
            {
                SID = 127;
            }
            else if (FileSize < 65000000)
            {
                SID = 128;
            }
            else if (FileSize < 70000000)
            {
                SID = 129;
            }
            else if (FileSize < 75000000)
            {
                SID = 130;
            }
            else if (FileSize < 80000000)
            {
                SID = 131;
            }
            else if (FileSize < 85000000)
            {
                SID = 132;
            }
            else if (FileSize < 90000000)
            {
                SID = 133;
            }
            else if (FileSize < 95000000)
            {
                SID = 134;
            }
            else if (FileSize < 100000000)
            {
                SID = 135;
            }
            else if (FileSize < 200000000)
            {
                SID = 136;
            }
            else if (FileSize < 300000000)
            {
                SID = 137;
            }
            else if (FileSize < 400000000)
            {
                SID = 138;
            }
            else if (FileSize < 500000000)
            {
                SID = 139;
            }
            else
            {
                SID = 140;
            }
        }
        /// <summary>
        /// Call once, right after all library files are added and before any other file: it sets
        /// each XExt's LibCont to its current count, so those files count as library files and
        /// later Adds append after them. Calling it again would mark every file added so far as
        /// library.
        /// </summary>
        public void LibScanEnd()
        {
            for (int SIDloop = 0; SIDloop < SIDn; SIDloop++)
            {
                for (i = 0; i < SizeCont[SIDloop]; i++)
                {
                    ExtCont = Sizes[SIDloop][i].Exts.Count;
                    for (n = 0; n < ExtCont; n++)
                    {
                        // The indexer returns a copy of the struct, so the change is made on xe
                        // and written back.
                        xe = Sizes[SIDloop][i].Exts[n];
                        xe.LibCont = Sizes[SIDloop][i].Exts[n].Files.Count;
                        Sizes[SIDloop][i].Exts[n] = xe;
                    }
                }
            }
        }

        /// <summary>
        /// Copies into Sz the size groups worth comparing, using one of four rules chosen by
        /// whether extensions must match and whether library files were scanned, then discards
        /// Sizes.
        /// </summary>
        public void Clean(bool matchExt, bool gotLibs)
        {
            if (gotLibs)
            {
                // Per extension: drop an XExt with fewer than two files or made only of library
                // files (Files.Count equal to LibCont), e.g. 3 files with LibCont 3 go, 3 files
                // with LibCont 1 stay; the size group is kept if any XExt remains.
                if (matchExt)
                {
                    for (int SIDloop = 0; SIDloop < SIDn; SIDloop++)
                    {
                        for (i = 0; i < SizeCont[SIDloop]; i++)
                        {
                            ExtCont = Sizes[SIDloop][i].Exts.Count;
                            for (n = 0; n < ExtCont; n++)
                            {
                                FileCont = Sizes[SIDloop][i].Exts[n].Files.Count;
                                if (FileCont < 2 || FileCont == Sizes[SIDloop][i].Exts[n].LibCont)
                                {
                                    // The n-- and ExtCont-- keep the index on the element that
                                    // moved into slot n and the bound in step with the shorter
                                    // list; the list edited here is the one the copy in Sz shares.
                                    Sizes[SIDloop][i].Exts.RemoveAt(n--);
                                    ExtCont--;
                                }
                            }
                            if (ExtCont > 0)
                            {
                                Sz.Add(Sizes[SIDloop][i]);
                            }
                        }
                    }
                }
                else
                {
                    // Extensions are ignored: counts run across all XExt entries of one size, and
                    // the group is kept as soon as it holds a library file plus a non-library one,
                    // or two non-library files. Two library files alone never qualify, and no XExt
                    // is pruned here.
                    int nonLibCount;
                    int libCount;
                    for (int SIDloop = 0; SIDloop < SIDn; SIDloop++)
                    {
                        for (i = 0; i < SizeCont[SIDloop]; i++)
                        {
                            ExtCont = Sizes[SIDloop][i].Exts.Count;
                            nonLibCount = 0;
                            libCount = 0;
                            for (n = 0; n < ExtCont; n++)
                            {
                                nonLibCount += Sizes[SIDloop][i].Exts[n].Files.Count - Sizes[SIDloop][i].Exts[n].LibCont;
                                libCount += Sizes[SIDloop][i].Exts[n].LibCont;
                                // The && pair binds tighter than ||, so this reads (non-library
                                // and library both present) or (at least two non-library files).
                                if (nonLibCount > 0 && libCount > 0 || nonLibCount > 1)
                                {
                                    Sz.Add(Sizes[SIDloop][i]);
                                    // Stops so the same group is not added again for a later
                                    // extension.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else if (matchExt)
            {
                // No library files: drop every XExt with a single file and keep the size group if
                // any remains.
                for (int SIDloop = 0; SIDloop < SIDn; SIDloop++)
                {
                    for (i = 0; i < SizeCont[SIDloop]; i++)
                    {
                        ExtCont = Sizes[SIDloop][i].Exts.Count;
                        for (n = 0; n < ExtCont; n++)
                        {
                            if (Sizes[SIDloop][i].Exts[n].Files.Count < 2)
                            {
                                Sizes[SIDloop][i].Exts.RemoveAt(n--);
                                ExtCont--;
                            }
                        }
                        if (ExtCont > 0)
                        {
                            Sz.Add(Sizes[SIDloop][i]);
                        }
                    }
                }
            }
            else
            {
                // Any size group with two or more files in total is kept. Exts[0] always exists
                // because Add creates each XSize with one XExt and this branch removes none.
                for (int SIDloop = 0; SIDloop < SIDn; SIDloop++)
                {
                    for (i = 0; i < SizeCont[SIDloop]; i++)
                    {
                        if (Sizes[SIDloop][i].Exts.Count > 1 || Sizes[SIDloop][i].Exts[0].Files.Count > 1)
                        {
                            Sz.Add(Sizes[SIDloop][i]);
                        }
                    }
                }
            }
            // Sizes is released once filtered; from here on only Sz is valid, and Add, LibScanEnd
            // or another Clean would fail on the null array.
            Sizes = null;
            SzCount = Sz.Count;
        }
        /// <summary>
        /// Totals the files in every XExt of Sz, library files included; meaningful only after
        /// Clean, which sets SzCount.
        /// </summary>
        public int Count()
        {
            int result = 0;
            for (int a = 0; a < SzCount; a++)
            {
                ExtCont = Sz[a].Exts.Count;
                for (n = 0; n < ExtCont; n++)
                {
                    result += Sz[a].Exts[n].Files.Count;
                }
            }
            return result;
        }

        /// <summary>
        /// Drops both lists so the indexed files can be collected; the object cannot be used
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            Sizes = null;
            Sz = null;
        }
    }
}
