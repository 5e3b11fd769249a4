namespace Hydrocom6.Forms.ViewerZGraph
{
    partial class FrmAxisProperties
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAxisProperties));
            this.grpProperties = new System.Windows.Forms.GroupBox();
            this.comboBoxTimeFormat = new System.Windows.Forms.ComboBox();
            this.labelTimeFormat = new System.Windows.Forms.Label();
            this.chkAxisRight = new System.Windows.Forms.CheckBox();
            this.radTime = new System.Windows.Forms.RadioButton();
            this.radDateTime = new System.Windows.Forms.RadioButton();
            this.numNoDecimals = new System.Windows.Forms.NumericUpDown();
            this.labNoDecimals = new System.Windows.Forms.Label();
            this.radSientific = new System.Windows.Forms.RadioButton();
            this.radFixed = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.numMinorStep = new System.Windows.Forms.NumericUpDown();
            this.numMajorStep = new System.Windows.Forms.NumericUpDown();
            this.labMinorStep = new System.Windows.Forms.Label();
            this.labMajorStep = new System.Windows.Forms.Label();
            this.butDelete = new System.Windows.Forms.Button();
            this.buFont = new System.Windows.Forms.Button();
            this.txtFont = new System.Windows.Forms.TextBox();
            this.numAngle = new System.Windows.Forms.NumericUpDown();
            this.numShadow = new System.Windows.Forms.NumericUpDown();
            this.chkShowLines = new System.Windows.Forms.CheckBox();
            this.chkShowValues = new System.Windows.Forms.CheckBox();
            this.chkVisible = new System.Windows.Forms.CheckBox();
            this.numAxisAngle = new System.Windows.Forms.NumericUpDown();
            this.labAxisAngle = new System.Windows.Forms.Label();
            this.numMax = new System.Windows.Forms.NumericUpDown();
            this.numMin = new System.Windows.Forms.NumericUpDown();
            this.labAxis = new System.Windows.Forms.Label();
            this.labMax = new System.Windows.Forms.Label();
            this.labMin = new System.Windows.Forms.Label();
            this.labShadow = new System.Windows.Forms.Label();
            this.labAngle = new System.Windows.Forms.Label();
            this.labAxisColor = new System.Windows.Forms.Label();
            this.labBackColor = new System.Windows.Forms.Label();
            this.labFont = new System.Windows.Forms.Label();
            this.labScale = new System.Windows.Forms.Label();
            this.labLayout = new System.Windows.Forms.Label();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.labLabel = new System.Windows.Forms.Label();
            this.butSave = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.errAxisProperties = new System.Windows.Forms.ErrorProvider(this.components);
            this.totAxisProperties = new System.Windows.Forms.ToolTip(this.components);
            this.cobAxisColor = new Hydrocom6.InternControls.ColorPicker();
            this.cobBackColor = new Hydrocom6.InternControls.ColorPicker();
            this.grpProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNoDecimals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinorStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMajorStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAxisAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errAxisProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpProperties
            // 
            this.grpProperties.Controls.Add(this.comboBoxTimeFormat);
            this.grpProperties.Controls.Add(this.labelTimeFormat);
            this.grpProperties.Controls.Add(this.chkAxisRight);
            this.grpProperties.Controls.Add(this.radTime);
            this.grpProperties.Controls.Add(this.radDateTime);
            this.grpProperties.Controls.Add(this.numNoDecimals);
            this.grpProperties.Controls.Add(this.labNoDecimals);
            this.grpProperties.Controls.Add(this.radSientific);
            this.grpProperties.Controls.Add(this.radFixed);
            this.grpProperties.Controls.Add(this.label1);
            this.grpProperties.Controls.Add(this.cobAxisColor);
            this.grpProperties.Controls.Add(this.cobBackColor);
            this.grpProperties.Controls.Add(this.numMinorStep);
            this.grpProperties.Controls.Add(this.numMajorStep);
            this.grpProperties.Controls.Add(this.labMinorStep);
            this.grpProperties.Controls.Add(this.labMajorStep);
            this.grpProperties.Controls.Add(this.butDelete);
            this.grpProperties.Controls.Add(this.buFont);
            this.grpProperties.Controls.Add(this.txtFont);
            this.grpProperties.Controls.Add(this.numAngle);
            this.grpProperties.Controls.Add(this.numShadow);
            this.grpProperties.Controls.Add(this.chkShowLines);
            this.grpProperties.Controls.Add(this.chkShowValues);
            this.grpProperties.Controls.Add(this.chkVisible);
            this.grpProperties.Controls.Add(this.numAxisAngle);
            this.grpProperties.Controls.Add(this.labAxisAngle);
            this.grpProperties.Controls.Add(this.numMax);
            this.grpProperties.Controls.Add(this.numMin);
            this.grpProperties.Controls.Add(this.labAxis);
            this.grpProperties.Controls.Add(this.labMax);
            this.grpProperties.Controls.Add(this.labMin);
            this.grpProperties.Controls.Add(this.labShadow);
            this.grpProperties.Controls.Add(this.labAngle);
            this.grpProperties.Controls.Add(this.labAxisColor);
            this.grpProperties.Controls.Add(this.labBackColor);
            this.grpProperties.Controls.Add(this.labFont);
            this.grpProperties.Controls.Add(this.labScale);
            this.grpProperties.Controls.Add(this.labLayout);
            this.grpProperties.Controls.Add(this.txtLabel);
            this.grpProperties.Controls.Add(this.labLabel);
            this.grpProperties.Controls.Add(this.butSave);
            resources.ApplyResources(this.grpProperties, "grpProperties");
            this.grpProperties.Name = "grpProperties";
            this.grpProperties.TabStop = false;
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Items.AddRange(new object[] {
            resources.GetString("comboBoxTimeFormat.Items"),
            resources.GetString("comboBoxTimeFormat.Items1"),
            resources.GetString("comboBoxTimeFormat.Items2"),
            resources.GetString("comboBoxTimeFormat.Items3"),
            resources.GetString("comboBoxTimeFormat.Items4")});
            resources.ApplyResources(this.comboBoxTimeFormat, "comboBoxTimeFormat");
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            this.comboBoxTimeFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxTimeFormat_SelectedIndexChanged);
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.BackColor = System.Drawing.SystemColors.Control;
            this.labelTimeFormat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelTimeFormat, "labelTimeFormat");
            this.labelTimeFormat.Name = "labelTimeFormat";
            // 
            // chkAxisRight
            // 
            resources.ApplyResources(this.chkAxisRight, "chkAxisRight");
            this.chkAxisRight.Name = "chkAxisRight";
            this.chkAxisRight.UseVisualStyleBackColor = true;
            // 
            // radTime
            // 
            resources.ApplyResources(this.radTime, "radTime");
            this.radTime.Name = "radTime";
            this.radTime.TabStop = true;
            this.totAxisProperties.SetToolTip(this.radTime, resources.GetString("radTime.ToolTip"));
            this.radTime.UseVisualStyleBackColor = true;
            // 
            // radDateTime
            // 
            resources.ApplyResources(this.radDateTime, "radDateTime");
            this.radDateTime.Name = "radDateTime";
            this.radDateTime.TabStop = true;
            this.totAxisProperties.SetToolTip(this.radDateTime, resources.GetString("radDateTime.ToolTip"));
            this.radDateTime.UseVisualStyleBackColor = true;
            // 
            // numNoDecimals
            // 
            resources.ApplyResources(this.numNoDecimals, "numNoDecimals");
            this.numNoDecimals.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNoDecimals.Name = "numNoDecimals";
            this.numNoDecimals.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNoDecimals.ValueChanged += new System.EventHandler(this.numNoDecimals_ValueChanged);
            // 
            // labNoDecimals
            // 
            this.labNoDecimals.BackColor = System.Drawing.SystemColors.Control;
            this.labNoDecimals.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labNoDecimals, "labNoDecimals");
            this.labNoDecimals.Name = "labNoDecimals";
            // 
            // radSientific
            // 
            resources.ApplyResources(this.radSientific, "radSientific");
            this.radSientific.Name = "radSientific";
            this.radSientific.TabStop = true;
            this.radSientific.UseVisualStyleBackColor = true;
            // 
            // radFixed
            // 
            resources.ApplyResources(this.radFixed, "radFixed");
            this.radFixed.Name = "radFixed";
            this.radFixed.TabStop = true;
            this.radFixed.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numMinorStep
            // 
            this.numMinorStep.DecimalPlaces = 6;
            resources.ApplyResources(this.numMinorStep, "numMinorStep");
            this.numMinorStep.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numMinorStep.Name = "numMinorStep";
            this.numMinorStep.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numMajorStep
            // 
            this.numMajorStep.DecimalPlaces = 6;
            resources.ApplyResources(this.numMajorStep, "numMajorStep");
            this.numMajorStep.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numMajorStep.Name = "numMajorStep";
            this.numMajorStep.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labMinorStep
            // 
            this.labMinorStep.BackColor = System.Drawing.SystemColors.Control;
            this.labMinorStep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labMinorStep, "labMinorStep");
            this.labMinorStep.Name = "labMinorStep";
            // 
            // labMajorStep
            // 
            this.labMajorStep.BackColor = System.Drawing.SystemColors.Control;
            this.labMajorStep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labMajorStep, "labMajorStep");
            this.labMajorStep.Name = "labMajorStep";
            // 
            // butDelete
            // 
            this.butDelete.BackgroundImage = global::Hydrocom6.Properties.Resources.RecycleBin;
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.Name = "butDelete";
            this.totAxisProperties.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
            this.butDelete.UseVisualStyleBackColor = true;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // buFont
            // 
            this.buFont.BackgroundImage = global::Hydrocom6.Properties.Resources.font;
            resources.ApplyResources(this.buFont, "buFont");
            this.buFont.Name = "buFont";
            this.buFont.UseVisualStyleBackColor = true;
            this.buFont.Click += new System.EventHandler(this.cobFont_Click);
            // 
            // txtFont
            // 
            resources.ApplyResources(this.txtFont, "txtFont");
            this.txtFont.Name = "txtFont";
            this.txtFont.ReadOnly = true;
            // 
            // numAngle
            // 
            resources.ApplyResources(this.numAngle, "numAngle");
            this.numAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numAngle.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.numAngle.Name = "numAngle";
            // 
            // numShadow
            // 
            this.numShadow.DecimalPlaces = 2;
            resources.ApplyResources(this.numShadow, "numShadow");
            this.numShadow.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numShadow.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numShadow.Name = "numShadow";
            // 
            // chkShowLines
            // 
            resources.ApplyResources(this.chkShowLines, "chkShowLines");
            this.chkShowLines.Name = "chkShowLines";
            this.chkShowLines.UseVisualStyleBackColor = true;
            // 
            // chkShowValues
            // 
            resources.ApplyResources(this.chkShowValues, "chkShowValues");
            this.chkShowValues.Name = "chkShowValues";
            this.chkShowValues.UseVisualStyleBackColor = true;
            // 
            // chkVisible
            // 
            resources.ApplyResources(this.chkVisible, "chkVisible");
            this.chkVisible.Name = "chkVisible";
            this.chkVisible.UseVisualStyleBackColor = true;
            // 
            // numAxisAngle
            // 
            resources.ApplyResources(this.numAxisAngle, "numAxisAngle");
            this.numAxisAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numAxisAngle.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.numAxisAngle.Name = "numAxisAngle";
            // 
            // labAxisAngle
            // 
            this.labAxisAngle.BackColor = System.Drawing.SystemColors.Control;
            this.labAxisAngle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labAxisAngle, "labAxisAngle");
            this.labAxisAngle.Name = "labAxisAngle";
            this.totAxisProperties.SetToolTip(this.labAxisAngle, resources.GetString("labAxisAngle.ToolTip"));
            // 
            // numMax
            // 
            this.numMax.DecimalPlaces = 3;
            resources.ApplyResources(this.numMax, "numMax");
            this.numMax.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numMax.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numMax.Name = "numMax";
            this.numMax.Value = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numMax.ValueChanged += new System.EventHandler(this.numMax_ValueChanged);
            // 
            // numMin
            // 
            this.numMin.DecimalPlaces = 3;
            resources.ApplyResources(this.numMin, "numMin");
            this.numMin.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numMin.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numMin.Name = "numMin";
            this.numMin.Value = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numMin.ValueChanged += new System.EventHandler(this.numMin_ValueChanged);
            // 
            // labAxis
            // 
            this.labAxis.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labAxis, "labAxis");
            this.labAxis.Name = "labAxis";
            // 
            // labMax
            // 
            this.labMax.BackColor = System.Drawing.SystemColors.Control;
            this.labMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labMax, "labMax");
            this.labMax.Name = "labMax";
            // 
            // labMin
            // 
            this.labMin.BackColor = System.Drawing.SystemColors.Control;
            this.labMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labMin, "labMin");
            this.labMin.Name = "labMin";
            // 
            // labShadow
            // 
            this.labShadow.BackColor = System.Drawing.SystemColors.Control;
            this.labShadow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labShadow, "labShadow");
            this.labShadow.Name = "labShadow";
            this.totAxisProperties.SetToolTip(this.labShadow, resources.GetString("labShadow.ToolTip"));
            // 
            // labAngle
            // 
            this.labAngle.BackColor = System.Drawing.SystemColors.Control;
            this.labAngle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labAngle, "labAngle");
            this.labAngle.Name = "labAngle";
            this.totAxisProperties.SetToolTip(this.labAngle, resources.GetString("labAngle.ToolTip"));
            // 
            // labAxisColor
            // 
            this.labAxisColor.BackColor = System.Drawing.SystemColors.Control;
            this.labAxisColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labAxisColor, "labAxisColor");
            this.labAxisColor.Name = "labAxisColor";
            // 
            // labBackColor
            // 
            this.labBackColor.BackColor = System.Drawing.SystemColors.Control;
            this.labBackColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labBackColor, "labBackColor");
            this.labBackColor.Name = "labBackColor";
            // 
            // labFont
            // 
            this.labFont.BackColor = System.Drawing.SystemColors.Control;
            this.labFont.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labFont, "labFont");
            this.labFont.Name = "labFont";
            // 
            // labScale
            // 
            this.labScale.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labScale, "labScale");
            this.labScale.Name = "labScale";
            // 
            // labLayout
            // 
            this.labLayout.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labLayout, "labLayout");
            this.labLayout.Name = "labLayout";
            // 
            // txtLabel
            // 
            resources.ApplyResources(this.txtLabel, "txtLabel");
            this.txtLabel.Name = "txtLabel";
            // 
            // labLabel
            // 
            this.labLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labLabel, "labLabel");
            this.labLabel.Name = "labLabel";
            // 
            // butSave
            // 
            this.butSave.BackgroundImage = global::Hydrocom6.Properties.Resources.DefaultSave;
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.Name = "butSave";
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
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
            // errAxisProperties
            // 
            this.errAxisProperties.ContainerControl = this;
            resources.ApplyResources(this.errAxisProperties, "errAxisProperties");
            // 
            // cobAxisColor
            // 
            this.cobAxisColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cobAxisColor, "cobAxisColor");
            this.cobAxisColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobAxisColor.Name = "cobAxisColor";
            this.cobAxisColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobAxisColor.UseTranparent = false;
            // 
            // cobBackColor
            // 
            this.cobBackColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cobBackColor, "cobBackColor");
            this.cobBackColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobBackColor.Name = "cobBackColor";
            this.cobBackColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobBackColor.UseTranparent = false;
            this.cobBackColor.SelectedIndexChanged += new System.EventHandler(this.cobBackColor_SelectedIndexChanged);
            // 
            // FrmAxisProperties
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.grpProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAxisProperties";
            this.Load += new System.EventHandler(this.FrmAxisProperties_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmAxisProperties_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmAxisProperties_HelpRequested);
            this.grpProperties.ResumeLayout(false);
            this.grpProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNoDecimals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinorStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMajorStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAxisAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errAxisProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpProperties;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.Label labScale;
        private System.Windows.Forms.Label labLayout;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.Label labLabel;
        private System.Windows.Forms.Label labAngle;
        private System.Windows.Forms.Label labAxisColor;
        private System.Windows.Forms.Label labBackColor;
        private System.Windows.Forms.Label labFont;
        private System.Windows.Forms.Label labAxis;
        private System.Windows.Forms.Label labMax;
        private System.Windows.Forms.Label labMin;
        private System.Windows.Forms.Label labShadow;
        private System.Windows.Forms.CheckBox chkVisible;
        private System.Windows.Forms.NumericUpDown numAxisAngle;
        private System.Windows.Forms.Label labAxisAngle;
        private System.Windows.Forms.NumericUpDown numMax;
        private System.Windows.Forms.NumericUpDown numMin;
        private System.Windows.Forms.NumericUpDown numShadow;
        private System.Windows.Forms.NumericUpDown numAngle;
        private System.Windows.Forms.CheckBox chkShowLines;
        private System.Windows.Forms.CheckBox chkShowValues;
        private System.Windows.Forms.ErrorProvider errAxisProperties;
        private System.Windows.Forms.ToolTip totAxisProperties;
        private System.Windows.Forms.TextBox txtFont;
        private System.Windows.Forms.Button buFont;
        private System.Windows.Forms.Button butDelete;
        private System.Windows.Forms.NumericUpDown numMajorStep;
        private System.Windows.Forms.NumericUpDown numMinorStep;
        private System.Windows.Forms.Label labMinorStep;
        private System.Windows.Forms.Label labMajorStep;
        private Hydrocom6.InternControls.ColorPicker cobBackColor;
        private Hydrocom6.InternControls.ColorPicker cobAxisColor;
        private System.Windows.Forms.RadioButton radFixed;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numNoDecimals;
        private System.Windows.Forms.Label labNoDecimals;
        private System.Windows.Forms.RadioButton radSientific;
        private System.Windows.Forms.RadioButton radTime;
        private System.Windows.Forms.RadioButton radDateTime;
        private System.Windows.Forms.CheckBox chkAxisRight;
        private System.Windows.Forms.ComboBox comboBoxTimeFormat;
        private System.Windows.Forms.Label labelTimeFormat;
    }
}
