using System.Collections.Generic;
using System.Runtime.InteropServices;
using XDF;

namespace PELRIMEX.Compare
{
	/// <summary>
	/// Sorts strings in natural (logical) order, numbers by their value
	/// </summary>
	internal sealed class StringAscendingComparer : IComparer<string>
	{
		[DllImport("shlwapi.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
		private static extern int StrCmpLogicalW(string x, string y);

		public int Compare(string x, string y)
		{
			return StrCmpLogicalW(x, y);
		}
	}

	/// <summary>
	/// Sorts search paths so that sub-folders follow their folder
	/// </summary>
	internal sealed class XPathAscendingComparer : IComparer<XPath>
	{
		public int Compare(XPath x, XPath y)
		{
			return LastPathsAscendingComparer.ComparePaths(x.Path, y.Path);
		}
	}
}
