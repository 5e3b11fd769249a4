/*
 * ZGraphArrowEnd is an ellipse marker for one end of a ZGraphArrow in a ZedGraph pane. It stays
 * transparent unless ShowEndMarker is on. Refresh centres it on the arrow's start (X1,Y1) or end
 * (X2,Y2), so it must run after every change to the parent's Location. Move(PointD) reshapes the
 * parent so that only this end moves. Move(int) steps through the records of the selected line's
 * Channel, points the arrow at the chosen record and rebuilds the label text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ZedGraph;
using Hydrocom6.Intern;

namespace Hydrocom6.Data
{
    /// <summary>
    /// Der Pfeil im Untersuchungsfenster. ZedGraph lässt nur EllipseObjects zu, deshalb von EllipseObject
    /// abgeleitet.
    /// </summary>
    class ZGraphArrowEnd : EllipseObj
    {
        /// <summary>
        /// The pane whose axis scales Refresh reads. Only the three-argument constructor and Clone
        /// set it; the EllipseObj constructor leaves it null.
        /// </summary>
        GraphPane gPane = null;
        /// <summary>
        /// True means this marker follows the arrow's end (X2,Y2); false means it follows the start
        /// (X1,Y1).
        /// </summary>
        bool isHead = false;
        ZGraphArrow parent = null;

        #region Attribut-Zugriffe
        public ZGraphArrow Parent
        {
            get { return parent; }
            set { parent = value; }
        }
        public bool IsHead
        {
            get { return isHead; }
            set { isHead = value; }
        }
        bool showEndMarker = false;
        public bool ShowEndMarker
        {
            get { return showEndMarker; }
            set
            {
                // Colours change and Refresh runs only on an actual change. When shown, the fill
                // is blue at alpha 50 of 255 under a solid blue border.
                if (showEndMarker != value)
                {
                    showEndMarker = value;
                    if (showEndMarker)
                    {
                        Fill.Color = Color.FromArgb(50, Color.Blue);
                        Border.Color = Color.Blue;
                    }
                    else
                    {
                        Fill.Color = Color.Transparent;
                        Border.Color = Color.Transparent;
                    }
                    Refresh();
                }
            }
        }
        #endregion

        /// <summary>
        /// Konstruktor für die Beladung
        /// </summary>
        public ZGraphArrowEnd(EllipseObj eo)
            : base(eo)
        { }
        /// <summary>
        /// Konstruktor zum Anlegen eines Pfeilendes
        /// </summary>
        /// <param name="isHead">Pfeilkopf</param>
        /// <param name="a">Pfeil</param>
        public ZGraphArrowEnd(bool isHead, ZGraphArrow a, GraphPane gPane)
        {
            this.isHead = isHead;
            this.gPane = gPane;
            parent = a;
            // The marker starts invisible. Refresh positions it from the parent's Location before
            // it joins GraphObjList, so the parent's Location must already be set.
            Fill.Color = System.Drawing.Color.Transparent;
            Border.Color = System.Drawing.Color.Transparent;
            Refresh();
            gPane.GraphObjList.Add(this);
        }
        /// <summary>
        /// Member Clone implementieren
        /// </summary>
        /// <returns>Clone des eigenen Objekts</returns>
        public ZGraphArrowEnd Clone(ZGraphArrow a)
        {
            // The base clone copies only the ellipse, so the fields are copied afterwards. The
            // parent is replaced by a, so the clone belongs to the copied arrow.
            EllipseObj eo = base.Clone();
            ZGraphArrowEnd clone = new ZGraphArrowEnd(eo);
            clone.isHead = isHead;
            clone.gPane = gPane;
            clone.parent = a;
            return clone;
        }

        public void Remove(GraphPane gPane)
        {
            // Removing an end removes the whole arrow through its parent.
            parent.Remove(gPane);
        }
        /// <summary>
        /// Bewegung des aktiven Pfeils um einen Schritt (nach links = -1, nach rechts = +1)
        /// </summary>
        /// <param name="direction">-1 oder 1</param>
        public void Move(int direction)
        {
            // Nothing happens unless the selected line's Tag is a Channel.
            if (parent.SelectedLine.Tag is Channel)
            {
                double xm, ym;
                float w, h;
                Channel ch = parent.SelectedLine.Tag as Channel;
                // The index is clamped to 0..NoRecords-1. For example, with 100 records, index 99
                // plus 1 gives 100, which is set back to 99.
                ch.ListIndex += direction;
                //Wenn der Index größer oder kleiner wird
                if (ch.ListIndex < 0)
                    ch.ListIndex = 0;
                if (ch.ListIndex >= ch.NoRecords)
                    ch.ListIndex = ch.NoRecords - 1;
                PointD pd = ch.Read();
                // The record is converted to the selected line's pane coordinates. A NaN result
                // means there is no usable position, so the marker only realigns with the
                // unchanged arrow.
                Location loc = ZGraphLocation.ToLocation(pd.X, pd.Y, parent.SelectedLine, gPane);
                if (Double.IsNaN(loc.X) || Double.IsNaN(loc.Y))
                    Refresh();
                else
                {
                    // These offsets centre the marker on loc, matching the offsets used in
                    // Refresh.
                    Location.X = loc.X - Location.Width / 2;
                    Location.Y = loc.Y + Location.Height / 2;
                    //Text
                    xm = Location.X + Location.Width / 2;
                    ym = Location.Y - Location.Height / 2;
                    w = (float)(xm - parent.Location.X);
                    h = (float)(ym - parent.Location.Y);
                    // This always moves the arrow's X2/Y2 end, whichever end this marker is.
                    parent.Location.Rect = new RectangleF((float)parent.Location.X,
                        (float)parent.Location.Y, w, h);
                    ZGraphText t = parent.SelectedText;
                    // The label is rebuilt from BaseText on each step, so value lines do not pile
                    // up. The decimals come from Mainoptions.
                    string s = "";
                    if (t.ShowXValue)
                        s = "\r\nt  : " + loc.X.ToString("f" + Hydrocom6.Intern.General.Mainoptions.Decimals);
                    if (t.ShowYValue)
                        s += "\r\n" + ch.Variable + " : " + loc.Y.ToString("f" + Hydrocom6.Intern.General.Mainoptions.Decimals) + " " + ch.Unit;
                    parent.SelectedText.Text = parent.SelectedText.BaseText + s;
                    // The record index the arrow now points at is stored on the arrow.
                    parent.MeasurePointIndex = ch.ListIndex;
                }
            }
        }

        /// <summary>
        /// Setzt dieses Pfeilende auf toPoint (Skalenwerte); das andere Ende des Pfeils bleibt stehen.
        /// </summary>
        public void Move(PointD toPoint)
        {
            if (isHead)
            {
                // For the head, the start stays fixed and the size stretches to toPoint. For
                // example, a start of (1,1) and a toPoint of (4,3) give width 3 and height 2.
                parent.Location.Width = toPoint.X - parent.Location.X;
                parent.Location.Height = toPoint.Y - parent.Location.Y;
            }
            else
            {
                // X2/Y2 are saved before X/Y change because they depend on X plus Width. This
                // keeps the far end fixed while the start moves.
                double x2 = parent.Location.X2;
                double y2 = parent.Location.Y2;
                parent.Location.X = toPoint.X;
                parent.Location.Y = toPoint.Y;
                parent.Location.Width = x2 - toPoint.X;
                parent.Location.Height = y2 - toPoint.Y;
            }
            Refresh();
        }
        /// <summary>
        /// Setzt das Pfeilende an den Anfang bzw. das Ende des Pfeils und passt die Größe an die Achsenskalierung an
        /// </summary>
        public void Refresh()
        {
            // Any exception is written to HTErrorHandler and swallowed, which leaves the marker
            // where it was.
            try
            {
                if (isHead)
                {
                    Location.X = parent.Location.X2;
                    Location.Y = parent.Location.Y2;
                    // The marker is a fortieth of each axis range. For example, an X scale of
                    // 0..100 gives w=2.5, and X is shifted left by 1.25 so the marker is centred
                    // on the end point.
                    float w = Math.Abs((float)gPane.XAxis.Scale.Max - (float)gPane.XAxis.Scale.Min);
                    w /= 40;
                    float h = Math.Abs((float)gPane.YAxis.Scale.Max - (float)gPane.YAxis.Scale.Min);
                    h /= 40;
                    Location.X = Location.X - w / 2;
                    Location.Y = Location.Y + h / 2;
                    Location.Rect = new RectangleF((float)Location.X, (float)Location.Y, w, h);
                }
                else
                {
                    Location.X = parent.Location.X1;
                    Location.Y = parent.Location.Y1;
                    float w = Math.Abs((float)gPane.XAxis.Scale.Max - (float)gPane.XAxis.Scale.Min);
                    w /= 40;
                    float h = Math.Abs((float)gPane.YAxis.Scale.Max - (float)gPane.YAxis.Scale.Min);
                    h /= 40;
                    Location.X = Location.X - w / 2;
                    Location.Y = Location.Y + h / 2;
                    Location.Rect = new RectangleF((float)Location.X, (float)Location.Y, w, h);
                }
            }
            catch (Exception ex)
            { HTErrorHandler.Writeln(ex); }

        }
        /// <summary>
        /// Stringrepresentation der Arrowends
        /// </summary>
        public override string ToString()
        {
            // The display name comes from resources: ArrowEnd for the head and ArrowStart for the
            // start.
            if (isHead)
                return Hydrocom6.Resources.RMain.ArrowEnd;
            else
                return Hydrocom6.Resources.RMain.ArrowStart;
        }
    }
    //Klasse ZGraphArrowEnd beendet
}
