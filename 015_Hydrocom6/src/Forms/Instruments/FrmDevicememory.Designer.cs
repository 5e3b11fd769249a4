namespace Hydrocom6.Forms.Instruments
{
	partial class FrmDevicememory
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDevicememory));
			this.livSeries = new System.Windows.Forms.ListView();
			this.colNo = new System.Windows.Forms.ColumnHeader();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colDate = new System.Windows.Forms.ColumnHeader();
			this.colRecords = new System.Windows.Forms.ColumnHeader();
			this.colChannels = new System.Windows.Forms.ColumnHeader();
			this.colScanrate = new System.Windows.Forms.ColumnHeader();
			this.labFolder = new System.Windows.Forms.Label();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.butFolder = new System.Windows.Forms.Button();
			this.chkDeleteAfterTransfer = new System.Windows.Forms.CheckBox();
			this.butRead = new System.Windows.Forms.Button();
			this.butReadAll = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.labMessages = new System.Windows.Forms.Label();
			this.timTransfer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// livSeries
			// 
			resources.ApplyResources(this.livSeries, "livSeries");
			this.livSeries.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colNo, this.colName, this.colDate, this.colRecords, this.colChannels, this.colScanrate });
			this.livSeries.FullRowSelect = true;
			this.livSeries.HideSelection = false;
			this.livSeries.Name = "livSeries";
			this.livSeries.View = System.Windows.Forms.View.Details;
			// 
			// colNo
			// 
			resources.ApplyResources(this.colNo, "colNo");
			// 
			// colName
			// 
			resources.ApplyResources(this.colName, "colName");
			// 
			// colDate
			// 
			resources.ApplyResources(this.colDate, "colDate");
			// 
			// colRecords
			// 
			resources.ApplyResources(this.colRecords, "colRecords");
			// 
			// colChannels
			// 
			resources.ApplyResources(this.colChannels, "colChannels");
			// 
			// colScanrate
			// 
			resources.ApplyResources(this.colScanrate, "colScanrate");
			// 
			// labFolder
			// 
			resources.ApplyResources(this.labFolder, "labFolder");
			this.labFolder.Name = "labFolder";
			// 
			// txtFolder
			// 
			resources.ApplyResources(this.txtFolder, "txtFolder");
			this.txtFolder.Name = "txtFolder";
			// 
			// butFolder
			// 
			resources.ApplyResources(this.butFolder, "butFolder");
			this.butFolder.Name = "butFolder";
			this.butFolder.UseVisualStyleBackColor = true;
			this.butFolder.Click += new System.EventHandler(this.butFolder_Click);
			// 
			// chkDeleteAfterTransfer
			// 
			resources.ApplyResources(this.chkDeleteAfterTransfer, "chkDeleteAfterTransfer");
			this.chkDeleteAfterTransfer.Name = "chkDeleteAfterTransfer";
			this.chkDeleteAfterTransfer.CheckedChanged += new System.EventHandler(this.chkDeleteAfterTransfer_CheckedChanged);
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
			// butReadAll
			// 
			resources.ApplyResources(this.butReadAll, "butReadAll");
			this.butReadAll.Name = "butReadAll";
			this.butReadAll.UseVisualStyleBackColor = true;
			this.butReadAll.Click += new System.EventHandler(this.butReadAll_Click);
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.Name = "butCancel";
			this.butCancel.UseVisualStyleBackColor = true;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// timTransfer
			// 
			this.timTransfer.Interval = 200;
			this.timTransfer.Tick += new System.EventHandler(this.timTransfer_Tick);
			// 
			// FrmDevicememory
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.livSeries);
			this.Controls.Add(this.labFolder);
			this.Controls.Add(this.txtFolder);
			this.Controls.Add(this.butFolder);
			this.Controls.Add(this.chkDeleteAfterTransfer);
			this.Controls.Add(this.labMessages);
			this.Controls.Add(this.butRead);
			this.Controls.Add(this.butReadAll);
			this.Controls.Add(this.butCancel);
			this.Name = "FrmDevicememory";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDevicememory_FormClosing);
			this.Load += new System.EventHandler(this.FrmDevicememory_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ListView livSeries;
		private System.Windows.Forms.ColumnHeader colNo;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colDate;
		private System.Windows.Forms.ColumnHeader colRecords;
		private System.Windows.Forms.ColumnHeader colChannels;
		private System.Windows.Forms.ColumnHeader colScanrate;
		private System.Windows.Forms.Label labFolder;
		private System.Windows.Forms.TextBox txtFolder;
		private System.Windows.Forms.Button butFolder;
		private System.Windows.Forms.CheckBox chkDeleteAfterTransfer;
		private System.Windows.Forms.Button butRead;
		private System.Windows.Forms.Button butReadAll;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Label labMessages;
		private System.Windows.Forms.Timer timTransfer;
	}
}
