/*
 * Lets the user edit a difference spot on a ZedGraph chart while it stays visible and updates
 * live. The constructor snapshots the spot's current state, LoadValues copies that snapshot into
 * the controls while acceptChanges is still false, and then nearly every control event runs
 * RefreshDifference, which writes all control values back into zDifferenceSpot and redraws the
 * spot and the chart. OK only closes the form, because the edits are already applied; Cancel
 * writes the snapshot back. The default buttons save or delete the spot definition's default file
 * through SpotDef.
 */
#region Using

using Hydrocom6.Data;
using Hydrocom6.InternControls;
using Hydrocom6.Intern;
using Hydrocom6.Resources;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;
using System.IO;

#endregion

namespace Hydrocom6.Forms.ViewerZGraph {
    public partial class FrmDifferencespot : Form {

        #region Variables

        /// <summary>
        /// Chart that holds the spot; refreshed after every change so edits show at once.
        /// </summary>
        private ZedGraphControl zControl;
        /// <summary>
        /// Snapshot of SpotDef taken before any control can change it; LoadValues reads from it and
        /// Cancel restores a new Clone of it rather than the snapshot object itself.
        /// </summary>
        private Spotdefinition oldDefinition;
        private ZGraphDifferenceSpot zDifferenceSpot;
        /// <summary>
        /// Guards RefreshDifference: LoadValues sets control values that raise the wired change
        /// events, and without this flag each of those would write half-loaded controls back into
        /// the spot.
        /// </summary>
        private bool acceptChanges = false;

        private double oldX1;
        private double oldX2;
        private string oldText = "";
        private string oldName = "";
        private bool oldUseBothSpots;
        private Color oldSpotColor;

        #endregion

        #region Constructor

        internal FrmDifferencespot(ZGraphDifferenceSpot zDifferenceSpot, ZedGraphControl zControl) {
            InitializeComponent();

            this.zDifferenceSpot = zDifferenceSpot;
            this.zControl = zControl;
            oldDefinition = this.zDifferenceSpot.SpotDef.Clone();

            // Erlaubte Linienstärken
            ComboBoxTemplates.WidthLoad(cobFrameWidth, 0, 10);
            // The frame list starts at 0 so a border can be switched off (RefreshDifference hides
            // it at 0), while the line width list starts at 1.
            ComboBoxTemplates.WidthLoad(cobLineWidth, 1, 10);

            // These two tooltips come from RMain and replace the ones loaded from the form's
            // resources.
            totDifferenceSpot.SetToolTip(butDeleteDef, RMain.PropertiesDelete);
            totDifferenceSpot.SetToolTip(butSaveDef, RMain.PropertiesDefault);

            // Text, name, both positions, the both-spots option and the spot colour live outside
            // SpotDef, so restoring the definition alone would not undo them.
            oldText = zDifferenceSpot.ZTVertical.Text;
            oldName = zDifferenceSpot.Spot.Name;
            oldX1   = zDifferenceSpot.X1Line.XValue;
            oldX2   = zDifferenceSpot.X2Line.XValue;
            oldUseBothSpots = zDifferenceSpot.UseBothSpots;
            oldSpotColor    = zDifferenceSpot.Spot.SpotColor;

            // Order matters: controls are filled first, and only then are change events allowed
            // through to the spot.
            LoadValues();
            acceptChanges = true;
        }

        #endregion

        #region Private functions

        private void FrmDifferencespot_Load(object sender, EventArgs e) {
            Utils.LoadSpecialIcon(this);
        }

        // -----------------------------------------------------------
        // Spotdefinition laden
        // -----------------------------------------------------------
        private void LoadValues() {

            // Delete is offered only while a default definition file exists.
            butDeleteDef.Enabled = zDifferenceSpot.SpotDef.DefFileExists;

            // Vertikaltext
            txtVertical.Text = oldText;

            // Font 
            Font  originalFont = ZGraphFont.ConvertToFont(oldDefinition.Fontspec);
            // txtFont only shows the family name at a fixed 9 pt in the same style; txtVertical
            // carries the real font, which RefreshDifference later reads back.
            txtFont.Font       = new Font(originalFont.FontFamily, 9f, originalFont.Style);
            txtVertical.Font   = originalFont;
            txtVertical.ForeColor = oldDefinition.Fontspec.FontColor;
            txtFont.Text          = originalFont.FontFamily.Name;

            // Restliche Formatierung
            cobBackColor.SelectedColor = oldDefinition.Fontspec.Fill.Color;
            // numAngle accepts -360..360, so an angle outside that range makes the Value setter
            // throw.
            numAngle.Value = Convert.ToDecimal(oldDefinition.Fontspec.Angle);
            if (oldDefinition.Fontspec.IsDropShadow) {
                // numShadow accepts 0..1 in 0.05 steps; 0 stands for no drop shadow, matching
                // RefreshDifference.
                numShadow.Value = Convert.ToDecimal(oldDefinition.Fontspec.DropShadowOffset);
            }
            else {
                numShadow.Value = 0;
            }
            // The owner-drawn width combos are driven through Text, which RefreshDifference parses
            // back into numbers.
            cobFrameWidth.Text  = oldDefinition.Fontspec.Border.Width.ToString();
            cobFrameColor.SelectedColor = oldDefinition.Fontspec.Border.Color;

            cobLineWidth.Text = oldDefinition.LineWidth.ToString();
            cobLineColor.SelectedColor = oldDefinition.LineColor;

            //Anzeigeoptionen
            chkShowChannelname.Checked = oldDefinition.ShowVariableOnly;
            chkShowSpotname.Checked    = oldDefinition.ShowSpotname;

            // Variablen
            numX1Position.Value = (decimal)oldX1;
            numX2Position.Value = (decimal)oldX2;
            // numXIncrement.Value is assigned first, which raises numXIncrement_ValueChanged (not
            // gated by acceptChanges) and writes the increment back into SpotDef; values below its
            // 0.001 minimum throw.
            numX1Position.Increment = numX2Position.Increment = numXIncrement.Value = (decimal)oldDefinition.XIncrement;

            // Only Bottom (0) and Top (1) select an entry; a manual position then forces index 2
            // whatever VAlign holds, so Top with IsAutoPosition false shows index 2.
            switch (oldDefinition.VAlign) {
                case AlignV.Bottom:
                    cobVerticalTextPosition.SelectedIndex = 0;
                    break;
                case AlignV.Top:
                    cobVerticalTextPosition.SelectedIndex = 1;
                    break;
            }
            if (!oldDefinition.IsAutoPosition) cobVerticalTextPosition.SelectedIndex = 2;
            
            // Spotname
            txtSpotname.Text           = oldName;
            chkShowSpotname.Checked    = oldDefinition.ShowSpotname;
            // The checkbox shows the inverse of ShowVariableOnly, matching RefreshDifference,
            // which stores !Checked; this later assignment sets the final state.
            chkShowChannelname.Checked = !oldDefinition.ShowVariableOnly;
            chkBoth.Checked            = zDifferenceSpot.UseBothSpots;
            chkShowNumber.Checked      = zDifferenceSpot.SpotDef.ShowNumberOnly;
            numStepvalue.Value         = Convert.ToDecimal(oldDefinition.StepValue);

        }

        // Und zum Schluß alle Änderungen akzeptieren

        private void butOK_Click(object sender, EventArgs e) {
            // Changes were applied live, so accepting only needs to close the form.
            DialogResult = DialogResult.OK;
            Dispose();
        }

        // Alle Änderungen verwerfen

        private void butCancel_Click(object sender, EventArgs e) {
            // Every value captured in the constructor is put back before the spot and then the
            // chart are redrawn.
            zDifferenceSpot.ZTVertical.Text = oldText;
            zDifferenceSpot.X1Line.XValue = oldX1;
            zDifferenceSpot.X2Line.XValue = oldX2;
            zDifferenceSpot.SpotDef = oldDefinition.Clone();
            zDifferenceSpot.Spot.Name = oldName;
            zDifferenceSpot.UseBothSpots = oldUseBothSpots;
            zDifferenceSpot.Spot.SpotColor = oldSpotColor;
            zDifferenceSpot.Refresh();
            zControl.Refresh();
            Dispose();
        }

        // Standard löschen

        private void butDeleteDef_Click(object sender, EventArgs e) {
            // The button stays enabled only when DeleteDefFile reports failure.
            butDeleteDef.Enabled = !zDifferenceSpot.SpotDef.DeleteDefFile();
        }

        // Standard sichern

        private void butSaveDef_Click(object sender, EventArgs e) {
            // On success the enabled state is taken from whether the file now exists; a failed
            // save leaves the button as it was.
            if (zDifferenceSpot.SpotDef.Save()) {
                butDeleteDef.Enabled = zDifferenceSpot.SpotDef.DefFileExists;
            }
        }

        // --------------------------------------------------------------
        // Aktualisiere Marker
        // --------------------------------------------------------------
        private void RefreshDifference(object sender, EventArgs e) {

            // Ignores events raised while LoadValues fills the controls.
            if (!acceptChanges) return;

            // Position
            zDifferenceSpot.SpotDef.IsAutoPosition = true;
            switch (cobVerticalTextPosition.SelectedIndex) {
                case 0:
                    zDifferenceSpot.SpotDef.VAlign = AlignV.Bottom;
                    break;
                case 1:
                    zDifferenceSpot.SpotDef.VAlign = AlignV.Top;
                    break;
                case 2:
                    zDifferenceSpot.SpotDef.IsAutoPosition = false;
                    break;
            }

            zDifferenceSpot.X1Line.XValue = (double)numX1Position.Value;
            zDifferenceSpot.X2Line.XValue = (double)numX2Position.Value;

            // Line
            zDifferenceSpot.SpotDef.LineWidth = Convert.ToInt32(cobLineWidth.Text);
            zDifferenceSpot.SpotDef.LineColor = cobLineColor.SelectedColor;

            // Font
            zDifferenceSpot.SpotDef.Fontspec = ZGraphFont.ConvertToFontSpec(txtVertical.Font,
                    cobBackColor.SelectedColor, txtVertical.ForeColor);
            zDifferenceSpot.SpotDef.Fontspec.DropShadowColor = Color.LightGray;
            zDifferenceSpot.SpotDef.Fontspec.Fill.Color      = cobBackColor.SelectedColor;

            // Border visibility follows the width, so choosing 0 from the 0..10 list hides the
            // frame instead of drawing it at zero width.
            float frame = Convert.ToSingle(cobFrameWidth.Text);
            zDifferenceSpot.SpotDef.Fontspec.Border.Width = frame;
            zDifferenceSpot.SpotDef.Fontspec.Border.Color = cobFrameColor.SelectedColor;
            if (frame > 0f) zDifferenceSpot.SpotDef.Fontspec.Border.IsVisible = true;
            else zDifferenceSpot.SpotDef.Fontspec.Border.IsVisible = false;

            // The same variable is reused for the angle and the shadow offset; a shadow of 0
            // switches the drop shadow off, and 0.05 turns it on.
            frame = Convert.ToSingle(numAngle.Value);
            zDifferenceSpot.SpotDef.Fontspec.Angle = frame;
            frame = Convert.ToSingle(numShadow.Value);
            zDifferenceSpot.SpotDef.Fontspec.DropShadowOffset = frame;
            if (frame > 0f) zDifferenceSpot.SpotDef.Fontspec.IsDropShadow = true;
            else zDifferenceSpot.SpotDef.Fontspec.IsDropShadow = false;

            // Name
            zDifferenceSpot.Spot.Name      = txtSpotname.Text;
            // The spot colour always follows the chosen line colour.
            zDifferenceSpot.Spot.SpotColor = cobLineColor.SelectedColor;

            // Anzeigeoptionen
            zDifferenceSpot.SpotDef.ShowSpotname      = chkShowSpotname.Checked;
            zDifferenceSpot.SpotDef.ShowVariableOnly  = !chkShowChannelname.Checked;
            zDifferenceSpot.UseBothSpots              = chkBoth.Checked;
            zDifferenceSpot.SpotDef.ShowNumberOnly    = chkShowNumber.Checked;

            // numStepvalue has whole-number steps and a minimum of 1, so the cast keeps it at
            // least 1.
            zDifferenceSpot.SpotDef.StepValue = (int)numStepvalue.Value;
            // The previews repaint from the combo values, then the spot and the chart redraw.
            picLine.Refresh();
            picLineLine.Refresh();
            zDifferenceSpot.Refresh();
            zControl.Refresh();
        }

        /// <summary>
        /// Each width entry is drawn solid in the currently selected frame colour.
        /// </summary>
        private void cobFrameWidth_DrawItem(object sender, DrawItemEventArgs e) {
            Color frameColor = cobFrameColor.SelectedColor;
            float frame;
            frame = 0;
            float.TryParse(cobFrameWidth.Text, out frame);
            DashStyle type = DashStyle.Solid;
            ComboBoxTemplates.WidthDrawItem(sender, e, frameColor, type);
        }

        private void cobLineWidth_DrawItem(object sender, DrawItemEventArgs e) {
            Color lineColor = cobLineColor.SelectedColor;
            float line;
            line = 0;
            float.TryParse(cobLineWidth.Text, out line);
            DashStyle type = DashStyle.Solid;
            ComboBoxTemplates.WidthDrawItem(sender, e, lineColor, type);
        }

        /// <summary>
        /// Previews the frame as a horizontal line at y = 10 across the box; unparsable width text
        /// throws and is swallowed, leaving the preview blank.
        /// </summary>
        private void picLine_Paint(object sender, PaintEventArgs e) {
            try {
                Color frameColor = cobFrameColor.SelectedColor;
                float frame = Convert.ToSingle(cobFrameWidth.Text);
                DashStyle type = DashStyle.Solid;

                Graphics g = e.Graphics;
                Pen p = new Pen(frameColor, frame);
                p.DashStyle = type;
                if (frame > 0f) g.DrawLine(p, 1, 10, picLine.Width - 1, 10);
                p.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Same preview for the marker line, using the line colour and width.
        /// </summary>
        private void picLineLine_Paint(object sender, PaintEventArgs e) {
            try {
                Color lineColor = cobLineColor.SelectedColor;
                float line = Convert.ToSingle(cobLineWidth.Text);
                DashStyle type = DashStyle.Solid;

                Graphics g = e.Graphics;
                Pen p = new Pen(lineColor, line);
                p.DashStyle = type;
                if (line > 0f) g.DrawLine(p, 1, 10, picLineLine.Width - 1, 10);
                p.Dispose();
            }
            catch { }
        }

        // Schriftfarben und -größen auswählen
        // -----------------------------------
        private void butFont_Click(object sender, EventArgs e) {

            // FontClick returns the chosen font and colour through its ref arguments; they go into
            // txtVertical, and RefreshDifference then copies them into SpotDef.
            Font originalFont = txtVertical.Font;
            Color originalColor = txtVertical.ForeColor;
            ComboBoxTemplates.FontClick(ref originalFont, ref originalColor);
            txtVertical.Font = originalFont;
            txtVertical.ForeColor = originalColor;

            txtFont.Font = new Font(originalFont.FontFamily, 9f);
            txtFont.Text = originalFont.FontFamily.Name;

            RefreshDifference(sender, e);
        }

        /// <summary>
        /// Not gated by acceptChanges and does not redraw; the two position spinners step by the
        /// new increment from then on.
        /// </summary>
        private void numXIncrement_ValueChanged(object sender, EventArgs e) {
            numX1Position.Increment = numXIncrement.Value;
            numX2Position.Increment = numXIncrement.Value;
            zDifferenceSpot.SpotDef.XIncrement = (float) numXIncrement.Value;
        }

        private void FrmDifferencespot_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e) {
            // Uses the language-specific help file under the startup path if it exists, otherwise
            // the generic file, opening the same topic id in both.
            if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"\Help\Hydrocom6" + General.Language + ".chm"))
                Help.ShowHelp(this, @"Help\Hydrocom6.chm", HelpNavigator.TopicId, "10202");
            else
                Help.ShowHelp(this, @"Help\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10202");
        }

        /// <summary>
        /// F1 opens the same help as the title-bar help button.
        /// </summary>
        private void FrmDifferencespot_HelpRequested(object sender, HelpEventArgs hlpevent) {
            FrmDifferencespot_HelpButtonClicked(sender, new System.ComponentModel.CancelEventArgs());
        }

        #endregion
    }
}
