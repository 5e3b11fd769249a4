using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Hydrocom6.Intern
{   internal class ViewerNode
{	public Control leftControl = null;				// linkes bzw. oberes Control
	public Control rightControl = null;				// rechtes bzw. unteres Control
	/// <summary>
	/// Horizontal means the window is split into left and right parts. distance is the divider
	/// position from the left or top edge.
	/// </summary>
	public Orientation orientation = Orientation.Horizontal;	// Flash-Orientation, Horizontal: Fenster ist "vertikal geteilt"
	public double distance = 50.0;				// Abstand (Divider) vom linken bzw. oberen Rand
	public ViewerNode left = null;
	public ViewerNode right = null;
	public UndoEventArgs undoEventArgs = null;	// für Flashes (auch replica = false)
}

/// <summary>
/// Summary description for ViewerPicture.
/// </summary>
	internal class ViewerPicture : System.Windows.Forms.PictureBox, ICloneable
	{	private bool stretch = false;	// if viewer.Dock == Fill: stretch picture or not
		private string title;
		private ToolStripMenuItem mitPaste;
		private ToolStripMenuItem mitZoom;
		private ToolStripMenuItem mitStretch;
		private ToolStripMenuItem mitCenter;

		public event Viewer.ViewerEventHandler ShowMessage;
		public event DragEventHandler ViewerDragDrop;
		public event Viewer.ViewerEventHandler OnAddPresentation;
		public event KeyEventHandler OnInsertKeyPressed = null;
		internal event Viewer.CloneEventHandler OnSaveForUndo;
        //--------------------------------------------------------------------------
        /// <summary>
        /// Item in der Mitte des Viewer-Fensters, rechts unterhalb von ctlPicture oder oben von ctlCoordinates.
        /// Viewer ohne Gitter oder von hieraus clone().
        /// </summary>
		public ViewerPicture(ContextMenuStrip ms, bool loadDefault)
		{	Dock = DockStyle.Fill;
			AllowDrop = true;
			ContextMenuStrip = ms;
			BackColor = System.Drawing.SystemColors.Window;
			//---- Laden eines default-Bildes,
			//	je nach gesetzter Option:
			if(loadDefault)
			{	if(System.IO.File.Exists(General.DefFolder + "Default.png"))
				{	Image = System.Drawing.Image.FromFile(General.DefFolder + "Default.png");
					ImageLocation = General.DefFolder + "Default.png";
				}
				else if(System.IO.File.Exists(General.DefFolder + "Default.jpg"))
				{	Image = System.Drawing.Image.FromFile(General.DefFolder + "Default.jpg");
					ImageLocation = General.DefFolder + "Default.jpg";
				}
			}
			SizeMode = PictureBoxSizeMode.Zoom;

			DragDrop += new DragEventHandler(ViewerPicture_DragDrop);
			DragEnter += new DragEventHandler(ViewerPicture_DragEnter);
			MouseDown += new MouseEventHandler(ViewerPicture_MouseDown);
			KeyDown += new KeyEventHandler(ViewerPicture_KeyDown);
			ms.Opened += new EventHandler(ms_Opened);
			mitPaste = (ToolStripMenuItem)ms.Items["mitPicture_Paste"];
			mitPaste.Click += new EventHandler(mitPaste_Click);
			mitCenter = (ToolStripMenuItem)ms.Items["mitPicture_Center"];
			mitCenter.Click += new EventHandler(mitCenter_CheckedChanged);
			mitStretch = (ToolStripMenuItem)ms.Items["mitPicture_Stretch"];
			mitStretch.Click += new EventHandler(mitStretch_CheckedChanged);
			mitZoom = (ToolStripMenuItem)ms.Items["mitPicture_Zoom"];
			mitZoom.Click += new EventHandler(mitZoom_CheckedChanged);
			// Zoom is the starting mode, matching the SizeMode set above, so the menu check state
			// agrees with the display.
			mitZoom.Checked = true;
		}
        //--------------------------------------------------------------------------------
        /// <summary>
        /// Title of Presentation is filename, if any from picture in Viewer
        /// </summary>
		public string Title
		{	get
			{	try
				{	title = Utils.GetFilenameOnly(ImageLocation,true);
					return title;
				}
				catch { return ""; }
			}
		}
		//-------------------- property ------------------------------
		public bool Stretch
		{	get {return stretch;}
			set {stretch = value; SizeMode = stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;}
		}
		//-------------------- overrides ------------------------------
		public override string ToString()
		{	return "ViewerPicture";
		}
		//-------------------- interne Methoden ------------------------------
		/// <summary>
		/// Picture laden.
		/// </summary>
		public void Format_Choose()
		{	try
			{	//----- Picturedatei öffnen ----------
				OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
				ofd.Filter = Hydrocom6.Resources.RMain.PictureFiles  
					+ " (*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.wmf)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.wmf";
				if(ofd.ShowDialog() == DialogResult.OK)
				{	if(OnSaveForUndo != null) OnSaveForUndo(this, new UndoEventArgs());
					Image = System.Drawing.Image.FromFile(ofd.FileName);
					ImageLocation = ofd.FileName;					
				}				
			} catch(Exception ex) {HTErrorHandler.Show(ex);}
		}
		public void ClearContent()
		{	//---- relevante Größen speichern für UndoEventArgs -------
			// Subscribers capture the current image before it is cleared. Without this,
			// ClearContent could not be undone.
			if(OnSaveForUndo != null) OnSaveForUndo(this, new UndoEventArgs());
			Image = null;
		}
		public void CopyToClipboard()
		{	try
			{	Clipboard.Clear();
				// Clipboard.Clear runs first, so a failing SetImage (for example with no image)
				// leaves the clipboard empty. The error is then shown.
				Clipboard.SetImage(Image);
				if(this.ShowMessage != null) this.ShowMessage(this, new ViewerElementArgs(Hydrocom6.Resources.RMain.ClipboardReady));
			} catch(Exception ex) {HTErrorHandler.Show(ex);}
		}
		/// <summary>
		/// Lies die Picture-Datei.
		/// </summary>
		public void Load(string filename)
		{	//---- sicherstellen, dass die Datei vorhanden ist -----
			if(System.IO.File.Exists(filename))
			{	XmlReader xr = System.Xml.XmlReader.Create(filename);
				Load(xr);
			}
			
		}
		public void Load(XmlReader xr)
		{	try
			{	xr.Read();
				bool isData = xr.Name == "ViewerPictureData";
				//-------  Anfang des Textblocks -------------------
				xr.MoveToFirstAttribute();
				// Attribute order is positional here: the first attribute is read as the Stretch
				// flag, the second as a file path, or as the image itself for a ViewerPictureData
				// element. A missing file ends up in the catch and is only logged, not shown.
				Stretch = Convert.ToBoolean(xr.ReadContentAsString());
				xr.MoveToNextAttribute();
				string path = xr.ReadContentAsString();
				//-------  Picture ---------------
				if(isData)
					Image = (System.Drawing.Image)(System.Drawing.Bitmap)Utils.GetImageFromString(path);
				else if(System.IO.File.Exists(path))
					Image = System.Drawing.Image.FromFile(path);
				else throw new System.IO.IOException(path + "\n" + Hydrocom6.Resources.RExceptionsIO.FileNotExists);
				xr.Close();
			}
			catch(Exception ex)
			{	if(xr != null) xr.Close();
				HTErrorHandler.Writeln(ex);
			}
		}
		/// <summary>
		/// xNode ist die Node, aus der von dov die Picture-Daten gelesen werden.
		/// </summary>
		public  void Load(XmlNode xNode)
		{	try
			{	stretch = Convert.ToBoolean(xNode.Attributes[0].Value);
				// Files written before the SizeMode attribute existed carry only two attributes,
				// so SizeMode is left unchanged for them. Attribute order matters: 0 is Stretch, 1
				// is the file or image data, 2 is SizeMode, matching the order written by
				// Save(XmlWriter).
				if(xNode.Attributes.Count > 2)	// Kompatibilität zu Hydrocom V6.4: ohne dieses Attribut
				{	string s = xNode.Attributes[2].Value;
					switch(s)
					{	case "Zoom": SizeMode = PictureBoxSizeMode.Zoom; break;
						case "CenterImage": SizeMode = PictureBoxSizeMode.CenterImage; break;
						case "StretchImage": SizeMode = PictureBoxSizeMode.StretchImage; break;
						case "Normal": SizeMode = PictureBoxSizeMode.Normal; break;
					}
				}
				// An element named ViewerPictureData holds the image itself as a string in
				// attribute 1. Any other element name treats attribute 1 as a file path.
				// ImageLocation is cleared here so Title no longer reports a stale file name.
				if(xNode.Name == "ViewerPictureData") // Wandle base64-string in Bild
				{	Image = null;
					Image = (System.Drawing.Image)(System.Drawing.Bitmap)Utils.GetImageFromString(xNode.Attributes[1].Value);
					ImageLocation = "";
				}
				else
				{	string fn = xNode.Attributes[1].Value;
					// The stored path may be relative or from another machine, so it is resolved
					// against the document's BaseURI before failing with an IOException.
					if(!System.IO.File.Exists(fn))
						fn = Utils.GetFilenameFromURI(xNode.OwnerDocument.BaseURI, xNode.Attributes[1].Value);
					//---- sicherstellen, dass die Datei vorhanden ist -----
					if(System.IO.File.Exists(fn))
					{	Image = System.Drawing.Image.FromFile(fn);
						ImageLocation = fn;
					}
					else throw new System.IO.IOException(fn + "\n" + Hydrocom6.Resources.RExceptionsIO.FileNotExists);
				}
			}
			catch(Exception ex) {HTErrorHandler.Show(ex);}
		}
		/// <summary>
		/// Save to xml file
		/// </summary>
		public void Save(string filename, string asFolder)
		{	XmlWriter xw = null;
			try
			{	xw = new System.Xml.XmlTextWriter(filename,System.Text.Encoding.Unicode);
				Save(xw, asFolder);
				xw.Close();
			} catch(Exception ex) {HTErrorHandler.Writeln(ex);}
		}
		/// <summary>
		/// Save to xml writer
		/// </summary>
		public void Save(XmlWriter xw, string asFolder)
		{	try
			{	xw.WriteStartElement("ViewerPictureData");
				xw.WriteAttributeString("Stretch", stretch.ToString());
				// The image is embedded as a string rather than written as a path, so the element
				// always reloads through the ViewerPictureData branch of Load(XmlNode).
				xw.WriteAttributeString("File", Utils.GetStringFromImage(Image));
				xw.WriteAttributeString("SizeMode", SizeMode.ToString());
				xw.WriteEndElement();
				xw.Flush();
			} catch(Exception ex) {if(xw != null) xw.Close(); HTErrorHandler.Writeln(ex);}
		}
		/// <summary>
		/// Ausdrucken.
		/// </summary>
		public void Print()
		{	PrintDialog pd = new System.Windows.Forms.PrintDialog();
			pd.UseEXDialog = true;
			pd.AllowSelection = true;

			System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument();
			pd.Document = p;
			p.DefaultPageSettings.Landscape = General.PrintLandscape;
			if(pd.ShowDialog() == DialogResult.OK)
			{	General.PrintLandscape = p.DefaultPageSettings.Landscape;
				p.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.p_PrintPage);
				//------- ist options printusepreview gesetzt?	-------------
				MainOptions opt = new MainOptions();
				if(opt.PrinterUsePreview)
				{	PrintPreviewDialog ppd = Printer.LoadPrintPreview();
					ppd.Document = p;
					ppd.UseAntiAlias = true;
					if(ppd.ShowDialog() == DialogResult.OK)
					{	p.Print();
					}
					Printer.SavePrintPreview(ppd);
				}
				else p.Print();
			}
		}
		/// <summary>
		/// Zeichnen in DC.
		/// </summary>
		public void DrawPicture(System.Drawing.Printing.PrintPageEventArgs e)
		{	System.Drawing.Graphics g = e.Graphics;
			System.Drawing.Rectangle rect = e.MarginBounds;
			if(Image == null) return;

			if(SizeMode == PictureBoxSizeMode.Zoom)
			{	double ratioimage = (double)Image.Width / (double)Image.Height;
				// ratiobounds is computed from the control size but never takes part in the fit.
				double ratiobounds = (double)Width / (double)Height;
				int boundsWidth = rect.Width - 6;
				int boundsHeight = rect.Height - 6;
				int iX = rect.X + 3;
				int iY = rect.Y + 3;
				//--------------------------------
				int newWidth = boundsWidth;
				int newHeight = (int)(boundsWidth / ratioimage);
				// If the full-width height fits, the image is centered vertically. Otherwise the
				// height is capped and the width is scaled down, then centered horizontally.
				if(newHeight< boundsHeight)	//y-offset
				{	iY = boundsHeight / 2 - newHeight / 2 + iY;
				}
				else 								//x-offset
				{	newHeight = boundsHeight;
					newWidth = (int)(boundsHeight * ratioimage);
					iX = boundsWidth / 2 - newWidth / 2 + iX;
				}
				rect = new System.Drawing.Rectangle(iX,iY,newWidth,newHeight);
				g.DrawImage(Image,rect);
			}
			else g.DrawImage(Image,rect);
		}
		/// <summary>
		/// True when the context menu, shared by every picture, was opened on another one.
		/// </summary>
		private bool MenuOpenedOnOther
		{	get { return ContextMenuStrip.SourceControl != null && ContextMenuStrip.SourceControl != this; }
		}

		/// <summary>
		/// Event on checking menu item 'center'.
		/// </summary>
		private void mitCenter_CheckedChanged(object sender, System.EventArgs e)
		{	if(MenuOpenedOnOther) return;
			if(mitCenter.Checked)
			{	SizeMode = PictureBoxSizeMode.CenterImage;
				// Center, Stretch and Zoom act as a radio group: checking one clears the other
				// two. Unchecking the active one falls back to Normal.
				mitStretch.Checked = mitZoom.Checked = false;
			}
			else SizeMode = PictureBoxSizeMode.Normal;
		}
		/// <summary>
		/// Event on checking menu item 'stretch'.
		/// </summary>
		private void mitStretch_CheckedChanged(object sender, System.EventArgs e)
		{	if(MenuOpenedOnOther) return;
			if(mitStretch.Checked)
			{	SizeMode = PictureBoxSizeMode.StretchImage;
				mitCenter.Checked = mitZoom.Checked = false;
			}
			else SizeMode = PictureBoxSizeMode.Normal;
		}
		/// <summary>
		/// Event on checking menu item 'zoom'.
		/// </summary>
		private void mitZoom_CheckedChanged(object sender, System.EventArgs e)
		{	if(MenuOpenedOnOther) return;
			if(mitZoom.Checked)
			{	SizeMode = PictureBoxSizeMode.Zoom;
				mitCenter.Checked = mitStretch.Checked = false;
			}
			else SizeMode = PictureBoxSizeMode.Normal;
		}
		/// <summary>
		/// Event on 'paste' menu item.
		/// </summary>
		private void mitPaste_Click(object sender, System.EventArgs e)
		{	if(MenuOpenedOnOther) return;
			if(Clipboard.ContainsImage())
			{	Image = Clipboard.GetImage();
			}
		}
		//------------------------------------------------------
		/// <summary>
		/// Event zum Reparieren des Kontextmenus.
		/// </summary>
		private void ms_Opened(object sender, System.EventArgs e)
		{	mitPaste.Enabled = Clipboard.ContainsImage();
			System.Windows.Forms.IDataObject o = Clipboard.GetDataObject();

		}

		private void p_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{	if(this.ShowMessage != null) ShowMessage(this, new ViewerElementArgs(Hydrocom6.Resources.RMain.Print + "..."));
			DrawPicture(e);
			if(General.Mainoptions.PrinterLogo) Printer.PrintLogo(e.Graphics, e.MarginBounds);
			// The Graphics object belongs to the print controller, which ends the page with it.
		}
		private void ViewerPicture_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	//--- zum Einfügen einer neuen Seite
			if(e.KeyCode == Keys.Insert)
				if(OnInsertKeyPressed != null) OnInsertKeyPressed(this, e);
			// Ctrl+Alt+L raises the same event as the Insert key.
			if(e.Alt && e.Control && e.KeyCode == Keys.L)	// analog ViewerList
				if(OnInsertKeyPressed != null) OnInsertKeyPressed(this, e);
			return;
		}
		private void ViewerPicture_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{	this.Focus();
			// Drag-Drop-Operation Viewer	
			if(System.Windows.Forms.Control.ModifierKeys == Keys.Control)
			{	if(e.Button == System.Windows.Forms.MouseButtons.Left)  
				{	DataObject o = new DataObject("Viewer",this);
					this.DoDragDrop(o, DragDropEffects.All);
				}
			}
			//	Drag-Drop-Operation tmp.jpg
			if(System.Windows.Forms.Control.ModifierKeys == Keys.Shift && Image != null)
			{	System.Drawing.Image img = Image;
				// The image is written to a fixed file name in the working folder, so each
				// Shift-drag overwrites the previous export.
				img.Save(General.WorkingFolder +  "tmp.jpg");
				DataObject d = new DataObject();
				System.Collections.Specialized.StringCollection fileList = new System.Collections.Specialized.StringCollection();
				fileList.Add(General.WorkingFolder + "tmp.jpg");
				d.SetFileDropList(fileList);
				this.DoDragDrop(d, DragDropEffects.All);
				return;
			}

		}
		private void ViewerPicture_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{	if(e.Data.GetDataPresent("Viewer"))
				e.Effect = System.Windows.Forms.DragDropEffects.Move;
			// DragEnter zulassen bei jpg/bmp/gif/png/ico/wpf-Dateien	in TabPage_DragDrop sind alle bearbeitet
			if(e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
			{	string[] droppedFilenames = (string[]) e.Data.GetData(DataFormats.FileDrop);
				// A drop of several files gets no Move effect, unless the payload also carries
				// "Viewer" data.
				if(droppedFilenames.Length == 1)			// nur eine Datei erlaubt	
				{	System.IO.FileInfo fi = new System.IO.FileInfo(droppedFilenames[0]);
					if(fi.Extension.ToUpper() == ".GIF" || fi.Extension.ToUpper() == ".BMP")
						e.Effect = System.Windows.Forms.DragDropEffects.Move;
					if(fi.Extension.ToUpper() == ".PNG" || fi.Extension.ToUpper() == ".JPG")
						e.Effect = System.Windows.Forms.DragDropEffects.Move;
					if(fi.Extension.ToUpper() == ".ICO" || fi.Extension.ToUpper() == ".JPEG")
						e.Effect = System.Windows.Forms.DragDropEffects.Move;
					if(fi.Extension.ToUpper() == ".HYW")
						e.Effect = System.Windows.Forms.DragDropEffects.Move;
				}
			}
		}
		private void ViewerPicture_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{	//-----  1. bei interner Drag-Drop-Operation -------------
			if(e.Data.GetDataPresent("Viewer"))
				if(ViewerDragDrop != null) ViewerDragDrop(this, e);
			//----------------------- beim Drop einer External-Datei---
			// Jpg/bmp werden beim dragenter zugelassen
			if(e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
			{	string[] droppedFilenames = (string[]) e.Data.GetData(DataFormats.FileDrop);
				// Only the first dropped name is used. DragEnter signals Move only for a single
				// file with an accepted extension.
				System.IO.FileInfo fi = new System.IO.FileInfo(droppedFilenames[0]);
				if(fi.Extension.ToUpper() == ".HYW")
				{	if(OnAddPresentation != null)
						OnAddPresentation(this, new ViewerElementArgs(fi.FullName));
				}
				else
				{	//-------- Save all data for undo ------------------
					// The undo snapshot is taken before the dropped file replaces the image. A
					// .HYW drop opens a presentation instead, without touching the image.
					if(OnSaveForUndo != null) OnSaveForUndo(this, new UndoEventArgs());
					Image = System.Drawing.Image.FromFile(droppedFilenames[0]);
					ImageLocation = droppedFilenames[0];
				}
			}

			this.Focus();
			return;
		}
		/// <summary>
		/// Sauberes Klonieren ist von hier aus möglich.
		/// </summary>
		public object Clone()
		{	ViewerPicture copy = new ViewerPicture(ContextMenuStrip, false);
			// The bitmap is copied, so the clone does not share the Image object with this pane.
			// ImageLocation and Stretch are not copied, and no default image is loaded.
			if(Image != null) copy.Image = (System.Drawing.Bitmap)new System.Drawing.Bitmap(Image);
			copy.SizeMode = SizeMode;
			return copy;
		}
	}

    /// <summary>
    /// Holds one undo/redo step for an edited chart point: the channel, point and index before and
    /// after the change.
    /// </summary>
    internal class ViewerRecoverData
    {   public enum Recovertype 
        {   ByPoint, 
            ByMouseZoom,
            ByMove
        };

		private int undoIndex;
		private int redoIndex;
		private Hydrocom6.Data.Channel undoChannel = null;
		private Hydrocom6.Data.Channel redoChannel = null;
		private ZedGraph.PointPair undoPoint;
		private ZedGraph.PointPair redoPoint;
		private Recovertype type;
        //---------- Properties ----------------
		public ZedGraph.PointPair RedoPoint
		{	get {return redoPoint;} 
			set {redoPoint = value;}
		}
		public ZedGraph.PointPair UndoPoint
		{	get {return undoPoint;} 
			set {undoPoint = value;}
		}
		public Hydrocom6.Data.Channel RedoChannel
		{	get {return redoChannel;} 
			set {redoChannel = value;}
		}
		public Hydrocom6.Data.Channel UndoChannel
		{	get {return undoChannel;} 
			set {undoChannel = value;}
		}
		public int RedoIndex
		{	get {return redoIndex;} 
			set {redoIndex = value;}
		}
		public int UndoIndex
		{	get {return undoIndex;} 
			set {undoIndex = value;}
		}
		public Recovertype UndoType
		{	get {return type;}
			set {type = value;}
		}

        //--------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
		internal ViewerRecoverData()
		{	type = Recovertype.ByPoint;
		}
        /// <summary>
        /// Konstruktor mit vorgegebenem Recovertype.
        /// </summary>
		internal ViewerRecoverData(Recovertype rt)
		{	type = rt;
		}

		internal void SetUndoPoint(Hydrocom6.Data.Channel c, ZedGraph.PointPair pp, int index)
		{	undoChannel = c;
			undoPoint = pp;
			undoIndex = index;
		}
		internal void SetRedoPoint(Hydrocom6.Data.Channel c, ZedGraph.PointPair pp, int index)
		{	redoChannel = c;
			redoPoint = pp;
			redoIndex = index;
		}
		/// <summary>
		/// Channel and PointPair references are carried over as they are, so the copy refers to the
		/// same objects.
		/// </summary>
		internal ViewerRecoverData Clone()
		{	ViewerRecoverData vrd = new ViewerRecoverData(type);
			vrd.SetUndoPoint(undoChannel, undoPoint, undoIndex);
			vrd.SetRedoPoint(redoChannel,redoPoint,redoIndex);
			return vrd;
		}
	}
}
