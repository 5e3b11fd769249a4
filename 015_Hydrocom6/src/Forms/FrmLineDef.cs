/*
 * Edits a line definition in a modal dialog: a title, a units-on-Y flag, and a grid with one row
 * per plotted line holding an axis title, formula, colour, dash style, width and symbol. Assigning
 * LineDef fills the grid through LoadValues, and SaveValues writes the grid back into the same
 * Linedefinition object when OK or Save is pressed. Load replaces the object with one read from a
 * KBF file, and Delete sends the current file to the recycle bin. CheckValues runs after each cell
 * edit and each row deletion, and it enables OK and Save only when every row has a non-blank title
 * and formula and there are at least two rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using Hydrocom6.InternControls;
using Hydrocom6.Resources;
using Hydrocom6.Intern;
using Solvalia.Common;



namespace Hydrocom6.Forms
{
	public class FrmLineDef : System.Windows.Forms.Form
	{
        /// <summary>
        /// Row limit for the context menu's add item; the constructor sets it to 13 for a Full
        /// licence and 25 otherwise.
        /// </summary>
        private int maxRows = 13;

        /// <summary>
        /// The object being edited; SaveValues changes it in place, so the caller's reference sees
        /// the result after OK.
        /// </summary>
        private Hydrocom6.Data.Linedefinition lineDef;
        private bool isNew;
        /// <summary>
        /// The form's title as set by the designer, kept so LoadValues can append a file name
        /// without repeating earlier suffixes.
        /// </summary>
        private string caption;
        internal event Hydrocom6.Intern.Viewer.ViewerEventHandler OnShowMessage;
        /// <summary>
        /// Colour picker opened from column 3; it is disposed once a colour is chosen or when this
        /// form is activated again.
        /// </summary>
        private FrmColorPicker fcp;
        /// <summary>
        /// Column 2 cell of the row whose picker is open; fcp_OnColorSelected paints the chosen
        /// colour into it.
        /// </summary>
        private DataGridViewCell colorCell;


		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.GroupBox grpLineDef;
        private System.Windows.Forms.DataGridView dagLinedef;
        private System.Windows.Forms.TextBox txtTitel;
        private System.Windows.Forms.Label labTitel;
        private System.Windows.Forms.CheckBox chkUnitOnY;
        private System.Windows.Forms.Button butDelete;
        private System.Windows.Forms.Button butLoad;
        private System.Windows.Forms.ContextMenuStrip conList;
        private System.Windows.Forms.ToolStripMenuItem mitAdd;
        private System.Windows.Forms.ToolStripSeparator sep1;
        private System.Windows.Forms.ToolStripMenuItem mitDelete;
        private System.Windows.Forms.ToolTip totLineDef;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColumnheader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColumnFormula;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShowColor;
        private System.Windows.Forms.DataGridViewImageColumn colColor;
        private System.Windows.Forms.DataGridViewComboBoxColumn colLinestyle;
        private System.Windows.Forms.DataGridViewComboBoxColumn colWidth;
        private System.Windows.Forms.DataGridViewComboBoxColumn colSymbol;


        /// <summary>
        /// Setting this reloads the whole grid, so it must be assigned before the dialog is shown,
        /// and again after a file is loaded.
        /// </summary>
        internal Hydrocom6.Data.Linedefinition LineDef
        {
            get { return lineDef; }
            set 
            { 
                lineDef = value;
                LoadValues();
            }
        }

		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// isNew hides Delete, because there is no file yet. Columns 4 to 6 get their combo items
        /// here, before any rows exist. Cell values written later must match these items: the dash
        /// style and symbol texts from ComboBoxTemplates, and widths "1" to "10".
        /// </summary>
        public FrmLineDef(bool isNew)
		{
			InitializeComponent();
            this.isNew = isNew;
            butDelete.Enabled = !isNew;
            DataGridViewComboBoxColumn comStyle = (DataGridViewComboBoxColumn)dagLinedef.Columns[4];
            ComboBoxTemplates.DashStyleLoad(comStyle);
            DataGridViewComboBoxColumn comWidth = (DataGridViewComboBoxColumn)dagLinedef.Columns[5];
            ComboBoxTemplates.WidthLoad(comWidth, 1, 10);
            DataGridViewComboBoxColumn comSymbol = (DataGridViewComboBoxColumn)dagLinedef.Columns[6];
            ComboBoxTemplates.SymbolLoad(comSymbol);
            if (General.Licenstype == Intern.HTLicense.VersionType.Full)
                maxRows = 13;
            else
                maxRows = 25;
            caption = this.Text;

            totLineDef.SetToolTip(butDelete, RMain.PropertiesDelete);
            totLineDef.SetToolTip(butLoad, RMain.PropertiesLoad);
            totLineDef.SetToolTip(butSave, RMain.PropertiesSave);
		}

        private void FrmLineDef_Load(object sender, System.EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }


        /// <summary>
        /// Each Rows.Add first fires dagLinedef_RowsAdded, which writes defaults, and this loop
        /// then overwrites them. Rows[0] is read after the loop, so lineDef must contain at least
        /// one row. Row 0 is frozen and its colour picker, style, width and symbol cells are
        /// read-only, so only its title and formula can be edited.
        /// </summary>
        private void LoadValues()
        {
            dagLinedef.Rows.Clear();
            txtTitel.Text = lineDef.Name;
            chkUnitOnY.Checked = lineDef.UnitsOnY;
            foreach (Hydrocom6.Data.Linerow row in lineDef.LineRows)
            {
                dagLinedef.Rows.Add(new object[6]);
                DataGridViewRow rowTmp = dagLinedef.Rows[dagLinedef.Rows.Count - 1];
                rowTmp.HeaderCell.Value = row.Variable;
                rowTmp.Cells[0].Value = row.Axistitle;
                rowTmp.Cells[1].Value = row.Formula;
                // The colour is stored by name, and Cells[2].Style.BackColor is the value
                // SaveValues reads back through Color.Name.
                rowTmp.Cells[2].Style.BackColor = Color.FromName(row.LineColor);
                rowTmp.Cells[2].ToolTipText = row.LineColor;
                rowTmp.Cells[2].Style.SelectionBackColor = Color.White;
                rowTmp.Cells[3].Value = global::Hydrocom6.Properties.Resources.color;
                rowTmp.Cells[3].Style.SelectionBackColor = Color.White;
                rowTmp.Cells[3].ReadOnly = true;
                rowTmp.Cells[4].Value = ComboBoxTemplates.GetDashStyleText(row.LineStyle);
                rowTmp.Cells[5].Value = row.LineWidth;
                rowTmp.Cells[6].Value = ComboBoxTemplates.GetSymboltext(row.LineSymbol);
            }
            for(int i = 3;i <= 6;i++)dagLinedef.Rows[0].Cells[i].ReadOnly = true;
            dagLinedef.Update();
            dagLinedef.Refresh();
            dagLinedef.Rows[0].Frozen = true;
            this.Text = caption + " : " + Utils.GetFilenameOnly(lineDef.Filename, true);
        }

        /// <summary>
        /// Rebuilds LineRows from scratch in grid order, taking each row's variable from its header
        /// cell. Every cell in columns 0, 1, 4, 5 and 6 must be non-null, because ToString is
        /// called on each one.
        /// </summary>
        private void SaveValues()
        {
            lineDef.LineRows.Clear();
            lineDef.Name = txtTitel.Text;
            if (lineDef.UnitsOnY != chkUnitOnY.Checked) lineDef.ValueChanged = true;
            lineDef.UnitsOnY = chkUnitOnY.Checked;
            string tmp = "";
            for (int i = 0; i < dagLinedef.Rows.Count;i++)
            {
                Hydrocom6.Data.Linerow row = new Hydrocom6.Data.Linerow();
                row.Variable = dagLinedef.Rows[i].HeaderCell.Value.ToString();
                tmp = dagLinedef.Rows[i].Cells[0].Value.ToString();
                if (tmp != row.Axistitle) lineDef.ValueChanged = true;
                row.Axistitle = tmp;
                tmp = dagLinedef.Rows[i].Cells[1].Value.ToString();
                if (tmp != row.Formula) lineDef.ValueChanged = true;
                row.Formula = tmp;
                // Colour comes from the cell's back colour, not its value, which is a blank
                // placeholder.
                row.LineColor = dagLinedef.Rows[i].Cells[2].Style.BackColor.Name;
                tmp = dagLinedef.Rows[i].Cells[4].Value.ToString();
                if (tmp != row.LineStyle) lineDef.ValueChanged = true;
                // The grid shows localised dash style text, which is converted back to the stored
                // style name here; the symbol is converted the same way further down.
                row.LineStyle = ComboBoxTemplates.GetDashStyleName(tmp);
                tmp = dagLinedef.Rows[i].Cells[5].Value.ToString();
                if (tmp != row.LineWidth) lineDef.ValueChanged = true;
                row.LineWidth = tmp;
                tmp = ComboBoxTemplates.GetSymbolname(dagLinedef.Rows[i].Cells[6].Value.ToString());
                if (tmp != row.LineSymbol) lineDef.ValueChanged = true;
                row.LineSymbol = tmp;
                lineDef.LineRows.Add(row);
            }
        }

        /// <summary>
        /// Writes the edits into lineDef before closing; Cancel skips this, so lineDef keeps its
        /// earlier values.
        /// </summary>
        private void butOK_Click(object sender, System.EventArgs e)
        {
            SaveValues();
            System.Windows.Forms.Application.DoEvents();
            DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Dispose();
        }

        private void butCancel_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.DoEvents();
            base.Dispose();
        }

        private void FrmLineDef_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Prefers a help file with the current language appended, such as
            // Help\Hydrocom6<Language>.chm under the startup path, and falls back to the plain
            // Hydrocom6.chm. Both open the same topic id.
            if (!File.Exists(Application.StartupPath + @"\Help\Hydrocom6" + General.Language + ".chm"))
                Help.ShowHelp(this, @"Help\Hydrocom6.chm", HelpNavigator.TopicId, "10123");
            else
            Help.ShowHelp(this, @"Help\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10123");
        }

        /// <summary>
        /// F1 opens the same help topic as the title-bar help button.
        /// </summary>
        private void FrmLineDef_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            FrmLineDef_HelpButtonClicked(sender, new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// The suggested file name comes from the title text. SaveValues runs only if the user
        /// confirms the dialog, and Delete is enabled afterwards because a file now exists.
        /// </summary>
        private void butSave_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog diaSave = new SaveFileDialog();
            diaSave.InitialDirectory = General.DefKBFFolder;
            diaSave.Filter = RMain.Lineformat + "(*.KBF)|*.KBF";
            diaSave.FileName = Utils.ParseToFile(txtTitel.Text);
            if (diaSave.ShowDialog() == DialogResult.OK)
            {
                SaveValues();
                lineDef.Save(diaSave.FileName);
                butDelete.Enabled = true;
                if (OnShowMessage != null) OnShowMessage(sender, new ViewerElementArgs(RMain.PropertiesSaved));

            }
        }

        /// <summary>
        /// Any exception from validation, for example while a row is still being filled during
        /// Rows.Add, is ignored.
        /// </summary>
        private void dagLinedef_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CheckValues();
            }
            catch { }
        }

        /// <summary>
        /// The loaded definition is marked changed and then handed to the LineDef setter, which
        /// repopulates the grid and the title.
        /// </summary>
        private void butLoad_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog diaOpen = new OpenFileDialog();
            diaOpen.Filter = RMain.Lineformat + "(*.KBF)|*.KBF";
            diaOpen.InitialDirectory = General.DefKBFFolder;
            if (diaOpen.ShowDialog() == DialogResult.OK)
            {
                Hydrocom6.Data.Linedefinition lined = new Hydrocom6.Data.Linedefinition();
                lined.Load(diaOpen.FileName);
                lined.ValueChanged = true;
                LineDef = lined;
                butDelete.Enabled = false;
            }
        }

        private void butDelete_Click(object sender, System.EventArgs e)
        {
            // A return value of 0 counts as success; on any other value no message is shown and
            // Delete stays enabled.
            if (Utils.DeleteToRecylceBin(lineDef.Filename) == 0)
            {
                if (OnShowMessage != null) OnShowMessage(sender, new ViewerElementArgs(RMain.PropertiesDeleted));
                butDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Fires for every added row, from the menu or from LoadValues. It gives the row a header
        /// y&lt;index&gt; and defaults: black colour, solid style, width "1" and no symbol. Row 2,
        /// for example, becomes "y2".
        /// </summary>
        private void dagLinedef_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridViewRow rowTmp = dagLinedef.Rows[e.RowIndex];
            rowTmp.HeaderCell.Value = "y" + e.RowIndex.ToString();
            rowTmp.Cells[0].Value = " ";
            rowTmp.Cells[0].Value = " ";
            rowTmp.Cells[2].Value = " ";
            rowTmp.Cells[2].Style.BackColor = Color.Black;
            rowTmp.Cells[2].ToolTipText = Color.Black.Name;
            rowTmp.Cells[2].Style.SelectionBackColor = Color.White;
            rowTmp.Cells[4].Value = RCombo.Solid;
            rowTmp.Cells[5].Value = "1";
            rowTmp.Cells[6].Value = ComboBoxTemplates.GetSymboltext("None");
        }

        /// <summary>
        /// Rows are added only through this menu item, because the grid does not allow users to add
        /// rows. The item is disabled once the count reaches maxRows.
        /// </summary>
        private void mitAdd_Click(object sender, System.EventArgs e)
        {
            dagLinedef.Rows.Add();
            if (dagLinedef.Rows.Count == maxRows)
                mitAdd.Enabled = false;
            else
                mitAdd.Enabled = true;
        }

        /// <summary>
        /// Row 0 cannot be deleted. After a removal, headers from row 1 onward are renumbered, so
        /// deleting y2 out of y0..y3 leaves y0, y1, y2.
        /// </summary>
        private void mitDelete_Click(object sender, System.EventArgs e)
        {
            if (dagLinedef.SelectedCells.Count > 0)
            {
                DataGridViewRow rowTmp = dagLinedef.SelectedCells[0].OwningRow;
                if (rowTmp.Index > 0)
                {
                    dagLinedef.Rows.Remove(rowTmp);
                    for (int i = 1; i < dagLinedef.Rows.Count; i++)
                    {
                        rowTmp = dagLinedef.Rows[i];
                        rowTmp.HeaderCell.Value = "y" + i.ToString();
                    }
                    mitAdd.Enabled = true;
                    CheckValues();
                }
            }
            if (dagLinedef.Rows.Count == 1) mitDelete.Enabled = false;
        }

        /// <summary>
        /// Checks only column 0 (axis title) and column 1 (formula); blank or whitespace-only cells
        /// get an error marker. A grid with a single row also counts as a miss, so at least one row
        /// besides y0 is required.
        /// </summary>
        private void CheckValues()
        {
            int missCount = 0;
            butOK.Enabled = butSave.Enabled = true;
            foreach (DataGridViewRow row in dagLinedef.Rows)
            {
                for (int i = 0; i <= 1; i++)
                {
                    if (row.Cells[i].Value == null || row.Cells[i].Value.ToString().Trim() == "")
                    {
                        row.Cells[i].ErrorText = RErrorProvider.txtInput_Empty;
                        missCount++;
                    }
                    else
                        row.Cells[i].ErrorText = "";
                }
            }
            if (dagLinedef.Rows.Count <= 1) missCount++;
            if (missCount > 0) butOK.Enabled = butSave.Enabled = false;
        }

        private void dagLinedef_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Delete in the context menu is offered only for rows below row 0, which is the row
            // that may not be removed.
            if (e.RowIndex > 0) 
                mitDelete.Enabled = true;
            else
                mitDelete.Enabled = false;

            if (e.RowIndex < 0) return;
            // Column 3 is the colour icon. The picker is placed just under the clicked row and
            // left of the icon, based on the form and grid positions. For row 2 with 25-pixel
            // column headers and 22-pixel rows, the top is the form's Y plus the grid's Y plus 33
            // + 25 + 66.
            if (e.ColumnIndex == 3)
            {
                colorCell = dagLinedef.Rows[e.RowIndex].Cells[2];
                int x = this.Location.X + dagLinedef.Location.X + 8;
                int y = this.Location.Y + dagLinedef.Location.Y + 33;
                y += dagLinedef.ColumnHeadersHeight + (dagLinedef.Rows[0].Height * (e.RowIndex + 1));
                x += dagLinedef.RowHeadersWidth;
                for (int i = 0; i <= 3; i++) x += dagLinedef.Columns[i].Width;
                x -= 100; // ColorPicker-Border´s 
                fcp = new FrmColorPicker();
                fcp.OnColorSelected += new System.EventHandler(fcp_OnColorSelected);
                fcp.Location = new Point(x,y);
                fcp.SelectedColor = colorCell.Style.BackColor;
                fcp.Show();
            }
        }

        /// <summary>
        /// Copies the colour into the swatch cell's back and selection colours, so it stays visible
        /// while the cell is selected. The name goes into the tooltip and the tag.
        /// </summary>
        private void fcp_OnColorSelected(object sender, EventArgs e)
        {
            colorCell.Style.BackColor = fcp.SelectedColor;
            colorCell.Style.SelectionBackColor = fcp.SelectedColor;
            colorCell.ToolTipText = fcp.SelectedColor.Name;
            colorCell.Tag = fcp.SelectedColor.Name;
            fcp.Dispose();
        }

        /// <summary>
        /// Clicking back onto this form closes any open colour picker.
        /// </summary>
        private void FrmLineDef_Activated(object sender, System.EventArgs e)
        {
            if (fcp != null) fcp.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the columns added here fixes the indices 0 to 6 that the rest of the class
        /// uses. Users cannot add or delete rows directly, only through the conList menu, and cells
        /// enter edit mode as soon as they are entered.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLineDef));

            this.grpLineDef = new System.Windows.Forms.GroupBox();
            this.butDelete = new System.Windows.Forms.Button();
            this.butLoad = new System.Windows.Forms.Button();
            this.chkUnitOnY = new System.Windows.Forms.CheckBox();
            this.dagLinedef = new System.Windows.Forms.DataGridView();
            this.colColumnheader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColumnFormula = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShowColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColor = new System.Windows.Forms.DataGridViewImageColumn();
            this.colLinestyle = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colWidth = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSymbol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.conList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mitAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mitDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.txtTitel = new System.Windows.Forms.TextBox();
            this.labTitel = new System.Windows.Forms.Label();
            this.butSave = new System.Windows.Forms.Button();
            this.totLineDef = new System.Windows.Forms.ToolTip(this.components);
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.grpLineDef.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dagLinedef)).BeginInit();
            this.conList.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.grpLineDef, "grpLineDef");
            this.grpLineDef.Controls.Add(this.butDelete);
            this.grpLineDef.Controls.Add(this.butLoad);
            this.grpLineDef.Controls.Add(this.chkUnitOnY);
            this.grpLineDef.Controls.Add(this.dagLinedef);
            this.grpLineDef.Controls.Add(this.txtTitel);
            this.grpLineDef.Controls.Add(this.labTitel);
            this.grpLineDef.Controls.Add(this.butSave);
            this.grpLineDef.Name = "grpLineDef";
            this.grpLineDef.TabStop = false;

            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.BackgroundImage = global::Hydrocom6.Properties.Resources.RecycleBin;
            this.butDelete.Name = "butDelete";
            this.butDelete.UseVisualStyleBackColor = true;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);

            resources.ApplyResources(this.butLoad, "butLoad");
            this.butLoad.BackgroundImage = global::Hydrocom6.Properties.Resources.FormatLoad;
            this.butLoad.Name = "butLoad";
            this.butLoad.UseVisualStyleBackColor = true;
            this.butLoad.Click += new System.EventHandler(this.butLoad_Click);

            resources.ApplyResources(this.chkUnitOnY, "chkUnitOnY");
            this.chkUnitOnY.Name = "chkUnitOnY";
            this.chkUnitOnY.UseVisualStyleBackColor = true;

            this.dagLinedef.AllowUserToAddRows = false;
            this.dagLinedef.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dagLinedef, "dagLinedef");
            this.dagLinedef.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dagLinedef.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.colColumnheader,
                this.colColumnFormula,
                this.colShowColor,
                this.colColor,
                this.colLinestyle,
                this.colWidth,
                this.colSymbol});
            this.dagLinedef.ContextMenuStrip = this.conList;
            this.dagLinedef.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dagLinedef.MultiSelect = false;
            this.dagLinedef.Name = "dagLinedef";
            this.dagLinedef.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dagLinedef.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dagLinedef_CellValueChanged);
            this.dagLinedef.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dagLinedef_RowsAdded);
            this.dagLinedef.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dagLinedef_CellClick);

            this.colColumnheader.FillWeight = 145F;
            resources.ApplyResources(this.colColumnheader, "colColumnheader");
            this.colColumnheader.Name = "colColumnheader";

            resources.ApplyResources(this.colColumnFormula, "colColumnFormula");
            this.colColumnFormula.Name = "colColumnFormula";

            this.colShowColor.FillWeight = 60F;
            resources.ApplyResources(this.colShowColor, "colShowColor");
            this.colShowColor.Name = "colShowColor";
            this.colShowColor.ReadOnly = true;
            this.colShowColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colShowColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.colColor.FillWeight = 16F;
            resources.ApplyResources(this.colColor, "colColor");
            this.colColor.Image = global::Hydrocom6.Properties.Resources.color;
            this.colColor.Name = "colColor";
            this.colColor.Resizable = System.Windows.Forms.DataGridViewTriState.False;

            resources.ApplyResources(this.colLinestyle, "colLinestyle");
            this.colLinestyle.Name = "colLinestyle";

            resources.ApplyResources(this.colWidth, "colWidth");
            this.colWidth.Name = "colWidth";
            this.colWidth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colWidth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;

            resources.ApplyResources(this.colSymbol, "colSymbol");
            this.colSymbol.Name = "colSymbol";

            this.conList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mitAdd,
                this.sep1,
                this.mitDelete});
            this.conList.Name = "conList";
            resources.ApplyResources(this.conList, "conList");

            this.mitAdd.Name = "mitAdd";
            resources.ApplyResources(this.mitAdd, "mitAdd");
            this.mitAdd.Click += new System.EventHandler(this.mitAdd_Click);

            this.sep1.Name = "sep1";
            resources.ApplyResources(this.sep1, "sep1");

            resources.ApplyResources(this.mitDelete, "mitDelete");
            this.mitDelete.Name = "mitDelete";
            this.mitDelete.Click += new System.EventHandler(this.mitDelete_Click);

            resources.ApplyResources(this.txtTitel, "txtTitel");
            this.txtTitel.Name = "txtTitel";

            this.labTitel.BackColor = System.Drawing.SystemColors.Control;
            this.labTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labTitel, "labTitel");
            this.labTitel.Name = "labTitel";

            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.BackgroundImage = global::Hydrocom6.Properties.Resources.FileSave16;
            this.butSave.Name = "butSave";
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);

            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);

            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);

            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.grpLineDef);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLineDef";
            this.Load += new System.EventHandler(this.FrmLineDef_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmLineDef_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.FrmLineDef_Activated);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmLineDef_HelpRequested);
            this.grpLineDef.ResumeLayout(false);
            this.grpLineDef.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dagLinedef)).EndInit();
            this.conList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
