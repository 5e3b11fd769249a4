namespace Hydrocom6.Forms.Instruments
{
	partial class FrmOnlineSave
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOnlineSave));
			this.grbRemarks = new System.Windows.Forms.GroupBox();
			this.butDelete = new System.Windows.Forms.Button();
			this.butLoad = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.txtRemarks = new System.Windows.Forms.TextBox();
			this.grbFilename = new System.Windows.Forms.GroupBox();
			this.butFolder = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.butFile = new System.Windows.Forms.Button();
			this.txtWorkingfolder = new System.Windows.Forms.TextBox();
			this.txtToFile = new System.Windows.Forms.TextBox();
			this.labFilename = new System.Windows.Forms.Label();
			this.errSaveAs = new System.Windows.Forms.ErrorProvider(this.components);
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.totSaveAs = new System.Windows.Forms.ToolTip(this.components);
			this.grbRemarks.SuspendLayout();
			this.grbFilename.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errSaveAs)).BeginInit();
			this.SuspendLayout();
			// 
			// grbRemarks
			// 
			this.grbRemarks.Controls.Add(this.butDelete);
			this.grbRemarks.Controls.Add(this.butLoad);
			this.grbRemarks.Controls.Add(this.butSave);
			this.grbRemarks.Controls.Add(this.txtRemarks);
			resources.ApplyResources(this.grbRemarks, "grbRemarks");
			this.grbRemarks.Name = "grbRemarks";
			this.grbRemarks.TabStop = false;
			// 
			// butDelete
			// 
			this.butDelete.BackgroundImage = global::Hydrocom6.Properties.Resources.RecycleBin;
			resources.ApplyResources(this.butDelete, "butDelete");
			this.butDelete.Name = "butDelete";
			this.butDelete.UseVisualStyleBackColor = true;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butLoad
			// 
			this.butLoad.BackgroundImage = global::Hydrocom6.Properties.Resources.FileOpen;
			resources.ApplyResources(this.butLoad, "butLoad");
			this.butLoad.Name = "butLoad";
			this.butLoad.UseVisualStyleBackColor = true;
			this.butLoad.Click += new System.EventHandler(this.butLoad_Click);
			// 
			// butSave
			// 
			this.butSave.BackgroundImage = global::Hydrocom6.Properties.Resources.FileSave16;
			resources.ApplyResources(this.butSave, "butSave");
			this.butSave.Name = "butSave";
			this.butSave.UseVisualStyleBackColor = true;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// txtRemarks
			// 
			resources.ApplyResources(this.txtRemarks, "txtRemarks");
			this.txtRemarks.Name = "txtRemarks";
			// 
			// grbFilename
			// 
			this.grbFilename.Controls.Add(this.butFolder);
			this.grbFilename.Controls.Add(this.label1);
			this.grbFilename.Controls.Add(this.butFile);
			this.grbFilename.Controls.Add(this.txtWorkingfolder);
			this.grbFilename.Controls.Add(this.txtToFile);
			this.grbFilename.Controls.Add(this.labFilename);
			resources.ApplyResources(this.grbFilename, "grbFilename");
			this.grbFilename.Name = "grbFilename";
			this.grbFilename.TabStop = false;
			// 
			// butFolder
			// 
			this.butFolder.BackgroundImage = global::Hydrocom6.Properties.Resources.Folder_Open;
			resources.ApplyResources(this.butFolder, "butFolder");
			this.butFolder.Name = "butFolder";
			this.totSaveAs.SetToolTip(this.butFolder, resources.GetString("butFolder.ToolTip"));
			this.butFolder.UseVisualStyleBackColor = true;
			this.butFolder.Click += new System.EventHandler(this.butFolder_Click);
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// butFile
			// 
			this.butFile.BackgroundImage = global::Hydrocom6.Properties.Resources.Search;
			resources.ApplyResources(this.butFile, "butFile");
			this.butFile.Name = "butFile";
			this.totSaveAs.SetToolTip(this.butFile, resources.GetString("butFile.ToolTip"));
			this.butFile.UseVisualStyleBackColor = true;
			this.butFile.Click += new System.EventHandler(this.butFile_Click);
			// 
			// txtWorkingfolder
			// 
			this.txtWorkingfolder.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtWorkingfolder, "txtWorkingfolder");
			this.txtWorkingfolder.Name = "txtWorkingfolder";
			this.txtWorkingfolder.TextChanged += new System.EventHandler(this.txtWorkingfolder_TextChanged);
			// 
			// txtToFile
			// 
			this.txtToFile.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtToFile, "txtToFile");
			this.txtToFile.Name = "txtToFile";
			this.txtToFile.TextChanged += new System.EventHandler(this.txtWorkingfolder_TextChanged);
			// 
			// labFilename
			// 
			this.labFilename.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			resources.ApplyResources(this.labFilename, "labFilename");
			this.labFilename.Name = "labFilename";
			// 
			// errSaveAs
			// 
			this.errSaveAs.ContainerControl = this;
			resources.ApplyResources(this.errSaveAs, "errSaveAs");
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.Name = "butCancel";
			this.butCancel.UseVisualStyleBackColor = true;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butOK
			// 
			this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.Name = "butOK";
			this.butOK.UseVisualStyleBackColor = true;
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// FrmOnlineSave
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.grbFilename);
			this.Controls.Add(this.grbRemarks);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmOnlineSave";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FrmOnlineSave_Load);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmOnlineSave_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmOnlineSave_HelpRequested);
			this.grbRemarks.ResumeLayout(false);
			this.grbRemarks.PerformLayout();
			this.grbFilename.ResumeLayout(false);
			this.grbFilename.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errSaveAs)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.GroupBox grbRemarks;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butLoad;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.TextBox txtRemarks;
		private System.Windows.Forms.GroupBox grbFilename;
		private System.Windows.Forms.Button butFolder;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butFile;
		private System.Windows.Forms.TextBox txtWorkingfolder;
		private System.Windows.Forms.TextBox txtToFile;
		private System.Windows.Forms.Label labFilename;
		private System.Windows.Forms.ErrorProvider errSaveAs;
		private System.Windows.Forms.ToolTip totSaveAs;
	}
}
