using SolnoNex;
using Xunit;

public class SolnoNexTests
{
    [Fact]
    public void UnitOfFormulaOverPressureAndFlowIsPower()
    {
        var interpreter = new SolnoNex.Interpreter();
        interpreter.VariableItems.Add("p1", UnitManager.Find("bar"));
        interpreter.VariableItems.Add("Q1", UnitManager.Find("l/min"));
        Unit u = interpreter.Calculate("p1*Q1");
        Assert.Equal("W", UnitManager.GetBaseUnit(u).Name);
    }

    [Fact]
    public void KelvinConvertsToFahrenheit()
    {
        Assert.Equal(80.33, UnitManager.Find("°F").ConvertFrom(UnitManager.Find("K"), 300.0), 2);
    }
}
