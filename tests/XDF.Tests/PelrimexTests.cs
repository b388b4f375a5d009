/*
 * Tests pieces of the PELRIMEX library on their own, without the main window. It covers how
 * NFolder chains build paths, how Paths.GetExt takes an extension, and how SysPath tells plain,
 * dot-named and flagged hidden folders apart. It also covers the natural-order path and string
 * comparers, DriveDetect's handling of device-change messages, and the mouse handling of
 * DataGridViewX in disabled columns. Only the hidden-folder fact uses a TempDir. The drive fact
 * builds an unmanaged message buffer by hand, and the grid fact calls the protected OnMouseDown
 * through reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PELRIMEX.API;
using PELRIMEX.Com;
using PELRIMEX.Compare;
using PELRIMEX.IO;
using Xunit;

namespace XDF.Tests
{
	public class PelrimexTests
	{
		/// <summary>
		/// The separator of the running platform, so the expected paths hold on Windows and Unix
		/// alike.
		/// </summary>
		static readonly string DS = Path.DirectorySeparatorChar.ToString();

		[Fact]
		public void NFolderBuildsItsPathAndChainFromItsParents()
		{
			// The root name already carries its leading separator, so Path just joins the names
			// with separators, while PathChain keeps each name as given, the root included.
			var root = new NFolder { Name = DS + "data" };
			var sub = new NFolder { Name = "photos", Parent = new NFolder { Name = "2020", Parent = root } };
			// The file's Path is its folder's Path, a separator and the name, with the name's case
			// kept.
			var file = new NFile("a.JPG", sub);

			Assert.Equal(DS + "data" + DS + "2020" + DS + "photos", sub.Path);
			Assert.Equal(new List<string> { DS + "data", "2020", "photos" }, sub.PathChain);
			Assert.Equal(sub.Path + DS + "a.JPG", file.Path);
		}

		[Fact]
		public void GetExtGivesTheLastExtensionWithoutTheDot()
		{
			Assert.Equal("JPG", Paths.GetExt("a.JPG"));
			// Only the part after the last dot counts, so archive.tar.gz gives gz; a name without
			// a dot gives an empty string, and a name that is only a leading dot and text gives
			// that text.
			Assert.Equal("gz", Paths.GetExt("archive.tar.gz"));
			Assert.Equal("", Paths.GetExt("noext"));
			Assert.Equal("hidden", Paths.GetExt(".hidden"));
		}

		[Fact]
		public void SysPathTellsHiddenAndDotFoldersFromPlainOnes()
		{
			using (var t = new TempDir())
			{
				var sys = new SysPath();
				// Three folders that differ only in how they are hidden: not at all, by a name
				// starting with a dot, and by the Hidden attribute.
				string plain = t.Dir("plain"), dot = t.Dir(".dot"), hidden = t.Dir("hidden");
				File.SetAttributes(hidden, FileAttributes.Hidden | FileAttributes.Directory);

				Assert.Equal(PathType.Normal, sys.GetPathType(plain));
				Assert.False(sys.IsSystemPathOrHidden(plain) || sys.IsHiddenPath(plain) || sys.PathStartsWithDot(plain));

				Assert.Equal(PathType.StartsWithDot, sys.GetPathType(dot));
				// A dot-named folder counts as hidden and therefore as system-or-hidden, yet not
				// as a system path.
				Assert.True(sys.IsHiddenPath(dot) && sys.IsSystemPathOrHidden(dot));
				Assert.False(sys.IsSystemPath(dot));

				bool flagged = (File.GetAttributes(hidden) & FileAttributes.Hidden) != 0; // Mono flags only dot folders
				// Where the attribute did not stick, the plain result is expected, so the fact
				// holds on either platform.
				Assert.Equal(flagged ? PathType.FlaggedHidden : PathType.Normal, sys.GetPathType(hidden));
				Assert.Equal(flagged, sys.IsHiddenPath(hidden));
			}
		}

		[Fact]
		public void PathComparersPutSubFoldersRightAfterTheirFolder()
		{
			// The expected order puts each folder first, then its subfolders, then the sibling ab;
			// mixed holds the same four names shuffled.
			string[] order = { "a", "a" + DS + "b", "a" + DS + "c", "ab" };
			string[] mixed = { "ab", "a" + DS + "c", "a", "a" + DS + "b" };

			// Both comparers get the same shuffled input and must give the same order.
			var xps = mixed.Select(p => new XPath(DS + p, true)).ToList();
			xps.Sort(new XPathAscendingComparer());
			Assert.Equal(order.Select(p => DS + p), xps.Select(x => x.Path));

			var lps = mixed.Select(p => new LastPath(DS + p, true, false)).ToList();
			lps.Sort(new LastPathsAscendingComparer());
			Assert.Equal(order.Select(p => DS + p), lps.Select(x => x.Path));

			// Natural order compares digit runs as numbers and ignores case, giving f1, F2, f10;
			// an ordinal sort would put F2 first, since uppercase sorts before lowercase, and f10
			// before f2.
			var names = new[] { "f10", "F2", "f1" };
			Array.Sort(names, new StringAscendingComparer());
			Assert.Equal(new[] { "f1", "F2", "f10" }, names);
		}

		[Fact]
		public void DriveDetectRaisesDeviceArrivedForAVolumeMessage()
		{
			var detect = new DriveDetect();
			string arrived = null, removed = null;
			detect.DeviceArrived += (s, e) => arrived = e.Drive;
			detect.DeviceRemoved += (s, e) => removed = e.Drive;

			int[] volume = { 18, 2, 0, 1 << 4, 0 }; // DEV_BROADCAST_VOLUME: size, DBT_DEVTYP_VOLUME, reserved, unit mask E, flags
			// Five 32-bit ints make 20 bytes, the buffer that the message's LParam points at.
			IntPtr p = Marshal.AllocHGlobal(20);
			try
			{
				Marshal.Copy(volume, 0, p, 5);
				Message m = Message.Create(IntPtr.Zero, 0x0219, (IntPtr)0x8000, p); // WM_DEVICECHANGE, DBT_DEVICEARRIVAL
				// WndProc is called directly with a built message, so no window or real device is
				// needed; the drive letter comes from the unit mask in the buffer.
				detect.WndProc(ref m);
				Assert.Equal("E:\\", arrived);
				Assert.Null(removed);

				// The same buffer is reused with the removal code, so only the WParam decides
				// which event fires.
				m = Message.Create(IntPtr.Zero, 0x0219, (IntPtr)0x8004, p); // DBT_DEVICEREMOVECOMPLETE
				detect.WndProc(ref m);
				Assert.Equal("E:\\", removed);
			}
			finally { Marshal.FreeHGlobal(p); }
		}

		[Fact]
		public void DataGridViewXNotifiesAClickInADisabledColumnWithoutSelecting()
		{
			using (var f = new Form { Size = new Size(400, 300) })
			{
				var grid = new DataGridViewX { Dock = DockStyle.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false };
				grid.Columns.Add("sw", "sw"); grid.Columns.Add("path", "path");
				f.Controls.Add(grid);
				f.Show();
				grid.Rows.Add(3);
				// Column 0 is marked disabled once the rows exist; a click there is expected to
				// raise ColumnClick instead of selecting.
				grid.DisabledColumnsIndexes.Add(0);
				grid.ClearSelection();
				DataGridColumnClickEventArgs clicked = null;
				grid.ColumnClick += (s, e) => clicked = e;
				// OnMouseDown is protected on Control, so reflection calls the grid's own handling
				// with a made-up event.
				MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);

				Rectangle cell = grid.GetCellDisplayRectangle(0, 1, false);
				// A click 5 pixels right and 3 down inside the disabled cell of row 1 must report
				// row 1, leave LeftClickX at 5 and select no row.
				mouseDown.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 3, 0) });
				Assert.Equal(1, clicked.HitTestInfo.RowIndex);
				Assert.Equal(5, grid.LeftClickX);
				Assert.Empty(grid.SelectedRows.Cast<DataGridViewRow>());

				clicked = null;
				cell = grid.GetCellDisplayRectangle(1, 2, false);
				// The same click in the enabled path column of row 2 raises no ColumnClick and
				// falls through to normal handling, which selects that single row.
				mouseDown.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 3, 0) });
				Assert.Null(clicked);
				Assert.Equal(2, grid.SelectedRows.Cast<DataGridViewRow>().Single().Index);
			}
		}
	}
}
