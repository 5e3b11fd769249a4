/*
 * Keeps a layout of viewer elements (ViewerLine, ViewerHisto, ViewerText, ViewerPicture,
 * ViewerTable, ViewerClassifikation) as a tree of nested SplitContainers below one panel. It adds,
 * deletes, swaps, clears and singles out those elements, and routes menu commands to the focused
 * one. Focus is shared state: curControl and curPanel name the selected element and its
 * highlighted panel, and the SetFocus flag stops Enter events from changing them while controls
 * are re-parented. SaveForUndo records changes as ViewerNode trees of cloned elements on an
 * UndoStack, which Undo and Redo rebuild into the element area; CreateUndoStack must run first.
 * Save and Load write and read the same tree as XML, while Print, SaveAsPDF and CopyAllToClopboard
 * work from a screen capture that needs BaseForm set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Hydrocom6.Forms;
using Hydrocom6.Resources;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using PdfSharp;
using PdfSharp.Pdf;
using System.Collections.Generic;
using PdfSharp.Drawing;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Hydrocom6.Data;
using Hydrocom6.Intern;
using System.Text;
using System.IO;

namespace Hydrocom6.Intern
{
    public class Viewer
    {
        #region Properties

        /// <summary>
        /// Print fills this with one entry per leaf element, giving that element's rectangle within
        /// the layout. Each Print call starts a new list.
        /// </summary>
        private List<Position> positions = null;
        /// <summary>
        /// One element's rectangle in pixels, measured from the top-left of the outermost layout
        /// control, paired with the control that fills it.
        /// </summary>
        private struct Position
        {
            public Point pStart;
            public Size pSize;
            public Control pControl;

            public Position(Point start, Size size, Control c)
            {
                this.pStart = start;
                this.pSize = size;
                this.pControl = c;
            }
        }

        /// <summary>
        /// The panel holding the focused element. Viewer_GotFocus paints it with
        /// SystemColors.Highlight and paints the previous one back to SystemColors.Control, so it
        /// must change together with curControl.
        /// </summary>
        private SplitterPanel curPanel;
        private Control curControl;
        /// <summary>
        /// Count of element panels, which CheckLicence compares to the licence limit. AddElement
        /// and AddLoadedElement raise it, DeleteElement lowers it, and LoadXML resets it to zero
        /// before rebuilding.
        /// </summary>
        int noPanels;
        SplitContainer scMain;
        /// <summary>
        /// The panel passed to the constructor. The layout tree hangs from its first control, which
        /// ControlList, Print, GetSpots and Empty read.
        /// </summary>
        SplitterPanel basePanel;
        /// <summary>
        /// Set to the focused element whenever the layout holds a single element, and to the first
        /// element read from a file.
        /// </summary>
        Control baseControl;
        ContextMenuStrip conPicture, conHisto, conLine, conText, conTable, conClassification;
        /// <summary>
        /// Counter for SplitContainer names. AddElement names each new container with it. Save
        /// resets it to zero, and WriteSplitcontainer increments it before writing, so saved
        /// containers are numbered 1, 2, 3 in document order.
        /// </summary>
        int splz = 2;
        /// <summary>
        /// Next value stored in a new element's Tag. AddElement and AddLoadedElement increment it
        /// after each use, and LoadXML restarts it at zero.
        /// </summary>
        int veIndex = 1;
        /// <summary>
        /// Gate for Viewer_GotFocus. While it is false, Enter events raised by moving controls
        /// between panels leave curControl and the highlight unchanged. Each method that moves
        /// controls sets it false first and true afterwards.
        /// </summary>
        bool SetFocus = true;
        bool empty = true;
        List<Control> controlList;
        /// <summary>
        /// Holds the ViewerNode snapshots. It stays null until CreateUndoStack runs, and
        /// SaveForUndo does nothing while it is null.
        /// </summary>
        UndoStack undoStack;
        bool loup;
        Panel loupPanel;
        /// <summary>
        /// Remembered on entering the loupe, so leaving it can put the element back in the same
        /// panel and reopen scMain.Panel1 only if it had been open.
        /// </summary>
        SplitterPanel currentPanel;
        bool explorerVisible;
        /// <summary>
        /// Cleared by splitContainer_SplitterMoving after its first snapshot, so a drag that raises
        /// many moving events pushes one entry. splitContainer_SplitterMoved sets it again, and
        /// Loup clears it while it re-parents.
        /// </summary>
        bool doSaveForUndo = true;
        /// <summary>
        /// Must be the FrmMain window before any screen capture, because CaptureScreen casts it to
        /// that type.
        /// </summary>
        Form baseForm = null;
        /// <summary>
        /// The latest capture of the viewer area. Print stores it here because p_PrintPage draws it
        /// later, when the print system requests the page.
        /// </summary>
        Bitmap printImage = null;
        /// <summary>
        /// Exposed through Spots. GetSpots builds a separate list and does not fill this one.
        /// </summary>
        SpotList spots = new SpotList();
        bool isChanged = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Binds the viewer to a panel whose parent must be a SplitContainer, or the cast throws.
        /// That container becomes scMain: elsewhere its Panel1 is handled as the explorer side and
        /// its Panel2 as the element area. The count starts at one panel. The caller still has to
        /// set BaseForm and call CreateUndoStack.
        /// </summary>
        public Viewer(SplitterPanel p)
        {
            curPanel = p;
            Padding padding = new Padding(1);
            curPanel.Padding = padding;
            curPanel.BackColor = SystemColors.Control;
            noPanels = 1;
            scMain = (SplitContainer)curPanel.Parent;
            basePanel = p;
        }
        #endregion

        #region Properties

        /// <summary>
        /// SaveForUndo sets this whenever it records a snapshot. This class never sets it back to
        /// false, so that happens only through the setter.
        /// </summary>
        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }
        public bool Loup
        {
            get { return loup; }
            set
            {
                // Only a real change does anything, so assigning the current value again moves no
                // controls.
                if (value != loup)
                {
                    // Re-parenting controls while entering or leaving the loupe raises splitter
                    // and focus events. Blocking undo here keeps those moves out of the history,
                    // and SetFocus false keeps the element that takes the focus when curControl
                    // leaves its panel from becoming curControl.
                    doSaveForUndo = false;
                    SetFocus = false;
                    loup = value;
                    // Entering the loupe moves curControl, whose parent must be a SplitterPanel,
                    // into a new full-size panel in front of scMain.Panel2. It disables curControl
                    // and collapses scMain.Panel1, recording whether that side had been visible.
                    if (loup)
                    {
                        loupPanel = new Panel();
                        loupPanel.Dock = DockStyle.Fill;
                        currentPanel = (SplitterPanel)curControl.Parent;
                        loupPanel.Controls.Add(curControl);
                        curControl.Enabled = false;
                        if (scMain.Panel1Collapsed)
                            explorerVisible = false;
                        else
                        {
                            scMain.Panel1Collapsed = true;
                            explorerVisible = true;
                        }
                        scMain.Panel2.Controls.Add(loupPanel);
                        loupPanel.BringToFront();
                    }
                    else
                    {
                        // Restores the element to the panel it came from, with the focus. This
                        // relies on the layout not having changed while the loupe was active.
                        currentPanel.Controls.Add(curControl);
                        curControl.Enabled = true;
                        curControl.Select();
                        if (explorerVisible)
                            scMain.Panel1Collapsed = false;
                        // With curControl back in place, removing loupPanel uncovers the element
                        // area. SendPanelsCountEvent then reports the element count to listeners
                        // again.
                        scMain.Panel2.Controls.Remove(loupPanel);
                        SendPanelsCountEvent();
                    }
                    doSaveForUndo = true;
                    SetFocus = true;
                }
            }
        }
        internal SpotList Spots
        {
            get { return spots; }
            set { spots = value; }
        }
        public Form BaseForm
        {
            get { return baseForm; }
            set { baseForm = value; }
        }
        public bool Empty
        {
            // Recomputed on every read. It is true only when the base panel's first control is a
            // ViewerLine whose LineGroups hold no group items. Any other first control, including
            // a SplitContainer with several elements, gives false.
            get
            {
                empty = false;
                if (basePanel.Controls[0] is ViewerLine)
                {
                    ViewerLine v = (ViewerLine)basePanel.Controls[0];
                    if (v.LineGroups.GroupItems.Count == 0)
                        empty = true;
                }
                return empty;
            }
            set
            {
                empty = value;
            }
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Win32 GDI BitBlt, which CaptureScreen uses to copy pixels from the form's device context
        /// into a bitmap.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        public static extern long BitBlt(IntPtr hdcDest,
                int nXDest, int nYDest, int nWidth, int nHeight,
                IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        public delegate void ViewerEventHandler(object sender, ViewerElementArgs e);
        public event EventHandler OnElementfocusChanged;
        public event ViewerEventHandler IsOneElement;
        public event EventHandler OnStackEmpty;
        public event ViewerEventHandler OnStackFilled;
        public event ViewerEventHandler OnIsRedo;
        public event EventHandler OnBeginMeasurement;
        public event ViewerEventHandler OnEndMeasurement;
        public event ViewerEventHandler OnShowMessage;
        public event EventHandler OnViewerChanged;
        public event ViewerEventHandler OnErrorLoadingMeasurement;
        internal event Data.Measurement.ProgressHandler OnProgressChanged;
        public event ViewerEventHandler OnFormatClearChanged;
        public event ViewerEventHandler OnUpdateNode;
        public event KeyEventHandler OnInsertKeyPressed;
        public event ViewerEventHandler OnFileChanged;
        /// <summary>
        /// Signature of the elements' OnSaveForUndo events. v_OnSaveForUndo passes their
        /// UndoEventArgs on to SaveForUndo.
        /// </summary>
        internal delegate void CloneEventHandler(object sender, UndoEventArgs e);

        public List<Control> ControlList
        {
            get
            {
                // Rebuilt on every read by walking the split tree under basePanel. A single
                // element is returned alone; otherwise AddControls collects the leaves depth
                // first, Panel1 side before Panel2 side. A vertical split whose right side is
                // split horizontally gives left, right-top, right-bottom. An exception during the
                // walk is logged, and the list gathered so far is returned.
                controlList = new List<Control>();
                try
                {
                    if (basePanel.Controls[0] is SplitContainer)
                        AddControls((SplitContainer)basePanel.Controls[0]);
                    else
                    {
                        controlList.Add(basePanel.Controls[0]);
                    }
                }
                catch (Exception ex)
                {
                    HTErrorHandler.Writeln(ex);
                }
                return controlList;
            }
        }
        public ContextMenuStrip ConClassification
        {
            get { return conClassification; }
            set { conClassification = value; }
        }
        public ContextMenuStrip ConText
        {
            get { return conText; }
            set { conText = value; }
        }
        public ContextMenuStrip ConLine
        {
            get { return conLine; }
            set { conLine = value; }
        }
        public ContextMenuStrip ConHisto
        {
            get { return conHisto; }
            set { conHisto = value; }
        }
        public ContextMenuStrip ConTable
        {
            get { return conTable; }
            set { conTable = value; }
        }
        public ContextMenuStrip ConPicture
        {
            get { return conPicture; }
            set { conPicture = value; }
        }
        public Control CurControl
        {
            get { return curControl; }
            set { curControl = value; }
        }
        public SplitterPanel CurPanel
        {
            get { return curPanel; }
            set { curPanel = value; }
        }
        public SplitterPanel BasePanel
        {
            get { return basePanel; }
            set { basePanel = value; }
        }
        public SplitContainer SCMain
        {
            get { return scMain; }
            set { scMain = value; }
        }
        /// <summary>
        /// Commands the host passes through DoAction. Each element type handles its own subset and
        /// silently ignores the others.
        /// </summary>
        public enum Actions
        {
            FormatNew,
            FormatEdit,
            FormatSelect,
            FormatClear,
            Copy,
            Print,
            SaveAsGraphic,
            ClearContent,
            Help,
            SaveAsFile,
            Statistic,
            Spot,
            Compacttable,
            Filteroptions,
            Font,
            Align,
            Original,
            ResetScale,
            ScaleManual,
            AddArrow,
            Move,
            AddPicture,
            AddText,
            DeleteElement,
            Planing,
            Difference,
            Stretch,
            ShowTrackbar,
            FilterOn,
            DifferenceSpot,
            Decinmalplaces,
            SaveAsPDF,
            ShapeCurveNew,
            ShapeCurveSelect,
            AddFrame,
            Link,
            ZoomFunction
        }
        /// <summary>
        /// Sends a command to the focused element according to its runtime type; an action its
        /// block does not handle has no effect. The argument o carries extra data for some actions:
        /// a bool for FilterOn, a ListView for text Statistic or a Measurement for table Statistic,
        /// a HorizontalAlignment for Align, and a SpotList for table Spot. For ZoomFunction, null
        /// starts the zoom function and any other value undoes all zooming.
        /// </summary>
        public void DoAction(Actions a, object o)
        {
            string KeyWord = "10002";
            if (curControl is ViewerClassifikation)
            {
                ViewerClassifikation vd = (ViewerClassifikation)curControl;
                switch (a)
                {
                    case Actions.FormatClear: break;
                    case Actions.FormatEdit: vd.Format_Change(); break;
                    case Actions.FormatNew: break;
                    case Actions.FormatSelect: vd.Format_Choose(); break;
                    case Actions.SaveAsGraphic: vd.SaveAsGraphic(); break;
                    case Actions.Print: vd.Print(); break;
                    case Actions.Copy: vd.Copy(); break;
                    case Actions.Help: KeyWord = "10195"; break;
                    case Actions.ClearContent: ClearContent(); break;
                    case Actions.SaveAsFile: vd.SaveAsMWC(); break;
                    case Actions.ShowTrackbar: vd.ShowTrackbar(); break;
                    case Actions.SaveAsPDF: vd.SaveAsPDF(); break;
                }
            }
            if (curControl is ViewerPicture)
            {
                ViewerPicture vp = (ViewerPicture)curControl;
                switch (a)
                {
                    case Actions.FormatClear: break;
                    case Actions.FormatEdit: break;
                    case Actions.FormatNew: break;
                    case Actions.FormatSelect: vp.Format_Choose(); break;
                    case Actions.SaveAsGraphic: break;
                    case Actions.Print: vp.Print(); break;
                    case Actions.Copy: vp.CopyToClipboard(); break;
                    case Actions.Help: KeyWord = "10193"; break;
                    case Actions.ClearContent: ClearContent(); break;
                    // Each Stretch command switches the picture to the opposite of its current
                    // Stretch setting.
                    case Actions.Stretch:
                        if (vp.Stretch)
                            vp.Stretch = false;
                        else
                            vp.Stretch = true;
                        break;
                }
            }
            if (curControl is ViewerLine)
            {
                ViewerLine vl = (ViewerLine)curControl;
                switch (a)
                {
                    case Actions.FormatClear: vl.Format_Clear(); break;
                    case Actions.FormatEdit: vl.Format_Change(); break;
                    case Actions.FormatNew: vl.Format_New(); break;
                    case Actions.FormatSelect: vl.Format_Choose(); break;
                    // Line and histogram elements receive a new SaveFileDialog preset to the
                    // fourth filter entry before SaveAs runs, so the element uses the dialog
                    // prepared here.
                    case Actions.SaveAsGraphic:
                        SaveFileDialog saveline = new SaveFileDialog();
                        saveline.FilterIndex = 4;
                        vl.SaveFileDialog = saveline;
                        vl.SaveAs();
                        break;
                    case Actions.SaveAsFile: vl.SaveAsFile(); break;
                    case Actions.Print: vl.Print(); break;
                    case Actions.Copy: vl.CopyToClipboard(); break;
                    case Actions.Help: KeyWord = "10189"; break;
                    case Actions.ClearContent: ClearContent(); break;
                    case Actions.Spot: vl.AddSpot(); break;
                    case Actions.Original: vl.UndoZoomAll(); break;
                    case Actions.ResetScale: vl.RestoreScale(); break;
                    case Actions.ScaleManual: vl.SetScaleManual(); break;
                    case Actions.AddArrow: vl.AddArrow(); break;
                    case Actions.AddPicture: vl.AddPicture(); break;
                    case Actions.AddText: vl.AddText(); break;
                    case Actions.DeleteElement: vl.DeleteElement(null); break;
                    case Actions.Planing: vl.Smooth(); break;
                    case Actions.Move: vl.Slide(); break;
                    case Actions.Difference: vl.AddDifference(); break;
                    case Actions.FilterOn:
                        if (o is bool)
                        {
                            vl.FilterOn((bool)o);
                        }
                        break;
                    case Actions.DifferenceSpot: vl.AddDifferenceSpot(); break;
                    case Actions.SaveAsPDF: vl.SaveAsPDF(); break;
                    case Actions.ShapeCurveNew: vl.ShapeCurve_New(); break;
                    case Actions.ShapeCurveSelect: vl.ShapeCurve_Select(); break;
                    case Actions.AddFrame: vl.AddFrame(); break;
                    case Actions.ZoomFunction:
                        if (o == null)
                            vl.ZoomFunction();
                        else
                            vl.UndoZoomAll();
                        break;
                }
            }
            if (curControl is ViewerHisto)
            {
                ViewerHisto vh = (ViewerHisto)curControl;
                switch (a)
                {
                    case Actions.FormatClear: break;
                    case Actions.FormatEdit: vh.FormatChange(); break;
                    case Actions.FormatNew: break;
                    case Actions.FormatSelect: vh.FormatChoose(); break;
                    case Actions.SaveAsGraphic:
                        SaveFileDialog saveline = new SaveFileDialog();
                        saveline.FilterIndex = 4;
                        vh.SaveFileDialog = saveline;
                        vh.SaveAs();
                        break;
                    case Actions.Print: vh.Print(); break;
                    case Actions.Copy: vh.CopyToClipboard(); break;
                    case Actions.Help: KeyWord = "10190"; break;
                    case Actions.ClearContent: ClearContent(); break;
                    case Actions.Original: vh.UndoZoomAll(); break;
                    case Actions.ResetScale: vh.RestoreScale(); break;
                    case Actions.AddArrow: vh.AddArrow(); break;
                    case Actions.AddPicture: vh.AddPicture(); break;
                    case Actions.AddText: vh.AddText(); break;
                    case Actions.DeleteElement: vh.DeleteElement(null); break;
                    case Actions.SaveAsPDF: vh.SaveAsPDF(); break;
                    case Actions.SaveAsFile: break;
                    case Actions.Statistic: break;
                    case Actions.Spot: break;
                    case Actions.Compacttable: break;
                    case Actions.Filteroptions: break;
                    case Actions.Font: break;
                    case Actions.Align: break;
                    case Actions.ScaleManual: break;
                    case Actions.Move: break;
                }
            }
            if (curControl is ViewerText)
            {
                ViewerText vx = (ViewerText)curControl;
                switch (a)
                {
                    case Actions.FormatClear: vx.Format_Clear(); break;
                    case Actions.FormatEdit: break;
                    case Actions.FormatNew: vx.Format_New(); break;
                    case Actions.FormatSelect: vx.Format_Choose(); break;
                    case Actions.SaveAsGraphic: break;
                    case Actions.Print: vx.Print(); break;
                    case Actions.Copy: vx.CopyToClipboard(); break;
                    case Actions.Help: KeyWord = "10192"; break;
                    case Actions.ClearContent: ClearContent(); break;
                    case Actions.Statistic: vx.SetStatistic((ListView)o); break;
                    case Actions.Font: vx.SetFont(); break;
                    case Actions.Align: vx.SetAlignement((HorizontalAlignment)o); break;
                    case Actions.Link:  vx.OpenLink(); break;
                    case Actions.SaveAsFile: break;
                    case Actions.Spot: break;
                    case Actions.Compacttable: break;
                    case Actions.Filteroptions: break;
                }
            }
            if (curControl is ViewerTable)
            {
                ViewerTable vt = (ViewerTable)curControl;
                switch (a)
                {
                    case Actions.FormatClear: vt.Format_Clear(); break;
                    case Actions.FormatEdit: vt.Format_Change(); break;
                    case Actions.FormatNew: vt.Format_New(); break;
                    case Actions.FormatSelect: vt.Format_Choose(); break;
                    case Actions.SaveAsGraphic: break;
                    case Actions.SaveAsFile: vt.SaveAsFile(); break;
                    case Actions.Print: vt.Print(); break;
                    case Actions.Copy: vt.CopyToClipboard(); break;
                    case Actions.Help: KeyWord = "10191"; break;
                    case Actions.ClearContent: ClearContent(); break;
                    case Actions.Statistic: vt.SetStatistic((Hydrocom6.Data.Measurement)o); break;
                    case Actions.Spot: vt.SetSpot((SpotList)o); break;
                    case Actions.Compacttable: vt.SetCompacttable(); break;
                    case Actions.Filteroptions: vt.Format_Change(); break;
                }
            }
            // Help runs after the type blocks so it uses the topic one of them chose; with no
            // matching element, the initial topic stays. A help file whose name includes
            // General.Language is used when it exists under the application's startup folder;
            // otherwise the default help file opens.
            if (a == Actions.Help)
            {
                if (!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm"))
                    Help.ShowHelp(curControl, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, KeyWord);
                else
                    Help.ShowHelp(curControl, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, KeyWord);
            }
        }
       /// <summary>
       /// Copies the viewer area as it appears on screen, because CaptureScreen reads pixels from
       /// the form. A highlighted panel colour is therefore copied too. The bitmap is also kept in
       /// printImage.
       /// </summary>
       public void CopyAllToClopboard()
        {
            printImage = CaptureScreen(basePanel.Location.X, basePanel.Location.Y, basePanel.Width, basePanel.Height);
            Clipboard.Clear();
            Clipboard.SetImage(printImage);
            if (OnShowMessage != null)
                OnShowMessage(this, new ViewerElementArgs(RMain.ClipboardReady, false, true, true));
        }
        /// <summary>
        /// Writes a one-page PDF holding a screen capture of the viewer area, fitted into the page
        /// by Printer.GetImageSize, with the logo placed from the page margins. The page is
        /// portrait when the base panel is taller than wide, otherwise landscape. Errors while
        /// drawing or saving are shown through HTErrorHandler, and the finally block disposes gfx
        /// on every path.
        /// </summary>
        public void SaveAsPDF()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = General.WorkingFolder;
            dlg.Filter += " (*.PDF)|*.PDF";
            dlg.CheckPathExists = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Processes pending paint messages once the dialog has closed. The capture copies
                // screen pixels, so any part of the window not yet redrawn would end up in the
                // PDF.
                Application.DoEvents();

                PdfDocument document = new PdfDocument();
                document.Info.Creator = "HYDROcom6";
                document.Info.Subject = "Created from HYDROcom6 " + General.Versionnumber.ToString();
                PdfPage page = new PdfPage();
                document.AddPage(page);
                XGraphics gfx = XGraphics.FromPdfPage(page);
                gfx.SmoothingMode = XSmoothingMode.HighQuality;
                try // only to dispose object, gfx
                {
                    // portrait or landscape?
                    if (basePanel.Height > basePanel.Width)
                        page.Orientation = PageOrientation.Portrait;
                    else
                        page.Orientation = PageOrientation.Landscape;
                    //1. Get Image to print
                    Image printImage = CaptureScreen(basePanel.Location.X, basePanel.Location.Y, basePanel.Width, basePanel.Height);
                    // 2. Get Area
                    Rectangle area = Printer.GetImageSize(printImage.Height, printImage.Width, page.Height.Point, page.Width.Point);
                    //3. Do print
                    gfx.DrawImage(printImage, area);
                    // The logo margins are computed from the page size in points, read after the
                    // orientation has been set.
                    Printer.PrintLogo(gfx, Printer.GetPrintMargins((int)page.Width.Point, (int)page.Height.Point));
                    document.Save(dlg.FileName);
                    if (OnShowMessage != null)
                        OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesSaved, false, true, true));
                }
                catch (Exception e)
                {
                    HTErrorHandler.Show(e);
                }
                finally
                {
                    gfx.Dispose();
                }
            }
        }
        /// <summary>
        /// Takes the capture before the print dialog opens and can cover the area; p_PrintPage
        /// draws it later from printImage. When the current panel is highlighted, its colour is
        /// reset, DoEvents repaints, the capture is taken and the highlight is restored, so the
        /// printout shows no selection.
        /// </summary>
        public void Print()
        {
            // Starts from the outermost layout control at its own location and size.
            positions = new List<Position>();
            Position curPosition = new Position();
            Control viewerControl = basePanel.Controls[0];
            curPosition.pStart = viewerControl.Location;
            curPosition.pSize = viewerControl.Size;
            curPosition.pControl = viewerControl;
            if (curPanel != null)
            {
                // PrintView has colored curpanel -> first clear it, then print
                if (curPanel.BackColor == SystemColors.Highlight)
                {
                    curPanel.BackColor = SystemColors.Control;
                    Application.DoEvents();
                    printImage = CaptureScreen(basePanel.Location.X, basePanel.Location.Y, basePanel.Width, basePanel.Height);
                    curPanel.BackColor = SystemColors.Highlight;
                }
                else
                    printImage = CaptureScreen(basePanel.Location.X, basePanel.Location.Y, basePanel.Width, basePanel.Height);
            }
            else
            {
                printImage = CaptureScreen(basePanel.Location.X, basePanel.Location.Y, basePanel.Width, basePanel.Height);
            }
            // A split layout is broken down by GetAllPositions into one rectangle per leaf
            // element. A single element is recorded with its own location and size.
            if (viewerControl is SplitContainer)
                GetAllPositions((SplitContainer)viewerControl, positions, curPosition);
            else
            {
                Position p = new Position();
                p.pStart = new Point(0, 0);
                p.pSize = new Size(viewerControl.Width, viewerControl.Height);
                positions.Add(curPosition);
            }
            PrintDialog printDialog = new PrintDialog();
            printDialog.UseEXDialog = true;
            printDialog.AllowSelection = false;
            PrintDocument printDocument = new PrintDocument();
            printDialog.Document = printDocument;
            printDocument.DefaultPageSettings.Landscape = General.PrintLandscape;
            // Call dialog
            DialogResult result = printDialog.ShowDialog();
            // If the result is OK then print the document.
            if (result == DialogResult.OK)
            {
                // The orientation chosen in the dialog is kept in General.PrintLandscape and
                // becomes the default for the next Print.
                General.PrintLandscape = printDocument.DefaultPageSettings.Landscape;
                // The page handler is attached only after the dialog returns OK, so a cancelled
                // dialog prints nothing.
                printDocument.PrintPage += new PrintPageEventHandler(p_PrintPage);
                // With the preview option set, the document is shown first and printed only if the
                // preview dialog returns OK. The preview dialog is passed to
                // Printer.SavePrintPreview afterwards in both cases. Without the option, it prints
                // at once.
                if (General.Mainoptions.PrinterUsePreview)
                {
                    PrintPreviewDialog printPreviewDialog = Printer.LoadPrintPreview();
                    printPreviewDialog.Document = printDocument;
                    printPreviewDialog.Document.PrinterSettings.DefaultPageSettings.Color = false;

                    printPreviewDialog.UseAntiAlias = true;
                    DialogResult r = printPreviewDialog.ShowDialog();
                    if (r == DialogResult.OK)
                    {
                        printPreviewDialog.Hide();
                        printDocument.Print();
                    }
                    Printer.SavePrintPreview(printPreviewDialog);
                }
                else
                    printDocument.Print();
            }
        }

        /// <summary>
        /// Fits the captured image into the printer margins while keeping its shape. It compares
        /// the height-to-width ratio of the base panel's top control with the page's ratio. A
        /// relatively wide image fills the margin width and its height is scaled: 800 by 400 (ratio
        /// 0.5) on a page of ratio 1.29 with a 750-wide margin area gets a height of 750 / 800 *
        /// 400 = 375. Otherwise the image fills the margin height and its width is scaled.
        /// </summary>
        private void p_PrintPage(object sender, PrintPageEventArgs ev)
        {
            if (OnShowMessage != null)
                OnShowMessage(this, new ViewerElementArgs(RMain.Print + "..."));
            Graphics g = ev.Graphics;
            double viewerRatio = (double)ev.PageBounds.Height / ev.PageBounds.Width;
            Rectangle printArea = Printer.GetPrintMargins(ev);
            Rectangle imageBounds = new Rectangle(0, 0, basePanel.Controls[0].Width, basePanel.Controls[0].Height);
            Rectangle controlArea = Printer.GetPrintMargins(ev);

            double controlRatio = (double)imageBounds.Height / (double)imageBounds.Width;

            if (controlRatio <= viewerRatio)
            {
                double h = ((double)printArea.Width / (double)imageBounds.Width) * imageBounds.Height;
                controlArea.Height = Convert.ToInt32(h);
            }
            else
            {
                controlArea.Width = (int)((double)printArea.Height / imageBounds.Height * imageBounds.Width);
            }
            // The logo goes into the margin area before the image and its one-pixel black frame
            // are drawn.
            if (General.Mainoptions.PrinterLogo)
                Printer.PrintLogo(g, printArea);
            g.DrawImage(printImage, controlArea);
            Pen blackPen = new System.Drawing.Pen(Color.Black);
            blackPen.Width = 1.0F;
            g.DrawRectangle(blackPen, controlArea);
        }

        private Rectangle GetPrintArea(Position controlPos, Rectangle viewerBounds, Rectangle printArea)
        {
            double p = ((double)controlPos.pSize.Width / (double)viewerBounds.Width) * 100;
            int width = (int)((p / 100) * printArea.Width);
            p = ((double)controlPos.pSize.Height / (double)viewerBounds.Height) * 100;
            int height = (int)((p / 100) * printArea.Height);
            p = ((double)controlPos.pStart.X / (double)viewerBounds.Width) * 100;
            int x = (int)((p / 100) * printArea.Width) + printArea.X;
            p = ((double)controlPos.pStart.Y / (double)viewerBounds.Height) * 100;
            int y = (int)((p / 100) * printArea.Height) + printArea.Y;
            Rectangle area = new Rectangle(x, y, width, height);
            return area;
        }
        /// <summary>
        /// Splits the parent rectangle at the container's SplitterDistance, top and bottom for
        /// Horizontal, left and right for Vertical. It recurses into nested containers so each leaf
        /// gets one entry, Panel1 side first. A horizontal container at (0,0) sized 800 by 600 with
        /// distance 250 gives Panel1 (0,0) 800 by 250 and Panel2 (0,250) 800 by 350. Each panel
        /// must hold a control, or Controls[0] throws.
        /// </summary>
        private void GetAllPositions(SplitContainer co, List<Position> positions, Position pos)
        {
            Control c1 = co.Panel1.Controls[0];
            Control c2 = co.Panel2.Controls[0];
            Position pos1 = new Position();
            Position pos2 = new Position();
            if (co.Orientation == Orientation.Horizontal)
            {
                pos1.pStart = new Point(pos.pStart.X, pos.pStart.Y);
                pos1.pSize = new Size(pos.pSize.Width, co.SplitterDistance);
                pos2.pStart = new Point(pos.pStart.X, co.SplitterDistance + pos.pStart.Y);
                pos2.pSize = new Size(pos.pSize.Width, pos.pSize.Height - co.SplitterDistance);
            }
            else
            {
                pos1.pStart = new Point(pos.pStart.X, pos.pStart.Y);
                pos1.pSize = new Size(co.SplitterDistance, pos.pSize.Height);
                pos2.pStart = new Point(co.SplitterDistance + pos.pStart.X, pos.pStart.Y);
                pos2.pSize = new Size(pos.pSize.Width - co.SplitterDistance, pos.pSize.Height);
            }
            if (c1 is SplitContainer)
            {
                GetAllPositions((SplitContainer)c1, positions, pos1);
            }
            else
            {
                pos1.pControl = c1;
                positions.Add(pos1);
            }
            if (c2 is SplitContainer)
            {
                GetAllPositions((SplitContainer)c2, positions, pos2);
            }
            else
            {
                pos2.pControl = c2;
                positions.Add(pos2);
            }
        }

        /// <summary>
        /// Takes a snapshot before the layout dialog opens and removes it again unless the dialog
        /// returns OK, so a cancelled dialog leaves no undo entry. The dialog's messages go to the
        /// handlers subscribed to OnShowMessage at this moment. undoStack must exist, because
        /// RemoveLast is called on it directly.
        /// </summary>
        public void SetLayout()
        {
            SaveForUndo(new UndoEventArgs());
            FrmViewerLayout dialog = new FrmViewerLayout(this);
            dialog.OnShowMessage += new ViewerEventHandler(OnShowMessage);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                undoStack.RemoveLast();
            }
        }

        /// <summary>
        /// Opens HYDROcom template file with the given filename
        /// </summary> 
        public bool Load(string filename, bool onlyLayout)
        {
            // Check for existing file
            if (!File.Exists(filename))
                return false;
            else
            {
                // A missing file returns false without touching undo. Otherwise a snapshot of the
                // current state is pushed, and adding is blocked while loading so element events
                // raised during the load push nothing. Every return below re-enables adding.
                bool load = false;
                // prevent adding viewer states to undostack
                if (undoStack != null)
                {
                    SaveForUndo(new UndoEventArgs());
                    undoStack.AllowAdd = false;
                }
                try
                {
                    // test for HYW2.0
                    FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    BinaryReader br = new BinaryReader(fs, Encoding.Unicode);
                    // The second byte becomes v as its high four bits times ten: 254 / 16 = 15 in
                    // integer division, so v = 150. A first byte of 255 with a second byte from
                    // 240 to 255 takes the first branch; Save writes through Encoding.Unicode,
                    // whose byte-order mark is 255 then 254. The bytes 60 then 86 take the second
                    // branch. Any other header is reported through HTErrorHandler, and Load
                    // returns false.
                    byte b1 = br.ReadByte();
                    Char c1 = Convert.ToChar(b1);
                    byte b2 = br.ReadByte();
                    int v = (int)(Convert.ToUInt32(b2) / 16) * 10;
                    br.Close();
                    fs.Close();
                    if (c1 == 255 && v == 150)
                    {
                        load = LoadXML(filename, onlyLayout);
                        if (undoStack != null)
                            undoStack.AllowAdd = true;
                        return load;
                    }
                    if (b1 == 60 && b2 == 86) // xml ?
                    {
                        load = LoadXML(filename, onlyLayout);
                        if (undoStack != null)
                            undoStack.AllowAdd = true;
                        return load;
                    }
                    if (v == 40 || v == 50)
                    {
                        throw new Exception(RExceptionsIO.HYW_Damaged);
                    }
                    else
                    {
                        throw new Exception(RExceptionsIO.HYW_Damaged);
                    }
                }
                catch (Exception e)
                {
                    HTErrorHandler.Show(e);
                    if (undoStack != null)
                        undoStack.AllowAdd = true;
                    return false;
                }

            }
        }

       /// <summary>
       /// Overwrites the file with an XML copy of the whole scMain tree. The root Viewer element
       /// carries the version, the name 0 and the main splitter position; it is followed by
       /// scMain.Panel1's control and then the element area, with nested Splitcontainer elements
       /// for splits. With OnlyLayout, each Element records only its type and panel; otherwise each
       /// element adds its own data. After showing any error, Save closes the writer if it was
       /// opened and returns false.
       /// </summary>
       public bool Save(string filename, bool OnlyLayout)
        {
            if (File.Exists(filename))
                File.Delete(filename);

            XmlTextWriter w = null;
            string asFolder = "";
            try
            {
                splz = 0;
                w = new XmlTextWriter(filename, Encoding.Unicode);
                w.WriteStartElement("Viewer");
                w.WriteAttributeString("Version", General.Versionnumber.ToString());
                // The position is a whole percent of scMain's width, because the multiplication
                // and division run in integers before the conversion to double: 250 * 100 / 800
                // gives 31. LoadXML turns the percent back into pixels.
                double distance = (scMain.SplitterDistance * 100 / scMain.Width);
                distance = Math.Round(distance, 2);
                w.WriteAttributeString("Name", splz.ToString());
                w.WriteAttributeString("Distance", distance.ToString());
                // save content begins
                SaveRecursive(scMain, w, OnlyLayout, asFolder);
                w.WriteFullEndElement();
                w.Flush();
                w.Close();
                if (OnShowMessage != null)
                    OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesSaved));
                return true;
            }
            catch(Exception e)
            {
                if (w != null)
                    w.Close();
                HTErrorHandler.Show(e);
                return false;
            }
        }

        #region ElementMethods
        /// <summary>
        /// Splits the focused panel in two. A new SplitContainer replaces the panel's content, the
        /// old content moves to one side, and a new element of the requested type goes to the
        /// other. Top or Bottom gives a horizontal split and Left or Right a vertical one. Top and
        /// Left put the new element in Panel1; other locations put it in Panel2. Nothing changes
        /// when CheckLicence refuses.
        /// </summary>
        public void AddElement(ViewerElementSettings ves)
        {
            if (!CheckLicence())
                return;

            // The snapshot is taken before anything moves. ves.SaveForUndo is set to false further
            // down, so SetElement does not push a second entry for the same step.
            SaveForUndo(new UndoEventArgs());
            // SetFocus stays false while controls change parents, so their Enter events do not
            // move the selection. It is turned back on before SetElement focuses the new element.
            SetFocus = false;
            Control newControl = new Control();
            switch (ves.Status)
            {
                case General.Workstatus.Linediagram:
                    ViewerLine vl = new ViewerLine(ves.ContextMenu);
                    vl.IsZapLok = ves.IsZapLok;
                    newControl = vl;
                    break;
                case General.Workstatus.Histogram:
                    ViewerHisto vh = new ViewerHisto(ves.ContextMenu);
                    newControl = vh;
                    break;
                case General.Workstatus.Text:
                    ViewerText vx = new ViewerText(ves.ContextMenu);
                    vx.IsZapLok = ves.IsZapLok;
                    newControl = vx;
                    break;
                case General.Workstatus.Picture:
                    ViewerPicture vp = new ViewerPicture(ves.ContextMenu, true);
                    newControl = vp;
                    break;
                case General.Workstatus.Table:
                    ViewerTable vt = new ViewerTable(ves.ContextMenu);
                    newControl = vt;
                    break;
                case General.Workstatus.Classification:
                    ViewerClassifikation vd = new ViewerClassifikation(ves.ContextMenu);
                    newControl = vd;
                    break;
                default:
                    break;
            }
            // Each new element is numbered with veIndex in its Tag. SetElement keeps a Tag that is
            // already set, and ClearContent copies it to a replacement element.
            newControl.Tag = veIndex;
            if (General.Mainoptions.UseEventprotocol)
                HTTracer.TraceViewer("Add " + ves.Location.ToString(), newControl);
            veIndex++;

            SplitContainer sc = new SplitContainer();
            sc.SplitterMoved += new SplitterEventHandler(splitContainer_SplitterMoved);
            sc.SplitterMoving += new SplitterCancelEventHandler(splitContainer_SplitterMoving);
            sc.Name = splz.ToString();
            splz++;
            sc.SplitterWidth = ves.SplitterWidth;
            sc.Panel1MinSize = 0;
            sc.Panel2MinSize = 0;
            Padding p = new Padding(0);
            sc.Margin = p;
            p = new Padding(ves.PaddingSize);
            if ((ves.Location == AnchorStyles.Bottom) || (ves.Location == AnchorStyles.Top))
            {
                sc.Orientation = Orientation.Horizontal;
                // The split position is ElementRelation percent of the container's height or width
                // at this point, which is before Dock Fill is applied further down.
                sc.SplitterDistance = ((sc.Height * ves.ElementRelation) / 100);
            }
            else
            {
                sc.Orientation = Orientation.Vertical;
                sc.SplitterDistance = ((sc.Width * ves.ElementRelation) / 100);
            }
            sc.Dock = DockStyle.Fill;
            SplitterPanel base1 = sc.Panel2;
            SplitterPanel base2 = sc.Panel1;
            base1.Padding = base2.Padding = p;
            if ((ves.Location == AnchorStyles.Top) || (ves.Location == AnchorStyles.Left))
            {
                base1 = sc.Panel1;
                base2 = sc.Panel2;
            }
            // When the focused panel is empty, Controls[0] throws, the error is dropped, and the
            // split holds only the new element.
            try
            {
                base2.Controls.Add(curPanel.Controls[0]);
            }
            catch { }
            base1.Controls.Add(newControl);
            curPanel.Controls.Clear();
            curPanel.Controls.Add(sc);
            curPanel.BackColor = SystemColors.Control;
            // From here on, the new element's panel is current, so SetElement installs the control
            // into it with its events wired.
            curPanel = base1;
            curControl = newControl;
            ves.NewControl = newControl;
            noPanels++;
            SetFocus = true; // enable GotFocus event
            ves.SaveForUndo = false;
            SetElement(ves);
        }

        /// <summary>
        /// The first moving event of a drag pushes one snapshot built from UndoEventArgs(false,
        /// true), then clears doSaveForUndo so the rest of the drag pushes nothing more.
        /// </summary>
        private void splitContainer_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            if (doSaveForUndo)
                SaveForUndo(new UndoEventArgs(false, true));
            doSaveForUndo = false;
        }
        private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            doSaveForUndo = true;
        }

        /// <summary>
        /// Sets a new called viewer element into viewer
        /// </summary> 
        public void SetElement(ViewerElementSettings ves)
        {
            // Installs ves.NewControl into the current panel: wires the events for its type,
            // applies the definition object to line, histogram and table elements, replaces the
            // panel's content, focuses the control and notifies listeners. A null NewControl
            // returns at once. DefObject must match the element's type, or the cast throws.
            if (ves.NewControl == null)
                return;
            if (ves.SaveForUndo)
                SaveForUndo(new UndoEventArgs());
            Control control = ves.NewControl;
            if (control is ViewerLine)
            {
                ViewerLine vl = (ViewerLine)control;
                SetViewerLineEvents(vl);
                if (ves.DefObject != null)
                    vl.Definition = (Linedefinition)ves.DefObject;
                vl.IsZapLok = ves.IsZapLok;
            }
            if (control is ViewerHisto)
            {
                ViewerHisto vh = (ViewerHisto)control;
                SetViewerHistoEvents(vh);
                if (ves.DefObject != null)
                    vh.Definition = (Histodefinition)ves.DefObject;
            }
            if (control is ViewerPicture)
            {
                ViewerPicture vp = (ViewerPicture)control;
                SetViewerPictureEvents(vp);
            }
            if (control is ViewerTable)
            {
                ViewerTable vt = (ViewerTable)control;
                SetViewerTableEvents(vt);
                if (ves.DefObject != null)
                    vt.Definition = (Tabledefinition)ves.DefObject;
            }
            if (control is ViewerText)
            {
                ViewerText vx = (ViewerText)control;
                SetViewerTextEvents(vx);
            }
            if (control is ViewerClassifikation)
            {
                ViewerClassifikation vd = (ViewerClassifikation)control;
                SetViewerClassificationEvents(vd);
            }
            // With SetFocus off, clearing and re-adding the panel's content moves no selection.
            // The Focus call below runs with SetFocus on, so its Enter event reaches
            // Viewer_GotFocus and highlights the panel. A control without a Tag takes the Tag of
            // the element it replaces.
            SetFocus = false;
            curPanel.Controls.Clear();
            curPanel.Controls.Add(control);
            if (control.Tag == null)
                control.Tag = curControl.Tag;
            if (General.Mainoptions.UseEventprotocol)
                HTTracer.TraceViewer("Set", control);
            SetFocus = true;
            control.Focus();
            curControl = control;
            curControl.Dock = DockStyle.Fill;
            SendPanelsCountEvent();
            if (OnViewerChanged != null)
                OnViewerChanged(this, new EventArgs());
            Application.DoEvents();
        }

        /// <summary>
        /// Removes the focused element by collapsing its SplitContainer: the control in the sibling
        /// panel takes the container's place in the parent panel. Deleting B from a vertical split
        /// A|B leaves A filling the parent panel. The element's panel must sit in a SplitContainer
        /// that is itself inside a SplitterPanel. Errors, including failed casts, are shown through
        /// HTErrorHandler. A line element's measurements are cleared first.
        /// </summary>
        public void DeleteElement(ViewerElementSettings ves)
        {
            try
            {
                if (curControl is ViewerLine)
                {
                    ViewerLine vl = (ViewerLine)curControl;
                    vl.ClearMeasurements();
                }
                SetFocus = false;
                SaveForUndo(new UndoEventArgs());
                SplitterPanel baseCurPanel = (SplitterPanel)curControl.Parent;
                SplitContainer container = (SplitContainer)baseCurPanel.Parent;
                if (General.Mainoptions.UseEventprotocol)
                    HTTracer.TraceViewer("Delete", curControl);
                Control leftCon;
                SplitterPanel newBase;
                if (container.Panel1 == baseCurPanel)
                {
                    leftCon = container.Panel2;
                }
                else
                {
                    leftCon = container.Panel1;
                }
                Control newControl = leftCon.Controls[0];
                newBase = (SplitterPanel)container.Parent;
                newBase.Controls.Clear();
                newBase.Controls.Add(newControl);
                // ControlList rebuilds the list on each read. The last leaf in depth-first order
                // becomes the focused element, which is not necessarily the neighbour of the
                // deleted one.
                curControl = ControlList[ControlList.Count - 1];
                curPanel = (SplitterPanel)curControl.Parent;
                SetFocus = true; // enable GotFocus event
                Viewer_GotFocus(curControl, new EventArgs());
                noPanels--;
                SendPanelsCountEvent();
                if (OnViewerChanged != null)
                    OnViewerChanged(this, new EventArgs());
            }
            catch (Exception e)
            {
                HTErrorHandler.Show(e);
            }
        }

        /// <summary>
        /// Replaces the focused element with a new, empty instance of the same type that keeps its
        /// context menu and Tag. A snapshot is taken first, so the old content can be restored by
        /// Undo. A line element's measurements are cleared before it is replaced.
        /// </summary>
        public void ClearContent()
        {
            SetFocus = false;
            SaveForUndo(new UndoEventArgs());
            Control c = new Control();
            if (curControl is ViewerText)
            {
                ViewerText vx = new ViewerText(curControl.ContextMenuStrip);
                SetViewerTextEvents(vx);
                c = vx;
            }
            if (curControl is ViewerPicture)
            {
                ViewerPicture vp = new ViewerPicture(curControl.ContextMenuStrip, true);
                SetViewerPictureEvents(vp);
                c = vp;
            }
            if (curControl is ViewerTable)
            {
                ViewerTable vt = new ViewerTable(curControl.ContextMenuStrip);
                SetViewerTableEvents(vt);
                c = vt;
            }
            if (curControl is ViewerLine)
            {
                ViewerLine vl = (ViewerLine)curControl;
                vl.ClearMeasurements();
                ViewerLine vl2 = new ViewerLine(curControl.ContextMenuStrip);
                SetViewerLineEvents(vl2);
                c = vl2;
            }
            if (curControl is ViewerHisto)
            {
                ViewerHisto vh = new ViewerHisto(curControl.ContextMenuStrip);
                SetViewerHistoEvents(vh);
                c = vh;
            }
            if (curControl is ViewerClassifikation)
            {
                ViewerClassifikation vd = new ViewerClassifikation(curControl.ContextMenuStrip);
                SetViewerClassificationEvents(vd);
                c = vd;
            }
            if (General.Mainoptions.UseEventprotocol)
                HTTracer.TraceViewer("ClearContent", curControl);
            SetFocus = true; // enable GotFocus event
            // The focused element's parent must be a SplitterPanel, or this cast throws.
            SplitterPanel panel = (SplitterPanel)curControl.Parent;
            panel.Controls.Remove(curControl);
            panel.Controls.Add(c);
            // The Tag is copied before curControl is reassigned, so these two lines must stay in
            // this order.
            c.Tag = curControl.Tag;
            curControl = c;
            c.Focus();
        }

        /// <summary>
        /// When the stack is at its newest entry, the current state is first snapshotted into the
        /// last slot, so a later Redo can return to it. Then the previous snapshot is restored, and
        /// listeners get a message asking them to refresh statistics. CreateUndoStack must have
        /// run.
        /// </summary>
        public void Undo()
        {
            ViewerNode vn = null;
            if (undoStack.IsLast)
            {
                vn = this.CreateTree(new UndoEventArgs());
                undoStack.SetLastItem(vn);
            }
            vn = undoStack.Undo();
            if (vn != null)
            {
                RestoreViewer(vn, true);
                if (OnShowMessage != null)
                {
                    ViewerElementArgs ve = new ViewerElementArgs();
                    ve.RrefreshStatistics = true;
                    OnShowMessage(this, ve);
                }
            }
        }

        /// <summary>
        /// Restores the next snapshot with fromUndo false, so RecoverData also reapplies the redo
        /// point, then asks listeners to refresh statistics.
        /// </summary>
        public void Redo()
        {
            ViewerNode vn = undoStack.Redo();
            if (vn != null)
            {
                RestoreViewer(vn, false);
                if (OnShowMessage != null)
                {
                    ViewerElementArgs ve = new ViewerElementArgs();
                    ve.RrefreshStatistics = true;
                    OnShowMessage(this, ve);
                }
            }
        }

        /// <summary>
        /// Creates the stack and forwards its three state events to this viewer's subscribers. The
        /// forwarding delegates wrap the handlers that are subscribed when this runs, so handlers
        /// added to those events later are not reached through the stack.
        /// </summary>
        public void CreateUndoStack()
        {
            try
            {
                undoStack = new UndoStack();
                undoStack.OnStackEmpty += new EventHandler(OnStackEmpty);
                undoStack.OnStackFilled += new ViewerEventHandler(OnStackFilled);
                undoStack.OnIsRedo += new ViewerEventHandler(OnIsRedo);
            }
            catch(Exception e)
            {
                HTErrorHandler.Writeln(e);
            }
        }
        #endregion

        #region Statistics
        /// <summary>
        /// Collects the spots of every line element in the layout into a new list, walking nested
        /// containers. Elements of other types add nothing.
        /// </summary>
        internal SpotList GetSpots()
        {
            SpotList spots = new SpotList();
            Control c = basePanel.Controls[0];
            if (c is SplitContainer)
                ReadSpots((SplitContainer)c, spots);
            else
            {
                if (c is ViewerLine)
                {
                    ViewerLine vl = (ViewerLine)c;
                    vl.GetSpots(ref spots);
                }
            }
            return spots;
        }
        /// <summary>
        /// Visits Panel1 before Panel2 and recurses into nested containers. Each panel must hold a
        /// control.
        /// </summary>
        private void ReadSpots(SplitContainer split, SpotList spots)
        {
            if (split.Panel1.Controls[0] is ViewerLine)
            {
                ViewerLine vl = (ViewerLine)split.Panel1.Controls[0];
                vl.GetSpots(ref spots);
            }
            else
            {
                if (split.Panel1.Controls[0] is SplitContainer)
                    ReadSpots((SplitContainer)split.Panel1.Controls[0], spots);
            }
            //Panel2
            if (split.Panel2.Controls[0] is ViewerLine)
            {
                ViewerLine vl = (ViewerLine)split.Panel2.Controls[0];
                vl.GetSpots(ref spots);
            }
            else
            {
                if (split.Panel2.Controls[0] is SplitContainer)
                    ReadSpots((SplitContainer)split.Panel2.Controls[0], spots);
            }
        }


        #endregion
        #region events
        /// <summary>
        /// An element's request to load a presentation: e.Message is used as the file name, and the
        /// content is loaded, not only the layout.
        /// </summary>
        private void v_OnAddPresentation(object sender, ViewerElementArgs e)
        {
            Load(e.Message, false);
        }

        /// <summary>
        /// Lets an element discard the newest snapshot on the stack.
        /// </summary>
        private void v_OnRemovelastUndo(object sender, EventArgs e)
        {
            undoStack.RemoveLast();
        }

        /// <summary>
        /// OneElement set to true blocks new snapshots; set to false, it allows them again.
        /// </summary>
        private void v_OnLockUndo(object sender, ViewerElementArgs e)
        {
            undoStack.AllowAdd = !e.OneElement;

        }

        private void v_OnSaveForUndo(object sender, UndoEventArgs e)
        {
            SaveForUndo(e);
        }
        /// <summary>
        /// While adding is allowed, marks the viewer changed and pushes a snapshot of the whole
        /// layout. When CreateTree returns null because an element failed to clone, the whole stack
        /// is cleared instead of pushing.
        /// </summary>
        private void SaveForUndo(UndoEventArgs e)
        {
            if (undoStack == null)
                return;
            if (undoStack.AllowAdd)    // AllowAdd is only set to false, while a recover from erasing origin data
            {
                isChanged = true;
                ViewerNode vn = CreateTree(e);
                if (vn != null)
                    undoStack.Push(vn);
                else undoStack.Clear();
            }
        }


        /// <summary>
        /// Rebuilds scMain.Panel2 from a snapshot and leaves Panel1 in place. The controls held by
        /// the snapshot are added directly, not cloned again. The last leaf placed becomes
        /// curControl and is highlighted through Viewer_GotFocus, which needs SetFocus to be true.
        /// </summary>
        private void RestoreViewer(ViewerNode vn, bool fromUndo)
        {
            scMain.Panel2.Controls.Clear();
            if (vn.right == null) // ViewerType is line/histo/etc
            {
                scMain.Panel2.Controls.Add(vn.rightControl);
                curControl = vn.rightControl;
                RecoverData(curControl, fromUndo);
            }
            else
            {
                ViewerNode right = vn.right;
                ReadNode(right, scMain.Panel2, fromUndo);
            }
            Viewer_GotFocus(curControl, new EventArgs());
            SendPanelsCountEvent();
            Application.DoEvents();
        }


        /// <summary>
        /// Creates a container for one split node and adds it to sp, refreshing before the splitter
        /// is set so the percent applies to its docked size: a height of 600 with distance 40 gives
        /// 240. Panel1 is filled before Panel2, recursing into child nodes, so curControl ends at
        /// the last leaf visited. Splitter width and padding are fixed at 2.
        /// </summary>
        private void ReadNode(ViewerNode vn, SplitterPanel sp, bool fromUndo)
        {
            SplitContainer sc = new SplitContainer();
            sc.SplitterMoved += new SplitterEventHandler(splitContainer_SplitterMoved);
            sc.SplitterMoving += new SplitterCancelEventHandler(splitContainer_SplitterMoving);
            sc.Margin = new Padding(0);
            sc.Dock = DockStyle.Fill;
            sc.SplitterWidth = 2;
            SplitterPanel s1 = sc.Panel1;
            SplitterPanel s2 = sc.Panel2;
            Padding p = new Padding(2);
            s2.Padding = p;
            s1.Padding = p;
            sp.Controls.Add(sc);
            sp.Refresh();
            sc.Orientation = vn.orientation;
            if (sc.Orientation == Orientation.Horizontal)
                sc.SplitterDistance = Convert.ToInt32((sc.Height * vn.distance) / 100);
            else
                sc.SplitterDistance = Convert.ToInt32((sc.Width * vn.distance) / 100);
            if (vn.left == null)
            {
                sc.Panel1.Controls.Add(vn.leftControl);
                curControl = vn.leftControl;
                RecoverData(curControl, fromUndo);
            }
            else
            {
                ReadNode(vn.left, sc.Panel1, fromUndo);
            }
            if (vn.right == null)
            {
                sc.Panel2.Controls.Add(vn.rightControl);
                curControl = vn.rightControl;
                RecoverData(curControl, fromUndo);
            }
            else
            {
                ReadNode(vn.right, sc.Panel2, fromUndo);
            }
        }

        /// <summary>
        /// Writes values kept in a line element's recover data back into the channel. The undo
        /// point's Y goes to UndoIndex whenever an undo point exists; the redo point's Y is applied
        /// only on redo. A value goes into YValues when that array exists, otherwise into the
        /// Measurepoints entry. For a mouse-zoom entry, each line's filtered points are re-bounded
        /// to the current X axis range with NoFilterPoints. Exceptions are swallowed.
        /// </summary>
        private void RecoverData(Control curControl, bool fromUndo)
        {
            try
            {
                if (curControl is ViewerLine) // origin values were cleared before last taken undo picture was made
                {// this routines recover origin values after undo-restore
                    ViewerLine vl = (ViewerLine)curControl;
                    if (vl.RecoverData != null)
                    {
                        if (vl.RecoverData.UndoPoint != null)
                        {
                            if (vl.RecoverData.UndoChannel.YValues != null)
                                vl.RecoverData.UndoChannel.YValues[vl.RecoverData.UndoIndex] = vl.RecoverData.UndoPoint.Y;
                            else
                                vl.RecoverData.UndoChannel.Measurepoints[vl.RecoverData.UndoIndex].Y = vl.RecoverData.UndoPoint.Y;

                        }
                        if (!fromUndo) // redo from undo
                            if (vl.RecoverData.RedoPoint != null)
                            {
                                if (vl.RecoverData.RedoChannel.YValues != null)
                                    vl.RecoverData.RedoChannel.YValues[vl.RecoverData.RedoIndex] = vl.RecoverData.RedoPoint.Y;
                                else
                                    vl.RecoverData.RedoChannel.Measurepoints[vl.RecoverData.RedoIndex].Y = vl.RecoverData.RedoPoint.Y;
                            }
                        if (vl.RecoverData.UndoType == ViewerRecoverData.Recovertype.ByMouseZoom)
                        {
                            foreach (ZedGraph.LineItem li in vl.GraphPane.CurveList)
                            {
                                if (li is ZGraphLine)
                                {
                                    ZGraphLine zl = (ZGraphLine)li;
                                    if (zl.Channel.FilteredPoints != null)
                                        zl.Channel.FilteredPoints.SetBounds(vl.GraphPane.XAxis.Scale.Min,
                                            vl.GraphPane.XAxis.Scale.Max, General.Mainoptions.NoFilterPoints);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Builds the snapshot root. Panel1's control is stored as it is, without cloning, together
        /// with the orientation and the splitter position as a percent of width. The element area
        /// is captured by CreateViewerNodes for a split or AddControlToNode for a single element;
        /// an empty area leaves the right side unset. AllowAdd is off while clones are made and is
        /// set to true at the end, whatever it was before. Returns null if any clone failed.
        /// </summary>
        private ViewerNode CreateTree(UndoEventArgs e)
        {
            undoStack.AllowAdd = false;
            ViewerNode vn = new ViewerNode();
            vn.leftControl = scMain.Panel1.Controls[0];
            vn.orientation = scMain.Orientation;
            vn.distance = ((double)scMain.SplitterDistance / (double)scMain.Width) * 100; // in percent
            bool pass = true;
            if (scMain.Panel2.Controls.Count == 1)
            {
                if (scMain.Panel2.Controls[0] is SplitContainer)
                    pass = CreateViewerNodes(scMain.Panel2.Controls[0], false, vn, e);
                else
                {
                    pass = AddControlToNode(ref vn.rightControl, scMain.Panel2.Controls[0], e, vn);
                }
            }
            undoStack.AllowAdd = true;
            if (pass)
                return vn;
            else return null;
        }

        /// <summary>
        /// Records a split as a child of parent, on the side the flag selects, clearing that side's
        /// control. The splitter position is a percent of height for Horizontal and of width for
        /// Vertical: 150 of a height of 600 gives 25. Panel2 is captured before Panel1. A panel
        /// without exactly one control stays empty in the node. Returns false as soon as a clone
        /// fails.
        /// </summary>
        private bool CreateViewerNodes(Control c, bool left, ViewerNode parent, UndoEventArgs e)
        {
            SplitContainer ec = (SplitContainer)c;
            ViewerNode vn = new ViewerNode();
            vn.orientation = ec.Orientation;
            if (vn.orientation == Orientation.Horizontal)
                vn.distance = ((double)ec.SplitterDistance / (double)ec.Height) * 100; // in percent
            else
                vn.distance = ((double)ec.SplitterDistance / (double)ec.Width) * 100; // in percent
            if (left)
            {
                parent.leftControl = null;
                parent.left = vn;
            }
            else
            {
                parent.rightControl = null;
                parent.right = vn;
            }
            if (ec.Panel2.Controls.Count == 1)
            {
                if (ec.Panel2.Controls[0] is SplitContainer)
                {
                    SplitContainer right = (SplitContainer)ec.Panel2.Controls[0];
                    if (!CreateViewerNodes(right, false, vn, e)) return false;
                }
                else
                {
                    bool pass = AddControlToNode(ref vn.rightControl, ec.Panel2.Controls[0], e, parent);
                    if (!pass) return false;
                }
            }
            if (ec.Panel1.Controls.Count == 1)
            {
                if (ec.Panel1.Controls[0] is SplitContainer)
                {
                    SplitContainer leftContainer = (SplitContainer)ec.Panel1.Controls[0];
                    if (!CreateViewerNodes(leftContainer, true, vn, e)) return false;
                }
                else
                {
                    bool pass = AddControlToNode(ref vn.leftControl, ec.Panel1.Controls[0], e, parent);
                    if (!pass) return false;
                }
            }
            return true;
        }


        /// <summary>
        /// For a snapshot marked BySizing, the live control is stored without cloning. Otherwise
        /// the element is cloned and the clone wired to this viewer so it works once restored.
        /// Clone may return an Exception; its message goes out through OnShowMessage with the
        /// exception as sender, and false is returned. A control of any other type is stored as it
        /// is.
        /// </summary>
        private bool AddControlToNode(ref Control vnNodeLimb, Control toClone, UndoEventArgs e, ViewerNode root)
        {
            if (e.BySizing)
            {
                vnNodeLimb = toClone; // only secure pointer to control
                return true;
            }
            else
            {
                object retobj = null;
                if (toClone is ViewerLine)
                {
                    ViewerLine vl_orig = (ViewerLine)toClone;
                    retobj = vl_orig.Clone(e);
                    if (retobj is ViewerLine)
                    {
                        ViewerLine vl_clone = (ViewerLine)retobj;
                        SetViewerLineEvents(vl_clone);
                        vnNodeLimb = vl_clone;
                    }
                }
                else if (toClone is ViewerHisto)
                {
                    ViewerHisto vh_orig = (ViewerHisto)toClone;
                    retobj = vh_orig.Clone();
                    if (retobj is ViewerHisto)
                    {
                        ViewerHisto vh_clone = (ViewerHisto)retobj;
                        SetViewerHistoEvents(vh_clone);
                        vnNodeLimb = vh_clone;
                    }
                }
                else if (toClone is ViewerClassifikation)
                {
                    ViewerClassifikation vd_orig = (ViewerClassifikation)toClone;
                    retobj = vd_orig.Clone();
                    if (retobj is ViewerClassifikation)
                    {
                        ViewerClassifikation vd_clone = (ViewerClassifikation)retobj;
                        SetViewerClassificationEvents(vd_clone);
                        vnNodeLimb = vd_clone;
                    }
                }
                else if (toClone is ViewerTable)
                {
                    ViewerTable vt_orig = (ViewerTable)toClone;
                    retobj = vt_orig.Clone();
                    if (retobj is ViewerTable)
                    {
                        ViewerTable vt_clone = (ViewerTable)retobj;
                        SetViewerTableEvents(vt_clone);
                        vnNodeLimb = vt_clone;
                    }
                }
                else if (toClone is ViewerPicture)
                {
                    ViewerPicture vp_orig = (ViewerPicture)toClone;
                    retobj = vp_orig.Clone();
                    if (retobj is ViewerPicture)
                    {
                        ViewerPicture vp_clone = (ViewerPicture)retobj;
                        SetViewerPictureEvents(vp_clone);
                        vnNodeLimb = vp_clone;
                    }
                }
                else if (toClone is ViewerText)
                {
                    ViewerText vx_orig = (ViewerText)toClone;
                    retobj = vx_orig.Clone();
                    if (retobj is ViewerText)
                    {
                        ViewerText vx_clone = (ViewerText)retobj;
                        SetViewerTextEvents(vx_clone);
                        vnNodeLimb = vx_clone;
                    }
                }
                else vnNodeLimb = toClone; // It's the explorer, points to root tree
                if (retobj is Exception)
                {
                    Exception ex = (Exception)retobj;
                    if (OnShowMessage != null)
                        OnShowMessage(ex, new ViewerElementArgs(ex.Message, true));
                    return false;
                }
                else return true;
            }
        }

        /// <summary>
        /// Rebuilds the element area from a file written by Save. The root's third attribute, the
        /// main splitter percent, sets scMain's splitter; then the area is cleared and the panel
        /// count reset. The root's first child is not read (Save writes scMain.Panel1's control
        /// there). The second child describes scMain.Panel2: a Splitcontainer is built by
        /// LoadRecursive, and anything else becomes a single element. Errors are shown and return
        /// false, possibly after the area was partly rebuilt.
        /// </summary>
        private bool LoadXML(string filename, bool onlyLayout)
        {
            veIndex = 0;
            SplitContainer newContainer;
            XmlReader xr = null;
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.CheckCharacters = false;
            xr = XmlReader.Create(filename, settings);
            try
            {
                // load document
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(filename);
                // The root node comes from the reader xr created above, which is closed on both
                // the success and the error path.
                XmlNode rootNode = document.ReadNode(xr);
                XmlAttribute xa = rootNode.Attributes[2];
                double distance = Convert.ToDouble(xa.Value.Replace('.', ','));
                // The percent turns back into pixels: 31 with a width of 800 gives 248.
                scMain.SplitterDistance = ((int)(distance * scMain.Width)) / 100;
                scMain.Panel2.Controls.Clear();
                scMain.Panel2.BackColor = SystemColors.Control;
                noPanels = 0;
                scMain.Refresh();
                Application.DoEvents();

                XmlNode header = rootNode.ChildNodes[0];
                XmlNode viewerStart = rootNode.ChildNodes[1];
                if (viewerStart.Name == "Splitcontainer")
                {
                    newContainer = new SplitContainer();
                    scMain.Panel2.Controls.Add(newContainer);
                    LoadRecursive(newContainer, viewerStart, onlyLayout, xr);
                }
                else
                {
                    AddLoadedElement(scMain.Panel2, viewerStart, onlyLayout, xr);
                }
                xr.Close();
                SendPanelsCountEvent();
                return true;
            }
            catch (Exception e)
            {
                HTErrorHandler.Show(e);
                if (xr != null)
                    xr.Close();
                return false;
            }
        }

        /// <summary>
        /// Adds each leaf control below container to controlList, Panel1 side before Panel2.
        /// controlList must already have been created by the ControlList getter.
        /// </summary>
        private void AddControls(SplitContainer container)
        {
            Control c1 = container.Panel1.Controls[0];
            Control c2 = container.Panel2.Controls[0];
            if (c1 is SplitContainer)
            {
                AddControls((SplitContainer)c1);
            }
            else
            {
                controlList.Add(c1);
            }
            if (c2 is SplitContainer)
            {
                AddControls((SplitContainer)c2);
            }
            else
            {
                controlList.Add(c2);
            }
        }

        private void LoupRecursive(SplitContainer container, Control c)
        {
            Control c1 = container.Panel1.Controls[0];
            Control c2 = container.Panel2.Controls[0];
            Application.DoEvents();
            if (c1 is SplitContainer)
            {
                LoupRecursive((SplitContainer)c1, c);
            }
            else
            {
                if (!(c == c1))
                {
                    container.Panel1Collapsed = loup;
                    Application.DoEvents();
                }
            }
            if (c2 is SplitContainer)
            {
                LoupRecursive((SplitContainer)c2, c);
            }
            else
            {
                if (!(c == c2))
                {
                    container.Panel2Collapsed = loup;
                    Application.DoEvents();
                }
            }

        }

        /// <summary>
        /// Writes Panel1 and then Panel2 of each container. A nested container becomes a
        /// Splitcontainer element whose attributes come before its children; a leaf becomes an
        /// Element. LoadRecursive reads the children back by position, first as Panel1 and second
        /// as Panel2, so this order must stay.
        /// </summary>
        private void SaveRecursive(SplitContainer container, XmlTextWriter xw, bool onlyLayout, string asFolder)
        {
            Control c1 = container.Panel1.Controls[0];
            Control c2 = container.Panel2.Controls[0];
            if (c1 is SplitContainer)
            {
                xw.WriteStartElement("Splitcontainer");
                WriteSplitcontainer(c1, xw, "1");
                SaveRecursive((SplitContainer)c1, xw, onlyLayout, asFolder);
                xw.WriteEndElement();
            }
            else
                WriteControl(c1, xw, onlyLayout, asFolder);

            if (c2 is SplitContainer)
            {
                xw.WriteStartElement("Splitcontainer");
                WriteSplitcontainer(c2, xw, "2");
                SaveRecursive((SplitContainer)c2, xw, onlyLayout, asFolder);
                xw.WriteEndElement();
            }
            else
                WriteControl(c2, xw, onlyLayout, asFolder);

        }

        /// <summary>
        /// Attributes are written in the fixed order Name, Orientation, Distance, Panel.
        /// LoadRecursive reads Orientation and Distance by index 1 and 2, so an attribute inserted
        /// before them would break loading. Distance is a whole percent of height (Horizontal) or
        /// width (Vertical), computed in integers: 150 * 100 / 600 gives 25.
        /// </summary>
        private void WriteSplitcontainer(Control c1, XmlTextWriter xw, string panel)
        {
            SplitContainer sc = (SplitContainer)c1;
            splz++;
            xw.WriteAttributeString("Name", splz.ToString());
            xw.WriteAttributeString("Orientation", sc.Orientation.ToString());
            double distance = 0;
            if (sc.Orientation == Orientation.Horizontal)
                distance = (sc.SplitterDistance * 100 / sc.Height);
            else
                distance = (sc.SplitterDistance * 100 / sc.Width);
            distance = Math.Round(distance, 2);
            xw.WriteAttributeString("Distance", distance.ToString());
            xw.WriteAttributeString("Panel", panel);
        }

        /// <summary>
        /// Writes an Element with a type name and a panel number: "1" or "2" inside a container,
        /// "0" otherwise. A Panel is named Explorer, and any other control uses ToString(), which
        /// AddLoadedElement compares with its case names when loading. Element data is added only
        /// without onlyLayout, by the element's own Save; text elements take no folder argument.
        /// </summary>
        private void WriteControl(Control c, XmlTextWriter xw, bool onlyLayout, string asFolder)
        {
            string panel = "0";
            SplitContainer container = null;
            if (c.Parent is SplitterPanel)
            {
                SplitterPanel sub = (SplitterPanel)c.Parent;
                container = (SplitContainer)c.Parent.Parent;
                if (sub == container.Panel1)
                    panel = "1";
                else
                    panel = "2";
            }
            string name = "Explorer";
            if (!(c is Panel))
                name = c.ToString();
            xw.WriteStartElement("Element");
            xw.WriteAttributeString("Name", name);
            xw.WriteAttributeString("Panel", panel);
            if (!onlyLayout)
            {
                if (c is ViewerPicture)
                {
                    ViewerPicture vp = (ViewerPicture)c;
                    vp.Save(xw, asFolder);
                }
                if (c is ViewerText)
                {
                    ViewerText vx = (ViewerText)c;
                    vx.Save(xw);
                }
                if (c is ViewerHisto)
                {
                    ViewerHisto vh = (ViewerHisto)c;
                    vh.Save(xw, asFolder);
                }
                if (c is ViewerLine)
                {
                    ViewerLine vl = (ViewerLine)c;
                    vl.Save(xw, asFolder);
                }
                if (c is ViewerTable)
                {
                    ViewerTable vt = (ViewerTable)c;
                    vt.Save(xw, asFolder);
                }
                if (c is ViewerClassifikation)
                {
                    ViewerClassifikation vd = (ViewerClassifikation)c;
                    vd.Save(xw, asFolder);
                }
            }
            xw.WriteEndElement();
        }

        /// <summary>
        /// Sets up the container the way ReadNode does. It reads the orientation from the second
        /// attribute and the percent from the third, converting the percent to pixels of the
        /// current height or width. Then it fills Panel1 from the first child node and Panel2 from
        /// the second. Callers add the container to its parent before this runs, and Dock Fill is
        /// set first, so the pixel value follows the docked size.
        /// </summary>
        private void LoadRecursive(SplitContainer sc, XmlNode xNode, bool onlyLayout, XmlReader xr)
        {
            sc.Dock = DockStyle.Fill;
            sc.SplitterWidth = 2;
            Padding p = new Padding(0);
            sc.Margin = p;
            p = new Padding(2);
            sc.Panel1.Padding = sc.Panel2.Padding = p;
            Application.DoEvents();

            XmlAttribute xa = xNode.Attributes[1];
            if (xa.Value == "Horizontal")
                sc.Orientation = Orientation.Horizontal;
            else
                sc.Orientation = Orientation.Vertical;

            xa = xNode.Attributes[2];
            double distance = Convert.ToDouble(xa.Value);
            if (sc.Orientation == Orientation.Horizontal)
                sc.SplitterDistance = ((int)(distance * sc.Height)) / 100;
            else
                sc.SplitterDistance = ((int)(distance * sc.Width)) / 100;

            XmlNode panel1 = xNode.ChildNodes[0];
            XmlNode panel2 = xNode.ChildNodes[1];
            if (panel1.Name == "Splitcontainer")
            {
                SplitContainer newContainer = new SplitContainer();
                sc.Panel1.Controls.Add(newContainer);
                Application.DoEvents();
                LoadRecursive(newContainer, panel1, onlyLayout, xr);
            }
            else
            {

                AddLoadedElement(sc.Panel1, panel1, onlyLayout, xr);
                Application.DoEvents();
            }
            if (panel2.Name == "Splitcontainer")
            {
                SplitContainer newContainer = new SplitContainer();
                sc.Panel2.Controls.Add(newContainer);
                Application.DoEvents();
                LoadRecursive(newContainer, panel2, onlyLayout, xr);
            }
            else
            {
                AddLoadedElement(sc.Panel2, panel2, onlyLayout, xr);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Creates the element named by the first attribute, using the viewer's context menu for
        /// that type, wires its events, docks it into sp and makes it current with veIndex in its
        /// Tag. Its data comes from the first child node unless onlyLayout is set. A name matching
        /// no case adds nothing, but veIndex and noPanels still advance and the previous curControl
        /// is focused. The first element read becomes baseControl.
        /// </summary>
        private void AddLoadedElement(SplitterPanel sp, XmlNode xNode, bool onlyLayout, XmlReader xr)
        {
            XmlAttribute xa = xNode.Attributes[0];
            XmlNode viewerData = xNode.ChildNodes[0];
            switch (xa.Value)
            {
                case "ViewerPicture":
                    ViewerPicture vp = new ViewerPicture(conPicture, false);
                    SetViewerPictureEvents(vp);
                    vp.Dock = DockStyle.Fill;
                    sp.Controls.Add(vp);
                    curControl = vp;
                    curControl.Tag = veIndex;
                    // With only the layout, a picture element shows Default.png from
                    // General.DefFolder, or Default.jpg when there is no png, and stays empty if
                    // neither file exists.
                    if (!onlyLayout)
                    {
                        vp.Load(viewerData);
                    }
                    else
                    {
                        if (File.Exists(General.DefFolder + "Default.png"))
                        {
                            vp.Image = Image.FromFile(General.DefFolder + "Default.png");
                            vp.ImageLocation = General.DefFolder + "Default.png";
                        }
                        else if (File.Exists(General.DefFolder + "Default.jpg"))
                        {
                            vp.Image = Image.FromFile(General.DefFolder + "Default.jpg");
                            vp.ImageLocation = General.DefFolder + "Default.jpg";
                        }
                    }
                    break;
                case "ViewerText":
                    ViewerText vx = new ViewerText(conText);
                    SetViewerTextEvents(vx);
                    vx.Dock = DockStyle.Fill;
                    sp.Controls.Add(vx);
                    curControl = vx;
                    curControl.Tag = veIndex;
                    if (!onlyLayout)
                        vx.Load(viewerData);
                    break;
                case "ViewerLine":
                    ViewerLine vl = new ViewerLine(conLine);
                    SetViewerLineEvents(vl);
                    ((Control)vl).Dock = DockStyle.Fill;
                    sp.Controls.Add(vl);
                    curControl = vl;
                    curControl.Tag = veIndex;
                    if (!onlyLayout)
                    {
                        vl.Load(viewerData);
                    }
                    break;
                case "ViewerHisto":
                    ViewerHisto vh = new ViewerHisto(conHisto);
                    SetViewerHistoEvents(vh);
                    ((Control)vh).Dock = DockStyle.Fill;
                    sp.Controls.Add(vh);
                    curControl = vh;
                    curControl.Tag = veIndex;
                    if (!onlyLayout)
                    {
                        vh.Load(viewerData);
                    }
                    break;
                case "ViewerTable":
                    ViewerTable vt = new ViewerTable(conTable);
                    SetViewerTableEvents(vt);
                    vt.Dock = DockStyle.Fill;
                    sp.Controls.Add(vt);
                    curControl = vt;
                    curControl.Tag = veIndex;
                    if (!onlyLayout)
                    {
                        vt.Load(viewerData);
                    }
                    break;
                case "ViewerClassification":
                    ViewerClassifikation vd = new ViewerClassifikation(conClassification);
                    SetViewerClassificationEvents(vd);
                    ((Control)vd).Dock = DockStyle.Fill;
                    sp.Controls.Add(vd);
                    curControl = vd;
                    curControl.Tag = veIndex;
                    if (!onlyLayout)
                    {
                        vd.Load(viewerData);
                    }
                    break;
            }
            veIndex++;
            // Focusing here moves the highlight from the previous panel, so after a load the last
            // element read is the selected one.
            Viewer_GotFocus(curControl, new EventArgs());
            Padding p = new Padding(0);
            curControl.Padding = p;
            curPanel = sp;
            noPanels++;
            if (noPanels == 1)
                baseControl = curControl;
        }
        #endregion
        #region Helpers
        private void v_ShowMessage(object sender, ViewerElementArgs e)
        {
            if (OnShowMessage != null)
                OnShowMessage(sender, e);
        }

        /// <summary>
        /// The end of adding a measurement is reported both as OnEndMeasurement and as a viewer
        /// change.
        /// </summary>
        private void v_EndAddMeasurement(object sender, ViewerElementArgs e)
        {
            if (OnEndMeasurement != null)
                OnEndMeasurement(sender, e);
            if (OnViewerChanged != null)
                OnViewerChanged(sender, e);
        }

        private void v_OnProgressChanged(byte procent)
        {
            if (OnProgressChanged != null)
                OnProgressChanged(procent);
        }

        private void v_BeginAddMeasurement(object sender, EventArgs e)
        {
            if (OnBeginMeasurement != null)
                OnBeginMeasurement(sender, e);
        }

        private void v_OnFormatClearChanged(object sender, ViewerElementArgs e)
        {
            if (OnFormatClearChanged != null)
                OnFormatClearChanged(sender, e);
        }

        /// <summary>
        /// Handles Enter from every element and does nothing while SetFocus is false. Otherwise the
        /// old panel loses the highlight, the sender becomes curControl, and its parent, which must
        /// be a SplitterPanel, becomes curPanel and gets SystemColors.Highlight. Print checks this
        /// colour to decide whether to hide the selection before capturing.
        /// </summary>
        private void Viewer_GotFocus(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (SetFocus)
            {
                curPanel.BackColor = SystemColors.Control;
                Control c = (Control)sender;
                curControl = c;
                curPanel = (SplitterPanel)c.Parent;
                curPanel.BackColor = SystemColors.Highlight;
                curPanel.Refresh();
                if (OnElementfocusChanged != null)
                    OnElementfocusChanged(sender, new EventArgs());
            }
        }
        private void v_OnClearContent(object sender, EventArgs e)
        {
            ClearContent();
        }

        /// <summary>
        /// Refuses a new element once noPanels reaches the licence limit: Classic once one panel
        /// exists, Full once six exist, Professional and higher once 24 exist. A Full licence with
        /// 6 panels therefore refuses and shows a message. A licence type that matches none of
        /// these tests has no limit here.
        /// </summary>
        private bool CheckLicence()
        {
            bool pass = true;
            if (General.Licenstype == HTLicense.VersionType.Classic && noPanels >= 1)
                pass = false;
            if (General.Licenstype == HTLicense.VersionType.Full && noPanels >= 6)
                pass = false;
            if (General.Licenstype >= HTLicense.VersionType.Professional && noPanels >= 24)
                pass = false;
            if (!pass) MessageBox.Show(RMain.NoViewerElements, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return pass;
        }

        /// <summary>
        /// Swaps two elements between their panels. The dragged control comes from the drag data
        /// under the format "Viewer", the drop target is the sender, and the drop target becomes
        /// current. Dropping onto the same panel moves nothing, but the snapshot taken above stays
        /// on the stack.
        /// </summary>
        private void ViewerDragDrop(object sender, DragEventArgs e)
        {
            SetFocus = false;
            SaveForUndo(new UndoEventArgs());
            Control c1 = (Control)e.Data.GetData("Viewer");
            SplitterPanel oldPanel = (SplitterPanel)c1.Parent;
            Control c2 = (Control)sender;
            SplitterPanel newPanel = (SplitterPanel)c2.Parent;
            if (General.Mainoptions.UseEventprotocol)
                HTTracer.TraceViewer("DragDrop", c2, curControl);
            if (!(oldPanel.Equals(newPanel)))
            {
                oldPanel.Controls.Clear();
                oldPanel.Controls.Add(c2);
                Application.DoEvents();
                newPanel.Controls.Clear();
                newPanel.Controls.Add(c1);
                Application.DoEvents();
                curControl = c2;
                SetFocus = true; // enable GotFocus event
                Viewer_GotFocus(curControl, new EventArgs());
            }
            SetFocus = true;

        }

        /// <summary>
        /// Tells IsOneElement subscribers, with curPanel as sender, whether the layout holds
        /// exactly one element; in that case curControl is also recorded as baseControl. Does
        /// nothing without subscribers, and reading ControlList walks the tree again.
        /// </summary>
        private void SendPanelsCountEvent()
        {
            if (IsOneElement == null)
                return;
            ViewerElementArgs ve = new ViewerElementArgs();
            if (ControlList.Count == 1)
            {
                ve.OneElement = true;
                baseControl = curControl;
            }
            else ve.OneElement = false;
            IsOneElement(curPanel, ve);
        }
        /// <summary>
        /// Connects a line element to this viewer. Drag-drop, focus, undo and message events go to
        /// the handlers in this class, and some public events are passed straight through. Those
        /// pass-throughs wrap the handlers subscribed at wiring time and are added only when a
        /// subscriber exists, so handlers added later do not reach elements already wired. Both
        /// Enter and the element's OnEnter lead to Viewer_GotFocus.
        /// </summary>
        private void SetViewerLineEvents(ViewerLine vl)
        {
            try
            {
                vl.OnViewerDragDrop += new DragEventHandler(ViewerDragDrop);
                vl.OnBeginAddMeasurement += new EventHandler(v_BeginAddMeasurement);
                vl.OnEndAddMeasurement += new ViewerEventHandler(v_EndAddMeasurement);
                vl.OnProgressChanged += new Data.Measurement.ProgressHandler(v_OnProgressChanged);
                vl.OnShowMessage += new ViewerEventHandler(v_ShowMessage);
                ((Control)vl).Enter += new EventHandler(Viewer_GotFocus);
                vl.OnFormatClearChanged += new ViewerEventHandler(v_OnFormatClearChanged);
                vl.OnSaveForUndo += new CloneEventHandler(v_OnSaveForUndo);
                vl.OnLockUndo += new ViewerEventHandler(v_OnLockUndo);
                vl.OnRemovelastUndo += new EventHandler(v_OnRemovelastUndo);
                if (OnUpdateNode != null)
                    vl.OnUpdateNode += new ViewerEventHandler(OnUpdateNode);
                if (OnErrorLoadingMeasurement != null)
                    vl.OnErrorLoadingMeasurement += new ViewerEventHandler(OnErrorLoadingMeasurement);
                if (OnInsertKeyPressed != null)
                    vl.OnInsertKeyPressed += new KeyEventHandler(OnInsertKeyPressed);
                vl.OnAddPresentation += new ViewerEventHandler(v_OnAddPresentation);
                vl.OnEnter += new EventHandler(Viewer_GotFocus);
                if (OnFileChanged != null)
                    vl.OnFileChanged += new ViewerEventHandler(OnFileChanged);
            }
            catch (Exception e)
            {
                HTErrorHandler.Writeln(e);
            }

        }
        /// <summary>
        /// Same pattern for histogram elements. No format-clear, node-update or file-change events
        /// are connected here.
        /// </summary>
        private void SetViewerHistoEvents(ViewerHisto vh)
        {
            try
            {
                vh.ViewerDragDrop += new DragEventHandler(ViewerDragDrop);
                vh.BeginAddMeasurement += new EventHandler(v_BeginAddMeasurement);
                vh.EndAddMeasurement += new ViewerEventHandler(v_EndAddMeasurement);
                vh.OnProgressChanged += new Data.Measurement.ProgressHandler(v_OnProgressChanged);
                vh.OnShowMessage += new ViewerEventHandler(v_ShowMessage);
                vh.OnSaveForUndo += new CloneEventHandler(v_OnSaveForUndo);
                vh.OnLockUndo += new ViewerEventHandler(v_OnLockUndo);
                vh.OnRemovelastUndo += new EventHandler(v_OnRemovelastUndo);
                if (OnErrorLoadingMeasurement != null)
                    vh.OnErrorLoadingMeasurement += new ViewerEventHandler(OnErrorLoadingMeasurement);
                if (OnInsertKeyPressed != null)
                    vh.OnInsertKeyPressed += new KeyEventHandler(OnInsertKeyPressed);
                ((Control)vh).Enter += new EventHandler(Viewer_GotFocus);
                vh.OnEnter += new EventHandler(Viewer_GotFocus);
                vh.OnAddPresentation += new ViewerEventHandler(v_OnAddPresentation);
            }
            catch (Exception e)
            {
                HTErrorHandler.Writeln(e);
            }
        }
        /// <summary>
        /// Same pattern for table elements, including file-change forwarding but no node updates.
        /// Undo snapshot, lock and remove-last events go to the undo handlers.
        /// </summary>
        private void SetViewerTableEvents(ViewerTable vt)
        {
            try
            {
                vt.OnViewerDragDrop += new DragEventHandler(ViewerDragDrop);
                vt.OnBeginAddMeasurement += new EventHandler(v_BeginAddMeasurement);
                vt.OnEndAddMeasurement += new ViewerEventHandler(v_EndAddMeasurement);
                vt.OnProgressChanged += new Data.Measurement.ProgressHandler(v_OnProgressChanged);
                vt.OnShowMessage += new ViewerEventHandler(v_ShowMessage);
                vt.Enter += new EventHandler(Viewer_GotFocus);
                vt.OnFormatClearChanged += new ViewerEventHandler(v_OnFormatClearChanged);
                if (OnErrorLoadingMeasurement != null)
                    vt.OnErrorLoadingMeasurement += new ViewerEventHandler(OnErrorLoadingMeasurement);
                vt.OnAddPresentation += new ViewerEventHandler(v_OnAddPresentation);
                if (OnInsertKeyPressed != null)
                    vt.OnInsertKeyPressed += new KeyEventHandler(OnInsertKeyPressed);
                if (OnFileChanged != null)
                    vt.OnFileChanged += new ViewerEventHandler(OnFileChanged);
                vt.OnSaveForUndo += new CloneEventHandler(v_OnSaveForUndo);
                vt.OnLockUndo += new ViewerEventHandler(v_OnLockUndo);
                vt.OnRemovelastUndo += new EventHandler(v_OnRemovelastUndo);

            }
            catch (Exception e)
            {
                HTErrorHandler.Writeln(e);
            }
        }
        /// <summary>
        /// Picture elements connect only drag-drop, messages, focus, presentation loading, undo
        /// snapshots and, when subscribed, the Insert key. They cannot lock the stack or remove the
        /// last entry.
        /// </summary>
        private void SetViewerPictureEvents(ViewerPicture vp)
        {
            try
            {
                vp.ViewerDragDrop += new DragEventHandler(ViewerDragDrop);
                vp.ShowMessage += new ViewerEventHandler(v_ShowMessage);
                vp.Enter += new EventHandler(Viewer_GotFocus);
                vp.OnAddPresentation += new ViewerEventHandler(v_OnAddPresentation);
                vp.OnSaveForUndo += new CloneEventHandler(v_OnSaveForUndo);
                if (OnInsertKeyPressed != null)
                    vp.OnInsertKeyPressed += new KeyEventHandler(OnInsertKeyPressed);
            }
            catch (Exception e)
            {
                HTErrorHandler.Writeln(e);
            }
        }

        /// <summary>
        /// Text elements also report validated text, which vx_OnTextValidated passes on as a viewer
        /// change.
        /// </summary>
        private void SetViewerTextEvents(ViewerText vx)
        {
            try
            {
                vx.OnViewerDragDrop += new DragEventHandler(ViewerDragDrop);
                vx.OnShowMessage += new ViewerEventHandler(v_ShowMessage);
                vx.Enter += new EventHandler(Viewer_GotFocus);
                vx.OnFormatClearChanged += new ViewerEventHandler(v_OnFormatClearChanged);
                vx.OnTextValidated += new EventHandler(vx_OnTextValidated);
                vx.OnAddPresentation += new ViewerEventHandler(v_OnAddPresentation);
                vx.OnSaveForUndo += new CloneEventHandler(v_OnSaveForUndo);
                if (OnInsertKeyPressed != null)
                    vx.OnInsertKeyPressed += new KeyEventHandler(OnInsertKeyPressed);
            }
            catch (Exception e)
            {
                HTErrorHandler.Writeln(e);
            }
        }
        /// <summary>
        /// Classification elements can also ask for their content to be cleared, which runs
        /// ClearContent on the focused element.
        /// </summary>
        private void SetViewerClassificationEvents(ViewerClassifikation vc)
        {
            try
            {
                vc.ViewerDragDrop += new DragEventHandler(ViewerDragDrop);
                vc.OnBeginAddMeasurement += new EventHandler(v_BeginAddMeasurement);
                vc.OnEndAddMeasurement += new ViewerEventHandler(v_EndAddMeasurement);
                vc.OnProgressChanged += new Data.Measurement.ProgressHandler(v_OnProgressChanged);
                vc.OnShowMessage += new ViewerEventHandler(v_ShowMessage);
                vc.OnSaveForUndo += new CloneEventHandler(v_OnSaveForUndo);
                vc.OnLockUndo += new ViewerEventHandler(v_OnLockUndo);
                vc.OnRemovelastUndo += new EventHandler(v_OnRemovelastUndo);
                if (OnErrorLoadingMeasurement != null)
                    vc.OnErrorLoadingMeasurement += new ViewerEventHandler(OnErrorLoadingMeasurement);
                if (OnInsertKeyPressed != null)
                    vc.OnInsertKeyPressed += new KeyEventHandler(OnInsertKeyPressed);
                vc.OnEnter += new EventHandler(Viewer_GotFocus);
                vc.OnAddPresentation += new ViewerEventHandler(v_OnAddPresentation);
                vc.OnClearContent += new EventHandler(v_OnClearContent);
                if (OnFileChanged != null)
                    vc.OnFileChanged += new ViewerEventHandler(OnFileChanged);
                ((Control)vc).Enter += new EventHandler(Viewer_GotFocus);
            }

            catch (Exception e)
            {
                HTErrorHandler.Writeln(e);
            }
        }

        private void vx_OnTextValidated(object sender, EventArgs e)
        {
            if (OnViewerChanged != null)
                OnViewerChanged(sender, e);
        }

        /// <summary>
        /// Copies a w by h area of the form's window into a new bitmap with BitBlt between device
        /// contexts. y is shifted by the Y of the rectangle that FrmMain.GetSize returns, so
        /// baseForm must be a FrmMain, or the cast throws. Screen pixels are copied, so whatever is
        /// drawn over the area at that moment appears in the result. The caller owns the returned
        /// bitmap.
        /// </summary>
        private Bitmap CaptureScreen(int x, int y, int w, int h)
        {
            Graphics myGraphics = baseForm.CreateGraphics();
            FrmMain f = (FrmMain)baseForm;
            Rectangle r = f.GetSize();
            y += r.Y;
            Bitmap memoryImage = new Bitmap(w, h);
            Graphics memoryGraphics = Graphics.FromImage(memoryImage);
            IntPtr dc1 = myGraphics.GetHdc();
            IntPtr dc2 = memoryGraphics.GetHdc();
            BitBlt(dc2, 0, 0, w, h, dc1, x, y, 13369376);
            myGraphics.ReleaseHdc(dc1);
            memoryGraphics.ReleaseHdc(dc2);
            myGraphics.Dispose();
            memoryGraphics.Dispose();
            return memoryImage;
        }
        #endregion
    }
    #endregion
}
