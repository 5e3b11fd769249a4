#pragma warning disable 1591

namespace Hydrocom6.Forms.ViewerZGraph
{
    partial class FrmHistoconfiguration
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHistoconfiguration));
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.grpLayout = new System.Windows.Forms.GroupBox();
            this.chkShowNoRecords = new System.Windows.Forms.CheckBox();
            this.chkValuesXAxis = new System.Windows.Forms.CheckBox();
            this.chkOriginalMinMax = new System.Windows.Forms.CheckBox();
            this.labLayout = new System.Windows.Forms.Label();
            this.butDefault = new System.Windows.Forms.Button();
            this.butSave = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.butLoad = new System.Windows.Forms.Button();
            this.labFrequency = new System.Windows.Forms.Label();
            this.radFrequencyNo = new System.Windows.Forms.RadioButton();
            this.radFrequencyMiddle = new System.Windows.Forms.RadioButton();
            this.radFrequencyAbove = new System.Windows.Forms.RadioButton();
            this.numYmin = new System.Windows.Forms.NumericUpDown();
            this.cobNoSections = new System.Windows.Forms.ComboBox();
            this.labNoSections = new System.Windows.Forms.Label();
            this.labYScale = new System.Windows.Forms.Label();
            this.numYMax = new System.Windows.Forms.NumericUpDown();
            this.chkYScale = new System.Windows.Forms.CheckBox();
            this.dagChannels = new System.Windows.Forms.DataGridView();
            this.colVariable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColorShow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColor = new System.Windows.Forms.DataGridViewImageColumn();
            this.colXAchse = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.errHistoconfig = new System.Windows.Forms.ErrorProvider(this.components);
            this.totHistoconfig = new System.Windows.Forms.ToolTip(this.components);
            this.imlHistogram = new System.Windows.Forms.ImageList(this.components);
            this.grpLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numYmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dagChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errHistoconfig)).BeginInit();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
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
            // grpLayout
            // 
            this.grpLayout.Controls.Add(this.chkShowNoRecords);
            this.grpLayout.Controls.Add(this.chkValuesXAxis);
            this.grpLayout.Controls.Add(this.chkOriginalMinMax);
            this.grpLayout.Controls.Add(this.labLayout);
            this.grpLayout.Controls.Add(this.butDefault);
            this.grpLayout.Controls.Add(this.butSave);
            this.grpLayout.Controls.Add(this.butDelete);
            this.grpLayout.Controls.Add(this.butLoad);
            this.grpLayout.Controls.Add(this.labFrequency);
            this.grpLayout.Controls.Add(this.radFrequencyNo);
            this.grpLayout.Controls.Add(this.radFrequencyMiddle);
            this.grpLayout.Controls.Add(this.radFrequencyAbove);
            this.grpLayout.Controls.Add(this.numYmin);
            this.grpLayout.Controls.Add(this.cobNoSections);
            this.grpLayout.Controls.Add(this.labNoSections);
            this.grpLayout.Controls.Add(this.labYScale);
            this.grpLayout.Controls.Add(this.numYMax);
            this.grpLayout.Controls.Add(this.chkYScale);
            resources.ApplyResources(this.grpLayout, "grpLayout");
            this.grpLayout.Name = "grpLayout";
            this.grpLayout.TabStop = false;
            // 
            // chkShowNoRecords
            // 
            resources.ApplyResources(this.chkShowNoRecords, "chkShowNoRecords");
            this.chkShowNoRecords.Name = "chkShowNoRecords";
            this.chkShowNoRecords.UseVisualStyleBackColor = true;
            // 
            // chkValuesXAxis
            // 
            resources.ApplyResources(this.chkValuesXAxis, "chkValuesXAxis");
            this.chkValuesXAxis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkValuesXAxis.Name = "chkValuesXAxis";
            this.chkValuesXAxis.UseVisualStyleBackColor = true;
            // 
            // chkOriginalMinMax
            // 
            resources.ApplyResources(this.chkOriginalMinMax, "chkOriginalMinMax");
            this.chkOriginalMinMax.Checked = true;
            this.chkOriginalMinMax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOriginalMinMax.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOriginalMinMax.Name = "chkOriginalMinMax";
            this.chkOriginalMinMax.UseVisualStyleBackColor = true;
            this.chkOriginalMinMax.CheckedChanged += new System.EventHandler(this.chkSectionsRange_CheckedChanged);
            // 
            // labLayout
            // 
            this.labLayout.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            resources.ApplyResources(this.labLayout, "labLayout");
            this.labLayout.Name = "labLayout";
            // 
            // butDefault
            // 
            resources.ApplyResources(this.butDefault, "butDefault");
            this.butDefault.BackgroundImage = global::Hydrocom6.Properties.Resources.DefaultSave;
            this.butDefault.Name = "butDefault";
            this.butDefault.UseVisualStyleBackColor = true;
            this.butDefault.Click += new System.EventHandler(this.butDefault_Click);
            // 
            // butSave
            // 
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.BackgroundImage = global::Hydrocom6.Properties.Resources.FileSave16;
            this.butSave.Name = "butSave";
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butDelete
            // 
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.BackgroundImage = global::Hydrocom6.Properties.Resources.RecycleBin;
            this.butDelete.Name = "butDelete";
            this.butDelete.UseVisualStyleBackColor = true;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // butLoad
            // 
            resources.ApplyResources(this.butLoad, "butLoad");
            this.butLoad.BackgroundImage = global::Hydrocom6.Properties.Resources.FormatLoad;
            this.butLoad.Name = "butLoad";
            this.butLoad.UseVisualStyleBackColor = true;
            this.butLoad.Click += new System.EventHandler(this.butLoad_Click);
            // 
            // labFrequency
            // 
            this.labFrequency.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            resources.ApplyResources(this.labFrequency, "labFrequency");
            this.labFrequency.Name = "labFrequency";
            // 
            // radFrequencyNo
            // 
            resources.ApplyResources(this.radFrequencyNo, "radFrequencyNo");
            this.radFrequencyNo.Name = "radFrequencyNo";
            this.radFrequencyNo.TabStop = true;
            this.radFrequencyNo.UseVisualStyleBackColor = true;
            // 
            // radFrequencyMiddle
            // 
            resources.ApplyResources(this.radFrequencyMiddle, "radFrequencyMiddle");
            this.radFrequencyMiddle.Name = "radFrequencyMiddle";
            this.radFrequencyMiddle.TabStop = true;
            this.radFrequencyMiddle.UseVisualStyleBackColor = true;
            // 
            // radFrequencyAbove
            // 
            resources.ApplyResources(this.radFrequencyAbove, "radFrequencyAbove");
            this.radFrequencyAbove.Name = "radFrequencyAbove";
            this.radFrequencyAbove.TabStop = true;
            this.radFrequencyAbove.UseVisualStyleBackColor = true;
            // 
            // numYmin
            // 
            resources.ApplyResources(this.numYmin, "numYmin");
            this.numYmin.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numYmin.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numYmin.Name = "numYmin";
            // 
            // cobNoSections
            // 
            this.cobNoSections.FormattingEnabled = true;
            this.cobNoSections.Items.AddRange(new object[] {
            resources.GetString("cobNoSections.Items"),
            resources.GetString("cobNoSections.Items1"),
            resources.GetString("cobNoSections.Items2"),
            resources.GetString("cobNoSections.Items3"),
            resources.GetString("cobNoSections.Items4")});
            resources.ApplyResources(this.cobNoSections, "cobNoSections");
            this.cobNoSections.Name = "cobNoSections";
            this.cobNoSections.TextChanged += new System.EventHandler(this.cobNoSections_TextChanged);
            // 
            // labNoSections
            // 
            this.labNoSections.BackColor = System.Drawing.SystemColors.Control;
            this.labNoSections.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labNoSections, "labNoSections");
            this.labNoSections.Name = "labNoSections";
            // 
            // labYScale
            // 
            this.labYScale.BackColor = System.Drawing.SystemColors.Control;
            this.labYScale.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labYScale, "labYScale");
            this.labYScale.Name = "labYScale";
            // 
            // numYMax
            // 
            resources.ApplyResources(this.numYMax, "numYMax");
            this.numYMax.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numYMax.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numYMax.Name = "numYMax";
            // 
            // chkYScale
            // 
            resources.ApplyResources(this.chkYScale, "chkYScale");
            this.chkYScale.Checked = true;
            this.chkYScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkYScale.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkYScale.Name = "chkYScale";
            this.chkYScale.UseVisualStyleBackColor = true;
            this.chkYScale.CheckedChanged += new System.EventHandler(this.chkYScale_CheckedChanged);
            // 
            // dagChannels
            // 
            this.dagChannels.AllowUserToAddRows = false;
            this.dagChannels.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dagChannels, "dagChannels");
            this.dagChannels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dagChannels.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colVariable,
            this.colMin,
            this.colMax,
            this.colColorShow,
            this.colColor,
            this.colXAchse});
            this.dagChannels.EnableHeadersVisualStyles = false;
            this.dagChannels.MultiSelect = false;
            this.dagChannels.Name = "dagChannels";
            this.dagChannels.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dagChannels.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dagChannels_CellValueChanged);
            this.dagChannels.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dagChannels_CellEndEdit);
            this.dagChannels.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dagChannels_CellClick);
            // 
            // colVariable
            // 
            resources.ApplyResources(this.colVariable, "colVariable");
            this.colVariable.Name = "colVariable";
            this.colVariable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colVariable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMin
            // 
            resources.ApplyResources(this.colMin, "colMin");
            this.colMin.Name = "colMin";
            this.colMin.ReadOnly = true;
            // 
            // colMax
            // 
            resources.ApplyResources(this.colMax, "colMax");
            this.colMax.Name = "colMax";
            this.colMax.ReadOnly = true;
            // 
            // colColorShow
            // 
            this.colColorShow.FillWeight = 60F;
            resources.ApplyResources(this.colColorShow, "colColorShow");
            this.colColorShow.Name = "colColorShow";
            this.colColorShow.ReadOnly = true;
            this.colColorShow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colColor
            // 
            this.colColor.FillWeight = 20F;
            resources.ApplyResources(this.colColor, "colColor");
            this.colColor.Name = "colColor";
            this.colColor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colXAchse
            // 
            this.colXAchse.FalseValue = "false";
            resources.ApplyResources(this.colXAchse, "colXAchse");
            this.colXAchse.Name = "colXAchse";
            this.colXAchse.TrueValue = "true";
            // 
            // errHistoconfig
            // 
            this.errHistoconfig.ContainerControl = this;
            resources.ApplyResources(this.errHistoconfig, "errHistoconfig");
            // 
            // imlHistogram
            // 
            this.imlHistogram.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlHistogram.ImageStream")));
            this.imlHistogram.TransparentColor = System.Drawing.Color.Transparent;
            this.imlHistogram.Images.SetKeyName(0, "color_swatch.png");
            // 
            // FrmHistoconfiguration
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.dagChannels);
            this.Controls.Add(this.grpLayout);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHistoconfiguration";
            this.Load += new System.EventHandler(this.FrmHistoconfiguration_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmHistoconfiguration_HelpButtonClicked);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FrmHistoconfiguration_MouseClick);
            this.Activated += new System.EventHandler(this.FrmHistoconfiguration_Activated);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmHistoconfiguration_HelpRequested);
            this.grpLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numYmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dagChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errHistoconfig)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.GroupBox grpLayout;
        private System.Windows.Forms.RadioButton radFrequencyNo;
        private System.Windows.Forms.RadioButton radFrequencyMiddle;
        private System.Windows.Forms.RadioButton radFrequencyAbove;
        private System.Windows.Forms.NumericUpDown numYmin;
        private System.Windows.Forms.ComboBox cobNoSections;
        private System.Windows.Forms.Label labNoSections;
        private System.Windows.Forms.Label labYScale;
        private System.Windows.Forms.NumericUpDown numYMax;
        private System.Windows.Forms.CheckBox chkYScale;
        private System.Windows.Forms.DataGridView dagChannels;
        private System.Windows.Forms.Label labFrequency;
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.Button butDelete;
        private System.Windows.Forms.Button butLoad;
        private System.Windows.Forms.Button butDefault;
        private System.Windows.Forms.ErrorProvider errHistoconfig;
        private System.Windows.Forms.ToolTip totHistoconfig;
        private System.Windows.Forms.Label labLayout;
        private System.Windows.Forms.CheckBox chkOriginalMinMax;
        private System.Windows.Forms.CheckBox chkValuesXAxis;
        private System.Windows.Forms.ImageList imlHistogram;
        private System.Windows.Forms.CheckBox chkShowNoRecords;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVariable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColorShow;
        private System.Windows.Forms.DataGridViewImageColumn colColor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colXAchse;
    }
}
#pragma warning restore 1591
