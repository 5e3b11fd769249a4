namespace Hydrocom6.Forms.Instruments
{
	partial class FrmOnlineConfig
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOnlineConfig));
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
			resources.ApplyResources(this.dgvChannels, "dgvChannels");
			this.dgvChannels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvChannels.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colUse, this.colName, this.colVariable, this.colUnit, this.colMin, this.colMax, this.colXAxis, this.colDisplay });
			this.dgvChannels.Name = "dgvChannels";
			this.dgvChannels.RowHeadersVisible = false;
			// 
			// colUse
			// 
			resources.ApplyResources(this.colUse, "colUse");
			this.colUse.Name = "colUse";
			// 
			// colName
			// 
			resources.ApplyResources(this.colName, "colName");
			this.colName.Name = "colName";
			this.colName.ReadOnly = true;
			// 
			// colVariable
			// 
			resources.ApplyResources(this.colVariable, "colVariable");
			this.colVariable.Name = "colVariable";
			this.colVariable.ReadOnly = true;
			// 
			// colUnit
			// 
			resources.ApplyResources(this.colUnit, "colUnit");
			this.colUnit.Name = "colUnit";
			this.colUnit.ReadOnly = true;
			// 
			// colMin
			// 
			resources.ApplyResources(this.colMin, "colMin");
			this.colMin.Name = "colMin";
			// 
			// colMax
			// 
			resources.ApplyResources(this.colMax, "colMax");
			this.colMax.Name = "colMax";
			// 
			// colXAxis
			// 
			resources.ApplyResources(this.colXAxis, "colXAxis");
			this.colXAxis.Name = "colXAxis";
			// 
			// colDisplay
			// 
			resources.ApplyResources(this.colDisplay, "colDisplay");
			this.colDisplay.Items.AddRange(new object[] {
			resources.GetString("colDisplay.Items"),
			resources.GetString("colDisplay.Items1"),
			resources.GetString("colDisplay.Items2"),
			resources.GetString("colDisplay.Items3")});
			this.colDisplay.Name = "colDisplay";
			// 
			// grpMeasurement
			// 
			resources.ApplyResources(this.grpMeasurement, "grpMeasurement");
			this.grpMeasurement.Controls.Add(this.labScanrate);
			this.grpMeasurement.Controls.Add(this.numScanrate);
			this.grpMeasurement.Controls.Add(this.labMeasurementTime);
			this.grpMeasurement.Controls.Add(this.numMeasurementTime);
			this.grpMeasurement.Controls.Add(this.chkStopManual);
			this.grpMeasurement.Controls.Add(this.chkOnlyDisplay);
			this.grpMeasurement.Name = "grpMeasurement";
			this.grpMeasurement.TabStop = false;
			// 
			// labScanrate
			// 
			resources.ApplyResources(this.labScanrate, "labScanrate");
			this.labScanrate.Name = "labScanrate";
			// 
			// numScanrate
			// 
			resources.ApplyResources(this.numScanrate, "numScanrate");
			this.numScanrate.Maximum = new decimal(new int[] { 3600000, 0, 0, 0 });
			this.numScanrate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numScanrate.Name = "numScanrate";
			this.numScanrate.Value = new decimal(new int[] { 500, 0, 0, 0 });
			// 
			// labMeasurementTime
			// 
			resources.ApplyResources(this.labMeasurementTime, "labMeasurementTime");
			this.labMeasurementTime.Name = "labMeasurementTime";
			// 
			// numMeasurementTime
			// 
			resources.ApplyResources(this.numMeasurementTime, "numMeasurementTime");
			this.numMeasurementTime.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
			this.numMeasurementTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numMeasurementTime.Name = "numMeasurementTime";
			this.numMeasurementTime.Value = new decimal(new int[] { 60, 0, 0, 0 });
			// 
			// chkStopManual
			// 
			resources.ApplyResources(this.chkStopManual, "chkStopManual");
			this.chkStopManual.Name = "chkStopManual";
			// 
			// chkOnlyDisplay
			// 
			resources.ApplyResources(this.chkOnlyDisplay, "chkOnlyDisplay");
			this.chkOnlyDisplay.Name = "chkOnlyDisplay";
			// 
			// grpDisplay
			// 
			resources.ApplyResources(this.grpDisplay, "grpDisplay");
			this.grpDisplay.Controls.Add(this.labLines);
			this.grpDisplay.Controls.Add(this.numLines);
			this.grpDisplay.Controls.Add(this.labAlignement);
			this.grpDisplay.Controls.Add(this.cobAlignement);
			this.grpDisplay.Controls.Add(this.chkShowDisplay);
			this.grpDisplay.Controls.Add(this.chkShowLinediagram);
			this.grpDisplay.Controls.Add(this.chkShowScale);
			this.grpDisplay.Name = "grpDisplay";
			this.grpDisplay.TabStop = false;
			// 
			// labLines
			// 
			resources.ApplyResources(this.labLines, "labLines");
			this.labLines.Name = "labLines";
			// 
			// numLines
			// 
			resources.ApplyResources(this.numLines, "numLines");
			this.numLines.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numLines.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numLines.Name = "numLines";
			this.numLines.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// labAlignement
			// 
			resources.ApplyResources(this.labAlignement, "labAlignement");
			this.labAlignement.Name = "labAlignement";
			// 
			// cobAlignement
			// 
			this.cobAlignement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cobAlignement.Items.AddRange(new object[] {
			resources.GetString("cobAlignement.Items"),
			resources.GetString("cobAlignement.Items1"),
			resources.GetString("cobAlignement.Items2"),
			resources.GetString("cobAlignement.Items3")});
			resources.ApplyResources(this.cobAlignement, "cobAlignement");
			this.cobAlignement.Name = "cobAlignement";
			// 
			// chkShowDisplay
			// 
			this.chkShowDisplay.Checked = true;
			resources.ApplyResources(this.chkShowDisplay, "chkShowDisplay");
			this.chkShowDisplay.Name = "chkShowDisplay";
			// 
			// chkShowLinediagram
			// 
			this.chkShowLinediagram.Checked = true;
			resources.ApplyResources(this.chkShowLinediagram, "chkShowLinediagram");
			this.chkShowLinediagram.Name = "chkShowLinediagram";
			// 
			// chkShowScale
			// 
			this.chkShowScale.Checked = true;
			resources.ApplyResources(this.chkShowScale, "chkShowScale");
			this.chkShowScale.Name = "chkShowScale";
			// 
			// butDigitalmeter
			// 
			resources.ApplyResources(this.butDigitalmeter, "butDigitalmeter");
			this.butDigitalmeter.Name = "butDigitalmeter";
			this.butDigitalmeter.UseVisualStyleBackColor = true;
			this.butDigitalmeter.Click += new System.EventHandler(this.butDigitalmeter_Click);
			// 
			// butAnalogmeter
			// 
			resources.ApplyResources(this.butAnalogmeter, "butAnalogmeter");
			this.butAnalogmeter.Name = "butAnalogmeter";
			this.butAnalogmeter.UseVisualStyleBackColor = true;
			this.butAnalogmeter.Click += new System.EventHandler(this.butAnalogmeter_Click);
			// 
			// butBargraph
			// 
			resources.ApplyResources(this.butBargraph, "butBargraph");
			this.butBargraph.Name = "butBargraph";
			this.butBargraph.UseVisualStyleBackColor = true;
			this.butBargraph.Click += new System.EventHandler(this.butBargraph_Click);
			// 
			// butOpen
			// 
			resources.ApplyResources(this.butOpen, "butOpen");
			this.butOpen.Name = "butOpen";
			this.butOpen.UseVisualStyleBackColor = true;
			this.butOpen.Click += new System.EventHandler(this.butOpen_Click);
			// 
			// butSave
			// 
			resources.ApplyResources(this.butSave, "butSave");
			this.butSave.Name = "butSave";
			this.butSave.UseVisualStyleBackColor = true;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butStart
			// 
			resources.ApplyResources(this.butStart, "butStart");
			this.butStart.Name = "butStart";
			this.butStart.UseVisualStyleBackColor = true;
			this.butStart.Click += new System.EventHandler(this.butStart_Click);
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Name = "butCancel";
			this.butCancel.UseVisualStyleBackColor = true;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// FrmOnlineConfig
			// 
			this.CancelButton = this.butCancel;
			resources.ApplyResources(this, "$this");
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
			this.Name = "FrmOnlineConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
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

		private System.Windows.Forms.DataGridView dgvChannels;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colUse;
		private System.Windows.Forms.DataGridViewTextBoxColumn colName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colVariable;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
		private System.Windows.Forms.DataGridViewTextBoxColumn colMin;
		private System.Windows.Forms.DataGridViewTextBoxColumn colMax;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colXAxis;
		private System.Windows.Forms.DataGridViewComboBoxColumn colDisplay;
		private System.Windows.Forms.GroupBox grpMeasurement;
		private System.Windows.Forms.Label labScanrate;
		private System.Windows.Forms.NumericUpDown numScanrate;
		private System.Windows.Forms.Label labMeasurementTime;
		private System.Windows.Forms.NumericUpDown numMeasurementTime;
		private System.Windows.Forms.CheckBox chkStopManual;
		private System.Windows.Forms.CheckBox chkOnlyDisplay;
		private System.Windows.Forms.GroupBox grpDisplay;
		private System.Windows.Forms.Label labLines;
		private System.Windows.Forms.NumericUpDown numLines;
		private System.Windows.Forms.Label labAlignement;
		private System.Windows.Forms.ComboBox cobAlignement;
		private System.Windows.Forms.CheckBox chkShowDisplay;
		private System.Windows.Forms.CheckBox chkShowLinediagram;
		private System.Windows.Forms.CheckBox chkShowScale;
		private System.Windows.Forms.Button butDigitalmeter;
		private System.Windows.Forms.Button butAnalogmeter;
		private System.Windows.Forms.Button butBargraph;
		private System.Windows.Forms.Button butOpen;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butStart;
		private System.Windows.Forms.Button butCancel;
	}
}
