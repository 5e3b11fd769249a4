using Hydrocom6.Intern;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Hydrocom6.Report
{
    /// <summary>
    /// Report item object
    /// </summary>
    class ReportItem
    {
        /// <summary>
        /// Creates a new report item.
        /// </summary>
        /// <param name="zoomfaktor">The current zoomfaktor</param>
        /// <param name="r">Location and size of the item</param>
        /// <param name="vt">The type of the viewer</param>
        internal ReportItem(double zoomfaktor, Rectangle r, ViewerType vt)
        {
            // x, y, width and height are page units and area is the same rectangle scaled by
            // zoomfaktor. Passing the item's own rectangle as the old one makes dx and dy zero, so
            // drawArea is the item grown by 2 units per side, scaled, then padded by selSize
            // pixels. Example: zoom 2 and rect (10,10,30,30) give (16,16,68,68), so drawArea is
            // (8,8,84,84).
            typeOfViewer = vt;
            this.zoomfaktor = zoomfaktor;
            x = r.X;
            y = r.Y;
            width = r.Width;
            height = r.Height;
            CalculateByZoom();
            CalculateDragRectangle(new Rectangle(x, y, width, height));
        }

        /// <summary>
        /// Checks if a rectangle contains a point.
        /// </summary>
        /// <param name="p">The point to check</param>
        /// <returns>True, if the rectangle contains the point</returns>
        public bool Contains(Point p)
        {
            //Standard settings
            isDragging = false;
            isSizing = false;
            
            //Check if a sizing handle is in between
            if (selRectangles.Count == 4)
            {
                //Investigate every single sizing rectangle
                for (int i = 0; i < selRectangles.Count; i++)
                {
                    if (selRectangles[i].Contains(p))
                    {
                        //Set the sizing cursor and the sizing flag
                        switch (i)
                        {
                            // The index order follows the Add order in Draw: 0 top-left, 1
                            // top-right, 2 bottom-left, 3 bottom-right. Move reads Cursor.Current
                            // to decide which corner to move, so the cursor set here and the
                            // handle order must stay in step.
                            case 0:
                                Cursor.Current = Cursors.PanNW;
                                break;
                            case 1:
                                Cursor.Current = Cursors.PanNE;
                                break;
                            case 2:
                                Cursor.Current = Cursors.PanSW;
                                break;
                            case 3:
                                Cursor.Current = Cursors.PanSE;
                                break;
                        }
                        isSizing = true;
                        return true;
                    }
                }
            }

            // Handles lie just outside area, so they are tested first. A hit on the body starts a
            // drag instead of a resize.
            bool contains = area.Contains(p);

            if (contains)
            {
                // clickPoint is in zoomed screen pixels; Move converts each delta back to page
                // units.
                clickPoint = p;
                Cursor.Current = Cursors.SizeAll;
                isDragging = true;

                //Save the rectangle it is currently to calculate the right refresh
                startArea = new Rectangle(area.X, area.Y, area.Width, area.Height);
                restX = 0;
                restY = 0;
            }
            // Return true if the point denoted by x and y is contained within the rectangle defined by this Rectangle structure; otherwise false.

            return contains;
        }

        /// <summary>
        /// Moves the item to another position.
        /// </summary>
        /// <param name="moveTo">The new position</param>
        /// <returns>True, if every thing was right moved</returns>
        public bool Move(Point moveTo)
        {
            // old holds page units; the refresh-area methods compare it with the new position.
            Rectangle old = new Rectangle(x, y, width, height);

            //Is the item dragging?
            if (isDragging)
            {
                // The screen delta is divided by zoom to get page units. Example: at zoom 2 a 7
                // pixel move is 3.5, which Math.Round takes to 4 (midpoints go to the even value).
                double xmove = (moveTo.X - clickPoint.X) / zoomfaktor + restX;
                double ymove = (moveTo.Y - clickPoint.Y) / zoomfaktor + restY;
                int xstep = (int)Math.Round(xmove, 0);
                int ystep = (int)Math.Round(ymove, 0);
                restX = xmove - xstep;
                restY = ymove - ystep;

                X = x + xstep;
                Y = y + ystep;

                // Each call applies the movement since the previous call plus the carried remainder.
                clickPoint = moveTo;
                // The X and Y setters write unscaled values into area, so CalculateByZoom must run
                // after them to rescale it.
                CalculateByZoom();
                CalculateDragRectangle(old);
                
                //Raise an event to start redrawing
                if (OnRedraw != null) OnRedraw(new ItemEventArgs(this, drawArea));
                return true;
            }
            else if (isSizing)
            {
                //With the current zoom back calculate the end point of the rectangle to enable resizing by mouse
                moveTo.X = (int)(moveTo.X / zoomfaktor);
                moveTo.Y = (int)(moveTo.Y / zoomfaktor);

                //Calculate the current right bottom end point
                Point p2 = new Point(x + width, y + height);
                int xn = x;
                int yn = y;
                int hn = height;
                int wn = width;
                // The dragged corner follows the mouse and the opposite corner stays fixed: p2 for
                // NW, (x,y) for SE, and one coordinate of each for NE and SW.
                if (Cursor.Current == Cursors.PanNW)
                {
                    xn = moveTo.X;
                    yn = moveTo.Y;
                    wn = p2.X - xn;
                    hn = p2.Y - yn;
                }
                if (Cursor.Current == Cursors.PanSW)
                {
                    xn = moveTo.X;
                    hn = moveTo.Y - yn;
                    wn = p2.X - xn;
                }
                if (Cursor.Current == Cursors.PanNE)
                {
                    yn = moveTo.Y;
                    wn = moveTo.X - xn;
                    hn = p2.Y - yn;
                }
                if (Cursor.Current == Cursors.PanSE)
                {
                    wn = moveTo.X - xn;
                    hn = moveTo.Y - yn;
                }

                //Check if the width or height are below the minimum
                if (wn < minWidth) wn = minWidth;
                if (hn < minHeight) hn = minHeight;
                X = xn;
                Y = yn;
                Width = wn;
                Height = hn;

                //Calcute the new rectangles
                CalculateByZoom();
                CalculateSizeRectangle(old);

                //Raise an event to start redrawing
                if (OnRedraw != null) OnRedraw(new ItemEventArgs(this, drawArea));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Draws the selection highlight.
        /// </summary>
        /// <param name="g">Graphic objet</param>
        public void Draw(Graphics g)
        {
            try
            {
                // The list is rebuilt on every paint, so an unselected item has no handles and
                // cannot be resized.
                selRectangles.Clear();
                if (isSelected)
                {
                    //Draw the current frame
                    g.DrawRectangle(new Pen(SystemColors.Highlight), area);

                    //Draw the selection squares
                    selRectangles.Add(new Rectangle(area.X - selSize, area.Y - selSize, selSize, selSize));
                    // The squares are selSize pixels in zoomed coordinates, placed just beyond
                    // each corner of area.
                    selRectangles.Add(new Rectangle(area.X + area.Width, area.Y - selSize, selSize, selSize));
                    selRectangles.Add(new Rectangle(area.X - selSize, area.Y + area.Height, selSize, selSize));
                    selRectangles.Add(new Rectangle(area.X + area.Width, area.Y + area.Height, selSize, selSize));

                    Brush b;
                    foreach (Rectangle r in selRectangles)
                    {
                        // An angle of 90 runs the gradient from top to bottom.
                        b = new LinearGradientBrush(r, SystemColors.InactiveCaptionText, SystemColors.Highlight, 90F);
                        g.FillRectangle(b, r);
                    }
                }
            }
            catch (Exception ex)
            {
                HTErrorHandler.Writeln(ex);
            }
        }

        /// <summary>
        /// Saves current report item to xml
        /// </summary>
        /// <param name="xw">XML writer</param>
        /// <param name="folder">Folder to save data</param>
        /// <param name="index">Position in list</param>
        /// <returns>True, if saving is done without exceptions.</returns>
        internal bool Save(XmlWriter xw, string folder, int index)
        {
            try
            {
                // Coordinates are written in page units, not zoomed. Color.Name gives the known
                // name, or the ARGB value in hex for other colors.
                xw.WriteStartElement("Location");
                xw.WriteAttributeString("X", x.ToString());
                xw.WriteAttributeString("Y", y.ToString());
                xw.WriteAttributeString("Width", width.ToString());
                xw.WriteAttributeString("Height", height.ToString());
                xw.WriteAttributeString("Backcolor", BackgroundColor.Name);
                xw.WriteEndElement();

                xw.WriteStartElement("Frame");
                xw.WriteAttributeString("Color", FrameColor.Name);
                xw.WriteAttributeString("Width", frameWidth.ToString());
                xw.WriteEndElement();

                // The Image element is written only when drawImage is set.
                if (drawImage != null)
                {
                    xw.WriteStartElement("Image");
                    xw.WriteAttributeString("Bin", Utils.GetStringFromImage(drawImage));
                    xw.WriteEndElement();
                }
            }
            catch (Exception ex)
            {
                // On failure the writer may already hold part of the Location or Frame element.
                HTErrorHandler.Show(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Calculate the graphic by current zoomfaktor
        /// </summary>
        internal void CalculateByZoom()
        {
            // Values are truncated. Example: x 15 at zoom 1.5 gives 22.
            area.X = (int)(x * zoomfaktor);
            area.Y = (int)(y * zoomfaktor);
            area.Width = (int)(width * zoomfaktor);
            area.Height = (int)(height * zoomfaktor);
        }

        /// <summary>
        /// Calculates the new drag area
        /// </summary>
        /// <param name="old">The old location</param>
        internal void CalculateDragRectangle(Rectangle old)
        {
            // The refresh area starts from the old bounds grown by 2 units per side and widened by
            // the distance moved. When the item moved left or up, it starts from the new position.
            // Example: old x 50 width 30 and new x 40 give dx 10, xx 38 and ww 44, covering both
            // 40..70 and 50..80.
            int dx = old.X - x;
            int dy = old.Y - y;
            int dw = old.Width - Width;
            int dh = old.Height - Height;

            int xx = old.X - 2;
            int yy = old.Y - 2;
            int ww = old.Width + 4;
            int hh = old.Height + 4;

            if (dx > 0) xx = x - 2;
            if (dy > 0) yy = Y - 2;

            ww += Math.Abs(dx);
            hh += Math.Abs(dy);

            xx = (int)(xx * zoomfaktor);
            yy = (int)(yy * zoomfaktor);
            ww = (int)(ww * zoomfaktor);
            hh = (int)(hh * zoomfaktor);

            // The selSize padding on each side keeps the handles inside the repainted area.
            drawArea = new Rectangle(xx - selSize, yy - selSize, ww + 2 * selSize, hh + 2 * selSize);
        }

        /// <summary>
        /// Calculates the new size drag area
        /// </summary>
        internal void CalculateSizeRectangle(Rectangle old)
        {
            int dx = old.X - x;
            int dy = old.Y - y;
            int dw = old.Width - Width;
            int dh = old.Height - Height;

            int xx = old.X - 2;
            int yy = old.Y - 2;
            int ww = old.Width + 4;
            int hh = old.Height + 4;

            // The refresh area covers both the old and the new bounds.
            Rectangle u = Rectangle.Union(old, new Rectangle(x, y, width, height));
            xx = u.X - 2;
            yy = u.Y - 2;
            ww = u.Width + 4;
            hh = u.Height + 4;

            xx = (int)(xx * zoomfaktor);
            yy = (int)(yy * zoomfaktor);
            ww = (int)(ww * zoomfaktor);
            hh = (int)(hh * zoomfaktor);

            drawArea = new Rectangle(xx - selSize, yy - selSize, ww + 2 * selSize, hh + 2 * selSize);
        }

        /// <summary>
        /// Calculates depending on aspect ratio the current size
        /// </summary>
        /// <param name="currentSize">The current size of the graphic</param>
        /// <param name="bySize">The size of the original graphic</param>
        /// <param name="byWidth">Calculate by width or height</param>
        /// <returns></returns>
        internal SizeF CalculateByAspectratio(SizeF currentSize, SizeF bySize, bool byWidth)
        {
            float w = currentSize.Width;
            float h = currentSize.Height;
            SizeF ret = new SizeF(w, h);
            try
            {
                // ratio is height over width of bySize. Example: bySize 200x100 gives ratio 0.5,
                // so a width of 80 gives a height of 40. Any exception returns currentSize
                // unchanged.
                float ratio = bySize.Height / bySize.Width;

                if (byWidth)
                    h = w * ratio;
                else
                    w = h * (1 / ratio);
                ret = new SizeF(w, h);
            }
            catch
            { }
            return ret;
        }

        /// <summary>
        /// Any string not listed, including null, yields None.
        /// </summary>
        internal static ViewerType GetViewertype(string val)
        {
            ViewerType retVal = ViewerType.None;
            switch (val)
            {
                case "Table":
                    retVal = ViewerType.Table;
                    break;
                case "Picture":
                    retVal = ViewerType.Picture;
                    break;
                case "Chart":
                    retVal = ViewerType.Chart;
                    break;
                case "Histo":
                    retVal = ViewerType.Histo;
                    break;
                case "Text":
                    retVal = ViewerType.Text;
                    break;
                case "Classification":
                    retVal = ViewerType.Classification;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// The values are set explicitly and None is 3, so default(ViewerType) is Picture, not
        /// None.
        /// </summary>
        internal enum ViewerType
        {
            Picture = 0,
            Chart = 1,
            Histo = 2,
            None = 3,
            Table = 4,
            Text = 5,
            Classification = 6
        }

#region Event management for OnRedraw

        public delegate void ItemEventHandler(ItemEventArgs ie);

        /// <summary>
        /// The handler receives drawArea, the zoomed screen rectangle to repaint.
        /// </summary>
        public event ItemEventHandler OnRedraw;

#endregion

#region Properties

        /// <summary>
        /// The framewidth of the grafic
        /// </summary>
        private int frameWidth = 0;

        /// <summary>
        /// Stores the selection rectangles
        /// </summary>
        private List<Rectangle> selRectangles = new List<Rectangle>();

        /// <summary>
        /// The frame color of the grafic
        /// </summary>
        private Color frameColor = Color.Black;

        /// <summary>
        /// Marks the element as selected or not
        /// </summary>
        private bool isSelected = false; 

        /// <summary>
        /// Enables sizing or not
        /// </summary>
        private bool isSizing = false;

        /// <summary>
        /// The style line
        /// </summary>
        private Pen lineStyle = new Pen(new SolidBrush(Color.Black), 0); 

        /// <summary>
        /// Returns / sets if the item is dragging or not
        /// </summary>
        private bool isDragging = false; 

        /// <summary>
        /// Location point object
        /// </summary>
        private int x = 0; 

        /// <summary>
        /// Location point object
        /// </summary>
        private int y = 0; 

        /// <summary>
        /// Location point object width
        /// </summary>
        private int width = 30; 

        /// <summary>
        /// Location point object height
        /// </summary>
        private int height = 30; 

        /// <summary>
        /// The zoomfaktor to draw the graphic
        /// </summary>
        private double zoomfaktor = 1; 

        /// <summary>
        /// Compute aspectratio or not
        /// </summary>
        private bool holdAspectratio = true; 

        /// <summary>
        /// The background color of the grafic
        /// </summary>
        private Color backgroundColor = Color.White; 

        /// <summary>
        /// Graphic for drawing
        /// </summary>
        private Bitmap drawImage = null; 

        /// <summary>
        /// Graphic for drawing
        /// </summary>
        private Bitmap image = null; 

        /// <summary>
        /// The current viewer
        /// </summary>
        private ViewerType typeOfViewer = ViewerType.None; 

        /// <summary>
        /// Gets / Sets the image of the current item
        /// </summary>
        public Bitmap Image
        {
            get { return image; }
            set { image = value; }
        }

        /// <summary>
        /// Gets / Sets the viewer object
        /// </summary>
        public ViewerType TypeOfViewer
        {
            get { return typeOfViewer; }
            set { typeOfViewer = value; }
        }

        /// <summary>
        /// gets / Sets the drawing image
        /// </summary>
        public Bitmap DrawImage
        {
            get { return drawImage; }
            set
            {
                drawImage = value;
                // This sets 720 dpi on the assigned bitmap itself. Assigning null throws here,
                // because the call goes through the property on the new value.
                DrawImage.SetResolution(720, 720);
            }
        }

        /// <summary>
        /// Gets the background color of the grafic item
        /// </summary>
        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }

        /// <summary>
        /// Sets / gets if the aspectratio of the item is hold
        /// </summary>
        public bool HoldAspectratio
        {
            get { return holdAspectratio; }
            set { holdAspectratio = value; }
        }

        /// <summary>
        /// Gets the frame color of the grafic item
        /// </summary>
        public Color FrameColor
        {
            get { return frameColor; }
            set 
            { 
                frameColor = value;
                // lineStyle follows FrameColor and FrameWidth. Assigning LineStyle directly does
                // not update these fields.
                lineStyle.Color = frameColor;
            }
        }

        /// <summary>
        /// Gets the framewidth of the grafic item
        /// </summary>
        public int FrameWidth
        {
            get { return frameWidth; }
            set 
            { 
                frameWidth = value;
                lineStyle.Width = frameWidth;
            }
        }

        /// <summary>
        /// The zoomfaktor of the grafic
        /// </summary>
        public double Zoomfaktor
        {
            get { return zoomfaktor; }
            // Changing the zoom does not rescale area; CalculateByZoom has to be called
            // afterwards.
            set { zoomfaktor = value; }
        }

        /// <summary>
        /// Location rectangle object
        /// </summary>
        public Rectangle Area
        {
            get { return area; }
            set { area = value; }
        }

        /// <summary>
        /// Location rectangle object
        /// </summary>
        private Rectangle area; //Bereich des Objektes

        /// <summary>
        /// Returns the drag area rectangle
        /// </summary>
        public Rectangle DrawArea
        {
            get { return drawArea; }
            set { drawArea = value; }
        }

        /// <summary>
        /// Location rectangle object
        /// </summary>
        private Rectangle drawArea; //Bereich des Objektes

        /// <summary>
        /// Marks the element as sizing or not
        /// </summary>
        public bool IsSizing
        {
            get { return isSizing; }
            set
            {
                // Any change of sizing state turns off aspect-ratio holding. Contains writes the
                // field directly and leaves it alone.
                if (value != isSizing)
                    holdAspectratio = false;
                isSizing = value; 
            }
        }

        /// <summary>
        /// Marks the element as selected or not
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set 
            { 
                // OnRedraw is raised even when the value is unchanged, using the last computed
                // drawArea.
                isSelected = value;
                //Raise an event to start redrawing
                if (OnRedraw != null) OnRedraw(new ItemEventArgs(this, drawArea));
            }
        }

        /// <summary>
        /// Returns / sets if the item is dragging or not
        /// </summary>
        public bool IsDragging
        {
            get { return isDragging; }
            set { isDragging = value; }
        }

        /// <summary>
        /// Gets / Sets the stylingline
        /// </summary>
        public Pen LineStyle
        {
            get { return lineStyle; }
            set { lineStyle = value; }
        }

        /// <summary>
        /// Location point object
        /// </summary>
        public int X
        {
            get { return x; }
            set
            {
                // The setter copies the unzoomed value into area, which matches the screen only at
                // zoom 1 until CalculateByZoom runs. Width and Height do not touch area.
                x = value;
                area.X = x;
            }
        }

        /// <summary>
        /// Location point object
        /// </summary>
        public int Y
        {
            get { return y; }
            set
            {
                y = value;
                area.Y = y;
            }
        }

        /// <summary>
        /// Location point object width
        /// </summary>
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// Location point object height
        /// </summary>
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// Stores the point where the item is clicked
        /// </summary>
        private Point clickPoint;

        /// <summary>
        /// Fractional drag movement in page units not yet applied
        /// </summary>
        private double restX = 0;
        private double restY = 0;

        /// <summary>
        /// Stores the start location
        /// </summary>
        private Rectangle startArea;

        /// <summary>
        /// selSize is in screen pixels; minHeight and minWidth are in page units.
        /// </summary>
        private const int selSize = 8;
        private const int minHeight = 5;
        private const int minWidth = 5;

#endregion
    }
}
