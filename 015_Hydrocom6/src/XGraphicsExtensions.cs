using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;

namespace Hydrocom6
{
    /// <summary>
    /// The System.Drawing overloads of XGraphics that the served PDFsharp build (netstandard2.0)
    /// lacks: an image goes to an XImage as PNG through a stream; rectangles, sizes and pens are
    /// converted.
    /// </summary>
    internal static class XGraphicsExtensions
    {
        internal static XImage ToXImage(Image image)
        {
            MemoryStream ms = new MemoryStream();
            image.Save(ms, ImageFormat.Png);
            ms.Position = 0;
            return XImage.FromStream(ms);
        }

        private static XRect ToXRect(Rectangle r)
        {
            return new XRect(r.X, r.Y, r.Width, r.Height);
        }

        internal static void DrawImage(this XGraphics gfx, Image image, Rectangle rect)
        {
            gfx.DrawImage(ToXImage(image), ToXRect(rect));
        }

        internal static void DrawRoundedRectangle(this XGraphics gfx, XBrush brush, Rectangle rect, Size ellipseSize)
        {
            gfx.DrawRoundedRectangle(brush, ToXRect(rect), new XSize(ellipseSize.Width, ellipseSize.Height));
        }

        internal static void DrawRectangle(this XGraphics gfx, Pen pen, Rectangle rect)
        {
            gfx.DrawRectangle(new XPen(XColor.FromArgb(pen.Color.ToArgb()), pen.Width), ToXRect(rect));
        }

        internal static void DrawString(this XGraphics gfx, string s, XFont font, XBrush brush, Rectangle rect, XStringFormat format)
        {
            gfx.DrawString(s, font, brush, ToXRect(rect), format);
        }
    }
}
