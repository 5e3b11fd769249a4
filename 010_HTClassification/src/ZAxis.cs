/*
 * Axis for the Z direction, drawn on the left: it draws the top label, then its name rotated by
 * -90 degrees, then ticks pointing left with right-aligned labels, and finally the axis line from
 * Area[2] to Area[3]. As in the Y axis, the first step sets FontSpecValues.DrawFont, which the
 * name and all labels use.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using HTClassification.Resources;

namespace HTClassification
{
	public class ZAxis : Axis
	{
		public ZAxis()
		{
			FontSpecValues.EmSize = FontSpec.EmSize = 14;
			FontSpec.Angle = -90;
		}


		public	void Paint(Graphics g)
		{
			if(!IsVisible)	return;

			Pen						p							= new Pen(ScaleColor);
			base.Paint(g);
			PointF					zAxisName					= new PointF();
			int						zAxisOffset				    = 0;
			int						valuesOffset				= 0;
			int						xAnchorLength				= 0;
			int						length						= ScaleMajorLength;
			zAxisOffset = (int)((Area[0].Y - Area[1].Y));
			// Label width is half the area's width minus a major tick; the top label is centred
			// half that width to the left of its tick.
			valuesOffset = (int)((Area[2].X - Area[1].X - ScaleMajorLength) * 0.5);
			xAnchorLength = zAxisOffset;
			
			int						i							= ScaleCoord.Length - 1;
			FontSpecValues.Text = ScaleValues[i];
			RectangleF				valueRectangle				= new RectangleF(0, 0, valuesOffset, zAxisOffset);
			
			zAxisName = new PointF(ScaleCoord[i].X - valuesOffset / 2 - ScaleMajorLength , ScaleCoord[i].Y);
			if(ValuesVisible)
			{
				FontSpecValues.Draw(g, zAxisName, valueRectangle);
			}
			else
			{
				FontSpecValues.SetDrawFont(g, valueRectangle);
			}
			
			// The name is centred both ways at a point half the label width right of Area[0] and
			// half the area depth above it.
			zAxisName = new PointF(
					Area[0].X + valuesOffset / 2, 
					Area[0].Y - (xAnchorLength / 2));
			Brush		brush		=  new SolidBrush(FontSpec.FontColor);

			StringFormat		sf			= new StringFormat();
			sf.Alignment				= StringAlignment.Center;
			sf.LineAlignment			= StringAlignment.Center;

			Matrix		matrix		= g.Transform;
			g.TranslateTransform(zAxisName.X, zAxisName.Y);
			g.RotateTransform(FontSpec.Angle);
			g.DrawString(FontSpec.Text, FontSpecValues.DrawFont, brush, 0, 0, sf);
			g.Transform = matrix;

			brush	= new SolidBrush(FontSpec.FontColor);
			// Far alignment makes each label end at its tick minus the major length, so labels
			// line up on the right.
			sf.Alignment				= StringAlignment.Far;
			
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

				// Ticks grow to the left, so their length is subtracted from X.
				point1.X		= ScaleCoord[j].X - length;
				point2.X		= ScaleCoord[j].X - ScaleMajorLength;
				if(ScaleVisible)
				{
					g.DrawLine(p, ScaleCoord[j], point1);
				}

				if((j != (ScaleCoord.Length - 1)) && ValuesVisible)	//we must display the description instead of max value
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
				g.DrawLine(p, Area[2], Area[3]);
			}
		}

		public override string ToString()
		{
			return RMain.zAxis;
		}
	}
}
