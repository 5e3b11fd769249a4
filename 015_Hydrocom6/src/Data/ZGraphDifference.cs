/*
 * Builds and keeps up to date a set of draggable difference lines on a ZedGraph pane: two
 * horizontal (H1, H2) and two vertical (V1, V2), with two text boxes and four number boxes that
 * report what the lines measure. The user constructor creates every part and wires each line's
 * OnLinemove to DrawText. DrawText rebuilds the horizontal text from every visible ZGraphLine
 * curve's values at H1 and H2, and the vertical text from V1 and V2's X values, one block per
 * measurement. Entries are kept in the shared Spot, and columns are sized through colLength, which
 * SetSpotYValueTyp widens. Save and Load write and read positions as XML in a fixed child order,
 * Clone rebuilds the whole set on another pane, and Remove takes all ten graph objects off the
 * pane.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using Hydrocom6.Intern;
using static Hydrocom6.Intern.General;
using Hydrocom6.Resources;
using ZedGraph;

namespace Hydrocom6.Data
{
    /// <summary>
    /// Class used to Draw horizontal or vertical spot lines on zed graph
    /// </summary>
    internal class ZGraphDifference
    {
        //Local vars
        ZGraphDifferenceLine h1, h2;
        /// <summary>
        /// With h1 and h2 on the line above, these are the four lines; the vertical pair gives the
        /// X distance in the vertical text, and in single-line mode only v2 is used while v1 is
        /// hidden.
        /// </summary>
        ZGraphDifferenceLine v1, v2;
        ZGraphSpotline s1;
        /// <summary>
        /// ztHorizontal lists per-curve values read at h1 and h2; ztVertical lists the X distance
        /// or the X positions of v1 and v2.
        /// </summary>
        ZGraphText ztHorizontal, ztVertical;
        /// <summary>
        /// Number boxes carry only diffIndex as text and are placed by DrawText at the end of their
        /// line on every redraw.
        /// </summary>
        ZGraphText ztNumberboxV1, ztNumberboxV2;
        ZGraphText ztNumberboxH1, ztNumberboxH2;
        Spot spot;
        GraphPane gPane;
        /// <summary>
        /// Decimals for Y values; the user constructor replaces the default 2 with
        /// Mainoptions.Decimals and Clone copies it, and decimalformat is the matching format
        /// string used by SetSpotYValueTyp.
        /// </summary>
        int decimalplaces = 2;
        string decimalformat = "0.00";
        /// <summary>
        /// Number of this difference on its pane; the user constructor sets it to
        /// Spot.GetSpots(gPane) + 1, and it becomes the text of all four number boxes and the
        /// suffix of the spot name.
        /// </summary>
        int diffIndex = 1;
        /// <summary>
        /// Widest label (index 0) and widest value text (index 1) among the current Y entries;
        /// DrawText resets both to 0 and SetSpotYValueTyp grows them so the horizontal text can be
        /// padded into aligned columns.
        /// </summary>
        int[] colLength = new int[2];
        /// <summary>
        /// Display settings read on every redraw: colors, font, alignment, display modes and
        /// XIncrement; Load fills it and Clone replaces it with a copy.
        /// </summary>
        Spotdefinition spotDef = new Spotdefinition(Spotdefinition.eType.Difference);
        private bool visible = true;

        #region Public Properties
        public ZGraphText ZtNumberboxV1
        {
            get { return ztNumberboxV1; }
            set { ztNumberboxV1 = value; }
        }

        public ZGraphText ZtNumberboxV2
        {
            get { return ztNumberboxV2; }
            set { ztNumberboxV2 = value; }
        }

        public ZGraphText ZtNumberboxH1
        {
            get { return ztNumberboxH1; }
            set { ztNumberboxH1 = value; }
        }

        public ZGraphText ZtNumberboxH2
        {
            get { return ztNumberboxH2; }
            set { ztNumberboxH2 = value; }
        }

        /// <summary>
        /// Shows or hides all four lines and all six texts at once. It dereferences every part, so
        /// all must be assigned first; a later DrawText resets text, number box and v1 visibility
        /// from spotDef and can override what is set here.
        /// </summary>
        public bool Visible
        {
            get { return this.visible; }
            set
            {
                this.visible = value;
                h1.IsVisible = v1.IsVisible = h2.IsVisible = v2.IsVisible = visible;
                ztHorizontal.IsVisible = ztVertical.IsVisible = visible;
                ztNumberboxH1.IsVisible = ztNumberboxH2.IsVisible = visible;
                ztNumberboxV1.IsVisible = ztNumberboxV2.IsVisible = visible;
            }
        }

        public Spotdefinition SpotDef
        {
            get { return spotDef; }
            set { spotDef = value; }
        }

        public Spot Spot
        {
            get { return this.spot; }
            set { this.spot = value; }
        }

        public ZGraphDifferenceLine H1
        {
            get { return h1; }
            set { h1 = value; }
        }

        public ZGraphDifferenceLine H2
        {
            get { return h2; }
            set { h2 = value; }
        }

        public ZGraphDifferenceLine V1
        {
            get { return v1; }
            set { v1 = value; }
        }

        public ZGraphDifferenceLine V2
        {
            get { return v2; }
            set { v2 = value; }
        }

        public ZGraphText ZTHorizontal
        {
            get { return ztHorizontal; }
            set { ztHorizontal = value; }
        }

        public ZGraphText ZTVertical
        {
            get { return ztVertical; }
            set { ztVertical = value; }
        }

        public int DiffIndex
        {
            get { return diffIndex; }
            set { diffIndex = value; }
        }
        #endregion

        /// <summary>
        /// Construct from file load
        /// </summary>
        /// <param name="gPane">Parent graphpane</param>
        internal ZGraphDifference(GraphPane gPane)
        {
            // Only the pane is stored; the caller must assign the lines, texts, number boxes and
            // Spot through the properties before Load, Refresh, Visible or a redraw, which all
            // dereference them.
            this.gPane = gPane;
        }

        /// <summary>
        /// Construct by user 
        /// </summary>
        /// <param name="pd"></param>
        /// <param name="gp"></param>
        internal ZGraphDifference(PointD pd, GraphPane gp)
        {
            this.gPane = gp;
            // Numbers the new difference after those counted on this pane by Spot.GetSpots; with
            // two present the new one becomes 3 and its name is RMain.Difference followed by " 3".
            diffIndex = Spot.GetSpots(gPane);
            diffIndex++;
            string spotName = RMain.Difference + " " + diffIndex.ToString();

            // All four lines start from the clicked point; the bool argument marks the vertical
            // ones, each name gets its line suffix, and every OnLinemove goes to the same handler
            // so dragging any line rebuilds both texts.
            h1 = new ZGraphDifferenceLine(pd, gPane, false, spotName + " (H1)", this);
            h1.OnLinemove += new EventHandler(OnLinemove);
            v1 = new ZGraphDifferenceLine(pd, gPane, true, spotName + " (V1)", this);
            v1.OnLinemove += new EventHandler(OnLinemove);
            h2 = new ZGraphDifferenceLine(pd, gPane, false, spotName + " (H2)", this); 
            h2.OnLinemove += new EventHandler(OnLinemove);
            v2 = new ZGraphDifferenceLine(pd, gPane, true, spotName + " (V2)", this);
            v2.OnLinemove += new EventHandler(OnLinemove);

            PointD p1;
            // The horizontal text starts at the left edge of the X scale halfway between h1 and
            // h2, the vertical one at the top of the Y scale halfway between v1 and v2; DrawText
            // moves both again when IsAutoPosition is on.
            p1 = new PointD(gPane.XAxis.Scale.Min, (h1.YValue + h2.YValue) / 2);
            this.ztHorizontal = new ZGraphText(this, p1, false, gPane);
            this.ztHorizontal.Text = "Horizontal";
            this.ztHorizontal.FontSpec = spotDef.Fontspec;
            this.ztHorizontal.ZOrder = ZOrder.A_InFront;

            p1 = new PointD((v1.XValue + v2.XValue) / 2, gPane.YAxis.Scale.Max);
            this.ztVertical = new ZGraphText(this, p1, true, gPane);
            this.ztVertical.Text = "Vertical";
            this.ztVertical.FontSpec = spotDef.Fontspec;
            this.ztVertical.ZOrder = ZOrder.A_InFront;

            // Number boxes start hidden and are tied back to this object through ZDifference; the
            // points given here are only initial, since DrawText sets each box's location every
            // time it runs.
            p1 = new PointD(h1.YValue, gPane.XAxis.Scale.Max);
            this.ztNumberboxH1 = new ZGraphText(p1, gPane);
            this.ztNumberboxH1.FontSpec = spotDef.Fontspec;
            this.ztNumberboxH1.IsVisible = false;
            this.ztNumberboxH1.IsDifference = true;
            this.ztNumberboxH1.ZDifference = this;
            this.ztNumberboxH1.Text = diffIndex.ToString();
            this.ztNumberboxH1.ZOrder = ZOrder.A_InFront;

            p1 = new PointD(h2.YValue, gPane.XAxis.Scale.Max);
            this.ztNumberboxH2 = new ZGraphText(p1, gPane);
            this.ztNumberboxH2.FontSpec = spotDef.Fontspec;
            this.ztNumberboxH2.IsVisible = false;
            this.ztNumberboxH2.IsDifference = true;
            this.ztNumberboxH2.ZDifference = this;
            this.ztNumberboxH2.Text = diffIndex.ToString();
            this.ztNumberboxH2.ZOrder = ZOrder.A_InFront;

            p1 = new PointD(v1.XValue, gPane.YAxis.Scale.Max);
            this.ztNumberboxV1 = new ZGraphText(p1, gPane);
            this.ztNumberboxV1.FontSpec = spotDef.Fontspec;
            this.ztNumberboxV1.IsVisible = false;
            this.ztNumberboxV1.IsDifference = true;
            this.ztNumberboxV1.ZDifference = this;
            this.ztNumberboxV1.Text = diffIndex.ToString();
            this.ztNumberboxV1.ZOrder = ZOrder.A_InFront;

            p1 = new PointD(v2.XValue, gPane.YAxis.Scale.Max);
            this.ztNumberboxV2 = new ZGraphText(p1, gPane);
            this.ztNumberboxV2.FontSpec = spotDef.Fontspec;
            this.ztNumberboxV2.IsVisible = false;
            this.ztNumberboxV2.IsDifference = true;
            this.ztNumberboxV2.ZDifference = this;
            this.ztNumberboxV2.Text = diffIndex.ToString();
            this.ztNumberboxV2.ZOrder = ZOrder.A_InFront;

            // Y values are rounded and formatted with the application-wide decimal settings
            // captured at creation; they are not re-read later.
            decimalplaces = Mainoptions.Decimals;
            decimalformat = Mainoptions.GetDecimalformat();
            spot = new Spot(spotName);

            // XIncrement is lowered to the smallest Scanrate / 1,000,000 among the curves, so a
            // scan rate of 500 gives 0.0005 if that is below the current value; DrawText derives
            // the X decimals from it.
            foreach (LineItem cv in gPane.CurveList)
            {
                if (cv is ZGraphLine)
                {
                    ZGraphLine zl = (ZGraphLine)cv;
                    if (zl.Channel.Parent.Scanrate / 1000000.0 < spotDef.XIncrement) 
                        spotDef.XIncrement = (float)(zl.Channel.Parent.Scanrate / 1000000.0);
                }
            }
            // Single-line mode hides v1 before the first draw, a rule DrawText applies again;
            // DrawText then builds the texts, and Refresh applies spotDef's line color and width.
            v1.IsVisible = !spotDef.ShowSingleVerticalSpotline;
            DrawText();
            this.Refresh();
        }

        #region internal Methods
        /// <summary>
        /// ToString override. Return name of spotdefinition
        /// </summary>
        /// <returns>Name of spotdefinition</returns>
        public override string ToString()
        {
            // Returns the spot name; throws if spot has not been assigned.
            return spot.Name;
        }

        /// <summary>
        /// Refresh position of a spotline
        /// </summary>
        internal void Refresh()
        {
            Color color;
            // All four lines share spotDef's color and width, so a change made in spotDef shows on
            // the lines only after Refresh.
            v1.Line.Color = v2.Line.Color = h1.Line.Color = h2.Line.Color = color = spotDef.LineColor;
            float width;
            v1.Line.Width = v2.Line.Width = h1.Line.Width = h2.Line.Width = width = spotDef.LineWidth;

            ztHorizontal.FontSpec = spotDef.Fontspec;
            ztVertical.FontSpec = spotDef.Fontspec;
            //move to actual position, where actual position depends on axis scale
            PointD p = new PointD(h1.XValue, h1.YValue);
            // Moving each line onto its own X and Y changes no value; it only re-applies Move
            // against the current scales. Texts are not rebuilt here.
            h1.Move(p);
            p = new PointD(h2.XValue, h2.YValue);
            h2.Move(p);
            p = new PointD(v1.XValue, v1.YValue);
            v1.Move(p);
            p = new PointD(v2.XValue, v2.YValue);
            v2.Move(p);
        }

        /// <summary>
        /// Refresh position of all difference spotlines
        /// </summary>
        /// <param name="gPane"></param>
        internal static void RefreshAllDifference(GraphPane gPane)
        {
            // Same re-move as Refresh, but for every ZGraphDifferenceLine in the pane's object
            // list, whichever difference owns it, and without touching colors, fonts or texts.
            GraphPane gp = (GraphPane)gPane;
            foreach (GraphObj obj in gp.GraphObjList)
            {
                if (obj is ZGraphDifferenceLine)
                {
                    ZGraphDifferenceLine zl = (ZGraphDifferenceLine)obj;
                    PointD p = new PointD(zl.XValue, zl.YValue);
                    zl.Move(p);
                }
            }
        }

        /// <summary>
        /// Store spotdefinition
        /// </summary>
        /// <param name="xw">XML file to write</param>
        /// <returns>True if success</returns>
        internal bool Save(XmlTextWriter xw)
        {
            try
            {
                // Load reads children and attributes by position, so the order written here must
                // stay: Name then DecimalSeparator, then H1, H2, V1, V2, the spot definition, TH,
                // TV, each with x before y. Numbers use the current culture, so its separator is
                // stored for Load to translate.
                xw.WriteStartElement("ZDifference");
                xw.WriteAttributeString("Name", spot.Name);
                xw.WriteAttributeString("DecimalSeparator", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                xw.WriteStartElement("H1");
                xw.WriteAttributeString("x", this.h1.XValue.ToString());
                xw.WriteAttributeString("y", this.h1.YValue.ToString());
                xw.WriteEndElement();

                xw.WriteStartElement("H2");
                xw.WriteAttributeString("x", this.h2.XValue.ToString());
                xw.WriteAttributeString("y", this.h2.YValue.ToString());
                xw.WriteEndElement();

                xw.WriteStartElement("V1");
                xw.WriteAttributeString("x", this.v1.XValue.ToString());
                xw.WriteAttributeString("y", this.v1.YValue.ToString());
                xw.WriteEndElement();

                xw.WriteStartElement("V2");
                xw.WriteAttributeString("x", this.v2.XValue.ToString());
                xw.WriteAttributeString("y", this.v2.YValue.ToString());
                xw.WriteEndElement();

                spotDef.Save(xw);

                xw.WriteStartElement("TH");
                xw.WriteAttributeString("x", this.ztHorizontal.Location.X.ToString());
                xw.WriteAttributeString("y", this.ztHorizontal.Location.Y.ToString());
                xw.WriteEndElement();

                xw.WriteStartElement("TV");
                xw.WriteAttributeString("x", this.ztVertical.Location.X.ToString());
                xw.WriteAttributeString("y", this.ztVertical.Location.Y.ToString());
                xw.WriteEndElement();

                xw.WriteEndElement();
                return true;
            }
            catch (Exception e)
            {
                // Any exception is shown to the user and reported as false instead of being
                // thrown.
                HTErrorHandler.Show(e);
                return false;
            }
        }

        /// <summary>
        /// Load spotdefinition from xlm file
        /// </summary>
        /// <param name="xNode">ZDifference xml element</param>
        /// <returns>True if success</returns>
        internal bool Load(System.Xml.XmlNode xNode)
        {
            try
            {
                string DecSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string swap = DecSep;

                // Attributes are taken by index, the first as name and the second as separator;
                // with no second attribute the current separator is assumed and Replace changes
                // nothing.
                if (xNode.Attributes.Count > 0) this.spot.Name = xNode.Attributes[0].Value;
                if (xNode.Attributes.Count > 1) DecSep = xNode.Attributes[1].Value;

                // Children 0 to 3 must be H1, H2, V1, V2; lines are placed with Move so they draw
                // on the current scales, and a missing child or attribute throws into the catch
                // below.
                XmlNode n = xNode.ChildNodes[0];

                double d = Convert.ToDouble(n.Attributes[0].Value.Replace(DecSep, swap));
                double e = Convert.ToDouble(n.Attributes[1].Value.Replace(DecSep, swap));
                this.h1.Move(new PointD(d, e));

                n = xNode.ChildNodes[1];
                d = Convert.ToDouble(n.Attributes[0].Value.Replace(DecSep, swap));
                e = Convert.ToDouble(n.Attributes[1].Value.Replace(DecSep, swap));
                this.h2.Move(new PointD(d, e));

                n = xNode.ChildNodes[2];
                d = Convert.ToDouble(n.Attributes[0].Value.Replace(DecSep, swap));
                e = Convert.ToDouble(n.Attributes[1].Value.Replace(DecSep, swap));
                this.v1.Move(new PointD(d, e));

                n = xNode.ChildNodes[3];
                d = Convert.ToDouble(n.Attributes[0].Value.Replace(DecSep, swap));
                e = Convert.ToDouble(n.Attributes[1].Value.Replace(DecSep, swap));
                this.v2.Move(new PointD(d, e));

                // Documents with only the four line elements keep the current spot definition and
                // text positions; otherwise children 4, 5 and 6 must be the spot definition, TH
                // and TV. DrawText is not called here.
                if (xNode.ChildNodes.Count > 4)
                {
                    //Load spotdefinition
                    spotDef.Load(xNode.ChildNodes[4]);

                    n = xNode.ChildNodes[5];
                    this.ztHorizontal.Location.X = Convert.ToDouble(n.Attributes[0].Value.Replace(DecSep, swap));
                    this.ztHorizontal.Location.Y = Convert.ToDouble(n.Attributes[1].Value.Replace(DecSep, swap));

                    n = xNode.ChildNodes[6];
                    this.ztVertical.Location.X = Convert.ToDouble(n.Attributes[0].Value.Replace(DecSep, swap));
                    this.ztVertical.Location.Y = Convert.ToDouble(n.Attributes[1].Value.Replace(DecSep, swap));
                }
                return true;
            }
            catch (Exception exc)
            {
                HTErrorHandler.Show(exc);
                return false;
            }
        }

        /// <summary>
        /// Takes all four lines and all six texts off the pane; it does not detach the OnLinemove
        /// handlers, and the object still holds its parts and Spot.
        /// </summary>
        public void Remove()
        {
            gPane.GraphObjList.Remove(ztHorizontal);
            gPane.GraphObjList.Remove(ztVertical);
            gPane.GraphObjList.Remove(h1);
            gPane.GraphObjList.Remove(h2);
            gPane.GraphObjList.Remove(v1);
            gPane.GraphObjList.Remove(v2);
            gPane.GraphObjList.Remove(ztNumberboxH1);
            gPane.GraphObjList.Remove(ztNumberboxH2);
            gPane.GraphObjList.Remove(ztNumberboxV1);
            gPane.GraphObjList.Remove(ztNumberboxV2);
        }

        public ZGraphDifference Clone(GraphPane gp)
        {
            // Starts from the file-load constructor and fills every part itself, building fresh
            // lines on gp at the source positions. The copied lines all take the plain spot name
            // without suffix, and each OnLinemove is wired to the clone so its lines redraw only
            // its own texts.
            ZGraphDifference zdif = new ZGraphDifference(gp);
            PointD p = new PointD(h1.XValue, h1.YValue);
            ZGraphDifferenceLine zc = new ZGraphDifferenceLine(p, gp, false, this.Spot.Name, zdif);
            zc.OnLinemove += new EventHandler(zdif.OnLinemove);
            // Color and width come from the source lines directly, since Refresh is not called on
            // the clone.
            zc.Line.Color = h1.Line.Color;
            zc.Line.Width = h1.Line.Width;
            zdif.H1 = zc;

            p = new PointD(v1.XValue, v1.YValue);
            zc = new ZGraphDifferenceLine(p, gp, true, this.Spot.Name, zdif);
            zc.OnLinemove += new EventHandler(zdif.OnLinemove);
            zc.Line.Color = v1.Line.Color;
            zc.Line.Width = v1.Line.Width;
            zdif.V1 = zc;

            p = new PointD(h2.XValue, h2.YValue);
            zc = new ZGraphDifferenceLine(p, gp, false, this.Spot.Name, zdif);
            zc.OnLinemove += new EventHandler(zdif.OnLinemove);
            zc.Line.Color = h2.Line.Color;
            zc.Line.Width = h2.Line.Width;
            zdif.H2 = zc;

            p = new PointD(v2.XValue, v2.YValue);
            zc = new ZGraphDifferenceLine(p, gp, true, this.Spot.Name, zdif);
            zc.OnLinemove += new EventHandler(zdif.OnLinemove);
            zc.Line.Color = v2.Line.Color;
            zc.Line.Width = v2.Line.Width;
            zdif.V2 = zc;

            // The clone gets its own spot definition before its texts are built, so their FontSpec
            // comes from the copy and later settings changes on either object stay separate.
            zdif.spotDef = this.spotDef.Clone();

            p = new PointD(gp.XAxis.Scale.Min, (h1.YValue + h2.YValue) / 2);
            zdif.ztHorizontal = new ZGraphText(zdif, p, false, zdif.gPane);
            zdif.ztHorizontal.FontSpec = zdif.spotDef.Fontspec;
            // Text locations are cloned rather than shared, so positioning one difference's texts
            // does not move the other's; the point computed just above is replaced by this copy.
            zdif.ztHorizontal.Location = this.ztHorizontal.Location.Clone();

            p = new PointD((v1.XValue + v2.XValue) / 2, gp.YAxis.Scale.Max);
            zdif.ztVertical = new ZGraphText(zdif, p, true, zdif.gPane);
            zdif.ztVertical.FontSpec = zdif.spotDef.Fontspec;
            zdif.ztVertical.Location = this.ztVertical.Location.Clone();

            // Number boxes copy visibility, text and location from the source, though DrawText at
            // the end resets their visibility and location from the clone's settings.
            p = new PointD(h1.YValue, gp.XAxis.Scale.Min);
            zdif.ztNumberboxH1 = new ZGraphText(p, gp);
            zdif.ztNumberboxH1.FontSpec = zdif.spotDef.Fontspec;
            zdif.ztNumberboxH1.IsVisible = this.ztNumberboxH1.IsVisible;
            zdif.ztNumberboxH1.IsDifference = true;
            zdif.ztNumberboxH1.ZDifference = zdif;
            zdif.ztNumberboxH1.Text = this.ztNumberboxH1.Text;
            zdif.ztNumberboxH1.ZOrder = ZOrder.A_InFront;
            zdif.ztNumberboxH1.Location = this.ztNumberboxH1.Location.Clone();

            p = new PointD(h2.YValue, gp.XAxis.Scale.Min);
            zdif.ztNumberboxH2 = new ZGraphText(p, gp);
            zdif.ztNumberboxH2.FontSpec = zdif.spotDef.Fontspec;
            zdif.ztNumberboxH2.IsVisible = this.ztNumberboxH2.IsVisible;
            zdif.ztNumberboxH2.IsDifference = true;
            zdif.ztNumberboxH2.ZDifference = zdif;
            zdif.ztNumberboxH2.Text = this.ztNumberboxH1.Text;
            zdif.ztNumberboxH2.ZOrder = ZOrder.A_InFront;
            zdif.ztNumberboxH2.Location = this.ztNumberboxH2.Location.Clone();

            p = new PointD(v1.XValue, gp.YAxis.Scale.Max);
            zdif.ztNumberboxV1 = new ZGraphText(p, gp);
            zdif.ztNumberboxV1.FontSpec = zdif.spotDef.Fontspec;
            zdif.ztNumberboxV1.IsVisible = this.ztNumberboxV1.IsVisible;
            zdif.ztNumberboxV1.IsDifference = true;
            zdif.ztNumberboxV1.ZDifference = zdif;
            zdif.ztNumberboxV1.Text = this.ztNumberboxV1.Text;
            zdif.ztNumberboxV1.ZOrder = ZOrder.A_InFront;
            zdif.ztNumberboxV1.Location = this.ztNumberboxV1.Location.Clone();

            p = new PointD(v2.XValue, gp.YAxis.Scale.Max);
            zdif.ztNumberboxV2 = new ZGraphText(p, gp);
            zdif.ztNumberboxV2.FontSpec = zdif.spotDef.Fontspec;
            zdif.ztNumberboxV2.IsVisible = this.ztNumberboxV2.IsVisible;
            zdif.ztNumberboxV2.IsDifference = true;
            zdif.ztNumberboxV2.ZDifference = zdif;
            zdif.ztNumberboxV2.Text = this.ztNumberboxV2.Text;
            zdif.ztNumberboxV2.ZOrder = ZOrder.A_InFront;
            zdif.ztNumberboxV2.Location = this.ztNumberboxV2.Location.Clone();

            // Decimal settings and a cloned Spot carry over; DrawText then rebuilds the Spot's X
            // and Y entries from the clone's lines and gp's curves.
            zdif.decimalplaces = this.decimalplaces;
            zdif.decimalformat = this.decimalformat;
            zdif.spot = this.spot.Clone();
            zdif.DrawText();
            return zdif;
        }
        #endregion

        #region private event methods
        /// <summary>
        /// Shared handler for all four lines: any move rebuilds both texts in full.
        /// </summary>
        private void OnLinemove(object sender, EventArgs e)
        {
            DrawText();
        }
        #endregion

        /// <summary>
        /// Redraws the texts of this difference
        /// </summary>
        private void DrawText()
        {
            //Number
            ztNumberboxH2.IsVisible = ztNumberboxH1.IsVisible = spotDef.ShowNumberOnly;
            // Like the horizontal pair on the line above, the vertical number boxes show only in
            // number-only mode.
            ztNumberboxV2.IsVisible = ztNumberboxV1.IsVisible = spotDef.ShowNumberOnly;

            // Single-line mode drops v1 and its number box; all vertical output then comes from v2
            // alone.
            if (SpotDef.ShowSingleVerticalSpotline)
            {
                ztNumberboxV1.IsVisible = false;
                v1.IsVisible = false;
            }
            else
            {
                v1.IsVisible = true;
            }
            
            // The full texts are hidden in number-only mode so only the number boxes remain.
            ztHorizontal.IsVisible = !spotDef.ShowNumberOnly;
            ztVertical.IsVisible = !spotDef.ShowNumberOnly;
            ztNumberboxH1.ZOrder = ZOrder.A_InFront;

            // Entries and column widths are rebuilt from scratch on every redraw, so nothing from
            // the previous text survives.
            spot.YValues.Clear();
            colLength[0] = 0;
            colLength[1] = 0;

            // With auto-position the horizontal text sits halfway between h1 and h2 at the left or
            // right edge of the X scale, e.g. h1 at 10 and h2 at 4 give Y 7. Without it the texts
            // keep their stored locations and all four number boxes are shown regardless of
            // ShowNumberOnly.
            if (spotDef.IsAutoPosition)
            {
                //set Y value
                ztHorizontal.Location.Y = (h1.YValue + h2.YValue) / 2;
                if (spotDef.HAlign == AlignH.Left)
                {
                    ztHorizontal.Location.AlignH = AlignH.Left;
                    ztHorizontal.Location.X = gPane.XAxis.Scale.Min;
                }
                else
                {
                    ztHorizontal.Location.AlignH = AlignH.Right;
                    ztHorizontal.Location.X = gPane.XAxis.Scale.Max;
                }
            }
            else
            {
                ztNumberboxH2.IsVisible = ztNumberboxH1.IsVisible = true;
                ztNumberboxV2.IsVisible = ztNumberboxV1.IsVisible = true;
            }
            ztHorizontal.Text = "";

            // mlist collects the measurements behind the visible curves; a measurement is added
            // when it differs from the previous curve's, so it appears once per run of adjacent
            // curves and again if it recurs after a different one.
            List<Measurement> mlist = new List<Measurement>();
            Measurement tempm = null;
            foreach (LineItem cv in gPane.CurveList)
            {
                if (cv is ZGraphLine)
                {
                    ZGraphLine zl = (ZGraphLine)cv;
                    // Each curve is read on its own Y axis: ToLocation gets the line's Y with the
                    // pane's main Y axis and the curve's axis chosen by YAxisIndex, and the Y of
                    // the result is what gets reported for that curve.
                    YAxis axis = gPane.YAxisList[cv.YAxisIndex];
                    if (zl.IsVisible == true)
                    {
                        Location loc1 = ZGraphLocation.ToLocation(0, h1.YValue, gPane.YAxis, axis);
                        Location loc2 = ZGraphLocation.ToLocation(0, h2.YValue, gPane.YAxis, axis);

                        // Absolute mode adds two entries per curve, its value at h1 marked ▲ and
                        // at h2 marked ▼; the label SetSpotYValueTyp sets is then replaced by the
                        // variable name and marker.
                        if (spotDef.ShowAbsoluteValues)
                        {
                            Spot.yValueTyp yTyp = new Spot.yValueTyp();
                            SetSpotYValueTyp(yTyp, zl, loc1.Y);
                            yTyp.Text[0] = zl.Channel.Variable + " ▲";
                            Spot.yValueTyp yTyp2 = new Spot.yValueTyp();
                            SetSpotYValueTyp(yTyp2, zl, loc2.Y);
                            yTyp2.Text[0] = zl.Channel.Variable + " ▼";

                            if (tempm != zl.Channel.Parent)
                            {
                                tempm = zl.Channel.Parent;
                                mlist.Add(tempm);
                            }

                        }
                        else
                        {
                            // Difference mode adds one entry per curve, the rounded gap between
                            // the two readings, never negative; readings 3.456 and 1.2 with 2
                            // decimals give Round(2.256, 2) = 2.26.
                            double d = Math.Abs(Math.Round(loc1.Y - loc2.Y, decimalplaces));
                            Spot.yValueTyp yTyp = new Spot.yValueTyp();
                            SetSpotYValueTyp(yTyp, zl, d);

                            if (tempm != zl.Channel.Parent)
                            {
                                tempm = zl.Channel.Parent;
                                mlist.Add(tempm);
                            }
                        }
                    }
                }
            }
            // The spot name, if enabled, becomes the first line of the horizontal text.
            if (spotDef.ShowSpotname) ztHorizontal.Text = spot.Name + "\r\n";

            string swap = "";
            // Each row is the label padded right to colLength[0], " : ", then the value padded
            // left to colLength[1]; with labels ΔP and ΔTemp and values 1.25 and 10.50 both widths
            // are 5, so ΔP gains three trailing spaces and 1.25 one leading space.
            foreach (Spot.yValueTyp yTyp in spot.YValues)
            {
                swap = Utils.RemoveCrLf(yTyp.Text[0]);
                ztHorizontal.Text +=
                    swap.PadRight(colLength[0], ' ') + " : " + yTyp.Text[1].PadLeft(colLength[1], ' ') + "\r\n";
            }


            //.............................Vertical Spot
            double dstroke = 0;
            // X entries are rebuilt too, with their decimal count taken from XIncrement through
            // Utils.GetDecimalplaces.
            spot.XValues.Clear();
            int decXIncrement = Utils.GetDecimalplaces((decimal)spotDef.XIncrement);
            string decTextXIncrement = Utils.GetDecimalFormat(decXIncrement);

            // One vertical block per collected measurement; with no visible curve mlist is empty,
            // no X entries are built and the vertical text keeps its previous position.
            foreach (Measurement mtemp in mlist)
            {
                // Auto-position puts the vertical text at the top or bottom of the Y scale,
                // horizontally halfway between v1 and v2, or at v2 in single-line mode.
                if (spotDef.IsAutoPosition)
                {
                    //set X value
                    if (!spotDef.ShowSingleVerticalSpotline)
                    {
                    ztVertical.Location.X = (v1.XValue + v2.XValue) / 2;
                    //x align
                        if (spotDef.VAlign == AlignV.Top)
                        {
                            //Top
                            ztVertical.Location.AlignV = AlignV.Top;
                            ztVertical.Location.Y = gPane.YAxis.Scale.Max;
                        }
                        else
                        {
                            //Bottom
                            ztVertical.Location.AlignV = AlignV.Bottom;
                            ztVertical.Location.Y = gPane.YAxis.Scale.Min;
                        }
                    }
                    else
                    {
                        ztVertical.Location.X = v2.XValue;
                        //x align
                        if (spotDef.VAlign == AlignV.Top)
                        {
                            //Top
                            ztVertical.Location.AlignV = AlignV.Top;
                            ztVertical.Location.Y = gPane.YAxis.Scale.Max;
                        }
                        else
                        {
                            //Bottom
                            ztVertical.Location.AlignV = AlignV.Bottom;
                            ztVertical.Location.Y = gPane.YAxis.Scale.Min;
                        }
                    }
                }
                // Difference mode adds one entry, the rounded distance between v1 and v2, or v2's
                // own position in single-line mode; Math.Round rounds halves to even by default,
                // and with 3 decimals v1 at 0.25 and v2 at 1.0004 give 0.75.
                if (!spotDef.ShowAbsoluteValues)
                {
                    if (!spotDef.ShowSingleVerticalSpotline)
                    {
                    dstroke = v1.XValue - v2.XValue;
                    dstroke = Math.Abs(Math.Round(dstroke, decXIncrement));
                    }
                    else
                    {
                        dstroke = v2.XValue;
                        dstroke = Math.Abs(Math.Round(dstroke, decXIncrement));
                    }
                    Spot.xValueTyp xTyp = new Spot.xValueTyp();
                    xTyp.Measurement = mtemp;
                    if (!spotDef.ShowSingleVerticalSpotline)
                    xTyp.Text[0] = "Δ" + gPane.XAxis.Title.Text;
                    else
                        xTyp.Text[0] = gPane.XAxis.Title.Text;
                    
                    xTyp.Text[1] = ZGraphXAxis.FormatSpot(dstroke, decTextXIncrement);
                    spot.XValues.Add(xTyp);
                }
                else
                {
                    // Absolute mode adds v1's X marked ◄ and v2's X marked ►; single-line mode
                    // omits v1 and labels v2 with the bare axis title. These positions are
                    // formatted without Math.Abs, so a negative X stays negative.
                    if (!spotDef.ShowSingleVerticalSpotline)
                    {
                    Spot.xValueTyp xTyp = new Spot.xValueTyp();
                    xTyp.Measurement = mtemp;
                    xTyp.Text[0] = gPane.XAxis.Title.Text + " ◄";
                    dstroke = v1.XValue;
                    xTyp.Text[1] = ZGraphXAxis.FormatSpot(dstroke, decTextXIncrement);
                    spot.XValues.Add(xTyp);
                    }
                    
                    Spot.xValueTyp xTyp2 = new Spot.xValueTyp();
                    xTyp2.Measurement = mtemp;
                    if (!spotDef.ShowSingleVerticalSpotline)
                    xTyp2.Text[0] = gPane.XAxis.Title.Text + " ►";
                    else
                        xTyp2.Text[0] = gPane.XAxis.Title.Text;

                    dstroke = v2.XValue;
                    xTyp2.Text[1] = ZGraphXAxis.FormatSpot(dstroke, decTextXIncrement);
                    spot.XValues.Add(xTyp2);
                }
            }

            // Vertical rows are not column-padded like the horizontal ones; each is label, " : ",
            // value.
            ztVertical.Text = "";
            if (spotDef.ShowSpotname) ztVertical.Text = spot.Name + "\r\n";
            foreach (Spot.xValueTyp xTyp in spot.XValues)
            {
                swap = Utils.RemoveCrLf(xTyp.Text[0]);
                ztVertical.Text += swap + " : " + xTyp.Text[1] + "\r\n";
            }

            //Position number box
            ztNumberboxH1.Location.X = gPane.XAxis.Scale.Max;
            // Number boxes are pinned on every redraw: H1 and H2 at the right end of the X scale
            // on their lines, V1 and V2 at the top of the Y scale on theirs.
            ztNumberboxH1.Location.Y = h1.YValue;
            ztNumberboxH2.Location.X = gPane.XAxis.Scale.Max;
            ztNumberboxH2.Location.Y = h2.YValue;
            ztNumberboxV1.Location.X = v1.XValue;
            ztNumberboxV1.Location.Y = gPane.YAxis.Scale.Max;
            ztNumberboxV2.Location.X = v2.XValue;
            ztNumberboxV2.Location.Y = gPane.YAxis.Scale.Max;
        }

        /// <summary>
        /// Builds one Y entry labelled Δ plus the channel variable or title, its value formatted by
        /// decimalformat, so 2.26 with "0.00" gives "2.26". It appends the entry to spot.YValues
        /// and widens colLength, so it relies on DrawText having reset both first.
        /// </summary>
        private void SetSpotYValueTyp(Spot.yValueTyp yTyp, ZGraphLine zl, double value)
        {
            yTyp.Measurement = zl.Channel.Parent;
            if (spotDef.ShowVariableOnly)
                yTyp.Text[0] = "Δ" + zl.Channel.Variable;
            else
                yTyp.Text[0] = "Δ" + zl.Channel.Title;
            yTyp.Text[1] = value.ToString(decimalformat);
            this.spot.YValues.Add(yTyp);
            // i covers both columns, 0 for the label and 1 for the value.
            for (int i = 0; i <= 1; i++)
            {
                if (yTyp.Text[i].Length > colLength[i])
                    colLength[i] = yTyp.Text[i].Length;
            }
        }
    }
}
