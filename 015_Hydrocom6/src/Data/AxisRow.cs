/*
 * Holds the settings of one chart axis (title text and font, color, fixed or automatic range and
 * steps, number format, time unit, left or right side) and turns them into ZedGraph axes.
 * CreateYAxis builds a new left or right Y axis object from the row. CreateXAxis instead writes
 * the row into the X axis of an existing pane, and also sets time-unit flags on both the viewer
 * line and ZGraphXAxis. The constructor supplies fixed defaults, Clone copies every setting into a
 * fresh row, and ToString shows the row as its description.
 */
using System.Drawing;
using ZedGraph;

namespace Hydrocom6.Data
{
    public class AxisRow
    {
        #region Attributes
        /// <summary>
        /// When true, the axis builders leave min, max and steps to ZedGraph instead of applying
        /// the four fixed values below.
        /// </summary>
        private bool axisAutoScale;
        public bool AxisAutoScale
        {
            get => axisAutoScale;
            set
            {
                if (axisAutoScale == value) return;
                axisAutoScale = value;
            }
        }

        private string variable;
        public string Variable
        {
            get => variable;
            set
            {
                if (variable == value) return;
                variable = value;
            }
        }

        private Color axisColor;
        public Color AxisColor
        {
            get => axisColor;
            set
            {
                if (axisColor == value) return;
                axisColor = value;
            }
        }

        private FontSpec fontSpec;
        public FontSpec FontSpec
        {
            get => fontSpec;
            set
            {
                if (fontSpec == value) return;
                fontSpec = value;
            }
        }

        private string description;
        public string Description
        {
            get => description;
            set
            {
                if (description == value) return;
                description = value;
            }
        }

        double axisScaleMin;
        public double AxisScaleMin
        {
            get => axisScaleMin;
            set
            {
                if (axisScaleMin == value) return;
                axisScaleMin = value;
            }
        }

        double axisScaleMax;
        public double AxisScaleMax
        {
            get => axisScaleMax;
            set
            {
                if (axisScaleMax == value) return;
                axisScaleMax = value;
            }
        }

        double axisMajorStep;
        public double AxisMajorStep
        {
            get => axisMajorStep;
            set
            {
                if (axisMajorStep == value) return;
                axisMajorStep = value;
            }
        }

        double axisMinorStep;
        public double AxisMinorStep
        {
            get => axisMinorStep;
            set
            {
                if (axisMinorStep == value) return;
                axisMinorStep = value;
            }
        }

        private string axisFormat;
        public string AxisFormat
        {
            get => axisFormat;
            set
            {
                if (axisFormat == value) return;
                axisFormat = value;
            }
        }

        /// <summary>
        /// Time unit for the X axis as read by CreateXAxis: 1 minutes, 2 hours, 3 date and time, 4
        /// time only; 0 and any other number leave all four time flags off.
        /// </summary>
        private int timeFormat;
        public int TimeFormat
        {
            get => timeFormat;
            set
            {
                if (timeFormat == value) return;
                timeFormat = value;
            }
        }

        private int noDecimals;
        public int NoDecimals
        {
            get => noDecimals;
            set
            {
                if (noDecimals == value) return;
                noDecimals = value;
            }
        }

        private string axisChannels;
        public string AxisChannels
        {
            get => axisChannels;
            set
            {
                if (axisChannels == value) return;
                axisChannels = value;
            }
        }

        System.Collections.Generic.List<string> axisChannelsList = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> AxisChannelsList
        {
            get => axisChannelsList;
            set
            {
                if (axisChannelsList == value) return;
                axisChannelsList = value;
            }
        }

        /// <summary>
        /// Picks which axis CreateYAxis builds: true gives a right-hand Y2 axis, false a left-hand
        /// Y axis.
        /// </summary>
        private bool axisRight = false;
        public bool AxisRight
        {
            get => axisRight;
            set
            {
                if (axisRight == value) return;
                axisRight = value;
            }
        }
    #endregion   
        /// <summary>
        /// Every row starts from the same defaults: a fixed 0 to 200 scale with major step 50 and
        /// minor step 10, whole-number format, black 8-point Arial, left side and no channels.
        /// </summary>
        public AxisRow()
        {
            axisChannels = "";
            axisChannelsList = new System.Collections.Generic.List<string>();
            axisColor = Color.Black;
            axisFormat = "f0";
            axisMajorStep = 50;
            axisMinorStep = 10;
            axisRight = false;
            axisScaleMax = 200;
            axisScaleMin = 0;
            description = "Name";
            // Set through the property; the font is neither bold, italic nor underlined.
            FontSpec = new FontSpec("Arial", 8, Color.Black, false, false, false);
            noDecimals = 0;
            timeFormat = 0; //normal datetime
            variable = "y";
            axisAutoScale = false;
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, with only the title text replaced.
        /// </summary>
        public AxisRow(string description) : this()
        {
            Description = description;
        }

        /// <summary>
        /// Builds a row with the defaults and then overwrites every setting from this row, so no
        /// default survives in the copy.
        /// </summary>
        public AxisRow Clone()
        {
            AxisRow newRow = new AxisRow();
            
            newRow.AxisAutoScale = this.axisAutoScale;
            newRow.AxisChannels = this.axisChannels;
            // The channel list is copied, so adding or removing channels on the copy leaves this
            // row's list alone.
            newRow.AxisChannelsList = this.axisChannelsList == null ? null : new System.Collections.Generic.List<string>(this.axisChannelsList);
            newRow.AxisColor = this.axisColor;
            newRow.AxisFormat = this.axisFormat;
            newRow.AxisMajorStep = this.axisMajorStep;
            newRow.AxisMinorStep = this.axisMinorStep;
            newRow.AxisRight = this.axisRight;
            newRow.AxisScaleMax = this.AxisScaleMax;
            newRow.AxisScaleMin = this.axisScaleMin;
            newRow.Description = this.description;
            // The font is cloned, so rotating or changing the copy's title font leaves this row's
            // font alone.
            newRow.FontSpec = this.FontSpec.Clone();
            newRow.NoDecimals = this.noDecimals;
            newRow.TimeFormat = this.timeFormat;
            newRow.Variable = this.variable;
          
            return newRow;
        }

        /// <summary>
        /// Returns a ZedGraph Y2 axis when AxisRight is set, otherwise a Y axis, typed as object so
        /// the caller must check or cast it; both carry the row's title, colors and format and,
        /// unless auto-scaled, its fixed range and steps.
        /// </summary>
        public object CreateYAxis()
        {
            if (axisRight) //create a Y2Axis object
            {
                ZGraphY2Axis y2 = new ZGraphY2Axis();
                y2.Title.Text = this.description;
                // The title takes the row's own FontSpec object, so the angle set next is stored
                // on that object too; the scale labels get a separate copy, so their angle stays
                // off the row.
                y2.Title.FontSpec = this.fontSpec;
                y2.Title.FontSpec.Angle = -180f; //must be rotated on this axes
                y2.Scale.FontSpec = new FontSpec(this.fontSpec);
                y2.Scale.FontSpec.Angle = -90f;

                // In auto mode the new axis keeps ZedGraph's own scale settings, so min, max and
                // steps are worked out from the data.
                if (!axisAutoScale)
                {
                    y2.Scale.Min = axisScaleMin;
                        y2.Scale.Max = axisScaleMax;
                        y2.Scale.MinorStep = axisMinorStep;
                        y2.Scale.MajorStep = axisMajorStep;
                }
                y2.Scale.Format = axisFormat;
                y2.Color = axisColor;
                y2.MajorTic.Color = axisColor;
                y2.MinorTic.Color = axisColor;
                // The tag points back to the row, so code holding the axis can find the settings
                // it came from.
                y2.Tag = this;
                y2.IsVisible = true;
                // Whether a zero line is drawn follows the global main options, not the row.
                y2.MajorGrid.IsZeroLine = Intern.General.Mainoptions.ZerolineShow;
                return y2;
            }
            else
            {
                //create a YAxis object
                ZGraphYAxis middleYAxis = new ZGraphYAxis();
                middleYAxis.Title.Text = this.description;
                middleYAxis.Title.FontSpec = this.fontSpec;
                middleYAxis.Title.FontSpec.Angle = -180.0f; //it must be rotated on this axes              
                // Because the title font is the row's object, hiding its border here also hides it
                // on the row's FontSpec.
                middleYAxis.Title.FontSpec.Border.IsVisible = false; //border around ytitle must be hidden
                middleYAxis.Scale.FontSpec = new FontSpec(this.fontSpec);
                middleYAxis.Scale.FontSpec.Angle = 90.0f;


                if (!axisAutoScale)
                {
                    middleYAxis.Scale.Min = axisScaleMin;
                    middleYAxis.Scale.Max = axisScaleMax;
                    middleYAxis.Scale.MinorStep = axisMinorStep;
                    middleYAxis.Scale.MajorStep = axisMajorStep;
                }
                middleYAxis.Scale.Format = axisFormat;
                middleYAxis.Color = axisColor;
                middleYAxis.MajorTic.Color = axisColor;
                middleYAxis.MinorTic.Color = axisColor;
                // Tick labels show plain values rather than being divided by a power of ten shown
                // once on the axis.
                middleYAxis.Scale.IsUseTenPower = false;
                middleYAxis.MajorGrid.IsZeroLine = Intern.General.Mainoptions.ZerolineShow;
                middleYAxis.Tag = this;
                middleYAxis.IsVisible = true;
                return middleYAxis;
            }

        }

        /// <summary>
        /// Builds nothing new: it writes the row into the pane's existing X axis, and in fixed mode
        /// also sets the four time flags on both the viewer line and ZGraphXAxis.
        /// </summary>
        internal void CreateXAxis(Intern.ViewerLine vl)
        {
            vl.GraphPane.XAxis.Title.Text = description;
            // As on the Y axes, the title shares the row's FontSpec object, so the next line
            // resets that object's angle to 0.
            vl.GraphPane.XAxis.Title.FontSpec = fontSpec;
            vl.GraphPane.XAxis.Title.FontSpec.Angle = 0;
            vl.GraphPane.XAxis.Scale.FontSpec = new FontSpec(fontSpec);
            vl.GraphPane.XAxis.Scale.FontSpec.Angle = 0;
            // Auto mode only switches the scale to automatic; format, colors and the time flags
            // keep whatever the pane and ZGraphXAxis already hold.
            if (axisAutoScale)
            {
                vl.GraphPane.XAxis.Scale.FontSpec.Angle = 0; //no rotation at all!
                vl.GraphPane.XAxis.Scale.FontSpec.Angle = 0;
                vl.GraphPane.XAxis.Scale.MinAuto = true;
                vl.GraphPane.XAxis.Scale.MaxAuto = true;
                vl.GraphPane.XAxis.Scale.MajorStepAuto = true;
                vl.GraphPane.XAxis.Scale.MinorStepAuto = true;
            }
            else
            {
                vl.GraphPane.XAxis.Scale.Min = axisScaleMin;
                vl.GraphPane.XAxis.Scale.Max = axisScaleMax;
                vl.GraphPane.XAxis.Scale.MinorStep = axisMinorStep;
                vl.GraphPane.XAxis.Scale.MajorStep = axisMajorStep;
                vl.GraphPane.XAxis.Scale.Format = axisFormat;
                vl.GraphPane.XAxis.Color = axisColor;
                vl.GraphPane.XAxis.MajorTic.Color = axisColor;
                vl.GraphPane.XAxis.MinorTic.Color = axisColor;
                // All four flags are cleared first, so that at most the one chosen by TimeFormat
                // ends up true; each chained assignment sets the viewer line and ZGraphXAxis
                // together.
                vl.ScaleAsDateTime = ZGraphXAxis.ScaleAsDatetime = false;
                vl.ScaleAsHours = ZGraphXAxis.ScaleAsHours = false;
                vl.ScaleAsMinutes = ZGraphXAxis.ScaleAsMinutes = false;
                vl.OnlyTime = ZGraphXAxis.OnlyTime = false;
                // Minutes and hours rescale the values just applied: with the defaults 0 to 200,
                // major 50, minor 10, case 1 gives 0 to 12000 with steps 3000 and 600, and case 2
                // gives 0 to 720000 with steps 180000 and 36000. Cases 3 and 4 only set a flag.
                switch (TimeFormat)
                {
                
                    case 1: //minutes
                        vl.ScaleAsMinutes = ZGraphXAxis.ScaleAsMinutes = true;
                        vl.GraphPane.XAxis.Scale.MinorStep = vl.GraphPane.XAxis.Scale.MinorStep * 60;
                        vl.GraphPane.XAxis.Scale.MajorStep = vl.GraphPane.XAxis.Scale.MajorStep * 60;
                        vl.GraphPane.XAxis.Scale.Min = vl.GraphPane.XAxis.Scale.Min * 60;
                        vl.GraphPane.XAxis.Scale.Max = vl.GraphPane.XAxis.Scale.Max * 60;
                        break;
                    case 2: //hours
                        vl.ScaleAsHours = ZGraphXAxis.ScaleAsHours = true;
                        vl.GraphPane.XAxis.Scale.MinorStep = vl.GraphPane.XAxis.Scale.MinorStep * 3600;
                        vl.GraphPane.XAxis.Scale.MajorStep = vl.GraphPane.XAxis.Scale.MajorStep * 3600;
                        vl.GraphPane.XAxis.Scale.Min = vl.GraphPane.XAxis.Scale.Min * 3600;
                        vl.GraphPane.XAxis.Scale.Max = vl.GraphPane.XAxis.Scale.Max * 3600;
                        break;
                    case 3: //datetime
                        vl.ScaleAsDateTime = ZGraphXAxis.ScaleAsDatetime = true;
                        break;
                    case 4: //time
                        vl.OnlyTime = ZGraphXAxis.OnlyTime = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the row by its description wherever it is turned into text, "Name" for a default
        /// row.
        /// </summary>
        public override string ToString()
        {
            return description;
        }
    }
}
