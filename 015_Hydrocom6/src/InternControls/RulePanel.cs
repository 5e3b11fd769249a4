/*
 * Draws a paper ruler along one edge of the control: two margin bands, a printable band between
 * them and numbered ticks across it. Sizes are given in paper units and scaled onto the pixel span
 * from StartValue to EndValue. Calculate turns the settings into pixel widths and tick spacing,
 * Paint calls it on every repaint, and MouseMove reuses its results to choose which band's size to
 * show as a tooltip. Orientation sets whether the bands run across or down, and Inches switches
 * tick spacing and tooltip units.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hydrocom6.InternControls
{
	public class RulePanel : System.Windows.Forms.UserControl
	{
		private Orientation  orientation =  Orientation.Horizontal;
		/// <summary>
		/// Pixel positions where the paper starts and ends; their setters repaint at once.
		/// </summary>
		private int startValue = 10;
		private int endValue = 240;
		/// <summary>
		/// Measured in the same units as the margins; the tooltip divides both by 10 for
		/// centimetres or 25 for inches.
		/// </summary>
		private int paperSize = 210;
		private int firstMargin = 20;
		private int secondMargin = 20;
		/// <summary>
		/// Pixel values written by Calculate; anything set from outside is replaced on the next
		/// paint.
		/// </summary>
		private int firstMarginWidth = 0;
		private int secondMarginWidth = 0;
		private int paperWidth = 0;
		private int printWidth = 0;
		private int sections = 0;
		private int sectionWidth = 0;
        private bool inches = false;
        /// <summary>
        /// Band thickness, four pixels less than the control, leaving two pixels on each side.
        /// </summary>
        private int barHeight;
        private int barWidth;


        public bool Inches
        {
            get { return inches; }
            set { inches = value; }
        }
        
        public Orientation Orientation
		{
			get{ return orientation; }
			set{ orientation = value; }
		}

		public int  StartValue
		{
			get{ return startValue; }
			set
			{ 
				startValue = value;
				this.Refresh();
			}
		}

		public int EndValue
		{
			get{ return endValue; }
			set
			{ 
				endValue = value;
				this.Refresh();
			}
		}

        /// <summary>
        /// Unlike the range and margin setters, this one does not repaint, and neither do Inches or
        /// Orientation; the change shows on the next paint.
        /// </summary>
        public int PaperSize
		{
			get{ return paperSize; }
			set{ paperSize = value; }
		}

		public int FirstMargin
		{
			get{ return firstMargin; }
			set
			{ 
				firstMargin = value;
				this.Refresh();
			}
		}

		public int SecondMargin
		{
			get{ return secondMargin; }
			set
			{ 
				secondMargin = value;
				this.Refresh();
			}
		}

		public int FirstMarginWidth
		{
			get{ return firstMarginWidth; }
			set{ firstMarginWidth = value; }
		}

		public int SecondMarginWidth
		{
			get{ return secondMarginWidth; }
			set{ secondMarginWidth = value; }
		}

		public int PaperWidth
		{
			get{ return paperWidth; }
			set{ paperWidth = value; }
		}

		public int PrintWidth
		{
			get{ return printWidth; }
			set{ printWidth = value; }
		}

		public int Sections
		{
			get{ return sections; }
			set{ sections = value; }
		}

		public int SectionWidth
		{
			get{ return sectionWidth; }
			set{ sectionWidth = value; }
		}


        private System.Windows.Forms.ToolTip totRulePanel;



        private System.ComponentModel.IContainer components = null;

        public RulePanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Fixes the thickness at 16 pixels, lets the length vary from 20 to 1000, and sets the
        /// paper length along the chosen axis: 210 across, 297 down.
        /// </summary>
        public RulePanel(Orientation or) : this()
        {
            orientation = or;
            if (orientation == Orientation.Horizontal)
            {
                this.MinimumSize = new System.Drawing.Size(20, 16);
                this.MaximumSize = new System.Drawing.Size(1000, 16);
                paperSize = 210;
            }
            else
            {
                this.MinimumSize = new System.Drawing.Size(16, 20);
                this.MaximumSize = new System.Drawing.Size(16, 1000);
                paperSize = 297;
            }
        }



        /// <summary>
        /// Scales paper units to pixels by the ratio of pixel span to paper size, and integer
        /// division truncates each step. With the defaults: span 240 − 10 = 230, each margin 230 ×
        /// 20 / 210 = 21, print width 188, and 170 units between the margins give 17 sections of 11
        /// pixels, or 6 sections of 31 pixels in inches.
        /// </summary>
        public void Calculate()
		{
			paperWidth = endValue - startValue;
			firstMarginWidth = paperWidth * firstMargin / paperSize;
			secondMarginWidth = paperWidth * secondMargin / paperSize;	
			printWidth = paperWidth -firstMarginWidth - secondMarginWidth;
			int diff = paperSize - firstMargin - secondMargin;
			if(inches)
				sections = diff / 25;
			else
                sections = diff / 10;
				
			sectionWidth = printWidth / sections;
            barHeight = this.Height - 4;
            barWidth = this.Width - 4;
        }

        private void RulePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Recalculated first so the drawing always matches the current settings and control
            // size.
            Calculate();				

            Pen myPen = new Pen(SystemColors.ActiveCaption);
            Brush myBrush = new SolidBrush(SystemColors.GradientInactiveCaption);
            Brush myBrush2 = new SolidBrush(SystemColors.Window);
            Brush myBrush3 = new SolidBrush(SystemColors.WindowText);
	
            Font myFont = new Font(this.Font.FontFamily, 6);
            StringFormat aFormat = new StringFormat();
            aFormat.Alignment = StringAlignment.Center;
            aFormat.LineAlignment = StringAlignment.Center;

            if (orientation == Orientation.Horizontal)
            {
                // Both margin bands use one colour, the print band uses the window colour, and a
                // line marks each inner margin edge.
                g.FillRectangle(myBrush, startValue, 2, firstMarginWidth, barHeight);
                g.FillRectangle(myBrush, endValue - secondMarginWidth, 2, secondMarginWidth, barHeight);
                g.FillRectangle(myBrush2, startValue + firstMarginWidth, 2, printWidth, barHeight);
                g.DrawLine(myPen, firstMarginWidth + startValue, 2, firstMarginWidth + startValue, this.Height - 4);
                g.DrawLine(myPen, endValue - secondMarginWidth, 2, endValue - secondMarginWidth, this.Height - 4);
                // Ticks are placed from the start of the print band. Even ticks are 6 pixels long
                // and numbered, odd ones 4 pixels; with 11-pixel sections, tick 2 sits 22 pixels
                // into the band and is labelled "2".
                for (int i = 1; i <= sections; i++)
                {
                    if (i % 2 == 0)
                    {
                        g.DrawLine(myPen, firstMarginWidth + startValue + i * sectionWidth, this.Height - 3, firstMarginWidth + startValue + i * sectionWidth, this.Height - 3 - 6);
                        g.DrawString(i.ToString(), myFont, myBrush3, firstMarginWidth + startValue + i * sectionWidth, 8, aFormat);
                    }
                    else
                        g.DrawLine(myPen, firstMarginWidth + startValue + i * sectionWidth, this.Height - 3, firstMarginWidth + startValue + i * sectionWidth, this.Height - 3 - 4);
                }
            }
            else
            {
                g.FillRectangle(myBrush, 2, startValue, barWidth, firstMarginWidth);
                g.FillRectangle(myBrush, 2, endValue - secondMarginWidth, barWidth, secondMarginWidth);
                g.FillRectangle(myBrush2, 2, startValue + firstMarginWidth, barWidth, printWidth);
                g.DrawLine(myPen, 2, startValue + firstMarginWidth, this.Width - 2, startValue + firstMarginWidth);
                g.DrawLine(myPen, 2, endValue - secondMarginWidth, this.Width - 2, endValue - secondMarginWidth);
                for (int i = 1; i <= sections; i++)
                {
                    if (i % 2 == 0)
                    {
                        g.DrawLine(myPen, this.Width - 2, startValue + firstMarginWidth + i * sectionWidth, this.Width - 2 - 6, startValue + firstMarginWidth + i * sectionWidth);
                        // Vertical labels sit 12 pixels in from the right edge, next to ticks that
                        // grow inward from it.
                        g.DrawString(i.ToString(), myFont, myBrush3, this.Width - 2 - 12, startValue + firstMarginWidth + i * sectionWidth, aFormat);
                    }
                    else
                        g.DrawLine(myPen, this.Width - 2, startValue + firstMarginWidth + i * sectionWidth, this.Width - 2 - 4, startValue + firstMarginWidth + i * sectionWidth);
                }
            }
        }

        private void RulePanel_Resize(object sender, System.EventArgs e)
        {
            // Repaints because the band thickness comes from the control's current size.
            this.Refresh();
        }

        private void RulePanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same bands as painted, built from the last Calculate results so hits match the
            // screen.
            Rectangle hRed = new Rectangle(startValue, 2, firstMarginWidth, barHeight);
            Rectangle hRed2 = new Rectangle(endValue - secondMarginWidth, 2, secondMarginWidth, barHeight);
            Rectangle hGreen = new Rectangle(startValue + firstMarginWidth, 2, printWidth, barHeight);

            if (orientation != Orientation.Horizontal)
            {
                hRed = new Rectangle(2, startValue, barWidth, firstMarginWidth);
                hRed2 = new Rectangle(2, endValue - secondMarginWidth, barWidth, secondMarginWidth);
                hGreen = new Rectangle(2, startValue + firstMarginWidth, barWidth, printWidth);
            }
            // The float divider keeps the fraction: a 20-unit margin shows 2 cm or 0.8 in, and the
            // default 170-unit print area shows 17 cm.
            float devider = 10;
            string units = " cm";
            if (inches)
            {
                devider = 25;
                units = " in";
            }

            float left = firstMargin / devider;
            float right = secondMargin / devider;
            float middle = (paperSize - firstMargin - secondMargin) / devider;

            // Checks the first margin, then the second margin, then the print band; a point
            // outside all three clears the tooltip.
            if (hRed.Contains(new Point(e.X, e.Y)))
                totRulePanel.SetToolTip(this, left.ToString() + units);
            else if (hRed2.Contains(new Point(e.X, e.Y)))
                totRulePanel.SetToolTip(this, right.ToString() + units);
            else if (hGreen.Contains(new Point(e.X, e.Y)))
                totRulePanel.SetToolTip(this, middle.ToString() + units);
            else
                totRulePanel.SetToolTip(this, "");
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.totRulePanel = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // RulePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.Name = "RulePanel";
            this.Size = new System.Drawing.Size(250, 16);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RulePanel_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RulePanel_MouseMove);
            this.Resize += new System.EventHandler(this.RulePanel_Resize);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
