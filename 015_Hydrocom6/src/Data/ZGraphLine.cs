/*
 * Wraps a measurement Channel as a ZedGraph line curve, so a graph pane can draw, edit and remove
 * channel data. The constructors copy the channel's points, style, visibility and label into the
 * curve, and store the channel as the working channel, the original channel and the Tag.
 * Clone(swapChannel) builds a derived curve that plots the original channel's values against
 * another channel's values. Move writes a dragged point back into the channel. CreateMeasurement
 * gathers a pane's curves into a new, non-original Measurement.
 */
using ZedGraph;
using Hydrocom6.Intern;
using System;
using System.Collections.Generic;

using General = Hydrocom6.Intern.General;
using Hydrocom6.Resources;

namespace Hydrocom6.Data
{
    internal class ZGraphLine : LineItem
    {
        private Channel channel; //The "VIEW"-Graphline frequently uses the channel object, so it is easier to declare it here.

        /// <summary>
        /// The channel this line was first built from; clones and swapped curves carry it over,
        /// while channel may be replaced by a derived copy.
        /// </summary>
        private Channel originalChannel;
        private bool isZapLok = false;

        public bool IsZapLok
        {
            get { return isZapLok; }
            set
            {
                if (isZapLok != value)
                {
                    isZapLok = value;
                }
            }
        }

        public Channel OriginalChannel
        {
            get { return originalChannel; }
            set { originalChannel = value; }
        }

        public Channel Channel
        {
            get { return channel; }
            set { channel = value; }
        }

        public int YIndex
        {
            get { return YAxisIndex; }
            set { YAxisIndex = value; }
        }

        /// <summary>
        /// Builds the curve from the channel's filtered point list; Tag holds the channel so code
        /// that has only the CurveItem can reach it.
        /// </summary>
        public ZGraphLine(Channel c) : base(c.Variable, c.FilteredPoints, c.Color, c.Symbol)
        {
            channel = c;
            originalChannel = c;
            this.Line.IsSmooth = c.IsSmooth;
            this.Line.SmoothTension = 0.25F;
            this.Line.Width = (float)c.Width;
            this.Line.Style = c.Style;
            this.Line.IsVisible = c.Visible;
            this.IsVisible = c.Visible;
            this.Color = c.Color;
            this.Tag = c;
            channel.NewFilteredPoints();

            // With the full description option, the channel range is appended to the title after a
            // space.
            if (General.Mainoptions.ShowFullChannelDescription)
            {
                Label.Text = c.Title + " " + c.Range;
            }
            else
                Label.Text = c.Title;
        }

        /// <summary>
        /// Builds the curve from the raw measurement points; the flag only selects this overload,
        /// and the full label shows variable and unit.
        /// </summary>
        public ZGraphLine(Channel c, bool useMeasurepointlist) : base(c.Variable, c.Measurepoints, c.Color, c.Symbol)
        {
            channel = c;
            originalChannel = c;
            this.Line.IsSmooth = c.IsSmooth;
            this.Line.SmoothTension = 0.25F;
            this.Line.Width = (float)c.Width;
            this.Line.Style = c.Style;
            this.Line.IsVisible = c.Visible;
            this.IsVisible = c.Visible;
            this.Tag = c;

            if (General.Mainoptions.ShowFullChannelDescription)
                Label.Text = c.Variable + " (" + c.Unit + ") " + c.Range;
            else
                Label.Text = c.Title;
        }

        /// <summary>
        /// Copies only the ZedGraph curve; callers set channel and originalChannel afterwards.
        /// </summary>
        public ZGraphLine(LineItem rhs) : base(rhs)
        {
        }

        public override string ToString()
        {
            return RMain.LineItem + " : " + Label.Text;
        }

        /// <summary>
        /// The copy gets its own cloned channel and keeps this line's label, original channel and Y
        /// axis placement, so it draws on the same axis.
        /// </summary>
        public ZGraphLine Clone()
        {
            Channel tmpchan = channel.Clone();
            ZGraphLine tmpline = new ZGraphLine(tmpchan);
            tmpline.originalChannel = originalChannel;
            tmpline.Label.Text = this.Label.Text;
            tmpline.YIndex = this.YAxisIndex;
            tmpline.IsY2Axis = this.IsY2Axis;
            return tmpline;
        }

        /// <summary>
        /// Swaps the axes: swapChannel's Y values become the new X values, the original channel's
        /// values become the new Y values, and the new channel is marked IsFx.
        /// </summary>
        public ZGraphLine Clone(Channel swapChannel)
        {
            LineItem tmppoint = base.Clone();
            Channel tmpchan = OriginalChannel.Clone(true);
            tmpchan.IsFx = true;
            double ypoint;
            double xpoint;
            int XIndex;
            ZGraphLine tmpline = null;

            //if measurepoints not exist, then use the filteredpoints
            if ((swapChannel.Measurepoints == null) || ((swapChannel.SortedX)))
            {
                // Runs when swapChannel has no measurement points or is sorted by X; the arrays
                // take the original channel's length, while the loop walks swapChannel's points.
                tmpchan.YValues = new double[originalChannel.YValues.Length];
                tmpchan.XValues = new double[originalChannel.XValues.Length];
                for (int i = 0; i <= swapChannel.XValues.Length - 1; i++)
                {
                    ypoint = swapChannel.YValues[i];
                    // swapChannel's X value indexes the original Y values; e.g. X[i]=3, Y[i]=10
                    // and original Y[3]=5 give the point (10, 5).
                    XIndex = (int)swapChannel.XValues[i];
                    xpoint = originalChannel.YValues[XIndex];
                    tmpchan.YValues[i] = xpoint;
                    tmpchan.XValues[i] = ypoint;
                }

                tmpline = new ZGraphLine(tmppoint);
                tmpline.channel = tmpchan;
                tmpline.Points = tmpchan.FilteredPoints = new FilteredPointList(tmpchan.XValues, tmpchan.YValues);
                tmpchan.FilteredPoints.SetBounds(tmpchan.XValues[0], tmpchan.XValues[tmpchan.XValues.Length - 1], General.Mainoptions.NoFilterPoints);
                tmpchan.SortedX = swapChannel.SortedX;
                tmpline.originalChannel = originalChannel;
                tmpline.Tag = tmpchan;
                return tmpline;
            }
            else
            {
                // Pairs swapChannel's i-th measurement Y with the original channel's i-th Y by
                // position, and stores i as the point's Z.
                PointPairList lst = new PointPairList();
                for (int i = 0; i < swapChannel.Measurepoints.Count; i++)
                {
                    ypoint = swapChannel.Measurepoints[i].Y;
                    XIndex = Convert.ToInt32(swapChannel.Measurepoints[i].Z) - 1;
                    xpoint = originalChannel.YValues[i];
                    lst.Add(ypoint, xpoint, i);
                }

                tmppoint.Points = tmpchan.Measurepoints = lst;
                tmpline = new ZGraphLine(tmppoint);
                tmpline.channel = tmpchan;
                tmpline.originalChannel = originalChannel;
                tmpline.Tag = tmpchan;
                tmpchan.SortedX = swapChannel.SortedX;
                return tmpline;
            }
        }

        /// <summary>
        /// Converts the pane point to data coordinates on this curve's Y axis, overwrites the Y
        /// value at the channel's ListIndex and clears the parent's IsOriginal flag.
        /// </summary>
        internal void Move(PointD toPoint, GraphPane gPane)
        {
            Location loc = ZGraphLocation.ToLocation(toPoint.X, toPoint.Y, gPane.YAxis, gPane.YAxisList[YAxisIndex]);
            channel.YValues[channel.ListIndex] = loc.Y;
            channel.Parent.IsOriginal = false;
        }

        internal void SmoothMeasurepoint()
        {
            channel.SmoothMesurepoint();
        }

        internal void Remove(GraphPane gPane)
        {
            int count = 0;

            // Index 0 is the main Y axis, which is never removed here.
            if (YAxisIndex > 0)
            {
                YAxis ax = gPane.YAxisList[YAxisIndex];

                foreach (LineItem li in gPane.CurveList)
                {
                    if (li.YAxisIndex == YAxisIndex)
                        count++;
                }

                // The count includes this line, so 1 means no other curve uses the axis.
                if (count == 1)
                {
                    gPane.YAxisList.Remove(ax);
                    // Later axes shift down one place, so Y curves above the removed index are
                    // renumbered; e.g. removing axis 1 of axes 0, 1, 2 moves curves on 2 to 1. Y2
                    // curves use a separate axis list.
                    foreach (CurveItem ci in gPane.CurveList)
                    {
                        if (!ci.IsY2Axis && ci.YAxisIndex > YAxisIndex)
                            ci.YAxisIndex--;
                    }
                }
            }

            gPane.CurveList.Remove(this);
        }


        /// <summary>
        /// Name, scales, scan rate and date come from the first parent measurement, the record
        /// count is the largest among the parents, and the duration and lead channel come from the
        /// longest one. Returns null when there is no ZGraphLine, or after an exception is shown.
        /// </summary>
        internal static Measurement CreateMeasurement(GraphPane gPane, string filename)
        {
            try
            {
                Measurement newMeasurement = new Measurement(filename);
                List<Measurement> used = new List<Measurement>();
                Measurement oldm = null;
                foreach (LineItem li in gPane.CurveList)
                {
                    if (li is ZGraphLine)
                    {
                        ZGraphLine zgl = (ZGraphLine)li;
                        // A parent is added only when it differs from the previous curve's parent,
                        // so consecutive curves of one measurement add it once.
                        if (zgl.channel.Parent !=  oldm )
                        {
                            oldm = zgl.channel.Parent;
                            used.Add(oldm);
                        }
                    }
                }
                if (used.Count < 1) return null;
                newMeasurement.Corporation = used[0].Corporation;
                string tmp = "";
                foreach (Measurement m in used)
                    tmp = tmp + m.Name + " ";
                tmp = tmp.Trim();
                if (tmp.Length > 23) tmp = tmp.Substring(0, 23);
                newMeasurement.Name = tmp;
                newMeasurement.Date = DateTime.Now.ToString("dd.MM.yyyy hh:mm:ss");
                newMeasurement.XScaleMin = used[0].XScaleMin;
                newMeasurement.XScaleMax = used[0].XScaleMax;
                Channel channelspecCHannel = null;
                if (used.Count >= 1)
                {
                    newMeasurement.Scanrate = used[0].Scanrate;
                    channelspecCHannel = used[0].Channels[0];
                    // used is never empty here, so this date replaces the current time set above.
                    newMeasurement.Date = used[0].Date;
                }
                long mRecords = 0;
                double mDuration = 0d;
                foreach (Measurement m in used)
                {
                    if (m.NoRecords > mRecords)
                    {
                        mRecords = m.NoRecords;
                    }
                    // The first space-separated token of Duration is read as a number, e.g. "12.5
                    // s" gives 12.5; an empty token is skipped.
                    string[] mDur = m.Duration.Split(' ');
                    if (!(mDur[0].Trim() == "") && (Convert.ToDouble(mDur[0] )) > mDuration)
                    {
                        mDuration = Convert.ToDouble(mDur[0]);
                        channelspecCHannel = m.Channels[0];
                        newMeasurement.Duration = m.Duration;

                    }
                     
                }
                newMeasurement.NoRecords = mRecords;
                newMeasurement.IsOriginal = false;
                newMeasurement.Version = "6.1";
                // The lead channel is added first, then the channel of each visible curve, whose
                // variable is also appended to ChannelsDescr.
                newMeasurement.ChannelsAdd(channelspecCHannel);
                foreach (LineItem li in gPane.CurveList)
                {
                    if (li is ZGraphLine)
                    {
                        ZGraphLine zgl = (ZGraphLine)li;
                        if (zgl.IsVisible)
                        {
                            newMeasurement.ChannelsDescr = newMeasurement.ChannelsDescr + zgl.channel.Variable + " ";
                            newMeasurement.ChannelsAdd(zgl.channel);
                        }
                    }
                }
                return newMeasurement;
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
                return null;
            }
        }
    }
}
