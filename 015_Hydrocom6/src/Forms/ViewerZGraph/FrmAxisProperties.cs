/*
 * Dialog that edits one ZedGraph axis of a GraphPane. The constructor enables or hides the
 * time-format and notation controls depending on the axis kind, the licence and the curves on the
 * pane. LoadValues then copies the axis title, font, colours, visibility and scale into the
 * controls. OK runs SaveValues, which writes the controls back to the axis and can also recolour
 * curves, update channel data, set the static ZGraphXAxis time flags, or move a Y axis between the
 * left and right lists. The save and delete buttons store the axis defaults or send them to the
 * recycle bin. The fields a, axis, gPane and axisFont are shared state set up at construction and
 * read by every handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hydrocom6.Data;
using Hydrocom6.InternControls;
using Hydrocom6.Intern;
using Hydrocom6.Resources;
using ZedGraph;
using static Hydrocom6.Intern.Viewer;
using System.Collections.Generic;
using System.IO;

namespace Hydrocom6.Forms.ViewerZGraph
{
    public partial class FrmAxisProperties : Form
    {
        /// <summary>
        /// The axis exactly as the caller passed it. LoadValues casts it into a. SaveValues points
        /// both fields at the new object when it moves a left axis to the right side.
        /// </summary>
        private object axis;
        /// <summary>
        /// Typed view of axis, set in LoadValues. SaveValues and the time-format handler use it, so
        /// the constructor must call LoadValues before either can run.
        /// </summary>
        private ZedGraph.Axis a;
        /// <summary>
        /// Raised with a status text after saving or deleting defaults. It is checked for null
        /// before each raise.
        /// </summary>
        internal event ViewerEventHandler OnShowMessage;
        /// <summary>
        /// Working copy of the title font. The font button replaces it, and SaveValues applies it
        /// to the axis title and scale.
        /// </summary>
        private Font axisFont;
        private Color axisFontcolor;
        /// <summary>
        /// Pane that owns the axis. LoadValues and SaveValues use it to find the axis index and the
        /// curves drawn against it.
        /// </summary>
        private GraphPane gPane;
        /// <summary>
        /// Path of the axis's stored defaults file. It stays empty when a Y axis has no Channel
        /// tag, so the File.Exists check in LoadValues is false and the delete button is not
        /// enabled there.
        /// </summary>
        private string filename = "";
        /// <summary>
        /// LoadValues clears this flag while it sets comboBoxTimeFormat.SelectedIndex. Otherwise
        /// the selection handler would overwrite the converted numeric values and the label text.
        /// </summary>
        private bool allowSelectionChange = true;
        public object Axis
        {
            get { return axis; }
            set { axis = value; }
        }
        /// <summary>
        /// The axis must be a ZedGraph.Axis, or LoadValues fails on the cast. gPane must be the
        /// pane that contains it.
        /// </summary>
        public FrmAxisProperties(object axis, GraphPane gPane)
        {
            InitializeComponent();

            this.axis = axis;
            #region Tooltips
            // The range tooltips are built from each control's designer limits, for example
            // ±999999999 for min and max.
            Utils.SetToolTipRange(labMajorStep, numMajorStep, totAxisProperties, RMain.RangeFrom);
            Utils.SetToolTipRange(labMinorStep, numMinorStep, totAxisProperties, RMain.RangeFrom);
            Utils.SetToolTipRange(labMax, numMax, totAxisProperties, RMain.RangeFrom);
            Utils.SetToolTipRange(labMin, numMin, totAxisProperties, RMain.RangeFrom);
            totAxisProperties.SetToolTip(this.butDelete, RMain.PropertiesDelete);
            totAxisProperties.SetToolTip(this.butSave, RMain.PropertiesDefault);
            totAxisProperties.SetToolTip(this.buFont, RMain.FontSelection);
            #endregion Tooltips

            // X axis: the time and date-time choices are enabled only for a Professional licence,
            // and scientific notation is never offered.
            if (axis is XAxis)
            {
                labelTimeFormat.Visible = true;
                comboBoxTimeFormat.Visible = true;
                if (General.Licenstype == Hydrocom6.Intern.HTLicense.VersionType.Professional)
                {
                    radTime.Enabled = radDateTime.Enabled = true;
                    comboBoxTimeFormat.Enabled = true;
                    labelTimeFormat.Enabled = true;
                } else
                {
                    radTime.Enabled = radDateTime.Enabled = false;
                    comboBoxTimeFormat.Enabled=false;
                    labelTimeFormat.Enabled = false;
                }
                radSientific.Enabled = false;
                // The foreach casts every curve to ZGraphLine. Any curve on an Fx channel, or an
                // SAE/ISO channel whose parent comment contains HISTORY, turns the time options
                // off for the whole axis.
                foreach (ZGraphLine line in gPane.CurveList)
                {
                    if (line.Channel.IsFx)
                        radDateTime.Enabled = radTime.Enabled = false;


                    // The length check keeps Substring(0, 4) from throwing. A description of
                    // exactly four characters, such as "SAE ", is not matched.
                    if (line.Channel.Description.Length > 4)
                        if ((line.Channel.Description.Substring(0, 4).ToUpper() == "SAE " || line.Channel.Description.Substring(0, 4).ToUpper() == "ISO ")
                        && line.Channel.Parent != null)
                        {
                            if (line.Channel.Parent.Coment.ToUpper().Contains("HISTORY"))
                                radDateTime.Enabled = radTime.Enabled = false;

                        }
                }

                } else
            {
                // For Y and Y2 axes the time options are off, and the decimals and scientific
                // controls are turned on.
                radTime.Enabled = radDateTime.Enabled = false;
                labNoDecimals.Enabled = radSientific.Enabled = numNoDecimals.Enabled = true;
                labelTimeFormat.Visible = false;
                comboBoxTimeFormat.Visible = false;    
            }
            
            // Assigned before LoadValues because LoadValues reads gPane.YAxisList.
            this.gPane = gPane;
            LoadValues();
        }

        private void FrmAxisProperties_Load(object sender, EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }

        /// <summary>
        /// Runs once from the constructor and fills every control from the axis.
        /// </summary>
        private void LoadValues()
        {
            allowSelectionChange = false;
            // Throws InvalidCastException if the caller passed something that is not a
            // ZedGraph.Axis.
            a = (ZedGraph.Axis)axis;
            this.Text = this.Text + a.Title.Text;
            // ZGraphYAxis is tested before ZGraphY2Axis. The file name is the channel's upper or
            // default folder plus the axis Name plus ".xml".
            if (axis is ZGraphYAxis)
            {
                ZGraphYAxis y = (ZGraphYAxis)axis;

                if (a.Tag is Channel)
                {
                    Channel ch = (Channel)a.Tag;
                    if (ch.IsUpper)
                        filename = General.DefKBFFolderUpper + y.Name + ".xml";
                    else
                        filename = General.DefKBFFolder + y.Name + ".xml";
                }
            }
            else if (axis is ZGraphY2Axis)
            {
                ZGraphY2Axis y2 = (ZGraphY2Axis)axis;

                if (a.Tag is Channel)
                {
                    Channel ch = (Channel)a.Tag;
                    if (ch.IsUpper)
                        filename = General.DefKBFFolderUpper + y2.Name + ".xml";
                    else
                        filename = General.DefKBFFolder + y2.Name + ".xml";
                }
            }
            else
            {
                // Any other axis, in practice the X axis, uses the fixed file "xt.xml" in the
                // default folder. An empty title adds " t" to the caption instead.
                if (a.Title.Text.Trim() == "")
                    this.Text = this.Text + " t";
                filename = General.DefKBFFolder + "xt" + ".xml";
            }
            if (File.Exists(filename))
                this.butDelete.Enabled = true;

            #region Font   
            // txtLabel previews the title: its text, fill colour as background, and font.
            this.txtLabel.Text = a.Title.Text;
            cobBackColor.SelectedColor = a.Title.FontSpec.Fill.Color;
            this.cobBackColor.Text = a.Title.FontSpec.Fill.Color.Name;
            this.txtLabel.BackColor = a.Title.FontSpec.Fill.Color;
            this.txtFont.Text = a.Title.FontSpec.Family;
            
            // Kept in axisFont so the font dialog can start from it and SaveValues can rebuild
            // FontSpec objects from it.
            this.axisFont = ZGraphFont.ConvertToFont(a.Title.FontSpec);
            this.txtLabel.Font = axisFont;
            this.axisFontcolor = a.Title.FontSpec.FontColor;
            this.totAxisProperties.SetToolTip(txtLabel, axisFont.FontFamily.Name + ", " + axisFont.SizeInPoints.ToString() + ", " + axisFontcolor.Name);
            #endregion Fonts

            #region Appearance
            this.cobAxisColor.Text = a.Color.Name;
            cobAxisColor.SelectedColor = a.Color;
            // numAngle accepts -360 to 360. An angle outside that range makes NumericUpDown throw.
            this.numAngle.Value = Convert.ToDecimal(a.Title.FontSpec.Angle);
            // A shadow offset is shown only when the shadow is on. Zero means "no shadow", which
            // SaveValues reads back.
            if (a.Title.FontSpec.IsDropShadow)
                numShadow.Value = Convert.ToDecimal(a.Title.FontSpec.DropShadowOffset);
            else
                numShadow.Value = 0;


            numAxisAngle.Value = Convert.ToDecimal(a.Scale.FontSpec.Angle);
            #endregion Appearance

            #region Visibility
            chkVisible.Checked = a.IsVisible;
            chkShowValues.Checked = a.Scale.IsVisible;
            chkShowLines.Checked = a.IsAxisSegmentVisible;
            #endregion Visibility

            #region Scale
            // Setting these fires numMin_ValueChanged and numMax_ValueChanged, so the error
            // provider reflects the loaded range.
            this.numMin.Value = Convert.ToDecimal(a.Scale.Min);
            this.numMax.Value = Convert.ToDecimal(a.Scale.Max);
            // Rounds the steps stored on the axis itself to five places, before the user confirms
            // anything.
            a.Scale.MajorStep = Math.Round(a.Scale.MajorStep, 5);
            a.Scale.MinorStep = Math.Round(a.Scale.MinorStep, 5);
            double _majStep = a.Scale.MajorStep;
            double _minStep = a.Scale.MinorStep;
            this.numMajorStep.Value = Convert.ToDecimal(_majStep);
            this.numMinorStep.Value = Convert.ToDecimal(_minStep);
            // Format is read as a letter plus one digit. For example, "e3" gives scientific with 3
            // decimals and "f2" gives fixed with 2. Any other format is parsed as a decimal number
            // and its places are counted. Format must be non-empty here.
            if (a.Scale.Format.Substring(0, 1) == "e")
            { 
                radSientific.Checked = true;
                radFixed.Checked = false;
                // Setting numNoDecimals fires numNoDecimals_ValueChanged, which sets DecimalPlaces
                // on the step, min and max controls.
                numNoDecimals.Value = Convert.ToDecimal(a.Scale.Format.Substring(1, 1));

            }
            else if (a.Scale.Format.Substring(0, 1) == "f")
            {
                radSientific.Checked = false;
                radFixed.Checked = true;
                numNoDecimals.Value = Convert.ToDecimal(a.Scale.Format.Substring(1, 1));
            }
            else
            {
                radSientific.Checked = false;
                radFixed.Checked = true;
                numNoDecimals.Value = Utils.GetDecimalplaces(Convert.ToDecimal(a.Scale.Format),".");
            }
            // X axis: the radio buttons and the combo follow the static ZGraphXAxis flags. Index 0
            // means seconds, and later flags override earlier ones when several are set.
            if (axis is XAxis)
            {

                radDateTime.Checked = ZGraphXAxis.ScaleAsDatetime;
                radTime.Checked = ZGraphXAxis.OnlyTime;
                this.chkAxisRight.Visible = false;

                comboBoxTimeFormat.SelectedIndex = 0;
                if (ZGraphXAxis.ScaleAsMinutes)
                {
                    // Values are stored in seconds and shown in the chosen unit. For example, a
                    // major step of 300 s is shown as 5 in minutes mode.
                    this.numMajorStep.Value = (decimal)(_majStep / 60);
                    this.numMinorStep.Value = (decimal)(_minStep / 60);
                    this.numMax.Value = (decimal)(a.Scale.Max / 60);
                    this.numMin.Value = (decimal)(a.Scale.Min / 60);
                    comboBoxTimeFormat.SelectedIndex = 1;
                }
                if (ZGraphXAxis.ScaleAsHours)
                {
                    this.numMajorStep.Value = (decimal)(_majStep / 3600);
                    this.numMinorStep.Value = (decimal)(_minStep / 3600);
                    this.numMax.Value = (decimal)(a.Scale.Max / 3600);
                    this.numMin.Value = (decimal)(a.Scale.Min / 3600);
                    comboBoxTimeFormat.SelectedIndex = 2;
                }
                if (ZGraphXAxis.ScaleAsDatetime )
                    comboBoxTimeFormat.SelectedIndex = 3;
                if (ZGraphXAxis.OnlyTime)
                    comboBoxTimeFormat.SelectedIndex = 4;
            }
            #endregion Scale
            // The first left Y axis cannot be moved to the right side.
            if (axis is YAxis)
            {
                if ((gPane.YAxisList[0].Equals((YAxis)a)))
                {
                    chkAxisRight.Enabled = false;

                }
            }
            // A Y2 axis starts with the box checked. Unchecking it moves the axis to the left on
            // save.
            if (axis is Y2Axis)
            {
                chkAxisRight.Checked = true;

            }
            allowSelectionChange = true;
        }

        /// <summary>
        /// Writes every control back to the axis. The order matters: the X-axis range is compared
        /// before it is overwritten, and the side move comes last so the index bookkeeping sees the
        /// final lists.
        /// </summary>
        private void SaveValues()
        {
            bool isTimeAxisChanged = false;
            a.Title.Text = txtLabel.Text;

            // The title FontSpec is rebuilt from axisFont. The next lines then force the title
            // colour, scale colour and tick colours to the axis colour.
            a.Title.FontSpec = ZGraphFont.ConvertToFontSpec(axisFont, cobBackColor.SelectedColor, axisFontcolor);
            a.Color = cobAxisColor.SelectedColor;

            a.Scale.FontSpec.FontColor = a.Color;
            a.MinorTic.Color = a.Color;
            a.MajorTic.Color = a.Color;
            a.Title.FontSpec.FontColor = a.Color;
            a.Title.FontSpec.Angle = (float)numAngle.Value;
            
            // An offset of zero switches the drop shadow off. Any other value switches it on with
            // that offset.
            if (numShadow.Value ==0)
            {
                a.Title.FontSpec.IsDropShadow = a.Scale.FontSpec.IsDropShadow = false;
                a.Title.FontSpec.DropShadowOffset = a.Scale.FontSpec.DropShadowOffset = (float)numShadow.Value;
            }
            else
            {
                a.Title.FontSpec.IsDropShadow = a.Scale.FontSpec.IsDropShadow = true;
                a.Title.FontSpec.DropShadowOffset = a.Scale.FontSpec.DropShadowOffset = (float)numShadow.Value;
            }

            // A new FontSpec replaces the scale font, so its angle has to be set after this line.
            a.Scale.FontSpec = ZGraphFont.ConvertToFontSpec(axisFont, cobBackColor.SelectedColor, cobAxisColor.SelectedColor);
            a.Scale.FontSpec.Angle = (float)numAxisAngle.Value;

            a.Scale.IsVisible = chkShowValues.Checked;
            a.IsAxisSegmentVisible = chkShowLines.Checked;
            a.IsVisible= chkVisible.Checked;
        
            // Compared before the next lines overwrite Min and Max. A changed X range later
            // triggers refiltering of the curve points.
            if (axis is XAxis)
            {

                if ((double)numMin.Value != a.Scale.Min || (double)numMax.Value != a.Scale.Max)
                {
                    isTimeAxisChanged = true;
                }
            }
            // Raw display values are written here. For X axes in minutes or hours, the switch
            // below rescales them to seconds.
            a.Scale.Min = (double)numMin.Value;
            a.Scale.Max = (double)numMax.Value;


            a.Title.FontSpec.Border.IsVisible = false;


            // Builds the format read back by LoadValues. For example, fixed notation with 3
            // decimals gives "f3".
            if (radSientific.Checked)
                 a.Scale.Format = "e";
            else
                a.Scale.Format = "f";

            a.Scale.Format += numNoDecimals.Value.ToString("");

            // Only axes of type YAxis copy their title and range to the tagged channel.
            if (a.Tag is Channel && a is YAxis )
            {
                Channel ch = (Channel)a.Tag;
                ch.Description = a.Title.Text;
                ch.MinScale = a.Scale.Min;
                ch.MaxScale = a.Scale.Max;
            }

            a.Scale.MajorStep = (double)(float)numMajorStep.Value;
            a.Scale.MinorStep = (double)(float)numMinorStep.Value;
            // With LineAxisColor set, the axis's index in its list is found first. Then the first
            // matching curve on that side takes the axis colour. If the axis is not found, the
            // index stays -1. Any exception during recolouring is caught and ignored.
            if (General.Mainoptions.LineAxisColor)
            {
                if (a is YAxis)
                {
                    int i = -1;
                    YAxis ay = (YAxis)a;

                    for (int j = 0; j < gPane.YAxisList.Count; j++)
                    {
                        YAxis axj = gPane.YAxisList[j];
                        if (axj.Equals(ay))
                        {
                            i = j;
                            break;
                        }
                    }
                    try
                    {
                        foreach (LineItem l in gPane.CurveList)
                        {
                            if (l is ZGraphLine)
                            {
                                ZGraphLine li = (ZGraphLine)l;
                                if (li.Channel != null)
                                {
                                    if (li.YAxisIndex == i && li.IsY2Axis == false)
                                    {
                                        li.Line.Color = ay.Color;
                                        li.Channel.Color = ay.Color;
                                        break;

                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }


                }
                // Same recolouring for the right-side list, matching curves whose IsY2Axis is
                // true.
                if (a is Y2Axis)
                {
                    int ia = -1;
                    Y2Axis ay = (Y2Axis)a;

                    for (int j = 0; j < gPane.Y2AxisList.Count; j++)
                    {
                        Y2Axis axj = gPane.Y2AxisList[j];
                        if (axj.Equals(ay))
                        {
                            ia = j;
                            break;
                        }
                    }
                    try
                    {
                        foreach (LineItem l in gPane.CurveList)
                        {
                            if (l is ZGraphLine)
                            {
                                ZGraphLine li = (ZGraphLine)l;
                                if (li.Channel != null)
                                {
                                    if (li.YAxisIndex == ia && li.IsY2Axis == true)
                                    {
                                        li.Line.Color = ay.Color;
                                        li.Channel.Color = ay.Color;
                                        break;

                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }


                }
            }
            // The four static X-axis flags are cleared and then one is set from the combo. Because
            // they are static, they are shared with every other reader of ZGraphXAxis.
            if (axis is XAxis)
            {
                ZGraphXAxis.ScaleAsMinutes = false;
                ZGraphXAxis.ScaleAsDatetime = false;
                ZGraphXAxis.ScaleAsHours = false;
                ZGraphXAxis.OnlyTime = false;
                switch (comboBoxTimeFormat.SelectedIndex)
                {

                case 1:
                    ZGraphXAxis.ScaleAsMinutes = true;
                    // Converts back to seconds. For example, 5 minutes becomes a major step of
                    // 300.
                    a.Scale.MajorStep = (double)numMajorStep.Value * 60;
                    a.Scale.MinorStep = (double)numMinorStep.Value * 60;
                    a.Scale.Min = (double)numMin.Value * 60;
                    a.Scale.Max = (double)numMax.Value * 60;
                    break;

                case 2:
                    ZGraphXAxis.ScaleAsHours = true;
                    a.Scale.MajorStep = (double)numMajorStep.Value * 3600;
                    a.Scale.MinorStep = (double)numMinorStep.Value * 3600;
                    a.Scale.Min = (double)numMin.Value * 3600;
                    a.Scale.Max = (double)numMax.Value * 3600;
                    break;
                // Date-time and time-only modes set only the flag, so the values written above are
                // kept unchanged.
                case 3:
                    ZGraphXAxis.ScaleAsDatetime = true;
                    break;
                case 4:
                    ZGraphXAxis.OnlyTime = true;
                    break;
                }

                // For each ZGraphLine with more records than NoFilterPoints, the filtered point
                // set is re-bounded to the new X range and reassigned as the curve's points.
                if (isTimeAxisChanged)
                {
                    foreach (LineItem l in gPane.CurveList)
                        if (l is ZGraphLine)
                        {
                            ZGraphLine li = (ZGraphLine)l;
                            if (li.Channel.FilteredPoints != null && li.Channel.NoRecords > General.Mainoptions.NoFilterPoints)
                            {
                                li.Channel.FilteredPoints.SetBounds(gPane.XAxis.Scale.Min, gPane.XAxis.Scale.Max, General.Mainoptions.NoFilterPoints);
                                li.Points = li.Channel.FilteredPoints;
                            }
                        }
                }
            }
            else
            {
                // With AllAxisSameFont, axisFont is applied to the scale and title of every Y and
                // Y2 axis. Each axis's existing FontSpec is passed into the conversion.
                if (General.Mainoptions.AllAxisSameFont)
                {
                    foreach (YAxis axX in gPane.YAxisList)
                    {
                        axX.Scale.FontSpec = ZGraphFont.ConvertToFontSpec(axisFont, axX.Scale.FontSpec);
                        axX.Title.FontSpec = ZGraphFont.ConvertToFontSpec(axisFont, axX.Title.FontSpec);
                    }
                    foreach (Y2Axis ax in gPane.Y2AxisList)
                    {
                        ax.Scale.FontSpec = ZGraphFont.ConvertToFontSpec(axisFont, ax.Scale.FontSpec);
                        ax.Title.FontSpec = ZGraphFont.ConvertToFontSpec(axisFont, ax.Title.FontSpec);
                    }
                }
            }
      
            // Moving a left axis to the right: the curves on it are collected while it is still in
            // YAxisList, because GetYAxis looks it up there.
            if (a is YAxis)
            {
                if (chkAxisRight.Checked)
                {
                    ZGraphYAxis yAxis = (ZGraphYAxis)a;
                    ZGraphY2Axis y2Axis = yAxis.ConvertToY2Axis();
                    List<ZGraphLine> lines = new List<ZGraphLine>();
                    for (int i = 0; i < gPane.CurveList.Count; i++)
                    {
                        ZGraphLine l = (ZGraphLine)gPane.CurveList[i];
                        if (l.GetYAxis(gPane) == a)
                            lines.Add(l);
                    }
                    gPane.YAxisList.Remove(yAxis);
                    y2Axis.IsVisible = true;
                    gPane.Y2AxisList.Add(y2Axis);
                    // a and axis now point at the new Y2 object, so a later butSave_Click saves
                    // that object.
                    a = y2Axis;
                    axis = y2Axis;

                    foreach (ZGraphLine line in lines)
                    {
                        line.Channel.IsY2Axis = line.IsY2Axis = true;
                        line.Channel.YAxisIndex = line.YAxisIndex = gPane.Y2AxisList.IndexOf(y2Axis);
                    }
                    // Removing the axis shifts the later left axes down by one. For example, the
                    // old index 2 becomes 1, so every curve whose channel belongs to a remaining
                    // left axis gets its index again.
                    foreach (YAxis ya in gPane.YAxisList)
                    {
                        ZGraphYAxis ax= (ZGraphYAxis)ya;
                        for (int i = 0; i < gPane.CurveList.Count; i++)
                        {
                            ZGraphLine l = (ZGraphLine)gPane.CurveList[i];
                            foreach (Channel c in ax.Channels)
                            {
                                if (l.Channel == c)
                                    l.Channel.YAxisIndex = l.YAxisIndex = gPane.YAxisList.IndexOf(ya);
                            }
                        }
                    }
                }
            }
            else if (a is Y2Axis)
                {
                // Mirror case: a right axis moves to the left list, and the remaining Y2 curves
                // are re-indexed the same way.
                if (!chkAxisRight.Checked)
                {
                    ZGraphY2Axis y2Axis= (ZGraphY2Axis)a;
                    ZGraphYAxis yAxis = y2Axis.ConvertToYAxis();
                    List<ZGraphLine> lines = new List<ZGraphLine>();
                    for (int i = 0; i < gPane.CurveList.Count; i++)
                    {
                        ZGraphLine l = (ZGraphLine)gPane.CurveList[i];
                        if (l.GetYAxis(gPane) == a)
                            lines.Add(l);
                    }
                    gPane.Y2AxisList.Remove(y2Axis);
                    gPane.YAxisList.Add(yAxis);

                    foreach (ZGraphLine line in lines)
                    {
                        line.Channel.IsY2Axis = line.IsY2Axis = false;
                        line.Channel.YAxisIndex = line.YAxisIndex = gPane.YAxisList.IndexOf(yAxis);
                    }
                    foreach (Y2Axis ya in gPane.Y2AxisList)
                    {
                        ZGraphY2Axis ax = (ZGraphY2Axis)ya;
                        for (int i = 0; i < gPane.CurveList.Count; i++)
                        {
                            ZGraphLine l = (ZGraphLine)gPane.CurveList[i];
                            foreach (Channel c in ax.Channels)
                            {
                                if (l.Channel == c)
                                    l.Channel.YAxisIndex= l.YAxisIndex = gPane.Y2AxisList.IndexOf(ya);
                            }
                        }
                    }
                }
            }
            }
        
        /// <summary>
        /// Saves, sets the OK result, then disposes the form.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {

            SaveValues();
            DialogResult = DialogResult.OK;
            Dispose(); 
        }

        /// <summary>
        /// Closes without SaveValues. The step rounding done in LoadValues stays on the axis.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Opens help topic 10095 from the language-specific .chm when it exists under the Help
        /// folder, otherwise from the generic file.
        /// </summary>
        private void FrmAxisProperties_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            if (!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm"))
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10095");
            else
                Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10095");
        }

        /// <summary>
        /// F1 opens the same topic as the title-bar help button.
        /// </summary>
        private void FrmAxisProperties_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            FrmAxisProperties_HelpButtonClicked(sender, new CancelEventArgs());
        }

        /// <summary>
        /// Applies the controls first, then persists. Y and Y2 axes report success only when Save
        /// returns true. The X axis uses the static Save and always reports success.
        /// </summary>
        private void butSave_Click(object sender, EventArgs e)
        {
            SaveValues();
            if (axis is ZGraphYAxis)
            {
                ZGraphYAxis ax = (ZGraphYAxis)axis;
                if (ax.Save())
                    if (OnShowMessage != null)
                        OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesSaved));
            }
            else if (axis is ZGraphY2Axis)
            {
                ZGraphY2Axis ax = (ZGraphY2Axis)axis;
                if (ax.Save())
                    if (OnShowMessage != null)
                        OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesSaved));
            }
            else
            {
                ZGraphXAxis.Save((XAxis)axis);
                if (OnShowMessage != null)
                    OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesSaved));
            }
        }
        /// <summary>
        /// The defaults file is recycled, and a message is shown when the call returns 0. For Y and
        /// Y2 axes, each channel's layout file, named after its Variable, is recycled too.
        /// </summary>
        private void butDelete_Click(object sender, EventArgs e)
        {
            if (Utils.DeleteToRecylceBin(filename) == 0)
                if (OnShowMessage != null)
                    OnShowMessage(sender, new ViewerElementArgs(RMain.PropertiesDeleted));
            if (axis is ZGraphYAxis)
            {
                ZGraphYAxis ax = (ZGraphYAxis)axis;

                foreach (Hydrocom6.Data.Channel ch in ax.Channels)
                {
                    string filelayout = General.DefLayoutFolder + ch.Variable + ".xml";
                    if (File.Exists(filelayout))
                        Utils.DeleteToRecylceBin(filelayout);

                }


            }
            else if (axis is ZGraphY2Axis)
            {
                ZGraphY2Axis ax = (ZGraphY2Axis)axis;


                foreach (Hydrocom6.Data.Channel ch in ax.Channels)
                {
                    string filelayout = General.DefLayoutFolder + ch.Variable + ".xml";
                    if (File.Exists(filelayout))
                        Utils.DeleteToRecylceBin(filelayout);
                }


            }

        }

        /// <summary>
        /// The font dialog updates axisFont and axisFontcolor through ref. The preview text box and
        /// its tooltip are then refreshed.
        /// </summary>
        private void cobFont_Click(object sender, EventArgs e)
        {
            ComboBoxTemplates.FontClick(ref axisFont, ref axisFontcolor);

            this.txtFont.Text = axisFont.FontFamily.Name;
            this.txtLabel.Font = axisFont;
            this.totAxisProperties.SetToolTip(txtLabel, axisFont.FontFamily.Name + ", " + axisFont.SizeInPoints.ToString() + ", " + axisFontcolor.Name);
            this.txtLabel.ForeColor = axisFontcolor;
        }

        /// <summary>
        /// Delegates owner-drawing of a colour item to the shared template.
        /// </summary>
        private void Color_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBoxTemplates.ColorDrawItem(sender, e);
        }
    

        /// <summary>
        /// Previews the chosen background colour behind the title text.
        /// </summary>
        private void cobBackColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtLabel.BackColor = ComboBoxTemplates.GetColor((ComboBox)sender);
        }

        /// <summary>
        /// Sets or clears the input error on the sending colour control through the shared helper,
        /// which is also given butOK.
        /// </summary>
        private void cobColor_TextChanged(object sender, EventArgs e)
        {
            if (!ComboBoxTemplates.CheckComboInput(sender))
                Utils.SetErrorprovider(errAxisProperties, (Control)sender, RErrorProvider.cobInput, butOK);
            else
                Utils.SetErrorprovider(errAxisProperties, (Control)sender, "", butOK);


        }

        /// <summary>
        /// Equal values count as an error. For example, min 5 with max 5 is flagged. A valid pair
        /// clears the error on both controls.
        /// </summary>
        private void numMin_ValueChanged(object sender, EventArgs e)
        {
            if (numMin.Value >= numMax.Value)
                Utils.SetErrorprovider(errAxisProperties, (Control)sender, RErrorProvider.numInputOversized, butOK);
            else
            {
                Utils.SetErrorprovider(errAxisProperties, numMin, "", butOK);
                Utils.SetErrorprovider(errAxisProperties, numMax, "", butOK);
            }
        }

        /// <summary>
        /// Mirror of numMin_ValueChanged, flagging max when it is not above min.
        /// </summary>
        private void numMax_ValueChanged(object sender, EventArgs e)
        {
            if (numMax.Value <= numMin.Value)
                Utils.SetErrorprovider(errAxisProperties, (Control)sender, RErrorProvider.numInputUndersized, butOK);
            else
            {
                Utils.SetErrorprovider(errAxisProperties, numMin, "", butOK);
                Utils.SetErrorprovider(errAxisProperties, numMax, "", butOK);
            }


        }


        /// <summary>
        /// Converts from the axis's stored seconds, not from the current field values. For example,
        /// a major step of 300 shows as 5 in minutes or about 0.0833 in hours. The label text
        /// becomes the unit.
        /// </summary>
        private void comboBoxTimeFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowSelectionChange)
            {
                switch (comboBoxTimeFormat.SelectedIndex)
                {
                    case 0:
                        this.numMajorStep.Value = (decimal)a.Scale.MajorStep;
                        this.numMinorStep.Value = (decimal)a.Scale.MinorStep;
                        this.numMin.Value = (decimal)a.Scale.Min;
                        this.numMax.Value = (decimal)a.Scale.Max;
                        txtLabel.Text = "sec";
                        break;
                    case 1:
                    
                        this.numMajorStep.Value = (decimal)(a.Scale.MajorStep / 60);
                        this.numMinorStep.Value = (decimal)(a.Scale.MinorStep / 60);
                        this.numMin.Value = (decimal)(a.Scale.Min / 60);
                        this.numMax.Value = (decimal)(a.Scale.Max / 60);
                        txtLabel.Text = "min";
                        break;
                    case 2:
                        this.numMajorStep.Value = (decimal)(a.Scale.MajorStep / 3600);
                        this.numMinorStep.Value = (decimal)(a.Scale.MinorStep / 3600);
                        this.numMin.Value = (decimal)(a.Scale.Min / 3600);
                        this.numMax.Value = (decimal)(a.Scale.Max / 3600);
                        txtLabel.Text = "h";
                        break;
                    case 3:
                    case 4:
                        this.numMajorStep.Value = (decimal)a.Scale.MajorStep;
                        this.numMinorStep.Value = (decimal)a.Scale.MinorStep;
                        this.numMin.Value = (decimal)a.Scale.Min;
                        this.numMax.Value = (decimal)a.Scale.Max;
                        txtLabel.Text = "";
                        break;
                }
                // The major step's digit count can raise numNoDecimals. That fires its handler,
                // which then overrides the DecimalPlaces just set here.
                CheckNumericUpDownByValue(numMinorStep, 1);
                int major = CheckNumericUpDownByValue(numMajorStep, 1);
                if (major > numNoDecimals.Value)
                    numNoDecimals.Value = major;
            }
        }
        /// <summary>
        /// Returns |floor(log10 v)| and uses it as the number of places, with at least
        /// minDecimalplaces. For example, 0.05 gives 2 places, 5 gives 0 so 1 is used, and 300
        /// gives 2. The returned value itself is not raised to the minimum.
        /// </summary>
        private int CheckNumericUpDownByValue(NumericUpDown nudControl, int minDecimalplaces)
        {

            int temp = 0;
            double dtemp = Math.Log10((double)nudControl.Value);
            dtemp = Math.Abs(Math.Floor(dtemp));
            temp = (int)dtemp;

            if (temp < minDecimalplaces)
                nudControl.DecimalPlaces = minDecimalplaces;
            else
                nudControl.DecimalPlaces = temp;
            return temp;
        }

        /// <summary>
        /// The major step, min and max get N decimal places, and the minor step gets N+1. For
        /// example, 2 decimals give the minor step 3.
        /// </summary>
        private void numNoDecimals_ValueChanged(object sender, EventArgs e)
        {
            this.numMajorStep.DecimalPlaces = (int)numNoDecimals.Value;
            this.numMinorStep.DecimalPlaces = (int)numNoDecimals.Value + 1;
            this.numMin.DecimalPlaces = (int)numNoDecimals.Value;
            this.numMax.DecimalPlaces = (int)numNoDecimals.Value;
        }
    }
}
