namespace Hydrocom6.Forms.ViewerZGraph
{
    partial class FrmDifference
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDifference));
            this.grpText = new System.Windows.Forms.GroupBox();
            this.txtHorizontal = new System.Windows.Forms.TextBox();
            this.grpHorizontal = new System.Windows.Forms.GroupBox();
            this.txtVertical = new System.Windows.Forms.TextBox();
            this.grpLayout = new System.Windows.Forms.GroupBox();
            this.chkShowOneVerticalSpotline = new System.Windows.Forms.CheckBox();
            this.chkShowAbsoluteValues = new System.Windows.Forms.CheckBox();
            this.chkShowNumber = new System.Windows.Forms.CheckBox();
            this.chkAutoPos = new System.Windows.Forms.CheckBox();
            this.cobVerticalTextPosition = new System.Windows.Forms.ComboBox();
            this.labVerticalTextPosition = new System.Windows.Forms.Label();
            this.butFont = new System.Windows.Forms.Button();
            this.chkShowChannelname = new System.Windows.Forms.CheckBox();
            this.cobTextHorizontalPosition = new System.Windows.Forms.ComboBox();
            this.picLineLine = new System.Windows.Forms.PictureBox();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.labHorizontalTextPosition = new System.Windows.Forms.Label();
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
            this.numYIncrement = new System.Windows.Forms.NumericUpDown();
            this.numY2Position = new System.Windows.Forms.NumericUpDown();
            this.labY2Position = new System.Windows.Forms.Label();
            this.numY1Position = new System.Windows.Forms.NumericUpDown();
            this.labY1Position = new System.Windows.Forms.Label();
            this.numX2Position = new System.Windows.Forms.NumericUpDown();
            this.labX2Position = new System.Windows.Forms.Label();
            this.numXIncrement = new System.Windows.Forms.NumericUpDown();
            this.txtSpotname = new System.Windows.Forms.TextBox();
            this.numX1Position = new System.Windows.Forms.NumericUpDown();
            this.labXPosition = new System.Windows.Forms.Label();
            this.labSpotname = new System.Windows.Forms.Label();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.totDifference = new System.Windows.Forms.ToolTip(this.components);
            this.grpText.SuspendLayout();
            this.grpHorizontal.SuspendLayout();
            this.grpLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLineLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStepvalue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShadow)).BeginInit();
            this.grpVariables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numYIncrement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY2Position)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY1Position)).BeginInit();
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
            this.grpText.Controls.Add(this.txtHorizontal);
            this.grpText.Font = null;
            this.grpText.Name = "grpText";
            this.grpText.TabStop = false;
            this.totDifference.SetToolTip(this.grpText, resources.GetString("grpText.ToolTip"));
            // 
            // txtHorizontal
            // 
            this.txtHorizontal.AccessibleDescription = null;
            this.txtHorizontal.AccessibleName = null;
            resources.ApplyResources(this.txtHorizontal, "txtHorizontal");
            this.txtHorizontal.BackgroundImage = null;
            this.txtHorizontal.Name = "txtHorizontal";
            this.txtHorizontal.ReadOnly = true;
            this.totDifference.SetToolTip(this.txtHorizontal, resources.GetString("txtHorizontal.ToolTip"));
            // 
            // grpHorizontal
            // 
            this.grpHorizontal.AccessibleDescription = null;
            this.grpHorizontal.AccessibleName = null;
            resources.ApplyResources(this.grpHorizontal, "grpHorizontal");
            this.grpHorizontal.BackgroundImage = null;
            this.grpHorizontal.Controls.Add(this.txtVertical);
            this.grpHorizontal.Font = null;
            this.grpHorizontal.Name = "grpHorizontal";
            this.grpHorizontal.TabStop = false;
            this.totDifference.SetToolTip(this.grpHorizontal, resources.GetString("grpHorizontal.ToolTip"));
            // 
            // txtVertical
            // 
            this.txtVertical.AccessibleDescription = null;
            this.txtVertical.AccessibleName = null;
            resources.ApplyResources(this.txtVertical, "txtVertical");
            this.txtVertical.BackgroundImage = null;
            this.txtVertical.Name = "txtVertical";
            this.txtVertical.ReadOnly = true;
            this.totDifference.SetToolTip(this.txtVertical, resources.GetString("txtVertical.ToolTip"));
            // 
            // grpLayout
            // 
            this.grpLayout.AccessibleDescription = null;
            this.grpLayout.AccessibleName = null;
            resources.ApplyResources(this.grpLayout, "grpLayout");
            this.grpLayout.BackgroundImage = null;
            this.grpLayout.Controls.Add(this.chkShowOneVerticalSpotline);
            this.grpLayout.Controls.Add(this.chkShowAbsoluteValues);
            this.grpLayout.Controls.Add(this.chkShowNumber);
            this.grpLayout.Controls.Add(this.chkAutoPos);
            this.grpLayout.Controls.Add(this.cobVerticalTextPosition);
            this.grpLayout.Controls.Add(this.labVerticalTextPosition);
            this.grpLayout.Controls.Add(this.butFont);
            this.grpLayout.Controls.Add(this.chkShowChannelname);
            this.grpLayout.Controls.Add(this.cobTextHorizontalPosition);
            this.grpLayout.Controls.Add(this.picLineLine);
            this.grpLayout.Controls.Add(this.picLine);
            this.grpLayout.Controls.Add(this.labHorizontalTextPosition);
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
            this.totDifference.SetToolTip(this.grpLayout, resources.GetString("grpLayout.ToolTip"));
            this.grpLayout.UseCompatibleTextRendering = true;
            // 
            // chkShowOneVerticalSpotline
            // 
            this.chkShowOneVerticalSpotline.AccessibleDescription = null;
            this.chkShowOneVerticalSpotline.AccessibleName = null;
            resources.ApplyResources(this.chkShowOneVerticalSpotline, "chkShowOneVerticalSpotline");
            this.chkShowOneVerticalSpotline.BackgroundImage = null;
            this.chkShowOneVerticalSpotline.Font = null;
            this.chkShowOneVerticalSpotline.Name = "chkShowOneVerticalSpotline";
            this.totDifference.SetToolTip(this.chkShowOneVerticalSpotline, resources.GetString("chkShowOneVerticalSpotline.ToolTip"));
            this.chkShowOneVerticalSpotline.UseVisualStyleBackColor = true;
            this.chkShowOneVerticalSpotline.CheckedChanged += new System.EventHandler(this.RefreshDifference);
            // 
            // chkShowAbsoluteValues
            // 
            this.chkShowAbsoluteValues.AccessibleDescription = null;
            this.chkShowAbsoluteValues.AccessibleName = null;
            resources.ApplyResources(this.chkShowAbsoluteValues, "chkShowAbsoluteValues");
            this.chkShowAbsoluteValues.BackgroundImage = null;
            this.chkShowAbsoluteValues.Font = null;
            this.chkShowAbsoluteValues.Name = "chkShowAbsoluteValues";
            this.totDifference.SetToolTip(this.chkShowAbsoluteValues, resources.GetString("chkShowAbsoluteValues.ToolTip"));
            this.chkShowAbsoluteValues.UseVisualStyleBackColor = true;
            this.chkShowAbsoluteValues.CheckedChanged += new System.EventHandler(this.RefreshDifference);
            // 
            // chkShowNumber
            // 
            this.chkShowNumber.AccessibleDescription = null;
            this.chkShowNumber.AccessibleName = null;
            resources.ApplyResources(this.chkShowNumber, "chkShowNumber");
            this.chkShowNumber.BackgroundImage = null;
            this.chkShowNumber.Font = null;
            this.chkShowNumber.Name = "chkShowNumber";
            this.totDifference.SetToolTip(this.chkShowNumber, resources.GetString("chkShowNumber.ToolTip"));
            this.chkShowNumber.UseVisualStyleBackColor = true;
            this.chkShowNumber.CheckedChanged += new System.EventHandler(this.RefreshDifference);
            // 
            // chkAutoPos
            // 
            this.chkAutoPos.AccessibleDescription = null;
            this.chkAutoPos.AccessibleName = null;
            resources.ApplyResources(this.chkAutoPos, "chkAutoPos");
            this.chkAutoPos.BackgroundImage = null;
            this.chkAutoPos.Font = null;
            this.chkAutoPos.Name = "chkAutoPos";
            this.totDifference.SetToolTip(this.chkAutoPos, resources.GetString("chkAutoPos.ToolTip"));
            this.chkAutoPos.UseVisualStyleBackColor = true;
            this.chkAutoPos.CheckedChanged += new System.EventHandler(this.RefreshDifference);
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
            resources.GetString("cobVerticalTextPosition.Items1")});
            this.cobVerticalTextPosition.Name = "cobVerticalTextPosition";
            this.totDifference.SetToolTip(this.cobVerticalTextPosition, resources.GetString("cobVerticalTextPosition.ToolTip"));
            this.cobVerticalTextPosition.SelectedIndexChanged += new System.EventHandler(this.RefreshDifference);
            // 
            // labVerticalTextPosition
            // 
            this.labVerticalTextPosition.AccessibleDescription = null;
            this.labVerticalTextPosition.AccessibleName = null;
            resources.ApplyResources(this.labVerticalTextPosition, "labVerticalTextPosition");
            this.labVerticalTextPosition.BackColor = System.Drawing.SystemColors.Control;
            this.labVerticalTextPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labVerticalTextPosition.Name = "labVerticalTextPosition";
            this.totDifference.SetToolTip(this.labVerticalTextPosition, resources.GetString("labVerticalTextPosition.ToolTip"));
            // 
            // butFont
            // 
            this.butFont.AccessibleDescription = null;
            this.butFont.AccessibleName = null;
            resources.ApplyResources(this.butFont, "butFont");
            this.butFont.BackgroundImage = Hydrocom6.Properties.Resources.font;
            this.butFont.Font = null;
            this.butFont.Name = "butFont";
            this.totDifference.SetToolTip(this.butFont, resources.GetString("butFont.ToolTip"));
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
            this.totDifference.SetToolTip(this.chkShowChannelname, resources.GetString("chkShowChannelname.ToolTip"));
            this.chkShowChannelname.UseVisualStyleBackColor = true;
            this.chkShowChannelname.CheckedChanged += new System.EventHandler(this.RefreshDifference);
            // 
            // cobTextHorizontalPosition
            // 
            this.cobTextHorizontalPosition.AccessibleDescription = null;
            this.cobTextHorizontalPosition.AccessibleName = null;
            resources.ApplyResources(this.cobTextHorizontalPosition, "cobTextHorizontalPosition");
            this.cobTextHorizontalPosition.BackgroundImage = null;
            this.cobTextHorizontalPosition.Font = null;
            this.cobTextHorizontalPosition.FormattingEnabled = true;
            this.cobTextHorizontalPosition.Items.AddRange(new object[] {
            resources.GetString("cobTextHorizontalPosition.Items"),
            resources.GetString("cobTextHorizontalPosition.Items1")});
            this.cobTextHorizontalPosition.Name = "cobTextHorizontalPosition";
            this.totDifference.SetToolTip(this.cobTextHorizontalPosition, resources.GetString("cobTextHorizontalPosition.ToolTip"));
            this.cobTextHorizontalPosition.SelectedIndexChanged += new System.EventHandler(this.RefreshDifference);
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
            this.totDifference.SetToolTip(this.picLineLine, resources.GetString("picLineLine.ToolTip"));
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
            this.totDifference.SetToolTip(this.picLine, resources.GetString("picLine.ToolTip"));
            this.picLine.Paint += new System.Windows.Forms.PaintEventHandler(this.picLine_Paint);
            // 
            // labHorizontalTextPosition
            // 
            this.labHorizontalTextPosition.AccessibleDescription = null;
            this.labHorizontalTextPosition.AccessibleName = null;
            resources.ApplyResources(this.labHorizontalTextPosition, "labHorizontalTextPosition");
            this.labHorizontalTextPosition.BackColor = System.Drawing.SystemColors.Control;
            this.labHorizontalTextPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labHorizontalTextPosition.Name = "labHorizontalTextPosition";
            this.totDifference.SetToolTip(this.labHorizontalTextPosition, resources.GetString("labHorizontalTextPosition.ToolTip"));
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
            this.totDifference.SetToolTip(this.cobLineWidth, resources.GetString("cobLineWidth.ToolTip"));
            this.cobLineWidth.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobLineWidth_DrawItem);
            this.cobLineWidth.SelectedIndexChanged += new System.EventHandler(this.cobLineWidth_SelectedIndexChanged);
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
            this.totDifference.SetToolTip(this.cobFrameColor, resources.GetString("cobFrameColor.ToolTip"));
            this.cobFrameColor.UseTranparent = false;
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
            this.totDifference.SetToolTip(this.chkShowSpotname, resources.GetString("chkShowSpotname.ToolTip"));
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
            this.totDifference.SetToolTip(this.cobBackColor, resources.GetString("cobBackColor.ToolTip"));
            this.cobBackColor.UseTranparent = true;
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
            this.totDifference.SetToolTip(this.labFrameColor, resources.GetString("labFrameColor.ToolTip"));
            // 
            // numStepvalue
            // 
            this.numStepvalue.AccessibleDescription = null;
            this.numStepvalue.AccessibleName = null;
            resources.ApplyResources(this.numStepvalue, "numStepvalue");
            this.numStepvalue.Font = null;
            this.numStepvalue.Name = "numStepvalue";
            this.totDifference.SetToolTip(this.numStepvalue, resources.GetString("numStepvalue.ToolTip"));
            this.numStepvalue.ValueChanged += new System.EventHandler(this.numStepvalue_ValueChanged);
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
            this.totDifference.SetToolTip(this.cobLineColor, resources.GetString("cobLineColor.ToolTip"));
            this.cobLineColor.UseTranparent = false;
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
            this.totDifference.SetToolTip(this.cobFrameWidth, resources.GetString("cobFrameWidth.ToolTip"));
            this.cobFrameWidth.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobFrameWidth_DrawItem);
            this.cobFrameWidth.SelectedIndexChanged += new System.EventHandler(this.cobFrameWidth_SelectedIndexChanged_1);
            // 
            // labFramewidth
            // 
            this.labFramewidth.AccessibleDescription = null;
            this.labFramewidth.AccessibleName = null;
            resources.ApplyResources(this.labFramewidth, "labFramewidth");
            this.labFramewidth.BackColor = System.Drawing.SystemColors.Control;
            this.labFramewidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labFramewidth.Name = "labFramewidth";
            this.totDifference.SetToolTip(this.labFramewidth, resources.GetString("labFramewidth.ToolTip"));
            // 
            // butSaveDef
            // 
            this.butSaveDef.AccessibleDescription = null;
            this.butSaveDef.AccessibleName = null;
            resources.ApplyResources(this.butSaveDef, "butSaveDef");
            this.butSaveDef.BackgroundImage = Hydrocom6.Properties.Resources.DefaultSave;
            this.butSaveDef.Font = null;
            this.butSaveDef.Name = "butSaveDef";
            this.totDifference.SetToolTip(this.butSaveDef, resources.GetString("butSaveDef.ToolTip"));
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
            this.totDifference.SetToolTip(this.labStepvalue, resources.GetString("labStepvalue.ToolTip"));
            // 
            // butDeleteDef
            // 
            this.butDeleteDef.AccessibleDescription = null;
            this.butDeleteDef.AccessibleName = null;
            resources.ApplyResources(this.butDeleteDef, "butDeleteDef");
            this.butDeleteDef.BackgroundImage = Hydrocom6.Properties.Resources.RecycleBin;
            this.butDeleteDef.Font = null;
            this.butDeleteDef.Name = "butDeleteDef";
            this.totDifference.SetToolTip(this.butDeleteDef, resources.GetString("butDeleteDef.ToolTip"));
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
            this.totDifference.SetToolTip(this.labLineWidth, resources.GetString("labLineWidth.ToolTip"));
            // 
            // txtFont
            // 
            this.txtFont.AccessibleDescription = null;
            this.txtFont.AccessibleName = null;
            resources.ApplyResources(this.txtFont, "txtFont");
            this.txtFont.BackgroundImage = null;
            this.txtFont.Name = "txtFont";
            this.txtFont.ReadOnly = true;
            this.totDifference.SetToolTip(this.txtFont, resources.GetString("txtFont.ToolTip"));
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
            this.totDifference.SetToolTip(this.numAngle, resources.GetString("numAngle.ToolTip"));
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
            this.totDifference.SetToolTip(this.numShadow, resources.GetString("numShadow.ToolTip"));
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
            this.totDifference.SetToolTip(this.labLineColor, resources.GetString("labLineColor.ToolTip"));
            // 
            // labShadow
            // 
            this.labShadow.AccessibleDescription = null;
            this.labShadow.AccessibleName = null;
            resources.ApplyResources(this.labShadow, "labShadow");
            this.labShadow.BackColor = System.Drawing.SystemColors.Control;
            this.labShadow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labShadow.Name = "labShadow";
            this.totDifference.SetToolTip(this.labShadow, resources.GetString("labShadow.ToolTip"));
            // 
            // labAngle
            // 
            this.labAngle.AccessibleDescription = null;
            this.labAngle.AccessibleName = null;
            resources.ApplyResources(this.labAngle, "labAngle");
            this.labAngle.BackColor = System.Drawing.SystemColors.Control;
            this.labAngle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labAngle.Name = "labAngle";
            this.totDifference.SetToolTip(this.labAngle, resources.GetString("labAngle.ToolTip"));
            // 
            // labBackColor
            // 
            this.labBackColor.AccessibleDescription = null;
            this.labBackColor.AccessibleName = null;
            resources.ApplyResources(this.labBackColor, "labBackColor");
            this.labBackColor.BackColor = System.Drawing.SystemColors.Control;
            this.labBackColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labBackColor.Name = "labBackColor";
            this.totDifference.SetToolTip(this.labBackColor, resources.GetString("labBackColor.ToolTip"));
            // 
            // labFont
            // 
            this.labFont.AccessibleDescription = null;
            this.labFont.AccessibleName = null;
            resources.ApplyResources(this.labFont, "labFont");
            this.labFont.BackColor = System.Drawing.SystemColors.Control;
            this.labFont.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labFont.Name = "labFont";
            this.totDifference.SetToolTip(this.labFont, resources.GetString("labFont.ToolTip"));
            // 
            // grpVariables
            // 
            this.grpVariables.AccessibleDescription = null;
            this.grpVariables.AccessibleName = null;
            resources.ApplyResources(this.grpVariables, "grpVariables");
            this.grpVariables.BackgroundImage = null;
            this.grpVariables.Controls.Add(this.numYIncrement);
            this.grpVariables.Controls.Add(this.numY2Position);
            this.grpVariables.Controls.Add(this.labY2Position);
            this.grpVariables.Controls.Add(this.numY1Position);
            this.grpVariables.Controls.Add(this.labY1Position);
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
            this.totDifference.SetToolTip(this.grpVariables, resources.GetString("grpVariables.ToolTip"));
            // 
            // numYIncrement
            // 
            this.numYIncrement.AccessibleDescription = null;
            this.numYIncrement.AccessibleName = null;
            resources.ApplyResources(this.numYIncrement, "numYIncrement");
            this.numYIncrement.DecimalPlaces = 3;
            this.numYIncrement.Font = null;
            this.numYIncrement.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numYIncrement.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numYIncrement.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numYIncrement.Name = "numYIncrement";
            this.totDifference.SetToolTip(this.numYIncrement, resources.GetString("numYIncrement.ToolTip"));
            this.numYIncrement.Value = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numYIncrement.ValueChanged += new System.EventHandler(this.numYIncrement_ValueChanged);
            // 
            // numY2Position
            // 
            this.numY2Position.AccessibleDescription = null;
            this.numY2Position.AccessibleName = null;
            resources.ApplyResources(this.numY2Position, "numY2Position");
            this.numY2Position.DecimalPlaces = 3;
            this.numY2Position.Font = null;
            this.numY2Position.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numY2Position.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numY2Position.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numY2Position.Name = "numY2Position";
            this.totDifference.SetToolTip(this.numY2Position, resources.GetString("numY2Position.ToolTip"));
            this.numY2Position.ValueChanged += new System.EventHandler(this.RefreshDifference);
            // 
            // labY2Position
            // 
            this.labY2Position.AccessibleDescription = null;
            this.labY2Position.AccessibleName = null;
            resources.ApplyResources(this.labY2Position, "labY2Position");
            this.labY2Position.BackColor = System.Drawing.SystemColors.Control;
            this.labY2Position.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labY2Position.Name = "labY2Position";
            this.totDifference.SetToolTip(this.labY2Position, resources.GetString("labY2Position.ToolTip"));
            // 
            // numY1Position
            // 
            this.numY1Position.AccessibleDescription = null;
            this.numY1Position.AccessibleName = null;
            resources.ApplyResources(this.numY1Position, "numY1Position");
            this.numY1Position.DecimalPlaces = 3;
            this.numY1Position.Font = null;
            this.numY1Position.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numY1Position.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numY1Position.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numY1Position.Name = "numY1Position";
            this.totDifference.SetToolTip(this.numY1Position, resources.GetString("numY1Position.ToolTip"));
            this.numY1Position.ValueChanged += new System.EventHandler(this.RefreshDifference);
            // 
            // labY1Position
            // 
            this.labY1Position.AccessibleDescription = null;
            this.labY1Position.AccessibleName = null;
            resources.ApplyResources(this.labY1Position, "labY1Position");
            this.labY1Position.BackColor = System.Drawing.SystemColors.Control;
            this.labY1Position.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labY1Position.Name = "labY1Position";
            this.totDifference.SetToolTip(this.labY1Position, resources.GetString("labY1Position.ToolTip"));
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
            this.totDifference.SetToolTip(this.numX2Position, resources.GetString("numX2Position.ToolTip"));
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
            this.totDifference.SetToolTip(this.labX2Position, resources.GetString("labX2Position.ToolTip"));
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
            this.totDifference.SetToolTip(this.numXIncrement, resources.GetString("numXIncrement.ToolTip"));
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
            this.totDifference.SetToolTip(this.txtSpotname, resources.GetString("txtSpotname.ToolTip"));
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
            this.totDifference.SetToolTip(this.numX1Position, resources.GetString("numX1Position.ToolTip"));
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
            this.totDifference.SetToolTip(this.labXPosition, resources.GetString("labXPosition.ToolTip"));
            // 
            // labSpotname
            // 
            this.labSpotname.AccessibleDescription = null;
            this.labSpotname.AccessibleName = null;
            resources.ApplyResources(this.labSpotname, "labSpotname");
            this.labSpotname.BackColor = System.Drawing.SystemColors.Control;
            this.labSpotname.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labSpotname.Name = "labSpotname";
            this.totDifference.SetToolTip(this.labSpotname, resources.GetString("labSpotname.ToolTip"));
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
            this.totDifference.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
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
            this.totDifference.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // FrmDifference
            // 
            this.AcceptButton = this.butOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.grpVariables);
            this.Controls.Add(this.grpLayout);
            this.Controls.Add(this.grpHorizontal);
            this.Controls.Add(this.grpText);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDifference";
            this.totDifference.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.FrmDifference_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmDifference_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmDifference_HelpRequested);
            this.grpText.ResumeLayout(false);
            this.grpText.PerformLayout();
            this.grpHorizontal.ResumeLayout(false);
            this.grpHorizontal.PerformLayout();
            this.grpLayout.ResumeLayout(false);
            this.grpLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLineLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStepvalue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShadow)).EndInit();
            this.grpVariables.ResumeLayout(false);
            this.grpVariables.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numYIncrement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY2Position)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY1Position)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX2Position)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXIncrement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX1Position)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox grpText;
        private System.Windows.Forms.TextBox txtHorizontal;
        private System.Windows.Forms.GroupBox grpHorizontal;
        private System.Windows.Forms.TextBox txtVertical;
        private System.Windows.Forms.GroupBox grpLayout;
        private System.Windows.Forms.ComboBox cobVerticalTextPosition;
        private System.Windows.Forms.Label labVerticalTextPosition;
        private System.Windows.Forms.Button butFont;
        private System.Windows.Forms.CheckBox chkShowChannelname;
        private System.Windows.Forms.ComboBox cobTextHorizontalPosition;
        private System.Windows.Forms.PictureBox picLineLine;
        private System.Windows.Forms.PictureBox picLine;
        private System.Windows.Forms.Label labHorizontalTextPosition;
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
        private System.Windows.Forms.NumericUpDown numYIncrement;
        private System.Windows.Forms.NumericUpDown numY2Position;
        private System.Windows.Forms.Label labY2Position;
        private System.Windows.Forms.NumericUpDown numY1Position;
        private System.Windows.Forms.Label labY1Position;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.ToolTip totDifference;
        private System.Windows.Forms.CheckBox chkAutoPos;
        private System.Windows.Forms.CheckBox chkShowNumber;
        private System.Windows.Forms.CheckBox chkShowOneVerticalSpotline;
        private System.Windows.Forms.CheckBox chkShowAbsoluteValues;
    }
}
