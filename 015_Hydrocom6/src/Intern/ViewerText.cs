/*
 * Implements a multiline text box element of a viewer that is filled by drag and drop, keyboard
 * insert shortcuts or menu commands, and can persist its font, alignment and text as one XML
 * element. Dropped measurements, classifications, table rows and file names are appended to Text,
 * or replace it when General.Overwrite is set. Measurements flagged as Zap-Lok, or carrying markup
 * comments, are expanded into key/value lines. Before most edits the box raises OnSaveForUndo so a
 * listener can snapshot it, and other actions are passed outward through events. Load(string)
 * tells XML files from plain text by their first two bytes and hands the XML element to
 * Load(XmlNode), which reads attributes by position in the order Save(XmlWriter) writes them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Management;
using System.Resources;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;


using PdfSharp;
using PdfSharp.Drawing;

using Hydrocom6.Resources;
using Hydrocom6.Data;

namespace Hydrocom6.Intern
{
    /// <summary>
    /// The box fills its parent, takes Return and Tab as text, and accepts drops. Its context menu
    /// is passed in, and Load(XmlNode) looks up three alignment items in it by name.
    /// </summary>
    [System.Serializable]
    class ViewerText : TextBox, ICloneable
    {
        public event DragEventHandler OnViewerDragDrop;
        public event Viewer.ViewerEventHandler OnShowMessage;
        public event Viewer.ViewerEventHandler OnFormatClearChanged;
        public event EventHandler OnTextValidated;
        public event Viewer.ViewerEventHandler OnAddPresentation;
        public event KeyEventHandler OnInsertKeyPressed;
        /// <summary>
        /// Raised before an action replaces or appends to the content or font, so a handler sees
        /// the state prior to the change. The dialog-driven actions raise it only once the user
        /// confirms.
        /// </summary>
        internal event Viewer.CloneEventHandler OnSaveForUndo;

        private string title;
        /// <summary>
        /// Kept apart from the control's own background: the hiding BackColor property below only
        /// stores it here. DrawText alone uses it, to fill the printed margin area, and Transparent
        /// means no fill.
        /// </summary>
        private Color backColor = Color.Transparent;
        private ViewerLine viewerLineZapLok;
        private bool isZapLok;         
        /// <summary>
        /// Set from the POS attribute in CreateZapLokData and appended to a maps address in
        /// OpenLink.
        /// </summary>
        private string link = "";

        // construktor
        public ViewerText(ContextMenuStrip ms)
        {                                       
            // create new LabelBox
            Dock = DockStyle.Fill;
            AllowDrop = true;
            ContextMenuStrip = ms;
            BorderStyle = BorderStyle.FixedSingle;
            Multiline = true;
            ScrollBars = ScrollBars.Both;
            AcceptsReturn = true;
            AcceptsTab = true;

            // add handler
            DragDrop += new DragEventHandler(ViewerText_DragDrop);
            DragEnter += new DragEventHandler(ViewerText_DragEnter);
            MouseDown += new MouseEventHandler(ViewerText_MouseDown);
            KeyDown += new KeyEventHandler(ViewerText_KeyDown);
            LostFocus += new EventHandler(ViewerText_LostFocus);

            Refresh();
        }

        /// <summary>
        /// Partner line element on which CreateZapLokData is also called when a Zap-Lok measurement
        /// is dropped onto a Zap-Lok box. The drop handler dereferences it without a check, so it
        /// must be set before such a drop.
        /// </summary>
        public ViewerLine ViewerLineZapLok
        {
            get { return viewerLineZapLok; }
            set 
            {
                if (viewerLineZapLok != value)
                {
                    viewerLineZapLok = value;
                }
            }
        }

        /// <summary>
        /// Any change of the flag centres the text and replaces it with the Zap-Lok placeholder.
        /// Assigning the current value again leaves the text untouched.
        /// </summary>
        public bool IsZapLok 
        {
            get { return isZapLok; }
            set
            {
                if (isZapLok == value) return;
                isZapLok = value;
                TextAlign = HorizontalAlignment.Center;
                Text = "\n\r\nZap-Lok";
            }
        }

        /// <summary>
        /// Hides Control.BackColor with new, so assigning it does not repaint the box. Code holding
        /// the object as Control or TextBox still reaches the base property.
        /// </summary>
        public new Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        /// <summary>
        /// Short label of the content: the first ten characters plus "...", or the whole text if it
        /// has ten or fewer. For example, "Flow rate summary" gives "Flow rate ...". Each read also
        /// overwrites the title field.
        /// </summary>
        public string Title
        {
            get
            {
                title = Text;
                if (title.Length > 10)
                {
                    title = title.Substring(0, 10);
                    title += "...";
                }
                return title;
            }
        }

        /// <summary>
        /// Returns a fixed type label rather than the content; Title gives a content preview.
        /// </summary>
        public override string ToString()
        {
            return "ViewerText";
        }

        // A new font sets the height of the text box anew (Mono: one line high); the panel then
        // lays it out again to fill it.
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (Parent != null) Parent.PerformLayout();
        }

        #region public methods

        /// <summary>
        /// The undo event and the font change happen only after OK. Cancelling leaves everything as
        /// it was.
        /// </summary>
        public void SetFont()
        {
            FontDialog fontDialog = new FontDialog();
            fontDialog.Font = Font;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                if (OnSaveForUndo != null) OnSaveForUndo.Invoke(this, new UndoEventArgs());
                this.Font = fontDialog.Font;
                this.Refresh();
            }
        }

        /// <summary>
        /// Writes font, alignment and text to a .HYD file chosen in a save dialog that starts in
        /// General.DefHYDFolder. The content is unchanged, so no undo event is raised.
        /// OnFormatClearChanged is raised with true only after saving, and the dialog result is
        /// returned so callers can detect a cancel.
        /// </summary>
        public DialogResult Format_New()
        {
            DialogResult res = DialogResult.None;

            SaveFileDialog dialog1 = new SaveFileDialog();
            dialog1.InitialDirectory = General.DefHYDFolder;
            dialog1.Filter = RMain.Textformat + " (*.HYD)|*.HYD";
            res = dialog1.ShowDialog();
            if (res == DialogResult.OK)
            {
                Save(dialog1.FileName);
                if (OnFormatClearChanged != null) OnFormatClearChanged.Invoke(this, new ViewerElementArgs(true));
            }
            return res;
        }

        /// <summary>
        /// Counterpart of Format_New: the undo event is raised before Load replaces font, alignment
        /// and text from the chosen file.
        /// </summary>
        public DialogResult Format_Choose()
        {
            DialogResult res = DialogResult.None;

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = General.DefHYDFolder;
            dialog.Filter = RMain.Textformat + " (*.HYD)|*.HYD";
            res = dialog.ShowDialog();

            if (res == DialogResult.OK)
            {
                if (OnSaveForUndo != null) OnSaveForUndo.Invoke(this, new UndoEventArgs());
                Load(dialog.FileName);
                if (OnFormatClearChanged != null) OnFormatClearChanged.Invoke(this, new ViewerElementArgs(true));
            }
            return res;
        }

        /// <summary>
        /// Resets only the font, through Definition_Clear; text and alignment stay.
        /// </summary>
        public void Format_Clear()
        {
            if (OnSaveForUndo != null) OnSaveForUndo.Invoke(this, new UndoEventArgs());
            Definition_Clear();
        }

        public void ClearContent()
        {
            if (OnSaveForUndo != null) OnSaveForUndo.Invoke(this, new UndoEventArgs());
            Text = "";
        }

        /// <summary>
        /// Copies the selection if there is one, otherwise the whole text. Any clipboard exception
        /// goes to HTErrorHandler.Show instead of escaping, and the ready message is then not sent.
        /// </summary>
        public void CopyToClipboard()
        {
            try
            {
                Clipboard.Clear();
                if (SelectedText.Length > 0) Clipboard.SetText(SelectedText);
                else Clipboard.SetText(Text);
                if (OnShowMessage != null) OnShowMessage.Invoke(this, new ViewerElementArgs(RMain.ClipboardReady));
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Landscape is seeded from General.PrintLandscape and written back after the dialog, so
        /// the choice carries over to the next print. The page handler is attached only after OK.
        /// With the preview option, printing happens only if the preview returns OK, and
        /// Printer.SavePrintPreview runs after the preview closes either way.
        /// </summary>
        public void Print()
        {
            PrintDialog dialog = new PrintDialog();
            dialog.UseEXDialog = true;
            dialog.AllowSelection = true;

            PrintDocument pdoc = new PrintDocument();
            dialog.Document = pdoc;
            pdoc.DefaultPageSettings.Landscape = General.PrintLandscape; ;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                General.PrintLandscape = pdoc.DefaultPageSettings.Landscape;
                pdoc.PrintPage += new PrintPageEventHandler(p_PrintPage);

                if (General.Mainoptions.PrinterUsePreview)
                {
                    PrintPreviewDialog pDialog = Printer.LoadPrintPreview();                    
                    pDialog.Document = pdoc;
                    
                    pDialog.UseAntiAlias = true;
                    if (pDialog.ShowDialog() == DialogResult.OK)
                    {
                        pdoc.Print();
                    }
                    Printer.SavePrintPreview(pDialog);
                }
                else
                    pdoc.Print();
            }
        }

        public void OpenLink()
        {
            // The link is only ever set by CreateZapLokData, from a POS attribute.
            System.Diagnostics.Process.Start("www.google.com/maps/place/" + link);
        }
        #endregion

        #region load/save

        public void Load(string filename)
        {
            // A missing file is ignored: nothing changes and no error is shown.
            if (!File.Exists(filename)) return;
            try
            {
                // Only the first two bytes are read, to choose the format. The stream is closed
                // again before the XML or text reader reopens the file.
                FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs, UnicodeEncoding.Unicode);
                byte t1 = br.ReadByte();
                char c = Convert.ToChar(t1);
                byte t2 = br.ReadByte();
                // Integer division keeps the high nibble of the second byte: 254 / 16 = 15, times
                // 10 gives 150, and any second byte from 240 to 255 also gives 150. Together with
                // a first byte of 255, this matches the UTF-16 little-endian byte order mark FF FE
                // that Save writes through its Unicode XmlTextWriter.
                int i_version = (int)(Convert.ToUInt32(t2) / 16) * 10;
                br.Close();
                fs.Close();

                if ((c == 255) && (i_version == 150)) // seit V 5.15 gibt es ein xml-format
                {
                    // The node handed on is read from xr. ReadNode reads the first node of the
                    // file, which for files from Save(string) is the ViewerText element, since no
                    // XML declaration is written.
                    XmlReader xr = XmlReader.Create(filename);
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.Load(filename);
                    XmlNode xNode = xDoc.ReadNode(xr);
                    Load(xNode);
                    xr.Close();
                }
                else LoadText(filename);
            }
            catch (System.Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Attributes are read by position, not by name, so Save(XmlWriter) must keep its order: 0
        /// Font, 1 Italic, 2 Bold, 3 Size, 4 Strikeout, 5 Underline, 6 Text, 7 Align, 8
        /// DecimalSeparator. With fewer attributes, alignment and separator handling are skipped.
        /// An exception before the last lines leaves font and text unchanged and goes to
        /// HTErrorHandler.Writeln.
        /// </summary>
        public void Load(XmlNode xNode)
        {
            try
            {
                string dSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string dSepOld = dSep;

                // Size was written with the saving machine's decimal separator. Swapping it for
                // the current one lets Convert.ToSingle parse it under the current culture; for
                // example, "10,5" saved with "," becomes "10.5" where the separator is ".".
                if (xNode.Attributes.Count > 8) dSep = xNode.Attributes[8].Value;

                string fontname = xNode.Attributes[0].Value;
                FontStyle fontstyle = FontStyle.Regular;
                // Italic assigns the style, while Bold, Strikeout and Underline are or-ed in
                // afterwards, so all four combine.
                if (Convert.ToBoolean(xNode.Attributes[1].Value)) fontstyle = FontStyle.Italic;
                if (Convert.ToBoolean(xNode.Attributes[2].Value)) fontstyle |= FontStyle.Bold;

                float size = Convert.ToSingle(xNode.Attributes[3].Value.Replace(dSep, dSepOld));

                if (Convert.ToBoolean(xNode.Attributes[4].Value)) fontstyle |= FontStyle.Strikeout;
                if (Convert.ToBoolean(xNode.Attributes[5].Value)) fontstyle |= FontStyle.Underline;

                // A count of 8 or more means an Align attribute exists. All three menu ticks are
                // cleared first, so exactly the matching one ends up checked. An unknown value
                // leaves all three unchecked and TextAlign as it was.
                if (xNode.Attributes.Count >= 8)
                {
                    ToolStripMenuItem smi = new ToolStripMenuItem();
                    smi = (ToolStripMenuItem)ContextMenuStrip.Items["mitText_AlignLeft"];
                    smi.Checked = false;
                    smi = (ToolStripMenuItem)ContextMenuStrip.Items["mitText_AlignRight"];
                    smi.Checked = false;
                    smi = (ToolStripMenuItem)ContextMenuStrip.Items["mitText_AlignMiddle"];
                    smi.Checked = false;

                    switch (xNode.Attributes[7].Value)
                    {
                        case "Left":
                            TextAlign = HorizontalAlignment.Left;
                            smi = (ToolStripMenuItem)ContextMenuStrip.Items["mitText_AlignLeft"];
                            smi.Checked = true;
                            break;
                        case "Right":
                            TextAlign = HorizontalAlignment.Right;
                            smi = (ToolStripMenuItem)ContextMenuStrip.Items["mitText_AlignRight"];
                            smi.Checked = true;
                            break;
                        case "Center":
                            TextAlign = HorizontalAlignment.Center;
                            smi = (ToolStripMenuItem)ContextMenuStrip.Items["mitText_AlignMiddle"];
                            smi.Checked = true;
                            break;
                    }
                }

                Font font = new Font(fontname, size, fontstyle);
                Font = font;
                Text = xNode.Attributes[6].Value;                
            }
            catch (Exception ex)
            {
                HTErrorHandler.Writeln(ex);
            }
        }

        public void Save(string filename)
        {
            XmlWriter xw = null;

            try
            {
                // The file is created or overwritten as UTF-16, and the byte order mark this
                // writes is what Load(string) tests for.
                xw = new XmlTextWriter(filename, UnicodeEncoding.Unicode);
                Save(xw);
                xw.Close();
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Writes one ViewerText element whose attribute order is the position contract of
        /// Load(XmlNode). Font.Size is formatted under the current culture, whose decimal separator
        /// is stored last so a reader under another culture can convert it back. No document start
        /// is written, so the element can sit inside a larger document written through a shared
        /// writer.
        /// </summary>
        public void Save(XmlWriter xw)
        {
            try
            {
                xw.WriteStartElement("ViewerText");
                xw.WriteAttributeString("Font", Font.Name);
                xw.WriteAttributeString("Italic", Font.Italic.ToString());
                xw.WriteAttributeString("Bold", Font.Bold.ToString());
                xw.WriteAttributeString("Size", Font.Size.ToString());
                xw.WriteAttributeString("Strikeout", Font.Strikeout.ToString());
                xw.WriteAttributeString("Underline", Font.Underline.ToString());
                xw.WriteAttributeString("Text", Text);
                switch (TextAlign)
                {
                    case HorizontalAlignment.Left: xw.WriteAttributeString("Align", "Left"); break;
                    case HorizontalAlignment.Center: xw.WriteAttributeString("Align", "Center"); break;
                    case HorizontalAlignment.Right: xw.WriteAttributeString("Align", "Right"); break;
                }
                xw.WriteAttributeString("DecimalSeparator", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                xw.WriteEndElement();
                xw.Flush();
            }
            catch (Exception ex)
            {
                // On error the writer is closed here, which also closes the file that Save(string)
                // opened.
                if (xw != null) xw.Close();

                HTErrorHandler.Writeln(ex);
            }
        }
        #endregion

        #region setstatistic

        /// <summary>
        /// Appends one line per list item: its text and its second column, joined by
        /// General.Mainoptions.TableFieldFormatter. A formatter of '\n' is written as "\r\n",
        /// putting name and value on separate lines. With ';', item "Max" and value "12.3" append
        /// "Max;12.3\r\n". Every item needs at least two columns.
        /// </summary>
        public void SetStatistic(ListView lv)
        {
            if (OnSaveForUndo != null) OnSaveForUndo.Invoke(this, new UndoEventArgs());
            if (General.Overwrite) Text = "";
            foreach (ListViewItem lvi in lv.Items)
            {
                if (General.Mainoptions.TableFieldFormatter == '\n')
                    Text += lvi.Text + "\r\n" + lvi.SubItems[1].Text + "\r\n";
                else
                    Text += lvi.Text + General.Mainoptions.TableFieldFormatter + lvi.SubItems[1].Text + "\r\n";
            }
        }

        #endregion

        #region MenuEventHandlers

        /// <summary>
        /// A RichTextBox is created only to take its default font. OnFormatClearChanged is raised
        /// with false here, whereas Format_New and Format_Choose raise true.
        /// </summary>
        public void Definition_Clear()
        {
            RichTextBox rtb = new RichTextBox();
            Font = rtb.Font;
            if (OnFormatClearChanged != null) OnFormatClearChanged.Invoke(this, new ViewerElementArgs(false));
        }

        public void SetAlignement(HorizontalAlignment ha)
        {
            TextAlign = ha;
        }

        /// <summary>
        /// Accepts either a Measurement or a Classifications object and appends its Name; any other
        /// object is ignored. Unlike the drop handler, no undo event is raised.
        /// </summary>
        public void AddMeasurement(object o)
        {
            if (o is Measurement)
            {
                Measurement m = (Measurement)o;
                if (General.Overwrite) Text = "";
                Text += m.Name;
            }
            if (o is Classifications)
            {
                Classifications c = (Classifications)o;
                if (General.Overwrite) Text = "";
                Text += c.Name;
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// Raises OnTextValidated with the original sender and arguments whenever the box loses
        /// focus, whether or not the text changed.
        /// </summary>
        void ViewerText_LostFocus(object sender, EventArgs e)
        {
            if (OnTextValidated != null) OnTextValidated.Invoke(sender, e);
        }

        /// <summary>
        /// Reads the whole file with Encoding.Default into Text. On error the reader is closed
        /// before HTErrorHandler.Writeln is called.
        /// </summary>
        private void LoadText(string filename)
        {
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(filename, Encoding.Default);
                Text = sr.ReadToEnd(); // "Content"
                sr.Close();
            }
            catch (Exception ex)
            {
                if (sr != null) sr.Close();
                HTErrorHandler.Writeln(ex);
            }
        }

        /// <summary>
        /// HasMorePages is never set, so the whole text goes onto a single page. The logo option is
        /// read from a newly created MainOptions and drawn after the text.
        /// </summary>
        private void p_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (OnShowMessage != null) OnShowMessage.Invoke(this, new ViewerElementArgs(RMain.Print + "..."));
            DrawText(e);

            MainOptions mo = new MainOptions();
            if (mo.PrinterLogo) Printer.PrintLogo(e.Graphics, e.MarginBounds);
        }

        /// <summary>
        /// Laying the text out in the margin rectangle makes DrawString wrap lines at its width.
        /// The text is printed in black regardless of the box's own colours, and the background is
        /// filled first only when BackColor is not Transparent.
        /// </summary>
        public void DrawText(PrintPageEventArgs e)
        {
            Graphics gr = e.Graphics;
            Rectangle mr = e.MarginBounds;

            if (backColor != Color.Transparent) gr.FillRectangle(new SolidBrush(backColor), mr);

            // PageSize per Drucker und Margins (Ränder) der Seite stehen zur Verfügung            
            gr.DrawString(Text, Font, Brushes.Black, mr);
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// Insert alone, or Alt+Ctrl+L, raises OnInsertKeyPressed with this box as sender.
        /// e.Handled is left unchanged.
        /// </summary>
        void ViewerText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert) // Einfügen durch Taste Insert
                if (OnInsertKeyPressed != null) OnInsertKeyPressed(this, e);
            if (e.Alt && e.Control && e.KeyCode == Keys.L) // Einfügen durch ALT + STRG + L
                if (OnInsertKeyPressed != null) OnInsertKeyPressed(this, e);
        }

        /// <summary>
        /// Any click takes focus. ModifierKeys must equal the key exactly, so Ctrl+Shift starts
        /// neither drag. Ctrl with the left button drags the box itself under the "Viewer" format,
        /// which a drop passes to OnViewerDragDrop. Shift with any button drags a copy of the whole
        /// text, not the selection.
        /// </summary>
        void ViewerText_MouseDown(object sender, MouseEventArgs e)
        {
            Focus();
            // drag drop with strg + mousedown  at the viewertext
            if (ModifierKeys == Keys.Control)
            {
                if (e.Button == MouseButtons.Left)
                {
                    DataObject dataObject = new DataObject("Viewer", this);
                    DoDragDrop(dataObject, DragDropEffects.All);
                }
            }

            // drag the plain text with shift + mousedown
            if (ModifierKeys == Keys.Shift)
            {
                string text = Text;
                DataObject dataObject = new DataObject();
                dataObject.SetText(text);
                DoDragDrop(dataObject, DragDropEffects.All);
            }
        }

        /// <summary>
        /// Move is allowed for Viewer, Measurement, Table, Classifications and any file drop;
        /// everything else gets None. For file drops only the first path is inspected.
        /// </summary>
        void ViewerText_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;

            if (e.Data.GetDataPresent("Viewer") || e.Data.GetDataPresent("Measurement") ||
                e.Data.GetDataPresent("Table"))
            {
                e.Effect = DragDropEffects.Move;
            }
            if (e.Data.GetDataPresent("Classifications")) e.Effect = DragDropEffects.Move;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] source = (string[])e.Data.GetData(DataFormats.FileDrop);
                FileInfo info = new FileInfo(source[0]);
                if (info.Extension.ToUpper() == ".HYW") e.Effect = DragDropEffects.Move;
                else  e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// Each format is checked separately, so data offered in several of these formats runs
        /// every matching branch in turn.
        /// </summary>
        void ViewerText_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("Viewer"))
            {
                if (OnViewerDragDrop != null) OnViewerDragDrop(sender, e);
            }

            if (e.Data.GetDataPresent("Measurement"))
            {
                if (OnSaveForUndo != null) OnSaveForUndo.Invoke(this, new UndoEventArgs());
                Measurement m = (Measurement)e.Data.GetData("Measurement");
                if (General.Overwrite) Text = "";
                // Zap-Lok data is built only when both the measurement and this box are flagged;
                // it replaces this box's text and is also written into the partner line. Otherwise
                // a comment that looks like markup is expanded into lines, or else the name is
                // appended.
                if (m.IsZapLok && this.isZapLok)
                {
                    CreateZapLokData(m);
                    viewerLineZapLok.CreateZapLokData(m);
                }
                else if(IsFormattedComment(m.Coment))
                {
                    CreateFormattedData(m.Coment);
                }
                else
                    Text += m.Name;
            }
            if (e.Data.GetDataPresent("Classifications"))
            {
                if (OnSaveForUndo != null) OnSaveForUndo.Invoke(this, new UndoEventArgs());
                Classifications x = (Classifications)e.Data.GetData("Classifications");
                if (General.Overwrite) Text = "";
                Text += x.Name;
            }
            if (e.Data.GetDataPresent("Table"))
            {
                if (OnSaveForUndo != null) OnSaveForUndo.Invoke(this, new UndoEventArgs());
                ListView lv = (ListView)e.Data.GetData("Table");
                MainOptions mo = new MainOptions();
                if (General.Overwrite) Text = "";
                // Only the selected rows of the dragged table are added, whereas SetStatistic
                // takes every row. The formatter comes from a new MainOptions, and lines use the
                // same format as SetStatistic.
                foreach (ListViewItem lvi in lv.SelectedItems)
                {
                    if (mo.TableFieldFormatter == '\n')
                        Text += lvi.Text + "\r\n" + lvi.SubItems[1].Text + "\r\n";
                    else
                        Text += lvi.Text + mo.TableFieldFormatter + lvi.SubItems[1].Text + "\r\n";
                }
            }
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] source = (string[])e.Data.GetData(DataFormats.FileDrop);
                FileInfo info = new FileInfo(source[0]);
                // A dropped .HYW file is passed on by full path through OnAddPresentation without
                // touching the text. For any other file only the name, without its folder, is
                // appended.
                if (info.Extension.ToUpper() == ".HYW")
                {
                    if (OnAddPresentation != null) OnAddPresentation.Invoke(this, new ViewerElementArgs(info.FullName));
                }
                else
                {
                    if (OnSaveForUndo != null) OnSaveForUndo.Invoke(this, new UndoEventArgs());
                    if (General.Overwrite) Text = "";
                    Text += info.Name;
                }
            }
            
            Focus();
        }

        /// <summary>
        /// Courier New is fixed-width, so padding labels to one length lines up the values in a
        /// column. A comment not starting with "&lt;Comment" is wrapped into a Comment element,
        /// which rewrites m.Coment on the measurement itself.
        /// </summary>
        public void CreateZapLokData(Measurement m)
        {
            Font = new Font("Courier New", 9);            
            Text = "";
            TextAlign = HorizontalAlignment.Left;
            XmlDocument doc = new XmlDocument();

            try
            {
                if (!m.Coment.StartsWith("<Comment")) m.Coment = "<Comment " + m.Coment + "/>";
                doc.LoadXml(m.Coment);
                ResourceManager rmText = new System.Resources.ResourceManager("Hydrocom6.Resources.RMeasurement", Assembly.GetExecutingAssembly());
                if (doc.ChildNodes.Count < 1) return;                
                XmlNode xNode = doc.ChildNodes[0];

                string info;
                // First pass: maxlen becomes the length of the longest label found in the
                // RMeasurement resources. Attributes without a resource entry do not count.
                int maxlen = 0;
                foreach (XmlAttribute xatt in xNode.Attributes)
                {
                    info = rmText.GetString(xatt.Name);
                    if (info != null)
                    {
                        int len = info.Length;
                        if (len > maxlen) maxlen = len;
                    }
                }

                foreach (XmlAttribute xatt in xNode.Attributes)
                {
                    info = rmText.GetString(xatt.Name);
                    if (info == null) info = xatt.Name;
                    // PadRight never shortens, so a raw attribute name longer than maxlen pushes
                    // its value out of the column. For example, labels "Depth" and "Position" give
                    // maxlen 8 and the line "Depth    : 3.2".
                    info = info.PadRight(maxlen, ' ');
                    info += " : ";
                    Text += info + xatt.Value.Trim() + "\r\n";
                    // The POS value is stored untrimmed, for OpenLink.
                    if (xatt.Name == "POS") link = xatt.Value;
                }
                // Drops the "\r\n" after the last line.
                Text = Text.Remove(Text.Length - 2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Unlike CreateZapLokData, this appends to the current text and keeps font and alignment.
        /// Each child node becomes its name, " : ", a tab and its trimmed inner text.
        /// "&lt;Depth&gt; 3.2 &lt;/Depth&gt;&lt;Temp&gt;11&lt;/Temp&gt;" gives "Depth :
        /// \t3.2\r\nTemp : \t11". Loose text between elements appears under the name #text, and
        /// attributes are ignored.
        /// </summary>
        private void CreateFormattedData(string comment)
        {
            XmlDocument doc = new XmlDocument();

            try
            {
                if(!comment.StartsWith("<Comment>")) comment = string.Format("<Comment>{0}</Comment>", comment);
                doc.LoadXml(comment);
                
                string info;

                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    info = node.Name;
                    info += " : ";
                    Text += info + "\t" + node.InnerText.Trim() + "\r\n";
                }
                Text = Text.Remove(Text.Length - 2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Only the first and last characters are checked. The markup is parsed later, and a parse
        /// failure surfaces as the message box in CreateFormattedData.
        /// </summary>
        private bool IsFormattedComment(string comment)
        {
            if (comment.StartsWith("<") && comment.EndsWith(">")) return true;
            else return false;
        }
        #endregion

        #region clonable
        /// <summary>
        /// The clone shares the context menu and receives copies of text and font only. Alignment,
        /// BackColor, Zap-Lok state and link keep the defaults of a new box.
        /// </summary>
        public object Clone()
        {
            ViewerText ret = new ViewerText(ContextMenuStrip);
            ret.Text = Text;
            ret.Font = (Font)this.Font.Clone();
            return ret;
        }
        #endregion
    }
}
