/*
 * Runs a modal dialog that edits a table definition: its title, column rows (header, formula,
 * decimal places), section and planning filters, compact-table display options and print frame.
 * LoadValues copies the assigned definition into the controls, and SaveValues copies them back,
 * setting ValueChanged whenever a control differs from the stored value. Grid edits and
 * context-menu changes are checked by CheckAllCells, which enables OK and Save together only when
 * every cell passes. Assign TableDef before Groups, because the Groups setter reloads the controls
 * and reads the definition. Load, Save and Delete buttons exchange definitions with .TBF files.
 */
namespace Hydrocom6.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using Hydrocom6.Data;
    using Hydrocom6.Intern;
    using static Hydrocom6.Intern.Viewer;
    using Hydrocom6.Resources;

    /// <summary>
    /// The form's tab set depends on the definition. Compact tables show only the compact and print
    /// tabs. Other tables show the column-grid, filter and print tabs.
    /// </summary>
    public class FrmTableDef : Form
    {
        #region -- Members --
        
        private IContainer components = null;
        /// <summary>
        /// Holds the designer caption, captured once in the constructor, so LoadValues can rebuild
        /// the title as caption plus file name each time a definition is loaded.
        /// </summary>
        private string caption = "";

        /// <summary>
        /// The definition being edited. Controls are filled from it and written back into the same
        /// object, so the caller sees changes without a copy.
        /// </summary>
        private Data.Tabledefinition tableDef;
        /// <summary>
        /// Channel groups used only to seed the column grid when the definition has no rows of its
        /// own.
        /// </summary>
        private Data.Groups groups;
        private Button butCancel;
        private Button butOK;
        private GroupBox grpTabledef;
        private Button butSave;
        private TabControl tacDefinition;
        private TabPage tabTableoptions;
        private TabPage tabFilteroptions;
        private TextBox txtTitel;
        private Label labTitel;
        private DataGridView dagTableoptions;
        private TabPage tabCompacttable;
        private TabPage tabPrintoptions;
        private GroupBox grpPlaning;
        private GroupBox grpSection;
        private Label labEnd;
        private Label labBegin;
        private Label labTimeunit;
        private CheckBox chkPlaning;
        private CheckBox chkSection;
        private NumericUpDown numEnd;
        private NumericUpDown numBegin;
        private ComboBox cobTimeunit;
        private ComboBox cobPlaningValue;
        private Label labPlaningValue;
        private NumericUpDown numMaxItems;
        private NumericUpDown numEvereyItem;
        private CheckBox chkHeaderAsFilename;
        private RadioButton radDisplay1;
        private RadioButton radDisplay2;
        private CheckBox chkHeader3;
        private CheckBox chkHeader2;
        private CheckBox chkHeader1;
        private CheckBox chkHeaderAsName;
        private ListView livCompact;
        private ColumnHeader colChannel;
        private ColumnHeader colDescription;
        private ColumnHeader colUnit;
        private CheckBox chkFrame;
        private ToolTip totTabledef;
        private ErrorProvider errTabledef;
        private CheckBox chkIsFormula;
        private Button butDelete;
        private Button butLoad;
        private ContextMenuStrip conTable;
        private ToolStripMenuItem mitAdd;
        private ToolStripSeparator sep1;
        private ToolStripMenuItem mitDelete;
        private GroupBox grpCompact;
        private DataGridViewTextBoxColumn colColumnheader;
        private DataGridViewTextBoxColumn colColumnFormula;
        private DataGridViewTextBoxColumn colDecimal;
        #endregion --- members ---

        #region -- implementation events ---

        /// <summary>
        /// Raised after a definition file is deleted, carrying a status message. It is fired only
        /// when a handler is attached.
        /// </summary>
        internal event ViewerEventHandler OnShowMessage;

        #endregion --- implementation events --- 

        #region -- Properties --

        public Data.Tabledefinition TableDef
        {
            get { return this.tableDef; }
            // Setting the definition immediately repopulates every control, so later assignments
            // (for example from butLoad_Click) discard unsaved edits in the form.
            set { this.tableDef = value; LoadValues(); }
        }

        internal Data.Groups Groups
        {
            get { return groups; }
            set
            {
                this.groups = value;
                // Reloads only for a non-empty group list. The reload uses tableDef, so TableDef
                // must already be set at this point.
                if (this.groups.GroupItems.Count > 0) LoadValues();
            }
        }
        #endregion --- properties ---

        #region -- constructors --

        public FrmTableDef()
        {
            InitializeComponent();

            // The designer text is captured before LoadValues appends the file name, so repeated
            // loads do not stack suffixes.
            this.caption = this.Text;
            // tooltips for buttons
            this.totTabledef.SetToolTip(this.butDelete,RMain.PropertiesDelete);
            // These calls run after InitializeComponent, so they override the tooltips the
            // designer set from the form resources.
            this.totTabledef.SetToolTip(this.butLoad,RMain.PropertiesLoad);
            this.totTabledef.SetToolTip(this.butSave,RMain.PropertiesSave);
        }
        #endregion --- constructors --

        #region -- Screen events --

        #region FrmTableDef_Load

        private void FrmTableDef_Load(object sender, EventArgs e)
        {
            // Only the window icon is set here. All data loading happens through the TableDef and
            // Groups setters.
            Utils.LoadSpecialIcon(this);
        }
        #endregion /// FrmTableDef_Load

        #region -- menu file commands --

        #region LoadValues
        /// <summary>
        /// load all values to comboboxes etc.
        /// </summary>
        private void LoadValues()
        {
            // titel
            this.txtTitel.Text = this.tableDef.Name;

            // checked marker dont display 
            this.dagTableoptions.AllowUserToAddRows = false;
            // Clearing first keeps repeated loads from appending rows to the previous definition's
            // rows.
            this.dagTableoptions.Rows.Clear();
            
            // Stored rows take priority. Only an empty definition is seeded from the channel
            // groups.
            if (this.tableDef.TableRows.Count > 0)
            {
                foreach (Data.Tablerow TableRow in tableDef.TableRows)
                {
                    this.dagTableoptions.Rows.Add();
                    // After Rows.Add the new row is the last one, because user row-adding is
                    // switched off just above.
                    DataGridViewRow nr = this.dagTableoptions.Rows[this.dagTableoptions.Rows.Count - 1];

                    nr.Cells[0].Value = TableRow.Header;
                    nr.Cells[1].Value = TableRow.Formula;
                    nr.Cells[2].Value = TableRow.DecimalPlaces;
                    // Row headers show a 1-based position, e.g. the third row shows "3".
                    // mitDelete_Click renumbers the rows the same way after a removal.
                    nr.HeaderCell.Value = (nr.Index + 1).ToString();
                    // Pumps pending window messages after each row so the dialog keeps repainting
                    // while long lists fill.
                    Application.DoEvents();
                }
            }
            else // load from ListView
            {
                if (this.groups != null)
                {
                    foreach (GroupItem groupItem in this.groups.GroupItems)
                    {
                        foreach (Channel channel in groupItem.Channels)
                        {
                            this.dagTableoptions.Rows.Add();
                            DataGridViewRow nr = this.dagTableoptions.Rows[this.dagTableoptions.Rows.Count - 1];

                            // A channel with a blank or whitespace-only description falls back to
                            // its variable name as the column header. The formula is always the
                            // bare variable.
                            if (channel.Description.Trim() != "")
                                nr.Cells[0].Value = channel.Description;
                            else
                                nr.Cells[0].Value = channel.Variable;
                            nr.Cells[1].Value = channel.Variable;
                            // Seeded rows take the application-wide default for decimal places
                            // rather than a per-channel value.
                            nr.Cells[2].Value = General.Mainoptions.Decimals;
                            nr.HeaderCell.Value = (nr.Index + 1).ToString();
                            Application.DoEvents();
                        }
                    }
                }
            }
            this.chkIsFormula.Checked = this.tableDef.IsFormula;

            // diagram section
            this.chkSection.Checked = this.tableDef.IsSection;
            // Called directly because setting Checked to its current value raises no
            // CheckedChanged. Without this call the section inputs could keep a stale enabled
            // state.
            chkSection_CheckedChanged(this.chkSection, new EventArgs());
            // The time unit is selected before the begin/end values are converted, although
            // CalculateSections(false) reads the unit from the definition, not from this combo.
            this.cobTimeunit.SelectedIndex = this.tableDef.TimeUnit;
            CalculateSections(false);

            // auto planing
            this.chkPlaning.Checked = this.tableDef.IsPlaning;
            // Same reason as the section check box: forces the planning combo's enabled state to
            // match even when Checked did not change.
            chkPlaning_CheckedChanged(this.chkPlaning, new EventArgs());
            cobPlaningValue.Text = this.tableDef.PlaningValue.ToString();


//--- compact
            // list of columns
            this.livCompact.Items.Clear();
            // One checkable list entry per channel in ShowColum. The check mark mirrors
            // ShowInTable, and SaveValues writes it back by index.
            foreach(Channel ch in tableDef.ShowColum)
            {
                ListViewItem lv = new ListViewItem(ch.Variable);
                lv.Checked = ch.ShowInTable;
                lv.SubItems.Add(ch.Description);
                lv.SubItems.Add(ch.Unit);
                this.livCompact.Items.Add(lv);
            }
            // radDisplay1 and radDisplay2 each disable the other's numeric field in their
            // CheckedChanged handlers, so setting them here also fixes which count is editable.
            this.radDisplay1.Checked = this.tableDef.IsEveryItem;
            this.numEvereyItem.Value = this.tableDef.EveryItem;
            this.radDisplay2.Checked = this.tableDef.IsMaxItem;
            this.numMaxItems.Value = this.tableDef.MaxItems;
            // header
            this.chkHeaderAsFilename.Checked = this.tableDef.IsHeaderFilename;
            this.chkHeaderAsName.Checked = this.tableDef.IsHeaderName;
            this.chkHeader1.Checked = this.tableDef.IsHeader1;
            this.chkHeader2.Checked = this.tableDef.IsHeader2;
            this.chkHeader3.Checked = this.tableDef.IsHeader3;
            // frame
            this.chkFrame.Checked = this.tableDef.IsFrame;
            
            // delete tab pages for option (mainly tabledef)
            tacDefinition.TabPages.Clear();
            // Re-adding all four pages and then removing some keeps the page order fixed on every
            // reload, whatever the previous definition showed.
            tacDefinition.TabPages.AddRange(new TabPage[] { this.tabTableoptions, this.tabFilteroptions, this.tabCompacttable, this.tabPrintoptions });
            if (this.tableDef.IsCompacttable) 
            {
                // Compact tables show two tabs, the compact and print pages.
                // FrmTableDef_HelpButtonClicked relies on that count of two to pick its topic.
                tacDefinition.TabPages.Remove(this.tabTableoptions);
                tacDefinition.TabPages.Remove(this.tabFilteroptions);
                this.grpCompact.Enabled = true;
                this.livCompact.Enabled = true;
            }
            else
            {
                tacDefinition.TabPages.Remove(tabCompacttable );
                this.grpCompact.Enabled = false;
                this.livCompact.Enabled = false;
            }
            // For example, a caption of "Table" with a file named sample.TBF shows as "Table : "
            // followed by whatever GetFilenameOnly returns for that path.
            this.Text = this.caption + " : "+ Utils.GetFilenameOnly(tableDef.Filename,true);
            // Delete is offered only when the definition's file currently exists on disk.
            this.butDelete.Enabled = File.Exists(this.tableDef.Filename);
        }
        #endregion   /// LoadValues

        #region SaveValues

            /// <summary>
            /// get all values from comboboxes etc.
            /// </summary>
        private void SaveValues()
        {

            // titel
            if (this.txtTitel.Text != this.tableDef.Name) tableDef.ValueChanged = true;
            // Each setting follows the same pattern: compare the control with the stored value to
            // set ValueChanged, then overwrite the stored value.
            this.tableDef.Name = this.txtTitel.Text;

            // A changed row count counts as a change, and the per-cell comparison is skipped. With
            // equal counts, any differing header, formula or decimal value sets the flag.
            if (this.tableDef.TableRows.Count != this.dagTableoptions.Rows.Count) 
                tableDef.ValueChanged = true;
            else
            {
                for (int tablerow = 0; tablerow < this.tableDef.TableRows.Count; tablerow++)
                {
                    string header = this.tableDef.TableRows[tablerow].Header;
                    string formula = this.tableDef.TableRows[tablerow].Formula;
                    byte places = this.tableDef.TableRows[tablerow].DecimalPlaces;
                    if (header != this.dagTableoptions.Rows[tablerow].Cells[0].Value.ToString()) tableDef.ValueChanged = true;
                    if (formula != this.dagTableoptions.Rows[tablerow].Cells[1].Value.ToString()) tableDef.ValueChanged = true;
                    if (places != Convert.ToByte(this.dagTableoptions.Rows[tablerow].Cells[2].Value.ToString())) tableDef.ValueChanged = true;
                }
            }

            // table options
            this.tableDef.TableRows.Clear();
            foreach (DataGridViewRow row in this.dagTableoptions.Rows)
            {
                if (!row.IsNewRow)
                {
                    Tablerow tablerow = new Tablerow();
                    // EditedFormattedValue includes text still being typed in the active cell, so
                    // an edit not yet committed when OK is pressed is still saved.
                    tablerow.Header = row.Cells[0].EditedFormattedValue.ToString();
                    tablerow.Formula = row.Cells[1].EditedFormattedValue.ToString();
                    tablerow.DecimalPlaces = Convert.ToByte(row.Cells[2].EditedFormattedValue.ToString());
                    this.tableDef.TableRows.Add(tablerow);
                }
            }
            if (this.chkIsFormula.Checked != this.tableDef.IsFormula) tableDef.ValueChanged = true;
            this.tableDef.IsFormula = this.chkIsFormula.Checked;


            // diagram section
            if (this.chkSection.Checked != this.tableDef.IsSection) tableDef.ValueChanged = true;
            this.tableDef.IsSection = this.chkSection.Checked;

            if (this.cobTimeunit.SelectedIndex != this.tableDef.TimeUnit) tableDef.ValueChanged = true;
            this.tableDef.TimeUnit = this.cobTimeunit.SelectedIndex;
            // Converts the begin/end inputs to stored values using the combo's unit. This call
            // always sets ValueChanged, so every save marks the definition changed.
            CalculateSections(true);


            // auto planing
            if (this.chkPlaning.Checked != this.tableDef.IsPlaning) tableDef.ValueChanged = true;
            this.tableDef.IsPlaning = this.chkPlaning.Checked;

            // The planning combo text is parsed as a byte both for the comparison and for the
            // stored value.
            if (Convert.ToByte(this.cobPlaningValue.Text) != this.tableDef.PlaningValue) tableDef.ValueChanged = true;
            this.tableDef.PlaningValue = Convert.ToByte(this.cobPlaningValue.Text);

//--- compact
            if ((int)this.numEvereyItem.Value != this.tableDef.EveryItem) tableDef.ValueChanged = true;
            this.tableDef.EveryItem = (int)this.numEvereyItem.Value;
            if (this.radDisplay1.Checked != this.tableDef.IsEveryItem) tableDef.ValueChanged = true;
            this.tableDef.IsEveryItem = this.radDisplay1.Checked;

            if ((int)this.numMaxItems.Value != this.tableDef.MaxItems) tableDef.ValueChanged = true;
            this.tableDef.MaxItems = (int)this.numMaxItems.Value;
            if (this.radDisplay2.Checked != this.tableDef.IsMaxItem) tableDef.ValueChanged = true;
            this.tableDef.IsMaxItem = this.radDisplay2.Checked;

            if (this.chkHeaderAsFilename.Checked != this.tableDef.IsHeaderFilename) tableDef.ValueChanged = true;
            this.tableDef.IsHeaderFilename = this.chkHeaderAsFilename.Checked;

            if (this.chkHeaderAsName.Checked != this.tableDef.IsHeaderName) tableDef.ValueChanged = true;
            this.tableDef.IsHeaderName = this.chkHeaderAsName.Checked;

            if (this.chkHeader1.Checked != this.tableDef.IsHeader1) tableDef.ValueChanged = true;
            this.tableDef.IsHeader1 = this.chkHeader1.Checked;

            if (this.chkHeader2.Checked != this.tableDef.IsHeader2) tableDef.ValueChanged = true;
            this.tableDef.IsHeader2 = this.chkHeader2.Checked;

            if (this.chkHeader3.Checked != this.tableDef.IsHeader3) tableDef.ValueChanged = true;
            this.tableDef.IsHeader3 = this.chkHeader3.Checked;

            // The print frame flag is copied without a comparison, so toggling it alone leaves
            // ValueChanged untouched.
            this.tableDef.IsFrame = this.chkFrame.Checked;

            for (int i = 0; i < livCompact.Items.Count; i++)
            {
                ListViewItem item = this.livCompact.Items[i];
                // Only list items whose index exists in ShowColum are written back. Items beyond
                // the column count are skipped.
                if (this.tableDef.ShowColum.Count - 1 >= i)
                {
                    if (this.tableDef.ShowColum[i].ShowInTable != item.Checked) tableDef.ValueChanged = true;
                    this.tableDef.ShowColum[i].ShowInTable = item.Checked;
                }
            }
        }
        #endregion /// SaveValues
        #endregion -- menu file commands --

        #region -- screen events --
        private void butOK_Click(object sender, System.EventArgs e)
        {
            SaveValues();
            // Setting DialogResult on a modally shown form closes it and hands OK back to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void butCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel disposes the form directly, so no edits reach the definition because
            // SaveValues is never called.
            this.Dispose();
        }

        private void FrmTableDef_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string HelpID = "10136";
            // Two pages means a compact table (compact and print tabs). Otherwise three pages are
            // shown (columns, filter, print). The topic id is chosen by the selected page index
            // within that layout.
            if (this.tacDefinition.TabCount == 2)
            {
                switch (tacDefinition.SelectedIndex)
                {
                    case 0:
                        HelpID = "10117";
                        break;
                    case 1:
                        HelpID = "10116";
                        break;
                }
            }
            else
            {
                switch (tacDefinition.SelectedIndex)
                {
                    case 0:
                        HelpID = "10136";
                        break;
                    case 1:
                        HelpID = "10114";
                        break;
                    case 3:
                        HelpID = "10116";
                        break;
                    case 2:
                        HelpID = "10116";
                        break;
                }
            }

            // A language-specific help file under the startup folder is preferred. If it is
            // missing, the generic help file is opened at the same topic.
            if (!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + Hydrocom6.Intern.General.Language + ".chm"))
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, HelpID);
            else
                Help.ShowHelp(this, "Help\\Hydrocom6" + Hydrocom6.Intern.General.Language + ".chm", HelpNavigator.TopicId, HelpID);
        }

        private void FrmTableDef_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // F1 help is routed through the help-button handler so both paths open the same topic.
            FrmTableDef_HelpButtonClicked(this, new CancelEventArgs());
        }

        #region Compact Table Save

        private void butSave_Click(object sender, EventArgs e)
        {
            // The definition is updated from the controls before the file dialog appears, so it
            // stays updated even if the user cancels the dialog.
            SaveValues();
            SaveFileDialog s = new SaveFileDialog();
            s.Filter = RMain.Tableformat + "(*.TBF)|*.TBF";
            s.InitialDirectory = General.DefTBFFolder;
            // The proposed file name is the title text, and the dialog starts in the default .TBF
            // folder.
            s.FileName = this.txtTitel.Text;
            if (s.ShowDialog() == DialogResult.OK)
                this.tableDef.Save(s.FileName);
        }
        #endregion
        #region ComboBox

        private void cob_TextChanged(object sender, EventArgs e)
        {
            // Shared by the planning-value and time-unit combos. The error provider marks the
            // combo, and butOK is passed along with it.
            if (!ComboBoxTemplates.CheckComboInput(sender))
                Utils.SetErrorprovider(this.errTabledef, (Control)sender, RErrorProvider.cobInput, this.butOK);
            else
                Utils.SetErrorprovider(this.errTabledef, (Control)sender, "", this.butOK);
            // Save is kept in step with whatever enabled state OK ends up with after the check.
            this.butSave.Enabled = this.butOK.Enabled;
        }
        #endregion /// ComboBox

        private void chkSection_CheckedChanged(object sender, EventArgs e)
        {
            // Begin, end and time unit are editable only while the section filter is checked.
            this.numBegin.Enabled = this.numEnd.Enabled = this.cobTimeunit.Enabled = this.chkSection.Checked;
        }

        private void chkPlaning_CheckedChanged(object sender, EventArgs e)
        {
            this.cobPlaningValue.Enabled = this.chkPlaning.Checked;
        }

        /// <summary>
        /// Wired to both CellEndEdit and CellLeave in the designer, so validation also runs when
        /// focus leaves a cell without an edit.
        /// </summary>
        private void dagTableoptions_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CheckAllCells();
        }

        /// <summary>
        /// Rechecks every cell of every real row and clears old errors first, so fixing one cell
        /// can re-enable OK only when no other cell still fails.
        /// </summary>
        private void CheckAllCells()
        {
            bool ok = true;
            string dummy = "";
            foreach (DataGridViewRow row in this.dagTableoptions.Rows)
            {
                if (!row.IsNewRow)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        cell.ErrorText = "";
                        dummy = cell.EditedFormattedValue.ToString();
                        // A blank cell starts with an error. Column 0 keeps it, so a blank header
                        // blocks OK. Columns 1 and 2 replace it with their own checks.
                        if (dummy.Trim() == "")
                            cell.ErrorText = RErrorProvider.txtInput_Empty;
                        switch (row.Cells.IndexOf(cell))
                        {
                            case 0: // header ok or empty
                                break;
                            case 1: // formula
                                // A formula that passes CheckFormula clears any error, including
                                // the blank-cell one. A failing formula gets the empty-input
                                // message.
                                if (Utils.CheckFormula(dummy))
                                    cell.ErrorText = "";
                                else
                                    cell.ErrorText = RErrorProvider.txtInput_Empty;
                                break;
                            case 2: // decimals
                                // Decimals must pass CheckNumeric over the range 0 to 10. The
                                // possibly normalised text is written back into the cell so that
                                // SaveValues parses the checked form.
                                if (Utils.CheckNumeric(ref dummy, 0, 10, 0) == Utils.NumericError.IsOK)
                                {
                                    cell.Value = dummy;
                                    cell.ErrorText = "";
                                }
                                else
                                    cell.ErrorText = RErrorProvider.numInput;
                                break;
                        }
                        if (cell.ErrorText != "") ok = false;
                    }
                }
            }
            // OK and Save are enabled or disabled together. An empty grid has no cells to fail, so
            // both become enabled.
            this.butOK.Enabled = this.butSave.Enabled = ok;
        }

        #region CalculateSections
        /// <summary>
        /// Save = true converts the inputs to stored values, and false converts stored values back
        /// into the unit the definition records. The stored value is in seconds.
        /// </summary>
        private void CalculateSections(bool Save)
        {
            if (Save)
            {
                switch (this.cobTimeunit.SelectedIndex)
                {
                    case 0: // msec.
                        // Milliseconds: an input of 1500 is stored as 1.5.
                        this.tableDef.SectionBegin = (double)this.numBegin.Value / 1000.0;
                        this.tableDef.SectionEnd = (double)this.numEnd.Value / 1000.0;
                        break;
                    case 1: // sec.
                        this.tableDef.SectionBegin = (double)this.numBegin.Value;
                        this.tableDef.SectionEnd = (double)this.numEnd.Value;
                        break;
                    case 2: // min.
                        // Minutes: an input of 2 is stored as 120.
                        this.tableDef.SectionBegin = (double)this.numBegin.Value * 60;
                        this.tableDef.SectionEnd = (double)this.numEnd.Value * 60;
                        break;
                }
                this.tableDef.ValueChanged = true;
            }
            else
            {
                // Loading truncates toward zero. For example, 90 stored with the minute unit shows
                // as (int)1.5 = 1. A unit other than 0, 1 or 2 leaves both inputs unchanged.
                if (this.tableDef.TimeUnit == 0) // msec
                {
                    this.numBegin.Value = (int)(this.tableDef.SectionBegin * 1000);
                    this.numEnd.Value = (int)(this.tableDef.SectionEnd * 1000);
                }
                if (this.tableDef.TimeUnit == 1) // sec.
                {
                    this.numBegin.Value = (int)this.tableDef.SectionBegin;
                    this.numEnd.Value = (int)this.tableDef.SectionEnd;
                }
                if (this.tableDef.TimeUnit == 2) // min.
                {
                    this.numBegin.Value = (int)(this.tableDef.SectionBegin / 60);
                    this.numEnd.Value = (int)(this.tableDef.SectionEnd / 60);
                }
            }
        }
        #endregion

        #region chkHeaderAs... changed
        /// <summary>
        /// These two handlers make the file-name header and the name header mutually exclusive.
        /// Checking one unchecks the other, while both may be unchecked.
        /// </summary>
        private void chkHeaderAsFilename_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkHeaderAsFilename.Checked)
                if (chkHeaderAsName.Checked)
                    chkHeaderAsName.Checked = false;
        }

        private void chkHeaderAsName_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHeaderAsName.Checked)
                if (this.chkHeaderAsFilename.Checked)
                    this.chkHeaderAsFilename.Checked = false;
        }
        #endregion

        #region Compact tab

        #region mitAdd_Click
        private void mitAdd_Click(object sender, EventArgs e)
        {
            this.dagTableoptions.Rows.Add();
            DataGridViewRow row = this.dagTableoptions.Rows[this.dagTableoptions.Rows.Count - 1];
            row.HeaderCell.Value = (row.Index + 1).ToString();
            // A new row starts with the default decimal places and an empty header and formula, so
            // the CheckAllCells call below disables OK until both are filled.
            row.Cells[2].Value = General.Mainoptions.Decimals;
            // max items via license
            if (this.dagTableoptions.Rows.Count == HTLicense.MaxColumns)
                this.mitAdd.Enabled = false;
            // Adding a row by hand switches the table to formula mode.
            this.chkIsFormula.Checked = true;
            CheckAllCells();
        }
        #endregion

        #region mitDelete_Click
        private void mitDelete_Click(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected. The grid uses full-row selection, so
            // clicking any cell selects its row.
            if (dagTableoptions.SelectedRows.Count == 1)
            {
                DataGridViewRow row = dagTableoptions.SelectedRows[0];
                this.dagTableoptions.Rows.Remove(row);
                this.mitAdd.Enabled = true;
                foreach (DataGridViewRow drow in dagTableoptions.Rows)
                    drow.HeaderCell.Value = (drow.Index + 1).ToString();
                CheckAllCells();
            }
        }
        #endregion

        #endregion

        #region butLoad_Click
        private void butLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog s = new OpenFileDialog();
            s.Filter = RMain.Lineformat + "(*.TBF)|*.TBF";
            s.InitialDirectory = General.DefTBFFolder;
            if (s.ShowDialog() == DialogResult.OK)
            {

                // This local shadows the field. The loaded definition replaces the field through
                // the TableDef setter below, which also reloads every control.
                Data.Tabledefinition tableDef = new Hydrocom6.Data.Tabledefinition(s.FileName);
                tableDef.Load();
                // A definition taken from a file is marked changed, so the caller treats it as
                // different from the one it passed in.
                tableDef.ValueChanged = true;
                this.TableDef = tableDef;
                this.butDelete.Enabled = true;
            }


        }
        #endregion
        #region butDelete_Click

        private void butDelete_Click(object sender, EventArgs e)
        {
            // delete table definition file
            if (Utils.DeleteToRecylceBin(this.tableDef.Filename) == 0)
            {
                if (this.OnShowMessage != null) this.OnShowMessage(sender, new ViewerElementArgs(RMain.PropertiesDeleted));
                this.butDelete.Enabled = false;
            }
        }
        #endregion


        private void radDisplay1_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting "every item" locks the max-items count, and radDisplay2_CheckedChanged
            // below does the reverse.
            if (radDisplay1.Checked)
                numMaxItems.Enabled = false;
            else
                numMaxItems.Enabled = true;
        }

        private void radDisplay2_CheckedChanged(object sender, EventArgs e)
        {
            if (radDisplay2.Checked)
                numEvereyItem.Enabled = false;
            else
                numEvereyItem.Enabled = true;
        }
        #endregion

        #endregion -- screen events -- 



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components such as the tooltip, error provider and context menu are registered in
            // this container and are freed with it.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTableDef));
            this.grpTabledef = new System.Windows.Forms.GroupBox();
            this.butDelete = new System.Windows.Forms.Button();
            this.butLoad = new System.Windows.Forms.Button();
            this.tacDefinition = new System.Windows.Forms.TabControl();
            this.tabTableoptions = new System.Windows.Forms.TabPage();
            this.chkIsFormula = new System.Windows.Forms.CheckBox();
            this.dagTableoptions = new System.Windows.Forms.DataGridView();
            this.conTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mitAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mitDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tabFilteroptions = new System.Windows.Forms.TabPage();
            this.grpPlaning = new System.Windows.Forms.GroupBox();
            this.cobPlaningValue = new System.Windows.Forms.ComboBox();
            this.labPlaningValue = new System.Windows.Forms.Label();
            this.grpSection = new System.Windows.Forms.GroupBox();
            this.numEnd = new System.Windows.Forms.NumericUpDown();
            this.numBegin = new System.Windows.Forms.NumericUpDown();
            this.cobTimeunit = new System.Windows.Forms.ComboBox();
            this.labEnd = new System.Windows.Forms.Label();
            this.labBegin = new System.Windows.Forms.Label();
            this.labTimeunit = new System.Windows.Forms.Label();
            this.chkPlaning = new System.Windows.Forms.CheckBox();
            this.chkSection = new System.Windows.Forms.CheckBox();
            this.tabCompacttable = new System.Windows.Forms.TabPage();
            this.livCompact = new System.Windows.Forms.ListView();
            this.colChannel = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colUnit = new System.Windows.Forms.ColumnHeader();
            this.grpCompact = new System.Windows.Forms.GroupBox();
            this.numMaxItems = new System.Windows.Forms.NumericUpDown();
            this.numEvereyItem = new System.Windows.Forms.NumericUpDown();
            this.radDisplay1 = new System.Windows.Forms.RadioButton();
            this.chkHeader3 = new System.Windows.Forms.CheckBox();
            this.radDisplay2 = new System.Windows.Forms.RadioButton();
            this.chkHeaderAsFilename = new System.Windows.Forms.CheckBox();
            this.chkHeader2 = new System.Windows.Forms.CheckBox();
            this.chkHeaderAsName = new System.Windows.Forms.CheckBox();
            this.chkHeader1 = new System.Windows.Forms.CheckBox();
            this.tabPrintoptions = new System.Windows.Forms.TabPage();
            this.chkFrame = new System.Windows.Forms.CheckBox();
            this.txtTitel = new System.Windows.Forms.TextBox();
            this.labTitel = new System.Windows.Forms.Label();
            this.butSave = new System.Windows.Forms.Button();
            this.totTabledef = new System.Windows.Forms.ToolTip(this.components);
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.errTabledef = new System.Windows.Forms.ErrorProvider(this.components);
            this.colColumnheader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColumnFormula = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDecimal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpTabledef.SuspendLayout();
            this.tacDefinition.SuspendLayout();
            this.tabTableoptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dagTableoptions)).BeginInit();
            this.conTable.SuspendLayout();
            this.tabFilteroptions.SuspendLayout();
            this.grpPlaning.SuspendLayout();
            this.grpSection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBegin)).BeginInit();
            this.tabCompacttable.SuspendLayout();
            this.grpCompact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvereyItem)).BeginInit();
            this.tabPrintoptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errTabledef)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTabledef
            // 
            this.grpTabledef.AccessibleDescription = null;
            this.grpTabledef.AccessibleName = null;
            resources.ApplyResources(this.grpTabledef, "grpTabledef");
            this.grpTabledef.BackgroundImage = null;
            this.grpTabledef.Controls.Add(this.butDelete);
            this.grpTabledef.Controls.Add(this.butLoad);
            this.grpTabledef.Controls.Add(this.tacDefinition);
            this.grpTabledef.Controls.Add(this.txtTitel);
            this.grpTabledef.Controls.Add(this.labTitel);
            this.grpTabledef.Controls.Add(this.butSave);
            this.errTabledef.SetError(this.grpTabledef, resources.GetString("grpTabledef.Error"));
            this.grpTabledef.Font = null;
            this.errTabledef.SetIconAlignment(this.grpTabledef, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpTabledef.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.grpTabledef, ((int)(resources.GetObject("grpTabledef.IconPadding"))));
            this.grpTabledef.Name = "grpTabledef";
            this.grpTabledef.TabStop = false;
            this.totTabledef.SetToolTip(this.grpTabledef, resources.GetString("grpTabledef.ToolTip"));
            // 
            // butDelete
            // 
            this.butDelete.AccessibleDescription = null;
            this.butDelete.AccessibleName = null;
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.BackgroundImage = global::Hydrocom6.Properties.Resources.RecycleBin;
            this.errTabledef.SetError(this.butDelete, resources.GetString("butDelete.Error"));
            this.butDelete.Font = null;
            this.errTabledef.SetIconAlignment(this.butDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelete.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.butDelete, ((int)(resources.GetObject("butDelete.IconPadding"))));
            this.butDelete.Name = "butDelete";
            this.totTabledef.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
            this.butDelete.UseVisualStyleBackColor = true;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // butLoad
            // 
            this.butLoad.AccessibleDescription = null;
            this.butLoad.AccessibleName = null;
            resources.ApplyResources(this.butLoad, "butLoad");
            this.butLoad.BackgroundImage = global::Hydrocom6.Properties.Resources.FormatLoad;
            this.errTabledef.SetError(this.butLoad, resources.GetString("butLoad.Error"));
            this.butLoad.Font = null;
            this.errTabledef.SetIconAlignment(this.butLoad, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butLoad.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.butLoad, ((int)(resources.GetObject("butLoad.IconPadding"))));
            this.butLoad.Name = "butLoad";
            this.totTabledef.SetToolTip(this.butLoad, resources.GetString("butLoad.ToolTip"));
            this.butLoad.UseVisualStyleBackColor = true;
            this.butLoad.Click += new System.EventHandler(this.butLoad_Click);
            // 
            // tacDefinition
            // 
            this.tacDefinition.AccessibleDescription = null;
            this.tacDefinition.AccessibleName = null;
            resources.ApplyResources(this.tacDefinition, "tacDefinition");
            this.tacDefinition.BackgroundImage = null;
            this.tacDefinition.Controls.Add(this.tabTableoptions);
            this.tacDefinition.Controls.Add(this.tabFilteroptions);
            this.tacDefinition.Controls.Add(this.tabCompacttable);
            this.tacDefinition.Controls.Add(this.tabPrintoptions);
            this.errTabledef.SetError(this.tacDefinition, resources.GetString("tacDefinition.Error"));
            this.tacDefinition.Font = null;
            this.errTabledef.SetIconAlignment(this.tacDefinition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tacDefinition.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.tacDefinition, ((int)(resources.GetObject("tacDefinition.IconPadding"))));
            this.tacDefinition.Name = "tacDefinition";
            this.tacDefinition.SelectedIndex = 0;
            this.totTabledef.SetToolTip(this.tacDefinition, resources.GetString("tacDefinition.ToolTip"));
            // 
            // tabTableoptions
            // 
            this.tabTableoptions.AccessibleDescription = null;
            this.tabTableoptions.AccessibleName = null;
            resources.ApplyResources(this.tabTableoptions, "tabTableoptions");
            this.tabTableoptions.BackgroundImage = null;
            this.tabTableoptions.Controls.Add(this.chkIsFormula);
            this.tabTableoptions.Controls.Add(this.dagTableoptions);
            this.tabTableoptions.Font = null;
            this.tabTableoptions.Name = "tabTableoptions";
            this.totTabledef.SetToolTip(this.tabTableoptions, resources.GetString("tabTableoptions.ToolTip"));
            this.tabTableoptions.UseVisualStyleBackColor = true;
            // 
            // chkIsFormula
            // 
            this.chkIsFormula.AccessibleDescription = null;
            this.chkIsFormula.AccessibleName = null;
            resources.ApplyResources(this.chkIsFormula, "chkIsFormula");
            this.chkIsFormula.BackgroundImage = null;
            this.errTabledef.SetError(this.chkIsFormula, resources.GetString("chkIsFormula.Error"));
            this.chkIsFormula.Font = null;
            this.errTabledef.SetIconAlignment(this.chkIsFormula, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkIsFormula.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.chkIsFormula, ((int)(resources.GetObject("chkIsFormula.IconPadding"))));
            this.chkIsFormula.Name = "chkIsFormula";
            this.totTabledef.SetToolTip(this.chkIsFormula, resources.GetString("chkIsFormula.ToolTip"));
            this.chkIsFormula.UseVisualStyleBackColor = true;
            // 
            // dagTableoptions
            // 
            this.dagTableoptions.AccessibleDescription = null;
            this.dagTableoptions.AccessibleName = null;
            this.dagTableoptions.AllowUserToAddRows = false;
            this.dagTableoptions.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dagTableoptions, "dagTableoptions");
            this.dagTableoptions.BackgroundImage = null;
            this.dagTableoptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dagTableoptions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colColumnheader,
            this.colColumnFormula,
            this.colDecimal});
            this.dagTableoptions.ContextMenuStrip = this.conTable;
            this.dagTableoptions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.errTabledef.SetError(this.dagTableoptions, resources.GetString("dagTableoptions.Error"));
            this.dagTableoptions.Font = null;
            this.errTabledef.SetIconAlignment(this.dagTableoptions, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dagTableoptions.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.dagTableoptions, ((int)(resources.GetObject("dagTableoptions.IconPadding"))));
            this.dagTableoptions.Name = "dagTableoptions";
            this.dagTableoptions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.totTabledef.SetToolTip(this.dagTableoptions, resources.GetString("dagTableoptions.ToolTip"));
            this.dagTableoptions.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dagTableoptions_CellEndEdit);
            this.dagTableoptions.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dagTableoptions_CellEndEdit);
            // 
            // conTable
            // 
            this.conTable.AccessibleDescription = null;
            this.conTable.AccessibleName = null;
            resources.ApplyResources(this.conTable, "conTable");
            this.conTable.BackgroundImage = null;
            this.errTabledef.SetError(this.conTable, resources.GetString("conTable.Error"));
            this.conTable.Font = null;
            this.errTabledef.SetIconAlignment(this.conTable, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("conTable.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.conTable, ((int)(resources.GetObject("conTable.IconPadding"))));
            this.conTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitAdd,
            this.sep1,
            this.mitDelete});
            this.conTable.Name = "conTable";
            this.totTabledef.SetToolTip(this.conTable, resources.GetString("conTable.ToolTip"));
            // 
            // mitAdd
            // 
            this.mitAdd.AccessibleDescription = null;
            this.mitAdd.AccessibleName = null;
            resources.ApplyResources(this.mitAdd, "mitAdd");
            this.mitAdd.BackgroundImage = null;
            this.mitAdd.Name = "mitAdd";
            this.mitAdd.ShortcutKeyDisplayString = null;
            this.mitAdd.Click += new System.EventHandler(this.mitAdd_Click);
            // 
            // sep1
            // 
            this.sep1.AccessibleDescription = null;
            this.sep1.AccessibleName = null;
            resources.ApplyResources(this.sep1, "sep1");
            this.sep1.Name = "sep1";
            // 
            // mitDelete
            // 
            this.mitDelete.AccessibleDescription = null;
            this.mitDelete.AccessibleName = null;
            resources.ApplyResources(this.mitDelete, "mitDelete");
            this.mitDelete.BackgroundImage = null;
            this.mitDelete.Name = "mitDelete";
            this.mitDelete.ShortcutKeyDisplayString = null;
            this.mitDelete.Click += new System.EventHandler(this.mitDelete_Click);
            // 
            // tabFilteroptions
            // 
            this.tabFilteroptions.AccessibleDescription = null;
            this.tabFilteroptions.AccessibleName = null;
            resources.ApplyResources(this.tabFilteroptions, "tabFilteroptions");
            this.tabFilteroptions.BackgroundImage = null;
            this.tabFilteroptions.Controls.Add(this.grpPlaning);
            this.tabFilteroptions.Controls.Add(this.grpSection);
            this.tabFilteroptions.Controls.Add(this.chkPlaning);
            this.tabFilteroptions.Controls.Add(this.chkSection);
            this.tabFilteroptions.Font = null;
            this.tabFilteroptions.Name = "tabFilteroptions";
            this.totTabledef.SetToolTip(this.tabFilteroptions, resources.GetString("tabFilteroptions.ToolTip"));
            this.tabFilteroptions.UseVisualStyleBackColor = true;
            // 
            // grpPlaning
            // 
            this.grpPlaning.AccessibleDescription = null;
            this.grpPlaning.AccessibleName = null;
            resources.ApplyResources(this.grpPlaning, "grpPlaning");
            this.grpPlaning.BackgroundImage = null;
            this.grpPlaning.Controls.Add(this.cobPlaningValue);
            this.grpPlaning.Controls.Add(this.labPlaningValue);
            this.errTabledef.SetError(this.grpPlaning, resources.GetString("grpPlaning.Error"));
            this.grpPlaning.Font = null;
            this.errTabledef.SetIconAlignment(this.grpPlaning, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpPlaning.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.grpPlaning, ((int)(resources.GetObject("grpPlaning.IconPadding"))));
            this.grpPlaning.Name = "grpPlaning";
            this.grpPlaning.TabStop = false;
            this.totTabledef.SetToolTip(this.grpPlaning, resources.GetString("grpPlaning.ToolTip"));
            // 
            // cobPlaningValue
            // 
            this.cobPlaningValue.AccessibleDescription = null;
            this.cobPlaningValue.AccessibleName = null;
            resources.ApplyResources(this.cobPlaningValue, "cobPlaningValue");
            this.cobPlaningValue.BackgroundImage = null;
            this.errTabledef.SetError(this.cobPlaningValue, resources.GetString("cobPlaningValue.Error"));
            this.cobPlaningValue.Font = null;
            this.cobPlaningValue.FormattingEnabled = true;
            this.errTabledef.SetIconAlignment(this.cobPlaningValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobPlaningValue.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.cobPlaningValue, ((int)(resources.GetObject("cobPlaningValue.IconPadding"))));
            this.cobPlaningValue.Items.AddRange(new object[] {
            resources.GetString("cobPlaningValue.Items"),
            resources.GetString("cobPlaningValue.Items1"),
            resources.GetString("cobPlaningValue.Items2"),
            resources.GetString("cobPlaningValue.Items3")});
            this.cobPlaningValue.Name = "cobPlaningValue";
            this.totTabledef.SetToolTip(this.cobPlaningValue, resources.GetString("cobPlaningValue.ToolTip"));
            this.cobPlaningValue.TextChanged += new System.EventHandler(this.cob_TextChanged);
            // 
            // labPlaningValue
            // 
            this.labPlaningValue.AccessibleDescription = null;
            this.labPlaningValue.AccessibleName = null;
            resources.ApplyResources(this.labPlaningValue, "labPlaningValue");
            this.labPlaningValue.BackColor = System.Drawing.Color.Transparent;
            this.labPlaningValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errTabledef.SetError(this.labPlaningValue, resources.GetString("labPlaningValue.Error"));
            this.errTabledef.SetIconAlignment(this.labPlaningValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labPlaningValue.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.labPlaningValue, ((int)(resources.GetObject("labPlaningValue.IconPadding"))));
            this.labPlaningValue.Name = "labPlaningValue";
            this.totTabledef.SetToolTip(this.labPlaningValue, resources.GetString("labPlaningValue.ToolTip"));
            // 
            // grpSection
            // 
            this.grpSection.AccessibleDescription = null;
            this.grpSection.AccessibleName = null;
            resources.ApplyResources(this.grpSection, "grpSection");
            this.grpSection.BackgroundImage = null;
            this.grpSection.Controls.Add(this.numEnd);
            this.grpSection.Controls.Add(this.numBegin);
            this.grpSection.Controls.Add(this.cobTimeunit);
            this.grpSection.Controls.Add(this.labEnd);
            this.grpSection.Controls.Add(this.labBegin);
            this.grpSection.Controls.Add(this.labTimeunit);
            this.errTabledef.SetError(this.grpSection, resources.GetString("grpSection.Error"));
            this.grpSection.Font = null;
            this.errTabledef.SetIconAlignment(this.grpSection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpSection.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.grpSection, ((int)(resources.GetObject("grpSection.IconPadding"))));
            this.grpSection.Name = "grpSection";
            this.grpSection.TabStop = false;
            this.totTabledef.SetToolTip(this.grpSection, resources.GetString("grpSection.ToolTip"));
            // 
            // numEnd
            // 
            this.numEnd.AccessibleDescription = null;
            this.numEnd.AccessibleName = null;
            resources.ApplyResources(this.numEnd, "numEnd");
            this.errTabledef.SetError(this.numEnd, resources.GetString("numEnd.Error"));
            this.errTabledef.SetIconAlignment(this.numEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numEnd.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.numEnd, ((int)(resources.GetObject("numEnd.IconPadding"))));
            this.numEnd.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numEnd.Name = "numEnd";
            this.totTabledef.SetToolTip(this.numEnd, resources.GetString("numEnd.ToolTip"));
            // 
            // numBegin
            // 
            this.numBegin.AccessibleDescription = null;
            this.numBegin.AccessibleName = null;
            resources.ApplyResources(this.numBegin, "numBegin");
            this.errTabledef.SetError(this.numBegin, resources.GetString("numBegin.Error"));
            this.errTabledef.SetIconAlignment(this.numBegin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numBegin.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.numBegin, ((int)(resources.GetObject("numBegin.IconPadding"))));
            this.numBegin.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numBegin.Name = "numBegin";
            this.totTabledef.SetToolTip(this.numBegin, resources.GetString("numBegin.ToolTip"));
            // 
            // cobTimeunit
            // 
            this.cobTimeunit.AccessibleDescription = null;
            this.cobTimeunit.AccessibleName = null;
            resources.ApplyResources(this.cobTimeunit, "cobTimeunit");
            this.cobTimeunit.BackgroundImage = null;
            this.errTabledef.SetError(this.cobTimeunit, resources.GetString("cobTimeunit.Error"));
            this.cobTimeunit.Font = null;
            this.cobTimeunit.FormattingEnabled = true;
            this.errTabledef.SetIconAlignment(this.cobTimeunit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobTimeunit.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.cobTimeunit, ((int)(resources.GetObject("cobTimeunit.IconPadding"))));
            this.cobTimeunit.Items.AddRange(new object[] {
            resources.GetString("cobTimeunit.Items"),
            resources.GetString("cobTimeunit.Items1"),
            resources.GetString("cobTimeunit.Items2")});
            this.cobTimeunit.Name = "cobTimeunit";
            this.totTabledef.SetToolTip(this.cobTimeunit, resources.GetString("cobTimeunit.ToolTip"));
            this.cobTimeunit.TextChanged += new System.EventHandler(this.cob_TextChanged);
            // 
            // labEnd
            // 
            this.labEnd.AccessibleDescription = null;
            this.labEnd.AccessibleName = null;
            resources.ApplyResources(this.labEnd, "labEnd");
            this.labEnd.BackColor = System.Drawing.Color.Transparent;
            this.labEnd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errTabledef.SetError(this.labEnd, resources.GetString("labEnd.Error"));
            this.errTabledef.SetIconAlignment(this.labEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labEnd.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.labEnd, ((int)(resources.GetObject("labEnd.IconPadding"))));
            this.labEnd.Name = "labEnd";
            this.totTabledef.SetToolTip(this.labEnd, resources.GetString("labEnd.ToolTip"));
            // 
            // labBegin
            // 
            this.labBegin.AccessibleDescription = null;
            this.labBegin.AccessibleName = null;
            resources.ApplyResources(this.labBegin, "labBegin");
            this.labBegin.BackColor = System.Drawing.Color.Transparent;
            this.labBegin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errTabledef.SetError(this.labBegin, resources.GetString("labBegin.Error"));
            this.errTabledef.SetIconAlignment(this.labBegin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labBegin.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.labBegin, ((int)(resources.GetObject("labBegin.IconPadding"))));
            this.labBegin.Name = "labBegin";
            this.totTabledef.SetToolTip(this.labBegin, resources.GetString("labBegin.ToolTip"));
            // 
            // labTimeunit
            // 
            this.labTimeunit.AccessibleDescription = null;
            this.labTimeunit.AccessibleName = null;
            resources.ApplyResources(this.labTimeunit, "labTimeunit");
            this.labTimeunit.BackColor = System.Drawing.Color.Transparent;
            this.labTimeunit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errTabledef.SetError(this.labTimeunit, resources.GetString("labTimeunit.Error"));
            this.errTabledef.SetIconAlignment(this.labTimeunit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labTimeunit.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.labTimeunit, ((int)(resources.GetObject("labTimeunit.IconPadding"))));
            this.labTimeunit.Name = "labTimeunit";
            this.totTabledef.SetToolTip(this.labTimeunit, resources.GetString("labTimeunit.ToolTip"));
            // 
            // chkPlaning
            // 
            this.chkPlaning.AccessibleDescription = null;
            this.chkPlaning.AccessibleName = null;
            resources.ApplyResources(this.chkPlaning, "chkPlaning");
            this.chkPlaning.BackgroundImage = null;
            this.errTabledef.SetError(this.chkPlaning, resources.GetString("chkPlaning.Error"));
            this.chkPlaning.Font = null;
            this.errTabledef.SetIconAlignment(this.chkPlaning, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkPlaning.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.chkPlaning, ((int)(resources.GetObject("chkPlaning.IconPadding"))));
            this.chkPlaning.Name = "chkPlaning";
            this.totTabledef.SetToolTip(this.chkPlaning, resources.GetString("chkPlaning.ToolTip"));
            this.chkPlaning.UseVisualStyleBackColor = true;
            this.chkPlaning.CheckedChanged += new System.EventHandler(this.chkPlaning_CheckedChanged);
            // 
            // chkSection
            // 
            this.chkSection.AccessibleDescription = null;
            this.chkSection.AccessibleName = null;
            resources.ApplyResources(this.chkSection, "chkSection");
            this.chkSection.BackgroundImage = null;
            this.errTabledef.SetError(this.chkSection, resources.GetString("chkSection.Error"));
            this.chkSection.Font = null;
            this.errTabledef.SetIconAlignment(this.chkSection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSection.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.chkSection, ((int)(resources.GetObject("chkSection.IconPadding"))));
            this.chkSection.Name = "chkSection";
            this.totTabledef.SetToolTip(this.chkSection, resources.GetString("chkSection.ToolTip"));
            this.chkSection.UseVisualStyleBackColor = true;
            this.chkSection.CheckedChanged += new System.EventHandler(this.chkSection_CheckedChanged);
            // 
            // tabCompacttable
            // 
            this.tabCompacttable.AccessibleDescription = null;
            this.tabCompacttable.AccessibleName = null;
            resources.ApplyResources(this.tabCompacttable, "tabCompacttable");
            this.tabCompacttable.BackgroundImage = null;
            this.tabCompacttable.Controls.Add(this.livCompact);
            this.tabCompacttable.Controls.Add(this.grpCompact);
            this.tabCompacttable.Font = null;
            this.tabCompacttable.Name = "tabCompacttable";
            this.totTabledef.SetToolTip(this.tabCompacttable, resources.GetString("tabCompacttable.ToolTip"));
            this.tabCompacttable.UseVisualStyleBackColor = true;
            // 
            // livCompact
            // 
            this.livCompact.AccessibleDescription = null;
            this.livCompact.AccessibleName = null;
            resources.ApplyResources(this.livCompact, "livCompact");
            this.livCompact.BackgroundImage = null;
            this.livCompact.CheckBoxes = true;
            this.livCompact.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colChannel,
            this.colDescription,
            this.colUnit});
            this.errTabledef.SetError(this.livCompact, resources.GetString("livCompact.Error"));
            this.livCompact.Font = null;
            this.livCompact.GridLines = true;
            this.errTabledef.SetIconAlignment(this.livCompact, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("livCompact.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.livCompact, ((int)(resources.GetObject("livCompact.IconPadding"))));
            this.livCompact.Name = "livCompact";
            this.totTabledef.SetToolTip(this.livCompact, resources.GetString("livCompact.ToolTip"));
            this.livCompact.UseCompatibleStateImageBehavior = false;
            this.livCompact.View = System.Windows.Forms.View.Details;
            // 
            // colChannel
            // 
            resources.ApplyResources(this.colChannel, "colChannel");
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            // 
            // colUnit
            // 
            resources.ApplyResources(this.colUnit, "colUnit");
            // 
            // grpCompact
            // 
            this.grpCompact.AccessibleDescription = null;
            this.grpCompact.AccessibleName = null;
            resources.ApplyResources(this.grpCompact, "grpCompact");
            this.grpCompact.BackgroundImage = null;
            this.grpCompact.Controls.Add(this.numMaxItems);
            this.grpCompact.Controls.Add(this.numEvereyItem);
            this.grpCompact.Controls.Add(this.radDisplay1);
            this.grpCompact.Controls.Add(this.chkHeader3);
            this.grpCompact.Controls.Add(this.radDisplay2);
            this.grpCompact.Controls.Add(this.chkHeaderAsFilename);
            this.grpCompact.Controls.Add(this.chkHeader2);
            this.grpCompact.Controls.Add(this.chkHeaderAsName);
            this.grpCompact.Controls.Add(this.chkHeader1);
            this.errTabledef.SetError(this.grpCompact, resources.GetString("grpCompact.Error"));
            this.grpCompact.Font = null;
            this.errTabledef.SetIconAlignment(this.grpCompact, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpCompact.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.grpCompact, ((int)(resources.GetObject("grpCompact.IconPadding"))));
            this.grpCompact.Name = "grpCompact";
            this.grpCompact.TabStop = false;
            this.totTabledef.SetToolTip(this.grpCompact, resources.GetString("grpCompact.ToolTip"));
            // 
            // numMaxItems
            // 
            this.numMaxItems.AccessibleDescription = null;
            this.numMaxItems.AccessibleName = null;
            resources.ApplyResources(this.numMaxItems, "numMaxItems");
            this.errTabledef.SetError(this.numMaxItems, resources.GetString("numMaxItems.Error"));
            this.errTabledef.SetIconAlignment(this.numMaxItems, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numMaxItems.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.numMaxItems, ((int)(resources.GetObject("numMaxItems.IconPadding"))));
            this.numMaxItems.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numMaxItems.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxItems.Name = "numMaxItems";
            this.totTabledef.SetToolTip(this.numMaxItems, resources.GetString("numMaxItems.ToolTip"));
            this.numMaxItems.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numEvereyItem
            // 
            this.numEvereyItem.AccessibleDescription = null;
            this.numEvereyItem.AccessibleName = null;
            resources.ApplyResources(this.numEvereyItem, "numEvereyItem");
            this.errTabledef.SetError(this.numEvereyItem, resources.GetString("numEvereyItem.Error"));
            this.errTabledef.SetIconAlignment(this.numEvereyItem, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numEvereyItem.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.numEvereyItem, ((int)(resources.GetObject("numEvereyItem.IconPadding"))));
            this.numEvereyItem.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numEvereyItem.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numEvereyItem.Name = "numEvereyItem";
            this.totTabledef.SetToolTip(this.numEvereyItem, resources.GetString("numEvereyItem.ToolTip"));
            this.numEvereyItem.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radDisplay1
            // 
            this.radDisplay1.AccessibleDescription = null;
            this.radDisplay1.AccessibleName = null;
            resources.ApplyResources(this.radDisplay1, "radDisplay1");
            this.radDisplay1.BackgroundImage = null;
            this.errTabledef.SetError(this.radDisplay1, resources.GetString("radDisplay1.Error"));
            this.radDisplay1.Font = null;
            this.errTabledef.SetIconAlignment(this.radDisplay1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radDisplay1.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.radDisplay1, ((int)(resources.GetObject("radDisplay1.IconPadding"))));
            this.radDisplay1.Name = "radDisplay1";
            this.radDisplay1.TabStop = true;
            this.totTabledef.SetToolTip(this.radDisplay1, resources.GetString("radDisplay1.ToolTip"));
            this.radDisplay1.UseVisualStyleBackColor = true;
            this.radDisplay1.CheckedChanged += new System.EventHandler(this.radDisplay1_CheckedChanged);
            // 
            // chkHeader3
            // 
            this.chkHeader3.AccessibleDescription = null;
            this.chkHeader3.AccessibleName = null;
            resources.ApplyResources(this.chkHeader3, "chkHeader3");
            this.chkHeader3.BackgroundImage = null;
            this.errTabledef.SetError(this.chkHeader3, resources.GetString("chkHeader3.Error"));
            this.chkHeader3.Font = null;
            this.errTabledef.SetIconAlignment(this.chkHeader3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkHeader3.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.chkHeader3, ((int)(resources.GetObject("chkHeader3.IconPadding"))));
            this.chkHeader3.Name = "chkHeader3";
            this.totTabledef.SetToolTip(this.chkHeader3, resources.GetString("chkHeader3.ToolTip"));
            this.chkHeader3.UseVisualStyleBackColor = true;
            // 
            // radDisplay2
            // 
            this.radDisplay2.AccessibleDescription = null;
            this.radDisplay2.AccessibleName = null;
            resources.ApplyResources(this.radDisplay2, "radDisplay2");
            this.radDisplay2.BackgroundImage = null;
            this.errTabledef.SetError(this.radDisplay2, resources.GetString("radDisplay2.Error"));
            this.radDisplay2.Font = null;
            this.errTabledef.SetIconAlignment(this.radDisplay2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radDisplay2.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.radDisplay2, ((int)(resources.GetObject("radDisplay2.IconPadding"))));
            this.radDisplay2.Name = "radDisplay2";
            this.radDisplay2.TabStop = true;
            this.totTabledef.SetToolTip(this.radDisplay2, resources.GetString("radDisplay2.ToolTip"));
            this.radDisplay2.UseVisualStyleBackColor = true;
            this.radDisplay2.CheckedChanged += new System.EventHandler(this.radDisplay2_CheckedChanged);
            // 
            // chkHeaderAsFilename
            // 
            this.chkHeaderAsFilename.AccessibleDescription = null;
            this.chkHeaderAsFilename.AccessibleName = null;
            resources.ApplyResources(this.chkHeaderAsFilename, "chkHeaderAsFilename");
            this.chkHeaderAsFilename.BackgroundImage = null;
            this.errTabledef.SetError(this.chkHeaderAsFilename, resources.GetString("chkHeaderAsFilename.Error"));
            this.chkHeaderAsFilename.Font = null;
            this.errTabledef.SetIconAlignment(this.chkHeaderAsFilename, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkHeaderAsFilename.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.chkHeaderAsFilename, ((int)(resources.GetObject("chkHeaderAsFilename.IconPadding"))));
            this.chkHeaderAsFilename.Name = "chkHeaderAsFilename";
            this.totTabledef.SetToolTip(this.chkHeaderAsFilename, resources.GetString("chkHeaderAsFilename.ToolTip"));
            this.chkHeaderAsFilename.UseVisualStyleBackColor = true;
            this.chkHeaderAsFilename.CheckedChanged += new System.EventHandler(this.chkHeaderAsFilename_CheckedChanged);
            // 
            // chkHeader2
            // 
            this.chkHeader2.AccessibleDescription = null;
            this.chkHeader2.AccessibleName = null;
            resources.ApplyResources(this.chkHeader2, "chkHeader2");
            this.chkHeader2.BackgroundImage = null;
            this.errTabledef.SetError(this.chkHeader2, resources.GetString("chkHeader2.Error"));
            this.chkHeader2.Font = null;
            this.errTabledef.SetIconAlignment(this.chkHeader2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkHeader2.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.chkHeader2, ((int)(resources.GetObject("chkHeader2.IconPadding"))));
            this.chkHeader2.Name = "chkHeader2";
            this.totTabledef.SetToolTip(this.chkHeader2, resources.GetString("chkHeader2.ToolTip"));
            this.chkHeader2.UseVisualStyleBackColor = true;
            // 
            // chkHeaderAsName
            // 
            this.chkHeaderAsName.AccessibleDescription = null;
            this.chkHeaderAsName.AccessibleName = null;
            resources.ApplyResources(this.chkHeaderAsName, "chkHeaderAsName");
            this.chkHeaderAsName.BackgroundImage = null;
            this.errTabledef.SetError(this.chkHeaderAsName, resources.GetString("chkHeaderAsName.Error"));
            this.chkHeaderAsName.Font = null;
            this.errTabledef.SetIconAlignment(this.chkHeaderAsName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkHeaderAsName.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.chkHeaderAsName, ((int)(resources.GetObject("chkHeaderAsName.IconPadding"))));
            this.chkHeaderAsName.Name = "chkHeaderAsName";
            this.totTabledef.SetToolTip(this.chkHeaderAsName, resources.GetString("chkHeaderAsName.ToolTip"));
            this.chkHeaderAsName.UseVisualStyleBackColor = true;
            this.chkHeaderAsName.CheckedChanged += new System.EventHandler(this.chkHeaderAsName_CheckedChanged);
            // 
            // chkHeader1
            // 
            this.chkHeader1.AccessibleDescription = null;
            this.chkHeader1.AccessibleName = null;
            resources.ApplyResources(this.chkHeader1, "chkHeader1");
            this.chkHeader1.BackgroundImage = null;
            this.errTabledef.SetError(this.chkHeader1, resources.GetString("chkHeader1.Error"));
            this.chkHeader1.Font = null;
            this.errTabledef.SetIconAlignment(this.chkHeader1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkHeader1.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.chkHeader1, ((int)(resources.GetObject("chkHeader1.IconPadding"))));
            this.chkHeader1.Name = "chkHeader1";
            this.totTabledef.SetToolTip(this.chkHeader1, resources.GetString("chkHeader1.ToolTip"));
            this.chkHeader1.UseVisualStyleBackColor = true;
            // 
            // tabPrintoptions
            // 
            this.tabPrintoptions.AccessibleDescription = null;
            this.tabPrintoptions.AccessibleName = null;
            resources.ApplyResources(this.tabPrintoptions, "tabPrintoptions");
            this.tabPrintoptions.BackgroundImage = null;
            this.tabPrintoptions.Controls.Add(this.chkFrame);
            this.tabPrintoptions.Font = null;
            this.tabPrintoptions.Name = "tabPrintoptions";
            this.totTabledef.SetToolTip(this.tabPrintoptions, resources.GetString("tabPrintoptions.ToolTip"));
            this.tabPrintoptions.UseVisualStyleBackColor = true;
            // 
            // chkFrame
            // 
            this.chkFrame.AccessibleDescription = null;
            this.chkFrame.AccessibleName = null;
            resources.ApplyResources(this.chkFrame, "chkFrame");
            this.chkFrame.BackgroundImage = null;
            this.errTabledef.SetError(this.chkFrame, resources.GetString("chkFrame.Error"));
            this.chkFrame.Font = null;
            this.errTabledef.SetIconAlignment(this.chkFrame, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkFrame.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.chkFrame, ((int)(resources.GetObject("chkFrame.IconPadding"))));
            this.chkFrame.Name = "chkFrame";
            this.totTabledef.SetToolTip(this.chkFrame, resources.GetString("chkFrame.ToolTip"));
            this.chkFrame.UseVisualStyleBackColor = true;
            // 
            // txtTitel
            // 
            this.txtTitel.AccessibleDescription = null;
            this.txtTitel.AccessibleName = null;
            resources.ApplyResources(this.txtTitel, "txtTitel");
            this.txtTitel.BackgroundImage = null;
            this.errTabledef.SetError(this.txtTitel, resources.GetString("txtTitel.Error"));
            this.errTabledef.SetIconAlignment(this.txtTitel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtTitel.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.txtTitel, ((int)(resources.GetObject("txtTitel.IconPadding"))));
            this.txtTitel.Name = "txtTitel";
            this.totTabledef.SetToolTip(this.txtTitel, resources.GetString("txtTitel.ToolTip"));
            // 
            // labTitel
            // 
            this.labTitel.AccessibleDescription = null;
            this.labTitel.AccessibleName = null;
            resources.ApplyResources(this.labTitel, "labTitel");
            this.labTitel.BackColor = System.Drawing.SystemColors.Control;
            this.labTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errTabledef.SetError(this.labTitel, resources.GetString("labTitel.Error"));
            this.errTabledef.SetIconAlignment(this.labTitel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labTitel.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.labTitel, ((int)(resources.GetObject("labTitel.IconPadding"))));
            this.labTitel.Name = "labTitel";
            this.totTabledef.SetToolTip(this.labTitel, resources.GetString("labTitel.ToolTip"));
            // 
            // butSave
            // 
            this.butSave.AccessibleDescription = null;
            this.butSave.AccessibleName = null;
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.BackgroundImage = global::Hydrocom6.Properties.Resources.FileSave16;
            this.errTabledef.SetError(this.butSave, resources.GetString("butSave.Error"));
            this.butSave.Font = null;
            this.errTabledef.SetIconAlignment(this.butSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSave.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.butSave, ((int)(resources.GetObject("butSave.IconPadding"))));
            this.butSave.Name = "butSave";
            this.totTabledef.SetToolTip(this.butSave, resources.GetString("butSave.ToolTip"));
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.errTabledef.SetError(this.butCancel, resources.GetString("butCancel.Error"));
            this.butCancel.Font = null;
            this.errTabledef.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
            this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
            this.butCancel.Name = "butCancel";
            this.totTabledef.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.errTabledef.SetError(this.butOK, resources.GetString("butOK.Error"));
            this.butOK.Font = null;
            this.errTabledef.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
            this.errTabledef.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
            this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
            this.butOK.Name = "butOK";
            this.totTabledef.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // errTabledef
            // 
            this.errTabledef.ContainerControl = this;
            resources.ApplyResources(this.errTabledef, "errTabledef");
            // 
            // colColumnheader
            // 
            this.colColumnheader.FillWeight = 135F;
            resources.ApplyResources(this.colColumnheader, "colColumnheader");
            this.colColumnheader.Name = "colColumnheader";
            // 
            // colColumnFormula
            // 
            resources.ApplyResources(this.colColumnFormula, "colColumnFormula");
            this.colColumnFormula.Name = "colColumnFormula";
            // 
            // colDecimal
            // 
            resources.ApplyResources(this.colDecimal, "colDecimal");
            this.colDecimal.Name = "colDecimal";
            // 
            // FrmTableDef
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.grpTabledef);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTableDef";
            this.totTabledef.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.FrmTableDef_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmTableDef_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmTableDef_HelpRequested);
            this.grpTabledef.ResumeLayout(false);
            this.grpTabledef.PerformLayout();
            this.tacDefinition.ResumeLayout(false);
            this.tabTableoptions.ResumeLayout(false);
            this.tabTableoptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dagTableoptions)).EndInit();
            this.conTable.ResumeLayout(false);
            this.tabFilteroptions.ResumeLayout(false);
            this.tabFilteroptions.PerformLayout();
            this.grpPlaning.ResumeLayout(false);
            this.grpSection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBegin)).EndInit();
            this.tabCompacttable.ResumeLayout(false);
            this.grpCompact.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numMaxItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvereyItem)).EndInit();
            this.tabPrintoptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errTabledef)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
