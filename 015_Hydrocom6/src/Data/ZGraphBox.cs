/*
 * Places a box on a ZedGraph pane, behind the axes, that is linked to a parent object and relays
 * drag motion to it. Callers set LastPoint to the pointer position first; each Move then measures
 * the step from it, advances LastPoint and shifts the parent ZGraphShape by that step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace Hydrocom6.Data
{
    public class ZGraphBox: BoxObj
    {
        private System.Drawing.PointF lastPoint;

        public System.Drawing.PointF LastPoint
        {
          get { return lastPoint; }
          set { lastPoint = value; }
        }

        public Object Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        Object parent = null;

        public ZGraphBox(Object parent)
        {
            this.parent = parent;
            // Zero size with a transparent border and fill gives an invisible box until it is
            // placed.
            Location.X = 0; Location.Y = 0; Location.Width = 0; Location.Height = 0;
            Border.Color = Color.Transparent;
            Fill.Color = Color.Transparent;
            ZOrder = ZOrder.D_BehindAxis;
        }
        public ZGraphBox(Object parent,double x, double y, double w, double h, Color border, Color fill): base(x,y,w,h,border,fill)
        {
            this.parent = parent;
            Location.X = x; Location.Y = y; Location.Width = w; Location.Height = h;
            Border.Color = border;
            Fill.Color = fill;
            ZOrder = ZOrder.D_BehindAxis;
        }

        public override string ToString()
        {
            return parent.ToString();
        }

        public void Move(PointD toPoint)
        {
            // The delta is last minus new: last (10,5) and toPoint (12,5) give (-2,0), so
            // LastPoint becomes (12,5) and the parent receives (-2,0).
            double deltaX = lastPoint.X - toPoint.X;
            double deltaY = lastPoint.Y - toPoint.Y;
            lastPoint.X -= (float)deltaX;
            lastPoint.Y -= (float)deltaY;
            ZGraphShape par = parent as ZGraphShape;
            par.Move((float)deltaX, (float)deltaY);
        }
    }
}
