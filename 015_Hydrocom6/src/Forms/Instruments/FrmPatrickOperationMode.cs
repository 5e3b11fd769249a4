/*
 * Edits measurement mode settings. Three check boxes are loaded from the data object's manual, I/O
 * and automatic flags. Two durations given in seconds are split into hour/minute/second and
 * minute/second fields. On OK, both durations must be non-zero; they are then combined back into
 * seconds, exposed through DelayTime and SampelTime, and the dialog returns OK. The check box
 * states are not written back to the data object in this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hydrocom6.Forms.Instruments
{
    public class FrmPatrickOperationMode : Form
    {
        /// <summary>
        /// Sample interval in seconds; after OK it lies between 1 and 3599, because both fields
        /// have a maximum of 59.
        /// </summary>
        private int sampleTime;
        /// <summary>
        /// Delay in seconds; after OK it lies between 1 and 86399, which is 23 h 59 min 59 s.
        /// </summary>
        private int delayTime;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.Label labSampleTime;
        private System.Windows.Forms.Label labDelayTime;
        private System.Windows.Forms.CheckBox chkTimeControl;
        private System.Windows.Forms.CheckBox chkButton;
        private System.Windows.Forms.CheckBox chkDigitalIO;
        private System.Windows.Forms.NumericUpDown numSampleMin;
        private System.Windows.Forms.NumericUpDown numSampleSec;
        private System.Windows.Forms.NumericUpDown numDelaySec;
        private System.Windows.Forms.NumericUpDown numDelayMin;
        private System.Windows.Forms.NumericUpDown numDelayHours;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Label labHours;
        private System.Windows.Forms.Label labSec;
        private System.Windows.Forms.Label labeMin;
        private System.ComponentModel.IContainer components = null;

        public int DelayTime
        {
            get { return delayTime; }
            set { delayTime = value; }
        }
        public int SampelTime
        {
            get { return sampleTime; }
            set { sampleTime = value; }
        }


        public FrmPatrickOperationMode(Data.PatrickData pd,
             int sampleTime, int delayTime)
        {
            InitializeComponent();
            this.delayTime = delayTime;
            this.sampleTime = sampleTime;
            chkButton.Checked = pd.MeasureManual;
            chkDigitalIO.Checked = pd.MeasureIO;
            chkTimeControl.Checked = pd.MeasureAuto;
            // A delayTime of 3725 splits into 1 h, 2 min and 5 s. Assigning a part above a field's
            // Maximum makes NumericUpDown throw.
            TimeSpan delay = new TimeSpan(0, 0, delayTime);
            numDelayHours.Value = delay.Hours;
            numDelayMin.Value = delay.Minutes;
            numDelaySec.Value = delay.Seconds;
            // A sampleTime of 150 splits into 2 min and 30 s.
            delay = new TimeSpan(0, 0, sampleTime);
            numSampleMin.Value = delay.Minutes;
            numSampleSec.Value = delay.Seconds;
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            // In the designer this button also has DialogResult set to Cancel.
            Dispose();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // A zero delay moves the focus to the seconds field and leaves the dialog open with no
            // result set.
            if (numDelayHours.Value == 0 && numDelayMin.Value == 0 && numDelaySec.Value == 0)
            {
                numDelaySec.Focus();
            }
            else if (numSampleMin.Value == 0 && numSampleSec.Value == 0)
            {
                numSampleSec.Focus();
            }
            else
            {
                // For example, 1 h, 2 min and 5 s gives 3600 + 120 + 5 = 3725.
                delayTime = (int)numDelayHours.Value * 60 * 60 + (int)numDelayMin.Value * 60 + (int)numDelaySec.Value;
                sampleTime = (int)numSampleMin.Value * 60 + (int)numSampleSec.Value;
                // Setting DialogResult closes a modal dialog; the caller then reads DelayTime and
                // SampelTime.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPatrickOperationMode));
            this.butCancel = new System.Windows.Forms.Button();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.labSec = new System.Windows.Forms.Label();
            this.labeMin = new System.Windows.Forms.Label();
            this.labHours = new System.Windows.Forms.Label();
            this.numDelaySec = new System.Windows.Forms.NumericUpDown();
            this.numDelayMin = new System.Windows.Forms.NumericUpDown();
            this.numDelayHours = new System.Windows.Forms.NumericUpDown();
            this.numSampleSec = new System.Windows.Forms.NumericUpDown();
            this.numSampleMin = new System.Windows.Forms.NumericUpDown();
            this.chkButton = new System.Windows.Forms.CheckBox();
            this.chkDigitalIO = new System.Windows.Forms.CheckBox();
            this.chkTimeControl = new System.Windows.Forms.CheckBox();
            this.labDelayTime = new System.Windows.Forms.Label();
            this.labSampleTime = new System.Windows.Forms.Label();
            this.butOK = new System.Windows.Forms.Button();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDelaySec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSampleSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSampleMin)).BeginInit();
            this.SuspendLayout();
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
            // grpMain
            // 
            this.grpMain.AccessibleDescription = null;
            this.grpMain.AccessibleName = null;
            resources.ApplyResources(this.grpMain, "grpMain");
            this.grpMain.BackgroundImage = null;
            this.grpMain.Controls.Add(this.labSec);
            this.grpMain.Controls.Add(this.labeMin);
            this.grpMain.Controls.Add(this.labHours);
            this.grpMain.Controls.Add(this.numDelaySec);
            this.grpMain.Controls.Add(this.numDelayMin);
            this.grpMain.Controls.Add(this.numDelayHours);
            this.grpMain.Controls.Add(this.numSampleSec);
            this.grpMain.Controls.Add(this.numSampleMin);
            this.grpMain.Controls.Add(this.chkButton);
            this.grpMain.Controls.Add(this.chkDigitalIO);
            this.grpMain.Controls.Add(this.chkTimeControl);
            this.grpMain.Controls.Add(this.labDelayTime);
            this.grpMain.Controls.Add(this.labSampleTime);
            this.grpMain.Font = null;
            this.grpMain.Name = "grpMain";
            this.grpMain.TabStop = false;
            // 
            // labSec
            // 
            this.labSec.AccessibleDescription = null;
            this.labSec.AccessibleName = null;
            resources.ApplyResources(this.labSec, "labSec");
            this.labSec.Font = null;
            this.labSec.Name = "labSec";
            // 
            // labeMin
            // 
            this.labeMin.AccessibleDescription = null;
            this.labeMin.AccessibleName = null;
            resources.ApplyResources(this.labeMin, "labeMin");
            this.labeMin.Font = null;
            this.labeMin.Name = "labeMin";
            // 
            // labHours
            // 
            this.labHours.AccessibleDescription = null;
            this.labHours.AccessibleName = null;
            resources.ApplyResources(this.labHours, "labHours");
            this.labHours.Font = null;
            this.labHours.Name = "labHours";
            // 
            // numDelaySec
            // 
            this.numDelaySec.AccessibleDescription = null;
            this.numDelaySec.AccessibleName = null;
            resources.ApplyResources(this.numDelaySec, "numDelaySec");
            this.numDelaySec.Font = null;
            this.numDelaySec.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numDelaySec.Name = "numDelaySec";
            // 
            // numDelayMin
            // 
            this.numDelayMin.AccessibleDescription = null;
            this.numDelayMin.AccessibleName = null;
            resources.ApplyResources(this.numDelayMin, "numDelayMin");
            this.numDelayMin.Font = null;
            this.numDelayMin.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numDelayMin.Name = "numDelayMin";
            // 
            // numDelayHours
            // 
            this.numDelayHours.AccessibleDescription = null;
            this.numDelayHours.AccessibleName = null;
            resources.ApplyResources(this.numDelayHours, "numDelayHours");
            this.numDelayHours.Font = null;
            this.numDelayHours.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numDelayHours.Name = "numDelayHours";
            // 
            // numSampleSec
            // 
            this.numSampleSec.AccessibleDescription = null;
            this.numSampleSec.AccessibleName = null;
            resources.ApplyResources(this.numSampleSec, "numSampleSec");
            this.numSampleSec.Font = null;
            this.numSampleSec.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numSampleSec.Name = "numSampleSec";
            // 
            // numSampleMin
            // 
            this.numSampleMin.AccessibleDescription = null;
            this.numSampleMin.AccessibleName = null;
            resources.ApplyResources(this.numSampleMin, "numSampleMin");
            this.numSampleMin.Font = null;
            this.numSampleMin.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numSampleMin.Name = "numSampleMin";
            // 
            // chkButton
            // 
            this.chkButton.AccessibleDescription = null;
            this.chkButton.AccessibleName = null;
            resources.ApplyResources(this.chkButton, "chkButton");
            this.chkButton.BackgroundImage = null;
            this.chkButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.chkButton.Font = null;
            this.chkButton.Name = "chkButton";
            this.chkButton.UseVisualStyleBackColor = true;
            // 
            // chkDigitalIO
            // 
            this.chkDigitalIO.AccessibleDescription = null;
            this.chkDigitalIO.AccessibleName = null;
            resources.ApplyResources(this.chkDigitalIO, "chkDigitalIO");
            this.chkDigitalIO.BackgroundImage = null;
            this.chkDigitalIO.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.chkDigitalIO.Font = null;
            this.chkDigitalIO.Name = "chkDigitalIO";
            this.chkDigitalIO.UseVisualStyleBackColor = true;
            // 
            // chkTimeControl
            // 
            this.chkTimeControl.AccessibleDescription = null;
            this.chkTimeControl.AccessibleName = null;
            resources.ApplyResources(this.chkTimeControl, "chkTimeControl");
            this.chkTimeControl.BackgroundImage = null;
            this.chkTimeControl.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.chkTimeControl.Font = null;
            this.chkTimeControl.Name = "chkTimeControl";
            this.chkTimeControl.UseVisualStyleBackColor = true;
            // 
            // labDelayTime
            // 
            this.labDelayTime.AccessibleDescription = null;
            this.labDelayTime.AccessibleName = null;
            resources.ApplyResources(this.labDelayTime, "labDelayTime");
            this.labDelayTime.BackColor = System.Drawing.SystemColors.Window;
            this.labDelayTime.Name = "labDelayTime";
            // 
            // labSampleTime
            // 
            this.labSampleTime.AccessibleDescription = null;
            this.labSampleTime.AccessibleName = null;
            resources.ApplyResources(this.labSampleTime, "labSampleTime");
            this.labSampleTime.BackColor = System.Drawing.SystemColors.Window;
            this.labSampleTime.Name = "labSampleTime";
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.butOK.Font = null;
            this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // FrmPatrickOperationMode
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = null;
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.butCancel);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.Name = "FrmPatrickOperationMode";
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDelaySec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSampleSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSampleMin)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
