/*
 * A settings dialog that reads the stored DataExchange settings into two radio buttons, a check
 * box and five combo boxes, lets the user edit them, and writes them back when OK is pressed. Each
 * combo's TextChanged handler checks the input and sets or clears an error mark through
 * errSettings. OK will not save while any combo inside a group box carries an ErrorProvider in its
 * Tag. Choosing any format other than the first disables the four parameter combos.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Hydrocom6.Intern;
using Hydrocom6.Data;


namespace Hydrocom6.Forms.Extras
{
    /// <summary>
    /// enthält die dialog zum Einstellen eines neuen Datentransfer 
    /// </summary>
    public class FrmDataExchangeSettings : Form
    {
        #region variablendeklarationen

        private GroupBox grbGeneral;
        private RadioButton rabNewTargetfile;
        private RadioButton rabOriginal;
        private GroupBox grbFormat;
        private ComboBox cobFormat;
        private Label labFormat;
        private GroupBox grpParameter;
        private ComboBox cobDecimal;
        private Label labDecimal;
        private ComboBox cobRecord;
        private Label labRecord;
        private ComboBox cobField;
        private Label labField;
        private ComboBox cobHeader;
        private Label labHeader;
        private Button butCancel;
        private Button butOK;
        private IContainer components = null;
        private ErrorProvider errSettings;

        /// <summary>
        /// The settings object that LoadValues fills from storage, SaveValues changes from the
        /// controls and then hands to DataExchange.Save.
        /// </summary>
        private DataExchange de = new DataExchange();
        private CheckBox chbOverwrite;

        #endregion


        #region initialisierungen
        public FrmDataExchangeSettings()
        {
            // This call must come first, because LoadValues indexes combo Items that are only
            // filled here. Setting combo Text in LoadValues already fires the TextChanged and
            // SelectedIndexChanged handlers during construction.
            InitializeComponent();

            LoadValues();              
        }

        private void FrmDataExchangeSettings_Load(object sender, EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }
        #endregion


        #region Buttonmethoden
        /// <summary>
        /// Schließt die Dialog, ohne Änderungen abzuspeichern
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling SaveValues, so nothing is written to storage.
            Close();
        }

        private void combobox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        private void butOK_Click(object sender, EventArgs e)
        {
            // Only looks one level deep, at combo boxes directly inside the group boxes on the
            // form. The first one whose Tag is an ErrorProvider gets focus, and the return skips
            // saving.
            foreach (Control cc in Controls)
            {
                if ((cc) is GroupBox)
                {
                    foreach (Control co in cc.Controls)
                    {
                        if ((co) is ComboBox)
                        {
                            if (((ComboBox)co).Tag is ErrorProvider)
                            {
                                ((ComboBox)co).Focus();
                                return;
                            }
                        }
                    }
                }
            }

            // Saving happens before Close, while the controls still hold the user's choices.
            SaveValues();            
            Close();
        }
        #endregion


        #region LOAD/SAVE-Aktionen zur DataExchange Datei
        /// <summary>
        /// Lädt die gespeicherten Einstellungen in die Dialog-Parameter
        /// </summary>
        private void LoadValues()
        {
            // Passed by ref, so Load may replace the instance held in de.
            DataExchange.Load(ref de);
            
            // The two radio buttons are always set opposite to each other.
            rabOriginal.Checked = de.AutoFilename;
            rabNewTargetfile.Checked = !de.AutoFilename;            
            chbOverwrite.Checked = de.OverwriteFilename;

            // Formats map to items 0, 1 and 2. An unlisted format leaves the combo text unchanged.
            switch (de.TxtFormat)
            {
                case DataExchange.Formats.Standard:
                    cobFormat.Text = cobFormat.Items[0].ToString();
                    break;
                case DataExchange.Formats.Spezial:
                    cobFormat.Text = cobFormat.Items[1].ToString();
                    break;
                case DataExchange.Formats.DiaDem:
                    cobFormat.Text = cobFormat.Items[2].ToString();
                    break;
                default:
                    break;
            }

            // ';' maps to item 0 and '\\' to item 1. Any other prefix shows item 2, which
            // SaveValues writes back as ' '.
            switch (de.Headerprefix)
            {
                case ';':
                    cobHeader.Text = cobHeader.Items[0].ToString();
                    break;
                case '\\':
                    cobHeader.Text = cobHeader.Items[1].ToString();
                    break;
                default:
                    cobHeader.Text = cobHeader.Items[2].ToString();
                    break;
            }

            // Item order is tab 0, space 1, comma 2, semicolon 4, and item 3 for anything else.
            // SaveValues maps item 3 to 'f', so a stored '|' shows as item 3 and becomes 'f' after
            // OK.
            switch (de.Fielddelimeter)
            {
                case '\t':
                    cobField.Text = cobField.Items[0].ToString();
                    break;
                case ' ':
                    cobField.Text = cobField.Items[1].ToString();
                    break;
                case ',':
                    cobField.Text = cobField.Items[2].ToString();
                    break;
                case ';':
                    cobField.Text = cobField.Items[4].ToString();
                    break;
                default:
                    cobField.Text = cobField.Items[3].ToString();
                    break;
            }

            // Only "\r\n" (item 0) and ";" (item 1) are recognised. Any other stored value leaves
            // the combo text as it was.
            switch (de.Recorddelimeter)
            {
                case "\r\n":
                    cobRecord.Text = cobRecord.Items[0].ToString();
                    break;
                case ";":
                    cobRecord.Text = cobRecord.Items[1].ToString();
                    break;
                default:
                    break;
            }

            // Only '.' (item 0) and ',' (item 1) are recognised.
            switch (de.Decimalpoint)
            {
                case '.':
                    cobDecimal.Text = cobDecimal.Items[0].ToString();
                    break;
                case ',':
                    cobDecimal.Text = cobDecimal.Items[1].ToString();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Speichert die Einstellungen der Dialog
        /// </summary>
        private void SaveValues()
        {
            // Only rabOriginal is read, since the paired radio button is always its opposite.
            de.AutoFilename = rabOriginal.Checked;
            de.OverwriteFilename = chbOverwrite.Checked;

            // The switches in this method map each SelectedIndex back to a value. If the index is
            // -1 or out of range, the value loaded into de is kept.
            switch (cobFormat.SelectedIndex)
            {
                case 0:
                    de.TxtFormat = DataExchange.Formats.Standard;
                    break;
                case 1:
                    de.TxtFormat = DataExchange.Formats.Spezial;
                    break;
                case 2:
                    de.TxtFormat = DataExchange.Formats.DiaDem;
                    break;
                default:
                    break;
            }

            switch (cobHeader.SelectedIndex)
            {
                case 0: 
                    de.Headerprefix = ';';
                    break;
                case 1:
                    de.Headerprefix = '\\';
                    break;
                case 2:
                    de.Headerprefix = ' ';
                    break;
                default:
                    break;
            }
            
            switch(cobField.SelectedIndex)
            {
                case 0: 
                    de.Fielddelimeter = '\t';
                    break;
                case 1:
                    de.Fielddelimeter = ' ';
                    break;
                case 2:
                    de.Fielddelimeter = ',';
                    break;
                case 3:
                    de.Fielddelimeter = 'f';
                    break;
                case 4:
                    de.Fielddelimeter = ';';
                    break;
                default:
                    break;
            }

            switch (cobRecord.SelectedIndex)
            {
                case 0: 
                    de.Recorddelimeter = "\r\n";
                    break;
                case 1:
                    de.Recorddelimeter = ";";
                    break;
                default:
                    break;
            }

            switch (cobDecimal.SelectedIndex)
            {
                case 0:
                    de.Decimalpoint = '.';
                    break;
                case 1:
                    de.Decimalpoint = ',';
                    break;
                default:
                    break;
            }

            // Writes the updated de back to storage.
            DataExchange.Save(de);
        }
        #endregion


        #region Helpmethoden

        private void F1_KeyDown(object sender, KeyEventArgs e)
        {
            // Although named for KeyDown, this handler is attached to KeyUp on the form and its
            // controls. F1 runs the same code as the title-bar help button.
            if (e.KeyCode == Keys.F1)
            {
                FrmDataExchangeSettings_HelpButtonClicked(this, new CancelEventArgs());
            }
        }

        private void FrmDataExchangeSettings_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The existence check uses the full startup path, while ShowHelp receives a relative
            // path. If no language-specific file exists, it falls back to Hydrocom6.chm; both
            // branches open topic 10038.
            if (!System.IO.File.Exists(Application.StartupPath + @"\Help\Hydrocom6" + General.Language + ".chm"))
                Help.ShowHelp(this, @"Help\Hydrocom6.chm", HelpNavigator.TopicId, @"10038");
            else
                Help.ShowHelp(this, @"Help\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, @"10038");
        }
        #endregion

        #region Events
        /// <summary>
        /// Prüft den Inhalt einer ComboBox.
        /// Bei ungültiger Eingabe wird eine Fehlermeldung im FormularInfobereich ausgegeben
        /// andernfalls wird die Fehlermeldung gelöscht
        /// </summary>
        private void combobox_TextChanged(object sender, EventArgs e)
        {
            Control c = (Control)sender;

            // When the input is valid, the error text is cleared and SelectedItem is set to the
            // typed text. This keeps SelectedIndex in step, so SaveValues maps the typed value and
            // not an older selection.
            if (ComboBoxTemplates.CheckComboInput(sender))
            {
                Utils.SetErrorprovider(errSettings, c, "", butOK);
                ComboBox cb = (ComboBox)sender;
                cb.SelectedItem = cb.Text;
            }
            else
            {
                // On invalid input, the resource message is set on the combo, and butOK is passed
                // along to SetErrorprovider.
                Utils.SetErrorprovider(errSettings, c, Hydrocom6.Resources.RErrorProvider.cobInput, butOK);
            }
        }

        /// <summary>
        /// Setzt je nach gewählten Format die eingabe aktiv/inaktiv
        /// </summary>
        private void cobFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 0 (Standard) enables header, field, record and decimal. SaveValues still
            // stores the values of the disabled combos.
            bool value = false;

            if (cobFormat.SelectedIndex == 0)
                value = true;

            this.cobHeader.Enabled = this.cobField.Enabled =
            this.cobRecord.Enabled = this.cobDecimal.Enabled = value;
        }
        #endregion

        #region Designcode
        /// <summary>
        /// Disposes the designer container, which owns errSettings, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from localized resources. The order of each combo's Items must match
        /// the index mappings in LoadValues and SaveValues. This is also where every TextChanged,
        /// SelectedIndexChanged, Click and KeyUp handler is attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDataExchangeSettings));
            this.grbGeneral = new System.Windows.Forms.GroupBox();
            this.chbOverwrite = new System.Windows.Forms.CheckBox();
            this.rabNewTargetfile = new System.Windows.Forms.RadioButton();
            this.rabOriginal = new System.Windows.Forms.RadioButton();
            this.grbFormat = new System.Windows.Forms.GroupBox();
            this.cobFormat = new System.Windows.Forms.ComboBox();
            this.labFormat = new System.Windows.Forms.Label();
            this.grpParameter = new System.Windows.Forms.GroupBox();
            this.cobDecimal = new System.Windows.Forms.ComboBox();
            this.labDecimal = new System.Windows.Forms.Label();
            this.cobRecord = new System.Windows.Forms.ComboBox();
            this.labRecord = new System.Windows.Forms.Label();
            this.cobField = new System.Windows.Forms.ComboBox();
            this.labField = new System.Windows.Forms.Label();
            this.cobHeader = new System.Windows.Forms.ComboBox();
            this.labHeader = new System.Windows.Forms.Label();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.errSettings = new System.Windows.Forms.ErrorProvider(this.components);
            this.grbGeneral.SuspendLayout();
            this.grbFormat.SuspendLayout();
            this.grpParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // grbGeneral
            // 
            this.grbGeneral.AccessibleDescription = null;
            this.grbGeneral.AccessibleName = null;
            resources.ApplyResources(this.grbGeneral, "grbGeneral");
            this.grbGeneral.BackgroundImage = null;
            this.grbGeneral.Controls.Add(this.chbOverwrite);
            this.grbGeneral.Controls.Add(this.rabNewTargetfile);
            this.grbGeneral.Controls.Add(this.rabOriginal);
            this.errSettings.SetError(this.grbGeneral, resources.GetString("grbGeneral.Error"));
            this.grbGeneral.Font = null;
            this.errSettings.SetIconAlignment(this.grbGeneral, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grbGeneral.IconAlignment"))));
            this.errSettings.SetIconPadding(this.grbGeneral, ((int)(resources.GetObject("grbGeneral.IconPadding"))));
            this.grbGeneral.Name = "grbGeneral";
            this.grbGeneral.TabStop = false;
            // 
            // chbOverwrite
            // 
            this.chbOverwrite.AccessibleDescription = null;
            this.chbOverwrite.AccessibleName = null;
            resources.ApplyResources(this.chbOverwrite, "chbOverwrite");
            this.chbOverwrite.BackgroundImage = null;
            this.errSettings.SetError(this.chbOverwrite, resources.GetString("chbOverwrite.Error"));
            this.chbOverwrite.Font = null;
            this.errSettings.SetIconAlignment(this.chbOverwrite, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chbOverwrite.IconAlignment"))));
            this.errSettings.SetIconPadding(this.chbOverwrite, ((int)(resources.GetObject("chbOverwrite.IconPadding"))));
            this.chbOverwrite.Name = "chbOverwrite";
            this.chbOverwrite.UseVisualStyleBackColor = true;
            this.chbOverwrite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F1_KeyDown);
            // 
            // rabNewTargetfile
            // 
            this.rabNewTargetfile.AccessibleDescription = null;
            this.rabNewTargetfile.AccessibleName = null;
            resources.ApplyResources(this.rabNewTargetfile, "rabNewTargetfile");
            this.rabNewTargetfile.BackgroundImage = null;
            this.errSettings.SetError(this.rabNewTargetfile, resources.GetString("rabNewTargetfile.Error"));
            this.rabNewTargetfile.Font = null;
            this.errSettings.SetIconAlignment(this.rabNewTargetfile, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rabNewTargetfile.IconAlignment"))));
            this.errSettings.SetIconPadding(this.rabNewTargetfile, ((int)(resources.GetObject("rabNewTargetfile.IconPadding"))));
            this.rabNewTargetfile.Name = "rabNewTargetfile";
            this.rabNewTargetfile.TabStop = true;
            this.rabNewTargetfile.UseVisualStyleBackColor = true;
            this.rabNewTargetfile.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F1_KeyDown);
            // 
            // rabOriginal
            // 
            this.rabOriginal.AccessibleDescription = null;
            this.rabOriginal.AccessibleName = null;
            resources.ApplyResources(this.rabOriginal, "rabOriginal");
            this.rabOriginal.BackgroundImage = null;
            this.errSettings.SetError(this.rabOriginal, resources.GetString("rabOriginal.Error"));
            this.rabOriginal.Font = null;
            this.errSettings.SetIconAlignment(this.rabOriginal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rabOriginal.IconAlignment"))));
            this.errSettings.SetIconPadding(this.rabOriginal, ((int)(resources.GetObject("rabOriginal.IconPadding"))));
            this.rabOriginal.Name = "rabOriginal";
            this.rabOriginal.TabStop = true;
            this.rabOriginal.UseVisualStyleBackColor = true;
            this.rabOriginal.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F1_KeyDown);
            // 
            // grbFormat
            // 
            this.grbFormat.AccessibleDescription = null;
            this.grbFormat.AccessibleName = null;
            resources.ApplyResources(this.grbFormat, "grbFormat");
            this.grbFormat.BackgroundImage = null;
            this.grbFormat.Controls.Add(this.cobFormat);
            this.grbFormat.Controls.Add(this.labFormat);
            this.errSettings.SetError(this.grbFormat, resources.GetString("grbFormat.Error"));
            this.grbFormat.Font = null;
            this.errSettings.SetIconAlignment(this.grbFormat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grbFormat.IconAlignment"))));
            this.errSettings.SetIconPadding(this.grbFormat, ((int)(resources.GetObject("grbFormat.IconPadding"))));
            this.grbFormat.Name = "grbFormat";
            this.grbFormat.TabStop = false;
            // 
            // cobFormat
            // 
            this.cobFormat.AccessibleDescription = null;
            this.cobFormat.AccessibleName = null;
            resources.ApplyResources(this.cobFormat, "cobFormat");
            this.cobFormat.BackgroundImage = null;
            this.errSettings.SetError(this.cobFormat, resources.GetString("cobFormat.Error"));
            this.cobFormat.Font = null;
            this.cobFormat.FormattingEnabled = true;
            this.errSettings.SetIconAlignment(this.cobFormat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobFormat.IconAlignment"))));
            this.errSettings.SetIconPadding(this.cobFormat, ((int)(resources.GetObject("cobFormat.IconPadding"))));
            this.cobFormat.Items.AddRange(new object[] {
            resources.GetString("cobFormat.Items"),
            resources.GetString("cobFormat.Items1"),
            resources.GetString("cobFormat.Items2")});
            this.cobFormat.Name = "cobFormat";
            this.cobFormat.SelectedIndexChanged += new System.EventHandler(this.cobFormat_SelectedIndexChanged);
            this.cobFormat.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F1_KeyDown);
            this.cobFormat.TextChanged += new System.EventHandler(this.combobox_TextChanged);
            // 
            // labFormat
            // 
            this.labFormat.AccessibleDescription = null;
            this.labFormat.AccessibleName = null;
            resources.ApplyResources(this.labFormat, "labFormat");
            this.labFormat.BackColor = System.Drawing.SystemColors.Control;
            this.labFormat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errSettings.SetError(this.labFormat, resources.GetString("labFormat.Error"));
            this.labFormat.Font = null;
            this.errSettings.SetIconAlignment(this.labFormat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labFormat.IconAlignment"))));
            this.errSettings.SetIconPadding(this.labFormat, ((int)(resources.GetObject("labFormat.IconPadding"))));
            this.labFormat.Name = "labFormat";
            // 
            // grpParameter
            // 
            this.grpParameter.AccessibleDescription = null;
            this.grpParameter.AccessibleName = null;
            resources.ApplyResources(this.grpParameter, "grpParameter");
            this.grpParameter.BackgroundImage = null;
            this.grpParameter.Controls.Add(this.cobDecimal);
            this.grpParameter.Controls.Add(this.labDecimal);
            this.grpParameter.Controls.Add(this.cobRecord);
            this.grpParameter.Controls.Add(this.labRecord);
            this.grpParameter.Controls.Add(this.cobField);
            this.grpParameter.Controls.Add(this.labField);
            this.grpParameter.Controls.Add(this.cobHeader);
            this.grpParameter.Controls.Add(this.labHeader);
            this.errSettings.SetError(this.grpParameter, resources.GetString("grpParameter.Error"));
            this.grpParameter.Font = null;
            this.errSettings.SetIconAlignment(this.grpParameter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpParameter.IconAlignment"))));
            this.errSettings.SetIconPadding(this.grpParameter, ((int)(resources.GetObject("grpParameter.IconPadding"))));
            this.grpParameter.Name = "grpParameter";
            this.grpParameter.TabStop = false;
            // 
            // cobDecimal
            // 
            this.cobDecimal.AccessibleDescription = null;
            this.cobDecimal.AccessibleName = null;
            resources.ApplyResources(this.cobDecimal, "cobDecimal");
            this.cobDecimal.BackgroundImage = null;
            this.errSettings.SetError(this.cobDecimal, resources.GetString("cobDecimal.Error"));
            this.cobDecimal.Font = null;
            this.cobDecimal.FormattingEnabled = true;
            this.errSettings.SetIconAlignment(this.cobDecimal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobDecimal.IconAlignment"))));
            this.errSettings.SetIconPadding(this.cobDecimal, ((int)(resources.GetObject("cobDecimal.IconPadding"))));
            this.cobDecimal.Items.AddRange(new object[] {
            resources.GetString("cobDecimal.Items"),
            resources.GetString("cobDecimal.Items1")});
            this.cobDecimal.Name = "cobDecimal";
            this.cobDecimal.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F1_KeyDown);
            this.cobDecimal.TextChanged += new System.EventHandler(this.combobox_TextChanged);
            // 
            // labDecimal
            // 
            this.labDecimal.AccessibleDescription = null;
            this.labDecimal.AccessibleName = null;
            resources.ApplyResources(this.labDecimal, "labDecimal");
            this.labDecimal.BackColor = System.Drawing.SystemColors.Control;
            this.labDecimal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errSettings.SetError(this.labDecimal, resources.GetString("labDecimal.Error"));
            this.labDecimal.Font = null;
            this.errSettings.SetIconAlignment(this.labDecimal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labDecimal.IconAlignment"))));
            this.errSettings.SetIconPadding(this.labDecimal, ((int)(resources.GetObject("labDecimal.IconPadding"))));
            this.labDecimal.Name = "labDecimal";
            // 
            // cobRecord
            // 
            this.cobRecord.AccessibleDescription = null;
            this.cobRecord.AccessibleName = null;
            resources.ApplyResources(this.cobRecord, "cobRecord");
            this.cobRecord.BackgroundImage = null;
            this.errSettings.SetError(this.cobRecord, resources.GetString("cobRecord.Error"));
            this.cobRecord.Font = null;
            this.cobRecord.FormattingEnabled = true;
            this.errSettings.SetIconAlignment(this.cobRecord, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobRecord.IconAlignment"))));
            this.errSettings.SetIconPadding(this.cobRecord, ((int)(resources.GetObject("cobRecord.IconPadding"))));
            this.cobRecord.Items.AddRange(new object[] {
            resources.GetString("cobRecord.Items"),
            resources.GetString("cobRecord.Items1")});
            this.cobRecord.Name = "cobRecord";
            this.cobRecord.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F1_KeyDown);
            this.cobRecord.TextChanged += new System.EventHandler(this.combobox_TextChanged);
            // 
            // labRecord
            // 
            this.labRecord.AccessibleDescription = null;
            this.labRecord.AccessibleName = null;
            resources.ApplyResources(this.labRecord, "labRecord");
            this.labRecord.BackColor = System.Drawing.SystemColors.Control;
            this.labRecord.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errSettings.SetError(this.labRecord, resources.GetString("labRecord.Error"));
            this.labRecord.Font = null;
            this.errSettings.SetIconAlignment(this.labRecord, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labRecord.IconAlignment"))));
            this.errSettings.SetIconPadding(this.labRecord, ((int)(resources.GetObject("labRecord.IconPadding"))));
            this.labRecord.Name = "labRecord";
            // 
            // cobField
            // 
            this.cobField.AccessibleDescription = null;
            this.cobField.AccessibleName = null;
            resources.ApplyResources(this.cobField, "cobField");
            this.cobField.BackgroundImage = null;
            this.errSettings.SetError(this.cobField, resources.GetString("cobField.Error"));
            this.cobField.Font = null;
            this.cobField.FormattingEnabled = true;
            this.errSettings.SetIconAlignment(this.cobField, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobField.IconAlignment"))));
            this.errSettings.SetIconPadding(this.cobField, ((int)(resources.GetObject("cobField.IconPadding"))));
            this.cobField.Items.AddRange(new object[] {
            resources.GetString("cobField.Items"),
            resources.GetString("cobField.Items1"),
            resources.GetString("cobField.Items2"),
            resources.GetString("cobField.Items3"),
            resources.GetString("cobField.Items4")});
            this.cobField.Name = "cobField";
            this.cobField.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F1_KeyDown);
            this.cobField.TextChanged += new System.EventHandler(this.combobox_TextChanged);
            // 
            // labField
            // 
            this.labField.AccessibleDescription = null;
            this.labField.AccessibleName = null;
            resources.ApplyResources(this.labField, "labField");
            this.labField.BackColor = System.Drawing.SystemColors.Control;
            this.labField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errSettings.SetError(this.labField, resources.GetString("labField.Error"));
            this.labField.Font = null;
            this.errSettings.SetIconAlignment(this.labField, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labField.IconAlignment"))));
            this.errSettings.SetIconPadding(this.labField, ((int)(resources.GetObject("labField.IconPadding"))));
            this.labField.Name = "labField";
            // 
            // cobHeader
            // 
            this.cobHeader.AccessibleDescription = null;
            this.cobHeader.AccessibleName = null;
            resources.ApplyResources(this.cobHeader, "cobHeader");
            this.cobHeader.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cobHeader.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cobHeader.BackgroundImage = null;
            this.errSettings.SetError(this.cobHeader, resources.GetString("cobHeader.Error"));
            this.cobHeader.Font = null;
            this.cobHeader.FormattingEnabled = true;
            this.errSettings.SetIconAlignment(this.cobHeader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobHeader.IconAlignment"))));
            this.errSettings.SetIconPadding(this.cobHeader, ((int)(resources.GetObject("cobHeader.IconPadding"))));
            this.cobHeader.Items.AddRange(new object[] {
            resources.GetString("cobHeader.Items"),
            resources.GetString("cobHeader.Items1"),
            resources.GetString("cobHeader.Items2")});
            this.cobHeader.Name = "cobHeader";
            this.cobHeader.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F1_KeyDown);
            this.cobHeader.TextChanged += new System.EventHandler(this.combobox_TextChanged);
            // 
            // labHeader
            // 
            this.labHeader.AccessibleDescription = null;
            this.labHeader.AccessibleName = null;
            resources.ApplyResources(this.labHeader, "labHeader");
            this.labHeader.BackColor = System.Drawing.SystemColors.Control;
            this.labHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errSettings.SetError(this.labHeader, resources.GetString("labHeader.Error"));
            this.labHeader.Font = null;
            this.errSettings.SetIconAlignment(this.labHeader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labHeader.IconAlignment"))));
            this.errSettings.SetIconPadding(this.labHeader, ((int)(resources.GetObject("labHeader.IconPadding"))));
            this.labHeader.Name = "labHeader";
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.errSettings.SetError(this.butCancel, resources.GetString("butCancel.Error"));
            this.butCancel.Font = null;
            this.errSettings.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
            this.errSettings.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
            this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            this.butCancel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F1_KeyDown);
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.errSettings.SetError(this.butOK, resources.GetString("butOK.Error"));
            this.butOK.Font = null;
            this.errSettings.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
            this.errSettings.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
            this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            this.butOK.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F1_KeyDown);
            // 
            // errSettings
            // 
            this.errSettings.ContainerControl = this;
            resources.ApplyResources(this.errSettings, "errSettings");
            // 
            // FrmDataExchangeSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.grpParameter);
            this.Controls.Add(this.grbFormat);
            this.Controls.Add(this.grbGeneral);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDataExchangeSettings";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmDataExchangeSettings_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmDataExchangeSettings_HelpButtonClicked);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F1_KeyDown);
            this.grbGeneral.ResumeLayout(false);
            this.grbFormat.ResumeLayout(false);
            this.grpParameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errSettings)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
