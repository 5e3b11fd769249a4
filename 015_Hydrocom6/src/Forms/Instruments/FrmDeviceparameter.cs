/*
 * A dialog that shows the hardware parameters of one instrument. The constructor builds the
 * controls, keeps the instrument and its ComLib, then calls LoadValues. LoadValues asks the ComLib
 * for each value using the instrument's DeviceIndex and writes it into a read-only text box. Any
 * exception is shown through HTErrorHandler. The OK button disposes the form, and the help button
 * and F1 both open the same help topic.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Hydrocom6.Forms;
using Hydrocom6.Intern;
using Hydrocom6.Intern.Instrument;
using Hydrocom6.Resources;

namespace Hydrocom6.Forms.Instruments
{
	/// <summary>
	/// Shows the parameters of a connected device.
	/// </summary>
	public class FrmDeviceparameter : System.Windows.Forms.Form 
    {
        #region declarations
        private Hydrocom6.Intern.Instrument.Instrument instrument;
        /// <summary>
        /// Taken from instrument.ComLib in the constructor; every query in LoadValues goes through
        /// it together with instrument.DeviceIndex.
        /// </summary>
        private CHTComLib comLib;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.GroupBox grpParameter;
        private System.Windows.Forms.TextBox txtType;
        private System.Windows.Forms.Label labTyp;
        private System.Windows.Forms.Label labGeneral;
        private System.Windows.Forms.TextBox txtMemory;
        private System.Windows.Forms.Label labMemory;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.TextBox txtDIONumber;
        private System.Windows.Forms.Label labDIO;
        private System.Windows.Forms.TextBox txtFrequencyNumber;
        private System.Windows.Forms.Label labFrequency;
        private System.Windows.Forms.TextBox txtADNumber;
        private System.Windows.Forms.Label labADChannel;
        private System.Windows.Forms.TextBox txtSubtype;
        private System.Windows.Forms.Label labChannel;
        private System.Windows.Forms.TextBox txtTransmit;
        private System.Windows.Forms.Label labTransmit;
        private System.Windows.Forms.TextBox txtReceive;
        private System.Windows.Forms.Label labReceive;
        private System.Windows.Forms.Label labPuffer;
        private System.Windows.Forms.TextBox txtUSB;
        private System.Windows.Forms.Label labUSB;
        private System.Windows.Forms.Label labSmallRate;
        private System.Windows.Forms.TextBox txtRS232;
        private System.Windows.Forms.Label labRS232;
        private System.Windows.Forms.Label labNumber;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Windows Form Designer generated code
        internal FrmDeviceparameter(Hydrocom6.Intern.Instrument.Instrument instrument)
		{
			// Must run before LoadValues, because LoadValues writes into the controls created
			// here.
			InitializeComponent();
            this.instrument = instrument;
            this.comLib = instrument.ComLib;

            // Values are read once, at construction, and are not refreshed afterwards unless
            // LoadValues is called again.
            LoadValues();
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}
		#endregion

        #region form events

        private void FrmDeviceparameter_Load(object sender, System.EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }
        #endregion

        #region events

        public void LoadValues()
        {
            try
            {
                // Assigning rather than appending first resets the caption, so a repeated call
                // does not stack serial-number suffixes.
                grpParameter.Text = instrument.Devicename;
                uint ser = comLib.GetDeviceSerialNumber(instrument.DeviceIndex);
                // Gives a caption such as the device name followed by two spaces, the localized
                // serial label, " : " and the number, e.g. "... : 12345".
                grpParameter.Text += "  " + RMeasurement.Serial_No + " : " + ser.ToString();
                // Type and subtype are shown in uppercase hexadecimal, so a value of 26 appears as
                // "1A".
                txtType.Text = comLib.GetDeviceType(instrument.DeviceIndex).ToString("X");
                txtSubtype.Text = comLib.GetDeviceSubType(instrument.DeviceIndex).ToString("X");
                txtVersion.Text = comLib.GetDeviceVersion(instrument.DeviceIndex);
                txtMemory.Text = comLib.GetDeviceMaxMemory(instrument.DeviceIndex).ToString();
                txtADNumber.Text = comLib.GetDeviceAD(instrument.DeviceIndex).ToString();
                txtFrequencyNumber.Text = comLib.GetDeviceFRQ(instrument.DeviceIndex).ToString();
                txtDIONumber.Text = comLib.GetDeviceDIO(instrument.DeviceIndex).ToString();
                txtRS232.Text = comLib.GetDeviceMinRS(instrument.DeviceIndex).ToString();
                txtUSB.Text = comLib.GetDeviceMinUSB(instrument.DeviceIndex).ToString();
                txtReceive.Text = comLib.GetDeviceRBufSize(instrument.DeviceIndex).ToString();
                txtTransmit.Text = comLib.GetDeviceSBufSize(instrument.DeviceIndex).ToString();
            }
            catch (Exception ex)
            {
                    // If a query throws partway through, the fields set before it keep their new
                    // values and the later fields keep their previous text.
                    HTErrorHandler.Show(ex);
            }
        }

		private void butOK_Click(object sender, System.EventArgs e)
		{
			// Disposing closes the form directly; no DialogResult is set.
			this.Dispose();
		}


        private void FrmDeviceparameter_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Prefers a help file whose name ends in the current language, checked under the
            // startup folder; if it is absent, the generic Hydrocom6.chm is opened instead. Both
            // branches open topic 10050.
            if (!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + Intern.General.Language + ".chm"))
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10050");
            else
                Help.ShowHelp(this, "Help\\Hydrocom6" + Intern.General.Language + ".chm", HelpNavigator.TopicId, "10050");
        }

        private void FrmDeviceparameter_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 reuses the help-button handler; the new CancelEventArgs only satisfies the
            // signature and is not read.
            FrmDeviceparameter_HelpButtonClicked(sender, new CancelEventArgs());
        }

        #endregion

        #region Windows-Form-Designer
        /// <summary>
        /// Text, positions and sizes come from the form's resources through ApplyResources; every
        /// value text box is ReadOnly with TabStop off, so the dialog only displays data.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDeviceparameter));
            this.butOK = new System.Windows.Forms.Button();
            this.grpParameter = new System.Windows.Forms.GroupBox();
            this.labNumber = new System.Windows.Forms.Label();
            this.txtTransmit = new System.Windows.Forms.TextBox();
            this.labTransmit = new System.Windows.Forms.Label();
            this.txtReceive = new System.Windows.Forms.TextBox();
            this.labReceive = new System.Windows.Forms.Label();
            this.labPuffer = new System.Windows.Forms.Label();
            this.txtUSB = new System.Windows.Forms.TextBox();
            this.labUSB = new System.Windows.Forms.Label();
            this.labSmallRate = new System.Windows.Forms.Label();
            this.txtRS232 = new System.Windows.Forms.TextBox();
            this.labRS232 = new System.Windows.Forms.Label();
            this.txtDIONumber = new System.Windows.Forms.TextBox();
            this.labDIO = new System.Windows.Forms.Label();
            this.txtFrequencyNumber = new System.Windows.Forms.TextBox();
            this.labFrequency = new System.Windows.Forms.Label();
            this.txtADNumber = new System.Windows.Forms.TextBox();
            this.labADChannel = new System.Windows.Forms.Label();
            this.txtSubtype = new System.Windows.Forms.TextBox();
            this.labChannel = new System.Windows.Forms.Label();
            this.txtMemory = new System.Windows.Forms.TextBox();
            this.labMemory = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.labVersion = new System.Windows.Forms.Label();
            this.txtType = new System.Windows.Forms.TextBox();
            this.labTyp = new System.Windows.Forms.Label();
            this.labGeneral = new System.Windows.Forms.Label();
            this.grpParameter.SuspendLayout();
            this.SuspendLayout();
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
            // grpParameter
            // 
            this.grpParameter.AccessibleDescription = null;
            this.grpParameter.AccessibleName = null;
            resources.ApplyResources(this.grpParameter, "grpParameter");
            this.grpParameter.BackgroundImage = null;
            this.grpParameter.Controls.Add(this.labNumber);
            this.grpParameter.Controls.Add(this.txtTransmit);
            this.grpParameter.Controls.Add(this.labTransmit);
            this.grpParameter.Controls.Add(this.txtReceive);
            this.grpParameter.Controls.Add(this.labReceive);
            this.grpParameter.Controls.Add(this.labPuffer);
            this.grpParameter.Controls.Add(this.txtUSB);
            this.grpParameter.Controls.Add(this.labUSB);
            this.grpParameter.Controls.Add(this.labSmallRate);
            this.grpParameter.Controls.Add(this.txtRS232);
            this.grpParameter.Controls.Add(this.labRS232);
            this.grpParameter.Controls.Add(this.txtDIONumber);
            this.grpParameter.Controls.Add(this.labDIO);
            this.grpParameter.Controls.Add(this.txtFrequencyNumber);
            this.grpParameter.Controls.Add(this.labFrequency);
            this.grpParameter.Controls.Add(this.txtADNumber);
            this.grpParameter.Controls.Add(this.labADChannel);
            this.grpParameter.Controls.Add(this.txtSubtype);
            this.grpParameter.Controls.Add(this.labChannel);
            this.grpParameter.Controls.Add(this.txtMemory);
            this.grpParameter.Controls.Add(this.labMemory);
            this.grpParameter.Controls.Add(this.txtVersion);
            this.grpParameter.Controls.Add(this.labVersion);
            this.grpParameter.Controls.Add(this.txtType);
            this.grpParameter.Controls.Add(this.labTyp);
            this.grpParameter.Controls.Add(this.labGeneral);
            this.grpParameter.Font = null;
            this.grpParameter.Name = "grpParameter";
            this.grpParameter.TabStop = false;
            // 
            // labNumber
            // 
            this.labNumber.AccessibleDescription = null;
            this.labNumber.AccessibleName = null;
            resources.ApplyResources(this.labNumber, "labNumber");
            this.labNumber.Font = null;
            this.labNumber.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labNumber.Name = "labNumber";
            // 
            // txtTransmit
            // 
            this.txtTransmit.AccessibleDescription = null;
            this.txtTransmit.AccessibleName = null;
            resources.ApplyResources(this.txtTransmit, "txtTransmit");
            this.txtTransmit.BackColor = System.Drawing.SystemColors.Window;
            this.txtTransmit.BackgroundImage = null;
            this.txtTransmit.Name = "txtTransmit";
            this.txtTransmit.ReadOnly = true;
            this.txtTransmit.TabStop = false;
            // 
            // labTransmit
            // 
            this.labTransmit.AccessibleDescription = null;
            this.labTransmit.AccessibleName = null;
            resources.ApplyResources(this.labTransmit, "labTransmit");
            this.labTransmit.BackColor = System.Drawing.SystemColors.Control;
            this.labTransmit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labTransmit.Name = "labTransmit";
            // 
            // txtReceive
            // 
            this.txtReceive.AccessibleDescription = null;
            this.txtReceive.AccessibleName = null;
            resources.ApplyResources(this.txtReceive, "txtReceive");
            this.txtReceive.BackColor = System.Drawing.SystemColors.Window;
            this.txtReceive.BackgroundImage = null;
            this.txtReceive.Name = "txtReceive";
            this.txtReceive.ReadOnly = true;
            this.txtReceive.TabStop = false;
            // 
            // labReceive
            // 
            this.labReceive.AccessibleDescription = null;
            this.labReceive.AccessibleName = null;
            resources.ApplyResources(this.labReceive, "labReceive");
            this.labReceive.BackColor = System.Drawing.SystemColors.Control;
            this.labReceive.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labReceive.Name = "labReceive";
            // 
            // labPuffer
            // 
            this.labPuffer.AccessibleDescription = null;
            this.labPuffer.AccessibleName = null;
            resources.ApplyResources(this.labPuffer, "labPuffer");
            this.labPuffer.Font = null;
            this.labPuffer.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labPuffer.Name = "labPuffer";
            // 
            // txtUSB
            // 
            this.txtUSB.AccessibleDescription = null;
            this.txtUSB.AccessibleName = null;
            resources.ApplyResources(this.txtUSB, "txtUSB");
            this.txtUSB.BackColor = System.Drawing.SystemColors.Window;
            this.txtUSB.BackgroundImage = null;
            this.txtUSB.Name = "txtUSB";
            this.txtUSB.ReadOnly = true;
            this.txtUSB.TabStop = false;
            // 
            // labUSB
            // 
            this.labUSB.AccessibleDescription = null;
            this.labUSB.AccessibleName = null;
            resources.ApplyResources(this.labUSB, "labUSB");
            this.labUSB.BackColor = System.Drawing.SystemColors.Control;
            this.labUSB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labUSB.Name = "labUSB";
            // 
            // labSmallRate
            // 
            this.labSmallRate.AccessibleDescription = null;
            this.labSmallRate.AccessibleName = null;
            resources.ApplyResources(this.labSmallRate, "labSmallRate");
            this.labSmallRate.Font = null;
            this.labSmallRate.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labSmallRate.Name = "labSmallRate";
            // 
            // txtRS232
            // 
            this.txtRS232.AccessibleDescription = null;
            this.txtRS232.AccessibleName = null;
            resources.ApplyResources(this.txtRS232, "txtRS232");
            this.txtRS232.BackColor = System.Drawing.SystemColors.Window;
            this.txtRS232.BackgroundImage = null;
            this.txtRS232.Name = "txtRS232";
            this.txtRS232.ReadOnly = true;
            this.txtRS232.TabStop = false;
            // 
            // labRS232
            // 
            this.labRS232.AccessibleDescription = null;
            this.labRS232.AccessibleName = null;
            resources.ApplyResources(this.labRS232, "labRS232");
            this.labRS232.BackColor = System.Drawing.SystemColors.Control;
            this.labRS232.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labRS232.Name = "labRS232";
            // 
            // txtDIONumber
            // 
            this.txtDIONumber.AccessibleDescription = null;
            this.txtDIONumber.AccessibleName = null;
            resources.ApplyResources(this.txtDIONumber, "txtDIONumber");
            this.txtDIONumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtDIONumber.BackgroundImage = null;
            this.txtDIONumber.Name = "txtDIONumber";
            this.txtDIONumber.ReadOnly = true;
            this.txtDIONumber.TabStop = false;
            // 
            // labDIO
            // 
            this.labDIO.AccessibleDescription = null;
            this.labDIO.AccessibleName = null;
            resources.ApplyResources(this.labDIO, "labDIO");
            this.labDIO.BackColor = System.Drawing.SystemColors.Control;
            this.labDIO.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labDIO.Name = "labDIO";
            // 
            // txtFrequencyNumber
            // 
            this.txtFrequencyNumber.AccessibleDescription = null;
            this.txtFrequencyNumber.AccessibleName = null;
            resources.ApplyResources(this.txtFrequencyNumber, "txtFrequencyNumber");
            this.txtFrequencyNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtFrequencyNumber.BackgroundImage = null;
            this.txtFrequencyNumber.Name = "txtFrequencyNumber";
            this.txtFrequencyNumber.ReadOnly = true;
            this.txtFrequencyNumber.TabStop = false;
            // 
            // labFrequency
            // 
            this.labFrequency.AccessibleDescription = null;
            this.labFrequency.AccessibleName = null;
            resources.ApplyResources(this.labFrequency, "labFrequency");
            this.labFrequency.BackColor = System.Drawing.SystemColors.Control;
            this.labFrequency.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labFrequency.Name = "labFrequency";
            // 
            // txtADNumber
            // 
            this.txtADNumber.AccessibleDescription = null;
            this.txtADNumber.AccessibleName = null;
            resources.ApplyResources(this.txtADNumber, "txtADNumber");
            this.txtADNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtADNumber.BackgroundImage = null;
            this.txtADNumber.Name = "txtADNumber";
            this.txtADNumber.ReadOnly = true;
            this.txtADNumber.TabStop = false;
            // 
            // labADChannel
            // 
            this.labADChannel.AccessibleDescription = null;
            this.labADChannel.AccessibleName = null;
            resources.ApplyResources(this.labADChannel, "labADChannel");
            this.labADChannel.BackColor = System.Drawing.SystemColors.Control;
            this.labADChannel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labADChannel.Name = "labADChannel";
            // 
            // txtSubtype
            // 
            this.txtSubtype.AccessibleDescription = null;
            this.txtSubtype.AccessibleName = null;
            resources.ApplyResources(this.txtSubtype, "txtSubtype");
            this.txtSubtype.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubtype.BackgroundImage = null;
            this.txtSubtype.Name = "txtSubtype";
            this.txtSubtype.ReadOnly = true;
            this.txtSubtype.TabStop = false;
            // 
            // labChannel
            // 
            this.labChannel.AccessibleDescription = null;
            this.labChannel.AccessibleName = null;
            resources.ApplyResources(this.labChannel, "labChannel");
            this.labChannel.Font = null;
            this.labChannel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labChannel.Name = "labChannel";
            // 
            // txtMemory
            // 
            this.txtMemory.AccessibleDescription = null;
            this.txtMemory.AccessibleName = null;
            resources.ApplyResources(this.txtMemory, "txtMemory");
            this.txtMemory.BackColor = System.Drawing.SystemColors.Window;
            this.txtMemory.BackgroundImage = null;
            this.txtMemory.Name = "txtMemory";
            this.txtMemory.ReadOnly = true;
            this.txtMemory.TabStop = false;
            // 
            // labMemory
            // 
            this.labMemory.AccessibleDescription = null;
            this.labMemory.AccessibleName = null;
            resources.ApplyResources(this.labMemory, "labMemory");
            this.labMemory.BackColor = System.Drawing.SystemColors.Control;
            this.labMemory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labMemory.Name = "labMemory";
            // 
            // txtVersion
            // 
            this.txtVersion.AccessibleDescription = null;
            this.txtVersion.AccessibleName = null;
            resources.ApplyResources(this.txtVersion, "txtVersion");
            this.txtVersion.BackColor = System.Drawing.SystemColors.Window;
            this.txtVersion.BackgroundImage = null;
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.TabStop = false;
            // 
            // labVersion
            // 
            this.labVersion.AccessibleDescription = null;
            this.labVersion.AccessibleName = null;
            resources.ApplyResources(this.labVersion, "labVersion");
            this.labVersion.BackColor = System.Drawing.SystemColors.Control;
            this.labVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labVersion.Name = "labVersion";
            // 
            // txtType
            // 
            this.txtType.AccessibleDescription = null;
            this.txtType.AccessibleName = null;
            resources.ApplyResources(this.txtType, "txtType");
            this.txtType.BackColor = System.Drawing.SystemColors.Window;
            this.txtType.BackgroundImage = null;
            this.txtType.Name = "txtType";
            this.txtType.ReadOnly = true;
            this.txtType.TabStop = false;
            // 
            // labTyp
            // 
            this.labTyp.AccessibleDescription = null;
            this.labTyp.AccessibleName = null;
            resources.ApplyResources(this.labTyp, "labTyp");
            this.labTyp.BackColor = System.Drawing.SystemColors.Control;
            this.labTyp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labTyp.Name = "labTyp";
            // 
            // labGeneral
            // 
            this.labGeneral.AccessibleDescription = null;
            this.labGeneral.AccessibleName = null;
            resources.ApplyResources(this.labGeneral, "labGeneral");
            this.labGeneral.Font = null;
            this.labGeneral.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labGeneral.Name = "labGeneral";
            // 
            // FrmDeviceparameter
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.grpParameter);
            this.Controls.Add(this.butOK);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDeviceparameter";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmDeviceparameter_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmDeviceparameter_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmDeviceparameter_HelpRequested);
            this.grpParameter.ResumeLayout(false);
            this.grpParameter.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

    }
}
