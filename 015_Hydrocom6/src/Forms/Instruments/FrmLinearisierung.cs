using System;
using System.ComponentModel;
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
	internal class FrmLinearisierung : System.Windows.Forms.Form
	{
		#region Event
		internal event Viewer.ViewerEventHandler OnShowMessage;
		#endregion

		#region Variable
		internal const int MaxPoints = 16;
		private Intern.Instrument.Instrument instrument;

		private IContainer components = null;
		private Label labChannel;
		private ComboBox cobChannel;
		private Label labTable;
		private TextBox txtTable;
		private CheckBox chkActive;
		private DataGridView dgvTable;
		private DataGridViewTextBoxColumn colMeasured;
		private DataGridViewTextBoxColumn colDisplayed;
		private Button butRead;
		private Button butWrite;
		private Button butDelete;
		private Button butClose;
		private Label labMessages;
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
			if (count < 0)
			{
				ShowMessage(RExceptions.IGetNumberOnlineChannel + " " + CHTComLib.ErrorCodeToString(count), true);
				SetControls(false);
				return;
			}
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
			float[] values = new float[2 * MaxPoints];
			float count = 0;
			foreach (DataGridViewRow row in dgvTable.Rows)
			{
				if (row.IsNewRow) continue;
				float measured, displayed;
				if (!float.TryParse(Convert.ToString(row.Cells[0].Value), out measured) || !float.TryParse(Convert.ToString(row.Cells[1].Value), out displayed))
				{
					ShowMessage(RErrorProvider.txtInput_Format + " (" + (row.Index + 1).ToString() + ")", true);
					return;
				}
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
			if (cobChannel.SelectedIndex < 0) return;
			CHTComLib comLib = instrument.ComLib;
			short dev = instrument.DeviceIndex;
			short chn = (short)cobChannel.SelectedIndex;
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
			for (int i = 0; i < (int)count && i < MaxPoints; i++)
				dgvTable.Rows.Add(values[2 * i].ToString(), values[2 * i + 1].ToString());
			dgvTable.AllowUserToAddRows = dgvTable.Rows.Count - 1 < MaxPoints;
			ShowMessage("", false);
		}

		private void ShowMessage(string message, bool isError)
		{
			labMessages.Text = message;
			labMessages.ForeColor = isError ? Color.Red : SystemColors.ControlText;
			if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(message, isError, isError));
		}

		private void SetControls(bool enable)
		{
			cobChannel.Enabled = dgvTable.Enabled = butRead.Enabled = butWrite.Enabled = butDelete.Enabled = enable;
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
			this.labChannel = new System.Windows.Forms.Label();
			this.cobChannel = new System.Windows.Forms.ComboBox();
			this.labTable = new System.Windows.Forms.Label();
			this.txtTable = new System.Windows.Forms.TextBox();
			this.chkActive = new System.Windows.Forms.CheckBox();
			this.dgvTable = new System.Windows.Forms.DataGridView();
			this.colMeasured = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDisplayed = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.butRead = new System.Windows.Forms.Button();
			this.butWrite = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butClose = new System.Windows.Forms.Button();
			this.labMessages = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
			this.SuspendLayout();
			// 
			// labChannel
			// 
			this.labChannel.Location = new System.Drawing.Point(12, 15);
			this.labChannel.Name = "labChannel";
			this.labChannel.Size = new System.Drawing.Size(90, 20);
			this.labChannel.Text = "Channel";
			// 
			// cobChannel
			// 
			this.cobChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cobChannel.Location = new System.Drawing.Point(105, 12);
			this.cobChannel.Name = "cobChannel";
			this.cobChannel.Size = new System.Drawing.Size(247, 21);
			this.cobChannel.TabIndex = 0;
			this.cobChannel.SelectedIndexChanged += new System.EventHandler(this.cobChannel_SelectedIndexChanged);
			// 
			// labTable
			// 
			this.labTable.Location = new System.Drawing.Point(12, 44);
			this.labTable.Name = "labTable";
			this.labTable.Size = new System.Drawing.Size(90, 20);
			this.labTable.Text = "Table";
			// 
			// txtTable
			// 
			this.txtTable.Location = new System.Drawing.Point(105, 41);
			this.txtTable.Name = "txtTable";
			this.txtTable.ReadOnly = true;
			this.txtTable.Size = new System.Drawing.Size(160, 20);
			this.txtTable.TabIndex = 1;
			// 
			// chkActive
			// 
			this.chkActive.AutoCheck = false;
			this.chkActive.Location = new System.Drawing.Point(275, 41);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(77, 20);
			this.chkActive.TabIndex = 2;
			this.chkActive.Text = "Active";
			// 
			// dgvTable
			// 
			this.dgvTable.AllowUserToResizeRows = false;
			this.dgvTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colMeasured, this.colDisplayed });
			this.dgvTable.Location = new System.Drawing.Point(12, 70);
			this.dgvTable.Name = "dgvTable";
			this.dgvTable.RowHeadersWidth = 30;
			this.dgvTable.Size = new System.Drawing.Size(340, 250);
			this.dgvTable.TabIndex = 3;
			this.dgvTable.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvTable_UserAddedRow);
			this.colMeasured.HeaderText = "Measured value";
			this.colMeasured.Name = "colMeasured";
			this.colMeasured.Width = 150;
			this.colDisplayed.HeaderText = "Displayed value";
			this.colDisplayed.Name = "colDisplayed";
			this.colDisplayed.Width = 150;
			// 
			// labMessages
			// 
			this.labMessages.Location = new System.Drawing.Point(12, 326);
			this.labMessages.Name = "labMessages";
			this.labMessages.Size = new System.Drawing.Size(340, 32);
			// 
			// butRead
			// 
			this.butRead.Location = new System.Drawing.Point(12, 362);
			this.butRead.Name = "butRead";
			this.butRead.Size = new System.Drawing.Size(80, 25);
			this.butRead.TabIndex = 4;
			this.butRead.Text = "Read";
			this.butRead.UseVisualStyleBackColor = true;
			this.butRead.Click += new System.EventHandler(this.butRead_Click);
			// 
			// butWrite
			// 
			this.butWrite.Location = new System.Drawing.Point(98, 362);
			this.butWrite.Name = "butWrite";
			this.butWrite.Size = new System.Drawing.Size(80, 25);
			this.butWrite.TabIndex = 5;
			this.butWrite.Text = "Write";
			this.butWrite.UseVisualStyleBackColor = true;
			this.butWrite.Click += new System.EventHandler(this.butWrite_Click);
			// 
			// butDelete
			// 
			this.butDelete.Location = new System.Drawing.Point(184, 362);
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(80, 25);
			this.butDelete.TabIndex = 6;
			this.butDelete.Text = "Delete";
			this.butDelete.UseVisualStyleBackColor = true;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butClose
			// 
			this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butClose.Location = new System.Drawing.Point(272, 362);
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size(80, 25);
			this.butClose.TabIndex = 7;
			this.butClose.Text = "Close";
			this.butClose.UseVisualStyleBackColor = true;
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// FrmLinearisierung
			// 
			this.CancelButton = this.butClose;
			this.ClientSize = new System.Drawing.Size(364, 399);
			this.Controls.Add(this.labChannel);
			this.Controls.Add(this.cobChannel);
			this.Controls.Add(this.labTable);
			this.Controls.Add(this.txtTable);
			this.Controls.Add(this.chkActive);
			this.Controls.Add(this.dgvTable);
			this.Controls.Add(this.labMessages);
			this.Controls.Add(this.butRead);
			this.Controls.Add(this.butWrite);
			this.Controls.Add(this.butDelete);
			this.Controls.Add(this.butClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmLinearisierung";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Linearisation";
			this.Load += new System.EventHandler(this.FrmLinearisierung_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
