using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using AlmeNex;

/// <summary>
/// Analog gauge for the online display: a needle over a scale with three coloured ranges, a
/// caption and an optional digital readout. Like Digitalmeter it lives in the global namespace
/// and raises its alarm through AlarmHandler's AlarmEventHandler.
/// </summary>
public class Analogmeter : UserControl, DisplayControl
{
	/// <summary>
	/// Needle colours; the settings dialog lists them in this order.
	/// </summary>
	public enum NeedleColorEnum
	{
		Gray,
		Red,
		Green,
		Blue,
		Yellow,
		Violet,
		Magenta
	}

	/// <summary>
	/// Where caption and readout stand; the settings dialog lists them in this order.
	/// </summary>
	public enum CapAutoPositions
	{
		TopLeft,
		TopCenter,
		TopRight,
		BottomLeft,
		BottomCenter,
		BottomRight
	}

	#region Private Variables
	private double value = 0;
	private double minValue = 0;
	private double maxValue = 100;
	private double alarmMinValue = 20;
	private double alarmMaxValue = 80;
	private double markerMin = double.NaN;
	private double markerMax = double.NaN;
	private byte type = 0;
	private float scaleLinesMajorStepValue = 10;
	private int scaleLinesMinorNumOf = 4;
	private int needleType = 0;
	private NeedleColorEnum needleColor1 = NeedleColorEnum.Red;
	private int needleWidth = 2;
	// Index 0 is the lower, 1 the middle and 2 the upper sector.
	private Color[] rangesColor = new Color[] { Color.Yellow, Color.Green, Color.Red };
	private double[] rangesStartValue = new double[] { 0, 20, 80 };
	private double[] rangesEndValue = new double[] { 20, 80, 100 };
	private string[] capsText = new string[] { "p1 (bar)" };
	private CapAutoPositions capAutoPosition = CapAutoPositions.BottomCenter;
	private CapAutoPositions digitAutoPosition = CapAutoPositions.TopRight;
	private bool showDigits = true;
	private int digitDecimals = 2;
	private bool showAlarm = false;
	private bool onOff = false;
	private bool markerShow = false;
	private bool markerAutomatic = true;
	private Color markerColor = Color.LightGreen;
	private Color alarmColor = Color.Red;
	private Color valueColor = Color.Black;
	private Color rimBackColor = Color.Silver;
	private Color rimForeColor = Color.DarkSlateGray;
	private bool simpleRim = false;
	private int rimWidth = 2;
	private int integerPlaces = 3;
	private int minMaxDecimalplaces = 2;
	private bool titleBottom = true;
	private bool titleShow = true;
	private bool frameShow = false;
	private object channel;
	private AlarmEventArgs alarmArgs = new AlarmEventArgs();
	private ToolTip totAnalog = new ToolTip();
	#endregion

	/// <summary>
	/// Raised on every value set while ShowAlarm is on and the value lies at or beyond an alarm
	/// limit: Up at or above AlarmMaxValue, Down at or below AlarmMinValue.
	/// </summary>
	[Browsable(true), Category("Analogmeter")]
	public event AlarmEventHandler SendAlarm;

	public Analogmeter()
	{
		SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		BackColor = Color.WhiteSmoke;
		ForeColor = Color.Black;
		Font = new Font("Arial", 8.25f);
		Size = new Size(200, 200);
		MinimumSize = new Size(50, 50);
		Cursor = Cursors.Hand;
	}

	#region Properties
	[Browsable(true), Category("Analogmeter")]
	public double Value
	{
		get { return value; }
		set
		{
			this.value = value;
			// Markers follow the value only while they are shown and automatic; NaN means no
			// marker yet, so the first value seeds both.
			if (markerShow && markerAutomatic)
			{
				if (value > markerMax || double.IsNaN(markerMax)) markerMax = value;
				if (value < markerMin || double.IsNaN(markerMin)) markerMin = value;
				totAnalog.SetToolTip(this, "Max : " + markerMax.ToString("f" + minMaxDecimalplaces).Replace(',', '.') + "\nMin : " + markerMin.ToString("f" + minMaxDecimalplaces).Replace(',', '.'));
			}
			if (showAlarm && SendAlarm != null)
			{
				if (value >= alarmMaxValue)
				{
					alarmArgs.AlarmTyp = AlarmTypen.Up;
					SendAlarm(this, alarmArgs);
				}
				if (value <= alarmMinValue)
				{
					alarmArgs.AlarmTyp = AlarmTypen.Down;
					SendAlarm(this, alarmArgs);
				}
			}
			Invalidate();
		}
	}

	/// <summary>
	/// True while the value lies at or beyond an alarm limit; the readout is then drawn in
	/// AlarmColor.
	/// </summary>
	private bool IsAlarm
	{
		get { return value >= alarmMaxValue || value <= alarmMinValue; }
	}

	[Browsable(true), Category("Analogmeter")]
	public double MinValue { get { return minValue; } set { minValue = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public double MaxValue { get { return maxValue; } set { maxValue = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public double AlarmMinValue { get { return alarmMinValue; } set { alarmMinValue = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public double AlarmMaxValue { get { return alarmMaxValue; } set { alarmMaxValue = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public double MarkerMin { get { return markerMin; } set { markerMin = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public double MarkerMax { get { return markerMax; } set { markerMax = value; Invalidate(); } }

	/// <summary>
	/// 0: 270 degree dial, 1: half circle, 2: quarter circle.
	/// </summary>
	[Browsable(true), Category("Analogmeter")]
	public byte Type { get { return type; } set { type = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public float ScaleLinesMajorStepValue { get { return scaleLinesMajorStepValue; } set { scaleLinesMajorStepValue = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public int ScaleLinesMinorNumOf { get { return scaleLinesMinorNumOf; } set { scaleLinesMinorNumOf = value; Invalidate(); } }
	/// <summary>
	/// 0: line needle, 1: pointed needle.
	/// </summary>
	[Browsable(true), Category("Analogmeter")]
	public int NeedleType { get { return needleType; } set { needleType = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public NeedleColorEnum NeedleColor1 { get { return needleColor1; } set { needleColor1 = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public int NeedleWidth { get { return needleWidth; } set { needleWidth = value; Invalidate(); } }
	/// <summary>
	/// The arrays are edited in place by the caller; a later setter or value repaints.
	/// </summary>
	[Browsable(true), Category("Analogmeter")]
	public Color[] RangesColor { get { return rangesColor; } }
	[Browsable(true), Category("Analogmeter")]
	public double[] RangesStartValue { get { return rangesStartValue; } }
	[Browsable(true), Category("Analogmeter")]
	public double[] RangesEndValue { get { return rangesEndValue; } }
	[Browsable(true), Category("Analogmeter")]
	public string[] CapsText { get { return capsText; } }
	/// <summary>
	/// The caption, kept in CapsText[0].
	/// </summary>
	[Browsable(true), Category("Analogmeter")]
	public string CapText { get { return capsText[0]; } set { capsText[0] = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public CapAutoPositions CapAutoPosition { get { return capAutoPosition; } set { capAutoPosition = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public bool ShowDigits { get { return showDigits; } set { showDigits = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public int DigitDecimals { get { return digitDecimals; } set { digitDecimals = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public CapAutoPositions DigitAutoPosition { get { return digitAutoPosition; } set { digitAutoPosition = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public bool ShowAlarm { get { return showAlarm; } set { showAlarm = value; } }
	/// <summary>
	/// On/off display: any value other than 0 puts the needle at MaxValue and reads ON, 0 puts
	/// it at MinValue and reads OFF.
	/// </summary>
	[Browsable(true), Category("Analogmeter")]
	public bool OnOff { get { return onOff; } set { onOff = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public bool OnOffValue { get { return onOff; } set { OnOff = value; } }
	/// <summary>
	/// Switching the markers on or off discards both markers.
	/// </summary>
	[Browsable(true), Category("Analogmeter")]
	public bool MarkerShow
	{
		get { return markerShow; }
		set
		{
			markerShow = value;
			markerMin = markerMax = double.NaN;
			if (!markerShow) totAnalog.SetToolTip(this, "");
			Invalidate();
		}
	}
	[Browsable(true), Category("Analogmeter")]
	public bool MarkerAutomatic { get { return markerAutomatic; } set { markerAutomatic = value; } }
	[Browsable(true), Category("Analogmeter")]
	public Color MarkerColor { get { return markerColor; } set { markerColor = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public Color AlarmColor { get { return alarmColor; } set { alarmColor = value; Invalidate(); } }
	/// <summary>
	/// Colour of the readout while no alarm is on.
	/// </summary>
	[Browsable(true), Category("Analogmeter")]
	public Color ValueColor { get { return valueColor; } set { valueColor = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public object Channel { get { return channel; } set { channel = value; } }
	[Browsable(true), Category("Analogmeter")]
	public string Title { get { return CapText; } set { CapText = value; } }
	[Browsable(true), Category("Analogmeter")]
	public bool TitleShow { get { return titleShow; } set { titleShow = value; Invalidate(); } }
	/// <summary>
	/// Kept for DisplayControl; the caption's place is CapAutoPosition.
	/// </summary>
	[Browsable(true), Category("Analogmeter")]
	public bool TitleBottom { get { return titleBottom; } set { titleBottom = value; } }
	[Browsable(true), Category("Analogmeter")]
	public int Decimalplaces { get { return digitDecimals; } set { DigitDecimals = value; } }
	[Browsable(true), Category("Analogmeter")]
	public int IntegerPlaces { get { return integerPlaces; } set { integerPlaces = value; } }
	[Browsable(true), Category("Analogmeter")]
	public int MinMaxDecimalplaces { get { return minMaxDecimalplaces; } set { minMaxDecimalplaces = value; } }
	/// <summary>
	/// A frame of RimWidth in RimForeColor around the control.
	/// </summary>
	[Browsable(true), Category("Analogmeter")]
	public bool FrameShow { get { return frameShow; } set { frameShow = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public int RimWidth { get { return rimWidth; } set { rimWidth = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public Color RimForeColor { get { return rimForeColor; } set { rimForeColor = value; Invalidate(); } }
	[Browsable(true), Category("Analogmeter")]
	public Color RimBackColor { get { return rimBackColor; } set { rimBackColor = value; } }
	[Browsable(true), Category("Analogmeter")]
	public bool SimpleRim { get { return simpleRim; } set { simpleRim = value; } }
	#endregion

	#region Functions
	[Browsable(true), Category("Analogmeter")]
	public Analogmeter Clone()
	{
		Analogmeter am = new Analogmeter();
		Clone(am);
		return am;
	}

	/// <summary>
	/// Copies the settings onto am; its Value, Channel and markers stay as they are.
	/// </summary>
	public void Clone(Analogmeter am)
	{
		am.BackColor = BackColor;
		am.ForeColor = ForeColor;
		am.Font = Font;
		am.Type = type;
		am.MinValue = minValue;
		am.MaxValue = maxValue;
		am.AlarmMinValue = alarmMinValue;
		am.AlarmMaxValue = alarmMaxValue;
		am.AlarmColor = alarmColor;
		am.ShowAlarm = showAlarm;
		am.ScaleLinesMajorStepValue = scaleLinesMajorStepValue;
		am.ScaleLinesMinorNumOf = scaleLinesMinorNumOf;
		am.NeedleType = needleType;
		am.NeedleColor1 = needleColor1;
		am.NeedleWidth = needleWidth;
		rangesColor.CopyTo(am.rangesColor, 0);
		rangesStartValue.CopyTo(am.rangesStartValue, 0);
		rangesEndValue.CopyTo(am.rangesEndValue, 0);
		am.CapText = CapText;
		am.CapAutoPosition = capAutoPosition;
		am.ShowDigits = showDigits;
		am.DigitDecimals = digitDecimals;
		am.DigitAutoPosition = digitAutoPosition;
		am.ValueColor = valueColor;
		am.OnOff = onOff;
		am.MarkerShow = markerShow;
		am.MarkerAutomatic = markerAutomatic;
		am.MarkerColor = markerColor;
		am.TitleShow = titleShow;
		am.FrameShow = frameShow;
		am.RimWidth = rimWidth;
		am.RimForeColor = rimForeColor;
	}

	/// <summary>
	/// The element order is the file format read back by LoadFromXmlReader. Numbers are written
	/// in the current culture, as the other meters do.
	/// </summary>
	[Browsable(true), Category("Analogmeter")]
	public void Save(XmlWriter xw)
	{
		xw.WriteStartElement("Analogmeter");
		xw.WriteElementString("BackColor", BackColor.Name);
		xw.WriteElementString("ForeColor", ForeColor.Name);
		xw.WriteElementString("Font", Font.Name);
		xw.WriteElementString("Type", type.ToString());
		xw.WriteElementString("MinValue", minValue.ToString());
		xw.WriteElementString("MaxValue", maxValue.ToString());
		xw.WriteElementString("MajorStep", scaleLinesMajorStepValue.ToString());
		xw.WriteElementString("MinorNumOf", scaleLinesMinorNumOf.ToString());
		xw.WriteElementString("ShowAlarm", showAlarm.ToString());
		xw.WriteElementString("AlarmMinValue", alarmMinValue.ToString());
		xw.WriteElementString("AlarmMaxValue", alarmMaxValue.ToString());
		xw.WriteElementString("AlarmColor", alarmColor.Name);
		xw.WriteElementString("NeedleType", needleType.ToString());
		xw.WriteElementString("NeedleColor", needleColor1.ToString());
		xw.WriteElementString("NeedleWidth", needleWidth.ToString());
		for (int i = 0; i < 3; i++)
		{
			xw.WriteElementString("RangeColor", rangesColor[i].Name);
			xw.WriteElementString("RangeStart", rangesStartValue[i].ToString());
			xw.WriteElementString("RangeEnd", rangesEndValue[i].ToString());
		}
		xw.WriteElementString("CapText", CapText);
		xw.WriteElementString("CapPosition", capAutoPosition.ToString());
		xw.WriteElementString("ShowDigits", showDigits.ToString());
		xw.WriteElementString("DigitDecimals", digitDecimals.ToString());
		xw.WriteElementString("DigitPosition", digitAutoPosition.ToString());
		xw.WriteElementString("ValueColor", valueColor.Name);
		xw.WriteElementString("MarkerShow", markerShow.ToString());
		xw.WriteElementString("MarkerColor", markerColor.Name);
		xw.WriteFullEndElement();
		xw.Flush();
	}

	/// <summary>
	/// Reads what Save wrote. As with the other meters, two Read calls must bring the reader to
	/// the first element, and a failing element stops the load with the fields read so far kept.
	/// </summary>
	[Browsable(true), Category("Analogmeter")]
	public void LoadFromXmlReader(XmlReader xr)
	{
		try
		{
			xr.Read();
			xr.Read();
			BackColor = Color.FromName(xr.ReadElementString("BackColor"));
			ForeColor = Color.FromName(xr.ReadElementString("ForeColor"));
			Font = new Font(xr.ReadElementString("Font"), 8);
			type = Convert.ToByte(xr.ReadElementString("Type"));
			minValue = Convert.ToDouble(xr.ReadElementString("MinValue"));
			maxValue = Convert.ToDouble(xr.ReadElementString("MaxValue"));
			scaleLinesMajorStepValue = Convert.ToSingle(xr.ReadElementString("MajorStep"));
			scaleLinesMinorNumOf = Convert.ToInt32(xr.ReadElementString("MinorNumOf"));
			showAlarm = Convert.ToBoolean(xr.ReadElementString("ShowAlarm"));
			alarmMinValue = Convert.ToDouble(xr.ReadElementString("AlarmMinValue"));
			alarmMaxValue = Convert.ToDouble(xr.ReadElementString("AlarmMaxValue"));
			alarmColor = Color.FromName(xr.ReadElementString("AlarmColor"));
			needleType = Convert.ToInt32(xr.ReadElementString("NeedleType"));
			needleColor1 = (NeedleColorEnum)Enum.Parse(typeof(NeedleColorEnum), xr.ReadElementString("NeedleColor"));
			needleWidth = Convert.ToInt32(xr.ReadElementString("NeedleWidth"));
			for (int i = 0; i < 3; i++)
			{
				rangesColor[i] = Color.FromName(xr.ReadElementString("RangeColor"));
				rangesStartValue[i] = Convert.ToDouble(xr.ReadElementString("RangeStart"));
				rangesEndValue[i] = Convert.ToDouble(xr.ReadElementString("RangeEnd"));
			}
			capsText[0] = xr.ReadElementString("CapText");
			capAutoPosition = (CapAutoPositions)Enum.Parse(typeof(CapAutoPositions), xr.ReadElementString("CapPosition"));
			showDigits = Convert.ToBoolean(xr.ReadElementString("ShowDigits"));
			digitDecimals = Convert.ToInt32(xr.ReadElementString("DigitDecimals"));
			digitAutoPosition = (CapAutoPositions)Enum.Parse(typeof(CapAutoPositions), xr.ReadElementString("DigitPosition"));
			valueColor = Color.FromName(xr.ReadElementString("ValueColor"));
			markerShow = Convert.ToBoolean(xr.ReadElementString("MarkerShow"));
			markerColor = Color.FromName(xr.ReadElementString("MarkerColor"));
		}
		catch { }
		Invalidate();
	}
	#endregion

	#region Paint
	/// <summary>
	/// Angle in degrees (clockwise from 3 o'clock, as GDI+ draws arcs) of a value; values
	/// outside MinValue..MaxValue stop at the ends of the scale.
	/// </summary>
	private float AngleOf(double v, float start, float sweep)
	{
		double span = maxValue - minValue;
		if (span <= 0) span = 1;
		double f = (v - minValue) / span;
		if (f < 0) f = 0;
		if (f > 1) f = 1;
		return (float)(start + sweep * f);
	}

	private static PointF OnCircle(PointF c, float r, float angle)
	{
		double a = angle * Math.PI / 180.0;
		return new PointF(c.X + (float)(r * Math.Cos(a)), c.Y + (float)(r * Math.Sin(a)));
	}

	private static StringFormat FormatOf(CapAutoPositions pos)
	{
		StringFormat sf = new StringFormat();
		int col = (int)pos % 3;
		sf.Alignment = col == 0 ? StringAlignment.Near : col == 1 ? StringAlignment.Center : StringAlignment.Far;
		sf.LineAlignment = (int)pos < 3 ? StringAlignment.Near : StringAlignment.Far;
		return sf;
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		Graphics g = e.Graphics;
		g.SmoothingMode = SmoothingMode.AntiAlias;
		Rectangle area = new Rectangle(5, 5, Width - 10, Height - 10);
		if (area.Width <= 0 || area.Height <= 0) return;

		// Pivot, radius and arc of the three dial types.
		PointF c;
		float r, start, sweep;
		switch (type)
		{
			case 1:
				r = Math.Min(area.Width / 2f, area.Height * 0.8f);
				c = new PointF(area.X + area.Width / 2f, area.Y + r);
				start = 180; sweep = 180;
				break;
			case 2:
				r = Math.Min(area.Width, area.Height) * 0.8f;
				c = new PointF(area.X + area.Width / 2f + r / 2f, area.Y + area.Height / 2f + r / 2f);
				start = 180; sweep = 90;
				break;
			default:
				r = Math.Min(area.Width, area.Height) / 2f;
				c = new PointF(area.X + area.Width / 2f, area.Y + area.Height / 2f);
				start = 135; sweep = 270;
				break;
		}
		if (r < 5) return;
		// Band and text sizes follow the control, not the radius, so the quarter dial does not
		// get oversized text.
		float unit = Math.Min(area.Width, area.Height) / 2f;

		// Ranges as a band inside the rim.
		float band = unit * 0.08f;
		float rb = r - band / 2f;
		for (int i = 0; i < 3; i++)
		{
			float a0 = AngleOf(rangesStartValue[i], start, sweep);
			float a1 = AngleOf(rangesEndValue[i], start, sweep);
			if (a1 > a0)
				using (Pen p = new Pen(rangesColor[i], band))
					g.DrawArc(p, c.X - rb, c.Y - rb, 2 * rb, 2 * rb, a0, a1 - a0);
		}

		// Scale: a long line at every major step from MinValue, minor lines between.
		using (Pen pen = new Pen(ForeColor, 1))
		using (Brush brush = new SolidBrush(ForeColor))
		using (Font f = new Font(Font.FontFamily, Math.Max(unit / 9f, 1f), FontStyle.Regular, GraphicsUnit.Pixel))
		{
			g.DrawArc(pen, c.X - r, c.Y - r, 2 * r, 2 * r, start, sweep);
			double step = scaleLinesMajorStepValue;
			if (step > 0 && maxValue > minValue)
			{
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				for (double v = minValue; v <= maxValue + step * 1e-6; v += step)
				{
					float a = AngleOf(v, start, sweep);
					g.DrawLine(pen, OnCircle(c, r, a), OnCircle(c, r - band * 2, a));
					g.DrawString(Math.Round(v, 4).ToString().Replace(',', '.'), f, brush, OnCircle(c, r - band * 2 - f.Size, a), sf);
					for (int m = 1; m <= scaleLinesMinorNumOf; m++)
					{
						double mv = v + step * m / (scaleLinesMinorNumOf + 1);
						if (mv > maxValue) break;
						float ma = AngleOf(mv, start, sweep);
						g.DrawLine(pen, OnCircle(c, r, ma), OnCircle(c, r - band, ma));
					}
				}
			}
		}

		// Markers: small triangles on the rim at the lowest and highest value seen.
		if (markerShow)
			using (Brush mb = new SolidBrush(markerColor))
				foreach (double mv in new double[] { markerMin, markerMax })
				{
					if (double.IsNaN(mv)) continue;
					float a = AngleOf(mv, start, sweep);
					g.FillPolygon(mb, new PointF[] { OnCircle(c, r - band, a), OnCircle(c, r + band, a - 3), OnCircle(c, r + band, a + 3) });
				}

		// Caption and readout.
		using (Font tf = new Font(Font.FontFamily, Math.Max(unit / 7f, 1f), FontStyle.Regular, GraphicsUnit.Pixel))
		{
			if (titleShow && !string.IsNullOrEmpty(CapText))
				using (Brush tb = new SolidBrush(ForeColor))
					g.DrawString(CapText, tf, tb, area, FormatOf(capAutoPosition));
			if (showDigits)
			{
				string text = value.ToString("f" + digitDecimals).Replace(',', '.');
				if (onOff) text = value != 0 ? "ON" : "OFF";
				using (Brush db = new SolidBrush(IsAlarm ? alarmColor : valueColor))
					g.DrawString(text, tf, db, area, FormatOf(digitAutoPosition));
			}
		}

		// Needle and hub.
		double shown = onOff ? (value != 0 ? maxValue : minValue) : value;
		float na = AngleOf(shown, start, sweep);
		Color nc = Color.FromName(needleColor1.ToString());
		PointF tip = OnCircle(c, r - band, na);
		if (needleType == 1)
		{
			using (Brush nb = new SolidBrush(nc))
				g.FillPolygon(nb, new PointF[] { tip, OnCircle(c, needleWidth * 2, na + 90), OnCircle(c, needleWidth * 2, na - 90) });
		}
		else
		{
			using (Pen np = new Pen(nc, Math.Max(needleWidth, 1)))
				g.DrawLine(np, c, tip);
		}
		float hub = Math.Max(needleWidth * 2, 4);
		using (Brush hb = new SolidBrush(Color.DimGray))
			g.FillEllipse(hb, c.X - hub, c.Y - hub, 2 * hub, 2 * hub);

		if (frameShow && rimWidth > 0)
			using (Pen rp = new Pen(rimForeColor, rimWidth))
				g.DrawRectangle(rp, rimWidth / 2f, rimWidth / 2f, Width - rimWidth, Height - rimWidth);
	}
	#endregion
}
