/*
 * Fills a control's whole area, from its top-left corner to its width and height, with a linear
 * gradient between two colors at a given angle, drawing on the paint event's Graphics.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace XDF
{
    static class Draw
    {
        public static void Gradient(Control ctr, Color c1, Color c2, float a, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = new Rectangle(0, 0, ctr.Width, ctr.Height);
            LinearGradientBrush brush = new LinearGradientBrush(rect, c1, c2, a);
            g.FillRectangle(brush, rect);
            // The brush holds a GDI+ resource, so it is released straight after the single fill.
            brush.Dispose();
        }
    }
}
