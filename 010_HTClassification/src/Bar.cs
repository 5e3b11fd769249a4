/*
 * Draws one bar of a three-dimensional chart from its own rhombus floor plus three child Rhombus
 * panels for the front, top and side. The four-argument constructor creates the panels and calls
 * SetPanels, which scales Value to a pixel height and writes the panel corners from the floor's
 * corners. The Style setter switches which parts are visible and fading, Paint draws according to
 * Style, and the colour and fading setters copy their values to the base and the panels. The
 * panels exist only after that constructor has run, so the setters that forward to them need it
 * first. SetPanels reads Style when it runs, so it must be called again after Style changes for
 * the geometry to follow.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using HTClassification.Resources;


namespace HTClassification
{
	public class Bar : Rhombus
	{
	    /// <summary>
	    /// Child panels whose corners SetPanels writes; Paint draws them after the base so that
	    /// they cover it.
	    /// </summary>
	    private	Rhombus					topPanel					= null;
	    private	Rhombus					frontPanel					= null;
	    private	Rhombus					sidePanel					= null;

	    /// <summary>
	    /// Data value that SetPanels scales to height.
	    /// </summary>
	    private	float					value						= 0;

		#region Eigenschaften ---------------------------------------------------
		public enum BarStyles
		{
            Bar3D,
            Tube,
            Stairs,
            Bar2D,
		}

	    private	BarStyles				style						= BarStyles.Bar3D;

	    /// <summary>
	    /// Pixel height from SetPanels; it is at most the zHeight passed there.
	    /// </summary>
	    private	float					height						= 0f;

	    private	Color					fadeColor					= Color.Maroon;
	    private	Color					backColor					= Color.Red;

	    private	bool					showValue					= false;

        private bool                    isVisible                   = true;
        private bool					isVFading					= true;
        private bool					isHFading					= false;

	    private	int						xIndex						= 0;
	    private	int						yIndex						= 0;

		/// <summary>
		/// Forwards to the side and top panels only; the front panel's vertical fading is set by
		/// the Style setter.
		/// </summary>
		public bool IsVFading
		{
			get { return isVFading; }
			set 
			{ 
				isVFading = value;
				sidePanel.IsVFading = topPanel.IsVFading = isVFading ;
			}
		}

		/// <summary>
		/// Sets horizontal fading on the bar itself and on all three panels; in the Tube style
		/// Paint then fills both ellipses with HFading.HBrush.
		/// </summary>
		public	bool IsHFading
		{
			get { return isHFading; }
			set 
			{ 
				isHFading = value;
				IsHorizontalFading		= isHFading;
				topPanel.IsHorizontalFading		= isHFading;
				sidePanel.IsHorizontalFading	= isHFading;
				frontPanel.IsHorizontalFading	= isHFading;
			}
		}
		
		public	int					YIndex
		{
			get { return yIndex; }
			set { yIndex = value; }
		}
	    public	int					XIndex
		{
			get { return xIndex; }
			set { xIndex = value; }
		}

		public	bool				IsVisible
		{
			get { return isVisible; }
			set { isVisible = value; }
		}
	    public	Rhombus					TopPanel
		{
		    get { return topPanel; }
		    set { topPanel = value; }
	    }

	    public	Rhombus					FrontPanel
		{
		    get { return frontPanel; }
		    set { frontPanel = value; }
	    }

	    public	Rhombus					SidePanel
		{
		    get { return sidePanel; }
		    set { sidePanel = value; }
	    }


	    /// <summary>
	    /// Each assignment first turns off front-panel fading and resets the base colour to
	    /// mainColor, and only then applies the chosen style.
	    /// </summary>
	    public	BarStyles			Style
	    {
		    get 
		    {
			    return style;
		    }
		    set 
		    {
			    style = value;
			    frontPanel.IsVFading = false;
				base.BackColor = mainColor;
			    switch (value)
			    {
					case BarStyles.Bar3D:
						base.IsVisible = frontPanel.IsVisible = sidePanel.IsVisible = topPanel.IsVisible = true;
						frontPanel.FrameVisible = true;
						break;
					// Stairs hides the front and side panels and shows the base filled in
					// shadowColor together with the top panel.
					case BarStyles.Stairs:
						base.IsVisible = frontPanel.IsVisible = sidePanel.IsVisible = false;
						base.IsVisible = true;
						topPanel.IsVisible = true;
						base.BackColor = shadowColor;
						base.IsVFading = false;
						base.IsVisible = true;
						FrameVisible = true;
						break;
					// Tube changes only the front panel, leaving the base, side and top visibility
					// as the previous style left them.
					case BarStyles.Tube:
						frontPanel.FrameVisible = false;
						frontPanel.IsVisible = true;
						frontPanel.IsVFading = true;
						frontPanel.FadeAngle = 0;
						break;
					// Bar2D shows only the front panel, with vertical fading and a frame.
					case BarStyles.Bar2D:
						base.IsVisible = sidePanel.IsVisible = topPanel.IsVisible = false;
						frontPanel.IsVisible = true;
						frontPanel.IsVFading = true;
						frontPanel.FadeAngle = 0;
						frontPanel.FrameVisible = true;
						break;
			    }
		    }
	    }


	    public	float Value
	    {
		    get{return value;}
		    set{this.value = value;}
	    }


	    public	float Height
	    {
		    get{return height;}
		    set{height = value;}
	    }


	    public	bool ShowValue
	    {
		    get{return showValue;}
		    set{showValue = value;}
	    }


	    /// <summary>
	    /// Also updates mainColor, which Paint uses for the base in every style except Stairs.
	    /// </summary>
	    public	Color BackColor
	    {
		    get { return backColor; }
		    set
		    {
			    backColor = value;
				mainColor = value;
			    base.BackColor = backColor;
			    frontPanel.BackColor = backColor;
			    topPanel.BackColor = backColor;
			    sidePanel.BackColor = backColor;
		    }
	    }


	    public	Color FadeColor
	    {
		    get{return fadeColor;}
		    set
		    {
			    fadeColor = value;
			    base.FadeColor = fadeColor;
			    frontPanel.FadeColor = fadeColor;
			    topPanel.FadeColor = fadeColor;
			    sidePanel.FadeColor = fadeColor;
		    }
	    }


        /// <summary>
        /// mainColor fills the base in most styles; shadowColor fills it in Stairs, both in the
        /// Style setter and in Paint.
        /// </summary>
        Color mainColor = Color.Red;
        Color shadowColor = Color.LightGray;


		public	Bar()
		{;}

		/// <summary>
		/// Each panel gets a newly allocated five-point array whose corners SetPanels then fills
		/// in.
		/// </summary>
		public	Bar(PointF[] area, float zMax, float zHeight, int value)
		{
			Area = area;
			this.value = value;
			base.BackColor = backColor;
            PointF[]	a	= new PointF[5];

			frontPanel		= new Rhombus(a, backColor);
			frontPanel.FrameVisible = true;
			frontPanel.FadeColor = fadeColor;

			a				= new PointF[5];
			topPanel		= new Rhombus(a, backColor, fadeColor);
			topPanel.FrameVisible = true;

			a				= new PointF[5];
			sidePanel		= new Rhombus(a, backColor, fadeColor, 0);
			sidePanel.FrameVisible = true;

			// Style is still the default Bar3D here, so this call builds the box geometry, not the
			// tube geometry.
			SetPanels(zMax, zHeight);
		}


		/// <summary>
		/// A hidden bar draws nothing, including the overflow marker.
		/// </summary>
		public	void Paint(Graphics g)
		{
			if(!isVisible)	return;

			// Later draws cover earlier ones: base, then side, then front, then top.
			if(style == BarStyles.Bar3D || style == BarStyles.Stairs || style == BarStyles.Bar2D)
			{
				// The base colour is set again on every paint, because the Style setter and the
				// BackColor setter both change it.
				if(style == BarStyles.Stairs)
				{
					base.BackColor = shadowColor;
				}
				else
				{
					base.BackColor = mainColor;
				}
				base.Paint(g);
				sidePanel.Paint(g);
				frontPanel.Paint(g);
				topPanel.Paint(g);
			}
			else if(style == BarStyles.Tube)
			{
				// Tube: a bottom ellipse, the front rectangle with its two vertical edges, and a
				// top ellipse raised by height. The ellipse height is 60% of the floor depth, and
				// its centre sits 30% of the depth below Area[1].Y, which matches the bottom edge
				// SetPanels gives the front panel in this style.
				Pen						p							= new Pen(FrameColor);
				p.Width								= FrameWidth;
			
				SizeF					r							= new SizeF(Area[3].X - Area[1].X,
																				Area[0].Y - Area[1].Y);

				r.Height									= r.Height * 0.6f;//we use 60% of the value range (all between top an bottom)

				RectangleF				circleArea					= new RectangleF(Area[1], r);
				// The gradient runs horizontally (angle 0) from backColor to fadeColor.
				Brush					brush						= new LinearGradientBrush(circleArea, backColor, fadeColor, 0f);
				if(isHFading)
				{
					brush = HFading.HBrush;
				}
				g.FillEllipse(brush, circleArea);
				g.DrawEllipse(Pens.Black, circleArea);
				
				frontPanel.Paint(g);
				p											= new Pen(frontPanel.FrameColor);
				p.Width										= frontPanel.FrameWidth;
				// Only the left and right edges are stroked, because SetPanels hides the front
				// panel's frame in Tube.
				g.DrawLine(p, frontPanel.Area[0], frontPanel.Area[1]);
				g.DrawLine(p, frontPanel.Area[3], frontPanel.Area[2]);

				p											= new Pen(topPanel.FrameColor);
				p.Width										= topPanel.FrameWidth;
				brush										= new SolidBrush(topPanel.BackColor);
				// Moving the ellipse up by height puts its centre on the front panel's top edge.
				PointF					topPos						= new PointF(Area[1].X, Area[1].Y - height);
				circleArea	= new RectangleF(topPos, r);
				if(isHFading)
				{
					brush = HFading.HBrush;
				}
				g.FillEllipse(brush, circleArea);
				g.DrawEllipse(p,	circleArea);
			}

			// The overflow marker is a square built from the top panel's bounding box, using the
			// smaller side; for example a 30 by 10 box gives a 10 by 10 image.
			if(overflow)
			{
				PointF[]		p			= topPanel.Area;
				RectangleF		r			= new RectangleF(p[1].X, p[1].Y, p[3].X - p[1].X, p[0].Y - p[1].Y);
				if(r.Width > r.Height)
				{
					r.Width = r.Height;
				}
				if(r.Height > r.Width)
				{
					r.Height = r.Width;
				}
				g.DrawImage(Utils.overflowImage, r);
			}
		}

	
	
		/// <summary>
		/// A hidden bar never reports a hit; otherwise a point inside the base or any of the three
		/// panels counts.
		/// </summary>
		public	bool Contains(PointF p)
		{
			if(!isVisible)	return false;
            if(base.Contains(p))
            {
                return true;
            }
            else if(topPanel.Contains(p))
            {
                return true;
            }
            else if(sidePanel.Contains(p))
            {
                return true;
            }
            else if(frontPanel.Contains(p))
            {
                return true;
            }
			return false;
		}


        /// <summary>
        /// Set by SetPanels when the value had to be clamped; Paint then draws the overflow image.
        /// </summary>
        bool overflow = false;

		public	void SetPanels(float zMax, float zHeight)
		{
			PointF[]				a					= Area;
			// Scales the value linearly. Example: value 50, zMax 100, zHeight 200 gives 100; value
			// 150 gives 300, which is clamped to 200 with a thicker top frame and overflow set.
			height										= value / zMax * zHeight;

			if(height > zHeight)
			{
				height									= zHeight;
				topPanel.FrameWidth						= 2;
                overflow = true;
			}
            else
            {
                overflow = false;
                topPanel.FrameWidth						= 1;
            }


			// Screen Y grows downward, so subtracting height moves a corner up. Non-tube styles
			// raise the front edge a[0]–a[3]; the fifth point repeats the first to close the
			// outline.
			if(Style != BarStyles.Tube)
			{
				frontPanel.Area[0].X						= a[0].X;
				frontPanel.Area[0].Y						= a[0].Y;
				
				frontPanel.Area[1].X						= a[0].X;
				frontPanel.Area[1].Y						= a[0].Y - height;
				
				frontPanel.Area[2].X						= a[3].X;
				frontPanel.Area[2].Y						= a[3].Y - height;
				
				frontPanel.Area[3].X						= a[3].X;
				frontPanel.Area[3].Y						= a[3].Y;

				frontPanel.Area[4].X						= a[0].X;
				frontPanel.Area[4].Y						= a[0].Y;
			}
			else
			{
				// Tube: the rectangle is as wide as the floor. Its bottom edge lies half the floor
				// depth minus 20% of the depth below a[1].Y; for a depth of 40 that is a[1].Y + 20
				// - 8 = a[1].Y + 12. The local named overflow hides the field of the same name.
				float					width							= a[3].X - a[1].X;
				float					distanceToCeiling				= (a[0].Y - a[1].Y) / 2;
				float					overflow						= Area[0].Y - Area[1].Y;
				overflow												= overflow * 0.2f;
				frontPanel.Area[0].X						= a[1].X;
				frontPanel.Area[0].Y						= a[1].Y + distanceToCeiling - overflow;
				
				frontPanel.Area[1].X						= frontPanel.Area[0].X;
				frontPanel.Area[1].Y						= a[1].Y - height + distanceToCeiling - overflow;
				
				frontPanel.Area[2].X						= frontPanel.Area[1].X + width;
				frontPanel.Area[2].Y						= frontPanel.Area[1].Y;
				
				frontPanel.Area[3].X						= frontPanel.Area[2].X;
				frontPanel.Area[3].Y						= frontPanel.Area[0].Y;

				frontPanel.Area[4].X						= frontPanel.Area[0].X;
				frontPanel.Area[4].Y						= frontPanel.Area[0].Y;

				if(Style == BarStyles.Tube)
				{
					frontPanel.FrameVisible = false;
				}
			}
			


			// The top panel is the whole floor raised by height, in every style.
			topPanel.Area[0].X							= a[0].X;
			topPanel.Area[0].Y							= a[0].Y - height;
			
			topPanel.Area[1].X							= a[1].X;
			topPanel.Area[1].Y							= a[1].Y - height;
			
			topPanel.Area[2].X							= a[2].X;
			topPanel.Area[2].Y							= a[2].Y - height;
			
			topPanel.Area[3].X							= a[3].X;
			topPanel.Area[3].Y							= a[3].Y - height;

			topPanel.Area[4].X							= a[0].X;
			topPanel.Area[4].Y							= a[0].Y - height;
			
			// The side panel spans the right edge a[3]–a[2] from the floor up to height.
			sidePanel.Area[0].X							= a[3].X;
			sidePanel.Area[0].Y							= a[3].Y;			

			sidePanel.Area[1].X							= a[3].X;
			sidePanel.Area[1].Y							= a[3].Y - height;
			
			sidePanel.Area[2].X							= a[2].X;
			sidePanel.Area[2].Y							= a[2].Y - height;
			
			sidePanel.Area[3].X							= a[2].X;
			sidePanel.Area[3].Y							= a[2].Y;
			
			sidePanel.Area[4].X							= a[3].X;
			sidePanel.Area[4].Y							= a[3].Y;
		}

		#endregion Eigenschaften

        /// <summary>
        /// Indices are shown one-based; XIndex 0, YIndex 2 and value 7 give the bar label followed
        /// by " [1,3] : 7".
        /// </summary>
        public override string ToString()
        {
            return RMain.Bar + " [" + (xIndex+1) + "," + (YIndex+1) + "] : " + value;
        }
	}
}
