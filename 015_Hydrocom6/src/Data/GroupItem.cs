using System.Collections.Generic;

namespace Hydrocom6.Data
{
    /// <summary>
    /// One measurement of a viewer element with the channels shown from it and the channels
    /// calculated by formula.
    /// </summary>
    public class GroupItem
    {
        Measurement measurement;
        public Measurement Measurement
        {
            get { return measurement; }
            set { measurement = value; }
        }

        List<Channel> channels = new List<Channel>();
        public List<Channel> Channels
        {
            get { return channels; }
            set { channels = value; }
        }

        List<Channel> calculatedChannels = new List<Channel>();
        public List<Channel> CalculatedChannels
        {
            get { return calculatedChannels; }
            set { calculatedChannels = value; }
        }

        public int NoChannels
        {
            get { return channels.Count; }
        }
    }
}
