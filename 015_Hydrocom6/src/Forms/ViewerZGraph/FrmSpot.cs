/*
 * Shows a dialog that edits one spot line on a ZedGraph chart and previews every change live on
 * the chart. The constructor takes a snapshot of the spot name, x value, label text and a clone of
 * the definition. LoadValues then copies that snapshot into the controls and only afterwards sets
 * acceptChanges. Control events write straight into curSpotline.SpotDef and curSpotline.Spot, then
 * refresh the spotline and the chart; several controls share handlers that end in
 * CreateNewFontSpec. OK closes and keeps the edits, while Cancel writes the snapshot back, and two
 * buttons save or delete the definition file.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

using Hydrocom6.Data;
using Hydrocom6.Intern;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using Hydrocom6.Resources;
using Hydrocom6.InternControls;

namespace Hydrocom6.Forms.ViewerZGraph
{
    /// <summary>
    /// The dialog returns no separate result object: callers see the edits in the ZGraphSpotline
    /// they passed in, which is changed while the dialog is open.
    /// </summary>
    public class FrmSpot : Form
    {

        #region components

        #region Designer generated code

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ColorPicker cobLineColor;
        private NumericUpDown numStepvalue;
        private ComboBox cobLineWidth;
        private Label labStepvalue;
        private Label labLineWidth;
        private Label labLineColor;
        private Button butCancel;
        private Button butOK;
        private Label labSpotname;
        private CheckBox chkShowSpotname;
        private TextBox txtSpotname;
        private GroupBox grpText;
        private TextBox txtLabel;
        private GroupBox grpLayout;
        private ColorPicker cobFrameColor;
        private ColorPicker cobBackColor;
        private Label labFrameColor;
        private PictureBox picLine;
        private ComboBox cobFrameWidth;
        private Label labFramewidth;
        private Button butSaveDef;
        private Button butDeleteDef;
        private Button butFont;
        private TextBox txtFont;
        private NumericUpDown numAngle;
        private NumericUpDown numShadow;
        private Label labShadow;
        private Label labAngle;
        private Label labBackColor;
        private Label labFont;
        private GroupBox grpVariables;
        private NumericUpDown numXPosition;
        private Label labXPosition;
        private Label labTextPosition;
        private ComboBox cobTextPosition;
        private CheckBox chkShowChannelname;
        private ToolTip totSpotproperties;
        private NumericUpDown numXPositionIncrement;
        private CheckBox chkShowNumber;
        #endregion

        #endregion components

        /// <summary>
        /// Snapshot of the definition taken when the dialog opens; Cancel restores a fresh clone of
        /// it, so the spotline never shares this instance.
        /// </summary>
        Data.Spotdefinition oldDefinition;
        string oldSpotname;
        string oldTextValues;
        double oldXPosition;
        ZedGraphControl zControl;
        ZGraphSpotline curSpotline;
        /// <summary>
        /// Only CreateNewFontSpec checks this flag. Handlers such as numXPosition_ValueChanged and
        /// cobLineWidth_SelectedIndexChanged still run while LoadValues fills the controls.
        /// </summary>
        private bool acceptChanges = false;
        private PictureBox picLineLine;

        internal FrmSpot(ZGraphSpotline spotline, ZedGraphControl zControl)
        {
            InitializeComponent();
            this.zControl = zControl;

            curSpotline = spotline;
            oldSpotname = spotline.Spot.Name;
            oldXPosition = spotline.XValue;
            oldTextValues = spotline.ZText.Text;
            // The clone must be taken before any control is filled, because filling controls fires
            // handlers that write into spotline.SpotDef.
            oldDefinition = spotline.SpotDef.Clone();

            // The frame list gets 0 as its first argument and the line list gets 1; a frame width
            // of 0 hides the border in CreateNewFontSpec.
            ComboBoxTemplates.WidthLoad(cobFrameWidth, 0, 10);
            ComboBoxTemplates.WidthLoad(cobLineWidth, 1, 10);

            totSpotproperties.SetToolTip(butDeleteDef, RMain.PropertiesDelete);
            totSpotproperties.SetToolTip(butSaveDef, RMain.PropertiesSave);

            // This runs last, after both width lists are loaded, so the width texts set in
            // LoadValues can match a list entry.
            LoadValues();
        }

        private void FrmSpot_Load(object sender, EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }

        private void LoadValues()
        {
            chkShowNumber.Checked = curSpotline.SpotDef.ShowNumberOnly;

            butDeleteDef.Enabled = curSpotline.SpotDef.DefFileExists;
            txtLabel.Text = oldTextValues;
            // The preview box shows the label in the snapshot's font and color, which stand in for
            // how the chart text looks.
            Font font = ZGraphFont.ConvertToFont(oldDefinition.Fontspec);
            txtLabel.Font = font;
            txtLabel.ForeColor = oldDefinition.Fontspec.FontColor;

            txtFont.Text = font.FontFamily.Name;
            txtFont.Font = new Font(font.FontFamily, 9, font.Style);
            txtFont.Font = font;

            cobBackColor.SelectedColor = oldDefinition.Fontspec.Fill.Color;
            numAngle.Value = System.Convert.ToDecimal(oldDefinition.Fontspec.Angle);
            // A disabled shadow is shown as offset 0; CreateNewFontSpec maps an offset of 0 back
            // to IsDropShadow false, so the setting round-trips.
            if (oldDefinition.Fontspec.IsDropShadow)
                numShadow.Value = System.Convert.ToDecimal(oldDefinition.Fontspec.DropShadowOffset);
            else
                numShadow.Value = 0;

            cobFrameWidth.Text = oldDefinition.Fontspec.Border.Width.ToString();
            cobFrameColor.SelectedColor = oldDefinition.Fontspec.Border.Color;
            cobLineWidth.Text = oldDefinition.LineWidth.ToString();
            cobLineColor.SelectedColor = oldDefinition.LineColor;

            txtSpotname.Text = oldSpotname;
            // Maps the alignment pair to a position index, mirroring the switch in
            // CreateNewFontSpec: 0 top-right, 1 top-left, 2 bottom-right, 3 bottom-left. For
            // example, Top with Left gives 1.
            if (oldDefinition.VAlign == AlignV.Top)
            {
                if (oldDefinition.HAlign == AlignH.Right)
                    cobTextPosition.SelectedIndex = 0;
                else
                    cobTextPosition.SelectedIndex = 1;
            }
            else
            {
                if (oldDefinition.HAlign == AlignH.Right)
                    cobTextPosition.SelectedIndex = 2;
                else
                    cobTextPosition.SelectedIndex = 3;
            }
            // Index 4 means manual placement. It overrides the index chosen above, and the stored
            // alignment in SpotDef is left as it is.
            if (!oldDefinition.IsAutoPosition)
                cobTextPosition.SelectedIndex = 4;
            // The checkbox is the inverse of ShowVariableOnly, and CreateNewFontSpec inverts it
            // back.
            chkShowChannelname.Checked = !oldDefinition.ShowVariableOnly;
            chkShowSpotname.Checked = oldDefinition.ShowSpotname;
            numStepvalue.Value = oldDefinition.StepValue;
            numXPosition.Value = (decimal)oldXPosition;
            // NumericUpDown.Value throws when the increment falls outside the designer range of
            // 0.001 to 999999, and the decimal cast throws for values a decimal cannot hold. In
            // either case, both x controls are disabled instead.
            try
            {
                numXPositionIncrement.Value = (decimal)oldDefinition.XIncrement;
                numXPosition.Increment = (decimal)numXPositionIncrement.Value;
            }
            catch { numXPosition.Enabled = false; numXPositionIncrement.Enabled = false; }
            // From here on, control events are written into the definition through
            // CreateNewFontSpec.
            acceptChanges = true;
        }

        /// <summary>
        /// The live edits are already applied to the spotline, so OK only sets the result and
        /// closes.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Dispose();
        }

        /// <summary>
        /// Writes the snapshot back and redraws the spotline before the chart, so the chart
        /// repaints with the restored values.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            curSpotline.Spot.Name = oldSpotname;
            curSpotline.XValue = oldXPosition;
            // A new clone is assigned so that later edits to the spotline cannot alter
            // oldDefinition.
            curSpotline.SpotDef = oldDefinition.Clone();
            curSpotline.ZText.Text = oldTextValues;
            curSpotline.Refresh();
            zControl.Refresh();
            Dispose();
        }

        /// <summary>
        /// Draws a sample border line at y=10 in the chosen frame color and width. A width of 0
        /// draws nothing, and text that does not parse is swallowed by the catch.
        /// </summary>
        private void picLine_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Color curColor = cobFrameColor.SelectedColor;
                float curWidth = System.Convert.ToSingle(cobFrameWidth.Text);
                DashStyle curDashStyle = DashStyle.Solid;

                Graphics picGraphics = e.Graphics;
                Pen marker = new Pen(curColor, curWidth);
                marker.DashStyle = curDashStyle;
                if (curWidth > 0)
                    picGraphics.DrawLine(marker, 1, 10, picLine.Width - 1, 10);
                marker.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// This handler is shared by the frame width list, the frame color picker and the spot name
        /// text box. It redraws the preview and pushes every layout setting through
        /// CreateNewFontSpec.
        /// </summary>
        private void cobFrameWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            picLine.Refresh();
            CreateNewFontSpec();
        }

        /// <summary>
        /// Owner-draws each width entry through ComboBoxTemplates.WidthDrawItem in the current
        /// frame color.
        /// </summary>
        private void cobFrameWidth_DrawItem(object sender, DrawItemEventArgs e)
        {
            Color curColor = cobFrameColor.SelectedColor;
            float curWidth = 0;
            float.TryParse(cobFrameWidth.Text, out curWidth);
            DashStyle curDashStyle = DashStyle.Solid;
            Hydrocom6.InternControls.ComboBoxTemplates.WidthDrawItem(sender, e, curColor, curDashStyle);
        }

        /// <summary>
        /// This handler is shared by the line width list and the line color picker. It writes the
        /// width and color directly, without the acceptChanges check, so it also runs while
        /// LoadValues sets these controls.
        /// </summary>
        private void cobLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            curSpotline.SpotDef.LineWidth = System.Convert.ToInt32(cobLineWidth.Text);
            curSpotline.SpotDef.LineColor = cobLineColor.SelectedColor;
            curSpotline.Spot.SpotColor = cobLineColor.SelectedColor;
            picLineLine.Refresh();
            curSpotline.Refresh();
            zControl.Refresh();
        }

        /// <summary>
        /// This handler is shared by the back color picker, the three checkboxes, the text position
        /// list, the angle and the shadow. A WinForms TextBox does not accept a transparent back
        /// color, so transparent is previewed as white.
        /// </summary>
        private void cobBackColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cobBackColor.SelectedColor != Color.Transparent)
                txtLabel.BackColor = cobBackColor.SelectedColor;
            else
                txtLabel.BackColor = Color.White;
            CreateNewFontSpec();
        }

        private void picLineLine_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Color curColor = cobLineColor.SelectedColor;
                float curWidth = System.Convert.ToSingle(cobLineWidth.Text);
                DashStyle curDashStyle = DashStyle.Solid;

                Graphics picGraphics = e.Graphics;
                Pen marker = new Pen(curColor, curWidth);
                marker.DashStyle = curDashStyle;
                if (curWidth > 0)
                    picGraphics.DrawLine(marker, 1, 10, picLineLine.Width - 1, 10);
                marker.Dispose();
            }
            catch { }
        }

        private void cobLineWidth_DrawItem(object sender, DrawItemEventArgs e)
        {
            Color curColor = cobLineColor.SelectedColor;
            float curWidth = 0;
            float.TryParse(cobLineWidth.Text, out curWidth);
            DashStyle curDashStyle = DashStyle.Solid;
            Hydrocom6.InternControls.ComboBoxTemplates.WidthDrawItem(sender, e, curColor, curDashStyle);
        }

        /// <summary>
        /// Sets the step of the x spinner, so each arrow click on numXPosition moves the line by
        /// this amount.
        /// </summary>
        private void numXPositionIncrement_ValueChanged(object sender, EventArgs e)
        {
            numXPosition.Increment = (decimal)numXPositionIncrement.Value;
        }

        /// <summary>
        /// Moves the line on the chart at once; it also fires when LoadValues sets the original x
        /// value.
        /// </summary>
        private void numXPosition_ValueChanged(object sender, EventArgs e)
        {
            curSpotline.XValue = (double)numXPosition.Value;
            curSpotline.Refresh();
            zControl.Refresh();
        }

        /// <summary>
        /// FontClick receives the current font and color by ref and hands back the user's choice.
        /// txtFont then shows the font family at size 9.
        /// </summary>
        private void butFont_Click(object sender, EventArgs e)
        {
            Font font = txtLabel.Font;
            Color color = txtLabel.ForeColor;
            ComboBoxTemplates.FontClick(ref font, ref color);
            txtLabel.Font = font;
            txtLabel.ForeColor = color;
            txtFont.Font = new Font(font.FontFamily, 9);
            txtFont.Text = font.FontFamily.Name;
            // This replaces the whole Fontspec, built only from font, back color and fore color.
            // CreateNewFontSpec must run afterwards to put the border, angle and shadow back onto
            // the new spec.
            curSpotline.SpotDef.Fontspec = ZGraphFont.ConvertToFontSpec(txtLabel.Font, cobBackColor.SelectedColor, txtLabel.ForeColor);
            CreateNewFontSpec();
        }

        /// <summary>
        /// Copies every layout control into the existing SpotDef.Fontspec, SpotDef and Spot, then
        /// redraws. It returns early until loading is finished. Any exception is swallowed, so
        /// assignments made before the failing step stay in effect.
        /// </summary>
        private void CreateNewFontSpec()
        {
            if (!acceptChanges)
                return;
            try
            {
                curSpotline.SpotDef.ShowNumberOnly = chkShowNumber.Checked;
                curSpotline.SpotDef.Fontspec.DropShadowColor = Color.LightGray;
                curSpotline.SpotDef.Fontspec.Fill.Color = cobBackColor.SelectedColor;
                // Frame width text such as "0" gives Width 0 with the border hidden, while "2"
                // makes the border visible.
                float curWidth = Convert.ToSingle(cobFrameWidth.Text);
                curSpotline.SpotDef.Fontspec.Border.Width = curWidth;
                curSpotline.SpotDef.Fontspec.Border.Color = cobFrameColor.SelectedColor;
                if (curWidth > 0)
                    curSpotline.SpotDef.Fontspec.Border.IsVisible = true;
                else
                    curSpotline.SpotDef.Fontspec.Border.IsVisible = false;
                // The variable curWidth is reused here for the angle and then for the shadow
                // offset.
                curWidth = Convert.ToSingle(numAngle.Value);
                curSpotline.SpotDef.Fontspec.Angle = curWidth;
                // numShadow runs from 0 to 1 in steps of 0.05. For example, 0.25 turns the drop
                // shadow on, and 0 turns it off.
                curWidth = Convert.ToSingle(numShadow.Value);
                curSpotline.SpotDef.Fontspec.DropShadowOffset = curWidth;
                if (curWidth > 0)
                    curSpotline.SpotDef.Fontspec.IsDropShadow = true;
                else
                    curSpotline.SpotDef.Fontspec.IsDropShadow = false;

                // Auto positioning is reset to true first, so only index 4 turns it off. With no
                // selection (-1), auto positioning stays on and the alignment is unchanged.
                curSpotline.SpotDef.IsAutoPosition = true;
                switch (cobTextPosition.SelectedIndex)
                {
                    case 0://rechts-oben
                        curSpotline.SpotDef.VAlign = AlignV.Top;
                        curSpotline.SpotDef.HAlign = AlignH.Right;
                        break;
                    case 1://links-oben
                        curSpotline.SpotDef.VAlign = AlignV.Top;
                        curSpotline.SpotDef.HAlign = AlignH.Left;
                        break;
                    case 2://rechts-unten
                        curSpotline.SpotDef.VAlign = AlignV.Bottom;
                        curSpotline.SpotDef.HAlign = AlignH.Right;
                        break;
                    case 3://links-unten
                        curSpotline.SpotDef.VAlign = AlignV.Bottom;
                        curSpotline.SpotDef.HAlign = AlignH.Left;
                        break;
                    case 4:
                        curSpotline.SpotDef.IsAutoPosition = false;
                        break;
                }

                curSpotline.SpotDef.ShowSpotname = chkShowSpotname.Checked;
                curSpotline.SpotDef.ShowVariableOnly = !(chkShowChannelname.Checked);
                // The name comes from the text box on every call, so any shared-handler event also
                // commits the current spot name.
                curSpotline.Spot.Name = txtSpotname.Text;
                curSpotline.Spot.SpotColor = cobLineColor.SelectedColor;
                curSpotline.Refresh();
                zControl.Refresh();
            }
            catch { }
        }

        /// <summary>
        /// The delete button state is refreshed only when Save reports success.
        /// </summary>
        private void butSaveDef_Click(object sender, EventArgs e)
        {
            if (curSpotline.SpotDef.Save())
            {
                butDeleteDef.Enabled = curSpotline.SpotDef.DefFileExists;
            }
        }

        /// <summary>
        /// Written without the acceptChanges check; the designer sets the minimum to 1, so the step
        /// is never below 1.
        /// </summary>
        private void numStepvalue_ValueChanged(object sender, EventArgs e)
        {
            curSpotline.SpotDef.StepValue = (int)numStepvalue.Value;
        }

        /// <summary>
        /// The delete button is disabled when DeleteDefFile returns true, and stays enabled if
        /// deletion fails.
        /// </summary>
        private void butDeleteDef_Click(object sender, EventArgs e)
        {
            butDeleteDef.Enabled = !(curSpotline.SpotDef.DeleteDefFile());
        }

        #region HelpFunktions

        /// <summary>
        /// Opens topic 10204 in the language-specific help file when one exists, and otherwise in
        /// the default Hydrocom6.chm.
        /// </summary>
        private void FrmSpot_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            if (!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm"))
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10204");
            else
                Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10204");
        }

        /// <summary>
        /// F1 requests go to the same help topic as the title-bar help button.
        /// </summary>
        private void FrmSpot_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            FrmSpot_HelpButtonClicked(sender, new CancelEventArgs());
        }
        #endregion
        #region Dispose

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds the tooltip component, before the base
            // form cleanup.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Designer setup; the event wiring here routes many controls to the shared handlers. The x
        /// position range of ±999999999 and the increment minimum of 0.001 bound the values
        /// LoadValues can assign.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSpot));
            this.numStepvalue = new System.Windows.Forms.NumericUpDown();
            this.cobLineWidth = new System.Windows.Forms.ComboBox();
            this.labStepvalue = new System.Windows.Forms.Label();
            this.labLineWidth = new System.Windows.Forms.Label();
            this.labLineColor = new System.Windows.Forms.Label();
            this.chkShowSpotname = new System.Windows.Forms.CheckBox();
            this.labSpotname = new System.Windows.Forms.Label();
            this.txtSpotname = new System.Windows.Forms.TextBox();
            this.grpText = new System.Windows.Forms.GroupBox();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.grpLayout = new System.Windows.Forms.GroupBox();
            this.chkShowNumber = new System.Windows.Forms.CheckBox();
            this.butFont = new System.Windows.Forms.Button();
            this.chkShowChannelname = new System.Windows.Forms.CheckBox();
            this.cobTextPosition = new System.Windows.Forms.ComboBox();
            this.picLineLine = new System.Windows.Forms.PictureBox();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.labTextPosition = new System.Windows.Forms.Label();
            this.cobFrameColor = new ColorPicker();
            this.cobBackColor = new ColorPicker();
            this.labFrameColor = new System.Windows.Forms.Label();
            this.cobLineColor = new ColorPicker();
            this.cobFrameWidth = new System.Windows.Forms.ComboBox();
            this.labFramewidth = new System.Windows.Forms.Label();
            this.butSaveDef = new System.Windows.Forms.Button();
            this.butDeleteDef = new System.Windows.Forms.Button();
            this.txtFont = new System.Windows.Forms.TextBox();
            this.numAngle = new System.Windows.Forms.NumericUpDown();
            this.numShadow = new System.Windows.Forms.NumericUpDown();
            this.labShadow = new System.Windows.Forms.Label();
            this.labAngle = new System.Windows.Forms.Label();
            this.labBackColor = new System.Windows.Forms.Label();
            this.labFont = new System.Windows.Forms.Label();
            this.grpVariables = new System.Windows.Forms.GroupBox();
            this.numXPositionIncrement = new System.Windows.Forms.NumericUpDown();
            this.numXPosition = new System.Windows.Forms.NumericUpDown();
            this.labXPosition = new System.Windows.Forms.Label();
            this.totSpotproperties = new System.Windows.Forms.ToolTip(this.components);
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numStepvalue)).BeginInit();
            this.grpText.SuspendLayout();
            this.grpLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLineLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShadow)).BeginInit();
            this.grpVariables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numXPositionIncrement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // numStepvalue
            // 
            resources.ApplyResources(this.numStepvalue, "numStepvalue");
            this.numStepvalue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numStepvalue.Name = "numStepvalue";
            this.numStepvalue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numStepvalue.ValueChanged += new System.EventHandler(this.numStepvalue_ValueChanged);
            // 
            // cobLineWidth
            // 
            this.cobLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cobLineWidth.FormattingEnabled = true;
            resources.ApplyResources(this.cobLineWidth, "cobLineWidth");
            this.cobLineWidth.Name = "cobLineWidth";
            this.cobLineWidth.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobLineWidth_DrawItem);
            this.cobLineWidth.SelectedIndexChanged += new System.EventHandler(this.cobLineWidth_SelectedIndexChanged);
            // 
            // labStepvalue
            // 
            this.labStepvalue.BackColor = System.Drawing.SystemColors.Control;
            this.labStepvalue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labStepvalue, "labStepvalue");
            this.labStepvalue.Name = "labStepvalue";
            this.totSpotproperties.SetToolTip(this.labStepvalue, resources.GetString("labStepvalue.ToolTip"));
            // 
            // labLineWidth
            // 
            this.labLineWidth.BackColor = System.Drawing.SystemColors.Control;
            this.labLineWidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labLineWidth, "labLineWidth");
            this.labLineWidth.Name = "labLineWidth";
            // 
            // labLineColor
            // 
            this.labLineColor.BackColor = System.Drawing.SystemColors.Control;
            this.labLineColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labLineColor, "labLineColor");
            this.labLineColor.Name = "labLineColor";
            // 
            // chkShowSpotname
            // 
            resources.ApplyResources(this.chkShowSpotname, "chkShowSpotname");
            this.chkShowSpotname.Name = "chkShowSpotname";
            this.chkShowSpotname.UseVisualStyleBackColor = true;
            this.chkShowSpotname.CheckedChanged += new System.EventHandler(this.cobBackColor_SelectedIndexChanged);
            // 
            // labSpotname
            // 
            this.labSpotname.BackColor = System.Drawing.SystemColors.Control;
            this.labSpotname.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labSpotname, "labSpotname");
            this.labSpotname.Name = "labSpotname";
            // 
            // txtSpotname
            // 
            resources.ApplyResources(this.txtSpotname, "txtSpotname");
            this.txtSpotname.Name = "txtSpotname";
            this.txtSpotname.TextChanged += new System.EventHandler(this.cobFrameWidth_SelectedIndexChanged);
            // 
            // grpText
            // 
            this.grpText.Controls.Add(this.txtLabel);
            resources.ApplyResources(this.grpText, "grpText");
            this.grpText.Name = "grpText";
            this.grpText.TabStop = false;
            // 
            // txtLabel
            // 
            resources.ApplyResources(this.txtLabel, "txtLabel");
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.ReadOnly = true;
            // 
            // grpLayout
            // 
            this.grpLayout.Controls.Add(this.chkShowNumber);
            this.grpLayout.Controls.Add(this.butFont);
            this.grpLayout.Controls.Add(this.chkShowChannelname);
            this.grpLayout.Controls.Add(this.cobTextPosition);
            this.grpLayout.Controls.Add(this.picLineLine);
            this.grpLayout.Controls.Add(this.picLine);
            this.grpLayout.Controls.Add(this.labTextPosition);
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
            resources.ApplyResources(this.grpLayout, "grpLayout");
            this.grpLayout.Name = "grpLayout";
            this.grpLayout.TabStop = false;
            this.grpLayout.UseCompatibleTextRendering = true;
            // 
            // chkShowNumber
            // 
            resources.ApplyResources(this.chkShowNumber, "chkShowNumber");
            this.chkShowNumber.Name = "chkShowNumber";
            this.chkShowNumber.UseVisualStyleBackColor = true;
            this.chkShowNumber.CheckedChanged += new System.EventHandler(this.cobBackColor_SelectedIndexChanged);
            // 
            // butFont
            // 
            this.butFont.BackgroundImage = global::Hydrocom6.Properties.Resources.font;
            resources.ApplyResources(this.butFont, "butFont");
            this.butFont.Name = "butFont";
            this.butFont.UseVisualStyleBackColor = true;
            this.butFont.Click += new System.EventHandler(this.butFont_Click);
            // 
            // chkShowChannelname
            // 
            resources.ApplyResources(this.chkShowChannelname, "chkShowChannelname");
            this.chkShowChannelname.Name = "chkShowChannelname";
            this.chkShowChannelname.UseVisualStyleBackColor = true;
            this.chkShowChannelname.CheckedChanged += new System.EventHandler(this.cobBackColor_SelectedIndexChanged);
            // 
            // cobTextPosition
            // 
            this.cobTextPosition.FormattingEnabled = true;
            this.cobTextPosition.Items.AddRange(new object[] {
            resources.GetString("cobTextPosition.Items"),
            resources.GetString("cobTextPosition.Items1"),
            resources.GetString("cobTextPosition.Items2"),
            resources.GetString("cobTextPosition.Items3"),
            resources.GetString("cobTextPosition.Items4")});
            resources.ApplyResources(this.cobTextPosition, "cobTextPosition");
            this.cobTextPosition.Name = "cobTextPosition";
            this.cobTextPosition.SelectedIndexChanged += new System.EventHandler(this.cobBackColor_SelectedIndexChanged);
            // 
            // picLineLine
            // 
            this.picLineLine.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.picLineLine, "picLineLine");
            this.picLineLine.Name = "picLineLine";
            this.picLineLine.TabStop = false;
            this.picLineLine.Paint += new System.Windows.Forms.PaintEventHandler(this.picLineLine_Paint);
            // 
            // picLine
            // 
            this.picLine.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.picLine, "picLine");
            this.picLine.Name = "picLine";
            this.picLine.TabStop = false;
            this.picLine.Paint += new System.Windows.Forms.PaintEventHandler(this.picLine_Paint);
            // 
            // labTextPosition
            // 
            this.labTextPosition.BackColor = System.Drawing.SystemColors.Control;
            this.labTextPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labTextPosition, "labTextPosition");
            this.labTextPosition.Name = "labTextPosition";
            // 
            // cobFrameColor
            // 
            this.cobFrameColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cobFrameColor, "cobFrameColor");
            this.cobFrameColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobFrameColor.Name = "cobFrameColor";
            this.cobFrameColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobFrameColor.UseTranparent = true;
            this.cobFrameColor.SelectedIndexChanged += new System.EventHandler(this.cobFrameWidth_SelectedIndexChanged);
            // 
            // cobBackColor
            // 
            this.cobBackColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cobBackColor, "cobBackColor");
            this.cobBackColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobBackColor.Name = "cobBackColor";
            this.cobBackColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobBackColor.UseTranparent = true;
            this.cobBackColor.SelectedIndexChanged += new System.EventHandler(this.cobBackColor_SelectedIndexChanged);
            // 
            // labFrameColor
            // 
            this.labFrameColor.BackColor = System.Drawing.SystemColors.Control;
            this.labFrameColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labFrameColor, "labFrameColor");
            this.labFrameColor.Name = "labFrameColor";
            // 
            // cobLineColor
            // 
            this.cobLineColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cobLineColor, "cobLineColor");
            this.cobLineColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobLineColor.Name = "cobLineColor";
            this.cobLineColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobLineColor.UseTranparent = false;
            this.cobLineColor.SelectedIndexChanged += new System.EventHandler(this.cobLineWidth_SelectedIndexChanged);
            // 
            // cobFrameWidth
            // 
            this.cobFrameWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cobFrameWidth.FormattingEnabled = true;
            resources.ApplyResources(this.cobFrameWidth, "cobFrameWidth");
            this.cobFrameWidth.Name = "cobFrameWidth";
            this.cobFrameWidth.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobFrameWidth_DrawItem);
            this.cobFrameWidth.SelectedIndexChanged += new System.EventHandler(this.cobFrameWidth_SelectedIndexChanged);
            // 
            // labFramewidth
            // 
            this.labFramewidth.BackColor = System.Drawing.SystemColors.Control;
            this.labFramewidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labFramewidth, "labFramewidth");
            this.labFramewidth.Name = "labFramewidth";
            // 
            // butSaveDef
            // 
            this.butSaveDef.BackgroundImage = global::Hydrocom6.Properties.Resources.DefaultSave;
            resources.ApplyResources(this.butSaveDef, "butSaveDef");
            this.butSaveDef.Name = "butSaveDef";
            this.butSaveDef.UseVisualStyleBackColor = true;
            this.butSaveDef.Click += new System.EventHandler(this.butSaveDef_Click);
            // 
            // butDeleteDef
            // 
            this.butDeleteDef.BackgroundImage = global::Hydrocom6.Properties.Resources.RecycleBin;
            resources.ApplyResources(this.butDeleteDef, "butDeleteDef");
            this.butDeleteDef.Name = "butDeleteDef";
            this.butDeleteDef.UseVisualStyleBackColor = true;
            this.butDeleteDef.Click += new System.EventHandler(this.butDeleteDef_Click);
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
            this.numAngle.ValueChanged += new System.EventHandler(this.cobBackColor_SelectedIndexChanged);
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
            this.numShadow.ValueChanged += new System.EventHandler(this.cobBackColor_SelectedIndexChanged);
            // 
            // labShadow
            // 
            this.labShadow.BackColor = System.Drawing.SystemColors.Control;
            this.labShadow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labShadow, "labShadow");
            this.labShadow.Name = "labShadow";
            // 
            // labAngle
            // 
            this.labAngle.BackColor = System.Drawing.SystemColors.Control;
            this.labAngle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labAngle, "labAngle");
            this.labAngle.Name = "labAngle";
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
            // grpVariables
            // 
            this.grpVariables.Controls.Add(this.numXPositionIncrement);
            this.grpVariables.Controls.Add(this.txtSpotname);
            this.grpVariables.Controls.Add(this.numXPosition);
            this.grpVariables.Controls.Add(this.labXPosition);
            this.grpVariables.Controls.Add(this.labSpotname);
            resources.ApplyResources(this.grpVariables, "grpVariables");
            this.grpVariables.Name = "grpVariables";
            this.grpVariables.TabStop = false;
            // 
            // numXPositionIncrement
            // 
            this.numXPositionIncrement.DecimalPlaces = 3;
            this.numXPositionIncrement.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            resources.ApplyResources(this.numXPositionIncrement, "numXPositionIncrement");
            this.numXPositionIncrement.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numXPositionIncrement.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numXPositionIncrement.Name = "numXPositionIncrement";
            this.numXPositionIncrement.Value = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numXPositionIncrement.ValueChanged += new System.EventHandler(this.numXPositionIncrement_ValueChanged);
            // 
            // numXPosition
            // 
            this.numXPosition.DecimalPlaces = 3;
            this.numXPosition.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            resources.ApplyResources(this.numXPosition, "numXPosition");
            this.numXPosition.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numXPosition.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numXPosition.Name = "numXPosition";
            this.numXPosition.ValueChanged += new System.EventHandler(this.numXPosition_ValueChanged);
            // 
            // labXPosition
            // 
            this.labXPosition.BackColor = System.Drawing.SystemColors.Control;
            this.labXPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labXPosition, "labXPosition");
            this.labXPosition.Name = "labXPosition";
            this.totSpotproperties.SetToolTip(this.labXPosition, resources.GetString("labXPosition.ToolTip"));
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
            this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // FrmSpot
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.grpVariables);
            this.Controls.Add(this.grpLayout);
            this.Controls.Add(this.grpText);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSpot";
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmSpot_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmSpot_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.numStepvalue)).EndInit();
            this.grpText.ResumeLayout(false);
            this.grpText.PerformLayout();
            this.grpLayout.ResumeLayout(false);
            this.grpLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLineLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShadow)).EndInit();
            this.grpVariables.ResumeLayout(false);
            this.grpVariables.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numXPositionIncrement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXPosition)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
