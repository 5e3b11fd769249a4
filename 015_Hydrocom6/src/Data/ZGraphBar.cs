/*
 * A ZedGraph bar item that also carries the Channel it plots, and labels itself by the bar
 * resource text and that channel's variable.
 */
using System;
using System.Drawing;
using Hydrocom6.Resources;

namespace Hydrocom6.Data
{
	internal class ZGraphBar : ZedGraph.BarItem
	{
		private Channel channel;

		public Channel Channel
		{
			get
			{
				return channel;
			}
			set
			{
				channel = value;
			}
		}

		public ZGraphBar(String label, ZedGraph.PointPairList ppl, Color c) : base(label, ppl, c)
		{
		}

		public override string ToString()
		{
			return RMain.Bar + " : " + channel.Variable;
		}

	}
}
