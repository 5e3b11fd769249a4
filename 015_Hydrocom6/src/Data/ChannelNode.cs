/*
 * Tree node for one measurement channel that holds a Channel object plus separate unit and signal
 * strings. Assigning Channel rebuilds the tooltip from that object's unit and signal. Copy and
 * Clone both build a fresh node with the same text and image index that shares the same Channel
 * reference.
 */
using System.Windows.Forms;
using Hydrocom6.Resources;

namespace Hydrocom6.Data
{
    internal class ChannelNode : CustomNode
    {
        private Channel channel = null;
        private string unit;
        private string signal;

        public Channel Channel
        {
            // A null value is stored but leaves any earlier tooltip in place; a non-null channel
            // replaces the tooltip with two lines, unit first, then range from channel.Signal.
            set
            {
                channel = value;
                if (channel != null)
                {
                    ToolTipText = RMeasurement.Unit + " : " + channel.Unit + "\n";
                    ToolTipText += RMeasurement.Range + " : " + channel.Signal;
                }
            }
            get { return channel; }
        }

        public string Signal
        {
            get { return signal; }
            set { signal = value; }
        }

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        public ChannelNode(string variable, int index)
            : base(variable, index)
        {
        }

        public ChannelNode Copy()
        {
            ChannelNode cn = new ChannelNode(this.Text, this.ImageIndex);
            cn.Channel = this.channel;
            cn.Signal = this.signal;
            cn.Unit = this.unit;
            // Copying the tooltip after the Channel setter has run means this node's current
            // tooltip wins over the one the setter just rebuilt.
            cn.ToolTipText = ToolTipText;
            return cn;
        }

        public override object Clone()
        {
            // Unlike Copy, the tooltip here comes only from the Channel setter, so it stays unset
            // when channel is null.
            ChannelNode cn = new ChannelNode(this.Text, this.ImageIndex);
            cn.Channel = this.channel;
            cn.Signal = this.signal;
            cn.Unit = this.unit;
            return cn;
        }
    }
}
