using System.Drawing;
using System.Drawing.Drawing2D;

namespace HTClassification
{
	/// <summary>
	/// Horizontal fading: colour bands over the height of Area, bottom, middle and top, each
	/// taking its range (a share of the height) and blending into the next.
	/// </summary>
	public class Fading
	{
		private	Color					topColor					= Color.Red;
		private	Color					middleColor					= Color.Green;
		private	Color					bottomColor					= Color.Yellow;
		private	float					topRange					= 0.25f;
		private	float					middleRange					= 0.5f;
		private	float					bottomRange					= 0.25f;
		private	RectangleF				area						= new RectangleF(0, 0, 1, 1);


		public	Color TopColor
		{
			get { return topColor; }
			set { topColor = value; }
		}


		public	Color MiddleColor
		{
			get { return middleColor; }
			set { middleColor = value; }
		}


		public	Color BottomColor
		{
			get { return bottomColor; }
			set { bottomColor = value; }
		}


		public	float TopRange
		{
			get { return topRange; }
			set { topRange = value; }
		}


		public	float MiddleRange
		{
			get { return middleRange; }
			set { middleRange = value; }
		}


		public	float BottomRange
		{
			get { return bottomRange; }
			set { bottomRange = value; }
		}


		/// <summary>
		/// The height the bands are spread over; the bar matrix sets it to the full z height of
		/// the bar it paints.
		/// </summary>
		public	RectangleF Area
		{
			get { return area; }
			set { area = value; }
		}


		/// <summary>
		/// A brush with every band's colour pure at the band's middle, from the top of Area down.
		/// </summary>
		public	Brush HBrush
		{
			get
			{
				RectangleF				r							= area;
				if(r.Width < 1)		r.Width		= 1;
				if(r.Height < 1)	r.Height	= 1;
				float					sum							= topRange + middleRange + bottomRange;
				if(sum <= 0)		sum			= 1;
				float					t							= topRange / sum;
				float					m							= middleRange / sum;
				float					b							= bottomRange / sum;
				LinearGradientBrush		brush						= new LinearGradientBrush(r, topColor, bottomColor, LinearGradientMode.Vertical);
				ColorBlend				blend						= new ColorBlend(5);
				blend.Colors			= new Color[] { topColor, topColor, middleColor, bottomColor, bottomColor };
				blend.Positions			= new float[] { 0f, t / 2, t + m / 2, t + m + b / 2, 1f };
				brush.InterpolationColors = blend;
				brush.WrapMode			= WrapMode.TileFlipXY;
				return brush;
			}
		}
	}
}
