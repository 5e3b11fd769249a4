/*
 * Axis for the Y direction: it draws the top label, then its name rotated by -57 degrees, then
 * ticks pointing right with left-aligned labels, and finally the axis line from Area[0] to
 * Area[1]. The name is drawn with the values' DrawFont, so the first step must size that font even
 * when values are hidden.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using HTClassification.Resources;

namespace HTClassification
{
	public class YAxis : Axis
	{
		public YAxis()
		{
			FontSpecValues.EmSize = FontSpec.EmSize = 14;
			FontSpecValues.Centerpoint = HTFontSpec.CenterPointTyp.CenterLeft;
			FontSpec.Angle = -57;
		}


		public	void Paint(Graphics g)
		{
			if(!IsVisible)	return;

			Pen						p							= new Pen(ScaleColor);
			base.Paint(g);
			PointF					yAxisName					= new PointF();
			int						yAxisOffset				    = 0;
			int						valuesOffset				= 0;
			int						xAnchorLength				= 0;
			int						length						= ScaleMajorLength;
			yAxisOffset = (int)((Area[0].Y - Area[1].Y));
			// Label width is 55% of the area's width minus a major tick; for example 60 - 8 = 52,
			// times 0.55, is 28 after truncation.
			valuesOffset = (int)((Area[2].X - Area[1].X - ScaleMajorLength) * 0.55);
			xAnchorLength = yAxisOffset;
			
			// The last point gets its label through FontSpecValues.Draw, or just gets the font
			// fitted when values are hidden, so that DrawFont is ready for the name and the loop
			// below.
			int						i							= ScaleCoord.Length - 1;
			FontSpecValues.Text = ScaleValues[i];
			RectangleF				valueRectangle				= new RectangleF(0, 0, valuesOffset, yAxisOffset);
			yAxisName = new PointF(ScaleCoord[i].X + ScaleMajorLength, ScaleCoord[i].Y);
			if(ValuesVisible)
			{
				FontSpecValues.Draw(g, yAxisName, valueRectangle);
			}
			else
			{
				FontSpecValues.SetDrawFont(g, valueRectangle);
			}

			yAxisName = new PointF(
					Area[3].X + ((Area[2].X - Area[3].X) * 0.45f) + ScaleMajorLength, 
					Area[0].Y - (xAnchorLength / 2));
			Brush		brush		=  new SolidBrush(FontSpec.FontColor);

			StringFormat		sf			= new StringFormat();
			sf.Alignment				= StringAlignment.Center;
			sf.LineAlignment			= StringAlignment.Far;

			// The transform is saved and then restored, so the rotation applies to the name only.
			Matrix		matrix		= g.Transform;
			g.TranslateTransform(yAxisName.X, yAxisName.Y);
			g.RotateTransform(FontSpec.Angle);
			g.DrawString(FontSpec.Text, FontSpecValues.DrawFont, brush, 0, 0, sf);
			g.Transform = matrix;

			brush	= new SolidBrush(FontSpec.FontColor);

			sf.Alignment				= StringAlignment.Near;
			sf.LineAlignment			= StringAlignment.Center;

			for(int j = 0; j < ScaleCoord.Length; j++)
			{
				PointF	point1		= new PointF(ScaleCoord[j].X, ScaleCoord[j].Y);
				PointF	point2		= new PointF(ScaleCoord[j].X, ScaleCoord[j].Y);
				
				if(j % MainGrid == 0)
				{
					length = ScaleMajorLength;
				}
				else
				{
					length = ScaleMinorLength;
				}
				point1.X		= ScaleCoord[j].X + length;
				point2.X		= ScaleCoord[j].X + ScaleMajorLength;

				if(ScaleVisible)
				{
					g.DrawLine(p, ScaleCoord[j], point1);
				}

				// The last index is left out here because the step above already handled it.
				if((j != (ScaleCoord.Length - 1)) && ValuesVisible)//we must display the description instead of max value
				{
					if((length == ScaleMajorLength && ScaleValueMain) ||
						!ScaleValueMain)
					{
						g.DrawString(ScaleValues[j], 
							FontSpecValues.DrawFont, brush, point2, sf);
					}
				}
			}
			
			if(ScaleVisible)
			{
				g.DrawLine(p, Area[0], Area[1]);
			}
		}


		public override string ToString()
		{
            return RMain.yAxis;
		}
	}
}
