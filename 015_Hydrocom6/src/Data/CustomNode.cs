/*
 * Base tree node that remembers its own image index, so it can switch to image 7 while marked
 * corrupt and return to that index afterwards. It can also replace its tooltip with an error text.
 */
using System.Windows.Forms;

namespace Hydrocom6.Data
{
    internal class CustomNode : TreeNode
    {
        private int imageIndex = 0;
        private bool isCorrupt = false;
        private string errorText = "";

        public bool IsCorrupt
        {
            get { return isCorrupt; }
            set
            {
                isCorrupt = value;
                if (isCorrupt)
                {
                    SelectedImageIndex = ImageIndex = 7;
                }
                else
                    SelectedImageIndex = ImageIndex = imageIndex;
            }
        }

        public string ErrorText
        {
            get { return errorText; }
            set
            {
                errorText = value;
                // An empty value is still stored, but the current tooltip is kept.
                if (errorText != "")
                    ToolTipText = errorText;
            }
        }

        public CustomNode(string name, int index)
            : base(name, index, index)
        {
            imageIndex = index;
        }

        public CustomNode Copy()
        {
            // The copy is built from the remembered index, so reapplying IsCorrupt gives it the
            // same image as this node; children and tooltip are not copied.
            CustomNode cn = new CustomNode(this.Text, imageIndex);
            cn.IsCorrupt = this.isCorrupt;
            return cn;
        }

        public override object Clone()
        {
            CustomNode cn = new CustomNode(this.Text, imageIndex);
            cn.IsCorrupt = this.isCorrupt;
            return cn;
        }
    }
}
