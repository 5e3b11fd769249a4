/*
 * Edits one MemorySettings object in a dialog. LoadValues copies it into the controls, and
 * SaveValues copies the controls back before the object is written to a .cfg file or passed to
 * FrmHTTrack. On load, the connected device's type picks the instrument combo index. That
 * selection change rebuilds the channel list before LoadValues checks its items. SetControls
 * enables or restricts the trigger fields to match the selected trigger mode. Combo indices are
 * cast directly to the settings enums, so the item order in the resources must match those enums.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;

using Hydrocom6.Intern;
using Hydrocom6.Intern.Instrument;
using static Hydrocom6.Intern.General;


namespace Hydrocom6.Forms.Instruments
{
	public class FrmDeviceMemorySettings : System.Windows.Forms.Form
	{
		#region defines

		/// <summary>
		/// The one settings object shared by every handler; LoadValues reads it, SaveValues
		/// overwrites it, and loading a file replaces its contents.
		/// </summary>
		Hydrocom6.Data.Instrument.MemorySettings ms = new Hydrocom6.Data.Instrument.MemorySettings();
		/// <summary>
		/// Read only in the Load handler. It stays null with the parameterless constructor, which
		/// keeps the device read/send buttons disabled.
		/// </summary>
		Hydrocom6.Intern.Instrument.Instrument i = null;

		private ComboBox cobPretrigger;
		private Label labPretrigger;
		private ComboBox cobTrigger;
		private Label labTrigger;
		private NumericUpDown numScanrate;
		private Label labScanningRate;
		private NumericUpDown numStoringTime;
		private ListView livChannels;
		private Label labStoringTime;
		private Label labChannels;
		private Button butCancel;
		private TextBox txtTitle;
		private Label labTitle;
		private Label labConditionValue;
		private ComboBox cobCondition;
		private Label labCondition;
		private ComboBox cobScanrateUnit;
		private ComboBox cobStoringTimeUnit;
		private NumericUpDown numConditionValue;
		private ComboBox cobStoringMode;
		private Label labStoringMode;
		private ToolTip totMemoryProperties;
		private Button butDeviceReadProperties;
		private ComboBox cobInstrument;
		private Label labInstrument;
		private Button butDeviceSendProperties;
		private NumericUpDown numTriggerChannel;
		private Label labTriggerChannel;
		private ColumnHeader columnHeader1;
		private Label labMessages;
		private TabControl tacMain;
		private TabPage tabBasic;
		private TabPage tabGSM;
		private Button butUploadProperties;
		private Button butLoad;
		private Button butSave;
		private System.ComponentModel.IContainer components = null;
		private CheckBox chkEnableDatalog;
		private NumericUpDown numCyclicMeasurement;
		private Label labNoCyclicMeasurements;
		private Label labDevice;
		private CheckBox chkShutDownAfterPO;
		private Label labGSM;
		private CheckBox chkContinuousMeasuring;
		private Label labSMS;
		private TextBox txtSMS;
        private CheckBox chkDeleteMemAfterTransfer;
        private NumericUpDown numAutoPosInterval;
        private Label labAutoPosInterval;
        private ComboBox cobSendToHomepageMode;
        private Label labSendToHomePage;
        private CheckBox chkSendPosition;

		#endregion

		internal FrmDeviceMemorySettings()
		{
			InitializeComponent();
		}

		internal FrmDeviceMemorySettings( Instrument i)
		{
			System.Diagnostics.Debug.WriteLine("void FrmDeviceMemorySettings( Instrument i) {...}", "Entry");
			InitializeComponent();

			this.i = i;
			
		}


		private void FrmDeviceMemorySettings_Load(object sender, EventArgs e)
		{
			System.Diagnostics.Debug.WriteLine("private void FrmDeviceMemorySettings_Load(object sender, EventArgs e) {...}", "Entry");

			Utils.LoadSpecialIcon(this);

			//Ist ein Gerät in der Station angemeldet?
			this.butDeviceReadProperties.Enabled = this.butDeviceSendProperties.Enabled = false;
			// Device types map to combo indices 0, 1 and 2 (MS4010, MS5060, MS8050), the same
			// mapping SaveValues and butLoad_Click use. Any other type leaves idx at -1, so the
			// buttons stay disabled and the instrument combo is left unselected.
			if (this.i != null && this.i.IsConnected)
			{
				int idx = -1;
                if (this.i.DeviceType == DeviceTypes.MS8050)
                {
                    idx = 2;
                    this.numTriggerChannel.Maximum = 40;
                }
                if (this.i.DeviceType == DeviceTypes.MS5060)
                {
                    idx = 1;
                    this.numTriggerChannel.Maximum = 24;
                }
                if (this.i.DeviceType == DeviceTypes.MS4010)
                {
                    idx = 0;
                    this.numTriggerChannel.Maximum = 7;
                }
				
				if (idx >= 0)
				{
					this.butDeviceReadProperties.Enabled = this.butDeviceSendProperties.Enabled = true;
					// Changing SelectedIndex raises cobInstrument_SelectedIndexChanged, which
					// rebuilds livChannels for this device before LoadValues marks channels.
					this.cobInstrument.SelectedIndex = idx;
				}
			}

			LoadValues();

		}

		private void LoadValues()
		{

			this.txtTitle.Text = this.ms.Name;
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
			// stored values must fit the designer ranges, e.g. scanning rate 1..60 and cyclic
			// measurements 1..255.
			this.numStoringTime.Value = Convert.ToDecimal(this.ms.StorageTime);
			this.numScanrate.Value = Convert.ToDecimal(this.ms.ScanningRate);
			this.cobTrigger.SelectedIndex = (int)this.ms.TriggerMode;
			this.numTriggerChannel.Value = this.ms.TriggerChannel;
			// Pretrigger is kept in steps of ten across 11 combo entries, so a stored 30 selects
			// index 3.
			this.cobPretrigger.SelectedIndex = this.ms.Pretrigger / 10;
			// Units are matched by enum name here but read back by index in SaveValues, so the
			// combo item texts must equal the enum names for a round trip.
			this.cobScanrateUnit.Text = this.ms.ScanningRateUnit.ToString();
			this.cobStoringTimeUnit.Text = this.ms.StoringTimeUnit.ToString();
			this.cobCondition.SelectedIndex = (int)this.ms.Condition;
			this.numConditionValue.Value = (decimal)this.ms.ConditionValue;

			//Kanäle setzten
			string[] ChannelParts = this.ms.ChannelsDescription.Split(' ');
			// ChannelsDescription holds space-separated 1-based channel numbers. "1 3 16 " splits
			// into "1", "3", "16" and a trailing empty entry, which is skipped. Numbers beyond the
			// list length are ignored, and a non-numeric part makes int.Parse throw.
			foreach (string ChannelPart in ChannelParts)
			{
				if (ChannelPart != "")
				{
					int nr = int.Parse(ChannelPart);
					if (nr >= 1 && nr <= this.livChannels.Items.Count)
					{
						ListViewItem item = this.livChannels.Items[nr - 1];
						item.Checked = true;
					}
					this.butSave.Enabled = true;
				}
			}

			//GPS buchen
			if (this.ms.ChannelsDescription.Contains("16") && this.livChannels.Items.Count > 12
				&& this.livChannels.Items[12].Text.Trim() == "GPS")
			{
				ListViewItem item = this.livChannels.Items[12];
				item.Checked = true;
			}

			this.cobStoringMode.SelectedIndex = (int)this.ms.StoringMode;
			this.chkEnableDatalog.Checked = this.ms.EnableDataLog;
			this.chkContinuousMeasuring.Checked = this.ms.ContinuousMeasuring;
			this.numCyclicMeasurement.Value = this.ms.NoCyclicMeasurements;
			this.chkShutDownAfterPO.Checked = this.ms.ShutDownAfterPowerOff;
			this.txtSMS.Text = this.ms.SMS;
            this.cobSendToHomepageMode.SelectedIndex = (int)this.ms.SendToHomepage;

            // An interval of 0 means position sending is off. Any other value turns the checkbox
            // on and loads the spinner.
            if (ms.AutoPosInterval == 0)
            {
                this.chkSendPosition.Checked = false;
                this.numAutoPosInterval.Enabled = false;
            }
            else
            {
                this.chkSendPosition.Checked = true;
                this.numAutoPosInterval.Enabled = true;
                this.numAutoPosInterval.Value = this.ms.AutoPosInterval;
            }

            this.chkDeleteMemAfterTransfer.Checked = ms.DeleteMemAfterTransfer;

			// Runs last so the enabled state matches the trigger mode just loaded. Setting
			// cobTrigger.SelectedIndex above triggers it only when the index actually changes.
			this.SetControls();
		}

		/// <summary>
		/// Inverse of LoadValues. It must run before ms is saved or handed on, because controls are
		/// not bound to ms.
		/// </summary>
		private void SaveValues()
		{
			this.ms.Name = this.txtTitle.Text;
			this.ms.ChannelsDescription = "";
			foreach (ListViewItem c in this.livChannels.Items)
			{
				if (c.Checked)
				{
					// GPS is written back as "16". With channels 1, 2 and GPS checked the result
					// is "1 2 16 ".
					if (c.Text.Trim() == "GPS")
						this.ms.ChannelsDescription += "16 ";
					else
						this.ms.ChannelsDescription += c.Text.ToString() + " ";
				}
			}

			this.ms.StorageTime = (int)this.numStoringTime.Value;
			this.ms.ScanningRate = (int)this.numScanrate.Value;
			this.ms.TriggerMode = (Hydrocom6.Data.Instrument.MemorySettings.eTriggerMode)this.cobTrigger.SelectedIndex;
			this.ms.TriggerChannel = (int)this.numTriggerChannel.Value;
			// Reads the combo text, not the index, so the item texts must be plain integers or
			// int.Parse throws.
			this.ms.Pretrigger = int.Parse(this.cobPretrigger.Text);
			this.ms.Condition = (Hydrocom6.Data.Instrument.MemorySettings.eCondition)this.cobCondition.SelectedIndex;
			this.ms.ConditionValue = (float)this.numConditionValue.Value;
			this.ms.StoringMode = (Hydrocom6.Data.Instrument.MemorySettings.eStoringMode)this.cobStoringMode.SelectedIndex;
			this.ms.ScanningRateUnit = (Hydrocom6.Data.Instrument.MemorySettings.eTmeUnit)this.cobScanrateUnit.SelectedIndex;
			// The storing-time combo is offset by one from the enum: index 0 stores enum value 1.
			// The scan-rate combo maps one to one.
			this.ms.StoringTimeUnit = (Hydrocom6.Data.Instrument.MemorySettings.eTmeUnit)(this.cobStoringTimeUnit.SelectedIndex + 1);

			// There is no default branch: with no instrument selected (index -1), ms.DeviceType
			// keeps its previous value.
			switch (this.cobInstrument.SelectedIndex)
			{
				case 0:
					this.ms.DeviceType = DeviceTypes.MS4010;
					break;
				case 1:
					this.ms.DeviceType = DeviceTypes.MS5060;
					break;
				case 2:
					this.ms.DeviceType = DeviceTypes.MS8050;
					break;
			}

			this.ms.EnableDataLog = chkEnableDatalog.Checked;
			this.ms.ContinuousMeasuring = chkContinuousMeasuring.Checked;
			this.ms.NoCyclicMeasurements = (int)numCyclicMeasurement.Value;
			this.ms.ShutDownAfterPowerOff = chkShutDownAfterPO.Checked;
			this.ms.SMS = this.txtSMS.Text.Trim();

            this.ms.SendToHomepage = (Hydrocom6.Data.Instrument.MemorySettings.eSendToHomepage)this.cobSendToHomepageMode.SelectedIndex;
            if (!chkSendPosition.Checked)
            {
                // 0 is the same "off" value LoadValues tests for.
                ms.AutoPosInterval = 0;
            }
            else
            {
                ms.AutoPosInterval = (int)this.numAutoPosInterval.Value;
            }
            this.ms.DeleteMemAfterTransfer = this.chkDeleteMemAfterTransfer.Checked;
		}

		private void butSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog SFD = new SaveFileDialog();

			SFD.FileName = this.txtTitle.Text + ".cfg";
			SFD.Filter = "Konfigurationsdateien (*.cfg)|*.cfg|Alle Dateien (*.*)|*.*";
			// Values are copied into ms only after OK, so cancelling the dialog leaves ms
			// unchanged.
			if (SFD.ShowDialog() == DialogResult.OK)
			{
				SaveValues();
				ms.Save(SFD.FileName);
			}
		}

		private void cobTrigger_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetControls();
		}

		/// <summary>
		/// Starts by enabling everything and restoring three decimals and a 999999 maximum, then
		/// narrows by trigger index. Index 0 disables all trigger fields, index 1 leaves only the
		/// pretrigger enabled, and index 2 keeps all.
		/// </summary>
		private void SetControls()
		{
			this.cobCondition.Enabled = this.labCondition.Enabled =
			this.labConditionValue.Enabled = this.numConditionValue.Enabled =
			this.labPretrigger.Enabled = this.cobPretrigger.Enabled =
			this.labTriggerChannel.Enabled = this.numTriggerChannel.Enabled = true;

			this.numConditionValue.DecimalPlaces = 3;
			this.numConditionValue.Maximum = 999999;

			//Wenn kein Trigger gewählt ist
			if (this.cobTrigger.SelectedIndex == 0)
			{
				this.labCondition.Enabled = this.cobCondition.Enabled =
				this.labConditionValue.Enabled = this.numConditionValue.Enabled =
				this.labPretrigger.Enabled = this.cobPretrigger.Enabled =
				this.labTriggerChannel.Enabled = this.numTriggerChannel.Enabled = false;
			}

			//Wenn der Trigger auf Software steht
			if (this.cobTrigger.SelectedIndex == 1)
			{
				this.labCondition.Enabled = this.cobCondition.Enabled =
				this.labConditionValue.Enabled = this.numConditionValue.Enabled =
				this.labTriggerChannel.Enabled = this.numTriggerChannel.Enabled = false;
			}

			// Wenn der Trigger auf Extern steht
			if (this.cobTrigger.SelectedIndex == 2)
			{
				//Nichts ist hier zu tuen
			}
			else
			{
				// For every mode except index 2 the condition value becomes an integer 0..1. A
				// value above 1, such as 5.250, is reset to 0 before the maximum is lowered;
				// otherwise NumericUpDown would clamp it to 1.
				this.numConditionValue.DecimalPlaces = 0;
				if (this.numConditionValue.Value > 1)
					this.numConditionValue.Value = 0;
				this.numConditionValue.Maximum = 1;
			}

			// Keeps the cyclic-count spinner in step with the continuous flag after a load, as the
			// checkbox handler does on user changes.
			this.numCyclicMeasurement.Enabled = !this.chkContinuousMeasuring.Checked;
		}

		/// <summary>
		/// Any exception from the file dialog, ms.Load or filling the controls is caught and shown
		/// through HTErrorHandler.
		/// </summary>
		private void butLoad_Click(object sender, EventArgs e)
		{
			try
			{
				OpenFileDialog OFD = new OpenFileDialog();
				OFD.Filter = "Konfigurationsdateien (*.cfg)|*.cfg";
				if (OFD.ShowDialog() == DialogResult.OK)
				{
					ms.Load(OFD.FileName);
					// The list is rebuilt only if this actually changes the instrument index.
					switch (ms.DeviceType)
					{
						case DeviceTypes.MS4010:
							this.cobInstrument.SelectedIndex = 0;
							break;
						case DeviceTypes.MS5060:
							this.cobInstrument.SelectedIndex = 1;
							break;
						case DeviceTypes.MS8050:
							this.cobInstrument.SelectedIndex = 2;
							break;
					}
					// LoadValues only ever checks items and never unchecks them. When the
					// instrument is unchanged, the old ticks would otherwise survive.
					foreach (ListViewItem item in this.livChannels.Items)
						item.Checked = false;
					LoadValues();
				}
			}
			catch (Exception ex)
			{
				HTErrorHandler.Show(ex);
			}
		}

		/// <summary>
		/// Raised for each item as it is checked, including during LoadValues. Save and upload are
		/// enabled while at least one channel is ticked.
		/// </summary>
		private void livChannels_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			this.butUploadProperties.Enabled = butSave.Enabled = false;
			foreach (ListViewItem item in this.livChannels.Items)
			{
				if (item != null && item.Checked)
				{
					this.butUploadProperties.Enabled = butSave.Enabled = true;
					break;
				}
			}
		}

		private void butUploadProperties_Click(object sender, EventArgs e)
		{
			// Copies the controls into ms first, so FrmHTTrack receives the values currently on
			// screen, not the last loaded ones.
			this.SaveValues();
			FrmHTTrack F = new FrmHTTrack(ms);
			F.ShowDialog();
		}

		private void cobInstrument_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clearing drops all ticks. Index 0 builds 12 numbered channels plus GPS (13 items,
			// GPS at index 12), index 1 builds 24 and index 2 builds 40. Item text is the channel
			// number SaveValues writes out.
			this.livChannels.Items.Clear();

			switch (this.cobInstrument.SelectedIndex)
			{
				case 0:
					numTriggerChannel.Maximum = 8;

					for (int i = 1; i <= 12; i++)
						this.livChannels.Items.Add(i.ToString());
					this.livChannels.Items.Add("GPS");
					break;
				case 1:
					numTriggerChannel.Maximum = 24;

					for (int i = 1; i <= 24; i++)
						this.livChannels.Items.Add(i.ToString());
					break;
				case 2:
					numTriggerChannel.Maximum = 40;

					for (int i = 1; i <= 40; i++)
						this.livChannels.Items.Add(i.ToString());
					break;
			}
		}

		private void chkContinuousMeasuring_CheckedChanged(object sender, EventArgs e)
		{
			this.numCyclicMeasurement.Enabled = !this.chkContinuousMeasuring.Checked;;
		}

        private void chkSendPosition_CheckedChanged(object sender, EventArgs e)
        {
            this.numAutoPosInterval.Enabled = this.chkSendPosition.Checked;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Combo items come from resources. Their count and order are what the SelectedIndex casts
		/// in LoadValues and SaveValues depend on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDeviceMemorySettings));
			this.numTriggerChannel = new System.Windows.Forms.NumericUpDown();
			this.labTriggerChannel = new System.Windows.Forms.Label();
			this.butDeviceSendProperties = new System.Windows.Forms.Button();
			this.cobInstrument = new System.Windows.Forms.ComboBox();
			this.labInstrument = new System.Windows.Forms.Label();
			this.butDeviceReadProperties = new System.Windows.Forms.Button();
			this.cobStoringMode = new System.Windows.Forms.ComboBox();
			this.labStoringMode = new System.Windows.Forms.Label();
			this.numConditionValue = new System.Windows.Forms.NumericUpDown();
			this.cobScanrateUnit = new System.Windows.Forms.ComboBox();
			this.cobStoringTimeUnit = new System.Windows.Forms.ComboBox();
			this.labConditionValue = new System.Windows.Forms.Label();
			this.cobCondition = new System.Windows.Forms.ComboBox();
			this.labCondition = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.labTitle = new System.Windows.Forms.Label();
			this.cobPretrigger = new System.Windows.Forms.ComboBox();
			this.labPretrigger = new System.Windows.Forms.Label();
			this.cobTrigger = new System.Windows.Forms.ComboBox();
			this.labTrigger = new System.Windows.Forms.Label();
			this.numScanrate = new System.Windows.Forms.NumericUpDown();
			this.labScanningRate = new System.Windows.Forms.Label();
			this.numStoringTime = new System.Windows.Forms.NumericUpDown();
			this.livChannels = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.labStoringTime = new System.Windows.Forms.Label();
			this.labChannels = new System.Windows.Forms.Label();
			this.butCancel = new System.Windows.Forms.Button();
			this.totMemoryProperties = new System.Windows.Forms.ToolTip(this.components);
			this.butUploadProperties = new System.Windows.Forms.Button();
			this.butLoad = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.chkContinuousMeasuring = new System.Windows.Forms.CheckBox();
			this.labNoCyclicMeasurements = new System.Windows.Forms.Label();
			this.chkShutDownAfterPO = new System.Windows.Forms.CheckBox();
			this.chkEnableDatalog = new System.Windows.Forms.CheckBox();
			this.chkDeleteMemAfterTransfer = new System.Windows.Forms.CheckBox();
			this.labSMS = new System.Windows.Forms.Label();
			this.chkSendPosition = new System.Windows.Forms.CheckBox();
			this.labMessages = new System.Windows.Forms.Label();
			this.tacMain = new System.Windows.Forms.TabControl();
			this.tabBasic = new System.Windows.Forms.TabPage();
			this.tabGSM = new System.Windows.Forms.TabPage();
			this.cobSendToHomepageMode = new System.Windows.Forms.ComboBox();
			this.labSendToHomePage = new System.Windows.Forms.Label();
			this.numAutoPosInterval = new System.Windows.Forms.NumericUpDown();
			this.labAutoPosInterval = new System.Windows.Forms.Label();
			this.txtSMS = new System.Windows.Forms.TextBox();
			this.labGSM = new System.Windows.Forms.Label();
			this.numCyclicMeasurement = new System.Windows.Forms.NumericUpDown();
			this.labDevice = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numTriggerChannel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numConditionValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numScanrate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStoringTime)).BeginInit();
			this.tacMain.SuspendLayout();
			this.tabBasic.SuspendLayout();
			this.tabGSM.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAutoPosInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCyclicMeasurement)).BeginInit();
			this.SuspendLayout();
			// 
			// numTriggerChannel
			// 
			this.numTriggerChannel.AccessibleDescription = null;
			this.numTriggerChannel.AccessibleName = null;
			resources.ApplyResources(this.numTriggerChannel, "numTriggerChannel");
			this.numTriggerChannel.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
			this.numTriggerChannel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numTriggerChannel.Name = "numTriggerChannel";
			this.totMemoryProperties.SetToolTip(this.numTriggerChannel, resources.GetString("numTriggerChannel.ToolTip"));
			this.numTriggerChannel.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// labTriggerChannel
			// 
			this.labTriggerChannel.AccessibleDescription = null;
			this.labTriggerChannel.AccessibleName = null;
			resources.ApplyResources(this.labTriggerChannel, "labTriggerChannel");
			this.labTriggerChannel.BackColor = System.Drawing.SystemColors.Window;
			this.labTriggerChannel.Name = "labTriggerChannel";
			this.totMemoryProperties.SetToolTip(this.labTriggerChannel, resources.GetString("labTriggerChannel.ToolTip"));
			// 
			// butDeviceSendProperties
			// 
			this.butDeviceSendProperties.AccessibleDescription = null;
			this.butDeviceSendProperties.AccessibleName = null;
			resources.ApplyResources(this.butDeviceSendProperties, "butDeviceSendProperties");
			this.butDeviceSendProperties.BackgroundImage = Hydrocom6.Properties.Resources.Arrow_Down_Blue_16;
			this.butDeviceSendProperties.Font = null;
			this.butDeviceSendProperties.Name = "butDeviceSendProperties";
			this.totMemoryProperties.SetToolTip(this.butDeviceSendProperties, resources.GetString("butDeviceSendProperties.ToolTip"));
			this.butDeviceSendProperties.UseVisualStyleBackColor = true;
			// 
			// cobInstrument
			// 
			this.cobInstrument.AccessibleDescription = null;
			this.cobInstrument.AccessibleName = null;
			resources.ApplyResources(this.cobInstrument, "cobInstrument");
			this.cobInstrument.BackgroundImage = null;
			this.cobInstrument.Font = null;
			this.cobInstrument.FormattingEnabled = true;
			this.cobInstrument.Items.AddRange(new object[] {
				resources.GetString("cobInstrument.Items"),
				resources.GetString("cobInstrument.Items1"),
				resources.GetString("cobInstrument.Items2")});
			this.cobInstrument.Name = "cobInstrument";
			this.totMemoryProperties.SetToolTip(this.cobInstrument, resources.GetString("cobInstrument.ToolTip"));
			this.cobInstrument.SelectedIndexChanged += new System.EventHandler(this.cobInstrument_SelectedIndexChanged);
			// 
			// labInstrument
			// 
			this.labInstrument.AccessibleDescription = null;
			this.labInstrument.AccessibleName = null;
			resources.ApplyResources(this.labInstrument, "labInstrument");
			this.labInstrument.BackColor = System.Drawing.SystemColors.Window;
			this.labInstrument.Name = "labInstrument";
			this.totMemoryProperties.SetToolTip(this.labInstrument, resources.GetString("labInstrument.ToolTip"));
			// 
			// butDeviceReadProperties
			// 
			this.butDeviceReadProperties.AccessibleDescription = null;
			this.butDeviceReadProperties.AccessibleName = null;
			resources.ApplyResources(this.butDeviceReadProperties, "butDeviceReadProperties");
			this.butDeviceReadProperties.BackgroundImage = Hydrocom6.Properties.Resources.Arrow_Up_Blue_16;
			this.butDeviceReadProperties.Font = null;
			this.butDeviceReadProperties.Name = "butDeviceReadProperties";
			this.totMemoryProperties.SetToolTip(this.butDeviceReadProperties, resources.GetString("butDeviceReadProperties.ToolTip"));
			this.butDeviceReadProperties.UseVisualStyleBackColor = true;
			// 
			// cobStoringMode
			// 
			this.cobStoringMode.AccessibleDescription = null;
			this.cobStoringMode.AccessibleName = null;
			resources.ApplyResources(this.cobStoringMode, "cobStoringMode");
			this.cobStoringMode.BackgroundImage = null;
			this.cobStoringMode.Font = null;
			this.cobStoringMode.FormattingEnabled = true;
			this.cobStoringMode.Items.AddRange(new object[] {
				resources.GetString("cobStoringMode.Items"),
				resources.GetString("cobStoringMode.Items1")});
			this.cobStoringMode.Name = "cobStoringMode";
			this.totMemoryProperties.SetToolTip(this.cobStoringMode, resources.GetString("cobStoringMode.ToolTip"));
			// 
			// labStoringMode
			// 
			this.labStoringMode.AccessibleDescription = null;
			this.labStoringMode.AccessibleName = null;
			resources.ApplyResources(this.labStoringMode, "labStoringMode");
			this.labStoringMode.BackColor = System.Drawing.SystemColors.Window;
			this.labStoringMode.Name = "labStoringMode";
			this.totMemoryProperties.SetToolTip(this.labStoringMode, resources.GetString("labStoringMode.ToolTip"));
			// 
			// numConditionValue
			// 
			this.numConditionValue.AccessibleDescription = null;
			this.numConditionValue.AccessibleName = null;
			resources.ApplyResources(this.numConditionValue, "numConditionValue");
			this.numConditionValue.DecimalPlaces = 3;
			this.numConditionValue.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
			this.numConditionValue.Name = "numConditionValue";
			this.totMemoryProperties.SetToolTip(this.numConditionValue, resources.GetString("numConditionValue.ToolTip"));
			this.numConditionValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// cobScanrateUnit
			// 
			this.cobScanrateUnit.AccessibleDescription = null;
			this.cobScanrateUnit.AccessibleName = null;
			resources.ApplyResources(this.cobScanrateUnit, "cobScanrateUnit");
			this.cobScanrateUnit.BackgroundImage = null;
			this.cobScanrateUnit.Font = null;
			this.cobScanrateUnit.FormattingEnabled = true;
			this.cobScanrateUnit.Items.AddRange(new object[] {
				resources.GetString("cobScanrateUnit.Items"),
				resources.GetString("cobScanrateUnit.Items1"),
				resources.GetString("cobScanrateUnit.Items2")});
			this.cobScanrateUnit.Name = "cobScanrateUnit";
			this.totMemoryProperties.SetToolTip(this.cobScanrateUnit, resources.GetString("cobScanrateUnit.ToolTip"));
			// 
			// cobStoringTimeUnit
			// 
			this.cobStoringTimeUnit.AccessibleDescription = null;
			this.cobStoringTimeUnit.AccessibleName = null;
			resources.ApplyResources(this.cobStoringTimeUnit, "cobStoringTimeUnit");
			this.cobStoringTimeUnit.BackgroundImage = null;
			this.cobStoringTimeUnit.Font = null;
			this.cobStoringTimeUnit.FormattingEnabled = true;
			this.cobStoringTimeUnit.Items.AddRange(new object[] {
				resources.GetString("cobStoringTimeUnit.Items"),
				resources.GetString("cobStoringTimeUnit.Items1"),
				resources.GetString("cobStoringTimeUnit.Items2")});
			this.cobStoringTimeUnit.Name = "cobStoringTimeUnit";
			this.totMemoryProperties.SetToolTip(this.cobStoringTimeUnit, resources.GetString("cobStoringTimeUnit.ToolTip"));
			// 
			// labConditionValue
			// 
			this.labConditionValue.AccessibleDescription = null;
			this.labConditionValue.AccessibleName = null;
			resources.ApplyResources(this.labConditionValue, "labConditionValue");
			this.labConditionValue.BackColor = System.Drawing.SystemColors.Window;
			this.labConditionValue.Name = "labConditionValue";
			this.totMemoryProperties.SetToolTip(this.labConditionValue, resources.GetString("labConditionValue.ToolTip"));
			// 
			// cobCondition
			// 
			this.cobCondition.AccessibleDescription = null;
			this.cobCondition.AccessibleName = null;
			resources.ApplyResources(this.cobCondition, "cobCondition");
			this.cobCondition.BackgroundImage = null;
			this.cobCondition.Font = null;
			this.cobCondition.FormattingEnabled = true;
			this.cobCondition.Items.AddRange(new object[] {
				resources.GetString("cobCondition.Items"),
				resources.GetString("cobCondition.Items1"),
				resources.GetString("cobCondition.Items2"),
				resources.GetString("cobCondition.Items3")});
			this.cobCondition.Name = "cobCondition";
			this.totMemoryProperties.SetToolTip(this.cobCondition, resources.GetString("cobCondition.ToolTip"));
			// 
			// labCondition
			// 
			this.labCondition.AccessibleDescription = null;
			this.labCondition.AccessibleName = null;
			resources.ApplyResources(this.labCondition, "labCondition");
			this.labCondition.BackColor = System.Drawing.SystemColors.Window;
			this.labCondition.Name = "labCondition";
			this.totMemoryProperties.SetToolTip(this.labCondition, resources.GetString("labCondition.ToolTip"));
			// 
			// txtTitle
			// 
			this.txtTitle.AccessibleDescription = null;
			this.txtTitle.AccessibleName = null;
			resources.ApplyResources(this.txtTitle, "txtTitle");
			this.txtTitle.BackgroundImage = null;
			this.txtTitle.Name = "txtTitle";
			this.totMemoryProperties.SetToolTip(this.txtTitle, resources.GetString("txtTitle.ToolTip"));
			// 
			// labTitle
			// 
			this.labTitle.AccessibleDescription = null;
			this.labTitle.AccessibleName = null;
			resources.ApplyResources(this.labTitle, "labTitle");
			this.labTitle.BackColor = System.Drawing.SystemColors.Window;
			this.labTitle.Font = null;
			this.labTitle.Name = "labTitle";
			this.totMemoryProperties.SetToolTip(this.labTitle, resources.GetString("labTitle.ToolTip"));
			// 
			// cobPretrigger
			// 
			this.cobPretrigger.AccessibleDescription = null;
			this.cobPretrigger.AccessibleName = null;
			resources.ApplyResources(this.cobPretrigger, "cobPretrigger");
			this.cobPretrigger.BackgroundImage = null;
			this.cobPretrigger.Font = null;
			this.cobPretrigger.FormattingEnabled = true;
			this.cobPretrigger.Items.AddRange(new object[] {
				resources.GetString("cobPretrigger.Items"),
				resources.GetString("cobPretrigger.Items1"),
				resources.GetString("cobPretrigger.Items2"),
				resources.GetString("cobPretrigger.Items3"),
				resources.GetString("cobPretrigger.Items4"),
				resources.GetString("cobPretrigger.Items5"),
				resources.GetString("cobPretrigger.Items6"),
				resources.GetString("cobPretrigger.Items7"),
				resources.GetString("cobPretrigger.Items8"),
				resources.GetString("cobPretrigger.Items9"),
				resources.GetString("cobPretrigger.Items10")});
			this.cobPretrigger.Name = "cobPretrigger";
			this.totMemoryProperties.SetToolTip(this.cobPretrigger, resources.GetString("cobPretrigger.ToolTip"));
			// 
			// labPretrigger
			// 
			this.labPretrigger.AccessibleDescription = null;
			this.labPretrigger.AccessibleName = null;
			resources.ApplyResources(this.labPretrigger, "labPretrigger");
			this.labPretrigger.BackColor = System.Drawing.SystemColors.Window;
			this.labPretrigger.Name = "labPretrigger";
			this.totMemoryProperties.SetToolTip(this.labPretrigger, resources.GetString("labPretrigger.ToolTip"));
			// 
			// cobTrigger
			// 
			this.cobTrigger.AccessibleDescription = null;
			this.cobTrigger.AccessibleName = null;
			resources.ApplyResources(this.cobTrigger, "cobTrigger");
			this.cobTrigger.BackgroundImage = null;
			this.cobTrigger.Font = null;
			this.cobTrigger.FormattingEnabled = true;
			this.cobTrigger.Items.AddRange(new object[] {
				resources.GetString("cobTrigger.Items"),
				resources.GetString("cobTrigger.Items1"),
				resources.GetString("cobTrigger.Items2")});
			this.cobTrigger.Name = "cobTrigger";
			this.totMemoryProperties.SetToolTip(this.cobTrigger, resources.GetString("cobTrigger.ToolTip"));
			this.cobTrigger.SelectedIndexChanged += new System.EventHandler(this.cobTrigger_SelectedIndexChanged);
			// 
			// labTrigger
			// 
			this.labTrigger.AccessibleDescription = null;
			this.labTrigger.AccessibleName = null;
			resources.ApplyResources(this.labTrigger, "labTrigger");
			this.labTrigger.BackColor = System.Drawing.SystemColors.Window;
			this.labTrigger.Name = "labTrigger";
			this.totMemoryProperties.SetToolTip(this.labTrigger, resources.GetString("labTrigger.ToolTip"));
			// 
			// numScanrate
			// 
			this.numScanrate.AccessibleDescription = null;
			this.numScanrate.AccessibleName = null;
			resources.ApplyResources(this.numScanrate, "numScanrate");
			this.numScanrate.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.numScanrate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numScanrate.Name = "numScanrate";
			this.totMemoryProperties.SetToolTip(this.numScanrate, resources.GetString("numScanrate.ToolTip"));
			this.numScanrate.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// labScanningRate
			// 
			this.labScanningRate.AccessibleDescription = null;
			this.labScanningRate.AccessibleName = null;
			resources.ApplyResources(this.labScanningRate, "labScanningRate");
			this.labScanningRate.BackColor = System.Drawing.SystemColors.Window;
			this.labScanningRate.Name = "labScanningRate";
			this.totMemoryProperties.SetToolTip(this.labScanningRate, resources.GetString("labScanningRate.ToolTip"));
			// 
			// numStoringTime
			// 
			this.numStoringTime.AccessibleDescription = null;
			this.numStoringTime.AccessibleName = null;
			resources.ApplyResources(this.numStoringTime, "numStoringTime");
			this.numStoringTime.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
			this.numStoringTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numStoringTime.Name = "numStoringTime";
			this.totMemoryProperties.SetToolTip(this.numStoringTime, resources.GetString("numStoringTime.ToolTip"));
			this.numStoringTime.Value = new decimal(new int[] { 30, 0, 0, 0 });
			// 
			// livChannels
			// 
			this.livChannels.AccessibleDescription = null;
			this.livChannels.AccessibleName = null;
			resources.ApplyResources(this.livChannels, "livChannels");
			this.livChannels.BackgroundImage = null;
			this.livChannels.CheckBoxes = true;
			this.livChannels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1});
			this.livChannels.Font = null;
			this.livChannels.FullRowSelect = true;
			this.livChannels.GridLines = true;
			this.livChannels.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
				((System.Windows.Forms.ListViewItem)(resources.GetObject("livChannels.Items"))),
				((System.Windows.Forms.ListViewItem)(resources.GetObject("livChannels.Items1"))),
				((System.Windows.Forms.ListViewItem)(resources.GetObject("livChannels.Items2"))),
				((System.Windows.Forms.ListViewItem)(resources.GetObject("livChannels.Items3"))),
				((System.Windows.Forms.ListViewItem)(resources.GetObject("livChannels.Items4"))),
				((System.Windows.Forms.ListViewItem)(resources.GetObject("livChannels.Items5"))),
				((System.Windows.Forms.ListViewItem)(resources.GetObject("livChannels.Items6"))),
				((System.Windows.Forms.ListViewItem)(resources.GetObject("livChannels.Items7"))),
				((System.Windows.Forms.ListViewItem)(resources.GetObject("livChannels.Items8"))),
				((System.Windows.Forms.ListViewItem)(resources.GetObject("livChannels.Items9"))),
				((System.Windows.Forms.ListViewItem)(resources.GetObject("livChannels.Items10"))),
				((System.Windows.Forms.ListViewItem)(resources.GetObject("livChannels.Items11"))),
				((System.Windows.Forms.ListViewItem)(resources.GetObject("livChannels.Items12")))});
			this.livChannels.MultiSelect = false;
			this.livChannels.Name = "livChannels";
			this.livChannels.ShowItemToolTips = true;
			this.totMemoryProperties.SetToolTip(this.livChannels, resources.GetString("livChannels.ToolTip"));
			this.livChannels.UseCompatibleStateImageBehavior = false;
			this.livChannels.View = System.Windows.Forms.View.List;
			this.livChannels.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.livChannels_ItemChecked);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// labStoringTime
			// 
			this.labStoringTime.AccessibleDescription = null;
			this.labStoringTime.AccessibleName = null;
			resources.ApplyResources(this.labStoringTime, "labStoringTime");
			this.labStoringTime.BackColor = System.Drawing.SystemColors.Window;
			this.labStoringTime.Name = "labStoringTime";
			this.totMemoryProperties.SetToolTip(this.labStoringTime, resources.GetString("labStoringTime.ToolTip"));
			// 
			// labChannels
			// 
			this.labChannels.AccessibleDescription = null;
			this.labChannels.AccessibleName = null;
			resources.ApplyResources(this.labChannels, "labChannels");
			this.labChannels.BackColor = System.Drawing.SystemColors.Window;
			this.labChannels.Name = "labChannels";
			this.totMemoryProperties.SetToolTip(this.labChannels, resources.GetString("labChannels.ToolTip"));
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Font = null;
			this.butCancel.Image = Hydrocom6.Properties.Resources.cancel;
			this.butCancel.Name = "butCancel";
			this.totMemoryProperties.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			this.butCancel.UseVisualStyleBackColor = true;
			// 
			// butUploadProperties
			// 
			this.butUploadProperties.AccessibleDescription = null;
			this.butUploadProperties.AccessibleName = null;
			resources.ApplyResources(this.butUploadProperties, "butUploadProperties");
			this.butUploadProperties.BackgroundImage = Hydrocom6.Properties.Resources.Earth1_16;
			this.butUploadProperties.Font = null;
			this.butUploadProperties.Name = "butUploadProperties";
			this.totMemoryProperties.SetToolTip(this.butUploadProperties, resources.GetString("butUploadProperties.ToolTip"));
			this.butUploadProperties.UseVisualStyleBackColor = true;
			this.butUploadProperties.Click += new System.EventHandler(this.butUploadProperties_Click);
			// 
			// butLoad
			// 
			this.butLoad.AccessibleDescription = null;
			this.butLoad.AccessibleName = null;
			resources.ApplyResources(this.butLoad, "butLoad");
			this.butLoad.BackgroundImage = Hydrocom6.Properties.Resources.FileOpen;
			this.butLoad.Font = null;
			this.butLoad.Name = "butLoad";
			this.totMemoryProperties.SetToolTip(this.butLoad, resources.GetString("butLoad.ToolTip"));
			this.butLoad.UseVisualStyleBackColor = true;
			this.butLoad.Click += new System.EventHandler(this.butLoad_Click);
			// 
			// butSave
			// 
			this.butSave.AccessibleDescription = null;
			this.butSave.AccessibleName = null;
			resources.ApplyResources(this.butSave, "butSave");
			this.butSave.BackgroundImage = Hydrocom6.Properties.Resources.FileSave16;
			this.butSave.Font = null;
			this.butSave.Name = "butSave";
			this.totMemoryProperties.SetToolTip(this.butSave, resources.GetString("butSave.ToolTip"));
			this.butSave.UseVisualStyleBackColor = true;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// chkContinuousMeasuring
			// 
			this.chkContinuousMeasuring.AccessibleDescription = null;
			this.chkContinuousMeasuring.AccessibleName = null;
			resources.ApplyResources(this.chkContinuousMeasuring, "chkContinuousMeasuring");
			this.chkContinuousMeasuring.BackgroundImage = null;
			this.chkContinuousMeasuring.Font = null;
			this.chkContinuousMeasuring.Name = "chkContinuousMeasuring";
			this.totMemoryProperties.SetToolTip(this.chkContinuousMeasuring, resources.GetString("chkContinuousMeasuring.ToolTip"));
			this.chkContinuousMeasuring.UseVisualStyleBackColor = true;
			this.chkContinuousMeasuring.CheckedChanged += new System.EventHandler(this.chkContinuousMeasuring_CheckedChanged);
			// 
			// labNoCyclicMeasurements
			// 
			this.labNoCyclicMeasurements.AccessibleDescription = null;
			this.labNoCyclicMeasurements.AccessibleName = null;
			resources.ApplyResources(this.labNoCyclicMeasurements, "labNoCyclicMeasurements");
			this.labNoCyclicMeasurements.BackColor = System.Drawing.SystemColors.Window;
			this.labNoCyclicMeasurements.Name = "labNoCyclicMeasurements";
			this.totMemoryProperties.SetToolTip(this.labNoCyclicMeasurements, resources.GetString("labNoCyclicMeasurements.ToolTip"));
			// 
			// chkShutDownAfterPO
			// 
			this.chkShutDownAfterPO.AccessibleDescription = null;
			this.chkShutDownAfterPO.AccessibleName = null;
			resources.ApplyResources(this.chkShutDownAfterPO, "chkShutDownAfterPO");
			this.chkShutDownAfterPO.BackgroundImage = null;
			this.chkShutDownAfterPO.Font = null;
			this.chkShutDownAfterPO.Name = "chkShutDownAfterPO";
			this.totMemoryProperties.SetToolTip(this.chkShutDownAfterPO, resources.GetString("chkShutDownAfterPO.ToolTip"));
			this.chkShutDownAfterPO.UseVisualStyleBackColor = true;
			// 
			// chkEnableDatalog
			// 
			this.chkEnableDatalog.AccessibleDescription = null;
			this.chkEnableDatalog.AccessibleName = null;
			resources.ApplyResources(this.chkEnableDatalog, "chkEnableDatalog");
			this.chkEnableDatalog.BackgroundImage = null;
			this.chkEnableDatalog.Font = null;
			this.chkEnableDatalog.Name = "chkEnableDatalog";
			this.totMemoryProperties.SetToolTip(this.chkEnableDatalog, resources.GetString("chkEnableDatalog.ToolTip"));
			this.chkEnableDatalog.UseVisualStyleBackColor = true;
			// 
			// chkDeleteMemAfterTransfer
			// 
			this.chkDeleteMemAfterTransfer.AccessibleDescription = null;
			this.chkDeleteMemAfterTransfer.AccessibleName = null;
			resources.ApplyResources(this.chkDeleteMemAfterTransfer, "chkDeleteMemAfterTransfer");
			this.chkDeleteMemAfterTransfer.BackgroundImage = null;
			this.chkDeleteMemAfterTransfer.Font = null;
			this.chkDeleteMemAfterTransfer.Name = "chkDeleteMemAfterTransfer";
			this.totMemoryProperties.SetToolTip(this.chkDeleteMemAfterTransfer, resources.GetString("chkDeleteMemAfterTransfer.ToolTip"));
			this.chkDeleteMemAfterTransfer.UseVisualStyleBackColor = true;
			// 
			// labSMS
			// 
			this.labSMS.AccessibleDescription = null;
			this.labSMS.AccessibleName = null;
			resources.ApplyResources(this.labSMS, "labSMS");
			this.labSMS.BackColor = System.Drawing.SystemColors.Window;
			this.labSMS.Name = "labSMS";
			this.totMemoryProperties.SetToolTip(this.labSMS, resources.GetString("labSMS.ToolTip"));
			// 
			// chkSendPosition
			// 
			this.chkSendPosition.AccessibleDescription = null;
			this.chkSendPosition.AccessibleName = null;
			resources.ApplyResources(this.chkSendPosition, "chkSendPosition");
			this.chkSendPosition.BackgroundImage = null;
			this.chkSendPosition.Font = null;
			this.chkSendPosition.Name = "chkSendPosition";
			this.totMemoryProperties.SetToolTip(this.chkSendPosition, resources.GetString("chkSendPosition.ToolTip"));
			this.chkSendPosition.UseVisualStyleBackColor = true;
			this.chkSendPosition.CheckedChanged += new System.EventHandler(this.chkSendPosition_CheckedChanged);
			// 
			// labMessages
			// 
			this.labMessages.AccessibleDescription = null;
			this.labMessages.AccessibleName = null;
			resources.ApplyResources(this.labMessages, "labMessages");
			this.labMessages.Font = null;
			this.labMessages.ForeColor = System.Drawing.SystemColors.Desktop;
			this.labMessages.Name = "labMessages";
			this.totMemoryProperties.SetToolTip(this.labMessages, resources.GetString("labMessages.ToolTip"));
			// 
			// tacMain
			// 
			this.tacMain.AccessibleDescription = null;
			this.tacMain.AccessibleName = null;
			resources.ApplyResources(this.tacMain, "tacMain");
			this.tacMain.BackgroundImage = null;
			this.tacMain.Controls.Add(this.tabBasic);
			this.tacMain.Controls.Add(this.tabGSM);
			this.tacMain.Font = null;
			this.tacMain.Multiline = true;
			this.tacMain.Name = "tacMain";
			this.tacMain.SelectedIndex = 0;
			this.totMemoryProperties.SetToolTip(this.tacMain, resources.GetString("tacMain.ToolTip"));
			// 
			// tabBasic
			// 
			this.tabBasic.AccessibleDescription = null;
			this.tabBasic.AccessibleName = null;
			resources.ApplyResources(this.tabBasic, "tabBasic");
			this.tabBasic.BackgroundImage = null;
			this.tabBasic.Controls.Add(this.cobTrigger);
			this.tabBasic.Controls.Add(this.cobCondition);
			this.tabBasic.Controls.Add(this.cobPretrigger);
			this.tabBasic.Controls.Add(this.numScanrate);
			this.tabBasic.Controls.Add(this.numStoringTime);
			this.tabBasic.Controls.Add(this.txtTitle);
			this.tabBasic.Controls.Add(this.numTriggerChannel);
			this.tabBasic.Controls.Add(this.labTitle);
			this.tabBasic.Controls.Add(this.labTriggerChannel);
			this.tabBasic.Controls.Add(this.labChannels);
			this.tabBasic.Controls.Add(this.butDeviceSendProperties);
			this.tabBasic.Controls.Add(this.labStoringTime);
			this.tabBasic.Controls.Add(this.cobInstrument);
			this.tabBasic.Controls.Add(this.livChannels);
			this.tabBasic.Controls.Add(this.labInstrument);
			this.tabBasic.Controls.Add(this.butDeviceReadProperties);
			this.tabBasic.Controls.Add(this.labScanningRate);
			this.tabBasic.Controls.Add(this.labTrigger);
			this.tabBasic.Controls.Add(this.cobStoringMode);
			this.tabBasic.Controls.Add(this.labStoringMode);
			this.tabBasic.Controls.Add(this.labPretrigger);
			this.tabBasic.Controls.Add(this.numConditionValue);
			this.tabBasic.Controls.Add(this.cobScanrateUnit);
			this.tabBasic.Controls.Add(this.cobStoringTimeUnit);
			this.tabBasic.Controls.Add(this.labCondition);
			this.tabBasic.Controls.Add(this.labConditionValue);
			this.tabBasic.Font = null;
			this.tabBasic.Name = "tabBasic";
			this.totMemoryProperties.SetToolTip(this.tabBasic, resources.GetString("tabBasic.ToolTip"));
			this.tabBasic.UseVisualStyleBackColor = true;
			// 
			// tabGSM
			// 
			this.tabGSM.AccessibleDescription = null;
			this.tabGSM.AccessibleName = null;
			resources.ApplyResources(this.tabGSM, "tabGSM");
			this.tabGSM.BackgroundImage = null;
			this.tabGSM.Controls.Add(this.chkSendPosition);
			this.tabGSM.Controls.Add(this.cobSendToHomepageMode);
			this.tabGSM.Controls.Add(this.labSendToHomePage);
			this.tabGSM.Controls.Add(this.chkDeleteMemAfterTransfer);
			this.tabGSM.Controls.Add(this.numAutoPosInterval);
			this.tabGSM.Controls.Add(this.labAutoPosInterval);
			this.tabGSM.Controls.Add(this.txtSMS);
			this.tabGSM.Controls.Add(this.labSMS);
			this.tabGSM.Controls.Add(this.labGSM);
			this.tabGSM.Controls.Add(this.chkContinuousMeasuring);
			this.tabGSM.Controls.Add(this.numCyclicMeasurement);
			this.tabGSM.Controls.Add(this.labNoCyclicMeasurements);
			this.tabGSM.Controls.Add(this.labDevice);
			this.tabGSM.Controls.Add(this.chkShutDownAfterPO);
			this.tabGSM.Controls.Add(this.chkEnableDatalog);
			this.tabGSM.Font = null;
			this.tabGSM.Name = "tabGSM";
			this.totMemoryProperties.SetToolTip(this.tabGSM, resources.GetString("tabGSM.ToolTip"));
			this.tabGSM.UseVisualStyleBackColor = true;
			// 
			// cobSendToHomepageMode
			// 
			this.cobSendToHomepageMode.AccessibleDescription = null;
			this.cobSendToHomepageMode.AccessibleName = null;
			resources.ApplyResources(this.cobSendToHomepageMode, "cobSendToHomepageMode");
			this.cobSendToHomepageMode.BackgroundImage = null;
			this.cobSendToHomepageMode.Font = null;
			this.cobSendToHomepageMode.FormattingEnabled = true;
			this.cobSendToHomepageMode.Items.AddRange(new object[] {
				resources.GetString("cobSendToHomepageMode.Items"),
				resources.GetString("cobSendToHomepageMode.Items1")});
			this.cobSendToHomepageMode.Name = "cobSendToHomepageMode";
			this.totMemoryProperties.SetToolTip(this.cobSendToHomepageMode, resources.GetString("cobSendToHomepageMode.ToolTip"));
			// 
			// labSendToHomePage
			// 
			this.labSendToHomePage.AccessibleDescription = null;
			this.labSendToHomePage.AccessibleName = null;
			resources.ApplyResources(this.labSendToHomePage, "labSendToHomePage");
			this.labSendToHomePage.BackColor = System.Drawing.SystemColors.Window;
			this.labSendToHomePage.Name = "labSendToHomePage";
			this.totMemoryProperties.SetToolTip(this.labSendToHomePage, resources.GetString("labSendToHomePage.ToolTip"));
			// 
			// numAutoPosInterval
			// 
			this.numAutoPosInterval.AccessibleDescription = null;
			this.numAutoPosInterval.AccessibleName = null;
			resources.ApplyResources(this.numAutoPosInterval, "numAutoPosInterval");
			this.numAutoPosInterval.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
			this.numAutoPosInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numAutoPosInterval.Name = "numAutoPosInterval";
			this.totMemoryProperties.SetToolTip(this.numAutoPosInterval, resources.GetString("numAutoPosInterval.ToolTip"));
			this.numAutoPosInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// labAutoPosInterval
			// 
			this.labAutoPosInterval.AccessibleDescription = null;
			this.labAutoPosInterval.AccessibleName = null;
			resources.ApplyResources(this.labAutoPosInterval, "labAutoPosInterval");
			this.labAutoPosInterval.BackColor = System.Drawing.SystemColors.Window;
			this.labAutoPosInterval.Name = "labAutoPosInterval";
			this.totMemoryProperties.SetToolTip(this.labAutoPosInterval, resources.GetString("labAutoPosInterval.ToolTip"));
			// 
			// txtSMS
			// 
			this.txtSMS.AccessibleDescription = null;
			this.txtSMS.AccessibleName = null;
			resources.ApplyResources(this.txtSMS, "txtSMS");
			this.txtSMS.BackgroundImage = null;
			this.txtSMS.Font = null;
			this.txtSMS.Name = "txtSMS";
			this.totMemoryProperties.SetToolTip(this.txtSMS, resources.GetString("txtSMS.ToolTip"));
			// 
			// labGSM
			// 
			this.labGSM.AccessibleDescription = null;
			this.labGSM.AccessibleName = null;
			resources.ApplyResources(this.labGSM, "labGSM");
			this.labGSM.Font = null;
			this.labGSM.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.labGSM.Name = "labGSM";
			this.totMemoryProperties.SetToolTip(this.labGSM, resources.GetString("labGSM.ToolTip"));
			// 
			// numCyclicMeasurement
			// 
			this.numCyclicMeasurement.AccessibleDescription = null;
			this.numCyclicMeasurement.AccessibleName = null;
			resources.ApplyResources(this.numCyclicMeasurement, "numCyclicMeasurement");
			this.numCyclicMeasurement.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numCyclicMeasurement.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numCyclicMeasurement.Name = "numCyclicMeasurement";
			this.totMemoryProperties.SetToolTip(this.numCyclicMeasurement, resources.GetString("numCyclicMeasurement.ToolTip"));
			this.numCyclicMeasurement.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// labDevice
			// 
			this.labDevice.AccessibleDescription = null;
			this.labDevice.AccessibleName = null;
			resources.ApplyResources(this.labDevice, "labDevice");
			this.labDevice.Font = null;
			this.labDevice.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.labDevice.Name = "labDevice";
			this.totMemoryProperties.SetToolTip(this.labDevice, resources.GetString("labDevice.ToolTip"));
			// 
			// FrmDeviceMemorySettings
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImage = null;
			this.Controls.Add(this.butUploadProperties);
			this.Controls.Add(this.butLoad);
			this.Controls.Add(this.butSave);
			this.Controls.Add(this.tacMain);
			this.Controls.Add(this.labMessages);
			this.Controls.Add(this.butCancel);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.Name = "FrmDeviceMemorySettings";
			this.totMemoryProperties.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.FrmDeviceMemorySettings_Load);
			((System.ComponentModel.ISupportInitialize)(this.numTriggerChannel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numConditionValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numScanrate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStoringTime)).EndInit();
			this.tacMain.ResumeLayout(false);
			this.tabBasic.ResumeLayout(false);
			this.tabBasic.PerformLayout();
			this.tabGSM.ResumeLayout(false);
			this.tabGSM.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAutoPosInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCyclicMeasurement)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

	}
}
