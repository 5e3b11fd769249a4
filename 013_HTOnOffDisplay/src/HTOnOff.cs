/*
 * A WinForms user control shows up to 32 on/off channels as a grid of LED, switch or smiley
 * images, with a title strip and a drawn rim around them. Each channel reads one bit of LongValue,
 * lowest bit first: panValue_Paint rebuilds the square cells when doResize is set, picks an image
 * size through SetImages, then draws every bit through PaintValue, while panTitle_Paint draws the
 * title and OnPaintBackground draws the frame. Property setters store a value and then set
 * doResize or invalidate the area that depends on it. The Style setter overwrites a whole set of
 * colour and rim fields at once, which is why both Clone methods apply Style first. Save writes
 * every setting as attributes in a fixed order, and LoadFromXMLNode reads them back by position,
 * so the two lists must stay aligned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using AlmeNex;



namespace HTOnOffDisplay
{
    /// <summary>
    /// HTOnOff can be used for on/off or multichannel value display. 
    /// For value representation of multichannel data up to 32 LEDs or switches can be used.
    /// For multichannel data up to 32 single channels are possible (there has to be a 32 bit value that will be displayed).
    /// HTOnOff is supported by almenex.dll
    /// </summary>
    public partial class HTOnOff : System.Windows.Forms.UserControl, DisplayControl
    {
        /// <summary>
        /// Starts as NaN, and NaN compares unequal to every number, so the first assignment through
        /// Value counts as a change whatever is assigned. Value only feeds LongValue, and the
        /// drawing code reads LongValue.
        /// </summary>
        private double value = Double.NaN;
        /// <summary>
        /// The alarm limits start as NaN and travel through Save, LoadFromXMLNode and both Clone
        /// methods together with AlarmColor.
        /// </summary>
        private double alarmMaxValue = Double.NaN;
        private double alarmMinValue = Double.NaN;
       
        // MaxValue ist the maximum value range. This value currently won't show up in
        // any way, but can be used in future enhancements.
        private double maxValue = Double.NaN;

        // MinValue ist the minimum value that can be displayed.
        // This property can be set, but currently won't take any effect in this version
        // Coud be used for bar displayal.
        private double  minValue =Double.NaN;
        /// <summary>
        /// Rim thickness in pixels. Style, RimWidth and FrameShow set the control's Padding to it,
        /// so the docked layout panel sits inside the frame that OnPaintBackground draws. With the
        /// designer size of 313x225 and a width of 8, the layout panel gets 297x209 at offset 8,8.
        /// </summary>
        private int rimWidth = 8;
        private System.Drawing.Color rimBackColor = Color.Silver;
        private System.Drawing.Color rimForeColor = Color.DarkSlateGray;
        private int integerPlaces = 3;
        private int decimalplaces = 2;
        private int minMaxDecimalplaces = 2;
        /// <summary>
        /// titleBottom and titleShow together choose the row heights of the layout panel: 80/20
        /// with the title shown, or 100/0 and 0/100 with it hidden. Which row gets which share
        /// depends on the row the title occupies.
        /// </summary>
        private bool titleBottom = true;
        private bool titleShow = true;
        private string title = "p1 (bar)";
        private bool frameShow = true;
        private Color alarmColor = Color.Red;
        private Color markerColor = Color.LimeGreen;
        private Color valueColor = Color.DarkSlateGray;
        /// <summary>
        /// Channel count, which the NoMultiChannels setter keeps within 1 to 32. The start value of
        /// 12 matches maxRows 3, maxCols 4 and the 12-slot vRecs below, the same grid the setter
        /// would build, so the control paints correctly before any count is assigned.
        /// </summary>
        private int noMultiChannels =12;
        private bool fromLeftToRight = true;
        /// <summary>
        /// Bit i of this value drives channel i+1, lowest bit first. Bits at or above
        /// noMultiChannels are not drawn.
        /// </summary>
        private uint longValue = 218893066u;
        /// <summary>
        /// Edge length in pixels of one square channel cell, recomputed by panValue_Paint.
        /// SetImages chooses the image resolution from it, so until the first layout pass the start
        /// value of 10 selects the 16-pixel images.
        /// </summary>
        private float sideLength =10;
        private bool showChannelIndex = true;
        private bool markerAutomatic = true;
        /// <summary>
        /// Tooltip text for the value panel, rebuilt from LongValue on every paint.
        /// </summary>
        private string  totValue ="";
        private int backgroundFading=200;
        private int rimFading = 125;
        private int lightAngle = 45;
        /// <summary>
        /// maxRows and maxCols give the grid shape, and vRecs holds one cell rectangle per channel,
        /// with index 0 for channel 1. NoMultiChannels replaces vRecs with an array of exactly the
        /// channel count, so every loop over it has to stop at noMultiChannels.
        /// </summary>
        private int maxRows = 3;
        private int maxCols = 4;
        private RectangleF[] vRecs = new RectangleF[12];
        /// <summary>
        /// The image pair drawn for set and cleared bits. SetImages replaces both whenever the
        /// switch style or the cell size changes.
        /// </summary>
        private Image imageOn = Images.LED_Yellow_On_256;
        private Image imageOff = Images.LED_Gray_Off_256;
        /// <summary>
        /// Brush for the channel numbers. ValueColor and the Style presets create a new one
        /// whenever the value colour changes.
        /// </summary>
        private System.Drawing.SolidBrush valueBrush = new SolidBrush(Color.DarkSlateGray);
        private bool showInnerRim = true;
        /// <summary>
        /// Tag object for the owner. The control only stores it, and neither Clone method copies
        /// it.
        /// </summary>
        private object channel;
        private bool isMultichannel;
        /// <summary>
        /// Set whenever size, grid, direction or style changes. panValue_Paint then recomputes cell
        /// rectangles, index font and images, and clears the flag in its finally block.
        /// </summary>
        private bool doResize;
        /// <summary>
        /// Font for the channel numbers, sized to one sixth of the cell edge. While it is null, the
        /// next paint also runs the layout pass.
        /// </summary>
        private Font valueFont;
        // true if the value evaluates a digital signal and false if the value
        // evaluates a non digital analog signal.
        private bool onOffValue = false;

        // Simple rim will show a frame that is as wide as the rimWidth but has no 3-distance look.
        private bool simpleRim = false;

        // MarkerShow can set in- and off, and has no influence on the actual given value.
        private bool markerShow = false;

        /// <summary>
        /// Justify switchstyle --> SwithcStyle.
        /// </summary>
        public enum eSwitchstyle
        {
            /// <summary>
            /// Each member has its own branch in SetImages, which maps it to a pair of on and off
            /// images.
            /// </summary>
            LEDYellow, LEDBlue, LEDGreen, SlideSwitch, RockerSwitch, Smilies, LEDRed, LEDRedGreen, LEDGray
        }

        /// <summary>
        /// Justify Style to display (silver, blue, gold, black, white....-->Style
        /// </summary>
        public enum eStyle
        {
            /// <summary>
            /// Member order matters, because LoadFromXMLNode casts the eStyle of AlmeNex
            /// to this enum by number.
            /// </summary>
            Silver, Blue, Gold, Black , White
        }

        /// <summary>
        /// The defaults match the Silver preset, which is also the look the designer sets (Lavender
        /// back colour, DarkSlateGray text). Because style already starts as Silver, assigning
        /// Style = Silver to a new control changes nothing and applies no preset.
        /// </summary>
        private eTitleAlignement titleAlignement = eTitleAlignement.Center;
        private eSwitchstyle switchStyle = eSwitchstyle.LEDYellow;
        private eStyle style = eStyle.Silver;

        /// <summary>
        /// describes the text alignment for title string.
        /// </summary>
        public enum eTitleAlignement
        {
           Left, Center, Right 
        }

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public HTOnOff()
        {
            // InitializeComponent builds the layout panel, both panels and the tooltip, and wires
            // the Paint, DoubleClick, Resize and BackColorChanged handlers. It must run before any
            // property that touches panValue or tlpMain.
            this.InitializeComponent();
            // ResizeRedraw repaints the whole control on every resize, so the rim follows the new
            // size.
            this.ResizeRedraw = true;
            // Forces the first panValue paint to build the cell layout.
            doResize = true;
        }

        /// <summary>
        /// Changes the properties of the HTOnOff by an Xml Node.
        /// </summary>
        /// <param name="xNode"></param>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public void LoadFromXMLNode(XmlNode xNode)
        {
            // Attributes are read by position, not by name, in exactly the order Save writes them.
            // Inserting or moving an attribute in one method shifts every later index in the
            // other. Any exception, such as bool.Parse on bad text or a missing attribute, lands
            // in the outer catch and ends the load at that point. Fields read before it keep their
            // new values, and later ones keep their old values.
            try
            {
                // Color.FromName takes the colour names that Save wrote with Color.Name.
                this.alarmColor = Color.FromName(xNode.Attributes.Item(0).Value);
                // TryParse with a field as its out target writes 0 into the field when the text
                // does not parse. A bad number therefore resets the setting to 0 rather than
                // keeping the old value.
                double.TryParse(xNode.Attributes.Item(1).Value, out this.alarmMaxValue);
                double.TryParse(xNode.Attributes.Item(2).Value, out this.alarmMinValue);
                // Assigning through the BackColor property raises BackColorChanged, which copies
                // the colour to both panels.
                this.BackColor = Color.FromName(xNode.Attributes.Item(3).Value);
                int.TryParse(xNode.Attributes.Item(4).Value, out this.decimalplaces);
                // Assigning through the FrameShow setter recomputes Padding and marks a re-layout,
                // but only when the flag differs from the current one.
                this.FrameShow = bool.Parse(xNode.Attributes.Item(5).Value);
                int.TryParse(xNode.Attributes.Item(6).Value, out this.integerPlaces);
                this.markerColor = Color.FromName(xNode.Attributes.Item(7).Value);
                this.markerShow = bool.Parse(xNode.Attributes.Item(8).Value);
                int.TryParse(xNode.Attributes.Item(9).Value, out this.minMaxDecimalplaces);
                this.onOffValue = bool.Parse(xNode.Attributes.Item(10).Value);
                this.rimBackColor = Color.FromName(xNode.Attributes.Item(11).Value);
                this.rimForeColor = Color.FromName(xNode.Attributes.Item(12).Value);
                int.TryParse(xNode.Attributes.Item(13).Value, out this.rimWidth);
                // This runs after rimWidth was read at index 13, so a true value replaces that
                // width with 2 and sets Padding to 2. The setter acts only when the flag actually
                // changes.
                this.SimpleRim = bool.Parse(xNode.Attributes.Item(14).Value);
                this.title = (xNode.Attributes.Item(15).Value);
                // Parsed case-insensitively, so Left, left and LEFT all load. SwitchStyle below is
                // parsed case-sensitively.
                titleAlignement = (eTitleAlignement)Enum.Parse(typeof(eTitleAlignement), xNode.Attributes.Item(16).Value, true);
                this.titleBottom = bool.Parse(xNode.Attributes.Item(17).Value);
                this.titleShow = bool.Parse(xNode.Attributes.Item(18).Value);
                this.valueColor = Color.FromName(xNode.Attributes.Item(19).Value);
                this.ForeColor = Color.FromName(xNode.Attributes.Item(20).Value);
                // Only the family name is stored, so the loaded font is 8 points. panTitle_Paint
                // derives its drawing font from it through FontSizer.
                this.Font = new Font(xNode.Attributes.Item(21).Value, 8);
                this.fromLeftToRight = bool.Parse(xNode.Attributes.Item(22).Value);
                // Assigned to the field, so SetImages is not called here. The images follow the
                // new style on the next paint that runs the layout pass.
                this.switchStyle = (eSwitchstyle)Enum.Parse(typeof(eSwitchstyle), xNode.Attributes.Item(23).Value);

                try
                {
                // This is parsed against the eStyle of AlmeNex and cast by number, so
                // both enums must list their members in the same order. The field is written
                // directly, bypassing the Style setter, which would otherwise overwrite the
                // colours, rim width and switch style loaded above. A name that fails to parse
                // falls back to Silver without ending the load.
                this.style = (eStyle) Enum.Parse(typeof(AlmeNex.Properties.eStyle), xNode.Attributes.Item(24).Value);
                }
                catch 
                { this.style = eStyle.Silver; }

                this.showChannelIndex = bool.Parse(xNode.Attributes.Item(25).Value);
                int channels;
                // A count that does not parse is skipped and the current grid stays. A count
                // outside 1 to 32 is ignored by the setter.
                if (int.TryParse(xNode.Attributes.Item(26).Value, out channels))
                {
                    // The NoMultiChannels setter overwrites showChannelIndex from the count (false
                    // for one channel, true otherwise), so the loaded flag is saved around the
                    // call and written back. If the count equals the current one, the setter does
                    // nothing and the flag simply stays.
                    bool showIndex = this.showChannelIndex;
                    this.NoMultiChannels = channels;
                    this.showChannelIndex = showIndex;
                }
                // Assigned after NoMultiChannels, so the stored flag replaces the one the setter
                // derived from the count.
                this.isMultichannel = bool.Parse(xNode.Attributes.Item(27).Value);
               
            }
            catch(Exception ex)
            {
            }

        }

        /// <summary>
        /// Saves the HTOnOff defintion to an xml writer.
        /// </summary>
        /// <param name="xw"></param>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public void Save(XmlTextWriter xw)
        {
            // Writes one HTOnOff element whose attribute order is the position map that
            // LoadFromXMLNode relies on. The attribute names only label the values for readers of
            // the file. The writer is flushed after the end element.
            xw.WriteStartElement("HTOnOff");
            xw.WriteAttributeString("AlarmColor", this.alarmColor.Name);
            xw.WriteAttributeString("AlarmMaxValue", this.alarmMaxValue.ToString());
            xw.WriteAttributeString("AlarmMinValue", this.alarmMinValue.ToString());
            xw.WriteAttributeString("BackColor", this.BackColor.Name);
            xw.WriteAttributeString("Decimalplaces", this.decimalplaces.ToString());
            xw.WriteAttributeString("FrameShow", this.frameShow.ToString());
            xw.WriteAttributeString("IntegerPlaces", this.integerPlaces.ToString());
            xw.WriteAttributeString("MarkerColor", this.markerColor.Name);
            xw.WriteAttributeString("MarkerShow", this.markerShow.ToString());
            xw.WriteAttributeString("MinMaxDecimalplaces", this.minMaxDecimalplaces.ToString());
            xw.WriteAttributeString("OnOffValue", this.onOffValue.ToString());
            xw.WriteAttributeString("RimBackColor", this.rimBackColor.Name);
            xw.WriteAttributeString("RimForeColor", this.rimForeColor.Name);
            xw.WriteAttributeString("RimWidth", this.rimWidth.ToString());
            xw.WriteAttributeString("SimpleRim", this.simpleRim.ToString());
            xw.WriteAttributeString("Title", this.title);
            xw.WriteAttributeString("TitleAlignement", this.titleAlignement.ToString());
            xw.WriteAttributeString("TitleBottom", this.titleBottom.ToString());
            xw.WriteAttributeString("TitleShow", this.titleShow.ToString());
            xw.WriteAttributeString("ValueColor", this.valueColor.Name);
            xw.WriteAttributeString("ForeColor", this.ForeColor.Name);
            xw.WriteAttributeString("Font", this.Font.Name);
            xw.WriteAttributeString("FromLeftToRight", this.fromLeftToRight.ToString());
            xw.WriteAttributeString("SwitchStyle", this.switchStyle.ToString());
            // Written as the member name of this control's eStyle. LoadFromXMLNode parses it
            // against the imported eStyle enum and casts it by number.
            xw.WriteAttributeString("Style", this.style.ToString());
            xw.WriteAttributeString("ShowChannelIndex", this.showChannelIndex.ToString());
            xw.WriteAttributeString("NoMultichannels", this.noMultiChannels.ToString());
            xw.WriteAttributeString("IsMultiChannel", this.isMultichannel.ToString());
            xw.WriteFullEndElement();
            xw.Flush();
        }

        /// <summary>
        /// Resize all contained objects.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HTMultichannel_Resize(object sender, EventArgs e)
        {
            // Cell rectangles depend on the panel size, so the next value-panel paint must rebuild
            // them. The title panel is repainted too, because its font is fitted to its area.
            doResize = true;
            this.panValue.Invalidate();
            this.panTitle.Invalidate();
        }

        /// <summary>
        /// DisplayControl.Clone() returns all important properties from the display as new display.
        /// </summary>
        /// <returns>the new display.</returns>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public HTOnOff Clone()
        {
            // Every property is copied through its setter, so each one also triggers the same
            // padding, brush, image and repaint work as a user change. A fresh control starts as
            // Silver, so for a Silver source the Style assignment is a no-op, and the explicit
            // copies below supply the settings instead.
            HTOnOff ht = new HTOnOff();
            // Style comes first, because its setter resets colours, rim and frame to its preset.
            ht.Style = this.style;
            ht.AlarmColor = this.alarmColor;
            ht.AlarmMaxValue = this.alarmMaxValue;
            ht.AlarmMinValue = this.alarmMinValue;
            ht.BackColor = this.BackColor;
            ht.Decimalplaces = this.decimalplaces;
            ht.FrameShow = this.frameShow;
            ht.IntegerPlaces = this.integerPlaces;
            ht.MarkerColor = this.markerColor;
            ht.MarkerShow = this.markerShow;
            ht.MinMaxDecimalplaces = this.minMaxDecimalplaces;
            ht.OnOffValue = this.onOffValue;
            ht.RimBackColor = this.rimBackColor;
            ht.RimForeColor = this.rimForeColor;
            ht.RimWidth = this.rimWidth;
            ht.SimpleRim = this.simpleRim;
            ht.Title = this.title;
            ht.TitleAlignement = this.titleAlignement;
            ht.TitleBottom = this.titleBottom;
            ht.TitleShow = this.titleShow;
            ht.ValueColor = this.valueColor;
            ht.ForeColor = this.ForeColor;
            ht.Font = this.Font;
            ht.FromLeftToRight = this.fromLeftToRight ;
            ht.SwitchStyle = this.switchStyle ;
            ht.NoMultiChannels = this.noMultiChannels;
            // This is set after NoMultiChannels, whose setter sets it from the channel count.
            ht.ShowChannelIndex = this.showChannelIndex;
            // Value, LongValue and Channel are not copied, so the new control shows its default
            // bit pattern until a value is set.
            return ht;
        }

        /// <summary>
        /// Clones the HTOnOff properties to the given handed display.
        /// </summary>
        /// <param name="copyTo">display that will accept the clone.</param>
        public void Clone(HTOnOff copyTo)
        {
            // Value, LongValue and Channel of the target stay as they are. Style comes first,
            // because its setter resets colours, rim and frame to its preset.
            copyTo.Style = this.style;
            // Each setter acts only when the target's current value differs, so settings that
            // already match on the target cause no extra repaint.
            copyTo.AlarmColor = this.alarmColor;
            copyTo.AlarmMaxValue = this.alarmMaxValue;
            copyTo.AlarmMinValue = this.alarmMinValue;
            copyTo.BackColor = this.BackColor;
            copyTo.Decimalplaces = this.decimalplaces;
            copyTo.FrameShow = this.frameShow;
            copyTo.IntegerPlaces = this.integerPlaces;
            copyTo.MarkerColor = this.markerColor;
            copyTo.MarkerShow = this.markerShow;
            copyTo.MinMaxDecimalplaces = this.minMaxDecimalplaces;
            copyTo.OnOffValue = this.onOffValue;
            copyTo.RimBackColor = this.rimBackColor;
            copyTo.RimForeColor = this.rimForeColor;
            copyTo.RimWidth = this.rimWidth;
            copyTo.SimpleRim = this.simpleRim;
            copyTo.Title = this.title;
            copyTo.TitleAlignement = this.titleAlignement;
            copyTo.TitleBottom = this.titleBottom;
            copyTo.TitleShow = this.titleShow;
            copyTo.ValueColor = this.valueColor;
            copyTo.ForeColor = this.ForeColor;
            copyTo.Font = this.Font;
            copyTo.FromLeftToRight = this.fromLeftToRight;
            copyTo.SwitchStyle = this.switchStyle;
            copyTo.NoMultiChannels = this.noMultiChannels;
            // This is set after NoMultiChannels, whose setter sets it from the channel count.
            copyTo.ShowChannelIndex = this.showChannelIndex;
        }

        /// <summary>
        /// MarkerAutomatic flag, stored with the display.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        [Description("Value wich will be displayed")]
        public bool MarkerAutomatic
        {
            get { return this.markerAutomatic; }
            set { if (this.markerAutomatic != value)
                {
                    this.markerAutomatic = value;
                }
            }
        }

        /// <summary>
        /// True if more than one channel is displayed.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        [Description("Value wich will be displayed")]
        public bool IsMultichannel
        {
            // Read-only. The NoMultiChannels setter derives it (true for more than one channel),
            // and LoadFromXMLNode can overwrite it directly from the stored attribute.
            get { return this.isMultichannel; }
        }

        /// <summary>
        /// Channel property is needed, if this display object was created by 
        /// OwnerControl, not from user.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        [Description("Value wich will be displayed")]
        public Object Channel
        {
            get { return this.channel; }
            set { if (this.channel != value)
                {
                    this.channel = value;
                }
            }
        }

        /// <summary>
        /// If set to true the indices of displayed bits will be shown.
        /// Not necessary for displaying. 
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        [Description("Value wich will be displayed")]
        public bool ShowChannelIndex
        {
            get { return this.showChannelIndex; }
            set
            {
                if (this.showChannelIndex != value)
                {
                    this.showChannelIndex = value;
                    // Only the value panel draws indices, so only it is repainted. The cell layout
                    // does not depend on this flag, so doResize stays untouched.
                    this.panValue.Invalidate();
                }
            }
        }

        /// <summary>
        /// Setting Style for special background color and rim colors.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        [Description("Value wich will be displayed")]
        public eStyle Style
        {
            get { return style; }
            set
            {
                // The preset is applied only on an actual change. Assigning the current style
                // again leaves any customised colours in place.
                if (style != value)
                {
                    style = value;
                    // Each preset writes fields directly instead of using their setters, so no
                    // per-property repaint runs; the doResize and Invalidate at the end cover all
                    // of them. Padding is set to the preset's rim width. switchStyle changes
                    // without SetImages, which the next layout pass calls.
                    switch (style)
                    {
                        case eStyle.Silver:
                            this.BackColor = System.Drawing.Color.Lavender;
                            this.rimWidth = 8;
                            this.simpleRim = false;
                            this.frameShow = true;
                            this.rimBackColor = System.Drawing.Color.Silver;
                            
                            this.rimForeColor = System.Drawing.Color.DarkSlateGray;
                            // valueColor and ForeColor are chained so the channel numbers and the
                            // title share one colour. The brush is rebuilt because PaintValue
                            // draws with valueBrush, not with valueColor.
                            this.valueColor = this.ForeColor = System.Drawing.Color.DarkSlateGray;
                            valueBrush = new SolidBrush(this.valueColor);
                            this.switchStyle = eSwitchstyle.LEDYellow;
                            this.Padding = new Padding(this.rimWidth);
                            break;
                        case eStyle.Gold:
                            this.BackColor = System.Drawing.Color.Khaki;
                            this.rimWidth = 8;
                            this.simpleRim = false;
                            this.frameShow = true;
                            this.rimBackColor = System.Drawing.Color.Goldenrod;
                            this.rimForeColor = System.Drawing.Color.Gold;
                            this.valueColor = this.ForeColor = System.Drawing.Color.DarkSlateGray;
                            valueBrush = new SolidBrush(this.valueColor);
                            this.switchStyle = eSwitchstyle.LEDYellow;
                            this.Padding = new Padding(this.rimWidth);
                            break;
                        case eStyle.Black:
                            // Black and White use a narrower 6-pixel rim and slide switches. For
                            // these two styles, panValue_Paint also skips its background gradient
                            // and OnPaintBackground skips the bevels.
                            this.BackColor = System.Drawing.Color.Black ;
                            this.frameShow = true;
                            
                            this.simpleRim = false;
                            this.rimWidth = 6;
                            this.rimBackColor = System.Drawing.Color.Black;
                            this.rimForeColor = System.Drawing.Color.White;
                            this.valueColor = this.ForeColor = System.Drawing.Color.White;
                            valueBrush = new SolidBrush(this.valueColor);
                            this.switchStyle = eSwitchstyle.SlideSwitch ;
                            this.Padding = new Padding(this.rimWidth);
                            break;
                        case eStyle.White:
                            this.BackColor = System.Drawing.Color.White;
                            this.frameShow = true;
                            this.simpleRim = false;
                            this.rimWidth = 6;
                            this.rimBackColor = System.Drawing.Color.White;
                            this.rimForeColor = System.Drawing.Color.Black;
                            this.valueColor = this.ForeColor = System.Drawing.Color.Black;
                            valueBrush = new SolidBrush(this.valueColor);
                            this.switchStyle = eSwitchstyle.SlideSwitch ;
                            this.Padding = new Padding(this.rimWidth);
                            break;
                        case eStyle.Blue:
                            this.BackColor = System.Drawing.Color.LightSkyBlue;
                            this.rimWidth = 8;
                            this.simpleRim = false;
                            this.frameShow = true;
                            this.rimBackColor = System.Drawing.Color.SteelBlue;
                            this.rimForeColor = System.Drawing.Color.CornflowerBlue;
                            this.valueColor = this.ForeColor = System.Drawing.Color.MidnightBlue;
                            valueBrush = new SolidBrush(this.valueColor);
                            this.switchStyle = eSwitchstyle.LEDBlue;
                            this.Padding = new Padding(this.rimWidth);
                            break;
                        // Reached only by a number cast to eStyle outside the declared members.
                        // Then only the stored style changes.
                        default:
                            break;
                    }
                    doResize = true;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Will setup LEDs or SwitchesP to be displayed depending the defined SwitchStyle
        /// selected.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        [Description("Value wich will be displayed")]
        public eSwitchstyle SwitchStyle
        {
        get {return this.switchStyle;}
        set
        {
            if (this.switchStyle != value)
            {
                this.switchStyle = value;
                // The image pair is picked from the current sideLength. doResize makes the next
                // paint lay out the cells again and pick the pair once more for the final cell
                // size.
                this.SetImages();
                doResize = true;
                this.panValue.Invalidate();
            }
        }
        }

        /// <summary>
        /// Defines the amount of bits that are expected to be displayed, either as multichannel values
        /// or themselves.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        [Description("Value wich will be displayed")]
        public int NoMultiChannels
        {
        get { return this.noMultiChannels;}
        set
        {
            if (this.noMultiChannels != value)
            {
                // Counts outside 1 to 32 are dropped without an error, since LongValue carries
                // only 32 bits.
                if ((value <= 0) || (value>32)) return;
                this.noMultiChannels = value;
                // Grid shapes as columns x rows: 1–4 channels 4x1, 5–8 4x2, 9–12 4x3, 13–16 4x4,
                // 17–24 8x3, 25–32 8x4. maxRows is the exact number of rows the channels need at
                // that width, so the layout loops fill only the last row partly and stay within
                // vRecs. For 20 channels: 8 columns, 3 rows, with 4 cells in the last row. maxCols
                // is reset to 4 first, which also undoes any narrowing done in panValue_Paint.
                this.maxCols = 4;
                if (noMultiChannels <= 4)
                    this.maxRows = 1;
                else if (noMultiChannels <=8 )
                    this.maxRows = 2;
                else if (noMultiChannels <=12 )
                    this.maxRows =3;
                else if(noMultiChannels <=16 )
                    this.maxRows =4;
                else if(noMultiChannels <=24)
                {  this.maxCols =8;
                    this.maxRows =3;
                }
                else
                { this.maxCols =8;
                    this.maxRows =4;
                }

                // A new array sized to the count. Its rectangles are all empty until the layout
                // pass fills them, which is why doResize is set below.
                this.vRecs = new RectangleF[this.noMultiChannels];
                // A single channel is treated as a plain on/off display: no index label, and
                // IsMultichannel false. Any other count turns the label back on, replacing
                // whatever ShowChannelIndex held.
                if (noMultiChannels == 1)
                {
                    this.showChannelIndex = false;
                    this.isMultichannel =false;
                }
                else
                {
                    this.showChannelIndex = true;
                    this.isMultichannel = true;
                }
                doResize = true;
                this.panValue.Invalidate();
            }
        }
        }


        /// <summary>
        /// LongValue is the representation of a 32 bit value that represents a 32 value switch box displayal.
        /// It can be represented from hex, uint, bits...whatever the programmer wants to do with the input.
        /// For display purpose the first NoMultichannel bits of the LongValue will be shown.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        [Description("Value wich will be displayed")]
        public uint LongValue
        {
            get { return this.longValue;}
            set
            {
                // Only the value panel is repainted. The cell layout is unchanged, so doResize is
                // not set.
                if (this.longValue != value)
                {
                    this.longValue = value;
                    this.panValue.Invalidate();
                }
            }
        }

        /// <summary>
        /// Preferences for displaying the channels from left to the right or from the 
        /// right to the left.
        /// If true the channels will be displayed vom left to the right, if false 
        /// from right to left.
        /// </summary>
       [Browsable(true)]
       [Category("HTMultichannel")]
       [Description("Value wich will be displayed")]
        public bool FromLeftToRight
        {
            get { return this.fromLeftToRight; }
            set
            {
                if (this.fromLeftToRight != value)
                {
                    // The direction changes every cell position, so the layout is rebuilt.
                    this.fromLeftToRight = value;
                    doResize = true;
                    this.panValue.Invalidate();
                }
            }
        }

        /// <summary>
        /// The value that has to be displayed. Any value other than 0 switches
        /// the display on (LongValue 1), 0 switches it off (LongValue 0).
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        [Description("Value wich will be displayed")]
        public double Value
        {
            get { return this.value; }
            set
            {
                if (this.value!= value)
                {
                    this.value=value;
                    // The number is reduced to a single bit. Any non-zero value, NaN included,
                    // sets LongValue to 1 and so lights channel 1 only, and 0 clears all bits.
                    // Example: 3.7 gives LongValue 1.
                    if (value != 0)
                        this.LongValue = 1;
                    else
                        this.LongValue = 0;

                }
            }
        }

        /// <summary>
        /// Representing the maximum alarm value, stored and saved with the display.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        [Description("If this value is exceeded the color will be changed and a alarm event will be fired")]
        public double AlarmMaxValue
        {
            get { return this.alarmMaxValue; }
            set
            {
                if (this.alarmMaxValue!= value)
                {
                    this.alarmMaxValue=value;
                    
                }
            }
        }

        /// <summary>
        /// returns or sets the minimum alarm value as a double value.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public double AlarmMinValue
        {
            get { return this.alarmMinValue; }
            set
            {
                if (this.alarmMinValue!= value)
                {
                    this.alarmMinValue=value;
                }
            }
        }

        /// <summary>
        /// Maximum value of the display range. Not used for display yet.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public double MaxValue
        {
            get { return this.maxValue; }
            set
            {
                if (this.maxValue!= value)
                {
                    this.maxValue=value;
                }
            }
        }

        /// <summary>
        /// Not implemented yet.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public double MinValue
        {
            get { return this.minValue; }
            set {
                if (this.minValue!= value)
                    {
                        this.minValue=value;
                    }
                }
        }

        /// <summary>
        /// Setting or returning the digital value flag of the graphic.
        /// It is stored and saved with the display definition.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public bool OnOffValue
        {
            get { return this.onOffValue; }
            set {
                if (this.onOffValue!= value)
                    {
                        this.onOffValue=value;
                    }
                }
        }

        /// <summary>
        /// Used for specifying the rim back color of the HTOnOff border.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public System.Drawing.Color RimBackColor
        {
            get { return this.rimBackColor; }
            set
            {
                if (this.rimBackColor != value)
                {
                    rimBackColor = value;
                    // Invalidate repaints the control's own surface, where OnPaintBackground draws
                    // the rim.
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Specifies the foreground color of the rim and the 3D distancing thin rim.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public System.Drawing.Color RimForeColor
        {
            get { return this.rimForeColor; }
            set
            {
                if (this.rimForeColor != value)
                {
                    this.rimForeColor = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// if true a thin frame inside the HTOnOff border will be shown.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public bool ShowInnerRim
        {
            get { return this.showInnerRim; }
            set { if (this.showInnerRim != value)
                {
                    this.showInnerRim = value;
                    // Refresh repaints at once instead of queueing the repaint as Invalidate does.
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// when SimpleRim is true, the rim will only be showed with a fixed rim color
        /// and looks just like a frame. where SimpleRim is false, every side will have a
        /// own gradient, representing the HTOnOff as a box with 3D edge.
        /// </summary>
        [Category("HTMultichannel")]
        [Browsable(true)]
        public bool SimpleRim
        {
            get { return this.simpleRim; }
            set { if (this.simpleRim != value)
                {
                    this.simpleRim = value;
                    // Turning the simple rim on overwrites rimWidth itself with 2. Turning it off
                    // then reuses the current rimWidth for Padding until RimWidth or a Style
                    // preset sets another width.
                    if (this.simpleRim)
                    {
                        this.rimWidth = 2;
                        this.Padding = new Padding(2);
                    }
                    else
                        this.Padding = new Padding(this.rimWidth);
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Defines the width of the rim frame in pixels.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public int RimWidth
        {
            get { return this.rimWidth; }
            set { if (this.rimWidth != value)
                {
                    this.rimWidth = value;
                    // Padding is set to the new width whatever FrameShow and SimpleRim currently
                    // hold.
                    this.Padding = new Padding(this.rimWidth);
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Defines the integer places, stored and saved with the display.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public int IntegerPlaces
        {
            get { return this.integerPlaces; }
            set { if (this.integerPlaces != value)
                {
                    this.integerPlaces = value;
                }
            }

        }

        /// <summary>
        /// Defines the decimal places, stored and saved with the display.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public int Decimalplaces
        {
            get { return this.decimalplaces;}
            set { if (this.decimalplaces!= value)
                {
                    this.decimalplaces=value;
                }
            }
        }
        /// <summary>
        /// Sets the decimal places for the mimumum and maximum values.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public int MinMaxDecimalplaces
        {
            get { return this.minMaxDecimalplaces;}
            set { if (this.minMaxDecimalplaces!= value)
                {
                    this.minMaxDecimalplaces=value;
                }
            }
        }
        
        /// <summary>
        /// Changing titlebottom swaps the title area and the value area
        /// in the layout.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public bool TitleBottom
        {
            get { return this.titleBottom; }
            set { 
                if (this.titleBottom != value)
                {
                    this.titleBottom = value;
                    if (titleBottom)
                    {
                        // get controls
                        Control cValue = this.tlpMain.GetControlFromPosition(0, 0);
                        Control cTitle = this.tlpMain.GetControlFromPosition(0, 1);
                        // remove controls and empty tablelayoutpanel first
                        this.tlpMain.Controls.Clear();
                        // now reorder them and add them to an empty tablelayoutpanel
                        if (this.titleShow)
                        {
                            // Row heights are percentages of the layout height. The title row gets
                            // 20, or 0 when the title is hidden.
                            this.tlpMain.RowStyles[0].Height = 80;
                            this.tlpMain.RowStyles[1].Height = 20;
                            
                        }
                        else
                        {
                            this.tlpMain.RowStyles[0].Height = 100;
                            this.tlpMain.RowStyles[1].Height = 0;
                        }
                        this.tlpMain.Controls.Add(cTitle, 0, 0);
                        this.tlpMain.Controls.Add(cValue, 0, 1);
                        
                        // Margin 0 keeps the title panel flush against the value panel after it is
                        // added back.
                        this.panTitle.Margin = new Padding(0, 0, 0, 0);
                    }
                    else
                    {
                        // The same swap in the other direction, which puts the title in row 0 with
                        // 20 percent, or 0 when it is hidden.
                        Control cValue = this.tlpMain.GetControlFromPosition(0, 1);
                        Control cTitle = this.tlpMain.GetControlFromPosition(0, 0);
                        this.tlpMain.Controls.Clear();
                        if (this.titleShow)
                        {
                            this.tlpMain.RowStyles[0].Height = 20;
                            this.tlpMain.RowStyles[1].Height = 80;
                        }
                        else
                        {
                            this.tlpMain.RowStyles[0].Height = 0;
                            this.tlpMain.RowStyles[1].Height = 100;
                        }
                        this.tlpMain.Controls.Add(cTitle, 0, 1);
                        this.tlpMain.Controls.Add(cValue, 0, 0);
                        this.panTitle.Margin = new Padding(0, 0, 0, 0);
                    }
                    this.Invalidate();
                }
            
            }
        }

        /// <summary>
        /// Used to show or unshow the title area. The title area is mostly setted to 20%
        /// of the total height of the graphic.
        /// if titleShow is set to false, the value area 
        /// will be resized to 100% of the graphic.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public bool TitleShow
        {
            get { return this.titleShow; }
            set { 
                if (this.titleShow != value)
                {
                    this.titleShow = value;
                    // Only the row heights change, and titleBottom decides which row holds the
                    // title. The 20 or 0 percent goes to row 1 when the title is at the bottom and
                    // to row 0 when it is on top.
                    if (this.titleShow)
                    {
                        if (titleBottom)
                        {
                            this.tlpMain.RowStyles[0].Height = 80;
                            this.tlpMain.RowStyles[1].Height = 20;
                        }
                        else
                        {
                            this.tlpMain.RowStyles[0].Height = 20;
                            this.tlpMain.RowStyles[1].Height = 80;
                            
                        }
                    }
                    else
                    {
                        if (titleBottom)
                        {
                            this.tlpMain.RowStyles[0].Height = 100;
                            this.tlpMain.RowStyles[1].Height = 0;
                        }
                        else
                        {
                            this.tlpMain.RowStyles[0].Height = 0;
                            this.tlpMain.RowStyles[1].Height = 100;
                            
                        }
                    }
                    this.Invalidate();
                }
            
            }
        }


        /// <summary>
        /// The title text shown in the title area.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public string Title
        {
            get { return this.title; }
            set { if (this.title != value)
                {
                    this.title = value;
                    this.panTitle.Invalidate();
                }
            }
        }

        /// <summary>
        /// MarkerShow flag, stored and saved with the display.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public bool MarkerShow
        {
            get { return this.markerShow; }
            set { if (this.markerShow != value)
                {
                    this.markerShow = value;
                }
            }
        }

        /// <summary>
        /// If true a frame of simple or 3D rim surrounds 
        /// the HTOnOff.
        /// User defines the rims size and width. 
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public bool FrameShow
        {
            get { return this.frameShow; }
            set { if (this.frameShow != value)
                {
                    this.frameShow = value;
                    // Padding mirrors the rim the frame will draw: 2 for a simple rim, rimWidth
                    // for a 3D rim, and 0 with no frame, so the panels fill the whole control.
                    if (this.frameShow)
                    {
                        if (this.simpleRim)
                            this.Padding = new Padding(2);
                        else
                            this.Padding = new Padding(this.rimWidth);
                    }
                    else
                        this.Padding = new Padding(0);
                    doResize = true;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Sets the alarm color, stored and saved with the display.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public Color AlarmColor
        {
            get { return this.alarmColor; }
            set { if (this.alarmColor != value)
                {
                    this.alarmColor = value;
                }
            }
        }

        /// <summary>
        /// Sets the markercolor, stored and saved with the display.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public Color MarkerColor
        {
            get { return this.markerColor; }
            set {
                if (this.markerColor != value)
                {
                    this.markerColor = value;
                }
            }
        }

        /// <summary>
        /// Is the colour of the channel indices.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public Color ValueColor
        {
            get { return this.valueColor; }
            set { if (this.valueColor != value)
                {
                    this.valueColor = value;
                    // PaintValue draws the channel numbers with valueBrush, so the brush is
                    // rebuilt here.
                    this.valueBrush = new SolidBrush(valueColor);
                    this.doResize = true;
                    this.panValue.Invalidate();
                }
            }
        }

        /// <summary>
        /// The alignment of the title can be 
        /// changed with this parameter by center, right or left.
        /// </summary>
        [Browsable(true)]
        [Category("HTMultichannel")]
        public eTitleAlignement TitleAlignement
        {
            get { return this.titleAlignement; }
            set { if (this.titleAlignement != value)
                {
                    this.titleAlignement = value;
                    this.panTitle.Invalidate();
                }

            }
        }

        /// <summary>
        /// Paint operation for the title area
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panTitle_Paint(object sender, PaintEventArgs e)
        {
            // Any drawing error is caught here, so a failure leaves the title area unpainted
            // instead of escaping the Paint handler.
            try
            {
                System.Drawing.Brush b = new System.Drawing.SolidBrush(this.ForeColor);
                // The drawing font comes from FontSizer, given this.Font, the title and the clip
                // rectangle, and is disposed after drawing.
                System.Drawing.Font f = FontSizer.GetSizeEx(e.Graphics, this.Font, title, e.ClipRectangle);
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                // Left maps to Near and Right to Far, and the text is always centred vertically.
                // The default branch, reachable only by an undeclared number, aligns right.
                switch (this.titleAlignement)
                {
                    case eTitleAlignement.Right:
                        sf.Alignment = StringAlignment.Far;
                        break;
                    case eTitleAlignement.Left:
                        sf.Alignment = StringAlignment.Near;
                        break;
                    case eTitleAlignement.Center:
                        sf.Alignment = StringAlignment.Center;
                        break;
                    default:
                        sf.Alignment = StringAlignment.Far;
                        break;
                }
                e.Graphics.DrawString(this.title, f,b, e.ClipRectangle, sf);
                b.Dispose();
                f.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// paint operation for the value representation 
        /// resize all parameters if size of HTOnOff was changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panValue_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The white base and the path gradient are drawn only when the title is at the
                // bottom and the style is neither Black nor White. Otherwise the panel's own
                // BackColor, set through BackColorChanged, shows. The gradient runs from BackColor
                // at alpha 100 over white at the top-left corner to full BackColor at the
                // rectangle's edge.
                if ((style != eStyle.Black)&&(titleBottom) &&(style != eStyle.White))
                {
                    e.Graphics.Clear(Color.White);


                    GraphicsPath p = new GraphicsPath();
                    p.AddRectangle(e.ClipRectangle);
                    p.FillMode = FillMode.Winding;
                    PathGradientBrush pgb = new PathGradientBrush(p);
                    pgb.WrapMode = WrapMode.Clamp;
                    pgb.SurroundColors = new Color[] { this.BackColor };
                    Color tc = Color.FromArgb(100, this.BackColor);
                    pgb.CenterColor = tc;
                    pgb.CenterPoint = new PointF(0, 0);
                    e.Graphics.FillPath(pgb, p);
                }
                // The layout pass runs after any change that set doResize, and on the first paint,
                // when valueFont is still null.
                if (doResize ||(valueFont== null))
                {
                    float sideMaxLength;
                        // The panel width and height are ints, as are maxCols and maxRows, so both
                        // candidate edges are integer quotients. With the designer panel of
                        // 297x167 and 12 channels (4x3): 297/4 = 74 and 167/3 = 55.
                        sideMaxLength = e.ClipRectangle.Width/maxCols;
                        float sideMinLength = e.ClipRectangle.Height / maxRows;

                        // With fewer channels than columns, the row is spread over the channels
                        // instead, and maxCols itself is narrowed to the count until the
                        // NoMultiChannels setter resets it. Example: 3 channels on 297 pixels give
                        // 99-pixel cells in 3 columns.
                        if (this.noMultiChannels < maxCols)
                        {
                            sideMaxLength = e.ClipRectangle.Width / this.noMultiChannels;
                            maxCols = this.noMultiChannels;
                        }

                        int iIndex = 0;
                        // The smaller edge is chosen so that all cells fit in both directions. If
                        // width is the limit, cells start at x 0 and the grid is centred
                        // vertically. Otherwise cells start at y 0 and the grid is centred
                        // horizontally.
                        if (sideMaxLength <= sideMinLength)
                        {
                            this.sideLength = sideMaxLength;
                            // Channel numbers use one sixth of the cell edge as their point size,
                            // so a 99-pixel cell gets 16.5 points.
                            valueFont = new Font(this.Font.FontFamily, this.sideLength / 6);
                            
                            
                                // The free height is split evenly above and below the grid. With
                                // 99-pixel cells in one row on a 167-pixel panel, startPosY is
                                // (167 - 99) / 2 = 34.
                                float startPosY = (e.ClipRectangle.Height - (this.sideLength * maxRows)) / 2;
                                // Left to right fills each row from the left, top row first, so
                                // channel 1 sits top-left.
                                if (fromLeftToRight)
                                {
                                    for (int height = 0; height < maxRows; height++)
                                    {
                                        for (int width = 0; width < maxCols; width++)
                                        {
                                            float x = width * this.sideLength;
                                            float y = startPosY + (height) * this.sideLength;
                                            this.vRecs[iIndex] = new RectangleF(x, y, this.sideLength, this.sideLength);

                                            iIndex++;
                                            // The break ends only the inner loop. Because maxRows
                                            // is the exact row count, it fires only in the last
                                            // row, and the outer loop ends right after it.
                                            if (iIndex >= noMultiChannels)
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Right to left mirrors the grid. startPosY becomes the bottom
                                    // edge of the vertically centred grid, row 1 is placed one
                                    // cell above it, and x counts leftward from the panel's right
                                    // edge. Channel 1 therefore sits bottom-right, and later
                                    // channels run leftward, then upward.
                                    startPosY = e.ClipRectangle.Height / 2;
                                    startPosY += (this.sideLength * maxRows) / 2;
                                    for (int height = 1; height <= maxRows; height++)
                                    {
                                        for (int width = 0; width < maxCols; width++)
                                        {
                                            float x = ((e.ClipRectangle.Width - this.sideLength) - (width * this.sideLength));
                                            float y = startPosY - (height) * this.sideLength;
                                            this.vRecs[iIndex] = new RectangleF(x, y, this.sideLength, this.sideLength);

                                            iIndex++;
                                            if (iIndex >= noMultiChannels)
                                                break;
                                        }
                                    }
                                }
                        }
                        else
                        {
                            // Height is the limit here. In the 12-channel example, 55 is smaller
                            // than 74, so the cells are 55 pixels and the rows sit at y 0, 55 and
                            // 110.
                            this.sideLength = sideMinLength;
                                
                                // The free width is split evenly on both sides of the grid. In the
                                // 12-channel example: (297 - 4 * 55) / 2 = 38.5.
                                float startPosX = (e.ClipRectangle.Width - (this.sideLength * maxCols)) / 2;
                                valueFont = new Font(this.Font.FontFamily, this.sideLength / 6);
                                if (fromLeftToRight)
                                {

                                    for (int height = 0; height < maxRows; height++)
                                    {
                                        for (int width = 0; width < maxCols; width++)
                                        {
                                            float x = startPosX + width * this.sideLength;
                                            float y = height * this.sideLength;
                                            this.vRecs[iIndex] = new RectangleF(x, y, this.sideLength, this.sideLength);

                                            iIndex++;
                                            if (iIndex >= noMultiChannels)
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // startPosX becomes the left edge of the rightmost cell of the
                                    // horizontally centred grid: in the 12-channel example, 297 -
                                    // 38.5 - 55 = 203.5. Rows are then filled from the bottom one
                                    // upward, each from right to left.
                                    startPosX = e.ClipRectangle.Width - (e.ClipRectangle.Width - (this.sideLength * maxCols))/2;
                                    startPosX -= this.sideLength;
                                    for (int height = maxRows - 1; height >= 0; height--)
                                    {
                                        for (int width = 0; width < maxCols; width++)
                                        {
                                            float x = startPosX - width * this.sideLength;
                                            float y = height * this.sideLength;

                                            this.vRecs[iIndex] = new RectangleF(x, y, this.sideLength, this.sideLength);

                                            iIndex++;
                                            if (iIndex >= noMultiChannels)
                                                break;
                                        }
                                    }
                                }
                            }
                        // set Images according to sizes and switchstyle
                        this.SetImages();
                }

                // lInt is a working copy that is shifted right once per channel below, so the
                // field itself stays untouched.
                uint lInt = this.longValue;
                // Eight upper-case hex digits of the full 32-bit value, zero padded. Only the
                // digits that cover the channels are kept next.
                totValue = longValue.ToString("X").PadLeft(8, Convert.ToChar("0"));

                // jetzt kommt das display der bits
                if ((noMultiChannels % 4) == 0)
                {
                    // One hex digit covers four channels. With 12 channels the last 3 digits are
                    // kept; 10 channels do not fill whole digits, so the else branch keeps 10/4 +
                    // 1 = 3 digits.
                    totValue = "Byte data : " + totValue.Substring(totValue.Length - (noMultiChannels / 4));
                }
                else
                {
                    totValue = "Byte data : " + totValue.Substring(totValue.Length - (noMultiChannels / 4) - 1);

                }
                // The tooltip is refreshed on every paint, so it follows LongValue without an
                // update path of its own.
                this.totHTMultichannel.SetToolTip(this.panValue, this.totValue);

                // Bits are consumed lowest first, and bit i goes to vRecs[i]. Example: LongValue 5
                // (binary 101) on 4 channels lights channels 1 and 3.
                for (int i = 0; i < this.noMultiChannels; i++)
                {
                    if ((lInt & 1u) != 0)
                    {
                        this.PaintValue(i, true, e.Graphics);
                    }
                    else
                    {
                        this.PaintValue(i, false, e.Graphics);
                    }
                    lInt = lInt>>1;
                }
            }
            catch
            {
            }
            finally
            {
                // Cleared in the finally block, so the flag is reset even when layout or drawing
                // threw.
                doResize = false;
            }
        }

        /// <summary>
        /// Operationsz for multich
        /// </summary>
        /// <param name="index">index of the channel that will be drawn.</param>
        /// <param name="on">determines if the channel is on or off</param>
        /// <param name="g">graphic where the value has to be drawn in.</param>
        private void PaintValue(int index, bool on, Graphics g)
        {
            // draw on state rectangle
            if (on)
            {
                // DrawImage scales the bitmap to the cell. SetImages therefore only chooses the
                // source resolution: the smallest listed size at or above the cell edge, capped at
                // 256.
                g.DrawImage(imageOn, this.vRecs[index]);
            }
            else
            {
                g.DrawImage(imageOff, vRecs[index]);
            }

            // draw index number channels
            StringFormat sf = new StringFormat();
            // Labels sit in the top-right corner of the cell and count from 1, so channel index 0
            // shows as 1.
            sf.Alignment = StringAlignment.Far ;
            sf.LineAlignment = StringAlignment.Near;

            if (showChannelIndex)
                g.DrawString((index + 1).ToString(), valueFont, valueBrush, this.vRecs[index], sf);
        }

        /// <summary>
        /// Produceral rim drawing.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                // With the frame off, the base background painting is skipped as well, and the
                // method draws nothing.
                if (!this.frameShow) return;

                base.OnPaintBackground(e);
                Pen pen = null;
                // Draw tiny frame
                if (simpleRim)
                {
                    // A simple rim is one rectangle drawn with a pen 2*rimWidth+1 wide. With a
                    // width of 2, that is a 5-pixel pen centred 1 pixel in from the clip edge, so
                    // it reaches about 3.5 pixels into the control.
                    pen = new Pen(rimBackColor, (2*rimWidth) + 1);
                    e.Graphics.DrawRectangle(pen, e.ClipRectangle.X + (rimWidth / 2), e.ClipRectangle.Y + (rimWidth / 2), e.ClipRectangle.Width - rimWidth, e.ClipRectangle.Height - rimWidth);
                    return;
                }
                // A pen rimWidth wide, centred rimWidth/2 inside the edge, paints a solid band
                // exactly rimWidth wide along each side. With width 8 the rectangle starts at 4,4,
                // and the stroke covers 0 to 8.
                pen = new Pen(rimBackColor, rimWidth);
                e.Graphics.DrawRectangle(pen, (rimWidth / 2), (rimWidth / 2), this.Width - rimWidth, this.Height - rimWidth);

                // Draw 3D rim variations
                // Rim world 1
                if ((style != eStyle.Black) && (style != eStyle.White))
                {
                    PointF[] p = new PointF[5];
                    p[0] = new PointF(0, 0);
                    p[1] = new PointF(rimWidth, rimWidth);
                    p[2] = new PointF(rimWidth, (e.ClipRectangle.Height - rimWidth));
                    p[3] = new PointF(0, e.ClipRectangle.Height);
                    p[4] = new PointF(0, 0);
                    // The variable named light holds black at alpha 75, and dark holds white at
                    // alpha 150. The side bands blend rimBackColor into the translucent black
                    // horizontally; the top and bottom bands blend the translucent white into it
                    // vertically.
                    Color light = System.Drawing.Color.FromArgb(75, System.Drawing.Color.Black);
                    Color dark = System.Drawing.Color.FromArgb(150, System.Drawing.Color.White);
                    RectangleF rf = new RectangleF(0, 0, rimWidth, e.ClipRectangle.Height);
                    System.Drawing.Drawing2D.LinearGradientBrush b = new LinearGradientBrush(rf, this.rimBackColor, light, LinearGradientMode.Horizontal);
                    e.Graphics.FillPolygon(b, p);
                    // Rim world 1

                    p[2] = new PointF(e.ClipRectangle.Width - rimWidth, rimWidth);
                    // Top band: p[0] and p[1] keep the top-left corners from the left band, giving
                    // (0,0), (rw,rw), (W-rw,rw), (W,0).
                    p[3] = new PointF(e.ClipRectangle.Width, 0);
                    p[4] = new PointF(0, 0);
                    rf = new RectangleF(0, 0, e.ClipRectangle.Width, rimWidth);
                    b = new LinearGradientBrush(rf, dark, light, LinearGradientMode.Vertical);
                    e.Graphics.FillPolygon(b, p);

                    // Right band: new bottom-right corners, with p[2] and p[3] kept from the top
                    // band, giving (W,H), (W-rw,H-rw), (W-rw,rw), (W,0).
                    p[0] = new PointF(e.ClipRectangle.Width, e.ClipRectangle.Height);
                    p[1] = new PointF(e.ClipRectangle.Width - rimWidth, (e.ClipRectangle.Height - rimWidth));
                    p[4] = new PointF(e.ClipRectangle.Width, e.ClipRectangle.Height);
                    Rectangle rr = e.ClipRectangle;
                    rf = new RectangleF(rr.Width - rimWidth, 0, rimWidth, e.ClipRectangle.Height);
                    b = new LinearGradientBrush(rf, this.rimBackColor, light, LinearGradientMode.Horizontal);
                    e.Graphics.FillPolygon(b, p);

                    // Bottom band: p[0] and p[1] are kept from the right band, giving (W,H),
                    // (W-rw,H-rw), (rw,H-rw), (0,H).
                    p[2] = new PointF(rimWidth, (e.ClipRectangle.Height - rimWidth));
                    p[3] = new PointF(0, e.ClipRectangle.Height);
                    p[4] = new PointF(e.ClipRectangle.Width, e.ClipRectangle.Height);
                    rf = new RectangleF(0, e.ClipRectangle.Height - rimWidth, e.ClipRectangle.Width, rimWidth);
                    b = new LinearGradientBrush(rf, dark, light, LinearGradientMode.Vertical);
                    e.Graphics.FillPolygon(b, p);
                }

                // paint inner rim (very thin line)
                if (showInnerRim)
                {
                    // The one-pixel line in rimForeColor follows the middle of the rim band,
                    // rimWidth/2 inside the edge. The simple-rim path has already returned above,
                    // so only the 3D rim gets this line.
                    pen = new Pen(rimForeColor, 1);
                    e.Graphics.DrawRectangle(pen, rimWidth / 2, rimWidth / 2, e.ClipRectangle.Width - rimWidth, e.ClipRectangle.Height - rimWidth);
                }
            }
            catch
            {
            }
        }

        private void HTMultichannel_BackColorChanged(object sender, EventArgs e)
        {
            // The panels carry their own BackColor from the designer, so they are set explicitly
            // to follow the control. This covers changes made by the Style presets and by
            // LoadFromXMLNode too.
            this.panValue.BackColor = this.panTitle.BackColor = this.BackColor;
            this.Invalidate();
        }

        #region stuff for selecting actual image switches from resource
        /// <summary>
        /// Picks the on and off image pair for the current switchStyle at the smallest listed
        /// resolution not below sideLength: 16, 24, 32, 48, 64, 128, and 256 for anything larger.
        /// Example: a 55-pixel cell gets the 64-pixel images. It is called from the SwitchStyle
        /// setter and at the end of each layout pass, so sideLength must already hold the new edge.
        /// </summary>
        void SetImages()
        {
            switch (this.switchStyle)
            {
                // In this style both states are lit LEDs: a cleared bit shows green, and a set bit
                // shows red.
                case eSwitchstyle.LEDRedGreen:
                    if (this.sideLength <= 16)
                    {
                        imageOff = Images.LED_Green_On_16;
                        imageOn = Images.LED_Red_On_16;
                        break;
                    }
                    if (this.sideLength <= 24)
                    {
                        imageOff = Images.LED_Green_On_24;
                        imageOn = Images.LED_Red_On_24;
                        break;
                    }
                    else if (this.sideLength <= 32)
                    {
                        imageOff = Images.LED_Green_On_32;
                        imageOn = Images.LED_Red_On_32;
                        break;

                    }
                    else if (this.sideLength <= 48)
                    {
                        imageOff = Images.LED_Green_On_48;
                        imageOn = Images.LED_Red_On_48;
                        break;

                    }
                    else if (this.sideLength <= 64)
                    {
                        imageOff = Images.LED_Green_On_64;
                        imageOn = Images.LED_Red_On_64;
                        break;

                    }
                    else if (this.sideLength <= 128)
                    {
                        imageOff = Images.LED_Green_On_128;
                        imageOn = Images.LED_Red_On_128;
                        break;
                    }
                    else
                    {
                        imageOff = Images.LED_Green_On_256;
                        imageOn = Images.LED_Red_On_256;
                        break;
                    }
                case eSwitchstyle.LEDRed:
                    if (this.sideLength <= 16)
                    {
                        imageOn = Images.LED_Red_On_16;
                        imageOff = Images.LED_Gray_Off_16;
                        break;
                    }
                    if (this.sideLength <= 24)
                    {
                        imageOn = Images.LED_Red_On_24;
                        imageOff = Images.LED_Gray_Off_24;
                        break;
                    }
                    else if (this.sideLength <= 32)
                    {
                        imageOn = Images.LED_Red_On_32;
                        imageOff = Images.LED_Gray_Off_32;
                        break;

                    }
                    else if (this.sideLength <= 48)
                    {
                        imageOn = Images.LED_Red_On_48;
                        imageOff = Images.LED_Gray_Off_48;
                        break;

                    }
                    else if (this.sideLength <= 64)
                    {
                        imageOn = Images.LED_Red_On_64;
                        imageOff = Images.LED_Gray_Off_64;
                        break;

                    }
                    else if (this.sideLength <= 128)
                    {
                        imageOn = Images.LED_Red_On_128;
                        imageOff = Images.LED_Gray_Off_128;
                        break;

                    }
                    else
                    {
                        imageOn = Images.LED_Red_On_256;
                        imageOff = Images.LED_Gray_Off_256;
                        break;
                    }
                // This style has no 24-pixel step, so cells of 17 to 32 pixels use the 32-pixel
                // images.
                case eSwitchstyle.LEDBlue:
                    if (this.sideLength <= 16)
                    {
                        imageOn = Images.LED_Blue_On_16;
                        imageOff = Images.LED_Gray_Off_16;
                        break;
                    }
                    else if (this.sideLength <= 32)
                    {
                        imageOn = Images.LED_Blue_On_32;
                        imageOff = Images.LED_Gray_Off_32;
                        break;

                    }
                    else if (this.sideLength <= 48)
                    {
                        imageOn = Images.LED_Blue_On_48;
                        imageOff = Images.LED_Gray_Off_48;
                        break;

                    }
                    else if (this.sideLength <= 64)
                    {
                        imageOn = Images.LED_Blue_On_64;
                        imageOff = Images.LED_Gray_Off_64;
                        break;

                    }
                    else if (this.sideLength <= 128)
                    {
                        imageOn = Images.LED_Blue_On_128;
                        imageOff = Images.LED_Gray_Off_128;
                        break;

                    }
                    else
                    {
                        imageOn = Images.LED_Blue_On_256;
                        imageOff = Images.LED_Gray_Off_256;
                        break;
                    }
                case eSwitchstyle.LEDGreen:
                    if (this.sideLength <= 16)
                    {
                        imageOn = Images.LED_Green_On_16;
                        imageOff = Images.LED_Gray_Off_16;
                        break;
                    }
                    if (this.sideLength <= 24)
                    {
                        imageOn = Images.LED_Green_On_24;
                        imageOff = Images.LED_Gray_Off_24;
                        break;
                    }
                    else if (this.sideLength <= 32)
                    {
                        imageOn = Images.LED_Green_On_32;
                        imageOff = Images.LED_Gray_Off_32;
                        break;

                    }
                    else if (this.sideLength <= 48)
                    {
                        imageOn = Images.LED_Green_On_48;
                        imageOff = Images.LED_Gray_Off_48;
                        break;

                    }
                    else if (this.sideLength <= 64)
                    {
                        imageOn = Images.LED_Green_On_64;
                        imageOff = Images.LED_Gray_Off_64;
                        break;

                    }
                    else if (this.sideLength <= 128)
                    {
                        imageOn = Images.LED_Green_On_128;
                        imageOff = Images.LED_Gray_Off_128;
                        break;

                    }
                    else
                    {
                        imageOn = Images.LED_Green_On_256;
                        imageOff = Images.LED_Gray_Off_256;
                        break;
                    }
                case eSwitchstyle.LEDYellow:
                    if (this.sideLength <= 16)
                    {
                        imageOn = Images.LED_Yellow_On_16;
                        imageOff = Images.LED_Gray_Off_16;
                        break;
                    }
                    if (this.sideLength <= 24)
                    {
                        imageOn = Images.LED_Yellow_On_24;
                        imageOff = Images.LED_Gray_Off_24;
                        break;
                    }
                    else if (this.sideLength <= 32)
                    {
                        imageOn = Images.LED_Yellow_On_32;
                        imageOff = Images.LED_Gray_Off_32;
                        break;

                    }
                    else if (this.sideLength <= 48)
                    {
                        imageOn = Images.LED_Yellow_On_48;
                        imageOff = Images.LED_Gray_Off_48;
                        break;

                    }
                    else if (this.sideLength <= 64)
                    {
                        imageOn = Images.LED_Yellow_On_64;
                        imageOff = Images.LED_Gray_Off_64;
                        break;

                    }
                    else if (this.sideLength <= 128)
                    {
                        imageOn = Images.LED_Yellow_On_128;
                        imageOff = Images.LED_Gray_Off_128;
                        break;

                    }
                    else
                    {
                        imageOn = Images.LED_Yellow_On_256;
                        imageOff = Images.LED_Gray_Off_256;
                        break;
                    }

                case eSwitchstyle.LEDGray:
                    if (this.sideLength <= 16)
                    {
                        imageOn = Images.LED_Gray_On_32;
                        imageOff = Images.LED_Gray_Off_16;
                        break;
                    }
                    if (this.sideLength <= 24)
                    {
                        imageOn = Images.LED_Gray_On_24;
                        imageOff = Images.LED_Gray_Off_24;
                        break;
                    }
                    else if (this.sideLength <= 32)
                    {
                        imageOn = Images.LED_Gray_On_32;
                        imageOff = Images.LED_Gray_Off_32;
                        break;

                    }
                    else if (this.sideLength <= 48)
                    {
                        imageOn = Images.LED_Gray_On_48;
                        imageOff = Images.LED_Gray_Off_48;
                        break;

                    }
                    else if (this.sideLength <= 64)
                    {
                        imageOn = Images.LED_Gray_On_64;
                        imageOff = Images.LED_Gray_Off_64;
                        break;

                    }
                    else if (this.sideLength <= 128)
                    {
                        imageOn = Images.LED_Gray_On_128;
                        imageOff = Images.LED_Gray_Off_128;
                        break;

                    }
                    else
                    {
                        imageOn = Images.LED_Gray_On_256;
                        imageOff = Images.LED_Gray_Off_256;
                        break;
                    }
                // A set bit shows the first emoticon image and a cleared bit the other, in the
                // same size steps as the LEDs.
                case eSwitchstyle.Smilies:
                    if (this.sideLength <= 16)
                    {
                        imageOn = Images.Emoticon1_16;
                        imageOff = Images.Emoticon18_16;
                        break;
                    }
                    if (this.sideLength <= 24)
                    {
                        imageOn = Images.Emoticon1_24;
                        imageOff = Images.Emoticon18_24;
                        break;
                    }
                    else if (this.sideLength <= 32)
                    {
                        imageOn = Images.Emoticon1_32;
                        imageOff = Images.Emoticon18_32;
                        break;

                    }
                    else if (this.sideLength <= 48)
                    {
                        imageOn = Images.Emoticon1_48;
                        imageOff = Images.Emoticon18_48;
                        break;

                    }
                    else if (this.sideLength <= 64)
                    {
                        imageOn = Images.Emoticon1_64;
                        imageOff = Images.Emoticon18_64;
                        break;

                    }
                    else if (this.sideLength <= 128)
                    {
                        imageOn = Images.Emoticon1_128;
                        imageOff = Images.Emoticon18_128;
                        break;

                    }
                    else
                    {
                        imageOn = Images.Emoticon1_256;
                        imageOff = Images.Emoticon18_256;
                        break;
                    }
                case eSwitchstyle.RockerSwitch:
                    if (this.sideLength <= 16)
                    {
                        imageOn = Images.Rocker_Switch_On1_16;
                        imageOff = Images.Rocker_Switch_Off_16;
                        break;
                    }
                    if (this.sideLength <= 24)
                    {
                        imageOn = Images.Rocker_Switch_On1_24;
                        imageOff = Images.Rocker_Switch_Off_24;
                        break;
                    }
                    else if (this.sideLength <= 32)
                    {
                        imageOn = Images.Rocker_Switch_On1_32;
                        imageOff = Images.Rocker_Switch_Off_32;
                        break;

                    }
                    else if (this.sideLength <= 48)
                    {
                        imageOn = Images.Rocker_Switch_On1_48;
                        imageOff = Images.Rocker_Switch_Off_48;
                        break;

                    }
                    else if (this.sideLength <= 64)
                    {
                        imageOn = Images.Rocker_Switch_On1_64;
                        imageOff = Images.Rocker_Switch_Off_64;
                        break;
                    }
                    else if (this.sideLength <= 128)
                    {
                        imageOn = Images.Rocker_Switch_On1_128;
                        imageOff = Images.Rocker_Switch_Off_128;
                        break;
                    }
                    else
                    {
                        imageOn = Images.Rocker_Switch_On1_256;
                        imageOff = Images.Rocker_Switch_Off_256;
                        break;
                    }
                case eSwitchstyle.SlideSwitch:
                    if (this.sideLength <= 16)
                    {
                        imageOn = Images.Slide_Switch_On_16;
                        imageOff = Images.Slide_Switch_Off_16;
                        break;
                    }
                    if (this.sideLength <= 24)
                    {
                        imageOn = Images.Slide_Switch_On_24;
                        imageOff = Images.Slide_Switch_Off_24;
                        break;
                    }
                    else if (this.sideLength <= 32)
                    {
                        imageOn = Images.Slide_Switch_On_32;
                        imageOff = Images.Slide_Switch_Off_32;
                        break;

                    }
                    else if (this.sideLength <= 48)
                    {
                        imageOn = Images.Slide_Switch_On_48;
                        imageOff = Images.Slide_Switch_Off_48;
                        break;

                    }
                    else if (this.sideLength <= 64)
                    {
                        imageOn = Images.Slide_Switch_On_64;
                        imageOff = Images.Slide_Switch_Off_64;
                        break;
                    }
                    else if (this.sideLength <= 128)
                    {
                        imageOn = Images.Slide_Switch_On_128;
                        imageOff = Images.Slide_Switch_Off_128;
                        break;
                    }
                    else
                    {
                        imageOn = Images.Slide_Switch_On_256;
                        imageOff = Images.Slide_Switch_Off_256;
                        break;
                    }
                // Reached only by a number outside the declared styles. The current image pair
                // then stays.
                default:
                    break;
            }
        }
        #endregion

        private void HTOnOff_DoubleClick(object sender, EventArgs e)
        {
            // Both panels cover the control's inner area and receive its double clicks. Forwarding
            // them raises the control's own DoubleClick event for its subscribers.
            this.OnDoubleClick(e);
        }
    }
}
