/*
 * Axis that shows the chart title as 14-point text, centred within its own rhombus area.
 */
using System.Drawing;
using HTClassification.Resources;

namespace HTClassification
{
	public class TitelAxis : Axis
	{
		public TitelAxis()
		{
            Title = "";
			FontSpec.EmSize = 14;
			BackColor = Color.Coral;
		}


		public override string ToString()
		{
            return RMain.TitleAxis;
		}


		public	void Paint(Graphics g)
		{
			if(!IsVisible)	return;

			base.Paint(g);
			PointF					center						= new PointF((Area[2].X - Area[1].X) / 2 + Area[1].X,
                                                                                (Area[0].Y - Area[1].Y) / 2 + Area[1].Y);
			// The text box fills the area's width and leaves 3 pixels free at the top and at the
			// bottom.
			RectangleF				titelArea					= new RectangleF(Area[1].X, Area[1].Y + 3, 
                Area[2].X - Area[1].X, Area[0].Y - Area[1].Y - 6);
			FontSpec.Draw(g, center, titelArea);
		}
	}
}
