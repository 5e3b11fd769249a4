using Xunit;

public class CHTMathTests
{
    const int UnknownVariable = unchecked((int)0xe1000022);
    const int InvalidOperator = unchecked((int)0xe1000024);
    const int Brackets = unchecked((int)0xe1000027);

    [Fact]
    public void CalculatedChannelIsTheFormulaOverEachRecord()
    {
        var math = new CHTMath();
        // The record as FrmCalculatedChannel defines it: the channels' variables with blanks.
        Assert.Equal(0, math.DefineDataRecord("t p1 Q1 "));
        int idx = math.GenerateCalculation("p1*Q1");
        Assert.True(idx >= 0);
        float[][] records = { new[] { 0f, 2f, 30f }, new[] { 0.5f, 2.5f, 40f }, new[] { 1f, 3f, 0f } };
        foreach (float[] record in records)
        {
            float[] values = record;
            float result = -1f;
            Assert.Equal(0, math.DoCalculation(idx, ref values, ref result));
            Assert.Equal(record[1] * record[2], result);
        }
        float[] v = { 1f, 2f, 3f };
        float r = 0f;
        int calc = math.GenerateCalculation("-(p1 + Q1) ^ 2 / 4 % 5 + sqr(Q1) - 2*log(100)");
        Assert.Equal(0, math.DoCalculation(calc, ref v, ref r));
        Assert.Equal(-(25f / 4f % 5f) + 9f - 4f, r, 5);
    }

    [Fact]
    public void SyntaxErrorsAndUnknownVariablesAreRefusedWithTheirCodes()
    {
        var math = new CHTMath();
        Assert.Equal(0, math.DefineDataRecord("t, p1; Q1"));
        Assert.Equal(InvalidOperator, math.GenerateCalculation("p1*"));
        Assert.Equal(3, math.GetInvalidPosition());
        Assert.Equal(Brackets, math.GenerateCalculation("(p1*Q1"));
        Assert.Equal(UnknownVariable, math.GenerateCalculation("p1*Q2"));
        Assert.Equal(3, math.GetInvalidPosition());
        Assert.Equal(UnknownVariable, math.CheckFormulaSyntax("p2"));
        Assert.Equal(0, math.CheckFormulaSyntax("p1/Q1"));
    }
}
