/*
 * Lets the user switch the license type held in General.Licenstype using three radio buttons.
 * LoadValues checks the button that matches the current value. OK writes the checked choice back
 * and closes the form, while Cancel closes it without writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Net.NetworkInformation;
using Hydrocom6.Intern;

namespace Hydrocom6.Forms.Extras
{
	public class FrmVirtualLicense : System.Windows.Forms.Form
	{
        private System.Windows.Forms.RadioButton radBasic;
        private System.Windows.Forms.RadioButton radFull;
        private System.Windows.Forms.RadioButton radProfessional;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.ComponentModel.IContainer components = null;

        public FrmVirtualLicense()
		{
			InitializeComponent();
			LoadValues();
		}

        private void LoadValues()
        {
            // If Licenstype matches none of the three types, no button starts checked, and OK then
            // leaves the value unchanged.
            if (General.Licenstype == HTLicense.VersionType.Basic) radBasic.Checked = true;
            if (General.Licenstype == HTLicense.VersionType.Full) radFull.Checked = true;
            if (General.Licenstype == HTLicense.VersionType.Professional) radProfessional.Checked = true;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // The three buttons share one container, so they exclude each other and at most one of
            // these assignments runs.
            if (radBasic.Checked) General.Licenstype = HTLicense.VersionType.Basic;
            if (radFull.Checked) General.Licenstype = HTLicense.VersionType.Full;
            if (radProfessional.Checked) General.Licenstype = HTLicense.VersionType.Professional;
            // The form is closed by disposing it and no DialogResult is set, so the result is
            // visible only through General.Licenstype.
            Dispose();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVirtualLicense));
            this.radBasic = new System.Windows.Forms.RadioButton();
            this.radFull = new System.Windows.Forms.RadioButton();
            this.radProfessional = new System.Windows.Forms.RadioButton();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radBasic
            // 
            resources.ApplyResources(this.radBasic, "radBasic");
            this.radBasic.Name = "radBasic";
            this.radBasic.TabStop = true;
            this.radBasic.UseVisualStyleBackColor = true;
            // 
            // radFull
            // 
            resources.ApplyResources(this.radFull, "radFull");
            this.radFull.Name = "radFull";
            this.radFull.TabStop = true;
            this.radFull.UseVisualStyleBackColor = true;
            // 
            // radProfessional
            // 
            resources.ApplyResources(this.radProfessional, "radProfessional");
            this.radProfessional.Name = "radProfessional";
            this.radProfessional.TabStop = true;
            this.radProfessional.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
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
            // FrmVirtualLicense
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.radProfessional);
            this.Controls.Add(this.radFull);
            this.Controls.Add(this.radBasic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmVirtualLicense";
            this.ResumeLayout(false);
        }

    }
}
