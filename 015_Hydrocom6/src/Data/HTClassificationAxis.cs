/*
 * Holds display settings for one classification axis of a chart: title text and font, colour
 * names, visibility flags, value range, decimal places and grid counts. Each property reads or
 * writes a private field whose initialiser supplies the default, so a new instance starts with a 0
 * to 100 range, 2 decimals, Arial 12 and white background with black font. Clone builds a fresh
 * instance and copies every field into it.
 */
using System;
using ZedGraph;
using System.Windows.Forms;

namespace Hydrocom6.Data
{
	/// <summary>
	/// Marked serializable, so runtime serialization stores the private fields below rather than
	/// the properties.
	/// </summary>
	[Serializable]
	public class HTClassificationAxis
	{
		public bool IsItalic
		{
			get{return isItalic;}
			set{isItalic = value;}
		}

		public bool IsBold
		{
			get{return isBold;}
			set{isBold = value;}
		}

		public int Decimals
		{
			get{ return decimals;}
			set{decimals = value;}
		}

		public float TitleSize
		{
			get{ return titleSize;}
			set{titleSize = value;}
		}

		public float Max
		{
			get{return max;}
			set{max = value;}
		}

		/// <summary>
		/// Setters store values as given; nothing keeps Min below Max.
		/// </summary>
		public float Min
		{
			get{return min;}
			set{min = value;}
		}
		
		public string FontColor
		{
			get { return fontColor ; }
			set { fontColor = value; }
		}

		public string BackColor
		{
			get { return backColor; }
			set { backColor = value; }
		}

		public bool ValuesVisible
		{
			get { return valuesVisible; }
			set { valuesVisible = value; }
		}

		public bool ScaleVisible
		{
			get { return scaleVisible; }
			set { scaleVisible = value; }
		}

		public bool Visible
		{
			get { return  visible ; }
			set { visible = value ; }
		}

		public string Title
		{
			get { return title; }
			set { title = value; }
		}

		public string TitleFont
		{
			get { return titleFont; }
			set { titleFont = value; }
		}

		public int Grid
		{
			get { return grid; }
			set { grid = value; }
		}
		private int grid = 4;

		public int MainGrid
		{
			get { return mainGrid; }
			set { mainGrid = value; }
		}

		private int mainGrid = 1;
		private string titleFont = "Arial";
		private float titleSize = 12f;
		private string title = " ";
		private bool visible = true;
		private bool scaleVisible = true;
		private bool valuesVisible = true;
		/// <summary>
		/// Colours are kept as name strings taken from System.Drawing.Color, here "White" and
		/// "Black".
		/// </summary>
		private string backColor = System.Drawing.Color.White.Name;
		private string fontColor = System.Drawing.Color.Black.Name;
		private float min = 0f;
		private float max = 100f;
		private int decimals = 2;
		private bool isBold = false;
		private bool isItalic = false;

		public HTClassificationAxis()
		{
		}

		public void Load()
		{
		}

		public void Save()
		{
		}

		public HTClassificationAxis Clone()
		{
			// All fifteen fields are copied; strings are immutable, so sharing their references
			// leaves the copy independent of this instance.
			HTClassificationAxis axis = new HTClassificationAxis();
			axis.backColor = BackColor;
			axis.fontColor = FontColor;
			axis.grid = Grid;
			axis.mainGrid = MainGrid;
			axis.scaleVisible = ScaleVisible;
			axis.title = Title;
			axis.titleFont = TitleFont;
			axis.titleSize = TitleSize;
			axis.valuesVisible = ValuesVisible;
			axis.visible = Visible;
			axis.min = Min;
			axis.Max = Max;
			axis.decimals = Decimals;
			axis.isBold = isBold;
			axis.IsItalic = isItalic;
			
			return axis;
		}
	}
}
