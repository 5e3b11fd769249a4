/*
 * A modal dialog that edits the connection settings of one Instrument: interface type, COM port,
 * serial baud rate, TCP address and password, auto-USB, the configuration-menu mode, Bluetooth and
 * CAN baud rate. The constructor copies the instrument's values into the controls through
 * LoadValues. Each interface radio button writes its type straight into the instrument and calls
 * SetProperties to enable only the groups that type uses. The OK button writes the remaining
 * fields back. Cancel writes nothing itself, but the interface type and auto-USB flag have already
 * been stored by their change handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Hydrocom6.Intern.Instrument ;
using Hydrocom6.Intern ;

namespace Hydrocom6.Forms.Instruments {
/// <summary>
/// 	Form for setting port and bauderate
/// </summary>
	public class FrmConnect : Form {
	#region Variable definition
				
		/// <summary>
		/// The instrument being edited; every read and write goes to this object directly, with no
		/// working copy.
		/// </summary>
		private Instrument i;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.GroupBox grpConnect;
		private System.Windows.Forms.GroupBox grpCOM;
		private System.Windows.Forms.NumericUpDown numCOM;
		private System.Windows.Forms.Button butSearch;
		private System.Windows.Forms.Label labCOM;
		private System.Windows.Forms.CheckBox chkRadio;
		private System.Windows.Forms.ComboBox cobBaudrate;
		private System.Windows.Forms.Label labBaudrate;
		private System.Windows.Forms.CheckBox chkAllowAutoUSB;
		private System.Windows.Forms.RadioButton radRS485;
		private System.Windows.Forms.RadioButton radTCPIP;
		private System.Windows.Forms.RadioButton radUSB;
		private System.Windows.Forms.RadioButton radRS232;
		private System.Windows.Forms.GroupBox grpNetwork;
		private System.Windows.Forms.TextBox txtTCPPassword;
		private System.Windows.Forms.Label labTCPPassword;
		private System.Windows.Forms.TextBox txtTCPAdress;
		private System.Windows.Forms.TextBox txtMaxdevices;
		private System.Windows.Forms.Label labMaxDEvices;
		private System.Windows.Forms.Label labTCPAdress;
		private System.Windows.Forms.StatusStrip stsConnect;
		private System.Windows.Forms.ToolStripStatusLabel mitMessage;
		private System.Windows.Forms.ErrorProvider errConnect;
		private System.Windows.Forms.ComboBox cobShowOnlineconfiguration;
		private System.Windows.Forms.Label labShowConfigurationmenu;
		private System.Windows.Forms.GroupBox grpCANUSB;
		private System.Windows.Forms.ComboBox cobCanBaudrate;
		private System.Windows.Forms.Label labCanBaudrate;
		private System.Windows.Forms.CheckBox chkBlueTooth;
		private IContainer components = null;
	#endregion
	/// <summary>
		///  Konstruktor: Set instrument
		/// </summary>
		internal FrmConnect (Instrument i) {
			InitializeComponent ();
			this.i = i;
			// numCOM has a Minimum of 1, so assigning a port of 0 to its Value would throw; the
			// instrument itself is changed to 1 first.
			if (i.PortNo == 0) i.PortNo = 1;
			LoadValues ();
		}
	#region private functions
		private void FrmConnect_Load(object sender, EventArgs e) {
			Utils.LoadSpecialIcon(this);
		}
		private void LoadValues () {
			//Shows values in form
			try {

				//Setup Radiobutton
				switch (i.InterfaceTyp) {
					// Setting Checked raises rad_CheckedChanged, which writes the same type back
					// and refreshes the enabled groups.
					case CHTComLib.HTCL_TYP_INTERFACE.USB: radUSB.Checked = true; break;
					case CHTComLib.HTCL_TYP_INTERFACE.TCP: radTCPIP.Checked = true; break;
					case CHTComLib.HTCL_TYP_INTERFACE.RS485: radRS485.Checked = true; break;
					case CHTComLib.HTCL_TYP_INTERFACE.RS232: radRS232.Checked = true; break;
				}

				numCOM.Value = i.PortNo ;
				// A stored baud rate of 0 or less shows 38400 instead.
				if(i.BaudRate > 0) cobBaudrate.Text = i.BaudRate.ToString () ; else cobBaudrate.Text = "38400";
				txtTCPAdress.Text = i.TcpAdress;
				txtTCPPassword.Text = i.TcpPassword;
				chkAllowAutoUSB.Checked = i.AutoUSB;

				// The enum value is used as a list index, so it must lie in 0..2 to match the
				// three items; any other value throws, and the catch below leaves the later fields
				// unset.
				cobShowOnlineconfiguration.SelectedIndex = (int)i.ShowConfigurationmenu;
				chkBlueTooth.Checked = i.UseBlueTooth;

				// Items 0..8 of cobCanBaudrate must stay in the order 1000K, 800K, 500K, 250K,
				// 125K, 100K, 83K, 50K, 20K; any other enum value leaves the combo with no
				// selection.
				switch (i.CANBaudRate)
				{
					case CanCSharp.Baudrate.CAN_BAUDRATE_1000K:
						cobCanBaudrate.SelectedItem = cobCanBaudrate.Items[0];
						break;
					case CanCSharp.Baudrate.CAN_BAUDRATE_800K:
						cobCanBaudrate.SelectedItem = cobCanBaudrate.Items[1];
						break;
					case CanCSharp.Baudrate.CAN_BAUDRATE_500K:
						cobCanBaudrate.SelectedItem = cobCanBaudrate.Items[2];
						break;
					case CanCSharp.Baudrate.CAN_BAUDRATE_250K:
						cobCanBaudrate.SelectedItem = cobCanBaudrate.Items[3];
						break;
					case CanCSharp.Baudrate.CAN_BAUDRATE_125K:
						cobCanBaudrate.SelectedItem = cobCanBaudrate.Items[4];
						break;
					case CanCSharp.Baudrate.CAN_BAUDRATE_100K:
						cobCanBaudrate.SelectedItem = cobCanBaudrate.Items[5];
						break;
					case CanCSharp.Baudrate.CAN_BAUDRATE_83K:
						cobCanBaudrate.SelectedItem = cobCanBaudrate.Items[6];
						break;
					case CanCSharp.Baudrate.CAN_BAUDRATE_50K:
						cobCanBaudrate.SelectedItem = cobCanBaudrate.Items[7];
						break;
					case CanCSharp.Baudrate.CAN_BAUDRATE_20K:
						cobCanBaudrate.SelectedItem = cobCanBaudrate.Items[8];
						break;
				}

				grpCOM.Enabled = !i.IsConnected;
				this.SetProperties();
			} catch (Exception ex) {
				// An exception shows the error and leaves the remaining controls at their designer
				// defaults.
				HTErrorHandler.Show (ex);
			}
		}
		private void SaveValues () {
		}
		private void butOK_Click(object sender, System.EventArgs e) {
			i.PortNo = (short) numCOM.Value ;
			// The text is parsed with Convert.ToInt32, so it must hold an integer;
			// cobBaudrate_TextChanged passes butOK to the error-provider helper while the text is
			// checked.
			i.BaudRate = Convert.ToInt32 (cobBaudrate.Text) ;
			i.AutoUSB = chkAllowAutoUSB.Checked;
			i.TcpAdress = txtTCPAdress.Text;
			i.TcpPassword = txtTCPPassword.Text;
			// The selected index is cast back to the enum, mirroring the cast in LoadValues.
			i.ShowConfigurationmenu = (Instrument.EShowConfiguration)cobShowOnlineconfiguration.SelectedIndex;
			i.UseBlueTooth = chkBlueTooth.Checked;
			// This is the inverse of the mapping in LoadValues, e.g. index 3 gives 250K; with no
			// selection (index -1) CANBaudRate keeps its old value.
			switch (cobCanBaudrate.SelectedIndex)
			{
				case 0:
					i.CANBaudRate = CanCSharp.Baudrate.CAN_BAUDRATE_1000K;
					break;
				case 1:
					i.CANBaudRate = CanCSharp.Baudrate.CAN_BAUDRATE_800K;
					break;
				case 2:
					i.CANBaudRate = CanCSharp.Baudrate.CAN_BAUDRATE_500K;
					break;
				case 3:
					i.CANBaudRate = CanCSharp.Baudrate.CAN_BAUDRATE_250K;
					break;
				case 4:
					i.CANBaudRate = CanCSharp.Baudrate.CAN_BAUDRATE_125K;
					break;
				case 5:
					i.CANBaudRate = CanCSharp.Baudrate.CAN_BAUDRATE_100K;
					break;
				case 6:
					i.CANBaudRate = CanCSharp.Baudrate.CAN_BAUDRATE_83K;
					break;
				case 7:
					i.CANBaudRate = CanCSharp.Baudrate.CAN_BAUDRATE_50K;
					break;
				case 8:
					i.CANBaudRate = CanCSharp.Baudrate.CAN_BAUDRATE_20K;
					break;
			}	

			// The designer gives butOK a DialogResult of Cancel, so OK is set explicitly here
			// before the form is disposed.
			DialogResult = DialogResult.OK ;
			this.Dispose ();
		}
		private void butCancel_Click(object sender, System.EventArgs e) {
			// Only closes the form; values written earlier by rad_CheckedChanged and
			// chkAllowAutoUSB_CheckedChanged stay in the instrument.
			this.Dispose ();
		}
		private void FrmConnect_HelpButtonClicked(object sender, CancelEventArgs e) {
			// A help file whose name carries the current language is used if it exists under the
			// startup path; otherwise the generic file is opened at the same topic id.
			if (!System.IO.File.Exists (Application.StartupPath + @"\Help\Hydrocom6" + General.Language + ".chm"))  Help.ShowHelp(this, @"Help\Hydrocom6.chm", HelpNavigator.TopicId, "10043");
			else Help.ShowHelp(this, @"Help\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10043");
		}
		private void FrmConnect_HelpRequested(object sender, HelpEventArgs hlpevent) {
			// F1 reuses the help-button handler, passing a fresh CancelEventArgs that is not read.
			FrmConnect_HelpButtonClicked(sender, new CancelEventArgs());
		}
		/// <summary>
		/// Every group is first enabled, then disabled per type: RS232 disables network and CAN;
		/// RS485 disables COM and CAN and, inside the network group, keeps only the max-devices
		/// fields; TCP disables COM and CAN and keeps only the address and password; USB disables
		/// COM and network.
		/// </summary>
		private void SetProperties () {
			grpNetwork.Enabled = chkAllowAutoUSB.Enabled = grpCOM.Enabled = grpCANUSB.Enabled = true ;
			switch (i.InterfaceTyp) {
				case CHTComLib.HTCL_TYP_INTERFACE.RS232:
					grpNetwork.Enabled = grpCANUSB.Enabled = false ;
					break ;
				case CHTComLib.HTCL_TYP_INTERFACE.RS485:
					grpCOM.Enabled = grpCANUSB.Enabled = false;
					labMaxDEvices.Enabled = txtMaxdevices.Enabled = true;
					txtTCPAdress.Enabled = txtTCPPassword.Enabled = false;
					labTCPAdress.Enabled = labTCPPassword.Enabled = false;
				break ;
				case CHTComLib.HTCL_TYP_INTERFACE.TCP:
					grpCOM.Enabled = grpCANUSB.Enabled = false ;
					labMaxDEvices.Enabled = txtMaxdevices.Enabled = false;
					txtTCPAdress.Enabled = txtTCPPassword.Enabled = true;
					break ;
				case CHTComLib.HTCL_TYP_INTERFACE.USB:
					grpCOM.Enabled = grpNetwork.Enabled = false ;
					break ;
			}
		}
		/// <summary>
		/// This fires for both the button being unchecked and the one being checked, and the
		/// if-chain picks whichever is now checked.
		/// </summary>
		private void rad_CheckedChanged(object sender, EventArgs e) {
			if (radUSB.Checked)   i.InterfaceTyp = CHTComLib.HTCL_TYP_INTERFACE.USB;
			if (radRS232.Checked) i.InterfaceTyp = CHTComLib.HTCL_TYP_INTERFACE.RS232;
			if (radRS485.Checked) i.InterfaceTyp = CHTComLib.HTCL_TYP_INTERFACE.RS485;
			if (radTCPIP.Checked) i.InterfaceTyp = CHTComLib.HTCL_TYP_INTERFACE.TCP;

			SetProperties();
		}
		/// <summary>
		/// Asks the communication library to find the instrument on the chosen interface and, if it
		/// succeeds, copies the detected port and baud rate into the controls.
		/// </summary>
		private void butSearch_Click(object sender, EventArgs e) {
		// 	Look for port and Baudrate
			int iRet ;
			short realBT = 0;
			try {
				// Searching is skipped entirely while the instrument is connected.
				if (!i.IsConnected) {
					mitMessage.Text = Resources.RMain.LoadDeviceParameter ;
					butCancel.Enabled = butSearch.Enabled = butOK.Enabled = numCOM.Enabled = cobBaudrate.Enabled = radRS232.Enabled = radRS485.Enabled = radTCPIP.Enabled = radUSB.Enabled = chkAllowAutoUSB.Enabled = false;
					// DoEvents lets the status text and the disabled controls repaint before the
					// blocking OpenInterface call.
					Application.DoEvents();
					Cursor.Current = Cursors.WaitCursor;

					//Use Bluetooth interface
					realBT = 0;
					if (chkBlueTooth.Checked) realBT = 1;

					// realBT is 1 when Bluetooth is ticked; a return value above zero counts as an
					// instrument found.
					iRet = i.ComLib.OpenInterface((short)i.InterfaceTyp, 0, 0, realBT);
					if (iRet > 0) {
						// A detected port outside numCOM's 1..32 range would throw here and be
						// handled by the catch.
						numCOM.Value = i.ComLib.Port ;
						cobBaudrate.Text = i.ComLib.Baudrate.ToString ();
						mitMessage.Text = "";
					}
					else {
						mitMessage.Text = Resources.RMain.NoInstrumentDetected ;
					}
					Cursor.Current = Cursors.Default;
					butCancel.Enabled = butSearch.Enabled = butOK.Enabled = numCOM.Enabled = cobBaudrate.Enabled = radRS232.Enabled = radRS485.Enabled = radTCPIP.Enabled = radUSB.Enabled = chkAllowAutoUSB.Enabled = true;
				}
			} catch (Exception ex) {
				Cursor.Current = Cursors.Default;
				// The catch restores the cursor and re-enables the controls so the dialog stays
				// usable after a failure.
				butCancel.Enabled = butSearch.Enabled = butOK.Enabled = numCOM.Enabled = cobBaudrate.Enabled = radRS232.Enabled = radRS485.Enabled = radTCPIP.Enabled = radUSB.Enabled = chkAllowAutoUSB.Enabled = true;
				HTErrorHandler.Show (ex);
			}
		}
		private void labBaudrate_Click(object sender, EventArgs e) {
		}
		/// <summary>
		/// Both cobBaudrate and cobCanBaudrate are wired to this handler, so the control is taken
		/// from sender rather than from a field.
		/// </summary>
		private void cobBaudrate_TextChanged(object sender, EventArgs e) {
			Control ctlTemp = (Control)sender;
			if (ComboBoxTemplates.CheckComboInput(sender)) {
				Utils.SetErrorprovider(errConnect, ctlTemp, "", butOK);
			}
			else {
					Utils.SetErrorprovider(errConnect, ctlTemp, Resources.RErrorProvider.cobInput, butOK);
				}
		}
		private void txtMaxdevices_TextChanged(object sender, EventArgs e) {
			Control ctlTemp = (Control)sender;
			string strTmp = txtMaxdevices.Text;
			// The max-devices text passes only when CheckNumeric reports IsOK for the range 0 to
			// 1000.
			if (Utils.CheckNumeric(ref strTmp, 0, 1000, 0) == Utils.NumericError.IsOK) {
				Utils.SetErrorprovider(errConnect, ctlTemp, "", butOK);
			}
			else {
				Utils.SetErrorprovider(errConnect, ctlTemp, Resources.RErrorProvider.numInput, butOK);
			}
		}
		private void chkAllowAutoUSB_CheckedChanged(object sender, System.EventArgs e) {
			// The flag goes into the instrument on every toggle, not only when OK is pressed.
			i.AutoUSB = chkAllowAutoUSB.Checked;
		}
	#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// The components container holds errConnect, which is disposed with it.
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConnect));
			this.grpConnect = new System.Windows.Forms.GroupBox();
			this.cobShowOnlineconfiguration = new System.Windows.Forms.ComboBox();
			this.labShowConfigurationmenu = new System.Windows.Forms.Label();
			this.chkAllowAutoUSB = new System.Windows.Forms.CheckBox();
			this.radRS485 = new System.Windows.Forms.RadioButton();
			this.radTCPIP = new System.Windows.Forms.RadioButton();
			this.radUSB = new System.Windows.Forms.RadioButton();
			this.radRS232 = new System.Windows.Forms.RadioButton();
			this.grpNetwork = new System.Windows.Forms.GroupBox();
			this.txtTCPPassword = new System.Windows.Forms.TextBox();
			this.labTCPPassword = new System.Windows.Forms.Label();
			this.txtTCPAdress = new System.Windows.Forms.TextBox();
			this.txtMaxdevices = new System.Windows.Forms.TextBox();
			this.labMaxDEvices = new System.Windows.Forms.Label();
			this.labTCPAdress = new System.Windows.Forms.Label();
			this.grpCOM = new System.Windows.Forms.GroupBox();
			this.chkBlueTooth = new System.Windows.Forms.CheckBox();
			this.numCOM = new System.Windows.Forms.NumericUpDown();
			this.butSearch = new System.Windows.Forms.Button();
			this.labCOM = new System.Windows.Forms.Label();
			this.chkRadio = new System.Windows.Forms.CheckBox();
			this.cobBaudrate = new System.Windows.Forms.ComboBox();
			this.labBaudrate = new System.Windows.Forms.Label();
			this.stsConnect = new System.Windows.Forms.StatusStrip();
			this.mitMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.errConnect = new System.Windows.Forms.ErrorProvider(this.components);
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.grpCANUSB = new System.Windows.Forms.GroupBox();
			this.cobCanBaudrate = new System.Windows.Forms.ComboBox();
			this.labCanBaudrate = new System.Windows.Forms.Label();
			this.grpConnect.SuspendLayout();
			this.grpNetwork.SuspendLayout();
			this.grpCOM.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCOM)).BeginInit();
			this.stsConnect.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errConnect)).BeginInit();
			this.grpCANUSB.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpConnect
			// 
			this.grpConnect.Controls.Add(this.cobShowOnlineconfiguration);
			this.grpConnect.Controls.Add(this.labShowConfigurationmenu);
			this.grpConnect.Controls.Add(this.chkAllowAutoUSB);
			this.grpConnect.Controls.Add(this.radRS485);
			this.grpConnect.Controls.Add(this.radTCPIP);
			this.grpConnect.Controls.Add(this.radUSB);
			this.grpConnect.Controls.Add(this.radRS232);
			resources.ApplyResources(this.grpConnect, "grpConnect");
			this.grpConnect.Name = "grpConnect";
			this.grpConnect.TabStop = false;
			// 
			// cobShowOnlineconfiguration
			// 
			this.cobShowOnlineconfiguration.FormattingEnabled = true;
			this.cobShowOnlineconfiguration.Items.AddRange(new object[] {
            resources.GetString("cobShowOnlineconfiguration.Items"),
            resources.GetString("cobShowOnlineconfiguration.Items1"),
            resources.GetString("cobShowOnlineconfiguration.Items2")});
			resources.ApplyResources(this.cobShowOnlineconfiguration, "cobShowOnlineconfiguration");
			this.cobShowOnlineconfiguration.Name = "cobShowOnlineconfiguration";
			// 
			// labShowConfigurationmenu
			// 
			this.labShowConfigurationmenu.BackColor = System.Drawing.SystemColors.Control;
			this.labShowConfigurationmenu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labShowConfigurationmenu, "labShowConfigurationmenu");
			this.labShowConfigurationmenu.Name = "labShowConfigurationmenu";
			// 
			// chkAllowAutoUSB
			// 
			resources.ApplyResources(this.chkAllowAutoUSB, "chkAllowAutoUSB");
			this.chkAllowAutoUSB.Name = "chkAllowAutoUSB";
			this.chkAllowAutoUSB.UseVisualStyleBackColor = true;
			this.chkAllowAutoUSB.CheckedChanged += new System.EventHandler(this.chkAllowAutoUSB_CheckedChanged);
			// 
			// radRS485
			// 
			resources.ApplyResources(this.radRS485, "radRS485");
			this.radRS485.Name = "radRS485";
			this.radRS485.UseVisualStyleBackColor = true;
			this.radRS485.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
			// 
			// radTCPIP
			// 
			resources.ApplyResources(this.radTCPIP, "radTCPIP");
			this.radTCPIP.Name = "radTCPIP";
			this.radTCPIP.UseVisualStyleBackColor = true;
			this.radTCPIP.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
			// 
			// radUSB
			// 
			resources.ApplyResources(this.radUSB, "radUSB");
			this.radUSB.Checked = true;
			this.radUSB.Name = "radUSB";
			this.radUSB.TabStop = true;
			this.radUSB.UseVisualStyleBackColor = true;
			this.radUSB.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
			// 
			// radRS232
			// 
			resources.ApplyResources(this.radRS232, "radRS232");
			this.radRS232.Name = "radRS232";
			this.radRS232.UseVisualStyleBackColor = true;
			this.radRS232.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
			// 
			// grpNetwork
			// 
			this.grpNetwork.Controls.Add(this.txtTCPPassword);
			this.grpNetwork.Controls.Add(this.labTCPPassword);
			this.grpNetwork.Controls.Add(this.txtTCPAdress);
			this.grpNetwork.Controls.Add(this.txtMaxdevices);
			this.grpNetwork.Controls.Add(this.labMaxDEvices);
			this.grpNetwork.Controls.Add(this.labTCPAdress);
			resources.ApplyResources(this.grpNetwork, "grpNetwork");
			this.grpNetwork.Name = "grpNetwork";
			this.grpNetwork.TabStop = false;
			// 
			// txtTCPPassword
			// 
			resources.ApplyResources(this.txtTCPPassword, "txtTCPPassword");
			this.txtTCPPassword.Name = "txtTCPPassword";
			// 
			// labTCPPassword
			// 
			this.labTCPPassword.BackColor = System.Drawing.SystemColors.Control;
			this.labTCPPassword.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labTCPPassword, "labTCPPassword");
			this.labTCPPassword.Name = "labTCPPassword";
			// 
			// txtTCPAdress
			// 
			resources.ApplyResources(this.txtTCPAdress, "txtTCPAdress");
			this.txtTCPAdress.Name = "txtTCPAdress";
			// 
			// txtMaxdevices
			// 
			resources.ApplyResources(this.txtMaxdevices, "txtMaxdevices");
			this.txtMaxdevices.Name = "txtMaxdevices";
			this.txtMaxdevices.TextChanged += new System.EventHandler(this.txtMaxdevices_TextChanged);
			// 
			// labMaxDEvices
			// 
			this.labMaxDEvices.BackColor = System.Drawing.SystemColors.Control;
			this.labMaxDEvices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labMaxDEvices, "labMaxDEvices");
			this.labMaxDEvices.Name = "labMaxDEvices";
			// 
			// labTCPAdress
			// 
			this.labTCPAdress.BackColor = System.Drawing.SystemColors.Control;
			this.labTCPAdress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labTCPAdress, "labTCPAdress");
			this.labTCPAdress.Name = "labTCPAdress";
			// 
			// grpCOM
			// 
			this.grpCOM.Controls.Add(this.chkBlueTooth);
			this.grpCOM.Controls.Add(this.numCOM);
			this.grpCOM.Controls.Add(this.butSearch);
			this.grpCOM.Controls.Add(this.labCOM);
			this.grpCOM.Controls.Add(this.chkRadio);
			this.grpCOM.Controls.Add(this.cobBaudrate);
			this.grpCOM.Controls.Add(this.labBaudrate);
			resources.ApplyResources(this.grpCOM, "grpCOM");
			this.grpCOM.Name = "grpCOM";
			this.grpCOM.TabStop = false;
			// 
			// chkBlueTooth
			// 
			resources.ApplyResources(this.chkBlueTooth, "chkBlueTooth");
			this.chkBlueTooth.Name = "chkBlueTooth";
			this.chkBlueTooth.UseVisualStyleBackColor = true;
			// 
			// numCOM
			// 
			resources.ApplyResources(this.numCOM, "numCOM");
			this.numCOM.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
			this.numCOM.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numCOM.Name = "numCOM";
			this.numCOM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// butSearch
			// 
			this.butSearch.BackgroundImage = global::Hydrocom6.Properties.Resources.Search;
			resources.ApplyResources(this.butSearch, "butSearch");
			this.butSearch.Name = "butSearch";
			this.butSearch.UseVisualStyleBackColor = true;
			this.butSearch.Click += new System.EventHandler(this.butSearch_Click);
			// 
			// labCOM
			// 
			this.labCOM.BackColor = System.Drawing.SystemColors.Control;
			this.labCOM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labCOM, "labCOM");
			this.labCOM.Name = "labCOM";
			// 
			// chkRadio
			// 
			resources.ApplyResources(this.chkRadio, "chkRadio");
			this.chkRadio.Name = "chkRadio";
			this.chkRadio.UseVisualStyleBackColor = true;
			// 
			// cobBaudrate
			// 
			this.cobBaudrate.FormattingEnabled = true;
			this.cobBaudrate.Items.AddRange(new object[] {
            resources.GetString("cobBaudrate.Items"),
            resources.GetString("cobBaudrate.Items1"),
            resources.GetString("cobBaudrate.Items2"),
            resources.GetString("cobBaudrate.Items3"),
            resources.GetString("cobBaudrate.Items4"),
            resources.GetString("cobBaudrate.Items5")});
			resources.ApplyResources(this.cobBaudrate, "cobBaudrate");
			this.cobBaudrate.Name = "cobBaudrate";
			this.cobBaudrate.TextChanged += new System.EventHandler(this.cobBaudrate_TextChanged);
			// 
			// labBaudrate
			// 
			this.labBaudrate.BackColor = System.Drawing.SystemColors.Control;
			this.labBaudrate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labBaudrate, "labBaudrate");
			this.labBaudrate.Name = "labBaudrate";
			this.labBaudrate.Click += new System.EventHandler(this.labBaudrate_Click);
			// 
			// stsConnect
			// 
			resources.ApplyResources(this.stsConnect, "stsConnect");
			this.stsConnect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitMessage});
			this.stsConnect.Name = "stsConnect";
			this.stsConnect.SizingGrip = false;
			// 
			// mitMessage
			// 
			this.mitMessage.Name = "mitMessage";
			resources.ApplyResources(this.mitMessage, "mitMessage");
			// 
			// errConnect
			// 
			this.errConnect.ContainerControl = this;
			resources.ApplyResources(this.errConnect, "errConnect");
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
			this.butCancel.Name = "butCancel";
			this.butCancel.UseVisualStyleBackColor = true;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
			this.butOK.Name = "butOK";
			this.butOK.UseVisualStyleBackColor = true;
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// grpCANUSB
			// 
			this.grpCANUSB.Controls.Add(this.cobCanBaudrate);
			this.grpCANUSB.Controls.Add(this.labCanBaudrate);
			resources.ApplyResources(this.grpCANUSB, "grpCANUSB");
			this.grpCANUSB.Name = "grpCANUSB";
			this.grpCANUSB.TabStop = false;
			// 
			// cobCanBaudrate
			// 
			this.cobCanBaudrate.FormattingEnabled = true;
			this.cobCanBaudrate.Items.AddRange(new object[] {
            resources.GetString("cobCanBaudrate.Items"),
            resources.GetString("cobCanBaudrate.Items1"),
            resources.GetString("cobCanBaudrate.Items2"),
            resources.GetString("cobCanBaudrate.Items3"),
            resources.GetString("cobCanBaudrate.Items4"),
            resources.GetString("cobCanBaudrate.Items5"),
            resources.GetString("cobCanBaudrate.Items6"),
            resources.GetString("cobCanBaudrate.Items7"),
            resources.GetString("cobCanBaudrate.Items8")});
			resources.ApplyResources(this.cobCanBaudrate, "cobCanBaudrate");
			this.cobCanBaudrate.Name = "cobCanBaudrate";
			this.cobCanBaudrate.TextChanged += new System.EventHandler(this.cobBaudrate_TextChanged);
			// 
			// labCanBaudrate
			// 
			this.labCanBaudrate.BackColor = System.Drawing.SystemColors.Control;
			this.labCanBaudrate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labCanBaudrate, "labCanBaudrate");
			this.labCanBaudrate.Name = "labCanBaudrate";
			// 
			// FrmConnect
			// 
			this.AcceptButton = this.butOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.grpCANUSB);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.grpCOM);
			this.Controls.Add(this.grpNetwork);
			this.Controls.Add(this.stsConnect);
			this.Controls.Add(this.grpConnect);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmConnect";
			this.Load += new System.EventHandler(this.FrmConnect_Load);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmConnect_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmConnect_HelpRequested);
			this.grpConnect.ResumeLayout(false);
			this.grpNetwork.ResumeLayout(false);
			this.grpNetwork.PerformLayout();
			this.grpCOM.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numCOM)).EndInit();
			this.stsConnect.ResumeLayout(false);
			this.stsConnect.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errConnect)).EndInit();
			this.grpCANUSB.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
