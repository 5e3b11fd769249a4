/*
 * Draws a single straight marker line on a ZedGraph pane, either vertical at xValue or horizontal
 * at yValue, taking colour, width and step sizes from its owning ZGraphDifference through SpotDef.
 * Each placement rebuilds Location.Rect from the pane's current axis scales. Both Move overloads
 * raise OnLinemove after a change, while Remove only raises OnRemove. The full constructor adds
 * the line to the pane's GraphObjList itself; CLone builds a copy through the LineObj-copy
 * constructor, transfers the private fields and then adds the copy to the pane.
 */
using System;
using ZedGraph;
using System.Windows.Forms;

namespace Hydrocom6.Data
{
    internal class ZGraphDifferenceLine : LineObj
    {
        #region Private Felder
        private bool isVertical = true;
        private double xValue = 0;
        private double yValue = 0;
        /// <summary>
        /// Supplies SpotDef for colour, width and the step sizes used by Move(int); it must be
        /// non-null when the full constructor or Move(int) runs.
        /// </summary>
        private ZGraphDifference parent;
        private GraphPane gPane;
        private string name = "";
        #endregion

        #region Eigenschaften
        public bool IsVertical
        {
            get
            {
                return isVertical;
            }
            set
            {
                isVertical = value;
            }
        }

        public double YValue
        {
            get
            {
                return yValue;
            }
            set
            {
                yValue = value;
            }
        }

        public double XValue
        {
            get
            {
                return xValue;
            }
            set
            {
                xValue = value;
            }
        }

        public ZGraphDifference Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        #endregion

        #region Konstructoren
        /// <summary>
        /// Copies the line state from rhs, sets pane and parent and does not register with the pane; CLone copies the
        /// remaining state and adds the line itself.
        /// </summary>
        internal ZGraphDifferenceLine(LineObj rhs,GraphPane gPane,ZGraphDifference parent) : base(rhs)
        {
            this.gPane = gPane;
            Parent = parent;
        }

        internal ZGraphDifferenceLine(PointD pd, GraphPane gPane, bool isVertical, string name,ZGraphDifference parent)
        {
            this.xValue = pd.X;
            this.yValue = pd.Y;

            this.gPane = gPane;
            this.isVertical = isVertical;
            this.name = name;

            this.ZOrder = ZOrder.B_BehindLegend;

            if (this.isVertical)
            {
                Location.X = xValue;
                // Min minus Max is negative, so the rectangle starts at the top of the Y axis and
                // reaches down to its bottom; Max 10 and Min -2 give a rect from 10 with height
                // -12.
                double height = gPane.YAxis.Scale.Min - gPane.YAxis.Scale.Max;
                Location.Rect = new System.Drawing.RectangleF((float)Location.X, (float)gPane.YAxis.Scale.Max, 0, (float)height);
            } 
            else
            {
                Location.Y = yValue;
                // Width is the sum of the absolute X limits; with Min -5 and Max 10 it is 15, the
                // span from Min to Max.
                double width = System.Math.Abs(gPane.XAxis.Scale.Max) + System.Math.Abs(gPane.XAxis.Scale.Min);
                Location.Rect = new System.Drawing.RectangleF((float)gPane.XAxis.Scale.Min, (float)yValue, (float)width, 0);
            }

            this.parent = parent;

            Line.Color = parent.SpotDef.LineColor;
            Line.Width = parent.SpotDef.LineWidth;

            IsClippedToChartRect = true;

            // Registering here makes the line part of the pane's object list as soon as it is
            // constructed.
            gPane.GraphObjList.Add(this);
        }
        #endregion

        internal event EventHandler OnLinemove;
        internal event EventHandler OnRemove;

        /// <summary>
        /// Steps the line by a signed count. Vertical lines move by XIncrement × StepValue ×
        /// direction and are then snapped to the nearest multiple of XIncrement: XIncrement 0.01,
        /// StepValue 5, direction -1 and xValue 1.234 give 1.184, which rounds to 118 steps, so
        /// 1.18. Horizontal lines move by YIncrement × direction without snapping. No bounds check
        /// applies on this path, and OnLinemove is raised in both cases.
        /// </summary>
        internal void Move(int direction)
        {
            if (isVertical)
            {
                xValue += (parent.SpotDef.XIncrement * parent.SpotDef.StepValue) * direction;

                int roundvalue = (int)System.Math.Round((xValue / parent.SpotDef.XIncrement));
                xValue = roundvalue * parent.SpotDef.XIncrement;

                Location.X = xValue;
                double height = gPane.YAxis.Scale.Min - gPane.YAxis.Scale.Max;
                Location.Rect = new System.Drawing.RectangleF((float)Location.X, (float)gPane.YAxis.Scale.Max, 0, (float)height);
            }
            else
            {
                yValue += parent.SpotDef.YIncrement * direction;
                Location.Y = yValue;
                double width = System.Math.Abs(gPane.XAxis.Scale.Max) + System.Math.Abs(gPane.XAxis.Scale.Min);
                Location.Rect = new System.Drawing.RectangleF((float)gPane.XAxis.Scale.Min, (float)yValue, (float)width, 0);
            }
            
            if (OnLinemove != null)
                OnLinemove(this, new EventArgs());
        }

        /// <summary>
        /// Places the line at a pane coordinate, using X for vertical and Y for horizontal lines.
        /// Targets on or beyond the axis limits are ignored, and OnLinemove is then not raised, so
        /// the line keeps its last position.
        /// </summary>
        internal void Move(PointD toPointD)
        {
            if (isVertical)
            {
                if (toPointD.X <= gPane.XAxis.Scale.Min || toPointD.X >= gPane.XAxis.Scale.Max)
                    return;

                xValue = toPointD.X;
                Location.X = xValue;
                double height = gPane.YAxis.Scale.Min - gPane.YAxis.Scale.Max;
                Location.Rect = new System.Drawing.RectangleF((float)Location.X, (float)gPane.YAxis.Scale.Max, 0, (float)height);
            }
            else
            {
                if (toPointD.Y <= gPane.YAxis.Scale.Min || toPointD.Y >= gPane.YAxis.Scale.Max)
                    return;

                yValue = toPointD.Y;
                Location.Y = yValue;
                double width = System.Math.Abs(gPane.XAxis.Scale.Max) + System.Math.Abs(gPane.XAxis.Scale.Min);
                Location.Rect = new System.Drawing.RectangleF((float)gPane.XAxis.Scale.Min, (float)yValue, (float)width, 0);
            }

            if (OnLinemove != null)
                OnLinemove(this, new EventArgs());
        }

        public override string ToString()
        {
            return name;
        }
    
        /// <summary>
        /// Only notifies OnRemove subscribers; it does not touch GraphObjList itself.
        /// </summary>
        internal void Remove(GraphPane gPane)
        {
            if (OnRemove != null)
                OnRemove(this, new EventArgs());
        }
        
        /// <summary>
        /// Event subscriptions belong to the instance, so the copy starts with no OnLinemove or
        /// OnRemove handlers. The copy is added to the pane given here, which may differ from the
        /// source's pane.
        /// </summary>
        internal ZGraphDifferenceLine CLone(GraphPane gPane,ZGraphDifference parent)
        {
            LineObj lo = this.Clone();

            ZGraphDifferenceLine lx = new ZGraphDifferenceLine(lo, gPane,parent);

            lx.isVertical = this.isVertical;
            lx.xValue = this.xValue;
            lx.yValue = this.yValue;
            lx.name = this.name;
            
            // lx.gPane is the pane passed in, assigned by the constructor.
            lx.gPane.GraphObjList.Add(lx);

            return lx;
        }
    }
}
