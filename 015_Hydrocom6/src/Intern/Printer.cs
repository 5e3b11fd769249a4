/*
 * Computes page layout for printouts and PDF output: fixed 50-unit margins, an optional logo band
 * above or below the content, an aspect-preserving image rectangle inside the margins, and the
 * logo drawing itself, plus saving and restoring the print preview window's size and position.
 * GetPrintMargins shrinks the content area by the logo height plus a 10-unit gap when
 * General.Mainoptions.PrinterLogo is on, and GetLogoRectangle places the logo in that freed band,
 * so both rely on the same option values. GetImageSize builds on GetPrintMargins, and both
 * PrintLogo overloads build on GetLogoRectangle, one for GDI+ and one for PdfSharp.
 * SavePrintPreview writes the XML attributes in the order that LoadPrintPreview reads them by
 * index.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;

namespace Hydrocom6.Intern
{
    /// <summary>
    /// Handles the used standard pdfs
    /// </summary>
    internal static class Printer
    {
        /// <summary>
        /// Margin on each page side, in the same units as the page size passed in; GetPrintMargins
        /// and GetLogoRectangle both offset by these, so changing one value moves the content and
        /// the logo band together.
        /// </summary>
        private const int left = 50;
        private const int top = 50;
        private const int right = 50;
        private const int bottom = 50;

        /// <summary>
        /// Returns the size for the Image in relation to the report page itself.
        /// </summary>
        /// <param name="imageHeight">The height of the image on the page</param>
        /// <param name="imageWidth">The width of the image on the page.</param>
        /// <param name="printHeight">Height of the printer margin</param>
        /// <param name="printWidth">Width of the printer margin</param>
        /// <returns></returns>
        internal static Rectangle GetImageSize(double imageHeight, double imageWidth, double printHeight, double printWidth)
        {
            // The margin rectangle only supplies the available width and height for scaling; rec
            // below is a second copy of it that becomes the result.
            Rectangle printMargins = GetPrintMargins((int)printWidth, (int)printHeight);
            // The page ratio here is height over width of the raw print size; an image ratio above
            // it means the image is relatively taller than the page.
            double relation = (double)printHeight / (double)printWidth;

            Rectangle rec = GetPrintMargins((int)printWidth, (int)printHeight);

            double fullrelation = imageHeight / imageWidth;
            // An image ratio at or below the page ratio means the image is relatively wider, so it
            // takes the full margin width and its height is scaled: margin width 750 and an image
            // 1000 wide and 500 high give height 375. Otherwise the full margin height is kept and
            // the width is scaled the same way.
            if (fullrelation <= relation)
            {
                //Compute width
                double width = (printMargins.Width / imageWidth) * imageHeight;
                rec.Height = Convert.ToInt32(width);
            }
            else
            {
                //compute height
                rec.Width = (int)((printMargins.Height / imageHeight) * imageWidth);
            }
            // X and Y stay at the margin origin, so the image is anchored at the top-left of the
            // printable area.
            return rec;
        }

        /// <summary>
        /// Returns the size for the Image in relation to the report page itself.
        /// </summary>
        /// <param name="originalHeight">The height of the image on the page</param>
        /// <param name="originalWidth">The width of the image on the page.</param>
        /// <param name="e">The print page arguments</param>
        /// <returns></returns>
        internal static Rectangle GetImageSize(double originalHeight, double originalWidth, PrintPageEventArgs e)
        {
            Rectangle printMargins = GetPrintMargins(e);
            // Same approach as the first overload, but the page ratio is taken from the margin
            // rectangle of the page being printed.
            double relation = (double)printMargins.Height / (double)printMargins.Width;

            Rectangle rec = GetPrintMargins(e);

            // Example for the height branch: margins 750 by 930 give a ratio of 1.24; an image 400
            // wide and 800 high has ratio 2, so the height stays 930 and the width becomes 930 /
            // 800 * 400 = 465.
            double fullrelation = originalHeight / originalWidth;
            if (fullrelation <= relation)
            {
                //Compute width
                double width = (printMargins.Width / originalWidth) * originalHeight;
                rec.Height = Convert.ToInt32(width);
            }
            else
            {
                //compute height
                rec.Width = (int)((printMargins.Height / originalHeight) * originalWidth);
            }
            return rec;
        }


        /// <summary>
        /// Size of marging to print
        /// printable area
        /// </summary>
        internal static Rectangle GetPrintMargins(PrintPageEventArgs e)
        {
            // Printable area without a logo: a page 850 by 1100 gives X 50, Y 50, width 750,
            // height 1000.
            Rectangle retval = new Rectangle(left, top, e.PageBounds.Width - right - left, e.PageBounds.Height - bottom - top);
            
            if (General.Mainoptions.PrinterLogo)
            {
                ContentAlignment align = General.Mainoptions.PrintLogoAlign;
                // With the logo on, the content loses the logo height plus a 10-unit gap; with
                // PrintLogoHeight 60 the height in the example becomes 930, leaving the band
                // below.
                retval = new Rectangle(left, top, e.PageBounds.Width - right - left, e.PageBounds.Height - bottom - top - General.Mainoptions.PrintLogoHeight - 10);
                // Only the top alignments move the content down instead, to Y 50 + 60 + 10 = 120
                // in the example, freeing the band above; every other alignment, including the
                // middle ones, keeps the band below.
                switch (align)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.TopRight:
                        retval = new Rectangle(left, top + General.Mainoptions.PrintLogoHeight + 10, e.PageBounds.Width - right - left, e.PageBounds.Height - bottom - top - General.Mainoptions.PrintLogoHeight - 10);
                        break;
                }
            }
            
            return retval;
        }

        /// <summary>
        /// Size of marging to print
        /// printable area
        /// </summary>
        internal static Rectangle GetPrintMargins(int originalWidth, int originalHeight)
        {
            // Same logic as the PrintPageEventArgs overload, but for an explicit page size, so
            // layouts computed outside a print event match the printed ones.
            Rectangle retval = new Rectangle(left, top, originalWidth - right - left, originalHeight - bottom - top);

            if (General.Mainoptions.PrinterLogo)
            {
                ContentAlignment align = General.Mainoptions.PrintLogoAlign;
                retval = new Rectangle(left, top, originalWidth - right - left, originalHeight - bottom - top - General.Mainoptions.PrintLogoHeight - 10);
                switch (align)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.TopRight:
                        retval = new Rectangle(left, top + General.Mainoptions.PrintLogoHeight + 10, originalWidth - right - left, originalHeight - bottom - top - General.Mainoptions.PrintLogoHeight - 10);
                        break;
                }
            }

            return retval;
        }

        internal static Rectangle GetLogoRectangle(Rectangle printMargins)
        {
            // printMargins is expected to come from GetPrintMargins: the default band starts at
            // margin height plus top plus 10, which in the 1100-high example is 930 + 50 + 10 =
            // 990 and, with logo height 60, ends at 1050, the bottom margin line.
            ContentAlignment align = General.Mainoptions.PrintLogoAlign;
            
            //Default: left, bottom
            Rectangle rect = new Rectangle(left, printMargins.Height + top + 10, printMargins.Width, General.Mainoptions.PrintLogoHeight);

            // Top alignments place the band at the top margin, ending 10 units above where
            // GetPrintMargins starts the content; without a logo image the band spans the full
            // margin width.
            switch (align)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopRight:
                    rect = new Rectangle(left, top, printMargins.Width, General.Mainoptions.PrintLogoHeight);
                    break;
            }

            // The image is loaded only to read its size and is disposed below; the lookup order
            // matches PrintLogo, user folder first, then the company folder, so the measured and
            // the drawn image are the same file. The company path is built by plain concatenation,
            // so DefCompanyFolder has to end in a separator.
            Image img = null;
            //First check, if there is a user logo
            if (File.Exists(Path.Combine(General.DefFolder, "PrintLogo.png")))
            {
                img = Image.FromFile(Path.Combine(General.DefFolder, "PrintLogo.png"));
            }
            else if (File.Exists(General.DefCompanyFolder + "PrintLogo.png"))
            {
                img = Image.FromFile(General.DefCompanyFolder + "PrintLogo.png");
            }
            if (img != null)
            {
                //Keep aspectratio
                double ratioImg = (double)img.Height / (double)General.Mainoptions.PrintLogoHeight;
                // The width is scaled so the image keeps its aspect at the configured height: a
                // 300 by 150 image with logo height 50 gives ratio 3 and width 100.
                int imgWidth = (int)(img.Width / ratioImg);

                // Middle alignments match no case and keep the default full-width band below.
                // Centered X is half the margin width minus half the image width, e.g. 750 / 2 -
                // 100 / 2 = 325.
                switch (General.Mainoptions.PrintLogoAlign)
                {
                    case ContentAlignment.TopLeft:
                        rect = new Rectangle(left, top, imgWidth, General.Mainoptions.PrintLogoHeight);
                        break;
                    case ContentAlignment.TopCenter:
                        rect = new Rectangle((printMargins.Width / 2) - imgWidth / 2, top, imgWidth, General.Mainoptions.PrintLogoHeight);
                        break;
                    case ContentAlignment.TopRight:
                        rect = new Rectangle(printMargins.Width - imgWidth, top, imgWidth, General.Mainoptions.PrintLogoHeight);
                        break;
                    case ContentAlignment.BottomLeft:
                        rect = new Rectangle(left, printMargins.Height + top + 10, imgWidth, General.Mainoptions.PrintLogoHeight);
                        break;
                    case ContentAlignment.BottomCenter:
                        rect = new Rectangle((printMargins.Width / 2) - imgWidth / 2, printMargins.Height + top + 10, imgWidth, General.Mainoptions.PrintLogoHeight);
                        break;
                    case ContentAlignment.BottomRight:
                        rect = new Rectangle(printMargins.Width - imgWidth, printMargins.Height + top + 10, imgWidth, General.Mainoptions.PrintLogoHeight);
                        break;
                }
                img.Dispose();
            }

            return rect;
        }
        
        /// <summary>
        /// Prints the logo on measurement printouts
        /// </summary>
        /// <param name="g"></param>
        /// <param name="printMargins"></param>
        internal static void PrintLogo(Graphics g, Rectangle printMargins)
        {
            // Does nothing when the logo option is off, matching GetPrintMargins, which then
            // reserves no band.
            if (!General.Mainoptions.PrinterLogo) return;

            // The image is stretched into this rectangle, which already has the aspect-correct
            // width from GetLogoRectangle.
            Rectangle rect = GetLogoRectangle(printMargins);
            
            //First check, if there is user logo
            if (File.Exists(Path.Combine(General.DefFolder, "PrintLogo.png")))
            {
                using (Image img = Image.FromFile(Path.Combine(General.DefFolder, "PrintLogo.png")))
                    g.DrawImage(img, rect);
            }
            else if (File.Exists(General.DefCompanyFolder + "PrintLogo.png"))
            {
                using (Image img = Image.FromFile(General.DefCompanyFolder + "PrintLogo.png"))
                    g.DrawImage(img, rect);
            }
            else
            {
                //Print title area
                StringFormat format = new StringFormat();
                // With no logo file the application title fills the band instead, vertically
                // centered; only the bottom alignments set the horizontal alignment, and the top
                // ones keep the StringFormat default of Near.
                format.LineAlignment = StringAlignment.Center;
                switch (General.Mainoptions.PrintLogoAlign)
                {
                    case ContentAlignment.BottomLeft:
                        format.Alignment = StringAlignment.Near;
                        break;
                    case ContentAlignment.BottomCenter:
                        format.Alignment = StringAlignment.Center;
                        break;
                    case ContentAlignment.BottomRight:
                        format.Alignment = StringAlignment.Far;
                        break;
                }
                g.DrawString(Utils.LoadTitleByAbout(), new Font("Arial", 8), Brushes.Black, rect, format);
            }
        }

        /// <summary>
        /// Prints the logo on measurement printouts
        /// </summary>
        /// <param name="gfx"></param>
        /// <param name="printMargins"></param>
        internal static void PrintLogo(XGraphics gfx, Rectangle printMargins)
        {
            // PdfSharp counterpart of the GDI+ overload, with the same rectangle, file lookup
            // order and title fallback, so PDF and printed output place the logo the same way.
            if (!General.Mainoptions.PrinterLogo) return;

            Rectangle rect = GetLogoRectangle(printMargins);

            //First check, if there is user logo
            if (File.Exists(Path.Combine(General.DefFolder, "PrintLogo.png")))
            {
                using (Image img = Image.FromFile(Path.Combine(General.DefFolder, "PrintLogo.png")))
                    gfx.DrawImage(img, rect);
            }
            else if (File.Exists(General.DefCompanyFolder + "PrintLogo.png"))
            {
                using (Image img = Image.FromFile(General.DefCompanyFolder + "PrintLogo.png"))
                    gfx.DrawImage(img, rect);
            }
            else
            {
                //Print title area
                XStringFormat format = new XStringFormat();
                format.LineAlignment = XLineAlignment.Center;
                switch (General.Mainoptions.PrintLogoAlign)
                {
                    case ContentAlignment.BottomLeft:
                        format.Alignment = XStringAlignment.Near;
                        break;
                    case ContentAlignment.BottomCenter:
                        format.Alignment = XStringAlignment.Center;
                        break;
                    case ContentAlignment.BottomRight:
                        format.Alignment = XStringAlignment.Far;
                        break;
                }
                gfx.DrawString(Utils.LoadTitleByAbout(), new XFont("Arial", 8), XBrushes.Black, rect, format);
            }
        }

        internal static PrintPreviewDialog LoadPrintPreview()
        {
            PrintPreviewDialog retVal = new PrintPreviewDialog();
            // Without a saved layout file the dialog opens at the screen origin with a size of 400
            // by 700.
            if (!File.Exists(General.DefLayoutFolder + "PrintPreview.xml"))
            {
                retVal.DesktopLocation = new Point(0, 0);
                retVal.DesktopBounds = new Rectangle(0, 0, 400, 700);
                return retVal;
            }

            XmlReader reader = null;
            try
            {
                reader = XmlReader.Create(General.DefLayoutFolder + "PrintPreview.xml");
                XmlDocument xmlReader = new XmlDocument();
                xmlReader.Load(General.DefLayoutFolder + "PrintPreview.xml");
                // The node read is taken as the PrintPreview root written by SavePrintPreview; its
                // first child is Bounds and its second is Position.
                XmlNode n = xmlReader.ReadNode(reader);
                reader.Close();

                XmlNode xn = n.ChildNodes[0];

                // Attributes are read by position, not by name, so they must stay in the order
                // SavePrintPreview writes them: X, Y, Height, Width. Only the size from Bounds is
                // applied, placed at the origin.
                int x = Convert.ToInt32(xn.Attributes[0].Value);
                int y = Convert.ToInt32(xn.Attributes[1].Value);
                int h = Convert.ToInt32(xn.Attributes[2].Value);
                int width = Convert.ToInt32(xn.Attributes[3].Value);
                retVal.DesktopBounds = new Rectangle(0, 0, width, h);

                xn = n.ChildNodes[1];

                x = Convert.ToInt32(xn.Attributes[0].Value);
                y = Convert.ToInt32(xn.Attributes[1].Value);
                // The location comes from the Position element and is set after the bounds, so it
                // replaces their zero origin.
                retVal.DesktopLocation = new Point(x, y);

                return retVal;
            }
            catch (Exception ex)
            {
                // A malformed or incomplete file shows the error and returns the dialog with
                // whatever was applied before the failure, so the caller gets a dialog on every
                // path.
                HTErrorHandler.Show(ex);
                if (reader != null) reader.Close();
                return retVal;
            }
        }

        internal static void SavePrintPreview(PrintPreviewDialog ppd)
        {
            // The layout file is replaced and written as UTF-16 text.
            XmlTextWriter xw = new XmlTextWriter(General.DefLayoutFolder + "PrintPreview.xml", Encoding.Unicode);
            try
            {
                xw.WriteStartElement("PrintPreview");
                // Version is written for reference; LoadPrintPreview does not read it.
                xw.WriteAttributeString("Version", General.Versionnumber.ToString());

                xw.WriteStartElement("Bounds");
                // The attribute order written here defines the indexes LoadPrintPreview reads.
                xw.WriteAttributeString("X", ppd.DesktopBounds.X.ToString());
                xw.WriteAttributeString("Y", ppd.DesktopBounds.Y.ToString());
                xw.WriteAttributeString("Height", ppd.DesktopBounds.Height.ToString());
                xw.WriteAttributeString("Width", ppd.DesktopBounds.Width.ToString());
                xw.WriteEndElement();

                xw.WriteStartElement("Position");
                xw.WriteAttributeString("X", ppd.DesktopLocation.X.ToString());
                xw.WriteAttributeString("Y", ppd.DesktopLocation.Y.ToString());
                xw.WriteEndElement();

                xw.WriteEndElement();
                xw.Flush();
                xw.Close();
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
                xw.Close();
            }
        }
    }
}
