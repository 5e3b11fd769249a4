/*
 * Static helpers that read, write and format the X axis of a ZedGraph pane. The axis settings are
 * stored as one Axis element in a file in Intern.General.DefKBFFolder; Save(XAxis, XmlTextWriter)
 * writes the attributes in a fixed order and Load(XmlNode, ref XAxis, bool) reads them back by
 * position. The four static flags are process-wide: Load sets them from the file while Save and
 * FormatSpot read them, so spot values follow the last flags loaded or assigned. Other helpers fit
 * the scale maximum to the channels and apply shared font and grid settings.
 */
using System;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Globalization;
using Hydrocom6.Intern;
using ZedGraph;


namespace Hydrocom6.Data
{
    public static class ZGraphXAxis
    {
        /// <summary>
        /// Base name of the settings file; ".xml" is appended and the result is joined to
        /// Intern.General.DefKBFFolder.
        /// </summary>
        const string name = "xt";

        /// <summary>
        /// Shared by Load, Save and FormatSpot. The time flags make FormatSpot print a time span;
        /// the minute and hour flags divide seconds before formatting and choose the default title.
        /// </summary>
        internal static bool OnlyTime;
        internal static bool ScaleAsDatetime;
        internal static bool ScaleAsMinutes;
        internal static bool ScaleAsHours;

        /// <summary>
        /// Sets the X scale maximum to the largest GetMaxXValue of all channels on the pane. It
        /// starts from the first curve, so it can also lower the current maximum: channels ending
        /// at 100, 250 and 180 give 250. Every curve must be a ZGraphLine or the cast throws; an
        /// empty pane is left unchanged.
        /// </summary>
        internal static void SeScaleMaxByChannels(GraphPane gPane)
        {
            if (gPane.CurveList.Count > 0)
            {
                ZGraphLine l = (ZGraphLine)gPane.CurveList[0];
                gPane.XAxis.Scale.Max = l.Channel.GetMaxXValue();
                foreach (ZGraphLine c in gPane.CurveList)
                {
                    if (c.Channel.GetMaxXValue() > gPane.XAxis.Scale.Max)
                    {
                        gPane.XAxis.Scale.Max = c.Channel.GetMaxXValue();
                    }
                }
            }
        }

        /// <summary>
        /// With the common-font option on, replaces the title and scale fonts with new FontSpec
        /// objects. These keep the family, colour, bold, italic and underline but take the shared
        /// axis font size. Other settings of the old specs are not carried over, and the border is
        /// hidden again on each.
        /// </summary>
        internal static void SetFonts(XAxis x)
        {
            if (Intern.General.Mainoptions.AllAxisSameFont)
            {
                FontSpec fs = x.Title.FontSpec;
                x.Title.FontSpec = new FontSpec(fs.Family,
                    Intern.General.Mainoptions.AxisFontSize,
                    fs.FontColor,
                    fs.IsBold,
                    fs.IsItalic,
                    fs.IsUnderline);
                x.Title.FontSpec.Border.IsVisible = false;
                fs = x.Scale.FontSpec;

                x.Scale.FontSpec = new FontSpec(fs.Family,
                        Intern.General.Mainoptions.AxisFontSize,
                        fs.FontColor,
                        fs.IsBold,
                        fs.IsItalic,
                        fs.IsUnderline);
                x.Scale.FontSpec.Border.IsVisible = false;
            }
        }

        /// <summary>
        /// Sets a default title from the minute and hour flags ("min", "h", else "sec"), then
        /// applies the settings file if it exists, and the file's title replaces the default. Scale
        /// minimum and maximum are not taken from the file. Returns false if the file is missing or
        /// cannot be read.
        /// </summary>
        internal static bool Load(XAxis x)
        {
            if (ScaleAsMinutes)
                x.Title.Text = "min";
            else
            if (ScaleAsHours)
                x.Title.Text = "h";
            else
                x.Title.Text = "sec";
            string fileName = Intern.General.DefKBFFolder + name + ".xml";
            if (!File.Exists(fileName))
                return false;
            XmlReader r = null;
            try
            {
                r = XmlReader.Create(fileName);
                XmlDocument doc = new XmlDocument();
                doc.Load(r);
                XmlNode assistedChild = doc.ReadNode(r);
                assistedChild = doc.ChildNodes[0];
                Load(assistedChild, ref x, false);
                r.Close();
                return true;
            }
            catch (Exception e)
            {
                if (r != null) r.Close();
                HTErrorHandler.Show(e);
                return false;
            }
        }

        /// <summary>
        /// Reads the same file as the other overload but does not set a default title first.
        /// </summary>
        internal static bool Load(ref XAxis x)
        {
            string fileName = Intern.General.DefKBFFolder + name + ".xml";
            if (!File.Exists(fileName))
                return false;
            XmlReader r = null;
            try
            {
                r = XmlReader.Create(fileName);
                XmlDocument doc = new XmlDocument();
                doc.Load(r);
                XmlNode assistedChild = doc.ReadNode(r);
                assistedChild = doc.ChildNodes[0];
                Load(assistedChild, ref x, false);
                r.Close();
                return true;
            }
            catch (Exception e)
            {
                if (r != null) r.Close();
                HTErrorHandler.Show(e);
                return false;
            }
        }

        /// <summary>
        /// Attributes are read by index in the order Save writes them: 1 title, 2 colour, 3 to 5
        /// visibility flags, 6 and 7 min and max, 8 and 9 steps. The optional ones follow: 10
        /// format, 11 and 12 time flags, 13 decimal separator, 14 and 15 minute and hour flags. The
        /// Count checks let shorter elements load and leave the remaining settings unchanged.
        /// </summary>
        internal static bool Load(XmlNode xNode, ref XAxis x, bool withMinMax)
        {
            string decSeperator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string replaceString = decSeperator;
            if (xNode.Attributes.Count > 13)
                decSeperator = xNode.Attributes[13].Value;
            x.Title.Text = xNode.Attributes[1].Value;
            // Color.FromName does not fail on an unknown name; it returns a colour that is not a
            // known colour, which is then replaced by black.
            x.Color = Color.FromName(xNode.Attributes[2].Value);
            if (!x.Color.IsKnownColor)
                x.Color = Color.Black;
            x.IsVisible = Convert.ToBoolean(xNode.Attributes[3].Value);
            x.Scale.IsVisible = Convert.ToBoolean(xNode.Attributes[4].Value);
            x.IsAxisSegmentVisible = Convert.ToBoolean(xNode.Attributes[5].Value);
            if (withMinMax)
            {
                x.Scale.Min = Convert.ToDouble(xNode.Attributes[6].Value.Replace(decSeperator, replaceString));
                x.Scale.Max = Convert.ToDouble(xNode.Attributes[7].Value.Replace(decSeperator, replaceString));
            }
            x.Scale.MajorStep = Convert.ToDouble(xNode.Attributes[8].Value.Replace(decSeperator, replaceString));
            x.Scale.MinorStep = Convert.ToDouble(xNode.Attributes[9].Value.Replace(decSeperator, replaceString));
            if (xNode.Attributes.Count > 10)
                x.Scale.Format = xNode.Attributes[10].Value;
            if (xNode.Attributes.Count > 11)
            {
                ScaleAsDatetime = Convert.ToBoolean(xNode.Attributes[11].Value);
                OnlyTime = Convert.ToBoolean(xNode.Attributes[12].Value);
            }
            if (xNode.Attributes.Count > 14)
            {
                ScaleAsMinutes = Convert.ToBoolean(xNode.Attributes[14].Value);
                ScaleAsHours = Convert.ToBoolean(xNode.Attributes[15].Value);
            }
            // The first child is the title font written by ZGraphFont.SaveFontSpec; an empty title
            // falls back to "sec".
            XmlNode node = xNode.ChildNodes[0];
            x.Title.FontSpec = ZGraphFont.LoadFontSpec(node);
            if (x.Title.Text.Trim() == "")
                x.Title.Text = "sec";
            return true;
        }

        /// <summary>
        /// Writes the Axis element. Load(XmlNode, ref XAxis, bool) depends on this attribute order
        /// by index, so new attributes must go at the end. On failure the writer is closed and the
        /// method returns false.
        /// </summary>
        internal static bool Save(XAxis x, XmlTextWriter xw)
        {
            try
            {
                xw.WriteStartElement("Axis");
                xw.WriteAttributeString("Version", Intern.General.Versionnumber.ToString());
                xw.WriteAttributeString("Variable", x.Title.Text);
                xw.WriteAttributeString("Color", x.Color.Name);
                xw.WriteAttributeString("Visible", x.IsVisible.ToString());
                xw.WriteAttributeString("ShowValues", x.Scale.IsVisible.ToString());
                xw.WriteAttributeString("ShowLines", x.IsAxisSegmentVisible.ToString());
                xw.WriteAttributeString("ScaleMin", x.Scale.Min.ToString());
                xw.WriteAttributeString("ScaleMax", x.Scale.Max.ToString());
                xw.WriteAttributeString("MajorStep", x.Scale.MajorStep.ToString());
                xw.WriteAttributeString("MinorSTep", x.Scale.MinorStep.ToString());
                xw.WriteAttributeString("Format", x.Scale.Format);
                xw.WriteAttributeString("ScaleAsDateTime", ScaleAsDatetime.ToString());
                xw.WriteAttributeString("OnlyTime", OnlyTime.ToString());
                xw.WriteAttributeString("DecimalSeparator", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                xw.WriteAttributeString("ScaleAsMinutes", ScaleAsMinutes.ToString());
                xw.WriteAttributeString("ScaleAsHours", ScaleAsHours.ToString());
                ZGraphFont.SaveFontSpec(x.Title.FontSpec, xw);
                xw.WriteEndElement();
                return true;
            }
            catch (Exception e)
            {
                if (xw != null) xw.Close();
                HTErrorHandler.Show(e);
                return false;
            }
        }

        /// <summary>
        /// x.Tag must hold the Channel, which is saved first; if that fails no axis file is
        /// written. Otherwise the existing file is deleted and replaced by a UTF-32 one.
        /// </summary>
        internal static bool Save(XAxis x)
        {
            Channel ch = (Channel)x.Tag;
            if (!ch.Save(false))
                return false;
            string fileName = Intern.General.DefKBFFolder + name + ".xml";
            if (File.Exists(fileName))
                File.Delete(fileName);
            XmlTextWriter xw = new XmlTextWriter(fileName, System.Text.Encoding.UTF32);
            if (Save(x, xw))
            {
                xw.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies the grid options to both the major and minor grid lines with one colour, pen
        /// width and dash-off value; only visibility differs between them.
        /// </summary>
        internal static void SetGrid(ref XAxis x, Gridproperties gp)
        {
            x.MajorGrid.IsVisible = gp.MajorVisible;
            x.MinorGrid.IsVisible = gp.MinorVisible;
            x.MajorGrid.Color = x.MinorGrid.Color = gp.GridColor;
            float w;
            x.MinorGrid.PenWidth = x.MajorGrid.PenWidth = w = gp.PenWidth;
            x.MinorGrid.DashOff = x.MajorGrid.DashOff = w = gp.DashOff;
        }

        /// <summary>
        /// Converts a value in seconds for display. It is divided by 60 or 3600 when the minute or
        /// hour flag is set, then either printed with format or, when a time flag is set, truncated
        /// to whole seconds and shown as a TimeSpan. 7260 with the hour flag and format "0.00"
        /// gives 2.02 in the current culture's notation, and 7260 with only the date-time flag
        /// gives "02:01:00". Any exception yields an empty string.
        /// </summary>
        internal static string FormatSpot(double value, string format)
        {
            try
            {
                if (ScaleAsMinutes) value /= 60d;
                if (ScaleAsHours) value /= 3600d;
                if (ScaleAsDatetime || OnlyTime)
                {
                    TimeSpan t = new TimeSpan(0, 0, (int)value);
                    string result = t.ToString();
                    return result;
                }

                return value.ToString(format);
            }
            catch { return String.Empty; }
        }
    }
}
