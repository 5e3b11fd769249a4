/*
 * Holds the display settings for one histogram bar: a variable name, a scale that defaults to 0 to
 * 200, a colour, a visibility flag, an optional channel and range arrays with a range value. The
 * properties read and write the fields directly, with no checks. Clone copies every field into a
 * new bar.
 */
using System;
using System.Drawing;

namespace Hydrocom6.Data
{
	[Serializable]
	internal class HistoBar
	{
		#region Vars

		private string variable = "";
		private double scaleMin = 0.0;
		private double scaleMax = 200.0;
		private Color barColor = Color.Black;
		private bool show = false;
		/// <summary>
		/// The three range arrays stay null until they are set through their properties, because
		/// the class never allocates them.
		/// </summary>
		private int[] rangesCount;
		private double[] rangesStartValue;
		private double[] rangesEndValue;
		private Channel channel = null;
		private double rangeValue = 0.0;

		#endregion

		#region Properties

		public double[] RangesStartValue
		{
			get { return rangesStartValue; }
			set { rangesStartValue = value; }
		}

		public double[] RangesEndValue
		{
			get { return rangesEndValue; }
			set { rangesEndValue = value; }
		}

		public double RangeValue
		{
			get { return rangeValue; }
			set { rangeValue = value; }
		}

		public int[] RangesCount
		{
			get { return rangesCount; }
			set { rangesCount = value; }
		}

		internal Channel Channel
		{
			get { return channel; }
			set { channel = value; }
		}

		public bool Show
		{
		  get
		  {
			return show;
		  }
		  set
		  {
			show = value;
		  }
		}

		public Color BarColor
		{
		  get
		  {
			return barColor;
		  }
		  set
		  {
			barColor = value;
		  }
		}

		public double ScaleMax
		{
		  get
		  {
			return scaleMax;
		  }
		  set
		  {
			scaleMax = value;
		  }
		}

		public double ScaleMin
		{
		  get
		  {
			return scaleMin;
		  }
		  set
		  {
			scaleMin = value;
		  }
		}

		public string Variable
		{
			get { return variable; }
			set { variable = value; }
		}

		#endregion

		public HistoBar(string variable)
		{
			this.variable = variable;
		}

		public HistoBar Clone()
		{
			try
			{
				// Works whether or not a channel is linked.
				HistoBar NewHistoBar = new HistoBar(this.variable);
				NewHistoBar.barColor = this.BarColor;
				NewHistoBar.channel = this.Channel;
				// The arrays are copied by reference, so the clone and the original share the same
				// array instances, and an element change in one shows in the other.
				NewHistoBar.rangesCount = rangesCount;
				NewHistoBar.rangesEndValue = rangesEndValue;
				NewHistoBar.rangesStartValue = rangesStartValue;
				NewHistoBar.rangeValue = rangeValue;
				NewHistoBar.scaleMax = scaleMax;
				NewHistoBar.scaleMin = scaleMin;
				NewHistoBar.show = this.show;
				// Sets this bar's own variable on the copy.
				NewHistoBar.variable = this.variable;
				return NewHistoBar;
			}
			catch
			{
				// If any exception occurs, the result is a default bar with an empty variable.
				HistoBar HistoBar = new HistoBar("");
				return HistoBar;
			}
		}
	}
}
