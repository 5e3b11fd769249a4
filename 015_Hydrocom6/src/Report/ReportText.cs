/*
 * A text box on the report page, built on ReportItem, holding a string, font, colours and
 * alignment, and fillable from a ViewerText. Draw fits the font to the box, then paints the text
 * both onto the target Graphics and into a DrawImage bitmap of the item's size. DrawPDF only
 * places that bitmap into the PDF, so nothing reaches the PDF until Draw has run at least once.
 */
using System.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace Hydrocom6.Report
  {
  class ReportText:ReportItem
    {
    #region Eigenschaften
    private string text="";
    private Font textFont=new Font("Arial",12);
    private Hydrocom6.Intern.ViewerText viewertext = null;
    private Color foreColor = Color.Black;
    private float fontSize = 12;
    private bool calculateByFont = false;
    private StringAlignment alignement = StringAlignment.Near;

    public StringAlignment Alignement
      {
      get
        {
        return alignement;
        }
      set
        {
        alignement = value;
        }
      }
    
    public bool CalculateByFont
      {
      get
        {
        return calculateByFont;
        }
      set
        {
        calculateByFont = value;
        }
      }

    /// <summary>
    /// Assigning a viewer copies its text, font, background colour and alignment (Left→Near,
    /// Center→Center, Right→Far). With HoldAspectratio, CalculateByAspectratio derives the size
    /// from the current size and the viewer's size. Assigning null only stores it.
    /// </summary>
    public Hydrocom6.Intern.ViewerText Viewertext
      {
      get
        {
        return viewertext;
        }
      set
        {
        viewertext = value;
        if (viewertext != null)
          {
          text = viewertext.Text;
          textFont = viewertext.Font;
          BackgroundColor = viewertext.BackColor;
          switch (viewertext.TextAlign)
            {
            case System.Windows.Forms.HorizontalAlignment.Center: Alignement = StringAlignment.Center; break;
            case System.Windows.Forms.HorizontalAlignment.Left: Alignement = StringAlignment.Near; break;
            case System.Windows.Forms.HorizontalAlignment.Right: Alignement = StringAlignment.Far; break;
            }
          
          if (HoldAspectratio)
            {
            SizeF t = CalculateByAspectratio(new SizeF(Width, Height),viewertext.Size, true);
            Width = (int)t.Width;
            Height = (int)t.Height;
            }
          else
            {
            Width = Width;
            Height = Height;
            }
          }
        }
      }

    public Font TextFont
      {
      get
        {
        return textFont;
        }
      set
        {
        textFont = value;
        }
      }

    public string Text
      {
      get
        {
        return text;
        }
      set
        {
        text = value;
        }
      }

    public Color ForeColor
      {
      get
        {
        return foreColor;
        }
      set
        {
        foreColor = value;
        }
      }

    public float FontSize
      {
      get
        {
        return fontSize;
        }
      set
        {
        fontSize = value;
        }
      }
    #endregion

    internal ReportText (double zoomfaktor,Rectangle r):base(zoomfaktor,r,ReportItem.ViewerType.Text )
      {
      }

    #region zeichnen

    /// <summary>
    /// Draws nothing when DrawImage is still null; otherwise the image and, for a line width above
    /// zero, a frame.
    /// </summary>
    internal void DrawPDF(XGraphics gfx)
      {
      CalculateByZoom();
      if (DrawImage == null)
        {
        }
      else
        {
        gfx.DrawImage(DrawImage, Area);
        if(LineStyle.Width>0)gfx.DrawRectangle(LineStyle, Area);
        }
      }

    /// <summary>
    /// Rendering is skipped while the item is dragged or resized unless printing. The font is
    /// fitted separately for g and for the bitmap, each to the area minus 2 pixels, and FontSize
    /// records the size fitted for g.
    /// </summary>
    internal void Draw(Graphics g,bool print)
      {
      CalculateByZoom();
      if ((!IsDragging && !IsSizing) | print)
        {
        
        StringFormat f = new StringFormat();
        // Text stays on one line, is not clipped and counts trailing spaces when measured.
        f.FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
        f.Alignment = alignement;

        DrawImage = new Bitmap(Area.Width, Area.Height);
        Graphics g2 = Graphics.FromImage(DrawImage);     
        Rectangle r2 = new Rectangle(0, 0,  Area.Width,  Area.Height);
        Rectangle r1 = new Rectangle(Area.X, Area.Y, Area.Width, Area.Height);
        Brush b = new SolidBrush(ForeColor);
         g.FillRectangle(new SolidBrush (BackgroundColor),r1);
        g2.FillRectangle(new SolidBrush(BackgroundColor), r2);

        Font f1=textFont;
        f1 = Hydrocom6.Intern.FontSizer.GetSize(g, textFont, Text, new Size(Area.Width - 2, Area.Height - 2));
        FontSize = f1.Size;
        Font f2 = textFont;
        f2 = Hydrocom6.Intern.FontSizer.GetSize(g2, textFont, Text, new Size(Area.Width - 2, Area.Height - 2));
       g.DrawString(text, f1,b, r1,f);
        g2.DrawString(text, f2, b, r2,f);
        if (LineStyle.Width > 0)
          {
          g.DrawRectangle(LineStyle, Area);
          }
        fontSize = (float)f1.Size;
        }
       // Outside printing, the one-argument Draw overload then runs on the same Graphics.
       if(!print) Draw(g);
      }
    #endregion
    }
  }
