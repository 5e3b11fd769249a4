namespace Hydrocom6.InternControls
{
    partial class ColorPicker
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cobColor;
        private System.Windows.Forms.Panel panColor;
        private System.Windows.Forms.ToolTip totColor;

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
            this.components = new System.ComponentModel.Container();
            this.cobColor = new System.Windows.Forms.ComboBox();
            this.panColor = new System.Windows.Forms.Panel();
            this.totColor = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();

            this.cobColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cobColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cobColor.FormattingEnabled = true;
            this.cobColor.Location = new System.Drawing.Point(0, 0);
            this.cobColor.Margin = new System.Windows.Forms.Padding(0);
            this.cobColor.Name = "cobColor";
            this.cobColor.Size = new System.Drawing.Size(146, 21);
            this.cobColor.TabIndex = 0;
            this.cobColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ColorDrawItem);
            this.cobColor.SelectedIndexChanged += new System.EventHandler(this.cobColor_SelectedIndexChanged);

            this.panColor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.panColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panColor.Location = new System.Drawing.Point(2, 2);
            this.panColor.Name = "panColor";
            this.panColor.Size = new System.Drawing.Size(125, 17);
            this.panColor.TabIndex = 1;
            this.panColor.Paint += new System.Windows.Forms.PaintEventHandler(this.panColor_Paint);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panColor);
            this.Controls.Add(this.cobColor);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(50, 21);
            this.Name = "ColorPicker";
            this.Size = new System.Drawing.Size(146, 21);
            this.ResumeLayout(false);
        }
    }
}
