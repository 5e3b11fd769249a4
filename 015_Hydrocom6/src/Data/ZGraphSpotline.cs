/*
 * Draws a vertical cursor line on a ZedGraph pane and keeps a text box beside it. The box lists
 * the X reading of each measurement at the line's position and the Y value of each visible curve
 * there. The constructor adds the line to the pane, picks a step size from the curves' scan rates
 * and builds the text by running three steps in order. SetSpotXValue resets the column widths and
 * builds the X rows, FindY adds the Y rows and widens the columns, and DrawTextbox pads every row
 * to those widths. Refresh, the XValue setter and both Move overloads rerun some or all of these
 * steps in that order. Save and Load store the state as one ZSpot element, and Load reads its
 * attributes and children back by position.
 */
using System;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using Hydrocom6.Intern;
using Hydrocom6.Resources;
using ZedGraph;
using Hydrocom6.Data;

namespace Hydrocom6.Data
{
    /// <summary>
    /// The object itself is the line. Its Location.Rect has zero width and spans the Y scale from
    /// Max down to Min.
    /// </summary>
    class ZGraphSpotline : LineObj
    {
        private bool isVertical = true;
        private double xValue = 0;
        private double yValue = 0;
        private int decimalplaces = 2;
        private string xTitle;
        private string decimalformat = "0.00";
        private GraphPane gPane;
        private Spot spot = null;
        /// <summary>
        /// Width of the widest label (index 0) and the widest value (index 1) in the current X and
        /// Y rows. SetSpotXValue resets it, FindY widens it and DrawTextbox pads every row to it.
        /// </summary>
        int[] colLength = new int[2];

        #region Konstruktors and stuff

        /// <summary>
        /// Sets only the name. gPane, spot and both text boxes stay unset, and Refresh, Move and
        /// DrawTextbox all dereference them.
        /// </summary>
        internal ZGraphSpotline(string name)
        {
            this.name = name;
        }

        internal ZGraphSpotline(PointD pd, GraphPane gp, bool isVertical, Spotdefinition definition)
        {
            int count = 1;
            try
            {

                #region Setting X and Y values

                // An X of 0 counts as no position and is replaced by half the axis maximum. For
                // example, with Max 10 the line starts at 5.
                if (pd.X == 0)
                    pd.X = gp.XAxis.Scale.Max / 2;
                xValue = pd.X;
                yValue = pd.Y;
                gPane = gp;
                IsVertical = isVertical;

                #endregion

                #region Spotdefinition

                // A null definition falls back to a plain Spot definition, so spotDef is never
                // null after this point.
                if (definition == null)
                    spotDef = new Spotdefinition(Spotdefinition.eType.Spot);
                else
                    spotDef = definition;

                #endregion

                #region Textbox

                zText = new ZGraphText(pd, gPane);
                zText.FontSpec = spotDef.Fontspec;
                zText.Spotline = this;
                zText.IsSpotline = true;

                // The number box shows only the spot index. It stays hidden until DrawTextbox
                // decides to show it.
                zNumberbox = new ZGraphText(pd, gPane);
                zNumberbox.Spotline = this;
                zNumberbox.IsSpotline = true;
                zNumberbox.IsVisible = false;
                zNumberbox.FontSpec = spotDef.Fontspec;

                // Decimal places, number format and time format are read only here, once per
                // spotline.
                MainOptions mainOptions = new MainOptions();

                decimalplaces = mainOptions.Decimals;
                decimalformat = mainOptions.GetDecimalformat();
                tFormat = mainOptions.TimeFormat;

                #endregion

                // The negative height makes the line run from the top of the Y scale down to the
                // bottom. For a scale of 0..100 the rect starts at Y 100 with height -100.
                if (this.isVertical)
                    Location.Rect = new RectangleF((float)xValue, (float)gp.YAxis.Scale.Max, 0, (float)(gp.YAxis.Scale.Min - gp.YAxis.Scale.Max));

                #region Line

                this.Line.Color = Color.Navy;
                this.IsClippedToChartRect = true;

                // The new spot is numbered one past the count returned, and that number goes into
                // both its name and SpotIndex.
                count = Spot.GetSpots(gPane);
                count++;
                name = RMain.Spot + " " + count.ToString();

                spot = new Spot(this.name);
                spot.SpotIndex = count;

                if (!spotDef.ShowVariableOnly)
                    xTitle = gPane.XAxis.Title.Text;
                else
                    xTitle = "t";

                gp.GraphObjList.Add(this);

                #endregion

                #region Check Graph for FX


                // A scan rate divided by 1000000 that is below XIncrement replaces it, so
                // Move(int) steps by the finest value among the lines. Any Fx channel switches the
                // X label to the axis title and drops time formatting.
                foreach (LineItem li in gPane.CurveList)
                {
                    if (li is ZGraphLine)
                    {
                        ZGraphLine g = (ZGraphLine)li;
                        if (g.Channel.Parent.Scanrate / 1000000 < spotDef.XIncrement)
                            spotDef.XIncrement = (float)(g.Channel.Parent.Scanrate / 1000000);
                        if (g.Channel.IsFx)
                        {
                            xTitle = gPane.XAxis.Title.Text;
                            tFormat = Utils.TimeFormattyp.NoFormat;
                            useXAxisTitle = true;
                        }
                    }
                }

                #endregion

                // The order matters: SetSpotXValue resets colLength before FindY widens it, and
                // DrawTextbox needs both lists filled.
                SetSpotXValue();
                FindY();
                DrawTextbox();
            }
            catch (Exception ex)
            {
                // Errors are only shown, so the object can stay half built, for example already
                // added to the pane but without text.
                HTErrorHandler.Show(ex);
            }
        }

        #endregion

        #region Properties

        public bool Visible
        {
            get { return visible; }

            set
            {
                // Applies the same flag to the line, the text box and the number box, so they
                // appear and disappear together.
                visible = value;
                zText.IsVisible = visible;
                base.IsVisible = visible;
                zNumberbox.IsVisible = visible;
            }
        }

        public Spotdefinition SpotDef
        {
            get { return spotDef; }

            set
            {
                spotDef = value;
                // The font is copied into a new FontSpec, so zText does not share the definition's
                // instance.
                this.zText.FontSpec = new FontSpec(spotDef.Fontspec);

                this.Line.Color = spotDef.LineColor;
                this.Line.Width = spotDef.LineWidth;

                this.zText.Location.AlignH = spotDef.HAlign;
                this.zText.Location.AlignV = spotDef.VAlign;

                this.Line.Width = this.spotDef.LineWidth;
                this.Line.Color = this.spotDef.LineColor;
            }
        }

        private bool visible = true;

        public ZGraphText ZText
        {
            get { return zText; }

            set { zText = value; }
        }

        string name = "";

        public string Name
        {
            get { return name; }

            set { name = value; }
        }

        public bool IsVertical { get { return isVertical; } set { isVertical = value; } }

        private Spotdefinition spotDef = new Spotdefinition(Spotdefinition.eType.Spot);

        private bool useXAxisTitle = false;

        /// <summary>
        /// Setting X moves the line and calls Refresh, which rebuilds the whole text.
        /// </summary>
        public double XValue { get { return xValue; } set { xValue = value; this.Location.X = xValue; Refresh(); } }

        /// <summary>
        /// Stored only. RefreshAllSpots passes it to Move, and drawing never reads it.
        /// </summary>
        public double YValue { get { return yValue; } set { yValue = value; } }

        private ZGraphText zText;
        private Utils.TimeFormattyp tFormat;
        private ZGraphText zNumberbox;
        public Spot Spot { get { return spot; } set { spot = value; } }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Walks the pane's objects and collects each spotline and the Parent of each difference
        /// spotline and difference line into a list, checking the list before every add. Returns
        /// the list's size.
        /// </summary>
        private int GetSpots(GraphPane gPane)
        {

            ArrayList sp = new ArrayList();
            bool found = false;
            foreach (GraphObj go in gPane.GraphObjList)
            {
                found = false;
                if (go is ZGraphSpotline)
                {
                    ZGraphSpotline gs = (ZGraphSpotline)go;
                    foreach (object ov in sp)
                    {
                        if (ov == gs)
                            found = true;
                        break;
                    }
                    if (!found)
                        sp.Add(gs);
                }
                if (go is ZGraphDifferenceSpotline)
                {
                    ZGraphDifferenceSpotline gds = (ZGraphDifferenceSpotline)go;
                    foreach (object ov in sp)
                    {
                        if (ov == gds.Parent)
                            found = true;
                        break;
                    }
                    if (!found)
                        sp.Add(gds.Parent);
                }
                if (go is ZGraphDifferenceLine)
                {
                    ZGraphDifferenceLine gdl = (ZGraphDifferenceLine)go;
                    foreach (object ov in sp)
                    {
                        if (ov == gdl.Parent)
                            found = true;
                        break;
                    }
                    if (!found)
                        sp.Add(gdl.Parent);
                }
            }
            return sp.Count;
        }

        /// <summary>
        /// Assigning SpotDef to itself reruns its setter, which reapplies the colour, width, font
        /// and alignment.
        /// </summary>
        internal void Refresh()
        {
            this.SpotDef = spotDef;
            // Rebuilt from the current Y scale, so after a zoom the line again spans the full
            // height.
            this.Location.Rect = new RectangleF((float)Location.X, (float)gPane.YAxis.Scale.Max, 0, (float)(gPane.YAxis.Scale.Min - gPane.YAxis.Scale.Max));
            SetSpotXValue();
            FindY();
            DrawTextbox();
        }

        /// <summary>
        /// Attribute order is part of the format, because Load reads attributes and children by
        /// index. DecimalSeparator must stay at index 7, and the font, definition and T1 children
        /// must stay in that order.
        /// </summary>
        internal bool Save(XmlTextWriter xw)
        {
            xw.WriteStartElement("ZSpot");
            xw.WriteAttributeString("x", this.xValue.ToString());
            xw.WriteAttributeString("y", this.xValue.ToString());
            xw.WriteAttributeString("Format", this.tFormat.ToString());
            xw.WriteAttributeString("Orientation", this.zText.Location.AlignH.ToString());
            xw.WriteAttributeString("Position", this.zText.Location.AlignV.ToString());
            xw.WriteAttributeString("Name", spot.Name);
            xw.WriteAttributeString("SpotIndex", this.spot.SpotIndex.ToString());
            // Writes the current culture's separator so Load can convert numbers written under
            // another culture.
            xw.WriteAttributeString("DecimalSeparator", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            ZGraphFont.SaveFontSpec(zText.FontSpec, xw);

            this.spotDef.Save(xw);

            // T1 holds the text box position, which can differ from the line's position when the
            // box is placed by hand.
            xw.WriteStartElement("T1");
            xw.WriteAttributeString("x", zText.Location.X.ToString());
            xw.WriteAttributeString("y", zText.Location.Y.ToString());
            xw.WriteEndElement();

            xw.WriteFullEndElement();

            return true;
        }

        internal bool Load(XmlNode xNode)
        {
            try
            {
                string o = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string n = o;
                if (xNode.Attributes.Count > 7)
                    o = xNode.Attributes[7].Value;

                this.xValue = Convert.ToDouble(xNode.Attributes[0].Value.Replace(o, n));

                // With only x and y present, just xValue is restored.
                if (xNode.Attributes.Count > 2)
                {
                    this.tFormat = Utils.GetTimeFormat(xNode.Attributes[2].Value);
                    string lineV = xNode.Attributes[3].Value;
                    switch (lineV)
                    {
                        case "Left":
                            this.zText.Location.AlignH = AlignH.Left;
                            break;
                        case "Center":
                            this.zText.Location.AlignH = AlignH.Center;
                            break;
                        case "Right":
                            this.zText.Location.AlignH = AlignH.Right;
                            break;
                        // An unknown horizontal alignment falls back to Left.
                        default:
                            zText.Location.AlignH = AlignH.Left;
                            break;
                    }

                    if (xNode.Attributes.Count > 4)
                    {
                        // An unknown vertical alignment keeps the current value.
                        string Vline = xNode.Attributes[4].Value;

                        switch (Vline)
                        {
                            case "Bottom":
                                this.zText.Location.AlignV = AlignV.Bottom;
                                break;
                            case "Top":
                                this.zText.Location.AlignV = AlignV.Top;
                                break;
                            case "Center":
                                this.zText.Location.AlignV = AlignV.Center;
                                break;
                        }
                    }
                    if (xNode.Attributes.Count > 5)
                        this.spot.Name = xNode.Attributes[5].Value;

                    if (xNode.Attributes.Count > 6)
                        this.spot.SpotIndex = Convert.ToInt32(xNode.Attributes[6].Value);

                    if (xNode.ChildNodes.Count >= 1)
                    {
                        XmlNode nFont = xNode.ChildNodes[0];
                        this.zText.FontSpec = ZGraphFont.LoadFontSpec(nFont);
                        // A border with positive width is shown.
                        if (this.zText.FontSpec.Border.Width > 0)
                            this.zText.FontSpec.Border.IsVisible = true;
                    }
                    if (xNode.ChildNodes.Count >= 2)
                    {
                        this.spotDef.Load(xNode.ChildNodes[1]);
                        // Reassigning the loaded definition runs the SpotDef setter, which applies
                        // it to the line and the text box before the stored text position is set.
                        this.SpotDef = this.spotDef;
                        XmlNode nOffset = xNode.ChildNodes[2];
                        this.zText.Location.X = Convert.ToDouble(nOffset.Attributes[0].Value.Replace(o, n));
                        this.zText.Location.Y = Convert.ToDouble(nOffset.Attributes[1].Value.Replace(o, n));
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure is shown and reported as false, and the fields set so far stay set.
                HTErrorHandler.Show(ex);
                return false;
            }
        }

        private void SetSpotXValue()
        {
            // Any exception ends this pass silently, and XValues keeps the rows added up to that
            // point.
            try
            {
                #region Text Box

                colLength = new int[2];

                #endregion

                #region Measurement

                List<Measurement> measList = new List<Measurement>();

                Measurement lastMeas = null;

                // A measurement is skipped only when it equals the previous line's measurement.
                // Lines of one measurement that sit next to each other yield a single entry.
                foreach (LineItem li in gPane.CurveList.OfType<LineItem>())
                {
                    if (li is ZGraphLine g)
                    {
                        if (g.Channel != null)
                        {
                            if (g.Channel.Parent != lastMeas)
                            {
                                measList.Add(g.Channel.Parent);
                                lastMeas = g.Channel.Parent;
                            }
                        }
                    }
                }

                #endregion

                #region spot X values

                spot.XValues.Clear();

                if (spotDef.ShowVariableOnly)
                    xTitle = "t";
                else
                    xTitle = gPane.XAxis.Title.Text;

                // An Fx channel, seen in the constructor, overrides the ShowVariableOnly label.
                if (useXAxisTitle)
                    xTitle = gPane.XAxis.Title.Text;

                foreach (Measurement m in measList)
                {
                    Spot.xValueTyp xvt = new Spot.xValueTyp();
                    xvt.Measurement = m;
                    xvt.Text[0] = xvt.Text[1] = "";

                    // Without time formatting, the value is a clock time when the axis scales as
                    // time, and otherwise a number in decimalformat.
                    if (this.tFormat == Utils.TimeFormattyp.NoFormat)
                    {
                        xvt.Text[0] = xTitle;
                        if (ZGraphXAxis.OnlyTime || ZGraphXAxis.ScaleAsDatetime)
                        {
                            xvt.Text[1] = Utils.GetTime(m.Date, xValue, Utils.TimeFormattyp.Time);
                        }
                        else
                            xvt.Text[1] = ZGraphXAxis.FormatSpot(xValue, decimalformat);
                    }
                    else
                    {
                        // For offsets, or for a single measurement, times are taken from the first
                        // measurement's date under the shared X title. Otherwise each measurement
                        // gets its own row, labelled with its name.
                        if (tFormat == Utils.TimeFormattyp.Offset || measList.Count == 1)
                        {
                            xvt.Text[0] = xTitle;
                            xvt.Text[1] = Utils.GetTime(measList[0].Date, xValue, tFormat);
                        }
                        else
                        {
                            xvt.Text[0] = m.Name;
                            xvt.Text[1] = Utils.GetTime(m.Date, xValue, tFormat) + "\n";
                        }
                    }
                    // Keeps colLength at the widest label and the widest value so far.
                    for (int s = 0; s <= 1; s++)
                        if (xvt.Text[s].Length > colLength[s])
                            colLength[s] = xvt.Text[s].Length;

                    spot.XValues.Add(xvt);
                }
                #endregion
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one row for each visible ZGraphLine, holding its label and its Y value at xValue.
        /// Relies on SetSpotXValue having reset colLength first.
        /// </summary>
        private void FindY()
        {
            #region spot Y values

            spot.YValues.Clear();

            foreach (LineItem li in gPane.CurveList.OfType<LineItem>())
            {
                if (li is ZGraphLine g && li.IsVisible)
                {
                    Spot.yValueTyp ytv = new Spot.yValueTyp();
                    ytv.Measurement = g.Channel.Parent;
                    ytv.colorname = li.Color.Name;

                    // ListIndex is saved before Find and written back afterwards, so the lookup
                    // leaves the channel's ListIndex as it was.
                    int searchedIndex = g.Channel.ListIndex;

                    PointPair ppf = g.Channel.Find(xValue);

                    g.Channel.ListIndex = searchedIndex;
                    if (spotDef.ShowVariableOnly)
                    {
                        if (g.Channel.IsCalculated)
                            ytv.Text[0] = g.Channel.Formula;
                        else
                            ytv.Text[0] = g.Channel.Variable;
                    }
                    else
                    {
                        // Label priority is a non-empty curve label first, then a description that
                        // is not blank or "-", then the variable name.
                        if (g.Channel.Description.Trim() != "" && g.Channel.Description.Trim() != "-")
                        {
                            if (li.Label != null && li.Label.Text != null && li.Label.Text != "")
                                ytv.Text[0] = li.Label.Text;
                            else
                                ytv.Text[0] = g.Channel.Description;
                        }
                        else
                        {
                            if (li.Label != null && li.Label.Text != null && li.Label.Text != "")
                                ytv.Text[0] = li.Label.Text;
                            else
                                ytv.Text[0] = g.Channel.Variable;
                        }
                    }
                    // Rounded and formatted with the option settings. For example, 3.14159 with 2
                    // places and "0.00" gives "3.14".
                    ytv.Text[1] = Math.Round(ppf.Y, decimalplaces).ToString(decimalformat);
                    spot.YValues.Add(ytv);
                    for (int s = 0; s <= 1; s++)
                        if (ytv.Text[s].Length > colLength[s])
                            colLength[s] = ytv.Text[s].Length;
                }
            }
            #endregion
        }

        /// <summary>
        /// The number box shows the spot index at the top of the line. In vertical mode the text
        /// box gets an optional name line, X rows and Y rows.
        /// </summary>
        private void DrawTextbox()
        {
            zNumberbox.IsVisible = spotDef.ShowNumberOnly;
            zText.IsVisible = !spotDef.ShowNumberOnly;
            zNumberbox.Text = spot.SpotIndex.ToString();
            zNumberbox.Location.X = this.xValue;
            zNumberbox.Location.Y = gPane.YAxis.Scale.Max;

            if (isVertical)
            {
                // Auto position puts the box at the line's X and at the top of the Y scale for Top
                // alignment, otherwise at the bottom. A manually placed box keeps its location,
                // and the number box is shown as well.
                if (spotDef.IsAutoPosition)
                {
                    this.zText.Location.X = this.xValue;
                    this.zText.Location.AlignH = spotDef.HAlign;
                    this.zText.Location.AlignV = spotDef.VAlign;
                    if (zText.Location.AlignV == AlignV.Top)
                        this.zText.Location.Y = gPane.YAxis.Scale.Max;
                    else
                        this.zText.Location.Y = gPane.YAxis.Scale.Min;
                }
                else
                    zNumberbox.IsVisible = true;

                if (spotDef.ShowSpotname)
                    this.zText.Text = this.spot.Name + "\r\n";
                else
                    this.zText.Text = "";

                if (spot.XValues.Count >= 1)
                {
                    string text = "";
                    // NoFormat and Offset print only the first X row. DateTime and Time print one
                    // row per measurement. Other formats print no X row.
                    switch (tFormat)
                    {
                        case Utils.TimeFormattyp.NoFormat:
                        case Utils.TimeFormattyp.Offset:

                            // Only the label passes through Utils.RemoveCrLf. A "\n" added to a
                            // time value stays in the value.
                            text = Utils.RemoveCrLf(spot.XValues[0].Text[0]);
                            zText.Text += text.PadRight(colLength[0], ' ') + " : " + spot.XValues[0].Text[1].PadLeft(colLength[1], ' ') + "\r\n";
                            break;

                        case Utils.TimeFormattyp.DateTime:
                        case Utils.TimeFormattyp.Time:
                            foreach (Spot.xValueTyp xv in spot.XValues)
                            {
                                text = Utils.RemoveCrLf(xv.Text[0]);
                                zText.Text += text.PadRight(colLength[0], ' ') + " : " + xv.Text[1].PadLeft(colLength[1], ' ') + "\r\n";
                            }
                            break;
                    }
                }

                string name = "";

                foreach (Spot.yValueTyp yv in spot.YValues)
                {
                    name = Utils.RemoveCrLf(yv.Text[0]);
                    // Each row is the label padded right, " : ", then the value padded left. For
                    // example, with colLength {8,6}, "Temp" and "3.14" give "Temp     :   3.14".
                    zText.Text += name.PadRight(colLength[0], ' ') + " : " + yv.Text[1].PadLeft(colLength[1], ' ') + "\r\n";
                }
            }
        }


        // Move X Value one Step to left(negative parameter) or right (positive parameter)
        internal void Move(int direction)
        {
            // A step that would leave the X axis range is ignored entirely.
            if ((this.xValue + spotDef.XIncrement * spotDef.StepValue * direction) > gPane.XAxis.Scale.Max)
                return;

            if ((this.xValue + spotDef.XIncrement * spotDef.StepValue * direction) < gPane.XAxis.Scale.Min)
                return;

            this.xValue += spotDef.XIncrement * spotDef.StepValue * direction;
            // Snaps the new position to a whole multiple of XIncrement. With increment 0.01,
            // StepValue 5 and direction -1, 1.234 becomes 1.184, which rounds to 118 steps, giving
            // 1.18.
            int s = (int)Math.Round(this.xValue / spotDef.XIncrement);
            this.xValue = s * spotDef.XIncrement;

            this.Location.X = this.xValue;
            SetSpotXValue();
            this.Location.Rect = new RectangleF((float)Location.X, (float)gPane.YAxis.Scale.Max, 0, (float)(gPane.YAxis.Scale.Min - gPane.YAxis.Scale.Max));
            FindY();
            DrawTextbox();
        }

        /// <summary>
        /// In vertical mode the line is moved to the point's X. In every other case only the Y rows
        /// and the text are rebuilt.
        /// </summary>
        internal void Move(PointD toPointD)
        {
            if (isVertical)
            {
                // Positions on or outside the axis limits are rejected, so nothing is rebuilt for
                // them.
                if (toPointD.X <= gPane.XAxis.Scale.Min || toPointD.X >= gPane.XAxis.Scale.Max)
                    return;

                this.xValue = toPointD.X;
                SetSpotXValue();
                this.Location.X = this.xValue;
                this.Location.Rect = new RectangleF((float)Location.X, (float)gPane.YAxis.Scale.Max, 0, (float)(gPane.YAxis.Scale.Min - gPane.YAxis.Scale.Max));
            }
            FindY();
            DrawTextbox();
        }

        /// <summary>
        /// Takes both text boxes and the line out of the pane's object list.
        /// </summary>
        internal void Remove()
        {
            gPane.GraphObjList.Remove(zText);
            gPane.GraphObjList.Remove(zNumberbox);
            gPane.GraphObjList.Remove(this);
        }

        public override string ToString()
        {
            return (name + " (X1)");
        }

        /// <summary>
        /// Moves each spotline on the pane to its own current position. This recomputes its text
        /// against the pane's current scales and data.
        /// </summary>
        public static void RefreshAllSpots(GraphPane gPane)
        {
            foreach (GraphObj go in gPane.GraphObjList)
            {
                if (go is ZGraphSpotline gs)
                {
                    PointD pd = new PointD(gs.XValue, gs.YValue);
                    gs.Move(pd);
                }
            }
        }

        #endregion
    }
}
