/*
 * Lets the user view, edit and store the linearisation table of one online channel of the
 * instrument. Load fills the channel list, and every change of selection, the read button and each
 * successful write or delete call ReadTable, which refills the grid, the table name and the active
 * flag from the instrument. Writing packs the grid rows into a flat array of pairs before sending
 * it. Each message goes both to the label and to OnShowMessage subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Hydrocom6.Intern;
using Hydrocom6.Resources;

namespace Hydrocom6.Forms.Instruments
{
	/// <summary>
	/// Shows, writes and deletes the linearisation table of an online channel of the connected
	/// instrument (CHTComLib ReadLinTable, WriteLinTable, DeleteLinTable). The table is passed as
	/// MaxPoints pairs (measured value, displayed value) one after the other; the single value
	/// beside it holds the number of pairs in use.
	/// </summary>
	internal partial class FrmLinearisierung : System.Windows.Forms.Form
	{
		#region Event
		internal event Viewer.ViewerEventHandler OnShowMessage;
		#endregion

		#region Variable
		/// <summary>
		/// Sizes both arrays passed to the instrument (2 * 16 = 32 floats) and caps the number of
		/// grid rows.
		/// </summary>
		internal const int MaxPoints = 16;
		private Intern.Instrument.Instrument instrument;
		#endregion

		#region Constructor
		internal FrmLinearisierung(Intern.Instrument.Instrument instrument)
		{
			InitializeComponent();
			this.instrument = instrument;
		}
		#endregion

		#region Form events
		private void FrmLinearisierung_Load(object sender, EventArgs e)
		{
			Utils.LoadSpecialIcon(this);
			CHTComLib comLib = instrument.ComLib;
			short dev = instrument.DeviceIndex;
			int count = comLib.GetNumberOnlineChannel(dev);
			// A negative result is an error code, not a count; the controls then stay disabled and
			// no channel is listed.
			if (count < 0)
			{
				ShowMessage(RExceptions.IGetNumberOnlineChannel + " " + CHTComLib.ErrorCodeToString(count), true);
				SetControls(false);
				return;
			}
			// The position of an item in the list is used as the channel number in every later
			// call to the instrument.
			for (short i = 0; i < count; i++)
				cobChannel.Items.Add(comLib.GetOnlineChannelName(dev, i) + " : " + comLib.GetOnlineChannelVariable(dev, i) + " (" + comLib.GetOnlineChannelUnit(dev, i) + ")");
			SetControls(count > 0);
			// Selecting the first channel reads its table.
			if (count > 0) cobChannel.SelectedIndex = 0;
		}

		private void cobChannel_SelectedIndexChanged(object sender, EventArgs e)
		{
			ReadTable();
		}

		private void butRead_Click(object sender, EventArgs e)
		{
			ReadTable();
		}

		private void butWrite_Click(object sender, EventArgs e)
		{
			// The count is a float because WriteLinTable takes the number of pairs by reference as
			// a float.
			float[] values = new float[2 * MaxPoints];
			float count = 0;
			foreach (DataGridViewRow row in dgvTable.Rows)
			{
				if (row.IsNewRow) continue;
				float measured, displayed;
				// One cell that does not parse stops the whole write, so nothing is sent; the
				// message carries the 1-based row number, e.g. "(3)" for the third row.
				if (!float.TryParse(Convert.ToString(row.Cells[0].Value), out measured) || !float.TryParse(Convert.ToString(row.Cells[1].Value), out displayed))
				{
					ShowMessage(RErrorProvider.txtInput_Format + " (" + (row.Index + 1).ToString() + ")", true);
					return;
				}
				// Pair k fills slots 2k and 2k+1; the second valid row, for example, fills
				// values[2] and values[3].
				values[2 * (int)count] = measured;
				values[2 * (int)count + 1] = displayed;
				count++;
			}
			int ret = instrument.ComLib.WriteLinTable(instrument.DeviceIndex, (short)cobChannel.SelectedIndex, ref values, ref count);
			if (ret != 0)
			{
				ShowMessage(CHTComLib.ErrorCodeToString(ret), true);
				return;
			}
			// The table is read back, so the grid shows what the instrument holds now.
			ReadTable();
			ShowMessage(RMain.PropertiesSaved, false);
		}

		private void butDelete_Click(object sender, EventArgs e)
		{
			int ret = instrument.ComLib.DeleteLinTable(instrument.DeviceIndex, (short)cobChannel.SelectedIndex);
			if (ret != 0)
			{
				ShowMessage(CHTComLib.ErrorCodeToString(ret), true);
				return;
			}
			ReadTable();
			ShowMessage(RMain.PropertiesDeleted, false);
		}

		private void butClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void dgvTable_UserAddedRow(object sender, DataGridViewRowEventArgs e)
		{
			// The instrument keeps at most MaxPoints pairs.
			dgvTable.AllowUserToAddRows = dgvTable.Rows.Count - 1 < MaxPoints;
		}
		#endregion

		#region Method
		/// <summary>
		/// Reads the table of the selected channel into the grid.
		/// </summary>
		private void ReadTable()
		{
			// With no channel selected, for example after a failed load, the grid is left as it
			// is.
			if (cobChannel.SelectedIndex < 0) return;
			CHTComLib comLib = instrument.ComLib;
			short dev = instrument.DeviceIndex;
			short chn = (short)cobChannel.SelectedIndex;
			// The grid is cleared before the read, so after a read error it stays empty.
			dgvTable.Rows.Clear();
			txtTable.Text = comLib.GetOnlineChannelLinTable(dev, chn);
			chkActive.Checked = comLib.IsOnlineChannelLinearisation(dev, chn) == 1;
			float[] values = new float[2 * MaxPoints];
			float count = 0;
			int ret = comLib.ReadLinTable(dev, chn, ref values, ref count);
			if (ret != 0)
			{
				ShowMessage(CHTComLib.ErrorCodeToString(ret), true);
				return;
			}
			// Capped at MaxPoints as well, so a larger count from the instrument cannot index past
			// the 32-value array.
			for (int i = 0; i < (int)count && i < MaxPoints; i++)
				dgvTable.Rows.Add(values[2 * i].ToString(), values[2 * i + 1].ToString());
			// Applies the same row limit as dgvTable_UserAddedRow after a reload.
			dgvTable.AllowUserToAddRows = dgvTable.Rows.Count - 1 < MaxPoints;
			ShowMessage("", false);
		}

		private void ShowMessage(string message, bool isError)
		{
			labMessages.Text = message;
			// Errors show in red and other messages in the normal text colour; an empty message
			// clears the label.
			labMessages.ForeColor = isError ? Color.Red : SystemColors.ControlText;
			if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(message, isError, isError));
		}

		private void SetControls(bool enable)
		{
			// The close button is not included here, so the form can still be closed after a
			// failed load.
			cobChannel.Enabled = dgvTable.Enabled = butRead.Enabled = butWrite.Enabled = butDelete.Enabled = enable;
		}
		#endregion
	}
}
