using Hydrocom6.Intern;
using Hydrocom6.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Hydrocom6.Report
{
    /// <summary>
    /// Dialog that edits one ReportText. Edits stay in the controls and in f and fc until OK, when
    /// SaveValues writes them back. Cancel leaves the ReportText untouched.
    /// </summary>
    internal class FrmText : System.Windows.Forms.Form
    {
        private List<Control> controlList;
        /// <summary>
        /// Filled in the same loop as cobText.Items, so an index into cobText is also an index into
        /// this list.
        /// </summary>
        private List<ViewerText> viewertexte = new List<ViewerText>();
        private ReportText reportText;
        private StringAlignment textAlignement = StringAlignment.Near;
        private bool landscape;
        private bool inches = false;
        private Rectangle rectangleText;
        private ViewerText viewertext;
        private Font f;
        private Color fc;
        private bool changes = false;

        private const double faktor = 1.3;
        private const string layoutName = "ReportText.xml";

        /// <summary>
        /// Baselines for the aspect-ratio coupling. Each resize measures its change from these, so
        /// they must be updated whenever the paired value moves.
        /// </summary>
        private decimal oldWidth;
        private decimal oldHeight;

        private System.ComponentModel.IContainer components = null;
        public event Intern.Viewer.ViewerEventHandler OnShowMessage;

        internal FrmText(List<Control> cl, ReportText rt, bool landscape, bool inches)
        {
            InitializeComponent();
            ComboBoxTemplates.WidthLoad(cobWidth, 0, 10);
            ComboBoxTemplates.FontLoad(cobFont);
            // Only the background picker offers transparent; the frame picker is left without it.
            cobBackColor.UseTranparent = true;

            this.inches = inches;
            if (inches)
            {
                numWidth.DecimalPlaces = numVPos.DecimalPlaces = numHPos.DecimalPlaces= numHeight.DecimalPlaces = 2;                    
                numWidth.Increment = numVPos.Increment = numHPos.Increment =numHeight.Increment = 0.01M;    // 2 decimals
            }
            Utils.SetToolTipRange(labHPos, numHPos, totText, RMain.RangeFrom);
            Utils.SetToolTipRange(labVPos, numVPos, totText, RMain.RangeFrom);
            totText.SetToolTip(butSave, RMain.PropertiesDefault);
            totText.SetToolTip(butDelete, RMain.PropertiesDelete);
            controlList = cl;
            reportText = rt;
            this.landscape = landscape;
            LoadValues();
            // changes stays false while the values load. Setting cobText.Text in FillComboBox
            // raises SelectedIndexChanged, and this keeps that handler from overwriting the loaded
            // text. It also keeps the loaded width and height from resizing each other.
            changes = true;

        }

        private void FrmText_Load(object sender, System.EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }

        private void LoadValues()
        {
            // An empty text marks a new block. The saved default styling is applied to reportText
            // before the fields below read it.
            if (reportText.Text == "") LoadProperties();
            cobWidth.Text = reportText.FrameWidth.ToString();
            cobFrameColor.SelectedColor = reportText.FrameColor;
            cobBackColor.SelectedColor = reportText.BackgroundColor;
            cobFont.Text = reportText.TextFont.Name;
            txtLabel.Text = reportText.Text;
            // A multiline TextBox only breaks lines on "\r\n". SaveValues converts back to "\n".
            txtLabel.Text = txtLabel.Text.Replace("\n", "\r\n");
            txtLabel.Font = reportText.TextFont;
            txtLabel.Refresh();
            f = reportText.TextFont;
            fc = reportText.ForeColor;
            if (!inches)
            {
                numWidth.Value = reportText.Width;
                numHeight.Value = reportText.Height; 
                numHPos.Value = reportText.X;
                numVPos.Value = reportText.Y; 
            }
             else
            {            
                // ReportText always stores millimetres; 25.4 mm per inch. For example, 50 mm shows
                // as about 1.97 in. NumericUpDown throws if a value falls outside its
                // Minimum..Maximum, and width and height have a minimum of 0.
                numWidth.Value = reportText.Width / 25.4M;
                numHeight.Value = reportText.Height / 25.4M;
                numHPos.Value = reportText.X / 25.4M;
                numVPos.Value = reportText.Y / 25.4M;               
            }
            oldHeight = numHeight.Value;
            oldWidth = numWidth.Value;

            textAlignement = reportText.Alignement;
            switch (textAlignement)
            {
                case StringAlignment.Center:
                    radCenter.Checked = true;
                    txtLabel.TextAlign = HorizontalAlignment.Center;
                    break;
                case StringAlignment.Far:
                    radRight.Checked = true;
                    txtLabel.TextAlign = HorizontalAlignment.Right;
                    break;
                case StringAlignment.Near:
                    radLeft.Checked = true;
                    txtLabel.TextAlign = HorizontalAlignment.Left;
                    break;
            }
            // For a new block, changes is set before FillComboBox, so the first screen label's
            // text and font are copied in.
            if (reportText.Text == "") changes = true;
            SetLabels();
            FillComboBox();
        }

        private void SaveValues()
        {
            reportText.ForeColor= fc;
            // Only family and size are kept; the font style is dropped.
            reportText.TextFont = new Font(f.FontFamily, f.Size);
            decimal faktor = decimal.One;
            if (inches) faktor = 25.4M;
            // The cast truncates toward zero. For example, 1.97 in × 25.4 = 50.038, stored as 50
            // mm.
            reportText.Width = (int)(numWidth.Value * faktor);
            reportText.Height =(int)(numHeight.Value * faktor);
            reportText.Text = txtLabel.Text.Replace("\r\n", "\n");
            reportText.X = (int)(numHPos.Value * faktor);
            reportText.Y = (int)(numVPos.Value * faktor);
            reportText.FrameColor = cobFrameColor.SelectedColor;
            reportText.FrameWidth = Convert.ToInt32(cobWidth.Text);
            reportText.BackgroundColor = cobBackColor.SelectedColor;
            reportText.Alignement = textAlignement;
        }

        private void butOK_Click(object sender, System.EventArgs e)
        {
            SaveValues();
            DialogResult = DialogResult.OK;
            Dispose();
        }

        private void butCancel_Click(object sender, System.EventArgs e)
        {
            Dispose();
        }

        private void FrmText_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + Intern.General.Language + ".chm"))
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10169");  //Standardhilfe
            else Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10169");
        }

        private void FrmText_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            FrmText_HelpButtonClicked(sender, new System.ComponentModel.CancelEventArgs());
        }

        #region besondere Methoden
        /// <summary>
        /// Element order Font, Fontsize, Backcolor, Framewidth, Framecolor must match the child
        /// indexes read in LoadProperties.
        /// </summary>
        private void butSave_Click(object sender, System.EventArgs e)
        {
            XmlTextWriter xmlWriter = null;
            string fileName = General.DefLayoutFolder + layoutName;
            // Any existing defaults file is removed first, so a failed write leaves no defaults at
            // all.
            if (File.Exists(fileName)) File.Delete(fileName);
            try
            {
                xmlWriter = new XmlTextWriter(fileName, Encoding.UTF32);
                //XmlTextWriter-Klasse verwendet die default-Kodierung System.Text.UTF8Encoding, falls kein Encoding-Objekt (z.B. Encoding.UTF32!) angegeben wird!
                xmlWriter.WriteStartElement("LineText");
                xmlWriter.WriteAttributeString("Version", General.Versionnumber.ToString());
                xmlWriter.WriteElementString("Font", f.Name);
                // Written in the current culture and read back with Convert.ToSingle in the
                // current culture. A different decimal separator makes the read fail.
                xmlWriter.WriteElementString("Fontsize", f.Size.ToString());
                // Colour names are stored as the picker's text and restored with Color.FromName.
                xmlWriter.WriteElementString("Backcolor", cobBackColor.Text);
                xmlWriter.WriteElementString("Framewidth", cobWidth.Text);
                xmlWriter.WriteElementString("Framecolor", cobFrameColor.Text);
                xmlWriter.WriteEndElement();
                xmlWriter.Close();
                butDelete.Enabled = true;
                if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesSaved));
            }
            catch (Exception er)
            {
                if (xmlWriter != null) xmlWriter.Close();
                HTErrorHandler.Show(er);
            }
        }//butSave_Click

        private void butDelete_Click(object sender, System.EventArgs e)
        {
            string fileName = General.DefLayoutFolder + layoutName;
            if (File.Exists(fileName)) File.Delete(fileName);
            // Checked again after the delete, so the button and message reflect whether the file
            // is really gone.
            if (File.Exists(fileName))
            {
                butDelete.Enabled = true;
                if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesUndeleted));
            }
            else
            {
                butDelete.Enabled = false;
                if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesDeleted));
            }

        }

        private void color_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            ComboBoxTemplates.ColorDrawItem(sender, e);
        }

        private void cobWidth_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            Color c = cobFrameColor.SelectedColor;
            float width = 0; float.TryParse(cobWidth.Text, out width);
            DashStyle d = DashStyle.Solid;
            ComboBoxTemplates.WidthDrawItem(sender, e, c, d);
            picLine.Refresh(); panPage.Refresh();
        }

        private void picLine_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                Color c = cobFrameColor.SelectedColor;
                float width = Convert.ToSingle(cobWidth.Text);
                DashStyle d = DashStyle.Solid;
                System.Drawing.Graphics g = e.Graphics;
                Pen p = new Pen(c, width);
                p.DashStyle = d;
                // A width of 0 draws no sample line. Non-numeric width text throws and is
                // swallowed below.
                if (width > 0) g.DrawLine(p, 1, 10, picLine.Width - 1, 10);
                p.Dispose();
            }
            catch { }
        }

        private void cobWidth_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            picLine.Refresh(); panPage.Refresh();
        }

        private void FillComboBox()
        {
            foreach (Control c in controlList)
            {
                if (c is ViewerText)
                {
                    ViewerText sparentext = (ViewerText)c;
                    cobText.Items.Add(sparentext.Title);
                    viewertexte.Add(sparentext);
                }
            }
            if (cobText.Items.Count > 0)
            {
                cobText.Text = cobText.Items[0].ToString();
            }
            else cobText.Enabled = false;
        }

        private void cobText_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!changes) return;
            // Relies on the index match with viewertexte.
            viewertext = viewertexte[cobText.SelectedIndex];
            txtLabel.Text = viewertext.Text;
            string s = viewertext.Text;
            txtLabel.Text = s.Replace("\n", "\r\n");
            txtLabel.Font = viewertext.Font;
            cobFont.Text = viewertext.Font.Name;
            f = new Font(viewertext.Font, FontStyle.Regular);
            fc = viewertext.ForeColor;
            cobBackColor.Text = viewertext.BackColor.Name;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            panPage.Refresh();
        }

        private void label_Changed(System.Object sender, System.EventArgs e)
        {
            Color c = System.Drawing.Color.White;
            c = cobBackColor.SelectedColor;
            // A TextBox does not accept a transparent BackColor, so transparent only affects the
            // preview.
            if (c != System.Drawing.Color.Transparent) txtLabel.BackColor = c;
            panPage.Refresh();
        }

        private void panPage_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics; int strichbreite = System.Convert.ToInt32(cobWidth.Text);
                // Inch values are converted back to millimetres so the preview always scales from
                // mm.
                decimal faktor = decimal.One; if (inches) faktor = 25.4M;
                decimal x = numHPos.Value*faktor;
                decimal y = numVPos.Value * faktor;
                decimal w = numWidth.Value * faktor;
                decimal h = numHeight.Value * faktor;

                //Rechteck
                string s = txtLabel.Text;
                // Preview scale is 1.3 mm per pixel. For example, 130 mm wide becomes 100 px.
                Point punkt = new Point((int)(x / 1.3M), (int)(y / 1.3M));
                Size groesse = new Size((int)(w / 1.3M), (int)(h / 1.3M));
                rectangleText = new Rectangle(punkt, groesse);
              

                //Text
                Font font = new Font(f.FontFamily, 10);
                font= Hydrocom6.Intern.FontSizer.GetSize(g, font, s, groesse);
                Brush brush = new SolidBrush(cobBackColor.SelectedColor);
                g.FillRectangle(brush, rectangleText);
                // A frame width of 0 still gets a dotted 1 px outline so the block's extent stays
                // visible in the preview.
                if (strichbreite > 0)
                {
                    Pen pen = new Pen(cobFrameColor.SelectedColor, strichbreite);
                    g.DrawRectangle(pen, rectangleText);
                }
                else
                {
                    Pen pen = new Pen(cobFrameColor.SelectedColor, 1);
                    pen.DashStyle = DashStyle.Dot;
                    g.DrawRectangle(pen, rectangleText);
                }
                StringFormat format;
                format = new StringFormat();
                // NoWrap keeps each line on one row; only explicit line breaks split the text.
                format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
               
                format.Alignment = textAlignement;
                brush = new SolidBrush(fc);
                g.DrawString(s, font, brush, rectangleText, format);
                brush.Dispose(); format.Dispose();
            }
            catch { }
        }

        private void txtLabel_TextChanged(object sender, System.EventArgs e)
        {
            panPage.Refresh();
        }

        private void cob_TextChanged(object sender, System.EventArgs e)
        {
            if (!ComboBoxTemplates.CheckComboInput(sender, "")) Utils.SetErrorprovider(errText, (Control)sender, RErrorProvider.cobInput, butOK);
            else Utils.SetErrorprovider(errText, (Control)sender, "", butOK);
        }

        private void LoadProperties()
        {
            string fileName = General.DefLayoutFolder + layoutName;
            if (!File.Exists(fileName)) return;
            butDelete.Enabled = true;
            XmlDocument xmlDocument = new XmlDocument();
            // The load runs outside the try, so a malformed file throws out of LoadValues and the
            // constructor.
            xmlDocument.Load(fileName);
            XmlReader xmlReader = null;
            try
            {
                xmlReader = XmlReader.Create(fileName);
                // Verschachtelung ist wichtig.
                XmlNode node = xmlDocument.ReadNode(xmlReader);
                // Values are read by position. On a bad value the catch stops the rest, but fields
                // already assigned stay set.
                string s = node.ChildNodes[0].InnerText;
                float f = System.Convert.ToSingle(node.ChildNodes[1].InnerText);
                Font font = new Font(s, f);
                reportText.TextFont = font;
                reportText.BackgroundColor = Color.FromName(node.ChildNodes[2].InnerText);
                reportText.FrameWidth = Convert.ToInt32(node.ChildNodes[3].InnerText);
                reportText.FrameColor = Color.FromName(node.ChildNodes[4].InnerText);
                xmlReader.Close();
            }
            catch { }
        }

        private void cobFont_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            ComboBoxTemplates.FontDrawItem(sender, e);
        }

        private void cobFont_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            f = ComboBoxTemplates.GetFont(cobFont);
            // The preview and text box always work from size 10 and regular style. Only the family
            // carries over.
            f = new Font(f.FontFamily, 10);
            txtLabel.Font = f; panPage.Refresh();
        }

        private void radAlignement_CheckedChanged(object sender, EventArgs e)
        {
            if (radCenter.Checked)
            {
                textAlignement = StringAlignment.Center; txtLabel.TextAlign = HorizontalAlignment.Center;
            }
            if (radRight.Checked)
            {
                 textAlignement = StringAlignment.Far; txtLabel.TextAlign = HorizontalAlignment.Right;
            }
            if (radLeft.Checked)
            {
                textAlignement = StringAlignment.Near; txtLabel.TextAlign = HorizontalAlignment.Left;          
            }
            panPage.Refresh();
        }

       
        /// <summary>
        /// Height follows width by the same difference, not the same ratio. For example, width
        /// 40→45 moves height 20→25.
        /// </summary>
        private void numWidth_ValueChanged(object sender, EventArgs e)
        {
            if (changes&&chkAspectRatio.Checked)
            {
                // Cleared so that setting numHeight does not make its handler push the change back
                // onto numWidth.
                changes = false;
              
                decimal d= oldWidth- numWidth.Value;
                oldWidth = numWidth.Value;
                numHeight.Value = Math.Max(numHeight.Minimum, numHeight.Value - d);
                 oldHeight = numHeight.Value;
                changes = true;
            }
            else oldWidth = numWidth.Value;
           panPage.Refresh();
        }
        private void numHeight_ValueChanged(object sender, EventArgs e)
        {
            if (changes && chkAspectRatio.Checked)
            {
                changes = false;
                decimal d = oldHeight - numHeight.Value;
                oldHeight = numHeight.Value;
                numWidth.Value = Math.Max(numWidth.Minimum, numWidth.Value - d);
                oldWidth = numWidth.Value;
                changes = true;
            }
            else oldHeight = numHeight.Value;
            panPage.Refresh();
        }


        /// <summary>
        /// Replaces the last four characters of each label with the unit. This works because "(mm)"
        /// and "(in)" are both four characters and the resource labels end in such a suffix.
        /// </summary>
        private void SetLabels()
        {
           
            string spaceholder = "(mm)";
            if (inches) { spaceholder = "(in)"; }
            int laenge = spaceholder.Length;
            labHPos.Text = labHPos.Text.Substring(0, labHPos.Text.Length - 4) + spaceholder;
            labVPos.Text = labVPos.Text.Substring(0, labVPos.Text.Length - 4) + spaceholder;
            labHeight.Text = labHeight.Text.Substring(0, labHeight.Text.Length - 4) + spaceholder;
            labWidth.Text = labWidth.Text.Substring(0, labWidth.Text.Length - 4) + spaceholder;
           
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmText));
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.grpText = new System.Windows.Forms.GroupBox();
            this.radRight = new System.Windows.Forms.RadioButton();
            this.radCenter = new System.Windows.Forms.RadioButton();
            this.radLeft = new System.Windows.Forms.RadioButton();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.grpLayout = new System.Windows.Forms.GroupBox();
            this.cobFrameColor = new Hydrocom6.InternControls.ColorPicker();
            this.cobBackColor = new Hydrocom6.InternControls.ColorPicker();
            this.cobFont = new System.Windows.Forms.ComboBox();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.labFrameColor = new System.Windows.Forms.Label();
            this.cobWidth = new System.Windows.Forms.ComboBox();
            this.labFrameWidth = new System.Windows.Forms.Label();
            this.butSave = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.labBackColor = new System.Windows.Forms.Label();
            this.labFont = new System.Windows.Forms.Label();
            this.grpPosition = new System.Windows.Forms.GroupBox();
            this.chkAspectRatio = new System.Windows.Forms.CheckBox();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.labHeight = new System.Windows.Forms.Label();
            this.labWidth = new System.Windows.Forms.Label();
            this.numVPos = new System.Windows.Forms.NumericUpDown();
            this.labVPos = new System.Windows.Forms.Label();
            this.numHPos = new System.Windows.Forms.NumericUpDown();
            this.labHPos = new System.Windows.Forms.Label();
            this.grpOvertaken = new System.Windows.Forms.GroupBox();
            this.cobText = new System.Windows.Forms.ComboBox();
            this.labText = new System.Windows.Forms.Label();
            this.grpPicture = new System.Windows.Forms.GroupBox();
            this.panPage = new System.Windows.Forms.Panel();
            this.totText = new System.Windows.Forms.ToolTip(this.components);
            this.errText = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpText.SuspendLayout();
            this.grpLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            this.grpPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHPos)).BeginInit();
            this.grpOvertaken.SuspendLayout();
            this.grpPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errText)).BeginInit();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errText.SetError(this.butCancel, resources.GetString("butCancel.Error"));
            this.butCancel.Font = null;
            this.errText.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
            this.errText.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
            this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
            this.butCancel.Name = "butCancel";
            this.totText.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.errText.SetError(this.butOK, resources.GetString("butOK.Error"));
            this.butOK.Font = null;
            this.errText.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
            this.errText.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
            this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
            this.butOK.Name = "butOK";
            this.totText.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // grpText
            // 
            this.grpText.AccessibleDescription = null;
            this.grpText.AccessibleName = null;
            resources.ApplyResources(this.grpText, "grpText");
            this.grpText.BackgroundImage = null;
            this.grpText.Controls.Add(this.radRight);
            this.grpText.Controls.Add(this.radCenter);
            this.grpText.Controls.Add(this.radLeft);
            this.grpText.Controls.Add(this.txtLabel);
            this.errText.SetError(this.grpText, resources.GetString("grpText.Error"));
            this.grpText.Font = null;
            this.errText.SetIconAlignment(this.grpText, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpText.IconAlignment"))));
            this.errText.SetIconPadding(this.grpText, ((int)(resources.GetObject("grpText.IconPadding"))));
            this.grpText.Name = "grpText";
            this.grpText.TabStop = false;
            this.totText.SetToolTip(this.grpText, resources.GetString("grpText.ToolTip"));
            // 
            // radRight
            // 
            this.radRight.AccessibleDescription = null;
            this.radRight.AccessibleName = null;
            resources.ApplyResources(this.radRight, "radRight");
            this.radRight.BackgroundImage = null;
            this.errText.SetError(this.radRight, resources.GetString("radRight.Error"));
            this.radRight.Font = null;
            this.errText.SetIconAlignment(this.radRight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radRight.IconAlignment"))));
            this.errText.SetIconPadding(this.radRight, ((int)(resources.GetObject("radRight.IconPadding"))));
            this.radRight.Image = global::Hydrocom6.Properties.Resources.AlignRight;
            this.radRight.Name = "radRight";
            this.totText.SetToolTip(this.radRight, resources.GetString("radRight.ToolTip"));
            this.radRight.UseVisualStyleBackColor = true;
            this.radRight.CheckedChanged += new System.EventHandler(this.radAlignement_CheckedChanged);
            // 
            // radCenter
            // 
            this.radCenter.AccessibleDescription = null;
            this.radCenter.AccessibleName = null;
            resources.ApplyResources(this.radCenter, "radCenter");
            this.radCenter.BackgroundImage = null;
            this.errText.SetError(this.radCenter, resources.GetString("radCenter.Error"));
            this.radCenter.Font = null;
            this.errText.SetIconAlignment(this.radCenter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radCenter.IconAlignment"))));
            this.errText.SetIconPadding(this.radCenter, ((int)(resources.GetObject("radCenter.IconPadding"))));
            this.radCenter.Image = global::Hydrocom6.Properties.Resources.AlignCenter;
            this.radCenter.Name = "radCenter";
            this.totText.SetToolTip(this.radCenter, resources.GetString("radCenter.ToolTip"));
            this.radCenter.UseVisualStyleBackColor = true;
            this.radCenter.CheckedChanged += new System.EventHandler(this.radAlignement_CheckedChanged);
            // 
            // radLeft
            // 
            this.radLeft.AccessibleDescription = null;
            this.radLeft.AccessibleName = null;
            resources.ApplyResources(this.radLeft, "radLeft");
            this.radLeft.BackgroundImage = null;
            this.radLeft.Checked = true;
            this.errText.SetError(this.radLeft, resources.GetString("radLeft.Error"));
            this.radLeft.Font = null;
            this.errText.SetIconAlignment(this.radLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radLeft.IconAlignment"))));
            this.errText.SetIconPadding(this.radLeft, ((int)(resources.GetObject("radLeft.IconPadding"))));
            this.radLeft.Image = global::Hydrocom6.Properties.Resources.AlignLeft;
            this.radLeft.Name = "radLeft";
            this.radLeft.TabStop = true;
            this.totText.SetToolTip(this.radLeft, resources.GetString("radLeft.ToolTip"));
            this.radLeft.UseVisualStyleBackColor = true;
            this.radLeft.CheckedChanged += new System.EventHandler(this.radAlignement_CheckedChanged);
            // 
            // txtLabel
            // 
            this.txtLabel.AccessibleDescription = null;
            this.txtLabel.AccessibleName = null;
            resources.ApplyResources(this.txtLabel, "txtLabel");
            this.txtLabel.BackgroundImage = null;
            this.errText.SetError(this.txtLabel, resources.GetString("txtLabel.Error"));
            this.txtLabel.Font = null;
            this.errText.SetIconAlignment(this.txtLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtLabel.IconAlignment"))));
            this.errText.SetIconPadding(this.txtLabel, ((int)(resources.GetObject("txtLabel.IconPadding"))));
            this.txtLabel.Name = "txtLabel";
            this.totText.SetToolTip(this.txtLabel, resources.GetString("txtLabel.ToolTip"));
            this.txtLabel.TextChanged += new System.EventHandler(this.txtLabel_TextChanged);
            // 
            // grpLayout
            // 
            this.grpLayout.AccessibleDescription = null;
            this.grpLayout.AccessibleName = null;
            resources.ApplyResources(this.grpLayout, "grpLayout");
            this.grpLayout.BackgroundImage = null;
            this.grpLayout.Controls.Add(this.cobFrameColor);
            this.grpLayout.Controls.Add(this.cobBackColor);
            this.grpLayout.Controls.Add(this.cobFont);
            this.grpLayout.Controls.Add(this.picLine);
            this.grpLayout.Controls.Add(this.labFrameColor);
            this.grpLayout.Controls.Add(this.cobWidth);
            this.grpLayout.Controls.Add(this.labFrameWidth);
            this.grpLayout.Controls.Add(this.butSave);
            this.grpLayout.Controls.Add(this.butDelete);
            this.grpLayout.Controls.Add(this.labBackColor);
            this.grpLayout.Controls.Add(this.labFont);
            this.errText.SetError(this.grpLayout, resources.GetString("grpLayout.Error"));
            this.grpLayout.Font = null;
            this.errText.SetIconAlignment(this.grpLayout, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpLayout.IconAlignment"))));
            this.errText.SetIconPadding(this.grpLayout, ((int)(resources.GetObject("grpLayout.IconPadding"))));
            this.grpLayout.Name = "grpLayout";
            this.grpLayout.TabStop = false;
            this.totText.SetToolTip(this.grpLayout, resources.GetString("grpLayout.ToolTip"));
            this.grpLayout.UseCompatibleTextRendering = true;
            // 
            // cobFrameColor
            // 
            this.cobFrameColor.AccessibleDescription = null;
            this.cobFrameColor.AccessibleName = null;
            resources.ApplyResources(this.cobFrameColor, "cobFrameColor");
            this.cobFrameColor.BackColor = System.Drawing.SystemColors.Control;
            this.cobFrameColor.BackgroundImage = null;
            this.errText.SetError(this.cobFrameColor, resources.GetString("cobFrameColor.Error"));
            this.cobFrameColor.Font = null;
            this.errText.SetIconAlignment(this.cobFrameColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobFrameColor.IconAlignment"))));
            this.errText.SetIconPadding(this.cobFrameColor, ((int)(resources.GetObject("cobFrameColor.IconPadding"))));
            this.cobFrameColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobFrameColor.Name = "cobFrameColor";
            this.cobFrameColor.SelectedColor = System.Drawing.Color.Empty;
            this.totText.SetToolTip(this.cobFrameColor, resources.GetString("cobFrameColor.ToolTip"));
            this.cobFrameColor.UseTranparent = false;
            this.cobFrameColor.SelectedIndexChanged += new System.EventHandler(this.label_Changed);
            // 
            // cobBackColor
            // 
            this.cobBackColor.AccessibleDescription = null;
            this.cobBackColor.AccessibleName = null;
            resources.ApplyResources(this.cobBackColor, "cobBackColor");
            this.cobBackColor.BackColor = System.Drawing.SystemColors.Control;
            this.cobBackColor.BackgroundImage = null;
            this.errText.SetError(this.cobBackColor, resources.GetString("cobBackColor.Error"));
            this.cobBackColor.Font = null;
            this.errText.SetIconAlignment(this.cobBackColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobBackColor.IconAlignment"))));
            this.errText.SetIconPadding(this.cobBackColor, ((int)(resources.GetObject("cobBackColor.IconPadding"))));
            this.cobBackColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobBackColor.Name = "cobBackColor";
            this.cobBackColor.SelectedColor = System.Drawing.Color.Empty;
            this.totText.SetToolTip(this.cobBackColor, resources.GetString("cobBackColor.ToolTip"));
            this.cobBackColor.UseTranparent = false;
            this.cobBackColor.SelectedIndexChanged += new System.EventHandler(this.label_Changed);
            // 
            // cobFont
            // 
            this.cobFont.AccessibleDescription = null;
            this.cobFont.AccessibleName = null;
            resources.ApplyResources(this.cobFont, "cobFont");
            this.cobFont.BackgroundImage = null;
            this.cobFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.errText.SetError(this.cobFont, resources.GetString("cobFont.Error"));
            this.cobFont.Font = null;
            this.cobFont.FormattingEnabled = true;
            this.errText.SetIconAlignment(this.cobFont, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobFont.IconAlignment"))));
            this.errText.SetIconPadding(this.cobFont, ((int)(resources.GetObject("cobFont.IconPadding"))));
            this.cobFont.Name = "cobFont";
            this.totText.SetToolTip(this.cobFont, resources.GetString("cobFont.ToolTip"));
            this.cobFont.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobFont_DrawItem);
            this.cobFont.SelectedIndexChanged += new System.EventHandler(this.cobFont_SelectedIndexChanged);
            this.cobFont.TextChanged += new System.EventHandler(this.cob_TextChanged);
            // 
            // picLine
            // 
            this.picLine.AccessibleDescription = null;
            this.picLine.AccessibleName = null;
            resources.ApplyResources(this.picLine, "picLine");
            this.picLine.BackColor = System.Drawing.SystemColors.Window;
            this.picLine.BackgroundImage = null;
            this.errText.SetError(this.picLine, resources.GetString("picLine.Error"));
            this.picLine.Font = null;
            this.errText.SetIconAlignment(this.picLine, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picLine.IconAlignment"))));
            this.errText.SetIconPadding(this.picLine, ((int)(resources.GetObject("picLine.IconPadding"))));
            this.picLine.ImageLocation = null;
            this.picLine.Name = "picLine";
            this.picLine.TabStop = false;
            this.totText.SetToolTip(this.picLine, resources.GetString("picLine.ToolTip"));
            this.picLine.Paint += new System.Windows.Forms.PaintEventHandler(this.picLine_Paint);
            // 
            // labFrameColor
            // 
            this.labFrameColor.AccessibleDescription = null;
            this.labFrameColor.AccessibleName = null;
            resources.ApplyResources(this.labFrameColor, "labFrameColor");
            this.labFrameColor.BackColor = System.Drawing.SystemColors.Control;
            this.labFrameColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errText.SetError(this.labFrameColor, resources.GetString("labFrameColor.Error"));
            this.errText.SetIconAlignment(this.labFrameColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labFrameColor.IconAlignment"))));
            this.errText.SetIconPadding(this.labFrameColor, ((int)(resources.GetObject("labFrameColor.IconPadding"))));
            this.labFrameColor.Name = "labFrameColor";
            this.totText.SetToolTip(this.labFrameColor, resources.GetString("labFrameColor.ToolTip"));
            // 
            // cobWidth
            // 
            this.cobWidth.AccessibleDescription = null;
            this.cobWidth.AccessibleName = null;
            resources.ApplyResources(this.cobWidth, "cobWidth");
            this.cobWidth.BackgroundImage = null;
            this.cobWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.errText.SetError(this.cobWidth, resources.GetString("cobWidth.Error"));
            this.cobWidth.Font = null;
            this.cobWidth.FormattingEnabled = true;
            this.errText.SetIconAlignment(this.cobWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobWidth.IconAlignment"))));
            this.errText.SetIconPadding(this.cobWidth, ((int)(resources.GetObject("cobWidth.IconPadding"))));
            this.cobWidth.Name = "cobWidth";
            this.totText.SetToolTip(this.cobWidth, resources.GetString("cobWidth.ToolTip"));
            this.cobWidth.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobWidth_DrawItem);
            this.cobWidth.SelectedIndexChanged += new System.EventHandler(this.cobWidth_SelectedIndexChanged);
            this.cobWidth.TextChanged += new System.EventHandler(this.cob_TextChanged);
            // 
            // labFrameWidth
            // 
            this.labFrameWidth.AccessibleDescription = null;
            this.labFrameWidth.AccessibleName = null;
            resources.ApplyResources(this.labFrameWidth, "labFrameWidth");
            this.labFrameWidth.BackColor = System.Drawing.SystemColors.Control;
            this.labFrameWidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errText.SetError(this.labFrameWidth, resources.GetString("labFrameWidth.Error"));
            this.errText.SetIconAlignment(this.labFrameWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labFrameWidth.IconAlignment"))));
            this.errText.SetIconPadding(this.labFrameWidth, ((int)(resources.GetObject("labFrameWidth.IconPadding"))));
            this.labFrameWidth.Name = "labFrameWidth";
            this.totText.SetToolTip(this.labFrameWidth, resources.GetString("labFrameWidth.ToolTip"));
            // 
            // butSave
            // 
            this.butSave.AccessibleDescription = null;
            this.butSave.AccessibleName = null;
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.BackgroundImage = global::Hydrocom6.Properties.Resources.FileSave16;
            this.errText.SetError(this.butSave, resources.GetString("butSave.Error"));
            this.butSave.Font = null;
            this.errText.SetIconAlignment(this.butSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSave.IconAlignment"))));
            this.errText.SetIconPadding(this.butSave, ((int)(resources.GetObject("butSave.IconPadding"))));
            this.butSave.Name = "butSave";
            this.totText.SetToolTip(this.butSave, resources.GetString("butSave.ToolTip"));
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butDelete
            // 
            this.butDelete.AccessibleDescription = null;
            this.butDelete.AccessibleName = null;
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.BackgroundImage = global::Hydrocom6.Properties.Resources.RecycleBin;
            this.errText.SetError(this.butDelete, resources.GetString("butDelete.Error"));
            this.butDelete.Font = null;
            this.errText.SetIconAlignment(this.butDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelete.IconAlignment"))));
            this.errText.SetIconPadding(this.butDelete, ((int)(resources.GetObject("butDelete.IconPadding"))));
            this.butDelete.Name = "butDelete";
            this.totText.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
            this.butDelete.UseVisualStyleBackColor = true;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // labBackColor
            // 
            this.labBackColor.AccessibleDescription = null;
            this.labBackColor.AccessibleName = null;
            resources.ApplyResources(this.labBackColor, "labBackColor");
            this.labBackColor.BackColor = System.Drawing.SystemColors.Control;
            this.labBackColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errText.SetError(this.labBackColor, resources.GetString("labBackColor.Error"));
            this.errText.SetIconAlignment(this.labBackColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labBackColor.IconAlignment"))));
            this.errText.SetIconPadding(this.labBackColor, ((int)(resources.GetObject("labBackColor.IconPadding"))));
            this.labBackColor.Name = "labBackColor";
            this.totText.SetToolTip(this.labBackColor, resources.GetString("labBackColor.ToolTip"));
            // 
            // labFont
            // 
            this.labFont.AccessibleDescription = null;
            this.labFont.AccessibleName = null;
            resources.ApplyResources(this.labFont, "labFont");
            this.labFont.BackColor = System.Drawing.SystemColors.Control;
            this.labFont.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errText.SetError(this.labFont, resources.GetString("labFont.Error"));
            this.errText.SetIconAlignment(this.labFont, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labFont.IconAlignment"))));
            this.errText.SetIconPadding(this.labFont, ((int)(resources.GetObject("labFont.IconPadding"))));
            this.labFont.Name = "labFont";
            this.totText.SetToolTip(this.labFont, resources.GetString("labFont.ToolTip"));
            // 
            // grpPosition
            // 
            this.grpPosition.AccessibleDescription = null;
            this.grpPosition.AccessibleName = null;
            resources.ApplyResources(this.grpPosition, "grpPosition");
            this.grpPosition.BackgroundImage = null;
            this.grpPosition.Controls.Add(this.chkAspectRatio);
            this.grpPosition.Controls.Add(this.numWidth);
            this.grpPosition.Controls.Add(this.numHeight);
            this.grpPosition.Controls.Add(this.labHeight);
            this.grpPosition.Controls.Add(this.labWidth);
            this.grpPosition.Controls.Add(this.numVPos);
            this.grpPosition.Controls.Add(this.labVPos);
            this.grpPosition.Controls.Add(this.numHPos);
            this.grpPosition.Controls.Add(this.labHPos);
            this.errText.SetError(this.grpPosition, resources.GetString("grpPosition.Error"));
            this.grpPosition.Font = null;
            this.errText.SetIconAlignment(this.grpPosition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpPosition.IconAlignment"))));
            this.errText.SetIconPadding(this.grpPosition, ((int)(resources.GetObject("grpPosition.IconPadding"))));
            this.grpPosition.Name = "grpPosition";
            this.grpPosition.TabStop = false;
            this.totText.SetToolTip(this.grpPosition, resources.GetString("grpPosition.ToolTip"));
            this.grpPosition.UseCompatibleTextRendering = true;
            // 
            // chkAspectRatio
            // 
            this.chkAspectRatio.AccessibleDescription = null;
            this.chkAspectRatio.AccessibleName = null;
            resources.ApplyResources(this.chkAspectRatio, "chkAspectRatio");
            this.chkAspectRatio.BackgroundImage = null;
            this.chkAspectRatio.Checked = true;
            this.chkAspectRatio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errText.SetError(this.chkAspectRatio, resources.GetString("chkAspectRatio.Error"));
            this.chkAspectRatio.Font = null;
            this.errText.SetIconAlignment(this.chkAspectRatio, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkAspectRatio.IconAlignment"))));
            this.errText.SetIconPadding(this.chkAspectRatio, ((int)(resources.GetObject("chkAspectRatio.IconPadding"))));
            this.chkAspectRatio.Name = "chkAspectRatio";
            this.totText.SetToolTip(this.chkAspectRatio, resources.GetString("chkAspectRatio.ToolTip"));
            this.chkAspectRatio.UseVisualStyleBackColor = true;
            // 
            // numWidth
            // 
            this.numWidth.AccessibleDescription = null;
            this.numWidth.AccessibleName = null;
            resources.ApplyResources(this.numWidth, "numWidth");
            this.numWidth.DecimalPlaces = 1;
            this.errText.SetError(this.numWidth, resources.GetString("numWidth.Error"));
            this.errText.SetIconAlignment(this.numWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numWidth.IconAlignment"))));
            this.errText.SetIconPadding(this.numWidth, ((int)(resources.GetObject("numWidth.IconPadding"))));
            this.numWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numWidth.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numWidth.Name = "numWidth";
            this.totText.SetToolTip(this.numWidth, resources.GetString("numWidth.ToolTip"));
            this.numWidth.ValueChanged += new System.EventHandler(this.numWidth_ValueChanged);
            // 
            // numHeight
            // 
            this.numHeight.AccessibleDescription = null;
            this.numHeight.AccessibleName = null;
            resources.ApplyResources(this.numHeight, "numHeight");
            this.numHeight.DecimalPlaces = 1;
            this.errText.SetError(this.numHeight, resources.GetString("numHeight.Error"));
            this.errText.SetIconAlignment(this.numHeight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numHeight.IconAlignment"))));
            this.errText.SetIconPadding(this.numHeight, ((int)(resources.GetObject("numHeight.IconPadding"))));
            this.numHeight.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numHeight.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numHeight.Name = "numHeight";
            this.totText.SetToolTip(this.numHeight, resources.GetString("numHeight.ToolTip"));
            this.numHeight.ValueChanged += new System.EventHandler(this.numHeight_ValueChanged);
            // 
            // labHeight
            // 
            this.labHeight.AccessibleDescription = null;
            this.labHeight.AccessibleName = null;
            resources.ApplyResources(this.labHeight, "labHeight");
            this.labHeight.BackColor = System.Drawing.SystemColors.Control;
            this.labHeight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errText.SetError(this.labHeight, resources.GetString("labHeight.Error"));
            this.errText.SetIconAlignment(this.labHeight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labHeight.IconAlignment"))));
            this.errText.SetIconPadding(this.labHeight, ((int)(resources.GetObject("labHeight.IconPadding"))));
            this.labHeight.Name = "labHeight";
            this.totText.SetToolTip(this.labHeight, resources.GetString("labHeight.ToolTip"));
            // 
            // labWidth
            // 
            this.labWidth.AccessibleDescription = null;
            this.labWidth.AccessibleName = null;
            resources.ApplyResources(this.labWidth, "labWidth");
            this.labWidth.BackColor = System.Drawing.SystemColors.Control;
            this.labWidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errText.SetError(this.labWidth, resources.GetString("labWidth.Error"));
            this.errText.SetIconAlignment(this.labWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labWidth.IconAlignment"))));
            this.errText.SetIconPadding(this.labWidth, ((int)(resources.GetObject("labWidth.IconPadding"))));
            this.labWidth.Name = "labWidth";
            this.totText.SetToolTip(this.labWidth, resources.GetString("labWidth.ToolTip"));
            // 
            // numVPos
            // 
            this.numVPos.AccessibleDescription = null;
            this.numVPos.AccessibleName = null;
            resources.ApplyResources(this.numVPos, "numVPos");
            this.numVPos.DecimalPlaces = 1;
            this.errText.SetError(this.numVPos, resources.GetString("numVPos.Error"));
            this.errText.SetIconAlignment(this.numVPos, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numVPos.IconAlignment"))));
            this.errText.SetIconPadding(this.numVPos, ((int)(resources.GetObject("numVPos.IconPadding"))));
            this.numVPos.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numVPos.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numVPos.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numVPos.Name = "numVPos";
            this.totText.SetToolTip(this.numVPos, resources.GetString("numVPos.ToolTip"));
            this.numVPos.ValueChanged += new System.EventHandler(this.txtLabel_TextChanged);
            // 
            // labVPos
            // 
            this.labVPos.AccessibleDescription = null;
            this.labVPos.AccessibleName = null;
            resources.ApplyResources(this.labVPos, "labVPos");
            this.labVPos.BackColor = System.Drawing.SystemColors.Control;
            this.labVPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errText.SetError(this.labVPos, resources.GetString("labVPos.Error"));
            this.errText.SetIconAlignment(this.labVPos, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labVPos.IconAlignment"))));
            this.errText.SetIconPadding(this.labVPos, ((int)(resources.GetObject("labVPos.IconPadding"))));
            this.labVPos.Name = "labVPos";
            this.totText.SetToolTip(this.labVPos, resources.GetString("labVPos.ToolTip"));
            // 
            // numHPos
            // 
            this.numHPos.AccessibleDescription = null;
            this.numHPos.AccessibleName = null;
            resources.ApplyResources(this.numHPos, "numHPos");
            this.numHPos.DecimalPlaces = 1;
            this.errText.SetError(this.numHPos, resources.GetString("numHPos.Error"));
            this.errText.SetIconAlignment(this.numHPos, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numHPos.IconAlignment"))));
            this.errText.SetIconPadding(this.numHPos, ((int)(resources.GetObject("numHPos.IconPadding"))));
            this.numHPos.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numHPos.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numHPos.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numHPos.Name = "numHPos";
            this.totText.SetToolTip(this.numHPos, resources.GetString("numHPos.ToolTip"));
            this.numHPos.ValueChanged += new System.EventHandler(this.txtLabel_TextChanged);
            // 
            // labHPos
            // 
            this.labHPos.AccessibleDescription = null;
            this.labHPos.AccessibleName = null;
            resources.ApplyResources(this.labHPos, "labHPos");
            this.labHPos.BackColor = System.Drawing.SystemColors.Control;
            this.labHPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errText.SetError(this.labHPos, resources.GetString("labHPos.Error"));
            this.errText.SetIconAlignment(this.labHPos, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labHPos.IconAlignment"))));
            this.errText.SetIconPadding(this.labHPos, ((int)(resources.GetObject("labHPos.IconPadding"))));
            this.labHPos.Name = "labHPos";
            this.totText.SetToolTip(this.labHPos, resources.GetString("labHPos.ToolTip"));
            // 
            // grpOvertaken
            // 
            this.grpOvertaken.AccessibleDescription = null;
            this.grpOvertaken.AccessibleName = null;
            resources.ApplyResources(this.grpOvertaken, "grpOvertaken");
            this.grpOvertaken.BackgroundImage = null;
            this.grpOvertaken.Controls.Add(this.cobText);
            this.grpOvertaken.Controls.Add(this.labText);
            this.errText.SetError(this.grpOvertaken, resources.GetString("grpOvertaken.Error"));
            this.grpOvertaken.Font = null;
            this.errText.SetIconAlignment(this.grpOvertaken, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpOvertaken.IconAlignment"))));
            this.errText.SetIconPadding(this.grpOvertaken, ((int)(resources.GetObject("grpOvertaken.IconPadding"))));
            this.grpOvertaken.Name = "grpOvertaken";
            this.grpOvertaken.TabStop = false;
            this.totText.SetToolTip(this.grpOvertaken, resources.GetString("grpOvertaken.ToolTip"));
            // 
            // cobText
            // 
            this.cobText.AccessibleDescription = null;
            this.cobText.AccessibleName = null;
            resources.ApplyResources(this.cobText, "cobText");
            this.cobText.BackgroundImage = null;
            this.errText.SetError(this.cobText, resources.GetString("cobText.Error"));
            this.cobText.Font = null;
            this.cobText.FormattingEnabled = true;
            this.errText.SetIconAlignment(this.cobText, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobText.IconAlignment"))));
            this.errText.SetIconPadding(this.cobText, ((int)(resources.GetObject("cobText.IconPadding"))));
            this.cobText.Name = "cobText";
            this.totText.SetToolTip(this.cobText, resources.GetString("cobText.ToolTip"));
            this.cobText.SelectedIndexChanged += new System.EventHandler(this.cobText_SelectedIndexChanged);
            this.cobText.TextChanged += new System.EventHandler(this.cob_TextChanged);
            // 
            // labText
            // 
            this.labText.AccessibleDescription = null;
            this.labText.AccessibleName = null;
            resources.ApplyResources(this.labText, "labText");
            this.labText.BackColor = System.Drawing.SystemColors.Control;
            this.labText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errText.SetError(this.labText, resources.GetString("labText.Error"));
            this.errText.SetIconAlignment(this.labText, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labText.IconAlignment"))));
            this.errText.SetIconPadding(this.labText, ((int)(resources.GetObject("labText.IconPadding"))));
            this.labText.Name = "labText";
            this.totText.SetToolTip(this.labText, resources.GetString("labText.ToolTip"));
            // 
            // grpPicture
            // 
            this.grpPicture.AccessibleDescription = null;
            this.grpPicture.AccessibleName = null;
            resources.ApplyResources(this.grpPicture, "grpPicture");
            this.grpPicture.BackgroundImage = null;
            this.grpPicture.Controls.Add(this.panPage);
            this.errText.SetError(this.grpPicture, resources.GetString("grpPicture.Error"));
            this.grpPicture.Font = null;
            this.errText.SetIconAlignment(this.grpPicture, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpPicture.IconAlignment"))));
            this.errText.SetIconPadding(this.grpPicture, ((int)(resources.GetObject("grpPicture.IconPadding"))));
            this.grpPicture.Name = "grpPicture";
            this.grpPicture.TabStop = false;
            this.totText.SetToolTip(this.grpPicture, resources.GetString("grpPicture.ToolTip"));
            // 
            // panPage
            // 
            this.panPage.AccessibleDescription = null;
            this.panPage.AccessibleName = null;
            resources.ApplyResources(this.panPage, "panPage");
            this.panPage.BackColor = System.Drawing.Color.White;
            this.panPage.BackgroundImage = null;
            this.panPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errText.SetError(this.panPage, resources.GetString("panPage.Error"));
            this.panPage.Font = null;
            this.errText.SetIconAlignment(this.panPage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panPage.IconAlignment"))));
            this.errText.SetIconPadding(this.panPage, ((int)(resources.GetObject("panPage.IconPadding"))));
            this.panPage.Name = "panPage";
            this.totText.SetToolTip(this.panPage, resources.GetString("panPage.ToolTip"));
            this.panPage.Paint += new System.Windows.Forms.PaintEventHandler(this.panPage_Paint);
            // 
            // errText
            // 
            this.errText.ContainerControl = this;
            resources.ApplyResources(this.errText, "errText");
            // 
            // FrmText
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.grpPicture);
            this.Controls.Add(this.grpOvertaken);
            this.Controls.Add(this.grpPosition);
            this.Controls.Add(this.grpLayout);
            this.Controls.Add(this.grpText);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.DoubleBuffered = true;
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmText";
            this.ShowInTaskbar = false;
            this.totText.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmText_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmText_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmText_HelpRequested);
            this.grpText.ResumeLayout(false);
            this.grpText.PerformLayout();
            this.grpLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            this.grpPosition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHPos)).EndInit();
            this.grpOvertaken.ResumeLayout(false);
            this.grpPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errText)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.GroupBox grpText;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.GroupBox grpLayout;
        private System.Windows.Forms.Label labFrameColor;
        private System.Windows.Forms.PictureBox picLine;
        private System.Windows.Forms.ComboBox cobWidth;
        private System.Windows.Forms.Label labFrameWidth;
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.Button butDelete;
        private System.Windows.Forms.Label labBackColor;
        private System.Windows.Forms.Label labFont;
        private System.Windows.Forms.GroupBox grpPosition;
        private System.Windows.Forms.NumericUpDown numVPos;
        private System.Windows.Forms.Label labVPos;
        private System.Windows.Forms.NumericUpDown numHPos;
        private System.Windows.Forms.Label labHPos;
        private System.Windows.Forms.GroupBox grpOvertaken;
        private System.Windows.Forms.Label labText;
        private System.Windows.Forms.ComboBox cobText;
        private System.Windows.Forms.GroupBox grpPicture;
        private System.Windows.Forms.Panel panPage;
        private System.Windows.Forms.ToolTip totText;
        private System.Windows.Forms.ErrorProvider errText;
        private System.Windows.Forms.ComboBox cobFont;
        private Hydrocom6.InternControls.ColorPicker cobFrameColor;
        private Hydrocom6.InternControls.ColorPicker cobBackColor;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.Label labHeight;
        private System.Windows.Forms.Label labWidth;
        private System.Windows.Forms.RadioButton radLeft;
        private System.Windows.Forms.RadioButton radRight;
        private System.Windows.Forms.RadioButton radCenter;
        private System.Windows.Forms.CheckBox chkAspectRatio;
    }
}
