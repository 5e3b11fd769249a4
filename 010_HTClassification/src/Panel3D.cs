using System.Drawing;

namespace HTClassification
{
	/// <summary>
	/// A wall or the floor of the chart box: a rhombus with grid lines. Corners 0-1 and 3-2 are
	/// the edges the horizontal grid lines run between, corners 0-3 and 1-2 those of the vertical
	/// ones. The grid points are worked out on every paint, also when the panel is hidden, since
	/// the axes take their scale from them.
	/// </summary>
	public class Panel3D : Rhombus
	{
		private	bool					showGrid					= true;
		private	int						xGrid						= 5;
		private	int						yGrid						= 5;
		private	int						zGrid						= 5;
		private	Color					gridColor					= Color.DarkGray;

		private	PointF[]				h1GridCoord					= null;
		private	PointF[]				h2GridCoord					= null;
		private	PointF[]				v1GridCoord					= null;
		private	PointF[]				v2GridCoord					= null;


		public	bool ShowGrid
		{
			get { return showGrid; }
			set { showGrid = value; }
		}


		public	int XGrid
		{
			get { return xGrid; }
			set { xGrid = value; }
		}


		public	int YGrid
		{
			get { return yGrid; }
			set { yGrid = value; }
		}


		public	int ZGrid
		{
			get { return zGrid; }
			set { zGrid = value; }
		}


		/// <summary>
		/// Start points of the horizontal grid lines, on the edge from corner 0 to corner 1.
		/// </summary>
		public	PointF[] H1GridCoord
		{
			get { return h1GridCoord; }
		}


		/// <summary>
		/// End points of the horizontal grid lines, on the edge from corner 3 to corner 2.
		/// </summary>
		public	PointF[] H2GridCoord
		{
			get { return h2GridCoord; }
		}


		/// <summary>
		/// Start points of the vertical grid lines, on the edge from corner 0 to corner 3.
		/// </summary>
		public	PointF[] V1GridCoord
		{
			get { return v1GridCoord; }
		}


		public	Panel3D()
		{}


		/// <summary>
		/// grid + 1 points from one corner to the other, evenly spaced.
		/// </summary>
		private	static PointF[] GridCoord(PointF from, PointF to, int grid)
		{
			if(grid < 1)	grid = 1;
			PointF[]				p							= new PointF[grid + 1];
			for(int i = 0; i <= grid; i++)
			{
				p[i] = new PointF(from.X + (to.X - from.X) * i / grid, from.Y + (to.Y - from.Y) * i / grid);
			}
			return p;
		}


		/// <summary>
		/// Paints the panel with hGrid horizontal and vGrid vertical divisions.
		/// </summary>
		protected	void Paint(Graphics g, int hGrid, int vGrid)
		{
			h1GridCoord = GridCoord(Area[0], Area[1], hGrid);
			h2GridCoord = GridCoord(Area[3], Area[2], hGrid);
			v1GridCoord = GridCoord(Area[0], Area[3], vGrid);
			v2GridCoord = GridCoord(Area[1], Area[2], vGrid);

			base.Paint(g);
			if(!IsVisible || !showGrid)	return;

			Pen						p							= new Pen(gridColor);
			for(int i = 1; i < h1GridCoord.Length - 1; i++)
			{
				g.DrawLine(p, h1GridCoord[i], h2GridCoord[i]);
			}
			for(int i = 1; i < v1GridCoord.Length - 1; i++)
			{
				g.DrawLine(p, v1GridCoord[i], v2GridCoord[i]);
			}
		}
	}
}
