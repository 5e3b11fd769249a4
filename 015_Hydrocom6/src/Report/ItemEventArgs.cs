/*
 * Carries the object that asks for a redraw and the rectangle to refresh; ReportItem passes itself
 * and its drawArea, already scaled by its zoom factor.
 */
using System;
using System.Drawing;

namespace Hydrocom6.Report
{
    class ItemEventArgs : EventArgs
    {
        private Rectangle itemRectangle;
        public Rectangle ItemRectangle
        {
            get { return itemRectangle; }
            set { itemRectangle = value; }
        }

        private object sender;
        public object Sender
        {
            get { return sender; }
            set { sender = value; }
        }

        internal ItemEventArgs(object sender, Rectangle r)
        {
            itemRectangle = r;
            this.sender = sender;
        }
    }
}
