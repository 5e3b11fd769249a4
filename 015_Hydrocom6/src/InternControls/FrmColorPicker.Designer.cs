using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
namespace Hydrocom6.InternControls
{
    public partial class FrmColorPicker : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            listColors = new System.Windows.Forms.ListBox();
            this.SuspendLayout();

            listColors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            listColors.Dock = System.Windows.Forms.DockStyle.Fill;
            listColors.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            listColors.FormattingEnabled = true;
            listColors.Location = new System.Drawing.Point(0, 0);
            listColors.Margin = new System.Windows.Forms.Padding(0);
            listColors.Name = "listColors";
            listColors.Size = new System.Drawing.Size(98, 247);
            listColors.TabIndex = 0;
            listColors.DrawItem += new System.Windows.Forms.DrawItemEventHandler(listColors_DrawItem);
            listColors.KeyDown += new System.Windows.Forms.KeyEventHandler(listColors_KeyDown);
            listColors.Click += new System.EventHandler(listColors_Click);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(98, 248);
            this.ControlBox = false;
            this.Controls.Add(this.listColors);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximumSize = new System.Drawing.Size(100, 250);
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "FrmColorPicker";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }
}
