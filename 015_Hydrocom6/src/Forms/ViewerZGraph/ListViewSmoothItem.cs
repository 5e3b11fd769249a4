/*
 * A list view row for one graph line that builds a smoothed copy of the line's channel. The
 * constructor fills three subitems: a "2", an empty progress cell, and a record limit.
 * StartSmoothThread reads the original channel from its start with ReadNext, using the chosen mean
 * value mode and step. It writes each accepted point into SmoothChannel, which must be set before
 * the call, and updates Procent as it goes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using ZedGraph;
using Hydrocom6.Data;
using static Hydrocom6.Intern.General;

namespace Hydrocom6.Forms.ViewerZGraph
{
	/// <summary>mean value smoothing</summary>
	internal class ListViewSmoothItem : ListViewItem
	{
		//class to smooth a data channel
		//data objects
		private ZGraphLine originalLine;
		private ZGraphLine smoothLine = null;
		private Channel smoothChannel = null;
		//support objects
		private Thread smoothThread;
		private int maxRecords;
		private int step;
		private int procent;
		private MeanvalueModus mModus;
		//constructor
		internal ListViewSmoothItem(ZGraphLine orgLine, ListViewGroup group) : base (orgLine.Channel.Title, group)
		{
			this.procent = 0;
			this.originalLine = orgLine;
			// Integer division, then plus one: 1000 records give 333 + 1 = 334.
			this.maxRecords = (orgLine.Channel.NoRecords / 3)+1;
			//create subitems
			this.SubItems.Add("2");  //pointssig
			this.SubItems.Add("");   //fortschritt
			this.SubItems.Add(maxRecords.ToString());
		}

		//properties
		/// <summary>Procent value of progressbar</summary>
		public int Procent
		{
			get { return this.procent; }
			set { this.procent = value; }
		}
		public Channel SmoothChannel
		{
			get	{ return this.smoothChannel; }
			set { this.smoothChannel = value; }
		}
		public ZGraphLine OriginalLine
		{
			get { return this.originalLine; }
			set { this.originalLine = value; }
		}
		public ZGraphLine SmoothLine
		{
			get	{ return this.smoothLine; }
			set { this.smoothLine = value; }
		}
		public int MaxRecords
		{
			get	{ return this.maxRecords; }
			set { this.maxRecords = value; }
		}
		public Thread SmoothThread
		{
			get { return this.smoothThread; }
			set { this.smoothThread = value; }
		}
		public int Step 
		{
			get { return this.step; }
			set { this.step = value; }
		}
		public MeanvalueModus MeanvalueModus
		{
			get { return this.mModus; }
			set { this.mModus = value; }
		}

		//public methods
		internal void StartSmoothThread()
		{
			// If the smoothing channel already has an X array, both arrays are replaced; otherwise
			// its Measurepoints list is refilled.
			if (this.SmoothChannel.XValues != null)
			{
				PointD pointD;
				List<double> d1 = new List<double>();
				List<double> d2 = new List<double>();
				PointD pointD2 = originalLine.Channel.SetFirst();
				// Resetting the index makes ReadNext start at the first record; ListIndex also
				// drives the progress value below.
				originalLine.Channel.ListIndex = 0;
				for (int i=0; i < originalLine.Channel.NoRecords; i++)
				{
					pointD = originalLine.Channel.ReadNext(this.mModus, this.step);
					// Both comparisons are false for NaN and for either infinity, so those points
					// are dropped.
					if(pointD.X >= double.MinValue && pointD.X <= double.MaxValue)
					{
						d1.Add(pointD.X);
						d2.Add(pointD.Y);
					}
					// Example: ListIndex 50 of 200 records gives 25.
					this.procent = (int) System.Math.Round( ((double) originalLine.Channel.ListIndex / (double) originalLine.Channel.NoRecords) * 100, 0);
					// Reaching the last index ends the loop early and pins Procent at 100.
					if (this.procent >= 100 || originalLine.Channel.ListIndex == originalLine.Channel.NoRecords-1)
					{
						this.procent = 100;
						break;
					}
				}
				// The arrays hold only the accepted points, so they can be shorter than NoRecords.
				this.smoothChannel.XValues = new double[d1.Count];
				this.smoothChannel.YValues = new double[d2.Count];
				d1.CopyTo(this.smoothChannel.XValues);
				d2.CopyTo(this.smoothChannel.YValues);
			}
			else
			{
				PointD point;
				int count = 0;
				((List<PointPair>)this.smoothChannel.Measurepoints).Clear();
				PointD pointD2 = originalLine.Channel.SetFirst();
				originalLine.Channel.ListIndex = 0;
				for (int i=0; i < originalLine.Channel.NoRecords; i++)
				{
					point = originalLine.Channel.ReadNext(this.mModus, this.step);
					if(point.X >= double.MinValue && point.X <= double.MaxValue)
					{
						this.smoothChannel.Measurepoints.Add(point.X, point.Y);
						count++;
					}
					this.procent = (int) System.Math.Round( ((double) originalLine.Channel.ListIndex / (double) originalLine.Channel.NoRecords) * 100, 0);
					if (this.procent >= 100 || originalLine.Channel.ListIndex == originalLine.Channel.NoRecords-1)
					{
						this.procent = 100;
						break;
					}
				}
			}
		}
	}
}
