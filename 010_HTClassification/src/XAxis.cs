/*
 * Axis drawn below the plot, with its name, tick marks hanging downward from each ScaleCoord
 * point, their labels, and a baseline from Area[1] to Area[2]. Every MainGrid-th tick is major,
 * and when ScaleValueMain is set only major ticks get a label. ScaleCoord must be set before
 * painting.
 */
using System.Drawing;
using HTClassification.Resources;

namespace HTClassification
{
	public class XAxis : Axis
	{
		public XAxis()
		{
			FontSpecValues.Centerpoint = HTFontSpec.CenterPointTyp.UpperMiddle;
			FontSpecValues.EmSize = FontSpec.EmSize = 12;
		}


		public	void Paint(Graphics g)
		{
			if(!IsVisible)	return;

			Pen						p							= new Pen(ScaleColor);
			base.Paint(g);
			PointF					xAxisName					= new PointF();
			int						xAxisOffset				    = 0;
			int						valuesOffset				= 0;
			int						length						= ScaleMajorLength;
			// Centres the name vertically in the space left after a major tick; for example a
			// depth of 40 with major ticks of 8 gives an offset of 16.
			xAxisOffset = (int)(((Area[0].Y - Area[1].Y) - ScaleMajorLength) / 2);
			valuesOffset = xAxisOffset;
			int						xAnchorLength				= (int)(Area[2].X - Area[0].X);
			xAxisName = new PointF(Area[0].X + xAnchorLength / 2, Area[0].Y - xAxisOffset / 2);

			RectangleF				valueRectangle				= new RectangleF(Area[1].X, Area[1].Y - valuesOffset - 2, Area[2].X - Area[1].X, valuesOffset - 4);
			FontSpec.Draw(g, xAxisName, valueRectangle);

			for(int i = 0; i < ScaleCoord.Length; i++)
			{
				PointF	point1		= new PointF(ScaleCoord[i].X, ScaleCoord[i].Y);
				PointF	point2		= new PointF(ScaleCoord[i].X, ScaleCoord[i].Y);
				
				if(i % MainGrid == 0)
				{
					length		= ScaleMajorLength;
				}
				else
				{
					length		= ScaleMinorLength;
				}
				// The tick extends downward by its length; the label always starts 2 pixels below
				// the length of a major tick, so all labels line up.
				point1.Y		= ScaleCoord[i].Y + length;
				point2.Y		= ScaleCoord[i].Y + ScaleMajorLength + 2;

				if(ScaleVisible)
				{
					g.DrawLine(p, ScaleCoord[i], point1);
				}

				if(ValuesVisible)
				{
					if((length == ScaleMajorLength && ScaleValueMain) ||
						!ScaleValueMain)
					{
						FontSpecValues.Text = ScaleValues[i];
						FontSpecValues.Draw(g, point2, valueRectangle);
					}
				}
			}
			
			if(ScaleVisible)
			{
				g.DrawLine(p, Area[1], Area[2]);
			}
		}


		public override string ToString()
		{
            return RMain.XAxis;
		}
	}
}
