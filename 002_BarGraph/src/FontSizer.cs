/*
 * Returns a pixel-sized copy of a font's family, sized so the given text fits a box. It measures
 * the text to get its width-to-height ratio, then uses 77% of the box height, or 77% of the width
 * divided by that ratio when the text would be too wide. The second overload also caps the size at
 * a maximum height.
 */
using System;
using System.Drawing;
using AlarmHandler;
using AlarmHandler.ISA;

public static class FontSizer
{
    public static Font GetSize(Graphics g,
                                  Font myFont,
                                  String text,
                                  double height,
                                  double width)
    {

        SizeF textSize = g.MeasureString(text,
                                        myFont);
        // Example: text measuring 100x20 gives ratio 5; in a 40x100 box htest is 30.8, and 30.8*5
        // > 77, so it becomes 100/5*0.77 = 15.4.
        double ar = textSize.Width / textSize.Height;
        double htest = height * 0.77;
        if (htest * ar > (width * 0.77))
        {
            htest = ((width / ar) * 0.77);
        }
        // A zero or negative box size is raised to 0.1.
        if (htest <= 0.0)
        {
            htest = 0.1;
        }
        Font font = new Font(myFont.FontFamily, (float)htest, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);

        return font;
    }

    public static Font GetSize(Graphics g,
                                  Font myFont,
                                  String text,
                                  double height,
                                  double width,
                                  double maxHeight)
    {

        SizeF textSize = g.MeasureString(text,
                                        myFont);
        double ar = textSize.Width / textSize.Height;
        double htest = height * 0.77;
        if (htest * ar > (width * 0.77))
        {
            htest = ((width / ar) * 0.77);
        }
        if (htest <= 0.0)
        {
            htest = 0.1;
        }
        // The cap is applied after the 0.1 floor.
        if (htest > maxHeight)
        {
            htest = maxHeight;
        }
        Font font = new Font(myFont.FontFamily, (float)htest, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);

        return font;
    }

}
