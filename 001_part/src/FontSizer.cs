/*
 * Picks a font size so that a string fits a given box. The first two overloads measure the text
 * once, take its width-to-height ratio and set a pixel height of 77% of the box height, lowered
 * further if the width would exceed 77% of the box width; the second also caps the result at
 * maxHeight. The third searches instead, stepping the size by 0.05 until the text fits inside the
 * box, then caps it at maxSize.
 */
using System.Drawing;
/*calculation and set font size*/
public static class FontSizer
{
    public static Font GetSize(Graphics g, Font myFont, string text, double height, double width)
    {
        SizeF cSizef = g.MeasureString(text, myFont);
        double aspect_rat = cSizef.Width / cSizef.Height;
        double currentHeight = height * 0.77;
        // Example: text measured at 200x50 gives a ratio of 4; in a 100x200 box, 77*4=308 exceeds
        // 154, so the height becomes 200/4*0.77=38.5.
        if ( currentHeight * aspect_rat > width*0.77 )
        {
            currentHeight = width / aspect_rat * 0.77;
        }
        // A zero or negative area is clamped to 0.1 because Font needs a positive size.
        if (currentHeight <= 0) { currentHeight = 0.1; }
        Font f = new Font(myFont.FontFamily, (float)currentHeight, FontStyle.Regular, GraphicsUnit.Pixel);
        return f;
    }
    public static Font GetSize(Graphics g, Font myFont, string text, double height, double width, double maxHeight)
    {
        SizeF cSizef = g.MeasureString(text, myFont);
        double aspect_rat = cSizef.Width / cSizef.Height;
        double currentHeight = height * 0.77;
        if (currentHeight * aspect_rat > width * 0.77)
        {
            currentHeight = width / aspect_rat * 0.77;
        }
        // The cap comes after the width limit but before the positive clamp, so a non-positive
        // maxHeight still ends at 0.1.
        if (currentHeight> maxHeight) { currentHeight = maxHeight; }
        if (currentHeight <= 0) { currentHeight = 0.1; }
        Font f = new Font(myFont.FontFamily, (float)currentHeight, FontStyle.Regular, GraphicsUnit.Pixel);
        return f;
    }

    public static Font GetSize(Graphics g, Font myFont, string text, SizeF refSize, float maxSize)
    {
        SizeF cSizef = g.MeasureString(text, myFont);
        double currentFontHeight = myFont.Size;
        // SizeF is a struct passed by value, so this 2-unit margin does not change the caller's
        // size.
        refSize.Height = refSize.Height - 2f;
        refSize.Width = refSize.Width - 2f;
        Font f = new Font(myFont.FontFamily, (float)currentFontHeight);
        if (cSizef.Height > refSize.Height || cSizef.Width > refSize.Width)
        {   for (double x = currentFontHeight; x >= 0.05; x = x - 0.05)
            {
                // The previous trial font is disposed before being replaced, so only the returned
                // font stays alive.
                f.Dispose();
                f = new Font(myFont.FontFamily, (float)x);
                cSizef = g.MeasureString(text, f);
                if (!(cSizef.Height > refSize.Height) && !(cSizef.Width > refSize.Width))
                {
                    break;
                }
            }
        }
        else
        {   for (double x = currentFontHeight; x <= 72; x = x + 0.05)
            {
                f.Dispose();
                f = new Font(myFont.FontFamily, (float)x);
                cSizef = g.MeasureString(text, f);
                // Growing stops once either dimension reaches the box, or when the size passes 72.
                if (!(cSizef.Height < refSize.Height) || !(cSizef.Width < refSize.Width))
                {
                    break;
                }
            }
        }
        if (f.Size> maxSize)
        {
            f.Dispose();
            f = new Font(myFont.FontFamily, maxSize);
            return f;
        }
        else
        {
            return f;
        }
    }
}
