/*
 * Shows one measurement as a ZedGraph histogram whose bars come from the definition in hd. A
 * measurement arrives through AddMeasurement, drag and drop, or Load (from saved XML or from a
 * referenced file). hd's bars are then matched to the measurement's channels, points are loaded if
 * needed, and ShowBars rebuilds the whole pane from hd. The definition can be replaced through the
 * configuration dialog (FormatChange or a double-click) or from a .HIC file (FormatChoose); each
 * of these saves an undo state first. Save writes the definition, the viewer state and the
 * measurement data in the child order that Load reads back by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Printing;
using System.IO;

using ZedGraph;
using Hydrocom6.Data;
using static Hydrocom6.Intern.Viewer;
using Hydrocom6.Forms;
using Hydrocom6.Forms.ViewerZGraph;
using Hydrocom6.Resources;

namespace Hydrocom6.Intern
{
	/// <summary>
	/// Control om de histogram in te tonen
	/// </summary>
	internal class ViewerHisto : ViewerZedGraph
	{
		#region declarations
		//Events
		public event System.Windows.Forms.DragEventHandler ViewerDragDrop;
		public event EventHandler BeginAddMeasurement;
		public event Viewer.ViewerEventHandler EndAddMeasurement;
		public event Hydrocom6.Data.Measurement.ProgressHandler OnProgressChanged;
		public event Viewer.ViewerEventHandler OnErrorLoadingMeasurement;
		public event ViewerEventHandler OnAddPresentation;

		/// <summary>
		/// Histogram definition that every redraw is built from. It is replaced whole by the
		/// dialog, a .HIC file or Load, and its Bars are rebound to the current measurement's
		/// channels.
		/// </summary>
		private Histodefinition hd = new Histodefinition();
		private MainOptions mo = new MainOptions();
		/// <summary>
		/// True only when no Default.HIC existed at construction, so AddMeasurement asks for a
		/// definition. Both load paths clear it so that the saved definition is used without a
		/// dialog.
		/// </summary>
		private bool showConfig = false;
		/// <summary>
		/// Overwritten from the main options in the constructor; sets the decimal count of the
		/// x-axis range labels.
		/// </summary>
		private int decimals = 2;
		/// <summary>
		/// Set by AddMeasurement and null until then. FormatChoose and FormatChange check for null;
		/// Title, Save and ShowBars read it directly.
		/// </summary>
		private Hydrocom6.Data.Measurement measurement;
		private object definition = null;
		private ToolStripMenuItem mitAdd;
		/// <summary>
		/// Rebuilt on every ShowBars call while hd.ShowNoRecords is set.
		/// </summary>
		private ZGraphText ztNoRecords;
		/// <summary>
		/// Cache returned by Title; if computing the title throws, the previous value (initially
		/// empty) is kept.
		/// </summary>
		private string title = "";

		#endregion
		/// <summary>
		/// The context menu must contain items named mitHisto_Delete, mitHisto_Add and
		/// mitHisto_Undo. A missing item yields null, and setting Enabled on it then throws.
		/// </summary>
		public ViewerHisto(ContextMenuStrip ms)
			: base(false)
		{
			
			GraphPane.YAxis.Scale.MaxAuto = true;
			GraphPane.YAxis.Title.FontSpec.Size = 8;
			GraphPane.YAxis.Scale.FontSpec.Size = 8;
			GraphPane.YAxis.Title.IsVisible = true;
			GraphPane.YAxis.Scale.FormatAuto = true;

			GraphPane.XAxis.Scale.MaxAuto = true;
			GraphPane.XAxis.Scale.FormatAuto = true;
			GraphPane.XAxis.Title.Text = "";
			// The x axis starts as a text axis; ShowBars later switches it according to
			// hd.ValuesOnXaxis.
			GraphPane.XAxis.Type = AxisType.Text;

			this.ContextMenuStrip = ms;
			MitDelete = (ToolStripMenuItem)ms.Items["mitHisto_Delete"];
			MitDelete.Enabled = false;

			// Without a default definition file, the first added measurement opens the
			// configuration dialog instead.
			if (File.Exists(General.DefHistoFolder + "Default.HIC"))
				hd.Load(General.DefHistoFolder + "Default.HIC");
			else 
				this.showConfig = true;

			this.decimals = General.Mainoptions.Decimals;

			//add events
			this.DragEnter += new System.Windows.Forms.DragEventHandler(ViewerHisto_DragEnter);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(ViewerHisto_DragDrop);
			this.DoubleClickEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(ViewerHisto_DoubleClickEvent);

			mitAdd = (ToolStripMenuItem)ms.Items["mitHisto_Add"];
			MitUndo = (ToolStripMenuItem)ms.Items["mitHisto_Undo"];
			MitUndo.Enabled = false;
		}

		public string Title
		{
			// Prefers the pane title and falls back to the measurement name. With no measurement
			// the exception is swallowed and the cached title is returned.
			get 
			{
				try
				{
					if (GraphPane.Title.Text != "")
						title = GraphPane.Title.Text;
					else
						title = measurement.Name;
				}
				catch { }
				return title;
			}
		}

		public object Definition
		{
			get { return definition; }
			set { definition = value; }
		}

		public override string ToString()
		{
			return "ViewerHisto";
		}

		/// <summary>
		/// Adds the measurement as a single undo step: the channels are coloured, a definition is
		/// obtained from the dialog or by channel matching, points are loaded if needed, and then
		/// the bars and the optional filename text are drawn.
		/// </summary>
		public void AddMeasurement(Hydrocom6.Data.Measurement m)
		{
			measurement = m;

			// The measurement field is already replaced when an empty measurement is rejected
			// here, so later calls see it.
			if (m.NoRecords <= 0)
			{
				SendMessages(new ViewerElementArgs(m.Name + " " + RExceptionsIO.MWF_NoRecords, true, true));
				return;
			}

			if (General.Mainoptions.UseEventprotocol)
				HTTracer.Writeln("\tAddMeasurement(Histogram) " + m.Name);

			// The state is saved for undo first, and further undo saves are then blocked until the
			// end. This way the whole add becomes a single undo step. A cancelled dialog releases
			// the lock before returning.
			base.SaveForUndo(false);
            base.LockUndo(true);

			// The title is built from the file name (plus the date, if enabled) or the measurement
			// name. An exception leaves whatever part was already appended.
			GraphPane.Title.Text = "";
			try { if (mo.ShowFilename) { if (measurement.FileMeasurement != null) { GraphPane.Title.Text += measurement.FileMeasurement.Name; if (mo.ShowFiledate) { GraphPane.Title.Text += " (" + measurement.Date + ") "; } } else GraphPane.Title.Text += measurement.Name; } else GraphPane.Title.Text += measurement.Name; }
            catch { }
            int cl = 0;
            // Colours are taken from HTColors in order, for non-time channels only. With more such
            // channels than colours, the extra channels keep their own colour.
            foreach (Channel c in m.Channels)
			{
				if (!c.IsTimechannel)
				{
					if (cl < mo.HTColors.Length)
						c.Color = Color.FromName(mo.HTColors[cl]);
					cl++;
				}

			}

			// On OK the dialog's definition is used as is; on cancel nothing is drawn. Without a
			// dialog, bars whose variable has no channel are dropped.
			if (showConfig)
			{
				FrmHistoconfiguration hc = new FrmHistoconfiguration(m, hd);
				hc.OnShowMessage += new ViewerEventHandler(hc_OnShowMessage);
				if (hc.ShowDialog() == DialogResult.OK)
				{
					hd = hc.Definition;
					hc.Dispose();
				}
				else
				{
					hc.Dispose();
					LockUndo(false);
					return;
				}
			}
			else
			{
				CompareChannels();
			}

			// When progress listeners exist they are reached through m_OnProgressChanged. A failed
			// LoadPoints only raises OnErrorLoadingMeasurement; the bars are still drawn.
			if (!m.PointsLoaded)
			{
				if (BeginAddMeasurement != null)
					BeginAddMeasurement(m, new EventArgs());
				if (OnProgressChanged != null)
					m.OnProgressChanged +=new Hydrocom6.Data.Measurement.ProgressHandler(m_OnProgressChanged);

				if (!m.LoadPoints())
					if (OnErrorLoadingMeasurement != null)
						OnErrorLoadingMeasurement(this, new ViewerElementArgs(m));

				if (EndAddMeasurement != null)
					EndAddMeasurement(m, new ViewerElementArgs());
			}

			//show presentatie
			ShowBars();

            //Show filename

            if (General.Mainoptions.ShowFilenameAbove && measurement.FileMeasurement != null)
            {
                ZGraphProtectedText zgpt;
                // The filename is shown only when a file is behind the measurement.
                zgpt = new ZGraphProtectedText(Utils.GetFilenameOnly(measurement.FileMeasurement.FullName, false) + " ");
                if (General.Mainoptions.ShowFiledate)
                    zgpt.Text += "(" + measurement.Date + ") ";
                GraphPane.GraphObjList.Add(zgpt);
            }

            // Undo is unlocked only after all drawing is done. Measurements that are not original
            // get an edit marker.
            LockUndo(false);
            if (!m.IsOriginal)
                this.AddEditmarker();
		}

		/// <summary>
		/// Replaces the definition with one read from a .HIC file. The undo state is saved only
		/// after a file is chosen, and the new bars are filtered to the current channels before
		/// redrawing.
		/// </summary>
		public void FormatChoose()
		{
			if (measurement == null)
			{
				MessageBox.Show(RMain.WrongNoMeasurements, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			OpenFileDialog ofd = new OpenFileDialog();
			ofd.InitialDirectory = General.DefHistoFolder;
			ofd.Filter = RMain.Histogramformat + " (*.hic)|*.HIC";
			if (ofd.ShowDialog() == DialogResult.OK)
			{

				SaveForUndo(false);
				
				hd = new Histodefinition();
				hd.Load(ofd.FileName);
				CompareChannels();
				ShowBars();
			}
		}

		/// <summary>
		/// Undo is saved only when the dialog returns OK; cancelling leaves hd unchanged.
		/// </summary>
		public void FormatChange()
		{
			if (measurement == null)
			{
				MessageBox.Show(RMain.WrongNoMeasurements, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			FrmHistoconfiguration hc = new FrmHistoconfiguration(measurement, hd);
			hc.OnShowMessage += new ViewerEventHandler(hc_OnShowMessage);
			if (hc.ShowDialog() == DialogResult.OK)
			{
				SaveForUndo(false);
				
				hd = hc.Definition;
				hc.Dispose();
				ShowBars();
			}
		}

		/// <summary>
		/// Writes the definition first, then the viewer state, then a Measurement element holding
		/// the header and every channel. Load depends on this child order. Errors are shown, not
		/// thrown.
		/// </summary>
		public void Save(System.Xml.XmlTextWriter xw, string asFolder)
		{
			try
			{
				// The file attribute is written only for measurements backed by a file.
				string file = measurement.FileMeasurement != null ? measurement.FileMeasurement.FullName : null;
				xw.WriteStartElement("ViewerHistoData");
				if (file != null)
					xw.WriteAttributeString("Measurement", file);
				hd.Save(xw);

				Save(this, xw);

				//Measurement
				xw.WriteStartElement("Measurement");
				measurement.WriteHeaderXML(xw, (int)measurement.NoRecords);
				xw.WriteStartElement("Channels");
				foreach (Channel c in measurement.Channels)
					c.Save(xw, true);
				xw.WriteFullEndElement();
				xw.WriteFullEndElement();

				//end
				xw.WriteFullEndElement();
			}
			catch (Exception exc)
			{
				HTErrorHandler.Show(exc);
			}

		}

		/// <summary>
		/// Reads the measurement's path from the node's first attribute. If the stored path does
		/// not exist, it is resolved relative to the document's base URI; if that fails too, an
		/// IOException is thrown and reported by Load.
		/// </summary>
		private void LoadDataByFile(XmlNode xNode)
		{
			string er = "";
			string s = xNode.Attributes[0].Value;
			if (!File.Exists(s))
				s = Utils.GetFilenameFromURI(xNode.OwnerDocument.BaseURI, s);

			if (!File.Exists(s))
				throw new System.IO.IOException(RExceptionsIO.HYW_Damaged + "\n" + RExceptionsIO.FileNotExists + "\n" + s);

			FileInfo fi = new FileInfo(s);
			// An .MWC source feeds the definition through an MWCReader and draws at once. No
			// measurement is added on this path.
			if (fi.Extension.ToUpper() == ".MWC")
			{
				hd.MWCReader = new MWCReader(s, true);
				hd.FromMWC = true;
				hd.OriginalMinMax = true;
				ShowBars();
			}
			else
			{
				hd.FromMWC = false;

				Hydrocom6.Data.Measurement m1 = new Hydrocom6.Data.Measurement(s);
				// Cleared so that AddMeasurement keeps the loaded definition instead of opening
				// the dialog.
				showConfig = false;
				if (m1.LoadHeader(ref er) != 0)
				{
					MessageBox.Show(er, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					//vergelijk kanalen
					for (int v = 0; v < hd.Bars.Count; v++)
					{
						foreach (Channel c in m1.Channels)
						{
							if (c.Variable == hd.Bars[v].Variable)
								hd.Bars[v].Channel = c;
						}
					}

					AddMeasurement(m1);
				}
			}
		}

		/// <summary>
		/// Rebuilds the measurement from the saved XML: child 0 is the header and child 1 holds the
		/// channels, each parented to the new measurement.
		/// </summary>
		private void LoadDataByXML(XmlNode xNode)
		{
			showConfig = false;
			Hydrocom6.Data.Measurement m = new Hydrocom6.Data.Measurement();
			m.ReadHeaderXML(xNode.ChildNodes[0], "");
			m.NoChannels = 0;
			m.ChannelsDescr = "";
			XmlNode ncc;
			for (int i = 0; i < xNode.ChildNodes[1].ChildNodes.Count; i++)
			{
				ncc = xNode.ChildNodes[1].ChildNodes[i];
				Channel c = new Channel();
				c.Load(ncc, true);
				c.Parent = m;
				m.Channels.Add(c);
			}

			//vergelijk kanalen
			for (int v = 0; v < hd.Bars.Count; v++)
			{
				foreach (Channel c in m.Channels)
				{
					if (c.Variable == hd.Bars[v].Variable)
						hd.Bars[v].Channel = c;
				}
			}

			// Marked as loaded so that AddMeasurement does not call LoadPoints for this in-memory
			// measurement.
			m.PointsLoaded = true;

			AddMeasurement(m);
		}

		/// <summary>
		/// Expects the definition at child 0, the viewer state at child 1 and, for ViewerHistoData,
		/// the data at child 2. Any exception is shown and the load stops.
		/// </summary>
		public void Load(XmlNode xNode)
		{
			try
			{
				XmlNode nc = xNode.ChildNodes[0];
				hd = new Histodefinition();
				hd.Load(nc);
				// The element name selects embedded data or a reference to a file through its
				// first attribute.
				if (xNode.Name == "ViewerHistoData")
				{
					LoadDataByXML(xNode.ChildNodes[2]);
				}
				else
					LoadDataByFile(xNode);

				// The base viewer state is read only after the definition and the data have been
				// added and drawn.
				nc = xNode.ChildNodes[1];
				base.Load(nc, false);
			}
			catch (Exception exc)
			{
				HTErrorHandler.Show(exc);
			}
		}

		private void hc_OnShowMessage(object sender, ViewerElementArgs e)
		{
			SendMessages(e);
		}

		/// <summary>
		/// A bar or the x axis opens the configuration dialog. A plain text object (a bar label) is
		/// edited through a ZGraphText copy; hits on ZGraphText objects are ignored. The undo state
		/// is saved before either dialog opens, even if it is then cancelled. Returning true marks
		/// the click as handled for ZedGraph.
		/// </summary>
		private bool ViewerHisto_DoubleClickEvent(ZedGraph.ZedGraphControl sender, System.Windows.Forms.MouseEventArgs e)
		{
			PointF np = new PointF((float)e.X, (float)e.Y);
			System.Drawing.Graphics g = this.CreateGraphics();
			object obj = new Object();
			try
			{
				int index;
				if (GraphPane.FindNearestObject(np, g, out obj, out index) == true)
				{
					if (obj is BarItem || obj is XAxis)
					{
						this.SaveForUndo(false);
						//format histogram
						FrmHistoconfiguration hc = new FrmHistoconfiguration(measurement, hd);
						hc.OnShowMessage += new ViewerEventHandler(hc_OnShowMessage);
						if (hc.ShowDialog() == DialogResult.OK)
						{
							hd = hc.Definition;
							hc.Dispose();
							ShowBars();
						}
						return true;
					}
					else if (obj is TextObj)
					{
						TextObj t = (TextObj)obj;
						if (obj is ZGraphText)
							return true;

						ZGraphText tn = new ZGraphText(t);
						tn.IsBarlabel = true;

						this.SaveForUndo(false);
						FrmText ft = new FrmText(tn, this);
						
						DialogResult r = ft.ShowDialog();
						if (r == DialogResult.OK)
						{
							this.SaveForUndo(false);
							// Yes copies the edited font and visibility to every plain TextObj,
							// skipping ZGraphText and ZGraphProtectedText. No changes only the
							// clicked label.
							if (MessageBox.Show(RMain.MsgBarlabels, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{

								foreach (GraphObj go in GraphPane.GraphObjList)
									if (go is TextObj)
									{
										if (!(go is ZGraphText) && !(go is ZGraphProtectedText))
										{
											t = (TextObj)go;
											t.FontSpec = new FontSpec(tn.FontSpec);
											t.IsVisible = tn.IsVisible;
										}
									}
							}
							else
							{
								t.FontSpec = new FontSpec(tn.FontSpec);
								t.IsVisible = tn.IsVisible;
							}
							this.Refresh();
						}
					}
				}
			}
			catch (Exception exc)
			{
				HTErrorHandler.Show(exc);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Relays a measurement's progress percentage to this viewer's OnProgressChanged
		/// subscribers.
		/// </summary>
		private void m_OnProgressChanged(byte procent)
		{
			if (OnProgressChanged != null)
				OnProgressChanged(procent);
		}

		#region Events
		/// <summary>
		/// Later checks override earlier ones, so Viewer data wins over Measurement data. A file
		/// drop is accepted only for exactly one .MWF or .HYW file; a drop of several files returns
		/// early and keeps the effect already set.
		/// </summary>
		private void ViewerHisto_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
			if (e.Data.GetDataPresent("Measurement"))
				e.Effect = DragDropEffects.All;
			if (e.Data.GetDataPresent("Viewer"))
				e.Effect = DragDropEffects.Move;

			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] s = (string[])e.Data.GetData(DataFormats.FileDrop);
				if (s.Length != 1) return;

				FileInfo fi = new FileInfo(s[0]);
				if (fi.Extension.ToUpper() == ".MWF")
					e.Effect = DragDropEffects.Move;

				if (fi.Extension.ToUpper() == ".HYW")
					e.Effect = DragDropEffects.Move;

			}
		}

		/// <summary>
		/// A dropped Measurement has its points loaded here, with progress wired straight to
		/// subscribers and the LoadPoints result ignored. After that, AddMeasurement finds them
		/// loaded.
		/// </summary>
		private void ViewerHisto_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			string er = "";

			if (e.Data.GetDataPresent("Measurement"))
			{
				Hydrocom6.Data.Measurement m = (Hydrocom6.Data.Measurement)e.Data.GetData("Measurement");

				if (!m.PointsLoaded)
				{
					try
					{
						if (this.BeginAddMeasurement != null)
							BeginAddMeasurement(m, new EventArgs());

						if (OnProgressChanged != null)
							m.OnProgressChanged += new Hydrocom6.Data.Measurement.ProgressHandler(OnProgressChanged);

						m.LoadPoints();

						if (this.EndAddMeasurement != null)
							EndAddMeasurement(m, new ViewerElementArgs());

						AddMeasurement(m);
					}
					catch (Exception exc)
					{
						HTErrorHandler.Show(exc);
					}

				}
				else
				{
					AddMeasurement(m);
				}
				base.Focus();
			}

			// Channel data only takes the focus; nothing is added.
			if (e.Data.GetDataPresent("Channel"))
			{
				base.Focus();
			}

			//verplaats channel => trendcontrol
			if (e.Data.GetDataPresent("Viewer"))
			{
				if (ViewerDragDrop != null)
					ViewerDragDrop(this, e);
			}

			// Only the first dropped file is used. An .MWF file has just its header read before
			// AddMeasurement loads its points; any other file is passed on through
			// OnAddPresentation by its full path.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] s = (string[])e.Data.GetData(DataFormats.FileDrop);
				FileInfo fi = new FileInfo(s[0]);

				if (fi.Extension.ToUpper() == ".MWF")
				{
					Hydrocom6.Data.Measurement m = new Hydrocom6.Data.Measurement(s[0]);
					if (m.LoadHeader(ref er) != 0)
					{
						MessageBox.Show(er, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					AddMeasurement(m);
				}
				else
				{
					if (this.OnAddPresentation != null)
						OnAddPresentation(this, new ViewerElementArgs(fi.FullName));
				}
			}
		}
		#endregion

		/// <summary>
		/// Clears all curves and graph objects, then rebuilds them from hd. The end event, the
		/// refresh and enabling mitAdd run even when drawing throws.
		/// </summary>
		private void ShowBars()
		{
			GraphPane.CurveList.Clear();
			GraphPane.GraphObjList.Clear();

			if (BeginAddMeasurement != null)
				BeginAddMeasurement(measurement, new EventArgs());

			try
			{
				//verdeel punten in sections
				hd.Disperse();

				//controlesom histogram
				int mxl = 0;

				foreach (HistoBar o in hd.Bars)
				{
					for (int i = 0; i < o.RangesCount.Length; i++)
					{
						if (mxl < o.RangesCount[i])
							mxl = o.RangesCount[i];
					}
				}

				if (mxl >= 10000)
				{
					GraphPane.YAxis.Scale.FormatAuto = false;
					GraphPane.YAxis.Title.IsVisible = true;
				}

				GraphPane.YAxis.Scale.IsUseTenPower = false;
				GraphPane.XAxis.Scale.Max = hd.NoSections + 1;
				//change yaxis
				if (!hd.YScaleAutomatic)
				{
					GraphPane.YAxis.Scale.Min = hd.YMin;
					GraphPane.YAxis.Scale.Max = hd.YMax;
				}
				else
				{
					GraphPane.YAxis.Scale.MaxAuto = true;
					GraphPane.YAxis.Scale.MinAuto = true;
				}

				//build graphpane
				foreach (HistoBar o in hd.Bars)
				{
					if (o.Show)
					{
						PointPairList ppl = new PointPairList();
						ZGraphBar z;
						for (int i = 0; i < o.RangesCount.Length; i++)
						{
							// Section i is plotted at x = i + 1 with height equal to its record
							// count.
							PointPair p = new PointPair(i + 1, o.RangesCount[i]);
							ppl.Add(p);
						}
						z = new ZGraphBar(o.Variable, ppl, o.BarColor);
						z.Channel = o.Channel;
						GraphPane.CurveList.Add(z);
						this.AxisChange();
					}
				}

				//Toon frequentie tekst
				switch (hd.ShowFrequency)
				{
					case Histodefinition.ShowFrequencyType.None:
						break;
					case Histodefinition.ShowFrequencyType.Center:
						BarItem.CreateBarLabels( GraphPane, true, "f0");
						break;
					case Histodefinition.ShowFrequencyType.Up:
						BarItem.CreateBarLabels(GraphPane, false,  "f0");
						break;

				}
				//dynamische tekst aendert in zoom, graphpane drag
				foreach (GraphObj g in GraphPane.GraphObjList)
				{
					if (g is TextObj)
					{
						TextObj t = (TextObj)g;
						// Only 5, 10, 20 or 30 sections change the label size; any other count
						// keeps the current size.
						switch (hd.NoSections)
						{
							case 5:
								t.FontSpec.Size = 12;
								break;
							case 10:
								t.FontSpec.Size = 6;
								break;
							case 20:
								t.FontSpec.Size = 4;
								break;
							case 30:
								t.FontSpec.Size = 4;
								break;
						}

						t.FontSpec.Border.Width = 0;
						t.FontSpec.Fill.Color = Color.Transparent;
					}
				}

				//set labeling (with aligned to scale & dynamic labels)
				GraphPane.XAxis.Scale.MajorStep = 1;
				GraphPane.XAxis.Scale.MinorStep = 1;
				if (hd.ValuesOnXaxis)
				{
					GraphPane.XAxis.Type = AxisType.Linear;
				}
				else
				{
					GraphPane.XAxis.Type = AxisType.Text;
					// One label per section, holding one line per visible bar. Section 0 shows
					// "Variable : start ... end" and later sections only the end value. Example:
					// with decimals 2, bar T and a range from 1.5 to 2 gives "T : 1.50 ... 2.00".
					GraphPane.XAxis.Scale.TextLabels = new string[hd.NoSections];
					string sBar = "";
					for (int i = 0; i < hd.NoSections; i++)
					{
						foreach (HistoBar o in hd.Bars)
						{
							if (o.Show)
							{
								if (i == 0)
								{
									sBar = o.Variable + " : " + string.Format("{0:f" + decimals.ToString() + "}", o.RangesStartValue[i]);
									sBar += " ... " + string.Format("{0:f" + decimals.ToString() + "}", o.RangesEndValue[i]);
								}
								else
									sBar = " " + string.Format("{0:f" + decimals.ToString() + "}", o.RangesEndValue[i]);

								GraphPane.XAxis.Scale.TextLabels[i] += sBar + "\n";

							}
						}
					}
				}

				GraphPane.YAxis.IsVisible = mo.LegendXYaxis;
				AxisChange();

				if (hd.ShowNoRecords)
				{
					// Name column width is the longest of the Records label and every bar
					// variable. Counts are padded to the digit count of the total; for example,
					// 1500 records give width 4, so a bar sum of 37 becomes "  37".
					int maxRec = RMain.Records.Length;
					int maxCount = measurement.NoRecords.ToString().Length;
					string sPlaatsing;
					foreach (HistoBar o in hd.Bars)
					{
						if (o.Variable.Length > maxRec)
							maxRec = o.Variable.Length;
					}

					sPlaatsing = RMain.Records.PadRight(maxRec) + " : " + measurement.NoRecords.ToString().PadRight(maxCount);
					foreach (HistoBar o in hd.Bars)
					{
						int som = 0;
						for (int i = 0; i < o.RangesCount.Length; i++)
						{
							som += o.RangesCount[i];
						}
						sPlaatsing += "\r\n" + o.Variable.PadRight(maxRec) + " : " + som.ToString().PadLeft(maxCount);
					}

					// The text object adds itself to the pane's GraphObjList as it is created.
					this.ztNoRecords = new ZGraphText(new PointD(0, 0), this.GraphPane);
					ztNoRecords.Text = ztNoRecords.BaseText = sPlaatsing;
					// The text is anchored at scale point (0,0), aligned from its top-left corner.
					ztNoRecords.Location.CoordinateFrame = CoordType.AxisXYScale;
					ztNoRecords.Location.AlignH = AlignH.Left;
					ztNoRecords.Location.AlignV = AlignV.Top;
					ztNoRecords.FontSpec = new FontSpec("Courier New", 10, Color.Black, false, false, false);
					ztNoRecords.FontSpec.IsDropShadow = false;
					ztNoRecords.FontSpec.DropShadowOffset = 0;
					ztNoRecords.Tag = "NoRecords";
				}
			}
			catch (Exception exc)
			{
				HTErrorHandler.Show(exc);
			}
			if (EndAddMeasurement != null)
				EndAddMeasurement(measurement, new ViewerElementArgs());

			Refresh();
			mitAdd.Enabled = true;
		}

		/// <summary>
		/// Keeps only the bars whose Variable matches a channel, ordered by channel order. A bar
		/// that matches two channels is kept twice, bound to the later channel.
		/// </summary>
		private void CompareChannels()
		{
			List<HistoBar> bc = new List<HistoBar>();
			foreach (Channel c in measurement.Channels)
			{
				foreach (HistoBar o in hd.Bars)
				{
					if (o.Variable == c.Variable)
					{
						o.Channel = c;
						bc.Add(o);
					}
				}

			}
			hd.Bars.Clear();
			hd.Bars = bc;
		}

		/// <summary>
		/// The copy shares the same measurement object and gets a cloned pane, object list and
		/// definition. Event subscribers are not carried over. On failure the exception itself is
		/// returned as the result.
		/// </summary>
		public object Clone()
		{
			try
			{
				ViewerHisto vh = new ViewerHisto(this.ContextMenuStrip);
				vh.measurement = this.measurement;
				vh.GraphPane = base.Clone();
				vh.GraphPane.GraphObjList = this.GraphPane.GraphObjList.Clone();
				if (hd != null)
					vh.hd = hd.Clone();
				return vh;
			}
			catch (Exception er) { return er; }
		}

    }
}
