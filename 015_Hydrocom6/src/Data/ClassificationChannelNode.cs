/*
 * Child node for one channel of a classification file, carrying its unit and a shared reference to
 * the Classifications data, with the unit shown in its tooltip.
 */
using Hydrocom6.Resources;

namespace Hydrocom6.Data
{
    internal class ClassificationChannelNode : CustomNode
    {
        private Classifications classification = null;
        private string unit;

        public Classifications Classification
        {
            get { return classification; }
            set { classification = value; }
        }

        public ClassificationChannelNode(string variable, string unit, int index, Classifications classification)
            : base(variable, index)
        {
            this.classification = classification;
            this.ImageIndex = this.SelectedImageIndex = index;
            ToolTipText = RMeasurement.Unit + " : " + unit;
            this.unit = unit;
        }

        public ClassificationChannelNode Copy()
        {
            // The copy shares the same Classifications object instead of duplicating it, and it
            // keeps the current tooltip.
            ClassificationChannelNode cc = new ClassificationChannelNode(this.Text, unit, this.ImageIndex, this.classification);
            cc.ToolTipText = ToolTipText;
            return cc;
        }
    }
}
