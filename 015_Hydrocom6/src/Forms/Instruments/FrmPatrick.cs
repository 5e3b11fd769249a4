/*
 * Shows live readings from the instrument's CAN device, refreshed each second from the latest
 * record that device events deliver, and saves them to .xMWF measurement files either as single
 * snapshots or as a full memory read. Device callbacks come in through events subscribed in the
 * constructor and removed in FrmPatrick_FormClosing, and those that touch controls go through
 * Invoke. A memory read starts in butSaveMemory_Click, which clears pdSeries and disables the
 * groups. OnSentHistoryData then collects each record, and OnEndReadingMemory runs
 * EndReadingMemory to write the file and re-enable the form. Settings are restored from
 * PatrickOnline.xml at start and written back when the form is cancelled.
 */
using System;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using System.IO;
using Hydrocom6.Data;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using BarGraph;

namespace Hydrocom6.Forms.Instruments
{
	public partial class FrmPatrick : Form
	{
		/// <summary>
		/// These delegate types let callbacks raised outside the UI thread run form code through
		/// Control.Invoke, which executes it on the thread that owns the controls.
		/// </summary>
		public delegate void StartTimerDelegate();
		public delegate void ErrorDelegate(String text, int errorcode);
		public delegate void ProgressDelegate();
		public delegate void EndReadingDelegate();

		#region *** Properties ***
		/// <summary>
		/// Mirrors cobSaveClasses.SelectedIndex cast straight to the enum, so item i of the combo
		/// means enum value i; it decides which class channels are created or appended when saving.
		/// </summary>
		private Data.PatrickData.eSaveClasses saveClasses = PatrickData.eSaveClasses.Both;
		/// <summary>
		/// Latest live record from the device, replaced on each non-history OnSentData and read by
		/// the refresh timer, the snapshot save and both reports; it starts as an empty record from
		/// LoadValues.
		/// </summary>
		private PatrickData curData;
		/// <summary>
		/// Records collected during a memory read; cleared when a read starts and written out by
		/// EndReadingMemory.
		/// </summary>
		private List<PatrickData> pdSeries = new List<PatrickData>();
		private Intern.Instrument.Instrument instrument;
		/// <summary>
		/// Backing fields for the two custom events below; they hold the combined handler lists and
		/// are null while nobody subscribes, so every raise checks for null first.
		/// </summary>
		private Hydrocom6.Intern.Viewer.ViewerEventHandler OnEndReadingEvent = null;
		private Hydrocom6.Intern.Viewer.ViewerEventHandler OnFileChangedEvent = null;
		/// <summary>
		/// ts and hours hold the last split of the operating seconds used for the operating-hours
		/// label.
		/// </summary>
		private TimeSpan ts;
		private Boolean demo = false;
		private int hours = 0;
		/// <summary>
		/// File names are built by plain concatenation of folder, text box name and ".xMWF", which
		/// is why the dialogs append a trailing backslash to the chosen folder.
		/// </summary>
		private String localSnapshotFolder;
		private String localMemoryFolder;
		/// <summary>
		/// Toggle states for the two blink timers; each tick flips its flag and shows the other
		/// image.
		/// </summary>
		private bool onlineBlink = false;
		private bool waitBlink = false;
		/// <summary>
		/// Stays false until the first live record arrives; the refresh timer does nothing before
		/// that, so controls aren't filled from the empty default record.
		/// </summary>
		private bool firstDeviceData = false;
		public ErrorDelegate myErrorDelegate;
		public ProgressDelegate addCounterDelegate;
		public EndReadingDelegate endReadingMemoryDelegate;
		private Int32 GetDataCounter = 0;
		/// <summary>
		/// Counts records received in the current memory read for the status label; reset when a
		/// read starts.
		/// </summary>
		private Int32 historyCounter = 0;
		private System.Windows.Forms.TextBox txtSnapshot;
		private System.Windows.Forms.Button butSearchSnapshotfile;
		private System.Windows.Forms.Button butSearchMemoryFile;
		private System.Windows.Forms.TextBox txtReadMemory;
		private System.Windows.Forms.PictureBox picConcentraion;
		private System.Windows.Forms.GroupBox grpStatus;
		private System.Windows.Forms.Label labFlowRate;
		private System.Windows.Forms.Label labConcentration;
		private System.Windows.Forms.PictureBox picTemperatureState;
		private System.Windows.Forms.PictureBox picPhotocell;
		private System.Windows.Forms.PictureBox picLaser;
		private System.Windows.Forms.PictureBox picFlowrate;
		private System.Windows.Forms.Label labLaserElectricty;
		private System.Windows.Forms.Label labTemperatureState;
		private System.Windows.Forms.Label labPhotoCell;
		private System.Windows.Forms.GroupBox grpValues;
		private System.Windows.Forms.GroupBox grpSnapshot;
		private System.Windows.Forms.Label labTempDesc;
		private System.Windows.Forms.Label labTemperature;
		private System.Windows.Forms.PictureBox picOperatingHours;
		private System.Windows.Forms.PictureBox picTemperature;
		private System.Windows.Forms.Label labOperatingHoursDesc;
		private System.Windows.Forms.Label labOperatingHours;
		private System.Windows.Forms.ToolTip totPatrick;
		private System.Windows.Forms.RadioButton radISO;
		private System.Windows.Forms.RadioButton radSAE;
		private System.Windows.Forms.ImageList imlStatus;
		private System.Windows.Forms.Timer timGetData;
		private System.Windows.Forms.MenuStrip menMain;
		private System.Windows.Forms.ToolStripMenuItem mitFile;
		private System.Windows.Forms.ToolStripMenuItem mitProtokoll;
		private System.Windows.Forms.ToolStripMenuItem mitPDF;
		private System.Windows.Forms.ToolStripMenuItem mitTXT;
		private System.Windows.Forms.ToolStripMenuItem mitBeenden;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.Button butSaveSnapshot;
		private System.Windows.Forms.Label labFileSnapshot;
		private System.Windows.Forms.CheckBox chkAppendSnapshot;
		private System.Windows.Forms.GroupBox grpReadMemory;
		private System.Windows.Forms.Label labFileMemory;
		private System.Windows.Forms.Timer timOnlineBlinker;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.CheckBox chkAppendMemory;
		private System.Windows.Forms.PictureBox picStatus;
		private System.Windows.Forms.Label labStatus;
		private System.Windows.Forms.Button butSaveMemory;
		private System.Windows.Forms.ToolStripMenuItem mitHelp;
		private System.Windows.Forms.Timer timStatus;
		private ToolStripMenuItem mitOptions;
		private ToolStripMenuItem mitLabelSaveClasses;
		private ToolStripComboBox cobSaveClasses;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem mitFlowControl;
        private BarGraph.BarGraph barFlow;
        private GroupBox grpFlowControl;
        private Button butFlowClose;
        private CheckBox chkRun;
        private ToolStripMenuItem operationModeToolStripMenuItem;
        private PictureBox picFlowRun;
        private System.Windows.Forms.Timer timMeasureWait;
        private CheckBox chkDeleteHistory;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mitDeleteHistory; 
        private ToolStripSeparator toolStripSeparator4; 
        private ToolStripMenuItem deleteToolStripMenuItem;
        private Digitalmeter dig21;
        private Digitalmeter dig14;
        private Digitalmeter dig6;
        private Digitalmeter dig4;
		/// <summary>
		/// The gdi32 BitBlt copies a pixel block between two device contexts; CaptureScreen calls
		/// it with SourceCopy to grab group boxes for the PDF.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("gdi32.dll")]
		public static extern long BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        private RadioButton radioButtonNAS;
        private RadioButton radioButtonGOST;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItemGOSTNAS;
		
		/// <summary>
		/// Raised only by ShowError, with Disconnect set, when a device error other than 0x0F000100
		/// arrives.
		/// </summary>
		public event Hydrocom6.Intern.Viewer.ViewerEventHandler OnEndReading
		{
			add { OnEndReadingEvent = (Hydrocom6.Intern.Viewer.ViewerEventHandler)Delegate.Combine(OnEndReadingEvent, value);	}
			remove	{ OnEndReadingEvent = (Hydrocom6.Intern.Viewer.ViewerEventHandler)Delegate.Remove(OnEndReadingEvent, value); }
		}
		/// <summary>
		/// Raised after snapshot and memory saves with the file path and a flag for whether the
		/// file already existed.
		/// </summary>
		internal event Hydrocom6.Intern.Viewer.ViewerEventHandler OnFileChanged
		{
			add { OnFileChangedEvent = (Hydrocom6.Intern.Viewer.ViewerEventHandler)Delegate.Combine(OnFileChangedEvent, value);	}
			remove	{ OnFileChangedEvent = (Hydrocom6.Intern.Viewer.ViewerEventHandler)Delegate.Remove(OnFileChangedEvent, value); }
		}
		#endregion *** End of properties ***
		#region *** Construction + Destruction ***
		/// <summary>
		/// Order matters: InitializeComponent builds the controls, LoadValues restores the saved
		/// settings into them, and only then are device events subscribed and receiving switched
		/// on.
		/// </summary>
		internal FrmPatrick(Hydrocom6.Intern.Instrument.Instrument i)
		{
			InitializeComponent();
			
			// ShowError is wrapped once here so PatrickDevice_OnError can pass it to Invoke.
			myErrorDelegate = new ErrorDelegate( ShowError );
			
			instrument = i;
			// The designer titles read "mm"; these overwrite them with micrometre units at
			// runtime.
			dig4.DigitTitle = "4 μm";
			dig6.DigitTitle = "6 μm";
			dig14.DigitTitle = "14 μm";
			dig21.DigitTitle = "21 μm";
			// Index 0 of imlStatus is the green "on" LED, so every state light starts green until
			// the first refresh.
			picConcentraion.BackgroundImage = (Image)imlStatus.Images[0];
			picFlowrate.BackgroundImage = (Image)imlStatus.Images[0];
			picLaser.BackgroundImage = (Image)imlStatus.Images[0];
			picPhotocell.BackgroundImage = (Image)imlStatus.Images[0];
			picTemperatureState.BackgroundImage = (Image)imlStatus.Images[0];

			LoadValues();
			if(demo) CreateDemoSeries();
				// Runs regardless of demo; the if above only guards CreateDemoSeries.
				timGetData.Enabled = true;
			timOnlineBlinker.Enabled = true;
			// Each handler added here is removed again in FrmPatrick_FormClosing, so a new
			// subscription needs a matching removal there.
			instrument.PatrickDevice.OnSentData += new Hydrocom6.Intern.Instrument.PatrickCANDevice.PatrickEventHandler(PatrickDevice_OnSentData);
			instrument.PatrickDevice.OnError += new Hydrocom6.Intern.Instrument.PatrickCANDevice.PatrickErrorHandler(PatrickDevice_OnError);
			instrument.PatrickDevice.OnEndReadingMemory += new EventHandler(PatrickDevice_OnEndReadingMemory);
			instrument.PatrickDevice.AllowReceiving = true;
			instrument.PatrickDevice.OnSentHistoryData += new Intern.Instrument.PatrickCANDevice.PatrickEventHandler(PatrickDevice_OnSentHistoryData);
			instrument.PatrickDevice.OnSentFlow += new Hydrocom6.Intern.Instrument.PatrickCANDevice.PatrickSentFlow(PatrickDevice_OnSentFlow);
            // Set here and reset to false in FrmPatrick_FormClosing.
            instrument.IsOnline = true;
			// NoHistoryDataChanged later finds this " : n" suffix by its colon and rewrites it
			// with the current history count.
			grpReadMemory.Text += " : " + instrument.PatrickDevice.NoHistoryData.ToString();

            // Index 2 is the fallback when no saved setting selected an item; saveClasses is then
            // taken from the final index.
            if (cobSaveClasses.SelectedIndex < 0) cobSaveClasses.SelectedIndex = 2;
			saveClasses = (Hydrocom6.Data.PatrickData.eSaveClasses)cobSaveClasses.SelectedIndex;
            // Setting Checked raises CheckedChanged when the value differs, which rebuilds the
            // save-class list for the device's GOST/NAS support.
            toolStripMenuItemGOSTNAS.Checked = instrument.PatrickDevice.IsGostNas;
			picFlowRun.BackgroundImage = Hydrocom6.Properties.Resources.Patrick;
		}
		#endregion *** End of construction and destruction ***
		#region *** Methods ***
		/// <summary>
		/// Runs on the UI thread via Invoke. Code 251658496 equals 0x0F000000 + 0x100, the case
		/// TranslateErrorCode reports as no CAN error, so it only updates the status text. Any
		/// other code stops both timers, disables memory reading, shows the warning icon and tells
		/// OnEndReading listeners to disconnect.
		/// </summary>
		private void ShowError(String text, int errorCode)
		{
			if (errorCode == 251658496)
			{
				labStatus.Text = text;
			}
			else
			{
				labStatus.Text = text;
				timGetData.Stop();
				timOnlineBlinker.Stop();
				grpReadMemory.Enabled = false;
				picStatus.BackgroundImage = Hydrocom6.Properties.Resources.Warning;
				if (OnEndReadingEvent != null)
				{
					Hydrocom6.Intern.ViewerElementArgs er = new Hydrocom6.Intern.ViewerElementArgs(text);
					er.Disconnect = true;
					OnEndReadingEvent(this, er);
				}
				
			}
		}


		/// <summary>
		/// Called by the device when a memory read ends. EndReadingMemory touches controls, so it
		/// runs through Invoke; exceptions from Invoke, for example once the form's handle is gone,
		/// are dropped.
		/// </summary>
		private void PatrickDevice_OnEndReadingMemory(object sender, System.EventArgs e)
		{
			endReadingMemoryDelegate = new EndReadingDelegate(this.EndReadingMemory);
			try
			{
				this.grpReadMemory.Invoke(endReadingMemoryDelegate);
			}
			catch{}	}

		/// <summary>
		/// The code is turned into text first, then text and code go through Invoke to ShowError.
		/// </summary>
		private void PatrickDevice_OnError(int error)
		{  try
			{
			String text = TranslateErrorCode(error);
			labStatus.Invoke(myErrorDelegate, new Object[]{text, error});
			}catch{}				
		}

		/// <summary>
		/// Only live records replace curData, since history records go through OnSentHistoryData.
		/// The assignment happens on the calling thread without Invoke, and the refresh timer picks
		/// up the value on its next tick.
		/// </summary>
		private void PatrickDevice_OnSentData(object sender, Hydrocom6.Intern.Instrument.PatrickEventArgs e)
		{
			if (!e.IsHistory)
			{
				curData = e.PatrickData;
				if (!firstDeviceData)
				{
					firstDeviceData = true;
				}
			}
		}

		/// <summary>
		/// Runs once per history record during a memory read: the record is added to pdSeries here,
		/// and the counter label is updated through Invoke because it is a control.
		/// </summary>
		private void PatrickDevice_OnSentHistoryData(object sender, Hydrocom6.Intern.Instrument.PatrickEventArgs e)
		{
			try
			{
				if (e.IsHistory)
				{
					pdSeries.Add(e.PatrickData);
					addCounterDelegate = new ProgressDelegate(AddCounter);
					labStatus.Invoke(addCounterDelegate);
				}
			}
			catch{}
		}

		/// <summary>
		/// Runs on the UI thread; after the third record, for example, the label shows the Records
		/// text followed by " : 3".
		/// </summary>
		private void AddCounter()
		{
			historyCounter++;
			labStatus.Text = Resources.RMain.Records + " : " + historyCounter.ToString();
		}
		#region reading memory
		/// <summary>
		/// Writes pdSeries to localMemoryFolder + name + ".xMWF" and re-enables the groups and data
		/// timer that butSaveMemory_Click disabled. With Append checked, a new file is built from
		/// the whole series and an existing one only receives newer records; without Append, the
		/// user confirms overwriting. Device history is then deleted only if chkDeleteHistory is
		/// checked and the save wasn't declined. Any exception, including pdSeries[0] when no
		/// records arrived, is shown and the status cleared.
		/// </summary>
		private void EndReadingMemory()
		{
			labStatus.Text = Hydrocom6.Resources.RMain.SaveMeasurement;
			grpSnapshot.Enabled = grpReadMemory.Enabled = grpStatus.Enabled = true;
			timGetData.Enabled = true;
			try
			{

				String snapFilename = localMemoryFolder + txtReadMemory.Text + ".xMWF";
				bool fillExists = false;
				// Turns false only when the user refuses to overwrite; the history-delete step at
				// the end depends on it.
				bool historySaved = true;

				if (chkAppendMemory.Checked)
				{
					// *** Alten snapshot holen ****
					if (!File.Exists(snapFilename))
					{
						// New file: the channels are created from the first record, then later
						// records are added.
						Measurement measSnap = new Measurement(snapFilename);
						measSnap.UseListOnly = true;
						measSnap.Instrument = "Patrick";
						measSnap.SerialNumber = instrument.PatrickDevice.PatrickSerialNo.ToString();
						measSnap.Date = System.DateTime.Now.ToString("dd") + "." + System.DateTime.Now.ToString("MM") + "." + System.DateTime.Now.ToString("yyyy") + " " + System.DateTime.Now.ToString("HH") + ":" + System.DateTime.Now.ToString("mm");
						measSnap.XScaleMin = double.MinValue;
						measSnap.XScaleMax = double.MaxValue;
						// The first record defines the channels, which is why the loop below
						// starts at index 1.
						pdSeries[0].CreateNewChannels(measSnap, saveClasses);
						UInt32 maxsec = 0;
						double maxController = double.MinValue;
						// maxsec is 0 here, so a later record is added when its OperatingSeconds
						// is above zero.
						for (int i = 1; i < pdSeries.Count; i++)
						{
                            if (pdSeries[i].OperatingSeconds > maxController) maxController = pdSeries[i].OperatingSeconds;
							if (pdSeries[i].OperatingSeconds > maxsec)
                                pdSeries[i].AddToChannels(measSnap, saveClasses);
						}
						// Points are sorted by X so each saved channel is in ascending order,
						// whatever order the records arrived in.
						foreach (Channel ch in measSnap.Channels)
							ch.Measurepoints.Sort(ZedGraph.SortType.XValues);
						measSnap.Save(snapFilename, Measurement.SaveFormat.XML, true);
						labStatus.Text = Hydrocom6.Resources.RMeasurement.MeasurementSaved;
					}
					else
					{
						// Existing file: it is loaded and only records newer than its contents are
						// appended; its serial number and classes were checked in
						// butSaveMemory_Click before the read started.
						Measurement measExist = new Measurement();
						measExist.UseListOnly = true;
						measExist.Load(snapFilename, Measurement.SaveFormat.XML, new DataExchange());
						measExist.XScaleMin = double.MinValue;
						measExist.XScaleMax = double.MaxValue;
						
						// The first channel's Max is the cutoff. With Max 3600 and records at
						// 1800, 3600 and 7200 s, only the 7200 s record is appended, so reading
						// the same history again adds no duplicates.
						double maxController = measExist.Channels[0].Max;
						for (int i = 0; i < pdSeries.Count; i++)
						{
                            if(pdSeries[i].OperatingSeconds > maxController)
                                pdSeries[i].AddToChannels(measExist, saveClasses);
						}
						measExist.Save(snapFilename, Measurement.SaveFormat.XML, true);
						labStatus.Text = Hydrocom6.Resources.RMeasurement.MeasurementSaved;
						// Tells OnFileChanged listeners that the file already existed.
						fillExists = true;
					}
				}
				else
				{
					// Yes is the default, so a file that doesn't exist yet is written without
					// asking.
					DialogResult dr = DialogResult.Yes;
					if (File.Exists(snapFilename))
					{
						dr = MessageBox.Show(Resources.RExceptionsIO.FileExits, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						fillExists = true;
					}
					historySaved = (dr == DialogResult.Yes);
					if (dr == DialogResult.Yes)
					{
						// The old file is removed before a fresh Measurement is saved under the
						// same name.
						if (fillExists) File.Delete(snapFilename);
						Measurement meas = new Measurement(snapFilename);
						meas.UseListOnly = true;
						meas.Instrument = "Patrick";
						// Unlike the append path, this takes the serial number from curData rather
						// than from the device.
						meas.SerialNumber = curData.Serialnumber;
						meas.Date = System.DateTime.Now.ToString("dd") + "." + System.DateTime.Now.ToString("MM") + "." + System.DateTime.Now.ToString("yyyy") + " " + System.DateTime.Now.ToString("HH") + ":" + System.DateTime.Now.ToString("mm");
						meas.XScaleMin = double.MinValue;
						meas.XScaleMax = double.MaxValue;
						pdSeries[0].CreateNewChannels(meas, saveClasses);
						UInt32 maxsec = 0;
						UInt32 maxController = 0;
						for (int i = 1; i < pdSeries.Count; i++)
						{
                            if (pdSeries[i].OperatingSeconds > maxController) maxController = (UInt32)pdSeries[i].OperatingSeconds;
							if (pdSeries[i].OperatingSeconds > maxsec)
                                pdSeries[i].AddToChannels(meas, saveClasses);
						}
						meas.Save(snapFilename, Measurement.SaveFormat.XML, true);
						labStatus.Text = Hydrocom6.Resources.RMeasurement.MeasurementSaved;
					}
				}
				// Starts the 5 s timer that clears the status text.
				timStatus.Enabled = true;
				if (OnFileChangedEvent != null)
				{
					OnFileChangedEvent(this, new Intern.ViewerElementArgs(snapFilename, fillExists));
				}
				// Device history is deleted only after a save that went ahead; if the user
				// answered No above, it is kept. The stored count is then zeroed and the group
				// title updated.
				if (chkDeleteHistory.Checked && historySaved)
				{
					instrument.PatrickDevice.DeleteHistory();
					instrument.PatrickDevice.NoHistoryData = 0;
					NoHistoryDataChanged();
				}
			}
			catch (Exception er)
			{
				Hydrocom6.Intern.HTErrorHandler.Show(er);
				labStatus.Text = "";
			}
		}
		#endregion

		private void PatrickDevice_OnSentFlow(short flow)
		{
		}

		private void PatrickDevice_OnAcceptWaitTime(bool success)
		{
			if (success)
			{
			}
		}

		private void PatrickDevice_OnAcceptMeasureTime(bool success)
		{
			if (success)
			{
			}
		}

		/// <summary>
		/// Builds 100 demo records in blocks of ten, each block with its own CreateDemoData
		/// arguments. Record i gets i × 86400 s added to its operating seconds; record 25, for
		/// example, uses (2, 6, 25) and gains 2,160,000 s.
		/// </summary>
		private void CreateDemoSeries()
		{
			for (int i = 0; i < 100; i++)
			{
				PatrickData pd = new PatrickData();
				pd.CreateDemoData(i);
				if(i<10)		pd.CreateDemoData(0, 2,i);
					if(i>=10 && i<20) pd.CreateDemoData(1,4,i);
					if (i >= 20 && i < 30) pd.CreateDemoData(2, 6, i);
					if(i>=30 && i<40) pd.CreateDemoData(3,8,i);
					if(i>=40 && i<50) pd.CreateDemoData(4,10,i);
				if (i >= 50 && i < 60) pd.CreateDemoData(5, 12, i);
				if(i>=60 && i<70) pd.CreateDemoData(6, 14,i);
					if(i>=70 && i<80) pd.CreateDemoData(7,16,i);
				if (i >= 80 && i < 90) pd.CreateDemoData(8, 18, i);
				if(i>=90) pd.CreateDemoData(11,24,i);
				pd.OperatingSeconds += i * 86400;

                

                


                pdSeries.Add(pd);
			}
		}
		/// <summary>
		/// Lädt die Werte und setzt die ToolTips
		/// </summary>
		private void LoadValues()
		{
			// A fresh record gives RefreshValues and the reports something to read before the
			// device sends data.
			curData = new PatrickData();
			grpValues.Text = Hydrocom6.Resources.RMeasurement.Serial_No + " Patrick = " + instrument.PatrickDevice.PatrickSerialNo.ToString();
			// Both folders default to the working folder; LoadProperties below may replace them
			// with saved paths.
			localSnapshotFolder = Hydrocom6.Intern.General.WorkingFolder;
			localMemoryFolder = Hydrocom6.Intern.General.WorkingFolder;
			if (!localSnapshotFolder.EndsWith("\\")) localSnapshotFolder += "\\";
			// Must run before SetGostNasProperties, because it restores the GOST/NAS menu check
			// and the save-class index that the list rebuild then keeps or resets.
			LoadProperties();
            SetGostNasProperties();
			totPatrick.SetToolTip(butSearchSnapshotfile, localSnapshotFolder);
			totPatrick.SetToolTip(butSearchMemoryFile, localMemoryFolder);
			// The save buttons stay enabled only while the restored file names pass
			// Utils.CheckFilename; the TextChanged handlers keep this up to date.
			butSaveSnapshot.Enabled = Utils.CheckFilename(txtSnapshot.Text);
			butSaveMemory.Enabled = Utils.CheckFilename(txtReadMemory.Text);
			// ******* Demo ********
			if (demo)
			{
				curData.CreateDemoData(0);
				RefreshValues();
			}
		}

		/// <summary>
		/// Called each second by timGetData once live data exists, and when the display mode
		/// changes. It sets enable states, LED images, class values, temperature, operating time
		/// and the run indicators from curData.
		/// </summary>
		private void RefreshValues()
		{
            // Memory reading is offered only when the device reports stored history and flow
            // control is off.
            if (instrument.PatrickDevice.NoHistoryData > 0)
            {
                grpReadMemory.Enabled = !mitFlowControl.Checked;
                butSaveMemory.Enabled = !mitFlowControl.Checked;
            }
else {
                grpReadMemory.Enabled = false;
                butSaveMemory.Enabled = false;
            }
            grpSnapshot.Enabled = !mitFlowControl.Checked;
            grpStatus.Enabled = !mitFlowControl.Checked;

            // Each state value is used directly as an image index in imlStatus order: 0 green on,
            // 1 red on, 2 yellow on, 3 green off. A value outside 0–3 throws here.
            picConcentraion.BackgroundImage = (Image)imlStatus.Images[(int)curData.Concentration];
			picFlowrate.BackgroundImage = (Image)imlStatus.Images[(int)curData.FlowRate];
			picLaser.BackgroundImage = (Image)imlStatus.Images[(int)curData.LaserElectricity];
			picPhotocell.BackgroundImage = (Image)imlStatus.Images[(int)curData.PhotoVoltage];
			picTemperatureState.BackgroundImage = (Image)imlStatus.Images[(int)curData.TempState];
			totPatrick.SetToolTip(picFlowrate, curData.Flow.ToString() + " ml/min");

			// *** ISO ***
            if (radISO.Checked)
            {
                // ISO and SAE fill all four displays; GOST and NAS below use only dig4, since
                // radISO_CheckedChanged hides the others.
                dig4.DigitValue = curData.ISO4;
                dig6.DigitValue = curData.ISO6;
                dig14.DigitValue = curData.ISO14;
                dig21.DigitValue = curData.ISO21;
            }

			// *** SAE ***
            if (radSAE.Checked)
            {
                dig4.DigitValue = curData.SAE4;
                dig6.DigitValue = curData.SAE6;
                dig14.DigitValue = curData.SAE14;
                dig21.DigitValue = curData.SAE21;
            }

            // *** GOST/NAS ***
            if (radioButtonGOST.Checked)
            {
                dig4.DigitValue = curData.GOST;
            }
            if (radioButtonNAS.Checked)
            {
                dig4.DigitValue = curData.NAS;
            }

			labTemperature.Text = curData.Temperature.ToString();
			// For 93784 s this gives 1 day 2 h 3 min 4 s, so hours = 26 and the label shows
			// 26:03:04; days are folded into hours so the value isn't capped at 24.
			ts = TimeSpan.FromSeconds(curData.OperatingSeconds);
			hours = (ts.Days * 24) + ts.Hours;
			labOperatingHours.Text = hours.ToString() + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00");
            grpValues.Text = Hydrocom6.Resources.RMeasurement.Serial_No + " Patrick : " + instrument.PatrickDevice.PatrickSerialNo.ToString();
			// While a measurement runs, the online blinker alternates the status image; otherwise
			// the stopwatch is shown and the history count is refreshed.
			if (curData.MeasureRun)
			{
				timOnlineBlinker.Enabled = true;
				picStatus.BackgroundImage = Hydrocom6.Properties.Resources.PatrickOnline;
				labStatus.Text = "";
			}
			else
			{
				timOnlineBlinker.Enabled = false;
				picStatus.BackgroundImage = Hydrocom6.Properties.Resources.PatrickStopWatch;
                NoHistoryDataChanged();
			}
			// grpStatus is hidden only in flow-control mode, so the flow picture and wait blinker
			// are driven from here only in that mode.
			if (!grpStatus.Visible)
			{
				if (curData.MeasureRun)
				{
					timMeasureWait.Enabled = false;
					picFlowRun.BackgroundImage = Hydrocom6.Properties.Resources.PatrickLaserOn;
				}
				else
				{
					picFlowRun.BackgroundImage = Hydrocom6.Properties.Resources.PatrickStopWatch;
					timMeasureWait.Enabled = true;
				}
			}
			// Flow control can be switched on only while the device reports manual or automatic
			// measuring.
			if (curData.MeasureManual || curData.MeasureAuto) mitFlowControl.Enabled = true; else mitFlowControl.Enabled = false;
			barFlow.BarValue = curData.Flow;
		}
		#endregion *** End of methods ***
		#region *** Eventhandler ***
		/// <summary>
		/// Shared by all four class radio buttons, so a single switch raises it twice, once for the
		/// button losing its check and once for the one gaining it. ISO and SAE show all four
		/// displays, with DigitVorkomma 2, or 3 for SAE; GOST and NAS show only dig4, without a
		/// title. Values are refreshed at once if the data timer runs.
		/// </summary>
		private void radISO_CheckedChanged(object sender, System.EventArgs e)
		{
            dig4.DigitVorkomma = 2;
            dig6.DigitVorkomma = 2;
            dig14.DigitVorkomma = 2;
            dig21.DigitVorkomma = 2;
			if (radISO.Checked || radSAE.Checked)
			{
				dig4.Visible = true;
				dig6.Visible = true;
				dig14.Visible = true;
				dig21.Visible = true;
                dig4.DigitTitle = "4 μm";
                if (radSAE.Checked)
                {
                    dig4.DigitVorkomma = 3;
                    dig6.DigitVorkomma = 3;
                    dig14.DigitVorkomma = 3;
                    dig21.DigitVorkomma = 3;
                }
			}
			else
			{
				dig4.Visible = true;
				dig6.Visible = false;
				dig14.Visible = false;
				dig21.Visible = false;
				dig4.DigitTitle = "";
			} 	
			// The data timer is off during a memory read, so no refresh happens then.
			if(timGetData.Enabled) RefreshValues();
		}

		/// <summary>
		/// Picks a target file, stores the bare name and the folder with a trailing backslash, then
		/// saves a snapshot straight away. The overwrite prompt is off when appending, because the
		/// file is extended rather than replaced.
		/// </summary>
		private void butSearchSnapshotfile_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.InitialDirectory = localSnapshotFolder;
			saveFileDialog1.CreatePrompt = true;
			saveFileDialog1.OverwritePrompt = !chkAppendSnapshot.Checked;
			saveFileDialog1.Filter = "xMWF Files (*.xMWF)|*.xMWF";
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				txtSnapshot.Text = Utils.GetFilenameOnly(saveFileDialog1.FileName, false);
				FileInfo fi = new FileInfo(saveFileDialog1.FileName);
				localSnapshotFolder = fi.DirectoryName;
				if (!localSnapshotFolder.EndsWith("\\")) localSnapshotFolder += "\\";
				totPatrick.SetToolTip(butSearchSnapshotfile, localSnapshotFolder);
				butSaveSnapshot_Click(sender, e);
			}

		}

		/// <summary>
		/// Writes the current record as one point to the snapshot file. With Append, it either
		/// creates a new file or checks the existing one with curData.Check and appends only on
		/// None or on an accepted serial-number mismatch. Without Append, it asks before replacing
		/// an existing file, then creates the file anew.
		/// </summary>
		private void butSaveSnapshot_Click(object sender, EventArgs e)
		{
			try
			{
                Measurement measSnap;
				String snapFilename = localSnapshotFolder + txtSnapshot.Text + ".xMWF";
				bool fillExists = false;

                if (chkAppendSnapshot.Checked)
                {
                    // *** Alten snapshot holen ****
                    if (!File.Exists(snapFilename))
                    {
                        measSnap = new Measurement(snapFilename);
                        measSnap.UseListOnly = true;
                        measSnap.Instrument = "Patrick";
                        measSnap.SerialNumber = instrument.PatrickDevice.PatrickSerialNo.ToString();
                        measSnap.Date = System.DateTime.Now.ToString("dd") + "." + System.DateTime.Now.ToString("MM") + "." + System.DateTime.Now.ToString("yyyy") + " " + System.DateTime.Now.ToString("HH") + ":" + System.DateTime.Now.ToString("mm");
                        measSnap.XScaleMin = double.MinValue;
                        measSnap.XScaleMax = double.MaxValue;
                        curData.CreateNewChannels(measSnap, saveClasses);
                        measSnap.Save(snapFilename, Measurement.SaveFormat.XML, true);
                        labStatus.Text = Hydrocom6.Resources.RMeasurement.MeasurementSaved;
                    }
                    else
                    {
                        bool condition = false;
                        measSnap = new Measurement();
                        measSnap.UseListOnly = true;
                        measSnap.Load(snapFilename, Measurement.SaveFormat.XML, new DataExchange());
                        measSnap.XScaleMin = double.MinValue;
                        measSnap.XScaleMax = double.MaxValue;

                        // None means the file matches and a different serial number can be
                        // accepted by the user; wrong classes, a wrong format or a NoPatrick
                        // result only set the status text and leave the file untouched.
                        PatrickData.eCheckError ce = curData.Check(measSnap, saveClasses);
                        if (ce == PatrickData.eCheckError.None) condition = true;
                        else if (ce == PatrickData.eCheckError.SerialNumber)
                        {
                            if (MessageBox.Show(Resources.RMeasurement.WrongSerialNumber, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) condition = true;
                        }
                        else switch (ce)
                            {
                                case PatrickData.eCheckError.SaveClasses:
                                    labStatus.Text = Resources.RMeasurement.WrongPatrickClasses;
                                    break;
                                case PatrickData.eCheckError.Format:
                                    labStatus.Text = Resources.RMeasurement.WrongPatrickFormat;
                                    break;
                                case PatrickData.eCheckError.NoPatrick:
                                    labStatus.Text = Resources.RExceptionsIO.XML_Read;
                                    break;
                            }



                        if (condition)
                        {
                            curData.AddToChannels(measSnap, saveClasses);
                            measSnap.Save(snapFilename, Measurement.SaveFormat.XML, true);
                            labStatus.Text = Hydrocom6.Resources.RMeasurement.MeasurementSaved;
                            fillExists = true;
                        }
                    }
                }
                else
                {
                    DialogResult dr = DialogResult.Yes;
                    if (File.Exists(snapFilename))
                    {
                        dr = MessageBox.Show(Resources.RExceptionsIO.FileExits, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        fillExists = true;
                    }
                    if (dr == DialogResult.Yes)
                    {
                        measSnap = new Measurement(snapFilename);
                        measSnap.UseListOnly = true;
                        measSnap.Instrument = "Patrick";
                        measSnap.SerialNumber = curData.Serialnumber;
                        measSnap.Date = System.DateTime.Now.ToString("dd") + "." + System.DateTime.Now.ToString("MM") + "." + System.DateTime.Now.ToString("yyyy") + " " + System.DateTime.Now.ToString("HH") + ":" + System.DateTime.Now.ToString("mm");
                        measSnap.XScaleMin = double.MinValue;
                        measSnap.XScaleMax = double.MaxValue;
                        curData.CreateNewChannels(measSnap, saveClasses);
                        measSnap.Save(snapFilename, Measurement.SaveFormat.XML, true);
                        labStatus.Text = Hydrocom6.Resources.RMeasurement.MeasurementSaved;
                    }
                }
                // Starts the 5 s timer that clears the status message.
                timStatus.Enabled = true;
                if (OnFileChangedEvent != null)
                {
                    OnFileChangedEvent(this, new Intern.ViewerElementArgs(snapFilename, fillExists));
                }
						}
						catch (Exception er)
						{
							Hydrocom6.Intern.HTErrorHandler.Show(er);
						}
		}

		/// <summary>
		/// Every 500 ms both the status picture and the flow-run picture flip between their on and
		/// off images.
		/// </summary>
		private void timOnlineBlinker_Tick(object sender, EventArgs e)
		{
			if (onlineBlink)
			{
				picStatus.BackgroundImage = Hydrocom6.Properties.Resources.PatrickOnline;
                picFlowRun.BackgroundImage = Hydrocom6.Properties.Resources.PatrickLaserOn;
			}
			else
			{
				picStatus.BackgroundImage = Hydrocom6.Properties.Resources.Patrick32;
                picFlowRun.BackgroundImage = Hydrocom6.Properties.Resources.PatrickLaserOff;
			}
			onlineBlink = !onlineBlink;
		}
		/// <summary>
		/// One-shot: after 5 s the status message is cleared and the timer stops itself.
		/// </summary>
		private void timStatus_Tick(object sender, EventArgs e)
		{
			timStatus.Enabled = false;
			labStatus.Text = "";
		}
		/// <summary>
		/// Outside demo mode, ticks do nothing until firstDeviceData is set by the first live
		/// record.
		/// </summary>
		private void timGetData_Tick(object sender, EventArgs e)
		{
			timGetData.Interval = 1000;
			// Daten lesen *******************
			if (demo)
			{
				curData.CreateDemoData(0);
				curData.OperatingSeconds = curData.OperatingSeconds + GetDataCounter * 10;
			}
			if (firstDeviceData)
			{
				RefreshValues();
                NoHistoryDataChanged();
			}
		}

		/// <summary>
		/// If the flow panel is showing, flow regulation is switched off on the device before
		/// leaving; a failure there is ignored, so settings are still saved and the form still
		/// closes.
		/// </summary>
		private void butCancel_Click(object sender, EventArgs e)
		{
			try
			{
                if (grpFlowControl.Visible)
                {
                    instrument.PatrickDevice.FlowRegulation = false;
                }
			}
			catch{}
			SaveProperties();
			Close();
			Dispose();
		}

		/// <summary>
		/// Stops the timers and unsubscribes every device handler added in the constructor.
		/// Removing through a new delegate works because delegates to the same method on the same
		/// instance compare equal.
		/// </summary>
		private void FrmPatrick_FormClosing(object sender, FormClosingEventArgs e)
		{
			timGetData.Enabled = timOnlineBlinker.Enabled = false;
			if(instrument.PatrickDevice != null)
			{
				instrument.PatrickDevice.AllowReceiving = false;
				instrument.PatrickDevice.OnSentData -= new Hydrocom6.Intern.Instrument.PatrickCANDevice.PatrickEventHandler(PatrickDevice_OnSentData);
				instrument.PatrickDevice.OnError -= new Hydrocom6.Intern.Instrument.PatrickCANDevice.PatrickErrorHandler(PatrickDevice_OnError);
				instrument.PatrickDevice.OnEndReadingMemory -= new EventHandler(PatrickDevice_OnEndReadingMemory);
				instrument.PatrickDevice.OnSentHistoryData -= new Intern.Instrument.PatrickCANDevice.PatrickEventHandler(PatrickDevice_OnSentHistoryData);
				instrument.PatrickDevice.OnSentFlow -= new Hydrocom6.Intern.Instrument.PatrickCANDevice.PatrickSentFlow(PatrickDevice_OnSentFlow);
			}
			instrument.IsOnline = false;
		}

		/// <summary>
		/// Only chooses the target file and folder; unlike the snapshot search, it doesn't start
		/// anything.
		/// </summary>
		private void butSearchMemoryFile_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.InitialDirectory = localMemoryFolder;
			saveFileDialog1.CreatePrompt = true;
			saveFileDialog1.OverwritePrompt = !chkAppendSnapshot.Checked;
			saveFileDialog1.Filter = "xMWF Files (*.xMWF)|*.xMWF";
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				txtReadMemory.Text = Utils.GetFilenameOnly(saveFileDialog1.FileName, false);
				FileInfo fi = new FileInfo(saveFileDialog1.FileName);
				localMemoryFolder = fi.DirectoryName;
				if (!localMemoryFolder.EndsWith("\\")) localMemoryFolder += "\\";
				totPatrick.SetToolTip(butSearchMemoryFile, localMemoryFolder);
			}
		}

		/// <summary>
		/// Starts a memory read. When appending to an existing file, its serial number, classes and
		/// format are checked first, and the read is skipped unless the file fits or the user
		/// accepts another serial number. The groups and data timer stay disabled until
		/// EndReadingMemory runs at the end of the read.
		/// </summary>
		private void butSaveMemory_Click(object sender, EventArgs e)
		{
			// Series and counter are reset before validation so records from an earlier read can't
			// be written again.
			pdSeries.Clear();
			historyCounter = 0;
			if (chkAppendMemory.Checked)
			{
				String snapFilename = localMemoryFolder + txtReadMemory.Text + ".xMWF";

				// *** Alten Memory holen ****
				if (File.Exists(snapFilename))
				{
					// *** Testen auf gleiche Serialnummer ****
					Measurement measExist = new Measurement();
					PatrickData.eCheckError er;

					measExist.UseListOnly = true;
					measExist.Load(snapFilename, Measurement.SaveFormat.XML, new DataExchange());
					er = PatrickData.Check(measExist, saveClasses, curData.Serialnumber);
					if (er == PatrickData.eCheckError.SerialNumber)
					{
						if (MessageBox.Show(Resources.RMeasurement.WrongSerialNumber, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) return;
					}
					if (er == PatrickData.eCheckError.SaveClasses)
					{
						timStatus.Enabled = true;
						labStatus.Text = Resources.RMeasurement.WrongPatrickClasses;
						return;
					}
					if (er == PatrickData.eCheckError.Format)
					{
						timStatus.Enabled = true;
						labStatus.Text = Resources.RMeasurement.WrongPatrickFormat;
						return;
					}
					if (er == PatrickData.eCheckError.NoPatrick)
					{
						timStatus.Enabled = true;
						labStatus.Text = Resources.RExceptionsIO.XML_Read;
						return;
					}
				}
			}
			// Reading Memory ***********
			timGetData.Enabled = false;
			grpSnapshot.Enabled = grpReadMemory.Enabled = grpStatus.Enabled = false;
			// Records then arrive through OnSentHistoryData, and the end of the read through
			// OnEndReadingMemory.
			instrument.PatrickDevice.ReadMemory();

		}

		private void txtSnapshot_TextChanged(object sender, EventArgs e)
		{
			butSaveSnapshot.Enabled = Utils.CheckFilename(txtSnapshot.Text);
		}

		private void txtReadMemory_TextChanged(object sender, EventArgs e)
		{
			butSaveMemory.Enabled = Utils.CheckFilename(txtReadMemory.Text);
		}
		#region *** Speichern und Laden der Voreinstellungen ***
		/// <summary>
		/// Sichern der Properties
		/// </summary>
		private void SaveProperties()
		{
			// Writes all settings as attributes of one Configuration element in PatrickOnline.xml,
			// encoded as UTF-16. LoadProperties reads them back by position, so new attributes go
			// after PatrickSupportGOSTNAS and the existing order must be kept.
			String filename;
			XmlTextWriter localXmlTextWriter = null;

			
			filename = Hydrocom6.Intern.General.InstrumentFolder + "PatrickOnline.xml";
			localXmlTextWriter = new XmlTextWriter(filename, System.Text.Encoding.Unicode);
			try
			{
				localXmlTextWriter.WriteStartElement("Configuration");
				localXmlTextWriter.WriteAttributeString("ISO", radISO.Checked.ToString());
				localXmlTextWriter.WriteAttributeString("SnapshotFolder", localSnapshotFolder);
				localXmlTextWriter.WriteAttributeString("SnapshotFile", txtSnapshot.Text);
				localXmlTextWriter.WriteAttributeString("SnapshotAppend", chkAppendSnapshot.Checked.ToString());
				localXmlTextWriter.WriteAttributeString("MemoryFolder", localMemoryFolder);
				localXmlTextWriter.WriteAttributeString("MemoryFile", txtReadMemory.Text);
				localXmlTextWriter.WriteAttributeString("MemoryAppend", chkAppendMemory.Checked.ToString());
				localXmlTextWriter.WriteAttributeString("SaveClasses", cobSaveClasses.SelectedIndex.ToString());
				localXmlTextWriter.WriteAttributeString("MemoryDeleteHistory", chkDeleteHistory.Checked.ToString());
                localXmlTextWriter.WriteAttributeString("SAE", radSAE.Checked.ToString());
                localXmlTextWriter.WriteAttributeString("GOST", radioButtonGOST.Checked.ToString());
                localXmlTextWriter.WriteAttributeString("NAS", radioButtonNAS.Checked.ToString());
                localXmlTextWriter.WriteAttributeString("PatrickSupportGOSTNAS", toolStripMenuItemGOSTNAS.Checked.ToString());
				// WriteFullEndElement writes an explicit closing tag; no XML declaration is
				// written, so the file holds only this element.
				localXmlTextWriter.WriteFullEndElement();
				localXmlTextWriter.Flush();
				localXmlTextWriter.Close();
			}
			catch(Exception er)
			{
				Hydrocom6.Intern.HTErrorHandler.Show(er);
                if (localXmlTextWriter != null) localXmlTextWriter.Close();
			}
		}
		/// <summary>
		/// Laden der Properties
		/// </summary>
		private void LoadProperties()
		{
			// Reads the settings written by SaveProperties; a missing file keeps the defaults.
			// Attributes are read by index: 0 is ISO, 1–3 snapshot folder, file and append, 4–6
			// memory folder, file and append, then the optional 7 save classes, 8 delete history,
			// 9–11 SAE, GOST and NAS, and 12 GOST/NAS support, so shorter files still load. A
			// parse error is shown and the remaining settings are skipped.
			String filename;
			XmlReader localXmlTextReader = null;
			try
			{
				filename = Hydrocom6.Intern.General.InstrumentFolder + "PatrickOnline.xml";
				if (!File.Exists(filename)) return;
				localXmlTextReader = XmlReader.Create(filename);
				XmlDocument doc = new XmlDocument();
				doc.Load(filename);
				// ReadNode takes the first node from the separate reader, which is the
				// Configuration element.
				XmlNode node = doc.ReadNode(localXmlTextReader);
				// SAE is set as the inverse of ISO here and overridden by attribute 9 when that
				// attribute exists.
				radISO.Checked = bool.Parse(node.Attributes[0].Value); if (radISO.Checked) radSAE.Checked = false; else radSAE.Checked = true;
				localSnapshotFolder = node.Attributes[1].Value;
				txtSnapshot.Text = node.Attributes[2].Value;
				chkAppendSnapshot.Checked = bool.Parse(node.Attributes[3].Value);
				localMemoryFolder = node.Attributes[4].Value;
				txtReadMemory.Text = node.Attributes[5].Value;
				chkAppendMemory.Checked = bool.Parse(node.Attributes[6].Value);
				if(node.Attributes.Count > 7)cobSaveClasses.SelectedIndex = int.Parse(node.Attributes[7].Value);
				if(node.Attributes.Count > 8)chkDeleteHistory.Checked = bool.Parse(node.Attributes[8].Value);
                // SaveProperties writes attributes 9–11 together, so one count check covers all
                // three.
                if (node.Attributes.Count > 9)
                {
                    radSAE.Checked = bool.Parse(node.Attributes[9].Value);
                    radioButtonGOST.Checked = bool.Parse(node.Attributes[10].Value);
                    radioButtonNAS.Checked = bool.Parse(node.Attributes[11].Value);
                }
                if (node.Attributes.Count > 12)
                {
                    toolStripMenuItemGOSTNAS.Checked = bool.Parse(node.Attributes[12].Value);
                }
				localXmlTextReader.Close();
			}
			catch(Exception er)
			{
				Hydrocom6.Intern.HTErrorHandler.Show(er);
				if(localXmlTextReader != null) localXmlTextReader.Close();
			}
		}
		#endregion *** End of speichern und laden der Voreinstellungen ***
		private void mitTXT_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "TXT (*.TXT)|*.TXT";
			if(saveFileDialog1.ShowDialog()==DialogResult.OK)
			{
				SaveTXT(saveFileDialog1.FileName);
			}
		}

		private void mitPDF_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "PDF (*.PDF)|*.PDF";
			if(saveFileDialog1.ShowDialog()==DialogResult.OK)
			{
				SavePDF(saveFileDialog1.FileName);
			}
		}
		/// <summary>
		/// Opens the language-specific help file under Help when it exists, otherwise the general
		/// Hydrocom6.chm, at the same topic id in both cases.
		/// </summary>
		private void mitHelp_Click(object sender, EventArgs e)
		{
			if(!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + Hydrocom6.Intern.General.Language + ".chm")) Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10221");
			else Help.ShowHelp(this, "Help\\Hydrocom6" + Hydrocom6.Intern.General.Language + ".chm", HelpNavigator.TopicId, "10221");
		}

		/// <summary>
		/// F1 and the title-bar help button open the same help as the menu item.
		/// </summary>
		private void FrmPatrick_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			mitHelp_Click(sender, new EventArgs());
		}

		/// <summary>
		/// Writes a UTF-16 text report of curData: header, date and serial number, the class values
		/// for the selected display mode, the five state lines, then temperature and operating
		/// time. The labels come from the controls' current texts and tooltips, so they follow the
		/// UI language.
		/// </summary>
		private void SaveTXT(String filename)
		{
			StreamWriter sw = null;
			try
			{
				sw = new StreamWriter(filename,false, System.Text.Encoding.Unicode);
				sw.WriteLine("Patrick " + mitProtokoll.Text);
				sw.WriteLine();
				sw.WriteLine(Hydrocom6.Resources.RMeasurement.Date + " : \t\t" + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString());
                sw.WriteLine(Hydrocom6.Resources.RMeasurement.Serial_No + " : \t\t" + curData.Serialnumber);
 				sw.WriteLine();

                if (radISO.Checked)
                {
                    // *** ISO-Klassen ***
                    sw.WriteLine("ISO 4  :\t\t" + curData.ISO4.ToString());
                    sw.WriteLine("ISO 6  :\t\t" + curData.ISO6.ToString());
                    sw.WriteLine("ISO 14 :\t\t" + curData.ISO14.ToString());
                    sw.WriteLine("ISO 21 :\t\t" + curData.ISO21.ToString());
                }
                else if (radSAE.Checked)
                {
                    // *** SAE-Klassen ***
                    sw.WriteLine("SAE 4  :\t\t" + curData.SAE4.ToString());
                    sw.WriteLine("SAE 6  :\t\t" + curData.SAE6.ToString());
                    sw.WriteLine("SAE 14 :\t\t" + curData.SAE14.ToString());
                    sw.WriteLine("SAE 21 :\t\t" + curData.SAE21.ToString());
                }
                else if (radioButtonGOST.Checked)
                {
                    // *** GOST-Klassen ***
                    sw.WriteLine("GOST :\t\t" + curData.GOST.ToString());
                }
                else if (radioButtonNAS.Checked)
                {
                    // *** NAS-Klassen ***
                    sw.WriteLine("NAST :\t\t" + curData.NAS.ToString());
                }
				sw.WriteLine();
				sw.WriteLine(labConcentration.Text + " :\t\t" + curData.StateToString(curData.Concentration));
				sw.WriteLine(labFlowRate.Text + " :\t\t" + curData.StateToString(curData.FlowRate));
				sw.WriteLine(labLaserElectricty.Text + " :\t\t" + curData.StateToString(curData.LaserElectricity));
				sw.WriteLine(labPhotoCell.Text + " :\t\t" + curData.StateToString(curData.PhotoVoltage));
				sw.WriteLine(labTemperatureState.Text + " :\t\t" + curData.StateToString(curData.TempState));
				sw.WriteLine();
				sw.WriteLine(totPatrick.GetToolTip(picTemperature) + " :\t\t" + curData.Temperature.ToString() + " " + labTempDesc.Text);
				sw.WriteLine(totPatrick.GetToolTip(picOperatingHours) + " :\t\t" + labOperatingHours.Text + " " + labOperatingHoursDesc.Text);
				sw.Close();
				labStatus.Text = Hydrocom6.Resources.RMain.PropertiesSaved;
				timStatus.Enabled = true;
			}
			catch (Exception er)
			{
				Hydrocom6.Intern.HTErrorHandler.Show(er);
			}
		}

		/// <summary>
		/// Builds a one-page report: a rounded frame, title and date, then bitmaps of grpValues and
		/// grpStatus copied from the screen by CaptureScreen and scaled into the page.
		/// </summary>
		private void SavePDF(String fileName)
		{
			PdfDocument pdfDoc = new PdfDocument();
				
			pdfDoc.Info.Creator = "HYDROcom6";
			pdfDoc.Info.Subject = "Created from HYDROcom6 " + Hydrocom6.Intern.General.Versionnumber.ToString();
			pdfDoc.Info.Title = "Patrick " + mitProtokoll.Text;

            // Lets pending window messages run, such as repainting after the save dialog closed,
            // before the group boxes are copied off the screen.
            Application.DoEvents();
			PdfPage pdfPage1 = new PdfPage();
			pdfDoc.AddPage(pdfPage1);
			XGraphics xGraph = XGraphics.FromPdfPage(pdfPage1);
			try
			{
				// *** Rahmen zeichnen *** 
				int width1 = (int)pdfPage1.Width.Point - 100;
				int height1= (int)pdfPage1.Height.Point - 100;
				int widthpos1 = 50;
				int heightpos1 = 50;
				Rectangle rect1 = new System.Drawing.Rectangle(widthpos1, heightpos1, width1, height1);
				xGraph.DrawRoundedRectangle(PdfSharp.Drawing.XBrushes.Gray,rect1, new System.Drawing.Size(20,20));
				rect1 = new Rectangle(widthpos1+1, heightpos1+1, width1-2, height1-2);
				xGraph.DrawRoundedRectangle(PdfSharp.Drawing.XBrushes.White, rect1, new System.Drawing.Size(20,20));

				// *** Kopfinformationen ***
				PdfSharp.Drawing.XFont font = new XFont("Arial", 25);
				xGraph.DrawString("Patrick " + mitProtokoll.Text, font, PdfSharp.Drawing.XBrushes.Black, 75,100);
				font = new XFont("Arial", 12);
				xGraph.DrawString(Hydrocom6.Resources.RMeasurement.Date + " " + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString(), font, PdfSharp.Drawing.XBrushes.Black, 75,135);
			
				// *** Status ***
				double diamH1 = (double)grpValues.Width / (double)grpValues.Height; 
				rect1 = new System.Drawing.Rectangle(75,175, grpValues.Width - 75, (int)((grpValues.Width - 75) / diamH1));
				Bitmap bm = (Bitmap)CaptureScreen(grpValues.Location.X, grpValues.Location.Y, grpValues.Width, grpValues.Height);
				xGraph.DrawImage(bm, rect1);
			
				// *** Sensoren ***
				diamH1 = (double)grpStatus.Width / (double)grpStatus.Height; 
				rect1 = new System.Drawing.Rectangle(75,330, 125, (int)(125 / diamH1));
				bm = (Bitmap)CaptureScreen(grpStatus.Location.X, grpStatus.Location.Y, grpStatus.Width, grpStatus.Height);
				xGraph.DrawImage(bm, rect1);

				pdfDoc.Save(fileName);
				labStatus.Text = Hydrocom6.Resources.RMain.PropertiesSaved;
				timStatus.Enabled = true;
			}
			catch(Exception er)
			{
				Hydrocom6.Intern.HTErrorHandler.Show(er);
			}
			finally
			{
				xGraph.Dispose();
			}
		}
		/// <summary>
		/// Copies a w × h block at (x, y) from the form's window into a new bitmap with BitBlt, so
		/// it grabs whatever is currently painted there. Both device-context handles are released
		/// before their Graphics objects are disposed, and the caller owns the returned bitmap.
		/// </summary>
		private Bitmap CaptureScreen(int x, int y, int w, int h)
		{
			System.Drawing.Graphics sourceDC = CreateGraphics();
			Rectangle clRect = ClientRectangle;
			y = y + clRect.Y;
			Bitmap Bitmap1;
   			Bitmap1 = new System.Drawing.Bitmap(w, h);
			System.Drawing.Graphics g1 = System.Drawing.Graphics.FromImage(Bitmap1);
			IntPtr dc1 = sourceDC.GetHdc();
			IntPtr dc2 = g1.GetHdc();
			BitBlt(dc2, 0, 0, w, h, dc1, x, y, (int)CopyPixelOperation.SourceCopy);
			sourceDC.ReleaseHdc(dc1);
			g1.ReleaseHdc(dc2);
			sourceDC.Dispose();
			g1.Dispose();
			return Bitmap1;
		}
		/// <summary>
		/// Maps device error codes to German text when Language is "de" and to English otherwise;
		/// unlisted codes get the generic undefined-error text. ShowError treats 0x0F000000 + 0x100
		/// as non-fatal.
		/// </summary>
		private String TranslateErrorCode(int errorCode)
		{
			switch (errorCode)
			{
				case 0x0F000000 + 0x0B:
					if (Hydrocom6.Intern.General.Language == "de") return "Fehler beim Schließen des CAN-USB-Umsetzers !";
					else return "Error closing the CAN-USB adapter !";
				case 0x0F000000 + 0x02:
					if (Hydrocom6.Intern.General.Language == "de") return "Kein CAN-USB-Umsetzer gefunden !";
					else return "No CAN-USB adapter found !";
				case 0x0F000000 + 0x20:
					if (Hydrocom6.Intern.General.Language == "de") return "CAN-USB-Umsetzer wurde vom Computer getrennt !";
					else return "The CAN-USB adapter is disconnected !";
				case 0x0F000000 + 0x100:
					return "No CAN error at all !";
				case 0x0F000000 + 0x101:
					if (Hydrocom6.Intern.General.Language == "de") return "CAN-Sendepuffer ist voll. Nicht alle CAN-Botschaften konnten auf dem Bus ausgegeben werden !";
					else return "CAN sendpuffer is full. Not all CAN messages coulb be sent to the CAN bus !";
				case 0x0F000000 + 0x102:
					if (Hydrocom6.Intern.General.Language == "de") return "CAN-Empfangspuffer ist voll. Nicht alle CAN-Botschaften konnten vom Bus entgegen genommen werden !";
					else return "CAN receive buffer is full. Not all CAN messages could be received from the CAN bus !";
				case 0x0F000000 + 0x104:
					if (Hydrocom6.Intern.General.Language == "de") return "CAN-Fehlerzähler meldet CAN Error Active !";
					else return "CAN error active !";
				case 0x0F000000 + 0x108:
					if (Hydrocom6.Intern.General.Language == "de") return "CAN-Fehlerzähler meldet CAN Error Passive !";
					else return "CAN error passive !";
				case 0x0F000000 + 0x110:
					if (Hydrocom6.Intern.General.Language == "de") return "CAN-Fehlerzähler meldet CAN Bus Off !";
					else return "CAN error bus off !";
				case 0x0F000000 + 0x0D:
					if (Hydrocom6.Intern.General.Language == "de") return "CAN-USB-Umsetzer wurde vom Computer getrennt !";
					else return "The CAN-USB adapter is disconnected !";
				default:
					if (Hydrocom6.Intern.General.Language == "de") return "Undefinerter CAN-Fehler !";
					else return "Undefined CAN error !";
			}
		}

		/// <summary>
		/// Keeps saveClasses in step with the combo by casting the index straight to the enum.
		/// </summary>
		private void cobSaveClasses_SelectedIndexChanged(object sender, EventArgs e)
		{
			saveClasses = (Hydrocom6.Data.PatrickData.eSaveClasses)cobSaveClasses.SelectedIndex;
		}

		/// <summary>
		/// Unchecking the menu item raises its CheckedChanged handler, which does the actual switch
		/// back.
		/// </summary>
		private void butFlowClose_Click(object sender, EventArgs e)
		{
			mitFlowControl.Checked = false;
		}

		/// <summary>
		/// When checked, grpStatus is hidden and grpFlowControl shown in the same place, saving is
		/// disabled, and flow regulation and the blinker are turned on. Unchecking reverses this;
		/// RefreshValues then narrows the enable states again on its next tick, based on the
		/// history count.
		/// </summary>
		private void mitFlowControl_CheckedChanged(object sender, EventArgs e)
		{
			if (mitFlowControl.Checked)
			{
				grpStatus.Visible = false;
				grpFlowControl.Location = new Point(grpStatus.Location.X, grpStatus.Location.Y);
				grpFlowControl.Visible = true;

				grpSnapshot.Enabled = grpReadMemory.Enabled = butSaveMemory.Enabled = butSaveSnapshot.Enabled = false;
				instrument.PatrickDevice.FlowRegulation = true;
				timOnlineBlinker.Enabled = true;
			}
			else
			{
				grpFlowControl.Visible = false;
				grpStatus.Visible = true;
				grpSnapshot.Enabled = grpReadMemory.Enabled = butSaveMemory.Enabled = butSaveSnapshot.Enabled = true;
				instrument.PatrickDevice.FlowRegulation = false;
				timOnlineBlinker.Enabled = false;
			}
		}

		private void operationModeToolStripMenuItem_Click(object sender, EventArgs e)
		{

			// The dialog starts from the current sample and delay times; on OK, only the values
			// that changed are assigned back to the device.
			Forms.Instruments.FrmPatrickOperationMode fpm = new FrmPatrickOperationMode(curData, instrument.PatrickDevice.SampleTime, instrument.PatrickDevice.DelayTime);
			fpm.ShowDialog();
			if (fpm.DialogResult == DialogResult.OK)
			{
				if (instrument.PatrickDevice.SampleTime != fpm.SampelTime)
				{
					instrument.PatrickDevice.SampleTime = fpm.SampelTime;
				}
				if (instrument.PatrickDevice.DelayTime != fpm.DelayTime)
				{
					instrument.PatrickDevice.DelayTime = fpm.DelayTime;
				}
				fpm.Dispose();
			}
		}

		/// <summary>
		/// Alternates the two stopwatch images every 500 ms while flow-control mode waits for a
		/// measurement to start.
		/// </summary>
		private void timMeasureWait_Tick(object sender, EventArgs e)
		{
			if (waitBlink) picFlowRun.BackgroundImage = Properties.Resources.PatrickStopwatchDisabled;
			else picFlowRun.BackgroundImage = Properties.Resources.PatrickStopWatch;
			waitBlink = !waitBlink;
		}

		/// <summary>
		/// After confirmation, deletes the device history and zeroes the stored count, which
		/// disables the read-memory group.
		/// </summary>
		private void mitDeleteHistory_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(Resources.RMain.PatrrickDeleteHistory, "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				instrument.PatrickDevice.DeleteHistory();
				instrument.PatrickDevice.NoHistoryData = 0;
                NoHistoryDataChanged();
			}
		}
        /// <summary>
        /// Enables the read-memory group only while history exists and rewrites the count after the
        /// first colon of its title, so "Read memory : 5" becomes "Read memory : 0" after a delete.
        /// A title with no colon, or one only at position 0, is left unchanged.
        /// </summary>
        private void NoHistoryDataChanged()
        {
            if (instrument.PatrickDevice.NoHistoryData == 0) grpReadMemory.Enabled = false;
            else grpReadMemory.Enabled = true;
            int i = grpReadMemory.Text.IndexOf(":");
            if (i > 0)
            {
                String s = grpReadMemory.Text.Substring(0, i);
                grpReadMemory.Text = s + ": " + instrument.PatrickDevice.NoHistoryData.ToString();
            }
        }
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void historyWriter_OnDeleted(object sender, EventArgs e)
		{
		}

        private void toolStripMenuItemGOSTNAS_CheckedChanged(object sender, EventArgs e)
        {
            SetGostNasProperties();
        }
        /// <summary>
        /// Rebuilds the save-class list from its first three items and adds GOST, NAS and the
        /// combination only when GOST/NAS support is checked. The previous index is restored while
        /// it is still valid; otherwise, with support off, it falls back to 2, so a saved index of
        /// 4 becomes 2. Turning support off also hides the GOST and NAS buttons and selects ISO if
        /// either was chosen.
        /// </summary>
        private void SetGostNasProperties()
        {
            String[] cobSaveClassesText = new string[3];
            for (int i = 0; i < 3; i++) cobSaveClassesText[i] = cobSaveClasses.Items[i].ToString();
            int selectedClass = cobSaveClasses.SelectedIndex;
            // Clearing the items drops the selection, which is why the index is saved beforehand
            // and restored afterwards.
            cobSaveClasses.Items.Clear();
            for (int i = 0; i < 3; i++) cobSaveClasses.Items.Add(cobSaveClassesText[i]);
            if (selectedClass >= 0 && selectedClass < 3) cobSaveClasses.SelectedIndex = selectedClass;
            if (toolStripMenuItemGOSTNAS.Checked)
            {
                radioButtonGOST.Visible = true;
                radioButtonNAS.Visible = true;
                cobSaveClasses.Items.Add("GOST");
                cobSaveClasses.Items.Add("NAS");
                cobSaveClasses.Items.Add("GOST & NAS");
                if (selectedClass >= 3 && selectedClass < cobSaveClasses.Items.Count) cobSaveClasses.SelectedIndex = selectedClass;
            }
            else
            {
                radioButtonGOST.Visible = false;
                radioButtonNAS.Visible = false;
                if (radioButtonGOST.Checked || radioButtonNAS.Checked) radISO.Checked = true;
                if (cobSaveClasses.SelectedIndex > 2 || cobSaveClasses.SelectedIndex < 0) cobSaveClasses.SelectedIndex = 2;
            }
        }
		#endregion *** End of eventhandler ***
	}
}
