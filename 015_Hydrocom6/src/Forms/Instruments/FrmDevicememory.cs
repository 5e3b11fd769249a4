using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Hydrocom6.Intern;
using Hydrocom6.Resources;

namespace Hydrocom6.Forms.Instruments
{
	/// <summary>
	/// Lists the measurement series in the memory of the connected instrument and transfers the
	/// chosen ones into .MWF files of a folder. CHTComLib writes the files itself (SeriesToMwf);
	/// the transfer runs in a thread while a timer reports its progress (SeriesToMwfStatus).
	/// </summary>
	internal partial class FrmDevicememory : System.Windows.Forms.Form
	{
		#region Event
		internal event Data.Measurement.ProgressHandler OnProgressChanged;
		internal event Data.Measurement.ProgressHandler OnProgressTotalChanged;
		internal event EventHandler OnBeginAddMeasurement;
		internal event Viewer.ViewerEventHandler OnEndAddMeasurement;
		internal event Viewer.ViewerEventHandler OnShowMessage;
		internal event Viewer.ViewerEventHandler OnEndReading;
		internal event EventHandler OnStartReading;
		internal event Viewer.ViewerEventHandler OnFileChanged;
		#endregion

		#region Variable
		private Intern.Instrument.Instrument instrument;
		private Thread transferThread;
		private List<short> transferIndices = new List<short>();
		private List<string> transferFiles = new List<string>();
		private volatile int transferred = 0;
		private volatile int transferError = 0;
		private volatile bool cancelled = false;
		private bool oneElement = false;
		private string folder = "";
		#endregion

		#region Constructor
		internal FrmDevicememory(Intern.Instrument.Instrument instrument)
		{
			InitializeComponent();
			this.instrument = instrument;
		}
		#endregion

		#region Form events
		private void FrmDevicememory_Load(object sender, EventArgs e)
		{
			Utils.LoadSpecialIcon(this);
			txtFolder.Text = General.WorkingFolder;
			chkDeleteAfterTransfer.Checked = instrument.DeleteSeriesAfterTransfer;
			ReadSeries();
		}

		private void FrmDevicememory_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A running transfer is cancelled first; the form closes once it has ended.
			if (transferThread != null && transferThread.IsAlive) e.Cancel = true;
		}

		private void chkDeleteAfterTransfer_CheckedChanged(object sender, EventArgs e)
		{
			instrument.DeleteSeriesAfterTransfer = chkDeleteAfterTransfer.Checked;
		}

		private void butFolder_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			fbd.SelectedPath = txtFolder.Text;
			if (fbd.ShowDialog() == DialogResult.OK) txtFolder.Text = fbd.SelectedPath;
		}

		private void butRead_Click(object sender, EventArgs e)
		{
			StartTransfer(false);
		}

		private void butReadAll_Click(object sender, EventArgs e)
		{
			StartTransfer(true);
		}

		private void butCancel_Click(object sender, EventArgs e)
		{
			if (transferThread != null && transferThread.IsAlive)
			{
				cancelled = true;
				instrument.ComLib.CancelSeriesToMwf(0);
			}
			else Close();
		}

		private void timTransfer_Tick(object sender, EventArgs e)
		{
			if (transferThread.IsAlive)
			{
				// Both states are percentages: the current file's records and the files done.
				float fileStatus = 0;
				float recordStatus = 0;
				if (instrument.ComLib.SeriesToMwfStatus(ref fileStatus, ref recordStatus) == 0)
				{
					if (OnProgressChanged != null) OnProgressChanged(ToProcent(recordStatus));
					if (OnProgressTotalChanged != null) OnProgressTotalChanged(ToProcent((transferred * 100f + recordStatus) / transferIndices.Count));
				}
				return;
			}
			timTransfer.Enabled = false;
			EndTransfer();
		}
		#endregion

		#region Method
		/// <summary>
		/// Lists the series of the instrument's memory; an empty name is a free memory place.
		/// </summary>
		private void ReadSeries()
		{
			livSeries.Items.Clear();
			ShowMessage(RMain.ReadMeasurementSeriesNames, false);
			Cursor.Current = Cursors.WaitCursor;
			CHTComLib comLib = instrument.ComLib;
			short dev = instrument.DeviceIndex;
			int error = 0;
			string[] names = comLib.GetNamesOfSeries(dev, ref error);
			if (error != 0)
			{
				Cursor.Current = Cursors.Default;
				ShowMessage(RExceptions.IGetNamesOfSeries + " " + CHTComLib.ErrorCodeToString(error), true);
				SetControls(true);
				return;
			}
			for (short i = 0; i < names.Length; i++)
			{
				if (names[i] == null || names[i].Trim() == "") continue;
				ListViewItem lvi = new ListViewItem((i + 1).ToString());
				lvi.SubItems.Add(names[i].Trim());
				lvi.SubItems.Add(string.Format("{0:00}.{1:00}.{2:0000} {3:00}:{4:00}", comLib.GetSeriesDay(dev, i), comLib.GetSeriesMonth(dev, i),
					comLib.GetSeriesYear(dev, i), comLib.GetSeriesHour(dev, i), comLib.GetSeriesMinute(dev, i)));
				lvi.SubItems.Add(comLib.GetSeriesNumberRecords(dev, i).ToString());
				lvi.SubItems.Add(comLib.GetSeriesNumberChannel(dev, i).ToString());
				// The instrument gives the scan rate in microseconds.
				lvi.SubItems.Add((comLib.GetSeriesScanRateUsec(dev, i) / 1000.0).ToString() + " ms");
				lvi.Tag = i;
				livSeries.Items.Add(lvi);
			}
			Cursor.Current = Cursors.Default;
			ShowMessage("", false);
			SetControls(true);
		}

		/// <summary>
		/// Collects the chosen series and their file names and starts the transfer thread.
		/// </summary>
		private void StartTransfer(bool all)
		{
			folder = txtFolder.Text;
			if (!folder.EndsWith(@"\")) folder += @"\";
			if (!Utils.CheckFolder(folder))
			{
				MessageBox.Show(RExceptionsIO.MWF_Permissions + Environment.NewLine + folder, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			transferIndices.Clear();
			transferFiles.Clear();
			System.Collections.IEnumerable items = all ? (System.Collections.IEnumerable)livSeries.Items : livSeries.SelectedItems;
			foreach (ListViewItem lvi in items)
			{
				string filename = folder + SeriesFileName((short)lvi.Tag, lvi.SubItems[1].Text);
				if (File.Exists(filename))
				{
					if (MessageBox.Show(RExceptionsIO.FileExits + Environment.NewLine + filename, "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No) continue;
					File.Delete(filename);
				}
				transferIndices.Add((short)lvi.Tag);
				transferFiles.Add(filename);
			}
			if (transferIndices.Count == 0) return;

			oneElement = !all;
			cancelled = false;
			transferred = 0;
			transferError = 0;
			SetControls(false);
			if (OnStartReading != null) OnStartReading(this, new EventArgs());
			if (OnBeginAddMeasurement != null) OnBeginAddMeasurement(this, new EventArgs());
			ShowMessage(RMain.DataTransferProgress, false);
			transferThread = new Thread(Transfer);
			transferThread.IsBackground = true;
			transferThread.Start();
			timTransfer.Enabled = true;
		}

		/// <summary>
		/// Runs in the transfer thread: one SeriesToMwf per chosen series, stopping at the first
		/// error or when cancelled.
		/// </summary>
		private void Transfer()
		{
			short deleteFlag = (short)(instrument.DeleteSeriesAfterTransfer ? 1 : 0);
			for (int i = 0; i < transferIndices.Count && !cancelled; i++)
			{
				int ret = instrument.ComLib.SeriesToMwf(instrument.DeviceIndex, transferIndices[i], deleteFlag, transferFiles[i]);
				if (ret != 0)
				{
					transferError = ret;
					break;
				}
				transferred = i + 1;
			}
		}

		private void EndTransfer()
		{
			// A cancelled transfer ends with the instrument's cancel code, which is no error.
			bool error = transferError != 0 && !cancelled;
			if (!error && !cancelled && OnProgressTotalChanged != null) OnProgressTotalChanged(100);
			if (transferred > 0 && OnFileChanged != null) OnFileChanged(this, new ViewerElementArgs(folder, false));
			if (error) ShowMessage(RExceptions.ISeriesToMwf + " " + CHTComLib.ErrorCodeToString(transferError), true);
			else ShowMessage(RMain.ReadyLoadMeasurement, false);
			if (OnEndReading != null) OnEndReading(this, new ViewerElementArgs());
			ViewerElementArgs args = new ViewerElementArgs(oneElement);
			args.Disturb = cancelled || error;
			// After a transfer of all series the instrument disposes this form; after a single
			// one the form stays open and shows the memory as it is now.
			if (OnEndAddMeasurement != null) OnEndAddMeasurement(this, args);
			if (!IsDisposed) ReadSeries();
		}

		/// <summary>
		/// The file name the instrument forms for the series, else the series name, always .MWF.
		/// </summary>
		private string SeriesFileName(short memIdx, string seriesName)
		{
			string name = instrument.ComLib.GetSeriesFormattedFileName(instrument.DeviceIndex, memIdx).Trim();
			if (name == "") name = seriesName;
			foreach (char c in "\\/:*?\"<>|") name = name.Replace(c, '_');
			if (!name.ToUpper().EndsWith(".MWF")) name += ".MWF";
			return name;
		}

		private static byte ToProcent(float value)
		{
			if (value < 0) return 0;
			if (value > 100) return 100;
			return (byte)value;
		}

		private void ShowMessage(string message, bool isError)
		{
			labMessages.Text = message;
			if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(message, isError, isError));
		}

		private void SetControls(bool enable)
		{
			livSeries.Enabled = txtFolder.Enabled = butFolder.Enabled = chkDeleteAfterTransfer.Enabled = enable;
			butRead.Enabled = butReadAll.Enabled = enable && livSeries.Items.Count > 0;
			butCancel.Text = enable ? RMain.Close : RMain.Cancel;
		}
		#endregion
	}
}
