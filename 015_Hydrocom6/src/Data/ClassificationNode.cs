/*
 * Reads a classification file through MWCWrapper into a tree node. Date, time, method and each
 * channel's variable and unit become a tooltip and one ClassificationChannelNode child per
 * channel. If opening or reading fails, the node is marked corrupt and its tooltip shows the error
 * instead. The Classifications data itself is built later by LoadClassification, which hands one
 * shared object to every channel child.
 */
using System;
using System.IO;
using MWCLibrary;
using Hydrocom6.Resources;

namespace Hydrocom6.Data
{
    internal class ClassificationNode : CustomNode
    {
        private Classifications classification = null;
        private string measurementname = "";
        private string date = "";
        private string channeldescription = "";
        private string method = "";
        private int noChannels = 0;
        /// <summary>
        /// Each node owns its own wrapper, and Load opens and closes it within a single call.
        /// </summary>
        private MWCWrapper wrapper;

        public Classifications Classification
        {
            get { return classification; }
            set { classification = value; }
        }

        public ClassificationNode(FileInfo fi, int index)
            : base(fi.Name, index)
        {
            wrapper = new MWCWrapper();
            Load(fi);
        }

        public ClassificationNode(string name, int index)
            : base(name, index)
        {
            wrapper = new MWCWrapper();
        }

        public void Load(FileInfo fi)
        {
            string channel = "";
            string unit = "";
            try
            {
                if (!wrapper.OpenRead(fi.FullName))
                    throw new Exception(RExceptionsIO.MWF_Open);
                string tempDateTime = "";
                if (wrapper.GetDate(ref tempDateTime)) date = tempDateTime;
                // The time is appended to the date after a space, so a file that yields both gives
                // the date followed by the time.
                if (wrapper.GetTime(ref tempDateTime)) date = date + " " + tempDateTime;
                int tempMethod = wrapper.GetMethod();
                // Method codes other than 1, 2 and 3 leave method unchanged.
                switch (tempMethod)
                {
                    case 1:
                        method = RMeasurement.Histogram3D;
                        break;

                    case 2:
                        method = RMeasurement.MeanValueSpread;
                        break;

                    case 3:
                        method = RMeasurement.FromTo;
                        break;
                }

                noChannels = wrapper.GetNumberXVariables();
                // If reading a channel name or unit fails, the value from the previous channel is
                // reused for this child.
                for (short i = 0; i < noChannels; i++)
                {
                    if (wrapper.GetClassXVar(i, ref tempDateTime))
                    {
                        channel = tempDateTime;
                        channeldescription = channeldescription + channel + " ";
                    }
                    if (wrapper.GetClassXUnit(i, ref tempDateTime))
                    {
                        unit = tempDateTime;
                    }
                    // Every channel gets image index 9. classification is whatever the field holds
                    // at this moment, which is null unless it was set before Load.
                    Nodes.Add(new ClassificationChannelNode(channel, unit, 9, classification));
                }

                wrapper.CloseRead();
                ToolTipText = RMeasurement.Name + " : " + measurementname + "\n";
                ToolTipText = ToolTipText + RMeasurement.Date + " : " + date + "\n";
                ToolTipText = ToolTipText + RMeasurement.Channels + " : " + channeldescription + "\n";
                ToolTipText = ToolTipText + RMeasurement.Method + " : " + method + "\n";
                ToolTipText = ToolTipText + "\n";
                // Size is bytes divided by 1000 and rounded. 15360 bytes gives 15 KB. 2500 bytes
                // gives 2.5, which Math.Round takes to the even value 2.
                ToolTipText = ToolTipText + RMeasurement.Filesize + " : " + Math.Round((fi.Length / 1000.0), 0) + " KB";
            }
            catch (Exception exc)
            {
                // CloseRead also runs when OpenRead failed, and any channel children added before
                // the failure stay in Nodes.
                wrapper.CloseRead();
                IsCorrupt = true;
                ToolTipText = RExceptionsIO.MWF_General + "\n" + exc.Message;
            }
        }

        public void LoadClassification()
        {
            // FullPath is the node's path within its TreeView, so the node must already be in a
            // tree. The one result is shared by reference with every channel child.
            classification = new Classifications(FullPath);
            foreach (ClassificationChannelNode ccn in Nodes)
            {
                ccn.Classification = classification;
            }
        }

        public ClassificationNode Copy()
        {
            // The name constructor reads no file. Only the text, image, tooltip, shared
            // classification and channel children carry over; the stored header fields do not.
            ClassificationNode cn = new ClassificationNode(this.Text, this.ImageIndex);
            cn.ToolTipText = ToolTipText;
            cn.Classification = this.classification;

            foreach (System.Windows.Forms.TreeNode node in this.Nodes)
            {
                if (node is ClassificationChannelNode)
                {
                    ClassificationChannelNode ch = (ClassificationChannelNode)node;
                    cn.Nodes.Add(ch.Copy());
                }
            }
            return cn;
        }
    }
}
