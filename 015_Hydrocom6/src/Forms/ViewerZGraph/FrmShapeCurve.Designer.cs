using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Hydrocom6.Data;

namespace Hydrocom6.Forms.ViewerZGraph
{
    partial class FrmShapeCurve
    {
        private IContainer components = null;

        #region Disponieren

        //ressourcen
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        //Komponenten erstellen
        private void InitializeComponent()
        {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShapeCurve));
                this.radManual = new System.Windows.Forms.RadioButton();
                this.radChannel = new System.Windows.Forms.RadioButton();
                this.radFormula = new System.Windows.Forms.RadioButton();
                this.grpTyp = new System.Windows.Forms.GroupBox();
                this.txtName = new System.Windows.Forms.TextBox();
                this.labName = new System.Windows.Forms.Label();
                this.labType = new System.Windows.Forms.Label();
                this.chkVisible = new System.Windows.Forms.CheckBox();
                this.labCommon = new System.Windows.Forms.Label();
                this.chkInFront = new System.Windows.Forms.CheckBox();
                this.butDelete = new System.Windows.Forms.Button();
                this.numOpacity = new System.Windows.Forms.NumericUpDown();
                this.butSave = new System.Windows.Forms.Button();
                this.labOpacity = new System.Windows.Forms.Label();
                this.labShapeColor = new System.Windows.Forms.Label();
                this.grpTable = new System.Windows.Forms.GroupBox();
                this.dagValues = new System.Windows.Forms.DataGridView();
                this.colxValues = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.colYValue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.colYValueBottom = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.conList = new System.Windows.Forms.ContextMenuStrip(this.components);
                this.mitAdd = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
                this.mitDelete = new System.Windows.Forms.ToolStripMenuItem();
                this.grpChannel = new System.Windows.Forms.GroupBox();
                this.txtChannel = new System.Windows.Forms.TextBox();
                this.labChannels = new System.Windows.Forms.Label();
                this.numBottomRange = new System.Windows.Forms.NumericUpDown();
                this.labBottomRange = new System.Windows.Forms.Label();
                this.numTopRange = new System.Windows.Forms.NumericUpDown();
                this.labTopRange = new System.Windows.Forms.Label();
                this.butCalculate = new System.Windows.Forms.Button();
                this.grpFormula = new System.Windows.Forms.GroupBox();
                this.numStart = new System.Windows.Forms.NumericUpDown();
                this.numEnd = new System.Windows.Forms.NumericUpDown();
                this.numScanrate = new System.Windows.Forms.NumericUpDown();
                this.txtBottomFormula = new System.Windows.Forms.TextBox();
                this.labBottomFormula = new System.Windows.Forms.Label();
                this.labScanrate = new System.Windows.Forms.Label();
                this.txtTopFormula = new System.Windows.Forms.TextBox();
                this.labTopFormula = new System.Windows.Forms.Label();
                this.labStart = new System.Windows.Forms.Label();
                this.labEnd = new System.Windows.Forms.Label();
                this.totShapeCurve = new System.Windows.Forms.ToolTip(this.components);
                this.butCancel = new System.Windows.Forms.Button();
                this.butOK = new System.Windows.Forms.Button();
                this.errShape = new System.Windows.Forms.ErrorProvider(this.components);
                this.cobShapeColor = new Hydrocom6.InternControls.ColorPicker();
                this.grpTyp.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.numOpacity)).BeginInit();
                this.grpTable.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.dagValues)).BeginInit();
                this.conList.SuspendLayout();
                this.grpChannel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.numBottomRange)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numTopRange)).BeginInit();
                this.grpFormula.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numEnd)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numScanrate)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.errShape)).BeginInit();
                this.SuspendLayout();
                // 
                // radManual
                // 
                resources.ApplyResources(this.radManual, "radManual");
                this.radManual.Name = "radManual";
                this.radManual.TabStop = true;
                this.radManual.UseVisualStyleBackColor = true;
                this.radManual.CheckedChanged += new System.EventHandler(this.radManual_CheckedChanged);
                // 
                // radChannel
                // 
                resources.ApplyResources(this.radChannel, "radChannel");
                this.radChannel.Name = "radChannel";
                this.radChannel.TabStop = true;
                this.radChannel.UseVisualStyleBackColor = true;
                this.radChannel.CheckedChanged += new System.EventHandler(this.radChannel_CheckedChanged);
                // 
                // radFormula
                // 
                resources.ApplyResources(this.radFormula, "radFormula");
                this.radFormula.Name = "radFormula";
                this.radFormula.TabStop = true;
                this.radFormula.UseVisualStyleBackColor = true;
                this.radFormula.CheckedChanged += new System.EventHandler(this.radFormula_CheckedChanged);
                // 
                // grpTyp
                // 
                this.grpTyp.Controls.Add(this.txtName);
                this.grpTyp.Controls.Add(this.labName);
                this.grpTyp.Controls.Add(this.labType);
                this.grpTyp.Controls.Add(this.chkVisible);
                this.grpTyp.Controls.Add(this.labCommon);
                this.grpTyp.Controls.Add(this.chkInFront);
                this.grpTyp.Controls.Add(this.butDelete);
                this.grpTyp.Controls.Add(this.numOpacity);
                this.grpTyp.Controls.Add(this.butSave);
                this.grpTyp.Controls.Add(this.labOpacity);
                this.grpTyp.Controls.Add(this.radFormula);
                this.grpTyp.Controls.Add(this.radManual);
                this.grpTyp.Controls.Add(this.radChannel);
                this.grpTyp.Controls.Add(this.cobShapeColor);
                this.grpTyp.Controls.Add(this.labShapeColor);
                resources.ApplyResources(this.grpTyp, "grpTyp");
                this.grpTyp.Name = "grpTyp";
                this.grpTyp.TabStop = false;
                // 
                // txtName
                // 
                resources.ApplyResources(this.txtName, "txtName");
                this.txtName.Name = "txtName";
                this.txtName.TextChanged += new System.EventHandler(this.editShape);
                // 
                // labName
                // 
                this.labName.BackColor = System.Drawing.SystemColors.Control;
                this.labName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                resources.ApplyResources(this.labName, "labName");
                this.labName.Name = "labName";
                // 
                // labType
                // 
                this.labType.ForeColor = System.Drawing.SystemColors.ActiveCaption;
                resources.ApplyResources(this.labType, "labType");
                this.labType.Name = "labType";
                // 
                // chkVisible
                // 
                resources.ApplyResources(this.chkVisible, "chkVisible");
                this.chkVisible.Name = "chkVisible";
                this.chkVisible.UseVisualStyleBackColor = true;
                this.chkVisible.CheckedChanged += new System.EventHandler(this.editShape);
                // 
                // labCommon
                // 
                this.labCommon.ForeColor = System.Drawing.SystemColors.ActiveCaption;
                resources.ApplyResources(this.labCommon, "labCommon");
                this.labCommon.Name = "labCommon";
                // 
                // chkInFront
                // 
                resources.ApplyResources(this.chkInFront, "chkInFront");
                this.chkInFront.Name = "chkInFront";
                this.chkInFront.UseVisualStyleBackColor = true;
                this.chkInFront.CheckedChanged += new System.EventHandler(this.editShape);
                // 
                // butDelete
                // 
                this.butDelete.BackgroundImage = global::Hydrocom6.Properties.Resources.RecycleBin;
                resources.ApplyResources(this.butDelete, "butDelete");
                this.butDelete.Name = "butDelete";
                this.butDelete.UseVisualStyleBackColor = true;
                this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
                // 
                // numOpacity
                // 
                resources.ApplyResources(this.numOpacity, "numOpacity");
                this.numOpacity.Name = "numOpacity";
                this.numOpacity.ValueChanged += new System.EventHandler(this.editShape);
                // 
                // butSave
                // 
                this.butSave.BackgroundImage = global::Hydrocom6.Properties.Resources.FileSave16;
                resources.ApplyResources(this.butSave, "butSave");
                this.butSave.Name = "butSave";
                this.butSave.UseVisualStyleBackColor = true;
                this.butSave.Click += new System.EventHandler(this.butSave_Click);
                // 
                // labOpacity
                // 
                this.labOpacity.BackColor = System.Drawing.SystemColors.Control;
                this.labOpacity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                resources.ApplyResources(this.labOpacity, "labOpacity");
                this.labOpacity.Name = "labOpacity";
                // 
                // labShapeColor
                // 
                this.labShapeColor.BackColor = System.Drawing.SystemColors.Control;
                this.labShapeColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                resources.ApplyResources(this.labShapeColor, "labShapeColor");
                this.labShapeColor.Name = "labShapeColor";
                // 
                // grpTable
                // 
                this.grpTable.Controls.Add(this.dagValues);
                resources.ApplyResources(this.grpTable, "grpTable");
                this.grpTable.Name = "grpTable";
                this.grpTable.TabStop = false;
                // 
                // dagValues
                // 
                this.dagValues.AllowUserToAddRows = false;
                this.dagValues.AllowUserToDeleteRows = false;
                this.dagValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this.dagValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colxValues,
            this.colYValue1,
            this.colYValueBottom});
                this.dagValues.ContextMenuStrip = this.conList;
                resources.ApplyResources(this.dagValues, "dagValues");
                this.dagValues.Name = "dagValues";
                this.dagValues.RowHeadersVisible = false;
                this.dagValues.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dagValues_RowsAdded);
                this.dagValues.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dagValues_CellEndEdit);
                this.dagValues.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dagValues_RowsRemoved);
                // 
                // colxValues
                // 
                resources.ApplyResources(this.colxValues, "colxValues");
                this.colxValues.Name = "colxValues";
                // 
                // colYValue1
                // 
                resources.ApplyResources(this.colYValue1, "colYValue1");
                this.colYValue1.Name = "colYValue1";
                // 
                // colYValueBottom
                // 
                resources.ApplyResources(this.colYValueBottom, "colYValueBottom");
                this.colYValueBottom.Name = "colYValueBottom";
                // 
                // conList
                // 
                this.conList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitAdd,
            this.toolStripSeparator1,
            this.mitDelete});
                this.conList.Name = "conList";
                resources.ApplyResources(this.conList, "conList");
                this.conList.Opening += new System.ComponentModel.CancelEventHandler(this.conList_Opening);
                // 
                // mitAdd
                // 
                this.mitAdd.Name = "mitAdd";
                resources.ApplyResources(this.mitAdd, "mitAdd");
                this.mitAdd.Click += new System.EventHandler(this.mitAdd_Click);
                // 
                // toolStripSeparator1
                // 
                this.toolStripSeparator1.Name = "toolStripSeparator1";
                resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
                // 
                // mitDelete
                // 
                this.mitDelete.Name = "mitDelete";
                resources.ApplyResources(this.mitDelete, "mitDelete");
                this.mitDelete.Click += new System.EventHandler(this.mitDelete_Click);
                // 
                // grpChannel
                // 
                this.grpChannel.Controls.Add(this.txtChannel);
                this.grpChannel.Controls.Add(this.labChannels);
                this.grpChannel.Controls.Add(this.numBottomRange);
                this.grpChannel.Controls.Add(this.labBottomRange);
                this.grpChannel.Controls.Add(this.numTopRange);
                this.grpChannel.Controls.Add(this.labTopRange);
                resources.ApplyResources(this.grpChannel, "grpChannel");
                this.grpChannel.Name = "grpChannel";
                this.grpChannel.TabStop = false;
                // 
                // txtChannel
                // 
                resources.ApplyResources(this.txtChannel, "txtChannel");
                this.txtChannel.Name = "txtChannel";
                // 
                // labChannels
                // 
                this.labChannels.BackColor = System.Drawing.SystemColors.Control;
                this.labChannels.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                resources.ApplyResources(this.labChannels, "labChannels");
                this.labChannels.Name = "labChannels";
                // 
                // numBottomRange
                // 
                this.numBottomRange.DecimalPlaces = 3;
                resources.ApplyResources(this.numBottomRange, "numBottomRange");
                this.numBottomRange.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
                this.numBottomRange.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
                this.numBottomRange.Name = "numBottomRange";
                this.numBottomRange.ValueChanged += new System.EventHandler(this.editShape);
                // 
                // labBottomRange
                // 
                this.labBottomRange.BackColor = System.Drawing.SystemColors.Control;
                this.labBottomRange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                resources.ApplyResources(this.labBottomRange, "labBottomRange");
                this.labBottomRange.Name = "labBottomRange";
                // 
                // numTopRange
                // 
                this.numTopRange.DecimalPlaces = 3;
                resources.ApplyResources(this.numTopRange, "numTopRange");
                this.numTopRange.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
                this.numTopRange.Name = "numTopRange";
                this.numTopRange.ValueChanged += new System.EventHandler(this.editShape);
                // 
                // labTopRange
                // 
                this.labTopRange.BackColor = System.Drawing.SystemColors.Control;
                this.labTopRange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                resources.ApplyResources(this.labTopRange, "labTopRange");
                this.labTopRange.Name = "labTopRange";
                // 
                // butCalculate
                // 
                this.butCalculate.Image = global::Hydrocom6.Properties.Resources.Calculation1_16;
                resources.ApplyResources(this.butCalculate, "butCalculate");
                this.butCalculate.Name = "butCalculate";
                this.totShapeCurve.SetToolTip(this.butCalculate, resources.GetString("butCalculate.ToolTip"));
                this.butCalculate.UseVisualStyleBackColor = true;
                this.butCalculate.Click += new System.EventHandler(this.butCalculate_Click);
                // 
                // grpFormula
                // 
                this.grpFormula.Controls.Add(this.numStart);
                this.grpFormula.Controls.Add(this.numEnd);
                this.grpFormula.Controls.Add(this.numScanrate);
                this.grpFormula.Controls.Add(this.txtBottomFormula);
                this.grpFormula.Controls.Add(this.labBottomFormula);
                this.grpFormula.Controls.Add(this.labScanrate);
                this.grpFormula.Controls.Add(this.txtTopFormula);
                this.grpFormula.Controls.Add(this.labTopFormula);
                this.grpFormula.Controls.Add(this.labStart);
                this.grpFormula.Controls.Add(this.labEnd);
                resources.ApplyResources(this.grpFormula, "grpFormula");
                this.grpFormula.Name = "grpFormula";
                this.grpFormula.TabStop = false;
                // 
                // numStart
                // 
                this.numStart.DecimalPlaces = 3;
                this.errShape.SetIconAlignment(this.numStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numStart.IconAlignment"))));
                resources.ApplyResources(this.numStart, "numStart");
                this.numStart.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
                this.numStart.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
                this.numStart.Name = "numStart";
                this.numStart.Validating += new System.ComponentModel.CancelEventHandler(this.numStart_Validating);
                // 
                // numEnd
                // 
                this.numEnd.DecimalPlaces = 3;
                this.errShape.SetIconAlignment(this.numEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numEnd.IconAlignment"))));
                resources.ApplyResources(this.numEnd, "numEnd");
                this.numEnd.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
                this.numEnd.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
                this.numEnd.Name = "numEnd";
                this.numEnd.Validating += new System.ComponentModel.CancelEventHandler(this.numEnd_Validating);
                // 
                // numScanrate
                // 
                this.numScanrate.DecimalPlaces = 3;
                this.errShape.SetIconAlignment(this.numScanrate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numScanrate.IconAlignment"))));
                this.numScanrate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
                resources.ApplyResources(this.numScanrate, "numScanrate");
                this.numScanrate.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
                this.numScanrate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
                this.numScanrate.Name = "numScanrate";
                this.numScanrate.Value = new decimal(new int[] {
            1,
            0,
            0,
            196608});
                this.numScanrate.Validating += new System.ComponentModel.CancelEventHandler(this.numScanrate_Validating);
                // 
                // txtBottomFormula
                // 
                this.errShape.SetIconAlignment(this.txtBottomFormula, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtBottomFormula.IconAlignment"))));
                resources.ApplyResources(this.txtBottomFormula, "txtBottomFormula");
                this.txtBottomFormula.Name = "txtBottomFormula";
                this.txtBottomFormula.TextChanged += new System.EventHandler(this.txtFormula_TextChanged);
                // 
                // labBottomFormula
                // 
                this.labBottomFormula.BackColor = System.Drawing.SystemColors.Control;
                this.labBottomFormula.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                resources.ApplyResources(this.labBottomFormula, "labBottomFormula");
                this.labBottomFormula.Name = "labBottomFormula";
                // 
                // labScanrate
                // 
                this.labScanrate.BackColor = System.Drawing.SystemColors.Control;
                this.labScanrate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                resources.ApplyResources(this.labScanrate, "labScanrate");
                this.labScanrate.Name = "labScanrate";
                // 
                // txtTopFormula
                // 
                this.errShape.SetIconAlignment(this.txtTopFormula, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtTopFormula.IconAlignment"))));
                resources.ApplyResources(this.txtTopFormula, "txtTopFormula");
                this.txtTopFormula.Name = "txtTopFormula";
                this.txtTopFormula.TextChanged += new System.EventHandler(this.txtFormula_TextChanged);
                // 
                // labTopFormula
                // 
                this.labTopFormula.BackColor = System.Drawing.SystemColors.Control;
                this.labTopFormula.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                resources.ApplyResources(this.labTopFormula, "labTopFormula");
                this.labTopFormula.Name = "labTopFormula";
                // 
                // labStart
                // 
                this.labStart.BackColor = System.Drawing.SystemColors.Control;
                this.labStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                resources.ApplyResources(this.labStart, "labStart");
                this.labStart.Name = "labStart";
                // 
                // labEnd
                // 
                this.labEnd.BackColor = System.Drawing.SystemColors.Control;
                this.labEnd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                resources.ApplyResources(this.labEnd, "labEnd");
                this.labEnd.Name = "labEnd";
                // 
                // butCancel
                // 
                this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
                resources.ApplyResources(this.butCancel, "butCancel");
                this.butCancel.Name = "butCancel";
                this.butCancel.UseVisualStyleBackColor = true;
                this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
                // 
                // butOK
                // 
                resources.ApplyResources(this.butOK, "butOK");
                this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
                this.butOK.Name = "butOK";
                this.butOK.UseVisualStyleBackColor = true;
                this.butOK.Click += new System.EventHandler(this.butOK_Click);
                // 
                // errShape
                // 
                this.errShape.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
                this.errShape.ContainerControl = this;
                resources.ApplyResources(this.errShape, "errShape");
                // 
                // cobShapeColor
                // 
                this.cobShapeColor.BackColor = System.Drawing.SystemColors.Control;
                resources.ApplyResources(this.cobShapeColor, "cobShapeColor");
                this.cobShapeColor.MinimumSize = new System.Drawing.Size(50, 21);
                this.cobShapeColor.Name = "cobShapeColor";
                this.cobShapeColor.SelectedColor = System.Drawing.Color.Empty;
                this.cobShapeColor.UseTranparent = false;
                this.cobShapeColor.SelectedIndexChanged += new System.EventHandler(this.editShape);
                // 
                // FrmShapeCurve
                // 
                this.AcceptButton = this.butOK;
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.CancelButton = this.butCancel;
                this.Controls.Add(this.grpChannel);
                this.Controls.Add(this.butCalculate);
                this.Controls.Add(this.grpFormula);
                this.Controls.Add(this.butCancel);
                this.Controls.Add(this.butOK);
                this.Controls.Add(this.grpTable);
                this.Controls.Add(this.grpTyp);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
                this.HelpButton = true;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "FrmShapeCurve";
                this.Load += new System.EventHandler(this.FrmShapeCurve_Load);
                this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmShapeCurve_HelpButtonClicked);
                this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmShapeCurve_HelpRequested);
                this.grpTyp.ResumeLayout(false);
                this.grpTyp.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.numOpacity)).EndInit();
                this.grpTable.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.dagValues)).EndInit();
                this.conList.ResumeLayout(false);
                this.grpChannel.ResumeLayout(false);
                this.grpChannel.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.numBottomRange)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.numTopRange)).EndInit();
                this.grpFormula.ResumeLayout(false);
                this.grpFormula.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.numEnd)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.numScanrate)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.errShape)).EndInit();
                this.ResumeLayout(false);

        }
        private RadioButton radManual;
        private RadioButton radChannel;
        private RadioButton radFormula;
        private GroupBox grpTyp;
        private GroupBox grpTable;
        private DataGridView dagValues;
        private InternControls.ColorPicker cobShapeColor;
        private Label labShapeColor;
        private GroupBox grpChannel;
        private NumericUpDown numBottomRange;
        private Label labBottomRange;
        private NumericUpDown numTopRange;
        private Label labTopRange;
        private GroupBox grpFormula;
        private NumericUpDown numScanrate;
        private Label labScanrate;
        private TextBox txtBottomFormula;
        private Label labBottomFormula;
        private TextBox txtTopFormula;
        private Label labTopFormula;
        private NumericUpDown numEnd;
        private Label labEnd;
        private NumericUpDown numStart;
        private Label labStart;
        private Button butCancel;
        private Button butOK;
        private NumericUpDown numOpacity;
        private Label labOpacity;
        private Button butCalculate;
        private ToolTip totShapeCurve;
        private Label labChannels;
        private CheckBox chkVisible;
        private CheckBox chkInFront;
        private Button butDelete;
        private Button butSave;
        private Label labCommon;
        private Label labType;
        private TextBox txtName;
        private Label labName;
        private ErrorProvider errShape;
        private TextBox txtChannel;
        private ContextMenuStrip conList;
        private ToolStripMenuItem mitAdd;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mitDelete;
        private DataGridViewTextBoxColumn colxValues;
        private DataGridViewTextBoxColumn colYValue1;
        private DataGridViewTextBoxColumn colYValueBottom;
    }
        #endregion Designer
}
