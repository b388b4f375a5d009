/*
 * Scales a bitmap to an exact width and height in a new bitmap, ignoring aspect ratio.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace PELRIMEX.Graph
{
    public sealed class Im
    {
		public static Bitmap Resize(Bitmap im, int w, int h)
		{
			var b = new Bitmap(w, h);
			using (var g = Graphics.FromImage(b))
			{
				g.SmoothingMode = SmoothingMode.HighQuality;
				// Narrower targets use bicubic; equal or wider ones, e.g. 100 to 200 pixels, use
				// nearest neighbor, keeping hard pixel edges.
				if (w < im.Width)
					g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				else
					g.InterpolationMode = InterpolationMode.NearestNeighbor;
				g.PixelOffsetMode = PixelOffsetMode.HighQuality;
				g.CompositingQuality = CompositingQuality.HighQuality;
				g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
				g.DrawImage(im, new Rectangle(0, 0, w, h));
				return b;
			}
		}
    }
}
