using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hydrocom6.InternControls;

using Hydrocom6.Resources;
using Hydrocom6.Properties;

namespace Hydrocom6.Forms.Instruments
{
    public class FrmBargraph : Form
    {
        private BarGraph.BarGraph oldBar;
        private BarGraph.BarGraph newBar;
        private Button butCancel;
        private Button butOK;
        private GroupBox grpProperties;
        private GroupBox grpPreview;
        private Label labBackColor;
        private NumericUpDown numMainSegment;
        private Label labMainSegment;
        private NumericUpDown numSegment;
        private Label labSegment;
        private NumericUpDown numEndvalue;
        private Label labEndvalue;
        private NumericUpDown numUpperSectorLimit;
        private Label labUpperSectorLimit;
        private Label labUpperSectorColor;
        private NumericUpDown numStartvalue;
        private Label labStartvalue;
        private ComboBox cobColorGradient;
        private Label labColorgradient;
        private CheckBox chkAlarmsignal;
        private CheckBox chkShowSegments;
        private Label labScaleColor;
        private ComboBox cobShowValuesOf;
        private Label labShowValuesOf;
        private CheckBox chkShowValues;
        private CheckBox chkShowScale;
        private Label labScale;
        private Label labUpperSector;
        private Label labFontColor;
        private ComboBox cobAlignement;
        private Label labAlignement;
        private ComboBox cobFont;
        private Label labFont;
        private CheckBox chkShowTitle;
        private Label labTitle;
        private NumericUpDown numLowerSectorLimit;
        private Label labLowerSectorLimit;
        private Label labLowerSectorColor;
        private Label labLowerSector;
        private Label labMiddleSectorColor;
        private Label labMiddleSector;
        private TextBox txtTitel;
        private Label labTitel;
        private ErrorProvider errBarGraph;
        private ToolTip totBarGraph;
        private ColorPicker cobForeColor;
        private ColorPicker cobLowerSectorColor;
        private ColorPicker cobMiddleSectorColor;
        private ColorPicker cobUpperSectorColor;
        private ColorPicker cobScaleColor;
        private ColorPicker cobBackColor;
        private bool drawControl = false;
        private Label labDigits;
        private CheckBox chkShowDigits;
        private NumericUpDown numDecimals;
        private Label labDecimals;
        private IContainer components = null;

        #region Windows Form-Designer
        public FrmBargraph(BarGraph.BarGraph bGraph, bool enableTitle)
        {
            InitializeComponent();

            newBar = bGraph.Clone();
            oldBar = bGraph;

            //Fonts in ComboBox laden
            ComboBoxTemplates.FontLoad(cobFont);

            //Values von HydroBarGraph in Controls schreiben
            LoadValues();

            //HydroBarGraph in Preview laden und zeigen
            grpPreview.Controls.Add(newBar);
            newBar.Dock = DockStyle.Fill;
            newBar.BarValue = newBar.BarMax;

            labTitel.Enabled = txtTitel.Enabled = enableTitle;

            //Druckrecht setzen
            drawControl = true;

            newBar.Refresh();
        }

        private void FrmBargraph_Load(object sender, System.EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }

        private void LoadValues()
        {
            //Werte in Control laden
            int cobLoad = 0;
            cobBackColor.SelectedColor = newBar.BackColor;

            numStartvalue.Value = (decimal)newBar.BarMin;
            numEndvalue.Value = (decimal)newBar.BarMax;
            numSegment.Maximum = System.Math.Max(numSegment.Maximum, newBar.BarSecments);
            numSegment.Value = newBar.BarSecments;
            numMainSegment.Maximum = System.Math.Max(numMainSegment.Maximum, newBar.BarMainsecments);
            numMainSegment.Value = newBar.BarMainsecments;

            //Gradient-Art laden
            if (newBar.BarShowGradientHorizontal)
                cobLoad = 1;
            else if (newBar.BarShowGradientVertical)
            {
                switch (newBar.BarVerticalgradientType)
                {
                    case BarGraph.BarGraph.BarAlignement.Left:
                        cobLoad = 3;
                        break;
                    case BarGraph.BarGraph.BarAlignement.Center:
                        cobLoad = 2;
                        break;
                    case BarGraph.BarGraph.BarAlignement.Right:
                        cobLoad = 4;
                        break;
                }
            }
            cobColorGradient.Text = cobColorGradient.Items[cobLoad].ToString();

            chkShowSegments.Checked = newBar.BarShowSecment;
            chkAlarmsignal.Checked = newBar.BarAlarmEvent;

            //Scale
            cobLoad = 0;
            chkShowScale.Checked = newBar.BarShowScale;
            chkShowValues.Checked = cobShowValuesOf.Enabled = !newBar.BarShowValueNone;

            if (newBar.BarShowValueRange)
                cobLoad = 2;
            if (newBar.BarShowValueMainsecment)
                cobLoad = 1;

            cobShowValuesOf.Text = cobShowValuesOf.Items[cobLoad].ToString();
            cobScaleColor.SelectedColor = newBar.ForeColor;

            //Sectors
            cobUpperSectorColor.SelectedColor = newBar.BarUpColor;
            numUpperSectorLimit.Value = (decimal)newBar.BarUpValue;
            cobMiddleSectorColor.SelectedColor = newBar.BarMiddleColor;
            cobLowerSectorColor.SelectedColor = newBar.BarDownColor;
            numLowerSectorLimit.Value = (decimal)newBar.BarDownValue;

            //Title
            chkShowTitle.Checked = newBar.BarShowLabel;

            //Alignement
            cobLoad = 0;
            switch (newBar.BarLabelAlignement)
            {
                case BarGraph.BarGraph.BarAlignement.Left:
                    cobLoad = 0;
                    break;
                case BarGraph.BarGraph.BarAlignement.Center:
                    cobLoad = 1;
                    break;
                case BarGraph.BarGraph.BarAlignement.Right:
                    cobLoad = 2;
                    break;
            }
            cobAlignement.Text = cobAlignement.Items[cobLoad].ToString();

            cobFont.Text = newBar.Font.Name;
            cobForeColor.SelectedColor = newBar.BarLabelColor;
            txtTitel.Text = newBar.BarLabel;

            newBar.BarValue = (float)newBar.BarMax;

            //numeric digits
            chkShowDigits.Checked = newBar.BarShowDigits;
            numDecimals.Value = newBar.BarDecimals;

            //korriegiert eingestellte Grenzen
            CheckNumericControls(null);
        }

        private void SaveValues()
        {
        }

        private void butOK_Click(object sender, System.EventArgs e)
        {
            newBar.Clone(oldBar);
            Close();
        }

        private void butCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void FrmBargraph_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            if (!System.IO.File.Exists(Application.StartupPath + @"\Help\Hydrocom6" + Intern.General.Language + ".chm"))
                Help.ShowHelp(this, @"Help\Hydrocom6.chm", HelpNavigator.TopicId, "10064"); 
            else
                Help.ShowHelp(this, @"Help\Hydrocom6" + Intern.General.Language + ".chm", HelpNavigator.TopicId, "10064");
        }

        private void FrmBargraph_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            FrmBargraph_HelpButtonClicked(sender, new CancelEventArgs());
        }

        private void cobColor_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            ComboBoxTemplates.ColorDrawItem(sender, e);
        }

        private void cobFont_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            ComboBoxTemplates.FontDrawItem(sender, e);
        }

        private void DrawBargraph(object sender, System.EventArgs e)
        {
            if (!drawControl)
                return;

            //Prüft auf Ungültige Controls
            if (errBarGraph.Tag != null)
            {
                var t = (System.Collections.Generic.List<Control>)errBarGraph.Tag;
                if (t.Count > 0)
                    return;
            }

            //Wert des Collentzes prüfen
            CheckNumericControls(sender);

            //Werte einlesen
            newBar.BackColor = cobBackColor.SelectedColor;

            newBar.BarMin = (int)numStartvalue.Value;
            newBar.BarMax = (int)numEndvalue.Value;
            newBar.BarSecments = (int)numSegment.Value;
            newBar.BarMainsecments = (int)numMainSegment.Value;

            //Gradient Art auslesen
            newBar.BarShowGradientHorizontal = newBar.BarShowGradientVertical = false;

            switch (cobColorGradient.SelectedIndex)
            {
                case 0:
                    newBar.BarShowGradientHorizontal = newBar.BarShowGradientVertical = false;
                    break;
                case 1:
                    newBar.BarShowGradientHorizontal = true;
                    break;
                case 2:
                    newBar.BarShowGradientVertical = true;
                    newBar.BarVerticalgradientType = BarGraph.BarGraph.BarAlignement.Center;
                    break;
                case 3:
                    newBar.BarShowGradientVertical = true;
                    newBar.BarVerticalgradientType = BarGraph.BarGraph.BarAlignement.Left;
                    break;
                case 4:
                    newBar.BarShowGradientVertical = true;
                    newBar.BarVerticalgradientType = BarGraph.BarGraph.BarAlignement.Right;
                    break;
            }
            newBar.BarShowSecment = chkShowSegments.Checked;
            newBar.BarAlarmEvent = chkAlarmsignal.Checked;

            //Scale
            newBar.BarShowValueNone = true;
            newBar.BarShowValueRange = newBar.BarShowValueMainsecment = false;
            newBar.BarShowScale = chkShowScale.Checked;
            newBar.BarShowValueNone = !chkShowValues.Checked;
            if (!newBar.BarShowValueNone)
            {
                switch (cobShowValuesOf.SelectedIndex)
                {
                    case 1:
                        newBar.BarShowValueMainsecment = true;
                        break;
                    case 2:
                        newBar.BarShowValueRange = true;
                        break;
                }
            }

            //Sector
            newBar.ForeColor = cobScaleColor.SelectedColor;

            newBar.BarUpColor = cobUpperSectorColor.SelectedColor;
            newBar.BarUpValue = (double)numUpperSectorLimit.Value;
            newBar.BarMiddleColor = cobMiddleSectorColor.SelectedColor;
            newBar.BarDownColor = cobLowerSectorColor.SelectedColor;
            newBar.BarDownValue = (double)numLowerSectorLimit.Value;

            //Title
            newBar.BarShowLabel = chkShowTitle.Checked;

            //Alignement
            switch (cobAlignement.SelectedIndex)
            {
                case 0:
                    newBar.BarLabelAlignement = BarGraph.BarGraph.BarAlignement.Left;
                    break;
                case 1:
                    newBar.BarLabelAlignement = BarGraph.BarGraph.BarAlignement.Center;
                    break;
                case 2:
                    newBar.BarLabelAlignement = BarGraph.BarGraph.BarAlignement.Right;
                    break;
            }

            newBar.Font = ComboBoxTemplates.GetFont(cobFont);
            newBar.BarLabelColor = cobForeColor.SelectedColor;
            newBar.BarLabel = txtTitel.Text;
            newBar.BarValue = (float)newBar.BarMax;

            //Digits
            newBar.BarShowDigits = chkShowDigits.Checked;
            newBar.BarDecimals = (int)numDecimals.Value;

            //Bargraph neu zeichnen
            newBar.Refresh();
        }

        private void cob_TextChanged(object sender, System.EventArgs e)
        {
            if (ComboBoxTemplates.CheckComboInput(sender))
                Utils.SetErrorprovider(errBarGraph, (Control)sender, "", butOK);
            else
                Utils.SetErrorprovider(errBarGraph, (Control)sender, RErrorProvider.cobInput, butOK);
        }
        #endregion

        #region NumericControls
        private void CheckNumericControls(object sender)
        {
            drawControl = false;
            try
            {
                //columnwise checks 
                if (sender == numStartvalue) if (numStartvalue.Value >= numEndvalue.Value) numStartvalue.Value = numEndvalue.Value - numEndvalue.Increment;
                if (sender == numEndvalue) if (numEndvalue.Value <= numStartvalue.Value) numEndvalue.Value = numStartvalue.Value + numStartvalue.Increment;
                if (sender == numUpperSectorLimit) if (numUpperSectorLimit.Value <= numLowerSectorLimit.Value) numUpperSectorLimit.Value = numLowerSectorLimit.Value;
                if (sender == numLowerSectorLimit) if (numLowerSectorLimit.Value >= numUpperSectorLimit.Value) numLowerSectorLimit.Value = numUpperSectorLimit.Value;

                //range
                numLowerSectorLimit.Minimum = numStartvalue.Value;
                numUpperSectorLimit.Minimum = numStartvalue.Value;
                numUpperSectorLimit.Maximum = numEndvalue.Value;
                numLowerSectorLimit.Maximum = numEndvalue.Value;
                numMainSegment.Maximum = numEndvalue.Value - numStartvalue.Value;
                numSegment.Maximum = numEndvalue.Value - numStartvalue.Value;

                //set tooltip
                Utils.SetToolTipRange(labStartvalue, numStartvalue, totBarGraph, RMain.RangeFrom);
                Utils.SetToolTipRange(labEndvalue, numEndvalue, totBarGraph, RMain.RangeFrom);
                Utils.SetToolTipRange(labSegment, numSegment, totBarGraph, RMain.RangeFrom);
                Utils.SetToolTipRange(labMainSegment, numMainSegment, totBarGraph, RMain.RangeFrom);
                Utils.SetToolTipRange(labUpperSectorLimit, numUpperSectorLimit, totBarGraph, RMain.RangeFrom);
                Utils.SetToolTipRange(labLowerSectorLimit, numLowerSectorLimit, totBarGraph, RMain.RangeFrom);
            }
            catch (System.Exception err)
            {
                Intern.HTErrorHandler.Writeln(err);
            }
            drawControl = true;
        }

        #endregion

        #region Code für die Windows Form-Designerunterstützung
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBargraph));
            this.grpProperties = new System.Windows.Forms.GroupBox();
            this.numDecimals = new System.Windows.Forms.NumericUpDown();
            this.labDecimals = new System.Windows.Forms.Label();
            this.chkShowDigits = new System.Windows.Forms.CheckBox();
            this.labDigits = new System.Windows.Forms.Label();
            this.cobForeColor = new Hydrocom6.InternControls.ColorPicker();
            this.cobLowerSectorColor = new Hydrocom6.InternControls.ColorPicker();
            this.cobMiddleSectorColor = new Hydrocom6.InternControls.ColorPicker();
            this.cobUpperSectorColor = new Hydrocom6.InternControls.ColorPicker();
            this.cobScaleColor = new Hydrocom6.InternControls.ColorPicker();
            this.cobBackColor = new Hydrocom6.InternControls.ColorPicker();
            this.txtTitel = new System.Windows.Forms.TextBox();
            this.labTitel = new System.Windows.Forms.Label();
            this.labFontColor = new System.Windows.Forms.Label();
            this.cobAlignement = new System.Windows.Forms.ComboBox();
            this.labAlignement = new System.Windows.Forms.Label();
            this.cobFont = new System.Windows.Forms.ComboBox();
            this.labFont = new System.Windows.Forms.Label();
            this.chkShowTitle = new System.Windows.Forms.CheckBox();
            this.labTitle = new System.Windows.Forms.Label();
            this.numLowerSectorLimit = new System.Windows.Forms.NumericUpDown();
            this.labLowerSectorLimit = new System.Windows.Forms.Label();
            this.labLowerSectorColor = new System.Windows.Forms.Label();
            this.labLowerSector = new System.Windows.Forms.Label();
            this.labMiddleSectorColor = new System.Windows.Forms.Label();
            this.labMiddleSector = new System.Windows.Forms.Label();
            this.labScaleColor = new System.Windows.Forms.Label();
            this.cobShowValuesOf = new System.Windows.Forms.ComboBox();
            this.labShowValuesOf = new System.Windows.Forms.Label();
            this.chkShowValues = new System.Windows.Forms.CheckBox();
            this.chkShowScale = new System.Windows.Forms.CheckBox();
            this.labScale = new System.Windows.Forms.Label();
            this.labUpperSector = new System.Windows.Forms.Label();
            this.chkAlarmsignal = new System.Windows.Forms.CheckBox();
            this.chkShowSegments = new System.Windows.Forms.CheckBox();
            this.cobColorGradient = new System.Windows.Forms.ComboBox();
            this.labColorgradient = new System.Windows.Forms.Label();
            this.numMainSegment = new System.Windows.Forms.NumericUpDown();
            this.labMainSegment = new System.Windows.Forms.Label();
            this.numSegment = new System.Windows.Forms.NumericUpDown();
            this.labSegment = new System.Windows.Forms.Label();
            this.numEndvalue = new System.Windows.Forms.NumericUpDown();
            this.labEndvalue = new System.Windows.Forms.Label();
            this.numUpperSectorLimit = new System.Windows.Forms.NumericUpDown();
            this.labUpperSectorLimit = new System.Windows.Forms.Label();
            this.labUpperSectorColor = new System.Windows.Forms.Label();
            this.numStartvalue = new System.Windows.Forms.NumericUpDown();
            this.labStartvalue = new System.Windows.Forms.Label();
            this.labBackColor = new System.Windows.Forms.Label();
            this.grpPreview = new System.Windows.Forms.GroupBox();
            this.errBarGraph = new System.Windows.Forms.ErrorProvider(this.components);
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.totBarGraph = new System.Windows.Forms.ToolTip(this.components);
            this.grpProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDecimals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowerSectorLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMainSegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndvalue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpperSectorLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartvalue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errBarGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // grpProperties
            // 
            this.grpProperties.Controls.Add(this.numDecimals);
            this.grpProperties.Controls.Add(this.labDecimals);
            this.grpProperties.Controls.Add(this.chkShowDigits);
            this.grpProperties.Controls.Add(this.labDigits);
            this.grpProperties.Controls.Add(this.cobForeColor);
            this.grpProperties.Controls.Add(this.cobLowerSectorColor);
            this.grpProperties.Controls.Add(this.cobMiddleSectorColor);
            this.grpProperties.Controls.Add(this.cobUpperSectorColor);
            this.grpProperties.Controls.Add(this.cobScaleColor);
            this.grpProperties.Controls.Add(this.cobBackColor);
            this.grpProperties.Controls.Add(this.txtTitel);
            this.grpProperties.Controls.Add(this.labTitel);
            this.grpProperties.Controls.Add(this.labFontColor);
            this.grpProperties.Controls.Add(this.cobAlignement);
            this.grpProperties.Controls.Add(this.labAlignement);
            this.grpProperties.Controls.Add(this.cobFont);
            this.grpProperties.Controls.Add(this.labFont);
            this.grpProperties.Controls.Add(this.chkShowTitle);
            this.grpProperties.Controls.Add(this.labTitle);
            this.grpProperties.Controls.Add(this.numLowerSectorLimit);
            this.grpProperties.Controls.Add(this.labLowerSectorLimit);
            this.grpProperties.Controls.Add(this.labLowerSectorColor);
            this.grpProperties.Controls.Add(this.labLowerSector);
            this.grpProperties.Controls.Add(this.labMiddleSectorColor);
            this.grpProperties.Controls.Add(this.labMiddleSector);
            this.grpProperties.Controls.Add(this.labScaleColor);
            this.grpProperties.Controls.Add(this.cobShowValuesOf);
            this.grpProperties.Controls.Add(this.labShowValuesOf);
            this.grpProperties.Controls.Add(this.chkShowValues);
            this.grpProperties.Controls.Add(this.chkShowScale);
            this.grpProperties.Controls.Add(this.labScale);
            this.grpProperties.Controls.Add(this.labUpperSector);
            this.grpProperties.Controls.Add(this.chkAlarmsignal);
            this.grpProperties.Controls.Add(this.chkShowSegments);
            this.grpProperties.Controls.Add(this.cobColorGradient);
            this.grpProperties.Controls.Add(this.labColorgradient);
            this.grpProperties.Controls.Add(this.numMainSegment);
            this.grpProperties.Controls.Add(this.labMainSegment);
            this.grpProperties.Controls.Add(this.numSegment);
            this.grpProperties.Controls.Add(this.labSegment);
            this.grpProperties.Controls.Add(this.numEndvalue);
            this.grpProperties.Controls.Add(this.labEndvalue);
            this.grpProperties.Controls.Add(this.numUpperSectorLimit);
            this.grpProperties.Controls.Add(this.labUpperSectorLimit);
            this.grpProperties.Controls.Add(this.labUpperSectorColor);
            this.grpProperties.Controls.Add(this.numStartvalue);
            this.grpProperties.Controls.Add(this.labStartvalue);
            this.grpProperties.Controls.Add(this.labBackColor);
            resources.ApplyResources(this.grpProperties, "grpProperties");
            this.grpProperties.Name = "grpProperties";
            this.grpProperties.TabStop = false;
            // 
            // numDecimals
            // 
            resources.ApplyResources(this.numDecimals, "numDecimals");
            this.numDecimals.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numDecimals.Name = "numDecimals";
            this.numDecimals.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numDecimals.ValueChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // labDecimals
            // 
            this.labDecimals.BackColor = System.Drawing.SystemColors.Control;
            this.labDecimals.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labDecimals, "labDecimals");
            this.labDecimals.Name = "labDecimals";
            // 
            // chkShowDigits
            // 
            resources.ApplyResources(this.chkShowDigits, "chkShowDigits");
            this.chkShowDigits.Name = "chkShowDigits";
            this.chkShowDigits.UseVisualStyleBackColor = true;
            this.chkShowDigits.CheckedChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // labDigits
            // 
            this.labDigits.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labDigits, "labDigits");
            this.labDigits.Name = "labDigits";
            // 
            // cobForeColor
            // 
            this.cobForeColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cobForeColor, "cobForeColor");
            this.cobForeColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobForeColor.Name = "cobForeColor";
            this.cobForeColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobForeColor.UseTranparent = false;
            this.cobForeColor.SelectedIndexChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // cobLowerSectorColor
            // 
            this.cobLowerSectorColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cobLowerSectorColor, "cobLowerSectorColor");
            this.cobLowerSectorColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobLowerSectorColor.Name = "cobLowerSectorColor";
            this.cobLowerSectorColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobLowerSectorColor.UseTranparent = false;
            this.cobLowerSectorColor.SelectedIndexChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // cobMiddleSectorColor
            // 
            this.cobMiddleSectorColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cobMiddleSectorColor, "cobMiddleSectorColor");
            this.cobMiddleSectorColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobMiddleSectorColor.Name = "cobMiddleSectorColor";
            this.cobMiddleSectorColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobMiddleSectorColor.UseTranparent = false;
            this.cobMiddleSectorColor.SelectedIndexChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // cobUpperSectorColor
            // 
            this.cobUpperSectorColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cobUpperSectorColor, "cobUpperSectorColor");
            this.cobUpperSectorColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobUpperSectorColor.Name = "cobUpperSectorColor";
            this.cobUpperSectorColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobUpperSectorColor.UseTranparent = false;
            this.cobUpperSectorColor.SelectedIndexChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // cobScaleColor
            // 
            this.cobScaleColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cobScaleColor, "cobScaleColor");
            this.cobScaleColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobScaleColor.Name = "cobScaleColor";
            this.cobScaleColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobScaleColor.UseTranparent = false;
            this.cobScaleColor.SelectedIndexChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // cobBackColor
            // 
            this.cobBackColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cobBackColor, "cobBackColor");
            this.cobBackColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobBackColor.Name = "cobBackColor";
            this.cobBackColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobBackColor.UseTranparent = false;
            this.cobBackColor.SelectedIndexChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // txtTitel
            // 
            resources.ApplyResources(this.txtTitel, "txtTitel");
            this.txtTitel.Name = "txtTitel";
            this.txtTitel.TextChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // labTitel
            // 
            this.labTitel.BackColor = System.Drawing.SystemColors.Control;
            this.labTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labTitel, "labTitel");
            this.labTitel.Name = "labTitel";
            // 
            // labFontColor
            // 
            this.labFontColor.BackColor = System.Drawing.SystemColors.Control;
            this.labFontColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labFontColor, "labFontColor");
            this.labFontColor.Name = "labFontColor";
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
            this.cobAlignement.SelectedValueChanged += new System.EventHandler(this.DrawBargraph);
            this.cobAlignement.TextChanged += new System.EventHandler(this.cob_TextChanged);
            // 
            // labAlignement
            // 
            this.labAlignement.BackColor = System.Drawing.SystemColors.Control;
            this.labAlignement.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labAlignement, "labAlignement");
            this.labAlignement.Name = "labAlignement";
            // 
            // cobFont
            // 
            this.cobFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cobFont.FormattingEnabled = true;
            resources.ApplyResources(this.cobFont, "cobFont");
            this.cobFont.Name = "cobFont";
            this.cobFont.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobFont_DrawItem);
            this.cobFont.SelectedValueChanged += new System.EventHandler(this.DrawBargraph);
            this.cobFont.TextChanged += new System.EventHandler(this.cob_TextChanged);
            // 
            // labFont
            // 
            this.labFont.BackColor = System.Drawing.SystemColors.Control;
            this.labFont.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labFont, "labFont");
            this.labFont.Name = "labFont";
            // 
            // chkShowTitle
            // 
            resources.ApplyResources(this.chkShowTitle, "chkShowTitle");
            this.chkShowTitle.Name = "chkShowTitle";
            this.chkShowTitle.UseVisualStyleBackColor = true;
            this.chkShowTitle.CheckedChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // labTitle
            // 
            this.labTitle.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labTitle, "labTitle");
            this.labTitle.Name = "labTitle";
            // 
            // numLowerSectorLimit
            // 
            resources.ApplyResources(this.numLowerSectorLimit, "numLowerSectorLimit");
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
            this.numLowerSectorLimit.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numLowerSectorLimit.ValueChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // labLowerSectorLimit
            // 
            this.labLowerSectorLimit.BackColor = System.Drawing.SystemColors.Control;
            this.labLowerSectorLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labLowerSectorLimit, "labLowerSectorLimit");
            this.labLowerSectorLimit.Name = "labLowerSectorLimit";
            // 
            // labLowerSectorColor
            // 
            this.labLowerSectorColor.BackColor = System.Drawing.SystemColors.Control;
            this.labLowerSectorColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labLowerSectorColor, "labLowerSectorColor");
            this.labLowerSectorColor.Name = "labLowerSectorColor";
            // 
            // labLowerSector
            // 
            this.labLowerSector.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labLowerSector, "labLowerSector");
            this.labLowerSector.Name = "labLowerSector";
            // 
            // labMiddleSectorColor
            // 
            this.labMiddleSectorColor.BackColor = System.Drawing.SystemColors.Control;
            this.labMiddleSectorColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labMiddleSectorColor, "labMiddleSectorColor");
            this.labMiddleSectorColor.Name = "labMiddleSectorColor";
            // 
            // labMiddleSector
            // 
            this.labMiddleSector.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labMiddleSector, "labMiddleSector");
            this.labMiddleSector.Name = "labMiddleSector";
            // 
            // labScaleColor
            // 
            this.labScaleColor.BackColor = System.Drawing.SystemColors.Control;
            this.labScaleColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labScaleColor, "labScaleColor");
            this.labScaleColor.Name = "labScaleColor";
            // 
            // cobShowValuesOf
            // 
            this.cobShowValuesOf.FormattingEnabled = true;
            this.cobShowValuesOf.Items.AddRange(new object[] {
            resources.GetString("cobShowValuesOf.Items"),
            resources.GetString("cobShowValuesOf.Items1"),
            resources.GetString("cobShowValuesOf.Items2")});
            resources.ApplyResources(this.cobShowValuesOf, "cobShowValuesOf");
            this.cobShowValuesOf.Name = "cobShowValuesOf";
            this.cobShowValuesOf.SelectedValueChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // labShowValuesOf
            // 
            this.labShowValuesOf.BackColor = System.Drawing.SystemColors.Control;
            this.labShowValuesOf.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labShowValuesOf, "labShowValuesOf");
            this.labShowValuesOf.Name = "labShowValuesOf";
            // 
            // chkShowValues
            // 
            resources.ApplyResources(this.chkShowValues, "chkShowValues");
            this.chkShowValues.Name = "chkShowValues";
            this.chkShowValues.UseVisualStyleBackColor = true;
            this.chkShowValues.CheckedChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // chkShowScale
            // 
            resources.ApplyResources(this.chkShowScale, "chkShowScale");
            this.chkShowScale.Name = "chkShowScale";
            this.chkShowScale.UseVisualStyleBackColor = true;
            this.chkShowScale.CheckedChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // labScale
            // 
            this.labScale.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labScale, "labScale");
            this.labScale.Name = "labScale";
            // 
            // labUpperSector
            // 
            this.labUpperSector.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labUpperSector, "labUpperSector");
            this.labUpperSector.Name = "labUpperSector";
            // 
            // chkAlarmsignal
            // 
            resources.ApplyResources(this.chkAlarmsignal, "chkAlarmsignal");
            this.chkAlarmsignal.Name = "chkAlarmsignal";
            this.chkAlarmsignal.UseVisualStyleBackColor = true;
            this.chkAlarmsignal.CheckedChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // chkShowSegments
            // 
            resources.ApplyResources(this.chkShowSegments, "chkShowSegments");
            this.chkShowSegments.Name = "chkShowSegments";
            this.chkShowSegments.UseVisualStyleBackColor = true;
            this.chkShowSegments.CheckedChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // cobColorGradient
            // 
            this.cobColorGradient.FormattingEnabled = true;
            this.cobColorGradient.Items.AddRange(new object[] {
            resources.GetString("cobColorGradient.Items"),
            resources.GetString("cobColorGradient.Items1"),
            resources.GetString("cobColorGradient.Items2"),
            resources.GetString("cobColorGradient.Items3"),
            resources.GetString("cobColorGradient.Items4")});
            resources.ApplyResources(this.cobColorGradient, "cobColorGradient");
            this.cobColorGradient.Name = "cobColorGradient";
            this.cobColorGradient.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobColor_DrawItem);
            this.cobColorGradient.SelectedValueChanged += new System.EventHandler(this.DrawBargraph);
            this.cobColorGradient.TextChanged += new System.EventHandler(this.cob_TextChanged);
            // 
            // labColorgradient
            // 
            this.labColorgradient.BackColor = System.Drawing.SystemColors.Control;
            this.labColorgradient.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labColorgradient, "labColorgradient");
            this.labColorgradient.Name = "labColorgradient";
            // 
            // numMainSegment
            // 
            resources.ApplyResources(this.numMainSegment, "numMainSegment");
            this.numMainSegment.Name = "numMainSegment";
            this.numMainSegment.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numMainSegment.ValueChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // labMainSegment
            // 
            this.labMainSegment.BackColor = System.Drawing.SystemColors.Control;
            this.labMainSegment.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labMainSegment, "labMainSegment");
            this.labMainSegment.Name = "labMainSegment";
            // 
            // numSegment
            // 
            resources.ApplyResources(this.numSegment, "numSegment");
            this.numSegment.Name = "numSegment";
            this.numSegment.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numSegment.ValueChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // labSegment
            // 
            this.labSegment.BackColor = System.Drawing.SystemColors.Control;
            this.labSegment.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labSegment, "labSegment");
            this.labSegment.Name = "labSegment";
            // 
            // numEndvalue
            // 
            resources.ApplyResources(this.numEndvalue, "numEndvalue");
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
            this.numEndvalue.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numEndvalue.ValueChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // labEndvalue
            // 
            this.labEndvalue.BackColor = System.Drawing.SystemColors.Control;
            this.labEndvalue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labEndvalue, "labEndvalue");
            this.labEndvalue.Name = "labEndvalue";
            // 
            // numUpperSectorLimit
            // 
            resources.ApplyResources(this.numUpperSectorLimit, "numUpperSectorLimit");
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
            this.numUpperSectorLimit.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numUpperSectorLimit.ValueChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // labUpperSectorLimit
            // 
            this.labUpperSectorLimit.BackColor = System.Drawing.SystemColors.Control;
            this.labUpperSectorLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labUpperSectorLimit, "labUpperSectorLimit");
            this.labUpperSectorLimit.Name = "labUpperSectorLimit";
            // 
            // labUpperSectorColor
            // 
            this.labUpperSectorColor.BackColor = System.Drawing.SystemColors.Control;
            this.labUpperSectorColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labUpperSectorColor, "labUpperSectorColor");
            this.labUpperSectorColor.Name = "labUpperSectorColor";
            // 
            // numStartvalue
            // 
            resources.ApplyResources(this.numStartvalue, "numStartvalue");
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
            this.numStartvalue.ValueChanged += new System.EventHandler(this.DrawBargraph);
            // 
            // labStartvalue
            // 
            this.labStartvalue.BackColor = System.Drawing.SystemColors.Control;
            this.labStartvalue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labStartvalue, "labStartvalue");
            this.labStartvalue.Name = "labStartvalue";
            // 
            // labBackColor
            // 
            this.labBackColor.BackColor = System.Drawing.SystemColors.Control;
            this.labBackColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labBackColor, "labBackColor");
            this.labBackColor.Name = "labBackColor";
            // 
            // grpPreview
            // 
            resources.ApplyResources(this.grpPreview, "grpPreview");
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.TabStop = false;
            // 
            // errBarGraph
            // 
            this.errBarGraph.ContainerControl = this;
            resources.ApplyResources(this.errBarGraph, "errBarGraph");
            // 
            // butOK
            // 
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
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
            // FrmBargraph
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.grpProperties);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBargraph";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmBargraph_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmBargraph_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmBargraph_HelpRequested);
            this.grpProperties.ResumeLayout(false);
            this.grpProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDecimals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowerSectorLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMainSegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndvalue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpperSectorLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartvalue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errBarGraph)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
