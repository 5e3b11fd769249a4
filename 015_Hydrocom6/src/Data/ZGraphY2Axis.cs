/*
 * Wraps a ZedGraph right-hand value axis so that it carries the measurement channels it scales and
 * keeps its look in its own XML file. The channel constructor takes colours, title and, for narrow
 * channels, a fixed range from one Channel and stores that Channel in Tag. Save and Load then
 * write and read a single Y2Axis element whose attribute order Load(XmlNode) depends on, because
 * it reads attributes by position. ConvertToYAxis and Clone build new axis objects that share the
 * same Channels list instead of copying it, so channel changes made through one axis show on the
 * other.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Drawing;
using System.IO;
using Hydrocom6.Intern;
using static Hydrocom6.Intern.General;
using Hydrocom6.Resources;
using ZedGraph;

namespace Hydrocom6.Data
{
    #region Calss ZGraphY2Axis
        /// <summary>
        /// Right-hand Y axis tied to one variable; Name also serves as the file name stem, so Save
        /// and Load address the file built from it.
        /// </summary>
        class ZGraphY2Axis : Y2Axis
        {
            #region Fields
                /// <summary>
                /// Identifier and file name stem; the channel constructor sets it to "y2" plus the
                /// variable, which keeps it apart from the "y" name a left axis gets for the same
                /// variable.
                /// </summary>
                private String name;
                private String variable;
                /// <summary>
                /// Channels drawn against this axis; the channel constructor adds its one Channel,
                /// and ConvertToYAxis and Clone hand this same list object on.
                /// </summary>
                private List<Channel> channels = new List<Channel>();
            #endregion Fields

            #region Constructors
                /// <summary>
                /// Grids are off, ticks sit outside and only on this side, and every colour comes
                /// from the channel; the channel goes into Tag, which Save and Load later cast back
                /// to Channel.
                /// </summary>
                public ZGraphY2Axis(String name, Channel c)
                {
                    MajorGrid.IsZeroLine = Mainoptions.ZerolineShow;

                    Scale.FormatAuto = true;
                    MajorGrid.IsVisible = false;
                    MinorGrid.IsVisible = false;

                    Title.FontSpec.IsBold = Scale.FontSpec.IsBold = false;
                    Title.FontSpec.Size = Scale.FontSpec.Size = Mainoptions.AxisFontSize;
                    Title.FontSpec.FontColor = Scale.FontSpec.FontColor = c.Color;
                    Title.FontSpec.DropShadowOffset = 0;

                    MajorTic.Color = c.Color;
                    MajorTic.IsOpposite = MajorTic.IsInside = false;
                    MinorTic.Color = c.Color;
                    MinorTic.IsOpposite = MinorTic.IsInside = false;

                    Color = c.Color;
                    // A blank description or a lone dash falls back to the variable as title;
                    // otherwise the description is used untrimmed.
                    if (c.Description.Trim() == "" || c.Description == "-")
                        {Title.Text = c.Variable;}
                    else
                        { Title.Text = c.Description; }

                    Tag = c;

                    this.name = "y2" + c.Variable;
                    variable = c.Variable;
                    channels.Add(c);

                    //errechnetes max.
                    if (c.Max - c.Min < 1)
                        {
                            // A channel spanning less than one unit gets a three-unit range
                            // starting one below its truncated minimum: Min 4.7 and Max 5.2 give 3
                            // to 6, and since truncation goes toward zero, Min -2.3 gives -3 to 0.
                            // Wider channels get no range here.
                            Scale.Min = Math.Truncate(c.Min);
                            Scale.Min -= 1;
                            Scale.Max = Scale.Min + 3;
                        }
                }

                /// <summary>
                /// Used by Clone: the base constructor copies the ZedGraph axis settings, but name
                /// and variable stay null and Channels is a fresh empty list until the caller sets
                /// them.
                /// </summary>
                public ZGraphY2Axis(Y2Axis y)
                : base(y)
                {
                }

                /// <summary>
                /// Bare axis used by ConvertToY2Axis in the left-axis class, which copies every
                /// other setting after construction.
                /// </summary>
                public ZGraphY2Axis()
                {
                    MajorTic.IsOpposite = MajorTic.IsInside = false;
                    MinorTic.IsOpposite = MinorTic.IsInside = false;
                }
            #endregion Constructors

            #region Properties
                public List<Channel> Channels
                {
                    get { return channels; }
                    set
                    {
                        if (channels != value)
                        {
                            channels = value;
                        }
                    }
                }

                public string Name
                {
                    get { return name; }
                    set { name = value; }
                }

                public String Variable
                {
                    get { return variable; }
                    set { variable = value; }
                }
            #endregion Properties

            #region Methods
                /// <summary>
                /// Font specs are cloned, so the two axes can be restyled apart, while Tag and the
                /// Channels list are shared references; the name switches to the "y" form.
                /// </summary>
                internal ZGraphYAxis ConvertToYAxis()
                {
                    ZGraphYAxis res = new ZGraphYAxis();
                    res.Name = "y" + variable;
                    res.Variable = variable;

                    res.MajorGrid.IsZeroLine = MajorGrid.IsZeroLine;
                    res.Scale.FormatAuto = Scale.FormatAuto;

                    res.MajorGrid.IsVisible = MajorGrid.IsVisible;
                    res.MinorGrid.IsVisible = MinorGrid.IsVisible;

                    res.Title.FontSpec = Title.FontSpec.Clone();
                    res.Scale.FontSpec = Scale.FontSpec.Clone();

                    res.MajorTic.Color = MajorTic.Color;
                    res.MajorTic.IsInside = MajorTic.IsInside;
                    res.MajorTic.IsOpposite = MajorTic.IsOpposite;
                    res.MinorTic.Color = MinorTic.Color;
                    res.MinorTic.IsInside = MinorTic.IsInside;
                    res.MinorTic.IsOpposite = MinorTic.IsOpposite;

                    res.Color = Color;
                    res.Title.Text = Title.Text;

                    res.Scale.Min = Scale.Min;
                    res.Scale.Max = Scale.Max;
                    res.Scale.MinorStep = Scale.MinorStep;
                    res.Scale.MajorStep = Scale.MajorStep;
                    res.Scale.Format = Scale.Format;

                    // Scale labels turn the other way, in line with the 90 and -90 angles Load
                    // gives left and right axes when no scale font is stored.
                    res.Scale.FontSpec.Angle = -Scale.FontSpec.Angle;
                    res.Tag = Tag;
                    res.Channels = channels;

                    return res;
                }



                /// <summary>
                /// The attributes must keep this order because Load(XmlNode) reads them by index,
                /// with Version at 0, Variable at 1 and ShowZeroLine at 13.
                /// </summary>
                internal bool Save(XmlTextWriter xw)
                {
                    try
                    {
                        xw.WriteStartElement("Y2Axis");
                        xw.WriteAttributeString("Version", Versionnumber.ToString());

                        xw.WriteAttributeString("Variable", variable);
                        xw.WriteAttributeString("Color", Color.Name);
                        xw.WriteAttributeString("Visible", IsVisible.ToString());
                        xw.WriteAttributeString("ShowValues", Scale.IsVisible.ToString());
                        xw.WriteAttributeString("ShowLines", IsAxisSegmentVisible.ToString());
                        // Numbers are written in the current culture, so the separator stored
                        // below lets Load translate them under a different culture.
                        xw.WriteAttributeString("ScaleMin", Scale.Min.ToString());
                        xw.WriteAttributeString("ScaleMax", Scale.Max.ToString());
                        xw.WriteAttributeString("MajorStep", Scale.MajorStep.ToString());
                        xw.WriteAttributeString("MinorStep", Scale.MinorStep.ToString());
                        xw.WriteAttributeString("Format", Scale.Format);
                        xw.WriteAttributeString("Title", Title.Text);
                        xw.WriteAttributeString("DecimalSeparator",
                            System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                        xw.WriteAttributeString("ShowZeroLine", MajorGrid.IsZeroLine.ToString());

                        //Fonts
                        ZGraphFont.SaveFontSpec(Title.FontSpec, xw);
                        // Written after the title font: Load reads the first child element as
                        // title font and the second, if present, as scale font.
                        ZGraphFont.SaveFontSpec(Scale.FontSpec, xw);

                        xw.WriteEndElement();

                        xw.Flush();

                        return true;
                    }
                    catch (Exception ex)
                    {
                        // On failure the writer is closed here, so the caller must not close it
                        // again.
                        if (xw != null) xw.Close();
                        HTErrorHandler.Show(ex);
                        return false;
                    }
                }

                /// <summary>
                /// Saves the owning channel first and writes the axis file only if that succeeded.
                /// The file goes to the upper folder when the channel's IsUpper is set, otherwise
                /// to the default folder, named Name plus ".xml", and any existing file is deleted
                /// first.
                /// </summary>
                internal bool Save()
                {
                    // Tag must hold the Channel set by the channel constructor; any other Tag
                    // makes this cast or the call below throw.
                    Channel c = (Channel) Tag;
                    if (!c.Save(false))
                        {return false;}

                    string kbfname = DefKBFFolder + name + ".xml";
                    if (c.IsUpper) kbfname = DefKBFFolderUpper + name + ".xml";
                    if (File.Exists(kbfname)) File.Delete(kbfname);
                    XmlTextWriter xw = new XmlTextWriter(kbfname, Encoding.UTF32);
                    // Save(xw) closes the writer itself on failure, so only the success branch
                    // closes it here.
                    if (Save(xw))
                        {
                            xw.Close();
                            return true;
                        }
                    else
                        {return false;}
                }



                /// <summary>
                /// Picks the file the same way as Save. The try around the cast lets an axis whose
                /// Tag is not a Channel still load from the default folder. A missing file returns
                /// false without a message; a read or parse error is shown and returns false.
                /// </summary>
                internal bool Load()
                {
                    string kbfname = DefKBFFolder + name + ".xml";
                    try
                        {
                            Channel c = (Channel)Tag;
                            if (c.IsUpper) kbfname = DefKBFFolderUpper + name + ".xml";
                        }
                    catch{}

                    if (!File.Exists(kbfname)) {return false;}

                    XmlReader reader = null;
                    try
                    {
                        reader = XmlReader.Create(kbfname);
                        XmlDocument doc1 = new XmlDocument();
                        doc1.Load(reader);

                        XmlNode xRoot1 = doc1.DocumentElement;

                        // The boolean from Load(XmlNode) is not checked; only an exception decides
                        // the result.
                        Load(xRoot1);
                        reader.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (reader != null) reader.Close();
                        HTErrorHandler.Show(ex);
                        return false;
                    }
                }

                /// <summary>
                /// Reads the variable from a saved element without building an axis; index 1 is
                /// Variable because Save writes Version first.
                /// </summary>
                internal static string GetVariable(XmlNode xNode)
                {
                    string variable = string.Empty;
                    //Read the Atributes
                    variable = xNode.Attributes[1].Value;


                    return variable;
                }

                /// <summary>
                /// Attribute counts above 10 to 13 guard the optional Format, Title,
                /// DecimalSeparator and ShowZeroLine, so elements lacking them still load and those
                /// settings keep their current values.
                /// </summary>
                internal bool Load(XmlNode xNode)
                {
                    string seperator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    string replseperator = seperator;

                    if (xNode.Attributes.Count > 12)
                        seperator = xNode.Attributes[12].Value;


                    //Read the Atributes
                    Color = Color.FromName(xNode.Attributes[2].Value);
                    // A colour that is neither a known name nor an ARGB hex value loads as black.
                    int argb;
                    // Color.Name of an unnamed colour is its ARGB hex text, which parses here back
                    // into that colour.
                    if (!Color.IsKnownColor && int.TryParse(xNode.Attributes[2].Value, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out argb)) {Color = Color.FromArgb(argb);}
                    else if (!Color.IsKnownColor) {Color = Color.Black;}
                    IsVisible = Convert.ToBoolean(xNode.Attributes[3].Value);
                    Scale.IsVisible = Convert.ToBoolean(xNode.Attributes[4].Value);
                    IsAxisSegmentVisible = Convert.ToBoolean(xNode.Attributes[5].Value);
                    Scale.Min = Convert.ToDouble((xNode.Attributes[6].Value).Replace(seperator, replseperator));
                    Scale.Max = Convert.ToDouble((xNode.Attributes[7].Value).Replace(seperator, replseperator));
                    Scale.MajorStep = Convert.ToDouble((xNode.Attributes[8].Value).Replace(seperator, replseperator));
                    Scale.MinorStep = Convert.ToDouble((xNode.Attributes[9].Value).Replace(seperator, replseperator));
                    if (xNode.Attributes.Count > 10)
                        {
                            // A stored format switches automatic formatting off so that it takes
                            // effect.
                            Scale.Format = xNode.Attributes[10].Value;
                            Scale.FormatAuto = false;
                        }
                    if (xNode.Attributes.Count > 11)
                        Title.Text = xNode.Attributes[11].Value;

                    if (xNode.Attributes.Count > 13)
                        MajorGrid.IsZeroLine = bool.Parse(xNode.Attributes[13].Value);

                    // The first child element is required and sets the title font.
                    XmlNode child = xNode.ChildNodes[0];
                    Title.FontSpec = ZGraphFont.LoadFontSpec(child);

                    if (xNode.ChildNodes.Count > 1)
                        Scale.FontSpec = ZGraphFont.LoadFontSpec(xNode.ChildNodes[1]);
                    else
                        {
                            // With no second font element the scale labels reuse the title font,
                            // turned to -90 degrees.
                            Scale.FontSpec = ZGraphFont.LoadFontSpec(child);
                            Scale.FontSpec.Angle = -90;
                        }

                    // Tick colours are not stored, so they follow the loaded axis colour.
                    MinorTic.Color = MajorTic.Color = Color;

                    return true;
                }


                public override string ToString()
                {
                    // "Y2", the resource text RMain.AxisItem, then the title.
                    return "Y2 " +  RMain.AxisItem  + " : " + Title.Text;
                }

                /// <summary>
                /// Copies the ZedGraph settings through base.Clone and the copy constructor, then
                /// name and variable; the Channels list is shared, not copied.
                /// </summary>
                internal ZGraphY2Axis Clone()
                {
                    Y2Axis t = base.Clone();
                    ZGraphY2Axis tz = new ZGraphY2Axis(t);
                    tz.name = name;
                    tz.variable = variable;
                    tz.Channels = channels;
                    return tz;
                }

            #endregion Methods
        }
    #endregion Calss ZGraphY2Axis
}
