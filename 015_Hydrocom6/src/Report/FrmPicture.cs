/*
 * Dialog that edits one report picture item: the frame colour and width, the position and size,
 * and which image it shows. The constructor copies the item into the controls through LoadValues.
 * The value-changed handlers then keep imageRectangle, a scaled preview on panPage, in step with
 * the spinners. OK writes the controls back through SaveValues and closes the form, while Cancel
 * only closes it. Lengths are stored on the item in millimetres and converted to inches for
 * display when the inches flag is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Hydrocom6.Intern;
using Hydrocom6.InternControls;
using Hydrocom6.Resources;

namespace Hydrocom6.Report
{
	/// <summary>Form to set specific properties of picture from the picturereport-generator.</summary>
	public class FrmPicture : Form
	{
		#region fields

		/// <summary>
		/// All controls of the report; FillCombobox searches them for viewers whose images can be
		/// taken over.
		/// </summary>
		private List<Control> controlList;
		/// <summary>
		/// Kept parallel to cobPicture.Items: images[i] belongs to item i, so the selected index
		/// can pick the image directly.
		/// </summary>
		private List<Image> images = new List<Image>();
		private ReportPicture reportPicture;
		private Bitmap image = null;
		/// <summary>
		/// Preview rectangle in panPage pixels, not millimetres; position and size are each divided
		/// by faktor to get here.
		/// </summary>
		private Rectangle imageRectangle;
		private bool landscape;
		private bool inches = false;
		private bool changes = false;                   //controls if the changing of a Textbox/Combobox should actually have influence on the data - will not have influence during initialisation
		/// <summary>
		/// Preview scale: a millimetre length divided by this gives preview pixels.
		/// pos_ValueChanged and CalculateImageRectangle use the same value as a literal.
		/// </summary>
		private const double faktor = 1.3d;
		private GroupBox grpPicture;
		private Button butChoose;
		private Panel panPage;
		private GroupBox grpPosition;
		private NumericUpDown numWidth;
		private CheckBox chkAspectRatio;
		private NumericUpDown numVPos;
		private Label labVPos;
		private NumericUpDown numHPos;
		private NumericUpDown numHeight;
		private Label labHPos;
		private Label labWidth;
		private Label labHeight;
		private Button butCancel;
		private Button butOK;
		private GroupBox grpTakeover;
		private ComboBox cobPicture;
		private Label labPicture;
		private Label labFrameColor;
		private PictureBox picLine;
		private ComboBox cobWidth;
		private Label label1;
		private ErrorProvider errPicture;
		private ToolTip totPicture;
		private ColorPicker cobFrameColor;
		private System.ComponentModel.IContainer components = null;

		#endregion fields

		/// <summary>Initialise a new instance of the Hydrocom6.Report.FrmPicture class.</summary>
		/// <param name="controlList">List of all controls of the report</param>
		/// <param name="rp">Item to edit</param>
		/// <param name="landscape">Landscape or portrait</param>
		/// <param name="inches">Use inch (true) or millimetres (false)</param>
		internal FrmPicture(List<Control> controlList, ReportPicture rp, bool landscape, bool inches)
		{
			InitializeComponent();
			this.controlList = controlList;
			this.reportPicture = rp;
			this.landscape = landscape;
			this.inches = inches;
			// Fills the frame width combo with the choices 0 to 10.
			ComboBoxTemplates.WidthLoad(cobWidth, 0, 10);
			Utils.SetToolTipRange(labHPos, numHPos, this.totPicture, RMain.RangeFrom);
			Utils.SetToolTipRange(labVPos, numVPos, this.totPicture, RMain.RangeFrom);
			Utils.SetToolTipRange(labHeight, numHeight, this.totPicture, RMain.RangeFrom);
			Utils.SetToolTipRange(labWidth, numWidth, this.totPicture, RMain.RangeFrom);
			// Inch values need two decimals and a 0.01 step, because one millimetre is only about
			// 0.04 in.
			if (inches) { this.numVPos.DecimalPlaces = this.numWidth.DecimalPlaces = this.numHPos.DecimalPlaces = this.numHeight.DecimalPlaces = 2; this.numVPos.Increment = this.numWidth.Increment = this.numHPos.Increment = this.numHeight.Increment = 0.01M; }
			// Runs last, because it needs the unit flag and the decimal settings above to be in
			// place.
			LoadValues();
		}

		private void FrmPicture_Load(object sender, EventArgs e)
		{
			Utils.LoadSpecialIcon(this);
		}

		private void LoadValues()
		{
			// Chart, histogram and classification items share one window title and hide the file
			// button. Only a plain picture can be loaded from disk.
			switch (reportPicture.TypeOfViewer)
			{
				case ReportItem.ViewerType.Classification:
					labPicture.Text = RMain.Classification;
					butChoose.Visible = false;
					Text = RMain.Linediagram + "/" + RMain.Histogram + "/" + RMain.Classification;
					break;
				case ReportItem.ViewerType.Chart:
					labPicture.Text = RMain.Linediagram;
					butChoose.Visible = false;
					Text = RMain.Linediagram + "/" + RMain.Histogram + "/" + RMain.Classification;
					break;
				case ReportItem.ViewerType.Histo:
					labPicture.Text = RMain.Histogram;
					butChoose.Visible = false;
					Text = RMain.Linediagram + "/" + RMain.Histogram + "/" + RMain.Classification;
					break;
				case ReportItem.ViewerType.Picture:
					labPicture.Text = RMain.PictureItem;
					butChoose.Visible = true;
					Text = RMain.PictureItem;
					break;
			}
			cobFrameColor.Text = reportPicture.FrameColor.Name;
			cobFrameColor.SelectedColor = reportPicture.FrameColor;
			cobWidth.Text = reportPicture.FrameWidth.ToString();
			// The item stores whole millimetres; in inch mode, X = 254 is shown as 254 / 25.4 =
			// 10.00.
			if (!inches) { numHPos.Value = reportPicture.X; numVPos.Value = reportPicture.Y; numWidth.Value = reportPicture.Width; numHeight.Value = reportPicture.Height; }
			else { numHPos.Value = (decimal)reportPicture.X / 25.4M; numVPos.Value = (decimal)reportPicture.Y / 25.4M; numWidth.Value = (decimal)reportPicture.Width / 25.4M; numHeight.Value = (decimal)reportPicture.Height / 25.4M; }
			// Changing Checked can raise chkAspectRatio_CheckedChanged and recompute the preview
			// before the image below is known.
			chkAspectRatio.Checked = reportPicture.HoldAspectratio;
			image = reportPicture.Image;
			if (image != null)
			{
				chkAspectRatio.Enabled = true;
				CalculateImageRectangle(true);
				panPage.Refresh();
			}
			else
			{
				chkAspectRatio.Enabled = chkAspectRatio.Checked = false;
				// With no image yet, the preview shows a placeholder: 20 / 1.3 gives 15 px and 100
				// / 1.3 gives 76 px after truncation.
				double x = 20 / faktor, y = 20 / faktor;
				double width = 100 / faktor, height = 100 / faktor;
				imageRectangle = new Rectangle((int)x, (int)y, (int)width, (int)height);
				butOK.Enabled = false;
				panPage.Refresh();
				// Set early here so FillCombobox takes the first listed image. In the image
				// branch, changes is still false, so the item's own image is kept.
				changes = true;
			}
			SetLabels();
			FillCombobox();
			changes = true;
		}

		/// <summary>
		/// Converts back to whole millimetres by truncation: 10.00 in times 25.4 gives 254. Convert
		/// throws if the width combo text is not a number.
		/// </summary>
		private void SaveValues()
		{
			reportPicture.Image = image;
			reportPicture.HoldAspectratio = chkAspectRatio.Checked;
			decimal y = 1;
			if (inches) y = 25.4M;
			reportPicture.X = (int)(numHPos.Value * y);
			reportPicture.Y = (int)(numVPos.Value * y);
			reportPicture.Height = (int)(numHeight.Value * y);
			reportPicture.Width = (int)(numWidth.Value * y);
			reportPicture.LineStyle = new Pen(cobFrameColor.SelectedColor, Convert.ToSingle(cobWidth.Text));
			reportPicture.FrameColor = cobFrameColor.SelectedColor;
			reportPicture.FrameWidth = Convert.ToInt32(cobWidth.Text);
		}

		private void butOK_Click(object sender, EventArgs e)
		{
			SaveValues();
			DialogResult = DialogResult.OK;
			// Cancel closes the same way but skips SaveValues and leaves DialogResult unset, so
			// the item is not written back from here.
			Dispose();
		}

		private void butCancel_Click(object sender, EventArgs e)
		{
			Dispose();
		}

		private void FrmPicture_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The help topic depends on the item kind; the file name carries the current language.
			if (reportPicture.TypeOfViewer == ReportItem.ViewerType.Picture)
				Help.ShowHelp(this, "Help\\Hydrocom6" + Intern.General.Language + ".chm", HelpNavigator.TopicId, "10168");
			else
				Help.ShowHelp(this, "Help\\Hydrocom6" + Intern.General.Language + ".chm", HelpNavigator.TopicId, "10165");
		}

		private void FrmPicture_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// F1 opens the same topic as the title-bar help button.
			FrmPicture_HelpButtonClicked(sender, new System.ComponentModel.CancelEventArgs());
		}

		private void butChoose_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = RMain.PictureFiles + " (*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.wmf)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.wmf";
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				chkAspectRatio.Enabled = true;
				Image loaded = Image.FromFile(dialog.FileName);
				// Anything other than a Bitmap, such as a metafile, is copied into a new Bitmap,
				// because image and the images list are typed as Bitmap.
				image = loaded as Bitmap ?? new Bitmap(loaded);
				CalculateImageRectangle(true); panPage.Refresh();
				// OK is enabled only when the control list held in errPicture.Tag is missing or
				// empty, so an invalid combo entry still blocks saving.
				if (errPicture.Tag != null)
				{
					List<Control> lfail = (List<Control>)errPicture.Tag;
					if (lfail.Count <= 0) butOK.Enabled = true;
				}
				else butOK.Enabled = true;
			}
		}

		private void FillCombobox()
		{
			foreach (Control control in controlList)
			{
				// Chart-type items may take over any histogram, line or classification viewer. A
				// picture item may take over only other picture viewers.
				if (reportPicture.TypeOfViewer == ReportItem.ViewerType.Histo || reportPicture.TypeOfViewer == ReportItem.ViewerType.Chart || reportPicture.TypeOfViewer == ReportItem.ViewerType.Classification)
				{
					if (control is ViewerHisto)
					{
						ViewerHisto histogram = (ViewerHisto)control;
						cobPicture.Items.Add(histogram.Title);
						images.Add(histogram.GetImage());
					}
					if (control is ViewerLine)
					{
						ViewerLine chart = (ViewerLine)control;
						cobPicture.Items.Add(chart.Title);
						images.Add(chart.GetImage());
					}
					if (control is ViewerClassifikation)
					{
						ViewerClassifikation classification = (ViewerClassifikation)control;
						cobPicture.Items.Add(classification.Title);
						images.Add(classification.Image);
					}
				}
				else
				{
					if (control is ViewerPicture)
					{
						ViewerPicture picture = (ViewerPicture)control;
						cobPicture.Items.Add(picture.Title);
						images.Add(picture.Image);
					}
				}
			}
			// With no matching viewer, the combo is disabled and the current image stays as it is.
			if (this.cobPicture.Items.Count > 0)
			{
				this.cobPicture.Text = cobPicture.Items[0].ToString();
				if (changes) image = (Bitmap)images[0];
			}
			else this.cobPicture.Enabled = false;
		}

		private void cobPicture_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skipped during LoadValues. Afterwards the choice is written to reportPicture at
			// once, before OK is pressed.
			if (changes)
			{
				chkAspectRatio.Enabled = true;
				image = (Bitmap)images[this.cobPicture.SelectedIndex];
				reportPicture.Image = image;
				CalculateImageRectangle(true); panPage.Refresh();
				if (errPicture.Tag != null)
				{
					List<Control> lfail = (List<Control>)errPicture.Tag;
					if (lfail.Count <= 0) butOK.Enabled = true;
				}
				else butOK.Enabled = true;
			}
		}

		private void cobFrameColor_DrawItem(object sender, DrawItemEventArgs e)
		{
			ComboBoxTemplates.ColorDrawItem(sender, e);
		}

		private void cobWidth_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Draws each width entry in the currently selected frame colour with a solid dash.
			Color color = cobFrameColor.SelectedColor;
			float width = 0;
			Single.TryParse(cobWidth.Text, out width);
			DashStyle dash = DashStyle.Solid;
			ComboBoxTemplates.WidthDrawItem(sender, e, color, dash);
		}

		private void picLine_Paint(object sender, PaintEventArgs e)
		{
			// A non-numeric width text makes Convert throw; the catch leaves the sample line blank
			// instead of failing the paint.
			try
			{
				Color color = cobFrameColor.SelectedColor;
				float width = Convert.ToSingle(this.cobWidth.Text);
				DashStyle dash = DashStyle.Solid;
				Graphics g = e.Graphics;
				Pen pen = new Pen(color, width);
				pen.DashStyle = dash;
				// Width 0 draws nothing, so the sample shows that no frame will be drawn.
				if (width > 0) g.DrawLine(pen, 1, 10, picLine.Width - 1, 10);
				pen.Dispose();
			}
			catch { }
		}

		private void cobWidth_SelectedIndexChanged(object sender, EventArgs e)
		{
			picLine.Refresh();
			panPage.Refresh();
		}

		private void numWidth_ValueChanged(object sender, EventArgs e)
		{
			// byWidth tells CalculateImageRectangle which side was edited and should drive the
			// aspect-ratio correction.
			CalculateImageRectangle(true);
		}

		private void numHeight_ValueChanged(object sender, EventArgs e)
		{
			CalculateImageRectangle(false);
		}

		/// <summary>
		/// Also wired to the frame colour and width combos, so those changes repaint the preview.
		/// Example: 26 mm becomes 26 / 1.3 = 20 px.
		/// </summary>
		private void pos_ValueChanged(object sender, EventArgs e)
		{
			float x = (float)(this.numHPos.Value / 1.3M);
			float y = (float)(this.numVPos.Value / 1.3M);
			if (inches)
			{
				x = (float)(this.numHPos.Value * 25.4M / 1.3M);
				y = (float)(this.numVPos.Value * 25.4M / 1.3M);
			}
			// Size is kept; only the top-left corner moves.
			imageRectangle = new Rectangle((int)x, (int)y, imageRectangle.Width, imageRectangle.Height);
			panPage.Refresh();
		}

		private void chkAspectRatio_CheckedChanged(object sender, EventArgs e)
		{
			CalculateImageRectangle(true);
		}

		/// <summary>
		/// Converts the spinner size to preview pixels; 130 mm becomes 100 px. With aspect ratio on
		/// and an image present, ReportPicture.CalculateByAspectratio adjusts that size. The result
		/// is scaled back by faktor into the spinners, which can raise their ValueChanged handlers
		/// and re-enter here. A value outside a spinner's range throws, and the catch then leaves
		/// the rectangle unchanged.
		/// </summary>
		private void CalculateImageRectangle(bool byWidth)
		{
			try
			{
				float width = (float)(this.numWidth.Value / 1.3M);
				float height = (float)(this.numHeight.Value / 1.3M);
				if (inches)
				{
					width = (float)(this.numWidth.Value * 25.4M / 1.3M);
					height = (float)(this.numHeight.Value * 25.4M / 1.3M);
				}
				SizeF fsize = new SizeF(width, height);
				if (chkAspectRatio.Checked)
				{
					if (image != null)
					{
						fsize = reportPicture.CalculateByAspectratio(fsize, image.Size, byWidth);
						if (inches)
						{
							this.numWidth.Value = (decimal)(fsize.Width / 25.4f * faktor);
							this.numHeight.Value = (decimal)(fsize.Height / 25.4f * faktor);
						}
						else
						{
							this.numWidth.Value = (decimal)(fsize.Width * faktor);
							this.numHeight.Value = (decimal)(fsize.Height * faktor);
						}
					}
				}
				// The position is taken from the old rectangle, so a size change never moves the
				// preview.
				imageRectangle = new Rectangle(imageRectangle.X, imageRectangle.Y, (int)fsize.Width, (int)fsize.Height);
				panPage.Refresh();
			}
			catch { }
		}

		/// <summary>
		/// Paints a grey box with the image stretched into it, then the frame. A width of 0 still
		/// gets a dotted 1 px outline in the preview so the area stays visible.
		/// </summary>
		private void panPage_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				Graphics g = e.Graphics;
				Brush b = new SolidBrush(Color.LightGray);
				g.FillRectangle(b, imageRectangle);
				if (image != null) g.DrawImage(image, imageRectangle);
				// A non-numeric width throws here and the rest of the paint is skipped.
				int width = Convert.ToInt32(this.cobWidth.Text);
				if (width > 0)
				{
                    Pen pen = new Pen(cobFrameColor.SelectedColor, (float)width);
					g.DrawRectangle(pen, imageRectangle);
				}
				else
				{
					Pen pen = new Pen(cobFrameColor.SelectedColor, 1f);
					pen.DashStyle = DashStyle.Dot;
					g.DrawRectangle(pen, imageRectangle);
				}
				b.Dispose();
			}
			catch { }
		}

		private void cob_TextChanged(object sender, EventArgs e)
		{
			// A failed check puts the input error message on the combo; an empty message clears
			// it. butOK is passed so the helper can block or allow saving.
			if (!ComboBoxTemplates.CheckComboInput(sender, "")) Utils.SetErrorprovider(this.errPicture, (Control)sender, RErrorProvider.cobInput, this.butOK);
			else Utils.SetErrorprovider(this.errPicture, (Control)sender, "", this.butOK);
		}

		/// <summary>
		/// Each label is taken to end in a four-character unit such as "(mm)", which is cut off and
		/// replaced. Both unit texts are four characters, so repeated calls keep the length. A
		/// label shorter than four characters would throw.
		/// </summary>
		private void SetLabels()
		{
			string inch = "(mm)";
			if (inches) { inch = "(in)"; }
			int count = inch.Length;
			this.labHPos.Text = this.labHPos.Text.Substring(0, labHPos.Text.Length - 4) + inch;
			this.labVPos.Text = this.labVPos.Text.Substring(0, labVPos.Text.Length - 4) + inch;
			this.labHeight.Text = this.labHeight.Text.Substring(0, labHeight.Text.Length - 4) + inch;
			this.labWidth.Text = this.labWidth.Text.Substring(0, labWidth.Text.Length - 4) + inch;
		}

		#region WindowsFormDesigner generated code

		/// <summary>Cleans up resources</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// components owns the error provider and the tooltip created in
				// InitializeComponent.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>Windowsdesigner supported metods - don't edit</summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPicture));
			grpPicture = new GroupBox();
			butChoose = new Button();
			panPage = new Panel();
			grpPosition = new GroupBox();
			cobFrameColor = new Hydrocom6.InternControls.ColorPicker();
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
			butCancel = new Button();
			butOK = new Button();
			grpTakeover = new GroupBox();
			cobPicture = new ComboBox();
			labPicture = new Label();
			errPicture = new ErrorProvider(components);
			totPicture = new ToolTip(components);
			grpPicture.SuspendLayout();
			grpPosition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picLine).BeginInit();
			((System.ComponentModel.ISupportInitialize)numWidth).BeginInit();
			((System.ComponentModel.ISupportInitialize)numVPos).BeginInit();
			((System.ComponentModel.ISupportInitialize)numHPos).BeginInit();
			((System.ComponentModel.ISupportInitialize)numHeight).BeginInit();
			grpTakeover.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)errPicture).BeginInit();
			SuspendLayout();
			// 
			// grpPicture
			// 
			resources.ApplyResources(grpPicture, "grpPicture");
			grpPicture.AccessibleDescription = null;
			grpPicture.AccessibleName = null;
			grpPicture.BackgroundImage = null;
			grpPicture.Controls.Add(butChoose);
			grpPicture.Controls.Add(panPage);
			errPicture.SetError(grpPicture, resources.GetString("grpPicture.Error"));
			grpPicture.Font = null;
			errPicture.SetIconAlignment(grpPicture, (ErrorIconAlignment)resources.GetObject("grpPicture.IconAlignment"));
			errPicture.SetIconPadding(grpPicture, (int)resources.GetObject("grpPicture.IconPadding"));
			grpPicture.Name = "grpPicture";
			grpPicture.TabStop = false;
			totPicture.SetToolTip(grpPicture, resources.GetString("grpPicture.ToolTip"));
			// 
			// butChoose
			// 
			resources.ApplyResources(butChoose, "butChoose");
			butChoose.AccessibleDescription = null;
			butChoose.AccessibleName = null;
			butChoose.BackgroundImage = Properties.Resources.FileOpen;
			errPicture.SetError(butChoose, resources.GetString("butChoose.Error"));
			butChoose.Font = null;
			errPicture.SetIconAlignment(butChoose, (ErrorIconAlignment)resources.GetObject("butChoose.IconAlignment"));
			errPicture.SetIconPadding(butChoose, (int)resources.GetObject("butChoose.IconPadding"));
			butChoose.Name = "butChoose";
			totPicture.SetToolTip(butChoose, resources.GetString("butChoose.ToolTip"));
			butChoose.UseVisualStyleBackColor = true;
			butChoose.Click += new EventHandler(butChoose_Click);
			// 
			// panPage
			// 
			resources.ApplyResources(panPage, "panPage");
			panPage.AccessibleDescription = null;
			panPage.AccessibleName = null;
			panPage.BackColor = Color.White;
			panPage.BackgroundImage = null;
			panPage.BorderStyle = BorderStyle.FixedSingle;
			errPicture.SetError(panPage, resources.GetString("panPage.Error"));
			panPage.Font = null;
			errPicture.SetIconAlignment(panPage, (ErrorIconAlignment)resources.GetObject("panPage.IconAlignment"));
			errPicture.SetIconPadding(panPage, (int)resources.GetObject("panPage.IconPadding"));
			panPage.Name = "panPage";
			totPicture.SetToolTip(panPage, resources.GetString("panPage.ToolTip"));
			panPage.Paint += new PaintEventHandler(panPage_Paint);
			// 
			// grpPosition
			// 
			resources.ApplyResources(grpPosition, "grpPosition");
			grpPosition.AccessibleDescription = null;
			grpPosition.AccessibleName = null;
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
			errPicture.SetError(grpPosition, resources.GetString("grpPosition.Error"));
			grpPosition.Font = null;
			errPicture.SetIconAlignment(grpPosition, (ErrorIconAlignment)resources.GetObject("grpPosition.IconAlignment"));
			errPicture.SetIconPadding(grpPosition, (int)resources.GetObject("grpPosition.IconPadding"));
			grpPosition.Name = "grpPosition";
			grpPosition.TabStop = false;
			totPicture.SetToolTip(grpPosition, resources.GetString("grpPosition.ToolTip"));
			grpPosition.UseCompatibleTextRendering = true;
			// 
			// cobFrameColor
			// 
			resources.ApplyResources(cobFrameColor, "cobFrameColor");
			cobFrameColor.AccessibleDescription = null;
			cobFrameColor.AccessibleName = null;
			cobFrameColor.BackColor = SystemColors.Control;
			cobFrameColor.BackgroundImage = null;
			errPicture.SetError(cobFrameColor, resources.GetString("cobFrameColor.Error"));
			cobFrameColor.Font = null;
			errPicture.SetIconAlignment(cobFrameColor, (ErrorIconAlignment)resources.GetObject("cobFrameColor.IconAlignment"));
			errPicture.SetIconPadding(cobFrameColor, (int)resources.GetObject("cobFrameColor.IconPadding"));
			cobFrameColor.MinimumSize = new Size(50, 21);
			cobFrameColor.Name = "cobFrameColor";
			cobFrameColor.SelectedColor = Color.Empty;
			totPicture.SetToolTip(cobFrameColor, resources.GetString("cobFrameColor.ToolTip"));
			cobFrameColor.UseTranparent = false;
			cobFrameColor.SelectedIndexChanged += new EventHandler(pos_ValueChanged);
			// 
			// labFrameColor
			// 
			resources.ApplyResources(labFrameColor, "labFrameColor");
			labFrameColor.AccessibleDescription = null;
			labFrameColor.AccessibleName = null;
			labFrameColor.BackColor = SystemColors.Control;
			labFrameColor.BorderStyle = BorderStyle.Fixed3D;
			errPicture.SetError(labFrameColor, resources.GetString("labFrameColor.Error"));
			errPicture.SetIconAlignment(labFrameColor, (ErrorIconAlignment)resources.GetObject("labFrameColor.IconAlignment"));
			errPicture.SetIconPadding(labFrameColor, (int)resources.GetObject("labFrameColor.IconPadding"));
			labFrameColor.Name = "labFrameColor";
			totPicture.SetToolTip(labFrameColor, resources.GetString("labFrameColor.ToolTip"));
			// 
			// picLine
			// 
			resources.ApplyResources(picLine, "picLine");
			picLine.AccessibleDescription = null;
			picLine.AccessibleName = null;
			picLine.BackColor = SystemColors.Window;
			picLine.BackgroundImage = null;
			errPicture.SetError(picLine, resources.GetString("picLine.Error"));
			picLine.Font = null;
			errPicture.SetIconAlignment(picLine, (ErrorIconAlignment)resources.GetObject("picLine.IconAlignment"));
			errPicture.SetIconPadding(picLine, (int)resources.GetObject("picLine.IconPadding"));
			picLine.ImageLocation = null;
			picLine.Name = "picLine";
			picLine.TabStop = false;
			totPicture.SetToolTip(picLine, resources.GetString("picLine.ToolTip"));
			picLine.Paint += new PaintEventHandler(picLine_Paint);
			// 
			// cobWidth
			// 
			resources.ApplyResources(cobWidth, "cobWidth");
			cobWidth.AccessibleDescription = null;
			cobWidth.AccessibleName = null;
			cobWidth.BackgroundImage = null;
			cobWidth.DrawMode = DrawMode.OwnerDrawFixed;
			errPicture.SetError(cobWidth, resources.GetString("cobWidth.Error"));
			cobWidth.Font = null;
			cobWidth.FormattingEnabled = true;
			errPicture.SetIconAlignment(cobWidth, (ErrorIconAlignment)resources.GetObject("cobWidth.IconAlignment"));
			errPicture.SetIconPadding(cobWidth, (int)resources.GetObject("cobWidth.IconPadding"));
			cobWidth.Name = "cobWidth";
			totPicture.SetToolTip(cobWidth, resources.GetString("cobWidth.ToolTip"));
			cobWidth.DrawItem += new DrawItemEventHandler(cobWidth_DrawItem);
			cobWidth.SelectedIndexChanged += new EventHandler(pos_ValueChanged);
			cobWidth.TextChanged += new EventHandler(cob_TextChanged);
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.AccessibleDescription = null;
			label1.AccessibleName = null;
			label1.BackColor = SystemColors.Control;
			label1.BorderStyle = BorderStyle.Fixed3D;
			errPicture.SetError(label1, resources.GetString("label1.Error"));
			errPicture.SetIconAlignment(label1, (ErrorIconAlignment)resources.GetObject("label1.IconAlignment"));
			errPicture.SetIconPadding(label1, (int)resources.GetObject("label1.IconPadding"));
			label1.Name = "label1";
			totPicture.SetToolTip(label1, resources.GetString("label1.ToolTip"));
			// 
			// numWidth
			// 
			resources.ApplyResources(numWidth, "numWidth");
			numWidth.AccessibleDescription = null;
			numWidth.AccessibleName = null;
			numWidth.DecimalPlaces = 1;
			errPicture.SetError(numWidth, resources.GetString("numWidth.Error"));
			errPicture.SetIconAlignment(numWidth, (ErrorIconAlignment)resources.GetObject("numWidth.IconAlignment"));
			errPicture.SetIconPadding(numWidth, (int)resources.GetObject("numWidth.IconPadding"));
			numWidth.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			numWidth.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			numWidth.Name = "numWidth";
			totPicture.SetToolTip(numWidth, resources.GetString("numWidth.ToolTip"));
			numWidth.ValueChanged += new EventHandler(numWidth_ValueChanged);
			// 
			// chkAspectRatio
			// 
			resources.ApplyResources(chkAspectRatio, "chkAspectRatio");
			chkAspectRatio.AccessibleDescription = null;
			chkAspectRatio.AccessibleName = null;
			chkAspectRatio.BackgroundImage = null;
			chkAspectRatio.Checked = true;
			chkAspectRatio.CheckState = CheckState.Checked;
			errPicture.SetError(chkAspectRatio, resources.GetString("chkAspectRatio.Error"));
			chkAspectRatio.Font = null;
			errPicture.SetIconAlignment(chkAspectRatio, (ErrorIconAlignment)resources.GetObject("chkAspectRatio.IconAlignment"));
			errPicture.SetIconPadding(chkAspectRatio, (int)resources.GetObject("chkAspectRatio.IconPadding"));
			chkAspectRatio.Name = "chkAspectRatio";
			totPicture.SetToolTip(chkAspectRatio, resources.GetString("chkAspectRatio.ToolTip"));
			chkAspectRatio.UseVisualStyleBackColor = true;
			chkAspectRatio.CheckedChanged += new EventHandler(chkAspectRatio_CheckedChanged);
			// 
			// numVPos
			// 
			resources.ApplyResources(numVPos, "numVPos");
			numVPos.AccessibleDescription = null;
			numVPos.AccessibleName = null;
			numVPos.DecimalPlaces = 1;
			errPicture.SetError(numVPos, resources.GetString("numVPos.Error"));
			errPicture.SetIconAlignment(numVPos, (ErrorIconAlignment)resources.GetObject("numVPos.IconAlignment"));
			errPicture.SetIconPadding(numVPos, (int)resources.GetObject("numVPos.IconPadding"));
			numVPos.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			numVPos.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			numVPos.Minimum = new decimal(new int[] { 999999999, 0, 0, -2147483648 });
			numVPos.Name = "numVPos";
			totPicture.SetToolTip(numVPos, resources.GetString("numVPos.ToolTip"));
			numVPos.ValueChanged += new EventHandler(pos_ValueChanged);
			// 
			// labVPos
			// 
			resources.ApplyResources(labVPos, "labVPos");
			labVPos.AccessibleDescription = null;
			labVPos.AccessibleName = null;
			labVPos.BackColor = SystemColors.Control;
			labVPos.BorderStyle = BorderStyle.Fixed3D;
			errPicture.SetError(labVPos, resources.GetString("labVPos.Error"));
			errPicture.SetIconAlignment(labVPos, (ErrorIconAlignment)resources.GetObject("labVPos.IconAlignment"));
			errPicture.SetIconPadding(labVPos, (int)resources.GetObject("labVPos.IconPadding"));
			labVPos.Name = "labVPos";
			totPicture.SetToolTip(labVPos, resources.GetString("labVPos.ToolTip"));
			// 
			// numHPos
			// 
			resources.ApplyResources(numHPos, "numHPos");
			numHPos.AccessibleDescription = null;
			numHPos.AccessibleName = null;
			numHPos.DecimalPlaces = 1;
			errPicture.SetError(numHPos, resources.GetString("numHPos.Error"));
			errPicture.SetIconAlignment(numHPos, (ErrorIconAlignment)resources.GetObject("numHPos.IconAlignment"));
			errPicture.SetIconPadding(numHPos, (int)resources.GetObject("numHPos.IconPadding"));
			numHPos.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			numHPos.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			numHPos.Minimum = new decimal(new int[] { 999999999, 0, 0, -2147483648 });
			numHPos.Name = "numHPos";
			totPicture.SetToolTip(numHPos, resources.GetString("numHPos.ToolTip"));
			numHPos.ValueChanged += new EventHandler(pos_ValueChanged);
			// 
			// numHeight
			// 
			resources.ApplyResources(numHeight, "numHeight");
			numHeight.AccessibleDescription = null;
			numHeight.AccessibleName = null;
			numHeight.DecimalPlaces = 1;
			errPicture.SetError(numHeight, resources.GetString("numHeight.Error"));
			errPicture.SetIconAlignment(numHeight, (ErrorIconAlignment)resources.GetObject("numHeight.IconAlignment"));
			errPicture.SetIconPadding(numHeight, (int)resources.GetObject("numHeight.IconPadding"));
			numHeight.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			numHeight.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			numHeight.Name = "numHeight";
			totPicture.SetToolTip(numHeight, resources.GetString("numHeight.ToolTip"));
			numHeight.ValueChanged += new EventHandler(numHeight_ValueChanged);
			// 
			// labHPos
			// 
			resources.ApplyResources(labHPos, "labHPos");
			labHPos.AccessibleDescription = null;
			labHPos.AccessibleName = null;
			labHPos.BackColor = SystemColors.Control;
			labHPos.BorderStyle = BorderStyle.Fixed3D;
			errPicture.SetError(labHPos, resources.GetString("labHPos.Error"));
			errPicture.SetIconAlignment(labHPos, (ErrorIconAlignment)resources.GetObject("labHPos.IconAlignment"));
			errPicture.SetIconPadding(labHPos, (int)resources.GetObject("labHPos.IconPadding"));
			labHPos.Name = "labHPos";
			totPicture.SetToolTip(labHPos, resources.GetString("labHPos.ToolTip"));
			// 
			// labWidth
			// 
			resources.ApplyResources(labWidth, "labWidth");
			labWidth.AccessibleDescription = null;
			labWidth.AccessibleName = null;
			labWidth.BackColor = SystemColors.Control;
			labWidth.BorderStyle = BorderStyle.Fixed3D;
			errPicture.SetError(labWidth, resources.GetString("labWidth.Error"));
			errPicture.SetIconAlignment(labWidth, (ErrorIconAlignment)resources.GetObject("labWidth.IconAlignment"));
			errPicture.SetIconPadding(labWidth, (int)resources.GetObject("labWidth.IconPadding"));
			labWidth.Name = "labWidth";
			totPicture.SetToolTip(labWidth, resources.GetString("labWidth.ToolTip"));
			// 
			// labHeight
			// 
			resources.ApplyResources(labHeight, "labHeight");
			labHeight.AccessibleDescription = null;
			labHeight.AccessibleName = null;
			labHeight.BackColor = SystemColors.Control;
			labHeight.BorderStyle = BorderStyle.Fixed3D;
			errPicture.SetError(labHeight, resources.GetString("labHeight.Error"));
			errPicture.SetIconAlignment(labHeight, (ErrorIconAlignment)resources.GetObject("labHeight.IconAlignment"));
			errPicture.SetIconPadding(labHeight, (int)resources.GetObject("labHeight.IconPadding"));
			labHeight.Name = "labHeight";
			totPicture.SetToolTip(labHeight, resources.GetString("labHeight.ToolTip"));
			// 
			// butCancel
			// 
			resources.ApplyResources(butCancel, "butCancel");
			butCancel.AccessibleDescription = null;
			butCancel.AccessibleName = null;
			butCancel.BackgroundImage = null;
			errPicture.SetError(butCancel, resources.GetString("butCancel.Error"));
			butCancel.Font = null;
			errPicture.SetIconAlignment(butCancel, (ErrorIconAlignment)resources.GetObject("butCancel.IconAlignment"));
			errPicture.SetIconPadding(butCancel, (int)resources.GetObject("butCancel.IconPadding"));
			butCancel.Image = Properties.Resources.cancel;
			butCancel.Name = "butCancel";
			totPicture.SetToolTip(butCancel, resources.GetString("butCancel.ToolTip"));
			butCancel.UseVisualStyleBackColor = true;
			butCancel.Click += new EventHandler(butCancel_Click);
			// 
			// butOK
			// 
			resources.ApplyResources(butOK, "butOK");
			butOK.AccessibleDescription = null;
			butOK.AccessibleName = null;
			butOK.BackgroundImage = null;
			errPicture.SetError(butOK, resources.GetString("butOK.Error"));
			butOK.Font = null;
			errPicture.SetIconAlignment(butOK, (ErrorIconAlignment)resources.GetObject("butOK.IconAlignment"));
			errPicture.SetIconPadding(butOK, (int)resources.GetObject("butOK.IconPadding"));
			butOK.Image = Properties.Resources.accept;
			butOK.Name = "butOK";
			totPicture.SetToolTip(butOK, resources.GetString("butOK.ToolTip"));
			butOK.UseVisualStyleBackColor = true;
			butOK.Click += new EventHandler(butOK_Click);
			// 
			// grpTakeover
			// 
			resources.ApplyResources(grpTakeover, "grpTakeover");
			grpTakeover.AccessibleDescription = null;
			grpTakeover.AccessibleName = null;
			grpTakeover.BackgroundImage = null;
			grpTakeover.Controls.Add(cobPicture);
			grpTakeover.Controls.Add(labPicture);
			errPicture.SetError(grpTakeover, resources.GetString("grpTakeover.Error"));
			grpTakeover.Font = null;
			errPicture.SetIconAlignment(grpTakeover, (ErrorIconAlignment)resources.GetObject("grpTakeover.IconAlignment"));
			errPicture.SetIconPadding(grpTakeover, (int)resources.GetObject("grpTakeover.IconPadding"));
			grpTakeover.Name = "grpTakeover";
			grpTakeover.TabStop = false;
			totPicture.SetToolTip(grpTakeover, resources.GetString("grpTakeover.ToolTip"));
			// 
			// cobPicture
			// 
			resources.ApplyResources(cobPicture, "cobPicture");
			cobPicture.AccessibleDescription = null;
			cobPicture.AccessibleName = null;
			cobPicture.BackgroundImage = null;
			errPicture.SetError(cobPicture, resources.GetString("cobPicture.Error"));
			cobPicture.Font = null;
			cobPicture.FormattingEnabled = true;
			errPicture.SetIconAlignment(cobPicture, (ErrorIconAlignment)resources.GetObject("cobPicture.IconAlignment"));
			errPicture.SetIconPadding(cobPicture, (int)resources.GetObject("cobPicture.IconPadding"));
			cobPicture.Name = "cobPicture";
			totPicture.SetToolTip(cobPicture, resources.GetString("cobPicture.ToolTip"));
			cobPicture.SelectedIndexChanged += new EventHandler(cobPicture_SelectedIndexChanged);
			cobPicture.TextChanged += new EventHandler(cob_TextChanged);
			// 
			// labPicture
			// 
			resources.ApplyResources(labPicture, "labPicture");
			labPicture.AccessibleDescription = null;
			labPicture.AccessibleName = null;
			labPicture.BackColor = SystemColors.Control;
			labPicture.BorderStyle = BorderStyle.Fixed3D;
			errPicture.SetError(labPicture, resources.GetString("labPicture.Error"));
			errPicture.SetIconAlignment(labPicture, (ErrorIconAlignment)resources.GetObject("labPicture.IconAlignment"));
			errPicture.SetIconPadding(labPicture, (int)resources.GetObject("labPicture.IconPadding"));
			labPicture.Name = "labPicture";
			totPicture.SetToolTip(labPicture, resources.GetString("labPicture.ToolTip"));
			// 
			// errPicture
			// 
			errPicture.ContainerControl = this;
			resources.ApplyResources(errPicture, "errPicture");
			// 
			// FrmPicture
			// 
			resources.ApplyResources(this, "$this");
			AccessibleDescription = null;
			AccessibleName = null;
			AutoScaleMode = AutoScaleMode.Font;
			BackgroundImage = null;
			Controls.Add(grpTakeover);
			Controls.Add(butCancel);
			Controls.Add(butOK);
			Controls.Add(grpPosition);
			Controls.Add(grpPicture);
			Font = null;
			FormBorderStyle = FormBorderStyle.Fixed3D;
			HelpButton = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmPicture";
			ShowInTaskbar = false;
			totPicture.SetToolTip(this, resources.GetString("$this.ToolTip"));
			TopMost = true;
			Load += new EventHandler(FrmPicture_Load);
			HelpButtonClicked += new System.ComponentModel.CancelEventHandler(FrmPicture_HelpButtonClicked);
			HelpRequested += new HelpEventHandler(FrmPicture_HelpRequested);
			grpPicture.ResumeLayout(false);
			grpPosition.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)picLine).EndInit();
			((System.ComponentModel.ISupportInitialize)numWidth).EndInit();
			((System.ComponentModel.ISupportInitialize)numVPos).EndInit();
			((System.ComponentModel.ISupportInitialize)numHPos).EndInit();
			((System.ComponentModel.ISupportInitialize)numHeight).EndInit();
			grpTakeover.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)errPicture).EndInit();
			ResumeLayout(false);
		}

		#endregion WindowsFormDesigner generated code
	}
}
