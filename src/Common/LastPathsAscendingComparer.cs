/*
 * Orders LastPath entries by their paths, comparing one folder name at a time with the Windows
 * natural-order comparison from shlwapi, so a folder sorts just before its own sub-folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using XDF;

namespace PELRIMEX.Compare
{
	internal sealed class LastPathsAscendingComparer : IComparer<LastPath>
	{
		internal static char[] Sep = new char[] { Path.DirectorySeparatorChar };

		/// <summary>
		/// Natural order compares digit runs by value, so dir2 sorts before dir10.
		/// </summary>
		[DllImport("shlwapi.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
		private static extern int StrCmpLogicalW(string x, string y);

		public int Compare(LastPath x, LastPath y)
		{
			return ComparePaths(x.Path, y.Path);
		}

		/// <summary>
		/// Compares paths folder by folder, so that sub-folders follow their folder
		/// </summary>
		internal static int ComparePaths(string x, string y)
		{
			// Empty entries are dropped, so doubled or trailing separators do not change the
			// order.
			var xa = x.Split(Sep, StringSplitOptions.RemoveEmptyEntries);
			var ya = y.Split(Sep, StringSplitOptions.RemoveEmptyEntries);
			int i = 0, xlen = xa.Length, ylen = ya.Length;
			
			if (xlen == ylen)
			{
				for (; i < xlen; ++i)
					if (xa[i] != ya[i])
						return StrCmpLogicalW(xa[i], ya[i]);
				return 0;
			}
			else if (xlen < ylen)
			{
				for (; i < xlen; ++i)
					if (xa[i] != ya[i])
						return StrCmpLogicalW(xa[i], ya[i]);
				// All shared segments match, so the shorter path is a prefix and sorts first: a\b
				// comes before a\b\c.
				return -1;
			}
			else
			{
				while (i < ylen)
				{
					if (xa[i] != ya[i])
						return StrCmpLogicalW(xa[i], ya[i]);
					++i;
				}
				return 1;
			}
		}
	}
}
