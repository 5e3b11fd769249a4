using SolnoNex;
using Xunit;

public class SolnoNexTests
{
    [Fact]
    public void KelvinConvertsToFahrenheit()
    {
        // a channel's unit found by its name and a value in the base unit converted into it, as
        // FrmCalculatedChannel converts a calculated channel's result
        Assert.Equal(80.33, UnitManager.Items.Find(x => x.Name == "°F").CalculateValueFromBase(300.0), 2);
        Assert.Equal(80.33, UnitManager.GetValueFromBase(UnitManager.Find("°F"), 300.0), 2);
        Assert.Equal(300.0, UnitManager.GetBaseValue(UnitManager.Find("°F"), 80.33), 2);
    }

    [Fact]
    public void TemperatureWithOffsetConvertsBackToItsBaseUnit()
    {
        // as FrmCalculatedChannel turns an input channel's value into the base unit
        Unit f = UnitManager.Items.Find(x => x.Name == "°F");
        Assert.Equal(100.0, UnitManager.Items.Find(x => x.Name == "°C").ConvertFrom(f, 212.0), 2);
        // pressure and torque alike: 1 bar is 750.06 mmHg, 1500 Nm are 1.5 kNm
        Assert.Equal(750.06, UnitManager.Find("mmHg").ConvertFrom(UnitManager.Find("bar"), 1.0), 2);
        Assert.Equal(1.5, UnitManager.Find("kNm").ConvertFrom(UnitManager.Find("Nm"), 1500.0), 5);
    }

    [Fact]
    public void FormulaUnitsFollowTheSiDimensions()
    {
        // the unit FrmCalculatedChannel gives a calculated channel
        var interpreter = new SolnoNex.Interpreter();
        interpreter.VariableItems.Add("W1", UnitManager.Find("J"));
        interpreter.VariableItems.Add("t1", UnitManager.Find("s"));
        interpreter.VariableItems.Add("s1", UnitManager.Find("m"));
        interpreter.VariableItems.Add("m1", UnitManager.Find("kg"));
        Assert.Equal("W", interpreter.Calculate("W1/t1").Name);
        Assert.Equal("m/kg", interpreter.Calculate("s1/m1").Name);
    }
}
