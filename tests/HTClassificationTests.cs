using System.Drawing;
using Xunit;
using Chart = HTClassification.HTClassification;

public class HTClassificationTests
{
    // Columns follow the x axis (the points' Y), rows the y axis (the points' X); 5 x 5 classes.
    static Chart NewChart(Chart.CLASSMETHOD method, float xMax, float yMax)
    {
        var chart = new Chart();
        chart.XAxis.Max = xMax;
        chart.YAxis.Max = yMax;
        chart.Method = method;
        return chart;
    }

    [Fact]
    public void HistogramSortsPointsIntoTheirClassesAndDrawsThem()
    {
        Chart chart = NewChart(Chart.CLASSMETHOD.Histogramm3D, 100, 10);
        PointF[] points = { new PointF(3, 50), new PointF(3.5f, 45), new PointF(9.9f, 99), new PointF(-1, 50), new PointF(3, 100) };
        chart.SetData(points.Length, ref points);

        Assert.Equal(2, chart.BarMatrix.Items[2, 1].Value);
        Assert.Equal(1, chart.BarMatrix.Items[4, 4].Value);
        double sum = 0;
        foreach (double v in chart.GetMatrix()) sum += v;
        Assert.Equal(3, sum);   // the two outside the ranges are dropped

        using (Bitmap image = chart.Image)
        {
            // The fullest bar reaches the top of the z axis (max 2); its front face is painted in the bar colour.
            HTClassification.Bar bar = chart.BarMatrix.Items[2, 1];
            Assert.Equal(2f, chart.ZAxis.Max);
            Assert.Equal(chart.ZAxis.Area[0].Y - chart.ZAxis.Area[1].Y, bar.Height, 2);
            PointF[] front = bar.FrontPanel.Area;
            Color c = image.GetPixel((int)((front[0].X + front[3].X) / 2), (int)((front[0].Y + front[1].Y) / 2));
            Assert.True(c.R > 150 && c.G < 80 && c.B < 80, c.ToString());
        }
    }
}
