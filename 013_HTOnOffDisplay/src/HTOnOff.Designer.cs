namespace HTOnOffDisplay
{
    partial class HTOnOff
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.panTitle = new System.Windows.Forms.Panel();
            this.panValue = new System.Windows.Forms.Panel();
            this.totHTMultichannel = new System.Windows.Forms.ToolTip(this.components);
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.panTitle, 0, 1);
            this.tlpMain.Controls.Add(this.panValue, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(8, 8);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMain.Size = new System.Drawing.Size(297, 209);
            this.tlpMain.TabIndex = 0;
            // 
            // panTitle
            // 
            this.panTitle.BackColor = System.Drawing.Color.Lavender;
            this.panTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTitle.Location = new System.Drawing.Point(0, 167);
            this.panTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panTitle.Name = "panTitle";
            this.panTitle.Size = new System.Drawing.Size(297, 42);
            this.panTitle.TabIndex = 0;
            this.panTitle.DoubleClick += new System.EventHandler(this.HTOnOff_DoubleClick);
            this.panTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.panTitle_Paint);
            // 
            // panValue
            // 
            this.panValue.BackColor = System.Drawing.Color.Lavender;
            this.panValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panValue.Location = new System.Drawing.Point(0, 0);
            this.panValue.Margin = new System.Windows.Forms.Padding(0);
            this.panValue.Name = "panValue";
            this.panValue.Size = new System.Drawing.Size(297, 167);
            this.panValue.TabIndex = 1;
            this.panValue.DoubleClick += new System.EventHandler(this.HTOnOff_DoubleClick);
            this.panValue.Paint += new System.Windows.Forms.PaintEventHandler(this.panValue_Paint);
            // 
            // HTOnOff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.Controls.Add(this.tlpMain);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.Name = "HTOnOff";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Size = new System.Drawing.Size(313, 225);
            this.BackColorChanged += new System.EventHandler(this.HTMultichannel_BackColorChanged);
            this.Resize += new System.EventHandler(this.HTMultichannel_Resize);
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel panTitle;
        private System.Windows.Forms.Panel panValue;
        private System.Windows.Forms.ToolTip totHTMultichannel;
    }
}
