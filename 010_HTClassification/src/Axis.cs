/*
 * Holds the settings of one chart axis (value range, tick lengths and colour, fonts, visibility)
 * and turns a set of tick positions into formatted tick labels. Setting ScaleCoord computes those
 * labels evenly from Min to Max, so Min, Max and ScaleValueDecimals must already hold their final
 * values at that point. Grid raises OnGridChanged only when its value really changes. The derived
 * axes read these properties in their own Paint methods; Paint here only skips drawing when hidden
 * and otherwise hands over to the Rhombus base.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace HTClassification
{
	public class Axis : Rhombus
	{
		/// <summary>
		/// Number of grid divisions; changing it through Grid notifies OnGridChanged subscribers.
		/// </summary>
		private	int							grid						= 5;
		/// <summary>
		/// Every MainGrid-th tick is drawn as a major tick by the derived axes; they take tick
		/// index modulo this value, so it must not be zero.
		/// </summary>
		private	int							mainGrid					= 1;
	    /// <summary>
	    /// Tick positions, one per label; stays null until ScaleCoord is assigned, and the derived
	    /// Paint methods index into it.
	    /// </summary>
	    private	PointF[]					scaleCoord					= null;
	    private	string						title						= "";
	    private	HTFontSpec					fontSpec					= new HTFontSpec();
	    private bool						isVisible					= true;
	    private bool						scaleVisible				= true;
	    private bool						valuesVisible				= true;

	    private	AnchorStyles				scaleAnchor					= AnchorStyles.Left;

	    private	int							scaleMinorLength			= 4;
	    private	int							scaleMajorLength			= 8;

	    private	Color						scaleColor					= Color.Black;

	    private	float						max							= 100;
	    private	float						min							= 0;

	    private	int							scaleValueDecimals			= 2;
		private	int							scaleValueAngle				= 0;

	    private	HTFontSpec					fontSpecValues				= new HTFontSpec();

	    private	string[]					scaleValues					= null;

	    private	bool						scaleValueMain				= true;

        private EventHandler                onGridChanged               = null;
        /// <summary>
        /// Longest label produced by the ScaleCoord setter; it is never cleared, so it keeps the
        /// longest label seen across all assignments.
        /// </summary>
        string                              maxValue                    = "";
        bool                                fontCalculation             = true;


		public	event EventHandler OnGridChanged
		{
			add { onGridChanged += value; }
			remove { onGridChanged -= value; }
		}


        public	HTFontSpec FontSpecValues
		{
			get { return fontSpecValues; }
			set { fontSpecValues = value; }
		}


		public	HTFontSpec FontSpec
		{
			get { return fontSpec; }
			set { fontSpec = value; }
		}


		public	bool FontCalculation
		{
			get { return fontCalculation; }
			set { fontCalculation = value; }
		}


		/// <summary>
		/// Copies the text into the current FontSpec, because that spec is what gets drawn; a
		/// FontSpec assigned later does not receive this text.
		/// </summary>
		public	string Title
		{
			get { return title; }
			set
			{ 
				title = value;
				fontSpec.Text = title;
			}
		}


		public	bool ScaleValueMain
		{
			get { return scaleValueMain; }
			set { scaleValueMain = value; }
		}


		public	int ScaleValueDecimals
		{
			get { return scaleValueDecimals; }
			set { scaleValueDecimals = value; }
		}


		public	int ScaleValueAngle
		{
			get { return scaleValueAngle; }
			set
			{
				scaleValueAngle = value;
			}
		}


		public	string[] ScaleValues
		{
			get { return scaleValues; }
			set { scaleValues = value; }
		}


		public	float Max
		{
			get { return max; }
			set { max = value; }
		}


		public	float Min
		{
			get { return min; }
			set{ min = value; }
		}


		public	Color ScaleColor
		{
			get { return scaleColor; }
			set { scaleColor  = value; }
		}


		public	int ScaleMajorLength
		{
			get { return scaleMajorLength; }
			set { scaleMajorLength = value; }
		}


		public	int ScaleMinorLength
		{
			get { return scaleMinorLength; }
			set { scaleMinorLength = value; }
		}


		public	AnchorStyles ScaleAnchor
		{
			get { return scaleAnchor; }
			set { scaleAnchor = value; }
		}


		/// <summary>
		/// The setter needs at least one point: an empty array fails at index 0, and null fails
		/// when reading Length.
		/// </summary>
		public	PointF[] ScaleCoord
		{
			get { return scaleCoord; }
			set 
			{
				scaleCoord = value;

				// Builds one label per tick. Example: Min 0, Max 100, five points and two decimals
				// give an interval of 25 and the format "0.00", so the labels read 0.00, 25.00,
				// 50.00, 75.00, 100.00.
				scaleValues  = new string[scaleCoord.Length];
				float		interval = (max - min) / (scaleValues.Length - 1);
				string		valueFormat = "0.";

				for(int i = 0; i < scaleValueDecimals; i++)
				{
					valueFormat += "0";
				}

				scaleValues[0] = min.ToString(valueFormat);
				// With a single point, both ends share index 0, so only the Max label remains.
				scaleValues[scaleValues.Length - 1] = max.ToString(valueFormat);
				float		currentValue = 0;

				// The last pass recomputes Max as Min plus interval times (count - 1), so it
				// overwrites the label set just above; each pass also keeps the longest label
				// seen, with later labels winning ties.
				for(int i = 1; i < scaleValues.Length; i++)
				{
					currentValue = min + interval * i;
					scaleValues[i] = currentValue.ToString(valueFormat);
					if(scaleValues[i].Length >= maxValue.Length)
					{
						maxValue = scaleValues[i];
					}
				}
			}
		}


		public	bool IsVisible
		{
			get { return isVisible; }
			set { isVisible = value; }
		}


		/// <summary>
		/// Raises the event only when the value really changes, with this axis as the sender.
		/// </summary>
		public	int Grid
		{
			get { return grid; }
			set 
			{ 
				if(grid != value)
				{
					grid = value;
					if(onGridChanged != null)
					{
						onGridChanged(this, new EventArgs());
					}
				}
			}
		}


		public	int MainGrid
		{
			get { return mainGrid; }
			set { mainGrid = value; }
		}


		public	bool ScaleVisible
		{
			get { return scaleVisible; }
			set { scaleVisible = value; }
		}


		public	bool ValuesVisible
		{
			get { return valuesVisible; }
			set { valuesVisible = value; }
		}


		public	Axis()
		{}


		/// <summary>
		/// A hidden axis draws nothing at all, not even its Rhombus background.
		/// </summary>
		public	void Paint(Graphics g)
		{	
			if(!isVisible)	return;
			base.Paint(g);
		}

	}
}
