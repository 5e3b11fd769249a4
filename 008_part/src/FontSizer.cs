/*
 * Picks a font size so that a string, measured with a Graphics, fits a target area, and builds a
 * new Font from the given font's family. The obsolete GetSize overloads work out a pixel size in
 * one step from the text's measured aspect ratio. The GetSizeEx overloads instead measure the text
 * again at each 0.05 step, shrinking the font until the text fits or growing it until the text
 * touches an edge.
 */
using System;
using System.Drawing;

public static class FontSizer {
    [Obsolete("Don't use this method because is imprecise")]
    static public Font GetSize(Graphics g, Font myFont, String text, double height, double width)
    {
        SizeF tSize=g.MeasureString(text, myFont);
        // The aspect is the text's width over its height at the given font, so only the text's
        // proportions affect the result, not its absolute size.
        double widAspect=tSize.Width / tSize.Height;
        double fontHeight = height * 0.77;
        // For example, height 100, width 200 and aspect 3 give 77; 77*3=231 exceeds 154, so the
        // size drops to (200/3)*0.77, about 51.3.
        if (fontHeight * widAspect > (width * 0.77)) fontHeight = (width / widAspect) * 0.77;
        // A zero or negative area is clamped to 0.1 because Font needs a positive size.
        if (fontHeight <= 0) fontHeight = 0.1;
        Font newFont = new Font(myFont.FontFamily, (float)fontHeight, FontStyle.Regular, GraphicsUnit.Pixel);
        return newFont;
    }
    [Obsolete("Don't use this method because is imprecise")]
    static public Font GetSize(Graphics g, Font myFont, String text, double height, double width, double maxHeight)
    {
        SizeF tSize = g.MeasureString(text, myFont);
        double widAspect = tSize.Width / tSize.Height;
        double fontHeight = height * 0.77;
        if (fontHeight * widAspect > (width * 0.77)) fontHeight = (width / widAspect) * 0.77;
        // The size is worked out as in the overload above, then capped at maxHeight before the
        // positive-size clamp.
        if (fontHeight > maxHeight) fontHeight = maxHeight;
        if (fontHeight <= 0) fontHeight = 0.1;
        Font newFont = new Font(myFont.FontFamily, (float)fontHeight, FontStyle.Regular, GraphicsUnit.Pixel);
        return newFont;
    }
    //riferimento Size
    static public Font GetSizeEx(Graphics g, Font myFont, String text, SizeF refSize)
    {
        SizeF tSize = g.MeasureString(text, myFont);
        double fontSize = myFont.Size;

        // refSize is a struct copy, so taking 2 from each dimension tightens only the local target
        // and leaves the caller's value unchanged.
        refSize.Height -= 2;
        refSize.Width -= 2;
        Font newFont = new Font(myFont.FontFamily, (float)fontSize);
        // If the starting font already overflows either dimension, the size steps down until both
        // fit; otherwise it steps up until either dimension is reached, stopping at 72. If no step
        // breaks, the font from the last step is returned.
        if (tSize.Height > refSize.Height || tSize.Width > refSize.Width)
            for (double i = fontSize; i >= 0.05; i -= 0.05)
            {
                // Each replaced Font is disposed before the next is created, so only the returned
                // font is left undisposed, and the caller must dispose it.
                newFont.Dispose();
                newFont = new Font(myFont.FontFamily, (float)i);
                tSize = g.MeasureString(text, newFont);
                if ((tSize.Height <= refSize.Height) && (tSize.Width <= refSize.Width))
                    break;
            }
        else
            for (double i = fontSize; i <= 72; i += 0.05)
            {
                newFont.Dispose();
                newFont = new Font(myFont.FontFamily, (float)i);
                tSize = g.MeasureString(text, newFont);
                if ((tSize.Height >= refSize.Height) || (tSize.Width >= refSize.Width))
                    break;
            }
        

        return newFont;
    }
    //riferimento rectangle
    static public Font GetSizeEx(Graphics g, Font myFont, String text, Rectangle rec)
    {
        SizeF tSize = g.MeasureString(text, myFont);
        double fontSize = myFont.Size;
        
        // Works like the SizeF overload but with integer Rectangle bounds; rec is a copy, so the
        // caller's rectangle is unchanged.
        rec.Height -= 2;
        rec.Width -= 2;
        Font newFont = new Font(myFont.FontFamily, (float)fontSize);
        if (tSize.Height > rec.Height || tSize.Width > rec.Width)
            for (double i = fontSize; i >= 0.05; i-=0.05)
            {
                newFont.Dispose();
                newFont = new Font(myFont.FontFamily, (float)i);
                tSize = g.MeasureString(text, newFont);
                if ((tSize.Height <= rec.Height) && (tSize.Width <= rec.Width))
                    break;
            }
        else
            for (double i = fontSize; i <= 72; i+=0.05)
            {
                newFont.Dispose();
                newFont = new Font(myFont.FontFamily, (float)i);
                tSize = g.MeasureString(text, newFont);
                if ((tSize.Height >= rec.Height)||(tSize.Width >= rec.Width))
                    break;
            }
        
        return newFont;
    }
}
