/*
 * Manages a difference spot: two vertical lines X1 and X2 on a ZedGraph pane, a text box listing,
 * for each visible ZGraphLine curve, the Y difference between the two line positions plus the X
 * distance Δt, and two number boxes that label the lines. The lines call back into RefreshText
 * whenever they move, which rebuilds the Spot value lists and the text and repositions the boxes.
 * Save writes line positions, text position and the Spotdefinition to XML in a fixed child order
 * that Load reads back by index. Remove and Clone act on all five graph objects together.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ZedGraph;
using System.Windows.Forms;

namespace Hydrocom6.Data
{
    internal class ZGraphDifferenceSpot
    {
        #region Felder
        private GraphPane gPane;
        private ZGraphDifferenceSpotline x1Line;
        private ZGraphDifferenceSpotline x2Line;
        private ZGraphText ztVertical;
        private string name;
        /// <summary>
        /// Holds colour, width, font, alignment, step sizes and display switches shared by both
        /// lines and all three texts; the lines read it through SpotDef.
        /// </summary>
        private Spotdefinition spotDef = new Spotdefinition(Spotdefinition.eType.Differencespot);
        private Spot spot;
        /// <summary>
        /// When true, Move(int) on one line also snaps the other line to the XIncrement grid.
        /// </summary>
        private bool useBothSpots = false;
        private bool visible = true;
        private ZGraphText zNumberbox1;
        private ZGraphText zNumberbox2;
        #endregion

        #region Eigenschaften
        public ZGraphText ZNumberbox1
        {
            get { return zNumberbox1; }
            set { zNumberbox1 = value; }
        }

        public ZGraphText ZNumberbox2
        {
            get { return zNumberbox2; }
            set { zNumberbox2 = value; }
        }

        public bool Visible
        {
            get
            {
                return visible;
            }
            // Requires all five graph objects to be assigned; after the pane-only constructor they
            // stay null until set.
            set
            {
                visible = value;
                x1Line.IsVisible = visible;
                x2Line.IsVisible = visible;
                ztVertical.IsVisible = visible;

                zNumberbox1.IsVisible = visible;

                zNumberbox2.IsVisible = visible;
            }
        }

        public bool UseBothSpots
        {
            get
            {
                return useBothSpots;
            }
            set
            {
                useBothSpots = value;
            }
        }

        public Spot Spot
        {
            get
            {
                return spot;
            }
            set
            {
                spot = value;
            }
        }

         

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public ZGraphText ZTVertical
        {
            get
            {
                return ztVertical;
            }
            set
            {
                ztVertical = value;
            }
        }

        public Spotdefinition SpotDef
        {
            get
            {
                return spotDef;
            }
            set
            {
                spotDef = value;
            }
        }

        public ZGraphDifferenceSpotline X1Line
        {
            get
            {
                return x1Line;
            }
            set
            {
                x1Line = value;
            }
        }

        public ZGraphDifferenceSpotline X2Line
        {
            get
            {
                    return x2Line;
            }
            set
            {
                x2Line = value;
            }
        }

        #endregion

        #region Konstructoren

        /// <summary>
        /// Leaves lines, texts, spot and name unset; Clone uses it and fills them in afterwards.
        /// </summary>
        internal ZGraphDifferenceSpot( GraphPane gPane)
        {
            this.gPane = gPane;
        }

        /// <summary>
        /// Builds a complete spot at pd.X and numbers it one past the count Spot.GetSpots returns
        /// for the pane, so 2 existing spots give the number 3 in the name and in both number
        /// boxes.
        /// </summary>
        internal ZGraphDifferenceSpot(PointD pd, GraphPane gPane)
        {
            this.gPane = gPane;

            int cnt=0;
            cnt =Hydrocom6.Data.Spot.GetSpots(this.gPane);
            cnt++;
            name = Resources.RMain.DifferenceSpot + " " + cnt.ToString();

            // The texts are created before the lines because each line's constructor calls Move,
            // which calls RefreshText on this spot.
            ztVertical = new ZGraphText(new PointD(pd.X, gPane.YAxis.Scale.Max), gPane);
            ztVertical.FontSpec = spotDef.Fontspec;
            ztVertical.Location.AlignV = spotDef.VAlign;
            ztVertical.IsDifferenceSpot = true;
            ztVertical.DiffSpot = this;
            ztVertical.Text = "Differenzspot";

            zNumberbox1 = new ZGraphText(new PointD(pd.X, gPane.YAxis.Scale.Max), gPane);
            zNumberbox1.Text = cnt.ToString();
            zNumberbox1.FontSpec = spotDef.Fontspec;
            zNumberbox1.IsVisible = false;
            zNumberbox1.IsDifferenceSpot = true;
            zNumberbox1.DiffSpot = this;


            zNumberbox2 = new ZGraphText(new PointD(pd.X, gPane.YAxis.Scale.Max), gPane);
            zNumberbox2.Text = cnt.ToString();
            zNumberbox2.FontSpec = spotDef.Fontspec;
            zNumberbox2.IsVisible = false;
            zNumberbox2.IsDifferenceSpot = true;
            zNumberbox2.DiffSpot = this;


            x1Line = new ZGraphDifferenceSpotline(this, this.gPane, "X1", pd);
            x2Line = new ZGraphDifferenceSpotline(this, this.gPane, "X2", pd);
            
            spotDef.IsAutoPosition = true;

            spot = new Spot(name);
            // Lowers XIncrement to the smallest Scanrate / 1000000 among the ZGraphLine curves; it
            // is only lowered, never raised, and stays unchanged when the pane has no such curve.
            foreach (LineItem li in gPane.CurveList)
            {
                if (li is ZGraphLine)
                {
                    ZGraphLine zgl = (ZGraphLine)li;
                    if (zgl.Channel.Parent.Scanrate / 1000000 < spotDef.XIncrement)
                        spotDef.XIncrement = (float)(zgl.Channel.Parent.Scanrate / 1000000);
                }
            }

            // Runs once more now that spot and both lines exist, filling the text with the first
            // complete set of values.
            RefreshText();
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Pushes the current spotDef colour, width and font onto the lines and main text, then
        /// moves each line to its own XValue so its rectangle matches the current Y scale and
        /// RefreshText runs. A line whose XValue lies on or outside the X axis limits is left as
        /// drawn, since Move(PointD) returns early for it.
        /// </summary>
        internal void Refresh()
        {
            x1Line.Line.Color = x2Line.Line.Color = spotDef.LineColor;
            x1Line.Line.Width = x2Line.Line.Width = spotDef.LineWidth;
            
            ztVertical.FontSpec = spotDef.Fontspec;
            PointD pd = new PointD(x1Line.XValue, 0);
            x1Line.Move(pd);

            pd = new PointD(x2Line.XValue, 0);
            x2Line.Move(pd);
        }

        /// <summary>
        /// Re-fits every ZGraphDifferenceSpotline on the pane to the current Y scale by moving it
        /// to its own XValue; the Y of 0 is not used by Move. Each move also refreshes that line's
        /// spot text, so every spot is refreshed twice.
        /// </summary>
        internal static void RefreshAll(GraphPane gPane)
        {
            foreach (GraphObj go in gPane.GraphObjList)
            {
                if (go is ZGraphDifferenceSpotline)
                {
                    ZGraphDifferenceSpotline zdl = (ZGraphDifferenceSpotline)go;
                    zdl.Move(new PointD(zdl.XValue, 0));
                }
            }
        }

        /// <summary>
        /// Load reads attributes and children by position, so Name must stay the first attribute
        /// and DecimalSeparator the second, and V1, V2, T1 and the Spotdefinition element must keep
        /// this order. Numbers are written with the current culture's ToString, which is why the
        /// separator is stored. Errors are shown through HTErrorHandler and reported as false.
        /// </summary>
        internal bool Save(XmlTextWriter xw)
        {
            try
            {
	            xw.WriteStartElement("ZDifferenceSpot");
	            // The name comes from spot rather than the name field, and Load restores it into
	            // spot.Name.
	            xw.WriteAttributeString("Name", spot.Name);
                xw.WriteAttributeString("DecimalSeparator", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

	            xw.WriteStartElement("V1");
	                xw.WriteAttributeString("x", this.X1Line.XValue.ToString());
	                // y is written as 0 for both lines and Load does not read it.
	                xw.WriteAttributeString("y", "0");
	            xw.WriteEndElement();
	
	            xw.WriteStartElement("V2");
	                xw.WriteAttributeString("x", this.X2Line.XValue.ToString());
	                xw.WriteAttributeString("y", "0");
	            xw.WriteEndElement();
	
	            xw.WriteStartElement("T1");
	                xw.WriteAttributeString("x", ztVertical.Location.X.ToString());
	                xw.WriteAttributeString("y", ztVertical.Location.Y.ToString());
	            xw.WriteEndElement();

                spotDef.Save(xw);

            xw.WriteEndElement();

            return true;
            }
            catch (Exception excp)
            {
                Intern.HTErrorHandler.Show(excp);
                return false;
            }
        }

        internal bool Load(XmlNode xNode)
        {
            try
            {
                string BZ, LZ;
                LZ = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                BZ = LZ;

                if (xNode.Attributes.Count > 1) 
                    LZ = xNode.Attributes[1].Value;

                spot.Name = xNode.Attributes[0].Value;
            
                XmlNode xn = xNode.ChildNodes[0];
                // XValue is set directly without moving; the Refresh call at the end moves the
                // lines there.
                x1Line.XValue = Convert.ToDouble(xn.Attributes[0].Value.Replace(LZ, BZ));

                xn = xNode.ChildNodes[1];
                x2Line.XValue = Convert.ToDouble(xn.Attributes[0].Value.Replace(LZ, BZ));

                xn = xNode.ChildNodes[2];
                // With IsAutoPosition set, the RefreshText run by Refresh replaces this position
                // with the computed one.
                ztVertical.Location.X = Convert.ToDouble(xn.Attributes[0].Value.Replace(LZ, BZ));
                ztVertical.Location.Y = Convert.ToDouble(xn.Attributes[1].Value.Replace(LZ, BZ));

                spotDef.Load(xNode.ChildNodes[3]);

                Refresh();

                return true;
            }
            catch (Exception excp)
            {
                Intern.HTErrorHandler.Show(excp);
                return false;
            }
        }

        /// <summary>
        /// Takes all five graph objects out of the pane's list; the Spot data object is left as it
        /// is.
        /// </summary>
        internal void Remove()
        {
            gPane.GraphObjList.Remove(this.ZTVertical);
            gPane.GraphObjList.Remove(this.x1Line);
            gPane.GraphObjList.Remove(this.x2Line);
            gPane.GraphObjList.Remove(this.zNumberbox1);
            gPane.GraphObjList.Remove(this.zNumberbox2);
        }

        /// <summary>
        /// Builds a copy for gPane: the line clones get the new spot as Parent, and spotDef and
        /// spot are copied through their own Clone methods. ZGraphDifferenceSpotline.Clone does not
        /// add the lines to the pane.
        /// </summary>
        internal ZGraphDifferenceSpot Clone(GraphPane gPane)
        {
            ZGraphDifferenceSpot lo = new ZGraphDifferenceSpot(gPane);

            lo.name = name;
            lo.x1Line = x1Line.Clone(gPane);
            lo.x1Line.Parent = lo;
            lo.X2Line = x2Line.Clone(gPane);
            lo.x2Line.Parent = lo;
            
            lo.spotDef = spotDef.Clone();
            lo.spot = spot.Clone();
            lo.useBothSpots = useBothSpots;
            // visible is copied as a field, so the setter's propagation is skipped; each text
            // copies its own IsVisible below.
            lo.visible = visible;
            lo.ztVertical = new ZGraphText(new PointD(ztVertical.Location.X, gPane.YAxis.Scale.Max), gPane);
            lo.ztVertical.FontSpec = lo.spotDef.Fontspec;
            lo.ztVertical.Location.AlignV = lo.spotDef.VAlign;
            lo.ztVertical.IsDifferenceSpot = true;
            lo.ztVertical.DiffSpot = lo;
            lo.ztVertical.IsVisible = ztVertical.IsVisible;
            // Replacing Location with a clone of the source's overrides the point passed to the
            // ZGraphText constructor, so the copy sits where the source text sits.
            lo.ztVertical.Location = ztVertical.Location.Clone();

            lo.zNumberbox1 = new ZGraphText(new PointD(x1Line.XValue, gPane.YAxis.Scale.Max), gPane);
            lo.zNumberbox1.IsVisible = this.zNumberbox1.IsVisible;
            lo.zNumberbox1.FontSpec = lo.spotDef.Fontspec;
            lo.zNumberbox1.Text = zNumberbox1.Text;
            lo.zNumberbox1.IsDifferenceSpot = true;
            lo.zNumberbox1.DiffSpot = lo;
            lo.zNumberbox1.Location = zNumberbox1.Location.Clone();

            lo.zNumberbox2 = new ZGraphText(new PointD(x2Line.XValue, gPane.YAxis.Scale.Max), gPane);
            lo.zNumberbox2.IsVisible = this.zNumberbox2.IsVisible;
            lo.zNumberbox2.FontSpec = lo.spotDef.Fontspec;
            lo.zNumberbox2.Text = zNumberbox2.Text;
            lo.zNumberbox2.IsDifferenceSpot = true;
            lo.zNumberbox2.DiffSpot = lo;
            lo.zNumberbox2.Location = zNumberbox2.Location.Clone();

            return lo;
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Rebuilds spot.YValues and spot.XValues from scratch, renders them as aligned rows in
        /// ztVertical, then repositions the texts. Any exception is swallowed, leaving the text as
        /// far as it got.
        /// </summary>
        public void RefreshText()
        {
            try
            {
                System.Drawing.PointF pf;

                // ShowNumberOnly swaps the full text for the two number boxes; the branch for
                // manual positioning below can show the boxes again.
                zNumberbox1.IsVisible = zNumberbox2.IsVisible = spotDef.ShowNumberOnly;
                ztVertical.IsVisible = !spotDef.ShowNumberOnly;

                string format;

                // len[0] and len[1] track the widest label and the widest value among the Y
                // entries, used to pad every row into two columns.
                int[] len = new int[2];
                spot.YValues.Clear();
                spot.XValues.Clear();

                pf = new System.Drawing.PointF(Single.NaN, Single.NaN);

                List<Hydrocom6.Data.Measurement> inv = new List<Measurement>();

                foreach (LineItem li in gPane.CurveList)
                {
                    if (li is ZGraphLine)
                    {
                        ZGraphLine zgl = (ZGraphLine)li;
                        if (zgl.IsVisible)
                        {
                            Spot.yValueTyp toadd = new Spot.yValueTyp();
                            toadd.Measurement = zgl.Channel.Parent;
                            toadd.colorname = zgl.Color.Name;
                            // inv collects each measurement once, so one Δt entry is added per
                            // measurement however many of its channels are visible.
                            if (!inv.Contains(toadd.Measurement))
                                inv.Add(toadd.Measurement);

                            if (spotDef.ShowVariableOnly)
                                toadd.Text[0] = "Δ" + zgl.Channel.Variable;
                            else
                                toadd.Text[0] = "Δ" + zgl.Channel.Title;
                            
                            // Each value is Y at X1 minus Y at X2 as returned by Channel.Find,
                            // rounded to the configured decimals; 7.5 at X1 and 5.25 at X2 give
                            // 2.25 with two decimals.
                            PointPair p1 = zgl.Channel.Find(x1Line.XValue);
                            PointPair p2 = zgl.Channel.Find(x2Line.XValue);
                            
                            toadd.Text[1] = System.Math.Round(p1.Y - p2.Y, Intern.General.Mainoptions.Decimals).ToString(Intern.General.Mainoptions.DecimalsFormat);
                    
                            spot.YValues.Add(toadd);

                            // Widths come only from Y rows; the Δt row is padded to them but can
                            // be wider, since PadLeft and PadRight never truncate.
                            for (int j = 0; j <= 1; j++)
                                if (toadd.Text[j].Length > len[j]) len[j] = toadd.Text[j].Length;
                        }
                    }
                }

                // The distance is rounded to the decimal count derived from XIncrement and made
                // positive, so Δt is the same whichever line lies to the left: X1 1.2 and X2 2.35
                // give -1.15 and then 1.15.
                double value = this.x1Line.XValue - this.x2Line.XValue;

                int ndecimals = Utils.GetDecimalplaces((decimal)spotDef.XIncrement);
                string decformat = Utils.GetDecimalFormat(ndecimals);
                value = System.Math.Abs(System.Math.Round(value, ndecimals));

                foreach (Hydrocom6.Data.Measurement m in inv)
                {
                    Spot.xValueTyp toadd = new Spot.xValueTyp();
                    toadd.Measurement = m;
                    toadd.Text[0] = "Δt";
                    toadd.Text[1] = ZGraphXAxis.FormatSpot(value, decformat);

                    spot.XValues.Add(toadd);
                }

                ztVertical.Text = "";
                
                if (spotDef.ShowSpotname)
                    ztVertical.Text = spot.Name + "\r\n";
                
                // Only the first Δt entry is shown, even when several measurements added one.
                if (spot.XValues.Count >= 1)
                {
                    format = Utils.RemoveCrLf(spot.XValues[0].Text[0]);
                    ztVertical.Text += format.PadRight(len[0], ' ') + " : " + spot.XValues[0].Text[1].PadLeft(len[1], ' ') + "\r\n";
                }

                foreach (Spot.yValueTyp s in spot.YValues)
                {
                    format = Utils.RemoveCrLf(s.Text[0]);
                    ztVertical.Text += format.PadRight(len[0], ' ') + " : " + s.Text[1].PadLeft(len[1], ' ') + "\r\n";
                }

                // Auto position centres the text between the lines, so X1 2 and X2 4 put it at 3,
                // and pins it to the top or bottom of the Y axis according to VAlign; otherwise
                // the stored location stays and both number boxes are forced visible.
                if (spotDef.IsAutoPosition)
                {
                    ztVertical.Location.X = (x1Line.XValue + x2Line.XValue) / 2;
                    if (spotDef.VAlign == AlignV.Top)
                        ztVertical.Location.Y = gPane.YAxis.Scale.Max;
                    else
                        ztVertical.Location.Y = gPane.YAxis.Scale.Min;
                }
                else
                    zNumberbox1.IsVisible = zNumberbox2.IsVisible = true;

                // The number boxes follow their lines along the top of the Y axis in every case.
                zNumberbox1.Location.X = x1Line.XValue;
                zNumberbox1.Location.Y = gPane.YAxis.Scale.Max;

                zNumberbox2.Location.X = x2Line.XValue;
                zNumberbox2.Location.Y = gPane.YAxis.Scale.Max;

                ztVertical.Location.AlignV = spotDef.VAlign;
            }
            catch { }
            
        }

        #endregion
    }
}
