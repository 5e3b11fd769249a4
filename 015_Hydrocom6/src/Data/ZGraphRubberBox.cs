using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZedGraph;

namespace Hydrocom6.Data
{
    /// <summary>
    /// Dashed box of a rubber-band zoom (Derived from ZedGraph BoxObj). It starts at the point of
    /// the mouse press and is stretched to the mouse; ZoomIn sets every axis to the box.
    /// </summary>
    public class ZGraphRubberBox : BoxObj
    {
        /// <summary>
        /// Creates the box at the start point (scale values of XAxis and the first YAxis) and adds
        /// it to the pane.
        /// </summary>
        public ZGraphRubberBox(GraphPane gPane, PointD startPoint)
        {
            this.Location.X = startPoint.X;
            this.Location.Y = startPoint.Y;
            this.Location.Width = 0;
            this.Location.Height = 0;
            this.Border.Color = Color.Black;
            this.Border.Style = DashStyle.Dash;
            this.Fill.IsVisible = false;
            this.ZOrder = ZOrder.A_InFront;
            this.IsClippedToChartRect = true;
            gPane.GraphObjList.Add(this);
        }

        /// <summary>
        /// Moves the corner opposite the start point to toPoint (scale values).
        /// </summary>
        internal void Stretch(PointD toPoint)
        {
            this.Location.Width = toPoint.X - this.Location.X;
            this.Location.Height = toPoint.Y - this.Location.Y;
        }

        /// <summary>
        /// Sets the X axis and all Y and Y2 axes to the range the box covers on screen. A box
        /// without width or height (a click without dragging) does not zoom. The scales before
        /// the zoom go onto the pane's zoom stack, as ZedGraph's own zoom does, for zoom undo
        /// and Original.
        /// </summary>
        internal void ZoomIn(ZedGraphControl zgc)
        {
            GraphPane gPane = zgc.GraphPane;
            RectangleF r = this.Location.TransformRect(gPane);
            float left = Math.Min(r.Left, r.Right), right = Math.Max(r.Left, r.Right);
            float top = Math.Min(r.Top, r.Bottom), bottom = Math.Max(r.Top, r.Bottom);
            if (right - left < 1 || bottom - top < 1)
                return;
            double xMin, xMax, x2;
            double[] yMin, yMax, y2Min, y2Max;
            gPane.ReverseTransform(new PointF(left, bottom), out xMin, out x2, out yMin, out y2Min);
            gPane.ReverseTransform(new PointF(right, top), out xMax, out x2, out yMax, out y2Max);
            gPane.ZoomStack.Push(gPane, ZoomState.StateType.Zoom);
            gPane.XAxis.Scale.Min = xMin;
            gPane.XAxis.Scale.Max = xMax;
            for (int i = 0; i < gPane.YAxisList.Count; i++)
            {
                gPane.YAxisList[i].Scale.Min = yMin[i];
                gPane.YAxisList[i].Scale.Max = yMax[i];
            }
            for (int i = 0; i < gPane.Y2AxisList.Count; i++)
            {
                gPane.Y2AxisList[i].Scale.Min = y2Min[i];
                gPane.Y2AxisList[i].Scale.Max = y2Max[i];
            }
            zgc.AxisChange();
        }

        /// <summary>
        /// Takes the box off the pane.
        /// </summary>
        internal void Remove(GraphPane gPane)
        {
            gPane.GraphObjList.Remove(this);
        }
    }
}
