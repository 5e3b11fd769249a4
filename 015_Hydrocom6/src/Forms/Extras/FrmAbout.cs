/*
 * Fills an about dialog with the program version, a product title that may be adjusted by Utils
 * and marked for x64 builds, the license type and the user's domain. It also lists every .exe and
 * .dll in the executable's folder with its file version. The constructor sets these texts after
 * InitializeComponent has created the controls, then calls ReadModules to fill the list. The Load
 * handler adds the icon, the picture and the address through Utils.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hydrocom6.Intern;
using System.IO;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Management;
using System.Linq;
using System.Collections.Generic;

namespace Hydrocom6.Forms.Extras
{
	public class FrmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView livModule;
		private System.Windows.Forms.ColumnHeader colModul;
		private System.Windows.Forms.ColumnHeader colNumber;
		private System.Windows.Forms.Label labName;
		private System.Windows.Forms.TextBox txtAdress;
		private System.Windows.Forms.Label labAdress;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.Label labVersion;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtCopyright;
		private System.Windows.Forms.Label labCopyright;
		private System.Windows.Forms.TextBox txtAlias;
		private System.Windows.Forms.PictureBox picHydro;
		private TextBox textBoxLicense;
		private TextBox textBoxDomain;
		private Label labelDomain;
        private System.ComponentModel.IContainer components = null;

        public FrmAbout()
		{
            InitializeComponent();
            txtVersion.Text = Application.ProductVersion;
			txtName.Text = Utils.LoadSpecialTitle(txtName.Text);
            textBoxLicense.Text = General.Licenstype.ToString();
            // A Full license is shown as "Advanced"; every other type shows its enum name.
            if (General.Licenstype == HTLicense.VersionType.Full)
                textBoxLicense.Text = "Advanced";
            if(General.SpecialVersion == "Torronix")
                txtAlias.Visible = false;

            System.IO.FileInfo info = new FileInfo(Application.ExecutablePath);
            // The build is recognised only by the executable's file name, so a file whose name
            // contains "x64" gets " (x64)" added to the title.
            if (info.Name.Contains("x64"))
                txtName.Text += " (x64)";

            // This runs after the suffix is added, so the "#t" placeholder in the window caption
            // takes the final name.
            this.Text = this.Text.Replace("#t", txtName.Text);
            textBoxDomain.Text = Environment.UserDomainName;

            ReadModules();
		}

		private void FrmAbout_Load(object sender, System.EventArgs e)
		{
			Utils.LoadSpecialIcon(this);
			Utils.LoadAboutPicture(picHydro);
			Utils.LoadAboutAdress(txtAdress);
		}

		/// <summary>
		/// Adds one row per executable or library found next to the running program.
		/// </summary>
		private void ReadModules()
		{
			try
			{
				System.IO.FileInfo info=new FileInfo(Application.ExecutablePath);
				System.IO.FileInfo[] files=info.Directory.GetFiles();

				for(int i=0;i<files.Length;i++)
				{
					// The extension is upper-cased before comparing, so "Tool.Dll" and "tool.dll"
					// both match.
					string ext=files[i].Extension.ToUpper();
					if(ext==".EXE" || ext==".DLL")
					{
						System.Diagnostics.FileVersionInfo version = System.Diagnostics.FileVersionInfo.GetVersionInfo(files[i].FullName);
						ListViewItem itm=new ListViewItem(files[i].Name);
						itm.SubItems.Add(version.FileVersion);	
						livModule.Items.Add(itm);
					}
				}
			}
			catch(Exception exc)
			{
				// Any exception ends the listing early and keeps the rows already added; it is
				// logged rather than shown to the user.
				HTErrorHandler.Writeln(exc);
			}					
		}

		private void butOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
			this.butOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxDomain = new System.Windows.Forms.TextBox();
			this.labelDomain = new System.Windows.Forms.Label();
			this.textBoxLicense = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.txtAlias = new System.Windows.Forms.TextBox();
			this.txtCopyright = new System.Windows.Forms.TextBox();
			this.labCopyright = new System.Windows.Forms.Label();
			this.txtAdress = new System.Windows.Forms.TextBox();
			this.labAdress = new System.Windows.Forms.Label();
			this.labVersion = new System.Windows.Forms.Label();
			this.labName = new System.Windows.Forms.Label();
			this.livModule = new System.Windows.Forms.ListView();
			this.colModul = new System.Windows.Forms.ColumnHeader();
			this.colNumber = new System.Windows.Forms.ColumnHeader();
			this.picHydro = new System.Windows.Forms.PictureBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picHydro)).BeginInit();
			this.SuspendLayout();
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
			this.butOK.Name = "butOK";
			this.butOK.UseVisualStyleBackColor = true;
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.textBoxDomain);
			this.groupBox1.Controls.Add(this.labelDomain);
			this.groupBox1.Controls.Add(this.textBoxLicense);
			this.groupBox1.Controls.Add(this.txtName);
			this.groupBox1.Controls.Add(this.txtVersion);
			this.groupBox1.Controls.Add(this.txtAlias);
			this.groupBox1.Controls.Add(this.txtCopyright);
			this.groupBox1.Controls.Add(this.labCopyright);
			this.groupBox1.Controls.Add(this.txtAdress);
			this.groupBox1.Controls.Add(this.labAdress);
			this.groupBox1.Controls.Add(this.labVersion);
			this.groupBox1.Controls.Add(this.labName);
			this.groupBox1.Controls.Add(this.livModule);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// textBoxDomain
			// 
			resources.ApplyResources(this.textBoxDomain, "textBoxDomain");
			this.textBoxDomain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDomain.Name = "textBoxDomain";
			this.textBoxDomain.ReadOnly = true;
			// 
			// labelDomain
			// 
			resources.ApplyResources(this.labelDomain, "labelDomain");
			this.labelDomain.BackColor = System.Drawing.SystemColors.Control;
			this.labelDomain.Name = "labelDomain";
			// 
			// textBoxLicense
			// 
			resources.ApplyResources(this.textBoxLicense, "textBoxLicense");
			this.textBoxLicense.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxLicense.Name = "textBoxLicense";
			this.textBoxLicense.ReadOnly = true;
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.Name = "txtName";
			this.txtName.ReadOnly = true;
			// 
			// txtVersion
			// 
			resources.ApplyResources(this.txtVersion, "txtVersion");
			this.txtVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.ReadOnly = true;
			// 
			// txtAlias
			// 
			resources.ApplyResources(this.txtAlias, "txtAlias");
			this.txtAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAlias.Name = "txtAlias";
			this.txtAlias.ReadOnly = true;
			// 
			// txtCopyright
			// 
			resources.ApplyResources(this.txtCopyright, "txtCopyright");
			this.txtCopyright.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCopyright.Name = "txtCopyright";
			this.txtCopyright.ReadOnly = true;
			// 
			// labCopyright
			// 
			resources.ApplyResources(this.labCopyright, "labCopyright");
			this.labCopyright.BackColor = System.Drawing.SystemColors.Control;
			this.labCopyright.Name = "labCopyright";
			// 
			// txtAdress
			// 
			resources.ApplyResources(this.txtAdress, "txtAdress");
			this.txtAdress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAdress.Name = "txtAdress";
			this.txtAdress.ReadOnly = true;
			// 
			// labAdress
			// 
			resources.ApplyResources(this.labAdress, "labAdress");
			this.labAdress.BackColor = System.Drawing.SystemColors.Control;
			this.labAdress.Name = "labAdress";
			// 
			// labVersion
			// 
			resources.ApplyResources(this.labVersion, "labVersion");
			this.labVersion.BackColor = System.Drawing.SystemColors.Control;
			this.labVersion.Name = "labVersion";
			// 
			// labName
			// 
			resources.ApplyResources(this.labName, "labName");
			this.labName.BackColor = System.Drawing.SystemColors.Control;
			this.labName.Name = "labName";
			// 
			// livModule
			// 
			resources.ApplyResources(this.livModule, "livModule");
			this.livModule.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colModul,
				this.colNumber});
			this.livModule.GridLines = true;
			this.livModule.HideSelection = false;
			this.livModule.Name = "livModule";
			this.livModule.UseCompatibleStateImageBehavior = false;
			this.livModule.View = System.Windows.Forms.View.Details;
			// 
			// colModul
			// 
			resources.ApplyResources(this.colModul, "colModul");
			// 
			// colNumber
			// 
			resources.ApplyResources(this.colNumber, "colNumber");
			// 
			// picHydro
			// 
			resources.ApplyResources(this.picHydro, "picHydro");
			this.picHydro.Name = "picHydro";
			this.picHydro.TabStop = false;
			// 
			// FrmAbout
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.picHydro);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAbout";
			this.Load += new System.EventHandler(this.FrmAbout_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picHydro)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
