namespace Hydrocom6.Forms.Instruments
{
    using System;
    
    
    /// <summary>
    ///Represents the FrmDigitalmeter class.
    ///</summary>
    public partial class FrmDigitalmeter : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.GroupBox grpProperties;
        private System.Windows.Forms.GroupBox grpPreview;
        private System.Windows.Forms.ComboBox cobFont;
        private System.Windows.Forms.Label labFont;
        private System.Windows.Forms.TextBox txtTitel;
        private System.Windows.Forms.Label labTitel;
        private System.Windows.Forms.NumericUpDown numIntegerPart;
        private System.Windows.Forms.Label labIntegerpart;
        private System.Windows.Forms.ComboBox cobAlignement;
        private System.Windows.Forms.Label labAlignement;
        private System.Windows.Forms.Label labBackColor;
        private System.Windows.Forms.Label labForeColor;
        private System.Windows.Forms.CheckBox chkAlarmSound;
        private System.Windows.Forms.CheckBox chkFrame;
        private System.Windows.Forms.CheckBox chkShowTitle;
        private System.Windows.Forms.NumericUpDown numMinAlarmvalue;
        private System.Windows.Forms.Label labMinAlarmvalue;
        private System.Windows.Forms.NumericUpDown numMaxAlarmvalue;
        private System.Windows.Forms.Label labMaxAlarmvalue;
        private System.Windows.Forms.Label labAlarmColor;
        private System.Windows.Forms.Panel panPreview;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ErrorProvider errDigitaldisplay;
        private System.Windows.Forms.ToolTip totDigitaldisplay;
        private Hydrocom6.InternControls.ColorPicker cobForeColor;
        private Hydrocom6.InternControls.ColorPicker cobAlarmColor;
        private Hydrocom6.InternControls.ColorPicker cobBackColor;
        private System.Windows.Forms.TextBox txtValue;
        private bool drawControl = false;
        
        /// <summary>
        ///Clean up any resources being used.
        ///</summary>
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
        /// Required method for Windows Forms Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDigitalmeter));
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.grpProperties = new System.Windows.Forms.GroupBox();
			this.cobAlarmColor = new Hydrocom6.InternControls.ColorPicker();
			this.cobBackColor = new Hydrocom6.InternControls.ColorPicker();
			this.cobForeColor = new Hydrocom6.InternControls.ColorPicker();
			this.numMinAlarmvalue = new System.Windows.Forms.NumericUpDown();
			this.labMinAlarmvalue = new System.Windows.Forms.Label();
			this.numMaxAlarmvalue = new System.Windows.Forms.NumericUpDown();
			this.labMaxAlarmvalue = new System.Windows.Forms.Label();
			this.labAlarmColor = new System.Windows.Forms.Label();
			this.chkAlarmSound = new System.Windows.Forms.CheckBox();
			this.chkFrame = new System.Windows.Forms.CheckBox();
			this.cobFont = new System.Windows.Forms.ComboBox();
			this.labFont = new System.Windows.Forms.Label();
			this.txtTitel = new System.Windows.Forms.TextBox();
			this.labTitel = new System.Windows.Forms.Label();
			this.numIntegerPart = new System.Windows.Forms.NumericUpDown();
			this.labIntegerpart = new System.Windows.Forms.Label();
			this.cobAlignement = new System.Windows.Forms.ComboBox();
			this.labAlignement = new System.Windows.Forms.Label();
			this.labBackColor = new System.Windows.Forms.Label();
			this.labForeColor = new System.Windows.Forms.Label();
			this.chkShowTitle = new System.Windows.Forms.CheckBox();
			this.grpPreview = new System.Windows.Forms.GroupBox();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.panPreview = new System.Windows.Forms.Panel();
			this.errDigitaldisplay = new System.Windows.Forms.ErrorProvider(this.components);
			this.totDigitaldisplay = new System.Windows.Forms.ToolTip(this.components);
			this.grpProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMinAlarmvalue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaxAlarmvalue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numIntegerPart)).BeginInit();
			this.grpPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errDigitaldisplay)).BeginInit();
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
			// grpProperties
			// 
			resources.ApplyResources(this.grpProperties, "grpProperties");
			this.grpProperties.Controls.Add(this.cobAlarmColor);
			this.grpProperties.Controls.Add(this.cobBackColor);
			this.grpProperties.Controls.Add(this.cobForeColor);
			this.grpProperties.Controls.Add(this.numMinAlarmvalue);
			this.grpProperties.Controls.Add(this.labMinAlarmvalue);
			this.grpProperties.Controls.Add(this.numMaxAlarmvalue);
			this.grpProperties.Controls.Add(this.labMaxAlarmvalue);
			this.grpProperties.Controls.Add(this.labAlarmColor);
			this.grpProperties.Controls.Add(this.chkAlarmSound);
			this.grpProperties.Controls.Add(this.chkFrame);
			this.grpProperties.Controls.Add(this.cobFont);
			this.grpProperties.Controls.Add(this.labFont);
			this.grpProperties.Controls.Add(this.txtTitel);
			this.grpProperties.Controls.Add(this.labTitel);
			this.grpProperties.Controls.Add(this.numIntegerPart);
			this.grpProperties.Controls.Add(this.labIntegerpart);
			this.grpProperties.Controls.Add(this.cobAlignement);
			this.grpProperties.Controls.Add(this.labAlignement);
			this.grpProperties.Controls.Add(this.labBackColor);
			this.grpProperties.Controls.Add(this.labForeColor);
			this.grpProperties.Controls.Add(this.chkShowTitle);
			this.grpProperties.Name = "grpProperties";
			this.grpProperties.TabStop = false;
			// 
			// cobAlarmColor
			// 
			this.cobAlarmColor.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.cobAlarmColor, "cobAlarmColor");
			this.cobAlarmColor.MinimumSize = new System.Drawing.Size(50, 21);
			this.cobAlarmColor.Name = "cobAlarmColor";
			this.cobAlarmColor.SelectedColor = System.Drawing.Color.Empty;
			this.cobAlarmColor.UseTranparent = false;
			this.cobAlarmColor.SelectedIndexChanged += new System.EventHandler(this.DrawMeter);
			// 
			// cobBackColor
			// 
			this.cobBackColor.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.cobBackColor, "cobBackColor");
			this.cobBackColor.MinimumSize = new System.Drawing.Size(50, 21);
			this.cobBackColor.Name = "cobBackColor";
			this.cobBackColor.SelectedColor = System.Drawing.Color.Empty;
			this.cobBackColor.UseTranparent = false;
			this.cobBackColor.SelectedIndexChanged += new System.EventHandler(this.DrawMeter);
			// 
			// cobForeColor
			// 
			this.cobForeColor.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.cobForeColor, "cobForeColor");
			this.cobForeColor.MinimumSize = new System.Drawing.Size(50, 21);
			this.cobForeColor.Name = "cobForeColor";
			this.cobForeColor.SelectedColor = System.Drawing.Color.Empty;
			this.cobForeColor.UseTranparent = false;
			this.cobForeColor.SelectedIndexChanged += new System.EventHandler(this.DrawMeter);
			// 
			// numMinAlarmvalue
			// 
			this.numMinAlarmvalue.DecimalPlaces = 2;
			resources.ApplyResources(this.numMinAlarmvalue, "numMinAlarmvalue");
			this.numMinAlarmvalue.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numMinAlarmvalue.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
			this.numMinAlarmvalue.Name = "numMinAlarmvalue";
			this.numMinAlarmvalue.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.numMinAlarmvalue.ValueChanged += new System.EventHandler(this.DrawMeter);
			// 
			// labMinAlarmvalue
			// 
			this.labMinAlarmvalue.BackColor = System.Drawing.SystemColors.Control;
			this.labMinAlarmvalue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labMinAlarmvalue, "labMinAlarmvalue");
			this.labMinAlarmvalue.Name = "labMinAlarmvalue";
			// 
			// numMaxAlarmvalue
			// 
			this.numMaxAlarmvalue.DecimalPlaces = 2;
			resources.ApplyResources(this.numMaxAlarmvalue, "numMaxAlarmvalue");
			this.numMaxAlarmvalue.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numMaxAlarmvalue.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
			this.numMaxAlarmvalue.Name = "numMaxAlarmvalue";
			this.numMaxAlarmvalue.ValueChanged += new System.EventHandler(this.DrawMeter);
			// 
			// labMaxAlarmvalue
			// 
			this.labMaxAlarmvalue.BackColor = System.Drawing.SystemColors.Control;
			this.labMaxAlarmvalue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labMaxAlarmvalue, "labMaxAlarmvalue");
			this.labMaxAlarmvalue.Name = "labMaxAlarmvalue";
			// 
			// labAlarmColor
			// 
			this.labAlarmColor.BackColor = System.Drawing.SystemColors.Control;
			this.labAlarmColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labAlarmColor, "labAlarmColor");
			this.labAlarmColor.Name = "labAlarmColor";
			// 
			// chkAlarmSound
			// 
			resources.ApplyResources(this.chkAlarmSound, "chkAlarmSound");
			this.chkAlarmSound.Name = "chkAlarmSound";
			this.chkAlarmSound.UseVisualStyleBackColor = true;
			this.chkAlarmSound.CheckedChanged += new System.EventHandler(this.DrawMeter);
			// 
			// chkFrame
			// 
			resources.ApplyResources(this.chkFrame, "chkFrame");
			this.chkFrame.Name = "chkFrame";
			this.chkFrame.UseVisualStyleBackColor = true;
			this.chkFrame.CheckedChanged += new System.EventHandler(this.DrawMeter);
			// 
			// cobFont
			// 
			this.cobFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			resources.ApplyResources(this.cobFont, "cobFont");
			this.cobFont.FormattingEnabled = true;
			this.cobFont.Name = "cobFont";
			this.cobFont.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobFont_DrawItem);
			this.cobFont.SelectedIndexChanged += new System.EventHandler(this.DrawMeter);
			this.cobFont.TextChanged += new System.EventHandler(this.cobColor_TextChanged);
			// 
			// labFont
			// 
			this.labFont.BackColor = System.Drawing.SystemColors.Control;
			this.labFont.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labFont, "labFont");
			this.labFont.Name = "labFont";
			// 
			// txtTitel
			// 
			resources.ApplyResources(this.txtTitel, "txtTitel");
			this.txtTitel.Name = "txtTitel";
			this.txtTitel.TextChanged += new System.EventHandler(this.DrawMeter);
			// 
			// labTitel
			// 
			this.labTitel.BackColor = System.Drawing.SystemColors.Control;
			this.labTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labTitel, "labTitel");
			this.labTitel.Name = "labTitel";
			// 
			// numIntegerPart
			// 
			resources.ApplyResources(this.numIntegerPart, "numIntegerPart");
			this.numIntegerPart.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numIntegerPart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numIntegerPart.Name = "numIntegerPart";
			this.numIntegerPart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numIntegerPart.ValueChanged += new System.EventHandler(this.DrawMeter);
			// 
			// labIntegerpart
			// 
			this.labIntegerpart.BackColor = System.Drawing.SystemColors.Control;
			this.labIntegerpart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labIntegerpart, "labIntegerpart");
			this.labIntegerpart.Name = "labIntegerpart";
			// 
			// cobAlignement
			// 
			this.cobAlignement.FormattingEnabled = true;
			this.cobAlignement.Items.AddRange(new object[] {
            resources.GetString("cobAlignement.Items"),
            resources.GetString("cobAlignement.Items1"),
            resources.GetString("cobAlignement.Items2")});
			resources.ApplyResources(this.cobAlignement, "cobAlignement");
			this.cobAlignement.Name = "cobAlignement";
			this.cobAlignement.Sorted = true;
			this.cobAlignement.SelectedValueChanged += new System.EventHandler(this.DrawMeter);
			this.cobAlignement.TextChanged += new System.EventHandler(this.cobColor_TextChanged);
			// 
			// labAlignement
			// 
			this.labAlignement.BackColor = System.Drawing.SystemColors.Control;
			this.labAlignement.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labAlignement, "labAlignement");
			this.labAlignement.Name = "labAlignement";
			// 
			// labBackColor
			// 
			this.labBackColor.BackColor = System.Drawing.SystemColors.Control;
			this.labBackColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labBackColor, "labBackColor");
			this.labBackColor.Name = "labBackColor";
			// 
			// labForeColor
			// 
			this.labForeColor.BackColor = System.Drawing.SystemColors.Control;
			this.labForeColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labForeColor, "labForeColor");
			this.labForeColor.Name = "labForeColor";
			// 
			// chkShowTitle
			// 
			resources.ApplyResources(this.chkShowTitle, "chkShowTitle");
			this.chkShowTitle.Name = "chkShowTitle";
			this.chkShowTitle.UseVisualStyleBackColor = true;
			this.chkShowTitle.CheckedChanged += new System.EventHandler(this.DrawMeter);
			// 
			// grpPreview
			// 
			resources.ApplyResources(this.grpPreview, "grpPreview");
			this.grpPreview.Controls.Add(this.txtValue);
			this.grpPreview.Controls.Add(this.panPreview);
			this.grpPreview.Name = "grpPreview";
			this.grpPreview.TabStop = false;
			// 
			// txtValue
			// 
			resources.ApplyResources(this.txtValue, "txtValue");
			this.txtValue.Name = "txtValue";
			this.totDigitaldisplay.SetToolTip(this.txtValue, resources.GetString("txtValue.ToolTip"));
			this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
			// 
			// panPreview
			// 
			resources.ApplyResources(this.panPreview, "panPreview");
			this.panPreview.Name = "panPreview";
			// 
			// errDigitaldisplay
			// 
			this.errDigitaldisplay.ContainerControl = this;
			resources.ApplyResources(this.errDigitaldisplay, "errDigitaldisplay");
			// 
			// FrmDigitalmeter
			// 
			this.AcceptButton = this.butOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.grpPreview);
			this.Controls.Add(this.grpProperties);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDigitalmeter";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FrmDigitalmeter_Load);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmAnalogmeter_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmAnalogmeter_HelpRequested);
			this.grpProperties.ResumeLayout(false);
			this.grpProperties.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMinAlarmvalue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaxAlarmvalue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numIntegerPart)).EndInit();
			this.grpPreview.ResumeLayout(false);
			this.grpPreview.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errDigitaldisplay)).EndInit();
			this.ResumeLayout(false);

		}
        
        #endregion
    }
}
