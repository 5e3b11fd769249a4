/*
 * Edits a Digitalmeter through a clone so that nothing reaches the caller's meter until OK is
 * pressed. The constructor keeps the original, clones it into the preview panel and copies the
 * clone's settings into the controls. It then sets drawControl, and from that point DrawMeter
 * handles most control change events: it writes every setting back onto the clone and refreshes
 * it. OK hands the original to the clone's Clone overload to take over the edits, and Cancel only
 * closes the form. While the error provider's Tag holds a non-empty control list, redrawing is
 * skipped.
 */
using Hydrocom6.InternControls;
using Hydrocom6.Intern;
using System.Windows.Forms;
using System.ComponentModel;
using System;
using System.Drawing.Design;

namespace Hydrocom6.Forms.Instruments
{
    public partial class FrmDigitalmeter : Form
    {
        public FrmDigitalmeter(Digitalmeter dMeter,bool enableTitle)
        {
            //Die Initialisierung des Designers
            InitializeComponent();
            // The original is kept only as the target for OK; all live edits go to the clone shown
            // in the preview panel.
            oldMeter = dMeter;
            newMeter = dMeter.Clone();
            panPreview.Controls.Add(newMeter);
            newMeter.Dock = DockStyle.Fill;
            ComboBoxTemplates.FontLoad(cobFont);
            // Title text box and its label are enabled or disabled together, following the
            // caller's flag.
            txtTitel.Enabled = labTitel.Enabled = enableTitle;
            LoadValues();
            // Set last on purpose: LoadValues assigns control values that raise change events, and
            // DrawMeter ignores them while this is false, so half-loaded controls never overwrite
            // the clone.
            drawControl = true;
        }
        #region Felder
        private Digitalmeter oldMeter;
        private Digitalmeter newMeter;
        #endregion

        #region Ereignisse

        private void FrmDigitalmeter_Load(object sender, System.EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }

        #region Laden der Eigenschaften

        private void LoadValues()
        {
            cobForeColor.SelectedColor = newMeter.DigitValueColor;
            cobBackColor.SelectedColor = newMeter.DigitBackColor;
            //Ausrichtung laden
            switch (newMeter.DigitTitleAlignement)
            {
                case Digitalmeter.DigitAlignement.Left:
                    // Maps the enum to the item position in the combo box; DrawMeter uses the same
                    // indexes in reverse (0 Left, 1 Right, 2 Center), so both places must keep the
                    // same order.
                    cobAlignement.Text = cobAlignement.Items[0].ToString();
                    break;
                case Digitalmeter.DigitAlignement.Right:
                    cobAlignement.Text = cobAlignement.Items[1].ToString();
                    break;
                case Digitalmeter.DigitAlignement.Center:
                    cobAlignement.Text = cobAlignement.Items[2].ToString();
                    break;
            }
            //Eigenschaften laden
            numIntegerPart.Value = newMeter.DigitVorkomma;
            cobFont.Text = newMeter.Font.Name;
            txtTitel.Text = newMeter.DigitTitle;
            chkShowTitle.Checked = newMeter.DigitShowTitle;
            chkFrame.Checked = newMeter.DigitShowFrame;
            chkAlarmSound.Checked = newMeter.DigitAlarmEvent;
            cobAlarmColor.SelectedColor = newMeter.DigitAlarmColor;
            // The double is cast to decimal and assigned to a NumericUpDown limited to ±999999999,
            // which throws if the stored value lies outside that range.
            numMaxAlarmvalue.Value = (decimal)newMeter.DigitAlarmValue;
            numMinAlarmvalue.Value = (decimal)newMeter.DigitAlarmMinValue;
            //Vorschau Wert
            newMeter.DigitValue=(newMeter.DigitMaxValue+newMeter.DigitMinValue)/2;
            // The preview starts at the midpoint of the meter's range, e.g. min 0 and max 100
            // gives 50, shown in the test value box.
            txtValue.Text=newMeter.DigitValue.ToString();
            //Tooltipps zuweisen
            SetToolTip();
        }

        #endregion

        #region Buttons

        private void butOK_Click(object sender, System.EventArgs e)
        {
            //Einstellungen übernehmen
           newMeter.Clone(oldMeter);
           this.Close();
        }

        private void butCancel_Click(object sender, System.EventArgs e)
        {           
            this.Close();
        }
        #endregion

        #region Hilfe

        private void FrmAnalogmeter_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Looks for a language-specific help file under the startup folder and falls back to
            // the neutral file if it is missing; both open the same topic id.
            string helpFile = "Help\\Hydrocom6" + General.Language + ".chm";
            if (System.IO.File.Exists(Application.StartupPath + "\\" + helpFile))
                Help.ShowHelp(this, helpFile, HelpNavigator.TopicId, "10062");
            else
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10062");
        }

        private void FrmAnalogmeter_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 reuses the help button path with a fresh, unused CancelEventArgs.
            FrmAnalogmeter_HelpButtonClicked(sender, new CancelEventArgs());
        }

        #endregion

        #region Zeichnen der Comboboxen

        private void cobColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBoxTemplates.ColorDrawItem(sender, e);
        }

        private void cobFont_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The owner-drawn font list delegates item painting to the shared template.
            ComboBoxTemplates.FontDrawItem(sender, e);
        }

        #endregion

        #region Neuzeichnen
        //Neuzeichnen beim Wert der Eigenschaft
        private void DrawMeter(object sender, System.EventArgs e)
        {
            //ausführen wenn Control gezeichnet werden soll
            if (!drawControl) return;
            // The Tag is read as a list of controls currently flagged with errors; any entry stops
            // the redraw so invalid input is not applied.
            if (this.errDigitaldisplay.Tag != null)
            {
                System.Collections.Generic.List<System.Windows.Forms.Control> c = (System.Collections.Generic.List<System.Windows.Forms.Control>)errDigitaldisplay.Tag;
                if (c.Count > 0) return;
            }
            SetToolTip();
            // Keeps max above min: e.g. min 5.00 and max 5.00 raises max by one Increment. Setting
            // Value fires ValueChanged, so DrawMeter runs again inside this call before
            // continuing.
            if (this.numMaxAlarmvalue.Value <= this.numMinAlarmvalue.Value) this.numMaxAlarmvalue.Value = this.numMaxAlarmvalue.Value+this.numMaxAlarmvalue.Increment;
            // One picked foreground color drives the control, digit, value and frame colors alike.
            newMeter.ForeColor = cobForeColor.SelectedColor;
            newMeter.DigitForeColor = cobForeColor.SelectedColor;
            newMeter.DigitValueColor = cobForeColor.SelectedColor;
            newMeter.DigitFrameColor = cobForeColor.SelectedColor;

            newMeter.BackColor = cobBackColor.SelectedColor;
            newMeter.DigitBackColor = cobBackColor.SelectedColor;

            //Ausrichtung laden
            switch (cobAlignement.SelectedIndex)
            {
                case 0:
                    newMeter.DigitTitleAlignement = Digitalmeter.DigitAlignement.Left;
                    break;
                case 1:
                    newMeter.DigitTitleAlignement = Digitalmeter.DigitAlignement.Right;
                    break;
                case 2:
                    newMeter.DigitTitleAlignement = Digitalmeter.DigitAlignement.Center;
                    break;
            }
            // The spinner range 1..7 fits the byte cast.
            newMeter.DigitVorkomma = (byte)this.numIntegerPart.Value;
            newMeter.Font = ComboBoxTemplates.GetFont(cobFont);
            newMeter.DigitTitle = txtTitel.Text;
            newMeter.DigitShowTitle = chkShowTitle.Checked;
            newMeter.DigitShowFrame = chkFrame.Checked;
            newMeter.DigitAlarmEvent = chkAlarmSound.Checked;
            newMeter.DigitAlarmColor = this.cobAlarmColor.SelectedColor;
            newMeter.DigitAlarmValue = (double)this.numMaxAlarmvalue.Value;
            newMeter.DigitAlarmMinValue = (double)this.numMinAlarmvalue.Value;
            
            newMeter.Refresh();
        }
        #endregion

        #region Eingabevalidierung

        private void cobColor_TextChanged(object sender, System.EventArgs e)
        {
            // A valid entry clears the message (empty string) and an invalid one sets it; butOK is
            // passed along with the error state.
            if (ComboBoxTemplates.CheckComboInput(sender))
            {
                Utils.SetErrorprovider(errDigitaldisplay, (Control)sender, "", this.butOK);
            }
            else
            {
                Utils.SetErrorprovider(errDigitaldisplay, (Control)sender, Hydrocom6.Resources.RErrorProvider.cobInput, this.butOK);
            }
        }

        //Setzt die Tooltipps den Nummeric - Eigenschaften
        private void SetToolTip()
        {
            // Range tooltips are rebuilt on every redraw from the spinners' current limits.
            Utils.SetToolTipRange(this.labIntegerpart, this.numIntegerPart, this.totDigitaldisplay, Hydrocom6.Resources.RMain.RangeFrom);
            Utils.SetToolTipRange(this.labMaxAlarmvalue, this.numMaxAlarmvalue, this.totDigitaldisplay, Hydrocom6.Resources.RMain.RangeFrom);
            Utils.SetToolTipRange(this.labMinAlarmvalue, this.numMinAlarmvalue, this.totDigitaldisplay, Hydrocom6.Resources.RMain.RangeFrom);
        }

        #endregion



#endregion

        #region Wert



        private void txtValue_TextChanged(object sender, System.EventArgs e)
        {
            double temp;
            // Text that does not parse as a double under the current culture is ignored, and the
            // preview keeps its last value.
            if (double.TryParse(this.txtValue.Text, out temp)) newMeter.DigitValue = temp;
        }
        #endregion
    }
}
