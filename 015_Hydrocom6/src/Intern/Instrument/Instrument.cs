/*
 * Manages the link to measuring instruments through CHTComLib and an optional PatrickCANDevice,
 * and keeps the instrument menu, toolbar and status bar in step with that link. Menu and toolbar
 * clicks reach Instrument_Click, which dispatches by item name to connecting, disconnecting,
 * option, memory, online and parameter dialogs, and each dialog gets this instance. Connect opens
 * the chosen interface, counts the devices and runs detection. SetLabel and SetMenuItems then
 * redraw the UI from the shared fields isConnected, deviceIndex, deviceType and interfaceTyp.
 * Interface settings are loaded from Instrument.xml in the constructor and written back by
 * Disconnect and Options.
 */
using CanCSharp;
using static CHTComLib;
using static Hydrocom6.Intern.HTLicense;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Hydrocom6.Intern.Instrument
{
  /// <summary>
  /// The UI is only redrawn by SetLabel and SetMenuItems, which read the connection fields at the
  /// moment they run, so code that changes isConnected, deviceIndex, deviceType or interfaceTyp
  /// must set those fields first and then call both methods.
  /// </summary>
  internal class Instrument
  {
    #region Variable
    /// <summary>
    /// This is a plain delegate field, not an event, so other code can assign it directly. Every
    /// call site here checks it for null, and several dialogs are handed it so their messages reach
    /// the same viewer.
    /// </summary>
    internal Viewer.ViewerEventHandler OnShowMessage;

    private ToolStripMenuItem mitInstrument;
    private ToolStripMenuItem mitOnline;
    private ToolStripStatusLabel mitInterfaceType;
    private ToolStrip tsInstrument;
    private ToolStripStatusLabel statusLabel;
    private ToolStripProgressBar prbFile;
    private ToolStripProgressBar prbTotal;
    /// <summary>
    /// Holds the last memory form created by ReadMemory. fdm_OnEndAddMeasurement disposes it when
    /// the transfer did not cover a single element.
    /// </summary>
    private Forms.Instruments.FrmDevicememory frmMemory;
    private VersionType license;

    /// <summary>
    /// Used as a one-shot timer: it is enabled after a memory transfer ends, and its Tick handler
    /// disables it again after the first 2000 ms tick.
    /// </summary>
    private Timer timInstrument = new Timer();
    private bool isConnected = false;
    private bool isOnline = false;
    private CHTComLib comLib = new CHTComLib();
    /// <summary>
    /// Selects which of the opened devices comLib calls address. When it equals patrickDeviceIndex,
    /// the selected device is the CAN device and comLib detection is skipped.
    /// </summary>
    private short deviceIndex = 0;
    private CHTComLib.HTCL_TYP_INTERFACE interfaceTyp = CHTComLib.HTCL_TYP_INTERFACE.USB;
    private short portNo = 1;
    private int baudRate = 0;
    /// <summary>
    /// The count returned by OpenInterface, with a negative result clamped to 0, plus one when the
    /// CAN device connects on USB. SetLabel only appends the index to the status text when this is
    /// above 1.
    /// </summary>
    private int deviceCount = 0;
    private string devicename;
    private General.DeviceTypes deviceType = General.DeviceTypes.unknown;
    private string tcpAdress;
    private string tcpPassword;
    private bool autoUSB = false;
    private bool deleteSeriesAfterTransfer;
    private EShowConfiguration showConfigurationmenu = EShowConfiguration.ExceptMH2020;
    private PatrickCANDevice patrickDevice;
    /// <summary>
    /// -32768 marks that no CAN device is attached. Every disconnect path restores it, so it can
    /// never match a real device index.
    /// </summary>
    private short patrickDeviceIndex = -32768;
    private Baudrate canBaudRate = Baudrate.CAN_BAUDRATE_1000K;
    /// <summary>
    /// Re-entry guard for Connect. It is cleared while a connect runs and is set again in Connect's
    /// finally block.
    /// </summary>
    private bool allowConnect = true;
    private bool useBlueTooth = false;
    #endregion

    #region Event
    internal event EventHandler OnStartReading;
    internal event Viewer.ViewerEventHandler OnEndReading;
    internal event Viewer.ViewerEventHandler OnFileChanged;
    internal event EventHandler OnInterfacetypChanged;

    #endregion

    #region Property
    /// <summary>
    /// Minimum firmware string for the detected device type, set by SetLabel. It stays empty for
    /// types without an entry, and an empty value accepts any version.
    /// </summary>
    public string AcceptedFirmware { get; set; }
    public bool IsFirmwareAccepted { get; set; }
    public bool IsUnitMatrix { get; set; }
    /// <summary>
    /// Persisted as the tenth child node of Instrument.xml by SaveProperties and read back by
    /// LoadProperties.
    /// </summary>
    public bool DeleteSeriesAfterTransfer
    {
      get { return deleteSeriesAfterTransfer; }
      set
      {
        if (deleteSeriesAfterTransfer != value)
        {
          deleteSeriesAfterTransfer = value;
        }
      }
    }
    public bool UseBlueTooth
    {
      get { return useBlueTooth; }
      set
      {
        if (useBlueTooth != value)
        {
          useBlueTooth = value;
        }
      }
    }
    public bool IsOnline
    {
      get { return isOnline; }
      set { isOnline = value; }
    }

    public bool AllowConnect
    {
      get { return allowConnect; }
      set { allowConnect = value; }
    }

    public PatrickCANDevice PatrickDevice
    {
      get { return patrickDevice; }
      set { patrickDevice = value; }
    }

    public short PatrickDeviceIndex
    {
      get { return patrickDeviceIndex; }
      set { patrickDeviceIndex = value; }
    }


    public General.DeviceTypes DeviceType
    {
      get { return deviceType; }
      set { deviceType = value; }
    }


    public string TcpAdress
    {
      get { return tcpAdress; }
      set { tcpAdress = value; }
    }

    public string TcpPassword
    {
      get { return tcpPassword; }
      set { tcpPassword = value; }
    }

    public ToolStripStatusLabel MitInterfaceType
    {
      get { return mitInterfaceType; }
      set { mitInterfaceType = value; }
    }

    public bool AutoUSB
    {
      get { return autoUSB; }
      set { autoUSB = value; }
    }

    public EShowConfiguration ShowConfigurationmenu
    {
      get { return showConfigurationmenu; }
      set { showConfigurationmenu = value; }
    }

    public ToolStripProgressBar PrbTotal
    {
      get { return prbTotal; }
      set { prbTotal = value; }
    }

    public ToolStripProgressBar PrbFile
    {
      get { return prbFile; }
      set { prbFile = value; }
    }

    public CHTComLib ComLib
    {
      get { return comLib; }
      set { comLib = value; }
    }

    public string Devicename
    {
      get { return devicename; }
      set { devicename = value; }
    }

    public short DeviceIndex
    {
      get { return deviceIndex; }
      set { deviceIndex = value; }
    }

    public CHTComLib.HTCL_TYP_INTERFACE InterfaceTyp
    {
      get { return interfaceTyp; }
      set { interfaceTyp = value; }
    }

    public short PortNo
    {
      get { return portNo; }
      set { portNo = value; }
    }

    public int BaudRate
    {
      get { return baudRate; }
      set { baudRate = value; }
    }

    public CanCSharp.Baudrate CANBaudRate
    {
      get { return canBaudRate; }
      set { canBaudRate = value; }
    }

    public int DeviceCount
    {
      get { return deviceCount; }
      set { deviceCount = value; }
    }


    public bool IsConnected
    {
      get { return isConnected; }
      set { isConnected = value; }
    }

    /// <summary>
    /// Write-only. Assigning a license reapplies the licence-dependent menu states at once, so the
    /// menu and toolbar passed to the constructor must already exist.
    /// </summary>
    public VersionType License
    {
      set
      {
        license = value;
        SetMenuItemsByLicence();
      }
    }
    #endregion

    #region Constructor
    internal Instrument(ToolStripMenuItem mitInstrument, ToolStrip tsInstrument, ToolStripMenuItem mitOnline, ToolStripStatusLabel statusLabel)
    {
      try
      {
        // The debug mask is set before LoadProperties, so it depends only on the global options
        // and DebugMask.ini, not on the saved interface settings.
        if (General.WriteLog) SetDebugMask();
        this.mitInstrument = mitInstrument;
        this.tsInstrument = tsInstrument;
        this.mitOnline = mitOnline;
        this.statusLabel = statusLabel;
        timInstrument.Interval = 2000;
        timInstrument.Tick += new EventHandler(timInstrument_Tick);
        // Every drop-down item and toolbar items 7 to 15 share one click handler. SetMenuItems and
        // foc_OnStartReading use the same fixed index range, so the toolbar layout must keep the
        // instrument buttons at those positions.
        for (int i = 0; i < mitInstrument.DropDownItems.Count; i++)
          mitInstrument.DropDownItems[i].Click += new EventHandler(Instrument_Click);
        for (int i = 7; i <= 15; i++)
          tsInstrument.Items[i].Click += new EventHandler(Instrument_Click);
        if (General.Licenstype == VersionType.Professional)
        {
          // This early instance is only a placeholder. Connect on USB disconnects it and creates a
          // new one with the configured canBaudRate.
          patrickDevice = new PatrickCANDevice(Baudrate.CAN_BAUDRATE_250K);
        }
        // LoadProperties runs afterwards and overwrites showConfigurationmenu when the saved file
        // has a seventh node, so this value only lasts for files without that node.
        if (General.SpecialVersion == "Torronix") showConfigurationmenu = EShowConfiguration.Always;
        // Saved interface settings replace the field defaults before any connection is attempted.
        LoadProperties();
      }
      catch (Exception Ex)
      {
        HTErrorHandler.Show(Ex);
      }
    }
    #endregion

    #region Method
    /// <summary>
    /// Forces a full reconnect. It closes the interface, shows the disconnected UI, lets pending
    /// messages run, and then connects as a device-change event. It returns false in every case;
    /// the real outcome is left in isConnected.
    /// </summary>
    public bool CheckConnection()
    {
      comLib.CloseInterface();
      isConnected = false;
      SetLabel();
      SetMenuItems();
      Application.DoEvents();
      Connect(true);
      return false;
    }


    /// <summary>
    /// Verbindet das Instrument
    /// </summary>
    public void Connect(bool deviceChangeEvent)
    {
      // Guards against re-entry. The Application.DoEvents calls below can run a second click or
      // device-change event while this one is still connecting. The flag is reset in finally
      // only by the call that got past this check.
      if (!allowConnect) return;
      // Opens the interface chosen by interfaceTyp, counts the devices, and runs detection on
      // deviceIndex unless that index is the CAN device. Success or failure is reported through
      // isConnected, the UI and OnShowMessage, never by a return value.
      try
      {
        // Returning here still runs the finally block, which sets allowConnect back to true, so an
        // online session does not leave connecting blocked.
        if (isOnline) return;
        allowConnect = false;
        if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(Resources.RMain.LoadDeviceParameter, false, true, true));
        deviceCount = 0;
        HTTracer.Writeln("Connect Device");
        Application.DoEvents();
        Cursor.Current = Cursors.WaitCursor;
        // On a device change with an existing connection, everything is reset to a fresh USB
        // start: the interface and CAN device are closed, the status bar is cleared and device 0
        // is selected again.
        if (deviceChangeEvent)
        {
          if (isConnected)
          {
            interfaceTyp = HTCL_TYP_INTERFACE.USB;
            comLib.CloseInterface();
            HTTracer.Writeln("CloseInterface Device changed");
            System.Threading.Thread.Sleep(200);
            statusLabel.Image = null;
            statusLabel.Text = "";
            mitInterfaceType.Image = null;
            if (patrickDevice != null)
            {
              bool b = patrickDevice.AllowReceiving;
              patrickDevice.Disconnect();
              patrickDevice = null;
              patrickDeviceIndex = -32768;
            }
            deviceIndex = 0;
          }
        }
        // TCP opens by address and password and never probes for the CAN device, so deviceCount
        // there comes from comLib alone.
        if (interfaceTyp == HTCL_TYP_INTERFACE.TCP)
        {
          if (General.Mainoptions.UseEventprotocol) HTTracer.Writeln("OpenInterface TCP " + tcpAdress);
          deviceCount = comLib.OpenInterface(tcpAdress, 4000, tcpPassword);
        }
        else
        {
          if (General.Mainoptions.UseEventprotocol) HTTracer.Writeln("OpenInterface " + interfaceTyp.ToString() + " " + portNo.ToString() + " " + baudRate.ToString());
          // The library takes the Bluetooth switch as a short, 1 for on and 0 for off.
          short usebluetooth = 0;
          if (useBlueTooth) usebluetooth = 1;
          deviceCount = comLib.OpenInterface((short)interfaceTyp, portNo, baudRate, usebluetooth);
          if (deviceCount < 0) deviceCount = 0;
          // The CAN device is only probed on USB. It is appended after the comLib devices: with 2
          // comLib devices and a successful CAN connect, deviceCount becomes 3 and
          // patrickDeviceIndex 2. If only the CAN device is found, deviceCount is 1 and its index
          // 0 equals the default deviceIndex, so detection is skipped.
          if (interfaceTyp == HTCL_TYP_INTERFACE.USB)
          {
            if (patrickDevice != null) patrickDevice.Disconnect();
            patrickDevice = new PatrickCANDevice(canBaudRate);
            PatrickCANDevice.eDetectError err = patrickDevice.Connect();
            if (err == PatrickCANDevice.eDetectError.None)
            {
              deviceCount++;
              patrickDeviceIndex = (short)(deviceCount - 1);
            }
            else
            {
              patrickDevice = null;
              patrickDeviceIndex = -32768;
            }
            HTErrorHandler.Writeln("Patrick detectet : " + err.ToString());
          }
        }
        if (deviceCount > 0)
        {
          isConnected = true;
          // Runs comLib detection only when the selected index is not the CAN device. If the CAN
          // device is selected, the else branch simply refreshes the UI.
          if (patrickDeviceIndex != deviceIndex)
          {
            int j = 0;
            int k = 0;
            // Retries only while DetectInstrument returns E0000045, sleeping 100 ms each time, so
            // at most about 100 retries (roughly 10 s); any other result, including success,
            // leaves the loop at once.
            while (j < 100)
            {
              k = comLib.DetectInstrument(deviceIndex);
              // This is set on every attempt, before the result is checked, so it ends up true
              // even when detection fails.
              IsUnitMatrix = true;
              HTTracer.Writeln("DetectInstrument " + k.ToString("X") + " Attempt : " + j.ToString());
              // A zero result updates the UI inside the loop; the following check then breaks out
              // because zero is not the retry code.
              if (k == 0)
              {
                if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs("", false, false, true));
                SetLabel();
                SetMenuItems();
              }
              // The retry code is recognised by comparing the hexadecimal text of the result, not
              // the integer itself.
              if (k.ToString("X") == "E0000045")
              {
                j++;
                System.Threading.Thread.Sleep(100);
              }
              else
              {
                break;
              }
            }
            // Any non-zero result after the loop counts as failure: the interface is closed and
            // the library's text for the code is shown as an error message.
            if (k != 0)
            {
              if (General.Mainoptions.UseEventprotocol)
                HTTracer.Writeln("Detect Instrument " + k.ToString("X"));
              isConnected = false;
              comLib.CloseInterface();
              SetLabel();
              SetMenuItems();
              string s = CHTComLib.ErrorCodeToString(k);
              if (OnShowMessage != null)
              {
                OnShowMessage(this, new ViewerElementArgs(s, true, true, true));
              }
            }
          }
          else // Patrick als Index vorhanden
          {
            if (patrickDeviceIndex != -32768)
            {
              if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs("", false, false, true));
              SetLabel();
              SetMenuItems();
            }
          }
        }else // device Count = 0
        {
          // No device found on any path. Closing the interface here means the next Connect starts
          // from a closed state.
          isConnected = false;
          comLib.CloseInterface();
          HTTracer.Writeln("CloseInterface No device detected");
          SetLabel();
          SetMenuItems();
          if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(Resources.RMain.NoInstrumentDetected, true, true, true));
        }
        Cursor.Current = Cursors.Default;
      }
      catch (Exception Ex)
      {
        HTErrorHandler.Show(Ex);
        Cursor.Current = Cursors.Default;
      }
      finally
      {
        allowConnect = true;
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Makes sure a device is connected and then opens the online configuration, after checking
    /// that the given online file belongs to the connected device.
    /// </summary>
    public void StartOnline(string onlineFile)
    {
      Cursor.Current = Cursors.WaitCursor;
      Application.DoEvents();
      // When not connected, it tries USB first. If that fails, it probes RS232 with port 0 and
      // baud rate 0 and, only if devices answer, reconnects through Connect, which opens the
      // interface again with the stored portNo and baudRate.
      if (!isConnected)
      {
        interfaceTyp = HTCL_TYP_INTERFACE.USB;
        Connect(false);
        if (!isConnected)
        {
          interfaceTyp = HTCL_TYP_INTERFACE.RS232;
          short usebluetooth = 0;
          if(useBlueTooth) usebluetooth = 1;
          // This local count only decides whether Connect is called. The field deviceCount is set
          // later by Connect itself.
          int deviceCount = ComLib.OpenInterface((short)interfaceTyp, (short)0, 0, usebluetooth);
          if (deviceCount > 0)
          {
            Connect(false);
          }
        }
      }
      Cursor.Current = Cursors.Default;
      Application.DoEvents();
      if (isConnected)
      {
        // Prüfen auf Patrick Configuration
        string s = "";
        // The reader is created from the same path the XmlDocument loads. ReadNode takes the first
        // node from this fresh reader, and the first attribute of that node has to match
        // devicename.
        XmlReader reader = XmlReader.Create(onlineFile);
        try
        {
          XmlDocument configFile = new XmlDocument();
          configFile.Load(onlineFile);
          XmlNode configNode = configFile.ReadNode(reader);
          reader.Close();
          if (configNode.Attributes.Count > 0)
          {
            // For example, a file made for another instrument type inserts that type's name for
            // the #i placeholder in the message. The method then returns without opening the
            // online configuration.
            if (configNode.Attributes[0].Value != devicename)
            {
              s = Resources.RMain.WrongOnlineFile.Replace("#i", configNode.Attributes[0].Value);
              MessageBox.Show(s, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
              if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(s, true, false, true));
              return;
            }
          }
          else
          {
            s = Resources.RMain.WrongOnlineFileFormat;
            MessageBox.Show(s, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(s, true, false, true));
            return;
          }
        }
        catch
        {
          if (reader != null) reader.Close();
          s = Resources.RExceptionsIO.XML_Read;
          MessageBox.Show(s, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
          if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(s, true, false, true));
          return;
        }
        // Reached only when the file check passed; the file path is handed on to the online form.
        OnlineConfiguration(onlineFile);
      }
    }

    void Instrument_Click(object sender, EventArgs e)
    {
      // Menu items and toolbar buttons are told apart by type only to read their Name. Each action
      // then matches both the menu name and the toolbar name, and an unknown name does nothing.
      string name = "";
      if (sender is ToolStripButton)
      {
        ToolStripButton tsb = (ToolStripButton)sender;
        name = tsb.Name;
      }
      if (sender is ToolStripMenuItem)
      {
        ToolStripMenuItem mit = (ToolStripMenuItem)sender;
        name = mit.Name;
      }
      if (name == "mitConnect" || name == "tbuConnect") 
      { 
        Connect(false);
        // IsFirmwareAccepted is refreshed by SetLabel during Connect. It is reset to true whenever
        // SetLabel runs without a connection, so the warning can only follow a connected device
        // whose version string sorts below AcceptedFirmware.
        if (!IsFirmwareAccepted)
        {
          MessageBox.Show(Resources.RExceptions.FirmwareNotAccepted, Resources.RMain.Attention, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }
      if (name == "mitDisconnect" || name == "tbuDisconnect") Disconnect();
      if (name == "mitOptions" || name == "tbuOption") Options();
      if (name == "mitReadMemory" || name == "tbuReadMemory") ReadMemory();
      if (name == "mitConfigRS485" || name == "tbuConfigRS485") ConfigRS485();
      if (name == "mitLinearisation" || name == "tbuLinearisation") Linearisation();
      if (name == "mitDeviceParameter" || name == "tbuDeviceparameter") Deviceparameter();
      if (name == "mitDeviceList" || name == "tbuDevicelist") DeviceList();
      if (name == "mitInstrumentHelp") Help();
      // The menu path passes an empty file name, so the online form starts without a preloaded
      // file.
      if (name == "mitOnlineMode" || name == "tbuOnlineMode") OnlineConfiguration("");
      if (name == "mitDeviceMemorySettings")
      {
        Forms.Instruments.FrmDeviceMemorySettings frm = new Forms.Instruments.FrmDeviceMemorySettings(this);
        frm.ShowDialog();
      }
    }

    /// <summary>
    /// Schließt das Instrument
    /// </summary>
    public void Disconnect()
    {
      // Closes the device in order: online mode stops first, then the comLib interface, then the
      // CAN device. isOnline is only reset in the CAN device branch.
      try
      {
        if (isOnline)
        {
          comLib.StopOnlineMode(deviceIndex);
        }
        if (isConnected)
        {
          int i = comLib.CloseInterface();
          if (i == 0)
          {
            if (General.Mainoptions.UseEventprotocol) HTTracer.Writeln("Close Interface");
          }
          else
          {
            if (General.Mainoptions.UseEventprotocol) HTTracer.Writeln("Close interface : " + i.ToString("X"));
          }
        }
        if (patrickDevice != null)
        {
          patrickDevice.Disconnect();
          patrickDevice = null;
          patrickDeviceIndex = -32768;
          isOnline = false;
        }
        isConnected = false;
        SetLabel();
        SetMenuItems();
      }
      catch { }

      SaveProperties();
    }

    /// <summary>
    /// Einstellung des Interfaces
    /// </summary>
    void Options()
    {
      // The old interface type is captured before the dialog, which gets this instance and can
      // change interfaceTyp. The two are compared afterwards to raise OnInterfacetypChanged.
      CHTComLib.HTCL_TYP_INTERFACE oldInterfaceTyp = InterfaceTyp;
      Forms.Instruments.FrmConnect options = new Forms.Instruments.FrmConnect(this);
      if (options.ShowDialog() == DialogResult.OK)
      {
        // Bei Wechsel TCP / USB 
        if (oldInterfaceTyp != interfaceTyp)
        {
          if (OnInterfacetypChanged != null) OnInterfacetypChanged(this, new EventArgs());
        }
        // After an OK, the settings are saved first, then any open connection is closed and a new
        // one is made with the new settings. Disconnect saves the properties a second time.
        SaveProperties();
        if (isConnected) Disconnect();
        Connect(false);
      }
    }

    /// <summary>
    /// Liest die Speicherdaten eines Gerätes
    /// </summary>
    void ReadMemory()
    {
      // Allows at most one memory form: an open form with the name FrmDevicememory is brought to
      // the front instead of creating a new one.
      Form checkExist = System.Windows.Forms.Application.OpenForms["FrmDevicememory"];
      if (checkExist != null)
      {
        checkExist.BringToFront();
      }
      else
      {
        frmMemory = new Forms.Instruments.FrmDevicememory(this);
        frmMemory.OnProgressChanged += new Data.Measurement.ProgressHandler(fdm_OnProgressChanged);
        frmMemory.OnProgressTotalChanged += new Data.Measurement.ProgressHandler(fdm_OnProgressTotalChanged);
        frmMemory.OnBeginAddMeasurement += new EventHandler(fdm_OnBeginAddMeasurement);
        frmMemory.OnEndAddMeasurement += new Viewer.ViewerEventHandler(fdm_OnEndAddMeasurement);
        frmMemory.OnShowMessage += new Viewer.ViewerEventHandler(fdm_OnShowMessage);
        frmMemory.OnEndReading += new Viewer.ViewerEventHandler(foc_OnEndReading);
        frmMemory.OnStartReading += new EventHandler(foc_OnStartReading);
        // This wraps the delegates subscribed to OnFileChanged at this moment, so handlers added
        // later are not called by this form.
        if (OnFileChanged != null) frmMemory.OnFileChanged += new Viewer.ViewerEventHandler(OnFileChanged);
        frmMemory.Show();
      }
    }

    void fdm_OnShowMessage(object sender, ViewerElementArgs e)
    {
      if (OnShowMessage != null) OnShowMessage(this, e);
    }

    void fdm_OnEndAddMeasurement(object sender, ViewerElementArgs e)
    {
      // Setting the size to width 0 collapses the progress bars. fdm_OnBeginAddMeasurement
      // restores width 100.
      prbFile.Visible = prbTotal.Visible = false;
      prbFile.Size = prbTotal.Size = new Size(0, 16);
      if (e.Disturb) statusLabel.Text = Resources.RMain.CancelLoading;
      else statusLabel.Text = Resources.RMain.ReadyLoadMeasurement;
      // Starts the one-shot timer; after 2000 ms, SetLabel replaces the finished or cancelled text
      // with the device name again.
      timInstrument.Enabled = true;
      // The form is only disposed when the transfer did not concern a single element; for a single
      // element it stays open and the status shows the cancel text.
      if (!e.OneElement) frmMemory.Dispose();
      else statusLabel.Text = Resources.RMain.CancelLoading;
    }

    void fdm_OnBeginAddMeasurement(object sender, EventArgs e)
    {
      // Only the file bar is shown here. The total bar becomes visible on its first progress
      // update in fdm_OnProgressTotalChanged.
      prbFile.Visible = true;
      prbFile.Value = 0;
      prbTotal.Value = 0;
      prbFile.Size = prbTotal.Size = new Size(100, 16);
      statusLabel.Text = Resources.RMain.LoadMeasurement;
    }

    void fdm_OnProgressTotalChanged(byte procent)
    {
      prbTotal.Visible = true;
      // The percentage is written straight into Value, and the tooltip reads Value back.
      prbTotal.Value = procent;
      prbTotal.ToolTipText = Resources.RMain.ProgressTotal + " : " + prbTotal.Value.ToString() + "%";
    }

    void fdm_OnProgressChanged(byte procent)
    {
      prbFile.Value = procent;
      prbFile.ToolTipText = Resources.RMain.ProgressFile + " : " + prbFile.Value.ToString() + "%";
    }

    /// <summary>
    /// Konfiguriert das RS485 Interface
    /// </summary>
    void ConfigRS485()
    {
      // Only shows a placeholder message box and has no effect on the device.
      MessageBox.Show("iConfigRS485");
    }

    /// <summary>
    /// Linearisierungsdialog
    /// </summary>
    void Linearisation()
    {
      // The dialog gets this instance and reports its messages through the same OnShowMessage
      // handlers as this class.
      Forms.Instruments.FrmLinearisierung fl = new Forms.Instruments.FrmLinearisierung(this);
      fl.OnShowMessage += new Viewer.ViewerEventHandler(OnShowMessage);
      fl.ShowDialog();
    }

    /// <summary>
    /// Geräteparameter Dialog
    /// </summary>
    void Deviceparameter()
    {
      // The modal parameter dialog works on this instance, using deviceIndex and comLib from it.
      Forms.Instruments.FrmDeviceparameter fd = new Forms.Instruments.FrmDeviceparameter(this);
      fd.ShowDialog();
    }

    /// <summary>
    /// The dialog can change deviceIndex. Nothing happens unless the OK result comes with a
    /// different index. The CAN device needs no detection; any other index is detected again.
    /// </summary>
    void DeviceList()
    {
      short olddeviceIndex = deviceIndex;
      Application.DoEvents();
      Forms.Instruments.FrmDevicelist fdl = new Forms.Instruments.FrmDevicelist(this);
      fdl.Visible = false;
      if (fdl.ShowDialog() == DialogResult.OK)
      {
        if (olddeviceIndex != deviceIndex)
        {
          // Patrick
          if (deviceIndex == patrickDeviceIndex)
          {
            devicename = "Patrick";
            isConnected = true;
            SetLabel();
            SetMenuItems();
          }
          else
          {
            Cursor.Current = Cursors.WaitCursor;
            if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(Resources.RMain.LoadDeviceParameter, false, false, true));
            int hResult = 0;
            // Makes up to 1000 detection attempts without a pause, pumping messages between them
            // so the window keeps responding, and stops at the first zero result.
            for (int i = 0; i < 1000; i++)
            {
              Application.DoEvents();
              Cursor.Current = Cursors.WaitCursor;
              hResult = comLib.DetectInstrument(deviceIndex);
              if (hResult == 0)
              {
                devicename = comLib.GetDeviceName(deviceIndex);
                IsUnitMatrix = true;
                isConnected = true;
                SetLabel();
                SetMenuItems();
                break;
              }
            }
            Cursor.Current = Cursors.Default;
            if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs("", false, false, true));
            // On failure the previous index is restored and the hexadecimal code is shown.
            // isConnected and the UI keep their state from before the selection.
            if (hResult != 0)
            {
              deviceIndex = olddeviceIndex;
              Exception e = new Exception(Resources.RExceptions.IDetectDevice + " " + hResult.ToString("X"));
              HTErrorHandler.Show(e);
            }
          }
        }
      }
    }


    /// <summary>
    /// The existence check uses the full startup path, but ShowHelp gets a relative path. Both open
    /// the same fixed topic, in a language-specific file when one exists and the general file
    /// otherwise.
    /// </summary>
    void Help()
    {
      if (System.IO.File.Exists(Application.StartupPath + @"\" + "Help/Hydrocom6" + General.Language + ".chm"))
        System.Windows.Forms.Help.ShowHelp(mitInstrument.Owner, @"Help\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10017");
      else
        System.Windows.Forms.Help.ShowHelp(mitInstrument.Owner, @"Help\Hydrocom6.chm", HelpNavigator.TopicId, "10017");
    }

    void OnlineShow()
    {
    }

    /// <summary>
    /// A CAN device gets a modal form and ignores onlineFile. All other types get a modeless form
    /// that also reports the start of reading and messages.
    /// </summary>
    void OnlineConfiguration(string onlineFile)
    {
      if (deviceType == General.DeviceTypes.Patrick)
      {
        Forms.Instruments.FrmPatrick fop = new Forms.Instruments.FrmPatrick(this);
        fop.OnEndReading += new Viewer.ViewerEventHandler(foc_OnEndReading);
        fop.OnFileChanged += new Viewer.ViewerEventHandler(OnFileChanged);
        fop.ShowDialog();
      }
      else
      {
        Forms.Instruments.FrmOnlineConfig foc = new Forms.Instruments.FrmOnlineConfig(this, onlineFile);
        foc.OnEndReading += new Viewer.ViewerEventHandler(foc_OnEndReading);
        foc.OnStartReading += new EventHandler(foc_OnStartReading);
        foc.OnShowMessage += new Viewer.ViewerEventHandler(OnShowMessage);
        foc.OnFileChanged += new Viewer.ViewerEventHandler(OnFileChanged);
        foc.Show();
      }
    }

    /// <summary>
    /// While reading, every instrument menu item and toolbar items 7 to 15 are disabled, except
    /// help. foc_OnEndReading restores them through SetMenuItems.
    /// </summary>
    void foc_OnStartReading(object sender, EventArgs e)
    {
      isOnline = true;
      foreach (ToolStripItem mit in mitInstrument.DropDownItems)
        mit.Enabled = false;
      // Help freigeben
      mitInstrument.DropDownItems["mitInstrumentHelp"].Enabled = true;

      for (int i = 7; i <= 15; i++)
        tsInstrument.Items[i].Enabled = false;
      if (OnStartReading != null) OnStartReading(sender, e);
    }

    /// <summary>
    /// isOnline is cleared before listeners are told, so they already see the ended state. A
    /// Disconnect request from the form closes the device afterwards.
    /// </summary>
    void foc_OnEndReading(object sender, ViewerElementArgs e)
    {
      isOnline = false;
      if (OnEndReading != null) OnEndReading(sender, e);
      SetMenuItems();
      if (e.Disconnect) Disconnect();
    }

    /// <summary>
    /// Wird der Label beim Start oder
    /// bei Geräteänderung gesetzt
    /// </summary>
    void SetLabel()
    {
      // Reads name and version from comLib, or uses the fixed CAN name, then derives deviceType
      // from the parsed name. It chooses the status image and minimum firmware for that type and
      // marks the interface type. Without a connection it only clears the labels.
      string deviceVersion = "";
      IsFirmwareAccepted = true;
      if (isConnected)
      {
        if (deviceIndex != patrickDeviceIndex)
        {
          devicename = comLib.GetDeviceName(deviceIndex);
          deviceVersion = comLib.GetDeviceVersion(DeviceIndex);
        }
        else devicename = "Patrick";

        devicename = Utils.Parse(devicename);
        deviceType = General.GetDeviceType(devicename);
        // This is the default image for types the switch does not name, including the type that
        // only sets a firmware string further down.
        statusLabel.Image = Properties.Resources.MS5060_32px;
        AcceptedFirmware = "";
        switch (deviceType)
        {
          case General.DeviceTypes.MS8050:
            statusLabel.Image = Properties.Resources.MS8050_32px;
            AcceptedFirmware = "3.6";
            break;
          case General.DeviceTypes.MH2020:
            statusLabel.Image = Properties.Resources.MH2020_32px;
            AcceptedFirmware = "1.5";
            break;
          case General.DeviceTypes.MH2025:
            statusLabel.Image = Properties.Resources.MH2025;
            AcceptedFirmware = "1.2";
            break;
          case General.DeviceTypes.MB3060:
            statusLabel.Image = Properties.Resources.MB3060_32px;
            AcceptedFirmware = "2.9a";
            break;
          case General.DeviceTypes.MH3020:
            statusLabel.Image = Properties.Resources.MH3020_32px;
            AcceptedFirmware = "1.1f";
            break;
          case General.DeviceTypes.MH3050:
            statusLabel.Image = Properties.Resources.MH3050_32px;
            break;
          case General.DeviceTypes.MH3010:
            statusLabel.Image = Properties.Resources.MH3020_32px;
            break;
          case General.DeviceTypes.Compare:
            statusLabel.Image = Properties.Resources.ConfigRS485;
            break;
          case General.DeviceTypes.Patrick:
            statusLabel.Image = Properties.Resources.Patrick32;
            break;
          case General.DeviceTypes.MH2045:
            statusLabel.Image = Properties.Resources.MH2045_32px;
            break;
          case General.DeviceTypes.MS8000:
            statusLabel.Image = Properties.Resources.MS_8000;
            break;
          case General.DeviceTypes.MS5070:
            statusLabel.Image = Properties.Resources.MS5070;
            AcceptedFirmware = "1.2j";
            break;
          case General.DeviceTypes.MS4070:
            statusLabel.Image = Properties.Resources.MS5070;
            AcceptedFirmware = "1.2h";
            break;
          case General.DeviceTypes.MC4070:
            statusLabel.Image = Properties.Resources.MC4070;
            AcceptedFirmware = "1.1c";
            break;
          case General.DeviceTypes.MP2025:
            statusLabel.Image = Properties.Resources.MP2025;
            AcceptedFirmware = "1.2i";
            break;
          case General.DeviceTypes.MC2025:
            statusLabel.Image = Properties.Resources.MH2025;
            AcceptedFirmware = "1.2o";
            break;
          case General.DeviceTypes.MS5060:
            AcceptedFirmware = "5.9w";
            // Devices whose name contains Plus need a higher minimum firmware than the plain
            // version of the same type.
            if (devicename.Contains("Plus"))
              AcceptedFirmware = "6.9s";
            break;
          case General.DeviceTypes.MS4010:
            AcceptedFirmware = "1.6n";
            break;

        }
        // The firmware check compares strings, not numbers. An empty AcceptedFirmware sorts before
        // any version, so it is always accepted, and so is the CAN device, whose deviceVersion
        // stays empty.
        IsFirmwareAccepted = string.Compare(AcceptedFirmware, deviceVersion) <= 0;
        statusLabel.Text = devicename;
        // For example, with deviceCount 2 and deviceIndex 1 the label reads the device name
        // followed by " (1)".
        if (deviceCount > 1) statusLabel.Text += " (" + deviceIndex.ToString() + ")";
        switch (interfaceTyp)
        {
          case HTCL_TYP_INTERFACE.RS232:
          case HTCL_TYP_INTERFACE.RS485:
            mitInterfaceType.Image = Properties.Resources.RS232;
            break;
          case HTCL_TYP_INTERFACE.TCP:
            mitInterfaceType.Image = Properties.Resources.Network_Drive;
            break;
          case HTCL_TYP_INTERFACE.USB:
            mitInterfaceType.Image = Properties.Resources.USB;
            break;
        }
      }
      else
      {
        statusLabel.Text = "";
        statusLabel.Image = null;
        mitInterfaceType.Image = null;
      }
    }

    /// <summary>
    /// Setzt den Status der MenuItems in 
    /// Connect und Disconnect
    /// </summary>
    void SetMenuItems()
    {
      // The order of steps matters. Everything is first enabled or disabled by isConnected, later
      // lines override single items for device and interface types, and SetMenuItemsByLicence has
      // the last word on the parameter and list items.
      for (int i = 0; i < mitInstrument.DropDownItems.Count; i++)
        mitInstrument.DropDownItems[i].Enabled = isConnected;
      for (int i = 7; i <= 15; i++)
        tsInstrument.Items[i].Enabled = isConnected;
      // Linearisation starts disabled. It is re-enabled in the menu only for the Compare type or
      // an RS485 interface; the toolbar button stays disabled.
      mitInstrument.DropDownItems["mitLinearisation"].Enabled = tsInstrument.Items["tbuLinearisation"].Enabled = false;
      mitInstrument.DropDownItems["mitConnect"].Enabled = tsInstrument.Items["tbuConnect"].Enabled = !isConnected;
      mitInstrument.DropDownItems["mitDisconnect"].Enabled = tsInstrument.Items["tbuDisconnect"].Enabled = isConnected;
      mitInstrument.DropDownItems["mitInstrumentHelp"].Enabled = true;
      mitInstrument.DropDownItems["mitOptions"].Enabled = tsInstrument.Items["tbuOption"].Enabled = true;
      if (deviceType == General.DeviceTypes.Compare)
      {
        mitInstrument.DropDownItems["mitReadMemory"].Enabled = false;
        mitInstrument.DropDownItems["mitLinearisation"].Enabled = true;
      }

      if (deviceType == General.DeviceTypes.Patrick)
      {
        mitInstrument.DropDownItems["mitReadMemory"].Enabled = false;
        tsInstrument.Items["tbuReadMemory"].Enabled = false;
        mitInstrument.DropDownItems["mitDeviceParameter"].Enabled = false;
        tsInstrument.Items["tbuDeviceparameter"].Enabled = false;
      }

      if (interfaceTyp == HTCL_TYP_INTERFACE.RS485)
      {
        mitInstrument.DropDownItems["mitReadMemory"].Enabled = false;
        mitInstrument.DropDownItems["mitLinearisation"].Enabled = true;
        mitInstrument.DropDownItems["mitConfigRS485"].Enabled = true;
      }

      if (interfaceTyp == HTCL_TYP_INTERFACE.TCP)
      {
        if (deviceType == General.DeviceTypes.MB3060)
        {
          mitInstrument.DropDownItems["mitReadMemory"].Enabled = false;
          tsInstrument.Items["tbuReadMemory"].Enabled = false;
        }
      }
      // The memory settings dialog stays available even without a connection.
      mitInstrument.DropDownItems["mitDeviceMemorySettings"].Enabled = true;
      tsInstrument.Refresh();
      SetMenuItemsByLicence();
    }

    /// <summary>
    /// Setzt die Menuitems nach Lizenz
    /// </summary>
    private void SetMenuItemsByLicence()
    {
      // Device list and device parameters need at least the Standard license and a connection.
      // Until License is assigned, license holds the enum's default value. For the CAN device the
      // parameter items are left as SetMenuItems set them, which is disabled.
      bool set = false;
      if (license >= VersionType.Standard) set = true;
      if (!isConnected) set = false;
      if (deviceType != General.DeviceTypes.Patrick)
      {
        tsInstrument.Items["tbuDeviceparameter"].Enabled = set;
        mitInstrument.DropDownItems["mitDeviceParameter"].Enabled = set;
      }
      mitInstrument.DropDownItems["mitDeviceList"].Enabled = set;
      tsInstrument.Items["tbuDevicelist"].Enabled = set;
    }

    /// <summary>
    /// Lädt die Propertys aus der datei
    /// Instrument.xml
    /// </summary>
    private void LoadProperties()
    {
      // The values are read by position, so the node order must match the write order in
      // SaveProperties. Nodes 7 to 10 are optional: files with fewer nodes keep the current values
      // for those fields.
      string configFile = General.InstrumentFolder + "Instrument.xml";
      if (!System.IO.File.Exists(configFile)) return;
      XmlReader reader = null;
      try
      {
        reader = XmlReader.Create(configFile);
        XmlDocument config = new XmlDocument();
        config.Load(configFile);
        XmlNode cfg = config.ReadNode(reader);
        // Fewer than six child nodes, or text that cannot be converted, throws into the catch
        // below. Values already assigned up to that point are kept.
        GetInterfaceByString(cfg.ChildNodes[0].InnerText);
        PortNo = Convert.ToInt16(cfg.ChildNodes[1].InnerText);
        BaudRate = Convert.ToInt32(cfg.ChildNodes[2].InnerText);
        AutoUSB = Convert.ToBoolean(cfg.ChildNodes[3].InnerText);
        tcpAdress = cfg.ChildNodes[4].InnerText;
        tcpPassword = cfg.ChildNodes[5].InnerText;
        if (cfg.ChildNodes.Count > 6)
        {
          string s = cfg.ChildNodes[6].InnerText;
          switch (s)
          {
            // An unknown text leaves showConfigurationmenu unchanged.
            case "Always": showConfigurationmenu = EShowConfiguration.Always; break;
            case "ExceptMH2020": showConfigurationmenu = EShowConfiguration.ExceptMH2020; break;
            case "Never": showConfigurationmenu = EShowConfiguration.Never; break;
          }
        }
        if (cfg.ChildNodes.Count > 7)
        {
          // Enum.Parse throws on an unknown name. The catch then reports it, and the Bluetooth and
          // delete flags are not read.
          canBaudRate = (Baudrate)Enum.Parse(typeof(Baudrate), cfg.ChildNodes[7].InnerText);
        }
        // If parsing fails, TryParse writes false into the out field, so an unreadable value
        // switches the option off.
        if (cfg.ChildNodes.Count > 8) bool.TryParse(cfg.ChildNodes[8].InnerText, out useBlueTooth);
        if(cfg.ChildNodes.Count >9) bool.TryParse(cfg.ChildNodes[9].InnerText, out deleteSeriesAfterTransfer);
        reader.Close();
      }
      catch (Exception Ex)
      {
        if (reader != null) reader.Close();
        HTErrorHandler.Show(Ex);
      }
    }
    /// <summary>
    /// Writes one Connection element with UTF-32 encoding. Its child elements must stay in the
    /// order LoadProperties reads them by index.
    /// </summary>
    private void SaveProperties()
    {
      XmlTextWriter xmlWriter = null;
      string configFile = General.InstrumentFolder + "Instrument.xml";
      // The old file is deleted before writing starts, so a failed write leaves no file, and the
      // next LoadProperties keeps the field defaults.
      if (System.IO.File.Exists(configFile)) System.IO.File.Delete(configFile);
      try
      {
        xmlWriter = new XmlTextWriter(configFile, System.Text.Encoding.UTF32);
        xmlWriter.WriteStartElement("Connection");
        xmlWriter.WriteElementString("Interface", interfaceTyp.ToString());
        xmlWriter.WriteElementString("Port", portNo.ToString());
        xmlWriter.WriteElementString("Baudrate", BaudRate.ToString());
        xmlWriter.WriteElementString("AutoUSB", autoUSB.ToString());
        xmlWriter.WriteElementString("TCPAdress", tcpAdress);
        xmlWriter.WriteElementString("TCPPassword", tcpPassword);
        xmlWriter.WriteElementString("ShowConfigurationmenu", showConfigurationmenu.ToString());
        xmlWriter.WriteElementString("CANBaudrate", canBaudRate.ToString());
        xmlWriter.WriteElementString("UseBluetooth", useBlueTooth.ToString());
        xmlWriter.WriteElementString("DeleteSeriesAfterTransfer", DeleteSeriesAfterTransfer.ToString());
        xmlWriter.WriteEndElement();
        xmlWriter.Close();
      }
      catch (Exception Ex)
      {
        if (xmlWriter != null) xmlWriter.Close();
        HTErrorHandler.Show(Ex);
      }
    }

    /// <summary>
    /// Accepts the enum names that SaveProperties writes through ToString. Any other text leaves
    /// interfaceTyp unchanged, which is USB unless something has changed it already.
    /// </summary>
    private void GetInterfaceByString(string value)
    {
      switch (value)
      {
        case "USB": interfaceTyp = CHTComLib.HTCL_TYP_INTERFACE.USB; break;
        case "RS232": interfaceTyp = CHTComLib.HTCL_TYP_INTERFACE.RS232; break;
        case "RS485": interfaceTyp = CHTComLib.HTCL_TYP_INTERFACE.RS485; break;
        case "TCP": interfaceTyp = CHTComLib.HTCL_TYP_INTERFACE.TCP; break;
      }
    }

    /// <summary>
    /// Setzt die Debug Maske 
    /// </summary>
    private void SetDebugMask()
    {
      // Only works when the event protocol is on. The mask comes from the second line of
      // DebugMask.ini, and the first line is read and ignored. A missing file, or an error while
      // reading it, falls back to the fixed mask 65535.
      try
      {
        if (General.Mainoptions.UseEventprotocol)
        {
          if (System.IO.File.Exists(General.SettingsFolder + "DebugMask.ini"))
          {
            System.IO.StreamReader sr = System.IO.File.OpenText(General.SettingsFolder + "DebugMask.ini");
            string s = sr.ReadLine(); ;
            string dMask = sr.ReadLine();
            int debugMask = Convert.ToInt32(dMask);
            comLib.SetDebugMask(debugMask);
            sr.Close();
            HTTracer.Writeln("SetDebugmask");
          }
          else
            comLib.SetDebugMask(65535);
        }
      }
      catch (Exception Ex)
      {
        HTErrorHandler.Show(Ex);
        if (General.Mainoptions.UseEventprotocol)
          comLib.SetDebugMask(65535);
      }

    }
    #endregion

    /// <summary>
    /// Refreshes the status label once, after the delay set by the constructor, and then switches
    /// itself off until fdm_OnEndAddMeasurement enables it again.
    /// </summary>
    private void timInstrument_Tick(object sender, EventArgs e)
    {
      SetLabel();
      timInstrument.Enabled = false;
    }


    #region Enum
    /// <summary>
    /// Values are saved by name in Instrument.xml, and LoadProperties only recognises these three
    /// names.
    /// </summary>
    public enum EShowConfiguration
    {
      Always,
      ExceptMH2020,
      Never
    }

    #endregion
  }
}
