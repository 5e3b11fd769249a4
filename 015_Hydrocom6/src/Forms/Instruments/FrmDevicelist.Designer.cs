namespace Hydrocom6.Forms.Instruments
{
    partial class FrmDevicelist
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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDevicelist));
            this.livDevices = new System.Windows.Forms.ListView();
            this.colNumber = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colVersion = new System.Windows.Forms.ColumnHeader();
            this.colSerial = new System.Windows.Forms.ColumnHeader();
            this.labStatus = new System.Windows.Forms.Label();
            this.timLoader = new System.Windows.Forms.Timer(this.components);
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.pic4 = new System.Windows.Forms.PictureBox();
            this.pic3 = new System.Windows.Forms.PictureBox();
            this.pic2 = new System.Windows.Forms.PictureBox();
            this.pic1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.SuspendLayout();
            // 
            // livDevices
            // 
            this.livDevices.AccessibleDescription = null;
            this.livDevices.AccessibleName = null;
            resources.ApplyResources(this.livDevices, "livDevices");
            this.livDevices.BackgroundImage = null;
            this.livDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNumber,
            this.colName,
            this.colVersion,
            this.colSerial});
            this.livDevices.Font = null;
            this.livDevices.FullRowSelect = true;
            this.livDevices.GridLines = true;
            this.livDevices.HideSelection = false;
            this.livDevices.MultiSelect = false;
            this.livDevices.Name = "livDevices";
            this.livDevices.ShowGroups = false;
            this.livDevices.UseCompatibleStateImageBehavior = false;
            this.livDevices.View = System.Windows.Forms.View.Details;
            this.livDevices.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.livDevices_ItemSelectionChanged);
            // 
            // colNumber
            // 
            resources.ApplyResources(this.colNumber, "colNumber");
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colVersion
            // 
            resources.ApplyResources(this.colVersion, "colVersion");
            // 
            // colSerial
            // 
            resources.ApplyResources(this.colSerial, "colSerial");
            // 
            // labStatus
            // 
            this.labStatus.AccessibleDescription = null;
            this.labStatus.AccessibleName = null;
            resources.ApplyResources(this.labStatus, "labStatus");
            this.labStatus.Font = null;
            this.labStatus.Name = "labStatus";
            // 
            // timLoader
            // 
            this.timLoader.Interval = 250;
            this.timLoader.Tick += new System.EventHandler(this.timLoader_Tick);
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butOK.Font = null;
            this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Font = null;
            this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // pic4
            // 
            this.pic4.AccessibleDescription = null;
            this.pic4.AccessibleName = null;
            resources.ApplyResources(this.pic4, "pic4");
            this.pic4.BackgroundImage = null;
            this.pic4.Font = null;
            this.pic4.ImageLocation = null;
            this.pic4.Name = "pic4";
            this.pic4.TabStop = false;
            // 
            // pic3
            // 
            this.pic3.AccessibleDescription = null;
            this.pic3.AccessibleName = null;
            resources.ApplyResources(this.pic3, "pic3");
            this.pic3.BackgroundImage = null;
            this.pic3.Font = null;
            this.pic3.ImageLocation = null;
            this.pic3.Name = "pic3";
            this.pic3.TabStop = false;
            // 
            // pic2
            // 
            this.pic2.AccessibleDescription = null;
            this.pic2.AccessibleName = null;
            resources.ApplyResources(this.pic2, "pic2");
            this.pic2.BackgroundImage = null;
            this.pic2.Font = null;
            this.pic2.ImageLocation = null;
            this.pic2.Name = "pic2";
            this.pic2.TabStop = false;
            // 
            // pic1
            // 
            this.pic1.AccessibleDescription = null;
            this.pic1.AccessibleName = null;
            resources.ApplyResources(this.pic1, "pic1");
            this.pic1.BackgroundImage = null;
            this.pic1.Font = null;
            this.pic1.ImageLocation = null;
            this.pic1.Name = "pic1";
            this.pic1.TabStop = false;
            // 
            // FrmDevicelist
            // 
            this.AcceptButton = this.butOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.pic4);
            this.Controls.Add(this.pic3);
            this.Controls.Add(this.pic2);
            this.Controls.Add(this.pic1);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.livDevices);
            this.Controls.Add(this.butCancel);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDevicelist";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmDevicelist_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmDevicelist_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmDevicelist_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.ListView livDevices;
        private System.Windows.Forms.ColumnHeader colNumber;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colVersion;
        private System.Windows.Forms.ColumnHeader colSerial;
        private System.Windows.Forms.Label labStatus;
        private System.Windows.Forms.Timer timLoader;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.PictureBox pic2;
        private System.Windows.Forms.PictureBox pic3;
        private System.Windows.Forms.PictureBox pic4;
    }
}
