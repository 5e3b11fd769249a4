namespace Hydrocom6.Forms.Instruments
{
	partial class FrmLinearisierung
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLinearisierung));
			this.labChannel = new System.Windows.Forms.Label();
			this.cobChannel = new System.Windows.Forms.ComboBox();
			this.labTable = new System.Windows.Forms.Label();
			this.txtTable = new System.Windows.Forms.TextBox();
			this.chkActive = new System.Windows.Forms.CheckBox();
			this.dgvTable = new System.Windows.Forms.DataGridView();
			this.colMeasured = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDisplayed = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.butRead = new System.Windows.Forms.Button();
			this.butWrite = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butClose = new System.Windows.Forms.Button();
			this.labMessages = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
			this.SuspendLayout();
			// 
			// labChannel
			// 
			resources.ApplyResources(this.labChannel, "labChannel");
			this.labChannel.Name = "labChannel";
			// 
			// cobChannel
			// 
			this.cobChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cobChannel, "cobChannel");
			this.cobChannel.Name = "cobChannel";
			this.cobChannel.SelectedIndexChanged += new System.EventHandler(this.cobChannel_SelectedIndexChanged);
			// 
			// labTable
			// 
			resources.ApplyResources(this.labTable, "labTable");
			this.labTable.Name = "labTable";
			// 
			// txtTable
			// 
			resources.ApplyResources(this.txtTable, "txtTable");
			this.txtTable.Name = "txtTable";
			this.txtTable.ReadOnly = true;
			// 
			// chkActive
			// 
			this.chkActive.AutoCheck = false;
			resources.ApplyResources(this.chkActive, "chkActive");
			this.chkActive.Name = "chkActive";
			// 
			// dgvTable
			// 
			this.dgvTable.AllowUserToResizeRows = false;
			this.dgvTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colMeasured, this.colDisplayed });
			resources.ApplyResources(this.dgvTable, "dgvTable");
			this.dgvTable.Name = "dgvTable";
			this.dgvTable.RowHeadersWidth = 30;
			this.dgvTable.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvTable_UserAddedRow);
			// 
			// colMeasured
			// 
			resources.ApplyResources(this.colMeasured, "colMeasured");
			this.colMeasured.Name = "colMeasured";
			// 
			// colDisplayed
			// 
			resources.ApplyResources(this.colDisplayed, "colDisplayed");
			this.colDisplayed.Name = "colDisplayed";
			// 
			// labMessages
			// 
			resources.ApplyResources(this.labMessages, "labMessages");
			this.labMessages.Name = "labMessages";
			// 
			// butRead
			// 
			resources.ApplyResources(this.butRead, "butRead");
			this.butRead.Name = "butRead";
			this.butRead.UseVisualStyleBackColor = true;
			this.butRead.Click += new System.EventHandler(this.butRead_Click);
			// 
			// butWrite
			// 
			resources.ApplyResources(this.butWrite, "butWrite");
			this.butWrite.Name = "butWrite";
			this.butWrite.UseVisualStyleBackColor = true;
			this.butWrite.Click += new System.EventHandler(this.butWrite_Click);
			// 
			// butDelete
			// 
			resources.ApplyResources(this.butDelete, "butDelete");
			this.butDelete.Name = "butDelete";
			this.butDelete.UseVisualStyleBackColor = true;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butClose
			// 
			this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.butClose, "butClose");
			this.butClose.Name = "butClose";
			this.butClose.UseVisualStyleBackColor = true;
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// FrmLinearisierung
			// 
			this.CancelButton = this.butClose;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.labChannel);
			this.Controls.Add(this.cobChannel);
			this.Controls.Add(this.labTable);
			this.Controls.Add(this.txtTable);
			this.Controls.Add(this.chkActive);
			this.Controls.Add(this.dgvTable);
			this.Controls.Add(this.labMessages);
			this.Controls.Add(this.butRead);
			this.Controls.Add(this.butWrite);
			this.Controls.Add(this.butDelete);
			this.Controls.Add(this.butClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmLinearisierung";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.FrmLinearisierung_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label labChannel;
		private System.Windows.Forms.ComboBox cobChannel;
		private System.Windows.Forms.Label labTable;
		private System.Windows.Forms.TextBox txtTable;
		private System.Windows.Forms.CheckBox chkActive;
		private System.Windows.Forms.DataGridView dgvTable;
		private System.Windows.Forms.DataGridViewTextBoxColumn colMeasured;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayed;
		private System.Windows.Forms.Button butRead;
		private System.Windows.Forms.Button butWrite;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butClose;
		private System.Windows.Forms.Label labMessages;
	}
}
