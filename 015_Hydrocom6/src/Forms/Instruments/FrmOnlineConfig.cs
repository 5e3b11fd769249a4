using System;
using System.Collections.Generic;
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
	internal partial class FrmOnlineConfig : System.Windows.Forms.Form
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
		/// <summary>
		/// The caption from the resources; SetCaption adds the name of the file shown.
		/// </summary>
		private string caption;
		#endregion

		#region Constructor
		internal FrmOnlineConfig(Intern.Instrument.Instrument instrument, string onlineFile)
		{
			InitializeComponent();
			caption = Text;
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
				dgvChannels.Rows.Add(false, comLib.GetOnlineChannelName(dev, i), channel.Variable, channel.Unit, "0", "100", false, colDisplay.Items[0]);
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
					xw.WriteAttributeString("DisplayMode", colDisplay.Items.IndexOf(Convert.ToString(row.Cells[colDisplay.Index].Value)).ToString());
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
						row.Cells[colDisplay.Index].Value = colDisplay.Items[Convert.ToInt32(node.Attributes["DisplayMode"].Value)];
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
			Text = caption;
			if (onlineFile.Trim() != "") Text += " (" + Path.GetFileName(onlineFile) + ")";
		}
		#endregion
	}
}
