using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Hydrocom6.InternControls;
using Xunit;

// Needs <ProjectReference Include="../015_Hydrocom6/Hydrocom6.csproj" /> in the test project.
public class VariFormelTests
{
    private static bool Eval(string formula, double x, out double result)
    {
        VariFormel.VariFormel vf = new VariFormel.VariFormel();
        vf.NeuV(new VariFormel.VariFormel.Variable("x", x));
        return vf.Neu(formula, out result);
    }

    [Theory]
    [InlineData("2*x+1", 4, 9)]
    [InlineData("sin(x)", 90, 1)]          // degrees
    [InlineData("-x^2+3!", 2, 2)]          // sign below power, factorial
    [InlineData("(x+1)/(x-1)", 3, 2)]
    public void Neu_EvaluatesFormulaWithVariable(string formula, double x, double expected)
    {
        double result;
        Assert.True(Eval(formula, x, out result));
        Assert.Equal(expected, result, 9);
    }

    [Theory]
    [InlineData("2*")]
    [InlineData("(x+1")]
    [InlineData("foo(x)")]
    [InlineData("y")]
    [InlineData("")]
    public void Neu_ReportsSyntaxError(string formula)
    {
        double result;
        Assert.False(Eval(formula, 1, out result));
    }

    [Fact]
    public void LöschenV_RemovesVariables()
    {
        VariFormel.VariFormel vf = new VariFormel.VariFormel();
        vf.NeuV(new VariFormel.VariFormel.Variable("x", 1));
        vf.LöschenV();
        double result;
        Assert.False(vf.Neu("x", out result));
    }
}

public class ComboBoxTemplatesTests
{
    [Fact]
    public void DashStyleAndSymbol_NamesAndTextsMapBothWays()
    {
        foreach (string name in new[] { "Solid", "Dash", "Dot", "DashDot", "DashDotDot" })
            Assert.Equal(name, ComboBoxTemplates.GetDashStyleName(ComboBoxTemplates.GetDashStyleText(name)));
        Assert.Equal(DashStyle.DashDot, ComboBoxTemplates.GetDashStyle("DashDot"));
        Assert.Equal(DashStyle.Solid, ComboBoxTemplates.GetDashStyle("unknown"));
        foreach (string name in new[] { "None", "Circle", "TriangleDown", "XCross", "VDash" })
            Assert.Equal(name, ComboBoxTemplates.GetSymbolname(ComboBoxTemplates.GetSymboltext(name)));
        Assert.Equal("None", ComboBoxTemplates.GetSymbolname("unknown"));
    }

    [Fact]
    public void CheckComboInput_AcceptsOnlyItemsOrTheAllowedText()
    {
        using (ComboBox cob = new ComboBox())
        {
            ComboBoxTemplates.WidthLoad(cob, 1, 10);
            cob.Text = "10";
            Assert.True(ComboBoxTemplates.CheckComboInput(cob));
            cob.Text = "11";
            Assert.False(ComboBoxTemplates.CheckComboInput(cob));
            cob.Text = "";
            Assert.False(ComboBoxTemplates.CheckComboInput(cob));
            Assert.True(ComboBoxTemplates.CheckComboInput(cob, ""));
        }
    }
}
