/*
 * Converts ZedGraph Location values between axis units, chart fractions and percentages of an axis
 * range, and saves or loads a Location as an XML element. Percent values run from 0 at an axis
 * minimum, or the chart bottom, to 100 at its maximum, or the top. ToProcent and the CoordType
 * overload of ToLocation undo each other when given the pane's first Y axis and its X axis. Save
 * writes six attributes in the order Load reads them back by index.
 */
using System;
using ZedGraph;
using System.Xml;
using System.Globalization;

namespace Hydrocom6.Data
{
    internal static class ZGraphLocation
    {
        internal static Location ToLocation(double x, double y, LineItem line, GraphPane gPane)
        {
            // Re-expresses y from the line's own Y axis in the pane's first Y axis, so a point on
            // another axis lands at the same relative height.
            Axis fromAxis = line.GetYAxis(gPane);
            Axis toAxis = gPane.YAxisList[0];
            return ToLocation(x, y, fromAxis, toAxis);
        }
        internal static Location ToLocation(double x, double y, Axis fromAxis, Axis toAxis)
        {
            Location l = new Location();
            l.CoordinateFrame = CoordType.AxisXYScale;
            // Maps y by its share of the source range. A source of 0 to 50 with y 25 gives pro 50,
            // and a target of 100 to 300 (todif 200) then gives l.Y = 100 + 100 = 200. X is kept
            // as given.
            double fromdif = Math.Abs(fromAxis.Scale.Max - fromAxis.Scale.Min);
            double todif = Math.Abs(toAxis.Scale.Max - toAxis.Scale.Min);
            double m = y - fromAxis.Scale.Min;
            double pro = (m * 100) / fromdif;
            l.Y = toAxis.Scale.Min + ((pro * todif) / 100);
            l.X = x;
            return l;
        }
        internal static CoordType GetCoordType(string t)
        {
            // Unknown names come back as ChartFraction, and so does any frame other than these
            // three, because Save writes CoordinateFrame.ToString().
            CoordType c = CoordType.ChartFraction;
            switch (t)
            {
                case "ChartFraction": c = CoordType.ChartFraction; break;
                case "PaneFraction": c = CoordType.PaneFraction; break;
                case "AxisXYScale": c = CoordType.AxisXYScale; break;
            }
            return c;
        }
        internal static PointD ToProcent(Location l, YAxis fromYAxis, XAxis fromXAxis)
        {
            PointD pd = new PointD();
            // Chart fractions count Y down from the top, so Y is inverted: l.Y 0.25 gives 75
            // percent. Every other frame is treated as axis scale values.
            if (l.CoordinateFrame == CoordType.ChartFraction)
            {
                pd.X = l.X * 100;
                pd.Y = 100 - l.Y * 100;
            }
            else
            {
                // Gives the percent of each axis range, measured from its minimum: X 5 on a 0 to
                // 10 axis gives 50.
                double ydif = Math.Abs(fromYAxis.Scale.Max - fromYAxis.Scale.Min);
                double xdif = Math.Abs(fromXAxis.Scale.Max - fromXAxis.Scale.Min);
                double m = l.Y - fromYAxis.Scale.Min;
                double x = l.X - fromXAxis.Scale.Min;
                pd.X = (x * 100) / xdif;
                pd.Y = (m * 100) / ydif;
            }
            return pd;
        }
        internal static PointD ToProcent(PointD pd, YAxis fromYAxis, XAxis fromXAxis)
        {
            PointD outPd = new PointD();
            // Uses the same axis-percent mapping as the Location overload, applied to a plain
            // point.
            double ydif = Math.Abs(fromYAxis.Scale.Max - fromYAxis.Scale.Min);
            double xdif = Math.Abs(fromXAxis.Scale.Max - fromXAxis.Scale.Min);
            double m = pd.Y - fromYAxis.Scale.Min;
            double x = pd.X - fromXAxis.Scale.Min;
            outPd.X = (x * 100) / xdif;
            outPd.Y = (m * 100) / ydif;
            return outPd;
        }
        internal static Location ToLocation(CoordType coo, double x, double y, GraphPane gPane)
        {
            Location l = new Location();
            l.AlignH = AlignH.Center;
            l.AlignV = AlignV.Center;
            l.CoordinateFrame = coo;
            // Reverses ToProcent. For axis scale, y 50 on a 10 to 30 Y axis gives 20. For the
            // other frames, percent becomes a fraction with Y flipped, so y 75 gives 0.25.
            if (coo == CoordType.AxisXYScale)
            {
                YAxis yAxis = gPane.YAxisList[0];
                double dif = Math.Abs(yAxis.Scale.Max - yAxis.Scale.Min);
                l.Y = yAxis.Scale.Min + (y * dif / 100);
                XAxis xAxis = gPane.XAxis;
                dif = Math.Abs(xAxis.Scale.Max - xAxis.Scale.Min);
                l.X = xAxis.Scale.Min + (x * dif / 100);
            }
            else
            {
                l.X = x / 100;
                l.Y = (100 - y) / 100;
            }
            return l;
        }
        internal static bool Save(System.Xml.XmlTextWriter xw, Location l)
        {
            xw.WriteStartElement("Location");
            // Numbers use the current culture, and the separator written last lets Load adjust
            // them when read under another culture. Load reads X, Y, Width, Height and
            // CoordinateFrame at indexes 0 to 4, so this order must stay.
            xw.WriteAttributeString("X", l.X.ToString());
            xw.WriteAttributeString("Y", l.Y.ToString());
            xw.WriteAttributeString("Width", l.Width.ToString());
            xw.WriteAttributeString("Height", l.Height.ToString());
            xw.WriteAttributeString("CoordinateFrame", l.CoordinateFrame.ToString());
            xw.WriteAttributeString("DecimalSeparator", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            xw.WriteFullEndElement();
            return true;
        }
        internal static Location Load(XmlNode xNode)
        {
            Location l = new Location();
            string actSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string newSep = actSep;
            // Without the sixth attribute the two separators match and Replace changes nothing.
            if (xNode.Attributes.Count > 5) actSep = xNode.Attributes[5].Value;
            l.X = Convert.ToDouble(xNode.Attributes[0].Value.Replace(actSep, newSep));
            l.Y = Convert.ToDouble(xNode.Attributes[1].Value.Replace(actSep, newSep));
            l.Width = Convert.ToDouble(xNode.Attributes[2].Value.Replace(actSep, newSep));
            l.Height = Convert.ToDouble(xNode.Attributes[3].Value.Replace(actSep, newSep));
            l.CoordinateFrame = ZGraphLocation.GetCoordType(xNode.Attributes[4].Value);
            return l;
        }
    }
}
