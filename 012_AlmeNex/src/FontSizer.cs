/*
 * Finds a font size that makes text fit a rectangle by stepping the given font's family in
 * 0.05-point steps and measuring each size with the supplied Graphics. If the text at the starting
 * size is bigger than the rectangle, less a 2-unit margin, the size shrinks until the text fits.
 * Otherwise it grows until the text reaches an edge or the size passes 72. The two overloads run
 * the same search for RectangleF and Rectangle, and on any exception the caller's font is
 * returned.
 */
namespace AlmeNex
{
    using System.Drawing;
    using System.Windows.Forms;

    public static class FontSizer
    {
        public static Font GetSizeEx(Graphics g, Font myFont, string text, RectangleF rec)
        {
            try
            {
                var size = g.MeasureString(text, myFont);

                double pts = myFont.Size;

                // RectangleF is a struct passed by value, so the margin changes only this copy and
                // the caller's rectangle stays as it was.
                rec.Height = rec.Height - 2;
                rec.Width = rec.Width - 2;


                // Only family and size are carried over, so the style is Regular; each loop pass
                // disposes the previous candidate, leaving just the returned font alive.
                var fnt = new Font(myFont.FontFamily, (float)pts);

                // Example: text 120 wide at 12pt in a box 100 wide (98 after the margin) tries 12,
                // 11.95 and so on until the width is 98 or less; if nothing down to 0.05 fits, the
                // last size tried is returned.
                if (size.Height > rec.Height || size.Width > rec.Width)
                {
                    //case 1 font too big

                    //find smaller font
                    for (var d = pts; d >= 0.05; d = d - 0.05)
                    {
                        fnt.Dispose();
                        fnt = new Font(myFont.FontFamily, (float)d);
                        size = g.MeasureString(text, fnt);

                        if (size.Height <= rec.Height && size.Width <= rec.Width)
                        {
                            break;
                        }
                    }

                }
                else
                {
                    //case 2 font too small

                    //find bigger font
                    for (var d = pts; d <= 72; d = d + 0.05)
                    {
                        fnt.Dispose();
                        fnt = new Font(myFont.FontFamily, (float)d);
                        size = g.MeasureString(text, fnt);

                        // Growth stops at the first size that reaches either edge, so the returned
                        // font may just touch the box rather than stay inside it.
                        if (size.Height >= rec.Height || size.Width >= rec.Width)
                        {
                            break;
                        }
                    }

                }


                return fnt;
            }
            catch
            {
                // This is the caller's font object itself, not a new instance.
                return myFont;
            }

        }

        /// <summary>
        /// Integer version of the same search; the 2-unit margin is again taken from a local copy.
        /// </summary>
        public static Font GetSizeEx(Graphics g, Font myFont, string text, Rectangle rec)
        {
            try
            {
                var size = g.MeasureString(text, myFont);

                double pts = myFont.Size;

                rec.Height = rec.Height - 2;
                rec.Width = rec.Width - 2;


                var fnt = new Font(myFont.FontFamily, (float)pts);

                if (size.Height > rec.Height || size.Width > rec.Width)
                {
                    //case 1 font too big

                    //find smaller font
                    for (var d = pts; d >= 0.05; d = d - 0.05)
                    {
                        fnt.Dispose();
                        fnt = new Font(myFont.FontFamily, (float)d);
                        size = g.MeasureString(text, fnt);

                        if (size.Height <= rec.Height && size.Width <= rec.Width)
                        {
                            break;
                        }
                    }

                }
                else
                {
                    //case 2 font too small

                    //find bigger font
                    for (var d = pts; d <= 72; d = d + 0.05)
                    {
                        fnt.Dispose();
                        fnt = new Font(myFont.FontFamily, (float)d);
                        size = g.MeasureString(text, fnt);

                        if (size.Height >= rec.Height || size.Width >= rec.Width)
                        {
                            break;
                        }
                    }

                }


                return fnt;
            }
            catch { return myFont; }

        }




    }
}
