using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Hydrocom6.Data;
using Hydrocom6.Intern;
using Hydrocom6.Intern.Instrument;
using Hydrocom6.Resources;

namespace Hydrocom6.Forms.Instruments
{
	/// <summary>
	/// Configures an online reading: the channels of the instrument with their scales and displays,
	/// scan rate, measurement time, the layout and the display templates. The configuration is kept
	/// in .ONL files; the last one used is Default.onl in the instrument folder, from which
	/// OnlineParameter.Load builds the parameter that FrmOnline gets.
	/// </summary>
	internal class FrmOnlineConfig : System.Windows.Forms.Form
	{
		#region Event
		internal event EventHandler OnStartReading;
		internal event Viewer.ViewerEventHandler OnEndReading;
		internal event Viewer.ViewerEventHandler OnShowMessage;
		internal event Viewer.ViewerEventHandler OnFileChanged;
		#endregion

		#region Variable
		private const string defaultFile = "Default.onl";
		private Intern.Instrument.Instrument instrument;
		private string onlineFile;
		/// <summary>
		/// The online channels the instrument reports, in its order (the order of the records).
		/// </summary>
		private List<Channel> deviceChannels = new List<Channel>();
		private Digitalmeter templateDigital = new Digitalmeter();
		private Analogmeter templateAnalog = new Analogmeter();
		private BarGraph.BarGraph templateBarGraph = new BarGraph.BarGraph();
		private static readonly AnchorStyles[] alignements = { AnchorStyles.Bottom, AnchorStyles.Top, AnchorStyles.Left, AnchorStyles.Right };
		private static readonly string[] displayModes = { "Digital meter", "Analog meter", "Bar graph", "On/off display" };

		private IContainer components = null;
		private DataGridView dgvChannels;
		private DataGridViewCheckBoxColumn colUse;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewTextBoxColumn colVariable;
		private DataGridViewTextBoxColumn colUnit;
		private DataGridViewTextBoxColumn colMin;
		private DataGridViewTextBoxColumn colMax;
		private DataGridViewCheckBoxColumn colXAxis;
		private DataGridViewComboBoxColumn colDisplay;
		private GroupBox grpMeasurement;
		private Label labScanrate;
		private NumericUpDown numScanrate;
		private Label labMeasurementTime;
		private NumericUpDown numMeasurementTime;
		private CheckBox chkStopManual;
		private CheckBox chkOnlyDisplay;
		private GroupBox grpDisplay;
		private Label labLines;
		private NumericUpDown numLines;
		private Label labAlignement;
		private ComboBox cobAlignement;
		private CheckBox chkShowDisplay;
		private CheckBox chkShowLinediagram;
		private CheckBox chkShowScale;
		private Button butDigitalmeter;
		private Button butAnalogmeter;
		private Button butBargraph;
		private Button butOpen;
		private Button butSave;
		private Button butStart;
		private Button butCancel;
		#endregion

		#region Constructor
		internal FrmOnlineConfig(Intern.Instrument.Instrument instrument, string onlineFile)
		{
			InitializeComponent();
			this.instrument = instrument;
			this.onlineFile = onlineFile;
			cobAlignement.SelectedIndex = 0;
		}
		#endregion

		#region Form events
		private void FrmOnlineConfig_Load(object sender, EventArgs e)
		{
			Utils.LoadSpecialIcon(this);
			ReadChannels();
			string file = onlineFile.Trim() != "" ? onlineFile : General.InstrumentFolder + defaultFile;
			if (File.Exists(file)) LoadFile(file);
			SetCaption();
		}

		private void FrmOnlineConfig_Shown(object sender, EventArgs e)
		{
			// The interface options decide whether this dialog is shown; if not, the reading starts
			// at once with the last configuration.
			Intern.Instrument.Instrument.EShowConfiguration show = instrument.ShowConfigurationmenu;
			bool showConfiguration = show == Intern.Instrument.Instrument.EShowConfiguration.Always
				|| (show == Intern.Instrument.Instrument.EShowConfiguration.ExceptMH2020 && instrument.DeviceType != General.DeviceTypes.MH2020);
			if (!showConfiguration && File.Exists(General.InstrumentFolder + defaultFile)) StartOnline();
		}

		private void butStart_Click(object sender, EventArgs e)
		{
			StartOnline();
		}

		private void butCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void butOpen_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.InitialDirectory = General.InstrumentFolder;
			ofd.Filter = RMain.Onlineconfigurationfiels + " (*.onl)|*.ONL";
			if (ofd.ShowDialog() != DialogResult.OK) return;
			if (LoadFile(ofd.FileName))
			{
				onlineFile = ofd.FileName;
				SetCaption();
			}
		}

		private void butSave_Click(object sender, EventArgs e)
		{
			if (!CheckValues()) return;
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.InitialDirectory = General.InstrumentFolder;
			sfd.Filter = RMain.Onlineconfigurationfiels + " (*.onl)|*.ONL";
			if (sfd.ShowDialog() != DialogResult.OK) return;
			if (SaveFile(sfd.FileName))
			{
				onlineFile = sfd.FileName;
				SetCaption();
			}
		}

		private void butDigitalmeter_Click(object sender, EventArgs e)
		{
			new FrmDigitalmeter(templateDigital, false).ShowDialog();
		}

		private void butAnalogmeter_Click(object sender, EventArgs e)
		{
			new FrmAnalogmeter(templateAnalog, false).ShowDialog();
		}

		private void butBargraph_Click(object sender, EventArgs e)
		{
			new FrmBargraph(templateBarGraph, false).ShowDialog();
		}

		private void fo_OnStartReading(object sender, EventArgs e)
		{
			if (OnStartReading != null) OnStartReading(sender, e);
		}

		private void fo_OnEndReading(object sender, ViewerElementArgs e)
		{
			if (OnEndReading != null) OnEndReading(sender, e);
		}

		private void fo_OnShowMessage(object sender, ViewerElementArgs e)
		{
			if (OnShowMessage != null) OnShowMessage(sender, e);
		}

		private void fo_OnFileChanged(object sender, ViewerElementArgs e)
		{
			if (OnFileChanged != null) OnFileChanged(sender, e);
		}
		#endregion

		#region Method
		/// <summary>
		/// Lists the online channels of the instrument, none of them chosen yet.
		/// </summary>
		private void ReadChannels()
		{
			CHTComLib comLib = instrument.ComLib;
			short dev = instrument.DeviceIndex;
			int count = comLib.GetNumberOnlineChannel(dev);
			if (count < 0)
			{
				if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(RExceptions.IGetNumberOnlineChannel + " " + CHTComLib.ErrorCodeToString(count), true, true));
				return;
			}
			for (short i = 0; i < count; i++)
			{
				Channel channel = new Channel();
				channel.Variable = comLib.GetOnlineChannelVariable(dev, i);
				channel.Unit = comLib.GetOnlineChannelUnit(dev, i);
				channel.ChannelMask = comLib.GetOnlineChannelMask(dev, i);
				channel.Signal = comLib.GetOnlineChannelSignal(dev, i);
				channel.IsMultiChannel = comLib.IsOnlineChannelMultiChannel(dev, i) == 1;
				deviceChannels.Add(channel);
				dgvChannels.Rows.Add(false, comLib.GetOnlineChannelName(dev, i), channel.Variable, channel.Unit, "0", "100", false, displayModes[0]);
			}
		}

		/// <summary>
		/// Checks the chosen channels before they are saved or started.
		/// </summary>
		private bool CheckValues()
		{
			int used = 0;
			int xAxis = 0;
			foreach (DataGridViewRow row in dgvChannels.Rows)
			{
				if (!Convert.ToBoolean(row.Cells[colUse.Index].Value)) continue;
				used++;
				if (Convert.ToBoolean(row.Cells[colXAxis.Index].Value)) xAxis++;
				int value;
				if (!int.TryParse(Convert.ToString(row.Cells[colMin.Index].Value), out value) || !int.TryParse(Convert.ToString(row.Cells[colMax.Index].Value), out value))
				{
					MessageBox.Show(RErrorProvider.txtInput_Format + Environment.NewLine + Convert.ToString(row.Cells[colVariable.Index].Value), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}
			if (used == 0)
			{
				MessageBox.Show(RMain.NoChannelsDefined, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			if (xAxis > 1)
			{
				MessageBox.Show(RMain.WrongChannelsFX, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the configuration in the layout that OnlineParameter.Load and
		/// Instrument.StartOnline read by position: no declaration, the root's first attribute is
		/// the instrument, then Measurement (5 attributes), Display/Meter (4 attributes) and under
		/// Channels one element per chosen channel followed by List with the three templates.
		/// </summary>
		internal bool SaveFile(string filename)
		{
			XmlTextWriter xw = null;
			try
			{
				xw = new XmlTextWriter(filename, Encoding.UTF8);
				xw.WriteStartElement("Online");
				xw.WriteAttributeString("Device", instrument.Devicename);
				xw.WriteStartElement("Measurement");
				xw.WriteAttributeString("StopMonitoringmanual", chkStopManual.Checked.ToString());
				xw.WriteAttributeString("MeasurementTime", numMeasurementTime.Value.ToString());
				xw.WriteAttributeString("UpdateTime", numScanrate.Value.ToString());
				xw.WriteAttributeString("ShowScale", chkShowScale.Checked.ToString());
				xw.WriteAttributeString("OnlyDisplay", chkOnlyDisplay.Checked.ToString());
				xw.WriteEndElement();
				xw.WriteStartElement("Display");
				xw.WriteStartElement("Meter");
				xw.WriteAttributeString("Lines", numLines.Value.ToString());
				xw.WriteAttributeString("ShowDisplay", chkShowDisplay.Checked.ToString());
				xw.WriteAttributeString("ShowLinediagram", chkShowLinediagram.Checked.ToString());
				xw.WriteAttributeString("Alignement", ((int)alignements[cobAlignement.SelectedIndex]).ToString());
				xw.WriteEndElement();
				xw.WriteEndElement();
				xw.WriteStartElement("Channels");
				foreach (DataGridViewRow row in dgvChannels.Rows)
				{
					if (!Convert.ToBoolean(row.Cells[colUse.Index].Value)) continue;
					// The element name is the variable; names that are no XML names are encoded.
					xw.WriteStartElement(XmlConvert.EncodeLocalName(Convert.ToString(row.Cells[colVariable.Index].Value)));
					xw.WriteAttributeString("ShowButton", true.ToString());
					xw.WriteAttributeString("MinScale", int.Parse(Convert.ToString(row.Cells[colMin.Index].Value)).ToString());
					xw.WriteAttributeString("MaxScale", int.Parse(Convert.ToString(row.Cells[colMax.Index].Value)).ToString());
					xw.WriteAttributeString("IsXAxis", Convert.ToBoolean(row.Cells[colXAxis.Index].Value).ToString());
					xw.WriteAttributeString("DisplayMode", Array.IndexOf(displayModes, Convert.ToString(row.Cells[colDisplay.Index].Value)).ToString());
					xw.WriteEndElement();
				}
				xw.WriteStartElement("List");
				templateDigital.Save(xw);
				templateAnalog.Save(xw);
				templateBarGraph.Save(xw);
				xw.WriteEndElement();
				xw.WriteEndElement();
				xw.WriteEndElement();
				xw.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (xw != null) xw.Close();
				HTErrorHandler.Show(ex);
				return false;
			}
		}

		/// <summary>
		/// Shows a configuration written by SaveFile; a file of another instrument is refused.
		/// </summary>
		internal bool LoadFile(string filename)
		{
			XmlReader reader = null;
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(filename);
				XmlElement root = doc.DocumentElement;
				string device = root.GetAttribute("Device");
				if (device != instrument.Devicename)
				{
					MessageBox.Show(RMain.WrongOnlineFile.Replace("#i", device), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				XmlElement m = root["Measurement"];
				chkStopManual.Checked = Convert.ToBoolean(m.GetAttribute("StopMonitoringmanual"));
				numMeasurementTime.Value = Convert.ToDecimal(m.GetAttribute("MeasurementTime"));
				numScanrate.Value = Convert.ToDecimal(m.GetAttribute("UpdateTime"));
				chkShowScale.Checked = Convert.ToBoolean(m.GetAttribute("ShowScale"));
				chkOnlyDisplay.Checked = Convert.ToBoolean(m.GetAttribute("OnlyDisplay"));
				XmlElement d = root["Display"]["Meter"];
				numLines.Value = Convert.ToDecimal(d.GetAttribute("Lines"));
				chkShowDisplay.Checked = Convert.ToBoolean(d.GetAttribute("ShowDisplay"));
				chkShowLinediagram.Checked = Convert.ToBoolean(d.GetAttribute("ShowLinediagram"));
				cobAlignement.SelectedIndex = Math.Max(0, Array.IndexOf(alignements, (AnchorStyles)Convert.ToInt32(d.GetAttribute("Alignement"))));
				foreach (DataGridViewRow row in dgvChannels.Rows) row.Cells[colUse.Index].Value = false;
				foreach (XmlNode node in root["Channels"].ChildNodes)
				{
					if (node.Name == "List") break;
					// Channels are written in the instrument's order, so a variable that several
					// channels share is given to the next of them that is not chosen yet.
					string variable = XmlConvert.DecodeName(node.Name);
					foreach (DataGridViewRow row in dgvChannels.Rows)
					{
						if (Convert.ToString(row.Cells[colVariable.Index].Value) != variable || Convert.ToBoolean(row.Cells[colUse.Index].Value)) continue;
						row.Cells[colUse.Index].Value = true;
						row.Cells[colMin.Index].Value = node.Attributes["MinScale"].Value;
						row.Cells[colMax.Index].Value = node.Attributes["MaxScale"].Value;
						row.Cells[colXAxis.Index].Value = Convert.ToBoolean(node.Attributes["IsXAxis"].Value);
						row.Cells[colDisplay.Index].Value = displayModes[Convert.ToInt32(node.Attributes["DisplayMode"].Value)];
						break;
					}
				}
				// The templates are read as OnlineParameter.Load reads them, from the List element on.
				reader = XmlReader.Create(filename);
				reader.ReadToFollowing("List");
				templateDigital.LoadFromXmlReader(reader);
				templateAnalog.LoadFromXmlReader(reader);
				templateBarGraph.LoadFromXmlReader(reader);
				reader.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (reader != null) reader.Close();
				HTErrorHandler.Show(ex);
				return false;
			}
		}

		/// <summary>
		/// Saves the configuration as Default.onl, builds the OnlineParameter from it and opens the
		/// online window; this dialog closes then.
		/// </summary>
		private void StartOnline()
		{
			if (!CheckValues()) return;
			if (!SaveFile(General.InstrumentFolder + defaultFile)) return;
			OnlineParameter onlineParameter = BuildParameter();
			if (onlineParameter == null) return;
			FrmOnline fo = new FrmOnline(onlineParameter, onlineFile);
			fo.OnStartReading += new EventHandler(fo_OnStartReading);
			fo.OnEndReading += new Viewer.ViewerEventHandler(fo_OnEndReading);
			fo.OnShowMessage += new Viewer.ViewerEventHandler(fo_OnShowMessage);
			fo.OnFileChanged += new Viewer.ViewerEventHandler(fo_OnFileChanged);
			fo.Show();
			Close();
		}

		/// <summary>
		/// OnlineParameter.Load reads Default.onl; what the file does not hold (the instrument,
		/// the scan rate in ms, channel names, units, channel masks and signals) is added here.
		/// </summary>
		internal OnlineParameter BuildParameter()
		{
			OnlineParameter onlineParameter = new OnlineParameter();
			onlineParameter.Load();
			// Load reports its own errors; without templates the file was not read to the end.
			if (onlineParameter.Measurement == null || onlineParameter.TemplateBarGraph == null) return null;
			CHTComLib comLib = instrument.ComLib;
			onlineParameter.Device = instrument;
			onlineParameter.ComLib = comLib;
			onlineParameter.DeviceIndex = instrument.DeviceIndex;
			Measurement measurement = onlineParameter.Measurement;
			measurement.Scanrate = (double)numScanrate.Value;
			measurement.Instrument = instrument.Devicename;
			measurement.SerialNumber = comLib.GetDeviceSerialNumber(instrument.DeviceIndex).ToString();
			string description = "";
			int next = 0;
			for (int i = 0; i < measurement.Channels.Count; i++)
			{
				Channel channel = measurement.Channels[i];
				channel.Variable = XmlConvert.DecodeName(channel.Variable);
				// The file lists the chosen channels in the instrument's order.
				int k = deviceChannels.FindIndex(next, c => c.Variable == channel.Variable);
				if (k >= 0)
				{
					Channel deviceChannel = deviceChannels[k];
					next = k + 1;
					channel.Description = comLib.GetOnlineChannelName(instrument.DeviceIndex, (short)k);
					channel.Unit = deviceChannel.Unit;
					channel.ChannelMask = deviceChannel.ChannelMask;
					channel.Signal = deviceChannel.Signal;
					channel.IsMultiChannel = deviceChannel.IsMultiChannel;
				}
				// The reading adds its points to this list.
				channel.Measurepoints = new ZedGraph.PointPairList();
				if (channel.IsXAxis)
				{
					onlineParameter.Isfx = true;
					onlineParameter.XAxisIndex = i;
				}
				description += channel.Variable + " ";
			}
			measurement.ChannelsDescr = description.Trim();
			onlineParameter.NoControls = onlineParameter.ShowDisplay ? measurement.Channels.Count : 0;
			if (instrument.DeviceType == General.DeviceTypes.MH2020) onlineParameter.SetMH2020Default();
			return onlineParameter;
		}

		private void SetCaption()
		{
			Text = "Online configuration";
			if (onlineFile.Trim() != "") Text += " (" + Path.GetFileName(onlineFile) + ")";
		}
		#endregion

		#region Designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dgvChannels = new System.Windows.Forms.DataGridView();
			this.colUse = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colVariable = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colXAxis = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colDisplay = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.grpMeasurement = new System.Windows.Forms.GroupBox();
			this.labScanrate = new System.Windows.Forms.Label();
			this.numScanrate = new System.Windows.Forms.NumericUpDown();
			this.labMeasurementTime = new System.Windows.Forms.Label();
			this.numMeasurementTime = new System.Windows.Forms.NumericUpDown();
			this.chkStopManual = new System.Windows.Forms.CheckBox();
			this.chkOnlyDisplay = new System.Windows.Forms.CheckBox();
			this.grpDisplay = new System.Windows.Forms.GroupBox();
			this.labLines = new System.Windows.Forms.Label();
			this.numLines = new System.Windows.Forms.NumericUpDown();
			this.labAlignement = new System.Windows.Forms.Label();
			this.cobAlignement = new System.Windows.Forms.ComboBox();
			this.chkShowDisplay = new System.Windows.Forms.CheckBox();
			this.chkShowLinediagram = new System.Windows.Forms.CheckBox();
			this.chkShowScale = new System.Windows.Forms.CheckBox();
			this.butDigitalmeter = new System.Windows.Forms.Button();
			this.butAnalogmeter = new System.Windows.Forms.Button();
			this.butBargraph = new System.Windows.Forms.Button();
			this.butOpen = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butStart = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvChannels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numScanrate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMeasurementTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLines)).BeginInit();
			this.grpMeasurement.SuspendLayout();
			this.grpDisplay.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvChannels
			// 
			this.dgvChannels.AllowUserToAddRows = false;
			this.dgvChannels.AllowUserToDeleteRows = false;
			this.dgvChannels.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dgvChannels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvChannels.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colUse, this.colName, this.colVariable, this.colUnit, this.colMin, this.colMax, this.colXAxis, this.colDisplay });
			this.dgvChannels.Location = new System.Drawing.Point(12, 12);
			this.dgvChannels.Name = "dgvChannels";
			this.dgvChannels.RowHeadersVisible = false;
			this.dgvChannels.Size = new System.Drawing.Size(560, 200);
			this.dgvChannels.TabIndex = 0;
			this.colUse.HeaderText = "Use";
			this.colUse.Name = "colUse";
			this.colUse.Width = 40;
			this.colName.HeaderText = "Channel";
			this.colName.Name = "colName";
			this.colName.ReadOnly = true;
			this.colName.Width = 70;
			this.colVariable.HeaderText = "Variable";
			this.colVariable.Name = "colVariable";
			this.colVariable.ReadOnly = true;
			this.colVariable.Width = 70;
			this.colUnit.HeaderText = "Unit";
			this.colUnit.Name = "colUnit";
			this.colUnit.ReadOnly = true;
			this.colUnit.Width = 60;
			this.colMin.HeaderText = "Min. scale";
			this.colMin.Name = "colMin";
			this.colMin.Width = 70;
			this.colMax.HeaderText = "Max. scale";
			this.colMax.Name = "colMax";
			this.colMax.Width = 70;
			this.colXAxis.HeaderText = "X axis";
			this.colXAxis.Name = "colXAxis";
			this.colXAxis.Width = 50;
			this.colDisplay.HeaderText = "Display";
			this.colDisplay.Items.AddRange(displayModes);
			this.colDisplay.Name = "colDisplay";
			this.colDisplay.Width = 120;
			// 
			// grpMeasurement
			// 
			this.grpMeasurement.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.grpMeasurement.Controls.Add(this.labScanrate);
			this.grpMeasurement.Controls.Add(this.numScanrate);
			this.grpMeasurement.Controls.Add(this.labMeasurementTime);
			this.grpMeasurement.Controls.Add(this.numMeasurementTime);
			this.grpMeasurement.Controls.Add(this.chkStopManual);
			this.grpMeasurement.Controls.Add(this.chkOnlyDisplay);
			this.grpMeasurement.Location = new System.Drawing.Point(12, 220);
			this.grpMeasurement.Name = "grpMeasurement";
			this.grpMeasurement.Size = new System.Drawing.Size(275, 130);
			this.grpMeasurement.TabIndex = 1;
			this.grpMeasurement.TabStop = false;
			this.grpMeasurement.Text = "Measurement";
			this.labScanrate.Location = new System.Drawing.Point(10, 24);
			this.labScanrate.Name = "labScanrate";
			this.labScanrate.Size = new System.Drawing.Size(145, 20);
			this.labScanrate.Text = "Scan rate (ms)";
			this.numScanrate.Location = new System.Drawing.Point(160, 21);
			this.numScanrate.Maximum = new decimal(new int[] { 3600000, 0, 0, 0 });
			this.numScanrate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numScanrate.Name = "numScanrate";
			this.numScanrate.Size = new System.Drawing.Size(100, 20);
			this.numScanrate.TabIndex = 0;
			this.numScanrate.Value = new decimal(new int[] { 500, 0, 0, 0 });
			this.labMeasurementTime.Location = new System.Drawing.Point(10, 50);
			this.labMeasurementTime.Name = "labMeasurementTime";
			this.labMeasurementTime.Size = new System.Drawing.Size(145, 20);
			this.labMeasurementTime.Text = "Measurement time (s)";
			this.numMeasurementTime.Location = new System.Drawing.Point(160, 47);
			this.numMeasurementTime.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
			this.numMeasurementTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numMeasurementTime.Name = "numMeasurementTime";
			this.numMeasurementTime.Size = new System.Drawing.Size(100, 20);
			this.numMeasurementTime.TabIndex = 1;
			this.numMeasurementTime.Value = new decimal(new int[] { 60, 0, 0, 0 });
			this.chkStopManual.Location = new System.Drawing.Point(10, 76);
			this.chkStopManual.Name = "chkStopManual";
			this.chkStopManual.Size = new System.Drawing.Size(250, 20);
			this.chkStopManual.TabIndex = 2;
			this.chkStopManual.Text = "Stop the measurement manually";
			this.chkOnlyDisplay.Location = new System.Drawing.Point(10, 100);
			this.chkOnlyDisplay.Name = "chkOnlyDisplay";
			this.chkOnlyDisplay.Size = new System.Drawing.Size(250, 20);
			this.chkOnlyDisplay.TabIndex = 3;
			this.chkOnlyDisplay.Text = "Only display, do not record";
			// 
			// grpDisplay
			// 
			this.grpDisplay.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.grpDisplay.Controls.Add(this.labLines);
			this.grpDisplay.Controls.Add(this.numLines);
			this.grpDisplay.Controls.Add(this.labAlignement);
			this.grpDisplay.Controls.Add(this.cobAlignement);
			this.grpDisplay.Controls.Add(this.chkShowDisplay);
			this.grpDisplay.Controls.Add(this.chkShowLinediagram);
			this.grpDisplay.Controls.Add(this.chkShowScale);
			this.grpDisplay.Location = new System.Drawing.Point(297, 220);
			this.grpDisplay.Name = "grpDisplay";
			this.grpDisplay.Size = new System.Drawing.Size(275, 130);
			this.grpDisplay.TabIndex = 2;
			this.grpDisplay.TabStop = false;
			this.grpDisplay.Text = "Display";
			this.labLines.Location = new System.Drawing.Point(10, 24);
			this.labLines.Name = "labLines";
			this.labLines.Size = new System.Drawing.Size(120, 20);
			this.labLines.Text = "Lines of displays";
			this.numLines.Location = new System.Drawing.Point(160, 21);
			this.numLines.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numLines.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numLines.Name = "numLines";
			this.numLines.Size = new System.Drawing.Size(100, 20);
			this.numLines.TabIndex = 0;
			this.numLines.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.labAlignement.Location = new System.Drawing.Point(10, 50);
			this.labAlignement.Name = "labAlignement";
			this.labAlignement.Size = new System.Drawing.Size(145, 20);
			this.labAlignement.Text = "Position of the displays";
			this.cobAlignement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cobAlignement.Items.AddRange(new object[] { "Above", "Below", "Right", "Left" });
			this.cobAlignement.Location = new System.Drawing.Point(160, 47);
			this.cobAlignement.Name = "cobAlignement";
			this.cobAlignement.Size = new System.Drawing.Size(100, 21);
			this.cobAlignement.TabIndex = 1;
			this.chkShowDisplay.Checked = true;
			this.chkShowDisplay.Location = new System.Drawing.Point(10, 76);
			this.chkShowDisplay.Name = "chkShowDisplay";
			this.chkShowDisplay.Size = new System.Drawing.Size(120, 20);
			this.chkShowDisplay.TabIndex = 2;
			this.chkShowDisplay.Text = "Show displays";
			this.chkShowLinediagram.Checked = true;
			this.chkShowLinediagram.Location = new System.Drawing.Point(135, 76);
			this.chkShowLinediagram.Name = "chkShowLinediagram";
			this.chkShowLinediagram.Size = new System.Drawing.Size(135, 20);
			this.chkShowLinediagram.TabIndex = 3;
			this.chkShowLinediagram.Text = "Show line diagram";
			this.chkShowScale.Checked = true;
			this.chkShowScale.Location = new System.Drawing.Point(10, 100);
			this.chkShowScale.Name = "chkShowScale";
			this.chkShowScale.Size = new System.Drawing.Size(250, 20);
			this.chkShowScale.TabIndex = 4;
			this.chkShowScale.Text = "Show the scales of the line diagram";
			// 
			// butDigitalmeter
			// 
			this.butDigitalmeter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.butDigitalmeter.Location = new System.Drawing.Point(12, 360);
			this.butDigitalmeter.Name = "butDigitalmeter";
			this.butDigitalmeter.Size = new System.Drawing.Size(110, 25);
			this.butDigitalmeter.TabIndex = 3;
			this.butDigitalmeter.Text = "Digital meter...";
			this.butDigitalmeter.UseVisualStyleBackColor = true;
			this.butDigitalmeter.Click += new System.EventHandler(this.butDigitalmeter_Click);
			// 
			// butAnalogmeter
			// 
			this.butAnalogmeter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.butAnalogmeter.Location = new System.Drawing.Point(127, 360);
			this.butAnalogmeter.Name = "butAnalogmeter";
			this.butAnalogmeter.Size = new System.Drawing.Size(110, 25);
			this.butAnalogmeter.TabIndex = 4;
			this.butAnalogmeter.Text = "Analog meter...";
			this.butAnalogmeter.UseVisualStyleBackColor = true;
			this.butAnalogmeter.Click += new System.EventHandler(this.butAnalogmeter_Click);
			// 
			// butBargraph
			// 
			this.butBargraph.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.butBargraph.Location = new System.Drawing.Point(242, 360);
			this.butBargraph.Name = "butBargraph";
			this.butBargraph.Size = new System.Drawing.Size(110, 25);
			this.butBargraph.TabIndex = 5;
			this.butBargraph.Text = "Bar graph...";
			this.butBargraph.UseVisualStyleBackColor = true;
			this.butBargraph.Click += new System.EventHandler(this.butBargraph_Click);
			// 
			// butOpen
			// 
			this.butOpen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.butOpen.Location = new System.Drawing.Point(12, 395);
			this.butOpen.Name = "butOpen";
			this.butOpen.Size = new System.Drawing.Size(110, 25);
			this.butOpen.TabIndex = 6;
			this.butOpen.Text = "Open...";
			this.butOpen.UseVisualStyleBackColor = true;
			this.butOpen.Click += new System.EventHandler(this.butOpen_Click);
			// 
			// butSave
			// 
			this.butSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.butSave.Location = new System.Drawing.Point(127, 395);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(110, 25);
			this.butSave.TabIndex = 7;
			this.butSave.Text = "Save as...";
			this.butSave.UseVisualStyleBackColor = true;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butStart
			// 
			this.butStart.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.butStart.Location = new System.Drawing.Point(372, 395);
			this.butStart.Name = "butStart";
			this.butStart.Size = new System.Drawing.Size(95, 25);
			this.butStart.TabIndex = 8;
			this.butStart.Text = "Start";
			this.butStart.UseVisualStyleBackColor = true;
			this.butStart.Click += new System.EventHandler(this.butStart_Click);
			// 
			// butCancel
			// 
			this.butCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(477, 395);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(95, 25);
			this.butCancel.TabIndex = 9;
			this.butCancel.Text = "Cancel";
			this.butCancel.UseVisualStyleBackColor = true;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// FrmOnlineConfig
			// 
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(584, 432);
			this.Controls.Add(this.dgvChannels);
			this.Controls.Add(this.grpMeasurement);
			this.Controls.Add(this.grpDisplay);
			this.Controls.Add(this.butDigitalmeter);
			this.Controls.Add(this.butAnalogmeter);
			this.Controls.Add(this.butBargraph);
			this.Controls.Add(this.butOpen);
			this.Controls.Add(this.butSave);
			this.Controls.Add(this.butStart);
			this.Controls.Add(this.butCancel);
			this.MinimumSize = new System.Drawing.Size(600, 470);
			this.Name = "FrmOnlineConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Online configuration";
			this.Load += new System.EventHandler(this.FrmOnlineConfig_Load);
			this.Shown += new System.EventHandler(this.FrmOnlineConfig_Shown);
			((System.ComponentModel.ISupportInitialize)(this.dgvChannels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numScanrate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMeasurementTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLines)).EndInit();
			this.grpMeasurement.ResumeLayout(false);
			this.grpDisplay.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
