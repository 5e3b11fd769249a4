/*
 * A dialog that sets where a ReportTable sits on the page, how big it is and how its frame looks,
 * and previews the result. The constructor stores the control list and the report table and sets
 * the unit precision. LoadValues then copies the table's values into the controls, converting
 * millimetres to inches when needed, and fills the table list from the ViewerTable controls.
 * Control events update the shared tableRectangle, which is in preview units of millimetres
 * divided by 1.3, and repaint panPage. OK writes the values back through SaveValues; Cancel only
 * disposes the form.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Hydrocom6.InternControls;
using Hydrocom6.Intern;
using Hydrocom6.Resources;
#endregion

namespace Hydrocom6.Report
{
	/// <summary>
	/// Formcontrol for arranging colums.
	/// </summary>
	public class FrmTable : Form
	{

		#region Variablendeklaration -------------------------------------------

		/// <summary>
		/// Kept in the same order as cobTable.Items, so cobTable.SelectedIndex indexes straight
		/// into this list.
		/// </summary>
		private List<ViewerTable> viewertables = new List<ViewerTable>();
		private List<Control> controlList;
		private ReportTable reporttable;
		private ViewerTable currentViewerTable;
		/// <summary>
		/// Rectangle drawn in the preview. pos_ValueChanged sets its position and
		/// CalculateTableRectangle sets its size.
		/// </summary>
		private Rectangle tableRectangle;
		private bool landscape, inches;
		/// <summary>
		/// CalculateTableRectangle uses this to turn preview units back into millimetres.
		/// LoadValues and SaveValues declare a local with the same name that hides it.
		/// </summary>
		private const double faktor = 1.3;

		#endregion

		#region Windows Form Designer generated code
		private GroupBox grpPosition;
		private Label labFrameColor;
		private PictureBox picLine;
		private ComboBox cobWidth;
		private Label label1;
		private NumericUpDown numWidth;
		private CheckBox chkAspectRatio;
		private NumericUpDown numVPos;
		private Label labVPos;
		private NumericUpDown numHPos;
		private NumericUpDown numHeight;
		private Label labHPos;
		private Label labWidth;
		private Label labHeight;
		private GroupBox grpTakeover;
		private ComboBox cobTable;
		private Label labTable;
		private GroupBox grpPicture;
		private Panel panPage;
		private Button butCancel;
		private Button butOK;
		private ErrorProvider errTable;
		private ToolTip totTable;
		private Container components = null;
		private ColorPicker cobFrameColor;

		internal FrmTable(List<Control> controlList, ReportTable rt, bool landscape, bool inches)
		{
			InitializeComponent();
			this.controlList = controlList;
			this.reporttable = rt;
			this.landscape = landscape;
			this.inches = inches;
			if (inches)
			{
				// In inch mode the fields show two decimals and step by 0.01 instead of the
				// designer's one decimal and step of 0.1.
				numVPos.DecimalPlaces = numWidth.DecimalPlaces = numHPos.DecimalPlaces = numHeight.DecimalPlaces = 2;
				numWidth.Increment = numHPos.Increment = numVPos.Increment = numHeight.Increment = new decimal(1, 0, 0, false, 2);
			}
			ComboBoxTemplates.WidthLoad(cobWidth, 0, 10);

			Utils.SetToolTipRange(labHPos, numHPos, totTable, RMain.RangeFrom);
			Utils.SetToolTipRange(labVPos, numVPos, totTable, RMain.RangeFrom);
			Utils.SetToolTipRange(labHeight, numHeight, totTable, RMain.RangeFrom);
			Utils.SetToolTipRange(labWidth, numWidth, totTable, RMain.RangeFrom);
			// Must run after InitializeComponent. Setting the numeric values here already raises
			// their change handlers, which redraw the preview.
			LoadValues();
		}
		/// <summary>
		/// Clean up all resources.
		/// </summary>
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
			components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTable));
			grpPosition = new GroupBox();
			cobFrameColor = new ColorPicker();
			labFrameColor = new Label();
			picLine = new PictureBox();
			cobWidth = new ComboBox();
			label1 = new Label();
			numWidth = new NumericUpDown();
			chkAspectRatio = new CheckBox();
			numVPos = new NumericUpDown();
			labVPos = new Label();
			numHPos = new NumericUpDown();
			numHeight = new NumericUpDown();
			labHPos = new Label();
			labWidth = new Label();
			labHeight = new Label();
			grpTakeover = new GroupBox();
			cobTable = new ComboBox();
			labTable = new Label();
			grpPicture = new GroupBox();
			panPage = new Panel();
			butCancel = new Button();
			butOK = new Button();
			errTable = new ErrorProvider(components);
			totTable = new ToolTip(components);
			grpPosition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(picLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numVPos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numHPos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numHeight)).BeginInit();
			grpTakeover.SuspendLayout();
			grpPicture.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(errTable)).BeginInit();
			SuspendLayout();
			// 
			// grpPosition
			// 
			resources.ApplyResources(grpPosition, "grpPosition");
			grpPosition.BackgroundImage = null;
			grpPosition.Controls.Add(cobFrameColor);
			grpPosition.Controls.Add(labFrameColor);
			grpPosition.Controls.Add(picLine);
			grpPosition.Controls.Add(cobWidth);
			grpPosition.Controls.Add(label1);
			grpPosition.Controls.Add(numWidth);
			grpPosition.Controls.Add(chkAspectRatio);
			grpPosition.Controls.Add(numVPos);
			grpPosition.Controls.Add(labVPos);
			grpPosition.Controls.Add(numHPos);
			grpPosition.Controls.Add(numHeight);
			grpPosition.Controls.Add(labHPos);
			grpPosition.Controls.Add(labWidth);
			grpPosition.Controls.Add(labHeight);
			errTable.SetError(grpPosition, resources.GetString("grpPosition.Error"));
			grpPosition.Font = null;
			errTable.SetIconAlignment(grpPosition, (ErrorIconAlignment)(resources.GetObject("grpPosition.IconAlignment")));
			errTable.SetIconPadding(grpPosition, (int)(resources.GetObject("grpPosition.IconPadding")));
			grpPosition.Name = "grpPosition";
			grpPosition.TabStop = false;
			totTable.SetToolTip(grpPosition, resources.GetString("grpPosition.ToolTip"));
			grpPosition.UseCompatibleTextRendering = true;
			// 
			// cobFrameColor
			// 
			resources.ApplyResources(cobFrameColor, "cobFrameColor");
			cobFrameColor.BackColor = SystemColors.Control;
			cobFrameColor.BackgroundImage = null;
			errTable.SetError(cobFrameColor, resources.GetString("cobFrameColor.Error"));
			cobFrameColor.Font = null;
			errTable.SetIconAlignment(cobFrameColor, (ErrorIconAlignment)(resources.GetObject("cobFrameColor.IconAlignment")));
			errTable.SetIconPadding(cobFrameColor, (int)(resources.GetObject("cobFrameColor.IconPadding")));
			cobFrameColor.MinimumSize = new Size(50, 21);
			cobFrameColor.Name = "cobFrameColor";
			cobFrameColor.SelectedColor = Color.Empty;
			totTable.SetToolTip(cobFrameColor, resources.GetString("cobFrameColor.ToolTip"));
			cobFrameColor.UseTranparent = false;
			cobFrameColor.SelectedIndexChanged += new EventHandler(pos_ValueChanged);
			// 
			// labFrameColor
			// 
			resources.ApplyResources(labFrameColor, "labFrameColor");
			labFrameColor.BackColor = SystemColors.Control;
			labFrameColor.BorderStyle = BorderStyle.Fixed3D;
			errTable.SetError(labFrameColor, resources.GetString("labFrameColor.Error"));
			errTable.SetIconAlignment(labFrameColor, (ErrorIconAlignment)(resources.GetObject("labFrameColor.IconAlignment")));
			errTable.SetIconPadding(labFrameColor, (int)(resources.GetObject("labFrameColor.IconPadding")));
			labFrameColor.Name = "labFrameColor";
			totTable.SetToolTip(labFrameColor, resources.GetString("labFrameColor.ToolTip"));
			// 
			// picLine
			// 
			resources.ApplyResources(picLine, "picLine");
			picLine.BackColor = SystemColors.Window;
			picLine.BackgroundImage = null;
			errTable.SetError(picLine, resources.GetString("picLine.Error"));
			picLine.Font = null;
			errTable.SetIconAlignment(picLine, (ErrorIconAlignment)(resources.GetObject("picLine.IconAlignment")));
			errTable.SetIconPadding(picLine, (int)(resources.GetObject("picLine.IconPadding")));
			picLine.ImageLocation = null;
			picLine.Name = "picLine";
			picLine.TabStop = false;
			totTable.SetToolTip(picLine, resources.GetString("picLine.ToolTip"));
			// 
			// cobWidth
			// 
			resources.ApplyResources(cobWidth, "cobWidth");
			cobWidth.BackgroundImage = null;
			cobWidth.DrawMode = DrawMode.OwnerDrawFixed;
			errTable.SetError(cobWidth, resources.GetString("cobWidth.Error"));
			cobWidth.Font = null;
			cobWidth.FormattingEnabled = true;
			errTable.SetIconAlignment(cobWidth, (ErrorIconAlignment)(resources.GetObject("cobWidth.IconAlignment")));
			errTable.SetIconPadding(cobWidth, (int)(resources.GetObject("cobWidth.IconPadding")));
			cobWidth.Name = "cobWidth";
			totTable.SetToolTip(cobWidth, resources.GetString("cobWidth.ToolTip"));
			cobWidth.DrawItem += new DrawItemEventHandler(cobWidth_DrawItem);
			cobWidth.SelectedIndexChanged += new EventHandler(pos_ValueChanged);
			cobWidth.TextChanged += new EventHandler(cob_TextChanged);
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.BackColor = SystemColors.Control;
			label1.BorderStyle = BorderStyle.Fixed3D;
			errTable.SetError(label1, resources.GetString("label1.Error"));
			errTable.SetIconAlignment(label1, (ErrorIconAlignment)(resources.GetObject("label1.IconAlignment")));
			errTable.SetIconPadding(label1, (int)(resources.GetObject("label1.IconPadding")));
			label1.Name = "label1";
			totTable.SetToolTip(label1, resources.GetString("label1.ToolTip"));
			// 
			// numWidth
			// 
			resources.ApplyResources(numWidth, "numWidth");
			numWidth.DecimalPlaces = 1;
			errTable.SetError(numWidth, resources.GetString("numWidth.Error"));
			errTable.SetIconAlignment(numWidth, (ErrorIconAlignment)(resources.GetObject("numWidth.IconAlignment")));
			errTable.SetIconPadding(numWidth, (int)(resources.GetObject("numWidth.IconPadding")));
			numWidth.Increment = new decimal(new int[] {1,
            0,
            0,
            65536});
			numWidth.Maximum = new decimal(new int[] {999999999,
            0,
            0,
            0});
			numWidth.Name = "numWidth";
			totTable.SetToolTip(numWidth, resources.GetString("numWidth.ToolTip"));
			numWidth.ValueChanged += new EventHandler(numWidth_Click);
			numWidth.Click += new EventHandler(numWidth_Click);
			// 
			// chkAspectRatio
			// 
			resources.ApplyResources(chkAspectRatio, "chkAspectRatio");
			chkAspectRatio.BackgroundImage = null;
			chkAspectRatio.Checked = true;
			chkAspectRatio.CheckState = CheckState.Checked;
			errTable.SetError(chkAspectRatio, resources.GetString("chkAspectRatio.Error"));
			chkAspectRatio.Font = null;
			errTable.SetIconAlignment(chkAspectRatio, (ErrorIconAlignment)(resources.GetObject("chkAspectRatio.IconAlignment")));
			errTable.SetIconPadding(chkAspectRatio, (int)(resources.GetObject("chkAspectRatio.IconPadding")));
			chkAspectRatio.Name = "chkAspectRatio";
			totTable.SetToolTip(chkAspectRatio, resources.GetString("chkAspectRatio.ToolTip"));
			chkAspectRatio.UseVisualStyleBackColor = true;
			chkAspectRatio.CheckedChanged += new EventHandler(chkAspectRatio_CheckedChanged);
			// 
			// numVPos
			// 
			resources.ApplyResources(numVPos, "numVPos");
			numVPos.DecimalPlaces = 1;
			errTable.SetError(numVPos, resources.GetString("numVPos.Error"));
			errTable.SetIconAlignment(numVPos, (ErrorIconAlignment)(resources.GetObject("numVPos.IconAlignment")));
			errTable.SetIconPadding(numVPos, (int)(resources.GetObject("numVPos.IconPadding")));
			numVPos.Increment = new decimal(new int[] {1,
            0,
            0,
            65536});
			numVPos.Maximum = new decimal(new int[] {999999999,
            0,
            0,
            0});
			numVPos.Minimum = new decimal(new int[] {999999999,
            0,
            0,
            -2147483648});
			numVPos.Name = "numVPos";
			totTable.SetToolTip(numVPos, resources.GetString("numVPos.ToolTip"));
			numVPos.ValueChanged += new EventHandler(pos_ValueChanged);
			// 
			// labVPos
			// 
			resources.ApplyResources(labVPos, "labVPos");
			labVPos.BackColor = SystemColors.Control;
			labVPos.BorderStyle = BorderStyle.Fixed3D;
			errTable.SetError(labVPos, resources.GetString("labVPos.Error"));
			errTable.SetIconAlignment(labVPos, (ErrorIconAlignment)(resources.GetObject("labVPos.IconAlignment")));
			errTable.SetIconPadding(labVPos, (int)(resources.GetObject("labVPos.IconPadding")));
			labVPos.Name = "labVPos";
			totTable.SetToolTip(labVPos, resources.GetString("labVPos.ToolTip"));
			// 
			// numHPos
			// 
			resources.ApplyResources(numHPos, "numHPos");
			numHPos.DecimalPlaces = 1;
			errTable.SetError(numHPos, resources.GetString("numHPos.Error"));
			errTable.SetIconAlignment(numHPos, (ErrorIconAlignment)(resources.GetObject("numHPos.IconAlignment")));
			errTable.SetIconPadding(numHPos, (int)(resources.GetObject("numHPos.IconPadding")));
			numHPos.Increment = new decimal(new int[] {1,
            0,
            0,
            65536});
			numHPos.Maximum = new decimal(new int[] {999999999,
            0,
            0,
            0});
			numHPos.Minimum = new decimal(new int[] {999999999,
            0,
            0,
            -2147483648});
			numHPos.Name = "numHPos";
			totTable.SetToolTip(numHPos, resources.GetString("numHPos.ToolTip"));
			numHPos.ValueChanged += new EventHandler(pos_ValueChanged);
			// 
			// numHeight
			// 
			resources.ApplyResources(numHeight, "numHeight");
			numHeight.DecimalPlaces = 1;
			errTable.SetError(numHeight, resources.GetString("numHeight.Error"));
			errTable.SetIconAlignment(numHeight, (ErrorIconAlignment)(resources.GetObject("numHeight.IconAlignment")));
			errTable.SetIconPadding(numHeight, (int)(resources.GetObject("numHeight.IconPadding")));
			numHeight.Increment = new decimal(new int[] {1,
            0,
            0,
            65536});
			numHeight.Maximum = new decimal(new int[] {999999999,
            0,
            0,
            0});
			numHeight.Name = "numHeight";
			totTable.SetToolTip(numHeight, resources.GetString("numHeight.ToolTip"));
			numHeight.ValueChanged += new EventHandler(numHeight_ValueChanged);
			// 
			// labHPos
			// 
			resources.ApplyResources(labHPos, "labHPos");
			labHPos.BackColor = SystemColors.Control;
			labHPos.BorderStyle = BorderStyle.Fixed3D;
			errTable.SetError(labHPos, resources.GetString("labHPos.Error"));
			errTable.SetIconAlignment(labHPos, (ErrorIconAlignment)(resources.GetObject("labHPos.IconAlignment")));
			errTable.SetIconPadding(labHPos, (int)(resources.GetObject("labHPos.IconPadding")));
			labHPos.Name = "labHPos";
			totTable.SetToolTip(labHPos, resources.GetString("labHPos.ToolTip"));
			// 
			// labWidth
			// 
			resources.ApplyResources(labWidth, "labWidth");
			labWidth.BackColor = SystemColors.Control;
			labWidth.BorderStyle = BorderStyle.Fixed3D;
			errTable.SetError(labWidth, resources.GetString("labWidth.Error"));
			errTable.SetIconAlignment(labWidth, (ErrorIconAlignment)(resources.GetObject("labWidth.IconAlignment")));
			errTable.SetIconPadding(labWidth, (int)(resources.GetObject("labWidth.IconPadding")));
			labWidth.Name = "labWidth";
			totTable.SetToolTip(labWidth, resources.GetString("labWidth.ToolTip"));
			// 
			// labHeight
			// 
			resources.ApplyResources(labHeight, "labHeight");
			labHeight.BackColor = SystemColors.Control;
			labHeight.BorderStyle = BorderStyle.Fixed3D;
			errTable.SetError(labHeight, resources.GetString("labHeight.Error"));
			errTable.SetIconAlignment(labHeight, (ErrorIconAlignment)(resources.GetObject("labHeight.IconAlignment")));
			errTable.SetIconPadding(labHeight, (int)(resources.GetObject("labHeight.IconPadding")));
			labHeight.Name = "labHeight";
			totTable.SetToolTip(labHeight, resources.GetString("labHeight.ToolTip"));
			// 
			// grpTakeover
			// 
			resources.ApplyResources(grpTakeover, "grpTakeover");
			grpTakeover.BackgroundImage = null;
			grpTakeover.Controls.Add(cobTable);
			grpTakeover.Controls.Add(labTable);
			errTable.SetError(grpTakeover, resources.GetString("grpTakeover.Error"));
			grpTakeover.Font = null;
			errTable.SetIconAlignment(grpTakeover, (ErrorIconAlignment)(resources.GetObject("grpTakeover.IconAlignment")));
			errTable.SetIconPadding(grpTakeover, (int)(resources.GetObject("grpTakeover.IconPadding")));
			grpTakeover.Name = "grpTakeover";
			grpTakeover.TabStop = false;
			totTable.SetToolTip(grpTakeover, resources.GetString("grpTakeover.ToolTip"));
			// 
			// cobTable
			// 
			resources.ApplyResources(cobTable, "cobTable");
			cobTable.BackgroundImage = null;
			errTable.SetError(cobTable, resources.GetString("cobTable.Error"));
			cobTable.Font = null;
			cobTable.FormattingEnabled = true;
			errTable.SetIconAlignment(cobTable, (ErrorIconAlignment)(resources.GetObject("cobTable.IconAlignment")));
			errTable.SetIconPadding(cobTable, (int)(resources.GetObject("cobTable.IconPadding")));
			cobTable.Name = "cobTable";
			totTable.SetToolTip(cobTable, resources.GetString("cobTable.ToolTip"));
			cobTable.SelectedIndexChanged += new EventHandler(cobTable_SelectedIndexChanged);
			cobTable.TextChanged += new EventHandler(cob_TextChanged);
			// 
			// labTable
			// 
			resources.ApplyResources(labTable, "labTable");
			labTable.BackColor = SystemColors.Control;
			labTable.BorderStyle = BorderStyle.Fixed3D;
			errTable.SetError(labTable, resources.GetString("labTable.Error"));
			errTable.SetIconAlignment(labTable, (ErrorIconAlignment)(resources.GetObject("labTable.IconAlignment")));
			errTable.SetIconPadding(labTable, (int)(resources.GetObject("labTable.IconPadding")));
			labTable.Name = "labTable";
			totTable.SetToolTip(labTable, resources.GetString("labTable.ToolTip"));
			// 
			// grpPicture
			// 
			resources.ApplyResources(grpPicture, "grpPicture");
			grpPicture.BackgroundImage = null;
			grpPicture.Controls.Add(panPage);
			errTable.SetError(grpPicture, resources.GetString("grpPicture.Error"));
			grpPicture.Font = null;
			errTable.SetIconAlignment(grpPicture, (ErrorIconAlignment)(resources.GetObject("grpPicture.IconAlignment")));
			errTable.SetIconPadding(grpPicture, (int)(resources.GetObject("grpPicture.IconPadding")));
			grpPicture.Name = "grpPicture";
			grpPicture.TabStop = false;
			totTable.SetToolTip(grpPicture, resources.GetString("grpPicture.ToolTip"));
			// 
			// panPage
			// 
			resources.ApplyResources(panPage, "panPage");
			panPage.BackColor = Color.White;
			panPage.BackgroundImage = null;
			panPage.BorderStyle = BorderStyle.FixedSingle;
			errTable.SetError(panPage, resources.GetString("panPage.Error"));
			panPage.Font = null;
			errTable.SetIconAlignment(panPage, (ErrorIconAlignment)(resources.GetObject("panPage.IconAlignment")));
			errTable.SetIconPadding(panPage, (int)(resources.GetObject("panPage.IconPadding")));
			panPage.Name = "panPage";
			totTable.SetToolTip(panPage, resources.GetString("panPage.ToolTip"));
			panPage.Paint += new PaintEventHandler(panPage_Paint);
			// 
			// butCancel
			// 
			resources.ApplyResources(butCancel, "butCancel");
			butCancel.BackgroundImage = null;
			errTable.SetError(butCancel, resources.GetString("butCancel.Error"));
			butCancel.Font = null;
			errTable.SetIconAlignment(butCancel, (ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment")));
			errTable.SetIconPadding(butCancel, (int)(resources.GetObject("butCancel.IconPadding")));
			butCancel.Image = Properties.Resources.cancel;
			butCancel.Name = "butCancel";
			totTable.SetToolTip(butCancel, resources.GetString("butCancel.ToolTip"));
			butCancel.UseVisualStyleBackColor = true;
			butCancel.Click += new EventHandler(butCancel_Click);
			// 
			// butOK
			// 
			resources.ApplyResources(butOK, "butOK");
			butOK.BackgroundImage = null;
			errTable.SetError(butOK, resources.GetString("butOK.Error"));
			butOK.Font = null;
			errTable.SetIconAlignment(butOK, (ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment")));
			errTable.SetIconPadding(butOK, (int)(resources.GetObject("butOK.IconPadding")));
			butOK.Image = Properties.Resources.accept;
			butOK.Name = "butOK";
			totTable.SetToolTip(butOK, resources.GetString("butOK.ToolTip"));
			butOK.UseVisualStyleBackColor = true;
			butOK.Click += new EventHandler(butOK_Click);
			// 
			// errTable
			// 
			errTable.ContainerControl = this;
			resources.ApplyResources(errTable, "errTable");
			// 
			// FrmTable
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			BackgroundImage = null;
			Controls.Add(butCancel);
			Controls.Add(butOK);
			Controls.Add(grpPicture);
			Controls.Add(grpTakeover);
			Controls.Add(grpPosition);
			Font = null;
			FormBorderStyle = FormBorderStyle.Fixed3D;
			HelpButton = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmTable";
			ShowInTaskbar = false;
			totTable.SetToolTip(this, resources.GetString("$this.ToolTip"));
			TopMost = true;
			Load += new EventHandler(FrmTable_Load);
			HelpButtonClicked += new CancelEventHandler(FrmTable_HelpButtonClicked);
			HelpRequested += new HelpEventHandler(this.FrmTable_HelpRequested);
			grpPosition.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(picLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numVPos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numHPos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numHeight)).EndInit();
			grpTakeover.ResumeLayout(false);
			grpPicture.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(errTable)).EndInit();
			ResumeLayout(false);
		}

		#endregion
		#region Eventhandling

		private void FrmTable_Load(object sender, EventArgs e)
		{
			Utils.LoadSpecialIcon(this);
		}
		#endregion
		#region Events

		private void LoadValues()
		{
			cobFrameColor.SelectedColor = reporttable.FrameColor;
			cobWidth.Text = reporttable.FrameWidth.ToString();
			// A stored X of 254 mm becomes 254 / 25.4 = 10.00 in.
			decimal faktor = decimal.One;
			if (inches) faktor = (decimal)25.4;
			numHPos.Value = reporttable.X / faktor;
			numVPos.Value = reporttable.Y / faktor;
			numWidth.Value = reporttable.Width / faktor;
			numHeight.Value = reporttable.Height / faktor;
			chkAspectRatio.Checked = reporttable.HoldAspectratio;

			SetLabels();
			FillCombobox();
		}

		private void SaveValues()
		{
			reporttable.Viewertable = currentViewerTable;
			reporttable.HoldAspectratio = chkAspectRatio.Checked;
			decimal faktor = decimal.One;
			if (inches) faktor = (decimal)25.4;
			// Converting back truncates to whole millimetres: 10.005 in × 25.4 = 254.127, stored
			// as 254.
			reporttable.X = (int)(numHPos.Value * faktor);
			reporttable.Y = (int)(numVPos.Value * faktor);
			reporttable.Height = (int)(numHeight.Value * faktor);
			reporttable.Width = (int)(numWidth.Value * faktor);
			// Convert.ToSingle and Convert.ToInt32 throw on width text that is not numeric;
			// cob_TextChanged flags such input through errTable.
			reporttable.LineStyle = new Pen(cobFrameColor.SelectedColor, Convert.ToSingle(cobWidth.Text));
			reporttable.FrameColor = cobFrameColor.SelectedColor;
			reporttable.FrameWidth = Convert.ToInt32(cobWidth.Text);
		}

		private void butOK_Click(object sender, EventArgs e)
		{
			SaveValues();
			// DialogResult is set before Dispose so the caller sees OK.
			this.DialogResult = DialogResult.OK;
			this.Dispose();
		}

		private void butCancel_Click(object sender, EventArgs e)
		{
			this.Dispose();
		}

		private void FrmTable_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Uses the language-neutral help file when no file for General.Language exists.
			if (!System.IO.File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm"))
				Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10167");
			else
				Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10167");
		}

		private void FrmTable_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// F1 opens the same help topic as the title-bar help button.
			FrmTable_HelpButtonClicked(sender, new CancelEventArgs());
		}
		#endregion
		#region Events Combobox
		private void cobFrameColor_DrawItem(object sender, DrawItemEventArgs e)
		{
			ComboBoxTemplates.ColorDrawItem(sender, e);
		}
		/// <summary>
		/// Draws each width entry solid and in the current frame colour.
		/// </summary>
		private void cobWidth_DrawItem(object sender, DrawItemEventArgs e)
		{
			Color c = cobFrameColor.SelectedColor;
			float width = 0;
			float.TryParse(cobWidth.Text, out width);
			DashStyle ds = DashStyle.Solid;
			ComboBoxTemplates.WidthDrawItem(sender, e, c, ds);
		}
		#endregion
		/// <summary>
		/// Picks the first table by default, then the one whose title matches the stored
		/// Viewertable. Setting the combo text to an item's text selects that item, which runs
		/// cobTable_SelectedIndexChanged. If the list holds no ViewerTable, the combo stays empty
		/// and currentViewerTable stays null.
		/// </summary>
		private void FillCombobox()
		{
			foreach (Control c in controlList)
			{
				if (c is ViewerTable)
				{
					ViewerTable vt = (ViewerTable)c;
					cobTable.Items.Add(vt.Title);
					viewertables.Add(vt);
				}
			}
			if (cobTable.Items.Count > 0) cobTable.Text = cobTable.Items[0].ToString();
			if (reporttable.Viewertable != null)
				for (int i = 0; i < cobTable.Items.Count; i++)
				{
					if (cobTable.Items[i].ToString() == reporttable.Viewertable.Title)
						cobTable.Text = cobTable.Items[i].ToString();
				}
		}

		private void cobTable_SelectedIndexChanged(object sender, EventArgs e)
		{
			currentViewerTable = viewertables[cobTable.SelectedIndex];
			CalculateTableRectangle(true);
			panPage.Refresh();
		}

		private void pos_ValueChanged(object sender, EventArgs e)
		{
			// Converts to preview units: 130 mm / 1.3 = 100. In inch mode, 2 in gives 50.8 mm /
			// 1.3 = 39 after truncation.
			float xx = (float)(numHPos.Value / ((decimal)1.3));
			float yy = (float)(numVPos.Value / ((decimal)1.3));
			if (inches)
			{
				 xx = (float)(numHPos.Value * (decimal)25.4 / (decimal)1.3);
				 yy = (float)(numVPos.Value * (decimal)25.4 / (decimal)1.3);
			}
			tableRectangle =
				new Rectangle((int)xx, (int)yy, tableRectangle.Width, tableRectangle.Height);
			panPage.Refresh();
		}

		private void numWidth_Click(object sender, EventArgs e)
		{
			CalculateTableRectangle(true);
		}

		private void numHeight_ValueChanged(object sender, EventArgs e)
		{
			CalculateTableRectangle(false);
		}

		private void chkAspectRatio_CheckedChanged(object sender, EventArgs e)
		{
			CalculateTableRectangle(true);
		}

		/// <summary>
		/// byWidth tells CalculateByAspectratio which side leads: width and aspect-ratio changes
		/// pass true, height changes pass false. Writing the adjusted sizes back re-raises the
		/// numeric handlers, which run this method again. Any exception, such as a value outside
		/// the control's range, is swallowed.
		/// </summary>
		private void CalculateTableRectangle(bool byWidth)
		{
			try
			{
				float width = (float)(numWidth.Value / ((decimal)1.3));
				float height = (float)(numHeight.Value / ((decimal)1.3));
				if (inches)
				{
					width = (float)(numWidth.Value * (decimal)25.4 / (decimal)1.3);
					height = (float)(numHeight.Value * (decimal)25.4 / (decimal)1.3);
				}
				SizeF ssize = new SizeF(width, height);
				if (chkAspectRatio.Checked)
				{
					ssize = reporttable.CalculateByAspectratio(ssize, currentViewerTable.Size, byWidth);
					if (inches)
					{
						// Converts preview units back: 100 preview units × 1.3 = 130 mm, and 130 /
						// 25.4 ≈ 5.12 in.
						numWidth.Value = (decimal)(ssize.Width / 25.4f * faktor);
						numHeight.Value = (decimal)(ssize.Height / 25.4f * faktor);
					}
					else
					{
						numWidth.Value = (decimal)(ssize.Width * faktor);
						numHeight.Value = (decimal)(ssize.Height * faktor);
					}
				}
				// Keeps the current position and truncates the size to whole preview units.
				tableRectangle =
					new Rectangle(tableRectangle.X, tableRectangle.Y, (int)ssize.Width, (int)ssize.Height);
				panPage.Refresh();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fills the table area grey and lets the viewer table draw itself, with tableRectangle
		/// given as both the margin bounds and the page bounds. A width of 0 or less draws a
		/// one-pixel dotted outline, so a table with no frame still shows its bounds. Exceptions
		/// are swallowed, so painting never fails.
		/// </summary>
		private void panPage_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				Graphics g = e.Graphics;
				Brush brush = new SolidBrush(Color.LightGray);
				g.FillRectangle(brush, tableRectangle);
				PrintPageEventArgs ppea = new PrintPageEventArgs(g, tableRectangle, tableRectangle, new PageSettings());
				currentViewerTable.DrawTable(ppea);
				int lineWidth = Convert.ToInt32(cobWidth.Text);
				if (lineWidth > 0)
				{
					Pen pen = new Pen(cobFrameColor.SelectedColor, (float)lineWidth);
					g.DrawRectangle(pen, tableRectangle);
				}
				else
				{
					Pen pen = new Pen(cobFrameColor.SelectedColor, 1f);
					pen.DashStyle = DashStyle.Dot;
					g.DrawRectangle(pen, tableRectangle);
				}
				brush.Dispose();
			}
			catch
			{ }
		}

		private void cob_TextChanged(object sender, EventArgs e)
		{
			// Sets or clears the input error on the edited combo; butOK is passed along with it.
			if (!ComboBoxTemplates.CheckComboInput(sender, ""))
				Utils.SetErrorprovider(errTable, (Control)sender, RErrorProvider.cobInput, butOK);
			else
				Utils.SetErrorprovider(errTable, (Control)sender, "", butOK);
		}

		/// <summary>
		/// Each label's text must end in a four-character unit suffix, which is replaced. Both
		/// "(mm)" and "(in)" are four characters, so repeated calls stay consistent. A label
		/// shorter than four characters would make Substring throw.
		/// </summary>
		private void SetLabels()
		{
			string einheit = "(mm)";
			if (inches)
			{
				einheit = "(in)";
			}
			int length = einheit.Length;
			labHPos.Text = labHPos.Text.Substring(0, labHPos.Text.Length - 4) + einheit;
			labVPos.Text = labVPos.Text.Substring(0, labVPos.Text.Length - 4) + einheit;
			labHeight.Text = labHeight.Text.Substring(0, labHeight.Text.Length - 4) + einheit;
			labWidth.Text = labWidth.Text.Substring(0, labWidth.Text.Length - 4) + einheit;
		}

	}
}
