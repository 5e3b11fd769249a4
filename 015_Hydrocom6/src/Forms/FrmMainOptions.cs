/*
 * Mirrors the shared General.Mainoptions object into the dialog's controls and writes the controls
 * back when the user confirms. The constructor builds the controls and then calls LoadValues,
 * which copies every option into its checkbox, spinner, list or combo box. OK runs SaveValues,
 * which copies the controls back into General.Mainoptions and calls its Save method, while Cancel
 * closes and leaves the options object untouched. Reset moves the stored XML and BIN settings
 * files to the recycle bin, swaps in a new MainOptions, reloads the controls and raises
 * OnResetSettings. A few CheckedChanged handlers keep related controls consistent while the user
 * edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Hydrocom6.Intern;
using static Hydrocom6.Intern.Viewer;
using Hydrocom6.Resources;

namespace Hydrocom6.Forms
{
    /// <summary>
    /// Dialog to enter generell and printer options/settings.
    /// </summary>
    public class FrmMainOptions : Form
    {
        #region Fields (81) 

        private Button butCancel;
        private Button butDown;
        private Button butOK;
        private Button butReset;
        private Button butUp;
        private CheckBox chkAsFootnote;
        private CheckBox chkAsLegend;
        private CheckBox chkFillXAxis;
        private CheckBox chkFilenameAbove;
        private CheckBox chkFilenameshow;
        private CheckBox chkFullChannelDescription;
        private CheckBox chkHYWSaveFormat;
        private CheckBox chkInvertedAxisOrder;
        private CheckBox chkLogo;
        private CheckBox chkManual;
        private CheckBox chkPrintAllColumns;
        private CheckBox chkPrintPreview;
        private CheckBox chkSameColorLineAxis;
        private CheckBox chkSameFont;
        private CheckBox chkShowColorName;
        private CheckBox chkShowNetworkDevcie;
        private CheckBox chkSort;
        private CheckBox chkUseChannelvalues;
        private CheckBox chkUseColors;
        private CheckBox chkUseEventprotocol;
        private CheckBox chkWithDate;
        private CheckBox chkXY;
        private CheckBox chkZerolineShow;
        private CheckBox checkBoxAllowInternetConnection;
        private CheckBox checkBoxScollableXAxis;
        private ColumnHeader columnHeader1;
        private ComboBox cobDecimalpoint;
        private ComboBox cobEqualUnits;
        private ComboBox cobFeldformatter;
        private ComboBox cobPrintLogoAlignement;
        private ComboBox cobTimeFormat;
        /// <summary>
        /// Container that owns the tooltip and the error provider, so Dispose releases both through
        /// it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Error provider that cobFeldformatter_TextChanged sets or clears for the separator and
        /// decimal point combo boxes.
        /// </summary>
        private ErrorProvider errOption;
        private GroupBox grbColors;
        private GroupBox grbLegend;
        private GroupBox grbPrinter;
        private GroupBox grbTable;
        private GroupBox grpColor;
        private GroupBox grpfx;
        private GroupBox grpHYWSaveFormat;
        private GroupBox grpleft;
        private GroupBox grpScale;
        private GroupBox grpSpot;
        private GroupBox grpTable;
        private GroupBox grpZeroline;

        private Label labAxisFontsize;
        private Label labDecimalpoint;
        private Label labEqualUnits;
        private Label labFieldformatter;
        private Label labFilterpoints;
        private Label labLinethickness;
        private Label labNote;
        private Label labPrintlogoAlign;
        private Label labPrintLogoHeight;
        private Label labSpotsize;
        private Label labTableColor;
        private Label labTableFormat;
        private Label labTimeformat;
        /// <summary>
        /// Color order list: each item's Text is a display name and its Tag is the Color, in the
        /// same order as General.Mainoptions.HTColors.
        /// </summary>
        private ListView livColors;
        private NumericUpDown numAxisFontsize;
        private NumericUpDown numFilterpoints;
        private NumericUpDown numLinethickness;
        private NumericUpDown numPrintLogoHeight;
        private NumericUpDown numSpotsize;
        private NumericUpDown numTableFormat;
        private Panel panColors;
        private Panel panLine;
        private Panel panPrint;
        private TabControl tacOptions;
        private TabPage tabGeneral;
        private TabPage tabLinediagram;
        private TabPage tabPerformance;
        private TabPage tabPrintoptions;
        private TabPage tabTable;
        private ToolTip totGeneral;
        /// <summary>
        /// Table background color picker, filled from TableColor by LoadValues and read back
        /// through SelectedColor by SaveValues.
        /// </summary>
        private InternControls.ColorPicker cobColor;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Dialog to enter generall and printer options/settings.
        /// </summary>
        public FrmMainOptions()
        {
            // Must run first, because LoadValues writes into the controls that it creates.
            InitializeComponent();
            // LoadValues, called next, replaces this color with the one named by
            // General.Mainoptions.TableColor.
            cobColor.SelectedColor = Color.Ivory;
            LoadValues();
        }

        #endregion Constructors 

        #region Events (2) 

        /// <summary>
        /// Display Message
        /// </summary>
        public event ViewerEventHandler OnShowMessage;

        /// <summary>
        /// Reset settings event.
        /// </summary>
        public event EventHandler OnResetSettings;

        #endregion Events 

        #region Methods (19) 

        /// <summary>
        /// Closes without SaveValues, so edits made in the controls, including a reordered color
        /// list, are discarded.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Moves the focused color one place down by swapping Text and Tag with the next item
        /// rather than moving the ListViewItem objects. Example: [Red, Blue, Green] with index 0
        /// focused becomes [Blue, Red, Green] with index 1 focused, so repeated clicks keep moving
        /// the same color. It does nothing if no item is focused or the focused item is last.
        /// </summary>
        private void butDown_Click(object sender, EventArgs e)
        {
            if (livColors.FocusedItem != null)
            {
                if (livColors.FocusedItem.Index < livColors.Items.Count - 1)
                {
                    int focusedIndex = livColors.FocusedItem.Index;
                    string nameFocusIndex = livColors.Items[focusedIndex].Text;
                    // The cast relies on LoadValues having stored a Color in every item's Tag.
                    Color colorFocusIndex = (Color)livColors.Items[focusedIndex].Tag;

                    string nameFocusIndexN = livColors.Items[focusedIndex + 1].Text;
                    Color colorFocusIndexN = (Color)livColors.Items[focusedIndex + 1].Tag;

                    livColors.Items[focusedIndex].Text = nameFocusIndexN;
                    livColors.Items[focusedIndex].Tag = colorFocusIndexN;

                    livColors.Items[focusedIndex + 1].Text = nameFocusIndex;
                    livColors.Items[focusedIndex + 1].Tag = colorFocusIndex;

                    // Focus and selection follow the moved entry, and Select gives the list the
                    // keyboard focus back from the button.
                    livColors.FocusedItem = livColors.Items[focusedIndex + 1];
                    livColors.Items[focusedIndex + 1].Selected = true;
                    livColors.Select();
                }
            }
        }

        /// <summary>
        /// SaveValues runs before Close; if it throws, the dialog stays open.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            SaveValues();
            Close();
        }

        private void butReset_Click(object sender, EventArgs e)
        {
            try
            {
                // The controls stay disabled while files are deleted, so neither OK nor Cancel can
                // act on the half-reset state.
                butOK.Enabled = butCancel.Enabled = tacOptions.Enabled = false;
                OnShowMessage?.Invoke(this,
                    new ViewerElementArgs(RMain.PropertiesDelete));
                // Only the folder's top level is searched. The extension test compares in upper
                // case, so "a.Xml" and "a.BIN" both match. This folder is the only one where BIN
                // files are removed too.
                DirectoryInfo auxFolder = new(General.DefFolder);
                FileInfo[] files = auxFolder.GetFiles();
                foreach (FileInfo fi in files)
                {
                    if (fi.Extension.ToUpper() == ".XML")
                        Utils.DeleteToRecylceBin(fi.FullName);
                    if (fi.Extension.ToUpper() == ".BIN")
                        Utils.DeleteToRecylceBin(fi.FullName);
                }

                // The layout, upper layout, KBF and upper KBF folders are handled the same way,
                // but only their XML files are removed.
                auxFolder = new DirectoryInfo(General.DefLayoutFolder);
                files = auxFolder.GetFiles();
                foreach (FileInfo fi in files)
                {
                    if (fi.Extension.ToUpper() == ".XML")
                        Utils.DeleteToRecylceBin(fi.FullName);
                }

                auxFolder = new DirectoryInfo(General.DefLayoutFolderUpper);
                files = auxFolder.GetFiles();
                foreach (FileInfo fi in files)
                {
                    if (fi.Extension.ToUpper() == ".XML")
                        Utils.DeleteToRecylceBin(fi.FullName);
                }

                auxFolder = new DirectoryInfo(General.DefKBFFolder);
                files = auxFolder.GetFiles();
                foreach (FileInfo fi in files)
                {
                    if (fi.Extension.ToUpper() == ".XML")
                        Utils.DeleteToRecylceBin(fi.FullName);
                }

                auxFolder = new DirectoryInfo(General.DefKBFFolderUpper);
                files = auxFolder.GetFiles();
                foreach (FileInfo fi in files)
                {
                    if (fi.Extension.ToUpper() == ".XML")
                        Utils.DeleteToRecylceBin(fi.FullName);
                }

                // The fresh MainOptions is only shown by LoadValues and is not saved here. Its
                // values reach disk only if the user then presses OK, which runs SaveValues.
                General.Mainoptions = new MainOptions();
                LoadValues();
                OnShowMessage?.Invoke(this,
                    new ViewerElementArgs(RMain.PropertiesDeleted));
                butOK.Enabled = butCancel.Enabled = tacOptions.Enabled = true;
                // Raised after the controls are enabled again, so listeners see the dialog usable
                // and holding the new values.
                OnResetSettings?.Invoke(this, e);
            }
            catch (Exception auxEx)
            {
                // If a folder is missing or a delete throws, the remaining folders are skipped and
                // General.Mainoptions is not replaced. The controls are still enabled again and
                // OnResetSettings still fires.
                HTErrorHandler.Writeln(auxEx);
                butOK.Enabled = butCancel.Enabled = tacOptions.Enabled = true;
                OnResetSettings?.Invoke(this, e);
            }
        }

        /// <summary>
        /// Mirror of butDown_Click: swaps the focused entry with the one above it. It does nothing
        /// at index 0 or when no item is focused.
        /// </summary>
        private void butUp_Click(object sender, EventArgs e)
        {
            if (livColors.FocusedItem != null)
            {
                if (livColors.FocusedItem.Index > 0)
                {
                    int focusedIndex = livColors.FocusedItem.Index;
                    string nameFocusIndex = livColors.Items[focusedIndex].Text;
                    Color colorFocusIndex = (Color)livColors.Items[focusedIndex].Tag;

                    string nameFocusIndexN = livColors.Items[focusedIndex - 1].Text;
                    Color colorFocusIndexN = (Color)livColors.Items[focusedIndex - 1].Tag;

                    livColors.Items[focusedIndex].Text = nameFocusIndexN;
                    livColors.Items[focusedIndex].Tag = colorFocusIndexN;

                    livColors.Items[focusedIndex - 1].Text = nameFocusIndex;
                    livColors.Items[focusedIndex - 1].Tag = colorFocusIndex;

                    livColors.FocusedItem = livColors.Items[focusedIndex - 1];
                    livColors.Items[focusedIndex - 1].Selected = true;
                    livColors.Select();
                }
            }
        }

        /// <summary>
        /// Checking one of the two legend placements unchecks the other, while unchecking leaves
        /// both off. The cascade stops after one step because the other handler sees its own box
        /// unchecked.
        /// </summary>
        private void chkAsFootnote_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAsFootnote.Checked) chkAsLegend.Checked = false;
        }

        private void chkAsLegend_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAsLegend.Checked) chkAsFootnote.Checked = false;
        }

        /// <summary>
        /// Manual scaling locks the equal-units choice at index 0, which SaveValues maps to both
        /// EqualUnits flags false. Unchecking only enables the combo again and leaves its selection
        /// alone.
        /// </summary>
        private void chkManual_CheckedChanged(object sender, EventArgs e)
        {
            if (chkManual.Checked)
            {
                cobEqualUnits.Enabled = false;
                cobEqualUnits.SelectedIndex = 0;
            }
            else
            {
                cobEqualUnits.Enabled = true;
            }
        }

        private void cobColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBoxTemplates.ColorDrawItem(sender, e);
        }

        /// <summary>
        /// Also wired to cobDecimalpoint's TextChanged, so the control comes from sender rather
        /// than a field. Valid input clears the message to an empty string, and invalid input sets
        /// RErrorProvider.cobInput, with butOK passed along to Utils.SetErrorprovider.
        /// </summary>
        private void cobFeldformatter_TextChanged(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            if (ComboBoxTemplates.CheckComboInput(sender))
                Utils.SetErrorprovider(errOption, control, "", butOK);
            else
                Utils.SetErrorprovider(errOption, control, RErrorProvider.cobInput, butOK);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void F1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// The tab index selects the help topic, in the order the tabs are added: general, print
        /// options, line diagram, table, performance. Any other index keeps the initial topic. A
        /// language-specific help file under the startup path is preferred, and the neutral
        /// Hydrocom6.chm is the fallback when it is missing.
        /// </summary>
        private void FrmMainOptions_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            string helpString = "10035";
            switch (tacOptions.SelectedIndex)
            {
                case 0: helpString = "10034"; break;
                case 1: helpString = "10035"; break;
                case 2: helpString = "10036"; break;
                case 3: helpString = "10039"; break;
                case 4: helpString = "10037"; break;
            }
            if (!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm"))
                Help.ShowHelp(this, @"Help\Hydrocom6.chm", HelpNavigator.TopicId, helpString);
            else
                Help.ShowHelp(this, @"Help\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, helpString);
        }

        /// <summary>
        /// F1 help goes through the same topic lookup, passing a throwaway CancelEventArgs.
        /// </summary>
        private void FrmMainOptions_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            FrmMainOptions_HelpButtonClicked(sender, new CancelEventArgs());
        }

        private void FrmMainOptions_Load(object sender, EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }
        /// <summary>
        /// Designer-built layout with texts, positions and tooltips taken from the form's localized
        /// resources. The spinner ranges matter to LoadValues, because NumericUpDown.Value throws
        /// when set outside Minimum or Maximum: line thickness 1 to 10, logo height 1 to 50, axis
        /// font 1 to 72, table decimals up to 10, spot size from 2, and filter points 10 to
        /// 999999999.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new(typeof(FrmMainOptions));
            tacOptions = new TabControl();
            tabGeneral = new TabPage();
            panColors = new Panel();
            grbColors = new GroupBox();
            butDown = new Button();
            butUp = new Button();
            livColors = new ListView();
            columnHeader1 = new ColumnHeader();
            grpHYWSaveFormat = new GroupBox();
            chkHYWSaveFormat = new CheckBox();
            tabPrintoptions = new TabPage();
            panPrint = new Panel();
            grbTable = new GroupBox();
            chkPrintAllColumns = new CheckBox();
            cobDecimalpoint = new ComboBox();
            labDecimalpoint = new Label();
            cobFeldformatter = new ComboBox();
            labFieldformatter = new Label();
            grbPrinter = new GroupBox();
            numLinethickness = new NumericUpDown();
            cobPrintLogoAlignement = new ComboBox();
            labPrintlogoAlign = new Label();
            chkPrintPreview = new CheckBox();
            labLinethickness = new Label();
            numPrintLogoHeight = new NumericUpDown();
            labPrintLogoHeight = new Label();
            chkLogo = new CheckBox();
            chkUseColors = new CheckBox();
            tabLinediagram = new TabPage();
            panLine = new Panel();
            grpSpot = new GroupBox();
            cobTimeFormat = new ComboBox();
            labTimeformat = new Label();
            numSpotsize = new NumericUpDown();
            labSpotsize = new Label();
            grbLegend = new GroupBox();
            chkFilenameshow = new CheckBox();
            chkWithDate = new CheckBox();
            chkFilenameAbove = new CheckBox();
            chkFullChannelDescription = new CheckBox();
            chkAsFootnote = new CheckBox();
            chkAsLegend = new CheckBox();
            chkXY = new CheckBox();
            grpfx = new GroupBox();
            chkSort = new CheckBox();
            grpScale = new GroupBox();
            checkBoxScollableXAxis = new CheckBox();
            chkInvertedAxisOrder = new CheckBox();
            chkFillXAxis = new CheckBox();
            numAxisFontsize = new NumericUpDown();
            labAxisFontsize = new Label();
            chkUseChannelvalues = new CheckBox();
            chkSameFont = new CheckBox();
            cobEqualUnits = new ComboBox();
            labEqualUnits = new Label();
            chkSameColorLineAxis = new CheckBox();
            chkManual = new CheckBox();
            grpZeroline = new GroupBox();
            chkZerolineShow = new CheckBox();
            tabTable = new TabPage();
            grpColor = new GroupBox();
            chkShowColorName = new CheckBox();
            grpTable = new GroupBox();
            cobColor = new InternControls.ColorPicker();
            labTableColor = new Label();
            numTableFormat = new NumericUpDown();
            labTableFormat = new Label();
            tabPerformance = new TabPage();
            grpleft = new GroupBox();
            checkBoxAllowInternetConnection = new CheckBox();
            chkUseEventprotocol = new CheckBox();
            chkShowNetworkDevcie = new CheckBox();
            numFilterpoints = new NumericUpDown();
            labFilterpoints = new Label();
            totGeneral = new ToolTip(components);
            butReset = new Button();
            butCancel = new Button();
            butOK = new Button();
            labNote = new Label();
            errOption = new ErrorProvider(components);
            tacOptions.SuspendLayout();
            tabGeneral.SuspendLayout();
            panColors.SuspendLayout();
            grbColors.SuspendLayout();
            grpHYWSaveFormat.SuspendLayout();
            tabPrintoptions.SuspendLayout();
            panPrint.SuspendLayout();
            grbTable.SuspendLayout();
            grbPrinter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numLinethickness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPrintLogoHeight).BeginInit();
            tabLinediagram.SuspendLayout();
            panLine.SuspendLayout();
            grpSpot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numSpotsize).BeginInit();
            grbLegend.SuspendLayout();
            grpfx.SuspendLayout();
            grpScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numAxisFontsize).BeginInit();
            grpZeroline.SuspendLayout();
            tabTable.SuspendLayout();
            grpColor.SuspendLayout();
            grpTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numTableFormat).BeginInit();
            tabPerformance.SuspendLayout();
            grpleft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numFilterpoints).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errOption).BeginInit();
            SuspendLayout();
            // 
            // tacOptions
            // 
            resources.ApplyResources(tacOptions, "tacOptions");
            tacOptions.Controls.Add(tabGeneral);
            tacOptions.Controls.Add(tabPrintoptions);
            tacOptions.Controls.Add(tabLinediagram);
            tacOptions.Controls.Add(tabTable);
            tacOptions.Controls.Add(tabPerformance);
            errOption.SetError(tacOptions, resources.GetString("tacOptions.Error"));
            errOption.SetIconAlignment(tacOptions, (ErrorIconAlignment)(resources.GetObject("tacOptions.IconAlignment")));
            errOption.SetIconPadding(tacOptions, ((int)(resources.GetObject("tacOptions.IconPadding"))));
            tacOptions.Name = "tacOptions";
            tacOptions.SelectedIndex = 0;
            totGeneral.SetToolTip(tacOptions, resources.GetString("tacOptions.ToolTip"));
            // 
            // tabGeneral
            // 
            tabGeneral.BackColor = Color.Transparent;
            tabGeneral.Controls.Add(panColors);
            resources.ApplyResources(tabGeneral, "tabGeneral");
            tabGeneral.Name = "tabGeneral";
            totGeneral.SetToolTip(tabGeneral, resources.GetString("tabGeneral.ToolTip"));
            tabGeneral.UseVisualStyleBackColor = true;
            // 
            // panColors
            // 
            panColors.BackColor = SystemColors.Control;
            panColors.Controls.Add(grbColors);
            panColors.Controls.Add(grpHYWSaveFormat);
            resources.ApplyResources(panColors, "panColors");
            errOption.SetError(panColors, resources.GetString("panColors.Error"));
            errOption.SetIconAlignment(panColors, (ErrorIconAlignment)(resources.GetObject("panColors.IconAlignment")));
            errOption.SetIconPadding(panColors, ((int)(resources.GetObject("panColors.IconPadding"))));
            panColors.Name = "panColors";
            totGeneral.SetToolTip(panColors, resources.GetString("panColors.ToolTip"));
            // 
            // grbColors
            // 
            grbColors.BackColor = SystemColors.Control;
            grbColors.Controls.Add(butDown);
            grbColors.Controls.Add(butUp);
            grbColors.Controls.Add(livColors);
            resources.ApplyResources(grbColors, "grbColors");
            errOption.SetError(grbColors, resources.GetString("grbColors.Error"));
            errOption.SetIconAlignment(grbColors, (ErrorIconAlignment)(resources.GetObject("grbColors.IconAlignment")));
            errOption.SetIconPadding(grbColors, ((int)(resources.GetObject("grbColors.IconPadding"))));
            grbColors.Name = "grbColors";
            grbColors.TabStop = false;
            totGeneral.SetToolTip(grbColors, resources.GetString("grbColors.ToolTip"));
            // 
            // butDown
            // 
            butDown.BackgroundImage = Properties.Resources.MoveDown;
            resources.ApplyResources(butDown, "butDown");
            errOption.SetError(butDown, resources.GetString("butDown.Error"));
            errOption.SetIconAlignment(butDown, (ErrorIconAlignment)(resources.GetObject("butDown.IconAlignment")));
            errOption.SetIconPadding(butDown, ((int)(resources.GetObject("butDown.IconPadding"))));
            butDown.Name = "butDown";
            totGeneral.SetToolTip(butDown, resources.GetString("butDown.ToolTip"));
            butDown.UseVisualStyleBackColor = true;
            butDown.Click += new EventHandler(butDown_Click);
            butDown.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // butUp
            // 
            butUp.BackgroundImage = Properties.Resources.MoveUp;
            resources.ApplyResources(butUp, "butUp");
            errOption.SetError(butUp, resources.GetString("butUp.Error"));
            errOption.SetIconAlignment(butUp, (ErrorIconAlignment)(resources.GetObject("butUp.IconAlignment")));
            errOption.SetIconPadding(butUp, ((int)(resources.GetObject("butUp.IconPadding"))));
            butUp.Name = "butUp";
            totGeneral.SetToolTip(butUp, resources.GetString("butUp.ToolTip"));
            butUp.UseVisualStyleBackColor = true;
            butUp.Click += new EventHandler(butUp_Click);
            butUp.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // livColors
            // 
            livColors.AllowColumnReorder = true;
            livColors.AllowDrop = true;
            livColors.AutoArrange = false;
            livColors.Columns.AddRange(new ColumnHeader[] {
            columnHeader1});
            resources.ApplyResources(livColors, "livColors");
            errOption.SetError(livColors, resources.GetString("livColors.Error"));
            livColors.GridLines = true;
            errOption.SetIconAlignment(livColors, (ErrorIconAlignment)(resources.GetObject("livColors.IconAlignment")));
            errOption.SetIconPadding(livColors, ((int)(resources.GetObject("livColors.IconPadding"))));
            livColors.MultiSelect = false;
            livColors.Name = "livColors";
            livColors.ShowGroups = false;
            totGeneral.SetToolTip(livColors, resources.GetString("livColors.ToolTip"));
            livColors.UseCompatibleStateImageBehavior = false;
            livColors.View = View.List;
            livColors.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(columnHeader1, "columnHeader1");
            // 
            // grpHYWSaveFormat
            // 
            grpHYWSaveFormat.Controls.Add(chkHYWSaveFormat);
            resources.ApplyResources(grpHYWSaveFormat, "grpHYWSaveFormat");
            errOption.SetError(grpHYWSaveFormat, resources.GetString("grpHYWSaveFormat.Error"));
            errOption.SetIconAlignment(grpHYWSaveFormat, (ErrorIconAlignment)(resources.GetObject("grpHYWSaveFormat.IconAlignment")));
            errOption.SetIconPadding(grpHYWSaveFormat, ((int)(resources.GetObject("grpHYWSaveFormat.IconPadding"))));
            grpHYWSaveFormat.Name = "grpHYWSaveFormat";
            grpHYWSaveFormat.TabStop = false;
            totGeneral.SetToolTip(grpHYWSaveFormat, resources.GetString("grpHYWSaveFormat.ToolTip"));
            // 
            // chkHYWSaveFormat
            // 
            resources.ApplyResources(chkHYWSaveFormat, "chkHYWSaveFormat");
            errOption.SetError(chkHYWSaveFormat, resources.GetString("chkHYWSaveFormat.Error"));
            errOption.SetIconAlignment(chkHYWSaveFormat, (ErrorIconAlignment)(resources.GetObject("chkHYWSaveFormat.IconAlignment")));
            errOption.SetIconPadding(chkHYWSaveFormat, ((int)(resources.GetObject("chkHYWSaveFormat.IconPadding"))));
            chkHYWSaveFormat.Name = "chkHYWSaveFormat";
            totGeneral.SetToolTip(chkHYWSaveFormat, resources.GetString("chkHYWSaveFormat.ToolTip"));
            chkHYWSaveFormat.UseVisualStyleBackColor = true;
            // 
            // tabPrintoptions
            // 
            tabPrintoptions.BackColor = Color.Transparent;
            tabPrintoptions.Controls.Add(panPrint);
            resources.ApplyResources(tabPrintoptions, "tabPrintoptions");
            tabPrintoptions.Name = "tabPrintoptions";
            totGeneral.SetToolTip(tabPrintoptions, resources.GetString("tabPrintoptions.ToolTip"));
            tabPrintoptions.UseVisualStyleBackColor = true;
            // 
            // panPrint
            // 
            panPrint.BackColor = SystemColors.Control;
            panPrint.Controls.Add(grbTable);
            panPrint.Controls.Add(grbPrinter);
            resources.ApplyResources(panPrint, "panPrint");
            errOption.SetError(panPrint, resources.GetString("panPrint.Error"));
            errOption.SetIconAlignment(panPrint, (ErrorIconAlignment)(resources.GetObject("panPrint.IconAlignment")));
            errOption.SetIconPadding(panPrint, ((int)(resources.GetObject("panPrint.IconPadding"))));
            panPrint.Name = "panPrint";
            totGeneral.SetToolTip(panPrint, resources.GetString("panPrint.ToolTip"));
            // 
            // grbTable
            // 
            grbTable.BackColor = SystemColors.Control;
            grbTable.Controls.Add(chkPrintAllColumns);
            grbTable.Controls.Add(cobDecimalpoint);
            grbTable.Controls.Add(labDecimalpoint);
            grbTable.Controls.Add(cobFeldformatter);
            grbTable.Controls.Add(labFieldformatter);
            resources.ApplyResources(grbTable, "grbTable");
            errOption.SetError(grbTable, resources.GetString("grbTable.Error"));
            errOption.SetIconAlignment(grbTable, (ErrorIconAlignment)(resources.GetObject("grbTable.IconAlignment")));
            errOption.SetIconPadding(grbTable, ((int)(resources.GetObject("grbTable.IconPadding"))));
            grbTable.Name = "grbTable";
            grbTable.TabStop = false;
            totGeneral.SetToolTip(grbTable, resources.GetString("grbTable.ToolTip"));
            // 
            // chkPrintAllColumns
            // 
            resources.ApplyResources(chkPrintAllColumns, "chkPrintAllColumns");
            errOption.SetError(chkPrintAllColumns, resources.GetString("chkPrintAllColumns.Error"));
            errOption.SetIconAlignment(chkPrintAllColumns, (ErrorIconAlignment)(resources.GetObject("chkPrintAllColumns.IconAlignment")));
            errOption.SetIconPadding(chkPrintAllColumns, ((int)(resources.GetObject("chkPrintAllColumns.IconPadding"))));
            chkPrintAllColumns.Name = "chkPrintAllColumns";
            totGeneral.SetToolTip(chkPrintAllColumns, resources.GetString("chkPrintAllColumns.ToolTip"));
            chkPrintAllColumns.UseVisualStyleBackColor = true;
            // 
            // cobDecimalpoint
            // 
            resources.ApplyResources(cobDecimalpoint, "cobDecimalpoint");
            cobDecimalpoint.FormattingEnabled = true;
            cobDecimalpoint.Items.AddRange(new object[] {
            resources.GetString("cobDecimalpoint.Items"),
            resources.GetString("cobDecimalpoint.Items1")});
            errOption.SetError(cobDecimalpoint, resources.GetString("cobDecimalpoint.Error"));
            errOption.SetIconAlignment(cobDecimalpoint, (ErrorIconAlignment)(resources.GetObject("cobDecimalpoint.IconAlignment")));
            errOption.SetIconPadding(cobDecimalpoint, ((int)(resources.GetObject("cobDecimalpoint.IconPadding"))));
            cobDecimalpoint.Name = "cobDecimalpoint";
            totGeneral.SetToolTip(cobDecimalpoint, resources.GetString("cobDecimalpoint.ToolTip"));
            cobDecimalpoint.KeyDown += new KeyEventHandler(F1_KeyDown);
            cobDecimalpoint.TextChanged += new EventHandler(cobFeldformatter_TextChanged);
            // 
            // labDecimalpoint
            // 
            labDecimalpoint.BackColor = SystemColors.Control;
            labDecimalpoint.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(labDecimalpoint, "labDecimalpoint");
            errOption.SetError(labDecimalpoint, resources.GetString("labDecimalpoint.Error"));
            errOption.SetIconAlignment(labDecimalpoint, (ErrorIconAlignment)(resources.GetObject("labDecimalpoint.IconAlignment")));
            errOption.SetIconPadding(labDecimalpoint, ((int)(resources.GetObject("labDecimalpoint.IconPadding"))));
            labDecimalpoint.Name = "labDecimalpoint";
            totGeneral.SetToolTip(labDecimalpoint, resources.GetString("labDecimalpoint.ToolTip"));
            // 
            // cobFeldformatter
            // 
            resources.ApplyResources(cobFeldformatter, "cobFeldformatter");
            cobFeldformatter.FormattingEnabled = true;
            cobFeldformatter.Items.AddRange(new object[] {
            resources.GetString("cobFeldformatter.Items"),
            resources.GetString("cobFeldformatter.Items1"),
            resources.GetString("cobFeldformatter.Items2"),
            resources.GetString("cobFeldformatter.Items3")});
            errOption.SetError(cobFeldformatter, resources.GetString("cobFeldformatter.Error"));
            errOption.SetIconAlignment(cobFeldformatter, (ErrorIconAlignment)(resources.GetObject("cobFeldformatter.IconAlignment")));
            errOption.SetIconPadding(cobFeldformatter, ((int)(resources.GetObject("cobFeldformatter.IconPadding"))));
            cobFeldformatter.Name = "cobFeldformatter";
            totGeneral.SetToolTip(cobFeldformatter, resources.GetString("cobFeldformatter.ToolTip"));
            cobFeldformatter.KeyDown += new KeyEventHandler(F1_KeyDown);
            cobFeldformatter.TextChanged += new EventHandler(cobFeldformatter_TextChanged);
            // 
            // labFieldformatter
            // 
            labFieldformatter.BackColor = SystemColors.Control;
            labFieldformatter.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(labFieldformatter, "labFieldformatter");
            errOption.SetError(labFieldformatter, resources.GetString("labFieldformatter.Error"));
            errOption.SetIconAlignment(labFieldformatter, (ErrorIconAlignment)(resources.GetObject("labFieldformatter.IconAlignment")));
            errOption.SetIconPadding(labFieldformatter, ((int)(resources.GetObject("labFieldformatter.IconPadding"))));
            labFieldformatter.Name = "labFieldformatter";
            totGeneral.SetToolTip(labFieldformatter, resources.GetString("labFieldformatter.ToolTip"));
            // 
            // grbPrinter
            // 
            grbPrinter.BackColor = SystemColors.Control;
            grbPrinter.Controls.Add(numLinethickness);
            grbPrinter.Controls.Add(cobPrintLogoAlignement);
            grbPrinter.Controls.Add(labPrintlogoAlign);
            grbPrinter.Controls.Add(chkPrintPreview);
            grbPrinter.Controls.Add(labLinethickness);
            grbPrinter.Controls.Add(numPrintLogoHeight);
            grbPrinter.Controls.Add(labPrintLogoHeight);
            grbPrinter.Controls.Add(chkLogo);
            grbPrinter.Controls.Add(chkUseColors);
            resources.ApplyResources(grbPrinter, "grbPrinter");
            errOption.SetError(grbPrinter, resources.GetString("grbPrinter.Error"));
            errOption.SetIconAlignment(grbPrinter, (ErrorIconAlignment)(resources.GetObject("grbPrinter.IconAlignment")));
            errOption.SetIconPadding(grbPrinter, ((int)(resources.GetObject("grbPrinter.IconPadding"))));
            grbPrinter.Name = "grbPrinter";
            grbPrinter.TabStop = false;
            totGeneral.SetToolTip(grbPrinter, resources.GetString("grbPrinter.ToolTip"));
            // 
            // numLinethickness
            // 
            resources.ApplyResources(numLinethickness, "numLinethickness");
            numLinethickness.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            numLinethickness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            errOption.SetError(numLinethickness, resources.GetString("numLinethickness.Error"));
            errOption.SetIconAlignment(numLinethickness, (ErrorIconAlignment)(resources.GetObject("numLinethickness.IconAlignment")));
            errOption.SetIconPadding(numLinethickness, ((int)(resources.GetObject("numLinethickness.IconPadding"))));
            numLinethickness.Name = "numLinethickness";
            totGeneral.SetToolTip(numLinethickness, resources.GetString("numLinethickness.ToolTip"));
            numLinethickness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numLinethickness.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // cobPrintLogoAlignement
            // 
            resources.ApplyResources(cobPrintLogoAlignement, "cobPrintLogoAlignement");
            cobPrintLogoAlignement.FormattingEnabled = true;
            cobPrintLogoAlignement.Items.AddRange(new object[] {
            resources.GetString("cobPrintLogoAlignement.Items"),
            resources.GetString("cobPrintLogoAlignement.Items1"),
            resources.GetString("cobPrintLogoAlignement.Items2"),
            resources.GetString("cobPrintLogoAlignement.Items3"),
            resources.GetString("cobPrintLogoAlignement.Items4"),
            resources.GetString("cobPrintLogoAlignement.Items5")});
            errOption.SetError(cobPrintLogoAlignement, resources.GetString("cobPrintLogoAlignement.Error"));
            errOption.SetIconAlignment(cobPrintLogoAlignement, (ErrorIconAlignment)(resources.GetObject("cobPrintLogoAlignement.IconAlignment")));
            errOption.SetIconPadding(cobPrintLogoAlignement, ((int)(resources.GetObject("cobPrintLogoAlignement.IconPadding"))));
            cobPrintLogoAlignement.Name = "cobPrintLogoAlignement";
            totGeneral.SetToolTip(cobPrintLogoAlignement, resources.GetString("cobPrintLogoAlignement.ToolTip"));
            // 
            // labPrintlogoAlign
            // 
            labPrintlogoAlign.BackColor = SystemColors.Control;
            labPrintlogoAlign.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(labPrintlogoAlign, "labPrintlogoAlign");
            errOption.SetError(labPrintlogoAlign, resources.GetString("labPrintlogoAlign.Error"));
            errOption.SetIconAlignment(labPrintlogoAlign, (ErrorIconAlignment)(resources.GetObject("labPrintlogoAlign.IconAlignment")));
            errOption.SetIconPadding(labPrintlogoAlign, ((int)(resources.GetObject("labPrintlogoAlign.IconPadding"))));
            labPrintlogoAlign.Name = "labPrintlogoAlign";
            totGeneral.SetToolTip(labPrintlogoAlign, resources.GetString("labPrintlogoAlign.ToolTip"));
            // 
            // chkPrintPreview
            // 
            resources.ApplyResources(chkPrintPreview, "chkPrintPreview");
            chkPrintPreview.Checked = true;
            chkPrintPreview.CheckState = CheckState.Checked;
            errOption.SetError(chkPrintPreview, resources.GetString("chkPrintPreview.Error"));
            errOption.SetIconAlignment(chkPrintPreview, (ErrorIconAlignment)(resources.GetObject("chkPrintPreview.IconAlignment")));
            errOption.SetIconPadding(chkPrintPreview, ((int)(resources.GetObject("chkPrintPreview.IconPadding"))));
            chkPrintPreview.Name = "chkPrintPreview";
            totGeneral.SetToolTip(chkPrintPreview, resources.GetString("chkPrintPreview.ToolTip"));
            chkPrintPreview.UseVisualStyleBackColor = true;
            // 
            // labLinethickness
            // 
            labLinethickness.BackColor = SystemColors.Control;
            labLinethickness.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(labLinethickness, "labLinethickness");
            errOption.SetError(labLinethickness, resources.GetString("labLinethickness.Error"));
            errOption.SetIconAlignment(labLinethickness, (ErrorIconAlignment)(resources.GetObject("labLinethickness.IconAlignment")));
            errOption.SetIconPadding(labLinethickness, ((int)(resources.GetObject("labLinethickness.IconPadding"))));
            labLinethickness.Name = "labLinethickness";
            totGeneral.SetToolTip(labLinethickness, resources.GetString("labLinethickness.ToolTip"));
            // 
            // numPrintLogoHeight
            // 
            resources.ApplyResources(numPrintLogoHeight, "numPrintLogoHeight");
            numPrintLogoHeight.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            numPrintLogoHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            errOption.SetError(numPrintLogoHeight, resources.GetString("numPrintLogoHeight.Error"));
            errOption.SetIconAlignment(numPrintLogoHeight, (ErrorIconAlignment)(resources.GetObject("numPrintLogoHeight.IconAlignment")));
            errOption.SetIconPadding(numPrintLogoHeight, ((int)(resources.GetObject("numPrintLogoHeight.IconPadding"))));
            numPrintLogoHeight.Name = "numPrintLogoHeight";
            totGeneral.SetToolTip(numPrintLogoHeight, resources.GetString("numPrintLogoHeight.ToolTip"));
            numPrintLogoHeight.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // labPrintLogoHeight
            // 
            labPrintLogoHeight.BackColor = SystemColors.Control;
            labPrintLogoHeight.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(labPrintLogoHeight, "labPrintLogoHeight");
            errOption.SetError(labPrintLogoHeight, resources.GetString("labPrintLogoHeight.Error"));
            errOption.SetIconAlignment(labPrintLogoHeight, (ErrorIconAlignment)(resources.GetObject("labPrintLogoHeight.IconAlignment")));
            errOption.SetIconPadding(labPrintLogoHeight, ((int)(resources.GetObject("labPrintLogoHeight.IconPadding"))));
            labPrintLogoHeight.Name = "labPrintLogoHeight";
            totGeneral.SetToolTip(labPrintLogoHeight, resources.GetString("labPrintLogoHeight.ToolTip"));
            // 
            // chkLogo
            // 
            resources.ApplyResources(chkLogo, "chkLogo");
            errOption.SetError(chkLogo, resources.GetString("chkLogo.Error"));
            errOption.SetIconAlignment(chkLogo, (ErrorIconAlignment)(resources.GetObject("chkLogo.IconAlignment")));
            errOption.SetIconPadding(chkLogo, ((int)(resources.GetObject("chkLogo.IconPadding"))));
            chkLogo.Name = "chkLogo";
            totGeneral.SetToolTip(chkLogo, resources.GetString("chkLogo.ToolTip"));
            chkLogo.UseVisualStyleBackColor = true;
            chkLogo.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // chkUseColors
            // 
            resources.ApplyResources(chkUseColors, "chkUseColors");
            chkUseColors.Checked = true;
            chkUseColors.CheckState = CheckState.Checked;
            errOption.SetError(chkUseColors, resources.GetString("chkUseColors.Error"));
            errOption.SetIconAlignment(chkUseColors, (ErrorIconAlignment)(resources.GetObject("chkUseColors.IconAlignment")));
            errOption.SetIconPadding(chkUseColors, ((int)(resources.GetObject("chkUseColors.IconPadding"))));
            chkUseColors.Name = "chkUseColors";
            totGeneral.SetToolTip(chkUseColors, resources.GetString("chkUseColors.ToolTip"));
            chkUseColors.UseVisualStyleBackColor = true;
            chkUseColors.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // tabLinediagram
            // 
            tabLinediagram.BackColor = Color.Transparent;
            tabLinediagram.Controls.Add(panLine);
            resources.ApplyResources(tabLinediagram, "tabLinediagram");
            tabLinediagram.Name = "tabLinediagram";
            totGeneral.SetToolTip(tabLinediagram, resources.GetString("tabLinediagram.ToolTip"));
            tabLinediagram.UseVisualStyleBackColor = true;
            // 
            // panLine
            // 
            panLine.BackColor = SystemColors.Control;
            panLine.Controls.Add(grpSpot);
            panLine.Controls.Add(grbLegend);
            panLine.Controls.Add(grpfx);
            panLine.Controls.Add(grpScale);
            panLine.Controls.Add(grpZeroline);
            resources.ApplyResources(panLine, "panLine");
            errOption.SetError(panLine, resources.GetString("panLine.Error"));
            errOption.SetIconAlignment(panLine, (ErrorIconAlignment)(resources.GetObject("panLine.IconAlignment")));
            errOption.SetIconPadding(panLine, ((int)(resources.GetObject("panLine.IconPadding"))));
            panLine.Name = "panLine";
            totGeneral.SetToolTip(panLine, resources.GetString("panLine.ToolTip"));
            // 
            // grpSpot
            // 
            grpSpot.Controls.Add(cobTimeFormat);
            grpSpot.Controls.Add(labTimeformat);
            grpSpot.Controls.Add(numSpotsize);
            grpSpot.Controls.Add(labSpotsize);
            resources.ApplyResources(grpSpot, "grpSpot");
            errOption.SetError(grpSpot, resources.GetString("grpSpot.Error"));
            errOption.SetIconAlignment(grpSpot, (ErrorIconAlignment)(resources.GetObject("grpSpot.IconAlignment")));
            errOption.SetIconPadding(grpSpot, ((int)(resources.GetObject("grpSpot.IconPadding"))));
            grpSpot.Name = "grpSpot";
            grpSpot.TabStop = false;
            totGeneral.SetToolTip(grpSpot, resources.GetString("grpSpot.ToolTip"));
            // 
            // cobTimeFormat
            // 
            resources.ApplyResources(cobTimeFormat, "cobTimeFormat");
            cobTimeFormat.FormattingEnabled = true;
            cobTimeFormat.Items.AddRange(new object[] {
            resources.GetString("cobTimeFormat.Items"),
            resources.GetString("cobTimeFormat.Items1"),
            resources.GetString("cobTimeFormat.Items2"),
            resources.GetString("cobTimeFormat.Items3")});
            errOption.SetError(cobTimeFormat, resources.GetString("cobTimeFormat.Error"));
            errOption.SetIconAlignment(cobTimeFormat, (ErrorIconAlignment)(resources.GetObject("cobTimeFormat.IconAlignment")));
            errOption.SetIconPadding(cobTimeFormat, ((int)(resources.GetObject("cobTimeFormat.IconPadding"))));
            cobTimeFormat.Name = "cobTimeFormat";
            totGeneral.SetToolTip(cobTimeFormat, resources.GetString("cobTimeFormat.ToolTip"));
            // 
            // labTimeformat
            // 
            labTimeformat.BackColor = SystemColors.Control;
            labTimeformat.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(labTimeformat, "labTimeformat");
            errOption.SetError(labTimeformat, resources.GetString("labTimeformat.Error"));
            errOption.SetIconAlignment(labTimeformat, (ErrorIconAlignment)(resources.GetObject("labTimeformat.IconAlignment")));
            errOption.SetIconPadding(labTimeformat, ((int)(resources.GetObject("labTimeformat.IconPadding"))));
            labTimeformat.Name = "labTimeformat";
            totGeneral.SetToolTip(labTimeformat, resources.GetString("labTimeformat.ToolTip"));
            // 
            // numSpotsize
            // 
            resources.ApplyResources(numSpotsize, "numSpotsize");
            errOption.SetError(numSpotsize, resources.GetString("numSpotsize.Error"));
            errOption.SetIconAlignment(numSpotsize, (ErrorIconAlignment)(resources.GetObject("numSpotsize.IconAlignment")));
            errOption.SetIconPadding(numSpotsize, ((int)(resources.GetObject("numSpotsize.IconPadding"))));
            numSpotsize.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            numSpotsize.Name = "numSpotsize";
            totGeneral.SetToolTip(numSpotsize, resources.GetString("numSpotsize.ToolTip"));
            numSpotsize.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // labSpotsize
            // 
            labSpotsize.BackColor = SystemColors.Control;
            labSpotsize.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(labSpotsize, "labSpotsize");
            errOption.SetError(labSpotsize, resources.GetString("labSpotsize.Error"));
            errOption.SetIconAlignment(labSpotsize, (ErrorIconAlignment)(resources.GetObject("labSpotsize.IconAlignment")));
            errOption.SetIconPadding(labSpotsize, ((int)(resources.GetObject("labSpotsize.IconPadding"))));
            labSpotsize.Name = "labSpotsize";
            totGeneral.SetToolTip(labSpotsize, resources.GetString("labSpotsize.ToolTip"));
            // 
            // grbLegend
            // 
            grbLegend.BackColor = SystemColors.Control;
            grbLegend.Controls.Add(chkFilenameshow);
            grbLegend.Controls.Add(chkWithDate);
            grbLegend.Controls.Add(chkFilenameAbove);
            grbLegend.Controls.Add(chkFullChannelDescription);
            grbLegend.Controls.Add(chkAsFootnote);
            grbLegend.Controls.Add(chkAsLegend);
            grbLegend.Controls.Add(chkXY);
            resources.ApplyResources(grbLegend, "grbLegend");
            errOption.SetError(grbLegend, resources.GetString("grbLegend.Error"));
            errOption.SetIconAlignment(grbLegend, (ErrorIconAlignment)(resources.GetObject("grbLegend.IconAlignment")));
            errOption.SetIconPadding(grbLegend, ((int)(resources.GetObject("grbLegend.IconPadding"))));
            grbLegend.Name = "grbLegend";
            grbLegend.TabStop = false;
            totGeneral.SetToolTip(grbLegend, resources.GetString("grbLegend.ToolTip"));
            // 
            // chkFilenameshow
            // 
            resources.ApplyResources(chkFilenameshow, "chkFilenameshow");
            errOption.SetError(chkFilenameshow, resources.GetString("chkFilenameshow.Error"));
            errOption.SetIconAlignment(chkFilenameshow, (ErrorIconAlignment)(resources.GetObject("chkFilenameshow.IconAlignment")));
            errOption.SetIconPadding(chkFilenameshow, ((int)(resources.GetObject("chkFilenameshow.IconPadding"))));
            chkFilenameshow.Name = "chkFilenameshow";
            totGeneral.SetToolTip(chkFilenameshow, resources.GetString("chkFilenameshow.ToolTip"));
            chkFilenameshow.UseVisualStyleBackColor = true;
            chkFilenameshow.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // chkWithDate
            // 
            resources.ApplyResources(chkWithDate, "chkWithDate");
            errOption.SetError(chkWithDate, resources.GetString("chkWithDate.Error"));
            errOption.SetIconAlignment(chkWithDate, (ErrorIconAlignment)(resources.GetObject("chkWithDate.IconAlignment")));
            errOption.SetIconPadding(chkWithDate, ((int)(resources.GetObject("chkWithDate.IconPadding"))));
            chkWithDate.Name = "chkWithDate";
            totGeneral.SetToolTip(chkWithDate, resources.GetString("chkWithDate.ToolTip"));
            chkWithDate.UseVisualStyleBackColor = true;
            chkWithDate.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // chkFilenameAbove
            // 
            resources.ApplyResources(chkFilenameAbove, "chkFilenameAbove");
            errOption.SetError(chkFilenameAbove, resources.GetString("chkFilenameAbove.Error"));
            errOption.SetIconAlignment(chkFilenameAbove, (ErrorIconAlignment)(resources.GetObject("chkFilenameAbove.IconAlignment")));
            errOption.SetIconPadding(chkFilenameAbove, ((int)(resources.GetObject("chkFilenameAbove.IconPadding"))));
            chkFilenameAbove.Name = "chkFilenameAbove";
            totGeneral.SetToolTip(chkFilenameAbove, resources.GetString("chkFilenameAbove.ToolTip"));
            chkFilenameAbove.UseVisualStyleBackColor = true;
            // 
            // chkFullChannelDescription
            // 
            resources.ApplyResources(chkFullChannelDescription, "chkFullChannelDescription");
            errOption.SetError(chkFullChannelDescription, resources.GetString("chkFullChannelDescription.Error"));
            errOption.SetIconAlignment(chkFullChannelDescription, (ErrorIconAlignment)(resources.GetObject("chkFullChannelDescription.IconAlignment")));
            errOption.SetIconPadding(chkFullChannelDescription, ((int)(resources.GetObject("chkFullChannelDescription.IconPadding"))));
            chkFullChannelDescription.Name = "chkFullChannelDescription";
            totGeneral.SetToolTip(chkFullChannelDescription, resources.GetString("chkFullChannelDescription.ToolTip"));
            chkFullChannelDescription.UseVisualStyleBackColor = true;
            // 
            // chkAsFootnote
            // 
            resources.ApplyResources(chkAsFootnote, "chkAsFootnote");
            errOption.SetError(chkAsFootnote, resources.GetString("chkAsFootnote.Error"));
            errOption.SetIconAlignment(chkAsFootnote, (ErrorIconAlignment)(resources.GetObject("chkAsFootnote.IconAlignment")));
            errOption.SetIconPadding(chkAsFootnote, ((int)(resources.GetObject("chkAsFootnote.IconPadding"))));
            chkAsFootnote.Name = "chkAsFootnote";
            totGeneral.SetToolTip(chkAsFootnote, resources.GetString("chkAsFootnote.ToolTip"));
            chkAsFootnote.UseVisualStyleBackColor = true;
            chkAsFootnote.CheckedChanged += new EventHandler(chkAsFootnote_CheckedChanged);
            chkAsFootnote.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // chkAsLegend
            // 
            resources.ApplyResources(chkAsLegend, "chkAsLegend");
            errOption.SetError(chkAsLegend, resources.GetString("chkAsLegend.Error"));
            errOption.SetIconAlignment(chkAsLegend, (ErrorIconAlignment)(resources.GetObject("chkAsLegend.IconAlignment")));
            errOption.SetIconPadding(chkAsLegend, ((int)(resources.GetObject("chkAsLegend.IconPadding"))));
            chkAsLegend.Name = "chkAsLegend";
            totGeneral.SetToolTip(chkAsLegend, resources.GetString("chkAsLegend.ToolTip"));
            chkAsLegend.UseVisualStyleBackColor = true;
            chkAsLegend.CheckedChanged += new EventHandler(chkAsLegend_CheckedChanged);
            chkAsLegend.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // chkXY
            // 
            resources.ApplyResources(chkXY, "chkXY");
            chkXY.Checked = true;
            chkXY.CheckState = CheckState.Checked;
            errOption.SetError(chkXY, resources.GetString("chkXY.Error"));
            errOption.SetIconAlignment(chkXY, (ErrorIconAlignment)(resources.GetObject("chkXY.IconAlignment")));
            errOption.SetIconPadding(chkXY, ((int)(resources.GetObject("chkXY.IconPadding"))));
            chkXY.Name = "chkXY";
            totGeneral.SetToolTip(chkXY, resources.GetString("chkXY.ToolTip"));
            chkXY.UseVisualStyleBackColor = true;
            chkXY.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // grpfx
            // 
            grpfx.BackColor = SystemColors.Control;
            grpfx.Controls.Add(chkSort);
            resources.ApplyResources(grpfx, "grpfx");
            errOption.SetError(grpfx, resources.GetString("grpfx.Error"));
            errOption.SetIconAlignment(grpfx, (ErrorIconAlignment)(resources.GetObject("grpfx.IconAlignment")));
            errOption.SetIconPadding(grpfx, ((int)(resources.GetObject("grpfx.IconPadding"))));
            grpfx.Name = "grpfx";
            grpfx.TabStop = false;
            totGeneral.SetToolTip(grpfx, resources.GetString("grpfx.ToolTip"));
            // 
            // chkSort
            // 
            resources.ApplyResources(chkSort, "chkSort");
            chkSort.Checked = true;
            chkSort.CheckState = CheckState.Checked;
            errOption.SetError(chkSort, resources.GetString("chkSort.Error"));
            errOption.SetIconAlignment(chkSort, (ErrorIconAlignment)(resources.GetObject("chkSort.IconAlignment")));
            errOption.SetIconPadding(chkSort, ((int)(resources.GetObject("chkSort.IconPadding"))));
            chkSort.Name = "chkSort";
            totGeneral.SetToolTip(chkSort, resources.GetString("chkSort.ToolTip"));
            chkSort.UseVisualStyleBackColor = true;
            chkSort.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // grpScale
            // 
            grpScale.BackColor = SystemColors.Control;
            grpScale.Controls.Add(checkBoxScollableXAxis);
            grpScale.Controls.Add(chkInvertedAxisOrder);
            grpScale.Controls.Add(chkFillXAxis);
            grpScale.Controls.Add(numAxisFontsize);
            grpScale.Controls.Add(labAxisFontsize);
            grpScale.Controls.Add(chkUseChannelvalues);
            grpScale.Controls.Add(chkSameFont);
            grpScale.Controls.Add(cobEqualUnits);
            grpScale.Controls.Add(labEqualUnits);
            grpScale.Controls.Add(chkSameColorLineAxis);
            grpScale.Controls.Add(chkManual);
            resources.ApplyResources(grpScale, "grpScale");
            errOption.SetError(grpScale, resources.GetString("grpScale.Error"));
            errOption.SetIconAlignment(grpScale, (ErrorIconAlignment)(resources.GetObject("grpScale.IconAlignment")));
            errOption.SetIconPadding(grpScale, ((int)(resources.GetObject("grpScale.IconPadding"))));
            grpScale.Name = "grpScale";
            grpScale.TabStop = false;
            totGeneral.SetToolTip(grpScale, resources.GetString("grpScale.ToolTip"));
            // 
            // checkBoxScollableXAxis
            // 
            resources.ApplyResources(checkBoxScollableXAxis, "checkBoxScollableXAxis");
            errOption.SetError(checkBoxScollableXAxis, resources.GetString("checkBoxScollableXAxis.Error"));
            errOption.SetIconAlignment(checkBoxScollableXAxis, (ErrorIconAlignment)(resources.GetObject("checkBoxScollableXAxis.IconAlignment")));
            errOption.SetIconPadding(checkBoxScollableXAxis, ((int)(resources.GetObject("checkBoxScollableXAxis.IconPadding"))));
            checkBoxScollableXAxis.Name = "checkBoxScollableXAxis";
            totGeneral.SetToolTip(checkBoxScollableXAxis, resources.GetString("checkBoxScollableXAxis.ToolTip"));
            checkBoxScollableXAxis.UseVisualStyleBackColor = true;
            // 
            // chkInvertedAxisOrder
            // 
            resources.ApplyResources(chkInvertedAxisOrder, "chkInvertedAxisOrder");
            errOption.SetError(chkInvertedAxisOrder, resources.GetString("chkInvertedAxisOrder.Error"));
            errOption.SetIconAlignment(chkInvertedAxisOrder, (ErrorIconAlignment)(resources.GetObject("chkInvertedAxisOrder.IconAlignment")));
            errOption.SetIconPadding(chkInvertedAxisOrder, ((int)(resources.GetObject("chkInvertedAxisOrder.IconPadding"))));
            chkInvertedAxisOrder.Name = "chkInvertedAxisOrder";
            totGeneral.SetToolTip(chkInvertedAxisOrder, resources.GetString("chkInvertedAxisOrder.ToolTip"));
            chkInvertedAxisOrder.UseVisualStyleBackColor = true;
            // 
            // chkFillXAxis
            // 
            resources.ApplyResources(chkFillXAxis, "chkFillXAxis");
            errOption.SetError(chkFillXAxis, resources.GetString("chkFillXAxis.Error"));
            errOption.SetIconAlignment(chkFillXAxis, (ErrorIconAlignment)(resources.GetObject("chkFillXAxis.IconAlignment")));
            errOption.SetIconPadding(chkFillXAxis, ((int)(resources.GetObject("chkFillXAxis.IconPadding"))));
            chkFillXAxis.Name = "chkFillXAxis";
            totGeneral.SetToolTip(chkFillXAxis, resources.GetString("chkFillXAxis.ToolTip"));
            chkFillXAxis.UseVisualStyleBackColor = true;
            // 
            // numAxisFontsize
            // 
            resources.ApplyResources(numAxisFontsize, "numAxisFontsize");
            errOption.SetError(numAxisFontsize, resources.GetString("numAxisFontsize.Error"));
            errOption.SetIconAlignment(numAxisFontsize, (ErrorIconAlignment)(resources.GetObject("numAxisFontsize.IconAlignment")));
            errOption.SetIconPadding(numAxisFontsize, ((int)(resources.GetObject("numAxisFontsize.IconPadding"))));
            numAxisFontsize.Maximum = new decimal(new int[] {
            72,
            0,
            0,
            0});
            numAxisFontsize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numAxisFontsize.Name = "numAxisFontsize";
            totGeneral.SetToolTip(numAxisFontsize, resources.GetString("numAxisFontsize.ToolTip"));
            numAxisFontsize.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // labAxisFontsize
            // 
            labAxisFontsize.BackColor = SystemColors.Control;
            labAxisFontsize.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(labAxisFontsize, "labAxisFontsize");
            errOption.SetError(labAxisFontsize, resources.GetString("labAxisFontsize.Error"));
            errOption.SetIconAlignment(labAxisFontsize, (ErrorIconAlignment)(resources.GetObject("labAxisFontsize.IconAlignment")));
            errOption.SetIconPadding(labAxisFontsize, ((int)(resources.GetObject("labAxisFontsize.IconPadding"))));
            labAxisFontsize.Name = "labAxisFontsize";
            totGeneral.SetToolTip(labAxisFontsize, resources.GetString("labAxisFontsize.ToolTip"));
            // 
            // chkUseChannelvalues
            // 
            resources.ApplyResources(chkUseChannelvalues, "chkUseChannelvalues");
            errOption.SetError(chkUseChannelvalues, resources.GetString("chkUseChannelvalues.Error"));
            errOption.SetIconAlignment(chkUseChannelvalues, (ErrorIconAlignment)(resources.GetObject("chkUseChannelvalues.IconAlignment")));
            errOption.SetIconPadding(chkUseChannelvalues, ((int)(resources.GetObject("chkUseChannelvalues.IconPadding"))));
            chkUseChannelvalues.Name = "chkUseChannelvalues";
            totGeneral.SetToolTip(chkUseChannelvalues, resources.GetString("chkUseChannelvalues.ToolTip"));
            chkUseChannelvalues.UseVisualStyleBackColor = true;
            // 
            // chkSameFont
            // 
            resources.ApplyResources(chkSameFont, "chkSameFont");
            errOption.SetError(chkSameFont, resources.GetString("chkSameFont.Error"));
            errOption.SetIconAlignment(chkSameFont, (ErrorIconAlignment)(resources.GetObject("chkSameFont.IconAlignment")));
            errOption.SetIconPadding(chkSameFont, ((int)(resources.GetObject("chkSameFont.IconPadding"))));
            chkSameFont.Name = "chkSameFont";
            totGeneral.SetToolTip(chkSameFont, resources.GetString("chkSameFont.ToolTip"));
            chkSameFont.UseVisualStyleBackColor = true;
            // 
            // cobEqualUnits
            // 
            resources.ApplyResources(cobEqualUnits, "cobEqualUnits");
            cobEqualUnits.FormattingEnabled = true;
            cobEqualUnits.Items.AddRange(new object[] {
            resources.GetString("cobEqualUnits.Items"),
            resources.GetString("cobEqualUnits.Items1"),
            resources.GetString("cobEqualUnits.Items2")});
            errOption.SetError(cobEqualUnits, resources.GetString("cobEqualUnits.Error"));
            errOption.SetIconAlignment(cobEqualUnits, (ErrorIconAlignment)(resources.GetObject("cobEqualUnits.IconAlignment")));
            errOption.SetIconPadding(cobEqualUnits, ((int)(resources.GetObject("cobEqualUnits.IconPadding"))));
            cobEqualUnits.Name = "cobEqualUnits";
            totGeneral.SetToolTip(cobEqualUnits, resources.GetString("cobEqualUnits.ToolTip"));
            // 
            // labEqualUnits
            // 
            labEqualUnits.BackColor = SystemColors.Control;
            resources.ApplyResources(labEqualUnits, "labEqualUnits");
            errOption.SetError(labEqualUnits, resources.GetString("labEqualUnits.Error"));
            labEqualUnits.ForeColor = SystemColors.ActiveCaption;
            errOption.SetIconAlignment(labEqualUnits, (ErrorIconAlignment)(resources.GetObject("labEqualUnits.IconAlignment")));
            errOption.SetIconPadding(labEqualUnits, ((int)(resources.GetObject("labEqualUnits.IconPadding"))));
            labEqualUnits.Name = "labEqualUnits";
            totGeneral.SetToolTip(labEqualUnits, resources.GetString("labEqualUnits.ToolTip"));
            // 
            // chkSameColorLineAxis
            // 
            resources.ApplyResources(chkSameColorLineAxis, "chkSameColorLineAxis");
            errOption.SetError(chkSameColorLineAxis, resources.GetString("chkSameColorLineAxis.Error"));
            errOption.SetIconAlignment(chkSameColorLineAxis, (ErrorIconAlignment)(resources.GetObject("chkSameColorLineAxis.IconAlignment")));
            errOption.SetIconPadding(chkSameColorLineAxis, ((int)(resources.GetObject("chkSameColorLineAxis.IconPadding"))));
            chkSameColorLineAxis.Name = "chkSameColorLineAxis";
            totGeneral.SetToolTip(chkSameColorLineAxis, resources.GetString("chkSameColorLineAxis.ToolTip"));
            chkSameColorLineAxis.UseVisualStyleBackColor = true;
            // 
            // chkManual
            // 
            resources.ApplyResources(chkManual, "chkManual");
            errOption.SetError(chkManual, resources.GetString("chkManual.Error"));
            errOption.SetIconAlignment(chkManual, (ErrorIconAlignment)(resources.GetObject("chkManual.IconAlignment")));
            errOption.SetIconPadding(chkManual, ((int)(resources.GetObject("chkManual.IconPadding"))));
            chkManual.Name = "chkManual";
            totGeneral.SetToolTip(chkManual, resources.GetString("chkManual.ToolTip"));
            chkManual.UseVisualStyleBackColor = true;
            chkManual.CheckedChanged += new EventHandler(chkManual_CheckedChanged);
            chkManual.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // grpZeroline
            // 
            grpZeroline.BackColor = SystemColors.Control;
            grpZeroline.Controls.Add(chkZerolineShow);
            resources.ApplyResources(grpZeroline, "grpZeroline");
            errOption.SetError(grpZeroline, resources.GetString("grpZeroline.Error"));
            errOption.SetIconAlignment(grpZeroline, (ErrorIconAlignment)(resources.GetObject("grpZeroline.IconAlignment")));
            errOption.SetIconPadding(grpZeroline, ((int)(resources.GetObject("grpZeroline.IconPadding"))));
            grpZeroline.Name = "grpZeroline";
            grpZeroline.TabStop = false;
            totGeneral.SetToolTip(grpZeroline, resources.GetString("grpZeroline.ToolTip"));
            // 
            // chkZerolineShow
            // 
            resources.ApplyResources(chkZerolineShow, "chkZerolineShow");
            chkZerolineShow.Checked = true;
            chkZerolineShow.CheckState = CheckState.Checked;
            errOption.SetError(chkZerolineShow, resources.GetString("chkZerolineShow.Error"));
            errOption.SetIconAlignment(chkZerolineShow, (ErrorIconAlignment)(resources.GetObject("chkZerolineShow.IconAlignment")));
            errOption.SetIconPadding(chkZerolineShow, ((int)(resources.GetObject("chkZerolineShow.IconPadding"))));
            chkZerolineShow.Name = "chkZerolineShow";
            totGeneral.SetToolTip(chkZerolineShow, resources.GetString("chkZerolineShow.ToolTip"));
            chkZerolineShow.UseVisualStyleBackColor = true;
            chkZerolineShow.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // tabTable
            // 
            tabTable.BackColor = SystemColors.Control;
            tabTable.Controls.Add(grpColor);
            tabTable.Controls.Add(grpTable);
            resources.ApplyResources(tabTable, "tabTable");
            tabTable.Name = "tabTable";
            totGeneral.SetToolTip(tabTable, resources.GetString("tabTable.ToolTip"));
            // 
            // grpColor
            // 
            grpColor.BackColor = SystemColors.Control;
            grpColor.Controls.Add(chkShowColorName);
            resources.ApplyResources(grpColor, "grpColor");
            errOption.SetError(grpColor, resources.GetString("grpColor.Error"));
            errOption.SetIconAlignment(grpColor, (ErrorIconAlignment)(resources.GetObject("grpColor.IconAlignment")));
            errOption.SetIconPadding(grpColor, ((int)(resources.GetObject("grpColor.IconPadding"))));
            grpColor.Name = "grpColor";
            grpColor.TabStop = false;
            totGeneral.SetToolTip(grpColor, resources.GetString("grpColor.ToolTip"));
            // 
            // chkShowColorName
            // 
            resources.ApplyResources(chkShowColorName, "chkShowColorName");
            chkShowColorName.BackColor = SystemColors.Control;
            errOption.SetError(chkShowColorName, resources.GetString("chkShowColorName.Error"));
            errOption.SetIconAlignment(chkShowColorName, (ErrorIconAlignment)(resources.GetObject("chkShowColorName.IconAlignment")));
            errOption.SetIconPadding(chkShowColorName, ((int)(resources.GetObject("chkShowColorName.IconPadding"))));
            chkShowColorName.Name = "chkShowColorName";
            totGeneral.SetToolTip(chkShowColorName, resources.GetString("chkShowColorName.ToolTip"));
            chkShowColorName.UseVisualStyleBackColor = false;
            // 
            // grpTable
            // 
            grpTable.BackColor = SystemColors.Control;
            grpTable.Controls.Add(cobColor);
            grpTable.Controls.Add(labTableColor);
            grpTable.Controls.Add(numTableFormat);
            grpTable.Controls.Add(labTableFormat);
            resources.ApplyResources(grpTable, "grpTable");
            errOption.SetError(grpTable, resources.GetString("grpTable.Error"));
            errOption.SetIconAlignment(grpTable, (ErrorIconAlignment)(resources.GetObject("grpTable.IconAlignment")));
            errOption.SetIconPadding(grpTable, ((int)(resources.GetObject("grpTable.IconPadding"))));
            grpTable.Name = "grpTable";
            grpTable.TabStop = false;
            totGeneral.SetToolTip(grpTable, resources.GetString("grpTable.ToolTip"));
            // 
            // cobColor
            // 
            cobColor.BackColor = SystemColors.Control;
            resources.ApplyResources(cobColor, "cobColor");
            errOption.SetError(cobColor, resources.GetString("cobColor.Error"));
            errOption.SetIconAlignment(cobColor, (ErrorIconAlignment)(resources.GetObject("cobColor.IconAlignment")));
            errOption.SetIconPadding(cobColor, ((int)(resources.GetObject("cobColor.IconPadding"))));
            cobColor.MinimumSize = new Size(50, 21);
            cobColor.Name = "cobColor";
            cobColor.SelectedColor = Color.Empty;
            totGeneral.SetToolTip(cobColor, resources.GetString("cobColor.ToolTip"));
            cobColor.UseTranparent = false;
            // 
            // labTableColor
            // 
            labTableColor.BackColor = SystemColors.Control;
            labTableColor.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(labTableColor, "labTableColor");
            errOption.SetError(labTableColor, resources.GetString("labTableColor.Error"));
            errOption.SetIconAlignment(labTableColor, (ErrorIconAlignment)(resources.GetObject("labTableColor.IconAlignment")));
            errOption.SetIconPadding(labTableColor, ((int)(resources.GetObject("labTableColor.IconPadding"))));
            labTableColor.Name = "labTableColor";
            totGeneral.SetToolTip(labTableColor, resources.GetString("labTableColor.ToolTip"));
            // 
            // numTableFormat
            // 
            resources.ApplyResources(numTableFormat, "numTableFormat");
            errOption.SetError(numTableFormat, resources.GetString("numTableFormat.Error"));
            errOption.SetIconAlignment(numTableFormat, (ErrorIconAlignment)(resources.GetObject("numTableFormat.IconAlignment")));
            errOption.SetIconPadding(numTableFormat, ((int)(resources.GetObject("numTableFormat.IconPadding"))));
            numTableFormat.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            numTableFormat.Name = "numTableFormat";
            totGeneral.SetToolTip(numTableFormat, resources.GetString("numTableFormat.ToolTip"));
            numTableFormat.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // labTableFormat
            // 
            labTableFormat.BackColor = SystemColors.Control;
            labTableFormat.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(labTableFormat, "labTableFormat");
            errOption.SetError(labTableFormat, resources.GetString("labTableFormat.Error"));
            errOption.SetIconAlignment(labTableFormat, (ErrorIconAlignment)(resources.GetObject("labTableFormat.IconAlignment")));
            errOption.SetIconPadding(labTableFormat, ((int)(resources.GetObject("labTableFormat.IconPadding"))));
            labTableFormat.Name = "labTableFormat";
            totGeneral.SetToolTip(labTableFormat, resources.GetString("labTableFormat.ToolTip"));
            // 
            // tabPerformance
            // 
            tabPerformance.BackColor = SystemColors.Control;
            tabPerformance.Controls.Add(grpleft);
            resources.ApplyResources(tabPerformance, "tabPerformance");
            tabPerformance.Name = "tabPerformance";
            totGeneral.SetToolTip(tabPerformance, resources.GetString("tabPerformance.ToolTip"));
            // 
            // grpleft
            // 
            grpleft.Controls.Add(checkBoxAllowInternetConnection);
            grpleft.Controls.Add(chkUseEventprotocol);
            grpleft.Controls.Add(chkShowNetworkDevcie);
            grpleft.Controls.Add(numFilterpoints);
            grpleft.Controls.Add(labFilterpoints);
            resources.ApplyResources(grpleft, "grpleft");
            errOption.SetError(grpleft, resources.GetString("grpleft.Error"));
            errOption.SetIconAlignment(grpleft, (ErrorIconAlignment)(resources.GetObject("grpleft.IconAlignment")));
            errOption.SetIconPadding(grpleft, ((int)(resources.GetObject("grpleft.IconPadding"))));
            grpleft.Name = "grpleft";
            grpleft.TabStop = false;
            totGeneral.SetToolTip(grpleft, resources.GetString("grpleft.ToolTip"));
            // 
            // checkBoxAllowInternetConnection
            // 
            resources.ApplyResources(checkBoxAllowInternetConnection, "checkBoxAllowInternetConnection");
            checkBoxAllowInternetConnection.BackColor = SystemColors.Control;
            errOption.SetError(checkBoxAllowInternetConnection, resources.GetString("checkBoxAllowInternetConnection.Error"));
            errOption.SetIconAlignment(checkBoxAllowInternetConnection, (ErrorIconAlignment)(resources.GetObject("checkBoxAllowInternetConnection.IconAlignment")));
            errOption.SetIconPadding(checkBoxAllowInternetConnection, ((int)(resources.GetObject("checkBoxAllowInternetConnection.IconPadding"))));
            checkBoxAllowInternetConnection.Name = "checkBoxAllowInternetConnection";
            totGeneral.SetToolTip(checkBoxAllowInternetConnection, resources.GetString("checkBoxAllowInternetConnection.ToolTip"));
            checkBoxAllowInternetConnection.UseVisualStyleBackColor = false;
            // 
            // chkUseEventprotocol
            // 
            resources.ApplyResources(chkUseEventprotocol, "chkUseEventprotocol");
            chkUseEventprotocol.BackColor = SystemColors.Control;
            errOption.SetError(chkUseEventprotocol, resources.GetString("chkUseEventprotocol.Error"));
            errOption.SetIconAlignment(chkUseEventprotocol, (ErrorIconAlignment)(resources.GetObject("chkUseEventprotocol.IconAlignment")));
            errOption.SetIconPadding(chkUseEventprotocol, ((int)(resources.GetObject("chkUseEventprotocol.IconPadding"))));
            chkUseEventprotocol.Name = "chkUseEventprotocol";
            totGeneral.SetToolTip(chkUseEventprotocol, resources.GetString("chkUseEventprotocol.ToolTip"));
            chkUseEventprotocol.UseVisualStyleBackColor = false;
            // 
            // chkShowNetworkDevcie
            // 
            resources.ApplyResources(chkShowNetworkDevcie, "chkShowNetworkDevcie");
            chkShowNetworkDevcie.BackColor = SystemColors.Control;
            errOption.SetError(chkShowNetworkDevcie, resources.GetString("chkShowNetworkDevcie.Error"));
            errOption.SetIconAlignment(chkShowNetworkDevcie, (ErrorIconAlignment)(resources.GetObject("chkShowNetworkDevcie.IconAlignment")));
            errOption.SetIconPadding(chkShowNetworkDevcie, ((int)(resources.GetObject("chkShowNetworkDevcie.IconPadding"))));
            chkShowNetworkDevcie.Name = "chkShowNetworkDevcie";
            totGeneral.SetToolTip(chkShowNetworkDevcie, resources.GetString("chkShowNetworkDevcie.ToolTip"));
            chkShowNetworkDevcie.UseVisualStyleBackColor = false;
            // 
            // numFilterpoints
            // 
            resources.ApplyResources(numFilterpoints, "numFilterpoints");
            errOption.SetError(numFilterpoints, resources.GetString("numFilterpoints.Error"));
            errOption.SetIconAlignment(numFilterpoints, (ErrorIconAlignment)(resources.GetObject("numFilterpoints.IconAlignment")));
            errOption.SetIconPadding(numFilterpoints, ((int)(resources.GetObject("numFilterpoints.IconPadding"))));
            numFilterpoints.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            numFilterpoints.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            numFilterpoints.Name = "numFilterpoints";
            totGeneral.SetToolTip(numFilterpoints, resources.GetString("numFilterpoints.ToolTip"));
            numFilterpoints.Value = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            // 
            // labFilterpoints
            // 
            labFilterpoints.BackColor = SystemColors.Control;
            labFilterpoints.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(labFilterpoints, "labFilterpoints");
            errOption.SetError(labFilterpoints, resources.GetString("labFilterpoints.Error"));
            errOption.SetIconAlignment(labFilterpoints, (ErrorIconAlignment)(resources.GetObject("labFilterpoints.IconAlignment")));
            errOption.SetIconPadding(labFilterpoints, ((int)(resources.GetObject("labFilterpoints.IconPadding"))));
            labFilterpoints.Name = "labFilterpoints";
            totGeneral.SetToolTip(labFilterpoints, resources.GetString("labFilterpoints.ToolTip"));
            // 
            // butReset
            // 
            resources.ApplyResources(butReset, "butReset");
            errOption.SetError(butReset, resources.GetString("butReset.Error"));
            errOption.SetIconAlignment(butReset, (ErrorIconAlignment)(resources.GetObject("butReset.IconAlignment")));
            errOption.SetIconPadding(butReset, ((int)(resources.GetObject("butReset.IconPadding"))));
            butReset.Image = Properties.Resources.Reset;
            butReset.Name = "butReset";
            totGeneral.SetToolTip(butReset, resources.GetString("butReset.ToolTip"));
            butReset.UseVisualStyleBackColor = true;
            butReset.Click += new EventHandler(butReset_Click);
            // 
            // butCancel
            // 
            resources.ApplyResources(butCancel, "butCancel");
            errOption.SetError(butCancel, resources.GetString("butCancel.Error"));
            errOption.SetIconAlignment(butCancel, (ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment")));
            errOption.SetIconPadding(butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
            butCancel.Image = Properties.Resources.cancel;
            butCancel.Name = "butCancel";
            totGeneral.SetToolTip(butCancel, resources.GetString("butCancel.ToolTip"));
            butCancel.UseVisualStyleBackColor = true;
            butCancel.Click += new EventHandler(butCancel_Click);
            butCancel.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // butOK
            // 
            resources.ApplyResources(butOK, "butOK");
            errOption.SetError(butOK, resources.GetString("butOK.Error"));
            errOption.SetIconAlignment(butOK, (ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment")));
            errOption.SetIconPadding(butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
            butOK.Image = Properties.Resources.accept;
            butOK.Name = "butOK";
            totGeneral.SetToolTip(butOK, resources.GetString("butOK.ToolTip"));
            butOK.UseVisualStyleBackColor = true;
            butOK.Click += new EventHandler(butOK_Click);
            butOK.KeyDown += new KeyEventHandler(F1_KeyDown);
            // 
            // labNote
            // 
            resources.ApplyResources(labNote, "labNote");
            errOption.SetError(labNote, resources.GetString("labNote.Error"));
            errOption.SetIconAlignment(labNote, (ErrorIconAlignment)(resources.GetObject("labNote.IconAlignment")));
            errOption.SetIconPadding(labNote, ((int)(resources.GetObject("labNote.IconPadding"))));
            labNote.Name = "labNote";
            totGeneral.SetToolTip(labNote, resources.GetString("labNote.ToolTip"));
            // 
            // errOption
            // 
            errOption.ContainerControl = this;
            resources.ApplyResources(errOption, "errOption");
            // 
            // FrmMainOptions
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(labNote);
            Controls.Add(butReset);
            Controls.Add(tacOptions);
            Controls.Add(butCancel);
            Controls.Add(butOK);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmMainOptions";
            totGeneral.SetToolTip(this, resources.GetString("$this.ToolTip"));
            Load += new EventHandler(FrmMainOptions_Load);
            HelpButtonClicked += new CancelEventHandler(FrmMainOptions_HelpButtonClicked);
            HelpRequested += new HelpEventHandler(FrmMainOptions_HelpRequested);
            KeyDown += new KeyEventHandler(F1_KeyDown);
            tacOptions.ResumeLayout(false);
            tabGeneral.ResumeLayout(false);
            panColors.ResumeLayout(false);
            grbColors.ResumeLayout(false);
            grpHYWSaveFormat.ResumeLayout(false);
            tabPrintoptions.ResumeLayout(false);
            panPrint.ResumeLayout(false);
            grbTable.ResumeLayout(false);
            grbPrinter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numLinethickness).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPrintLogoHeight).EndInit();
            tabLinediagram.ResumeLayout(false);
            panLine.ResumeLayout(false);
            grpSpot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numSpotsize).EndInit();
            grbLegend.ResumeLayout(false);
            grpfx.ResumeLayout(false);
            grpScale.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numAxisFontsize).EndInit();
            grpZeroline.ResumeLayout(false);
            tabTable.ResumeLayout(false);
            grpColor.ResumeLayout(false);
            grpTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numTableFormat).EndInit();
            tabPerformance.ResumeLayout(false);
            grpleft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numFilterpoints).EndInit();
            ((System.ComponentModel.ISupportInitialize)errOption).EndInit();
            ResumeLayout(false);

        }
        /// <summary>
        /// Copies General.Mainoptions into the controls, from the constructor and after a reset.
        /// Several steps depend on the order of assignments because CheckedChanged handlers fire as
        /// values are set.
        /// </summary>
        private void LoadValues()
        {
            //Generell options
            //Savefomart ist HYW als folder and as file
            chkHYWSaveFormat.Checked = General.Mainoptions.HYWAsFolder;
            //Table color()
            livColors.Clear();
            // Each HTColors entry is a color name; the item shows MainOptions.GetColorname of it
            // and keeps Color.FromName of it in Tag for SaveValues.
            for (int ia = 0; ia < General.Mainoptions.HTColors.Length; ia++)
            {
                ListViewItem auxColor = new(MainOptions.GetColorname(General.Mainoptions.HTColors[ia]))
                {
                    Tag = Color.FromName(General.Mainoptions.HTColors[ia])
                };
                livColors.Items.Add(auxColor);
            }
            //custom printing options
            //table formatter
            numTableFormat.Value = Convert.ToDecimal(General.Mainoptions.TableFormat.Remove(0, 1));
            //Table background color
            cobColor.Text = General.Mainoptions.TableColor;
            cobColor.SelectedColor = Color.FromName(General.Mainoptions.TableColor);
            //fieldformatter
            switch (General.Mainoptions.TableFieldFormatter)
            {
                // Separator to item: tab gives item 0, space 1, comma 2, newline 3, and any other
                // character also falls back to item 3.
                case '\t': cobFeldformatter.Text = cobFeldformatter.Items[0].ToString();
                    break;
                case ' ': cobFeldformatter.Text = cobFeldformatter.Items[1].ToString();
                    break;
                case ',': cobFeldformatter.Text = cobFeldformatter.Items[2].ToString();
                    break;
                case '\n': cobFeldformatter.Text = cobFeldformatter.Items[3].ToString();
                    break;
                default: cobFeldformatter.Text = cobFeldformatter.Items[3].ToString();
                    break;
            }
            switch (General.Mainoptions.TableDecimalpoint)
            {
                // Only '.' and ',' are mapped; any other decimal point leaves the combo text as
                // the designer set it.
                case '.': cobDecimalpoint.Text = cobDecimalpoint.Items[0].ToString();
                    break;
                case ',': cobDecimalpoint.Text = cobDecimalpoint.Items[1].ToString();
                    break;
            }
            //Printer options
            //Druck in farbe
            chkUseColors.Checked = General.Mainoptions.PrinterUseColors;
            //Restore logo on top
            chkLogo.Checked = General.Mainoptions.PrinterLogo;
            // The numeric options go straight into spinners, so a stored value outside a spinner's
            // range throws here.
            numLinethickness.Value = (decimal)General.Mainoptions.PrinterLinethickness;
            //vorher prüfen
            chkPrintPreview.Checked = General.Mainoptions.PrinterUsePreview;
            //LineDiagrams options
            chkXY.Checked = General.Mainoptions.LegendXYaxis;
            chkAsLegend.Checked = General.Mainoptions.LegendAsLegend;
            // Set after chkAsLegend, so if both flags are stored true the footnote handler
            // unchecks the legend box and only the footnote survives the next save.
            chkAsFootnote.Checked = General.Mainoptions.LegendAsFootnote;
            chkZerolineShow.Checked = General.Mainoptions.ZerolineShow;
            //Legend options
            chkFilenameshow.Checked = General.Mainoptions.ShowFilename;
            chkWithDate.Checked = General.Mainoptions.ShowFiledate;
            //sort channels
            chkSort.Checked = General.Mainoptions.FxSort;
            //spot size is the space between two data points
            numSpotsize.Value = (decimal)General.Mainoptions.SpotSize;
            //no equal y units
            cobEqualUnits.SelectedIndex = 0;
            //unit in y scala
            if (General.Mainoptions.EqualUnitsYScale)
                cobEqualUnits.SelectedIndex = 1;
            //unit on y axis
            if (General.Mainoptions.EqualUnitsYAxis)
                cobEqualUnits.SelectedIndex = 2;
            //show color name for line diagram double clik event
            chkShowColorName.Checked = General.Mainoptions.ShowColorName;
            //Line diagram and y axis have the same color, if not check time function shows the same color as in diagram
            chkSameColorLineAxis.Checked = General.Mainoptions.LineAxisColor;
            //y scale value formatting options
            switch (General.Mainoptions.TimeFormat)
            {
                // TimeFormat to index: NoFormat 0, Time 1, DateTime 2, Offset 3, the same mapping
                // SaveValues reverses.
                case Utils.TimeFormattyp.DateTime: cobTimeFormat.SelectedIndex = 2;
                    break;
                case Utils.TimeFormattyp.NoFormat: cobTimeFormat.SelectedIndex = 0;
                    break;
                case Utils.TimeFormattyp.Offset: cobTimeFormat.SelectedIndex = 3;
                    break;
                case Utils.TimeFormattyp.Time: cobTimeFormat.SelectedIndex = 1;
                    break;
            }
            //alle Achsen haben die gleiche Schrift
            chkSameFont.Checked = General.Mainoptions.AllAxisSameFont;
            //Performanceoptioenen bei der Anzeige von datenblöcken
            numFilterpoints.Value = (decimal)General.Mainoptions.NoFilterPoints;
            chkShowNetworkDevcie.Checked = General.Mainoptions.ShowNetworkDevices;
            chkFilenameAbove.Checked = General.Mainoptions.ShowFilenameAbove;
            chkFullChannelDescription.Checked = General.Mainoptions.ShowFullChannelDescription;
            chkUseEventprotocol.Checked = General.Mainoptions.UseEventprotocol;
            chkUseChannelvalues.Checked = General.Mainoptions.ScaleManualUseChannelvalues;
            // Set after cobEqualUnits on purpose. If ScaleManual is true, chkManual_CheckedChanged
            // forces the equal-units combo to index 0 and disables it, overriding the loaded
            // choice.
            chkManual.Checked = General.Mainoptions.ScaleManual;
            chkPrintAllColumns.Checked = General.Mainoptions.PrintAllTableColumns;
            numAxisFontsize.Value = (decimal)General.Mainoptions.AxisFontSize;
            numPrintLogoHeight.Value = (decimal)General.Mainoptions.PrintLogoHeight;
            switch (General.Mainoptions.PrintLogoAlign)
            {
                // Only the top and bottom rows of ContentAlignment have indices 0 to 5; a middle
                // alignment leaves the previous selection in place.
                case ContentAlignment.TopLeft: cobPrintLogoAlignement.SelectedIndex = 0;
                    break;
                case ContentAlignment.TopCenter: cobPrintLogoAlignement.SelectedIndex = 1;
                    break;
                case ContentAlignment.TopRight: cobPrintLogoAlignement.SelectedIndex = 2;
                    break;
                case ContentAlignment.BottomLeft: cobPrintLogoAlignement.SelectedIndex = 3;
                    break;
                case ContentAlignment.BottomCenter: cobPrintLogoAlignement.SelectedIndex = 4;
                    break;
                case ContentAlignment.BottomRight: cobPrintLogoAlignement.SelectedIndex = 5;
                    break;
            }
            chkFillXAxis.Checked = General.Mainoptions.XAxisWithoutHeadSpace;
            chkInvertedAxisOrder.Checked = General.Mainoptions.InvertedAxisOrder;
            checkBoxAllowInternetConnection.Checked = General.Mainoptions.AllowInternetConnection;
            checkBoxScollableXAxis.Checked = General.Mainoptions.ScrollableXAxis;
        }

        /// <summary>
        /// Writes every control back into General.Mainoptions and persists with Save at the end.
        /// TableFormat is rebuilt as "N" plus the spinner value, so 3 becomes "N3", and LoadValues
        /// reverses this by dropping the first character.
        /// </summary>
        private void SaveValues()
        {
            General.Mainoptions.HYWAsFolder = chkHYWSaveFormat.Checked;
            //Table color()
            for (int ia = 0; ia < livColors.Items.Count; ia++)
            {
                // HTColors is written by position; the list was built from HTColors and its
                // buttons only swap entries, so the counts match. Only the Color's Name is stored.
                Color auxColor = (Color)livColors.Items[ia].Tag;
                General.Mainoptions.HTColors[ia] = auxColor.Name;
            }
            //tabel format
            General.Mainoptions.TableFormat = "N" + numTableFormat.Value.ToString().Trim();
            //Tabelle color
            General.Mainoptions.TableColor = cobColor.SelectedColor.Name;
            //Feldtrenner
            switch (cobFeldformatter.SelectedIndex)
            {
                // Uses SelectedIndex, so text typed that matches no item gives -1, and the
                // previous TableFieldFormatter is kept.
                case 0: General.Mainoptions.TableFieldFormatter = '\t';
                    break;
                case 1: General.Mainoptions.TableFieldFormatter = ' ';
                    break;
                case 2: General.Mainoptions.TableFieldFormatter = ',';
                    break;
                case 3: General.Mainoptions.TableFieldFormatter = '\n';
                    break;
            }
            switch (cobDecimalpoint.SelectedIndex)
            {
                // As with the separator, an index of -1 keeps the previous TableDecimalpoint.
                case 0: General.Mainoptions.TableDecimalpoint = '.';
                    break;
                case 1: General.Mainoptions.TableDecimalpoint = ',';
                    break;
            }
            //Drucken Farbe    
            General.Mainoptions.PrinterUseColors = chkUseColors.Checked;
            //Logo on top after new page non color
            General.Mainoptions.PrinterLogo = chkLogo.Checked;
            //Line thickness in pixel
            General.Mainoptions.PrinterLinethickness = (int)numLinethickness.Value;
            //Preview before print
            General.Mainoptions.PrinterUsePreview = chkPrintPreview.Checked;
            //Legend
            General.Mainoptions.LegendXYaxis = chkXY.Checked;
            General.Mainoptions.LegendAsLegend = chkAsLegend.Checked;
            General.Mainoptions.LegendAsFootnote = chkAsFootnote.Checked;
            General.Mainoptions.ZerolineShow = chkZerolineShow.Checked;
            General.Mainoptions.ScaleManual = chkManual.Checked;
            General.Mainoptions.ShowFilename = chkFilenameshow.Checked;
            General.Mainoptions.ShowFiledate = chkWithDate.Checked;
            General.Mainoptions.FxSort = chkSort.Checked;
            General.Mainoptions.SpotSize = (int)numSpotsize.Value;
            // Both flags are cleared first so the switch sets at most one. Index 0 leaves both
            // false, which is how LoadValues maps it back. If both were stored true, LoadValues
            // shows index 2 and only EqualUnitsYAxis survives this save.
            General.Mainoptions.EqualUnitsYScale = false;
            General.Mainoptions.EqualUnitsYAxis = false;
            switch (cobEqualUnits.SelectedIndex)
            {
                //kein an skaleneinheit angrenzender datenwert 
                case 0:
                    break;
                //a next unit in y scale
                case 1: General.Mainoptions.EqualUnitsYScale = true;
                    break;
                //next unit within y axis
                case 2: General.Mainoptions.EqualUnitsYAxis = true;
                    break;
            }
            General.Mainoptions.ShowColorName = chkShowColorName.Checked;
            General.Mainoptions.LineAxisColor = chkSameColorLineAxis.Checked;
            switch (cobTimeFormat.SelectedIndex)
            {
                // The cases are listed out of order but map the same indices as LoadValues.
                case 0: General.Mainoptions.TimeFormat = Utils.TimeFormattyp.NoFormat;
                    break;
                case 3: General.Mainoptions.TimeFormat = Utils.TimeFormattyp.Offset;
                    break;
                case 1: General.Mainoptions.TimeFormat = Utils.TimeFormattyp.Time;
                    break;
                case 2: General.Mainoptions.TimeFormat = Utils.TimeFormattyp.DateTime;
                    break;
            }
            //alle Achsen haben die gleiche Schrift
            General.Mainoptions.AllAxisSameFont = chkSameFont.Checked;
            //Performanceoptions
            General.Mainoptions.NoFilterPoints = (int)numFilterpoints.Value;
            General.Mainoptions.ShowNetworkDevices = chkShowNetworkDevcie.Checked;
            General.Mainoptions.ShowFullChannelDescription = chkFullChannelDescription.Checked;
            General.Mainoptions.ShowFilenameAbove = chkFilenameAbove.Checked;
            General.Mainoptions.UseEventprotocol = chkUseEventprotocol.Checked;
            General.Mainoptions.ScaleManualUseChannelvalues = chkUseChannelvalues.Checked;
            General.Mainoptions.PrintAllTableColumns = chkPrintAllColumns.Checked;
            General.Mainoptions.AxisFontSize = (int)numAxisFontsize.Value;
            General.Mainoptions.PrintLogoHeight = (int)numPrintLogoHeight.Value;
            switch (cobPrintLogoAlignement.SelectedIndex)
            {
                // Index -1 matches no case and keeps the stored PrintLogoAlign.
                case 0:
                    General.Mainoptions.PrintLogoAlign = ContentAlignment.TopLeft;
                    break;
                case 1:
                    General.Mainoptions.PrintLogoAlign = ContentAlignment.TopCenter;
                    break;
                case 2:
                    General.Mainoptions.PrintLogoAlign = ContentAlignment.TopRight;
                    break;
                case 3:
                    General.Mainoptions.PrintLogoAlign = ContentAlignment.BottomLeft;
                    break;
                case 4:
                    General.Mainoptions.PrintLogoAlign = ContentAlignment.BottomCenter;
                    break;
                case 5:
                    General.Mainoptions.PrintLogoAlign = ContentAlignment.BottomRight;
                    break;
            }
            General.Mainoptions.XAxisWithoutHeadSpace = chkFillXAxis.Checked;
            General.Mainoptions.InvertedAxisOrder = chkInvertedAxisOrder.Checked;
            General.Mainoptions.AllowInternetConnection = checkBoxAllowInternetConnection.Checked;
            General.Mainoptions.ScrollableXAxis = checkBoxScollableXAxis.Checked;
            // The only step in the dialog that writes the options to storage; everything before it
            // only changes the shared object.
            General.Mainoptions.Save();
        }

        #endregion Methods 
    }
}
