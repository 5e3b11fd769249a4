using System.Windows.Forms;

namespace Hydrocom6.Forms.Instruments
{
	public partial class FrmAnalogmeter: Form
	{
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAnalogmeter));
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.grpProperties = new System.Windows.Forms.GroupBox();
			this.cobDigitAlignement = new System.Windows.Forms.ComboBox();
			this.labDigitAlignement = new System.Windows.Forms.Label();
			this.numDecimals = new System.Windows.Forms.NumericUpDown();
			this.labDecimals = new System.Windows.Forms.Label();
			this.chkShowDigits = new System.Windows.Forms.CheckBox();
			this.labDigits = new System.Windows.Forms.Label();
			this.panPreview = new System.Windows.Forms.Panel();
			this.cobLowerSectorColor = new Hydrocom6.InternControls.ColorPicker();
			this.cobMiddleSectorColor = new Hydrocom6.InternControls.ColorPicker();
			this.cobUpperSectorColor = new Hydrocom6.InternControls.ColorPicker();
			this.cobForeColor = new Hydrocom6.InternControls.ColorPicker();
			this.cobBackColor = new Hydrocom6.InternControls.ColorPicker();
			this.labForeColor = new System.Windows.Forms.Label();
			this.chkAlarmsignal = new System.Windows.Forms.CheckBox();
			this.cobTitleAlignement = new System.Windows.Forms.ComboBox();
			this.labPreview = new System.Windows.Forms.Label();
			this.txtTitel = new System.Windows.Forms.TextBox();
			this.labTitel = new System.Windows.Forms.Label();
			this.labTitleAlignement = new System.Windows.Forms.Label();
			this.labTitel1 = new System.Windows.Forms.Label();
			this.numLowerSectorLimit = new System.Windows.Forms.NumericUpDown();
			this.labLowerSectorLimit = new System.Windows.Forms.Label();
			this.labLowerSectorColor = new System.Windows.Forms.Label();
			this.labMiddleSectorColor = new System.Windows.Forms.Label();
			this.labMiddleSector = new System.Windows.Forms.Label();
			this.labUpperSector = new System.Windows.Forms.Label();
			this.numUpperSectorLimit = new System.Windows.Forms.NumericUpDown();
			this.labUpperSectorLimit = new System.Windows.Forms.Label();
			this.labUpperSectorColor = new System.Windows.Forms.Label();
			this.numNeedleWidth = new System.Windows.Forms.NumericUpDown();
			this.labNeedleWidth = new System.Windows.Forms.Label();
			this.labNeedle = new System.Windows.Forms.Label();
			this.cobNeedleColor = new System.Windows.Forms.ComboBox();
			this.labNeedleColor = new System.Windows.Forms.Label();
			this.cobNeedleType = new System.Windows.Forms.ComboBox();
			this.labNeedleType = new System.Windows.Forms.Label();
			this.numInnerScala = new System.Windows.Forms.NumericUpDown();
			this.labInnerScala = new System.Windows.Forms.Label();
			this.numMainscala = new System.Windows.Forms.NumericUpDown();
			this.labMainscala = new System.Windows.Forms.Label();
			this.numEndvalue = new System.Windows.Forms.NumericUpDown();
			this.labEndvalue = new System.Windows.Forms.Label();
			this.cobTyp = new System.Windows.Forms.ComboBox();
			this.labType = new System.Windows.Forms.Label();
			this.numStartvalue = new System.Windows.Forms.NumericUpDown();
			this.labStartvalue = new System.Windows.Forms.Label();
			this.labBackColor = new System.Windows.Forms.Label();
			this.labLowerSector = new System.Windows.Forms.Label();
			this.errAnalog = new System.Windows.Forms.ErrorProvider(this.components);
			this.totAnalog = new System.Windows.Forms.ToolTip(this.components);
			this.grpProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDecimals)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLowerSectorLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpperSectorLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numNeedleWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numInnerScala)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMainscala)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numEndvalue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStartvalue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errAnalog)).BeginInit();
			this.SuspendLayout();
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errAnalog.SetError(this.butCancel, resources.GetString("butCancel.Error"));
			this.errAnalog.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
			this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
			this.butCancel.Name = "butCancel";
			this.totAnalog.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			this.butCancel.UseVisualStyleBackColor = true;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
			this.errAnalog.SetError(this.butOK, resources.GetString("butOK.Error"));
			this.errAnalog.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
			this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
			this.butOK.Name = "butOK";
			this.totAnalog.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.UseVisualStyleBackColor = true;
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// grpProperties
			// 
			resources.ApplyResources(this.grpProperties, "grpProperties");
			this.grpProperties.Controls.Add(this.cobDigitAlignement);
			this.grpProperties.Controls.Add(this.labDigitAlignement);
			this.grpProperties.Controls.Add(this.numDecimals);
			this.grpProperties.Controls.Add(this.labDecimals);
			this.grpProperties.Controls.Add(this.chkShowDigits);
			this.grpProperties.Controls.Add(this.labDigits);
			this.grpProperties.Controls.Add(this.panPreview);
			this.grpProperties.Controls.Add(this.cobLowerSectorColor);
			this.grpProperties.Controls.Add(this.cobMiddleSectorColor);
			this.grpProperties.Controls.Add(this.cobUpperSectorColor);
			this.grpProperties.Controls.Add(this.cobForeColor);
			this.grpProperties.Controls.Add(this.cobBackColor);
			this.grpProperties.Controls.Add(this.labForeColor);
			this.grpProperties.Controls.Add(this.chkAlarmsignal);
			this.grpProperties.Controls.Add(this.cobTitleAlignement);
			this.grpProperties.Controls.Add(this.labPreview);
			this.grpProperties.Controls.Add(this.txtTitel);
			this.grpProperties.Controls.Add(this.labTitel);
			this.grpProperties.Controls.Add(this.labTitleAlignement);
			this.grpProperties.Controls.Add(this.labTitel1);
			this.grpProperties.Controls.Add(this.numLowerSectorLimit);
			this.grpProperties.Controls.Add(this.labLowerSectorLimit);
			this.grpProperties.Controls.Add(this.labLowerSectorColor);
			this.grpProperties.Controls.Add(this.labMiddleSectorColor);
			this.grpProperties.Controls.Add(this.labMiddleSector);
			this.grpProperties.Controls.Add(this.labUpperSector);
			this.grpProperties.Controls.Add(this.numUpperSectorLimit);
			this.grpProperties.Controls.Add(this.labUpperSectorLimit);
			this.grpProperties.Controls.Add(this.labUpperSectorColor);
			this.grpProperties.Controls.Add(this.numNeedleWidth);
			this.grpProperties.Controls.Add(this.labNeedleWidth);
			this.grpProperties.Controls.Add(this.labNeedle);
			this.grpProperties.Controls.Add(this.cobNeedleColor);
			this.grpProperties.Controls.Add(this.labNeedleColor);
			this.grpProperties.Controls.Add(this.cobNeedleType);
			this.grpProperties.Controls.Add(this.labNeedleType);
			this.grpProperties.Controls.Add(this.numInnerScala);
			this.grpProperties.Controls.Add(this.labInnerScala);
			this.grpProperties.Controls.Add(this.numMainscala);
			this.grpProperties.Controls.Add(this.labMainscala);
			this.grpProperties.Controls.Add(this.numEndvalue);
			this.grpProperties.Controls.Add(this.labEndvalue);
			this.grpProperties.Controls.Add(this.cobTyp);
			this.grpProperties.Controls.Add(this.labType);
			this.grpProperties.Controls.Add(this.numStartvalue);
			this.grpProperties.Controls.Add(this.labStartvalue);
			this.grpProperties.Controls.Add(this.labBackColor);
			this.grpProperties.Controls.Add(this.labLowerSector);
			this.errAnalog.SetError(this.grpProperties, resources.GetString("grpProperties.Error"));
			this.errAnalog.SetIconAlignment(this.grpProperties, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpProperties.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.grpProperties, ((int)(resources.GetObject("grpProperties.IconPadding"))));
			this.grpProperties.Name = "grpProperties";
			this.grpProperties.TabStop = false;
			this.totAnalog.SetToolTip(this.grpProperties, resources.GetString("grpProperties.ToolTip"));
			// 
			// cobDigitAlignement
			// 
			resources.ApplyResources(this.cobDigitAlignement, "cobDigitAlignement");
			this.errAnalog.SetError(this.cobDigitAlignement, resources.GetString("cobDigitAlignement.Error"));
			this.cobDigitAlignement.FormattingEnabled = true;
			this.errAnalog.SetIconAlignment(this.cobDigitAlignement, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobDigitAlignement.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.cobDigitAlignement, ((int)(resources.GetObject("cobDigitAlignement.IconPadding"))));
			this.cobDigitAlignement.Items.AddRange(new object[] {
            resources.GetString("cobDigitAlignement.Items"),
            resources.GetString("cobDigitAlignement.Items1"),
            resources.GetString("cobDigitAlignement.Items2"),
            resources.GetString("cobDigitAlignement.Items3"),
            resources.GetString("cobDigitAlignement.Items4"),
            resources.GetString("cobDigitAlignement.Items5")});
			this.cobDigitAlignement.Name = "cobDigitAlignement";
			this.totAnalog.SetToolTip(this.cobDigitAlignement, resources.GetString("cobDigitAlignement.ToolTip"));
			this.cobDigitAlignement.SelectedIndexChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// labDigitAlignement
			// 
			resources.ApplyResources(this.labDigitAlignement, "labDigitAlignement");
			this.labDigitAlignement.BackColor = System.Drawing.SystemColors.Control;
			this.labDigitAlignement.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labDigitAlignement, resources.GetString("labDigitAlignement.Error"));
			this.errAnalog.SetIconAlignment(this.labDigitAlignement, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labDigitAlignement.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labDigitAlignement, ((int)(resources.GetObject("labDigitAlignement.IconPadding"))));
			this.labDigitAlignement.Name = "labDigitAlignement";
			this.totAnalog.SetToolTip(this.labDigitAlignement, resources.GetString("labDigitAlignement.ToolTip"));
			// 
			// numDecimals
			// 
			resources.ApplyResources(this.numDecimals, "numDecimals");
			this.errAnalog.SetError(this.numDecimals, resources.GetString("numDecimals.Error"));
			this.errAnalog.SetIconAlignment(this.numDecimals, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numDecimals.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.numDecimals, ((int)(resources.GetObject("numDecimals.IconPadding"))));
			this.numDecimals.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.numDecimals.Name = "numDecimals";
			this.totAnalog.SetToolTip(this.numDecimals, resources.GetString("numDecimals.ToolTip"));
			this.numDecimals.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numDecimals.ValueChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// labDecimals
			// 
			resources.ApplyResources(this.labDecimals, "labDecimals");
			this.labDecimals.BackColor = System.Drawing.SystemColors.Control;
			this.labDecimals.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labDecimals, resources.GetString("labDecimals.Error"));
			this.errAnalog.SetIconAlignment(this.labDecimals, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labDecimals.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labDecimals, ((int)(resources.GetObject("labDecimals.IconPadding"))));
			this.labDecimals.Name = "labDecimals";
			this.totAnalog.SetToolTip(this.labDecimals, resources.GetString("labDecimals.ToolTip"));
			// 
			// chkShowDigits
			// 
			resources.ApplyResources(this.chkShowDigits, "chkShowDigits");
			this.errAnalog.SetError(this.chkShowDigits, resources.GetString("chkShowDigits.Error"));
			this.errAnalog.SetIconAlignment(this.chkShowDigits, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkShowDigits.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.chkShowDigits, ((int)(resources.GetObject("chkShowDigits.IconPadding"))));
			this.chkShowDigits.Name = "chkShowDigits";
			this.totAnalog.SetToolTip(this.chkShowDigits, resources.GetString("chkShowDigits.ToolTip"));
			this.chkShowDigits.UseVisualStyleBackColor = true;
			this.chkShowDigits.CheckedChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// labDigits
			// 
			resources.ApplyResources(this.labDigits, "labDigits");
			this.errAnalog.SetError(this.labDigits, resources.GetString("labDigits.Error"));
			this.labDigits.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.errAnalog.SetIconAlignment(this.labDigits, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labDigits.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labDigits, ((int)(resources.GetObject("labDigits.IconPadding"))));
			this.labDigits.Name = "labDigits";
			this.totAnalog.SetToolTip(this.labDigits, resources.GetString("labDigits.ToolTip"));
			// 
			// panPreview
			// 
			resources.ApplyResources(this.panPreview, "panPreview");
			this.panPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.errAnalog.SetError(this.panPreview, resources.GetString("panPreview.Error"));
			this.errAnalog.SetIconAlignment(this.panPreview, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panPreview.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.panPreview, ((int)(resources.GetObject("panPreview.IconPadding"))));
			this.panPreview.Name = "panPreview";
			this.totAnalog.SetToolTip(this.panPreview, resources.GetString("panPreview.ToolTip"));
			// 
			// cobLowerSectorColor
			// 
			resources.ApplyResources(this.cobLowerSectorColor, "cobLowerSectorColor");
			this.cobLowerSectorColor.BackColor = System.Drawing.SystemColors.Control;
			this.errAnalog.SetError(this.cobLowerSectorColor, resources.GetString("cobLowerSectorColor.Error"));
			this.errAnalog.SetIconAlignment(this.cobLowerSectorColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobLowerSectorColor.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.cobLowerSectorColor, ((int)(resources.GetObject("cobLowerSectorColor.IconPadding"))));
			this.cobLowerSectorColor.Name = "cobLowerSectorColor";
			this.cobLowerSectorColor.SelectedColor = System.Drawing.Color.Empty;
			this.totAnalog.SetToolTip(this.cobLowerSectorColor, resources.GetString("cobLowerSectorColor.ToolTip"));
			this.cobLowerSectorColor.UseTranparent = false;
			this.cobLowerSectorColor.SelectedIndexChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// cobMiddleSectorColor
			// 
			resources.ApplyResources(this.cobMiddleSectorColor, "cobMiddleSectorColor");
			this.cobMiddleSectorColor.BackColor = System.Drawing.SystemColors.Control;
			this.errAnalog.SetError(this.cobMiddleSectorColor, resources.GetString("cobMiddleSectorColor.Error"));
			this.errAnalog.SetIconAlignment(this.cobMiddleSectorColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobMiddleSectorColor.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.cobMiddleSectorColor, ((int)(resources.GetObject("cobMiddleSectorColor.IconPadding"))));
			this.cobMiddleSectorColor.Name = "cobMiddleSectorColor";
			this.cobMiddleSectorColor.SelectedColor = System.Drawing.Color.Empty;
			this.totAnalog.SetToolTip(this.cobMiddleSectorColor, resources.GetString("cobMiddleSectorColor.ToolTip"));
			this.cobMiddleSectorColor.UseTranparent = false;
			this.cobMiddleSectorColor.SelectedIndexChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// cobUpperSectorColor
			// 
			resources.ApplyResources(this.cobUpperSectorColor, "cobUpperSectorColor");
			this.cobUpperSectorColor.BackColor = System.Drawing.SystemColors.Control;
			this.errAnalog.SetError(this.cobUpperSectorColor, resources.GetString("cobUpperSectorColor.Error"));
			this.errAnalog.SetIconAlignment(this.cobUpperSectorColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobUpperSectorColor.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.cobUpperSectorColor, ((int)(resources.GetObject("cobUpperSectorColor.IconPadding"))));
			this.cobUpperSectorColor.Name = "cobUpperSectorColor";
			this.cobUpperSectorColor.SelectedColor = System.Drawing.Color.Empty;
			this.totAnalog.SetToolTip(this.cobUpperSectorColor, resources.GetString("cobUpperSectorColor.ToolTip"));
			this.cobUpperSectorColor.UseTranparent = false;
			this.cobUpperSectorColor.SelectedIndexChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// cobForeColor
			// 
			resources.ApplyResources(this.cobForeColor, "cobForeColor");
			this.cobForeColor.BackColor = System.Drawing.SystemColors.Control;
			this.errAnalog.SetError(this.cobForeColor, resources.GetString("cobForeColor.Error"));
			this.errAnalog.SetIconAlignment(this.cobForeColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobForeColor.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.cobForeColor, ((int)(resources.GetObject("cobForeColor.IconPadding"))));
			this.cobForeColor.Name = "cobForeColor";
			this.cobForeColor.SelectedColor = System.Drawing.Color.Empty;
			this.totAnalog.SetToolTip(this.cobForeColor, resources.GetString("cobForeColor.ToolTip"));
			this.cobForeColor.UseTranparent = false;
			this.cobForeColor.SelectedIndexChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// cobBackColor
			// 
			resources.ApplyResources(this.cobBackColor, "cobBackColor");
			this.cobBackColor.BackColor = System.Drawing.SystemColors.Control;
			this.errAnalog.SetError(this.cobBackColor, resources.GetString("cobBackColor.Error"));
			this.errAnalog.SetIconAlignment(this.cobBackColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobBackColor.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.cobBackColor, ((int)(resources.GetObject("cobBackColor.IconPadding"))));
			this.cobBackColor.Name = "cobBackColor";
			this.cobBackColor.SelectedColor = System.Drawing.Color.Empty;
			this.totAnalog.SetToolTip(this.cobBackColor, resources.GetString("cobBackColor.ToolTip"));
			this.cobBackColor.UseTranparent = false;
			this.cobBackColor.SelectedIndexChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// labForeColor
			// 
			resources.ApplyResources(this.labForeColor, "labForeColor");
			this.labForeColor.BackColor = System.Drawing.SystemColors.Control;
			this.labForeColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labForeColor, resources.GetString("labForeColor.Error"));
			this.errAnalog.SetIconAlignment(this.labForeColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labForeColor.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labForeColor, ((int)(resources.GetObject("labForeColor.IconPadding"))));
			this.labForeColor.Name = "labForeColor";
			this.totAnalog.SetToolTip(this.labForeColor, resources.GetString("labForeColor.ToolTip"));
			// 
			// chkAlarmsignal
			// 
			resources.ApplyResources(this.chkAlarmsignal, "chkAlarmsignal");
			this.errAnalog.SetError(this.chkAlarmsignal, resources.GetString("chkAlarmsignal.Error"));
			this.errAnalog.SetIconAlignment(this.chkAlarmsignal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkAlarmsignal.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.chkAlarmsignal, ((int)(resources.GetObject("chkAlarmsignal.IconPadding"))));
			this.chkAlarmsignal.Name = "chkAlarmsignal";
			this.totAnalog.SetToolTip(this.chkAlarmsignal, resources.GetString("chkAlarmsignal.ToolTip"));
			this.chkAlarmsignal.UseVisualStyleBackColor = true;
			this.chkAlarmsignal.CheckedChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// cobTitleAlignement
			// 
			resources.ApplyResources(this.cobTitleAlignement, "cobTitleAlignement");
			this.errAnalog.SetError(this.cobTitleAlignement, resources.GetString("cobTitleAlignement.Error"));
			this.cobTitleAlignement.FormattingEnabled = true;
			this.errAnalog.SetIconAlignment(this.cobTitleAlignement, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobTitleAlignement.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.cobTitleAlignement, ((int)(resources.GetObject("cobTitleAlignement.IconPadding"))));
			this.cobTitleAlignement.Items.AddRange(new object[] {
            resources.GetString("cobTitleAlignement.Items"),
            resources.GetString("cobTitleAlignement.Items1"),
            resources.GetString("cobTitleAlignement.Items2"),
            resources.GetString("cobTitleAlignement.Items3"),
            resources.GetString("cobTitleAlignement.Items4"),
            resources.GetString("cobTitleAlignement.Items5")});
			this.cobTitleAlignement.Name = "cobTitleAlignement";
			this.totAnalog.SetToolTip(this.cobTitleAlignement, resources.GetString("cobTitleAlignement.ToolTip"));
			this.cobTitleAlignement.SelectedValueChanged += new System.EventHandler(this.DrawAnalogmeter);
			this.cobTitleAlignement.TextChanged += new System.EventHandler(this.cob_TextChanged);
			// 
			// labPreview
			// 
			resources.ApplyResources(this.labPreview, "labPreview");
			this.errAnalog.SetError(this.labPreview, resources.GetString("labPreview.Error"));
			this.labPreview.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.errAnalog.SetIconAlignment(this.labPreview, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labPreview.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labPreview, ((int)(resources.GetObject("labPreview.IconPadding"))));
			this.labPreview.Name = "labPreview";
			this.totAnalog.SetToolTip(this.labPreview, resources.GetString("labPreview.ToolTip"));
			// 
			// txtTitel
			// 
			resources.ApplyResources(this.txtTitel, "txtTitel");
			this.errAnalog.SetError(this.txtTitel, resources.GetString("txtTitel.Error"));
			this.errAnalog.SetIconAlignment(this.txtTitel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtTitel.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.txtTitel, ((int)(resources.GetObject("txtTitel.IconPadding"))));
			this.txtTitel.Name = "txtTitel";
			this.totAnalog.SetToolTip(this.txtTitel, resources.GetString("txtTitel.ToolTip"));
			this.txtTitel.TextChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// labTitel
			// 
			resources.ApplyResources(this.labTitel, "labTitel");
			this.labTitel.BackColor = System.Drawing.SystemColors.Control;
			this.labTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labTitel, resources.GetString("labTitel.Error"));
			this.errAnalog.SetIconAlignment(this.labTitel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labTitel.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labTitel, ((int)(resources.GetObject("labTitel.IconPadding"))));
			this.labTitel.Name = "labTitel";
			this.totAnalog.SetToolTip(this.labTitel, resources.GetString("labTitel.ToolTip"));
			// 
			// labTitleAlignement
			// 
			resources.ApplyResources(this.labTitleAlignement, "labTitleAlignement");
			this.labTitleAlignement.BackColor = System.Drawing.SystemColors.Control;
			this.labTitleAlignement.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labTitleAlignement, resources.GetString("labTitleAlignement.Error"));
			this.errAnalog.SetIconAlignment(this.labTitleAlignement, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labTitleAlignement.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labTitleAlignement, ((int)(resources.GetObject("labTitleAlignement.IconPadding"))));
			this.labTitleAlignement.Name = "labTitleAlignement";
			this.totAnalog.SetToolTip(this.labTitleAlignement, resources.GetString("labTitleAlignement.ToolTip"));
			// 
			// labTitel1
			// 
			resources.ApplyResources(this.labTitel1, "labTitel1");
			this.errAnalog.SetError(this.labTitel1, resources.GetString("labTitel1.Error"));
			this.labTitel1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.errAnalog.SetIconAlignment(this.labTitel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labTitel1.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labTitel1, ((int)(resources.GetObject("labTitel1.IconPadding"))));
			this.labTitel1.Name = "labTitel1";
			this.totAnalog.SetToolTip(this.labTitel1, resources.GetString("labTitel1.ToolTip"));
			// 
			// numLowerSectorLimit
			// 
			resources.ApplyResources(this.numLowerSectorLimit, "numLowerSectorLimit");
			this.errAnalog.SetError(this.numLowerSectorLimit, resources.GetString("numLowerSectorLimit.Error"));
			this.errAnalog.SetIconAlignment(this.numLowerSectorLimit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numLowerSectorLimit.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.numLowerSectorLimit, ((int)(resources.GetObject("numLowerSectorLimit.IconPadding"))));
			this.numLowerSectorLimit.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numLowerSectorLimit.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
			this.numLowerSectorLimit.Name = "numLowerSectorLimit";
			this.totAnalog.SetToolTip(this.numLowerSectorLimit, resources.GetString("numLowerSectorLimit.ToolTip"));
			this.numLowerSectorLimit.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numLowerSectorLimit.ValueChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// labLowerSectorLimit
			// 
			resources.ApplyResources(this.labLowerSectorLimit, "labLowerSectorLimit");
			this.labLowerSectorLimit.BackColor = System.Drawing.SystemColors.Control;
			this.labLowerSectorLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labLowerSectorLimit, resources.GetString("labLowerSectorLimit.Error"));
			this.errAnalog.SetIconAlignment(this.labLowerSectorLimit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labLowerSectorLimit.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labLowerSectorLimit, ((int)(resources.GetObject("labLowerSectorLimit.IconPadding"))));
			this.labLowerSectorLimit.Name = "labLowerSectorLimit";
			this.totAnalog.SetToolTip(this.labLowerSectorLimit, resources.GetString("labLowerSectorLimit.ToolTip"));
			// 
			// labLowerSectorColor
			// 
			resources.ApplyResources(this.labLowerSectorColor, "labLowerSectorColor");
			this.labLowerSectorColor.BackColor = System.Drawing.SystemColors.Control;
			this.labLowerSectorColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labLowerSectorColor, resources.GetString("labLowerSectorColor.Error"));
			this.errAnalog.SetIconAlignment(this.labLowerSectorColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labLowerSectorColor.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labLowerSectorColor, ((int)(resources.GetObject("labLowerSectorColor.IconPadding"))));
			this.labLowerSectorColor.Name = "labLowerSectorColor";
			this.totAnalog.SetToolTip(this.labLowerSectorColor, resources.GetString("labLowerSectorColor.ToolTip"));
			// 
			// labMiddleSectorColor
			// 
			resources.ApplyResources(this.labMiddleSectorColor, "labMiddleSectorColor");
			this.labMiddleSectorColor.BackColor = System.Drawing.SystemColors.Control;
			this.labMiddleSectorColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labMiddleSectorColor, resources.GetString("labMiddleSectorColor.Error"));
			this.errAnalog.SetIconAlignment(this.labMiddleSectorColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labMiddleSectorColor.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labMiddleSectorColor, ((int)(resources.GetObject("labMiddleSectorColor.IconPadding"))));
			this.labMiddleSectorColor.Name = "labMiddleSectorColor";
			this.totAnalog.SetToolTip(this.labMiddleSectorColor, resources.GetString("labMiddleSectorColor.ToolTip"));
			// 
			// labMiddleSector
			// 
			resources.ApplyResources(this.labMiddleSector, "labMiddleSector");
			this.errAnalog.SetError(this.labMiddleSector, resources.GetString("labMiddleSector.Error"));
			this.labMiddleSector.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.errAnalog.SetIconAlignment(this.labMiddleSector, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labMiddleSector.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labMiddleSector, ((int)(resources.GetObject("labMiddleSector.IconPadding"))));
			this.labMiddleSector.Name = "labMiddleSector";
			this.totAnalog.SetToolTip(this.labMiddleSector, resources.GetString("labMiddleSector.ToolTip"));
			// 
			// labUpperSector
			// 
			resources.ApplyResources(this.labUpperSector, "labUpperSector");
			this.errAnalog.SetError(this.labUpperSector, resources.GetString("labUpperSector.Error"));
			this.labUpperSector.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.errAnalog.SetIconAlignment(this.labUpperSector, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labUpperSector.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labUpperSector, ((int)(resources.GetObject("labUpperSector.IconPadding"))));
			this.labUpperSector.Name = "labUpperSector";
			this.totAnalog.SetToolTip(this.labUpperSector, resources.GetString("labUpperSector.ToolTip"));
			// 
			// numUpperSectorLimit
			// 
			resources.ApplyResources(this.numUpperSectorLimit, "numUpperSectorLimit");
			this.errAnalog.SetError(this.numUpperSectorLimit, resources.GetString("numUpperSectorLimit.Error"));
			this.errAnalog.SetIconAlignment(this.numUpperSectorLimit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numUpperSectorLimit.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.numUpperSectorLimit, ((int)(resources.GetObject("numUpperSectorLimit.IconPadding"))));
			this.numUpperSectorLimit.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numUpperSectorLimit.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
			this.numUpperSectorLimit.Name = "numUpperSectorLimit";
			this.totAnalog.SetToolTip(this.numUpperSectorLimit, resources.GetString("numUpperSectorLimit.ToolTip"));
			this.numUpperSectorLimit.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
			this.numUpperSectorLimit.ValueChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// labUpperSectorLimit
			// 
			resources.ApplyResources(this.labUpperSectorLimit, "labUpperSectorLimit");
			this.labUpperSectorLimit.BackColor = System.Drawing.SystemColors.Control;
			this.labUpperSectorLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labUpperSectorLimit, resources.GetString("labUpperSectorLimit.Error"));
			this.errAnalog.SetIconAlignment(this.labUpperSectorLimit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labUpperSectorLimit.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labUpperSectorLimit, ((int)(resources.GetObject("labUpperSectorLimit.IconPadding"))));
			this.labUpperSectorLimit.Name = "labUpperSectorLimit";
			this.totAnalog.SetToolTip(this.labUpperSectorLimit, resources.GetString("labUpperSectorLimit.ToolTip"));
			// 
			// labUpperSectorColor
			// 
			resources.ApplyResources(this.labUpperSectorColor, "labUpperSectorColor");
			this.labUpperSectorColor.BackColor = System.Drawing.SystemColors.Control;
			this.labUpperSectorColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labUpperSectorColor, resources.GetString("labUpperSectorColor.Error"));
			this.errAnalog.SetIconAlignment(this.labUpperSectorColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labUpperSectorColor.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labUpperSectorColor, ((int)(resources.GetObject("labUpperSectorColor.IconPadding"))));
			this.labUpperSectorColor.Name = "labUpperSectorColor";
			this.totAnalog.SetToolTip(this.labUpperSectorColor, resources.GetString("labUpperSectorColor.ToolTip"));
			// 
			// numNeedleWidth
			// 
			resources.ApplyResources(this.numNeedleWidth, "numNeedleWidth");
			this.errAnalog.SetError(this.numNeedleWidth, resources.GetString("numNeedleWidth.Error"));
			this.errAnalog.SetIconAlignment(this.numNeedleWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numNeedleWidth.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.numNeedleWidth, ((int)(resources.GetObject("numNeedleWidth.IconPadding"))));
			this.numNeedleWidth.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numNeedleWidth.Name = "numNeedleWidth";
			this.totAnalog.SetToolTip(this.numNeedleWidth, resources.GetString("numNeedleWidth.ToolTip"));
			this.numNeedleWidth.ValueChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// labNeedleWidth
			// 
			resources.ApplyResources(this.labNeedleWidth, "labNeedleWidth");
			this.labNeedleWidth.BackColor = System.Drawing.SystemColors.Control;
			this.labNeedleWidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labNeedleWidth, resources.GetString("labNeedleWidth.Error"));
			this.errAnalog.SetIconAlignment(this.labNeedleWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labNeedleWidth.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labNeedleWidth, ((int)(resources.GetObject("labNeedleWidth.IconPadding"))));
			this.labNeedleWidth.Name = "labNeedleWidth";
			this.totAnalog.SetToolTip(this.labNeedleWidth, resources.GetString("labNeedleWidth.ToolTip"));
			// 
			// labNeedle
			// 
			resources.ApplyResources(this.labNeedle, "labNeedle");
			this.errAnalog.SetError(this.labNeedle, resources.GetString("labNeedle.Error"));
			this.labNeedle.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.errAnalog.SetIconAlignment(this.labNeedle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labNeedle.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labNeedle, ((int)(resources.GetObject("labNeedle.IconPadding"))));
			this.labNeedle.Name = "labNeedle";
			this.totAnalog.SetToolTip(this.labNeedle, resources.GetString("labNeedle.ToolTip"));
			// 
			// cobNeedleColor
			// 
			resources.ApplyResources(this.cobNeedleColor, "cobNeedleColor");
			this.errAnalog.SetError(this.cobNeedleColor, resources.GetString("cobNeedleColor.Error"));
			this.cobNeedleColor.FormattingEnabled = true;
			this.errAnalog.SetIconAlignment(this.cobNeedleColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobNeedleColor.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.cobNeedleColor, ((int)(resources.GetObject("cobNeedleColor.IconPadding"))));
			this.cobNeedleColor.Items.AddRange(new object[] {
            resources.GetString("cobNeedleColor.Items"),
            resources.GetString("cobNeedleColor.Items1"),
            resources.GetString("cobNeedleColor.Items2"),
            resources.GetString("cobNeedleColor.Items3"),
            resources.GetString("cobNeedleColor.Items4"),
            resources.GetString("cobNeedleColor.Items5"),
            resources.GetString("cobNeedleColor.Items6")});
			this.cobNeedleColor.Name = "cobNeedleColor";
			this.totAnalog.SetToolTip(this.cobNeedleColor, resources.GetString("cobNeedleColor.ToolTip"));
			this.cobNeedleColor.SelectedValueChanged += new System.EventHandler(this.DrawAnalogmeter);
			this.cobNeedleColor.TextChanged += new System.EventHandler(this.cob_TextChanged);
			// 
			// labNeedleColor
			// 
			resources.ApplyResources(this.labNeedleColor, "labNeedleColor");
			this.labNeedleColor.BackColor = System.Drawing.SystemColors.Control;
			this.labNeedleColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labNeedleColor, resources.GetString("labNeedleColor.Error"));
			this.errAnalog.SetIconAlignment(this.labNeedleColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labNeedleColor.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labNeedleColor, ((int)(resources.GetObject("labNeedleColor.IconPadding"))));
			this.labNeedleColor.Name = "labNeedleColor";
			this.totAnalog.SetToolTip(this.labNeedleColor, resources.GetString("labNeedleColor.ToolTip"));
			// 
			// cobNeedleType
			// 
			resources.ApplyResources(this.cobNeedleType, "cobNeedleType");
			this.errAnalog.SetError(this.cobNeedleType, resources.GetString("cobNeedleType.Error"));
			this.cobNeedleType.FormattingEnabled = true;
			this.errAnalog.SetIconAlignment(this.cobNeedleType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobNeedleType.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.cobNeedleType, ((int)(resources.GetObject("cobNeedleType.IconPadding"))));
			this.cobNeedleType.Items.AddRange(new object[] {
            resources.GetString("cobNeedleType.Items"),
            resources.GetString("cobNeedleType.Items1")});
			this.cobNeedleType.Name = "cobNeedleType";
			this.totAnalog.SetToolTip(this.cobNeedleType, resources.GetString("cobNeedleType.ToolTip"));
			this.cobNeedleType.SelectedValueChanged += new System.EventHandler(this.DrawAnalogmeter);
			this.cobNeedleType.TextChanged += new System.EventHandler(this.cob_TextChanged);
			// 
			// labNeedleType
			// 
			resources.ApplyResources(this.labNeedleType, "labNeedleType");
			this.labNeedleType.BackColor = System.Drawing.SystemColors.Control;
			this.labNeedleType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labNeedleType, resources.GetString("labNeedleType.Error"));
			this.errAnalog.SetIconAlignment(this.labNeedleType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labNeedleType.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labNeedleType, ((int)(resources.GetObject("labNeedleType.IconPadding"))));
			this.labNeedleType.Name = "labNeedleType";
			this.totAnalog.SetToolTip(this.labNeedleType, resources.GetString("labNeedleType.ToolTip"));
			// 
			// numInnerScala
			// 
			resources.ApplyResources(this.numInnerScala, "numInnerScala");
			this.errAnalog.SetError(this.numInnerScala, resources.GetString("numInnerScala.Error"));
			this.errAnalog.SetIconAlignment(this.numInnerScala, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numInnerScala.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.numInnerScala, ((int)(resources.GetObject("numInnerScala.IconPadding"))));
			this.numInnerScala.Name = "numInnerScala";
			this.totAnalog.SetToolTip(this.numInnerScala, resources.GetString("numInnerScala.ToolTip"));
			this.numInnerScala.ValueChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// labInnerScala
			// 
			resources.ApplyResources(this.labInnerScala, "labInnerScala");
			this.labInnerScala.BackColor = System.Drawing.SystemColors.Control;
			this.labInnerScala.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labInnerScala, resources.GetString("labInnerScala.Error"));
			this.errAnalog.SetIconAlignment(this.labInnerScala, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labInnerScala.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labInnerScala, ((int)(resources.GetObject("labInnerScala.IconPadding"))));
			this.labInnerScala.Name = "labInnerScala";
			this.totAnalog.SetToolTip(this.labInnerScala, resources.GetString("labInnerScala.ToolTip"));
			// 
			// numMainscala
			// 
			resources.ApplyResources(this.numMainscala, "numMainscala");
			this.errAnalog.SetError(this.numMainscala, resources.GetString("numMainscala.Error"));
			this.errAnalog.SetIconAlignment(this.numMainscala, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numMainscala.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.numMainscala, ((int)(resources.GetObject("numMainscala.IconPadding"))));
			this.numMainscala.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numMainscala.Name = "numMainscala";
			this.totAnalog.SetToolTip(this.numMainscala, resources.GetString("numMainscala.ToolTip"));
			this.numMainscala.ValueChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// labMainscala
			// 
			resources.ApplyResources(this.labMainscala, "labMainscala");
			this.labMainscala.BackColor = System.Drawing.SystemColors.Control;
			this.labMainscala.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labMainscala, resources.GetString("labMainscala.Error"));
			this.errAnalog.SetIconAlignment(this.labMainscala, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labMainscala.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labMainscala, ((int)(resources.GetObject("labMainscala.IconPadding"))));
			this.labMainscala.Name = "labMainscala";
			this.totAnalog.SetToolTip(this.labMainscala, resources.GetString("labMainscala.ToolTip"));
			// 
			// numEndvalue
			// 
			resources.ApplyResources(this.numEndvalue, "numEndvalue");
			this.errAnalog.SetError(this.numEndvalue, resources.GetString("numEndvalue.Error"));
			this.errAnalog.SetIconAlignment(this.numEndvalue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numEndvalue.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.numEndvalue, ((int)(resources.GetObject("numEndvalue.IconPadding"))));
			this.numEndvalue.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numEndvalue.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
			this.numEndvalue.Name = "numEndvalue";
			this.totAnalog.SetToolTip(this.numEndvalue, resources.GetString("numEndvalue.ToolTip"));
			this.numEndvalue.ValueChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// labEndvalue
			// 
			resources.ApplyResources(this.labEndvalue, "labEndvalue");
			this.labEndvalue.BackColor = System.Drawing.SystemColors.Control;
			this.labEndvalue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labEndvalue, resources.GetString("labEndvalue.Error"));
			this.errAnalog.SetIconAlignment(this.labEndvalue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labEndvalue.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labEndvalue, ((int)(resources.GetObject("labEndvalue.IconPadding"))));
			this.labEndvalue.Name = "labEndvalue";
			this.totAnalog.SetToolTip(this.labEndvalue, resources.GetString("labEndvalue.ToolTip"));
			// 
			// cobTyp
			// 
			resources.ApplyResources(this.cobTyp, "cobTyp");
			this.errAnalog.SetError(this.cobTyp, resources.GetString("cobTyp.Error"));
			this.cobTyp.FormattingEnabled = true;
			this.errAnalog.SetIconAlignment(this.cobTyp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobTyp.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.cobTyp, ((int)(resources.GetObject("cobTyp.IconPadding"))));
			this.cobTyp.Items.AddRange(new object[] {
            resources.GetString("cobTyp.Items"),
            resources.GetString("cobTyp.Items1"),
            resources.GetString("cobTyp.Items2")});
			this.cobTyp.Name = "cobTyp";
			this.totAnalog.SetToolTip(this.cobTyp, resources.GetString("cobTyp.ToolTip"));
			this.cobTyp.SelectedValueChanged += new System.EventHandler(this.DrawAnalogmeter);
			this.cobTyp.TextChanged += new System.EventHandler(this.cob_TextChanged);
			// 
			// labType
			// 
			resources.ApplyResources(this.labType, "labType");
			this.labType.BackColor = System.Drawing.SystemColors.Control;
			this.labType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labType, resources.GetString("labType.Error"));
			this.errAnalog.SetIconAlignment(this.labType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labType.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labType, ((int)(resources.GetObject("labType.IconPadding"))));
			this.labType.Name = "labType";
			this.totAnalog.SetToolTip(this.labType, resources.GetString("labType.ToolTip"));
			// 
			// numStartvalue
			// 
			resources.ApplyResources(this.numStartvalue, "numStartvalue");
			this.errAnalog.SetError(this.numStartvalue, resources.GetString("numStartvalue.Error"));
			this.errAnalog.SetIconAlignment(this.numStartvalue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numStartvalue.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.numStartvalue, ((int)(resources.GetObject("numStartvalue.IconPadding"))));
			this.numStartvalue.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numStartvalue.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
			this.numStartvalue.Name = "numStartvalue";
			this.totAnalog.SetToolTip(this.numStartvalue, resources.GetString("numStartvalue.ToolTip"));
			this.numStartvalue.ValueChanged += new System.EventHandler(this.DrawAnalogmeter);
			// 
			// labStartvalue
			// 
			resources.ApplyResources(this.labStartvalue, "labStartvalue");
			this.labStartvalue.BackColor = System.Drawing.SystemColors.Control;
			this.labStartvalue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labStartvalue, resources.GetString("labStartvalue.Error"));
			this.errAnalog.SetIconAlignment(this.labStartvalue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labStartvalue.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labStartvalue, ((int)(resources.GetObject("labStartvalue.IconPadding"))));
			this.labStartvalue.Name = "labStartvalue";
			this.totAnalog.SetToolTip(this.labStartvalue, resources.GetString("labStartvalue.ToolTip"));
			// 
			// labBackColor
			// 
			resources.ApplyResources(this.labBackColor, "labBackColor");
			this.labBackColor.BackColor = System.Drawing.SystemColors.Control;
			this.labBackColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errAnalog.SetError(this.labBackColor, resources.GetString("labBackColor.Error"));
			this.errAnalog.SetIconAlignment(this.labBackColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labBackColor.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labBackColor, ((int)(resources.GetObject("labBackColor.IconPadding"))));
			this.labBackColor.Name = "labBackColor";
			this.totAnalog.SetToolTip(this.labBackColor, resources.GetString("labBackColor.ToolTip"));
			// 
			// labLowerSector
			// 
			resources.ApplyResources(this.labLowerSector, "labLowerSector");
			this.errAnalog.SetError(this.labLowerSector, resources.GetString("labLowerSector.Error"));
			this.labLowerSector.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.errAnalog.SetIconAlignment(this.labLowerSector, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labLowerSector.IconAlignment"))));
			this.errAnalog.SetIconPadding(this.labLowerSector, ((int)(resources.GetObject("labLowerSector.IconPadding"))));
			this.labLowerSector.Name = "labLowerSector";
			this.totAnalog.SetToolTip(this.labLowerSector, resources.GetString("labLowerSector.ToolTip"));
			// 
			// errAnalog
			// 
			this.errAnalog.ContainerControl = this;
			resources.ApplyResources(this.errAnalog, "errAnalog");
			// 
			// FrmAnalogmeter
			// 
			this.AcceptButton = this.butOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.grpProperties);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAnalogmeter";
			this.ShowInTaskbar = false;
			this.totAnalog.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmAnalogmeter_HelpButtonClicked);
			this.Load += new System.EventHandler(this.FrmAnalogmeter_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmAnalogmeter_HelpRequested);
			this.grpProperties.ResumeLayout(false);
			this.grpProperties.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDecimals)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLowerSectorLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpperSectorLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNeedleWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numInnerScala)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMainscala)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numEndvalue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStartvalue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errAnalog)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
