/*
 * Edits one ZGraphDifference in place, so every change shows on the graph at once, and Cancel
 * restores the values saved when the dialog opened. The constructor saves the texts, the four line
 * positions, the spot name and a Clone of SpotDef, then LoadValues copies them into the controls.
 * Almost every control event goes to RefreshDifference, which reads all controls and writes them
 * into zDifference before repainting the previews and the ZedGraph control. OK only closes the
 * dialog, because the changes are already applied.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Hydrocom6.Data;
using Hydrocom6.Resources;

namespace Hydrocom6.Forms.ViewerZGraph
{
    public partial class FrmDifference : Form
    {
        #region Vars
        /// <summary>
        /// The object edited live; RefreshDifference writes into it and butCancel_Click restores it
        /// from the backup fields.
        /// </summary>
        private ZGraphDifference zDifference;
        /// <summary>
        /// Repainted after each change so the edited difference shows on the chart at once.
        /// </summary>
        private ZedGraph.ZedGraphControl zControl;
        /// <summary>
        /// Stays false while the constructor fills the controls, because each value set there
        /// raises a change event that would otherwise call RefreshDifference and write half-loaded
        /// values into zDifference.
        /// </summary>
        private bool acceptChanges = false;

        //Backup
        private Spotdefinition oldDefinition;
        /// <summary>
        /// Backup of the state at construction; LoadValues reads from it and butCancel_Click writes
        /// it back.
        /// </summary>
        private string oldVerticalText;
        private string oldHorizontalText;
        private double oldX1;
        private double oldX2;
        private double oldY1;
        private double oldY2;
        private string oldName;
        #endregion Vars
        #region Constructors
        internal FrmDifference(ZGraphDifference zDifference, ZedGraph.ZedGraphControl zControl)
        {
            InitializeComponent();

            this.zDifference = zDifference;
            this.zControl = zControl;
            // The snapshot is taken before LoadValues runs, while SpotDef still holds the values
            // it had when the dialog opened.
            this.oldDefinition = this.zDifference.SpotDef.Clone();

            ComboBoxTemplates.WidthLoad(cobFrameWidth, 0, 10);
            ComboBoxTemplates.WidthLoad(cobLineWidth, 1, 10);

            // These tooltips come from RMain and replace the ones the designer set from the form's
            // resources.
            totDifference.SetToolTip(butDeleteDef, RMain.PropertiesDelete);
            totDifference.SetToolTip(butSaveDef, RMain.PropertiesDefault);

            //Create zDifferenceBackup
            oldVerticalText = this.zDifference.ZTVertical.Text;
            oldHorizontalText = this.zDifference.ZTHorizontal.Text;
            oldX1 = this.zDifference.V1.XValue;
            oldX2 = this.zDifference.V2.XValue;
            oldY1 = this.zDifference.H1.YValue;
            oldY2 = this.zDifference.H2.YValue;
            oldName = this.zDifference.Spot.Name;

            // Must run before acceptChanges is set; see that field.
            LoadValues();

            acceptChanges = true;
        }
        #endregion Constructors
        #region Form
        private void FrmDifference_Load(object sender, EventArgs e)
        {
            // Runs on the form's Load event, after the constructor has filled the controls.
            Utils.LoadSpecialIcon(this);
        }
        #endregion Form
        #region Methods
        private void LoadValues()
        {
            // The delete button is enabled only when a stored definition file exists.
            butDeleteDef.Enabled = zDifference.SpotDef.DefFileExists;

            //All visible
            txtVertical.Text = oldVerticalText;
            txtHorizontal.Text = oldHorizontalText;

            //Specific
            Font f = ZGraphFont.ConvertToFont(oldDefinition.Fontspec);

            // The name box shows the family at a fixed 9 points. txtVertical and txtHorizontal get
            // the real font, and txtVertical's Font and ForeColor are what RefreshDifference
            // builds the Fontspec from.
            txtFont.Font = new Font(f.FontFamily, 9f, f.Style);
            txtVertical.Font = txtHorizontal.Font = f;
            txtVertical.ForeColor = oldDefinition.Fontspec.FontColor;
            txtFont.Text = f.FontFamily.Name;
            cobBackColor.SelectedColor = oldDefinition.Fontspec.Fill.Color;

            numAngle.Value = Convert.ToDecimal(oldDefinition.Fontspec.Angle);
            // A shadow that is switched off loads as zero. RefreshDifference treats zero as "no
            // shadow", so the two sides agree.
            if (oldDefinition.Fontspec.IsDropShadow)
                numShadow.Value = Convert.ToDecimal(oldDefinition.Fontspec.DropShadowOffset);
            else
                numShadow.Value = decimal.Zero;

            cobFrameWidth.Text = oldDefinition.Fontspec.Border.Width.ToString();
            cobFrameColor.SelectedColor = oldDefinition.Fontspec.Border.Color;

            cobLineWidth.Text = oldDefinition.LineWidth.ToString();
            cobLineColor.SelectedColor = oldDefinition.LineColor;

            chkShowChannelname.Checked = oldDefinition.ShowVariableOnly;
            chkShowSpotname.Checked = oldDefinition.ShowSpotname;

            // NumericUpDown throws if a value lies outside its Minimum and Maximum, which the
            // designer sets to plus or minus 999999999 for these four controls.
            numX1Position.Value = (decimal)oldX1;
            numX2Position.Value = (decimal)oldX2;
            numY1Position.Value = (decimal)oldY1;
            numY2Position.Value = (decimal)oldY2;

            // The chained assignment sets the step of both X position boxes and shows the same
            // step in numXIncrement. For example, an XIncrement of 0.5 makes each arrow click move
            // X1 or X2 by 0.5.
            numX1Position.Increment = numX2Position.Increment = numXIncrement.Value = (decimal)oldDefinition.XIncrement;
            numY1Position.Increment = numY2Position.Increment = numYIncrement.Value = (decimal)oldDefinition.YIncrement;

            // Only Bottom and Top are mapped. For any other alignment the combo keeps its previous
            // index, so RefreshDifference leaves VAlign unchanged.
            switch (oldDefinition.VAlign)
            {
                case ZedGraph.AlignV.Bottom:
                    cobVerticalTextPosition.SelectedIndex = 0;
                    break;
                case ZedGraph.AlignV.Top:
                    cobVerticalTextPosition.SelectedIndex = 1;
                    break;
            }
            switch (oldDefinition.HAlign)
            {
                case ZedGraph.AlignH.Left:
                    cobTextHorizontalPosition.SelectedIndex = 0;
                    break;
                case ZedGraph.AlignH.Right:
                    cobTextHorizontalPosition.SelectedIndex = 1;
                    break;
            }

            // The two text-position combos are enabled only while auto-positioning is on.
            // RefreshDifference keeps this in step with chkAutoPos.
            cobVerticalTextPosition.Enabled = cobTextHorizontalPosition.Enabled = oldDefinition.IsAutoPosition;
            chkAutoPos.Checked = oldDefinition.IsAutoPosition;

            txtSpotname.Text = oldName;

            chkShowSpotname.Checked = oldDefinition.ShowSpotname;
            // A checked box means the channel name is shown, so the box holds the inverse of
            // ShowVariableOnly. RefreshDifference inverts it again when writing it back.
            chkShowChannelname.Checked = !oldDefinition.ShowVariableOnly;
            chkShowNumber.Checked = oldDefinition.ShowNumberOnly;
            chkShowOneVerticalSpotline.Checked = oldDefinition.ShowSingleVerticalSpotline;
            chkShowAbsoluteValues.Checked = oldDefinition.ShowAbsoluteValues;
        }
        #endregion Methods
        #region Events
        private void butCancel_Click(object sender, EventArgs e)
        {
            // Undoes the live edits by writing every backed-up value back into zDifference, then
            // repaints so the chart shows the restored state.
            zDifference.ZTHorizontal.Text = oldHorizontalText;
            zDifference.ZTVertical.Text = oldVerticalText;
            zDifference.V1.XValue = oldX1;
            zDifference.V2.XValue = oldX2;
            zDifference.H1.YValue = oldY1;
            zDifference.H2.YValue = oldY2;
            // Gives zDifference a new Clone instead of the backup object itself, so oldDefinition
            // stays separate from the object that is edited afterwards.
            zDifference.SpotDef = oldDefinition.Clone();
            zDifference.Spot.Name = oldName;
            zDifference.Refresh();
            this.zControl.Refresh();

            Dispose();
        }
        private void butOK_Click(object sender, EventArgs e)
        {
            // Nothing is copied here, because RefreshDifference has already written every change
            // into zDifference.
            DialogResult = DialogResult.OK;
            Dispose();
        }
        private void butDeleteDef_Click(object sender, EventArgs e)
        {
            // If the delete fails, DeleteDefFile returns false and the button stays enabled.
            butDeleteDef.Enabled = !zDifference.SpotDef.DeleteDefFile();
        }
        private void butSaveDef_Click(object sender, EventArgs e)
        {
            // After a successful save, the delete button follows whether the definition file now
            // exists.
            if (zDifference.SpotDef.Save())
            {
                butDeleteDef.Enabled = zDifference.SpotDef.DefFileExists;
            }
        }
        /// <summary>
        /// Handles every control event the designer wired to it, so any edit pushes the full set of
        /// control values into zDifference.
        /// </summary>
        private void RefreshDifference(object sender, EventArgs e)
        {
            if (!acceptChanges) return;

            // Index 0 maps to Left or Bottom and index 1 to Right or Top. With no selection (index
            // -1) the current alignment is kept.
            switch (cobTextHorizontalPosition.SelectedIndex)
            {
                case 0:
                    zDifference.SpotDef.HAlign = ZedGraph.AlignH.Left;
                    break;
                case 1:
                    zDifference.SpotDef.HAlign = ZedGraph.AlignH.Right;
                    break;
            }
            switch (cobVerticalTextPosition.SelectedIndex)
            {
                case 0:
                    zDifference.SpotDef.VAlign = ZedGraph.AlignV.Bottom;
                    break;
                case 1:
                    zDifference.SpotDef.VAlign = ZedGraph.AlignV.Top;
                    break;
            }

            cobTextHorizontalPosition.Enabled = cobVerticalTextPosition.Enabled = chkAutoPos.Checked;
            zDifference.SpotDef.IsAutoPosition = chkAutoPos.Checked;

            zDifference.V1.XValue = (double)numX1Position.Value;
            zDifference.V2.XValue = (double)numX2Position.Value;
            zDifference.H1.YValue = (double)numY1Position.Value;
            zDifference.H2.YValue = (double)numY2Position.Value;

            // Convert.ToInt32 throws if the combo text is not a whole number.
            zDifference.SpotDef.LineWidth = Convert.ToInt32(cobLineWidth.Text);
            zDifference.SpotDef.LineColor = cobLineColor.SelectedColor;

            // ConvertToFontSpec returns a new Fontspec, so the shadow, fill, border, angle and
            // shadow offset settings below must come after this line or they would be lost.
            zDifference.SpotDef.Fontspec = ZGraphFont.ConvertToFontSpec
               (txtVertical.Font, cobBackColor.SelectedColor, txtVertical.ForeColor);
            zDifference.SpotDef.Fontspec.DropShadowColor = Color.LightGray;
            zDifference.SpotDef.Fontspec.Fill.Color = cobBackColor.SelectedColor;

            float lineWidth = Convert.ToSingle(cobFrameWidth.Text);
            zDifference.SpotDef.Fontspec.Border.Width = lineWidth;
            zDifference.SpotDef.Fontspec.Border.Color = cobFrameColor.SelectedColor;
            // A frame width of 0 hides the border. For example, the text "2" gives 2f and a
            // visible border.
            if (lineWidth > 0)
                zDifference.SpotDef.Fontspec.Border.IsVisible = true;
            else
                zDifference.SpotDef.Fontspec.Border.IsVisible = false;

            // The float variable is reused here for the angle, which numAngle limits to -360
            // through 360.
            lineWidth = Convert.ToSingle(numAngle.Value);
            zDifference.SpotDef.Fontspec.Angle = lineWidth;

            // numShadow allows 0 to 1 in steps of 0.05. Any value above 0, for example 0.05, turns
            // the drop shadow on with that offset.
            lineWidth = Convert.ToSingle(numShadow.Value);
            zDifference.SpotDef.Fontspec.DropShadowOffset = lineWidth;
            if (lineWidth > 0)
                zDifference.SpotDef.Fontspec.IsDropShadow = true;
            else
                zDifference.SpotDef.Fontspec.IsDropShadow = false;

            zDifference.Spot.Name = txtSpotname.Text;
            // The spot takes the line color as well, so the spot and its lines share one color.
            zDifference.Spot.SpotColor = cobLineColor.SelectedColor;
            zDifference.SpotDef.ShowSpotname = chkShowSpotname.Checked;
            zDifference.SpotDef.ShowVariableOnly = !chkShowChannelname.Checked;
            zDifference.SpotDef.ShowNumberOnly = chkShowNumber.Checked;
            zDifference.SpotDef.ShowAbsoluteValues = chkShowAbsoluteValues.Checked;
            zDifference.SpotDef.ShowSingleVerticalSpotline = chkShowOneVerticalSpotline.Checked;

            // The two previews read the combos directly, so they are repainted here as well.
            picLine.Refresh();
            picLineLine.Refresh();
            zDifference.Refresh();
            this.zControl.Refresh();
        }
        /// <summary>
        /// Repaints the frame preview, then applies the new width through RefreshDifference.
        /// </summary>
        private void cobFrameWidth_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            picLine.Refresh();
            RefreshDifference(sender, e);
        }
        private void cobFrameWidth_DrawItem(object sender, DrawItemEventArgs e)
        {
            Color lineColor = cobFrameColor.SelectedColor;
            float lineWidth = 0;
            float.TryParse(cobFrameWidth.Text, out lineWidth);
            System.Drawing.Drawing2D.DashStyle dashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // The item is drawn by the shared WidthDrawItem in the current frame color.
            ComboBoxTemplates.WidthDrawItem(sender, e, lineColor, dashStyle);
        }
        private void cobLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            picLineLine.Refresh();
            RefreshDifference(sender, e);
        }
        private void cobLineWidth_DrawItem(object sender, DrawItemEventArgs e)
        {
            Color lineColor = cobLineColor.SelectedColor;
            float lineWidth = 0;
            float.TryParse(cobLineWidth.Text, out lineWidth);
            System.Drawing.Drawing2D.DashStyle dashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            ComboBoxTemplates.WidthDrawItem(sender, e, lineColor, dashStyle);
        }
        private void picLine_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Color lineColor = cobFrameColor.SelectedColor;
                float lineWidth = Convert.ToSingle(cobFrameWidth.Text);
                System.Drawing.Drawing2D.DashStyle dashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                Graphics g = e.Graphics;
                Pen p = new Pen(lineColor, lineWidth);
                p.DashStyle = dashStyle;
                if (lineWidth > 0)
                    g.DrawLine(p, 1, 10, picLine.Width - 1, 10);
                p.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Draws the same kind of sample for the spot lines, using the line color and line width.
        /// </summary>
        private void picLineLine_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Color lineColor = cobLineColor.SelectedColor;
                float lineWidth = Convert.ToSingle(cobLineWidth.Text);
                System.Drawing.Drawing2D.DashStyle dashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                Graphics g = e.Graphics;
                Pen p = new Pen(lineColor, lineWidth);
                p.DashStyle = dashStyle;
                if (lineWidth > 0)
                    g.DrawLine(p, 1, 10, picLineLine.Width - 1, 10);
                p.Dispose();
            }
            catch { }
        }
        private void butFont_Click(object sender, EventArgs e)
        {
            Font f = txtVertical.Font;
            Color foreC = txtVertical.ForeColor;

            // FontClick receives the current font and color by ref and can replace either one.
            ComboBoxTemplates.FontClick(ref f, ref foreC);

            // txtVertical is where the chosen font is kept; RefreshDifference below reads it to
            // rebuild the Fontspec.
            txtVertical.Font = txtHorizontal.Font = f;
            txtVertical.ForeColor = txtHorizontal.ForeColor = foreC;
            txtFont.Font = new Font(f.FontFamily, 9f);
            txtFont.Text = f.FontFamily.Name;

            RefreshDifference(sender, e);
        }
        private void numYIncrement_ValueChanged(object sender, EventArgs e)
        {
            // Changes only the step of the Y position boxes and is not written to SpotDef.
            numY1Position.Increment = numY2Position.Increment = numYIncrement.Value;
        }
        private void numXIncrement_ValueChanged(object sender, EventArgs e)
        {
            numX1Position.Increment = numX2Position.Increment = numXIncrement.Value;

            // Unlike the Y step, the X step is also stored in SpotDef.
            zDifference.SpotDef.XIncrement = (float)numXIncrement.Value;
        }
        private void numStepvalue_ValueChanged(object sender, EventArgs e)
        {
            // Writes the value into SpotDef as soon as it changes, without calling
            // RefreshDifference, and casting to int drops any fraction.
            zDifference.SpotDef.StepValue = (int)numStepvalue.Value;
        }
        private void FrmDifference_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Uses a help file named after the current language in the Help folder under the
            // start-up path if it exists, and otherwise the general file. Both open topic 10201.
            if (!System.IO.File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + Intern.General.Language + ".chm"))
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10201");
            else
                Help.ShowHelp(this, "Help\\Hydrocom6" + Intern.General.Language + ".chm", HelpNavigator.TopicId, "10201");
        }
        private void FrmDifference_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 opens the same help page as the title-bar help button.
            FrmDifference_HelpButtonClicked(sender, new CancelEventArgs());
        }
        #endregion Events
    }
}
