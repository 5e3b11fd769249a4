using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;

namespace Hydrocom6.Report
  {
  /// <summary>
  /// A picture: an image file, or the image of a line, histogram, picture or classification
  /// element. The image is stretched over the area; DrawImage holds it for saving in the .HPT.
  /// </summary>
  class ReportPicture:ReportItem
    {
    internal ReportPicture (double zoomfaktor,Rectangle r,ReportItem.ViewerType vt):base(zoomfaktor,r,vt)
      {
      }

    #region zeichnen

    internal void DrawPdf(XGraphics gfx)
      {
      CalculateByZoom();
      if (Image != null) gfx.DrawImage(ToXImage(Image), ToXRect(Area));
      DrawFramePdf(gfx, this);
      }

    internal void Draw(Graphics g,bool print)
      {
      CalculateByZoom();
      if (Image != null)
        {
        g.DrawImage(Image, Area);
        if (DrawImage != Image) DrawImage = Image;
        }
      if (LineStyle.Width > 0) g.DrawRectangle(LineStyle, Area);
      // On screen, the base Draw runs after the picture.
      if (!print) Draw(g);
      }
    #endregion

    #region PDF

    /// <summary>
    /// PDFsharp takes images through a stream (PNG).
    /// </summary>
    internal static XImage ToXImage(Image image)
      {
      MemoryStream ms = new MemoryStream();
      image.Save(ms, ImageFormat.Png);
      ms.Position = 0;
      return XImage.FromStream(ms);
      }

    internal static XRect ToXRect(Rectangle r)
      {
      return new XRect(r.X, r.Y, r.Width, r.Height);
      }

    internal static void DrawFramePdf(XGraphics gfx, ReportItem ri)
      {
      if (ri.FrameWidth > 0) gfx.DrawRectangle(new XPen(XColor.FromArgb(ri.FrameColor.ToArgb()), ri.FrameWidth), ToXRect(ri.Area));
      }
    #endregion
    }
  }
