/*
 * Tests the dialog that builds a calculated channel from a formula over a measurement's channels:
 * the unit it derives, the channel it adds or edits, the refusal of bad formulas, and that the
 * channel is kept in a saved MWF. Each test writes a fresh two-channel MWF through Pump and fills
 * the dialog's private controls by reflection through Field. Ok then presses OK by calling the
 * private click handler. The shared p1 and q1 arrays feed both the written records and the values
 * AssertPower expects. The folder is created per test instance and deleted with all its contents
 * in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hydrocom6.Data;
using Hydrocom6.Forms;
using Hydrocom6.Resources;
using SolnoNex;
using Xunit;
using MWFWrapper = ElroVio.MWFWrapper;

public class CalculatedChannelTests : IDisposable
{
    /// <summary>
    /// A new GUID per instance, so each test gets its own folder and files from one test never meet
    /// another's.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "calculated-" + Guid.NewGuid().ToString("N"));

    public CalculatedChannelTests() { Directory.CreateDirectory(folder); }
    public void Dispose() { Directory.Delete(folder, true); }

    /// <summary>
    /// The last p1 is 0, so the formula Q1/p1 in the edit test divides by zero at the last record.
    /// </summary>
    static readonly float[] p1 = { 10f, 20f, 35f, 0f };
    static readonly float[] q1 = { 6f, 12f, 30f, 7f };

    /// <summary>
    /// Only the header is loaded here. The opened measurement holds three channels, time, p1 and
    /// Q1, which is why the tests expect 3 channels before a channel is added and 4 after.
    /// </summary>
    Measurement Pump()
    {
        string file = Path.Combine(folder, "Pump.MWF");
        var w = new MWFWrapper();
        w.Create(file, true, true);
        w.SetNameMeasurement("Pump");
        w.SetDateTime(new DateTime(2021, 4, 9, 12, 30, 5));
        w.SetScanRate(1000);
        w.AddChannel("p1");
        w.AddChannel("Q1");
        w.SetChannelUnit(0, "bar");
        w.SetChannelUnit(1, "l/min");
        for (int i = 0; i < p1.Length; i++)
            w.AddRecord(new[] { p1[i], q1[i] });
        w.CloseCreate();
        var m = new Measurement(file);
        string message = "";
        Assert.Equal(0, m.LoadHeader(ref message));
        return m;
    }

    /// <summary>
    /// Reads a private instance field of the dialog by its name; a wrong name gives null from
    /// GetField and so a NullReferenceException.
    /// </summary>
    static T Field<T>(Form f, string name) => (T)typeof(FrmCalculatedChannel).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);

    // The dialog as a user fills it in; the formula is checked as it is typed.
    static FrmCalculatedChannel Fill(Measurement m, string formula)
    {
        var f = new FrmCalculatedChannel(m, false);
        Field<TextBox>(f, "txtVariable").Text = "P1";
        Field<TextBox>(f, "txtName").Text = "Power";
        Field<TextBox>(f, "txtFormula").Text = formula;
        return f;
    }

    static void Ok(FrmCalculatedChannel f)
    {
        // Invoking the handler directly skips the button's Enabled state, so this assert is what
        // proves the formula was accepted first.
        Assert.True(Field<Button>(f, "butOK").Enabled);
        typeof(FrmCalculatedChannel).GetMethod("butOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
    }

    // p1 [bar] * Q1 [l/min] in SolnoNex's unit W: Pa * m³/s.
    static void AssertPower(Channel c)
    {
        Assert.Equal("P1", c.Variable);
        Assert.Equal("W", c.Unit);
        for (int i = 0; i < p1.Length; i++)
            Assert.Equal(p1[i] * 1e5 * q1[i] / 60000.0, c.YValues[i], 2);
    }

    [Fact]
    public void ProductOfTwoChannelsIsAddedWithItsUnitAndKeptInTheSavedFile()
    {
        Measurement m = Pump();
        FrmCalculatedChannel f = Fill(m, "p1*Q1");
        Assert.Equal("W", Field<TextBox>(f, "txtUnit").Text);
        Ok(f);
        // The added channel is appended last.
        Channel c = m.Channels[m.Channels.Count - 1];
        Assert.True(c.IsCalculated);
        AssertPower(c);

        string file = Path.Combine(folder, "Power.MWF");
        Assert.True(m.Save(file, Measurement.SaveFormat.MWF, false));
        var back = new Measurement(file);
        string message = "";
        Assert.Equal(0, back.LoadHeader(ref message));
        Assert.True(back.LoadPoints());
        AssertPower(back.Channels[back.Channels.Count - 1]);
    }

    [Fact]
    public void EditingTheChannelKeepsItsUnitAndValues()
    {
        Measurement m = Pump();
        Ok(Fill(m, "p1*Q1"));
        Channel c = m.Channels[m.Channels.Count - 1];
        // The mean before editing, which every later edit must give back.
        double mean = c.ArithMeans;
        var f = new FrmCalculatedChannel(m, c);
        Assert.Equal("W", Field<TextBox>(f, "txtUnit").Text);
        Ok(f);
        // Still 4: editing replaces the channel in place and adds none.
        Assert.Equal(4, m.Channels.Count);
        AssertPower(c);
        Assert.Equal(mean, c.ArithMeans, 6);

        // A formula failing at the last record (p1 = 0) leaves the values and statistics as they were.
        f = new FrmCalculatedChannel(m, c);
        Field<TextBox>(f, "txtFormula").Text = "Q1/p1";
        // A WinForms timer ticks on the message loop the modal box runs, so each 100 ms it closes
        // any open message box and the click can return.
        using (var boxes = new Timer { Interval = 100 })
        {
            boxes.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToList()) box.Close(); };
            boxes.Start();
            Ok(f);
        }
        for (int i = 0; i < p1.Length; i++)
            Assert.Equal(p1[i] * 1e5 * q1[i] / 60000.0, c.YValues[i], 2);
        Assert.Equal(mean, c.ArithMeans, 6);

        // kW picked in the list stays picked when the channel is edited again.
        f = new FrmCalculatedChannel(m, c);
        Field<TextBox>(f, "txtFormula").Text = "p1*Q1";
        Field<ComboBox>(f, "comboBoxUnitItems").SelectedItem = UnitManager.Items.Find(u => u.Name == "kW");
        Ok(f);
        Ok(new FrmCalculatedChannel(m, c));
        Assert.Equal("kW", c.Unit);
        // kW divides the W values by 1000, so the mean scales the same way.
        Assert.Equal(mean / 1000, c.ArithMeans, 6);
    }

    /// <summary>
    /// Q9 names no channel of the measurement; "p1*" ends with an operator.
    /// </summary>
    [Theory]
    [InlineData("p1*Q9", "E1000022")]
    [InlineData("p1*", "E1000024")]
    public void AFormulaWithAnUnknownChannelOrASyntaxErrorIsRefused(string formula, string code)
    {
        Measurement m = Pump();
        FrmCalculatedChannel f = Fill(m, formula);
        string error = Field<ErrorProvider>(f, "errCalculate").GetError(Field<TextBox>(f, "txtFormula"));
        Assert.StartsWith(RErrorProvider.txtInput_Format, error);
        // Convert.ToInt32 with base 16 reads the eight hex digits as a two's complement int, so
        // "E1000022" gives a negative number for the description lookup.
        Assert.Contains(code + "\n" + Utils.MathGetErrorDescription(Convert.ToInt32(code, 16)), error);
        Assert.False(Field<Button>(f, "butOK").Enabled);
        // Still the three channels of Pump: a refused formula adds nothing.
        Assert.Equal(3, m.Channels.Count);
    }
}
