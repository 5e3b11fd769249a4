/*
 * Runs an always-on-top window that starts and stops an instrument's online mode through the
 * parameter's ComLib. It shows each channel live on a meter control cloned from a template, on a
 * ZedGraph line diagram, or both, and saves or renames the recorded measurement file. Start opens
 * the device with a channel mask, runs OnlineReading.ReadRecords on a background thread and
 * enables a 250 ms UI timer that copies the reader's current values into the controls by channel
 * index. When IsReading turns false while that timer still runs, the timer stops the device, marks
 * unsaved data and flashes the window handles. Position, size, transparency and splitter distance
 * persist in WOnline.xml, and the host follows progress through the form's events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Xml;
using System.Media;
using ZedGraph;


using HTClassification;
using SylaRix;
using Hydrocom6.Data;
using Hydrocom6.Intern;
using static Hydrocom6.Intern.Viewer;
using Hydrocom6.Intern.Instrument;
using Hydrocom6.Resources;


using BarGraph;
using HTOnOffDisplay;

namespace Hydrocom6.Forms.Instruments
{
	internal partial class FrmOnline : Form
	{
		#region Property
		#region Declaration
		/// <summary>
		/// Raised when a device run has been opened successfully; mitStart_Click raises it and
		/// SetControls(true) raises it as well.
		/// </summary>
		internal event System.EventHandler OnStartReading;
		/// <summary>
		/// Raised both by mitCancel_Click before it disposes the form and by FormClosed, so the
		/// host learns the window is gone on either path.
		/// </summary>
		internal event System.EventHandler OnOnlineformClosed;
		/// <summary>
		/// Raised whenever reading ends, from SetControls(false) and from the two close paths when
		/// a run is still active.
		/// </summary>
		internal event ViewerEventHandler OnEndReading;
		/// <summary>
		/// Carries a status text for the host; the code here sends RMain.ReadyLoadMeasurement after
		/// a stop or a save.
		/// </summary>
		internal event ViewerEventHandler OnShowMessage;
		/// <summary>
		/// Hands the host the path of a finished or saved measurement file together with a flag; a
		/// stop with SelectFileFirst passes true, a save or the ready timer passes false.
		/// </summary>
		internal event ViewerEventHandler OnFileChanged;

		/// <summary>
		/// Holds FleSavedByThread so oRead_OnMeasurementSaved can pass it to Invoke without
		/// building a new delegate each time.
		/// </summary>
		private FileSavingDelegate fileSaved;
		private delegate void FileSavingDelegate();

		/// <summary>
		/// Supplies the channels, templates, device index, ComLib and display options; the
		/// measurement file path is kept in its Measurement.Folder.
		/// </summary>
		private OnlineParameter onlineParameter;
		/// <summary>
		/// Null until the first successful start; a new reader replaces it on every start, and
		/// timOnline only runs after it has been assigned.
		/// </summary>
		private OnlineReading oRead;
		#endregion Declaration

		#region Private Variable
		/// <summary>
		/// True between MouseDown and MouseUp on labMove, while the form follows the cursor.
		/// </summary>
		private bool move = false;
		/// <summary>
		/// True while labResize is being dragged; it is only set when no run is active.
		/// </summary>
		private bool resize = false;
		/// <summary>
		/// Set when a run ends with data that has not been saved yet; Start and both close paths
		/// ask before discarding it, and StopSaving clears it.
		/// </summary>
		private bool mustSave = false;
		/// <summary>
		/// When true, closing the form deletes the file at Measurement.Folder. Start and Stop set
		/// it when SelectFileFirst is off, Save As sets it, and a plain Save clears it.
		/// </summary>
		private bool delOriginalfile = false;

		private float value;
		private float maxValue;
		private float minValue;
		/// <summary>
		/// Original colours of the handles and toolbar, used to undo the lime flashing of timReady.
		/// </summary>
		private Color labBackcolor;
		private Color tstBackcolor;

		/// <summary>
		/// Bitwise OR of the masks of all non-calculated channels, passed to StartOnlineMode; masks
		/// 0x1 and 0x4 give 0x5.
		/// </summary>
		private ulong channelMask = 0;
		/// <summary>
		/// Created only when ShowLinediagram is set; every graph method and zoom menu item assumes
		/// it exists.
		/// </summary>
		private ZedGraphControl zg;

		/// <summary>
		/// Base window title that status suffixes are appended to and that the title is reset to.
		/// </summary>
		private string caption = "";
		/// <summary>
		/// Counts timReady ticks; it is reset only in SetControls(true).
		/// </summary>
		byte ticker = 0;

		#endregion Private Variable

		#endregion Property

		#region Methode

		/// <summary>
		/// Order matters here: controls must exist before the parameter receives the split
		/// container and table, and the base caption and colours are captured before LoadValues can
		/// change them.
		/// </summary>
		internal FrmOnline(OnlineParameter onlineParameter, string propertieFile)
		{
			InitializeComponent();
			CenterToParent();
			this.onlineParameter = onlineParameter;
			this.onlineParameter.SetControls(splitOnline, tlpOnline);
			this.caption = this.Text;
			this.labBackcolor = this.labMove.BackColor;
			this.tstBackcolor = this.tstOnline.BackColor;
			// The delegate must exist before any reader is started, because the saved event
			// marshals it to the UI thread.
			fileSaved = new FileSavingDelegate(FleSavedByThread);
			// A non-blank layout file name is shown in the caption without its last four
			// characters, so "Tank.xml" gives "Online (Tank)" if the title is "Online".
			if (propertieFile.Trim() != "")
			{
				FileInfo fi = new FileInfo(propertieFile);
				this.Text = caption + " (" + fi.Name.Substring(0, fi.Name.Length - 4) + ")";
				this.caption = this.Text;
			}
			LoadValues();
		}


        /// <summary>
        /// Shows the saved notice in the title and starts the 2-second timTitle, which then
        /// switches the title back to the loading text.
        /// </summary>
        private void FleSavedByThread()
        {
            this.Text = caption + " : " + RMeasurement.MeasurementSaved + "...";
            timTitle.Enabled = true;
        }

        #region Load & Save Values
        /// <summary>
        /// Restores the saved layout first, then sizes the window for the chosen views and builds
        /// one control per channel in channel order.
        /// </summary>
        private void LoadValues()
		{
			ReadValues();
			// With neither meters nor graph, only the toolbar is useful, so the form shrinks to a
			// fixed 300 x 50 tool window and transparency is disabled.
			if (!onlineParameter.ShowDisplay && !onlineParameter.ShowLinediagram)
			{
				this.tbuTransparent.Enabled = this.mitTransparent.Enabled = this.mitContextTransparent.Enabled = false;
				splitOnline.Height = 1;
				this.Height = 50;
				this.Width = 300;
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			}
			// A graph-only window cannot be transparent; unchecking the boxes runs the
			// transparency handler and restores the normal look even if the saved layout had it
			// checked.
			if (onlineParameter.ShowLinediagram && !onlineParameter.ShowDisplay)
			{
				this.tbuTransparent.Enabled = this.mitTransparent.Enabled = this.mitContextTransparent	.Enabled = false;
				this.tbuTransparent.Checked = this.mitTransparent.Checked = this.mitContextTransparent.Checked = false;
			}
			labMove.BringToFront();
			// Puts the resize handle in the bottom-right corner of the panel.
			labResize.Location = new Point(this.panOnline.Width - labResize.Width, panOnline.Height - labResize.Height);
			labResize.BringToFront();

			// tmp receives the cloned control for display modes 0 to 3 before it is added to the
			// table.
			Control tmp = new Control();
			foreach (Channel channel in onlineParameter.Measurement.Channels)
			{
				if (onlineParameter.ShowDisplay)
				{
					//DisplayMode: 0 : Digitalmeter; 1 : Analogmeter; 2 : BarGraph; 3 : OnOff display
					switch (channel.DisplayMode)
					{
						case 0:
							Digitalmeter digitalmeter = this.onlineParameter.TemplateDigital.Clone();
							digitalmeter.DigitChannel = channel;
							digitalmeter.DigitTitle = channel.Variable + " (" + channel.Unit + ")";
							tmp = digitalmeter;
							// A signal of IN or OUT, in any letter case, switches the meter into
							// its on/off mode.
							if (channel.Signal.ToUpper() == "IN" || channel.Signal.ToUpper() == "OUT") digitalmeter.DigitOnOff = true;
							if (digitalmeter.DigitAlarmEvent) digitalmeter.DigitAlarm += new AlarmEventHandler(Alarm);
							if (this.onlineParameter.ShowMinMax)
							{
								digitalmeter.DigitMarkerAutomatic = false;
								digitalmeter.DigitMarkerShow = true;
							}
							break;
						case 1:
							Analogmeter analogmeter = this.onlineParameter.TemplateAnalog.Clone();
							analogmeter.Channel = channel;
							analogmeter.CapText = channel.Variable + " (" + channel.Unit + ")";
							// The analog meter's first range starts at the channel's minimum scale
							// and its third range ends at the maximum, matching the needle range.
							analogmeter.RangesStartValue[0] = analogmeter.MinValue = (float)channel.MinScale;
							analogmeter.RangesEndValue[2] = analogmeter.MaxValue = (float)channel.MaxScale;
							tmp = analogmeter;
							if (channel.Signal.ToUpper() == "IN" || channel.Signal.ToUpper() == "OUT") analogmeter.OnOff = true;
							if (analogmeter.ShowAlarm) analogmeter.SendAlarm += new AlarmEventHandler(Alarm);
							if (this.onlineParameter.ShowMinMax)
							{
								analogmeter.MarkerShow = true;
								analogmeter.MarkerAutomatic = false;
							}
							break;
						case 2:
							BarGraph.BarGraph bargraph = this.onlineParameter.TemplateBarGraph.Clone();
							bargraph.BarChannel = channel;
							bargraph.BarLabel = channel.Variable + " (" + channel.Unit + ")";
							// The double-to-int cast truncates, so a MaxScale of 9.7 becomes a bar
							// maximum of 9.
							bargraph.BarMax = (float)(int)channel.MaxScale;
							bargraph.BarMin = (float)(int)channel.MinScale;
							bargraph.BarValue = 0.0f;
							tmp = bargraph;
							if (channel.Signal.ToUpper() == "IN" || channel.Signal.ToUpper() == "OUT") bargraph.BarOnOff = true;
							if (bargraph.BarAlarmEvent) bargraph.BarAlarm += new AlarmEventHandler(Alarm);
							if (this.onlineParameter.ShowMinMax)
							{
								bargraph.BarMarkerShow = true;
								bargraph.MarkerAutomatic = false;
							}
							break;
						case 3:
							HTOnOff onOffDisplay = this.onlineParameter.TemplateOnOff.Clone();
							onOffDisplay.Title = channel.Variable + " (" + channel.Unit + ")";
							onOffDisplay.Channel = channel;
							onOffDisplay.LongValue = 0;
							// Single channels show one indicator; multi-channels show
							// NoMultiChannels of them, driven later by a packed LongValue.
							if (channel.IsMultiChannel) onOffDisplay.NoMultiChannels = channel.NoMultiChannels;
							else onOffDisplay.NoMultiChannels = 1;
							tmp = onOffDisplay;
							break;
					}
					// The original BackColor is stored in Tag so the transparency handler can
					// restore it.
					tmp.Tag = tmp.BackColor;
					tmp.Dock = DockStyle.Fill;
					// Controls are added in channel order; timOnline_Tick relies on
					// tlpOnline.Controls[i] belonging to channel i.
					this.tlpOnline.Controls.Add(tmp);
					tmp.DoubleClick += new System.EventHandler(cm_DoubleClick);
				}
				// Calculated channels are left out of the device mask.
				if (!channel.IsCalculated) this.channelMask |= channel.ChannelMask;
			}

			// The graph is placed in the parameter's LinePanel and filled by InitializeZedGraph.
			if (this.onlineParameter.ShowLinediagram)
			{
				this.zg = new ZedGraphControl();
				this.zg.Dock = DockStyle.Fill;
				this.onlineParameter.LinePanel.Controls.Add(zg);
				this.InitializeZedGraph();
			}

			// In display-only or select-file-first mode there is nothing to save in place, so Save
			// starts disabled.
			if (this.onlineParameter.OnlyDisplay || onlineParameter.SelectFileFirst)
			{
				this.mitSave.Enabled = this.tbuSave.Enabled = false;
			}
			else
			{
				this.mitSave.Enabled = this.tbuSave.Enabled = true;
			}
		}

		/// <summary>
		/// Rewrites WOnline.xml with one Location element whose attributes ReadValues reads back by
		/// position, so their order must stay X, Y, Height, Width, Transparent, SplitterDistance.
		/// </summary>
		private void SaveValues()
		{
			// File.Delete does nothing when the file is missing, so a first save simply creates
			// it.
			File.Delete(General.DefLayoutFolder + "WOnline.xml");
			XmlTextWriter XmlFile = new XmlTextWriter(General.DefLayoutFolder + "WOnline.xml", System.Text.Encoding.Unicode);
			try
			{
				XmlFile.WriteStartElement("Location");
				XmlFile.WriteAttributeString("X", this.Location.X.ToString());
				XmlFile.WriteAttributeString("Y", this.Location.Y.ToString());
				// A toolbar-only window stores a height of 300 instead of its 50-pixel height.
				if (onlineParameter.ShowDisplay || onlineParameter.ShowLinediagram) XmlFile.WriteAttributeString("Height", this.Height.ToString());
				else XmlFile.WriteAttributeString("Height", "300");
				XmlFile.WriteAttributeString("Width", this.Width.ToString());
				XmlFile.WriteAttributeString("Transparent", this.tbuTransparent.Checked.ToString());
				XmlFile.WriteAttributeString("SplitterDistance", this.splitOnline.SplitterDistance.ToString());
				XmlFile.WriteEndElement();
				XmlFile.Flush();
				XmlFile.Close();
			}
			catch (Exception err)
			{
				if (XmlFile != null) XmlFile.Close();
				HTErrorHandler.Show(err);
			}
		}
		#endregion Load & Save Values
		#region Control eventing
		/// <summary>
		/// Cancel menu path. Each "No" to the running or unsaved prompts aborts; otherwise any run
		/// is stopped, the layout is saved, the host is told, and the form is disposed.
		/// </summary>
		private void mitCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				DialogResult dr = DialogResult.None;
				// dr stays None when nothing is running, so only an explicit No returns.
				if (this.oRead != null) if (this.oRead.IsReading) dr = MessageBox.Show(RMain.OnlineRunning, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (dr == DialogResult.No)
				{
					return;
				}
				// dr is overwritten only when data is unsaved; a Yes from the first prompt carries
				// through otherwise.
				if (this.mustSave) dr = MessageBox.Show(RMain.UnsavedMeasure, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (dr == DialogResult.No)
				{
					return;
				}
				if (this.oRead != null)
				{
					if (this.oRead.IsReading)
					{
						// Clearing IsReading tells the reader loop to end before the device leaves
						// online mode.
						this.oRead.IsReading = false;
						onlineParameter.ComLib.StopOnlineMode(onlineParameter.DeviceIndex);
						if (OnEndReading != null) OnEndReading(this, new ViewerElementArgs());
					}
					// After a reader error the device is stopped again.
					if (this.oRead.ErrorMessage != "") onlineParameter.ComLib.StopOnlineMode(onlineParameter.DeviceIndex);
				}
				SaveValues();
			}
			catch (Exception err)
			{
				HTErrorHandler.Show(err);
			}
			// Raised after the try block, so the host is told even when stopping or saving failed.
			if (OnOnlineformClosed != null) OnOnlineformClosed(this, new EventArgs());
			Dispose();
		}

		/// <summary>
		/// Window-close path with the same two prompts as mitCancel_Click, where a No cancels the
		/// close; it also removes an unsaved recording file.
		/// </summary>
		private void FrmOnline_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				DialogResult dr = DialogResult.None;
				if (this.oRead != null) if (this.oRead.IsReading) dr = MessageBox.Show(RMain.OnlineRunning, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (dr == DialogResult.No)
				{
					e.Cancel = true;
					return;
				}
				if (this.mustSave) dr = MessageBox.Show(RMain.UnsavedMeasure, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (dr == DialogResult.No)
				{
					e.Cancel = true;
					return;
				}
				if (this.oRead != null)
				{
					if (this.oRead.IsReading)
					{
						this.oRead.IsReading = false;
						onlineParameter.ComLib.StopOnlineMode(onlineParameter.DeviceIndex);
						if (OnEndReading != null) OnEndReading(this, new ViewerElementArgs());
					}
					if (this.oRead.ErrorMessage != "") onlineParameter.ComLib.StopOnlineMode(onlineParameter.DeviceIndex);
					// Only with SelectFileFirst off is the file at Measurement.Folder treated as
					// temporary. After Save As it has already been moved, so File.Exists skips the
					// delete.
					if (!onlineParameter.SelectFileFirst && delOriginalfile)
					{
						if (File.Exists(onlineParameter.Measurement.Folder)) File.Delete(onlineParameter.Measurement.Folder);
					}
				}
				SaveValues();
			}
			catch (Exception err)
			{
				HTErrorHandler.Show(err);
			}
		}

		/// <summary>
		/// F1 opens the same help topic as the title-bar help button.
		/// </summary>
		private void FrmOnline_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			FrmOnline_HelpButtonClicked(sender, new CancelEventArgs());
		}
		private void FrmOnline_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Prefers a language-specific help file under the startup folder's Help directory and
			// falls back to Hydrocom6.chm; both open topic id 10065.
			if (!File.Exists(System.Windows.Forms.Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm"))
				Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10065");
			else
			Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10065");
		}

		/// <summary>
		/// An empty file name saves the recording where it is, and clearing delOriginalfile keeps
		/// closing from deleting it.
		/// </summary>
		private void mitSave_Click(object sender, System.EventArgs e)
		{
			this.StartSaving("", "");
			delOriginalfile = false;
		}

		private void mitSaveAs_Click(object sender, System.EventArgs e)
		{
			// Drops TopMost so the save dialog is not hidden behind this window.
			this.TopMost = false;
			FrmOnlineSave fos = new FrmOnlineSave();
			if (fos.ShowDialog() == DialogResult.OK)
			{
				// Set before the move, so if the move fails, closing still deletes the original
				// file.
				delOriginalfile = true;
				StartSaving(fos.Filename, fos.Comment);
				fos.Dispose();
			}
		}

		/// <summary>
		/// Keeps the menu, toolbar and context-menu transparency toggles in step. Setting Checked
		/// on the others raises this handler again, but their values already match, so no further
		/// change events follow.
		/// </summary>
		private void mitTransparent_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each toggle copies its own state to the other two.
			if(sender == this.mitTransparent)
			{
				this.tbuTransparent.Checked = mitTransparent.Checked;
				this.mitContextTransparent.Checked = this.mitTransparent.Checked;
			}
			if(sender == this.tbuTransparent)
			{
				this.mitTransparent.Checked = tbuTransparent.Checked;
				this.mitContextTransparent.Checked = this.tbuTransparent.Checked;
			}
			if(sender == this.mitContextTransparent)
			{
				this.mitTransparent.Checked = mitContextTransparent.Checked;
				this.tbuTransparent.Checked = this.mitContextTransparent.Checked;
			}

			// The move and resize labels are the only handles left once the border and toolbar are
			// hidden.
			this.labMove.Visible = this.mitTransparent.Checked;
			this.labResize.Visible = this.mitTransparent.Checked;
			labMove.BringToFront();
			labResize.BringToFront();
			if (mitTransparent.Checked)
			{
				tstOnline.Visible = false;
				// ActiveCaption equals the form's TransparencyKey, so these backgrounds become
				// see-through.
				this.BackColor = SystemColors.ActiveCaption;
				this.splitOnline.BackColor = panOnline.BackColor = SystemColors.ActiveCaption;
				FormBorderStyle = FormBorderStyle.None;
				// Bar graphs and analog meters get their stored colour back in both modes.
				foreach (Control ctl in tlpOnline.Controls)
					if (ctl is BarGraph.BarGraph || ctl is Analogmeter) ctl.BackColor = (Color)ctl.Tag;
			}
			else
			{
				tstOnline.Visible = true;
				BackColor = SystemColors.Control;
				splitOnline.BackColor = panOnline.BackColor = SystemColors.Control;
				FormBorderStyle = FormBorderStyle.Sizable;
				foreach (Control ctl in tlpOnline.Controls)
					if (ctl is BarGraph.BarGraph || ctl is Analogmeter) ctl.BackColor = (Color)ctl.Tag;

			}
		}

		/// <summary>
		/// Dragging labMove puts the form's top-left corner at the cursor position; the flag limits
		/// this to while the button is held.
		/// </summary>
		private void labMove_MouseDown(object sender, MouseEventArgs e)
		{
			move = true;
		}

		private void labMove_MouseMove(object sender, MouseEventArgs e)
		{
			labMove.Cursor = Cursors.SizeWE;
			if (move) this.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
		}
		private void labMove_MouseUp(object sender, MouseEventArgs e)
		{
			move = false;
		}

		/// <summary>
		/// Opens the settings dialog matching the double-clicked meter type, modally with TopMost
		/// off, then repaints every meter and restores TopMost.
		/// </summary>
		private void cm_DoubleClick(object sender, System.EventArgs e)
		{
			this.TopMost = false;
			Control c = (Control)sender;
			if (c is Digitalmeter)
			{
				FrmDigitalmeter frmdigitalmeter = new FrmDigitalmeter((Digitalmeter)c, true);
				frmdigitalmeter.ShowDialog();
			}
			if (c is Analogmeter)
			{
				FrmAnalogmeter frmanalogmeter = new FrmAnalogmeter((Analogmeter)c, true);
				frmanalogmeter.ShowDialog();
			}
			if (c is BarGraph.BarGraph)
			{
				FrmBargraph frmbargraph = new FrmBargraph((BarGraph.BarGraph)c, true);
				frmbargraph.ShowDialog();
			}
			if (c is HTOnOffDisplay.HTOnOff)
			{
				FrmOnOffDisplay frmonoffdisplay = new FrmOnOffDisplay((HTOnOffDisplay.HTOnOff)c, true);
				frmonoffdisplay.ShowDialog();
			}
			foreach (Control ctl in tlpOnline.Controls)
			{
				ctl.Invalidate();
			}
			this.TopMost = true;
		}

		/// <summary>
		/// Resizing is allowed only while Start is enabled, that is when no run is active.
		/// </summary>
		private void labResize_MouseDown(object sender, MouseEventArgs e)
		{
			if (mitStart.Enabled) resize = true;
			else resize = false;
		}

		private void labResize_MouseMove(object sender, MouseEventArgs e)
		{
			if (resize)
			{
				labResize.Cursor = Cursors.SizeNWSE;
				// Keeps the bottom-right corner under the cursor: form at (100,200) and cursor at
				// (500,450) give 400 x 250.
				this.Width = Cursor.Position.X - this.Location.X;
				this.Height = Cursor.Position.Y - this.Location.Y;
			}
		}

		private void labResize_MouseUp(object sender, MouseEventArgs e)
		{
			resize = false;
		}

		/// <summary>
		/// Starts a recording: confirms discarding unsaved data, picks the file name, resets the
		/// graph and progress bar, opens the device and starts the reader thread.
		/// </summary>
		private void mitStart_Click(object sender, System.EventArgs e)
		{
			if (mustSave)
			{
				if (MessageBox.Show(RMain.UnsavedOnline, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
			}
			//Filenamen erzeugen
			if(onlineParameter.SelectFileFirst)
			{
				// With SelectFileFirst, an existing file is not overwritten; a numbered name next
				// to it is used instead.
				FileInfo fi = new FileInfo(onlineParameter.Measurement.Folder);
				int k = -1;
				if(File.Exists(onlineParameter.Measurement.Folder))
				{
					string fn = Utils.GetFilenameOnly(onlineParameter.Measurement.Folder,false);
					// A trailing "_NNN" with NNN above zero is removed first, so "Run_003"
					// restarts at "Run". A name ending in "_000" parses to 0 and keeps its suffix.
					if(fn.Length > 5)
					{
						string str = fn.Substring(fn.Length-4,1);
						if(str == "_")
						{
							string str2 = fn.Substring(fn.Length-3,3);
							int.TryParse(str2, out k);
							if(k > 0)
							{
								fn = fn.Substring(0,fn.Length-4);
							}
						}
					}
					// Tries _000 to _999 with the .MWF extension and stops at the first free name,
					// so "Run" becomes "Run_000.MWF" when that file does not exist.
					for(k=0; k < 1000; k++)
					{
						onlineParameter.Measurement.Folder = fi.Directory+ @"\"+fn+"_"+k.ToString("000")+".MWF";
						if(!File.Exists(onlineParameter.Measurement.Folder))
						{
							break;
						}
					}
				}
			}
			else
			{
				// Without SelectFileFirst the parameter's measurement builds a new path under the
				// working folder.
				onlineParameter.Measurement.SetFolder("Onl", General.WorkingFolder, true);
			}
			// Old points are cleared and the curves rebuilt so the new run starts on an empty
			// graph.
			if(onlineParameter.ShowLinediagram)
			{
				foreach(Channel c in onlineParameter.Measurement.Channels)
				{
					c.Measurepoints.Clear();
				}
				InitializeZedGraph();
			}
			// NoRecords 0 means a run without a fixed record count, shown as a marquee; otherwise
			// the bar counts records up to NoRecords.
			if (onlineParameter.NoRecords == 0)
			{
				prbOnline.Maximum = 100;
				prbOnline.Minimum = 0;
				prbOnline.Style = ProgressBarStyle.Marquee;
			}
			else
			{
				prbOnline.Style = ProgressBarStyle.Blocks;
				prbOnline.Maximum = (int)onlineParameter.NoRecords;
			}

			try
			{
				// A return value of 0 means success; any other value is reported as a hex code
				// with its text, after the device is stopped.
				int ret = this.onlineParameter.ComLib.StartOnlineMode(this.onlineParameter.DeviceIndex, this.channelMask, (uint)this.onlineParameter.Measurement.Scanrate, this.onlineParameter.NoRecords);

				if (ret == 0)
				{
					if (General.Mainoptions.UseEventprotocol) HTTracer.Writeln("Online reading starts : " + this.onlineParameter.DeviceIndex.ToString() + ";" + this.channelMask.ToString() + ";" + this.onlineParameter.Measurement.Scanrate.ToString() + ";" + this.onlineParameter.NoRecords.ToString());

					if (OnStartReading != null) OnStartReading(this, new EventArgs());
					this.oRead = new OnlineReading(this.onlineParameter);
					oRead.OnMeasurementSaved += new EventHandler(oRead_OnMeasurementSaved);
					// ReadRecords runs on a background thread, so it does not keep the process
					// alive when the application exits.
					ThreadStart threadStart = new ThreadStart(this.oRead.ReadRecords);
					Thread thread = new Thread(threadStart);
					thread.IsBackground = true;
					thread.Start();
					this.oRead.IsReading = true;
					SetControls(true);
					if (!onlineParameter.SelectFileFirst) delOriginalfile = true;
				}
				else
				{
					// The device is stopped before the error is raised, so a failed start does not
					// leave it in online mode.
					this.onlineParameter.ComLib.StopOnlineMode(this.onlineParameter.DeviceIndex);
					throw (new Exception(ret.ToString("X") + "\n" + CHTComLib.ErrorCodeToString(ret)));
				}
			}
			catch (Exception exception)
			{

				HTErrorHandler.Show(exception);
			}
		}

		/// <summary>
		/// Marshals the saved notice onto the UI thread with Invoke, so the title and timer are
		/// changed only from the thread that owns the form.
		/// </summary>
		private void oRead_OnMeasurementSaved(object sender, EventArgs e)
		{
			this.Invoke(this.fileSaved);
		}

		/// <summary>
		/// Manual stop: updates the controls first, then ends the reader and the device, and sets
		/// mustSave unless the mode never saves in place.
		/// </summary>
		private void mitStop_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (General.Mainoptions.UseEventprotocol) HTTracer.Writeln("Online reading cancelled");
				// SetControls(false) also stops timOnline, so its end-of-run branch does not run
				// for a manual stop.
				SetControls(false);
				if (this.oRead != null && this.oRead.IsReading) this.oRead.IsReading = false;
				if (!onlineParameter.SelectFileFirst) delOriginalfile = true;
				int ret = this.onlineParameter.ComLib.StopOnlineMode(this.onlineParameter.DeviceIndex);
				if (ret == 0)
				{
					if (onlineParameter.SelectFileFirst || onlineParameter.OnlyDisplay) mustSave = false;
					else mustSave = true;
					// With SelectFileFirst the file is already at its final path, so the host is
					// told at once.
					if (onlineParameter.SelectFileFirst)
					{
						if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(RMain.ReadyLoadMeasurement));
						if (OnFileChanged != null)
						{
							OnFileChanged(this, new ViewerElementArgs(onlineParameter.Measurement.Folder, true));
						}
					}
				}
				else throw (new Exception(ret.ToString("X")));
			}
			catch (Exception exception)
			{
				HTErrorHandler.Show(exception);
			}
		}


		/// <summary>
		/// Every 250 ms while reading, copies the reader's current, maximum and minimum values into
		/// the meter whose table index equals the channel index, and scrolls the graph. Once
		/// reading has ended and saving is done, it stops the device and finishes the run.
		/// </summary>
		private void timOnline_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// Processes pending window messages before the update loop.
				Application.DoEvents();
				HTErrorHandler.Writeln("TimOnlineTick Start");
				if (this.oRead.IsReading)
				{
					// The progress and time texts sit inside the per-channel loop, so they are
					// refreshed once for each channel.
					for (int i = 0; i < onlineParameter.Measurement.Channels.Count; i++)
					{
						System.Threading.Thread.Sleep(1);
						// The progress bar throws on values above its Maximum, so updates stop
						// once the count reaches it.
						if ((int)this.oRead.RecordsCount < this.prbOnline.Maximum) prbOnline.Value = (int)oRead.RecordsCount;
						if (this.onlineParameter.NoRecords != 0)
						{
							// 50 of 200 records gives 25.0 %.
							double d = ((double)prbOnline.Value / (double)prbOnline.Maximum) * 100.0;
							this.mitTime.Text = d.ToString("###0.0") + " %";
							prbOnline.ToolTipText = oRead.RecordsCount.ToString() + " - " + onlineParameter.NoRecords;
						}
						else
						{
							// Without a record limit an arrow grows by one ">" per channel pass
							// and is cleared at ten characters; with three channels it grows by
							// three per tick.
							mitTime.Text += ">";
							mitTime.ToolTipText = oRead.RecordsCount.ToString() + " " + RMain.Records;
							if (mitTime.Text == ">>>>>>>>>>") mitTime.Text = "";
							prbOnline.ToolTipText = oRead.RecordsCount.ToString() + " " + RMain.Records;
						}
						if (onlineParameter.ShowDisplay)
						{
							// Guards channels without a meter, for example when there are fewer
							// table controls than channels.
							if (i < this.tlpOnline.Controls.Count)
							{
								if (this.tlpOnline.Controls[i] is Digitalmeter)
								{
									Digitalmeter dm = (Digitalmeter)this.tlpOnline.Controls[i];
									dm.DigitValue = (double)oRead.CurrentValues[i];
									if (onlineParameter.ShowMinMax)
									{
										dm.DigitMaxValue = (double)oRead.CurrentMaxValues[i];
										dm.DigitMinValue = (double)oRead.CurrentMinValues[i];
									}
									System.Threading.Thread.Sleep(1);
								}
								if (this.tlpOnline.Controls[i] is BarGraph.BarGraph)
								{
									HTErrorHandler.Writeln(oRead.CurrentValues[i].ToString());
									BarGraph.BarGraph dm = (BarGraph.BarGraph)this.tlpOnline.Controls[i];
									dm.BarValue = oRead.CurrentValues[i];
									if (onlineParameter.ShowMinMax)
									{
										dm.BarMaxValue = oRead.CurrentMaxValues[i];
										dm.BarMinValue = oRead.CurrentMinValues[i];
									}
									System.Threading.Thread.Sleep(1);
								}
								if (this.tlpOnline.Controls[i] is Analogmeter)
								{
									Analogmeter dm = (Analogmeter)this.tlpOnline.Controls[i];
									dm.Value = oRead.CurrentValues[i];
									if (onlineParameter.ShowMinMax)
									{
										dm.MarkerMax = oRead.CurrentMaxValues[i];
										dm.MarkerMin = oRead.CurrentMinValues[i];
									}
									System.Threading.Thread.Sleep(1);
								}
								if (this.tlpOnline.Controls[i] is HTOnOffDisplay.HTOnOff)
								{
									HTOnOff dm = (HTOnOff)this.tlpOnline.Controls[i];
									// Multi-channel displays unpack the float value into a bit
									// pattern; single displays take it as a double.
									if (dm.NoMultiChannels > 1)dm.LongValue = Measurement.ConvertToUlong((float)oRead.CurrentValues[i] ); else dm.Value = (double)oRead.CurrentValues[i];
								}
							}
						}
						if (onlineParameter.ShowLinediagram)
						{
							System.Threading.Thread.Sleep(1);
							// When the reader's time passes the right edge, the window moves on by
							// one XAxisLength, so 0–60 becomes 60–120.
							if (oRead.Time > this.zg.GraphPane.XAxis.Scale.Max)
							{
								zg.GraphPane.XAxis.Scale.Max += onlineParameter.XAxisLength;
								zg.GraphPane.XAxis.Scale.Min += onlineParameter.XAxisLength;

								// In display-only mode the stored points are dropped at each
								// shift.
								if (onlineParameter.OnlyDisplay)
								{
									foreach (Channel c in onlineParameter.Measurement.Channels) c.Measurepoints.Clear();
								}
							}
							zg.Invalidate();
						}
					}
				}
				else
				{
					// Waits for the reader to finish saving before stopping the device.
					if (!oRead.IsSaving)
					{
						SetControls(false);
						int ret = onlineParameter.ComLib.StopOnlineMode(onlineParameter.DeviceIndex);
						if (ret == 0)
						{
							// Fixed text for a finished run; timReady then flashes the handles.
							mitTime.Text = "100,0 %";
							if (General.Mainoptions.UseEventprotocol) HTTracer.Writeln(string.Format("Measuerment saved with {0} records",oRead.RecordsCount) );
							if (onlineParameter.OnlyDisplay || onlineParameter.SelectFileFirst)
							{
								mustSave = false;
								mitSave.Enabled = tbuSave.Enabled = false;
							}
							else
							{
								mustSave = true;
							}
							timReady.Enabled = true;
						}
						else
						{
							throw new Exception(ret.ToString("X"));
						}
						// A reader error is reported after the device has been stopped.
						if (oRead.ErrorMessage != "")
						{
							Exception x = new Exception(RExceptions.IGetOnlineRecord + " " + oRead.ErrorMessage);
							throw x;
						}
					}
				}
			}
			catch (Exception err)
			{
				HTErrorHandler.Show(err);
			}
			HTErrorHandler.Writeln("TimOnlineTick End");
		}

		/// <summary>
		/// Rebuilds the graph: one curve and one Y axis per channel, skipping the channel used as X
		/// axis in f(x) mode. With no channels the graph is left as it is.
		/// </summary>
		private void InitializeZedGraph()
		{
			if (this.onlineParameter.Measurement.Channels.Count <= 0) return;
			zg.GraphPane.CurveList.Clear();
			zg.GraphPane.YAxisList.Clear();
			// The legend is shown only when the Y scales are hidden, so each curve stays
			// identifiable.
			zg.GraphPane.Legend.IsVisible = !onlineParameter.ShowScale;
			zg.GraphPane.Title.IsVisible = false;
			zg.GraphPane.XAxis.Title.IsVisible = false;
			zg.ContextMenuStrip = conZedgraph;
			zg.GraphPane.XAxis.Scale.Min = 0;
			// By default the X axis is a time window from 0 to XAxisLength; f(x) mode replaces it
			// with the chosen channel's scale and name.
			zg.GraphPane.XAxis.Scale.Max = (double)onlineParameter.XAxisLength;
			zg.GraphPane.XAxis.MajorGrid.IsVisible = true;
			if (onlineParameter.Isfx)
			{
				Hydrocom6.Data.Channel xchannel = onlineParameter.Measurement.Channels[this.onlineParameter.XAxisIndex];
				zg.GraphPane.XAxis.Scale.Min = xchannel.MinScale;
				zg.GraphPane.XAxis.Scale.Max = xchannel.MaxScale;
				zg.GraphPane.XAxis.Title.Text = xchannel.Variable;
				zg.GraphPane.XAxis.Title.IsVisible = true;
				zg.GraphPane.XAxis.Title.FontSpec.Size = 12;
			}
			for (int i = 0; i < onlineParameter.Measurement.Channels.Count; i++)
			{
				if (onlineParameter.Isfx && (i == onlineParameter.XAxisIndex)) continue;
				Channel channel = onlineParameter.Measurement.Channels[i];
				// Colours repeat every 24 channels: channel 30 uses HTColors[6], and channels from
				// 72 on are black.
				if (i <= 23) channel.Color = Color.FromName(General.Mainoptions.HTColors[i]);
				else if (i <= 47) channel.Color = Color.FromName(General.Mainoptions.HTColors[i - 24]);
				else if (i <= 71) channel.Color = Color.FromName(General.Mainoptions.HTColors[i - 48]);
				else channel.Color = Color.Black;
				ZGraphLine curve = new ZGraphLine(channel, true);
				// Axis names follow the axis count, so the third axis added is "y2".
				string yname = "y" + zg.GraphPane.YAxisList.Count;
				ZGraphYAxis axis = new ZGraphYAxis(yname, channel);
				axis.Load();
				axis.Scale.Max = channel.MaxScale;
				axis.Scale.Min = channel.MinScale;
				axis.IsVisible = this.onlineParameter.ShowScale;
				// The grid settings are applied to the first channel's axis only.
				if (i == 0)
				{
					Gridproperties gp = new Gridproperties();
					ZedGraph.Axis gridAxis = axis;
					ZGraphAxis.SetGrid(ref gridAxis, gp);
				}
				zg.GraphPane.YAxisList.Add(axis);
				this.zg.GraphPane.CurveList.Add(curve);
				// In f(x) mode the X channel has no Y axis, so later channels move down one: with
				// XAxisIndex 1, channel 3 uses axis 2.
				if (i > onlineParameter.XAxisIndex && onlineParameter.Isfx) curve.YAxisIndex = i - 1;
				else curve.YAxisIndex = i;
				// Multi-channels stay in the lists to keep the indices aligned, but their curve
				// and axis are hidden.
				if (this.onlineParameter.Measurement.Channels[i].IsMultiChannel)
				{
					curve.IsVisible = false;
					axis.IsVisible = false;
				}
				this.zg.AxisChange();
				zg.Refresh();
			}
			zg.GraphPane.YAxisList[0].MajorGrid.IsVisible = true;
		}

		/// <summary>
		/// The context-menu items use ZedGraph's built-in save-image dialog, one-step zoom undo,
		/// full zoom out and auto-scale restore.
		/// </summary>
		private void mitZedSaveas_Click(object sender, System.EventArgs e)
		{
			zg.SaveAs();
		}

		private void mitZedUndo_Click(object sender, System.EventArgs e)
		{
			zg.ZoomOut(zg.GraphPane);
		}

		private void mitZedOriginal_Click(object sender, System.EventArgs e)
		{
			zg.ZoomOutAll(zg.GraphPane);
		}

		private void mitZedAutomaticScale_Click(object sender, System.EventArgs e)
		{
			zg.RestoreScale(zg.GraphPane);
		}
		#endregion Control eventing

		#region Aktionen
		/// <summary>
		/// Switches the buttons, progress bar and timers between running and idle. Start resets the
		/// flash counter and handle colours; end stops polling and re-enables saving where the mode
		/// allows.
		/// </summary>
		private void SetControls(bool startReading)
		{
			if (startReading)
			{
				if (OnStartReading != null) OnStartReading(this, new EventArgs());
				this.tbuStop.Enabled = this.mitStop.Enabled = true;
				this.tbuStart.Enabled = this.mitStart.Enabled = false;
				this.tbuSave.Enabled = this.mitSave.Enabled = false;
				prbOnline.Visible = true;
				timOnline.Enabled = true;
				this.ticker = 0;
				timReady.Enabled = false;
				// Undoes any lime flashing left by timReady.
				this.labMove.BackColor = this.labResize.BackColor = labBackcolor;
				this.labMove.Height = this.labResize.Height = 6;
				this.labResize.Width = this.labMove.Width = 6;
				this.tstOnline.BackColor = this.tstBackcolor;
				this.Text = caption + " : " + RMain.LoadMeasurement;
			}
			else
			{
				if (OnEndReading != null) OnEndReading(this, new ViewerElementArgs());
				timOnline.Enabled = false;
				this.tbuStart.Enabled = this.mitStart.Enabled = true;
				this.tbuStop.Enabled = this.mitStop.Enabled = false;
				// Save As and the save drop-down follow the Save state, so all save entries are
				// enabled or disabled together.
				if (onlineParameter.OnlyDisplay || onlineParameter.SelectFileFirst ) this.mitSave.Enabled = false;
				else this.mitSave.Enabled = true;
				this.mitSaveAs.Enabled = mitSave.Enabled;
				this.tbuSave.Enabled = mitSave.Enabled;
				this.tbuSaveToolbox.Enabled = mitSave.Enabled ;
				prbOnline.Visible = false;
				this.Text = caption + " : " + RMain.RecordingFinished;
			}
		}

		/// <summary>
		/// Saves the current recording: with a file name, updates the measurement's comment and
		/// name and moves the file there; with an empty name, keeps the current path. It then
		/// finishes through StopSaving.
		/// </summary>
		private void StartSaving(string filename, string comment)
		{
			bool replace = false;
			prbOnline.Visible = true;
			prbOnline.Maximum = 100;
			prbOnline.Minimum = 0;
			timReady.Enabled = false;
			this.labMove.BackColor = this.labResize.BackColor = labBackcolor;
			this.labMove.Height = this.labResize.Height = 6;
			this.labResize.Width = this.labMove.Width = 6;
			this.tstOnline.BackColor = this.tstBackcolor;
			this.Text = caption + " : " + RMain.SaveMeasurement;
			if (filename != "")
			{
				try
				{
					// The measurement's file is pointed at the current recording before its
					// comment and name are changed.
					this.onlineParameter.Measurement.FileMeasurement = new System.IO.FileInfo(this.onlineParameter.Measurement.Folder);
					try
					{
						if (comment.Trim() != "") this.onlineParameter.Measurement.ModifyComment(comment);
						// Waits 250 ms between changing the comment and the name.
						System.Threading.Thread.Sleep(250);
						this.onlineParameter.Measurement.ModifyName(Utils.GetFilenameOnly(filename, true));
					}
					catch
					{

					}
					// Errors from the comment and name changes are ignored above, so the file is
					// still moved.
					File.Move(this.onlineParameter.Measurement.Folder, filename);
				}
				catch (Exception error)
				{
					// A failed move returns before StopSaving, so mustSave and the save buttons
					// stay as they were.
					HTErrorHandler.Show(error);
					prbOnline.Visible = false;
					this.Text = caption;
					return;
				}
			}
			else
			{
				filename = this.onlineParameter.Measurement.Folder;
			}
			StopSaving(filename, replace);
		}

		/// <summary>
		/// Sets the progress bar to a percentage within the 0–100 range set by StartSaving.
		/// </summary>
		private void m_OnProgressChanged(byte procent)
		{
			prbOnline.Value = procent;
		}

		/// <summary>
		/// Ends a save: clears the unsaved flag, disables all save entries until the next run, and
		/// tells the host the file's path.
		/// </summary>
		private void StopSaving(string filename, bool replace)
		{
			this.mustSave = false;
			this.mitStart.Enabled = this.tbuStart.Enabled = true;
			this.mitSave.Enabled = this.mitSaveAs.Enabled = this.tbuSaveToolbox.Enabled = false;
			this.tbuStop.Enabled = this.mitStop.Enabled = false;
			prbOnline.Visible = false;
			this.Text = caption;
			if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(RMain.ReadyLoadMeasurement));
			if (OnFileChanged != null)
			{
				OnFileChanged(this, new ViewerElementArgs(filename, false));
			}
		}

		/// <summary>
		/// Runs every second after a finished run. Each tick switches the handles and toolbar
		/// between lime at 10 px and their normal look at 6 px.
		/// </summary>
		private void timReady_Tick(object sender, System.EventArgs e)
		{
			// The stop check comes before the increment, so it fires on the eleventh tick; the
			// toggle still runs on that tick, and eleven toggles leave the handles lime.
			if (ticker == 10)
			{
				timReady.Enabled = false;
				if (this.onlineParameter.SelectFileFirst)
				{
					if (OnFileChanged != null) OnFileChanged(this, new ViewerElementArgs(this.onlineParameter.Measurement.Folder, false));
				}
			}
			ticker++;
			// Lime marks the highlighted state, so it decides which way the next toggle goes.
			if (labMove.BackColor == Color.Lime)
			{
				labResize.BackColor = labMove.BackColor = labBackcolor;
				this.labMove.Height = this.labResize.Height = 6;
				this.labResize.Width = this.labMove.Width = 6;
				this.tstOnline.BackColor = this.tstBackcolor;
			}
			else
			{
				labResize.BackColor = labMove.BackColor = this.tstOnline.BackColor = Color.Lime;
				this.labMove.Height = this.labResize.Height = 10;
				this.labResize.Width = this.labMove.Width = 10;
			}
		}
		#endregion Aktionen

		#region Others
		/// <summary>
		/// Restores the layout written by SaveValues. When the file is missing the designer layout
		/// stays; on a parse error, the values applied before the error are kept and the error is
		/// shown.
		/// </summary>
		private void ReadValues()
		{
			if (!File.Exists(General.DefLayoutFolder + "WOnline.xml")) return;
			XmlReader XR = XmlReader.Create(General.DefLayoutFolder + "WOnline.xml");
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(General.DefLayoutFolder + "WOnline.xml");
				// ReadNode returns the first node from the reader, the Location element, whose
				// attributes are then read by position.
				XmlNode node = doc.ReadNode(XR);
				int x = int.Parse(node.Attributes[0].Value);
				int y = int.Parse(node.Attributes[1].Value);
				this.Location = new Point(x, y);
				this.Height = int.Parse(node.Attributes[2].Value);
				this.Width = int.Parse(node.Attributes[3].Value);
				// Setting the toolbar toggle runs the transparency handler, which syncs the other
				// two toggles and applies the look.
				this.tbuTransparent.Checked = bool.Parse(node.Attributes[4].Value);
				// A file with only five attributes leaves the splitter where the designer put it.
				if (node.Attributes.Count > 5) this.splitOnline.SplitterDistance = int.Parse(node.Attributes[5].Value);
				XR.Close();
			}
			catch (Exception err)
			{
				if (XR != null) XR.Close();
				HTErrorHandler.Show(err);
			}
		}
		#endregion Others

		#region Alarm
		/// <summary>
		/// Handler for the alarm events of meters whose alarm is enabled; it plays the system
		/// exclamation sound.
		/// </summary>
		private void Alarm(object sender, AlarmEventArgs e)
		{
			System.Media.SystemSounds.Exclamation.Play();
		}

		/// <summary>
		/// Tells the host the window closed by any route that raises FormClosed.
		/// </summary>
		private void FrmOnline_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (OnOnlineformClosed != null) OnOnlineformClosed(this, new System.EventArgs());
		}

		private void FrmOnline_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The progress bar takes the toolbar width minus 125 px, with a floor of 70: a 300 px
		/// toolbar gives 175, a 180 px one gives 70.
		/// </summary>
		private void FrmOnline_SizeChanged(object sender, EventArgs e)
		{
			int m = tstOnline.Width - 120 - 5;
			if (m < 75) m = 70;
			this.prbOnline.Size = new Size(m, prbOnline.Height);
		}

		/// <summary>
		/// One-shot timer: it turns itself off and puts the loading text back in the title after
		/// the saved notice.
		/// </summary>
		private void timTitle_Tick(object sender, EventArgs e)
		{
			timTitle.Enabled = false;
			this.Text = caption + " : " + RMain.LoadMeasurement;
		}
		#endregion Alarm
		#endregion Methode        
	}
}
