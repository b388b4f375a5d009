/*
 * Copies the first frame of a possibly multi-frame image, selecting it along the image's first
 * reported frame dimension.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace PELRIMEX.Graph
{
    class ComboImage
    {
        private readonly Image gifImage;
        private readonly FrameDimension dimension;

        public ComboImage(Image im)
        {
            gifImage = im;
            dimension = new FrameDimension(gifImage.FrameDimensionsList[0]);
        }

        public Image GetFirstFrame()
        {
            // Changes the wrapped image's active frame before the clone is taken.
            gifImage.SelectActiveFrame(dimension, 0);
            return (Image)gifImage.Clone();
        }
    }
}
