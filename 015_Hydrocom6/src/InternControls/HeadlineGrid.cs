/*
 * Shows a DataTable in a read-only, virtual-mode DataGridView, stacked in a four-row table layout
 * with a title label above, an optional second title and a status strip below. The grid holds no
 * rows itself and pulls each cell from DataContainer when it needs it, so the caller supplies both
 * the table and the grid's rows and columns. Drag, mouse-down and key events from the inner
 * controls are passed on through this control's own events. The scroll handler records the first
 * visible row and column, and LastFullRow and LastFullCol count on from there to find what fits
 * completely on screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Hydrocom6.Resources;
using Hydrocom6.Intern; 
using static Hydrocom6.Intern.General;

namespace Hydrocom6.InternControls
{
	public class HeadlineGrid : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Alias of the designer grid. LastFullRow, LastFullCol and the horizontal scroll handler
        /// measure through this reference, while number formatting and record counts still use the
        /// designer grid.
        /// </summary>
        private DataGridView hlDataGrid;
        private Label hlLabel;
        /// <summary>
        /// Starts with the designer label texts; the setters keep each field and its visible label
        /// in step.
        /// </summary>
        private string hlStatusNoRecords;
        private string hlStatusFilter;
        private int decimalplaces;
        private string title2;
        /// <summary>
        /// Source for the virtual-mode grid, read cell by cell in CellValueNeeded.
        /// </summary>
        private DataTable dataContainer;

        private System.Windows.Forms.TableLayoutPanel tapHeadlineGrid;
        private System.Windows.Forms.DataGridView dagHeadlineGrid;
        private System.Windows.Forms.Label labHeadlineGrid;
        private System.Windows.Forms.StatusStrip statHeadlineGrid;
        private System.Windows.Forms.ToolStripStatusLabel mitStatus_NoRecords;
        private System.Windows.Forms.ToolStripStatusLabel mitStatus_Filter;
        private System.Windows.Forms.ToolStripStatusLabel mitStatus_Original;
        private System.Windows.Forms.Label labHeadline2;


		/// <summary>
		/// Re-raised from the inner grid, passing the grid as sender.
		/// </summary>
		public event DragEventHandler DragDrop;

		public event DragEventHandler DragEnter;

        public event MouseEventHandler  MouseDown; 

		/// <summary>
		/// Raised with this control as sender when Insert or Alt+Ctrl+L is pressed in the grid.
		/// </summary>
		public event KeyEventHandler OnInsertKeyPressed;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set only by the scroll handler; LastFullRow and LastFullCol start counting from these.
        /// </summary>
        private int firstRow = 0;
        private int firstColumn = 0;
        /// <summary>
        /// Results of the last calculation. When nothing fits, the getters leave them unchanged, so
        /// they return the previous value, or -1 before anything has fit.
        /// </summary>
        private int lastFullRow = -1;

        private int lastFullCol = -1;
        private bool isOriginal = true;


		public HeadlineGrid()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            hlDataGrid = this.dagHeadlineGrid;
            hlLabel = this.labHeadlineGrid;
            hlLabel.Text = "";
            hlStatusNoRecords = this.mitStatus_NoRecords.Text;
            hlStatusFilter = this.mitStatus_Filter.Text;
		
            // TableFormat is read as a letter followed by a digit count, so "N4" gives
            // Substring(1) = "4" and 4 decimal places.
            this.dagHeadlineGrid.DefaultCellStyle.Format = Mainoptions.TableFormat;
            decimalplaces = Convert.ToInt32(Mainoptions.TableFormat.Substring(1));
            this.dagHeadlineGrid.RowHeadersWidth = 60;
            // Keeps the second title row collapsed until Title2 gets non-blank text.
            this.tapHeadlineGrid.RowStyles[1].Height = 0;

            this.dagHeadlineGrid.AllowDrop = true;
            this.dagHeadlineGrid.MouseDown += new MouseEventHandler(HeadlineGrid_MouseDown);
            this.labHeadlineGrid.MouseDown += new MouseEventHandler(HeadlineGrid_MouseDown);
            this.dagHeadlineGrid.DragDrop += new DragEventHandler(dagHeadlineGrid_DragDrop);
            this.dagHeadlineGrid.DragEnter += new DragEventHandler(dagHeadlineGrid_DragEnter);
		}

        
        public DataTable DataContainer
        {
            get { return dataContainer; }
            set { dataContainer = value; }
        }


        public string Title2
        {
            get { return title2; }
            set
            {
                title2 = value;
                // Text that is only whitespace counts as empty and collapses the row; other text
                // gets 21 pixels, the same as the first title row.
                if (title2.Trim() == "")
                {
                    labHeadline2.Text = "";
                    tapHeadlineGrid.RowStyles[1].Height = 0;
                }
                else
                {
                    labHeadline2.Text = title2;
                    tapHeadlineGrid.RowStyles[1].Height = 21;
                }
            }
        }

        public int Decimalplaces
        {
            get { return decimalplaces; }
            set
            {
                decimalplaces = value;
                // Only columns without a Tag get the new N format, so tagged columns keep their
                // own; Invalidate repaints the cells.
                foreach (DataGridViewColumn dc in dagHeadlineGrid.Columns)
                {
                    if (dc.Tag == null)
                        dc.DefaultCellStyle.Format = "N" + decimalplaces.ToString();
                }
                dagHeadlineGrid.Invalidate();
            }
        }

        public bool IsOriginal
        {
            get { return isOriginal; }
            set
            {
                isOriginal = value;
                 mitStatus_Original.Visible = ! isOriginal;                
            }
        }

        public int LastFullRow
        {
            get
            {
                // Starts below the column headers and adds row heights from FirstRow until the
                // next row would pass the grid's bottom edge. Example: headers 20, rows 22 each,
                // grid height 100 and FirstRow 5 give 42, 64 and 86; 108 stops the loop, so the
                // result is 7.
                int summedHeight = hlDataGrid.ColumnHeadersHeight;
                for (int i = FirstRow; i < hlDataGrid.Rows.Count; i++)
                {
                    if (summedHeight + hlDataGrid.Rows[i].Height > hlDataGrid.Height) break;
                    summedHeight += hlDataGrid.Rows[i].Height;
                    lastFullRow = i;
                }
                return lastFullRow;
            }
        }
        public int LastFullCol
        {
            get
            {
                // Same walk across columns, starting after the 60-pixel row header width set in
                // the constructor.
                int summedWidth = hlDataGrid.RowHeadersWidth;
                int fc = firstColumn;
                for (int i = fc; i < hlDataGrid.Columns.Count; i++)
                {
                    if (summedWidth + hlDataGrid.Columns[i].Width > hlDataGrid.Width) break;
                    summedWidth += hlDataGrid.Columns[i].Width;
                    lastFullCol = i;
                }
                return lastFullCol;
            }
        }
        public int FirstRow
        {
            get { return firstRow; }
        }
        public int FirstColumn
        {
            get { return firstColumn; }
        }
        public string HlStatusFilter
        {
            get { return hlStatusFilter; }
            set
            {
                hlStatusFilter = value;
                mitStatus_Filter.Text = value;
            }
        }
        public string HlStatusNoRecords
        {
            get { return hlStatusNoRecords; }
            set
            {
                hlStatusNoRecords = value;
                mitStatus_NoRecords.Text = value;
            }
        }
        public DataGridView HlDataGrid
        {
            get { return hlDataGrid; }
            set { hlDataGrid = value; }
        }
        public Label HlLabel
        {
            get { return hlLabel; }
            set { hlLabel = value; }
        }


        public void  AddLabelText(string header)
        {
 	         // The first header replaces blank text; later ones are added after " - ", so "A" then
 	         // "B" gives "A - B".
 	         if ( this.labHeadlineGrid.Text.Trim() == "")
                 this.labHeadlineGrid.Text = header;
 	        else
                 this.labHeadlineGrid.Text += " - " + header;
        }
        
        
        private void dagHeadlineGrid_DragEnter(object sender, DragEventArgs e)
		{
            if (DragEnter != null) DragEnter(sender, e);
		}
		private void dagHeadlineGrid_DragDrop(object sender, DragEventArgs e)
		{
			if(DragDrop != null) DragDrop(sender, e);
		}

        private void HeadlineGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if(MouseDown != null) MouseDown(sender, e);
        }

        private void dagHeadlineGrid_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Insert && OnInsertKeyPressed != null)
				OnInsertKeyPressed(this, e);

			if(e.Alt && e.Control && e.KeyCode == Keys.L)
			{
				if(OnInsertKeyPressed != null)
					OnInsertKeyPressed(this, e);
			}
		}

        private void dagHeadlineGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Overwrites any text set through HlStatusNoRecords with the resource label and the
            // grid's current row count.
            mitStatus_NoRecords.Text = Hydrocom6.Resources.RMain.Records + " : " + dagHeadlineGrid.Rows.Count.ToString();
        }

        private void dagHeadlineGrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            mitStatus_NoRecords.Text = Hydrocom6.Resources.RMain.Records + " : " + dagHeadlineGrid.Rows.Count.ToString();
        }

        private void dagHeadlineGrid_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                firstRow = e.NewValue;
            else
            {
                // For horizontal scrolling NewValue is a pixel offset. Column widths are added up
                // until one column ends past it, and the column after that partly hidden one
                // becomes the first. Example: three columns of 100 and an offset of 150 put column
                // 1 at 100–200, so firstColumn is 2. An offset of 10 or less resets it to 0.
                int swidth = 0;
                for (int i = 0; i < hlDataGrid.Columns.Count; i++)
                {
                    if (swidth + hlDataGrid.Columns[i].Width > e.NewValue)
                    {
                        firstColumn = i + 1;
                        if (e.NewValue <= 10)
                            firstColumn = 0;

                        break;
                    }
                    swidth += hlDataGrid.Columns[i].Width;
                    firstColumn = i;
                }

            }
        }

        private void dagHeadlineGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Row and column indexes go straight into the DataTable; any exception, such as an
                // index outside the table or an unset container, leaves the cell without a value.
                e.Value = dataContainer.Rows[e.RowIndex][e.ColumnIndex];
            }
            catch { }
        }


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeadlineGrid));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tapHeadlineGrid = new System.Windows.Forms.TableLayoutPanel();
			this.labHeadlineGrid = new System.Windows.Forms.Label();
			this.statHeadlineGrid = new System.Windows.Forms.StatusStrip();
			this.mitStatus_Original = new System.Windows.Forms.ToolStripStatusLabel();
			this.mitStatus_Filter = new System.Windows.Forms.ToolStripStatusLabel();
			this.mitStatus_NoRecords = new System.Windows.Forms.ToolStripStatusLabel();
			this.dagHeadlineGrid = new System.Windows.Forms.DataGridView();
			this.labHeadline2 = new System.Windows.Forms.Label();
			this.tapHeadlineGrid.SuspendLayout();
			this.statHeadlineGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dagHeadlineGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// tapHeadlineGrid
			// 
			this.tapHeadlineGrid.ColumnCount = 1;
			this.tapHeadlineGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tapHeadlineGrid.Controls.Add(this.labHeadlineGrid, 0, 0);
			this.tapHeadlineGrid.Controls.Add(this.statHeadlineGrid, 0, 3);
			this.tapHeadlineGrid.Controls.Add(this.dagHeadlineGrid, 0, 2);
			this.tapHeadlineGrid.Controls.Add(this.labHeadline2, 0, 1);
			this.tapHeadlineGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tapHeadlineGrid.Location = new System.Drawing.Point(0, 0);
			this.tapHeadlineGrid.Name = "tapHeadlineGrid";
			this.tapHeadlineGrid.RowCount = 4;
			this.tapHeadlineGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
			this.tapHeadlineGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
			this.tapHeadlineGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tapHeadlineGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tapHeadlineGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tapHeadlineGrid.Size = new System.Drawing.Size(359, 370);
			this.tapHeadlineGrid.TabIndex = 0;
			// 
			// labHeadlineGrid
			// 
			this.labHeadlineGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labHeadlineGrid.Location = new System.Drawing.Point(3, 3);
			this.labHeadlineGrid.Margin = new System.Windows.Forms.Padding(3);
			this.labHeadlineGrid.Name = "labHeadlineGrid";
			this.labHeadlineGrid.Size = new System.Drawing.Size(353, 15);
			this.labHeadlineGrid.TabIndex = 1;
			this.labHeadlineGrid.Text = "Titel";
			this.labHeadlineGrid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statHeadlineGrid
			// 
			this.statHeadlineGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.statHeadlineGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitStatus_Original,
            this.mitStatus_Filter,
            this.mitStatus_NoRecords});
			this.statHeadlineGrid.Location = new System.Drawing.Point(0, 350);
			this.statHeadlineGrid.Name = "statHeadlineGrid";
			this.statHeadlineGrid.Size = new System.Drawing.Size(359, 20);
			this.statHeadlineGrid.TabIndex = 2;
			this.statHeadlineGrid.Text = "statusStrip1";
			// 
			// mitStatus_Original
			// 
			this.mitStatus_Original.Image = ((System.Drawing.Image)(resources.GetObject("mitStatus_Original.Image")));
			this.mitStatus_Original.Name = "mitStatus_Original";
			this.mitStatus_Original.Size = new System.Drawing.Size(16, 15);
			this.mitStatus_Original.Visible = false;
			// 
			// mitStatus_Filter
			// 
			this.mitStatus_Filter.AutoSize = false;
			this.mitStatus_Filter.Name = "mitStatus_Filter";
			this.mitStatus_Filter.Size = new System.Drawing.Size(172, 15);
			this.mitStatus_Filter.Spring = true;
			this.mitStatus_Filter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mitStatus_NoRecords
			// 
			this.mitStatus_NoRecords.AutoSize = false;
			this.mitStatus_NoRecords.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.mitStatus_NoRecords.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mitStatus_NoRecords.Name = "mitStatus_NoRecords";
			this.mitStatus_NoRecords.Size = new System.Drawing.Size(172, 15);
			this.mitStatus_NoRecords.Spring = true;
			this.mitStatus_NoRecords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dagHeadlineGrid
			// 
			this.dagHeadlineGrid.AllowUserToAddRows = false;
			this.dagHeadlineGrid.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dagHeadlineGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dagHeadlineGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.Format = "N4";
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dagHeadlineGrid.DefaultCellStyle = dataGridViewCellStyle2;
			this.dagHeadlineGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dagHeadlineGrid.Location = new System.Drawing.Point(3, 45);
			this.dagHeadlineGrid.Name = "dagHeadlineGrid";
			this.dagHeadlineGrid.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dagHeadlineGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dagHeadlineGrid.RowHeadersVisible = false;
			this.dagHeadlineGrid.Size = new System.Drawing.Size(353, 302);
			this.dagHeadlineGrid.TabIndex = 0;
			this.dagHeadlineGrid.VirtualMode = true;
			this.dagHeadlineGrid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dagHeadlineGrid_Scroll);
			this.dagHeadlineGrid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dagHeadlineGrid_CellValueNeeded);
			this.dagHeadlineGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dagHeadlineGrid_RowsAdded);
			this.dagHeadlineGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dagHeadlineGrid_KeyDown);
			this.dagHeadlineGrid.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dagHeadlineGrid_RowsRemoved);
			// 
			// labHeadline2
			// 
			this.labHeadline2.AutoSize = true;
			this.labHeadline2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labHeadline2.Location = new System.Drawing.Point(3, 24);
			this.labHeadline2.Margin = new System.Windows.Forms.Padding(3);
			this.labHeadline2.Name = "labHeadline2";
			this.labHeadline2.Size = new System.Drawing.Size(353, 15);
			this.labHeadline2.TabIndex = 3;
			this.labHeadline2.Text = "Titel2";
			// 
			// HeadlineGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tapHeadlineGrid);
			this.Name = "HeadlineGrid";
			this.Size = new System.Drawing.Size(359, 370);
			this.tapHeadlineGrid.ResumeLayout(false);
			this.tapHeadlineGrid.PerformLayout();
			this.statHeadlineGrid.ResumeLayout(false);
			this.statHeadlineGrid.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dagHeadlineGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
