using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace HTClassification
{
    /// <summary>
    /// Rhombus,which means cube
    /// </summary>
    public class Rhombus
    {
        private PointF[] area = new PointF[5];
        private Color backColor = Color.LightYellow;
        private Color fadeColor = Color.DarkGray;
        private Color frameColor = Color.Black;
        private int frameWidth = 1;
        private int fadeAngle = -90;
        private bool isVisible = true;
        private bool frameVisible =false;
        private bool isVFading = false;
        private Fading hFading;
        private bool isHFading = false;

        public bool IsHorizontalFading
        {
            get { return isHFading; }
            set { isHFading = value; }
        }

        public Fading HFading
        {
            get { return hFading; }
            set { hFading = value; }
        }

        /// <summary>
        /// property , for frame width
        /// </summary>
        public int FrameWidth
        {
            get { return frameWidth; }
            set { frameWidth = value; }
        }

        /// <summary>
        /// if we need to draw it
        /// </summary>
        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        /// <summary>
        /// property ,fade angle
        /// </summary>
        public int FadeAngle
        {
            get { return fadeAngle; }
            set { fadeAngle = value; }
        }

        /// <summary>
        /// if we use vertical fading
        /// </summary>
        public bool IsVFading
        {
            get { return isVFading; }
            set { isVFading = value; }
        }


        /// <summary>
        /// property ,fade color
        /// </summary>
        public Color FadeColor
        {
            get { return fadeColor; }
            set { fadeColor = value; }
        }
        /// <summary>
        /// property ,frame color
        /// </summary>
        public Color FrameColor
        {
            get { return frameColor; }
            set { frameColor = value; }
        }

        /// <summary>
        /// roomble's area is defined by its corner points
        /// </summary>
        public PointF[] Area
        {
            get { return area; }
            set { area = value; }
        }

        /// <summary>
        /// property , back ground color
        /// </summary>
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        /// <summary>
        /// if the frame visible
        /// </summary>
        public bool FrameVisible
        {
            get { return frameVisible; }
            set { frameVisible = value; }
        }

        /// <summary>
        /// constructor with default parameter
        /// </summary>
        public Rhombus()
        {
        }

        /// <summary>
        /// constructor with back color
        /// </summary>
        public Rhombus(Color backColor)
        {
            this.backColor = backColor;
        }

        /// <summary>
        /// constructor, with several parameters
        /// </summary>
        public Rhombus(Color backColor, bool frameVisible)
        {
            this.backColor = backColor;
            this.frameVisible = frameVisible;
        }

        public Rhombus(Color backColor, Color fadeColor, bool frameVisible)
        {
            this.backColor = backColor;
            this.frameVisible = frameVisible;
            this.fadeColor = fadeColor;
        }


        /// <summary>
        /// constructor , with area and back color
        /// </summary>
        public Rhombus(PointF[] area, Color backColor)
        {
            this.area = area;
            this.backColor = backColor;
        }

        /// <summary>
        /// constructor , with area , back color and fading color
        /// </summary>
        public Rhombus(PointF[] area, Color backColor, Color fadeColor)
        {
            this.area = area;
            this.backColor = backColor;
            this.fadeColor = fadeColor;
            isVFading = true;
        }

        /// <summary>
        /// constructor , with area, back color ,fade color and angle
        /// </summary>
        public Rhombus(PointF[] area, Color backColor, Color fadeColor, int fadeAngle)
        {
            this.area = area;
            this.backColor = backColor;
            this.fadeColor = fadeColor;
            this.fadeAngle = fadeAngle;
            this.isVFading = true;
        }

        /// <summary>
        /// check if it is inside the rhombus
        /// </summary>
        public bool Contains(PointF p)
        {
            if (!isVisible) return false;
            // Quick reject against the bounds of corners 0 and 2, which assumes corner 0 is
            // lowest-left and corner 2 is highest-right. Only the first four points are read.
            if (p.X < Area[0].X) return false;
            if (p.Y > Area[0].Y) return false;
            if (p.X > Area[2].X) return false;
            if (p.Y < Area[2].Y) return false;

            // check if p is out of left
            if (p.X >= Area[0].X && p.X < Area[1].X && Area[1].X > Area[0].X)
            {
                // Y of the edge from corner 0 to corner 1 at p.X. With corners (0,10) and (4,2),
                // p.X=2 gives 10-8*2/4=6, so a point with Y below 6 lies outside.
                float tope = Area[0].Y - (Area[0].Y - Area[1].Y) * (p.X - Area[0].X) / (Area[1].X - Area[0].X);
                if (p.Y < tope) return false;
            }
            // check if p is out of right
            if (p.X <= Area[2].X && p.X >= Area[3].X && Area[3].X < Area[2].X)
            {
                // Same interpolation on the edge from corner 3 to corner 2. Points below it, with
                // a larger Y, fall outside.
                float doww = Area[3].Y - (Area[3].Y - Area[2].Y) * (p.X - Area[3].X) / (Area[2].X - Area[3].X);
                if (p.Y > doww) return false;
            }
            // check if p is out of top
            if (p.X >= Area[1].X && p.X <= Area[2].X && Area[2].X > Area[1].X)
            {
                // The edge from corner 1 to corner 2 forms the upper boundary, so a smaller Y is
                // rejected.
                float right = Area[1].Y - (Area[1].Y - Area[2].Y) * (p.X - Area[1].X) / (Area[2].X - Area[1].X);
                if (p.Y < right) return false;
            }
            // check if p is out of bottom
            if (p.X <= Area[3].X && p.X >= Area[0].X && Area[0].X < Area[3].X)
            {
                // The edge from corner 0 to corner 3 forms the lower boundary, so a larger Y is
                // rejected.
                float left = Area[0].Y - (Area[0].Y - Area[3].Y) * (p.X - Area[0].X) / (Area[3].X - Area[0].X);
                if (p.Y > left) return false;
            }
            return true;
        }

        /// <summary>
        /// the rendering
        /// </summary>
        public void Paint(Graphics g)
        {
            if (!isVisible) return;
            // Any drawing failure, such as a zero-size gradient box, skips the rest of this block,
            // including the outline.
            try
            {
                Pen p = new Pen(frameColor);
                p.Width = frameWidth;
                Brush brush = new SolidBrush(backColor);
                // The horizontal fill takes priority over the vertical gradient and the solid back
                // colour. HFading must be set whenever IsHorizontalFading is true.
                if (isHFading)
                {
                    g.FillPolygon(hFading.HBrush, area);
                }
                else
                {
                    if (isVFading)
                    {
                        // The gradient box is built from corners 0, 1 and 2: its top is the higher
                        // of corners 1 and 2, its left the lesser X of corners 0 and 1, and it
                        // spans from X of corner 0 to X of corner 2.
                        float Min_Y = Area[1].Y;
                        if (Area[2].Y < Area[1].Y)
                        {
                            Min_Y = Area[2].Y;
                        }
                        float Min_X = Area[1].X;
                        if (Area[1].X > Area[0].X)
                        {
                            Min_X = Area[0].X;
                        }
                        float Width = Area[2].X - Area[0].X;
                        // Height runs down to corner 0. With corner 0 at Y=10, corner 1 at 4 and
                        // corner 2 at 2, the height is 10-2=8.
                        float Height = Area[0].Y - Area[1].Y;
                        if (Area[2].Y < Area[1].Y)
                        {
                            Height = Area[0].Y - Area[2].Y;
                        }
                        RectangleF rect = new RectangleF(Min_X, Min_Y, Width, Height);
                        // The angle is in degrees. The default of -90 runs the gradient vertically
                        // from backColor to fadeColor.
                        brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, backColor, fadeColor, fadeAngle);
                    }
                    g.FillPolygon(brush, area);
                }
                // The outline is drawn after the fill so it stays on top.
                if (frameVisible) g.DrawPolygon(p, area);
            }
            catch { }
        }
    }
}
