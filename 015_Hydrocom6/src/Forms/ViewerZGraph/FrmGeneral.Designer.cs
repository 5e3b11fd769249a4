namespace Hydrocom6.Forms.ViewerZGraph
{
    partial class FrmGeneral
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGeneral));
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.grpLayout = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cobLegendPosition = new System.Windows.Forms.ComboBox();
            this.labPosition = new System.Windows.Forms.Label();
            this.butFontLegend = new System.Windows.Forms.Button();
            this.txtLegendFont = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labLegend = new System.Windows.Forms.Label();
            this.cobGridColor = new Hydrocom6.InternControls.ColorPicker();
            this.cobMainColor = new Hydrocom6.InternControls.ColorPicker();
            this.cobGradientColor = new Hydrocom6.InternControls.ColorPicker();
            this.cobFrameColor = new Hydrocom6.InternControls.ColorPicker();
            this.cobTitleBackColor = new Hydrocom6.InternControls.ColorPicker();
            this.chkShowlegend = new System.Windows.Forms.CheckBox();
            this.butFont = new System.Windows.Forms.Button();
            this.labPreview = new System.Windows.Forms.Label();
            this.zControl = new ZedGraph.ZedGraphControl();
            this.chkGridVisible = new System.Windows.Forms.CheckBox();
            this.chkFinegrid = new System.Windows.Forms.CheckBox();
            this.chkShowgradient = new System.Windows.Forms.CheckBox();
            this.numGridwidth = new System.Windows.Forms.NumericUpDown();
            this.labGridwidth = new System.Windows.Forms.Label();
            this.numDotpitch = new System.Windows.Forms.NumericUpDown();
            this.labDotpitch = new System.Windows.Forms.Label();
            this.labGridcolor = new System.Windows.Forms.Label();
            this.labGridcaption = new System.Windows.Forms.Label();
            this.labFrameColor = new System.Windows.Forms.Label();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.cobWidth = new System.Windows.Forms.ComboBox();
            this.labFramewidth = new System.Windows.Forms.Label();
            this.labFramecaption = new System.Windows.Forms.Label();
            this.numGradientangle = new System.Windows.Forms.NumericUpDown();
            this.labGradientangle = new System.Windows.Forms.Label();
            this.numAngle = new System.Windows.Forms.NumericUpDown();
            this.numShadow = new System.Windows.Forms.NumericUpDown();
            this.labShadow = new System.Windows.Forms.Label();
            this.labAngle = new System.Windows.Forms.Label();
            this.labMaincolor = new System.Windows.Forms.Label();
            this.txtFont = new System.Windows.Forms.TextBox();
            this.labFont = new System.Windows.Forms.Label();
            this.labTitleBackcolor = new System.Windows.Forms.Label();
            this.labColorcaption = new System.Windows.Forms.Label();
            this.butSave = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.labGradientcolor = new System.Windows.Forms.Label();
            this.grpCaption = new System.Windows.Forms.GroupBox();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.tabElements = new System.Windows.Forms.TabPage();
            this.livElements = new System.Windows.Forms.ListView();
            this.colForm = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colVisible = new System.Windows.Forms.ColumnHeader();
            this.colColor = new System.Windows.Forms.ColumnHeader();
            this.colProp1 = new System.Windows.Forms.ColumnHeader();
            this.colProp2 = new System.Windows.Forms.ColumnHeader();
            this.conElements = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mitEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mitVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.mitVisibleWithAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mitDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mitGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.totGeneral = new System.Windows.Forms.ToolTip(this.components);
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.errGeneral = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabMain.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.grpLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGridwidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDotpitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGradientangle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShadow)).BeginInit();
            this.grpCaption.SuspendLayout();
            this.tabElements.SuspendLayout();
            this.conElements.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errGeneral)).BeginInit();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.AccessibleDescription = null;
            this.tabMain.AccessibleName = null;
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.BackgroundImage = null;
            this.tabMain.Controls.Add(this.tabGeneral);
            this.tabMain.Controls.Add(this.tabElements);
            this.errGeneral.SetError(this.tabMain, resources.GetString("tabMain.Error"));
            this.tabMain.Font = null;
            this.errGeneral.SetIconAlignment(this.tabMain, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabMain.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.tabMain, ((int)(resources.GetObject("tabMain.IconPadding"))));
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.totGeneral.SetToolTip(this.tabMain, resources.GetString("tabMain.ToolTip"));
            // 
            // tabGeneral
            // 
            this.tabGeneral.AccessibleDescription = null;
            this.tabGeneral.AccessibleName = null;
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.BackColor = System.Drawing.Color.Transparent;
            this.tabGeneral.BackgroundImage = null;
            this.tabGeneral.Controls.Add(this.grpLayout);
            this.tabGeneral.Controls.Add(this.grpCaption);
            this.tabGeneral.Font = null;
            this.tabGeneral.Name = "tabGeneral";
            this.totGeneral.SetToolTip(this.tabGeneral, resources.GetString("tabGeneral.ToolTip"));
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // grpLayout
            // 
            this.grpLayout.AccessibleDescription = null;
            this.grpLayout.AccessibleName = null;
            resources.ApplyResources(this.grpLayout, "grpLayout");
            this.grpLayout.BackColor = System.Drawing.SystemColors.Control;
            this.grpLayout.BackgroundImage = null;
            this.grpLayout.Controls.Add(this.label2);
            this.grpLayout.Controls.Add(this.cobLegendPosition);
            this.grpLayout.Controls.Add(this.labPosition);
            this.grpLayout.Controls.Add(this.butFontLegend);
            this.grpLayout.Controls.Add(this.txtLegendFont);
            this.grpLayout.Controls.Add(this.label1);
            this.grpLayout.Controls.Add(this.labLegend);
            this.grpLayout.Controls.Add(this.cobGridColor);
            this.grpLayout.Controls.Add(this.cobMainColor);
            this.grpLayout.Controls.Add(this.cobGradientColor);
            this.grpLayout.Controls.Add(this.cobFrameColor);
            this.grpLayout.Controls.Add(this.cobTitleBackColor);
            this.grpLayout.Controls.Add(this.chkShowlegend);
            this.grpLayout.Controls.Add(this.butFont);
            this.grpLayout.Controls.Add(this.labPreview);
            this.grpLayout.Controls.Add(this.zControl);
            this.grpLayout.Controls.Add(this.chkGridVisible);
            this.grpLayout.Controls.Add(this.chkFinegrid);
            this.grpLayout.Controls.Add(this.chkShowgradient);
            this.grpLayout.Controls.Add(this.numGridwidth);
            this.grpLayout.Controls.Add(this.labGridwidth);
            this.grpLayout.Controls.Add(this.numDotpitch);
            this.grpLayout.Controls.Add(this.labDotpitch);
            this.grpLayout.Controls.Add(this.labGridcolor);
            this.grpLayout.Controls.Add(this.labGridcaption);
            this.grpLayout.Controls.Add(this.labFrameColor);
            this.grpLayout.Controls.Add(this.picLine);
            this.grpLayout.Controls.Add(this.cobWidth);
            this.grpLayout.Controls.Add(this.labFramewidth);
            this.grpLayout.Controls.Add(this.labFramecaption);
            this.grpLayout.Controls.Add(this.numGradientangle);
            this.grpLayout.Controls.Add(this.labGradientangle);
            this.grpLayout.Controls.Add(this.numAngle);
            this.grpLayout.Controls.Add(this.numShadow);
            this.grpLayout.Controls.Add(this.labShadow);
            this.grpLayout.Controls.Add(this.labAngle);
            this.grpLayout.Controls.Add(this.labMaincolor);
            this.grpLayout.Controls.Add(this.txtFont);
            this.grpLayout.Controls.Add(this.labFont);
            this.grpLayout.Controls.Add(this.labTitleBackcolor);
            this.grpLayout.Controls.Add(this.labColorcaption);
            this.grpLayout.Controls.Add(this.butSave);
            this.grpLayout.Controls.Add(this.butDelete);
            this.grpLayout.Controls.Add(this.labGradientcolor);
            this.errGeneral.SetError(this.grpLayout, resources.GetString("grpLayout.Error"));
            this.grpLayout.Font = null;
            this.errGeneral.SetIconAlignment(this.grpLayout, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpLayout.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.grpLayout, ((int)(resources.GetObject("grpLayout.IconPadding"))));
            this.grpLayout.Name = "grpLayout";
            this.grpLayout.TabStop = false;
            this.totGeneral.SetToolTip(this.grpLayout, resources.GetString("grpLayout.ToolTip"));
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.errGeneral.SetError(this.label2, resources.GetString("label2.Error"));
            this.label2.Font = null;
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.errGeneral.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            this.totGeneral.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // cobLegendPosition
            // 
            this.cobLegendPosition.AccessibleDescription = null;
            this.cobLegendPosition.AccessibleName = null;
            resources.ApplyResources(this.cobLegendPosition, "cobLegendPosition");
            this.cobLegendPosition.BackgroundImage = null;
            this.errGeneral.SetError(this.cobLegendPosition, resources.GetString("cobLegendPosition.Error"));
            this.cobLegendPosition.Font = null;
            this.cobLegendPosition.FormattingEnabled = true;
            this.errGeneral.SetIconAlignment(this.cobLegendPosition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobLegendPosition.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.cobLegendPosition, ((int)(resources.GetObject("cobLegendPosition.IconPadding"))));
            this.cobLegendPosition.Items.AddRange(new object[] {
            resources.GetString("cobLegendPosition.Items"),
            resources.GetString("cobLegendPosition.Items1"),
            resources.GetString("cobLegendPosition.Items2"),
            resources.GetString("cobLegendPosition.Items3"),
            resources.GetString("cobLegendPosition.Items4"),
            resources.GetString("cobLegendPosition.Items5"),
            resources.GetString("cobLegendPosition.Items6"),
            resources.GetString("cobLegendPosition.Items7")});
            this.cobLegendPosition.Name = "cobLegendPosition";
            this.totGeneral.SetToolTip(this.cobLegendPosition, resources.GetString("cobLegendPosition.ToolTip"));
            this.cobLegendPosition.SelectedIndexChanged += new System.EventHandler(this.drawPreview);
            // 
            // labPosition
            // 
            this.labPosition.AccessibleDescription = null;
            this.labPosition.AccessibleName = null;
            resources.ApplyResources(this.labPosition, "labPosition");
            this.labPosition.BackColor = System.Drawing.SystemColors.Control;
            this.labPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errGeneral.SetError(this.labPosition, resources.GetString("labPosition.Error"));
            this.errGeneral.SetIconAlignment(this.labPosition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labPosition.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labPosition, ((int)(resources.GetObject("labPosition.IconPadding"))));
            this.labPosition.Name = "labPosition";
            this.totGeneral.SetToolTip(this.labPosition, resources.GetString("labPosition.ToolTip"));
            // 
            // butFontLegend
            // 
            this.butFontLegend.AccessibleDescription = null;
            this.butFontLegend.AccessibleName = null;
            resources.ApplyResources(this.butFontLegend, "butFontLegend");
            this.butFontLegend.BackgroundImage = global::Hydrocom6.Properties.Resources.font;
            this.errGeneral.SetError(this.butFontLegend, resources.GetString("butFontLegend.Error"));
            this.butFontLegend.Font = null;
            this.errGeneral.SetIconAlignment(this.butFontLegend, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butFontLegend.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.butFontLegend, ((int)(resources.GetObject("butFontLegend.IconPadding"))));
            this.butFontLegend.Name = "butFontLegend";
            this.totGeneral.SetToolTip(this.butFontLegend, resources.GetString("butFontLegend.ToolTip"));
            this.butFontLegend.UseVisualStyleBackColor = true;
            this.butFontLegend.Click += new System.EventHandler(this.butFontLegend_Click);
            // 
            // txtLegendFont
            // 
            this.txtLegendFont.AccessibleDescription = null;
            this.txtLegendFont.AccessibleName = null;
            resources.ApplyResources(this.txtLegendFont, "txtLegendFont");
            this.txtLegendFont.BackgroundImage = null;
            this.errGeneral.SetError(this.txtLegendFont, resources.GetString("txtLegendFont.Error"));
            this.errGeneral.SetIconAlignment(this.txtLegendFont, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtLegendFont.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.txtLegendFont, ((int)(resources.GetObject("txtLegendFont.IconPadding"))));
            this.txtLegendFont.Name = "txtLegendFont";
            this.txtLegendFont.ReadOnly = true;
            this.totGeneral.SetToolTip(this.txtLegendFont, resources.GetString("txtLegendFont.ToolTip"));
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errGeneral.SetError(this.label1, resources.GetString("label1.Error"));
            this.errGeneral.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.totGeneral.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // labLegend
            // 
            this.labLegend.AccessibleDescription = null;
            this.labLegend.AccessibleName = null;
            resources.ApplyResources(this.labLegend, "labLegend");
            this.errGeneral.SetError(this.labLegend, resources.GetString("labLegend.Error"));
            this.labLegend.Font = null;
            this.labLegend.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.errGeneral.SetIconAlignment(this.labLegend, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labLegend.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labLegend, ((int)(resources.GetObject("labLegend.IconPadding"))));
            this.labLegend.Name = "labLegend";
            this.totGeneral.SetToolTip(this.labLegend, resources.GetString("labLegend.ToolTip"));
            // 
            // cobGridColor
            // 
            this.cobGridColor.AccessibleDescription = null;
            this.cobGridColor.AccessibleName = null;
            resources.ApplyResources(this.cobGridColor, "cobGridColor");
            this.cobGridColor.BackColor = System.Drawing.SystemColors.Control;
            this.cobGridColor.BackgroundImage = null;
            this.errGeneral.SetError(this.cobGridColor, resources.GetString("cobGridColor.Error"));
            this.cobGridColor.Font = null;
            this.errGeneral.SetIconAlignment(this.cobGridColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobGridColor.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.cobGridColor, ((int)(resources.GetObject("cobGridColor.IconPadding"))));
            this.cobGridColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobGridColor.Name = "cobGridColor";
            this.cobGridColor.SelectedColor = System.Drawing.Color.Empty;
            this.totGeneral.SetToolTip(this.cobGridColor, resources.GetString("cobGridColor.ToolTip"));
            this.cobGridColor.UseTranparent = false;
            this.cobGridColor.SelectedIndexChanged += new System.EventHandler(this.drawPreview);
            // 
            // cobMainColor
            // 
            this.cobMainColor.AccessibleDescription = null;
            this.cobMainColor.AccessibleName = null;
            resources.ApplyResources(this.cobMainColor, "cobMainColor");
            this.cobMainColor.BackColor = System.Drawing.SystemColors.Control;
            this.cobMainColor.BackgroundImage = null;
            this.errGeneral.SetError(this.cobMainColor, resources.GetString("cobMainColor.Error"));
            this.cobMainColor.Font = null;
            this.errGeneral.SetIconAlignment(this.cobMainColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobMainColor.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.cobMainColor, ((int)(resources.GetObject("cobMainColor.IconPadding"))));
            this.cobMainColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobMainColor.Name = "cobMainColor";
            this.cobMainColor.SelectedColor = System.Drawing.Color.Empty;
            this.totGeneral.SetToolTip(this.cobMainColor, resources.GetString("cobMainColor.ToolTip"));
            this.cobMainColor.UseTranparent = false;
            this.cobMainColor.SelectedIndexChanged += new System.EventHandler(this.drawPreview);
            // 
            // cobGradientColor
            // 
            this.cobGradientColor.AccessibleDescription = null;
            this.cobGradientColor.AccessibleName = null;
            resources.ApplyResources(this.cobGradientColor, "cobGradientColor");
            this.cobGradientColor.BackColor = System.Drawing.SystemColors.Control;
            this.cobGradientColor.BackgroundImage = null;
            this.errGeneral.SetError(this.cobGradientColor, resources.GetString("cobGradientColor.Error"));
            this.cobGradientColor.Font = null;
            this.errGeneral.SetIconAlignment(this.cobGradientColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobGradientColor.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.cobGradientColor, ((int)(resources.GetObject("cobGradientColor.IconPadding"))));
            this.cobGradientColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobGradientColor.Name = "cobGradientColor";
            this.cobGradientColor.SelectedColor = System.Drawing.Color.Empty;
            this.totGeneral.SetToolTip(this.cobGradientColor, resources.GetString("cobGradientColor.ToolTip"));
            this.cobGradientColor.UseTranparent = false;
            this.cobGradientColor.SelectedIndexChanged += new System.EventHandler(this.drawPreview);
            // 
            // cobFrameColor
            // 
            this.cobFrameColor.AccessibleDescription = null;
            this.cobFrameColor.AccessibleName = null;
            resources.ApplyResources(this.cobFrameColor, "cobFrameColor");
            this.cobFrameColor.BackColor = System.Drawing.SystemColors.Control;
            this.cobFrameColor.BackgroundImage = null;
            this.errGeneral.SetError(this.cobFrameColor, resources.GetString("cobFrameColor.Error"));
            this.cobFrameColor.Font = null;
            this.errGeneral.SetIconAlignment(this.cobFrameColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobFrameColor.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.cobFrameColor, ((int)(resources.GetObject("cobFrameColor.IconPadding"))));
            this.cobFrameColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobFrameColor.Name = "cobFrameColor";
            this.cobFrameColor.SelectedColor = System.Drawing.Color.Empty;
            this.totGeneral.SetToolTip(this.cobFrameColor, resources.GetString("cobFrameColor.ToolTip"));
            this.cobFrameColor.UseTranparent = false;
            this.cobFrameColor.SelectedIndexChanged += new System.EventHandler(this.drawPreview);
            // 
            // cobTitleBackColor
            // 
            this.cobTitleBackColor.AccessibleDescription = null;
            this.cobTitleBackColor.AccessibleName = null;
            resources.ApplyResources(this.cobTitleBackColor, "cobTitleBackColor");
            this.cobTitleBackColor.BackColor = System.Drawing.SystemColors.Control;
            this.cobTitleBackColor.BackgroundImage = null;
            this.errGeneral.SetError(this.cobTitleBackColor, resources.GetString("cobTitleBackColor.Error"));
            this.cobTitleBackColor.Font = null;
            this.errGeneral.SetIconAlignment(this.cobTitleBackColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobTitleBackColor.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.cobTitleBackColor, ((int)(resources.GetObject("cobTitleBackColor.IconPadding"))));
            this.cobTitleBackColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobTitleBackColor.Name = "cobTitleBackColor";
            this.cobTitleBackColor.SelectedColor = System.Drawing.Color.Empty;
            this.totGeneral.SetToolTip(this.cobTitleBackColor, resources.GetString("cobTitleBackColor.ToolTip"));
            this.cobTitleBackColor.UseTranparent = false;
            this.cobTitleBackColor.SelectedIndexChanged += new System.EventHandler(this.drawTitle);
            // 
            // chkShowlegend
            // 
            this.chkShowlegend.AccessibleDescription = null;
            this.chkShowlegend.AccessibleName = null;
            resources.ApplyResources(this.chkShowlegend, "chkShowlegend");
            this.chkShowlegend.BackgroundImage = null;
            this.errGeneral.SetError(this.chkShowlegend, resources.GetString("chkShowlegend.Error"));
            this.chkShowlegend.Font = null;
            this.errGeneral.SetIconAlignment(this.chkShowlegend, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkShowlegend.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.chkShowlegend, ((int)(resources.GetObject("chkShowlegend.IconPadding"))));
            this.chkShowlegend.Name = "chkShowlegend";
            this.totGeneral.SetToolTip(this.chkShowlegend, resources.GetString("chkShowlegend.ToolTip"));
            this.chkShowlegend.UseVisualStyleBackColor = true;
            this.chkShowlegend.CheckedChanged += new System.EventHandler(this.drawPreview);
            // 
            // butFont
            // 
            this.butFont.AccessibleDescription = null;
            this.butFont.AccessibleName = null;
            resources.ApplyResources(this.butFont, "butFont");
            this.butFont.BackgroundImage = global::Hydrocom6.Properties.Resources.font;
            this.errGeneral.SetError(this.butFont, resources.GetString("butFont.Error"));
            this.butFont.Font = null;
            this.errGeneral.SetIconAlignment(this.butFont, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butFont.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.butFont, ((int)(resources.GetObject("butFont.IconPadding"))));
            this.butFont.Name = "butFont";
            this.totGeneral.SetToolTip(this.butFont, resources.GetString("butFont.ToolTip"));
            this.butFont.UseVisualStyleBackColor = true;
            this.butFont.Click += new System.EventHandler(this.butFont_Click);
            // 
            // labPreview
            // 
            this.labPreview.AccessibleDescription = null;
            this.labPreview.AccessibleName = null;
            resources.ApplyResources(this.labPreview, "labPreview");
            this.errGeneral.SetError(this.labPreview, resources.GetString("labPreview.Error"));
            this.labPreview.Font = null;
            this.labPreview.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.errGeneral.SetIconAlignment(this.labPreview, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labPreview.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labPreview, ((int)(resources.GetObject("labPreview.IconPadding"))));
            this.labPreview.Name = "labPreview";
            this.totGeneral.SetToolTip(this.labPreview, resources.GetString("labPreview.ToolTip"));
            // 
            // zControl
            // 
            this.zControl.AccessibleDescription = null;
            this.zControl.AccessibleName = null;
            resources.ApplyResources(this.zControl, "zControl");
            this.zControl.BackgroundImage = null;
            this.zControl.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.errGeneral.SetError(this.zControl, resources.GetString("zControl.Error"));
            this.zControl.Font = null;
            this.errGeneral.SetIconAlignment(this.zControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("zControl.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.zControl, ((int)(resources.GetObject("zControl.IconPadding"))));
            this.zControl.Name = "zControl";
            this.zControl.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            this.zControl.ScrollGrace = 0D;
            this.zControl.ScrollMaxX = 0D;
            this.zControl.ScrollMaxY = 0D;
            this.zControl.ScrollMaxY2 = 0D;
            this.zControl.ScrollMinX = 0D;
            this.zControl.ScrollMinY = 0D;
            this.zControl.ScrollMinY2 = 0D;
            this.totGeneral.SetToolTip(this.zControl, resources.GetString("zControl.ToolTip"));
            // 
            // chkGridVisible
            // 
            this.chkGridVisible.AccessibleDescription = null;
            this.chkGridVisible.AccessibleName = null;
            resources.ApplyResources(this.chkGridVisible, "chkGridVisible");
            this.chkGridVisible.BackgroundImage = null;
            this.errGeneral.SetError(this.chkGridVisible, resources.GetString("chkGridVisible.Error"));
            this.chkGridVisible.Font = null;
            this.errGeneral.SetIconAlignment(this.chkGridVisible, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkGridVisible.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.chkGridVisible, ((int)(resources.GetObject("chkGridVisible.IconPadding"))));
            this.chkGridVisible.Name = "chkGridVisible";
            this.totGeneral.SetToolTip(this.chkGridVisible, resources.GetString("chkGridVisible.ToolTip"));
            this.chkGridVisible.UseVisualStyleBackColor = true;
            this.chkGridVisible.CheckedChanged += new System.EventHandler(this.chkGridVisible_CheckedChanged);
            // 
            // chkFinegrid
            // 
            this.chkFinegrid.AccessibleDescription = null;
            this.chkFinegrid.AccessibleName = null;
            resources.ApplyResources(this.chkFinegrid, "chkFinegrid");
            this.chkFinegrid.BackgroundImage = null;
            this.errGeneral.SetError(this.chkFinegrid, resources.GetString("chkFinegrid.Error"));
            this.chkFinegrid.Font = null;
            this.errGeneral.SetIconAlignment(this.chkFinegrid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkFinegrid.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.chkFinegrid, ((int)(resources.GetObject("chkFinegrid.IconPadding"))));
            this.chkFinegrid.Name = "chkFinegrid";
            this.totGeneral.SetToolTip(this.chkFinegrid, resources.GetString("chkFinegrid.ToolTip"));
            this.chkFinegrid.UseVisualStyleBackColor = true;
            this.chkFinegrid.CheckedChanged += new System.EventHandler(this.drawPreview);
            // 
            // chkShowgradient
            // 
            this.chkShowgradient.AccessibleDescription = null;
            this.chkShowgradient.AccessibleName = null;
            resources.ApplyResources(this.chkShowgradient, "chkShowgradient");
            this.chkShowgradient.BackgroundImage = null;
            this.chkShowgradient.Checked = true;
            this.chkShowgradient.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errGeneral.SetError(this.chkShowgradient, resources.GetString("chkShowgradient.Error"));
            this.chkShowgradient.Font = null;
            this.errGeneral.SetIconAlignment(this.chkShowgradient, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkShowgradient.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.chkShowgradient, ((int)(resources.GetObject("chkShowgradient.IconPadding"))));
            this.chkShowgradient.Name = "chkShowgradient";
            this.totGeneral.SetToolTip(this.chkShowgradient, resources.GetString("chkShowgradient.ToolTip"));
            this.chkShowgradient.UseVisualStyleBackColor = true;
            this.chkShowgradient.CheckedChanged += new System.EventHandler(this.chkShowgradient_CheckedChanged);
            // 
            // numGridwidth
            // 
            this.numGridwidth.AccessibleDescription = null;
            this.numGridwidth.AccessibleName = null;
            resources.ApplyResources(this.numGridwidth, "numGridwidth");
            this.errGeneral.SetError(this.numGridwidth, resources.GetString("numGridwidth.Error"));
            this.errGeneral.SetIconAlignment(this.numGridwidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numGridwidth.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.numGridwidth, ((int)(resources.GetObject("numGridwidth.IconPadding"))));
            this.numGridwidth.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numGridwidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGridwidth.Name = "numGridwidth";
            this.totGeneral.SetToolTip(this.numGridwidth, resources.GetString("numGridwidth.ToolTip"));
            this.numGridwidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGridwidth.ValueChanged += new System.EventHandler(this.drawPreview);
            // 
            // labGridwidth
            // 
            this.labGridwidth.AccessibleDescription = null;
            this.labGridwidth.AccessibleName = null;
            resources.ApplyResources(this.labGridwidth, "labGridwidth");
            this.labGridwidth.BackColor = System.Drawing.SystemColors.Control;
            this.labGridwidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errGeneral.SetError(this.labGridwidth, resources.GetString("labGridwidth.Error"));
            this.errGeneral.SetIconAlignment(this.labGridwidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labGridwidth.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labGridwidth, ((int)(resources.GetObject("labGridwidth.IconPadding"))));
            this.labGridwidth.Name = "labGridwidth";
            this.totGeneral.SetToolTip(this.labGridwidth, resources.GetString("labGridwidth.ToolTip"));
            // 
            // numDotpitch
            // 
            this.numDotpitch.AccessibleDescription = null;
            this.numDotpitch.AccessibleName = null;
            resources.ApplyResources(this.numDotpitch, "numDotpitch");
            this.errGeneral.SetError(this.numDotpitch, resources.GetString("numDotpitch.Error"));
            this.errGeneral.SetIconAlignment(this.numDotpitch, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numDotpitch.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.numDotpitch, ((int)(resources.GetObject("numDotpitch.IconPadding"))));
            this.numDotpitch.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numDotpitch.Name = "numDotpitch";
            this.totGeneral.SetToolTip(this.numDotpitch, resources.GetString("numDotpitch.ToolTip"));
            this.numDotpitch.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numDotpitch.ValueChanged += new System.EventHandler(this.drawPreview);
            // 
            // labDotpitch
            // 
            this.labDotpitch.AccessibleDescription = null;
            this.labDotpitch.AccessibleName = null;
            resources.ApplyResources(this.labDotpitch, "labDotpitch");
            this.labDotpitch.BackColor = System.Drawing.SystemColors.Control;
            this.labDotpitch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errGeneral.SetError(this.labDotpitch, resources.GetString("labDotpitch.Error"));
            this.errGeneral.SetIconAlignment(this.labDotpitch, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labDotpitch.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labDotpitch, ((int)(resources.GetObject("labDotpitch.IconPadding"))));
            this.labDotpitch.Name = "labDotpitch";
            this.totGeneral.SetToolTip(this.labDotpitch, resources.GetString("labDotpitch.ToolTip"));
            // 
            // labGridcolor
            // 
            this.labGridcolor.AccessibleDescription = null;
            this.labGridcolor.AccessibleName = null;
            resources.ApplyResources(this.labGridcolor, "labGridcolor");
            this.labGridcolor.BackColor = System.Drawing.SystemColors.Control;
            this.labGridcolor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errGeneral.SetError(this.labGridcolor, resources.GetString("labGridcolor.Error"));
            this.errGeneral.SetIconAlignment(this.labGridcolor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labGridcolor.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labGridcolor, ((int)(resources.GetObject("labGridcolor.IconPadding"))));
            this.labGridcolor.Name = "labGridcolor";
            this.totGeneral.SetToolTip(this.labGridcolor, resources.GetString("labGridcolor.ToolTip"));
            // 
            // labGridcaption
            // 
            this.labGridcaption.AccessibleDescription = null;
            this.labGridcaption.AccessibleName = null;
            resources.ApplyResources(this.labGridcaption, "labGridcaption");
            this.errGeneral.SetError(this.labGridcaption, resources.GetString("labGridcaption.Error"));
            this.labGridcaption.Font = null;
            this.labGridcaption.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.errGeneral.SetIconAlignment(this.labGridcaption, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labGridcaption.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labGridcaption, ((int)(resources.GetObject("labGridcaption.IconPadding"))));
            this.labGridcaption.Name = "labGridcaption";
            this.totGeneral.SetToolTip(this.labGridcaption, resources.GetString("labGridcaption.ToolTip"));
            // 
            // labFrameColor
            // 
            this.labFrameColor.AccessibleDescription = null;
            this.labFrameColor.AccessibleName = null;
            resources.ApplyResources(this.labFrameColor, "labFrameColor");
            this.labFrameColor.BackColor = System.Drawing.SystemColors.Control;
            this.labFrameColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errGeneral.SetError(this.labFrameColor, resources.GetString("labFrameColor.Error"));
            this.errGeneral.SetIconAlignment(this.labFrameColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labFrameColor.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labFrameColor, ((int)(resources.GetObject("labFrameColor.IconPadding"))));
            this.labFrameColor.Name = "labFrameColor";
            this.totGeneral.SetToolTip(this.labFrameColor, resources.GetString("labFrameColor.ToolTip"));
            // 
            // picLine
            // 
            this.picLine.AccessibleDescription = null;
            this.picLine.AccessibleName = null;
            resources.ApplyResources(this.picLine, "picLine");
            this.picLine.BackColor = System.Drawing.SystemColors.Window;
            this.picLine.BackgroundImage = null;
            this.errGeneral.SetError(this.picLine, resources.GetString("picLine.Error"));
            this.picLine.Font = null;
            this.errGeneral.SetIconAlignment(this.picLine, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picLine.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.picLine, ((int)(resources.GetObject("picLine.IconPadding"))));
            this.picLine.ImageLocation = null;
            this.picLine.Name = "picLine";
            this.picLine.TabStop = false;
            this.totGeneral.SetToolTip(this.picLine, resources.GetString("picLine.ToolTip"));
            // 
            // cobWidth
            // 
            this.cobWidth.AccessibleDescription = null;
            this.cobWidth.AccessibleName = null;
            resources.ApplyResources(this.cobWidth, "cobWidth");
            this.cobWidth.BackgroundImage = null;
            this.cobWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.errGeneral.SetError(this.cobWidth, resources.GetString("cobWidth.Error"));
            this.cobWidth.Font = null;
            this.cobWidth.FormattingEnabled = true;
            this.errGeneral.SetIconAlignment(this.cobWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobWidth.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.cobWidth, ((int)(resources.GetObject("cobWidth.IconPadding"))));
            this.cobWidth.Name = "cobWidth";
            this.totGeneral.SetToolTip(this.cobWidth, resources.GetString("cobWidth.ToolTip"));
            this.cobWidth.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobWidth_DrawItem);
            this.cobWidth.SelectedIndexChanged += new System.EventHandler(this.drawPreview);
            this.cobWidth.TextChanged += new System.EventHandler(this.cob_Textchanged);
            // 
            // labFramewidth
            // 
            this.labFramewidth.AccessibleDescription = null;
            this.labFramewidth.AccessibleName = null;
            resources.ApplyResources(this.labFramewidth, "labFramewidth");
            this.labFramewidth.BackColor = System.Drawing.SystemColors.Control;
            this.labFramewidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errGeneral.SetError(this.labFramewidth, resources.GetString("labFramewidth.Error"));
            this.errGeneral.SetIconAlignment(this.labFramewidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labFramewidth.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labFramewidth, ((int)(resources.GetObject("labFramewidth.IconPadding"))));
            this.labFramewidth.Name = "labFramewidth";
            this.totGeneral.SetToolTip(this.labFramewidth, resources.GetString("labFramewidth.ToolTip"));
            // 
            // labFramecaption
            // 
            this.labFramecaption.AccessibleDescription = null;
            this.labFramecaption.AccessibleName = null;
            resources.ApplyResources(this.labFramecaption, "labFramecaption");
            this.errGeneral.SetError(this.labFramecaption, resources.GetString("labFramecaption.Error"));
            this.labFramecaption.Font = null;
            this.labFramecaption.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.errGeneral.SetIconAlignment(this.labFramecaption, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labFramecaption.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labFramecaption, ((int)(resources.GetObject("labFramecaption.IconPadding"))));
            this.labFramecaption.Name = "labFramecaption";
            this.totGeneral.SetToolTip(this.labFramecaption, resources.GetString("labFramecaption.ToolTip"));
            // 
            // numGradientangle
            // 
            this.numGradientangle.AccessibleDescription = null;
            this.numGradientangle.AccessibleName = null;
            resources.ApplyResources(this.numGradientangle, "numGradientangle");
            this.errGeneral.SetError(this.numGradientangle, resources.GetString("numGradientangle.Error"));
            this.errGeneral.SetIconAlignment(this.numGradientangle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numGradientangle.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.numGradientangle, ((int)(resources.GetObject("numGradientangle.IconPadding"))));
            this.numGradientangle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numGradientangle.Name = "numGradientangle";
            this.totGeneral.SetToolTip(this.numGradientangle, resources.GetString("numGradientangle.ToolTip"));
            this.numGradientangle.ValueChanged += new System.EventHandler(this.drawPreview);
            // 
            // labGradientangle
            // 
            this.labGradientangle.AccessibleDescription = null;
            this.labGradientangle.AccessibleName = null;
            resources.ApplyResources(this.labGradientangle, "labGradientangle");
            this.labGradientangle.BackColor = System.Drawing.SystemColors.Control;
            this.labGradientangle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errGeneral.SetError(this.labGradientangle, resources.GetString("labGradientangle.Error"));
            this.errGeneral.SetIconAlignment(this.labGradientangle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labGradientangle.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labGradientangle, ((int)(resources.GetObject("labGradientangle.IconPadding"))));
            this.labGradientangle.Name = "labGradientangle";
            this.totGeneral.SetToolTip(this.labGradientangle, resources.GetString("labGradientangle.ToolTip"));
            // 
            // numAngle
            // 
            this.numAngle.AccessibleDescription = null;
            this.numAngle.AccessibleName = null;
            resources.ApplyResources(this.numAngle, "numAngle");
            this.errGeneral.SetError(this.numAngle, resources.GetString("numAngle.Error"));
            this.errGeneral.SetIconAlignment(this.numAngle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numAngle.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.numAngle, ((int)(resources.GetObject("numAngle.IconPadding"))));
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
            this.totGeneral.SetToolTip(this.numAngle, resources.GetString("numAngle.ToolTip"));
            this.numAngle.ValueChanged += new System.EventHandler(this.drawTitle);
            // 
            // numShadow
            // 
            this.numShadow.AccessibleDescription = null;
            this.numShadow.AccessibleName = null;
            resources.ApplyResources(this.numShadow, "numShadow");
            this.numShadow.DecimalPlaces = 2;
            this.errGeneral.SetError(this.numShadow, resources.GetString("numShadow.Error"));
            this.errGeneral.SetIconAlignment(this.numShadow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numShadow.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.numShadow, ((int)(resources.GetObject("numShadow.IconPadding"))));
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
            this.totGeneral.SetToolTip(this.numShadow, resources.GetString("numShadow.ToolTip"));
            this.numShadow.ValueChanged += new System.EventHandler(this.drawTitle);
            // 
            // labShadow
            // 
            this.labShadow.AccessibleDescription = null;
            this.labShadow.AccessibleName = null;
            resources.ApplyResources(this.labShadow, "labShadow");
            this.labShadow.BackColor = System.Drawing.SystemColors.Control;
            this.labShadow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errGeneral.SetError(this.labShadow, resources.GetString("labShadow.Error"));
            this.errGeneral.SetIconAlignment(this.labShadow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labShadow.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labShadow, ((int)(resources.GetObject("labShadow.IconPadding"))));
            this.labShadow.Name = "labShadow";
            this.totGeneral.SetToolTip(this.labShadow, resources.GetString("labShadow.ToolTip"));
            // 
            // labAngle
            // 
            this.labAngle.AccessibleDescription = null;
            this.labAngle.AccessibleName = null;
            resources.ApplyResources(this.labAngle, "labAngle");
            this.labAngle.BackColor = System.Drawing.SystemColors.Control;
            this.labAngle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errGeneral.SetError(this.labAngle, resources.GetString("labAngle.Error"));
            this.errGeneral.SetIconAlignment(this.labAngle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labAngle.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labAngle, ((int)(resources.GetObject("labAngle.IconPadding"))));
            this.labAngle.Name = "labAngle";
            this.totGeneral.SetToolTip(this.labAngle, resources.GetString("labAngle.ToolTip"));
            // 
            // labMaincolor
            // 
            this.labMaincolor.AccessibleDescription = null;
            this.labMaincolor.AccessibleName = null;
            resources.ApplyResources(this.labMaincolor, "labMaincolor");
            this.labMaincolor.BackColor = System.Drawing.SystemColors.Control;
            this.labMaincolor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errGeneral.SetError(this.labMaincolor, resources.GetString("labMaincolor.Error"));
            this.errGeneral.SetIconAlignment(this.labMaincolor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labMaincolor.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labMaincolor, ((int)(resources.GetObject("labMaincolor.IconPadding"))));
            this.labMaincolor.Name = "labMaincolor";
            this.totGeneral.SetToolTip(this.labMaincolor, resources.GetString("labMaincolor.ToolTip"));
            // 
            // txtFont
            // 
            this.txtFont.AccessibleDescription = null;
            this.txtFont.AccessibleName = null;
            resources.ApplyResources(this.txtFont, "txtFont");
            this.txtFont.BackgroundImage = null;
            this.errGeneral.SetError(this.txtFont, resources.GetString("txtFont.Error"));
            this.errGeneral.SetIconAlignment(this.txtFont, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtFont.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.txtFont, ((int)(resources.GetObject("txtFont.IconPadding"))));
            this.txtFont.Name = "txtFont";
            this.txtFont.ReadOnly = true;
            this.totGeneral.SetToolTip(this.txtFont, resources.GetString("txtFont.ToolTip"));
            // 
            // labFont
            // 
            this.labFont.AccessibleDescription = null;
            this.labFont.AccessibleName = null;
            resources.ApplyResources(this.labFont, "labFont");
            this.labFont.BackColor = System.Drawing.SystemColors.Control;
            this.labFont.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errGeneral.SetError(this.labFont, resources.GetString("labFont.Error"));
            this.errGeneral.SetIconAlignment(this.labFont, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labFont.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labFont, ((int)(resources.GetObject("labFont.IconPadding"))));
            this.labFont.Name = "labFont";
            this.totGeneral.SetToolTip(this.labFont, resources.GetString("labFont.ToolTip"));
            // 
            // labTitleBackcolor
            // 
            this.labTitleBackcolor.AccessibleDescription = null;
            this.labTitleBackcolor.AccessibleName = null;
            resources.ApplyResources(this.labTitleBackcolor, "labTitleBackcolor");
            this.labTitleBackcolor.BackColor = System.Drawing.SystemColors.Control;
            this.labTitleBackcolor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errGeneral.SetError(this.labTitleBackcolor, resources.GetString("labTitleBackcolor.Error"));
            this.errGeneral.SetIconAlignment(this.labTitleBackcolor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labTitleBackcolor.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labTitleBackcolor, ((int)(resources.GetObject("labTitleBackcolor.IconPadding"))));
            this.labTitleBackcolor.Name = "labTitleBackcolor";
            this.totGeneral.SetToolTip(this.labTitleBackcolor, resources.GetString("labTitleBackcolor.ToolTip"));
            // 
            // labColorcaption
            // 
            this.labColorcaption.AccessibleDescription = null;
            this.labColorcaption.AccessibleName = null;
            resources.ApplyResources(this.labColorcaption, "labColorcaption");
            this.errGeneral.SetError(this.labColorcaption, resources.GetString("labColorcaption.Error"));
            this.labColorcaption.Font = null;
            this.labColorcaption.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.errGeneral.SetIconAlignment(this.labColorcaption, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labColorcaption.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labColorcaption, ((int)(resources.GetObject("labColorcaption.IconPadding"))));
            this.labColorcaption.Name = "labColorcaption";
            this.totGeneral.SetToolTip(this.labColorcaption, resources.GetString("labColorcaption.ToolTip"));
            // 
            // butSave
            // 
            this.butSave.AccessibleDescription = null;
            this.butSave.AccessibleName = null;
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.BackgroundImage = global::Hydrocom6.Properties.Resources.DefaultSave;
            this.errGeneral.SetError(this.butSave, resources.GetString("butSave.Error"));
            this.butSave.Font = null;
            this.errGeneral.SetIconAlignment(this.butSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSave.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.butSave, ((int)(resources.GetObject("butSave.IconPadding"))));
            this.butSave.Name = "butSave";
            this.totGeneral.SetToolTip(this.butSave, resources.GetString("butSave.ToolTip"));
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butDelete
            // 
            this.butDelete.AccessibleDescription = null;
            this.butDelete.AccessibleName = null;
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.BackgroundImage = global::Hydrocom6.Properties.Resources.RecycleBin;
            this.errGeneral.SetError(this.butDelete, resources.GetString("butDelete.Error"));
            this.butDelete.Font = null;
            this.errGeneral.SetIconAlignment(this.butDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelete.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.butDelete, ((int)(resources.GetObject("butDelete.IconPadding"))));
            this.butDelete.Name = "butDelete";
            this.totGeneral.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
            this.butDelete.UseVisualStyleBackColor = true;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // labGradientcolor
            // 
            this.labGradientcolor.AccessibleDescription = null;
            this.labGradientcolor.AccessibleName = null;
            resources.ApplyResources(this.labGradientcolor, "labGradientcolor");
            this.labGradientcolor.BackColor = System.Drawing.SystemColors.Control;
            this.labGradientcolor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errGeneral.SetError(this.labGradientcolor, resources.GetString("labGradientcolor.Error"));
            this.errGeneral.SetIconAlignment(this.labGradientcolor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labGradientcolor.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.labGradientcolor, ((int)(resources.GetObject("labGradientcolor.IconPadding"))));
            this.labGradientcolor.Name = "labGradientcolor";
            this.totGeneral.SetToolTip(this.labGradientcolor, resources.GetString("labGradientcolor.ToolTip"));
            // 
            // grpCaption
            // 
            this.grpCaption.AccessibleDescription = null;
            this.grpCaption.AccessibleName = null;
            resources.ApplyResources(this.grpCaption, "grpCaption");
            this.grpCaption.BackColor = System.Drawing.SystemColors.Control;
            this.grpCaption.BackgroundImage = null;
            this.grpCaption.Controls.Add(this.txtLabel);
            this.errGeneral.SetError(this.grpCaption, resources.GetString("grpCaption.Error"));
            this.grpCaption.Font = null;
            this.grpCaption.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.errGeneral.SetIconAlignment(this.grpCaption, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpCaption.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.grpCaption, ((int)(resources.GetObject("grpCaption.IconPadding"))));
            this.grpCaption.Name = "grpCaption";
            this.grpCaption.TabStop = false;
            this.totGeneral.SetToolTip(this.grpCaption, resources.GetString("grpCaption.ToolTip"));
            // 
            // txtLabel
            // 
            this.txtLabel.AccessibleDescription = null;
            this.txtLabel.AccessibleName = null;
            resources.ApplyResources(this.txtLabel, "txtLabel");
            this.txtLabel.BackgroundImage = null;
            this.errGeneral.SetError(this.txtLabel, resources.GetString("txtLabel.Error"));
            this.txtLabel.Font = null;
            this.errGeneral.SetIconAlignment(this.txtLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtLabel.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.txtLabel, ((int)(resources.GetObject("txtLabel.IconPadding"))));
            this.txtLabel.Name = "txtLabel";
            this.totGeneral.SetToolTip(this.txtLabel, resources.GetString("txtLabel.ToolTip"));
            this.txtLabel.TextChanged += new System.EventHandler(this.drawPreview);
            // 
            // tabElements
            // 
            this.tabElements.AccessibleDescription = null;
            this.tabElements.AccessibleName = null;
            resources.ApplyResources(this.tabElements, "tabElements");
            this.tabElements.BackColor = System.Drawing.Color.Transparent;
            this.tabElements.BackgroundImage = null;
            this.tabElements.Controls.Add(this.livElements);
            this.tabElements.Font = null;
            this.tabElements.Name = "tabElements";
            this.totGeneral.SetToolTip(this.tabElements, resources.GetString("tabElements.ToolTip"));
            this.tabElements.UseVisualStyleBackColor = true;
            // 
            // livElements
            // 
            this.livElements.AccessibleDescription = null;
            this.livElements.AccessibleName = null;
            this.livElements.Activation = System.Windows.Forms.ItemActivation.OneClick;
            resources.ApplyResources(this.livElements, "livElements");
            this.livElements.BackgroundImage = null;
            this.livElements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colForm,
            this.colName,
            this.colVisible,
            this.colColor,
            this.colProp1,
            this.colProp2});
            this.livElements.ContextMenuStrip = this.conElements;
            this.errGeneral.SetError(this.livElements, resources.GetString("livElements.Error"));
            this.livElements.GridLines = true;
            this.livElements.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("livElements.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("livElements.Groups1"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("livElements.Groups2"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("livElements.Groups3")))});
            this.errGeneral.SetIconAlignment(this.livElements, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("livElements.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.livElements, ((int)(resources.GetObject("livElements.IconPadding"))));
            this.livElements.MultiSelect = false;
            this.livElements.Name = "livElements";
            this.livElements.ShowItemToolTips = true;
            this.totGeneral.SetToolTip(this.livElements, resources.GetString("livElements.ToolTip"));
            this.livElements.UseCompatibleStateImageBehavior = false;
            this.livElements.View = System.Windows.Forms.View.Details;
            this.livElements.DoubleClick += new System.EventHandler(this.livElements_DoubleClick);
            this.livElements.MouseUp += new System.Windows.Forms.MouseEventHandler(this.livElements_MouseUp);
            this.livElements.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.livElements_ItemSelectionChanged);
            // 
            // colForm
            // 
            resources.ApplyResources(this.colForm, "colForm");
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colVisible
            // 
            resources.ApplyResources(this.colVisible, "colVisible");
            // 
            // colColor
            // 
            resources.ApplyResources(this.colColor, "colColor");
            // 
            // colProp1
            // 
            resources.ApplyResources(this.colProp1, "colProp1");
            // 
            // colProp2
            // 
            resources.ApplyResources(this.colProp2, "colProp2");
            // 
            // conElements
            // 
            this.conElements.AccessibleDescription = null;
            this.conElements.AccessibleName = null;
            resources.ApplyResources(this.conElements, "conElements");
            this.conElements.BackgroundImage = null;
            this.errGeneral.SetError(this.conElements, resources.GetString("conElements.Error"));
            this.conElements.Font = null;
            this.errGeneral.SetIconAlignment(this.conElements, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("conElements.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.conElements, ((int)(resources.GetObject("conElements.IconPadding"))));
            this.conElements.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitEdit,
            this.toolStripSeparator1,
            this.mitVisible,
            this.mitVisibleWithAxis,
            this.toolStripSeparator2,
            this.mitDelete,
            this.toolStripSeparator3,
            this.mitGroups});
            this.conElements.Name = "conElements";
            this.totGeneral.SetToolTip(this.conElements, resources.GetString("conElements.ToolTip"));
            this.conElements.Opening += new System.ComponentModel.CancelEventHandler(this.conElements_Opening);
            // 
            // mitEdit
            // 
            this.mitEdit.AccessibleDescription = null;
            this.mitEdit.AccessibleName = null;
            resources.ApplyResources(this.mitEdit, "mitEdit");
            this.mitEdit.BackgroundImage = null;
            this.mitEdit.Image = global::Hydrocom6.Properties.Resources.Edit;
            this.mitEdit.Name = "mitEdit";
            this.mitEdit.ShortcutKeyDisplayString = null;
            this.mitEdit.Click += new System.EventHandler(this.mitEdit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // mitVisible
            // 
            this.mitVisible.AccessibleDescription = null;
            this.mitVisible.AccessibleName = null;
            resources.ApplyResources(this.mitVisible, "mitVisible");
            this.mitVisible.BackgroundImage = null;
            this.mitVisible.CheckOnClick = true;
            this.mitVisible.Name = "mitVisible";
            this.mitVisible.ShortcutKeyDisplayString = null;
            this.mitVisible.Click += new System.EventHandler(this.mitVisible_Click);
            // 
            // mitVisibleWithAxis
            // 
            this.mitVisibleWithAxis.AccessibleDescription = null;
            this.mitVisibleWithAxis.AccessibleName = null;
            resources.ApplyResources(this.mitVisibleWithAxis, "mitVisibleWithAxis");
            this.mitVisibleWithAxis.BackgroundImage = null;
            this.mitVisibleWithAxis.Checked = true;
            this.mitVisibleWithAxis.CheckOnClick = true;
            this.mitVisibleWithAxis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mitVisibleWithAxis.Name = "mitVisibleWithAxis";
            this.mitVisibleWithAxis.ShortcutKeyDisplayString = null;
            this.mitVisibleWithAxis.Click += new System.EventHandler(this.mitVisibleWithAxis_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // mitDelete
            // 
            this.mitDelete.AccessibleDescription = null;
            this.mitDelete.AccessibleName = null;
            resources.ApplyResources(this.mitDelete, "mitDelete");
            this.mitDelete.BackgroundImage = null;
            this.mitDelete.Image = global::Hydrocom6.Properties.Resources.delete;
            this.mitDelete.Name = "mitDelete";
            this.mitDelete.ShortcutKeyDisplayString = null;
            this.mitDelete.Click += new System.EventHandler(this.mitDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // mitGroups
            // 
            this.mitGroups.AccessibleDescription = null;
            this.mitGroups.AccessibleName = null;
            resources.ApplyResources(this.mitGroups, "mitGroups");
            this.mitGroups.BackgroundImage = null;
            this.mitGroups.Checked = true;
            this.mitGroups.CheckOnClick = true;
            this.mitGroups.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mitGroups.Name = "mitGroups";
            this.mitGroups.ShortcutKeyDisplayString = null;
            this.mitGroups.Click += new System.EventHandler(this.mitGroups_Click);
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errGeneral.SetError(this.butCancel, resources.GetString("butCancel.Error"));
            this.butCancel.Font = null;
            this.errGeneral.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
            this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
            this.butCancel.Name = "butCancel";
            this.totGeneral.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.errGeneral.SetError(this.butOK, resources.GetString("butOK.Error"));
            this.butOK.Font = null;
            this.errGeneral.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
            this.errGeneral.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
            this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
            this.butOK.Name = "butOK";
            this.totGeneral.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // errGeneral
            // 
            this.errGeneral.ContainerControl = this;
            resources.ApplyResources(this.errGeneral, "errGeneral");
            // 
            // FrmGeneral
            // 
            this.AcceptButton = this.butOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Font = null;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGeneral";
            this.ShowInTaskbar = false;
            this.totGeneral.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.FrmGeneral_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmGeneral_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmGeneral_HelpRequested);
            this.tabMain.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.grpLayout.ResumeLayout(false);
            this.grpLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGridwidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDotpitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGradientangle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShadow)).EndInit();
            this.grpCaption.ResumeLayout(false);
            this.grpCaption.PerformLayout();
            this.tabElements.ResumeLayout(false);
            this.conElements.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errGeneral)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabElements;
        private System.Windows.Forms.GroupBox grpLayout;
        private System.Windows.Forms.GroupBox grpCaption;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.Button butFont;
        private System.Windows.Forms.TextBox txtFont;
        private System.Windows.Forms.Label labFont;
        private System.Windows.Forms.Label labGradientcolor;
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.Button butDelete;
        private System.Windows.Forms.Label labTitleBackcolor;
        private System.Windows.Forms.Label labColorcaption;
        private System.Windows.Forms.Label labMaincolor;
        private System.Windows.Forms.Label labFramecaption;
        private System.Windows.Forms.NumericUpDown numGradientangle;
        private System.Windows.Forms.Label labGradientangle;
        private System.Windows.Forms.NumericUpDown numAngle;
        private System.Windows.Forms.NumericUpDown numShadow;
        private System.Windows.Forms.Label labShadow;
        private System.Windows.Forms.Label labAngle;
        private System.Windows.Forms.NumericUpDown numGridwidth;
        private System.Windows.Forms.Label labGridwidth;
        private System.Windows.Forms.NumericUpDown numDotpitch;
        private System.Windows.Forms.Label labDotpitch;
        private System.Windows.Forms.Label labGridcolor;
        private System.Windows.Forms.Label labGridcaption;
        private System.Windows.Forms.Label labFrameColor;
        private System.Windows.Forms.PictureBox picLine;
        private System.Windows.Forms.ComboBox cobWidth;
        private System.Windows.Forms.Label labFramewidth;
        private System.Windows.Forms.CheckBox chkGridVisible;
        private System.Windows.Forms.CheckBox chkFinegrid;
        private System.Windows.Forms.CheckBox chkShowgradient;
        private ZedGraph.ZedGraphControl zControl;
        private System.Windows.Forms.Label labPreview;
        private System.Windows.Forms.ListView livElements;
        private System.Windows.Forms.ColumnHeader colForm;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colColor;
        private System.Windows.Forms.ColumnHeader colProp1;
        private System.Windows.Forms.ColumnHeader colProp2;
        private System.Windows.Forms.ContextMenuStrip conElements;
        private System.Windows.Forms.ToolStripMenuItem mitEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mitVisible;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mitDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mitGroups;
        private System.Windows.Forms.ToolTip totGeneral;
        private System.Windows.Forms.ErrorProvider errGeneral;
        private System.Windows.Forms.CheckBox chkShowlegend;
        private Hydrocom6.InternControls.ColorPicker cobTitleBackColor;
        private Hydrocom6.InternControls.ColorPicker cobFrameColor;
        private Hydrocom6.InternControls.ColorPicker cobGradientColor;
        private Hydrocom6.InternControls.ColorPicker cobMainColor;
        private Hydrocom6.InternControls.ColorPicker cobGridColor;
        private System.Windows.Forms.ToolStripMenuItem mitVisibleWithAxis;
        private System.Windows.Forms.Label labLegend;
        private System.Windows.Forms.ComboBox cobLegendPosition;
        private System.Windows.Forms.Label labPosition;
        private System.Windows.Forms.Button butFontLegend;
        private System.Windows.Forms.TextBox txtLegendFont;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader colVisible;
    }
}
