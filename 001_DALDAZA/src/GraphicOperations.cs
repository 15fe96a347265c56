/*
 * Copies a rectangle out of an image that must be a Bitmap, keeping its pixel format.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DALDAZA
{
    public class GraphicOperations
    {
        public static Image ClipImage(Image image, Rectangle rect)
        {
            Bitmap bitmap = (Bitmap)image;

            return bitmap.Clone(rect, image.PixelFormat);
        }
    }
}
