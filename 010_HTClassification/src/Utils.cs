/*
 * Picks a font size that fits text into a box: GetFontSize measures the text with the given
 * Graphics and, starting from the font's own size, steps the size in 0.2-point increments, down if
 * the text overflows and up if it fits.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace HTClassification
{
    /// <summary>
    /// basic functions implemented
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Global variables
        /// </summary>
        public const float titleWidth = 0.125f;
        public const float xWidth = 0.125f;
        public const float yWidth = 0.14f;
        public const float zWidth = 0.14f;
        public const float aspectratio = 3f;       
        public static System.Drawing.Image overflowImage;

        /// <summary>
        /// get a font whose size fits the given area
        /// </summary>
        public static Font GetFontSize(Graphics g, Font myFont, string text, SizeF refSize)
        {
            SizeF measuredsize = g.MeasureString(text, myFont);
            float originalSize = myFont.Size;
            // refSize is a struct passed by value, so trimming 2 from each dimension leaves the
            // caller's size unchanged.
            refSize.Height = refSize.Height - 2;
            refSize.Width = refSize.Width - 2;
            Font newFont = new System.Drawing.Font(myFont.FontFamily, originalSize);
            // label cannot fit
            if (measuredsize.Height > refSize.Height || measuredsize.Width > refSize.Width)
            {
                // turn to smaller font
                for (float newFontSize = originalSize; newFontSize >= 0.05; newFontSize -= 0.2f)
                {
                    // Stops at the first size that fits both dimensions; if none fits before
                    // dropping below 0.05, the last size tried is kept.
                    newFont = new System.Drawing.Font(myFont.FontFamily, newFontSize);
                    measuredsize = g.MeasureString(text, newFont);
                    // fit
                    if (measuredsize.Height <= refSize.Height && measuredsize.Width <= refSize.Width)
                        break;
                }
            }
            else
            // turn to bigger font
            {
                for (float newFontSize = originalSize; newFontSize <= 72.0; newFontSize += 0.2f)
                {
                    // Stops at the first size whose height or width reaches the box, so that size
                    // is returned even though it touches the limit; otherwise the loop runs up to
                    // about 72.
                    newFont = new System.Drawing.Font(myFont.FontFamily, newFontSize);
                    measuredsize = g.MeasureString(text, newFont);
                    // fit
                    if (measuredsize.Height >= refSize.Height || measuredsize.Width >= refSize.Width)
                        break;
                }
            }
            return newFont;
        }
    }
}
