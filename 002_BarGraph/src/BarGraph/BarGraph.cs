/*
 * Draws a vertical bar gauge as a WinForms control: a bar split into down, middle and up colour
 * zones, with a tick scale, a text label, an optional digital readout and optional min/max
 * markers. Property setters store a value, keep it within the range and call Refresh.
 * BarGraph_Paint then works out the panel rectangles from the control size and runs the bar, label
 * and scale painters in that order. The scale painter reads zone heights that the bar painter left
 * in shared fields. BarValue also raises the BarAlarm event when the value sits in the up or down
 * zone. Save writes the settings as XML elements in a fixed order, and both loaders read them back
 * by position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;

namespace BarGraph
{
	public class BarGraph : System.Windows.Forms.UserControl
	{	
		/// <summary>
		/// One args object is reused for every alarm. Handlers all get the same instance, and its
		/// AlarmTyp is overwritten on each raise.
		/// </summary>
		AlarmEventArgs alarmArgs=new AlarmEventArgs();
			
		private int borderwidth=4;
		/// <summary>
		/// Zone heights in pixels, written by draw3 or draw5 on each bar paint. panelScale_Paint
		/// reads downHeight and middleHeight to place the limit marks.
		/// </summary>
		private float upHeight;
		private float middleHeight;
		private float downHeight;
		private float barHeight;
		private float barWidth;
		/// <summary>
		/// Set by getBarHeight to panelBar.Height divided by the segment count.
		/// </summary>
		private float secmentHeight;
		private float scaleWidth=40;
		private float labelHeight=25;
		private RectangleF upRec;
		private RectangleF middleRec;
		private RectangleF downRec;
		/// <summary>
		/// 25 when the digital readout is on, otherwise 0. This strip at the top is taken from the
		/// bar and scale panels.
		/// </summary>
		private float digitHeight ;

		private int barSecments = 10;
		private Color barDownColor = Color.Yellow;
		private Color barUpColor = Color.Red;
		private Color barMiddleColor = Color.Green;
		private Color barMarkerColor = Color.LightGreen;
		bool barShowValueMainsecment = true;
		bool barShowSecment = false;
		bool barShowGradientHorizontal = false;
		bool barShowGradientVertical = false;
		bool barMarkerShow=false;
		bool barShowScale = true;
		int barMainsecments =2;
		bool barShowValueNone=false;
		bool barShowValueRange=false;
		string barLabel;
		Color barLabelColor = Color.White;
		BarAlignement barLabelAlignement =BarAlignement.Left;
		bool barShowLabel=true;
		BarAlignement barVerticalgradientType=BarAlignement.Center;
		bool barAlarmEvent = false;
		float barMax;
		float barMin;
		float barValue;
        /// <summary>
        /// The value as set, kept before range clamping. drawDigits shows it, so the readout can
        /// show values outside barMin..barMax.
        /// </summary>
        float barDigitValue;
        int barDecimals = 2;
		/// <summary>
		/// Lowest and highest values seen, shown by the markers and the tooltip. The constructor
		/// starts them inverted (min at barMax, max at barMin), so the first value sets both.
		/// </summary>
		float barMinValue;
		float barMaxValue;
		bool markerAutomatic = true;
		/// <summary>
		/// Zone limits: at or above barUpValue is the up zone, at or below barDownValue is the down
		/// zone.
		/// </summary>
		double barUpValue ;
		double barDownValue ;
		object barChannel ;
		bool barOnOff=false;
		/// <summary>
		/// Panel rectangles, rebuilt on every BarGraph_Paint from the current size and from the
		/// scale, label and digit switches.
		/// </summary>
		RectangleF panelBar ;
		RectangleF panelScale ;
		RectangleF panelLabel ;
		RectangleF panelDigits;
		bool barShowFocus=false;
		bool barSelected=false;
		bool barShowDigits=false;
        AlarmEventHandler alarmHandler;
		System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// Setters assign this. BarGraph_Paint assigns All just before its switch, so every paint
		/// draws all panels, and the switch has no BarScale case.
		/// </summary>
		PaintAreaTyp paintArea=PaintAreaTyp.All;
		private enum PaintAreaTyp
		{
			All,
			Bar,
			Scale,
			Label,
			BarScale
		}
		
		[Category("BarAppereance"),Browsable(true)]
		public bool MarkerAutomatic
		{
			get
			{
				return markerAutomatic;
			}
			set
			{
				if(markerAutomatic!=value)
					markerAutomatic=value;
			}
		}
		
		[Category("BarAppereance"),Browsable(true)]
		public int BarDecimals
		{
			get
			{
				return barDecimals;
			}
			set
			{
				barDecimals=value;
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public bool BarShowDigits
		{
			get
			{
				return barShowDigits;
			}
			set
			{
				barShowDigits=value;
				// The readout height takes effect at the next paint, when BarGraph_Paint rebuilds
				// the panel layout with it.
				if(barShowDigits)
					digitHeight=25;
				else
					digitHeight=0;
				
				Refresh();
			}
		}

		[Category("BarAppereance"),Browsable(true)]
		public bool BarShowFocus
		{
			get
			{
				return barShowFocus;
			}
			set
			{
				barShowFocus=value;
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public bool BarSelected
		{
			get
			{
				return barSelected;
			}
			set
			{
				barSelected=value;
				Refresh();
			}
		}

		[Category("BarAppereance"),Browsable(true)]
		public event  AlarmEventHandler BarAlarm
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { alarmHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { alarmHandler -= value; }
		}
        
		public BarGraph()
		{
			InitializeComponent();
			barMax=200;
			barMin=0;
			barValue=100;
			// Inverted start for the marker extremes. The first BarValue with markers on sets both
			// to that value, for example 100.
			barMinValue=barMax;
			barMaxValue=barMin;
			barUpValue=80;
			barDownValue=20;
			barLabel="p1 (bar) Pumpendruck";
			barShowLabel=true;
		}

		[Category("BarAppereance"),Browsable(true)]
		public object BarChannel
		{
			get
			{
				return barChannel;
			}
			set
			{ 
				barChannel=value;
			}
		}


		[Category("BarAppereance"),Browsable(true)]
		public bool BarOnOff
		{
			get
			{
				return barOnOff;
			}
			set
			{
				// Setting false changes only the flag. The range, colours and segment counts set
				// when it was switched on stay in place.
				barOnOff=value;
				if(barOnOff)
				{
					// All three zones share the middle colour and the range becomes 0..1 with one
					// segment, so the bar is either empty or full. Fields are set directly, so no
					// setter clamping and no repaint happen here.
					barDownColor=barUpColor=barMiddleColor;
					barMax=1;
					barMin=0;
					barSecments=barMainsecments=1;
					barShowSecment=false;
					barUpValue=1;
					barDownValue=0;
				}
				
			}
		}
		
		[Category("BarAppereance"),Browsable(true)]
		public Color BarUpColor
		{
			get
			{
				return barUpColor;
			}
			set
			{
				barUpColor=value;
				paintArea=PaintAreaTyp.Bar;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public Color BarMiddleColor
		{
			get
			{
				return barMiddleColor;
			}
			set
			{
				barMiddleColor=value;
				paintArea=PaintAreaTyp.Bar;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public Color BarDownColor
		{
			get
			{
				return barDownColor;
			}
			set
			{
				barDownColor=value;
				paintArea=PaintAreaTyp.Bar;
				Refresh();
			}
		}


		[Category("BarAppereance"),Browsable(true)]
		public bool BarShowSecment
		{
			get
			{
				return barShowSecment;
			}
			set
			{
				barShowSecment=value;
				paintArea=PaintAreaTyp.All;
				Refresh();
			}
		}

		[Category("BarAppereance"),Browsable(true)]
		public bool BarShowGradientHorizontal
		{
			get
			{
				return barShowGradientHorizontal;
			}
			set
			{
				barShowGradientHorizontal=value;
				paintArea=PaintAreaTyp.Bar;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public int BarSecments
		{
			get
			{
				return barSecments;
			}
			set
			{
				barSecments=value;
				// Fewer than 2 segments is raised to 2. BarMainsecments is not re-clamped, so it
				// can stay above a lowered segment count.
				if(barSecments<2)
					barSecments=2;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public float BarMax
		{
			get
			{
				return barMax;
			}
			set
			{
				barMax=value;
				// The range is kept non-empty. With barMin 0, setting -5 gives barMax 1. A limit
				// at or above the new max is pulled inside through its setter: up becomes max -
				// 0.1, down becomes min + 0.1.
				if(barMax <=barMin)
					barMax=barMin+1;
				if(barUpValue >=barMax)
					BarUpValue=barMax-0.1;
				if(barDownValue >=barMax)
					BarDownValue=barMin+0.1;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public float BarMin
		{
			get
			{
				return barMin;
			}
			set
			{
				barMin=value;
				// This mirrors BarMax. With barMax 200, setting 250 gives barMin 199. A down limit
				// at or below the new min becomes min + 0.1, and an up limit at or below it
				// becomes max - 0.1.
				if(barMin >=barMax)
					barMin=barMax-1;
				if(barDownValue <=barMin)
					BarDownValue=barMin+0.1;
				if(barUpValue <=barMin)
					BarUpValue=barMax-0.1;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public float BarValue
		{
			get
			{
				return barValue;
			}
			set
			{
				barValue=value;
                barDigitValue = value;
				// In on/off mode any non-zero input becomes 1, so 0.3 and -7 both show as full.
				if(barOnOff)
				{
					if(barValue!=0)
						barValue=1;
                    barDigitValue = barValue;
                }
				
				// The extremes are updated before clamping, so the tooltip can report values
				// outside barMin..barMax.
				if(barMarkerShow && markerAutomatic)
				{
					if(barValue >barMaxValue)
						barMaxValue=barValue;
					if(barValue <barMinValue)
						barMinValue=barValue;
				}
				if(barValue>barMax)
					barValue=barMax;
				if(barValue <barMin)
					barValue=barMin;

				// Alarms use the clamped value and fire on every set while it is in a zone, not
				// only when it crosses a limit. If the up limit is at or below the down limit, one
				// value can raise both.
				if (barAlarmEvent && alarmHandler != null)
				{
					if(barValue>=BarUpValue)
					{
						alarmArgs.AlarmTyp=AlarmTypen.Up;
                        alarmHandler(this, alarmArgs);
                    }
					if(barValue<=BarDownValue)
					{
						alarmArgs.AlarmTyp=AlarmTypen.Down;
                        alarmHandler(this, alarmArgs);
					}
				}
				paintArea=PaintAreaTyp.Bar;
				if(barMarkerShow)
				{
					paintArea=PaintAreaTyp.BarScale;
					// Formatted with two decimals, and a comma separator is replaced by a dot. For
					// example, max 150 and min 20 give "Max : 150.00" and "Min : 20.00".
					toolTip1.SetToolTip(this,"Max : "+ barMaxValue.ToString("0.00").Replace(',','.')+"\nMin : "+barMinValue.ToString("0.00").Replace(',','.'));
					
				}
				else
				{
					toolTip1.SetToolTip(this,"");
					toolTip1.SetToolTip(this,"");
				}
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public float BarMinValue
		{
			get
			{
				return barMinValue;
			}
			set
			{
				if(barMinValue!=value)
				{
					// Only a real change repaints. The markers move when the scale is next
					// painted.
					barMinValue=value;
					paintArea=PaintAreaTyp.BarScale;
					Refresh();
				}
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public float BarMaxValue
		{
			get
			{
				return barMaxValue;
			}
			set
			{
				if(barMaxValue!=value)
				{
					barMaxValue=value;
					paintArea=PaintAreaTyp.BarScale;
					Refresh();
				}
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public bool BarShowGradientVertical
		{
			get
			{
				return barShowGradientVertical;
			}
			set
			{
				barShowGradientVertical=value;
				paintArea=PaintAreaTyp.Bar;
				Refresh();
			}
		}
		
		[Category("BarAppereance"),Browsable(true)]
		public double BarUpValue
		{
			get
			{
				return barUpValue;
			}
			set
			{
				barUpValue=value;
				// The limit is clamped to barMin..barMax. With range 0..200, setting 250 stores
				// 200.
				if(barUpValue <barMin)
					barUpValue=barMin;
				if(barUpValue>barMax)
					barUpValue=barMax;
				paintArea=PaintAreaTyp.BarScale;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public double BarDownValue
		{
			get
			{
				return barDownValue;
			}
			set
			{
				barDownValue=value;
				if(barDownValue <barMin)
					barDownValue=barMin;
				if(barDownValue>barMax)
					barDownValue=barMax;
				paintArea=PaintAreaTyp.BarScale;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public bool BarShowValueRange
		{
			get
			{
				return barShowValueRange;
			}
			set
			{
				barShowValueRange=value;
				// The three scale text modes are kept mutually exclusive. Range mode labels only
				// the limits and the ends. Switching a mode off does not turn another one back on.
				if(barShowValueRange)
					barShowValueMainsecment=false;
				paintArea=PaintAreaTyp.Bar;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public bool BarShowValueNone
		{
			get
			{
				return barShowValueNone;
			}
			set
			{
				barShowValueNone=value;
				// None turns off both the per-tick labels and the range labels. Tick marks are
				// still drawn.
				if(barShowValueNone)
					barShowValueMainsecment=barShowValueRange=false;
				paintArea=PaintAreaTyp.Scale;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public bool BarShowValueMainsecment
		{
			get
			{
				return barShowValueMainsecment;
			}
			set
			{
				barShowValueMainsecment=value;
				if(barShowValueMainsecment)
					barShowValueRange=false;
				paintArea=PaintAreaTyp.Scale;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public int BarMainsecments
		{
			get
			{
				return barMainsecments;
			}
			set
			{
				barMainsecments=value;
				// The count is clamped to 2..barSecments. Every barMainsecments-th tick is drawn
				// long and, in main-segment mode, labelled. With 10 segments, setting 12 stores
				// 10.
				if(barMainsecments<2)
					barMainsecments=2;
				if(barMainsecments>barSecments)
					barMainsecments=barSecments;
				paintArea=PaintAreaTyp.BarScale;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public bool BarShowScale
		{
			get
			{
				return barShowScale;
			}
			set
			{
				barShowScale=value;
				paintArea=PaintAreaTyp.BarScale;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public string BarLabel
		{
			get
			{
				return barLabel;
			}
			set
			{
				barLabel=value;
				paintArea=PaintAreaTyp.Label;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public Color BarLabelColor
		{
			get
			{
				return barLabelColor;
			}
			set
			{
				barLabelColor=value;
				paintArea=PaintAreaTyp.Label;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public bool BarShowLabel
		{
			get
			{
				return barShowLabel;
			}
			set
			{
				barShowLabel=value;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public BarAlignement BarLabelAlignement
		{
			get
			{
				return barLabelAlignement;
			}
			set
			{
				barLabelAlignement =value;
				paintArea=PaintAreaTyp.Label;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public BarAlignement BarVerticalgradientType
		{
			get
			{
				return barVerticalgradientType;
			}
			set
			{
				barVerticalgradientType=value;
				paintArea=PaintAreaTyp.Bar;
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public bool BarAlarmEvent
		{
			get
			{
				return barAlarmEvent;
			}
			set
			{
				barAlarmEvent=value;
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public bool BarMarkerShow
		{
			get
			{
				return barMarkerShow;
			}
			set
			{
				barMarkerShow=value;
				if(barMarkerShow)
				{
					// This tooltip uses the default number format. BarValue replaces it with the
					// two-decimal, dot-separated form on its next set.
					toolTip1.SetToolTip(this,"Max : "+ barMaxValue.ToString()+"\nMin : "+barMinValue.ToString());
				}
				else
				{
					toolTip1.SetToolTip(this,"");
				}
				Refresh();
			}
		}
		[Category("BarAppereance"),Browsable(true)]
		public Color BarMarkerColor
		{
			get
			{
				return barMarkerColor;
			}
			set
			{
				barMarkerColor=value;
				// The colour is used only when markers are drawn, so it repaints only then.
				if(barMarkerShow)
				{
					paintArea=PaintAreaTyp.Scale;
					Refresh();
				}
			}
		}

		[Category("BarAppereance"),Browsable(true)]
		public BarGraph Clone()
		{
			// A new control from the constructor defaults, then overwritten by Clone(bg).
			BarGraph bg=new BarGraph();
			Clone(bg);
			return bg;
		}
		
		/// <summary>
		/// Values go through the setters, so each is clamped against the target's range at the
		/// moment it is set. The range fields are copied first, so the limits fit the source's
		/// range.
		/// BarOnOff, BarChannel, BarShowFocus, BarSelected and the marker values are not copied.
		/// </summary>
		[Category("BarAppereance"),Browsable(true)]
		public void Clone(BarGraph bg)
		{

			bg.BackColor=this.BackColor;
			bg.ForeColor=this.ForeColor;
			bg.Font=this.Font;
			
			// Setting BarMarkerShow and BarShowDigits on the target also updates its tooltip and
			// its digit strip height.
			bg.BarAlarmEvent=barAlarmEvent;
			bg.BarDownColor =barDownColor;
			bg.barMax =barMax;
			bg.barMin =barMin;
			bg.BarDownValue =barDownValue;
			bg.BarLabel =barLabel;
			bg.BarLabelAlignement =barLabelAlignement;
			bg.BarLabelColor =barLabelColor;
			bg.BarMainsecments =barMainsecments;
			bg.BarMarkerColor =barMarkerColor;
			bg.BarMarkerShow =barMarkerShow;
			bg.BarMax =barMax;
			bg.BarMiddleColor =barMiddleColor;
			bg.BarMin =barMin;
			bg.BarSecments =barSecments;
			bg.BarShowGradientHorizontal =barShowGradientHorizontal;
			bg.BarShowGradientVertical =barShowGradientVertical;
			bg.BarShowLabel =barShowLabel;
			bg.BarShowScale =barShowScale;
			bg.BarShowSecment =barShowSecment;
			bg.BarShowValueNone =barShowValueNone;
			bg.BarShowValueMainsecment =barShowValueMainsecment;
			bg.BarShowValueRange =barShowValueRange;
			bg.BarUpColor =barUpColor;
			bg.BarUpValue =barUpValue;
			bg.BarVerticalgradientType =barVerticalgradientType;
			bg.BarShowDigits = barShowDigits;
			bg.barDecimals = barDecimals;
		}
		[Category("BarAppereance"),Browsable(true)]
		public void Save(XmlWriter xw)
		{
			// Elements are written in the exact order both loaders read them. LoadFromXMLNode
			// reads by child index 0..28, so adding or moving an element changes what each index
			// means. Only the font name is saved. The loaders rebuild it at size 8.
			xw.WriteStartElement("Bargraph");
			xw.WriteElementString("BackColor",this.BackColor.Name);
			xw.WriteElementString("ForeColor",this.ForeColor.Name);
			xw.WriteElementString("Font",this.Font.Name);
			xw.WriteElementString("AlarmEvent",barAlarmEvent.ToString());
			xw.WriteElementString("DownColor",barDownColor.Name);
			xw.WriteElementString("DownValue",barDownValue.ToString());
			xw.WriteElementString("Label",barLabel);
			xw.WriteElementString("LabelAlignement",barLabelAlignement.ToString());
			xw.WriteElementString("LabelColor",barLabelColor.Name);
			xw.WriteElementString("Mainsecments",barMainsecments.ToString());
			xw.WriteElementString("MarkerColor",barMarkerColor.Name);
			xw.WriteElementString("MarkerShow",barMarkerShow.ToString());
			xw.WriteElementString("Max",barMax.ToString());
			xw.WriteElementString("MiddleColor",barMiddleColor.Name );
			xw.WriteElementString("Min",barMin.ToString());
			xw.WriteElementString("Secments",barSecments.ToString());
			xw.WriteElementString("ShowGradientHorizontal",barShowGradientHorizontal.ToString());
			xw.WriteElementString("ShowGradientVertical",barShowGradientVertical.ToString());
			xw.WriteElementString("ShowLabel",barShowLabel.ToString());
			xw.WriteElementString("ShowScale",barShowScale.ToString());
			xw.WriteElementString("ShowSecment",barShowSecment.ToString());
			xw.WriteElementString("ShowValueNone",barShowValueNone.ToString());
			xw.WriteElementString("ShowValueMainsecment",barShowValueMainsecment.ToString());
			xw.WriteElementString("ShowValueRange",barShowValueRange.ToString());
			xw.WriteElementString("UpColor",barUpColor.Name );
			xw.WriteElementString("UpValue",barUpValue.ToString());
			xw.WriteElementString("VerticalgradientType",barVerticalgradientType.ToString());
			xw.WriteElementString("ShowDigits",barShowDigits.ToString());
			xw.WriteElementString("DigitDecimals",barDecimals.ToString());
			xw.WriteFullEndElement();

		}

		/// <summary>
		/// Fields are set directly, so setter clamping and the repaint do not happen here. A
		/// failing element stops the load. Fields read before it keep their new values, and later
		/// ones keep the old.
		/// </summary>
		public void LoadFromXmlReader(XmlReader xr)
		{	
			try
			{
				// Two reads move the reader forward before the first named element. From then on,
				// each call reads the next element in Save's order.
				xr.Read();
				xr.Read();
				this.BackColor		=Color.FromName (xr.ReadElementString("BackColor"));
				this.ForeColor		=Color.FromName (xr.ReadElementString("ForeColor"));
				this.Font			=new Font (xr.ReadElementString("Font"),8);
				barAlarmEvent		=Convert.ToBoolean(xr.ReadElementString("AlarmEvent"));
				// Calls without a name read whatever element comes next without checking its name.
				// Only the element order keeps these fields right.
				barDownColor		=Color.FromName(xr.ReadElementString());
				barDownValue		=Convert.ToDouble(xr.ReadElementString("DownValue"));
				barLabel			=xr.ReadElementString("Label");
				barLabelAlignement	=GetAlignementFromString(xr.ReadElementString("LabelAlignement"));
				barLabelColor		=Color.FromName(xr.ReadElementString("LabelColor"));
				barMainsecments		=Convert.ToInt32(xr.ReadElementString("Mainsecments"));
				barMarkerColor		=Color.FromName (xr.ReadElementString("MarkerColor"));
				barMarkerShow		=Convert.ToBoolean(xr.ReadElementString("MarkerShow"));
				barMax				=Convert.ToSingle(xr.ReadElementString("Max"));
				barMiddleColor		=Color.FromName(xr.ReadElementString("MiddleColor"));
				barMin				=Convert.ToSingle(xr.ReadElementString("Min"));
				barSecments			=Convert.ToInt32(xr.ReadElementString("Secments"));
				barShowGradientHorizontal=Convert.ToBoolean(xr.ReadElementString("ShowGradientHorizontal"));
				barShowGradientVertical=	Convert.ToBoolean(xr.ReadElementString("ShowGradientVertical"));
				barShowLabel			=	Convert.ToBoolean(xr.ReadElementString("ShowLabel"));
				barShowScale			=	Convert.ToBoolean(xr.ReadElementString());
				barShowSecment			=	Convert.ToBoolean(xr.ReadElementString());
				barShowValueNone		=	Convert.ToBoolean(xr.ReadElementString());
				barShowValueMainsecment =	Convert.ToBoolean(xr.ReadElementString());
				barShowValueRange		=	Convert.ToBoolean(xr.ReadElementString());
				barUpColor				=	Color.FromName(xr.ReadElementString());
				barUpValue				=	Convert.ToDouble(xr.ReadElementString());
				barVerticalgradientType =	GetAlignementFromString(xr.ReadElementString());
				barShowDigits			=	Convert.ToBoolean(xr.ReadElementString());
				// The digit strip height is derived here because the BarShowDigits setter is
				// bypassed.
				digitHeight				=	barShowDigits ? 25 : 0;
				barDecimals				=	Convert.ToInt32(xr.ReadElementString());
			}
			catch{}
		}
		[Category("BarAppereance"),Browsable(true)]
		public void LoadFromXMLNode(XmlNode xNode)
		{
			// Children are taken by position, matching Save's order, and their names are not
			// checked. Any exception, for example a missing child or a bad number, leaves the
			// fields already set and stops silently. There is no repaint.
			try
			{
				this.BackColor		=Color.FromName (xNode.ChildNodes[0].InnerText);
				this.ForeColor		=Color.FromName (xNode.ChildNodes[1].InnerText);
				this.Font			=new Font (xNode.ChildNodes[2].InnerText,8);
				barAlarmEvent		=Convert.ToBoolean(xNode.ChildNodes[3].InnerText);
				barDownColor		=Color.FromName(xNode.ChildNodes[4].InnerText);
				barDownValue		=Convert.ToDouble(xNode.ChildNodes[5].InnerText);
				barLabel			=xNode.ChildNodes[6].InnerText;
				barLabelAlignement	=GetAlignementFromString(xNode.ChildNodes[7].InnerText);
				barLabelColor		=Color.FromName(xNode.ChildNodes[8].InnerText);
				barMainsecments		=Convert.ToInt32(xNode.ChildNodes[9].InnerText);
				barMarkerColor		=Color.FromName (xNode.ChildNodes[10].InnerText);
				barMarkerShow		=Convert.ToBoolean(xNode.ChildNodes[11].InnerText);
				barMax				=Convert.ToSingle(xNode.ChildNodes[12].InnerText);
				barMiddleColor		=Color.FromName(xNode.ChildNodes[13].InnerText);
				barMin				=Convert.ToSingle(xNode.ChildNodes[14].InnerText);
				barSecments			=Convert.ToInt32(xNode.ChildNodes[15].InnerText);
				barShowGradientHorizontal=Convert.ToBoolean(xNode.ChildNodes[16].InnerText);
				barShowGradientVertical=	Convert.ToBoolean(xNode.ChildNodes[17].InnerText);
				barShowLabel			=	Convert.ToBoolean(xNode.ChildNodes[18].InnerText);
				barShowScale			=	Convert.ToBoolean(xNode.ChildNodes[19].InnerText);
				barShowSecment			=	Convert.ToBoolean(xNode.ChildNodes[20].InnerText);
				barShowValueNone		=	Convert.ToBoolean(xNode.ChildNodes[21].InnerText);
				barShowValueMainsecment=	Convert.ToBoolean(xNode.ChildNodes[22].InnerText);
				barShowValueRange		=	Convert.ToBoolean(xNode.ChildNodes[23].InnerText);
				barUpColor				=	Color.FromName(xNode.ChildNodes[24].InnerText);
				barUpValue				=	Convert.ToDouble(xNode.ChildNodes[25].InnerText);
				barVerticalgradientType =	GetAlignementFromString(xNode.ChildNodes[26].InnerText);
				barShowDigits			=	Convert.ToBoolean(xNode.ChildNodes[27].InnerText);
				digitHeight				=	barShowDigits ? 25 : 0;
				barDecimals				=	Convert.ToInt32(xNode.ChildNodes[28].InnerText);
			}
			catch{}
		}
		public BarAlignement GetAlignementFromString(string value)
		{
			// Left is the default, so null or any text other than the three exact names gives
			// Left.
			BarAlignement align=BarAlignement.Left;
			switch (value)
			{
				case "Left":
					align =BarAlignement.Left;
					break;
				case "Center":
					align =BarAlignement.Center;
					break;
				case "Right":
					align =BarAlignement.Right;
					break;
			}
			return align;
		}
		private void panelBar_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				Graphics g =e.Graphics;
				// Clipping to the bar panel keeps gradient and fill overshoot out of the scale and
				// label areas.
				g.SetClip(panelBar);
				
				// This is recomputed on each paint so that barHeight and secmentHeight match the
				// current size before the zones are drawn.
				barHeight=getBarHeight();
				
				barWidth=panelBar.Width;
				
				// The horizontal gradient setting takes priority. When it is on, draw5 paints one
				// blended bar and the vertical gradient setting is ignored.
				if(barShowGradientHorizontal)
					draw5(g);
				else
					draw3(g);
			
				// The order matters: zones first, then segment lines, then drawValue covers the
				// part above the value with the back colour.
				drawSegments(g);

				drawValue(g);

				if(barShowDigits)
				{
					g.SetClip(panelDigits);
					
					drawDigits(g);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		float getBarHeight()
		{
			try
			{
				// Float division, so there is no rounding down to whole pixels. A 155-pixel panel
				// with 10 segments gives 15.5 and a bar height of 155.
				secmentHeight=panelBar.Height/barSecments;
				return secmentHeight*barSecments;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return 1;
			}
		}
		
		void drawValue(Graphics g)
		{
			try
			{
				
				// The value becomes a percentage of the range, and the complement is the unfilled
				// part from the top. With range 0..200, value 50 and bar height 160: 25%, so 75%
				// and 120 pixels are covered at the top, leaving 40 pixels of zone colour at the
				// bottom.
				float valueHeight=barValue-barMin;
				
				valueHeight=(valueHeight*100)/(barMax-barMin);

				valueHeight=100-valueHeight;

				float barValueHeight=barHeight*(valueHeight/100);

				RectangleF valueRec=new RectangleF(panelBar.X ,panelBar.Y,barWidth,barValueHeight);

				System.Drawing.Brush brush = new SolidBrush(this.BackColor);

				g.FillRectangle(brush,valueRec);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		
		void drawDigits(Graphics g)
		{
			try
			{
                // A fixed-point format with barDecimals digits. With 2 decimals, 12.5 is shown as
                // "12.50".
                string format = "f"+barDecimals.ToString();
                // The font is sized from the clamped barValue text, while the text drawn is
                // barDigitValue. It is drawn right-aligned and vertically centred in panelDigits,
                // and any failure is silently skipped.
                Font f1 = FontSizer.GetSize(g,this.Font,barValue.ToString(format), digitHeight, panelDigits.Width);
				System.Drawing.Brush brush = new SolidBrush(this.ForeColor);
				StringFormat format1=new StringFormat();
				format1.Alignment=StringAlignment.Far;
				format1.LineAlignment=StringAlignment.Center;
                g.DrawString(barDigitValue.ToString(format).Replace(',', '.'), f1, brush,panelDigits,format1);
			}
			catch{}
		}

		private void draw3(System.Drawing.Graphics g)
		{
			try
			{
				
				// Zone sizes are percentages of the range. With range 0..200, up 80, down 20 and
				// bar height 160: down is 10%, up is 100 - 40 = 60%, middle is 30%. That gives 16,
				// 48 and 96 pixels after truncation.
				double downHight=(barDownValue-barMin)*100/(barMax-barMin);
				
				double upHight=(barUpValue-barMin)*100/(barMax-barMin) ;
				
				upHight=100-upHight;

				double middleHight=100-upHight-downHight;

				upHeight=(int)(barHeight*(upHight/100));
				middleHeight=(int)(barHeight*(middleHight/100));
				downHeight=(int)(barHeight*(downHight/100));

				// Each zone keeps at least 1 pixel, even when a limit sits on a range end.
				if(upHeight<=0)upHeight=1;
				if(downHeight<=0)downHeight=1;
				if(middleHeight<=0)middleHeight=1;

				// The zones are stacked upward from the bottom of the panel: down, then middle
				// above it, then up above that.
				downRec=new RectangleF(panelBar.X ,panelBar.Y+panelBar.Height -downHeight,barWidth,downHeight);
				middleRec=new RectangleF(panelBar.X ,panelBar.Y+panelBar.Height-downHeight -middleHeight,barWidth,middleHeight);
				upRec=new RectangleF(panelBar.X ,panelBar.Y+panelBar.Height-downHeight -middleHeight-upHeight,barWidth,upHeight);

				if(!barShowGradientVertical)
				{
					System.Drawing.Brush brush = new SolidBrush(barDownColor);

					g.FillRectangle(brush,downRec);

					brush =new SolidBrush(barMiddleColor);

					g.FillRectangle(brush,middleRec);

					brush =new SolidBrush(barUpColor);

					g.FillRectangle(brush,upRec);
				}
				else
				{
					// The blend size must match GetGradientBrush: 3 entries for Left and Right, 5
					// for Center. The same blend object is passed for all three zones.
					if(barVerticalgradientType==BarAlignement.Left ||barVerticalgradientType ==BarAlignement.Right)
					{
						ColorBlend cb = new ColorBlend(3);

						LinearGradientBrush brush = GetGradientBrush(cb,barDownColor,barVerticalgradientType,downRec);
						
						g.FillRectangle(brush,downRec);
						
						brush=GetGradientBrush(cb,barMiddleColor,barVerticalgradientType,middleRec);

						g.FillRectangle(brush,middleRec);
						
						brush=GetGradientBrush(cb,barUpColor,barVerticalgradientType,upRec);

						g.FillRectangle(brush,upRec);
					}
					else
					{
						ColorBlend cb = new ColorBlend(5);
						
						LinearGradientBrush brush = GetGradientBrush(cb,barDownColor,barVerticalgradientType,downRec);
						
						g.FillRectangle(brush,downRec);
						
						brush=GetGradientBrush(cb,barMiddleColor,barVerticalgradientType,middleRec);
						
						g.FillRectangle(brush,middleRec);
						
						brush=GetGradientBrush(cb,barUpColor,barVerticalgradientType,upRec);
						
						g.FillRectangle(brush,upRec);
					}
				}	

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		void draw5(Graphics g)
		{
			try
			{
				// The stops are fractions of the span from barMin to barMax. With min 0, max 200,
				// up 80 and down 20, the positions are 0, 0.6, 0.75, 0.9 and 1. At angle 90 the
				// gradient runs top to bottom, so position 0 is the up colour at the top.
				float lastHeight=(float)((barMax-barUpValue)/(barMax-barMin));
				float nextHeight =(float)((barDownValue-barMin)/(barMax-barMin));
				// Zone heights used by the scale's limit marks.
				downHeight=(int)(barHeight*nextHeight);
				middleHeight=(int)(barHeight*(1-lastHeight-nextHeight));
				RectangleF r1=new RectangleF(panelBar.X,panelBar.Y,barWidth,barHeight);
				ColorBlend cb = new ColorBlend(5);
				cb.Colors[0]=barUpColor; 
				cb.Colors[1]=barUpColor;
				cb.Colors[2]=barMiddleColor;
				cb.Colors[3]=barMiddleColor;
				cb.Colors[4]=barDownColor;
				cb.Positions[0]=0F;
				cb.Positions[1]=lastHeight;
				cb.Positions[2]=(lastHeight+(1-nextHeight))/2;
				cb.Positions[3]=1-nextHeight;
				cb.Positions[4]=1f;

				// The two end colours given here are replaced by InterpolationColors. An angle of
				// 90 runs the blend top to bottom.
				LinearGradientBrush lgb1 = new LinearGradientBrush(r1, barUpColor, barDownColor, 90);
				lgb1.InterpolationColors = cb;
				RectangleF r11=new RectangleF(panelBar.X,panelBar.Y,barWidth,barHeight);
				g.FillRectangle(lgb1, r11);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		void drawSegments(Graphics g)
		{
			try
			{
				if(barShowSecment)
				{
					// Separator lines are drawn upward from the bottom in the back colour at each
					// segment boundary except the ends. With 10 segments on 160 pixels, that is 9
					// lines, 16 pixels apart.
					float singleSecmentHeight=panelBar.Height/barSecments;

					for(int i=1;i<barSecments;i++)
					{
						float y=panelBar.Y + panelBar.Height-i*singleSecmentHeight;
						RectangleF spr=new RectangleF (panelBar.X ,y,panelBar.Width ,1);
						System.Drawing.Pen pen =new Pen(this.BackColor);
						g.DrawRectangle(pen,spr.X ,spr.Y,spr.Width ,spr.Height); 
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	
		private void panelScale_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if(!barShowScale)return;

			Graphics g=e.Graphics;
			
			g.SetClip(panelScale);

			if(!barShowScale)return;
			try
			{
				int smaincounter=0;

				barHeight=getBarHeight();

				// The scale's vertical axis line is 5 pixels from the panel's left edge. Ticks
				// start on it, and labels start 13 pixels in.
				RectangleF linespr =new RectangleF(panelScale.X+5,panelScale.Y ,1 ,panelScale.Height);
				
				System.Drawing.Pen pen0 =new Pen(this.ForeColor);

				g.DrawRectangle(pen0,linespr.X,linespr.Y,linespr.Width ,linespr.Height); 

				float singleSecmentHeight =panelScale.Height/barSecments;

				float secmentHeight = singleSecmentHeight;

				if(barShowValueMainsecment)
				{
					// In main-segment mode, labels are spaced barMainsecments segments apart, so
					// the font is allowed that much more height.
					secmentHeight =secmentHeight*barMainsecments;
				}
				// The widest tick label is stood in for by a run of the digit 4 with the same
				// length. FontSizer fits it to the label height and a width of 24.
				string maxValue=getMaxValue();

				Font f0 = FontSizer.GetSize(g,this.Font, maxValue,secmentHeight,24);
				
				System.Drawing.Brush brush0 = new SolidBrush(this.ForeColor);
				
				StringFormat format0=new StringFormat ();
				
				format0.Alignment=StringAlignment.Near;
				
				System.Drawing.Pen pen =new Pen(this.ForeColor);
				
				RectangleF secmentspr0 =new RectangleF (panelScale.X +5 ,panelScale.Y +panelScale.Height -1,4  ,1);

				g.DrawRectangle(pen,secmentspr0.X,secmentspr0.Y,secmentspr0.Width ,secmentspr0.Height); 
				
				if(!barShowValueNone)
				{
					format0.LineAlignment=StringAlignment.Far;
					// The min label goes below the bottom tick with its lower edge at that point.
					// This is not clipped back to the bar height, because the scale clip covers
					// the whole scale panel.
					g.DrawString(barMin.ToString(),f0,brush0,panelScale.X +13, panelScale.Y+panelScale.Height+2,format0);
				}

				format0.LineAlignment=StringAlignment.Center;
				
				if(barShowValueRange)
				{
					RectangleF secmentspr=new RectangleF (panelScale.X +5 ,panelScale.Y ,6,1);
					g.DrawRectangle(pen,secmentspr.X,secmentspr.Y,secmentspr.Width ,secmentspr.Height); 
					if(!barShowValueNone)
					{
						format0.LineAlignment=StringAlignment.Near;
						g.DrawString(barMax.ToString(),f0,brush0,new PointF (panelScale.X +13 ,panelScale.Y),format0);
					}
					// downHeight and middleHeight come from the last draw3 or draw5 run. BarGraph_Paint
					// calls panelBar_Paint before this method. A limit mark is drawn only when its
					// colour differs from the middle colour, so BarOnOff, which makes all three
					// colours equal, shows none.
					if(barDownColor!=barMiddleColor)
					{
						secmentspr=new RectangleF (panelScale.X +5 ,panelScale.Y +panelScale.Height-downHeight ,6,1);
						g.DrawRectangle(pen,secmentspr.X,secmentspr.Y,secmentspr.Width ,secmentspr.Height); 
						format0.LineAlignment=StringAlignment.Far;
						if(!barShowValueNone)
						{
							g.DrawString(barDownValue.ToString(),f0,brush0,new PointF (panelScale.X +13 ,panelScale.Y + panelScale.Height-downHeight),format0);
						}
					}
					if(BarUpColor !=barMiddleColor)
					{
						secmentspr=new RectangleF (panelScale.X +5 ,panelScale.Y +panelScale.Height-downHeight-middleHeight ,7,1);
						g.DrawRectangle(pen,secmentspr.X,secmentspr.Y,secmentspr.Width ,secmentspr.Height); 
						format0.LineAlignment=StringAlignment.Near;
						if(!barShowValueNone)
						{
							g.DrawString(barUpValue.ToString(),f0,brush0,new PointF (panelScale.X +13 ,panelScale.Y + panelScale.Height-downHeight-middleHeight),format0);
						}
					}
					
				}
				else
				{
					// Ticks run from i = 1 at the first boundary above the bottom to i =
					// barSecments at the top. With range 0..200, 10 segments and 2 main segments:
					// long ticks at 40, 80, 120, 160 and 200, short ticks at 20, 60, 100, 140 and
					// 180.
					for(int i=1;i<=barSecments;i++)
					{
						
						smaincounter++;

						double singleSecmentValue =((double)barMax - (double)barMin)/barSecments;

						singleSecmentValue = barMin+(i*singleSecmentValue) ;

						// A comma decimal separator is replaced by a dot, so 12,5 appears as 12.5.
						string showValue=singleSecmentValue.ToString().Replace(',','.');

						float y=panelScale.Y + panelScale.Height-i*singleSecmentHeight;

						RectangleF secmentspr =new RectangleF (panelScale.X +5 ,y,4,1);

						// The counter restarts at each main tick, so a long tick comes every
						// barMainsecments steps counted from the bottom.
						if(smaincounter==barMainsecments)
						{
							secmentspr =new RectangleF (panelScale.X +5 ,y,7,1);
						
							smaincounter=0;

							if(!barShowValueNone)
							{						
								// The top label is top-aligned and lifted by 2 pixels, so it stays
								// inside the panel instead of being centred on the top edge.
								if(i==barSecments)
								{
									format0.LineAlignment=StringAlignment.Near;
									g.DrawString(showValue,f0,brush0,new PointF (panelScale.X +13 ,y-2),format0);
								}
								else
								{
									g.DrawString(showValue,f0,brush0,new PointF (panelScale.X +13 ,y),format0);
								}
							}

						}
						else
						{
							secmentspr =new RectangleF (panelScale.X +5 ,y,4,1);
							if(!barShowValueNone && !barShowValueMainsecment)
							{
								if(i==barSecments)
								{
									format0.LineAlignment=StringAlignment.Near;
									g.DrawString(showValue,f0,brush0,new PointF (panelScale.X +13 ,y-2),format0);
								}
								else
								{
									g.DrawString(showValue,f0,brush0,new PointF (panelScale.X +13 ,y),format0);
								}
							}
						}
						g.DrawRectangle(pen,secmentspr.X,secmentspr.Y,secmentspr.Width ,secmentspr.Height); 
					}
				}
				if(barMarkerShow)
				{
					// Markers are drawn last so they sit over the ticks.
					drawMinMax(g);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
			
		private void panelLabel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if(!barShowLabel)return;
			try
			{
				Graphics g =e.Graphics;
				g.SetClip(panelLabel);
				StringFormat lbFormat=new StringFormat();
				lbFormat.LineAlignment=StringAlignment.Center;
				SolidBrush lbBrush=new SolidBrush(barLabelColor);
				PointF lbPoint=new PointF();
				// The label's width-to-height ratio, measured at the control font, is used to
				// scale the font to fit the panel.
				SizeF LblabelSize= g.MeasureString(barLabel,this.Font);
				float whRelation=LblabelSize.Width/LblabelSize.Height;
				// The font is 76.5% of the panel height, shrunk if that would be too wide. With a
				// 190 by 25 panel and a ratio of 8: 19.125 by 8 is 153, which is over 145.35, so
				// the size becomes 190 / 8 * 0.765, about 18.2 pixels.
				float fontSizePix=Convert.ToSingle ( panelLabel.Height * 0.765); 
				if((fontSizePix*whRelation)>(panelLabel.Width*0.765))
					fontSizePix =Convert.ToSingle( panelLabel.Width/whRelation * 0.765);
				if(fontSizePix<=0)fontSizePix=0.1f;
				Font f1 =new Font(this.Font.FontFamily,fontSizePix,FontStyle.Regular,GraphicsUnit.Pixel);
				lbPoint.Y=(int)panelLabel.Height/2+panelLabel.Y;
				if(barLabelAlignement ==BarAlignement.Left)
				{
					lbFormat.Alignment=StringAlignment.Near;
					lbPoint.X=panelLabel.X;
				}
				if(barLabelAlignement ==BarAlignement.Right)
				{
					lbFormat.Alignment=StringAlignment.Far;
					lbPoint.X=panelLabel.X +panelLabel.Width-1;
				}
				if(barLabelAlignement ==BarAlignement.Center)
				{
					lbFormat.Alignment=StringAlignment.Center;
					lbPoint.X=panelLabel.X+(int)(panelLabel.Width/2);
				}

				g.DrawString(barLabel,f1,lbBrush,lbPoint,lbFormat);

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void BarGraph_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// The scale and label areas collapse to zero when hidden, so the bar takes their
				// space.
				scaleWidth=0;
				labelHeight=0;
				if(barShowScale)scaleWidth=40;
				if(barShowLabel)labelHeight=25;
				if(barSelected)
				{
					System.Drawing.Brush brush = new SolidBrush(SystemColors.InactiveCaption);
					// The selection border is four bands, each borderwidth pixels thick, along the
					// edges of the clip rectangle in the inactive caption colour.
					System.Drawing.Rectangle rec=new Rectangle(0,0,e.ClipRectangle.Width,borderwidth);
					e.Graphics.FillRectangle(brush,rec);
					rec=new Rectangle(0,0,borderwidth,e.ClipRectangle.Height);
					e.Graphics.FillRectangle(brush,rec);//Selectborder
					rec=new Rectangle(e.ClipRectangle.Width-borderwidth,0,borderwidth,e.ClipRectangle.Height);
					e.Graphics.FillRectangle(brush,rec);
					rec=new Rectangle(0,e.ClipRectangle.Height-borderwidth,e.ClipRectangle.Width,borderwidth);
					e.Graphics.FillRectangle(brush,rec);
				}
				// The layout for a 200 by 200 control with scale and label and no digits: bar
				// (5,5,150,160), scale (155,5,40,160), label (5,170,190,25). With digits on, the
				// bar and scale start at y 30, and the digits strip is (5,5,150,20).
				panelBar=new RectangleF (5, 5+digitHeight, this.Width-scaleWidth-10, this.Height- labelHeight-digitHeight-10 );
				panelScale=new RectangleF (this.Width-scaleWidth-5, 5+digitHeight, scaleWidth,this.Height- labelHeight-digitHeight-10 ); 
				panelLabel=new RectangleF(5,this.Height-5-labelHeight,(this.Width-10),labelHeight);
				panelDigits=new RectangleF(5,5,panelBar.Width,digitHeight-5);

				paintArea=PaintAreaTyp.All;
				
				switch (paintArea)
				{
					case PaintAreaTyp.All:
						panelBar_Paint(sender,e);
						panelLabel_Paint(sender,e);
						panelScale_Paint(sender,e);
						break;
					case PaintAreaTyp.Bar:
						panelBar_Paint(sender,e);
						break;
					case PaintAreaTyp.Label:
						panelLabel_Paint(sender,e);
						break;
					case PaintAreaTyp.Scale:
						panelScale_Paint(sender,e);
						break;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		Color getLightGradientColor(Color myColor)
		{
			try
			{
				// Each channel is raised by 100 and capped at 255, so red (255,0,0) becomes
				// (255,100,100).
				int nRed = myColor.R + 100 ;
				int nBlue = myColor.G + 100 ;
				int nGreen = myColor.B + 100 ;
				if(nGreen > 255) nGreen = 255;
				if(nRed > 255) nRed = 255;
				if(nBlue > 255) nBlue = 255;
				return Color.FromArgb(255, nRed, nBlue, nGreen);
			}
			catch(Exception ex)
			{
				MessageBox.Show( ex.Message);
				return myColor;
			}
		}

		Color getDarkGradientColor(Color myColor)
		{
			try
			{
				// Each channel is lowered by 100 and floored at 0, so green (0,128,0) becomes
				// (0,28,0).
				int nRed = myColor.R - 100;
				int nBlue = myColor.G - 100;
				int nGreen = myColor.B - 100;
				if(nGreen < 0) nGreen = 0;
				if(nRed < 0) nRed = 0;
				if(nBlue < 0) nBlue = 0;
				return Color.FromArgb(255, nRed, nBlue, nGreen);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return myColor;
			}
		}

		void drawMinMax(Graphics g)
		{
			try
			{
				// Painting clamps barValue and widens the stored extremes itself. This happens
				// even with MarkerAutomatic off, so the markers always include the current value.
				if(barValue>barMax)
					barValue=barMax;

				if(barValue>barMaxValue)
					barMaxValue=barValue;
				
				// Marker Y is a fraction of the span from barMin to barMax. With scale height 165,
				// Y 5, min 0, max 200 and a max marker of 150, the result is 5 + 165 - 123.75 =
				// 46.25.
				float valueHeight=((barMaxValue-barMin)*100)/(barMax-barMin);
				
				float valueY=panelScale.Height*valueHeight/100;
				
				valueY=panelScale.Y+panelScale.Height-valueY;
				
				DrawMarker(g,valueY);

				if(barValue<barMin)
					barValue=barMin;

				if(barValue<barMinValue)
					barMinValue=barValue;

				valueHeight=((barMinValue-barMin)*100)/(barMax-barMin);
				
				valueY=panelScale.Height*valueHeight/100;
				
				valueY=panelScale.Y+panelScale.Height-valueY;
				
				DrawMarker(g,valueY);
			}
			catch
			{}
		}

		void DrawMarker(Graphics g, float height)
		{
			// A triangle pointing left, with its tip on the scale axis, 8 pixels wide and 8 pixels
			// tall, centred on the given y.
			PointF p1=new PointF(panelScale.X+5,height);
			
			PointF p2=new PointF(panelScale.X+13,height-4);
			
			PointF p3=new PointF (panelScale.X+13,height+4);
			
			Pen markerPen0=new Pen(System.Drawing.Brushes.Black,2);
			
			g.DrawPolygon(markerPen0,new PointF[]{p1,p2,p3,p1});
			
			RectangleF r1=new RectangleF(p1.X,p2.Y,8,8);

			Color markerColor2=getLightGradientColor(barMarkerColor) ;
			
			// The angle of 0 fills left to right, from the lightened marker colour to the marker
			// colour.
			LinearGradientBrush	brush=new LinearGradientBrush(r1,markerColor2,barMarkerColor,0f);

			g.FillPolygon(brush ,new PointF[]{p1,p2,p3,p1});
		}

		string getMaxValue()
		{
			try
			{
				string maxValue="";

				int maxLength=0;

				// This finds the length of the longest tick label as the scale prints it. With
				// range 0..200 and 10 segments, "200" gives 3, and the result is "444".
				for(int i=1;i<=barSecments;i++)
				{
										
					double singleSecmentValue =((double)barMax - (double)barMin)/barSecments;

					singleSecmentValue = barMin+(i*singleSecmentValue);
				
					maxValue=singleSecmentValue.ToString().Replace(',','.');
					
					if(maxValue.Length>maxLength)
						maxLength=maxValue.Length;
				}

				maxValue="";
				
				for(int j=1;j<=maxLength;j++)

				{
					maxValue=maxValue+"4";
				}
				return maxValue;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return "1";
			}
		}

		LinearGradientBrush GetGradientBrush(ColorBlend cb,Color baseColor, BarAlignement align,RectangleF rec)
		{
			LinearGradientBrush myBrush=null;
			
			Color light=getLightGradientColor(baseColor);
			
			Color dark=getDarkGradientColor(baseColor);

			if(align==BarAlignement.Center)
			{
				// Center gives a dark-light-dark blend across the zone, brightest in the middle.
				// Left and Right use three stops: light to dark, or dark to light.
				cb.Positions[0]=0f;
				cb.Positions[1]=0.25f;
				cb.Positions[2]=0.5f;
				cb.Positions[3]=0.75f;
				cb.Positions[4]=1f;
				cb.Colors[0]=dark;
				cb.Colors[1]=baseColor;
				cb.Colors[2]=light;
				cb.Colors[3]=baseColor;
				cb.Colors[4]=dark;
			}
			else
			{
				cb.Positions[0]=0f;
				cb.Positions[1]=0.5f;
				cb.Positions[2]=1f;
				if(align==BarAlignement.Left)
				{
					cb.Colors[0]=light;
					cb.Colors[1]=baseColor;
					cb.Colors[2]=dark;
				}
				else
				{
					cb.Colors[0]=dark;
					cb.Colors[1]=baseColor;
					cb.Colors[2]=light;
				}
			}
			
			// The angle of 0 blends across the zone's width, so each zone's shading runs left to
			// right.
			myBrush=new LinearGradientBrush(rec,baseColor,baseColor,0f);

			myBrush.InterpolationColors=cb;
			
			return myBrush;
		}

		private void BarGraph_Enter(object sender, System.EventArgs e)
		{
			// Focus shows as the selection border only when BarShowFocus is on. BarSelected
			// repaints.
			if(barShowFocus)
				BarSelected=true;
		}

		private void BarGraph_Leave(object sender, System.EventArgs e)
		{	
			if(barShowFocus)
				BarSelected=false;
		}
		private void BarGraph_Resize(object sender, System.EventArgs e)
		{
			// This repaints on resize, because every panel rectangle is derived from the control
			// size.
			Refresh();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// This enum sets both the label alignment and the shading style of the vertical gradient.
		/// </summary>
		public enum BarAlignement
		{
			Left,
			Center,
			Right
		}
			#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// BarGraph
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.Color.White;
			this.MinimumSize = new System.Drawing.Size(50, 50);
			this.Name = "BarGraph";
			this.Size = new System.Drawing.Size(200, 200);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.BarGraph_Paint);
			this.Leave += new System.EventHandler(this.BarGraph_Leave);
			this.Resize += new System.EventHandler(this.BarGraph_Resize);
			this.Enter += new System.EventHandler(this.BarGraph_Enter);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
