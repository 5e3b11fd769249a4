using System.Drawing;
using System.Drawing.Printing;
using PdfSharp.Drawing;

namespace Hydrocom6.Report
  {
  /// <summary>
  /// A table element drawn into the area. While it is linked to a viewer table, each Draw
  /// renders the table again into Image; a table loaded from an .HPT has only that image.
  /// </summary>
  class ReportTable:ReportItem
    {
    private Hydrocom6.Intern.ViewerTable viewertable = null;

    public Hydrocom6.Intern.ViewerTable Viewertable
      {
      get
        {
        return viewertable;
        }
      set
        {
        // With HoldAspectratio, the height follows the shape of the table element.
        viewertable = value;
        if (viewertable != null && HoldAspectratio)
          {
          SizeF t = CalculateByAspectratio(new SizeF(Width, Height), viewertable.Size, true);
          Width = (int)t.Width;
          Height = (int)t.Height;
          }
        }
      }

    internal ReportTable (double zoomfaktor,Rectangle r):base(zoomfaktor,r,ReportItem.ViewerType.Table)
      {
      }

    #region zeichnen

    internal void DrawPdf(XGraphics gfx)
      {
      CalculateByZoom();
      if (viewertable != null) Render();
      if (Image != null) gfx.DrawImage(ReportPicture.ToXImage(Image), ReportPicture.ToXRect(Area));
      ReportPicture.DrawFramePdf(gfx, this);
      }

    internal void Draw(Graphics g,bool print)
      {
      CalculateByZoom();
      // While dragging or sizing on screen the table is not rendered again.
      if (viewertable != null && ((!IsDragging && !IsSizing) | print)) Render();
      if (Image != null)
        {
        g.DrawImage(Image, Area);
        if (DrawImage != Image) DrawImage = Image;
        }
      if (LineStyle.Width > 0) g.DrawRectangle(LineStyle, Area);
      if (!print) Draw(g);
      }

    /// <summary>
    /// Draws the viewer table into a new bitmap of the item's size (millimetres) at 1/100 inch a
    /// pixel, the scale of the printed page: at the table's font, the box shows the same rows on
    /// screen, in the PDF and on paper. Draw and DrawPdf scale the bitmap into the area.
    /// </summary>
    private void Render()
      {
      if (Area.Width <= 0 || Area.Height <= 0) return;
      Rectangle r2 = new Rectangle(0, 0, (int)(Width * 100 / 25.4), (int)(Height * 100 / 25.4));
      Bitmap bmp = new Bitmap(r2.Width, r2.Height);
      Graphics g2 = Graphics.FromImage(bmp);
      g2.Clear(BackgroundColor);
      viewertable.DrawTable(new PrintPageEventArgs(g2, r2, r2, new PageSettings()));
      g2.Dispose();
      Image = bmp;
      }
    #endregion
    }
  }
