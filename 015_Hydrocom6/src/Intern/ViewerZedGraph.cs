/*
 * Hosts an interactive ZedGraph chart for line or histogram diagrams, with user elements such as
 * texts, arrows, pictures, frames, shapes, data spots and differences layered on the pane. Mouse
 * and key handlers select, drag, edit, delete and zoom these elements, and each edit first raises
 * OnSaveForUndo so the owner can record an undo entry. Chart settings and, when asked, the element
 * list and axes are written to XML by SaveXML and read back by Load in the same child order. Clone
 * builds a separate GraphPane from the current state, and the class also prints, exports to PDF or
 * image, and copies to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZedGraph;
using System.Windows.Forms;
using System.Xml;
using Hydrocom6.Data;
using Hydrocom6.Intern;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.IO;
using Hydrocom6.Resources;
using Hydrocom6.Forms.ViewerZGraph;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Printing;

namespace Hydrocom6.Intern
{
    /// <summary>
    /// ZedGraph control that adds element editing, undo notifications, XML layout and export to the
    /// plain chart; the parameterized constructor is the one that wires all handlers.
    /// </summary>
    internal class ViewerZedGraph : ZedGraphControl
    {

        /// <summary>
        /// Armed by ZoomFunction or the Z key; the next MouseDown starts a rubber box and MouseUp
        /// consumes it.
        /// </summary>
        private bool doRubberBox = false;
        /// <summary>
        /// Cursor shown while a rubber-box zoom is armed; it keeps this default if the cursor file
        /// cannot be loaded.
        /// </summary>
        private Cursor zoomCursor = Cursors.NoMoveHoriz;
        /// <summary>
        /// Zoom rectangle that exists only between the MouseDown that starts it and the MouseUp
        /// that zooms to it; MouseMove stretches it while it is set.
        /// </summary>
        private ZGraphRubberBox rubberBox = null;
        /// <summary>
        /// Time of the last wheel step, used to merge a burst of wheel steps into one undo entry.
        /// </summary>
        private DateTime zoomWheelTimer;
        /// <summary>
        /// Point index used by MouseUp to record a redo point for a dragged ZGraphLine.
        /// </summary>
        private int moveIndex;
        /// <summary>
        /// Data coordinates of the last right-button release; Add* methods place new elements
        /// there.
        /// </summary>
        private PointD lastMouse;
        private float gradientAngle = 45;
        /// <summary>
        /// Grid settings applied to the axes; Load fills it from the layout file and SaveXML writes
        /// it back.
        /// </summary>
        private Gridproperties gridProperties = new Gridproperties();
        /// <summary>
        /// Drag anchor: in axis data units, or in 0..1 chart fractions for elements positioned by
        /// chart fraction.
        /// </summary>
        private PointD clickPoint;
        /// <summary>
        /// Last element picked by mouse or drag-over; the key handlers and DeleteElement act on it.
        /// </summary>
        private object currentObject;
        /// <summary>
        /// True from a left press on an element until the mouse is released, and it gates dragging
        /// in MouseMove.
        /// </summary>
        private bool isDragging = false;
        /// <summary>
        /// Set on each new drag so only the first MouseMove of that drag saves undo.
        /// </summary>
        private bool startMoving = false;
        private bool startPan = false;
        private string propertieFile;
        private bool showLegend = false;
        /// <summary>
        /// Chosen in the constructor; selects the layout file and whether Clone copies line curves
        /// or shares bar items.
        /// </summary>
        private bool isLinediagramm = true;
        /// <summary>
        /// Written to the XML as the IsFx attribute.
        /// </summary>
        private bool allowSpot = true;
        private ToolStripMenuItem mitDelete;
        private ToolStripMenuItem mitUndo;
        /// <summary>
        /// One-shot timer: its tick marks a drag as running and disables itself.
        /// </summary>
        private Timer timDoubleClick = new Timer();
        /// <summary>
        /// These four flags mirror the X-axis format and are copied from ZGraphXAxis after the axis
        /// dialog closes with OK.
        /// </summary>
        private bool onlyTime = false;
        private bool scaleAsDateTime = false;
        private bool scaleAsMinutes=false;
        private bool scaleAsHours=false;
        /// <summary>
        /// Extra undo details; callers set it right before SaveForUndo, which clears it once the
        /// undo event has run.
        /// </summary>
        private ViewerRecoverData recoverData = null;

        /// <summary>
        /// Point count passed to the channels' filtered point sets whenever their X bounds are
        /// reset after a zoom or F5.
        /// </summary>
        public int noFilterPoints = 0;

        /// <summary>
        /// Win32 call that loads a cursor from a .cur file and returns its handle.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr LoadCursorFromFile(string lpFileName);

        /// <summary>
        /// Bare construction without handlers, options or layout loading.
        /// </summary>
        internal ViewerZedGraph()
            : base()
        {
        }

        /// <summary>
        /// Builds the chart from the main options, wires every mouse, key, paint and axis handler,
        /// and finally loads the saved layout, so file values override the defaults set here.
        /// </summary>
        internal ViewerZedGraph(bool isLinediagramm)
            : base()
        {
            // Starts the wheel timer so the first wheel step is compared against construction
            // time.
            zoomWheelTimer = DateTime.Now;
            
            try
            {
                // Cursor file sits next to the executable; if creating the cursor throws, the
                // error is logged and the default cursor stays.
                zoomCursor = new Cursor(LoadCursorFromFile(Application.StartupPath + "\\Zoom.cur"));
            }
           catch (Exception ex)
            {
                HTErrorHandler.Writeln(ex);
            }


            // A horizontal scroll bar with an automatic range appears only when the
            // scrollable-X-axis option is on.
            if (General.Mainoptions.ScrollableXAxis)
            {
                this.IsShowHScrollBar = true;
                this.IsAutoScrollRange = true;
            }
            else
            {
                this.IsShowHScrollBar = false;
                this.IsAutoScrollRange = false;
            }

            this.Padding = new Padding(0);
            this.Margin = new Padding(0);
            this.Dock = DockStyle.Fill;
            this.AllowDrop = true;

            // ZedGraph's rubber-band zoom runs with Alt or Ctrl+Alt plus left button; MouseDown
            // saves undo when these keys are held. Built-in wheel zoom is off because the wheel
            // handler zooms itself.
            this.ZoomModifierKeys = Keys.Alt;
            this.ZoomModifierKeys2 = Keys.Control|  Keys.Alt;
            this.ZoomButtons2 = MouseButtons.Left;
            this.IsEnableWheelZoom = false;

            this.GraphPane.XAxis.Title.Text = "";
            this.GraphPane.XAxis.Title.FontSpec.Size = 8;
            this.GraphPane.XAxis.Scale.FontSpec.Size = 8;
            this.GraphPane.XAxis.MajorGrid.IsVisible=true;
            this.GraphPane.XAxis.Title.FontSpec.IsDropShadow = false;
            this.GraphPane.XAxis.Title.FontSpec.DropShadowOffset = 0;
            this.GraphPane.XAxis.Title.FontSpec.IsBold = false;
            // Both tick step sizes are chosen automatically until a layout file says otherwise.
            this.GraphPane.XAxis.Scale.MajorStepAuto = this.GraphPane.XAxis.Scale.MinorStepAuto = true;
            this.GraphPane.XAxis.Title.IsOmitMag = true;
            // Applies the stored X-axis settings from ZGraphXAxis to this pane's X axis.
            ZGraphXAxis.Load(this.GraphPane.XAxis);
            
            this.GraphPane.Title.Text = "";
            this.GraphPane.Title.FontSpec.DropShadowColor = Color.LightGray;
            this.GraphPane.Title.FontSpec.DropShadowAngle = 45;
            this.GraphPane.Title.FontSpec.DropShadowOffset = 0;
            this.GraphPane.Title.FontSpec.IsDropShadow = false;
            this.GraphPane.Title.FontSpec.Size = 8;

            this.GraphPane.Legend.IsVisible =false;
            this.GraphPane.Chart.Fill.SecondaryValueGradientColor = Color.White;
            this.GraphPane.Chart.Fill.Color = Color.LightGray;
            // Final chart background is a gradient from white to light gray at gradientAngle, 45
            // degrees unless changed.
            this.GraphPane.Chart.Fill = new Fill(Color.White, Color.LightGray, gradientAngle);

            Axis ax = this.GraphPane.YAxis;
            // Grid settings go onto the primary Y axis through a ref parameter of the base Axis
            // type.
            ZGraphAxis.SetGrid(ref ax, gridProperties);
            
            this.GraphPane.YAxis.Title.Text = "";
            // Starts without secondary Y axes; they are added by other code and are restored by
            // Load only if present.
            this.GraphPane.Y2AxisList.Clear();

            // Each ZedGraph mouse handler returns true to stop ZedGraph's own handling of that
            // event and false to let it continue.
            this.DoubleClickEvent += new ZedGraphControl.ZedMouseEventHandler(ViewerZedGraph_DoubleClickEvent);
            this.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(ViewerZedGraph_MouseDownEvent);
            this.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(ViewerZedGraph_MouseMoveEvent);
            this.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(ViewerZedGraph_MouseUpEvent);
            this.MouseWheel += new MouseEventHandler(ViewerZedGraph_MouseWheel);
            this.DragOver += new DragEventHandler(ViewerZedGraph_DragOver);
            this.ZoomEvent += new ZedGraphControl.ZoomEventHandler(ViewerZedGraph_ZoomEvent);
            this.KeyUp += new KeyEventHandler(ViewerZedGraph_KeyUp);
            this.KeyDown += new KeyEventHandler(ViewerZedGraph_KeyDown);
            this.Paint += ViewerZedGraph_Paint;
            GraphPane.AxisChangeEvent += GraphPane_AxisChangeEvent;

            // Must be set before the layout file name is chosen below.
            this.isLinediagramm = isLinediagramm;

            // Line and histogram viewers keep separate layout files in the default layout folder.
            if (this.isLinediagramm) propertieFile = General.DefLayoutFolder + "ViewerLine.xml";
            else propertieFile = General.DefLayoutFolder + "ViewerHisto.xml";
        
            if (General.Mainoptions.LegendAsLegend)
            {
                showLegend=true;
                GraphPane.Legend.Position = LegendPos.Top;
            }
            // When both legend options are on, the footnote position at the bottom wins because it
            // is applied last.
            if (General.Mainoptions.LegendAsFootnote)
            {
                showLegend = true;
                GraphPane.Legend.Position = LegendPos.Bottom;
            }

            // Zero line on the Y grid follows the main option.
            GraphPane.YAxis.MajorGrid.IsZeroLine = General.Mainoptions.ZerolineShow;
            
            // Timer starts disabled; when enabled it fires once after 200 ms.
            timDoubleClick.Enabled = false;
            timDoubleClick.Interval = 200;
            timDoubleClick.Tick+= new EventHandler(timDoubleClick_Tick);

            // Legend visibility here can still be replaced by the IsVisible value in the layout
            // file.
            this.GraphPane.Legend.IsVisible = showLegend;
            this.GraphPane.Legend.FontSpec.Size =8;

            // Loads only the general properties from propertieFile; a missing file leaves the
            // defaults above.
            Load();
        }

        #region ' Eigenschaften '
        public bool AllowSpot
        {
            get { return allowSpot; }
            set { allowSpot = value; }
        }
        public ViewerRecoverData RecoverData
        {
            get { return recoverData; }
            set { recoverData = value; }
        }
        public bool OnlyTime
        {
            get { return onlyTime; }
            set { onlyTime = value; }
        }
        public bool ScaleAsDateTime
        {
            get { return scaleAsDateTime; }
            set { scaleAsDateTime = value; }
        }
        public bool ScaleAsMinutes
        {
            get { return scaleAsMinutes; }
            set { scaleAsMinutes = value; }
        }
        public bool ScaleAsHours
        {
            get { return scaleAsHours; }
            set { scaleAsHours = value; }
        }

        public object Currentobject
        {
            get { return currentObject; }
            set { currentObject = value; }
        }
        public bool ShowLegend
        {
            get { return showLegend; }
            set { showLegend = value; }
        }
        public ToolStripMenuItem MitUndo
        {
            get { return mitUndo; }
            set { mitUndo = value; }
        }

        public ToolStripMenuItem MitDelete
        {
            get { return mitDelete; }
            set { mitDelete = value; }
        }

        public PointD LastMouse
        {
            get { return lastMouse; }
            set { lastMouse = value; }
        }
        public string PropertieFile
        {
            get { return propertieFile; }
            set { this.propertieFile = value; }
        }
        public float GradientAngle
        {
            get { return gradientAngle; }
            set { this.gradientAngle = value; }
        }
        public Gridproperties GridProperties
        {
            get { return this.gridProperties; }
            set { this.gridProperties = value; }
        }


        #endregion

        /// <summary>
        /// Sends the Spot of every ZGraphSpotline in the element list to the owner with
        /// RrefreshStatistics set; nothing is built when no one listens.
        /// </summary>
        public void RefreshStatistics()
        {
            if (OnShowMessage != null)
            {
                ViewerElementArgs va = new ViewerElementArgs();
                va.RrefreshStatistics = true;

                List<Spot> list = new List<Spot>();
                foreach (GraphObj g in this.GraphPane.GraphObjList)
                {
                    if (g is ZGraphSpotline)
                    {
                        ZGraphSpotline zs = (ZGraphSpotline)g;
                        list.Add(zs.Spot);
                    }
                }
                va.Evaluation = list;
                OnShowMessage(this, va);
            }
        }
        /// <summary>
        /// Forwards a prepared message to the owner if a handler is attached.
        /// </summary>
        public void SendMessages(ViewerElementArgs ve)
        {
            if (OnShowMessage != null) OnShowMessage(this, ve);
        }
        /// <summary>
        /// ZoomOutAll returns the pane to the scale held before the first stored zoom, then
        /// AxisChange recalculates the axes.
        /// </summary>
        public  void UndoZoomAll()
        {
            this.ZoomOutAll(GraphPane);
            AxisChange();
        }
        /// <summary>
        /// Saves undo before restoring the base scale, so the restore can be undone.
        /// </summary>
        public void RestoreScale()
        {
            this.SaveForUndo(false);
            base.RestoreScale(base.GraphPane);
            // With head space off and an automatic scale, the X maximum is then set from the
            // channels and the control repainted.
            if (General.Mainoptions.XAxisWithoutHeadSpace && !General.Mainoptions.ScaleManual)
            {
                ZGraphXAxis.SeScaleMaxByChannels(base.GraphPane);
                base.Invalidate();
            }
        }
        /// <summary>
        /// Clears the clipboard and places the rendered chart image on it, then reports to the
        /// owner.
        /// </summary>
        public void CopyToClipboard()
        {
            Clipboard.Clear();
            Clipboard.SetImage(GetImage());
            if (OnShowMessage != null) OnShowMessage(this,new ViewerElementArgs(RMain.ClipboardReady, false, true, true));
        }

        /// <summary>
        /// Without the logo option, ZedGraph's own PrintDocument, preview and print are used; with
        /// it, a separate PrintDocument draws the image plus logo in p_PrintPage.
        /// </summary>
        public  void Print()
        {
            // Color and orientation come from the options and the remembered landscape flag before
            // the dialog opens.
            if (!General.Mainoptions.PrinterLogo)
            {
                    PrintDialog printDialog1 = new PrintDialog();
                    printDialog1.AllowSelection = false;
                    printDialog1.UseEXDialog = true;
                    printDialog1.Document = this.PrintDocument;
                    this.PrintDocument.DefaultPageSettings.Color = General.Mainoptions.PrinterUseColors;
                    this.PrintDocument.DefaultPageSettings.Landscape = General.PrintLandscape;
                    if (printDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // The orientation chosen in the dialog is kept for the next print.
                        General.PrintLandscape = this.PrintDocument.DefaultPageSettings.Landscape;
                            if (General.Mainoptions.PrinterUsePreview)
                                DoPrintPreview();
                            else
                                DoPrint();
                    }
            }
            else
            {
                    // Logo path: a new document whose PrintPage handler draws the chart image and
                    // the logo.
                    PrintDialog printDialog1 = new PrintDialog();
                    printDialog1.AllowSelection = true;
                    printDialog1.UseEXDialog = true;

                    PrintDocument p = new PrintDocument();
                    printDialog1.Document = p;
                    p.DefaultPageSettings.Landscape = General.PrintLandscape;

                    if (printDialog1.ShowDialog() == DialogResult.OK)
                    {
                        General.PrintLandscape = p.DefaultPageSettings.Landscape;
                        p.PrintPage += new PrintPageEventHandler(p_PrintPage);
                        // The preview choice here is read from a fresh MainOptions instance, not
                        // from General.Mainoptions.
                        MainOptions mo=new MainOptions();
                        if (mo.PrinterUsePreview)
                        {
                            // Printer loads the preview dialog and stores its state afterward;
                            // printing starts only if the preview closes with OK.
                            PrintPreviewDialog dlg = Printer.LoadPrintPreview();
                            dlg.Document = p;
                            // Make the dialog at least a little smart by having high DPI screens use
                            // anti aliasing when rendering the image.
                            dlg.UseAntiAlias = true;

                            // Show the dialog.
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                p.Print();
                            }
                            Printer.SavePrintPreview(dlg);
                        }
                        else
                            p.Print();
                    }
            }	
        }
        /// <summary>
        /// Draws one page: raises a printing message, then draws the chart image sized by
        /// Printer.GetImageSize together with the print logo inside the margins.
        /// </summary>
        private void p_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(RMain.Print + "..."));
            bool OrginalValuesl = true;
            Graphics g = e.Graphics;
            if (OrginalValuesl)
            {
                // GetImage(true) renders the pane image that is scaled into the page rectangle.
                Image img = this.GraphPane.GetImage(true);
                Rectangle r = Printer.GetImageSize(img.Height, img.Width, e);
                g.DrawImage(img, r);
                Printer.PrintLogo(g, Printer.GetPrintMargins(e));
            }
            else
            {
                double pageRelation = Convert.ToDouble(e.PageBounds.Height) / Convert.ToDouble(e.PageBounds.Width);
                Rectangle margins = Printer.GetPrintMargins(e);
                Rectangle r = Printer.GetPrintMargins(e);
                Image img = this.GraphPane.GetImage();
                System.Drawing.Printing.PrinterResolution res = e.PageSettings.PrinterResolution;

                double imageRelation = Convert.ToDouble(img.Height) / Convert.ToDouble(img.Width);

                if (imageRelation <= pageRelation)
                {
                    double t = Convert.ToDouble(margins.Width) / Convert.ToDouble(img.Width) * img.Height;
                    r.Height = Convert.ToInt32(t);
                }
                else
                {
                    r.Width = (int)(Convert.ToDouble(margins.Height) / Convert.ToDouble(img.Height) * img.Width);
                }
                img = this.GraphPane.GetImage((int)(r.Width * 1.5), (int)(r.Height * 1.5), 120, true);
                g.DrawImage(img, r);
            }
            Printer.PrintLogo(g, Printer.GetPrintMargins(e));
        }
        
        /// <summary>
        /// Exports the current chart as a one-page PDF with PdfSharp, at the file chosen in a save
        /// dialog.
        /// </summary>
        public void SaveAsPDF()
        {           
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = General.WorkingFolder;
            // The filter is appended to the dialog's initially empty filter text.
            saveFileDialog1.Filter += " (*.PDF)|*.PDF";
            saveFileDialog1.CheckPathExists = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                PdfDocument MyDoc = new PdfDocument();
                MyDoc.Info.Creator = "HYDROcom6";
                MyDoc.Info.Subject = "Created from HYDROcom6 " + General.Versionnumber.ToString();
                PdfPage MyPage = new PdfPage();
                MyDoc.AddPage(MyPage);
                // Page orientation follows the control's shape: taller than wide gives portrait,
                // otherwise landscape, including for square controls.
                if (this.Height > this.Width) MyPage.Orientation = PageOrientation.Portrait;
                else MyPage.Orientation = PageOrientation.Landscape;
                XGraphics gfx = XGraphics.FromPdfPage(MyPage);
                gfx.SmoothingMode = XSmoothingMode.HighQuality;

                try
                {
                    Image img = this.GetImage();
                    // Image is fitted into the page using its height and width in points, then the
                    // logo is drawn inside margins computed from the page size.
                    Rectangle r = Printer.GetImageSize(img.Height, img.Width, MyPage.Height.Point, MyPage.Width.Point);
                    gfx.DrawImage(img, r);
                    Printer.PrintLogo(gfx, Printer.GetPrintMargins((int)MyPage.Width.Point, (int)MyPage.Height.Point));
                    MyDoc.Save(saveFileDialog1.FileName);
                    if (OnShowMessage != null) OnShowMessage(this,new ViewerElementArgs(RMain.PropertiesSaved, false, true, true));
                }
                catch (Exception ex)
                {
                    HTErrorHandler.Show(ex);
                }
                finally
                {
                    // The drawing surface is released even if drawing or saving fails.
                    gfx.Dispose();
                }
            }

        }

        /// <summary>
        /// Saves undo and creates an arrow at the last right-click point; the arrow receives the
        /// pane in its constructor.
        /// </summary>
        public void AddArrow()
        {
            SaveForUndo(false);
            ZGraphArrow att = new ZGraphArrow(lastMouse, GraphPane);
            Invalidate();
        }
    
        /// <summary>
        /// Undo is saved first; if the picture dialog is cancelled, that undo entry is removed
        /// again so nothing is left behind.
        /// </summary>
        public void AddPicture()
        {
            SaveForUndo(false);
            FrmPicture frmZPicture = new FrmPicture(lastMouse, this);
            if (frmZPicture.ShowDialog() == DialogResult.OK)
            {
                int lastIndex = GraphPane.GraphObjList.Count - 1;
            }
            else RemovelastUndo();
    
        }

        /// <summary>
        /// Saves undo and creates a frame at the last right-click point on this pane.
        /// </summary>
        public void AddFrame()
        {
            SaveForUndo(false);
            ZGraphFrame att = new ZGraphFrame(lastMouse, GraphPane);
            Invalidate();
        }

        /// <summary>
        /// Arms a rubber-box zoom: the next left press starts the box, MouseMove stretches it and
        /// MouseUp zooms to it.
        /// </summary>
        public void ZoomFunction()
        {
            SaveForUndo(false);
            doRubberBox = true;
            this.Cursor = zoomCursor;
            this.Refresh();
        }

        /// <summary>
        /// Same undo pattern as AddPicture: saved before the text dialog, removed on cancel.
        /// </summary>
        public void AddText()
        {
            SaveForUndo(false);
            FrmText frmZText = new FrmText(lastMouse, this);
            // The text form's messages go to this viewer's owner.
            frmZText.OnShowMessage += new Viewer.ViewerEventHandler(OnShowMessage);
            if (frmZText.ShowDialog() == DialogResult.OK)
            {
                int lastIndex = GraphPane.GraphObjList.Count - 1;
            }
            else RemovelastUndo();

        }
    
        /// <summary>
        /// Shows ZedGraph's save dialog with a JPG filter and saves the chart there if confirmed;
        /// returns true in both cases.
        /// </summary>
        public bool SaveAsImage()
        {
            SaveFileDialog.Filter = "JPG (*.JPG)|*.JPG)";
            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                SaveAs(SaveFileDialog.FileName);
            }
            return true;
        }

       #region ' Properties '

        /// <summary>
        /// Writes the full layout, element list and axes included, into a caller-owned writer,
        /// using this viewer's gradient angle and grid settings.
        /// </summary>
        public bool Save(ZedGraphControl zc,XmlTextWriter xw)
        {
            float ga = gradientAngle;
            Gridproperties gp = gridProperties;

            bool ret = SaveXML(zc, ga, gp, xw,true);
            return ret;
        }

        /// <summary>
        /// Writes only the general properties to propertieFile, replacing any previous file, in
        /// UTF-32.
        /// </summary>
        public bool Save(ZedGraphControl zc,float gradientAngle, Gridproperties gp)
        {
            XmlTextWriter xw = null;
            if (File.Exists(propertieFile)) File.Delete(propertieFile);
            xw = new XmlTextWriter(propertieFile, System.Text.Encoding.UTF32);
            bool ret = SaveXML(zc,gradientAngle,gp,xw,false);
            xw.Close();
            return ret;
        }
        /// <summary>
        /// Reads propertieFile and applies only its general properties; returns false if the file
        /// is missing or cannot be read.
        /// </summary>
        public bool Load()
        {
            if (!File.Exists(propertieFile)) return false;

            XmlReader xReader = null;
            XmlNode xNode;
            try
            {
                // ReadNode reads the first node from the reader in the context of xdoc;
                // Load(XmlNode, bool) expects it to be the LineGeneral element that SaveXML
                // writes.
                xReader = XmlReader.Create(propertieFile);
                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(propertieFile);
                xNode = xdoc.ReadNode(xReader);
            }
            catch (Exception ex)
            {
                HTErrorHandler.Writeln(ex);
                return false;
            }
            finally
            {
                if (xReader != null) xReader.Close();
            }
            // Only the general part is applied, and the stored title is then cleared so the layout
            // file never sets a title.
            bool ret = Load(xNode,true);
            this.GraphPane.Title.Text = "";
            
            return ret;  
        }
        /// <summary>
        /// Applies a LineGeneral element whose children are, in SaveXML's order, title font,
        /// Border, Color, Legend and grid, then optionally the element List, YAxis, XAxis and
        /// Y2Axis. Any exception is shown and gives false.
        /// </summary>
        public bool Load(XmlNode xNode, bool OnlyGeneralProperties)
        {
            bool loadCancelled = false;
            try
            {

                // Numbers were written with the saving culture's separator; each number's string
                // has that separator replaced by the current one before conversion. For example,
                // "1,5" saved under a comma culture becomes "1.5" under a point culture.
                string DSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string oldDSep = DSep;
                // Attributes are read by position: 0 is Version and 2 is DecimalSeparator, as
                // SaveXML writes them.
                if (xNode.Attributes.Count > 2) DSep = xNode.Attributes[2].Value;
                int Version = Convert.ToInt32(xNode.Attributes[0].Value);

                XmlNode node = xNode.ChildNodes[0];
                GraphPane.Title.FontSpec = ZGraphFont.LoadFontSpec(node);
                node = xNode.ChildNodes[1];

                // Colors are stored by name; a name that is not a known color, such as the hex
                // name of a custom color, falls back to black here.
                GraphPane.Border.Color = Color.FromName( node.Attributes[0].Value);
                if (!GraphPane.Border.Color.IsKnownColor) GraphPane.Border.Color = Color.Black;
                GraphPane.Border.Width = Convert.ToSingle(node.Attributes[1].Value.Replace(DSep, oldDSep));

                node = xNode.ChildNodes[2];
                // Unknown gradient or main color names fall back to white.
                Color gradientColor = Color.FromName( node.Attributes[0].Value);
                if(!gradientColor.IsKnownColor) gradientColor=Color.White;
                Color mainColor=Color.FromName( node.Attributes[1].Value);
                if (!mainColor.IsKnownColor) mainColor = Color.White;
                gradientAngle = Convert.ToSingle(node.Attributes[2].Value.Replace(DSep, oldDSep));

                // Different colors give a gradient fill at the loaded angle; equal colors give a
                // solid fill.
                if (mainColor != gradientColor)
                {
                    this.GraphPane.Chart.Fill = new Fill(gradientColor, mainColor, gradientAngle);
                    this.GraphPane.Chart.Fill.SecondaryValueGradientColor = gradientColor;
                }
                else
                   this.GraphPane.Chart.Fill = new Fill(mainColor);

                // IsVisible also updates showLegend, so the file's setting replaces the options
                // from the constructor.
                node = xNode.ChildNodes[3];
                this.GraphPane.Legend.IsVisible= Convert.ToBoolean(node.Attributes[0].Value);
                showLegend = this.GraphPane.Legend.IsVisible;
                this.GraphPane.Title.Text =node.Attributes[1].Value;
                
                // The position is stored as the LegendPos name; matching is case-insensitive, and
                // a value outside these eight keeps the current position.
                string sValue = node.Attributes[2].Value.ToUpper();
                switch (sValue)
                {
                    case "TOP":
                        GraphPane.Legend.Position = LegendPos.Top;
                        break;
                    case "TOPCENTER":
                        GraphPane.Legend.Position = LegendPos.TopCenter;
                        break;
                    case "TOPFLUSHLEFT":
                        GraphPane.Legend.Position = LegendPos.TopFlushLeft;
                        break;
                    case "LEFT":
                        GraphPane.Legend.Position = LegendPos.Left;
                        break;
                    case "RIGHT":
                        GraphPane.Legend.Position = LegendPos.Right;
                        break;
                    case "BOTTOM":
                        GraphPane.Legend.Position = LegendPos.Bottom;
                        break;
                    case "BOTTOMCENTER":
                        GraphPane.Legend.Position = LegendPos.BottomCenter;
                        break;
                    case "BOTTOMFLUSHLEFT":
                        GraphPane.Legend.Position = LegendPos.BottomFlushLeft;
                        break;

                }
                // The legend font is optional and is read only if the Legend element has a child.
                if (node.ChildNodes.Count > 0)
                    GraphPane.Legend.FontSpec = ZGraphFont.LoadFontSpec(node.ChildNodes[0]); 

                // Gitter laden
                node = xNode.ChildNodes[4];
                gridProperties.Load(node);
       
                // The parameterless Load stops here, before axes and elements are touched.
                if (OnlyGeneralProperties) return true;

                // The loaded grid settings are applied to the first Y axis and the X axis.
                Axis a=this.GraphPane.YAxisList[0];
                ZGraphAxis.SetGrid(ref a,this.gridProperties);

                XAxis xaxis=this.GraphPane.XAxis;
                ZGraphXAxis.SetGrid(ref xaxis,this.gridProperties);

                this.GraphPane.Chart.Fill.SecondaryValueGradientColor = gradientColor;

                // Files written without the element list have five children, so loading ends after
                // the general part.
                if (xNode.ChildNodes.Count <= 5) return true;

                // Node 6 is the YAxis element; an empty one marks loading as cancelled, and the X
                // axis then keeps automatic steps instead of AxisChange.
                node = xNode.ChildNodes[6];
                int i = 0;

                if (node.ChildNodes.Count==0)
                {
                    loadCancelled=true;
                }

                // Saved Y axes are applied by position, so the pane must already hold at least as
                // many Y axes as the file lists; entries at positions that are not ZGraphYAxis are
                // skipped.
                foreach (XmlNode n in node.ChildNodes)
                {
                    if (this.GraphPane.YAxisList[i] is ZGraphYAxis)
                    {
                        ZGraphYAxis AP = (ZGraphYAxis)this.GraphPane.YAxisList[i];
                       
                        AP.Load(n);
                        // Files with Version 60 or below get drop shadows turned off on both scale
                        // and title fonts.
                        if (Version <= 60)
                        {
                            AP.Scale.FontSpec.DropShadowOffset = 0;
                            AP.Scale.FontSpec.IsDropShadow = false;
                            AP.Title.FontSpec.DropShadowOffset = 0;
                            AP.Title.FontSpec.IsDropShadow = false;
                        }

                    }
                    i++;
                }
                node = xNode.ChildNodes[7];

                XAxis ax = this.GraphPane.XAxis;

                // Node 7 is the XAxis element; its first child holds the X-axis settings.
                ZGraphXAxis.Load(node.ChildNodes[0],ref ax,true);

                // The Y2Axis element is optional, and its entries are applied by position like the
                // Y axes.
                if (xNode.ChildNodes.Count > 8)
                {
                    node = xNode.ChildNodes[8];
                    i = 0;
                    foreach (XmlNode n in node.ChildNodes)
                    {
                        if (this.GraphPane.Y2AxisList[i] is ZGraphY2Axis)
                        {
                            ZGraphY2Axis y2 = (ZGraphY2Axis)this.GraphPane.Y2AxisList[i];
                            y2.Load(n);
                        }
                        i++;
                    }
                }
                // AxisChange runs only for Version above 60, and any exception from it is ignored.
                if (Version > 60)
                {
                    try
                    {
                        if (!loadCancelled)
                            AxisChange();
                        else
                        {
                            ax.Scale.MinorStepAuto = true;
                            ax.Scale.MajorStepAuto = true;
                        }
                    }
                    catch { }
                }
            
                // The pane is repainted with the loaded axes before the element list is rebuilt.
                this.Refresh();
                Application.DoEvents();

                // Node 5 is the List element; every child is matched by name, and unknown names
                // are ignored.
                node = xNode.ChildNodes[5]; //Objektliste
                if (node.HasChildNodes)
                {
                    foreach (XmlNode n in node.ChildNodes)
                    {
                        if (n.Name == "ZPicture")
                        {
                            ZGraphPicture Bild = new ZGraphPicture(n, this.GraphPane);
                        }
                        if (n.Name == "ZArrow")
                        {
                            ZGraphArrow ggo = new ZGraphArrow(this.GraphPane);
                            ggo.Load(n);
                            ggo.Refresh();
                            // Arrows bound to a text are restored with that text, so only free
                            // arrows are added here.
                            if (!ggo.IsConnected) //Wird zusammen mit dem Text geladen!!
                            {

                                this.GraphPane.GraphObjList.Add(ggo);                               
                            }
                        }
                        if (n.Name == "ZText")
                        {
                            ZGraphText gt = new ZGraphText(n, this.GraphPane);
                            // Texts from Version 60 or below are anchored at their top-left
                            // corner.
                            if (Version <= 60)
                            {
                                gt.Location.AlignH = AlignH.Left;
                                gt.Location.AlignV = AlignV.Top;
                            }
                            // For a text with an arrow, the arrow is added and bound to the curve
                            // whose Channel variable matches its stored variable; the text
                            // location is then converted through percent of the axes into
                            // axis-scale coordinates.
                            if (gt.IsArrow)
                            {
                                this.GraphPane.GraphObjList.Add(gt.Arrow);
                                foreach (LineItem li in GraphPane.CurveList)
                                {
                                    if (li.Tag is Channel)
                                    {
                                        Channel ch = (Channel)li.Tag;
                                        if (ch.Variable == gt.Arrow.SelectedVariable)
                                        {
                                            gt.Arrow.SelectedLine = li;
                                            gt.Arrow.YScale = GraphPane.YAxisList[0].Scale;
                                            gt.Arrow.XScale = GraphPane.XAxis.Scale;
                                            PointD p = ZGraphLocation.ToProcent(gt.Location, this.GraphPane.YAxisList[0], this.GraphPane.XAxis);
                                            gt.Location = ZGraphLocation.ToLocation(CoordType.AxisXYScale,p.X,p.Y, this.GraphPane);
                                        }
                                    }
                                    gt.Arrow.SelectedText = gt;
                                }
                            }

                        }
                        // Spots store x and y as their first two attributes; the spotline is built
                        // at that point, then loaded and moved onto it.
                        if (n.Name == "ZSpot")
                        {
                            double x = Convert.ToDouble(n.Attributes[0].Value.Replace(DSep, oldDSep));
                            double y = Convert.ToDouble(n.Attributes[1].Value.Replace(DSep, oldDSep));
                            PointD pt = new PointD(x, y);
                            ZGraphSpotline zs = new ZGraphSpotline( pt, this.GraphPane,true,new Spotdefinition( Spotdefinition.eType.Spot));
                            zs.Load(n);
                            zs.Move(pt);
                        }
                        if (n.Name == "ZDifference")
                        {
                            ZGraphDifference zd = new ZGraphDifference(new PointD(0, 0), this.GraphPane);
                            zd.Load(n);
                        }
                        if (n.Name == "ZDifferenceSpot")
                        {
                            ZGraphDifferenceSpot z = new ZGraphDifferenceSpot(new PointD(0, 0),  GraphPane);
                            z.Load(n);
                        }
                        if (n.Name == "Shape")
                        {
                            ZGraphShape shape = new ZGraphShape( GraphPane,"");
                            shape.Load(n);
                        }
                        // Entries with an empty text attribute are skipped, as SaveXML writes only
                        // protected texts that have text.
                        if (n.Name == "ProtectedText")
                        {
                            string txt=n.Attributes[0].Value;
                            if (txt!="")
                            {
                                ZGraphProtectedText gpt = new ZGraphProtectedText(txt);
                                gpt.Load(n);
                                this.GraphPane.GraphObjList.Add(gpt);
                            }
                        }
                        if (n.Name == "ZFrame")
                        {
                            ZGraphFrame ft = new ZGraphFrame(new PointD(0, 0), this.GraphPane);
                            ft.Load(n);
                        }
                    }
                }
                Application.DoEvents();

                return true;
                
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
                return false;
            }
              
        }
        /// <summary>
        /// Deletes the given element, or the current one when null; undo is saved first, and the
        /// type chain stops at the first matching type.
        /// </summary>
        public void DeleteElement(object o)
        {
            if (o == null) o = currentObject;
            if (o == null) return;

            // Deleting a spot or difference element refreshes the statistics afterward.
            SaveForUndo(false);
            if (o is ZGraphSpotline)
            {
                ZGraphSpotline zg = (ZGraphSpotline)o;
                zg.Remove();
                
                RefreshStatistics();
            }
            else
            if (o is ZGraphDifference)
            {
                ZGraphDifference zgDiff = o as ZGraphDifference;
                zgDiff.Remove();
                
                RefreshStatistics();
            }
            else
            if (o is ZGraphDifferenceSpot)
            {
                ZGraphDifferenceSpot diffSpot = o as ZGraphDifferenceSpot; ;
                diffSpot.Remove();

                RefreshStatistics();
            }
            else
            if (o is ZGraphDifferenceSpotline)
            {
                // Difference spot lines and difference lines remove their whole parent element.
                ZGraphDifferenceSpotline zg =(ZGraphDifferenceSpotline)o;
                zg.Parent.Remove();
                RefreshStatistics();
            }
            else
            if (o is ZGraphDifferenceLine)
            {
                ZGraphDifferenceLine zp = (ZGraphDifferenceLine)o;
                zp.Parent.Remove();
                zp = null;
                
                RefreshStatistics();
            }
            else
            if (o is ZGraphLine)
            {
                ZGraphLine zg = (ZGraphLine)o;
                zg.Remove(this.GraphPane);
            }
            else if (o is ZGraphText)
            {
                ZGraphText zt = (ZGraphText)o;
                zt.Remove(this.GraphPane);
                // A text refreshes statistics only if it belongs to a spot, difference or
                // difference spot.
                if (zt.IsDifference || zt.IsSpotline || zt.IsDifferenceSpot)
                    RefreshStatistics();
            }
            else if (o is ArrowObj)
            {
                ZGraphArrow za = (ZGraphArrow)o;
                za.Remove(this.GraphPane);
            }
            else if (o is ZGraphFrame)
            {
                ZGraphFrame zf = (ZGraphFrame)o;
                zf.Remove(this.GraphPane);
            }
            else if (o is ZGraphPicture)
            {
                ZGraphPicture zp = (ZGraphPicture)o;
                zp.Remove(GraphPane);
            }
            else if (o is ZGraphArrowEnd)
            {
                ZGraphArrowEnd zg = o as ZGraphArrowEnd;
                zg.Remove(this.GraphPane);
            }
            else if (o is ZGraphShape)
            {
                ZGraphShape zs=o as ZGraphShape;
                zs.Remove(GraphPane);
            }
            this.Refresh();

      
        }
        #endregion
        
        #region ' Eventhandler '

        /// <summary>
        /// Opens the edit dialog for the element under the cursor, or the general chart dialog over
        /// empty space. Each dialog branch saves undo first and marks undoLastState, so a result
        /// other than OK removes that entry again.
        /// </summary>
        public bool ViewerZedGraph_DoubleClickEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            System.Drawing.PointF mousePt = new System.Drawing.PointF((float)e.X, (float)e.Y);
            System.Drawing.Graphics g = this.CreateGraphics();
            object obj = new object();
            isDragging = false;
            int index;
            bool undoLastState = false;
            bool repaintAll = false;
            try
            {
                // FindNearestObject uses a Graphics from the control to hit-test the pane at the
                // pixel position.
                if (this.GraphPane.FindNearestObject(mousePt, g, out obj, out index))
                {
                    if(obj is GraphObj)
                    {
                        GraphObj gobj=(GraphObj)obj;
                        // Hidden graphic elements cannot be edited.
                        if (!gobj.IsVisible) return false;
                    }
                    DialogResult dR = DialogResult.No;
                    // Linieneigenschaften
                    if (obj is LineItem)
                    {
                        // Spot and difference lines are LineItems too, but they skip the line
                        // dialog here and get their own dialogs further down, since these checks
                        // are separate ifs.
                        if ((obj is ZGraphSpotline) || (obj is ZGraphDifferenceLine)) { }
                        else
                        {
                            // Line properties can be edited only with a known license type.
                            if (General.Licenstype != HTLicense.VersionType.Unknown)
                            {
                                this.SaveForUndo(false);
                                undoLastState = true;
                                FrmLineProperties frmLineProperties = new FrmLineProperties((LineItem)obj, this);
                                frmLineProperties.OnShowMessage += new Viewer.ViewerEventHandler(OnShowMessage);
                                dR = frmLineProperties.ShowDialog();
                            }
                        }
                    }
                    //Bildeigenschaften
                    if (obj is ImageObj)
                    {
                        this.SaveForUndo(false);
                        undoLastState = true;

                        ZGraphPicture ib = (ZGraphPicture)obj;
                        // The edit-marker picture opens no dialog, so dR stays No and the saved
                        // undo is dropped.
                        if (!ib.EditMarker)
                        {
                            FrmPicture f = new FrmPicture(ib, this);
                            dR = f.ShowDialog();
                        }
                    }
                    //Pfeileigenschaften
                    if (obj is ArrowObj)
                    {
                        this.SaveForUndo(false);
                        undoLastState = true;

                        ZGraphArrow zga = (ZGraphArrow)obj;

                        FrmArrow f = new FrmArrow(zga, this);
                        f.OnShowMessage += new Viewer.ViewerEventHandler(OnShowMessage);
                        dR = f.ShowDialog();

                    }
                    // Rahmen
                    if (obj is ZGraphFrame)
                    {
                        this.SaveForUndo(false);
                        undoLastState = true;
                        ZGraphFrame ft = (ZGraphFrame)obj;

                        FrmFrame f = new FrmFrame(ft, this);
                        f.ShowDialog();

                    }
                    //Textelementeneigenschaften - Datenspot & Differenz
                    if (obj is ZGraphText)
                    {
                        this.SaveForUndo(false);
                        undoLastState = true;
                        ZGraphText zTxt = obj as ZGraphText;

                        if (zTxt.IsSpotline)
                        {
                            FrmSpot f = new FrmSpot(zTxt.Spotline, this);
                            dR = f.ShowDialog();
                            repaintAll = true;
                        }
                        else
                            if (zTxt.IsDifference)
                            {
                                this.SaveForUndo(false);
                                undoLastState = true;

                                FrmDifference f = new FrmDifference(zTxt.ZDifference, this);
                                dR = f.ShowDialog();
                                repaintAll = true;
                            }
                            else
                           if (zTxt.IsDifferenceSpot)
                           {
                               SaveForUndo(false);
                               undoLastState = true;

                               FrmDifferencespot f = new FrmDifferencespot(zTxt.DiffSpot, this);
                               dR = f.ShowDialog();
                               repaintAll = true;
                           }
                           else
                           {
                               this.SaveForUndo(false);
                               undoLastState = true;

                               FrmText f = new FrmText(zTxt, this);
                               f.OnShowMessage += new Viewer.ViewerEventHandler(OnShowMessage);
                               dR = f.ShowDialog();
                           }

                    }
                    //YAchsen
                    if (obj is YAxis || obj is Y2Axis || obj is XAxis)
                    {
                        // Histogram X axes are not editable; the method returns without a dialog.
                        if (obj is XAxis)
                        {
                            if (!isLinediagramm) return true;
                        }
                        this.SaveForUndo(false);
                        undoLastState = true;
                        Axis ax = (Axis)obj;
                        AxisType tx = ax.Type;
                       
                        FrmAxisProperties f = new FrmAxisProperties(obj, this.GraphPane);
                        f.OnShowMessage += new Viewer.ViewerEventHandler(OnShowMessage);
                        dR = f.ShowDialog();
                        // After OK on the X axis the format flags are copied from ZGraphXAxis, and
                        // a change of axis type is reported through OnXAxisformatChanged.
                        if (dR == DialogResult.OK)
                        {
                            if (ax is XAxis)
                            {
                                scaleAsDateTime = ZGraphXAxis.ScaleAsDatetime;
                                onlyTime = ZGraphXAxis.OnlyTime;
                                scaleAsMinutes = ZGraphXAxis.ScaleAsMinutes;
                                scaleAsHours = ZGraphXAxis.ScaleAsHours;
                                if (tx != ax.Type)
                                {
                                    if (OnXAxisformatChanged != null) OnXAxisformatChanged(this, new EventArgs());
                                }
                            }
                        }

                    }

                    // Datenspot
                    if (obj is ZGraphSpotline)
                    {
                        this.SaveForUndo(false);

                        undoLastState = true;
                        ZGraphSpotline hs = (ZGraphSpotline)obj;

                        FrmSpot f = new FrmSpot(hs,this);
                        dR = f.ShowDialog();
                        repaintAll = true;

                    }
                    // Differenz
                    if (obj is ZGraphDifferenceLine)
                    {
                        this.SaveForUndo(false);
                        undoLastState = true;
                        ZGraphDifferenceLine dff = (ZGraphDifferenceLine)obj;
                        FrmDifference f = new FrmDifference(dff.Parent,this);
                        dR = f.ShowDialog();
                        repaintAll = true;

                    }
                    // Differenzspot
                    if (obj is ZGraphDifferenceSpotline)
                    {
                        this.SaveForUndo(false);
                        undoLastState = true;
                        ZGraphDifferenceSpotline dff = (ZGraphDifferenceSpotline)obj;
                        FrmDifferencespot f = new FrmDifferencespot(dff.Parent,this);
                        dR = f.ShowDialog();
                        repaintAll = true;

                    }
                    //Shapes
                    if (obj is ZGraphBox)
                    {
                        // A box is edited through its parent shape only when the parent is a
                        // ZGraphShape.
                        var g1 = obj as ZGraphBox;
                        if (g1.Parent is ZGraphShape)
                        {
                            this.SaveForUndo(false);
                            undoLastState = true;
                            ZGraphShape s = (ZGraphShape)g1.Parent;
                            FrmShapeCurve f = new FrmShapeCurve(this, s, false);
                            dR = f.ShowDialog();
                        }
                    }

                    // On OK, spot and difference dialogs also refresh the statistics before the
                    // repaint.
                    if (dR == DialogResult.OK)
                    {
                        if (repaintAll) RefreshStatistics();

                        this.Refresh();
                    }
                    else if (undoLastState) RemovelastUndo();

                }
                else
                {
                    // Empty space opens the general dialog, whose undo requests are forwarded to
                    // this viewer's owner.
                    FrmGeneral f = new FrmGeneral(this);
                    f.OnShowMessage+=new Viewer.ViewerEventHandler(OnShowMessage);
                    f.OnSaveForUndo+=new Viewer.CloneEventHandler(OnSaveForUndo);
                    f.OnRemovelastUndo +=new System.EventHandler(OnRemovelastUndo);
                    f.ShowDialog();
                    
                }
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
            isDragging = false;
            return true;
        }
     
        #region ' clone '
        /// <summary>
        /// Builds a new GraphPane from the current chart. Line curves are rebuilt from their
        /// channels, axes are cloned, and elements are copied by type; histogram bars are shared,
        /// not copied.
        /// </summary>
        public GraphPane Clone()
        {
            // Shapes are taken out of the element list during GraphPane.Clone, put back right
            // after, and cloned on their own at the end with their pane set to the copy.
            List<ZGraphShape> shapes=new List<ZGraphShape>();
            foreach (GraphObj gobj in GraphPane.GraphObjList)
            {
                if (gobj is ZGraphShape) shapes.Add((ZGraphShape)gobj);
            }
            foreach (ZGraphShape zsr in shapes) GraphPane.GraphObjList.Remove(zsr);

            GraphPane g1 = this.GraphPane.Clone();
            foreach (ZGraphShape zs in shapes) GraphPane.GraphObjList.Add(zs);

            // The copy is emptied of curves, elements and axes so they can be rebuilt one by one
            // below.
            g1.CurveList.Clear();
            g1.GraphObjList.Clear();
            g1.YAxisList.Clear();
            g1.Y2AxisList.Clear();

            if (isLinediagramm)
            {
                foreach (LineItem li in GraphPane.CurveList)
                {
                    //kein Clone!
                    if (li is ZGraphLine)
                    {
                        ZGraphLine l = (ZGraphLine)li;
                        ZGraphLine l2;
                        // A new line is made from the same Channel, and styling, visibility, label
                        // and Y-axis index are copied; a channel without X values uses the
                        // constructor with the extra flag.
                        if (l.Channel.XValues != null)
                            l2 = new ZGraphLine(l.Channel); 
                        else
                            l2 = new ZGraphLine(l.Channel, true);

                        l2.YAxisIndex = l.YAxisIndex;
                        l2.Line.Width = l.Line.Width;
                        l2.Line.Fill = l.Line.Fill;
                        l2.Line.Color = l.Line.Color;
                        l2.Line.Style = l.Line.Style;
                        l2.Symbol.Type = l.Symbol.Type;

                        l2.IsVisible = l.IsVisible;
                        l2.Label.Text = l.Label.Text;
                        l2.Line.SmoothTension = l.Line.SmoothTension;
                        g1.CurveList.Add(l2);

                    }
                }
                foreach (YAxis y in GraphPane.YAxisList)
                {
                    ZGraphYAxis ya = y as ZGraphYAxis;
                    // An empty diagram has the plain hidden YAxis of EmptyPane.
                    if (ya == null) { g1.YAxisList.Add(y.Clone()); continue; }
                    ZGraphYAxis y2 = ya.Clone();
                    g1.YAxisList.Add(y2);
                }
                // Every secondary Y axis is cast to ZGraphY2Axis before cloning.
                foreach (Y2Axis y in GraphPane.Y2AxisList)
                {
                    ZGraphY2Axis y2 = (ZGraphY2Axis)y;
                    ZGraphY2Axis y3 = y2.Clone();
                    g1.Y2AxisList.Add(y3);
                }

                // Several difference lines share one parent, so parents are collected once each
                // (compared with Equals) and each parent is cloned into the copy a single time.
                List<ZGraphDifference> zgl = new List<ZGraphDifference>();
                List<ZGraphDifferenceSpot> zgls = new List<ZGraphDifferenceSpot>();
                foreach (GraphObj go in GraphPane.GraphObjList)
                {
                    if (go is ZGraphDifferenceLine)
                    {
                        ZGraphDifferenceLine zg = (ZGraphDifferenceLine)go;
                        ZGraphDifference zdf = zg.Parent;
                        bool found = false;
                        foreach (ZGraphDifference zd in zgl)
                        {
                            if (zd.Equals(zdf))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found) zgl.Add(zdf);
                    }
                    if (go is ZGraphDifferenceSpotline)
                    {
                        bool found=false;
                        ZGraphDifferenceSpotline zg=go as ZGraphDifferenceSpotline;
                        foreach (ZGraphDifferenceSpot zd in zgls)
                        {
                            if (zd.Equals(zg.Parent))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found) zgls.Add(zg.Parent);
                    }
                }
                foreach (ZGraphDifference zd in zgl)
                {
                    ZGraphDifference zgd = zd.Clone(g1);
                }
                foreach (ZGraphDifferenceSpot zd in zgls)
                {
                    // The copy is tagged "CLONE" before cloning difference spots; their two X
                    // lines are added to the copy explicitly and then refreshed.
                    g1.Tag = "CLONE";
                    ZGraphDifferenceSpot zgs = zd.Clone(g1);
                    g1.GraphObjList.Add(zgs.X1Line);
                    g1.GraphObjList.Add(zgs.X2Line);
                    zgs.Refresh();
                }
                // The copy keeps the visible X range.
                g1.XAxis.Scale.Min = GraphPane.XAxis.Scale.Min;
                g1.XAxis.Scale.Max = GraphPane.XAxis.Scale.Max;

            }
            else
            {
                // Bar items are added by reference, so the copy and this pane hold the same bar
                // objects.
                foreach (BarItem li in GraphPane.CurveList)
                {
                    g1.CurveList.Add(li); //verweis auf die diaramm-item --> zurzeit nicht clonbar
                }
           }
            // Second pass over the elements: free texts, pictures, unconnected arrows, frames and
            // spotlines are copied; spot and difference texts are skipped because their owners
            // recreate them.
            foreach (GraphObj go in GraphPane.GraphObjList)
            {
                if (go is ZGraphText)
                {
                    ZGraphText zgt = (ZGraphText)go;
                    // A cloned text brings its arrow, the arrow head and start, and the arrow is
                    // bound to the curve of this pane whose Channel variable matches.
                    if (!zgt.IsSpotline && !zgt.IsDifference && !zgt.IsDifferenceSpot)
                    {
                        ZGraphText zt= zgt.Clone();
                        g1.GraphObjList.Add(zt);
                        if (zt.Arrow != null)
                        {
                            g1.GraphObjList.Add(zt.Arrow);
                            g1.GraphObjList.Add(zt.Arrow.Head);
                            g1.GraphObjList.Add(zt.Arrow.Start);
                            foreach (CurveItem li in GraphPane.CurveList)
                            {
                                if (li is ZGraphLine)
                                {
                                    ZGraphLine zgl=(ZGraphLine)li;
                                    if (zgl.Tag is Channel)
                                    {
                                        Channel c = (Channel)zgl.Tag;
                                        if (zt.Arrow.SelectedVariable == c.Variable) zt.Arrow.SelectedLine = zgl;
                                    }
                                }
                            }
                        }

                    }
                }
                else

                    if (go is ZGraphPicture)
                    {
                        ZGraphPicture zgz = (ZGraphPicture)go;
                        ZGraphPicture zgz2 = new ZGraphPicture(zgz);
                        g1.GraphObjList.Add(zgz2);
                    }
                    else
                        if (go is ZGraphArrow)
                        {
                            ZGraphArrow zga = (ZGraphArrow)go;
                            // Arrows tied to a text were already copied with that text above.
                            if (!zga.IsConnected)
                            {
                                ZGraphArrow zga2 = zga.Clone();
                                g1.GraphObjList.Add(zga2);
                                g1.GraphObjList.Add(zga2.Head);
                                g1.GraphObjList.Add(zga2.Start);
                            }
                         }
                        else
                            if (go is ZGraphFrame)
                            {
                                ZGraphFrame zgt = (ZGraphFrame)go;
                                ZGraphFrame zgt2 = zgt.Clone();
                                g1.GraphObjList.Add(zgt2);
                            }
                            else
                                if (go is ZGraphSpotline)
                                {
                                    ZGraphSpotline zgs = (ZGraphSpotline)go;
                                    // Spotlines are rebuilt at the same X and Y in the copy with a
                                    // cloned spot definition; the text position, alignment and
                                    // spot index are copied over.
                                    ZGraphSpotline zgs2 = new ZGraphSpotline(new PointD(zgs.XValue, zgs.YValue), g1, zgs.IsVertical, zgs.SpotDef.Clone());
                                    zgs2.ZText.Location.X = zgs.ZText.Location.X;
                                    zgs2.ZText.Location.Y = zgs.ZText.Location.Y;
                                    zgs2.ZText.Location.AlignH = zgs.ZText.Location.AlignH;
                                    zgs2.ZText.Location.AlignV = zgs.ZText.Location.AlignV;
                                    zgs2.Spot.SpotIndex = zgs.Spot.SpotIndex;
                                }
            }

            foreach (ZGraphShape zs in shapes)
            {
                //Clone
                ZGraphShape zgsp=zs.Clone();
                g1.GraphObjList.Add(zgsp);

                // The cloned shape is pointed at the copy, and its two markers are added there
                // too.
                zgsp.GPane = g1; 
                g1.GraphObjList.Add(zgsp.RightMarker);
                g1.GraphObjList.Add(zgsp.LeftMarker);
            }
            return g1;
        }
        #endregion

        /// <summary>
        /// Fires once after the 200 ms interval: marks a drag as running and stops the timer.
        /// </summary>
        private void timDoubleClick_Tick(object sender, EventArgs e)
        {
            isDragging = true;
            this.timDoubleClick.Enabled = false;
        }
        /// <summary>
        /// Zooms about the mouse position by 1% per wheel step when curves exist, then refits
        /// filtered line points to the new X range.
        /// </summary>
        private void ViewerZedGraph_MouseWheel(Object sender, MouseEventArgs e)
        {

            if (GraphPane.CurveList.Count > 0)
            {
                recoverData = new ViewerRecoverData(ViewerRecoverData.Recovertype.ByMouseZoom);
                // Undo is saved only if more than 500 ms passed since the previous wheel step, so
                // a fast burst makes one entry; steps at 0, 100 and 300 ms save only at 0 if the
                // step before was long ago.
                TimeSpan ts = DateTime.Now - zoomWheelTimer;
                zoomWheelTimer = DateTime.Now;
                if (ts.TotalMilliseconds > 500)
                    SaveForUndo(false);
                try
                {
                    // A positive delta shrinks the view to 0.99 of its size (zoom in), a negative
                    // one grows it to 1.01; the zoom centers on the mouse point, not the pane
                    // center.
                    if (e.Delta > 0)
                        ZoomPane(GraphPane, 0.99, new PointF(e.X, e.Y), false, true);
                    else
                        ZoomPane(GraphPane, 1.01, new PointF(e.X, e.Y), false, true);
                }
                catch { }
                // Filtered points are refit only when the runtime type is exactly ViewerLine.
                if (GetType() == typeof(ViewerLine))
                {
                    foreach (LineItem li in GraphPane.CurveList)
                    {
                        if (li is ZGraphLine)
                        {
                            ZGraphLine zgl = (ZGraphLine)li;
                            if (zgl.Channel.FilteredPoints != null)
                            {
                                // Each channel with filtered points gets the visible X bounds and
                                // noFilterPoints, and the curve then uses that point set.
                                zgl.Channel.FilteredPoints.SetBounds(GraphPane.XAxis.Scale.Min, GraphPane.XAxis.Scale.Max, noFilterPoints);
                                zgl.Points = zgl.Channel.FilteredPoints;
                            }
                        }
                    }
                }
                Invalidate();
            }
             
        }
        private void ViewerZedGraph_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {

        }
 
        /// <summary>
        /// While a drag passes over the chart, an X axis under the cursor becomes the current
        /// object and its title is shown as a message.
        /// </summary>
        private void ViewerZedGraph_DragOver(Object sender, DragEventArgs e)
        {
            Graphics g = this.CreateGraphics();
            object obj = new object();
            int index;
            // Drag coordinates are screen coordinates and are converted to client coordinates for
            // hit-testing.
            System.Drawing.PointF p = (Point)this.PointToClient(new Point(e.X, e.Y));
            if (this.GraphPane.FindNearestObject(p, g, out obj, out index))
            {
                if (obj is XAxis)
                {
                    XAxis xA = (XAxis)obj;
                    currentObject = obj;
                    string szMessage = "X " + RMain.AxisItem + " : " + xA.Title.Text;
                    if (OnShowMessage != null) OnShowMessage(this,new ViewerElementArgs(szMessage));
                }
            }
        }

        /// <summary>
        /// Key shortcuts: F5 refits the X range and filtered points, Z arms rubber-box zoom, A
        /// toggles arrow end markers, and PageDown/PageUp step the selected spot, difference line
        /// or text arrow head by one point.
        /// </summary>
        private void ViewerZedGraph_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F5)
                {
                    GraphPane.AxisChange();
                    double min = 0;
                    double max = 0;
                    // The X range to refit becomes the union of the X channel's min and max (when
                    // the axis Tag is a Channel) and the current scale; without a channel it
                    // starts from 0, so scale 10..50 gives 0..50.
                    if (GraphPane.XAxis.Tag != null && GraphPane.XAxis.Tag.GetType() == typeof(Channel))
                    {
                        Channel c = (Channel)GraphPane.XAxis.Tag;
                        min = c.Min;
                        max = c.Max;
                    }
                    if (GraphPane.XAxis.Scale.Min < min) min = GraphPane.XAxis.Scale.Min;
                    if (GraphPane.XAxis.Scale.Max > max) max = GraphPane.XAxis.Scale.Max;

                    foreach (LineItem li in GraphPane.CurveList)
                    {
                        if (li is ZGraphLine)
                        {
                            ZGraphLine zgl = (ZGraphLine)li;
                            if (zgl.Channel.FilteredPoints != null)
                            {
                                zgl.Channel.FilteredPoints.SetBounds(min, max, noFilterPoints);
                                zgl.Points = zgl.Channel.FilteredPoints;
                            }
                        }
                    }

                    Invalidate();
                    Application.DoEvents();
                }
                if (e.KeyCode == Keys.Z)
                {
                    doRubberBox = true;
                }
                // All arrows take the opposite of the first arrow's end-marker state, so mixed
                // states end up the same; if the first one shows its marker, every arrow hides it.
                if (e.KeyCode == Keys.A)
                {
                    bool first = true;
                    bool set = false;
                    foreach (GraphObj gobj in this.GraphPane.GraphObjList)
                    {
                        if (gobj is ZGraphArrow)
                        {
                            ZGraphArrow az = (ZGraphArrow)gobj;
                            if (first)
                            {
                                set = !az.ShowEndMarker;
                                first = false;
                            }
                            az.ShowEndMarker = set;
                            az.Refresh();
                        }
                    }
                    this.Refresh();
                }
                if (currentObject is ZGraphSpotline)
                {
                    ZGraphSpotline zg = (ZGraphSpotline)currentObject;
                    // Next (PageDown) moves one step back, and Prior (PageUp) one step forward.
                    if (e.KeyCode == Keys.Next)
                    {
                        zg.Move(-1);
                        this.Refresh();
                        RefreshStatistics();
                    }
                    if (e.KeyCode == Keys.Prior)
                    {
                        zg.Move(1);
                        this.Refresh();
                        RefreshStatistics();
                    }
                }
                if (currentObject is ZGraphDifferenceSpotline)
                {
                    ZGraphDifferenceSpotline zg = currentObject as ZGraphDifferenceSpotline;
                    if (e.KeyCode == Keys.Next)
                    {
                        zg.Move(-1);
                        this.Refresh();
                        this.Invalidate();
                        RefreshStatistics();
                    }
                    if (e.KeyCode == Keys.Prior)
                    {
                        zg.Move(1);
                        this.Refresh();
                        this.Invalidate();
                        RefreshStatistics();
                    }
                }
                if (currentObject is ZGraphDifferenceLine)
                {
                    ZGraphDifferenceLine zg = currentObject as ZGraphDifferenceLine;
                    if (e.KeyCode == Keys.Next)
                    {
                        zg.Move(-1);
                        this.Refresh();
                        RefreshStatistics();
                    }
                    if (e.KeyCode == Keys.Prior)
                    {
                        zg.Move(1);
                        this.Refresh();
                        RefreshStatistics();
                    }
                }
                if (currentObject is ZGraphText)
                {
                    ZGraphText zg = currentObject as ZGraphText;
                    if (zg.IsArrow)
                    {
                        if (e.KeyCode == Keys.Next)
                        {
                            zg.Arrow.Head.Move(-1);
                            this.Refresh();
                        }
                        if (e.KeyCode == Keys.Prior)
                        {
                            zg.Arrow.Head.Move(1);
                            this.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HTErrorHandler.Writeln(ex);
            }
        }

        /// <summary>
        /// Insert or Ctrl+Alt+L raise OnInsertKeyPressed. With Alt, PageUp and PageDown zoom and
        /// the arrows scroll the axes, each after saving undo marked as a zoom.
        /// </summary>
        private void ViewerZedGraph_KeyUp(object sender, KeyEventArgs e)
        {
            //Insert in allen Views
            if (e.KeyCode == Keys.Insert)
            {
                if (OnInsertKeyPressed != null) OnInsertKeyPressed(this, e);
            }
            if (e.Alt && e.Control && e.KeyCode == Keys.L)
                if (OnInsertKeyPressed != null) OnInsertKeyPressed(this, e);
            if (e.Alt)
            {
                if (e.KeyCode == Keys.Prior || e.KeyCode == Keys.Next)
                {
                    recoverData = new ViewerRecoverData(ViewerRecoverData.Recovertype.ByMouseZoom);
                    SaveForUndo(false);
                }
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
                {
                    recoverData = new ViewerRecoverData(ViewerRecoverData.Recovertype.ByMouseZoom);
                    SaveForUndo(false);
                }
                // Alt+PageUp/PageDown raise a synthetic wheel event of ±120 at the chart's width
                // and height, so the wheel handler zooms about that point.
                PointF p = new PointF(this.GraphPane.Chart.Rect.Width, this.GraphPane.Chart.Rect.Height);
                if (e.KeyCode == Keys.Prior) OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, (int)p.X, (int)p.Y, 120));
                if (e.KeyCode == Keys.Next) OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, (int)p.X, (int)p.Y, -120));

                // Alt+Up/Down shift every Y axis by its own minor step and recompute after each
                // axis.
                if (e.KeyCode == Keys.Up)
                {
                    foreach (YAxis y in GraphPane.YAxisList)
                    {
                        y.Scale.Min += y.Scale.MinorStep;
                        y.Scale.Max += y.Scale.MinorStep;
                        GraphPane.AxisChange();
                        this.Refresh();
                    }
                }
                if (e.KeyCode == Keys.Down)
                {
                    foreach (YAxis y in GraphPane.YAxisList)
                    {
                        y.Scale.Min -= y.Scale.MinorStep;
                        y.Scale.Max -= y.Scale.MinorStep;
                        GraphPane.AxisChange();
                        this.Refresh();
                    }
                }
                // Alt+Right lowers both X limits by one minor step, and Alt+Left raises them; for
                // example, 0..100 with step 5 becomes -5..95 after Right.
                if (e.KeyCode == Keys.Right)
                {
                    GraphPane.XAxis.Scale.Max -= GraphPane.XAxis.Scale.MinorStep;
                    GraphPane.XAxis.Scale.Min -= GraphPane.XAxis.Scale.MinorStep;     
                    GraphPane.AxisChange();                    
                    this.Refresh();
                }
                if (e.KeyCode == Keys.Left)
                {
                    GraphPane.XAxis.Scale.Max += GraphPane.XAxis.Scale.MinorStep;
                    GraphPane.XAxis.Scale.Min += GraphPane.XAxis.Scale.MinorStep;
                    GraphPane.AxisChange();
                    this.Refresh();
                }
            }


        }
        /// <summary>
        /// Asks the owner to drop the most recent undo entry, used after a cancelled edit.
        /// </summary>
        public void RemovelastUndo()
        {
                if (OnRemovelastUndo != null) OnRemovelastUndo(this, new EventArgs());
        }
        /// <summary>
        /// Raises OnSaveForUndo with the complete flag; recoverData is still set while handlers run
        /// and is cleared afterward, so it applies to one entry only. Without a handler nothing
        /// happens, and recoverData is kept.
        /// </summary>
        public void SaveForUndo(bool complete)
        {
                if (OnSaveForUndo != null)
                {
                    UndoEventArgs e = new UndoEventArgs(complete);
                    OnSaveForUndo(this, e);
                    recoverData = null;
                }
        }
        /// <summary>
        /// Forwards prepared undo arguments without touching recoverData.
        /// </summary>
        public void SaveForUndo(UndoEventArgs e)
        {
                if (OnSaveForUndo != null)
                {
                    OnSaveForUndo(this, e);
                }
        }

        /// <summary>
        /// Events through which the owner shows messages, records or drops undo entries, reacts to
        /// X-axis format changes, Insert shortcuts and entry into the control.
        /// </summary>
        public event Viewer.ViewerEventHandler OnShowMessage;
        public event EventHandler OnXAxisformatChanged;
        public event Viewer.CloneEventHandler OnSaveForUndo;
        public event Viewer.ViewerEventHandler OnLockUndo;
        public event EventHandler OnRemovelastUndo;
        public event KeyEventHandler OnInsertKeyPressed;
        public event EventHandler OnEnter;
        /// <summary>
        /// Passes the lock state to the owner through OnLockUndo.
        /// </summary>
        public void LockUndo(bool lockState)
        {
                if (OnLockUndo != null)
                    OnLockUndo(this, new ViewerElementArgs(lockState));
        }
        /// <summary>
        /// Writes the LineGeneral element: attributes Version, IsFx and DecimalSeparator, then
        /// title font, Border, Color, Legend and grid, and with withList also List, YAxis, XAxis
        /// and Y2Axis. Load reads children by these positions, so the order must stay the same.
        /// </summary>
        private bool SaveXML(ZedGraphControl zc, float gradientAngle, Gridproperties gp, XmlTextWriter xw, bool withList)
        {
            try
            {
                xw.WriteStartElement("LineGeneral");
                xw.WriteAttributeString("Version", General.Versionnumber.ToString());
                xw.WriteAttributeString("IsFx", allowSpot.ToString());
                // The separator is stored so Load can convert numbers written under another
                // culture.
                xw.WriteAttributeString("DecimalSeparator", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                ZGraphFont.SaveFontSpec(zc.GraphPane.Title.FontSpec,xw);

                xw.WriteStartElement("Border");
                xw.WriteAttributeString("Color", zc.GraphPane.Border.Color.Name);
                xw.WriteAttributeString("Width", zc.GraphPane.Border.Width.ToString());
                xw.WriteFullEndElement();

                xw.WriteStartElement("Color");
                // The gradient color comes from the fill's secondary gradient color and the main
                // color from the fill color, matching what Load reads.
                xw.WriteAttributeString("Gradientcolor", zc.GraphPane.Chart.Fill.SecondaryValueGradientColor.Name);
                xw.WriteAttributeString("Maincolor", zc.GraphPane.Chart.Fill.Color.Name);
                xw.WriteAttributeString("Gradientangle", gradientAngle.ToString());
                xw.WriteFullEndElement();

                xw.WriteStartElement("Legend");
                xw.WriteAttributeString("IsVisible", zc.GraphPane.Legend.IsVisible.ToString());
                xw.WriteAttributeString("Title", zc.GraphPane.Title.Text);
                // Despite its name, this attribute holds the LegendPos name that Load switches on.
                xw.WriteAttributeString("AsFootnote", zc.GraphPane.Legend.Position.ToString());
                ZGraphFont.SaveFontSpec(zc.GraphPane.Legend.FontSpec, xw);
                xw.WriteFullEndElement();

                gp.Save(xw);

                if (withList)
                {
                    xw.WriteStartElement("List");
                    List<ZGraphDifferenceSpot> zds = new List<ZGraphDifferenceSpot>();
                    foreach (GraphObj go in this.GraphPane.GraphObjList)
                    {
                        if (go is ZGraphPicture)
                        {
                            ZGraphPicture zp = (ZGraphPicture)go;
                            zp.Save(xw);
                        }
                        if (go is ZGraphArrow)
                        {
                            ZGraphArrow za = (ZGraphArrow)go;
                            // Arrows attached to a text are saved with that text, and spot and
                            // difference texts are saved by their owners, so they are left out
                            // here.
                            if (za.SelectedText == null) za.Save(xw);
                        }
                        if (go is ZGraphText)
                        {
                            ZGraphText zt = (ZGraphText)go;
                            if (!zt.IsSpotline && !zt.IsDifference && !zt.IsDifferenceSpot) zt.Save(xw);
                        }
                        if (go is ZGraphProtectedText)
                        {
                            ZGraphProtectedText zptxt=(ZGraphProtectedText)go;
                            if (zptxt.Text!="") zptxt.Save(xw);

                        }

                        if (go is ZGraphSpotline)
                        {
                            ZGraphSpotline zs = (ZGraphSpotline)go;
                            zs.Save(xw);
                        }
                        // Difference spots are gathered once each, through their lines, and
                        // written after the loop.
                        if (go is ZGraphDifferenceSpotline)
                        {
                            ZGraphDifferenceSpotline zds2 = (go as ZGraphDifferenceSpotline);
                            if (!zds.Contains(zds2.Parent)) zds.Add(zds2.Parent);

                        }
                        if (go is ZGraphShape)
                        {
                            ZGraphShape zsh = (go as ZGraphShape);
                            zsh.Save(xw);
                        }
                        if (go is ZGraphFrame)
                        {
                            ZGraphFrame zff = (go as ZGraphFrame);
                            zff.Save(xw);
                        }

                    }
                    //Difference singleton
                    ZGraphDifference zFather = null;
                    // A difference parent is written when it differs from the previous line's
                    // parent; only consecutive repeats are skipped, so lines A1, A2, B1 write A
                    // and B.
                    foreach (GraphObj go in this.GraphPane.GraphObjList)
                    {
                        if (go is ZGraphDifferenceLine)
                        {
                            ZGraphDifferenceLine zd = (ZGraphDifferenceLine)go;
                            if (zd.Parent != zFather)
                            {
                                zFather = zd.Parent;
                                zFather.Save(xw);
                            }
                        }
                    }
                    foreach (ZGraphDifferenceSpot zd in zds) zd.Save(xw);

                    xw.WriteFullEndElement();

                    // Only ZGraphYAxis and ZGraphY2Axis axes are written; Load applies the entries
                    // by position.
                    xw.WriteStartElement("YAxis");
                    foreach (YAxis y in this.GraphPane.YAxisList)
                    {
                        ZGraphYAxis zg = y as ZGraphYAxis;
                        if(zg!=null) zg.Save(xw);
                    }
                    xw.WriteFullEndElement();
                    
                    xw.WriteStartElement("XAxis");
                    ZGraphXAxis.Save(this.GraphPane.XAxis, xw);
                    xw.WriteFullEndElement();
                    
                    xw.WriteStartElement("Y2Axis");
                    foreach (Y2Axis y in this.GraphPane.Y2AxisList)
                    {
                        ZGraphY2Axis zg = y as ZGraphY2Axis;
                        if (zg != null) zg.Save(xw);
                    }
                    xw.WriteFullEndElement();


                }
                xw.WriteEndElement();
                return true;
            }
            catch (Exception ex)
            {
                if (xw != null) xw.Close();
                HTErrorHandler.Show(ex);
                return false;
            }
        }
   
        /// <summary>
        /// Ends a rubber-box zoom or drag, stores right-click coordinates, and updates statistics,
        /// redo point, edit marker and dependent refreshes for the current element. Returns false
        /// so ZedGraph continues its own handling.
        /// </summary>
        private bool ViewerZedGraph_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {

            try
            {
                // A finished rubber box zooms the pane to its rectangle and is removed from the
                // pane.
                if (doRubberBox)
                {
                    doRubberBox = false;
                    if (rubberBox != null)
                    {
                        rubberBox.ZoomIn(this);
                        rubberBox.Remove(GraphPane);
                    }
                    rubberBox = null;
                    this.Refresh();
                }

                isDragging = false;
                // Focus makes the key shortcuts reach this control after a click.
                Focus();

                if (e.Button == MouseButtons.Right)
                {
                    // The data coordinates of the right-click are kept in lastMouse for the Add*
                    // methods and for line point lookup.
                    this.GraphPane.ReverseTransform(e.Location, out lastMouse.X, out lastMouse.Y);
                }
                if (currentObject is ZGraphSpotline || currentObject is ZGraphDifferenceLine || currentObject is ZGraphText)
                {
                    if (OnShowMessage != null)
                    {
                        ViewerElementArgs va = new ViewerElementArgs();
                        va.UpdateStatistics = true;
                        OnShowMessage(this,va);

                    }
                }

                // For an edited line, the point at moveIndex is recorded as redo point, creating
                // the recover data if needed.
                if (currentObject is ZGraphLine)
                {
                    ZGraphLine zgl = currentObject as ZGraphLine;

                    PointPair p1 = new PointPair(zgl.Channel.XValues[moveIndex], zgl.Channel.YValues[moveIndex]);
                    if (recoverData == null) recoverData = new ViewerRecoverData();
                    recoverData.SetRedoPoint(zgl.Channel, p1, moveIndex);
                    
                    // Data whose parent is not original gets the edit marker picture, which
                    // AddEditmarker adds only once.
                    if (!zgl.Channel.Parent.IsOriginal)
                        AddEditmarker();
                }
                
                if (currentObject is ZGraphSpotline || currentObject is ZGraphDifferenceLine || currentObject is ZGraphDifferenceSpotline)
                {
                    RefreshStatistics();
                }
                
                //Text
                if (currentObject is ZGraphText)
                {
                    ZGraphText zgt = (ZGraphText)currentObject;
                    if (zgt.Spotline != null)
                    {
                        zgt.Spotline.Refresh();
                        this.Refresh();
                    }
                    if (zgt.DiffSpot != null)
                    {
                        zgt.DiffSpot.Refresh();
                        this.Refresh();
                    }
                    if (zgt.ZDifference != null)
                    {
                        zgt.ZDifference.Refresh();
                        this.Refresh();
                    }
                }
                // Arrow-end markers of exact type ZGraphArrowEnd are hidden after every release.
                foreach (GraphObj gObj in GraphPane.GraphObjList)
                {
                    if (gObj.GetType() == typeof(ZGraphArrowEnd))
                    {
                        ZGraphArrowEnd zArrow = (ZGraphArrowEnd)gObj;
                        zArrow.ShowEndMarker = false;
                        zArrow.Refresh();
                    }
                }
                this.Cursor = Cursors.Default;
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Stretches the rubber box of a zoom, and drags the element MouseDown picked (isDragging)
        /// with the left button: spot and difference lines, arrow ends and boxes go to the cursor,
        /// other elements (texts, pictures, frames) move by the cursor's step since clickPoint.
        /// The first step of a drag saves undo. Returning true keeps ZedGraph's own panning out
        /// of a drag.
        /// </summary>
        private bool ViewerZedGraph_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // All errors are logged and return false, leaving the event to ZedGraph.
            try
            {
                // The mouse position is converted into data coordinates of the primary axes.
                PointD mousePoint = new PointD();
                this.GraphPane.ReverseTransform(new System.Drawing.PointF(e.X, e.Y), out mousePoint.X, out mousePoint.Y);
                if (rubberBox != null)
                {
                    rubberBox.Stretch(mousePoint);
                    Invalidate();
                    return true;
                }
                // Without an active left-button drag of a graphic element, ZedGraph handles the
                // move itself.
                if (!isDragging || e.Button != MouseButtons.Left || !(currentObject is GraphObj))
                    return false;
                // The first move of a drag saves undo marked as a move, so pressing without moving
                // leaves no entry.
                if (startMoving)
                {
                    startMoving = false;
                    recoverData = new ViewerRecoverData(ViewerRecoverData.Recovertype.ByMove);
                    SaveForUndo(false);
                }
                GraphObj gg = (GraphObj)currentObject;
                if (gg is ZGraphSpotline)
                    ((ZGraphSpotline)gg).Move(mousePoint);
                else if (gg is ZGraphDifferenceSpotline)
                    ((ZGraphDifferenceSpotline)gg).Move(mousePoint);
                else if (gg is ZGraphDifferenceLine)
                    ((ZGraphDifferenceLine)gg).Move(mousePoint);
                else if (gg is ZGraphArrowEnd)
                    ((ZGraphArrowEnd)gg).Move(mousePoint);
                else if (gg is ZGraphBox)
                    ((ZGraphBox)gg).Move(mousePoint);
                else
                {
                    // Same frame as clickPoint in MouseDown: 0..1 chart fractions, Y from the top.
                    PointD toPoint = mousePoint;
                    if (gg.Location.CoordinateFrame == CoordType.ChartFraction)
                    {
                        toPoint = ZGraphLocation.ToProcent(mousePoint, this.GraphPane.YAxis, this.GraphPane.XAxis);
                        toPoint.X = toPoint.X / 100;
                        toPoint.Y = 1 - toPoint.Y / 100;
                    }
                    // The element moves by the cursor's step and clickPoint is advanced, so
                    // movement adds up; for example, from 0.25 to 0.30 in chart fractions moves
                    // the element by 0.05.
                    gg.Location.X += toPoint.X - clickPoint.X;
                    gg.Location.Y += toPoint.Y - clickPoint.Y;
                    clickPoint = toPoint;
                    // Texts also update their dependent position and owner after being moved.
                    if (gg is ZGraphText)
                    {
                        ZGraphText zt = (ZGraphText)gg;
                        zt.Move(new PointD(zt.Location.X, zt.Location.Y), this.GraphPane);
                        zt.Moved(mousePoint);
                    }
                }
                Invalidate();
                return true;
            }
            catch (Exception ex)
            {
                HTErrorHandler.Writeln(ex);
                return false;
            }
        }

        /// <summary>
        /// Starts a rubber box, handles modifier-key zoom and drag-out, and on a left press picks
        /// the element under the cursor, sets the cursor and starts a drag. Returns true when
        /// ZedGraph should not handle the press.
        /// </summary>
        private bool ViewerZedGraph_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            try
            {
                System.Drawing.PointF mousePt = new System.Drawing.PointF((float)e.X, (float)e.Y);
                System.Drawing.Graphics g = this.CreateGraphics();

                // The rubber box starts at the click in data coordinates; the later checks still
                // run.
                if (doRubberBox)
                {
                    GraphPane.ReverseTransform(mousePt, out clickPoint.X, out clickPoint.Y);
                    rubberBox = new ZGraphRubberBox(GraphPane, clickPoint);
                }
                if (OnEnter != null) OnEnter(sender, new EventArgs());
                int index;
                object obj = null;
                // Alt or Ctrl+Alt save undo as a zoom and return false so ZedGraph performs its
                // zoom; this runs before the Ctrl check, so Ctrl+Alt never starts a drag-out.
                if (Control.ModifierKeys == this.ZoomModifierKeys || System.Windows.Forms.Control.ModifierKeys == this.ZoomModifierKeys2)
                {
                    recoverData = new ViewerRecoverData(ViewerRecoverData.Recovertype.ByMouseZoom);
                    SaveForUndo(false);
                    return false;
                }
                // Ctrl alone drags the viewer object itself out under the "Viewer" format.
                if (Control.ModifierKeys == Keys.Control)
                {
                    DataObject dragData = new DataObject("Viewer", this);
                    DoDragDrop(dragData, DragDropEffects.All);

                    return true;
                }
                // Shift saves the chart as tmp.jpg in the working folder and drags it out as a
                // file list.
                if (Control.ModifierKeys == Keys.Shift)
                {

                    Image img = this.GetImage();
                    img.Save(General.WorkingFolder + "tmp.jpg");
                    DataObject dragData = new DataObject();
                    System.Collections.Specialized.StringCollection sList=new System.Collections.Specialized.StringCollection();
                    sList.Add(General.WorkingFolder + "tmp.jpg");
                    dragData.SetFileDropList(sList);
                    DoDragDrop(dragData, DragDropEffects.All);

                    return true;

                }
                // The middle button sets the pan flag.
                if (e.Button == MouseButtons.Middle)
                {
                    startPan = true;

                }
                if (e.Button == MouseButtons.Left)
                {
                    // A left press while isDragging is still set only clears it and consumes the
                    // press.
                    if (isDragging)
                    {
                        isDragging = false;
                        return true;
                    }
                    if (this.GraphPane.FindNearestObject(mousePt, g, out obj, out index))
                    {

                        currentObject = obj;
                        ZedGraph.GraphObj gg = currentObject as ZedGraph.GraphObj;
                        // Hidden graphic elements are not picked, and the current selection is
                        // cleared.
                        if (gg != null && !gg.IsVisible)
                        {
                            currentObject = null;
                            return false;

                        }
                        this.Cursor = Cursors.Arrow;
                        //Linien draggen
                        if (obj is LineItem)
                        {
                            // For a line, the channel looks up the point nearest to the X of the
                            // last right-click.
                            if (obj is ZGraphLine)
                            {
                                ZGraphLine zg = (ZGraphLine)obj;
                                zg.Channel.FindNearestPoint(lastMouse.X);
                            }
                            // Without a Professional license a line press is consumed without
                            // starting a drag.
                            if (General.Licenstype == HTLicense.VersionType.Professional)
                                this.Cursor = Cursors.HSplit;
                            else return true;
                        }

                        //Grafikelemente draggen
                        if (obj is GraphObj)
                        {
                            // The anchor is stored in data units, or for chart-fraction elements
                            // as 0..1 fractions with Y from the top: ToProcent (25, 40) gives
                            // (0.25, 0.6).
                            this.GraphPane.ReverseTransform(mousePt, out clickPoint.X, out clickPoint.Y);
                            if (gg.Location.CoordinateFrame == CoordType.ChartFraction)
                            {
                                clickPoint = ZGraphLocation.ToProcent(clickPoint, this.GraphPane.YAxis, this.GraphPane.XAxis);
                                clickPoint.X = clickPoint.X / 100;
                                clickPoint.Y = clickPoint.Y / 100;
                                clickPoint.Y = 1 - clickPoint.Y;

                            }
                            if (gg is ZGraphSpotline) this.Cursor = Cursors.VSplit;
                            else
                                if (gg is ZGraphDifferenceSpotline) this.Cursor = Cursors.VSplit;
                                else
                                    if (gg is ZGraphDifferenceLine)
                                    {
                                        ZGraphDifferenceLine zg = (ZGraphDifferenceLine)gg;
                                        if (zg.IsVertical) this.Cursor = Cursors.VSplit;
                                        else this.Cursor = Cursors.HSplit;
                                    }
                                    else if (gg is ZGraphPicture) this.Cursor = Cursors.SizeAll;
                                    else if (gg is ZGraphText) this.Cursor = Cursors.SizeAll;
                                    else
                                        if (gg is ZGraphBox)
                                        {
                                            this.Cursor = Cursors.SizeAll;
                                            var zb = gg as ZGraphBox;
                                            // The box's last point ends up in data coordinates;
                                            // the pixel value is replaced right away.
                                            zb.LastPoint = mousePt;
                                            double x, y;
                                            this.GraphPane.ReverseTransform(mousePt, out x, out y);
                                            zb.LastPoint = new PointF((float)x, (float)y);

                                        }
                                        else this.Cursor = Cursors.Default;
                        }
                        // startMoving makes the first MouseMove save undo before moving.
                        isDragging = true;
                        startMoving = true;
                        return true;

                    }
                }
                // Other buttons, or a press on empty space, are left to ZedGraph.
                return false;
            }
            catch (Exception ex)
            {
                HTErrorHandler.Writeln(ex);
                return false;
            }
        }
      
      
        /// <summary>
        /// Adds the edit-marker picture from Predefined\marker.png under the startup folder, unless
        /// a picture with EditMarker is already present; load errors are logged.
        /// </summary>
        public void AddEditmarker()
        {
            try
            {
                foreach (GraphObj ggo in this.GraphPane.GraphObjList)
                {
                    if (ggo is ZGraphPicture)
                    {
                        ZGraphPicture zpct = (ZGraphPicture)ggo;
                        if (zpct.EditMarker)
                        {
                            return;
                        }
                    }
                }
                string Bildpath = Application.StartupPath;
                if (!Bildpath.EndsWith(@"\")) Bildpath = Bildpath + @"\";
                Bildpath = Bildpath + @"Predefined\marker.png";
                Image im = Image.FromFile(Bildpath);
                // The picture receives the pane in its constructor; nothing is added to the list
                // explicitly here.
                ZGraphPicture Bild = new ZGraphPicture((ZedGraph.GraphPane)this.GraphPane, im);
                this.Refresh();
            }
            catch (Exception ex)
            {
                HTErrorHandler.Writeln(ex);
            }
        }
        /// <summary>
        /// Removes the first edit-marker picture found, if any.
        /// </summary>
        public void RemoveEditmarker()
        {
            ZedGraph.GraphObj ggo1 = null;
            foreach (ZedGraph.GraphObj ggo in this.GraphPane.GraphObjList)
            {

                if (ggo is ZGraphPicture)
                {
                    ZGraphPicture zpct = (ZGraphPicture)ggo;
                    if (zpct.EditMarker)
                    {
                        ggo1 = ggo;
                        break;
                    }
                }
            }
            if (ggo1 != null)
                this.GraphPane.GraphObjList.Remove(ggo1);
                    
        }

        /// <summary>
        /// Adds up the space each Y axis needs; once the total exceeds 80% of the control width,
        /// that axis and every later one are hidden. With width 500 and three axes of 150 each, the
        /// total reaches 450 at the third, so it is hidden.
        /// </summary>
        private void ViewerZedGraph_Paint(object sender, PaintEventArgs e)
        {
            float xAll = 0;
            foreach (YAxis axis in this.GraphPane.YAxisList)
            {
                float xtag = 0;   
                xAll+=axis.CalcSpace(e.Graphics, this.GraphPane, this.GraphPane.CalcScaleFactor(), out xtag);
                // Hidden axes are not made visible again here.
                if (xAll > (float)this.Width * 0.8f)
                {
                    axis.IsVisible = false;
                }
            }

        }

        /// <summary>
        /// After every axis recalculation all arrows refresh so they follow the new scales.
        /// </summary>
        private void GraphPane_AxisChangeEvent(GraphPane pane)
        {
            foreach (GraphObj go in this.GraphPane.GraphObjList)
            {
                if (go is ZGraphArrow)
                {
                    ZGraphArrow za=(ZGraphArrow)go;
                    za.Refresh();
                }
            }
        }

        #endregion

        /// <summary>
        /// Designer layout: control name and a default size of 202 by 187.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewerZedGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ViewerZedGraph";
            this.Size = new System.Drawing.Size(202, 187);
            this.ResumeLayout(false);

        }
        

    }
}
