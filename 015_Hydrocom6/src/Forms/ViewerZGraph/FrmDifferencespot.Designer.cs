namespace Hydrocom6.Forms.ViewerZGraph
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class FrmDifferencespot : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDifferencespot));
			this.grpText = new System.Windows.Forms.GroupBox();
			this.txtVertical = new System.Windows.Forms.TextBox();
			this.grpLayout = new System.Windows.Forms.GroupBox();
			this.chkShowNumber = new System.Windows.Forms.CheckBox();
			this.butFont = new System.Windows.Forms.Button();
			this.chkShowChannelname = new System.Windows.Forms.CheckBox();
			this.cobVerticalTextPosition = new System.Windows.Forms.ComboBox();
			this.picLineLine = new System.Windows.Forms.PictureBox();
			this.picLine = new System.Windows.Forms.PictureBox();
			this.labVerticalTextPosition = new System.Windows.Forms.Label();
			this.cobLineWidth = new System.Windows.Forms.ComboBox();
			this.cobFrameColor = new Hydrocom6.InternControls.ColorPicker();
			this.chkShowSpotname = new System.Windows.Forms.CheckBox();
			this.cobBackColor = new Hydrocom6.InternControls.ColorPicker();
			this.labFrameColor = new System.Windows.Forms.Label();
			this.numStepvalue = new System.Windows.Forms.NumericUpDown();
			this.cobLineColor = new Hydrocom6.InternControls.ColorPicker();
			this.cobFrameWidth = new System.Windows.Forms.ComboBox();
			this.labFramewidth = new System.Windows.Forms.Label();
			this.butSaveDef = new System.Windows.Forms.Button();
			this.labStepvalue = new System.Windows.Forms.Label();
			this.butDeleteDef = new System.Windows.Forms.Button();
			this.labLineWidth = new System.Windows.Forms.Label();
			this.txtFont = new System.Windows.Forms.TextBox();
			this.numAngle = new System.Windows.Forms.NumericUpDown();
			this.numShadow = new System.Windows.Forms.NumericUpDown();
			this.labLineColor = new System.Windows.Forms.Label();
			this.labShadow = new System.Windows.Forms.Label();
			this.labAngle = new System.Windows.Forms.Label();
			this.labBackColor = new System.Windows.Forms.Label();
			this.labFont = new System.Windows.Forms.Label();
			this.grpVariables = new System.Windows.Forms.GroupBox();
			this.chkBoth = new System.Windows.Forms.CheckBox();
			this.numX2Position = new System.Windows.Forms.NumericUpDown();
			this.labX2Position = new System.Windows.Forms.Label();
			this.numXIncrement = new System.Windows.Forms.NumericUpDown();
			this.txtSpotname = new System.Windows.Forms.TextBox();
			this.numX1Position = new System.Windows.Forms.NumericUpDown();
			this.labXPosition = new System.Windows.Forms.Label();
			this.labSpotname = new System.Windows.Forms.Label();
			this.totDifferenceSpot = new System.Windows.Forms.ToolTip(this.components);
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.grpText.SuspendLayout();
			this.grpLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLineLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStepvalue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAngle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numShadow)).BeginInit();
			this.grpVariables.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numX2Position)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numXIncrement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numX1Position)).BeginInit();
			this.SuspendLayout();
			// 
			// grpText
			// 
			this.grpText.AccessibleDescription = null;
			this.grpText.AccessibleName = null;
			resources.ApplyResources(this.grpText, "grpText");
			this.grpText.BackgroundImage = null;
			this.grpText.Controls.Add(this.txtVertical);
			this.grpText.Font = null;
			this.grpText.Name = "grpText";
			this.grpText.TabStop = false;
			this.totDifferenceSpot.SetToolTip(this.grpText, resources.GetString("grpText.ToolTip"));
			// 
			// txtVertical
			// 
			this.txtVertical.AccessibleDescription = null;
			this.txtVertical.AccessibleName = null;
			resources.ApplyResources(this.txtVertical, "txtVertical");
			this.txtVertical.BackgroundImage = null;
			this.txtVertical.Name = "txtVertical";
			this.txtVertical.ReadOnly = true;
			this.totDifferenceSpot.SetToolTip(this.txtVertical, resources.GetString("txtVertical.ToolTip"));
			// 
			// grpLayout
			// 
			this.grpLayout.AccessibleDescription = null;
			this.grpLayout.AccessibleName = null;
			resources.ApplyResources(this.grpLayout, "grpLayout");
			this.grpLayout.BackgroundImage = null;
			this.grpLayout.Controls.Add(this.chkShowNumber);
			this.grpLayout.Controls.Add(this.butFont);
			this.grpLayout.Controls.Add(this.chkShowChannelname);
			this.grpLayout.Controls.Add(this.cobVerticalTextPosition);
			this.grpLayout.Controls.Add(this.picLineLine);
			this.grpLayout.Controls.Add(this.picLine);
			this.grpLayout.Controls.Add(this.labVerticalTextPosition);
			this.grpLayout.Controls.Add(this.cobLineWidth);
			this.grpLayout.Controls.Add(this.cobFrameColor);
			this.grpLayout.Controls.Add(this.chkShowSpotname);
			this.grpLayout.Controls.Add(this.cobBackColor);
			this.grpLayout.Controls.Add(this.labFrameColor);
			this.grpLayout.Controls.Add(this.numStepvalue);
			this.grpLayout.Controls.Add(this.cobLineColor);
			this.grpLayout.Controls.Add(this.cobFrameWidth);
			this.grpLayout.Controls.Add(this.labFramewidth);
			this.grpLayout.Controls.Add(this.butSaveDef);
			this.grpLayout.Controls.Add(this.labStepvalue);
			this.grpLayout.Controls.Add(this.butDeleteDef);
			this.grpLayout.Controls.Add(this.labLineWidth);
			this.grpLayout.Controls.Add(this.txtFont);
			this.grpLayout.Controls.Add(this.numAngle);
			this.grpLayout.Controls.Add(this.numShadow);
			this.grpLayout.Controls.Add(this.labLineColor);
			this.grpLayout.Controls.Add(this.labShadow);
			this.grpLayout.Controls.Add(this.labAngle);
			this.grpLayout.Controls.Add(this.labBackColor);
			this.grpLayout.Controls.Add(this.labFont);
			this.grpLayout.Font = null;
			this.grpLayout.Name = "grpLayout";
			this.grpLayout.TabStop = false;
			this.totDifferenceSpot.SetToolTip(this.grpLayout, resources.GetString("grpLayout.ToolTip"));
			this.grpLayout.UseCompatibleTextRendering = true;
			// 
			// chkShowNumber
			// 
			this.chkShowNumber.AccessibleDescription = null;
			this.chkShowNumber.AccessibleName = null;
			resources.ApplyResources(this.chkShowNumber, "chkShowNumber");
			this.chkShowNumber.BackgroundImage = null;
			this.chkShowNumber.Font = null;
			this.chkShowNumber.Name = "chkShowNumber";
			this.totDifferenceSpot.SetToolTip(this.chkShowNumber, resources.GetString("chkShowNumber.ToolTip"));
			this.chkShowNumber.UseVisualStyleBackColor = true;
			this.chkShowNumber.CheckedChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// butFont
			// 
			this.butFont.AccessibleDescription = null;
			this.butFont.AccessibleName = null;
			resources.ApplyResources(this.butFont, "butFont");
			this.butFont.BackgroundImage = Hydrocom6.Properties.Resources.font;
			this.butFont.Font = null;
			this.butFont.Name = "butFont";
			this.totDifferenceSpot.SetToolTip(this.butFont, resources.GetString("butFont.ToolTip"));
			this.butFont.UseVisualStyleBackColor = true;
			this.butFont.Click += new System.EventHandler(this.butFont_Click);
			// 
			// chkShowChannelname
			// 
			this.chkShowChannelname.AccessibleDescription = null;
			this.chkShowChannelname.AccessibleName = null;
			resources.ApplyResources(this.chkShowChannelname, "chkShowChannelname");
			this.chkShowChannelname.BackgroundImage = null;
			this.chkShowChannelname.Font = null;
			this.chkShowChannelname.Name = "chkShowChannelname";
			this.totDifferenceSpot.SetToolTip(this.chkShowChannelname, resources.GetString("chkShowChannelname.ToolTip"));
			this.chkShowChannelname.UseVisualStyleBackColor = true;
			this.chkShowChannelname.CheckedChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// cobVerticalTextPosition
			// 
			this.cobVerticalTextPosition.AccessibleDescription = null;
			this.cobVerticalTextPosition.AccessibleName = null;
			resources.ApplyResources(this.cobVerticalTextPosition, "cobVerticalTextPosition");
			this.cobVerticalTextPosition.BackgroundImage = null;
			this.cobVerticalTextPosition.Font = null;
			this.cobVerticalTextPosition.FormattingEnabled = true;
			this.cobVerticalTextPosition.Items.AddRange(new object[] {
            resources.GetString("cobVerticalTextPosition.Items"),
            resources.GetString("cobVerticalTextPosition.Items1"),
            resources.GetString("cobVerticalTextPosition.Items2")});
			this.cobVerticalTextPosition.Name = "cobVerticalTextPosition";
			this.totDifferenceSpot.SetToolTip(this.cobVerticalTextPosition, resources.GetString("cobVerticalTextPosition.ToolTip"));
			this.cobVerticalTextPosition.SelectedIndexChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// picLineLine
			// 
			this.picLineLine.AccessibleDescription = null;
			this.picLineLine.AccessibleName = null;
			resources.ApplyResources(this.picLineLine, "picLineLine");
			this.picLineLine.BackColor = System.Drawing.SystemColors.Window;
			this.picLineLine.BackgroundImage = null;
			this.picLineLine.Font = null;
			this.picLineLine.ImageLocation = null;
			this.picLineLine.Name = "picLineLine";
			this.picLineLine.TabStop = false;
			this.totDifferenceSpot.SetToolTip(this.picLineLine, resources.GetString("picLineLine.ToolTip"));
			this.picLineLine.Paint += new System.Windows.Forms.PaintEventHandler(this.picLineLine_Paint);
			// 
			// picLine
			// 
			this.picLine.AccessibleDescription = null;
			this.picLine.AccessibleName = null;
			resources.ApplyResources(this.picLine, "picLine");
			this.picLine.BackColor = System.Drawing.SystemColors.Window;
			this.picLine.BackgroundImage = null;
			this.picLine.Font = null;
			this.picLine.ImageLocation = null;
			this.picLine.Name = "picLine";
			this.picLine.TabStop = false;
			this.totDifferenceSpot.SetToolTip(this.picLine, resources.GetString("picLine.ToolTip"));
			this.picLine.Paint += new System.Windows.Forms.PaintEventHandler(this.picLine_Paint);
			// 
			// labVerticalTextPosition
			// 
			this.labVerticalTextPosition.AccessibleDescription = null;
			this.labVerticalTextPosition.AccessibleName = null;
			resources.ApplyResources(this.labVerticalTextPosition, "labVerticalTextPosition");
			this.labVerticalTextPosition.BackColor = System.Drawing.SystemColors.Control;
			this.labVerticalTextPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labVerticalTextPosition.Name = "labVerticalTextPosition";
			this.totDifferenceSpot.SetToolTip(this.labVerticalTextPosition, resources.GetString("labVerticalTextPosition.ToolTip"));
			// 
			// cobLineWidth
			// 
			this.cobLineWidth.AccessibleDescription = null;
			this.cobLineWidth.AccessibleName = null;
			resources.ApplyResources(this.cobLineWidth, "cobLineWidth");
			this.cobLineWidth.BackgroundImage = null;
			this.cobLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cobLineWidth.Font = null;
			this.cobLineWidth.FormattingEnabled = true;
			this.cobLineWidth.Name = "cobLineWidth";
			this.totDifferenceSpot.SetToolTip(this.cobLineWidth, resources.GetString("cobLineWidth.ToolTip"));
			this.cobLineWidth.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobLineWidth_DrawItem);
			this.cobLineWidth.SelectedIndexChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// cobFrameColor
			// 
			this.cobFrameColor.AccessibleDescription = null;
			this.cobFrameColor.AccessibleName = null;
			resources.ApplyResources(this.cobFrameColor, "cobFrameColor");
			this.cobFrameColor.BackColor = System.Drawing.SystemColors.Control;
			this.cobFrameColor.BackgroundImage = null;
			this.cobFrameColor.Font = null;
			this.cobFrameColor.MinimumSize = new System.Drawing.Size(50, 21);
			this.cobFrameColor.Name = "cobFrameColor";
			this.cobFrameColor.SelectedColor = System.Drawing.Color.Empty;
			this.cobFrameColor.UseTranparent = false;
			this.totDifferenceSpot.SetToolTip(this.cobFrameColor, resources.GetString("cobFrameColor.ToolTip"));
			this.cobFrameColor.SelectedIndexChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// chkShowSpotname
			// 
			this.chkShowSpotname.AccessibleDescription = null;
			this.chkShowSpotname.AccessibleName = null;
			resources.ApplyResources(this.chkShowSpotname, "chkShowSpotname");
			this.chkShowSpotname.BackgroundImage = null;
			this.chkShowSpotname.Font = null;
			this.chkShowSpotname.Name = "chkShowSpotname";
			this.totDifferenceSpot.SetToolTip(this.chkShowSpotname, resources.GetString("chkShowSpotname.ToolTip"));
			this.chkShowSpotname.UseVisualStyleBackColor = true;
			this.chkShowSpotname.CheckedChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// cobBackColor
			// 
			this.cobBackColor.AccessibleDescription = null;
			this.cobBackColor.AccessibleName = null;
			resources.ApplyResources(this.cobBackColor, "cobBackColor");
			this.cobBackColor.BackColor = System.Drawing.SystemColors.Control;
			this.cobBackColor.BackgroundImage = null;
			this.cobBackColor.Font = null;
			this.cobBackColor.MinimumSize = new System.Drawing.Size(50, 21);
			this.cobBackColor.Name = "cobBackColor";
			this.cobBackColor.SelectedColor = System.Drawing.Color.Empty;
			this.cobBackColor.UseTranparent = true;
			this.totDifferenceSpot.SetToolTip(this.cobBackColor, resources.GetString("cobBackColor.ToolTip"));
			this.cobBackColor.SelectedIndexChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// labFrameColor
			// 
			this.labFrameColor.AccessibleDescription = null;
			this.labFrameColor.AccessibleName = null;
			resources.ApplyResources(this.labFrameColor, "labFrameColor");
			this.labFrameColor.BackColor = System.Drawing.SystemColors.Control;
			this.labFrameColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labFrameColor.Name = "labFrameColor";
			this.totDifferenceSpot.SetToolTip(this.labFrameColor, resources.GetString("labFrameColor.ToolTip"));
			// 
			// numStepvalue
			// 
			this.numStepvalue.AccessibleDescription = null;
			this.numStepvalue.AccessibleName = null;
			resources.ApplyResources(this.numStepvalue, "numStepvalue");
			this.numStepvalue.Font = null;
			this.numStepvalue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numStepvalue.Name = "numStepvalue";
			this.totDifferenceSpot.SetToolTip(this.numStepvalue, resources.GetString("numStepvalue.ToolTip"));
			this.numStepvalue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numStepvalue.ValueChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// cobLineColor
			// 
			this.cobLineColor.AccessibleDescription = null;
			this.cobLineColor.AccessibleName = null;
			resources.ApplyResources(this.cobLineColor, "cobLineColor");
			this.cobLineColor.BackColor = System.Drawing.SystemColors.Control;
			this.cobLineColor.BackgroundImage = null;
			this.cobLineColor.Font = null;
			this.cobLineColor.MinimumSize = new System.Drawing.Size(50, 21);
			this.cobLineColor.Name = "cobLineColor";
			this.cobLineColor.SelectedColor = System.Drawing.Color.Empty;
			this.cobLineColor.UseTranparent = false;
			this.totDifferenceSpot.SetToolTip(this.cobLineColor, resources.GetString("cobLineColor.ToolTip"));
			this.cobLineColor.SelectedIndexChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// cobFrameWidth
			// 
			this.cobFrameWidth.AccessibleDescription = null;
			this.cobFrameWidth.AccessibleName = null;
			resources.ApplyResources(this.cobFrameWidth, "cobFrameWidth");
			this.cobFrameWidth.BackgroundImage = null;
			this.cobFrameWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cobFrameWidth.Font = null;
			this.cobFrameWidth.FormattingEnabled = true;
			this.cobFrameWidth.Name = "cobFrameWidth";
			this.totDifferenceSpot.SetToolTip(this.cobFrameWidth, resources.GetString("cobFrameWidth.ToolTip"));
			this.cobFrameWidth.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobFrameWidth_DrawItem);
			this.cobFrameWidth.SelectedIndexChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// labFramewidth
			// 
			this.labFramewidth.AccessibleDescription = null;
			this.labFramewidth.AccessibleName = null;
			resources.ApplyResources(this.labFramewidth, "labFramewidth");
			this.labFramewidth.BackColor = System.Drawing.SystemColors.Control;
			this.labFramewidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labFramewidth.Name = "labFramewidth";
			this.totDifferenceSpot.SetToolTip(this.labFramewidth, resources.GetString("labFramewidth.ToolTip"));
			// 
			// butSaveDef
			// 
			this.butSaveDef.AccessibleDescription = null;
			this.butSaveDef.AccessibleName = null;
			resources.ApplyResources(this.butSaveDef, "butSaveDef");
			this.butSaveDef.BackgroundImage = Hydrocom6.Properties.Resources.DefaultSave;
			this.butSaveDef.Font = null;
			this.butSaveDef.Name = "butSaveDef";
			this.totDifferenceSpot.SetToolTip(this.butSaveDef, resources.GetString("butSaveDef.ToolTip"));
			this.butSaveDef.UseVisualStyleBackColor = true;
			this.butSaveDef.Click += new System.EventHandler(this.butSaveDef_Click);
			// 
			// labStepvalue
			// 
			this.labStepvalue.AccessibleDescription = null;
			this.labStepvalue.AccessibleName = null;
			resources.ApplyResources(this.labStepvalue, "labStepvalue");
			this.labStepvalue.BackColor = System.Drawing.SystemColors.Control;
			this.labStepvalue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labStepvalue.Name = "labStepvalue";
			this.totDifferenceSpot.SetToolTip(this.labStepvalue, resources.GetString("labStepvalue.ToolTip"));
			// 
			// butDeleteDef
			// 
			this.butDeleteDef.AccessibleDescription = null;
			this.butDeleteDef.AccessibleName = null;
			resources.ApplyResources(this.butDeleteDef, "butDeleteDef");
			this.butDeleteDef.BackgroundImage = Hydrocom6.Properties.Resources.RecycleBin;
			this.butDeleteDef.Font = null;
			this.butDeleteDef.Name = "butDeleteDef";
			this.totDifferenceSpot.SetToolTip(this.butDeleteDef, resources.GetString("butDeleteDef.ToolTip"));
			this.butDeleteDef.UseVisualStyleBackColor = true;
			this.butDeleteDef.Click += new System.EventHandler(this.butDeleteDef_Click);
			// 
			// labLineWidth
			// 
			this.labLineWidth.AccessibleDescription = null;
			this.labLineWidth.AccessibleName = null;
			resources.ApplyResources(this.labLineWidth, "labLineWidth");
			this.labLineWidth.BackColor = System.Drawing.SystemColors.Control;
			this.labLineWidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labLineWidth.Name = "labLineWidth";
			this.totDifferenceSpot.SetToolTip(this.labLineWidth, resources.GetString("labLineWidth.ToolTip"));
			// 
			// txtFont
			// 
			this.txtFont.AccessibleDescription = null;
			this.txtFont.AccessibleName = null;
			resources.ApplyResources(this.txtFont, "txtFont");
			this.txtFont.BackgroundImage = null;
			this.txtFont.Name = "txtFont";
			this.txtFont.ReadOnly = true;
			this.totDifferenceSpot.SetToolTip(this.txtFont, resources.GetString("txtFont.ToolTip"));
			// 
			// numAngle
			// 
			this.numAngle.AccessibleDescription = null;
			this.numAngle.AccessibleName = null;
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
			this.totDifferenceSpot.SetToolTip(this.numAngle, resources.GetString("numAngle.ToolTip"));
			this.numAngle.ValueChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// numShadow
			// 
			this.numShadow.AccessibleDescription = null;
			this.numShadow.AccessibleName = null;
			resources.ApplyResources(this.numShadow, "numShadow");
			this.numShadow.DecimalPlaces = 2;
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
			this.totDifferenceSpot.SetToolTip(this.numShadow, resources.GetString("numShadow.ToolTip"));
			this.numShadow.ValueChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// labLineColor
			// 
			this.labLineColor.AccessibleDescription = null;
			this.labLineColor.AccessibleName = null;
			resources.ApplyResources(this.labLineColor, "labLineColor");
			this.labLineColor.BackColor = System.Drawing.SystemColors.Control;
			this.labLineColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labLineColor.Name = "labLineColor";
			this.totDifferenceSpot.SetToolTip(this.labLineColor, resources.GetString("labLineColor.ToolTip"));
			// 
			// labShadow
			// 
			this.labShadow.AccessibleDescription = null;
			this.labShadow.AccessibleName = null;
			resources.ApplyResources(this.labShadow, "labShadow");
			this.labShadow.BackColor = System.Drawing.SystemColors.Control;
			this.labShadow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labShadow.Name = "labShadow";
			this.totDifferenceSpot.SetToolTip(this.labShadow, resources.GetString("labShadow.ToolTip"));
			// 
			// labAngle
			// 
			this.labAngle.AccessibleDescription = null;
			this.labAngle.AccessibleName = null;
			resources.ApplyResources(this.labAngle, "labAngle");
			this.labAngle.BackColor = System.Drawing.SystemColors.Control;
			this.labAngle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labAngle.Name = "labAngle";
			this.totDifferenceSpot.SetToolTip(this.labAngle, resources.GetString("labAngle.ToolTip"));
			// 
			// labBackColor
			// 
			this.labBackColor.AccessibleDescription = null;
			this.labBackColor.AccessibleName = null;
			resources.ApplyResources(this.labBackColor, "labBackColor");
			this.labBackColor.BackColor = System.Drawing.SystemColors.Control;
			this.labBackColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labBackColor.Name = "labBackColor";
			this.totDifferenceSpot.SetToolTip(this.labBackColor, resources.GetString("labBackColor.ToolTip"));
			// 
			// labFont
			// 
			this.labFont.AccessibleDescription = null;
			this.labFont.AccessibleName = null;
			resources.ApplyResources(this.labFont, "labFont");
			this.labFont.BackColor = System.Drawing.SystemColors.Control;
			this.labFont.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labFont.Name = "labFont";
			this.totDifferenceSpot.SetToolTip(this.labFont, resources.GetString("labFont.ToolTip"));
			// 
			// grpVariables
			// 
			this.grpVariables.AccessibleDescription = null;
			this.grpVariables.AccessibleName = null;
			resources.ApplyResources(this.grpVariables, "grpVariables");
			this.grpVariables.BackgroundImage = null;
			this.grpVariables.Controls.Add(this.chkBoth);
			this.grpVariables.Controls.Add(this.numX2Position);
			this.grpVariables.Controls.Add(this.labX2Position);
			this.grpVariables.Controls.Add(this.numXIncrement);
			this.grpVariables.Controls.Add(this.txtSpotname);
			this.grpVariables.Controls.Add(this.numX1Position);
			this.grpVariables.Controls.Add(this.labXPosition);
			this.grpVariables.Controls.Add(this.labSpotname);
			this.grpVariables.Font = null;
			this.grpVariables.Name = "grpVariables";
			this.grpVariables.TabStop = false;
			this.grpVariables.Tag = "";
			this.totDifferenceSpot.SetToolTip(this.grpVariables, resources.GetString("grpVariables.ToolTip"));
			// 
			// chkBoth
			// 
			this.chkBoth.AccessibleDescription = null;
			this.chkBoth.AccessibleName = null;
			resources.ApplyResources(this.chkBoth, "chkBoth");
			this.chkBoth.BackgroundImage = null;
			this.chkBoth.Font = null;
			this.chkBoth.Name = "chkBoth";
			this.totDifferenceSpot.SetToolTip(this.chkBoth, resources.GetString("chkBoth.ToolTip"));
			this.chkBoth.UseVisualStyleBackColor = true;
			this.chkBoth.CheckedChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// numX2Position
			// 
			this.numX2Position.AccessibleDescription = null;
			this.numX2Position.AccessibleName = null;
			resources.ApplyResources(this.numX2Position, "numX2Position");
			this.numX2Position.DecimalPlaces = 3;
			this.numX2Position.Font = null;
			this.numX2Position.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.numX2Position.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numX2Position.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
			this.numX2Position.Name = "numX2Position";
			this.totDifferenceSpot.SetToolTip(this.numX2Position, resources.GetString("numX2Position.ToolTip"));
			this.numX2Position.ValueChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// labX2Position
			// 
			this.labX2Position.AccessibleDescription = null;
			this.labX2Position.AccessibleName = null;
			resources.ApplyResources(this.labX2Position, "labX2Position");
			this.labX2Position.BackColor = System.Drawing.SystemColors.Control;
			this.labX2Position.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labX2Position.Name = "labX2Position";
			this.totDifferenceSpot.SetToolTip(this.labX2Position, resources.GetString("labX2Position.ToolTip"));
			// 
			// numXIncrement
			// 
			this.numXIncrement.AccessibleDescription = null;
			this.numXIncrement.AccessibleName = null;
			resources.ApplyResources(this.numXIncrement, "numXIncrement");
			this.numXIncrement.DecimalPlaces = 3;
			this.numXIncrement.Font = null;
			this.numXIncrement.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.numXIncrement.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
			this.numXIncrement.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.numXIncrement.Name = "numXIncrement";
			this.totDifferenceSpot.SetToolTip(this.numXIncrement, resources.GetString("numXIncrement.ToolTip"));
			this.numXIncrement.Value = new decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.numXIncrement.ValueChanged += new System.EventHandler(this.numXIncrement_ValueChanged);
			// 
			// txtSpotname
			// 
			this.txtSpotname.AccessibleDescription = null;
			this.txtSpotname.AccessibleName = null;
			resources.ApplyResources(this.txtSpotname, "txtSpotname");
			this.txtSpotname.BackgroundImage = null;
			this.txtSpotname.Font = null;
			this.txtSpotname.Name = "txtSpotname";
			this.totDifferenceSpot.SetToolTip(this.txtSpotname, resources.GetString("txtSpotname.ToolTip"));
			this.txtSpotname.TextChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// numX1Position
			// 
			this.numX1Position.AccessibleDescription = null;
			this.numX1Position.AccessibleName = null;
			resources.ApplyResources(this.numX1Position, "numX1Position");
			this.numX1Position.DecimalPlaces = 3;
			this.numX1Position.Font = null;
			this.numX1Position.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.numX1Position.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numX1Position.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
			this.numX1Position.Name = "numX1Position";
			this.totDifferenceSpot.SetToolTip(this.numX1Position, resources.GetString("numX1Position.ToolTip"));
			this.numX1Position.ValueChanged += new System.EventHandler(this.RefreshDifference);
			// 
			// labXPosition
			// 
			this.labXPosition.AccessibleDescription = null;
			this.labXPosition.AccessibleName = null;
			resources.ApplyResources(this.labXPosition, "labXPosition");
			this.labXPosition.BackColor = System.Drawing.SystemColors.Control;
			this.labXPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labXPosition.Name = "labXPosition";
			this.totDifferenceSpot.SetToolTip(this.labXPosition, resources.GetString("labXPosition.ToolTip"));
			// 
			// labSpotname
			// 
			this.labSpotname.AccessibleDescription = null;
			this.labSpotname.AccessibleName = null;
			resources.ApplyResources(this.labSpotname, "labSpotname");
			this.labSpotname.BackColor = System.Drawing.SystemColors.Control;
			this.labSpotname.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labSpotname.Name = "labSpotname";
			this.totDifferenceSpot.SetToolTip(this.labSpotname, resources.GetString("labSpotname.ToolTip"));
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Font = null;
			this.butCancel.Image = Hydrocom6.Properties.Resources.cancel;
			this.butCancel.Name = "butCancel";
			this.totDifferenceSpot.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			this.butCancel.UseVisualStyleBackColor = true;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.butOK.Font = null;
			this.butOK.Image = Hydrocom6.Properties.Resources.accept;
			this.butOK.Name = "butOK";
			this.totDifferenceSpot.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.UseVisualStyleBackColor = true;
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// FrmDifferencespot
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.grpVariables);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.grpLayout);
			this.Controls.Add(this.grpText);
			this.Font = null;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDifferencespot";
			this.totDifferenceSpot.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.FrmDifferencespot_Load);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmDifferencespot_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmDifferencespot_HelpRequested);
			this.grpText.ResumeLayout(false);
			this.grpText.PerformLayout();
			this.grpLayout.ResumeLayout(false);
			this.grpLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLineLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStepvalue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAngle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numShadow)).EndInit();
			this.grpVariables.ResumeLayout(false);
			this.grpVariables.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numX2Position)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numXIncrement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numX1Position)).EndInit();
			this.ResumeLayout(false);

		}
		private System.Windows.Forms.GroupBox grpText;
		private System.Windows.Forms.TextBox txtVertical;
		private System.Windows.Forms.GroupBox grpLayout;
		private System.Windows.Forms.Button butFont;
		private System.Windows.Forms.CheckBox chkShowChannelname;
		private System.Windows.Forms.ComboBox cobVerticalTextPosition;
		private System.Windows.Forms.PictureBox picLineLine;
		private System.Windows.Forms.PictureBox picLine;
		private System.Windows.Forms.Label labVerticalTextPosition;
		private System.Windows.Forms.ComboBox cobLineWidth;
		private Hydrocom6.InternControls.ColorPicker cobFrameColor;
		private System.Windows.Forms.CheckBox chkShowSpotname;
		private Hydrocom6.InternControls.ColorPicker cobBackColor;
		private System.Windows.Forms.Label labFrameColor;
		private System.Windows.Forms.NumericUpDown numStepvalue;
		private Hydrocom6.InternControls.ColorPicker cobLineColor;
		private System.Windows.Forms.ComboBox cobFrameWidth;
		private System.Windows.Forms.Label labFramewidth;
		private System.Windows.Forms.Button butSaveDef;
		private System.Windows.Forms.Label labStepvalue;
		private System.Windows.Forms.Button butDeleteDef;
		private System.Windows.Forms.Label labLineWidth;
		private System.Windows.Forms.TextBox txtFont;
		private System.Windows.Forms.NumericUpDown numAngle;
		private System.Windows.Forms.NumericUpDown numShadow;
		private System.Windows.Forms.Label labLineColor;
		private System.Windows.Forms.Label labShadow;
		private System.Windows.Forms.Label labAngle;
		private System.Windows.Forms.Label labBackColor;
		private System.Windows.Forms.Label labFont;
		private System.Windows.Forms.GroupBox grpVariables;
		private System.Windows.Forms.NumericUpDown numX2Position;
		private System.Windows.Forms.Label labX2Position;
		private System.Windows.Forms.NumericUpDown numXIncrement;
		private System.Windows.Forms.TextBox txtSpotname;
		private System.Windows.Forms.NumericUpDown numX1Position;
		private System.Windows.Forms.Label labXPosition;
		private System.Windows.Forms.Label labSpotname;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.ToolTip totDifferenceSpot;
		private System.Windows.Forms.CheckBox chkBoth;
		private System.Windows.Forms.CheckBox chkShowNumber;
	}
}
