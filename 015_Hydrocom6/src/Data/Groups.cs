using System.Collections.Generic;
using System.IO;
using Hydrocom6.Intern;

namespace Hydrocom6.Data
{
    /// <summary>
    /// The measurements shown by a viewer element, each with the channels taken from it.
    /// </summary>
    public class Groups
    {
        List<GroupItem> groupItems = new List<GroupItem>();
        public List<GroupItem> GroupItems
        {
            get { return groupItems; }
            set { groupItems = value; }
        }

        /// <summary>
        /// Number of channels of all groups together.
        /// </summary>
        public int NoChannels
        {
            get
            {
                int n = 0;
                foreach (GroupItem gi in groupItems)
                    n += gi.NoChannels;
                return n;
            }
        }

        public void Clear()
        {
            groupItems.Clear();
        }

        /// <summary>
        /// Default filename for an export: the first measurement's name without its extension, in
        /// WorkingFolder, with the given extension.
        /// </summary>
        public string GetFilename(string extension)
        {
            return Path.Combine(General.WorkingFolder, Utils.RemoveExtension(groupItems[0].Measurement.FileMeasurement) + extension);
        }
    }
}
