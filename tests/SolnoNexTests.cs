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
    }
}
