/*
 * Each test builds one control on its own, sets its limits or layout, then checks either alarm
 * events gathered in a list, pixels counted by CountPixels on a bitmap, or properties after a save
 * to XML and a load back. Bitmaps come from Draw, which renders the control off screen through
 * DrawToBitmap, or from Capture, which copies the shown form from the screen. The tests share no
 * state, only the static helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using HTOnOffDisplay;
using Xunit;

/// <summary>
/// The display controls of the online display: alarms raised by values past a limit, the
/// Digitalmeter's alarm colour on screen (it paints through CreateGraphics, so it is read back
/// from the Xvfb screen), HTOnOff's LEDs switching and the Analogmeter's alarm and file format.
/// </summary>
public class DisplayControlsTests
{
    /// <summary>
    /// Counts the pixels matching the predicate, reading each one through GetPixel.
    /// </summary>
    static int CountPixels(Bitmap bmp, Func<Color, bool> match)
    {
        int n = 0;
        for (int y = 0; y < bmp.Height; y++)
            for (int x = 0; x < bmp.Width; x++)
                if (match(bmp.GetPixel(x, y))) n++;
        return n;
    }

    /// <summary>
    /// Red and gold share a high red part and differ in green, so a pixel counts as at most one of
    /// them.
    /// </summary>
    static bool IsRed(Color c) { return c.R > 200 && c.G < 60 && c.B < 60; }
    static bool IsGold(Color c) { return c.R > 200 && c.G > 170 && c.B < 60; }

    [Fact]
    public void BarGraphRaisesUpAndDownAlarmsOnlyPastItsLimits()
    {
        var bar = new BarGraph.BarGraph();
        bar.BarUpValue = 80;
        // Up alarms above 80, down alarms below 20.
        bar.BarDownValue = 20;
        bar.BarAlarmEvent = true;
        var seen = new List<AlarmTypen>();
        bar.BarAlarm += (s, e) => seen.Add(e.AlarmTyp);

        // Inside the band, so no event.
        bar.BarValue = 50;
        Assert.Empty(seen);
        // Past the top of the scale the value is clamped to 200 and still raises Up.
        bar.BarValue = 500;
        // Below 20, so Down follows the Up raised by 500.
        bar.BarValue = 10;
        Assert.Equal("Up,Down", string.Join(",", seen));
    }

    [Fact]
    public void DigitalmeterShowsValueBelowAlarmMinimumInAlarmColour()
    {
        // Borderless, top-most and at a fixed place, so the screen area Capture copies shows the
        // meter alone.
        var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(900, 700), ClientSize = new Size(220, 120), FormBorderStyle = FormBorderStyle.None, TopMost = true };
        var meter = new Digitalmeter { Dock = DockStyle.Fill };
        meter.DigitShowTitle = false;
        meter.DigitAlarmMinValue = 10;
        meter.DigitAlarmEvent = true;
        var seen = new List<AlarmTypen>();
        meter.DigitAlarm += (s, e) => seen.Add(e.AlarmTyp);
        form.Controls.Add(meter);
        try
        {
            form.Show();
            // Below the alarm minimum of 10: Underflow and the readout in red; 50 later shows it
            // in gold.
            meter.DigitValue = 5;
            Bitmap alarm = Capture(form);
            meter.DigitValue = 50;
            Bitmap normal = Capture(form);

            Assert.Equal("Underflow", string.Join(",", seen));
            Assert.True(CountPixels(alarm, IsRed) > 50);
            Assert.Equal(0, CountPixels(alarm, IsGold));
            Assert.True(CountPixels(normal, IsGold) > 50);
            Assert.Equal(0, CountPixels(normal, IsRed));
        }
        finally
        {
            form.Close();
        }
    }

    /// <summary>
    /// Refresh and about 300 ms of message handling let the painting reach the screen before it is
    /// copied.
    /// </summary>
    static Bitmap Capture(Form form)
    {
        form.Refresh();
        for (int i = 0; i < 10; i++)
        {
            Application.DoEvents();
            Thread.Sleep(30);
        }
        var bmp = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
        using (Graphics g = Graphics.FromImage(bmp))
            g.CopyFromScreen(form.PointToScreen(Point.Empty), Point.Empty, form.ClientSize);
        return bmp;
    }

    [Fact]
    public void DigitalmeterLoadedWithMarkersAndTitleAtTopLaysThemOut()
    {
        var meter = new Digitalmeter();
        meter.DigitMarkerShow = true;
        meter.DigitShowTitle = true;
        meter.DigitTitleBottom = false;
        var sw = new StringWriter();
        using (var xw = new XmlTextWriter(sw))
            meter.Save(xw);

        // as OnlineParameter reads the digital template of an online configuration
        var loaded = new Digitalmeter();
        // Both load paths are checked: from an XmlReader and from an already parsed node.
        loaded.LoadFromXmlReader(XmlReader.Create(new StringReader(sw.ToString())));
        var doc = new XmlDocument();
        doc.LoadXml(sw.ToString());
        var fromNode = new Digitalmeter();
        fromNode.LoadFromXMLNode(doc.DocumentElement);

        foreach (Digitalmeter m in new[] { loaded, fromNode })
        {
            Assert.True(m.DigitMarkerShow);
            Assert.False(m.DigitTitleBottom);
            var values = FormAccess.Field<TableLayoutPanel>(m, "tlpValues");
            var main = FormAccess.Field<TableLayoutPanel>(m, "tlpMain");
            // the min and max rows get 25 % each, and the title sits in the top row with 20 %
            Assert.Equal(25f, values.RowStyles[0].Height);
            Assert.Equal(25f, values.RowStyles[2].Height);
            Assert.Equal(0, main.GetRow(FormAccess.Field<Panel>(m, "panTitle")));
            Assert.Equal(1, main.GetRow(values));
            Assert.Equal(20f, main.RowStyles[0].Height);
        }
        foreach (Control c in new Control[] { meter, loaded, fromNode }) c.Dispose();
    }

    [Fact]
    public void HTOnOffSwitchesOnForNonZeroValueAndOffForZero()
    {
        var onOff = new HTOnOff();
        // One channel, so LongValue holds a single on or off bit.
        onOff.NoMultiChannels = 1;

        onOff.Value = 3.5;
        // Any value other than zero switches on, reading as 1.
        Assert.Equal(1u, onOff.LongValue);

        onOff.Value = 0;
        Assert.Equal(0u, onOff.LongValue);
    }

    static Bitmap Draw(Control c)
    {
        var bmp = new Bitmap(c.Width, c.Height);
        c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
        return bmp;
    }

    [Fact]
    public void AnalogmeterRaisesAlarmOutsideItsBandAndDrawsReadoutInAlarmColour()
    {
        var meter = new Analogmeter();
        meter.AlarmMinValue = 10;
        meter.AlarmMaxValue = 90;
        // Blue differs from the other colours the meter draws, so blue pixels show the alarm
        // colour.
        meter.AlarmColor = Color.Blue;
        var seen = new List<AlarmTypen>();
        meter.SendAlarm += (s, e) => seen.Add(e.AlarmTyp);
        Func<Color, bool> blue = c => c.B > 200 && c.R < 60 && c.G < 60;

        meter.Value = 95;
        Assert.Empty(seen); // ShowAlarm is off
        // The readout is drawn in the alarm colour for 95 even without events.
        Assert.True(CountPixels(Draw(meter), blue) > 20);

        meter.ShowAlarm = true;
        meter.Value = 50;
        // 50 lies within 10..90, so no blue at all.
        Assert.Equal(0, CountPixels(Draw(meter), blue));
        meter.Value = 95;
        // 95 above 90 gives Up, 5 below 10 gives Down.
        meter.Value = 5;
        Assert.Equal("Up,Down", string.Join(",", seen));
    }

    [Fact]
    public void AnalogmeterSettingsSurviveSaveAndLoad()
    {
        var meter = new Analogmeter();
        meter.Type = 1;
        meter.NeedleColor1 = Analogmeter.NeedleColorEnum.Blue;
        // Index 2 of the ranges, checked after the load.
        meter.RangesStartValue[2] = 70;
        meter.CapText = "Q (l/min)";
        meter.DigitAutoPosition = Analogmeter.CapAutoPositions.BottomLeft;
        var sw = new StringWriter();
        using (var xw = new XmlTextWriter(sw))
            meter.Save(xw);

        var loaded = new Analogmeter();
        loaded.LoadFromXmlReader(XmlReader.Create(new StringReader(sw.ToString())));

        Assert.Equal(1, loaded.Type);
        Assert.Equal(Analogmeter.NeedleColorEnum.Blue, loaded.NeedleColor1);
        Assert.Equal(70, loaded.RangesStartValue[2]);
        Assert.Equal("Q (l/min)", loaded.CapText);
        Assert.Equal(Analogmeter.CapAutoPositions.BottomLeft, loaded.DigitAutoPosition);
    }

    [Fact]
    public void BarGraphSettingsSurviveSaveLoadAndClone()
    {
        // Both graphs get the same size so the drawn layout is the one the pixel check below
        // expects.
        var bar = new BarGraph.BarGraph { Size = new Size(200, 200) };
        bar.BarMax = 500.5f;
        bar.BarMin = 300;
        bar.BarUpValue = 480;
        bar.BarDownValue = 400;
        bar.BarSecments = 8;
        bar.BarShowDigits = true;
        var sw = new StringWriter();
        using (var xw = new XmlTextWriter(sw))
            bar.Save(xw);

        // as OnlineParameter reads the bar graph template of an online configuration
        var loaded = new BarGraph.BarGraph { Size = new Size(200, 200) };
        loaded.LoadFromXmlReader(XmlReader.Create(new StringReader(sw.ToString())));
        Assert.Equal(500.5f, loaded.BarMax);
        Assert.Equal(8, loaded.BarSecments);
        Assert.True(loaded.BarShowDigits);
        // the readout takes the top 25 px, so the red up zone of a full bar starts below it
        loaded.BarValue = loaded.BarMax;
        Bitmap image = Draw(loaded);
        // The strip from y 5 to 25 lies inside the readout, so red there would mean the up zone is
        // drawn over it.
        Assert.Equal(0, CountPixels(image.Clone(new Rectangle(5, 5, 150, 20), image.PixelFormat), IsRed));

        // as FrmOnline makes a bar graph from the template
        BarGraph.BarGraph clone = loaded.Clone();
        // BarMin, BarDownValue and BarUpValue are only checked on the clone, so it must carry the
        // loaded values on; the limits to 3 decimals.
        Assert.Equal(300f, clone.BarMin);
        Assert.Equal(400, clone.BarDownValue, 3);
        Assert.Equal(480, clone.BarUpValue, 3);
        foreach (Control c in new Control[] { bar, loaded, clone }) c.Dispose();
    }
}
