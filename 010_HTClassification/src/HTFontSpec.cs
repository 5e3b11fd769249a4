using System.Drawing;

namespace HTClassification
{
	/// <summary>
	/// Text of an axis or title with its font, colour and angle. The font for drawing is fitted
	/// into the area given to Draw or SetDrawFont.
	/// </summary>
	public class HTFontSpec
	{
		/// <summary>
		/// Which point of the text lies on the point given to Draw.
		/// </summary>
		public enum CenterPointTyp
		{
			Center,
			UpperMiddle,
			CenterLeft
		}

		private	string					text						= "";
		private	Font					baseFont					= new Font(FontFamily.GenericSansSerif, 10);
		private	Font					drawFont					= null;
		private	Color					fontColor					= Color.Black;
		private	int						angle						= 0;
		private	CenterPointTyp			centerpoint					= CenterPointTyp.Center;


		public	string Text
		{
			get { return text; }
			set { text = value; }
		}


		/// <summary>
		/// Family, style and size the text starts from.
		/// </summary>
		public	Font BaseFont
		{
			get { return baseFont; }
			set { baseFont = value; }
		}


		public	float EmSize
		{
			get { return baseFont.Size; }
			set { baseFont = new Font(baseFont.FontFamily, value, baseFont.Style); }
		}


		/// <summary>
		/// The font last fitted by Draw or SetDrawFont; the base font until then.
		/// </summary>
		public	Font DrawFont
		{
			get { return drawFont != null ? drawFont : baseFont; }
		}


		public	Color FontColor
		{
			get { return fontColor; }
			set { fontColor = value; }
		}


		public	int Angle
		{
			get { return angle; }
			set { angle = value; }
		}


		public	CenterPointTyp Centerpoint
		{
			get { return centerpoint; }
			set { centerpoint = value; }
		}


		public	HTFontSpec()
		{}


		/// <summary>
		/// Size of the text in the base font.
		/// </summary>
		public	SizeF GetSize(Graphics g)
		{
			return g.MeasureString(text, baseFont);
		}


		/// <summary>
		/// Fits the base font to the size of the area.
		/// </summary>
		public	void SetDrawFont(Graphics g, RectangleF area)
		{
			drawFont = Utils.GetFontSize(g, baseFont, text, area.Size);
		}


		/// <summary>
		/// Draws the text with the fitted font, its Centerpoint on the point, turned by Angle.
		/// </summary>
		public	void Draw(Graphics g, PointF point, RectangleF area)
		{
			SetDrawFont(g, area);
			StringFormat			sf							= new StringFormat();
			sf.Alignment			= StringAlignment.Center;
			sf.LineAlignment		= StringAlignment.Center;
			if(centerpoint == CenterPointTyp.UpperMiddle)
			{
				sf.LineAlignment	= StringAlignment.Near;
			}
			else if(centerpoint == CenterPointTyp.CenterLeft)
			{
				sf.Alignment		= StringAlignment.Near;
			}
			Brush					brush						= new SolidBrush(fontColor);
			System.Drawing.Drawing2D.Matrix	matrix				= g.Transform;
			g.TranslateTransform(point.X, point.Y);
			g.RotateTransform(angle);
			g.DrawString(text, drawFont, brush, 0, 0, sf);
			g.Transform = matrix;
		}
	}
}
