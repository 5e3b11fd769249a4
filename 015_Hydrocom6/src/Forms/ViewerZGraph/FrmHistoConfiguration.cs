/*
 * Lets the user edit a histogram definition: one grid row per bar with its name, scale min and
 * max, colour and a show flag, plus section count, y-axis scaling, frequency labels and
 * empty-section display. The constructor fills the grid through LoadValues, either from the
 * measurement's non-time channels or, when hd.FromMWC is set, from the definition's own bars with
 * most editing switched off. CheckAllCells validates the grid and decides whether OK, Save and
 * Default are enabled. SaveValues rebuilds hd from the grid and runs before OK closes the dialog
 * and before each file write. Load, Save, Default and Delete work on .HIC files, with
 * propertieFile holding the current file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Hydrocom6.Data;
using Hydrocom6.InternControls;
using Hydrocom6.Resources;
using Hydrocom6.Intern;
using static Hydrocom6.Intern.Viewer;


#pragma warning disable 1591
namespace Hydrocom6.Forms.ViewerZGraph
{
    internal partial class FrmHistoconfiguration : Form
    {
        /// <summary>
        /// Measurement whose channels supply the rows, and their min and max values, when the
        /// definition is not FromMWC.
        /// </summary>
        private Measurement m = null;
        /// <summary>
        /// Definition edited in place: SaveValues overwrites its fields and bar list, and the
        /// Definition property returns this same object.
        /// </summary>
        private Histodefinition hd = null;
        /// <summary>
        /// File that Delete acts on. It is replaced when Default.HIC exists at construction, and
        /// after Save, Default or Load; it is set to "" once a delete succeeds.
        /// </summary>
        private string propertieFile = General.DefFolder + "Default.hic";
        /// <summary>
        /// Title without a file suffix, so " : Default" or " : name" can be appended again after
        /// each load.
        /// </summary>
        private string caption;
        /// <summary>
        /// Decimal places for min and max cells; the constructor replaces this default with the
        /// main options value.
        /// </summary>
        private int decimals = 2;
        /// <summary>
        /// Count of rows with the show flag set, recomputed by every CheckAllCells run.
        /// </summary>
        private byte noBars = 0;
        /// <summary>
        /// Colour picker currently open, if any; it is disposed on selection or when this form is
        /// activated again.
        /// </summary>
        private FrmColorPicker fcp;
        /// <summary>
        /// Colour cell (column 3) of the row whose swatch was clicked; the picker callback writes
        /// the chosen colour into it.
        /// </summary>
        private DataGridViewCell colorCell;

        public Histodefinition Definition
        {
            get { return hd; }
            set { hd = value; }
        }

        /// <summary>
        /// Raised with a status text after save, default, delete and licence-limit events; each
        /// raise checks for null subscribers first.
        /// </summary>
        internal event ViewerEventHandler OnShowMessage;

        internal FrmHistoconfiguration(Measurement m, Histodefinition hd)
        {
            InitializeComponent();

            this.m = m;
            this.hd = hd;

            // For a normal definition, Load is enabled only if at least one .HIC file already
            // exists in the histogram folder.
            if (!hd.FromMWC)
            {
                if (Directory.GetFiles(General.DefHistoFolder, "*.HIC").Length > 0)
                    butLoad.Enabled = true;
            }
            else
            {
                // The items are added only when column 0 is a combo box column; otherwise this
                // step is skipped.
                DataGridViewComboBoxColumn c = dagChannels.Columns[0] as DataGridViewComboBoxColumn;

                if (c != null)
                    foreach (HistoBar hb in hd.Bars)
                        c.Items.Add(hb.Variable);

                // FromMWC definitions cannot be saved, loaded or deleted, keep the original min
                // and max, and have read-only name, min and max columns.
                butLoad.Enabled = butDelete.Enabled = butSave.Enabled = butDefault.Enabled = false;
                chkValuesXAxis.Enabled = chkOriginalMinMax.Enabled = false;
                chkOriginalMinMax.Checked = true;
                dagChannels.Columns[0].ReadOnly = true;
                dagChannels.Columns[1].ReadOnly = true;
                dagChannels.Columns[2].ReadOnly = true;
            }

            totHistoconfig.SetToolTip(butDefault, RMain.PropertiesDefault);
            totHistoconfig.SetToolTip(butDelete, RMain.PropertiesDelete);
            totHistoconfig.SetToolTip(butLoad, RMain.PropertiesLoad);
            totHistoconfig.SetToolTip(butSave, RMain.PropertiesSave);

            caption = Text;

            // If a default file exists it becomes the Delete target, and the title shows that the
            // default applies.
            if (File.Exists(General.DefHistoFolder + "Default.HIC"))
            {
                Text = caption + " : Default";
                butDelete.Enabled = true;
                propertieFile = General.DefHistoFolder + "Default.HIC";
            }

            decimals = General.Mainoptions.Decimals;

            // LoadValues needs decimals, so it must run after the line above.
            LoadValues();
        }

        private void FrmHistoconfiguration_Load(object sender, EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }

        private void LoadValues()
        {
            // Rows are cleared before the checkboxes are set. A checkbox change handler that fires
            // from the lines below (SetMinMax through chkOriginalMinMax) therefore loops over an
            // empty grid.
            dagChannels.Rows.Clear();

            cobNoSections.Text = hd.NoSections.ToString();
            chkYScale.Checked = hd.YScaleAutomatic;
            numYMax.Value = hd.YMax;
            numYmin.Value = hd.YMin;
            chkValuesXAxis.Checked = hd.ValuesOnXaxis;
            chkOriginalMinMax.Checked = hd.OriginalMinMax;

            // Manual y limits can be edited only when automatic scaling is off;
            // chkYScale_CheckedChanged applies the same rule later.
            if (chkYScale.Checked)
                numYMax.Enabled = numYmin.Enabled = false;

            // A ShowFrequency value outside these three cases leaves the radio buttons as the
            // designer set them.
            switch (hd.ShowFrequency)
            {
                case Histodefinition.ShowFrequencyType.Center:
                    radFrequencyMiddle.Checked = true;
                    break;
                case Histodefinition.ShowFrequencyType.None:
                    radFrequencyNo.Checked = true;
                    break;
                case Histodefinition.ShowFrequencyType.Up:
                    radFrequencyAbove.Checked = true;
                    break;
            }

            chkShowNoRecords.Checked = hd.ShowNoRecords;

            if (!hd.FromMWC)
            {
                int counter = 1;

                // Begin Load Channels
                foreach (Channel c in m.Channels)
                {
                    // Time channels get no row, so the "Bar n" header numbers count only the added
                    // rows.
                    if (!c.IsTimechannel)
                    {
                        // Add row
                        dagChannels.Rows.Add(new object[6]);

                        DataGridViewRow r = (dagChannels.Rows[dagChannels.Rows.Count - 1]);

                        // Set cell values
                        r.Cells[0].Value = c.Title;

                        // With the full description option, the title is replaced by "variable
                        // (unit) range".
                        if (General.Mainoptions.ShowFullChannelDescription)
                            r.Cells[0].Value = c.Variable + " (" + c.Unit + ") " + c.Range;

                        // Min is floored and max is ceiled at decimals-1 places, so the range
                        // never shrinks. Example with decimals 2: min10 = 10, min 3.456 becomes
                        // 34.56, then 34, then 3.4; max 7.891 becomes 78.91, then 79, then 7.9.
                        double min10 = Math.Pow(10, decimals - 1);

                        double min = c.Min * min10;

                        min = Math.Floor(min);
                        min = min / min10;

                        r.Cells[1].Value = Math.Round(min, decimals);

                        double max = c.Max * min10;

                        max = Math.Ceiling(max);
                        max = max / min10;

                        r.Cells[2].Value = Math.Round(max, decimals);

                        // Color
                        DataGridViewCell color = r.Cells[3];

                        // Column 3 shows the colour only as its back colour, and SaveValues reads
                        // the bar colour from there. A white selection colour keeps the swatch
                        // image readable when selected.
                        color.Value = "";
                        color.Style.BackColor = c.Color;
                        color.ToolTipText = c.Color.Name;
                        color.Style.SelectionBackColor = Color.White;

                        r.Cells[4].Value = imlHistogram.Images[0];
                        r.Cells[4].Style.SelectionBackColor = Color.White;

                        r.Cells[5].Value = true;

                        // The Channel in Tag marks a measurement row; the merge loop below and
                        // SetMinMax rely on it.
                        r.Tag = c;

                        DataGridViewRowHeaderCell rh = r.HeaderCell;

                        rh.Value = RMain.Bar + " " + counter.ToString();

                        counter++;
                    }
                }
                // End Load Channels

                dagChannels.Refresh();
            }
            else
            {
                int counter = 1;

                // Begin Load Channels
                foreach (HistoBar hb in hd.Bars)
                {
                    // Add row
                    dagChannels.Rows.Add(new object[6]);

                    DataGridViewRow r = (dagChannels.Rows[dagChannels.Rows.Count - 1]);

                    // Set cell values
                    r.Cells[0].Value = hb.Variable;

                    // FromMWC rows have no channel, so min and max are NaN and Tag stays null.
                    r.Cells[1].Value = Double.NaN;
                    r.Cells[2].Value = Double.NaN;

                    // Color
                    r.Cells[3].Value = "";
                    r.Cells[3].Style.BackColor = hb.BarColor;
                    r.Cells[3].ToolTipText = hb.BarColor.Name;
                    r.Cells[4].Value = imlHistogram.Images[0];
                    r.Cells[4].Style.SelectionBackColor = Color.White;
                    r.Cells[5].Value = true;

                    r.Tag = null;

                    DataGridViewRowHeaderCell rh = r.HeaderCell;

                    rh.Value = RMain.Bar + " " + counter.ToString();

                    counter++;
                }

                // End Load Channels
            }

            // Applies saved bar settings to measurement rows. A bar matches a row by the channel's
            // Variable or by the displayed text, so both title and full-description naming are
            // found. FromMWC rows already carry their bar values and are skipped by the Channel
            // test.
            foreach (HistoBar hb in hd.Bars)
            {
                foreach (DataGridViewRow r in dagChannels.Rows)
                {
                    if (r.Tag is Channel)
                    {
                        Channel c = (Channel)r.Tag;

                        if (hb.Variable == c.Variable || hb.Variable == r.Cells[0].Value.ToString())
                        {
                            // Saved scale limits replace the channel's values only when the
                            // original min and max option is off.
                            if (!chkOriginalMinMax.Checked)
                            {
                                r.Cells[1].Value = hb.ScaleMin;
                                r.Cells[2].Value = hb.ScaleMax;
                            }

                            // Set color of bar
                            r.Cells[3].Style.BackColor = hb.BarColor;
                            r.Cells[3].ToolTipText = hb.BarColor.Name;

                            // Show bar
                            r.Cells[5].Value = hb.Show;
                        }
                    }

                    // Processes pending window messages once for each row compared, so the UI can
                    // still update during long loops.
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Rebuilds hd completely: the bar list is cleared and one HistoBar is added per grid row,
        /// in row order, including rows whose show flag is off.
        /// </summary>
        private void SaveValues()
        {
            hd.Bars.Clear();

            // Save number of Sections
            hd.NoSections = Convert.ToByte(cobNoSections.Text);

            // Save y axis scale
            hd.YScaleAutomatic = chkYScale.Checked;
            // A decimal-to-int cast drops the fraction toward zero, so 12.7 is stored as 12.
            hd.YMax = (int)numYMax.Value;
            hd.YMin = (int)numYmin.Value;

            // Save x axis scale
            hd.OriginalMinMax = chkOriginalMinMax.Checked;
            hd.ValuesOnXaxis = chkValuesXAxis.Checked;

            // Save Empty columns
            hd.ShowNoRecords = chkShowNoRecords.Checked;

            // Show Frequency
            if (radFrequencyAbove.Checked)
                hd.ShowFrequency = Histodefinition.ShowFrequencyType.Up;

            // If no radio button is checked, ShowFrequency keeps its previous value.
            if (radFrequencyMiddle.Checked)
                hd.ShowFrequency = Histodefinition.ShowFrequencyType.Center;

            if (radFrequencyNo.Checked)
                hd.ShowFrequency = Histodefinition.ShowFrequencyType.None;

            // For each row
            foreach (DataGridViewRow r in dagChannels.Rows)
            {
                // Check if the variable should be shown
                bool shw = Convert.ToBoolean(r.Cells[5].Value.ToString());

                // Create a new histo property element
                HistoBar hb = new HistoBar(r.Cells[0].Value.ToString());

                // Set the properties
                hb.BarColor = r.Cells[3].Style.BackColor;
                // Cell values go through their string form. A row's Tag is null for FromMWC rows,
                // so those bars get a null Channel.
                hb.ScaleMax = Convert.ToDouble(r.Cells[2].Value.ToString());
                hb.ScaleMin = Convert.ToDouble(r.Cells[1].Value.ToString());
                hb.Show = shw;
                hb.Channel = (Channel)r.Tag;

                hd.Bars.Add(hb);
            }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // Refreshes the error texts and button states from the current grid before SaveValues
            // reads it; setting DialogResult then closes the modal dialog.
            CheckAllCells();

            SaveValues();

            DialogResult = DialogResult.OK;
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void FrmHistoconfiguration_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            FrmHistoconfiguration_HelpButtonClicked(sender, new CancelEventArgs());
        }

        private void FrmHistoconfiguration_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Uses the language-specific help file under the startup folder if it exists, and
            // falls back to the generic file. Both open topic id 10079; F1 reaches this handler
            // through HelpRequested.
            if (!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm"))
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10079");
            else
                Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10079");
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();

            sfd.InitialDirectory = General.DefHistoFolder;
            sfd.Filter = RMain.Histogramformat + " (*.hic)|*.HIC";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // hd must hold the grid's current values before it is written, and the chosen path
                // becomes the Delete target.
                SaveValues();

                propertieFile = sfd.FileName;
                butDelete.Enabled = butLoad.Enabled = true;
                hd.Save(propertieFile);

                if (OnShowMessage != null)
                    OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesSaved));
            }
        }

        private void butDefault_Click(object sender, EventArgs e)
        {
            // Writes straight to Default.HIC without a dialog. The message and the Delete button
            // both depend on whether the file exists afterwards.
            propertieFile = General.DefHistoFolder + "Default.HIC";
            SaveValues();
            hd.Save(propertieFile);

            if (OnShowMessage != null)
                if (File.Exists(General.DefHistoFolder + "Default.HIC"))
                    OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesSaved));

            butDelete.Enabled = File.Exists(General.DefHistoFolder + "Default.HIC");
        }

        private void butDelete_Click(object sender, EventArgs e)
        {
            if (File.Exists(propertieFile))
            {
                // Existence is checked again after the recycle-bin move. If the file is still
                // there, the path is kept and "undeleted" is reported. Otherwise the path is
                // cleared, so a later Delete finds no file and does nothing.
                Utils.DeleteToRecylceBin(propertieFile);
                butDelete.Enabled = File.Exists(propertieFile);

                if (butDelete.Enabled)
                {
                    if (OnShowMessage != null)
                        OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesUndeleted));
                }
                else
                {
                    if (OnShowMessage != null)
                        OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesDeleted));

                    propertieFile = "";
                }
            }
        }

        private void butLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.InitialDirectory = General.DefHistoFolder;
            ofd.Filter = RMain.InformationFiles + " (*.hic)|*.HIC";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                propertieFile = ofd.FileName;

                FileInfo fi = new FileInfo(propertieFile);

                // Drops the last four characters of the file name, the ".HIC" extension, for the
                // title: "Pump.HIC" shows as "Pump".
                Text = caption + " : " + fi.Name.Substring(0, fi.Name.Length - 4);

                // The file is loaded into hd first and the grid is rebuilt from it afterwards.
                hd.Load(propertieFile);
                LoadValues();

                butDelete.Enabled = true;
            }
        }

        private void chkYScale_CheckedChanged(object sender, EventArgs e)
        {
            numYMax.Enabled = numYmin.Enabled = !chkYScale.Checked;
        }

        private void dagChannels_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void cobNoSections_TextChanged(object sender, EventArgs e)
        {
            // Reports or clears the combo box error through the shared error provider, which also
            // receives butOK.
            if (!ComboBoxTemplates.CheckComboInput(cobNoSections))
                Utils.SetErrorprovider(errHistoconfig, cobNoSections, RErrorProvider.cobInput, butOK);
            else
                Utils.SetErrorprovider(errHistoconfig, cobNoSections, "", butOK);

            // Save and Default follow OK's state only for normal definitions, so they stay
            // disabled for FromMWC ones.
            if (!hd.FromMWC)
                butSave.Enabled = butDefault.Enabled = butOK.Enabled;
        }

        /// <summary>
        /// Validates every row and recomputes noBars. OK is enabled only if nothing blocking was
        /// counted, and Save and Default copy its state.
        /// </summary>
        private void CheckAllCells()
        {
            // Counts blocking errors over the whole grid and is not reset for each row. After the
            // first counted error, the min-greater-than-max test is skipped for all later rows.
            int counterro = 0;
            noBars = 0;
            string whichErr = "";

            // Disable OK button
            butOK.Enabled = false;

            // Check each cell
            for (int x = 0; x < dagChannels.RowCount; x++)
            {
                // Check all number cells
                for (int y = 1; y <= 2; y++)
                {
                    // Get cell
                    DataGridViewCell dgvCell = dagChannels.Rows[x].Cells[y];

                    // An empty cell is counted and given " " as its value. Break then skips the
                    // max cell of that row in this pass.
                    if (dgvCell.Value == null)
                    {
                        // Set error cell
                        dgvCell.ErrorText = RErrorProvider.numInput;
                        counterro++;
                        dgvCell.Value = " ";
                        break;
                    }

                    // Temp string
                    string value = dgvCell.Value.ToString();

                    // Check input
                    switch (Utils.CheckNumeric(value, "-999999999", "999999999", ref whichErr))
                    {
                        // Oversized and undersized values get an error text but are not counted, so
                        // on their own they do not keep OK disabled.
                        case Utils.NumericError.IsOversized:
                            dgvCell.ErrorText = RErrorProvider.numInputOversized;
                            break;
                        case Utils.NumericError.IsUndersized:
                            dgvCell.ErrorText = RErrorProvider.numInputUndersized;
                            break;
                        case Utils.NumericError.IsNotNumeric:
                            dgvCell.ErrorText = whichErr;
                            counterro++;
                            break;
                        case Utils.NumericError.IsOK:
                            dgvCell.ErrorText = "";
                            break;
                    }
                }

                // Check if min greater max
                if (counterro == 0)
                {
                    DataGridViewCell dgvCellMin = dagChannels.Rows[x].Cells[1];
                    DataGridViewCell dgvCellMax = dagChannels.Rows[x].Cells[2];

                    double min = Convert.ToDouble(dgvCellMin.Value);
                    double max = Convert.ToDouble(dgvCellMax.Value);

                    // Only min gets the error text: min 5 with max 3 blocks OK.
                    if (min > max)
                    {
                        dgvCellMin.ErrorText = RErrorProvider.numInputOversized;
                        counterro++;
                    }
                }

                bool shee = Convert.ToBoolean(dagChannels.Rows[x].Cells[5].Value);

                if (shee)
                    noBars++;
            }

            // At least one bar must be shown and no more than HTLicense.MaxBars. Exceeding the
            // licence limit also sends a message; having zero shown bars does not.
            if (noBars > HTLicense.MaxBars)
            {
                counterro++;

                if (OnShowMessage != null)
                    OnShowMessage(this, new ViewerElementArgs(RMain.LicenceNoBars + " " + HTLicense.MaxBars));
            }
            else if (noBars <= 0)
                counterro++;

            if (counterro == 0)
            {
                // A List<Control> stored in the error provider's Tag keeps OK disabled while it
                // has entries, even when every cell passes.
                if (errHistoconfig.Tag != null)
                {
                    List<Control> LC = (List<Control>)errHistoconfig.Tag;

                    if (LC.Count == 0)
                        butOK.Enabled = true;
                }
                else
                    butOK.Enabled = true;
            }

            butDefault.Enabled = butSave.Enabled = butOK.Enabled;
        }

        private void dagChannels_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CheckAllCells();
        }

        private void chkSectionsRange_CheckedChanged(object sender, EventArgs e)
        {
            // While original min and max are used, the min and max columns are read-only and
            // SetMinMax restores channel values; unchecking makes the columns editable and keeps
            // the current values.
            dagChannels.Columns[1].ReadOnly = chkOriginalMinMax.Checked;
            dagChannels.Columns[2].ReadOnly = chkOriginalMinMax.Checked;

            SetMinMax();
        }

        private void SetMinMax()
        {
            // Unlike LoadValues, this rounds normally to decimals places, so 3.456 becomes 3.46
            // here instead of 3.4. Each row's Tag is cast to Channel.
            if (chkOriginalMinMax.Checked)
            {
                // For each row
                foreach (DataGridViewRow r in dagChannels.Rows)
                {
                    Channel c = (Channel)r.Tag;

                    // Set cell values
                    r.Cells[1].Value = Math.Round(c.Min, decimals);
                    r.Cells[2].Value = Math.Round(c.Max, decimals);
                }

                CheckAllCells();
            }
        }

        private void FrmHistoconfiguration_MouseClick(object sender, MouseEventArgs e)
        {
            CheckAllCells();
        }

        private void FrmHistoconfiguration_Activated(object sender, EventArgs e)
        {
            // Coming back to this form closes any open colour picker.
            if (fcp != null)
                fcp.Dispose();
        }

        private void dagChannels_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            // Only clicks on the swatch image column (4) open the picker; the colour shown is
            // taken from column 3 of the same row.
            if (e.ColumnIndex == 4)
            {
                colorCell = dagChannels.Rows[e.RowIndex].Cells[3];

                // Places the picker from the form's screen location plus the grid's offset and
                // fixed margins. It sits below the clicked row, assuming every row is as tall as
                // row 0. Example: header 20, row height 22, row index 2 gives y += 20 + 66.
                int x = Location.X + dagChannels.Location.X + 5;
                int y = Location.Y + dagChannels.Location.Y + 30;

                y += dagChannels.ColumnHeadersHeight + (dagChannels.Rows[0].Height * (e.RowIndex + 1));
                x += dagChannels.RowHeadersWidth;

                // Adds the row header width and the widths of columns 0 to 4, then moves 100
                // pixels back to the left.
                for (int i = 0; i <= 4; i++)
                    x += dagChannels.Columns[i].Width;

                x -= 100;

                fcp = new FrmColorPicker();
                fcp.OnColorSelected += new EventHandler(fcp_OnColorSelected);
                fcp.Location = new System.Drawing.Point(x, y);
                fcp.SelectedColor = colorCell.Style.BackColor;
                fcp.Show();
            }
        }

        private void fcp_OnColorSelected(object sender, EventArgs e)
        {
            // Back and selection colours are both set so the swatch stays visible when selected;
            // SaveValues reads the bar colour from BackColor.
            colorCell.Style.BackColor = fcp.SelectedColor;
            colorCell.Style.SelectionBackColor = fcp.SelectedColor;
            colorCell.ToolTipText = fcp.SelectedColor.Name;
            colorCell.Tag = fcp.SelectedColor.Name;

            fcp.Dispose();
        }
    }
}

#pragma warning restore 1591
