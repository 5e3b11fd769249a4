using System.Drawing;

namespace Hydrocom6.Intern
{
    /// <summary>
    /// Class to create the fontsize for certain size.
    /// </summary>
    public static class FontSizer
    {
        /// <summary>
        /// Returns a font that fits into the given size.
        /// </summary>
        /// <param name="g">The graphics object</param>
        /// <param name="myFont">Current font</param>
        /// <param name="text">Text of the font</param>
        /// <param name="height">Size of the height</param>
        /// <param name="width">Size of the width</param>
        /// <returns></returns>
        public static Font GetSize(Graphics g, Font myFont, string text, double height, double width)
        {
            try
            {
                SizeF s = g.MeasureString(text, myFont);

                // The height fills 77% of the box unless the measured width ratio overflows 77% of
                // the width. Example: text measuring 100x20 gives ratio 5; a box 40 high and 100
                // wide gives 30.8, and 30.8 x 5 is above 77, so the height becomes 100 / 5 x 0.77
                // = 15.4 pixels.
                double actratio = s.Width / s.Height;
                double newheight = height * 0.77d;

                if (newheight * actratio > width * 0.77d)
                    newheight = width / actratio * 0.77d;
                if (newheight <= 0) newheight = 1.0d;
                // The result is always Regular and sized in pixels, whatever myFont's style or
                // unit.
                Font f = new Font(myFont.FontFamily, (float)newheight, FontStyle.Regular, GraphicsUnit.Pixel);
                return f;
            }
            catch
            {
                // Any exception yields a 2 pixel sans-serif font.
                return new Font(FontFamily.GenericSansSerif, 2, FontStyle.Regular, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Returns a font that fits into the given size, limited by a maximum height.
        /// </summary>
        /// <param name="g">The graphics object</param>
        /// <param name="myFont">Current font</param>
        /// <param name="text">Text of the font</param>
        /// <param name="height">Size of the height</param>
        /// <param name="width">Size of the width</param>
        /// <param name="maxHeight">Maximum height for font</param>
        /// <returns></returns>
        public static Font GetSize(Graphics g, Font myFont, string text, double height, double width, double maxHeight)
        {
            try
            {
                SizeF s = g.MeasureString(text, myFont);

                double actratio = s.Width / s.Height;
                double newheight = height * 0.77d;

                if (newheight * actratio > width * 0.77d)
                    newheight = width / actratio * 0.77d;
                // The cap is applied before the floor, so a maxHeight of zero or less still ends
                // at 1.
                if (newheight > maxHeight)
                    newheight = maxHeight;
                if (newheight <= 0) newheight = 1.0d;
                Font f = new Font(myFont.FontFamily, (float)newheight, FontStyle.Regular, GraphicsUnit.Pixel);
                return f;
            }
            catch
            {
                return new Font(FontFamily.GenericSansSerif, 2, FontStyle.Regular, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// The size is stepped by 0.05 from myFont's size within refSize less 2 on each axis.
        /// Shrinking stops once both fit; if none fits, the last font tried, near 0.05, is
        /// returned. Growing stops once either dimension reaches the limit, or at 72, so the result
        /// may touch the box.
        /// </summary>
        public static Font GetSize(Graphics g, Font myFont, string text, SizeF refSize)
        {
            SizeF s = g.MeasureString(text, myFont);
            double hh = myFont.Size; //height in points

            refSize.Height -= 2;
            refSize.Width -= 2;

            Font tmpFont = new Font(myFont.FontFamily, (float)hh);
            if (s.Height > refSize.Height || s.Width > refSize.Width)
            {
                for (double i = hh; i >= 0.05; i -= 0.05)
                {
                    tmpFont.Dispose();
                    tmpFont = new Font(myFont.FontFamily, (float)i);
                    s = g.MeasureString(text, tmpFont);
                    if (s.Height <= refSize.Height && s.Width <= refSize.Width)
                        break;       // If both are less than bitmap
                }
            }
            else
            {
                for (double i = hh; i <= 72.00; i += 0.05)
                {
                    tmpFont.Dispose();
                    tmpFont = new Font(myFont.FontFamily, (float)i);
                    s = g.MeasureString(text, tmpFont);
                    if (s.Height >= refSize.Height || s.Width >= refSize.Width)
                        break;       // If either are greater than bitmap
                }
            }

            return tmpFont;
        }
    }
}
