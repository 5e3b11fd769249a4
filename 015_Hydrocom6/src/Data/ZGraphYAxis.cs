/*
 * Wraps a ZedGraph left-hand value axis with the channels it scales and keeps its look in a
 * per-axis XML file. The channel constructor sets colours, title and a narrow-channel range from
 * one Channel and stores it in Tag for later saving and loading. Save writes an Axis element whose
 * attribute positions Load(XmlNode) reads back by index, with optional trailing attributes and a
 * second font element allowed to be absent. ConvertToY2Axis and Clone create new axes that share
 * this axis's Channels list and Tag.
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
    #region ZGraphYAxis
        /// <summary>
        /// Left-hand Y axis tied to one variable; Name is also the stem of the file Save and Load
        /// use.
        /// </summary>
        public class ZGraphYAxis : YAxis
        {
            #region Fields
                /// <summary>
                /// "y" plus the variable; as file name stem it keeps this axis's file apart from
                /// the "y2" file of a right axis for the same variable.
                /// </summary>
                private String name;
                private String variable;
                /// <summary>
                /// Channels scaled by this axis; starts with the constructor's one channel and may
                /// be the same list object as another axis's after conversion or cloning.
                /// </summary>
                private List<Channel> channels = new List<Channel>();
            #endregion Fields

            #region Constructors
                /// <summary>
                /// Styles the axis from the channel: grids off, ticks outside and only on this
                /// side, colours from the channel; the channel is kept in Tag for Save and Load.
                /// </summary>
                public ZGraphYAxis(String name, Channel c)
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
                    // A blank description or "-" falls back to the variable; otherwise the
                    // description is trimmed before it becomes the title.
                    if (c.Description.Trim() == "" || c.Description == "-")
                    { Title.Text = c.Variable; }
                    else
                    { Title.Text = c.Description.Trim(); }

                    Tag = c;

                    this.name = "y" + c.Variable;
                    variable = c.Variable;
                    channels.Add(c);

                    //errechnetes max.
                    if (c.Max - c.Min < 1)
                        {
                            // For a span under one unit the range is three units from one below
                            // the truncated minimum: Min 0.2 and Max 0.9 give -1 to 2.
                            Scale.Min = Math.Truncate(c.Min);
                            Scale.Min -= 1;
                            Scale.Max = Scale.Min + 3;
                        }
                }

                /// <summary>
                /// Used by Clone; only ZedGraph settings are copied, so name and variable are null
                /// and Channels empty until set.
                /// </summary>
                public ZGraphYAxis(YAxis y)
                : base(y)
                {
                }

                /// <summary>
                /// Bare axis filled in afterwards by ConvertToYAxis in the right-axis class.
                /// </summary>
                public ZGraphYAxis()
                {
                    MajorTic.IsOpposite = MajorTic.IsInside = false;
                    MinorTic.IsOpposite = MinorTic.IsInside = false;
                }
            #endregion Constructors

            #region Properties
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

                /// <summary>
                /// Assigning replaces the list reference, which is how ConvertToY2Axis and Clone
                /// share one list between axes.
                /// </summary>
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
            #endregion Properties

            #region Methods
                /// <summary>
                /// Produces a right-axis twin with the same look, range, format and channels under
                /// the "y2" name. Fonts are cloned so they can change independently; Tag and
                /// Channels are the same objects.
                /// </summary>
                internal ZGraphY2Axis ConvertToY2Axis()
                {
                    ZGraphY2Axis res = new ZGraphY2Axis();
                    res.Name = "y2" + variable;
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

                    // The label angle is negated so right-hand labels face the other way, matching
                    // the -90 that the right axis's Load uses by default.
                    res.Scale.FontSpec.Angle = -Scale.FontSpec.Angle;
                    res.Tag = Tag;
                    res.Channels = channels;

                    return res;
                }



                /// <summary>
                /// Same attribute layout as the right axis except for the element name;
                /// Load(XmlNode) reads these by index, so their order must stay as written.
                /// </summary>
                public bool Save(XmlTextWriter xw)
                {
                    try
                        {
                            xw.WriteStartElement("Axis");
                            xw.WriteAttributeString("Version", Versionnumber.ToString());

                            xw.WriteAttributeString("Variable", variable);
                            xw.WriteAttributeString("Color", Color.Name);
                            xw.WriteAttributeString("Visible", IsVisible.ToString());
                            xw.WriteAttributeString("ShowValues", Scale.IsVisible.ToString());
                            xw.WriteAttributeString("ShowLines", IsAxisSegmentVisible.ToString());
                            // Written in the current culture; the DecimalSeparator attribute below
                            // records which separator that was.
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
                            // Scale font must follow the title font, because Load reads child 0 as
                            // title and child 1 as scale.
                            ZGraphFont.SaveFontSpec(Scale.FontSpec, xw);

                            xw.WriteEndElement();

                            xw.Flush();

                            return true;
                        }
                    catch (Exception ex)
                        {
                            // The writer is closed on failure, so the parameterless Save leaves it
                            // alone in that case.
                            if(xw != null) xw.Close();
                            HTErrorHandler.Show(ex);
                            return false;
                        }
                }

                /// <summary>
                /// The channel is saved first; if that fails no axis file is written. Otherwise any
                /// old file is deleted and the axis is written to the upper or default folder
                /// depending on the channel's IsUpper.
                /// </summary>
                internal bool Save()
                {
                    Channel c = (Channel) Tag;
                    if(!c.Save(false))
                        {return false;}

                    string kbfname = DefKBFFolder + name + ".xml";
                    if (c.IsUpper) kbfname = DefKBFFolderUpper + name + ".xml";
                    if (File.Exists(kbfname)) File.Delete(kbfname);
                    XmlTextWriter xw = new XmlTextWriter(kbfname, Encoding.UTF32);
                    // Only the success path closes the writer here; the failing Save(xw) has
                    // already closed it.
                    if (Save(xw))
                        {
                            xw.Close();
                            return true;
                        }
                    else
                        {return false;}
                }



                /// <summary>
                /// Resolves the file as Save does, falling back to the default folder if Tag cannot
                /// be read as a Channel. Returns false quietly when the file does not exist and
                /// shows the error when reading fails.
                /// </summary>
                internal bool Load()
                {
                    string kbfname = DefKBFFolder + name + ".xml";
                    try
                    {
                        Channel c = (Channel)Tag;
                        if (c.IsUpper) kbfname = DefKBFFolderUpper + name + ".xml";
                    }
                    catch { }

                    if (!File.Exists(kbfname)) {return false;}

                    XmlReader reader = null;
                    try
                    {
                        reader = XmlReader.Create(kbfname);
                        XmlDocument doc1 = new XmlDocument();
                        doc1.Load(reader);

                        XmlNode xRoot1 = doc1.DocumentElement;


                        // Success depends only on no exception being thrown; the returned flag is
                        // ignored.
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
                /// Index 1 is the Variable attribute, as Version is written at index 0.
                /// </summary>
                internal static string GetVariable(XmlNode xNode)
                {
                    string variable = string.Empty;
                    //Read the Atributes
                    variable = xNode.Attributes[1].Value;
                    return variable;
                }

                /// <summary>
                /// Reads attributes by position; the checks on Attributes.Count let shorter
                /// elements without Format, Title, DecimalSeparator or ShowZeroLine still load,
                /// keeping current settings for what is missing.
                /// </summary>
                internal bool Load(XmlNode xNode)
                {
                    // The stored separator is swapped for the current culture's before parsing:
                    // "1.25" stored with "." reads as "1,25", which is 1.25 under a "," culture.
                    string seperator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    string replseperator = seperator;

                    if (xNode.Attributes.Count > 12)
                        seperator = xNode.Attributes[12].Value;

                    //Read the Atributes
                    Color = Color.FromName(xNode.Attributes[2].Value);
                    // A colour that is neither a known name nor an ARGB hex value loads as black.
                    int argb;
                    // An unnamed colour was saved by Color.Name as ARGB hex text, and this parses
                    // it back.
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
                            // Setting a stored format turns automatic formatting off.
                            Scale.Format = xNode.Attributes[10].Value;
                            Scale.FormatAuto = false;
                        }
                    if (xNode.Attributes.Count > 11)
                        Title.Text = xNode.Attributes[11].Value;

                    if (xNode.Attributes.Count > 13)
                        MajorGrid.IsZeroLine = bool.Parse(xNode.Attributes[13].Value);

                    // Child 0 is required; it holds the title font.
                    XmlNode child = xNode.ChildNodes[0];
                    Title.FontSpec = ZGraphFont.LoadFontSpec(child);

                    if (xNode.ChildNodes.Count > 1)
                        Scale.FontSpec = ZGraphFont.LoadFontSpec(xNode.ChildNodes[1]);
                    else
                        {
                            // Without a scale font element the title font is reused, turned to 90
                            // degrees for a left axis.
                            Scale.FontSpec = ZGraphFont.LoadFontSpec(child);
                            Scale.FontSpec.Angle = 90;
                        }

                    // Tick colours are not saved and follow the axis colour.
                    MinorTic.Color = MajorTic.Color = Color;

                    return true;
                }


                public override string ToString()
                {
                    // "Y", the resource text RMain.AxisItem and the title.
                    return "Y " + RMain.AxisItem + " : " + Title.Text;
                }

                /// <summary>
                /// base.Clone plus the copy constructor copy the ZedGraph settings; name and
                /// variable are copied and the Channels list is shared.
                /// </summary>
                public ZGraphYAxis Clone()
                {
                    YAxis t = base.Clone();
                    ZGraphYAxis tz = new ZGraphYAxis(t);
                    tz.name = name;
                    tz.variable = variable;
                    tz.Channels = channels;
                    return tz;
                }
            #endregion Methods
        }
    #endregion ZGraphYAxis
}
