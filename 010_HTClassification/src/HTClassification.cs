/*
 * Draws a 3-D bar chart of a two-way classification as a Windows Forms control. SetData stores a
 * point series, and CalculateClass sorts the points into a class matrix by the chosen method. The
 * class matrix is then copied, transposed, into the bar matrix. Each paint first lays out the
 * corner points of the box, then draws the walls, axes and title, rescales the Z axis and draws
 * the bars. The scroll bars and the mouse handler work on the same bar matrix, by hiding rows and
 * columns and by picking the element under the cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HTClassification
{
	public class HTClassification : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Value sorts the raw deviation of each Y from the series mean; Percent sorts that
		/// deviation as a percentage of the mean, e.g. mean 50 and Y 55 give 10.
		/// </summary>
		public enum MVS_CALC
		{
			Value, 
			Percent
		};
		/// <summary>
		/// Count makes each cell the number of points that fell in it; MeanValue makes it the mean
		/// Y of those points.
		/// </summary>
		public enum Z_VALUE_TYPE
		{
			Count, 
			MeanValue
		}
		/// <summary>
		/// Histogramm3D sorts each point by its X and Y, MeanValueSpread by its X and its Y
		/// deviation from the mean, and FromTo by each pair of consecutive Y values.
		/// </summary>
		public enum CLASSMETHOD
		{
			Histogramm3D,
			MeanValueSpread,
			FromTo
		};
		/// <summary>
		/// Class-width rule of a class-count (.MWC) file, codes 1..3 there.
		/// </summary>
		public enum CLASSWIDTH
		{
			SQRT,
			Fixed,
			ISO
		};
		/// <summary>
		/// Spacing of the class limits of a class-count (.MWC) file, codes 1..2 there.
		/// </summary>
		public enum CLASSSCALE
		{
			Arithmetic,
			Geometrical
		};
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.HScrollBar scrHorizontal;
		private System.Windows.Forms.VScrollBar scrVertical;
		private System.Windows.Forms.ImageList imlClassification;
		private bool showScrollbars;
		private System.Drawing.Bitmap image;
		private BottomPanel bPanel = new BottomPanel();
		private RearPanel rPanel = new RearPanel();
		private LeftPanel lPanel = new LeftPanel();
		private XAxis xAxis = new XAxis();
		private YAxis yAxis = new YAxis();
		private ZAxis zAxis = new ZAxis();
		private TitelAxis tAxis = new TitelAxis();
		private object currentObject;
		/// <summary>
		/// Corner and edge points of the drawing, rebuilt by SetCoord on each paint; index 0 is the
		/// front-left floor corner, and 1 to 3 go round the floor from there.
		/// </summary>
		private System.Drawing.PointF[] pCoord = new PointF[19];  
		private BarMatrix barMatrix;
		private CLASSMETHOD method;
		private Z_VALUE_TYPE zValueType;
		private MVS_CALC mvsCalculation;
		/// <summary>
		/// Class results with one row per bar-matrix Y line and one column per X line; SetMatrix
		/// and GetMatrix share this array by reference.
		/// </summary>
		private double[,] classValMatrix = new double[5,5];
		/// <summary>
		/// Per-cell hit counts, used to turn the sums into means; it is only reallocated when
		/// MeanValue or Histogramm3D is active.
		/// </summary>
		private int[,] classCntMatrix = new int[5,5];
		private PointF[] Data;
		private bool standardisation;
		private bool zScalingAuto = true;
		private int noPoints;		// Anzahl Messpunkte
		private int xRange = 5;
		private int yRange = 5;
		/// <summary>
		/// When false, Paint draws a marker image in the lower-left corner.
		/// </summary>
		private bool isOriginal = true;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HTClassification));
			this.scrHorizontal = new System.Windows.Forms.HScrollBar();
			this.scrVertical = new System.Windows.Forms.VScrollBar();
			this.imlClassification = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// scrHorizontal
			// 
			this.scrHorizontal.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.scrHorizontal.LargeChange = 1;
			this.scrHorizontal.Location = new System.Drawing.Point(0, 484);
			this.scrHorizontal.Maximum = 5;
			this.scrHorizontal.Name = "scrHorizontal";
			this.scrHorizontal.Size = new System.Drawing.Size(584, 15);
			this.scrHorizontal.TabIndex = 0;
			this.scrHorizontal.Visible = false;
			this.scrHorizontal.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrHorizontal_Scroll);
			// 
			// scrVertical
			// 
			this.scrVertical.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right);
			this.scrVertical.LargeChange = 1;
			this.scrVertical.Location = new System.Drawing.Point(584, 0);
			this.scrVertical.Maximum = 5;
			this.scrVertical.Name = "scrVertical";
			this.scrVertical.Size = new System.Drawing.Size(15, 484);
			this.scrVertical.TabIndex = 1;
			this.scrVertical.Visible = false;
			this.scrVertical.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrVertical_Scroll);
			// 
			// imlClassification
			// 
			this.imlClassification.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlClassification.ImageStream")));
			this.imlClassification.TransparentColor = System.Drawing.Color.Transparent;
			this.imlClassification.Images.SetKeyName(0, "Warning.png");
			this.imlClassification.Images.SetKeyName(1, "marker.png");
			// 
			// HTClassification
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.scrVertical);
			this.Controls.Add(this.scrHorizontal);
			this.DoubleBuffered = true;
			this.Name = "HTClassification";
			this.Size = new System.Drawing.Size(600, 500);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.HTClassification_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HTClassification_MouseMove);
			this.ResumeLayout(false);
		}
		#endregion

		#region Properties
		[Category("HTClassification"),
		Description("Flag zum Anzeigen ob die Messreihe ein Original oder nicht ist"),
		Browsable(true)]
		public bool IsOriginal
		{
			get{return this.isOriginal;}
			set{this.isOriginal = value;}
		}

		[Category("HTClassification"),
		Description("Anzahl der X-Klassen"),
		Browsable(true)]
		public int XRange
		{
			get{return this.xRange;}
			set
			{
				this.xRange = value;
                // Also resizes the bar matrix, so the X-class count and the bar columns stay
                // equal.
                this.barMatrix.XValue = this.xRange;
			}
		}

		[Category("HTClassification"),
		Description("Anzahl der Y-Klassen"),
		Browsable(true)]
		public int YRange
		{
			get{return this.yRange;}
			set
			{
				this.yRange = value;
                this.barMatrix.YValue = this.yRange;
			}
		}

		[Category("HTClassification"),
		Description("Bestimmt, die Wertdarstellung der Spannen-Mittelwert Darstellung"),
		Browsable(true)]
		public MVS_CALC MVSCalculation
		{
			get{return this.mvsCalculation;}
			set
			{
				// Recalculating only on a real change keeps repeated assignments from rebuilding
				// the classes.
				if(this.mvsCalculation != value)
				{
					this.mvsCalculation = value;
					CalculateClass();
					this.Refresh();
				}
			}
		}

		[Category("HTClassification"),
		Description("Bestimmt, ob eine Normierung erfolgen soll"),
		Browsable(true)]
		public bool Standardisation
		{
			get{return this.standardisation;}
			set
			{
				if(this.standardisation != value)
				{
					this.standardisation = value;
					CalculateClass();
					this.Refresh();
				}
			}
		}
	
		[Category("HTClassification"),
		Description("Bestimmt, ob auf der Z- Achse die Anzahl der Werte oder der Mittelwert abgebildet werden soll"),
		Browsable(true)]
		public HTClassification.Z_VALUE_TYPE ZValueType
		{
			get{return this.zValueType;}
			set 
			{
				if(this.zValueType != value)
				{
					this.zValueType = value;
					CalculateClass();
					this.Refresh();
				}
			}
		}

		[Category("HTClassification"),
		Description("Bestimmt, ob Autoskalierung für z genutzt werden soll"),
		Browsable(true)]
		public bool ZScalingAuto
		{
			get{return this.zScalingAuto;}
			set
			{
				if(this.zScalingAuto != value)
				{
					this.zScalingAuto = value;
					// No recalculation is needed here, because CalculateZAxis runs on every paint.
					this.Refresh();
				}
			}
		}

		[Category("HTClassification"),
		Description("Bestimmt, die Darstellung die Klassen"),
		Browsable(true)]
		public HTClassification.CLASSMETHOD Method
		{
			get{return this.method;}
			set
			{
				if(this.method != value)
				{
					this.method = value;
					CalculateClass();
					this.Refresh();
				}
			}
		}

		[Category("HTClassification"),
		Description("Shows the scollbars or not"),
		Browsable(true)]
		public bool ShowScrollbars
		{
			get{return showScrollbars;}
			set
			{
				int i,j;
				showScrollbars = value;
				this.scrVertical.Visible = this.scrHorizontal.Visible =  value;
				if(!this.showScrollbars)return;
				// Counts the visible Y lines from the end backwards. With 5 lines, where 3 and 4
				// are visible and 2 is hidden, i stops at 2 and the value becomes 2, which matches
				// the trailing-row rule in scrVertical_Scroll.
				for(i=barMatrix.YValue - 1;i >= 0;i--)
					if(!barMatrix.YLineVisible[i])break;
				this.scrVertical.Maximum = barMatrix.YValue;
				this.scrVertical.Value = barMatrix.YValue - (i+1);
				// Counts the visible X lines from the start, which matches the leading-column rule
				// in scrHorizontal_Scroll.
				for(j=0;j < barMatrix.XValue;j++)
					if(!barMatrix.XLineVisible[j])break;
				this.scrHorizontal.Maximum = barMatrix.XValue;
				this.scrHorizontal.Value = j;
				this.Refresh();
			}
		}

		public System.Drawing.Bitmap Image
		{
			get 
			{
				// The sender passed on is the bitmap, not a PrintDocument, so the whole control
				// area is rendered into a new bitmap on each read.
				image = new Bitmap(this.Width,this.Height);
				Rectangle r = new Rectangle(0,0,this.Width,this.Height);
				this.HTClassification_Paint(image,new PaintEventArgs(Graphics.FromImage(image),r));
				return image;
			}
		}

		public object CurrentObject
		{
			get {return currentObject;}
			set {currentObject = value;}
		}

		public LeftPanel LeftPanel
		{
			get{return lPanel;}
			set{lPanel = value;}
		}

		public RearPanel RearPanel
		{
			get{return rPanel;}
			set{rPanel = value;}
		}

		public BottomPanel BottomPanel
		{
			get{return bPanel;}
			set{bPanel = value;}
		}

		public TitelAxis TAxis
		{
			get{return tAxis;}
			set{tAxis = value;}
		}

		public ZAxis ZAxis
		{
			get {return zAxis;}
			set {zAxis = value;}
		}

		public YAxis YAxis
		{
			get {return yAxis;}
			set {yAxis = value;}
		}
	
		public XAxis XAxis
		{
			get {return xAxis;}
			set {xAxis = value;}
		}

		public BarMatrix BarMatrix
		{
			get {return barMatrix;}
			set {barMatrix = value;}
		}
		#endregion 

		#region Constructors
		public HTClassification()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Index 0 of the image list becomes the overflow symbol, and index 1 is the marker
			// drawn for non-original series.
			Utils.overflowImage = imlClassification.Images[0];  // initialisieren des Overflow-Symbols
			this.ResizeRedraw = true;
			this.xAxis.ScaleAnchor = AnchorStyles.Bottom;
			this.yAxis.ScaleAnchor = AnchorStyles.Right;
			this.zAxis.ScaleAnchor = AnchorStyles.Left;
			this.lPanel.FrameVisible = this.rPanel.FrameVisible = this.bPanel.FrameVisible = true;
			this.rPanel.BackColor = Color.LightYellow;
			this.lPanel.BackColor = Color.LightYellow;
			this.bPanel.BackColor = Color.WhiteSmoke;
			this.yAxis.BackColor = this.xAxis.BackColor = this.zAxis.BackColor = this.tAxis.BackColor = this.BackColor;
			// All three axes share one handler, so a grid change on any axis is copied to all
			// three panels.
			yAxis.OnGridChanged += new System.EventHandler(axis_OnGridChanged);
			xAxis.OnGridChanged += new System.EventHandler(axis_OnGridChanged);
			zAxis.OnGridChanged += new System.EventHandler(axis_OnGridChanged);
			// The 5 by 5 size matches the default xRange and yRange.
			barMatrix = new BarMatrix(5,5,bPanel,100,100,10);
			barMatrix.OnXYValueChanged += new EventHandler(barMatrix_OnXYValueChanged);
			barMatrix.SetEmpty();
			barMatrix.HorizontalFading = new Fading();
		}
		#endregion

		#region Public Functions
		/// <summary>
		/// Stores a reference to the array, not a copy. Anzahl must not exceed its length, or the
		/// class calculation fails and shows the exception text.
		/// </summary>
		public void SetData(int Anzahl,ref PointF[] Daten)
		{
			this.Data = Daten;
			this.noPoints = Anzahl;
			CalculateClass();
			this.Refresh();
		}

		public void SetMatrix(ref double[,] Matrix)
		{
			classValMatrix = Matrix;
			// The matrix is read as [Y line, X line] into Items[X, Y], so it needs at least YValue
			// rows and XValue columns.
			for(int j = 0;j < barMatrix.YValue;j++)
				for(int i = 0; i < barMatrix.XValue;i++)
					barMatrix.Items[i,j].Value = (float)classValMatrix[j,i];
			// Setting the point count to zero makes any later CalculateClass return early, so the
			// matrix given here stays on the bars.
			noPoints = 0;
			Refresh();
		}

		public double[,] GetMatrix()
		{
			return classValMatrix;
		}

		public void Clear()
		{
			this.barMatrix.SetEmpty();
		}

		public void HTClassification_Print(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// When this is hooked to PrintPage, the sender is the PrintDocument, so Paint draws
			// into the margin bounds instead of the control area.
			HTClassification_Paint(sender,new PaintEventArgs(e.Graphics,e.MarginBounds));
		}

		public void HTClassification_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

			Graphics g = e.Graphics;
			Rectangle r = new Rectangle(1,1,this.Width-2,this.Height-2);
			// For printing, the clip rectangle, inset by one pixel, replaces the control size as
			// the drawing area.
			if(sender is System.Drawing.Printing.PrintDocument)
			{
				System.Drawing.Printing.PrintDocument pd = (System.Drawing.Printing.PrintDocument)sender;
				r.X=e.ClipRectangle.X+1;
				r.Width=e.ClipRectangle.Width-2;
				r.Y = e.ClipRectangle.Y+1;
				r.Height=e.ClipRectangle.Height-2;
			}
			g.DrawRectangle(Pens.Black,0,0,this.Width-1,this.Height-1);
			Brush b = new SolidBrush(this.BackColor);
			g.FillRectangle(b,r);
			SetCoord(g,r);
			//
			//  Zeichnen der rechten Rückwand
			//
			rPanel.Area = new PointF[5]{pCoord[1],pCoord[4],pCoord[5],pCoord[2],pCoord[1]};
			rPanel.Paint(g);
			//
			// Zeichnen der linken Rückwand
			//
			lPanel.Area = new PointF[5]{pCoord[0],pCoord[6],pCoord[4],pCoord[1],
										pCoord[0]};
			lPanel.Paint(g);
			//
			// Zeichnnen des Grundes/ Koodinatenkastens
			//
			bPanel.Area = new PointF[5]{pCoord[0],pCoord[1],pCoord[2],pCoord[3],
										pCoord[0]};
			bPanel.Paint(g);
			//
			// Zeichnen der Z-Achse
			//
			zAxis.Area = new PointF[5]{pCoord[9],pCoord[10],pCoord[6],pCoord[0],
									  pCoord[9]};
			//
			// Zeichnen der X-Achse
			//
			xAxis.Area = new PointF[5]{pCoord[13],pCoord[0],pCoord[3],pCoord[14],
										pCoord[13]};
	
			// The axis scales read the grid coordinates of panels that have already been painted,
			// so the panels must be painted first.
			xAxis.ScaleCoord = this.bPanel.V1GridCoord;
			xAxis.Paint(g);
			//
			// Zeichnen der Y-Achse
			//
			yAxis.Area = new PointF[5]{pCoord[3],pCoord[2],pCoord[18],pCoord[15],
										pCoord[3]};
			yAxis.ScaleCoord = bPanel.H2GridCoord;
			yAxis.Paint(g);
			//
			// Zeichnen der titelachse
			//
			tAxis.Area = new PointF[5]{pCoord[16],pCoord[11],pCoord[12],pCoord[17],
									   pCoord[16]};
			tAxis.Paint(g);
			//
			// Zeichnen der Balkenmatrix
			//
			if(barMatrix != null)
			{
				// The Z maximum must be fixed before SetItems, which scales the bars to that
				// maximum over the height of the Z axis strip.
				CalculateZAxis();
				this.barMatrix.SetItems(zAxis.Max,zAxis.Area[0].Y - zAxis.Area[1].Y);
				barMatrix.Paint(g);
			}
			zAxis.ScaleCoord = lPanel.H1GridCoord;
			zAxis.Paint(g);
			if(!this.isOriginal)
			{
				// The marker is at most 16 by 16 pixels and shrinks to a square that fits the left
				// margin or the bottom margin, whichever is smaller.
				float xh = 16;
				float yh = 16;
				if((pCoord[0].X - pCoord[9].X) < xh)
				{
					xh = pCoord[0].X - pCoord[9].X;
					yh = xh;
				}
				if((pCoord[13].Y - pCoord[0].Y) < yh)
				{
					yh = pCoord[13].Y - pCoord[0].Y;
					xh = yh;
				}
				RectangleF rec = new RectangleF(pCoord[9].X,(pCoord[13].Y - yh),xh,yh);
				g.DrawImage(this.imlClassification.Images[1],rec);
			}
		}
		#endregion

		#region eventHandlers
		private void axis_OnGridChanged(object sender, System.EventArgs e)
		{
			this.rPanel.XGrid = this.lPanel.XGrid = this.bPanel.XGrid = this.xAxis.Grid;
			this.rPanel.YGrid = this.lPanel.YGrid = this.bPanel.YGrid = this.yAxis.Grid;
			this.rPanel.ZGrid = this.lPanel.ZGrid = this.bPanel.ZGrid = this.zAxis.Grid;
		}

		private void barMatrix_OnXYValueChanged(object sender, System.EventArgs e)
		{
			// Setting each value to its maximum means all columns and rows count as shown under
			// the scroll rules. The classes are then rebuilt for the new matrix size.
			this.scrHorizontal.Maximum = this.barMatrix.XValue;
			this.scrHorizontal.Value = this.barMatrix.XValue;
			this.scrVertical.Maximum = this.barMatrix.YValue;
			this.scrVertical.Value = this.barMatrix.YValue;
			this.CalculateClass();
			this.Refresh();
		}

		// Koordinaten berechnen
		private void SetCoord(Graphics g,Rectangle r)
		{
			// The top margin is the title font height, capped at 12.5% of the height. The bottom
			// margin is twice the X font height, with the same cap. The left margin is the Z value
			// width plus the Z label height, capped at 14% of the width.
			SizeF s = tAxis.FontSpec.GetSize(g);
			float ftpr = r.Height * 0.125f;
			if(ftpr > s.Height)ftpr = s.Height;
			s = xAxis.FontSpec.GetSize(g);
			float fbpr = r.Height * 0.125f;
			if(fbpr > (s.Height *2))fbpr = s.Height *2;
			s = zAxis.FontSpecValues.GetSize(g);
			SizeF st = zAxis.FontSpec.GetSize(g);
			float flpr = r.Width * 0.14f;
			if(flpr > (s.Width + st.Height))
				flpr = s.Width + st.Height;
			pCoord[0].X = flpr + r.X;
			pCoord[0].Y = r.Height - fbpr + r.Y;
			float ph = r.Height-ftpr-fbpr;
			pCoord[1].Y = pCoord[0].Y - ph / 3;
			float pw = pCoord[0].Y - pCoord[1].Y;
			//Winkel 45°
			pw = (float) System.Math.Sin(2 * System.Math.PI / 8) * (ph/3);
			pCoord[1].X = pCoord[0].X + pw;

			float frpr = r.Width * 0.14f;
			s = yAxis.FontSpecValues.GetSize(g);
			st = yAxis.FontSpec.GetSize(g);
			if(frpr > (s.Width + st.Height))
				frpr = s.Width + st.Height;
			pCoord[2].X = r.Width - frpr + r.X;
			pCoord[2].Y = pCoord[1].Y;
			pCoord[3].X = pCoord[2].X - pw;
			pCoord[3].Y = pCoord[0].Y;
     
			pCoord[4].X = pCoord[1].X;
			pCoord[4].Y = ftpr + r.Y;
			pCoord[5].X = pCoord[2].X;
			pCoord[5].Y = pCoord[4].Y;

			pCoord[6].X = pCoord[0].X;
			// Point 6 lies above point 0 by the same height as 4 lies above 1, so the left wall is
			// a parallelogram.
			pCoord[6].Y = pCoord[0].Y - (pCoord[1].Y - pCoord[4].Y);
			pCoord[7].X = pCoord[2].X;
			pCoord[7].Y = pCoord[3].Y;
			pCoord[8].X = pCoord[0].X;
			pCoord[8].Y = pCoord[4].Y;

			pCoord[ 9].X = (float) r.X;
			pCoord[ 9].Y = pCoord[0].Y;
			pCoord[10].X = (float) r.X;
			pCoord[10].Y = pCoord[6].Y;
			pCoord[11].X = (float) r.X;
			pCoord[11].Y = (float) r.Y;
			pCoord[12].X = (float) (r.Width + r.X);
			pCoord[12].Y = (float) r.Y;
			pCoord[13].X = pCoord[0].X;
			pCoord[13].Y = (float) (r.Height + r.Y);
			pCoord[14].X = pCoord[3].X;
			pCoord[14].Y = (float) (r.Height + r.Y);
			// The Y axis strip is as wide as the right margin but starts at the front floor edge.
			pCoord[15].X = pCoord[3].X + (r.Width + r.X - pCoord[2].X);
			pCoord[15].Y = pCoord[3].Y;
			pCoord[18].X = (float) (r.Width + r.X);
			pCoord[18].Y = pCoord[2].Y;
			pCoord[16].X = (float) r.X;
			pCoord[16].Y = pCoord[4].Y - 1;
			pCoord[17].X = (float) (r.Width + r.X);
			pCoord[17].Y = pCoord[4].Y - 1;
		}

		private void HTClassification_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Later tests override earlier ones, so the title axis wins over the other axes, the
			// axes win over the panels, and any visible bar wins over everything.
			currentObject = this;
			if(this.bPanel.Contains(e.Location))currentObject = bPanel;
			if(this.rPanel.Contains(e.Location))currentObject = rPanel;
			if(this.lPanel.Contains(e.Location))currentObject = lPanel;
			if(this.zAxis.Contains(e.Location))currentObject = zAxis;
			if(this.xAxis.Contains(e.Location))currentObject = xAxis;	
			if(this.yAxis.Contains(e.Location))currentObject = yAxis;	
			if(this.tAxis.Contains(e.Location))currentObject = tAxis;	
			// Only bars in visible rows and columns can be picked. Where bars overlap, the last
			// hit wins: the highest X index, and within it the lowest Y index.
			for(int j=0;j< barMatrix.XValue;j++)
				for(int i=barMatrix.YValue - 1; i>= 0;i--)
					if(barMatrix.Items[j,i].Contains(e.Location))
						if(barMatrix.YLineVisible[i] && barMatrix.XLineVisible[j])
							currentObject = barMatrix.Items[j,i];
		}

		private void scrVertical_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if(e.NewValue == e.OldValue)return;
			for(int i=0;i<barMatrix.YValue;i++)
				barMatrix.YLineVisible[i] = false;
			for(int i = barMatrix.YValue - 1;i >= barMatrix.YValue - e.NewValue;i--)
				barMatrix.YLineVisible[i] = true;
			this.tAxis.FontCalculation = this.zAxis.FontCalculation = false;
			this.Refresh();
		}

		private void scrHorizontal_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if(e.NewValue == e.OldValue)return;
			for(int i=0;i < barMatrix.XValue;i++)
				barMatrix.XLineVisible[i] = false;
			// A scroll value of n shows the first n X lines.
			for(int i = 0;i < e.NewValue; i++)
				barMatrix.XLineVisible[i] = true;
			this.tAxis.FontCalculation = this.zAxis.FontCalculation = false;
			this.Refresh();
		}
		#endregion

		#region Private Functions

		private void CalculateClass()
		{
			try
			{
				// With no points, for example after SetMatrix, the bar values are left as they
				// are.
				if(noPoints <=0)return;
				float ymax = yAxis.Max;
				float ymin = yAxis.Min;
				float zmax = zAxis.Max;
				float zmin = zAxis.Min; 
				float xmax = xAxis.Max;
				float xmin = xAxis.Min; 
				// The matrix rows follow the bar-matrix Y lines and its columns follow the X
				// lines, so the classes are built transposed to the bars.
				int xklassen = barMatrix.YValue;
				int yklassen = barMatrix.XValue;
				this.classValMatrix = new double[xklassen,yklassen];
				if(zValueType == Z_VALUE_TYPE.MeanValue || method == CLASSMETHOD.Histogramm3D)
					this.classCntMatrix = new int[xklassen,yklassen];
				for(int i = 0;i < xklassen;i++)
					for(int j = 0; j < yklassen;j++)
						classValMatrix[i,j] = 0;
				if(zValueType == Z_VALUE_TYPE.MeanValue || method == CLASSMETHOD.Histogramm3D)
				{
					for(int i = 0;i < xklassen;i++)
						for(int j = 0; j < yklassen;j++)
							classCntMatrix[i,j] = 0;
				}
				float meanValue = 0;
				if(method == CLASSMETHOD.Histogramm3D)
				{
					float dyklasse = ymax - ymin;
					dyklasse = dyklasse /(xklassen);
					float dxklasse = xmax - xmin;
					dxklasse = dxklasse /(yklassen);
					for(int i=0;i < noPoints;i++)
					{
						int xp=0;
						// A value below the axis minimum gives -1, and a value at or above the
						// maximum gives the class count; both are dropped. With range 0 to 10 and
						// 5 classes (width 2), the value 5 breaks at xp = 3 and lands in class 2.
						for(xp=0;xp<=xklassen;xp++)
							if(this.Data[i].X < ymin + xp * dyklasse)break;
						int x = xp - 1;
						int yp=0;
						for(yp=0;yp<=yklassen;yp++)
							if(this.Data[i].Y < xmin + yp * dxklasse)break;
						int y = yp - 1;
						if((x>=0)&&(x<xklassen)&&(y >=0)&&(y<yklassen))
						{
							if(zValueType == Z_VALUE_TYPE.MeanValue)
							{
								this.classCntMatrix[x,y] = classCntMatrix[x,y] + 1;
								this.classValMatrix[x,y] = classValMatrix[x,y] + Data[i].Y;
							}
							else
								classValMatrix[x,y]++;
						}
					}
				}
				else
				{
					if(this.method == CLASSMETHOD.MeanValueSpread)
					{
						for(int i = 0;i < noPoints; i++)
							meanValue = meanValue + Data[i].Y;
						meanValue = meanValue /noPoints;
						//  Aufpassen: Matrix wird als x nach oben-y nach rechts 
						//	gesehen, während die Koordinatenachsen anders gezeichnet
						//	werden. Die Y-Achse soll die x-Klassen beschreiben.
						float dyklasse = ymax - ymin;
						dyklasse = dyklasse /(xklassen);
						float dxklasse = xmax - xmin;
						dxklasse = dxklasse /(yklassen);
						for(int i=0;i < noPoints;i++)
						{
							int xp=0;
							for(xp=0;xp<=xklassen;xp++)
								if(this.Data[i].X < ymin + xp * dyklasse)break;
							int x = xp - 1;
							float cp = this.Data[i].Y - meanValue;

							// Ausgabe der Abweichung vom Mittelwert in Prozent
							if(this.mvsCalculation == MVS_CALC.Percent)
							{
								// The percentage is taken relative to the mean of all Y values, so
								// it depends on the sign and size of that mean.
								cp = cp/meanValue;
								cp = cp * 100;
							}
							int yp=0;
							for(yp=0;yp<=yklassen;yp++)
								if(cp < xmin + yp * dxklasse)break;
							int y = yp - 1;

							if((x>=0)&&(x<xklassen)&&(y >=0)&&(y<yklassen))
							{
								if(this.ZValueType == Z_VALUE_TYPE.MeanValue)
								{
									classCntMatrix[x,y] = classCntMatrix[x,y] + 1;
									this.classValMatrix[x,y] = classValMatrix[x,y] + Data[i].Y;
								}
								else
									classValMatrix[x,y]++;
							}
						}
					}
					else
					{
						float dyklasse = ymax - ymin;
						dyklasse = dyklasse /(xklassen);
						float dxklasse = xmax - xmin;
						dxklasse = dxklasse /(yklassen);
						// Each point is paired with the next one, so n points give n - 1
						// transitions.
						for(int i=0;i < noPoints - 1;i++)
						{
							int x =0;
							// Unlike the other methods, a value below the minimum falls into class
							// 0 here, and only values at or above the maximum are dropped.
							for(x=0;x<xklassen;x++)
								if(this.Data[i].Y < ymin + (x + 1) * dyklasse)break;
							int y =0;
							for(y=0;y<yklassen;y++)
								if(this.Data[i + 1].Y < xmin + (y + 1) * dxklasse)break;
							if((x>=0) && (x<xklassen) && (y >= 0)&&(y<yklassen))
							{
								if(this.ZValueType == Z_VALUE_TYPE.MeanValue)
								{
									classCntMatrix[x,y] = classCntMatrix[x,y] + 1;
									// In mean mode each cell averages the 'from' value of its
									// pairs.
									this.classValMatrix[x,y] = classValMatrix[x,y] + Data[i].Y;
								}
								else
									classValMatrix[x,y]++;
							}
						}
					}
				}

				if(this.zValueType == Z_VALUE_TYPE.MeanValue)
				{
					for(int i = 0;i < xklassen;i++)
						for(int j = 0; j < yklassen;j++)
							if(classCntMatrix[i,j] != 0)
								classValMatrix[i,j] = classValMatrix[i,j] / classCntMatrix[i,j];
				}
				if(this.standardisation)
				{
					for(int i = 0;i < xklassen;i++)
					{
						double sum = 0;
						for(int j = 0; j < yklassen;j++)
							sum += classValMatrix[i,j];
						double faktor;
						// Each row is scaled so that it sums to the Z range; e.g. with Z from 0 to
						// 100, a row summing to 20 is multiplied by 5. Rows whose sum is zero or
						// less are left as they are.
						if(sum > 0)
							faktor = (zmax - zmin) / sum;
						else
							faktor = 1;
						for(int j = 0; j < yklassen;j++)
							classValMatrix[i,j]*= faktor;
					}
				}

				for(int j = 0;j < this.barMatrix.YValue;j++)
					for(int i = 0; i < this.barMatrix.XValue;i++)
						this.barMatrix.Items[i,j].Value = (float)classValMatrix[j,i];

			}
			catch(Exception e)
			{
				// Any error in the calculation is only shown in a message box, and the bars keep
				// their earlier values.
				MessageBox.Show(e.Message + "\n" + e.StackTrace);
			}
		}

		public void CalculateZAxis()
		{
			// With normalisation on, or with auto scaling off, the Z maximum stays as it was set.
			if(this.zScalingAuto && (this.classValMatrix != null))
			{
                if(!standardisation)
                {
                    float fmax = barMatrix.MaxValue;
					if(fmax > 1)
					{
						string s = System.Convert.ToInt32(barMatrix.MaxValue).ToString();
						// The maximum is rounded up to the next multiple of the power of ten below
						// its leading digit. For 347.2, the integer 347 has 3 digits, so the
						// factor is 100 and the maximum becomes 400; an exact 300 stays 300.
						double faktor = Math.Pow(10,s.Trim().Length-1);
						if((fmax % faktor) != 0)
						{
							zAxis.Max = ((int)(fmax/faktor) + 1)*(float)faktor;
						}
						else
							zAxis.Max = fmax;
					}
					else
						zAxis.Max = 1;
                }
			}
		}
		#endregion
	}
}
