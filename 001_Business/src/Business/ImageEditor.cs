using System;
using System.Drawing;

namespace Business
{
    public class ImageEditor
    {
        /// <summary>
        /// This method responsible for resizing photo to pre-set size
        /// </summary>
        /// <param name="maxWidth">int, the width of resized image</param>
        /// <param name="maxHeight">int, the height of resized image</param>
        /// <param name="image">Image, the image is going to resize</param>
        public Bitmap ResizeThisImage(int maxWidth, int maxHeight, Image image)
        {
            /* resize image according to the preset width and height */
            var ratio = image.Height * maxWidth / image.Width;
            // ratio is the height that keeps the aspect ratio at maxWidth, using truncating
            // integer math. For a 400x800 image with a 300x300 limit, ratio is 600, so the width
            // becomes 150 and the height 300. A zero-sized image divides by zero.
            var newWidth = maxWidth;
            if (ratio > maxHeight)
            {
                newWidth = image.Width * maxHeight / image.Height;
                ratio = maxHeight;
            }
            var newImage = new Bitmap(newWidth, ratio);
            var graphics = Graphics.FromImage(newImage);
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            var rectangle = new Rectangle(0, 0, newWidth, ratio);
            graphics.DrawImage(image, rectangle);
           
            // The returned Bitmap belongs to the caller, who must dispose it.
            graphics.Dispose();
            return newImage;
        }

        /// <summary>
        /// This method responsible for identifying if the image is portrite or landscape
        /// </summary>
        /// <param name="image">This is the image is going to be checked</param>
        public Boolean isPortrait(Image image)
        {
            // Square images count as not portrait.
            if (image.Height > image.Width)
                return true;
            else
                return false;
        }

    }
}
