using System;
using System.Drawing;

namespace HTClassification
{
	/// <summary>
	/// The bars standing on the floor of the chart box, Items[x, y]: XValue columns from left to
	/// right, YValue rows from front to back.
	/// </summary>
	public class BarMatrix
	{
		/// <summary>
		/// How the bars fill their cells of the floor.
		/// </summary>
		public enum MatrixStyles
		{
			NarrowBars,
			NoSpaces,
			Standard,
			Transparent
		}

		private	int						xValue						= 0;
		private	int						yValue						= 0;
		private	BottomPanel				bottomPanel					= null;
		private	float					zMax						= 100;
		private	float					zHeight						= 100;
		private	Bar[,]					items						= null;
		private	bool[]					xLineVisible				= null;
		private	bool[]					yLineVisible				= null;
		private	MatrixStyles			style						= MatrixStyles.Standard;
		private	Fading					horizontalFading			= new Fading();
		private	bool					isHFading					= false;
		private	bool					isVFading					= true;
		private	Color					backColor					= Color.Red;
		private	Color					fadeColor					= Color.Maroon;

		public	event EventHandler OnXYValueChanged;


		/// <summary>
		/// Number of columns (x classes); a change builds new, empty bars.
		/// </summary>
		public	int XValue
		{
			get { return xValue; }
			set
			{
				if(xValue != value)
				{
					xValue = value;
					SetBars();
					if(OnXYValueChanged != null)	OnXYValueChanged(this, new EventArgs());
				}
			}
		}


		/// <summary>
		/// Number of rows (y classes); a change builds new, empty bars.
		/// </summary>
		public	int YValue
		{
			get { return yValue; }
			set
			{
				if(yValue != value)
				{
					yValue = value;
					SetBars();
					if(OnXYValueChanged != null)	OnXYValueChanged(this, new EventArgs());
				}
			}
		}


		public	Bar[,] Items
		{
			get { return items; }
		}


		public	bool[] XLineVisible
		{
			get { return xLineVisible; }
		}


		public	bool[] YLineVisible
		{
			get { return yLineVisible; }
		}


		public	MatrixStyles Style
		{
			get { return style; }
			set
			{
				style = value;
				SetColors();
			}
		}


		public	Fading HorizontalFading
		{
			get { return horizontalFading; }
			set
			{
				horizontalFading = value;
				foreach(Bar b in items)
				{
					b.HFading = b.TopPanel.HFading = b.SidePanel.HFading = b.FrontPanel.HFading = horizontalFading;
				}
			}
		}


		public	bool IsHFading
		{
			get { return isHFading; }
			set
			{
				isHFading = value;
				foreach(Bar b in items)	b.IsHFading = isHFading;
			}
		}


		public	bool IsVFading
		{
			get { return isVFading; }
			set
			{
				isVFading = value;
				foreach(Bar b in items)	b.IsVFading = isVFading;
			}
		}


		public	Color BackColor
		{
			get { return backColor; }
			set
			{
				backColor = value;
				SetColors();
			}
		}


		public	Color FadeColor
		{
			get { return fadeColor; }
			set
			{
				fadeColor = value;
				SetColors();
			}
		}


		/// <summary>
		/// The largest bar value.
		/// </summary>
		public	float MaxValue
		{
			get
			{
				float					max							= 0;
				foreach(Bar b in items)
				{
					if(b.Value > max)	max = b.Value;
				}
				return max;
			}
		}


		/// <summary>
		/// xValue columns and yValue rows of bars on the floor panel; zMax, zHeight and value are
		/// handed to each new bar.
		/// </summary>
		public	BarMatrix(int xValue, int yValue, BottomPanel bottomPanel, float zMax, float zHeight, int value)
		{
			this.xValue = xValue;
			this.yValue = yValue;
			this.bottomPanel = bottomPanel;
			this.zMax = zMax;
			this.zHeight = zHeight;
			SetBars(value);
		}


		/// <summary>
		/// Sets every bar to 0.
		/// </summary>
		public	void SetEmpty()
		{
			foreach(Bar b in items)	b.Value = 0;
		}


		/// <summary>
		/// Lays the bars out on the floor as it was painted last and sets their heights: a value of
		/// zMax is zHeight pixels high.
		/// </summary>
		public	void SetItems(float zMax, float zHeight)
		{
			this.zMax = zMax;
			this.zHeight = zHeight;
			PointF[]				a							= bottomPanel.Area;
			// share of its cell a bar covers, in width and in depth
			float					f							= 0.6f;
			if(style == MatrixStyles.NarrowBars)	f = 0.3f;
			if(style == MatrixStyles.NoSpaces)		f = 1f;
			for(int x = 0; x < xValue; x++)
			{
				for(int y = 0; y < yValue; y++)
				{
					float					u0							= (x + (1 - f) / 2) / xValue;
					float					u1							= (x + (1 + f) / 2) / xValue;
					float					v0							= (y + (1 - f) / 2) / yValue;
					float					v1							= (y + (1 + f) / 2) / yValue;
					Bar						b							= items[x, y];
					b.Area = new PointF[5] { FloorPoint(a, u0, v0), FloorPoint(a, u0, v1), FloorPoint(a, u1, v1),
											 FloorPoint(a, u1, v0), FloorPoint(a, u0, v0) };
					b.SetPanels(zMax, zHeight);
					b.IsVisible = xLineVisible[x] && yLineVisible[y];
				}
			}
		}


		/// <summary>
		/// Paints the rows from back to front and each row from left to right, so nearer bars
		/// cover those behind them.
		/// </summary>
		public	void Paint(Graphics g)
		{
			for(int y = yValue - 1; y >= 0; y--)
			{
				for(int x = 0; x < xValue; x++)
				{
					Bar						b							= items[x, y];
					horizontalFading.Area = new RectangleF(b.Area[0].X, b.Area[0].Y - zHeight, b.Area[2].X - b.Area[0].X, zHeight);
					b.Paint(g);
				}
			}
		}


		/// <summary>
		/// The point at share u of the front edge and share v of the depth of the floor.
		/// </summary>
		private	static PointF FloorPoint(PointF[] a, float u, float v)
		{
			return new PointF(a[0].X + (a[3].X - a[0].X) * u + (a[1].X - a[0].X) * v,
							  a[0].Y + (a[3].Y - a[0].Y) * u + (a[1].Y - a[0].Y) * v);
		}


		private	void SetBars()
		{
			SetBars(0);
		}


		/// <summary>
		/// New bars for the current size, all lines visible, with the matrix' colours and fading.
		/// </summary>
		private	void SetBars(int value)
		{
			items = new Bar[xValue, yValue];
			xLineVisible = new bool[xValue];
			yLineVisible = new bool[yValue];
			for(int x = 0; x < xValue; x++)	xLineVisible[x] = true;
			for(int y = 0; y < yValue; y++)	yLineVisible[y] = true;
			for(int x = 0; x < xValue; x++)
			{
				for(int y = 0; y < yValue; y++)
				{
					Bar						b							= new Bar(new PointF[5], zMax, zHeight, value);
					b.XIndex = x;
					b.YIndex = y;
					items[x, y] = b;
				}
			}
			HorizontalFading = horizontalFading;
			IsHFading = isHFading;
			IsVFading = isVFading;
			SetColors();
		}


		/// <summary>
		/// Transparent bars let the bars behind them show through.
		/// </summary>
		private	void SetColors()
		{
			int						alpha						= 255;
			if(style == MatrixStyles.Transparent)	alpha = 128;
			foreach(Bar b in items)
			{
				b.BackColor = Color.FromArgb(alpha, backColor);
				b.FadeColor = Color.FromArgb(alpha, fadeColor);
			}
		}
	}
}
