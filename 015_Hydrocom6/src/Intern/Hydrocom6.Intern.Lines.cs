/*
 * Shows measurement channels as curves on a ZedGraph line chart, usually with a Y axis per curve
 * unless axes are shared by unit, by drop target or by a saved layout. Measurements arrive by drag
 * and drop, AddMeasurement or Load and are kept as GroupItems in lineGroups; AddCurvesByDefault
 * draws their channels directly, while AddCurvesByFormula, used when a Linedefinition is set,
 * computes new channels with CHTMath from the definition's rows. Large channels are drawn through
 * thinned FilteredPoints lists that the zoom, scroll and filter handlers re-bound to the visible X
 * range with the noFilterPoints cap. Save writes a ViewerLineData element that LoadWithData reads
 * back by child position. Editing commands take a SaveForUndo snapshot before changing the pane,
 * and Clone(UndoEventArgs) builds viewer copies with their curves, axes and pending RecoverData.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;
using SolnoNex;
using SylaRix;
using MWCLibrary;
using Hydrocom6;
using Hydrocom6.Data;
using Hydrocom6.Forms;
using Hydrocom6.Resources;
using Hydrocom6.Forms.ViewerZGraph;
using static Hydrocom6.Intern.Viewer;

namespace Hydrocom6.Intern
{
    /// <summary>
    /// Summary description for ViewerLinediagram.
    /// </summary>
    internal class ViewerLine : ViewerZedGraph
    {
        
        #region Variables

        /// <summary>
        /// When set, curves come from its formula rows through AddCurvesByFormula instead of one
        /// curve per channel. LoadWithData and Load assign the field directly, so they decide
        /// themselves whether to rebuild, while assigning through the Definition property rebuilds
        /// the pane when the definition's ValueChanged flag is set.
        /// </summary>
        private Linedefinition definition = null;
        /// <summary>
        /// Holds a GroupItem per measurement shown. AddMeasurement appends channels to the existing
        /// item when the same Measurement object arrives again; Save, SaveAsFile, canSaveAsMWF and
        /// AddNewTimechannel read only GroupItems[0].
        /// </summary>
        private Groups lineGroups=new Groups();
        /// <summary>
        /// Cache behind the Title getter; it keeps its text between calls, and the getter appends
        /// measurement names to it.
        /// </summary>
        private String title = "";
        /// <summary>
        /// Set by the first AddCurvesByDefault or AddCurvesByFormula run and not reset in this
        /// class; in AddCurvesByFormula it limits RestoreScale to the first formula curve this
        /// viewer draws.
        /// </summary>
        private bool firstadded=false;
        
        /// <summary>
        /// True between the first vertical scroll event of a drag and its EndScroll, so the
        /// intermediate events do not overwrite the start values captured below.
        /// </summary>
        private bool startScroll = false;
        private double startScrollMin; // startwert
        private double startScrollMax; // startwert
        /// <summary>
        /// Span of the first Y axis at scroll start; EndScroll divides the axis shift by it to get
        /// the fraction applied to the other Y axes.
        /// </summary>
        private double startScrollRange; 
        /// <summary>
        /// Menu items looked up by name in the shared context menu by the constructor;
        /// AddMeasurement disables mitFormat once more than one measurement is shown, because
        /// SetDefinition refuses formula mode in that case.
        /// </summary>
        private ToolStripMenuItem mitMove;
        private ToolStripMenuItem mitPlaning;
        private ToolStripMenuItem mitSpot;
        private ToolStripMenuItem mitDifference;
        private ToolStripMenuItem mitAdd;
        private ToolStripMenuItem mitFormat;
        private ToolStripMenuItem mitSmoothMeasurepoint;

        /// <summary>
        /// Exposed through CloneAll, which hides the base member of that name; the format commands
        /// set it to true right before their SaveForUndo(true) call.
        /// </summary>
        private bool cloneAll = false;
        /// <summary>
        /// Read by Clone, which gives the copy AllowSpot = !isFx.
        /// </summary>
        private bool isFx = false;
        /// <summary>
        /// False after FilterOn(false); AddMeasurement then calls FilterOn(false) again so the
        /// point cap grows to the largest record count including the new measurement.
        /// </summary>
        private bool useFilter = true;

        /// <summary>
        /// Text object for file names and dates, filled by ShowTitle when ShowFilenameAbove is on.
        /// It lives in GraphObjList, so EmptyPane, which clears that list, adds it back and blanks
        /// its text.
        /// </summary>
        private ZGraphProtectedText HY5Description = new ZGraphProtectedText("");

        /// <summary>
        /// Companion text viewer for Zap-Lok data; the drag-drop handler calls its CreateZapLokData
        /// with the same measurement without a null test, so it must be set before a Zap-Lok drop
        /// reaches this viewer.
        /// </summary>
        private ViewerText viewerTextZapLok;

        private bool isZapLok = false;

        /// <summary>
        /// Second line viewer that CreateZapLokData passes the whole measurement to through
        /// AddMeasurement; null means nothing is forwarded.
        /// </summary>
        private ViewerLine viewerLineZapLok;

        #endregion
        #region Constructors

        /// <summary>
        /// Starts with hidden axis scales; AddMeasurement and the Load methods make the X scale
        /// visible once data arrives. The context menu strip is shared with other viewers, so the
        /// items are fetched by their names and only the smoothing item gets a click handler here.
        /// </summary>
        public ViewerLine(ContextMenuStrip ms)
            : base(true)
        {
            ScrollEvent +=new ScrollEventHandler(ViewerLine_ScrollEvent);
            GraphPane.XAxis.Scale.IsVisible = false;
            GraphPane.YAxis.Scale.IsVisible = false;
            GraphPane.YAxis.MajorGrid.IsZeroLine = false;
            GraphPane.XAxis.Scale.FormatAuto = true;
            GraphPane.XAxis.Scale.MinorStep = General.Mainoptions.ScaleTics;
            // Point cap passed to FilteredPoints.SetBounds by the zoom, scroll and filter
            // handlers; FilterOn replaces it with the largest record count when filtering is
            // turned off.
            noFilterPoints = General.Mainoptions.NoFilterPoints; ;
            this.DragEnter += new DragEventHandler(ViewerLine_DragEnter);
            this.DragDrop += new DragEventHandler(ViewerLine_DragDrop);
            OnXAxisformatChanged += new EventHandler(ViewerLine_OnXAxisformatChanged);
            // Custom tick labels for the X axis: time of day or date from the measurement start,
            // or minutes, hours and fixed decimals; see XAxis_ScaleFormatEvent.
            GraphPane.XAxis.ScaleFormatEvent += new ZedGraph.Axis.ScaleFormatHandler(XAxis_ScaleFormatEvent);
            base.ZoomEvent += new ZoomEventHandler(ViewerLine_ZoomEvent);
            // Raised by ZedGraph when axis scales are recomputed; the handler rewrites legend
            // ranges and refreshes spot and difference objects.
            GraphPane.AxisChangeEvent += new GraphPane.AxisChangeEventHandler(GraphPane_AxisChangeEvent);

            // Added here so the file name text is drawn; Clone adds the copy's own instance to the
            // pane it receives.
            GraphPane.GraphObjList.Add(HY5Description);
            base.ContextMenuStrip = ms;
            // ToolStripItemCollection returns null for an unknown name and the following property
            // access then throws; the empty catch leaves the fields after that point unassigned
            // and construction goes on.
            try
            {
                MitDelete = (ToolStripMenuItem)ms.Items["mitLine_Delete"];
                MitDelete.Enabled = true;
                MitUndo = (ToolStripMenuItem)ms.Items["mitLine_Undo"];
                MitUndo.Enabled = false;
                mitDifference = (ToolStripMenuItem)ms.Items["mitLine_Difference"];
                mitMove = (ToolStripMenuItem)ms.Items["mitLine_Move"];
                mitPlaning = (ToolStripMenuItem)ms.Items["mitLine_Planing"];
                mitSpot = (ToolStripMenuItem)ms.Items["mitLine_Spot"];
                mitAdd = (ToolStripMenuItem)ms.Items["mitLine_Add"];
                mitFormat = (ToolStripMenuItem)ms.Items["mitLine_Format"];
                mitFormat.Enabled = true;
                mitSmoothMeasurepoint = (ToolStripMenuItem)ms.Items["mitLine_SmoothMeasurepoint"];
                mitSmoothMeasurepoint.Click += new EventHandler(mitSmoothMeasurepoint_Click);
            }
            catch
            {
                
            }
            
        }

        /// <summary>
        /// Keeps the Y axes moving together on vertical scroll and re-thins curves on horizontal
        /// scroll. Vertically, the first Y axis' scale is captured at the first event, and at
        /// EndScroll every other axis in YAxisList is shifted by the same fraction of its own
        /// range, keeping that range; Y2 axes are not touched. Example: axis 0 goes from 0..100 to
        /// 20..120, so d = 20 and f = 0.2; an axis at 5..15 (range 10) moves to 7..17.
        /// </summary>
        private void ViewerLine_ScrollEvent(object sender, ScrollEventArgs e)
        {
            
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {

                if (e.Type == ScrollEventType.EndScroll)
                {
                    double d = GraphPane.YAxisList[0].Scale.Min - startScrollMin;
                    double f=d/startScrollRange;
                    for (int i = 1; i < GraphPane.YAxisList.Count; i++)
                    {
                        double range = GraphPane.YAxisList[i].Scale.Max - GraphPane.YAxisList[i].Scale.Min;
                        double min = GraphPane.YAxisList[i].Scale.Min;
                        min += (f * range);
                        GraphPane.YAxisList[i].Scale.Min = min;
                        GraphPane.YAxisList[i].Scale.Max = min + range;
                    }
                    startScroll = false;
                }
                else
                {
                    if (!startScroll)
                    {
                        // Holen Sie sich den Startwert der Achsen
                        startScrollMin = GraphPane.YAxisList[0].Scale.Min;
                        startScrollMax = GraphPane.YAxisList[0].Scale.Max;
                        startScrollRange = startScrollMax - startScrollMin;
                        startScroll = true;
                    }
                }
            }
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // Exact type test: classes derived from ViewerLine skip the re-thinning but still
                // invalidate.
                if (GetType() == typeof(ViewerLine))
                {
                    foreach (ZedGraph.LineItem l in GraphPane.CurveList)
                    {
                        if (l is ZGraphLine)
                        {
                            ZGraphLine zl = (ZGraphLine)l;
                            if (zl.Channel.FilteredPoints != null)
                            {
                                // Re-bounds the thinned list to the visible X range with
                                // noFilterPoints as point count and hands it back to the curve;
                                // unlike the zoom handler there is no record-count test here.
                                zl.Channel.FilteredPoints.SetBounds(GraphPane.XAxis.Scale.Min, GraphPane.XAxis.Scale.Max, noFilterPoints);
                                zl.Points = zl.Channel.FilteredPoints;
                            }

                        }
                    }
                }
                Invalidate();
            }
        }

        #endregion
        #region Properties

        public ViewerText ViewerTextZapLok
        {
            get
            {
                return viewerTextZapLok;
            }
            set
            {
                if (viewerTextZapLok != value)
                {
                    viewerTextZapLok = value;
                }
            }
        }

        /// <summary>
        /// Any change of the flag, to true or to false, sets the pane title to "Zap-Lok".
        /// </summary>
        public bool IsZapLok
        {
            get
            {
                return isZapLok;
            }
            set
            {
                if (isZapLok != value)
                {
                    isZapLok = value;
                    GraphPane.Title.Text = "Zap-Lok";
                }
            }
        }

        public ViewerLine ViewerLineZapLok
        {
            get
            {
                return viewerLineZapLok;
            }
            set
            {
                if (viewerLineZapLok != value)
                {
                    viewerLineZapLok = value;
                }
            }
        }

        public new bool CloneAll
        {
            get { return cloneAll; }
            set { cloneAll = value; }
        }
        /// <summary>
        /// Returns the pane title when it has text. Otherwise, with measurements present, it
        /// appends each measurement name plus a space whose trimmed form differs from the trimmed
        /// cached title; with no measurements it returns "ViewerLine". Example with an empty cache
        /// and measurements A and B: "A" differs from "" so title becomes "A ", then "B" differs
        /// from "A" so it becomes "A B ".
        /// </summary>
        public String Title
        {
            get 
            {
                if (title == null) title = "";
                if (this.GraphPane.Title.Text != "")
                    title = this.GraphPane.Title.Text;
                else if (lineGroups.GroupItems.Count > 0)
                {
                    foreach (GroupItem gi in lineGroups.GroupItems)
                    {
                        if (gi.Measurement.Name.Trim() != title.Trim())
                            title += gi.Measurement.Name + " ";
                    }
                }
                else
                    title = "ViewerLine";
                return title; 
            }
        }
        /// <summary>
        /// Rebuilds only when the assigned definition carries ValueChanged; the flag is cleared
        /// first, so a later assignment of the same object rebuilds again only if the flag is set
        /// anew. Assigning null redraws the default curves. Format_New, Format_Choose and the file
        /// path of Format_Change set ValueChanged before assigning.
        /// </summary>
        public Linedefinition Definition 
        {
            get { return definition; }
            set 
            {
                
                if (definition != value)
                {
                    definition = value;
                    if (definition != null)
                    {
                        if (definition.ValueChanged)
                        {
                            definition.ValueChanged = false;
                            SetDefinition(true);
                        }
                    }
                    else
                        SetDefinition(false);

                }
                else
                {
                    definition = value;
                    if (definition != null)
                    {
                        if (definition.ValueChanged)
                        {
                            definition.ValueChanged = false;
                            SetDefinition(true);
                        }
                    }
                    else
                        SetDefinition(false);
                } 
                
                // Raised after the rebuild, so it reads the field as SetDefinition left it: with
                // several measurements SetDefinition(true) sets the definition to null and the
                // event reports false.
                if (OnFormatClearChanged != null)
                    if (definition == null)
                        OnFormatClearChanged(this, new ViewerElementArgs(false));
                    else
                        OnFormatClearChanged(this, new ViewerElementArgs(true));
            }
        }
        public Groups LineGroups { get { return lineGroups; } set { lineGroups = value; }}

        #endregion

        #region EventHandling

        /// <summary>
        /// The add, progress and error events are raised with the Measurement as sender where one
        /// exists; OnAddPresentation carries the path of a dropped .HYW file, and
        /// OnErrorLoadingMeasurement the measurement whose LoadPoints returned false.
        /// </summary>
        public event DragEventHandler OnViewerDragDrop;
        public event EventHandler OnBeginAddMeasurement;
        public event ViewerEventHandler OnEndAddMeasurement;
        public event Measurement.ProgressHandler OnProgressChanged; 
        public event ViewerEventHandler OnFormatClearChanged;
        public event ViewerEventHandler OnSendMessage;
        public event ViewerEventHandler OnErrorLoadingMeasurement;
        public event ViewerEventHandler OnUpdateNode;
        public event ViewerEventHandler OnAddPresentation;
        public event ViewerEventHandler OnFileChanged;
     
        private void mitSmoothMeasurepoint_Click(object sender, EventArgs e)
        {
            // The menu is shared by every line chart and undo snapshot; only the chart it was
            // opened on acts.
            if (ContextMenuStrip.SourceControl != null && ContextMenuStrip.SourceControl != this) return;
            try
            {
                // Only a ZGraphLine selection is handled. The point at the channel's ListIndex is
                // stored before and after SmoothMeasurepoint as the undo and redo point in
                // RecoverData, so RecoverData holds both states of that one point.
                if (Currentobject is ZGraphLine)
                {
                    ZGraphLine zl = Currentobject as ZGraphLine;
                    PointPair ppUndo;
                    // Channels with a Measurepoints list are read from it; otherwise the point is
                    // rebuilt from the XValues and YValues arrays at the same index.
                    if (zl.Channel.Measurepoints != null)
                        ppUndo = new PointPair(zl.Channel.Measurepoints[zl.Channel.ListIndex]);
                    else
                        ppUndo = new PointPair(zl.Channel.XValues[zl.Channel.ListIndex], zl.Channel.YValues[zl.Channel.ListIndex]);
                    // RecoverData is created on demand here; Clone moves an existing one to the
                    // copy and clears it on this viewer.
                    if (RecoverData == null)
                        RecoverData = new ViewerRecoverData();
                    RecoverData.SetUndoPoint(zl.Channel, ppUndo, zl.Channel.ListIndex);


                    SaveForUndo(false);
                    zl.SmoothMeasurepoint();

                    // After the edit marker, the same index is read again, now holding the
                    // smoothed value, for the redo point.
                    AddEditmarker();
                    if (zl.Channel.Measurepoints != null)
                        ppUndo = new PointPair(zl.Channel.Measurepoints[zl.Channel.ListIndex]);
                    else
                        ppUndo = new PointPair(zl.Channel.XValues[zl.Channel.ListIndex], zl.Channel.YValues[zl.Channel.ListIndex]);
                    if (RecoverData == null)
                        RecoverData = new ViewerRecoverData();
                    RecoverData.SetRedoPoint(zl.Channel, ppUndo, zl.Channel.ListIndex);
                    Refresh();
                }
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Runs whenever ZedGraph recomputes scales. With ShowFullChannelDescription, each curve's
        /// legend text becomes its channel title followed by its axis range in DecimalsFormat; for
        /// title "a", range 0..10 and format "0.00" that is "a 0.00 - 10.00". Spot and difference
        /// objects are then refreshed against the new scales. Errors are only logged, and Refresh
        /// runs in finally.
        /// </summary>
        private void GraphPane_AxisChangeEvent(GraphPane pane)
        {
            try
            {
                foreach (ZedGraph.LineItem l in GraphPane.CurveList)
                {
                    if (l is ZGraphLine)
                    {
                        ZGraphLine zl = l as ZGraphLine;
                        if (General.Mainoptions.ShowFullChannelDescription)
                        {
                            ZedGraph.Axis y = zl.GetYAxis(GraphPane);
                            zl.Label.Text = zl.Channel.Title 
                                + " " + y.Scale.Min.ToString(General.Mainoptions.DecimalsFormat) + " - " + y.Scale.Max.ToString(General.Mainoptions.DecimalsFormat) ;
                        }
                    }
                }
                ZGraphSpotline.RefreshAllSpots(GraphPane);
                ZGraphDifference.RefreshAllDifference(GraphPane);
                ZGraphDifferenceSpot.RefreshAll(GraphPane);
                
            }
            catch (Exception ex)
            {
                HTErrorHandler.Writeln(ex);
            }
            finally
            {
                Refresh();
            }
        }

        /// <summary>
        /// After a zoom, only channels with more records than the cap are re-thinned to the new X
        /// range; smaller ones keep their current points. Legend ranges are rewritten as in
        /// GraphPane_AxisChangeEvent.
        /// </summary>
        private void ViewerLine_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            foreach (ZedGraph.LineItem l in GraphPane.CurveList)
            {
                if (l is ZGraphLine)
                {
                    ZGraphLine zl = l as ZGraphLine;
                    if (zl.Channel.FilteredPoints != null &&
                        zl.Channel.NoRecords > noFilterPoints)
                    {
                        zl.Channel.FilteredPoints.SetBounds(GraphPane.XAxis.Scale.Min, GraphPane.XAxis.Scale.Max, noFilterPoints);
                        zl.Points = zl.Channel.FilteredPoints;
                    }
                    if (General.Mainoptions.ShowFullChannelDescription)
                    {
                        ZedGraph.Axis y = zl.GetYAxis(GraphPane);
                        zl.Label.Text = zl.Channel.Title + " " 
                            + y.Scale.Min.ToString(General.Mainoptions.DecimalsFormat)
                            + " - " + y.Scale.Max.ToString(General.Mainoptions.DecimalsFormat);
                    }
                }
            }
            Refresh();
        }

        /// <summary>
        /// For each group, every non-time channel is passed to Swap on the measurement's first
        /// channel, with 0 when the X axis is a date axis and 1 otherwise. Nothing here redraws the
        /// pane.
        /// </summary>
        void ViewerLine_OnXAxisformatChanged(object sender, EventArgs e)
        {
            foreach (GroupItem gi in this.lineGroups.GroupItems)
            {
                Channel c = gi.Measurement.Channels[0];
                foreach (Channel xc in gi.Channels)
                {
                    if (!xc.IsTimechannel)
                    {
                        if (this.GraphPane.XAxis.Type == AxisType.Date)
                        {
                            c.Swap(xc, 0);
                        }
                        else
                        {
                            c.Swap(xc, 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DoEvents lets the window repaint while a load reports progress, then the percentage is
        /// forwarded to this viewer's listeners.
        /// </summary>
        private void m_OnProgressChanged(byte procent)
        {
            Application.DoEvents();
            if (OnProgressChanged != null)
                OnProgressChanged(procent);
        }

        /// <summary>
        /// The four data formats are tested independently, so one drop may enter several branches.
        /// Measurements are added whole, or as Zap-Lok data when both this viewer and the
        /// measurement are flagged. Channels go to the X axis, a Y axis or the plot depending on
        /// the object nearest the drop point. For files only the first path is read: .MWF is
        /// opened, .HYW is forwarded as a presentation. The returns in the f(x) and header-error
        /// branches skip the final Focus.
        /// </summary>
        private void ViewerLine_DragDrop(object sender, DragEventArgs e)
        {
            bool allowed = true;
            string retValue = "";
            if (e.Data.GetDataPresent("Measurement"))
            {
                Measurement m = (Measurement)e.Data.GetData("Measurement");
                if (IsZapLok && m.IsZapLok)
                {
                    CreateZapLokData(m);
                    viewerTextZapLok.CreateZapLokData(m);
                }
                else
                    AddMeasurement(m, null, null);
            }
            if (e.Data.GetDataPresent("Channel"))
            {
                Channel c = (Channel)e.Data.GetData("Channel");
                Measurement m = c.Parent;
                object nearest = null;
                // Screen coordinates from the event are converted to client coordinates for the
                // hit test.
                PointF pt = PointToClient(new Point(e.X, e.Y));
                int index = 0;
                Graphics g = CreateGraphics();
                // Currentobject becomes the axis or curve under the drop point, or the pane when
                // nothing is hit; the branch after the curve scan reads it.
                if (GraphPane.FindNearestObject(pt, g, out nearest, out index))
                    Currentobject = nearest;
                else
                    Currentobject = GraphPane;
                foreach (LineItem l in GraphPane.CurveList)
                {
                    if (l is ZGraphLine)
                    {
                        ZGraphLine zl = (ZGraphLine)l;
                        if (zl.Channel != null)
                        {
                            // An f(x) curve means the X axis shows a channel instead of time. The
                            // dropped channel is then plotted against the dropped measurement's
                            // channel whose Variable matches the current X channel; without such a
                            // match allowed stays false, and drops on the X axis or the plot are
                            // refused with WrongChannelForKBF while Y axis drops still go through.
                            if (zl.Channel.IsFx)
                            {
                                allowed = false;
                                Channel xChannel = GraphPane.XAxis.Tag as Channel;
                                if (xChannel != null)
                                {
                                    foreach (Channel pc in c.Parent.Channels)
                                    {
                                        if (pc.Variable == xChannel.Variable)
                                        {
                                            // Points are loaded before cloning so the clone
                                            // carries data; a load failure is reported through
                                            // OnErrorLoadingMeasurement but the code continues.
                                            if (!m.PointsLoaded)
                                            {
                                                m.OnProgressChanged += new Measurement.ProgressHandler(m_OnProgressChanged);
                                                if (!m.LoadPoints())
                                                    if (OnErrorLoadingMeasurement != null)
                                                        OnErrorLoadingMeasurement(this, new ViewerElementArgs(m));
                                            }
                                            // A clone of the matching X-source channel is sorted
                                            // by the FxSort option, receives c's data through
                                            // CopyTo and ReplaceXValues, and is flagged f(x).
                                            // FilteredPoints is cleared, so the zoom and scroll
                                            // handlers leave this curve alone.
                                            Channel fx = pc.Clone();
                                            if (General.Mainoptions.FxSort)
                                                fx.Sort(true);
                                            else
                                                fx.Sort(false);
                                            c.CopyTo(fx);
                                            fx.ReplaceXValues(c);
                                            fx.IsFx = true;
                                            fx.FilteredPoints = null;
                                            // AddMeasurement rewrites the X title, so it is saved
                                            // first and put back; the X tag then points at the
                                            // matching channel of the dropped measurement.
                                            string xTitle = GraphPane.XAxis.Title.Text;
                                            AddMeasurement(m, fx, null);
                                            GraphPane.XAxis.Title.Text = xTitle;
                                            GraphPane.XAxis.Scale.MaxAuto = true;
                                            GraphPane.AxisChange();
                                            GraphPane.XAxis.Tag = pc;
                                            // Returns after the first match, so at most one f(x)
                                            // curve is added per drop.
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Drop on the X axis: the channel becomes the X source of all curves through
                // AddNewTimechannel, unless an f(x) chart without a matching channel refused it.
                if (Currentobject is XAxis)
                {
                    if (allowed)
                        AddNewTimechannel(c);
                    else
                        SendMessages(new ViewerElementArgs(RMain.WrongChannelForKBF, true, true));
                }
                else if (Currentobject is YAxis || Currentobject is Y2Axis)
                {
                    // With Overwrite off the channel shares the axis it was dropped on; with
                    // Overwrite on AddMeasurement clears the pane and its axes, so no drop axis is
                    // passed and a new one is made.
                    if (!General.Overwrite)
                        AddMeasurement(m, c, (ZedGraph.Axis)Currentobject);
                    else
                        AddMeasurement(m, c, null);
                }
                else
                {
                    if (allowed)
                    {
                        // On the plot area a time channel is ignored, since AddCurvesByDefault
                        // draws no curve for it.
                        if (!c.IsTimechannel)
                            AddMeasurement(m, c, null);
                    }
                    else
                        SendMessages(new ViewerElementArgs(RMain.WrongChannelForKBF, true, true));
                }
            }
            if (e.Data.GetDataPresent("Viewer"))
            {
                if (OnViewerDragDrop != null)
                    OnViewerDragDrop(this, e);
            }
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                FileInfo f = new FileInfo(files[0]);
                if (f.Extension.ToUpper() == ".MWF")
                {
                    Measurement m = new Measurement(files[0]);
                    // LoadHeader returns 0 on success; any other value shows retValue and stops
                    // the drop before the measurement is added.
                    if (m.LoadHeader(ref retValue) != 0)
                    {
                        MessageBox.Show(retValue, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    AddMeasurement(m, null, null);
                    if (OnEndAddMeasurement != null)
                        OnEndAddMeasurement(m, new ViewerElementArgs("FileDrop"));
                }
                else if (f.Extension.ToUpper() == ".HYW")
                {
                    if (OnAddPresentation != null)
                        OnAddPresentation(this, new ViewerElementArgs(f.FullName));
                }
            }
            Focus();
        }

        /// <summary>
        /// Sets the drag effect to Move for accepted data and leaves None otherwise. Measurements
        /// and channels are accepted when Overwrite replaces the content or while the curve count
        /// is below HTLicense.MaxColumns; otherwise a message with the licence type is sent. A file
        /// drop is accepted only for a single .MWF file, under the same limit, or a single .HYW
        /// file.
        /// </summary>
        private void ViewerLine_DragEnter(object sender, DragEventArgs e)
        {
            Focus();
            e.Effect = DragDropEffects.None;
            if (e.Data.GetDataPresent("Measurement") || e.Data.GetDataPresent("Channel"))
            {
                if (General.Overwrite)
                    e.Effect = DragDropEffects.Move;
                else
                {
                    if (GraphPane.CurveList.Count < HTLicense.MaxColumns)
                        e.Effect = DragDropEffects.Move;
                    else
                    {
                        string msg = RMeasurement.Version + " " + General.Licenstype.ToString() + " : " + RMain.NoChannels;
                        ViewerElementArgs vea = new ViewerElementArgs(msg, true);
                        SendMessages(vea);
                    }
                }
            }
            if (e.Data.GetDataPresent("Viewer"))
                e.Effect = DragDropEffects.Move;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files.Length == 1)
                {
                    FileInfo f = new FileInfo(files[0]);
                    if (f.Extension.ToUpper() == ".MWF")
                    {
                        if (General.Overwrite)
                            e.Effect = DragDropEffects.Move;
                        else
                        {
                            if (!(GraphPane.CurveList.Count > HTLicense.MaxColumns))
                                e.Effect = DragDropEffects.Move;
                            else
                            {
                                string msg = RMeasurement.Version + " " + General.Licenstype.ToString() + " : " + RMain.NoChannels;
                                ViewerElementArgs vea = new ViewerElementArgs(msg, true);
                                SendMessages(vea);
                            }
                        }
                    }
                    else if (f.Extension.ToUpper() == ".HYW")
                        e.Effect = DragDropEffects.Move;
                }
            }
        }

        #endregion
        
        #region Method
        
        /// <summary>
        /// Relays messages raised by the format dialogs to this viewer's listeners.
        /// </summary>
        private void vl_OnShowMessage(Object sender, ViewerElementArgs e)
        {
            SendMessages(e);
        }

        /// <summary>
        /// Switches the X source of every curve to channel c. Only channels of the first group's
        /// measurement are accepted; others produce WrongChannelForMeasurement. After a
        /// SaveForUndo(true) snapshot, c is cloned and sorted by FxSort, and each curve is replaced
        /// by zl.Clone(t) in the same order. Every item in CurveList must be a ZGraphLine because
        /// the foreach casts; a failure anywhere lands in the empty catch after the snapshot, and
        /// Refresh still runs.
        /// </summary>
        private void AddNewTimechannel(Channel c)
        {
            try
            {
                Measurement m=lineGroups.GroupItems[0].Measurement;
                if (!m.Channels.Contains(c))
                {
                    SendMessages(new ViewerElementArgs(RMain.WrongChannelForMeasurement, true, true, true));
                    return;
                }
                
                SaveForUndo(true);
                Channel t = c.Clone();
                t.Sort(General.Mainoptions.FxSort);
                List<ZGraphLine> zList = new List<ZGraphLine>();
                foreach(ZGraphLine zl in GraphPane.CurveList )
                {
                    zList.Add(zl.Clone(t));
                }
                GraphPane.CurveList.Clear();
                foreach (ZGraphLine zl in zList)
                {
                    GraphPane.CurveList.Add(zl);
                }

                // A time channel gives the plain time axis an empty title; any other channel
                // titles the axis with its Description, or its Variable when the description is
                // blank or "-", plus the unit when UnitOnAxis is set, and is stored as the X tag.
                if (c.IsTimechannel)
                    GraphPane.XAxis.Title.Text = "";
                else
                {
                    if (c.Description.Trim() != "" && c.Description.Trim() != "-")
                        GraphPane.XAxis.Title.Text = c.Description;
                    else
                        GraphPane.XAxis.Title.Text = c.Variable;
                    if (General.Mainoptions.UnitOnAxis && c.Unit.Trim() != "")
                        GraphPane.XAxis.Title.Text += " (" + c.Unit + ")";
                    GraphPane.XAxis.Tag = c;
                }
                GraphPane.XAxis.Scale.MaxAuto = true;
                // Scale restoration runs between LockUndo(true) and LockUndo(false), the same
                // pairing AddMeasurement uses around its changes.
                LockUndo(true);
                ScaleByUnit();
                RestoreScale();
                RestoreScale(GraphPane);
                LockUndo(false);
            }
            catch
            {
            }
            finally
            {
                Refresh();
            }
        }
        /// <summary>
        /// Looks up the channels whose Variable is "s1" and "p1"; a later match overrides an
        /// earlier one. When both exist, the "p1" channel is added as a curve and the "s1" channel
        /// becomes the X source; any curve still showing "s1" is hidden together with its Y axis.
        /// Example: channels t, s1, p1 give index1 = 1 and index2 = 2. The whole measurement is
        /// then passed to viewerLineZapLok whether or not both channels were found.
        /// </summary>
        public void CreateZapLokData(Measurement m)
        {
            int index1=-1;
            int index2 = -1;
            int index3 = 0; 

            for(index3=0;index3<m.Channels.Count;index3++)
            {
                if(m.Channels[index3].Variable=="s1")
                    index1=index3;
                if(m.Channels[index3].Variable=="p1")
                    index2=index3;
            }
            if (index2 >= 0 && index1 >= 0)
            {
                // With a channel given, AddMeasurement adds channel 0 and that channel, and
                // AddCurvesByDefault skips the time channel, so one curve results.
                AddMeasurement(m, m.Channels[index2], null);

                        AddNewTimechannel(m.Channels[index1]);
                foreach (LineItem l in GraphPane.CurveList)
                {
                    if(l is ZGraphLine) 
                    {
                        ZGraphLine zl=(ZGraphLine)l;
                        if(zl.Channel!=null) 
                        {
                            if(zl.Channel.Variable==m.Channels[index1].Variable)
                            {
                                zl.IsVisible=false;
                                GraphPane.YAxisList[zl.YAxisIndex].IsVisible=false;
                                Refresh();
                            }
                        }
                    }
                }
            }
            if (viewerLineZapLok != null)
            { 
                ViewerLineZapLok.AddMeasurement(m, null, null);
            }
        }
        public override string ToString()
        {
            return "ViewerLine";
        }

        /// <summary>
        /// True when every ZGraphLine's channel has as many records as the first group's first
        /// channel and none is f(x) or slid. With no curves it returns true without touching
        /// lineGroups; with curves it needs at least one group, since GroupItems[0] is read inside
        /// the loop.
        /// </summary>
        public bool canSaveAsMWF()
        {
            foreach (LineItem l in GraphPane.CurveList)
            {
                int nRecords = lineGroups.GroupItems[0].Channels[0].NoRecords;
                if (l is ZGraphLine)
                {
                    ZGraphLine zl = (ZGraphLine)l;
                    if (zl.Channel.NoRecords != nRecords)
                    {
                        return false;
                    }
                    if (zl.Channel.IsFx || zl.Channel.SlideValue > 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the chart from a ViewerLineData element without reopening the measurement file:
        /// child 0 holds the group and its channels, child 1 the Linedefinition and child 2 the
        /// axes block, the order Save writes. Y and Y2 axes are created empty first, counted from
        /// children 6 and 8 of the axes block, so channels can attach to them by their saved
        /// YAxisIndex before the two-argument Load fills in the axis settings. The merge options
        /// follow the file's MergeYAxis value during the load and are put back at the end.
        /// </summary>
        public void LoadWithData(XmlNode xNode)
        {
            bool isMergedbyUnits = General.Mainoptions.EqualUnitsYScale;
            bool isMergedbyAxis = General.Mainoptions.EqualUnitsYAxis;
            ClearContent();
            GraphPane.XAxis.Scale.IsVisible = true;
            GraphPane.YAxisList.Clear();
            General.Mainoptions.ScaleManual = false;
            General.Mainoptions.EqualUnitsYAxis = false;
            General.Mainoptions.EqualUnitsYScale = false;
            if (xNode.Attributes[0].Value == "ByUnits")
                General.Mainoptions.EqualUnitsYAxis = true;
            if (xNode.Attributes[0].Value == "ByScale")
                General.Mainoptions.EqualUnitsYScale = true;
            XmlNode nodeAxes = xNode.ChildNodes[2];
            int noOfYAxes = nodeAxes.ChildNodes[6].ChildNodes.Count;
            for (int i = 0; i < noOfYAxes; i++)
            {
                ZGraphYAxis zy = new ZGraphYAxis();
                GraphPane.YAxisList.Add(zy);
            }
            if (nodeAxes.ChildNodes.Count > 8)
            {
                noOfYAxes = nodeAxes.ChildNodes[8].ChildNodes.Count;
                for (int i = 0; i < noOfYAxes; i++)
                {
                    ZGraphY2Axis zy2 = new ZGraphY2Axis();
                    GraphPane.Y2AxisList.Add(zy2);
                }
            }
            // X range from the axes block; it bounds the thinned point lists of the loaded
            // channels.
            XmlNode nodeX = xNode.ChildNodes[2].ChildNodes[7].ChildNodes[0];
            float xScaleMin = float.Parse(nodeX.Attributes["ScaleMin"].Value);
            float xScaleMax = float.Parse(nodeX.Attributes["ScaleMax"].Value);
            XmlNode nodeGroups = xNode.ChildNodes[0];
            if (nodeGroups.HasChildNodes)
            {
                // Only the first Group node is read, matching Save, which writes only
                // GroupItems[0].
                XmlNode nodeGroup = nodeGroups.ChildNodes[0];
                GroupItem gi = new GroupItem();
                Measurement m = new Measurement();
                gi.Measurement = m;
                lineGroups.GroupItems.Add(gi);
                // Diese Methode ist notwendig damit beim Laden einer .HYL-Datei für OverlayLine und ViewerLine die Measre.-Eigenschaft initialisiert ist
                m.ReadHeaderXML(nodeGroup.ChildNodes[0], nodeGroup.Attributes[0].Value);

                // Channel counters are rebuilt from the nodes. The first node is the X channel
                // that Save writes first, so it joins the measurement and group but gets no curve
                // and is not counted. Example: channel nodes t, a, b give NoChannels 2 and
                // ChannelsDescr "a b ".
                m.NoChannels = 0;
                m.ChannelsDescr = "";
                XmlNode nodeChannel;
                for (int i = 0; i < nodeGroup.ChildNodes[1].ChildNodes.Count; i++)
                {
                    nodeChannel = nodeGroup.ChildNodes[1].ChildNodes[i];
                    Channel c = new Channel();
                    c.Load(nodeChannel, true);

                    c.Parent = m;
                    m.Channels.Add(c);
                    gi.Channels.Add(c);
                    if (i > 0)
                    {
                        m.ChannelsDescr += c.Variable + " ";
                        m.NoChannels++;
                        ZGraphLine line;
                        // Channels saved with sorted X use the filtered constructor; others get
                        // the two-argument form also used for f(x) and unsorted formula curves.
                        if (c.SortedX)
                            line = new ZGraphLine(c);
                        else
                            line = new ZGraphLine(c, true);
                        line.Tag = c;
                        line.IsVisible = c.Visible;
                        this.GraphPane.CurveList.Add(line);
                        line.YAxisIndex = c.YAxisIndex;
                        line.IsY2Axis = c.IsY2Axis;
                        // The saved YAxisIndex must lie within the axes created above; the list
                        // indexer throws otherwise, and the exception leaves this method.
                        if (c.IsY2Axis)
                        {
                            Y2Axis y2 = this.GraphPane.Y2AxisList[c.YAxisIndex];
                            if (y2 != null)
                            {
                                ZGraphY2Axis zy2 = (ZGraphY2Axis)y2;
                                zy2.Channels.Add(c);
                            }

                        }
                        else
                        {
                            YAxis y = this.GraphPane.YAxisList[c.YAxisIndex];
                            if (y != null)
                            {
                                ZGraphYAxis zy = (ZGraphYAxis)y;
                                zy.Channels.Add(c);
                            }
                        }

                        // Large channels are thinned to the saved X range with the option's cap,
                        // not this viewer's noFilterPoints.
                        if (line.Channel.FilteredPoints != null)
                            if (line.Channel.NoRecords > General.Mainoptions.NoFilterPoints)
                            {
                                line.Channel.FilteredPoints.SetBounds((float)xScaleMin, (float)xScaleMax, General.Mainoptions.NoFilterPoints);
                                line.Points = line.Channel.FilteredPoints;
                            }
                    }
                }
                // Marks the points as present so AddMeasurement and the f(x) drop do not call
                // LoadPoints for this measurement.
                m.PointsLoaded = true;
            }
            // Without any Y axis the pane gets one hidden placeholder; otherwise scales are
            // computed and an error from AxisChange is ignored.
            if (this.GraphPane.YAxisList.Count == 0)
            {
                YAxis y = new YAxis();
                y.Scale.IsVisible = false;
                y.Title.Text = "";
                this.GraphPane.YAxisList.Add(y);
            }
            else
            {
                try
                {
                    this.AxisChange();
                }
                catch
                {

                }
            }
            Application.DoEvents();
            if (xNode.ChildNodes.Count > 1)
            {
                nodeAxes = xNode.ChildNodes[2];
                Load(nodeAxes, false);
            }
            General.Mainoptions.EqualUnitsYScale = isMergedbyUnits;
            General.Mainoptions.EqualUnitsYAxis = isMergedbyAxis;

            // The definition is loaded into the field directly, so no formula rebuild happens; the
            // curves already came from the saved channels. Its first AxisRow recreates the X axis,
            // and for version 64 or later with a visible legend each curve takes the LegendTitle
            // of the line row with the same Variable; row 0 describes X and is skipped.
            XmlNode nodeDef = xNode.ChildNodes[1];
            if (nodeDef.HasChildNodes)
            {
                definition = new Linedefinition();
                definition.Load(nodeDef);
                definition.AxisRows[0].CreateXAxis(this);
                if (this.GraphPane.Legend.IsVisible)
                {
                    if (definition.Version >= 64)
                    {
                        foreach (LineItem l in GraphPane.CurveList)
                        {
                            if (l is ZGraphLine)
                            {
                                ZGraphLine line = (ZGraphLine)l;
                                for (int j = 1; j < definition.LineRows.Count; j++)
                                {
                                    Hydrocom6.Data.Linerow row = definition.LineRows[j];
                                    if (row.Variable == line.Channel.Variable)
                                    {
                                        line.Label.Text = row.LegendTitle;
                                    }
                                }
                            }
                        }
                    }
                }
                this.AxisChange();
            }            
        }
        /// <summary>
        /// Entry point for a saved chart element. A ViewerLineData element goes to LoadWithData;
        /// any other element lists measurement files that are reopened and loaded from disk, with
        /// channel settings taken from the XML. The global options changed during loading are saved
        /// first and restored in finally, also when a header error returns early.
        /// </summary>
        public void Load(XmlNode xNode)
        {
            if (xNode.Name == "ViewerLineData")
            {
                LoadWithData(xNode);
                return;
            }
            bool isMergedbyUnits = General.Mainoptions.EqualUnitsYScale;
            bool isMergedbyAxis = General.Mainoptions.EqualUnitsYAxis;
            bool showFilenameAbove= General.Mainoptions.ShowFilenameAbove;
            bool showFullChannelDescription=General.Mainoptions.ShowFullChannelDescription;
            ClearContent();
            GraphPane.XAxis.Scale.IsVisible = true;
            General.Mainoptions.ScaleManual = false;
            General.Mainoptions.ShowFilenameAbove = false; 
            string retValue="";
            Channel cToChange = null;
            Application.DoEvents();
            try
            {
                // The first attribute, when present, selects the Y axis merge mode as in
                // LoadWithData; without attributes both merge options are off for the load.
                if (xNode.Attributes.Count > 0)
                { 
                    General.Mainoptions.EqualUnitsYAxis = false;
                    General.Mainoptions.EqualUnitsYScale = false;


                    if (xNode.Attributes[0].Value == "ByUnits")
                        General.Mainoptions.EqualUnitsYAxis = true;
                    if (xNode.Attributes[0].Value == "ByScale")
                        General.Mainoptions.EqualUnitsYScale = true;
                }
                else
                {
                    General.Mainoptions.EqualUnitsYAxis = false;
                    General.Mainoptions.EqualUnitsYScale = false;
                }

                XmlNode node = xNode.ChildNodes[1]; //Linedefinition
                if (node.HasChildNodes)
                {
                    definition = new Linedefinition();
                    definition.Load(node);   
                }
                // Version attribute of the axes block: 60 and 40 turn on full channel descriptions
                // for this load, and 62 switches list-only mode back off below.
                node = xNode.ChildNodes[2];
                int version = Convert.ToInt32(node.Attributes[0].Value);
                if (version == 60 || version == 40)
                    General.Mainoptions.ShowFullChannelDescription = true;
                node = xNode.ChildNodes[0];
                GraphPane.YAxisList.Clear();
                foreach (XmlNode n in node.ChildNodes)
                {
                    List<Channel> addChannels = new List<Channel>();

                    try
                    {
                        // The stored path is tried as is, then resolved against the document's
                        // base URI; a file missing both ways throws, and the per-group catch shows
                        // it and goes on with the next group.
                        string filename = n.Attributes[0].Value;

                        if (!File.Exists(filename))
                            filename = Utils.GetFilenameFromURI(n.OwnerDocument.BaseURI, filename);

                        if (!File.Exists(filename))
                            throw new Exception(RExceptionsIO.HYW_Damaged + "\n" + RExceptionsIO.FileNotExists + "\n" + filename);
                        
                        GroupItem gi=new GroupItem();
                        Measurement m = new Measurement(filename);
                        // Attribute 1 of the first channel node names the X channel. Any name
                        // other than "T" in either case loads the measurement in list-only mode,
                        // except for version 62.
                        string varname = n.ChildNodes[0].ChildNodes[0].Attributes[1].Value;
                        if (varname.ToUpper() != "T")
                        {
                            m.UseListOnly = true;
                            if (version == 60 || version == 40)
                            {
                                varname = n.ChildNodes[0].ChildNodes[0].Attributes[1].Value;
                            }
                            if (version == 62)
                                m.UseListOnly = false;
                        }
                        gi.Measurement = m;
                        m.OnProgressChanged += new Measurement.ProgressHandler(m_OnProgressChanged);
                        // A header error shows the message and returns from Load itself, so later
                        // groups are not read; finally still restores the options.
                        if (m.LoadHeader(ref retValue) != 0)
                        {
                            MessageBox.Show(retValue, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            
                            return;
                        }

                        if (OnBeginAddMeasurement != null)
                            OnBeginAddMeasurement(m, new EventArgs());
                        if (OnProgressChanged != null)
                            m.OnProgressChanged += new Measurement.ProgressHandler(OnProgressChanged);
                        m.LoadPoints();
                        
                        if (OnEndAddMeasurement != null)
                            OnEndAddMeasurement(m, new ViewerElementArgs(RMain.ReadyLoadMeasurement));
                        
                        // In list-only mode the channel named by varname becomes the time channel
                        // and the measurement's first channel is removed. When no channel matches
                        // and cToChange is still null, the next line throws into the per-group
                        // catch.
                        if (m.UseListOnly)
                        {
                            foreach (Channel c in m.Channels)
                            {
                                if (c.Variable == varname)
                                {
                                    cToChange = c;
                                    break;
                                }
                            }
                            cToChange.IsTimechannel = true;
                            m.Channels.RemoveAt(0);
                            m.NoChannels -= 1;
                        }

                        int i=0;
                        XmlNode c2n = n.ChildNodes[0];
                        // i counts channel nodes; node 0 is the X channel, so in list-only mode
                        // only later channels are swapped against it, added to the group and
                        // flagged f(x).
                        foreach (XmlNode cn in c2n)
                        {
                            string cv = cn.Attributes[1].Value;
                            if (varname.ToUpper() != "T")
                            {
                                if (version == 60 || version==40)
                                    varname = n.ChildNodes[0].ChildNodes[0].Attributes[1].Value;
                            }
                            foreach (Channel c in m.Channels)
                            {
                                if (cv == c.Variable)
                                {
                                    // Time channels keep their loaded state; other channels take
                                    // their saved settings from the node.
                                    if (!c.IsTimechannel)
                                    {
                                        c.Load(cn, false); 
                                        if (m.UseListOnly)
                                        {
                                            if (i > 0)
                                            {
                                                cToChange.Swap(c, 1);
                                                gi.Channels.Add(c);
                                                c.IsFx = true;
                                            }

                                        }
                                        else
                                        {
                                            gi.Channels.Add(c);
                                            // Without a definition the saved smoothing and slide
                                            // are rebuilt here; with one, SetDefinition draws
                                            // formula curves later and these steps are skipped.
                                            if (definition == null)
                                            {
                                                AddSmoothingChannel(cn, addChannels, c);
                                                CheckForSliding(c);
                                            }
                                        }
                                    }
                                }
                                Application.DoEvents();
                            }
                            i++;
                            if (definition == null)
                            {
                                // Attribute 11 flags a channel computed from a formula, which
                                // AddCalculatedChannel recomputes from the loaded data. Channels
                                // produced for this node, calculated or smoothed, are appended to
                                // the measurement and group after its scan, so m.Channels is not
                                // changed while the foreach above walks it.
                                bool isCalculated = System.Convert.ToBoolean(cn.Attributes[11].Value);
                                if (isCalculated)
                                    AddCalculatedChannel(cn, addChannels, m);
                                foreach (Channel c in addChannels)
                                {
                                    m.Channels.Add(c);
                                    gi.Channels.Add(c);
                                }
                            }
                            addChannels.Clear();
                        }
                        if (definition != null)
                        {
                        }
                        else
                            AddCurvesByDefault(gi, false, null);

                        MainOptions mo = new MainOptions();
                        // The group is registered before SetDefinition(true), which rebuilds from
                        // lineGroups; once a second group is present, SetDefinition shows
                        // WrongNoMeasurements and sets the definition to null.
                        lineGroups.GroupItems.Add(gi);
                        Application.DoEvents();
                        if (definition != null)
                        {
                            SetDefinition(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        HTErrorHandler.Show(ex);
                    }
                }
                if (this.GraphPane.YAxisList.Count == 0)
                {
                    YAxis y = new YAxis();
                    y.Scale.IsVisible = false;
                    y.Title.Text = "";
                    this.GraphPane.YAxisList.Add(y);
                }
                else
                    this.AxisChange();
                Application.DoEvents();
                if (xNode.ChildNodes.Count > 1)
                {
                    node=xNode.ChildNodes[2];
                    Load(node, false);
                }
                // Re-thins large channels to the X range restored from the axes block.
                foreach(ZedGraph.LineItem l in GraphPane.CurveList)
                {
                    if (l is ZGraphLine)
                    {
                        ZGraphLine zl = l as ZGraphLine;
                        if (zl.Channel.FilteredPoints != null)
                            if (zl.Channel.NoRecords > General.Mainoptions.NoFilterPoints)
                            {
                                zl.Channel.FilteredPoints.SetBounds(this.GraphPane.XAxis.Scale.Min, this.GraphPane.XAxis.Scale.Max, General.Mainoptions.NoFilterPoints);
                                zl.Points = zl.Channel.FilteredPoints;
                            }
                    }
                }
                Refresh();
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
            finally
            {
                General.Mainoptions.EqualUnitsYScale = isMergedbyUnits;
                General.Mainoptions.EqualUnitsYAxis = isMergedbyAxis;
                General.Mainoptions.ShowFilenameAbove = showFilenameAbove;
                General.Mainoptions.ShowFullChannelDescription = showFullChannelDescription;
            }
        }
        /// <summary>
        /// Builds a viewer copy with the same context menu and a cloned pane; the copy shares this
        /// viewer's lineGroups object. The constructor hooked the X label formatter to the pane
        /// that the base clone replaces, so it is hooked again on the new X axis. The definition is
        /// cloned, and a pending RecoverData moves to the copy: it is cloned there and this
        /// viewer's reference is set to null.
        /// </summary>
        public ViewerLine Clone()
        {
            ViewerLine v = new ViewerLine(this.ContextMenuStrip);
            v.GraphPane = base.Clone();
            // The base clone leaves out the file name text, which EmptyPane and ShowTitle expect.
            v.GraphPane.GraphObjList.Add(v.HY5Description);
            v.HY5Description.Text = HY5Description.Text;
            v.LineGroups = this.lineGroups;
            for (int i = 0; i < GraphPane.CurveList.Count; i++)
            {
                // IsY2Axis is copied curve by curve, index for index, after the pane clone.
                v.GraphPane.CurveList[i].IsY2Axis = GraphPane.CurveList[i].IsY2Axis;
            }
            v.ScaleAsDateTime = ScaleAsDateTime;
            v.OnlyTime = OnlyTime;
            v.AllowSpot = !isFx;
            v.GraphPane.XAxis.ScaleFormatEvent += new ZedGraph.Axis.ScaleFormatHandler(v.XAxis_ScaleFormatEvent);

            if (this.definition != null)
                v.definition = this.definition.Clone();

            if (this.RecoverData != null)
            {
                v.RecoverData =this.RecoverData.Clone();
            }
            RecoverData = null;
            return v;
        }
        /// <summary>
        /// Snapshot for undo. Without Complet the copy comes from Clone. With Complet its curves
        /// are replaced by deep clones of this viewer's ZGraphLine curves and its Y axes by clones
        /// of these, then each cloned curve's YAxisIndex is set from its YIndex; Y2 axes come from
        /// the pane clone. An exception is returned as the result instead of thrown, so callers
        /// must check the result type.
        /// </summary>
        public object Clone(UndoEventArgs e)
        {
            try
            {
                if (General.Mainoptions.UseEventprotocol)
                    HTTracer.Writeln("Clone ViewerLine " + title + ": " + e.Complet);
                List<ZGraphLine> zlList=new List<ZGraphLine>();
                ViewerLine v = this.Clone();
                if (e.Complet)
                {
                    v.GraphPane.CurveList.Clear();
                    List<ZGraphLine> zList=new List<ZGraphLine>();
                    foreach (LineItem l in this.GraphPane.CurveList)
                    {
                        if (l is ZGraphLine)
                        {
                            ZGraphLine zl = (ZGraphLine)l;
                            ZGraphLine zlClone = zl.Clone();
                            zList.Add(zlClone);
                        }
                    }
                    foreach (ZGraphLine zl in zList)
                        v.GraphPane.CurveList.Add(zl);
                    v.GraphPane.YAxisList.Clear();
                    for (int i = 0; i < this.GraphPane.YAxisList.Count; i++)
                    {
                        if (this.GraphPane.YAxisList[i] is ZGraphYAxis)
                        {
                            ZGraphYAxis y = (ZGraphYAxis)this.GraphPane.YAxisList[i];
                            if (General.Mainoptions.UseEventprotocol)
                                HTTracer.Writeln("Cloning YAxis: " + y);
                            v.GraphPane.YAxisList.Add(y.Clone());
                            if (General.Mainoptions.UseEventprotocol)
                                HTTracer.Writeln("End Cloning YAxis: " + y);
                        }
                        else
                        {
                            YAxis y = (YAxis)this.GraphPane.YAxisList[i];
                            v.GraphPane.YAxisList.Add(y.Clone());
                        }
                    }
                    foreach (ZGraphLine zl in zList)
                    {
                        zl.YAxisIndex = zl.YIndex;
                    }
                }
                
                // The horizontal scroll limits are copied in both modes.
                v.ScrollMaxX = this.ScrollMaxX;
                v.ScrollMinX = this.ScrollMinX;
                return v;
            }
            catch (Exception ex)
            {
                return ex;
            }

        }

        /// <summary>
        /// Writes the chart as a ViewerLineData element whose children, Groups, Linedefinition and
        /// the axes block, are read back by LoadWithData at positions 0, 1 and 2. Before writing,
        /// each curve's current color, width, style, symbol and visibility are copied onto its
        /// channel so Channel.Save writes what is on screen. Errors are shown, not rethrown.
        /// </summary>
        public void Save(XmlTextWriter xw, string asFolder)
        {
            try
            {
                foreach (LineItem l in GraphPane.CurveList)
                {
                    if (l is ZGraphLine)
                    {
                        ZGraphLine zl = (ZGraphLine)l;
                        if (zl.Channel != null)
                        {
                            zl.Channel.Color = zl.Color;
                            zl.Channel.Width = (byte)zl.Line.Width;
                            zl.Channel.Style = zl.Line.Style;
                            zl.Channel.Symbol = zl.Symbol.Type;
                            zl.Channel.Visible = zl.IsVisible;
                        }
                    }
                }
                xw.WriteStartElement("ViewerLineData");

                // MergeYAxis is the first attribute, which both load paths read as Attributes[0];
                // EqualUnitsYAxis wins when both options are set.
                if (General.Mainoptions.EqualUnitsYAxis)
                    xw.WriteAttributeString("MergeYAxis", "ByUnits");
                else if (General.Mainoptions.EqualUnitsYScale)
                    xw.WriteAttributeString("MergeYAxis", "ByScale");
                else
                    xw.WriteAttributeString("MergeYAxis", "None");
                xw.WriteStartElement("Groups");
                // Only the first group is written: its measurement path and header, then channel 0
                // as the X channel, then one channel per curve with its current axis index. Every
                // item in CurveList must be a ZGraphLine for this foreach.
                if (lineGroups.GroupItems.Count > 0)
                {
                    GroupItem gi = lineGroups.GroupItems[0];
                    xw.WriteStartElement("Group");
                    xw.WriteAttributeString("Measurement", gi.Measurement.FileMeasurement.FullName);
                    gi.Measurement.WriteHeaderXML(xw, (int)gi.Measurement.NoRecords);


                    xw.WriteStartElement("Channels");
                    gi.Measurement.Channels[0].Save(xw, true);
                    foreach (ZGraphLine l in this.GraphPane.CurveList)
                    {
                        l.Channel.YAxisIndex = l.YAxisIndex;
                        l.Channel.Save(xw, true);
                    }
                    xw.WriteFullEndElement();// == </Channels> 
                    xw.WriteFullEndElement();// == </Group#> 
                }
                xw.WriteFullEndElement();// == </Groups> 
                // Without a definition an empty Linedefinition element is written so the axes
                // block stays at child position 2.
                if (definition != null)
                {
                    definition.Save(xw);
                }
                else
                    xw.WriteElementString("Linedefinition", "");
                // The pane's axis data is written by the Save overload taking the viewer.
                Save(this, xw);

                xw.WriteFullEndElement();
            }
            catch(Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }
        /// <summary>
        /// Asks for a file name and exports the curves. saveAll allows the binary .MWF format: all
        /// curves must match the first group's first channel in record count, and none may be f(x),
        /// slid or come from a measurement with Scanrate 0. Display properties are copied to
        /// channels only for curves checked before a failing one. An existing target goes to the
        /// recycle bin first; if it is still there, the save stops with PropertiesUndeleted.
        /// </summary>
        public void SaveAsFile()
        {
            if (lineGroups.GroupItems.Count <= 0)
                return;

            bool saveAll=true;
            foreach (LineItem l in GraphPane.CurveList)
            {
                int nRecords = lineGroups.GroupItems[0].Channels[0].NoRecords;
                    
                if (l is ZGraphLine)
                    
                {
                    
                    ZGraphLine zl = (ZGraphLine)l;
                    if (zl.Channel.NoRecords != nRecords)
                    {
                        saveAll=false;
                        break;   
                    }
                    if (zl.Channel.IsFx || zl.Channel.SlideValue > 0 || zl.Channel.Parent.Scanrate == 0)
                    {
                        saveAll = false;
                        break;
                    }
                    zl.Channel.Color = zl.Color;
                    zl.Channel.Width = (byte)zl.Line.Width;
                    zl.Channel.Style = zl.Line.Style;
                    zl.Channel.Symbol = zl.Symbol.Type;
                    zl.Channel.Visible = zl.IsVisible;

                }
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = General.WorkingFolder;
            Measurement.SaveFormat format = Measurement.SaveFormat.MWF;
            // With saveAll both formats are offered; otherwise the dialog offers xMWF only.
            if (saveAll)
                sfd.Filter = RMain.MWFFiles + " (*.MWF)|*.MWF|"
                         + RMain.MWFilesXML + " (*.xMWF)|*.xMWF";
            else
            {
                sfd.Filter = RMain.MWFilesXML + " (*.xMWF)|*.xMWF";
                format = Measurement.SaveFormat.XML;
            }
            sfd.CheckPathExists = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                FileInfo f = new FileInfo(sfd.FileName);
                if (File.Exists(f.FullName))
                {
                    Utils.DeleteToRecylceBin(f.FullName);
                    if (File.Exists(f.FullName))
                    {
                        SendMessages(new ViewerElementArgs(RMain.PropertiesUndeleted));
                        return;
                    }
                    else
                    {
                        if (OnFileChanged != null)
                            OnFileChanged(this, new ViewerElementArgs(sfd.InitialDirectory));
                    }
                }
                string ext = f.Extension.ToUpper();
                // The chosen extension decides the format: ".MWF" in any case gives MWF, anything
                // else XML. A typed .MWF name while saveAll is false gets the WrongNoMeasurepoints
                // warning instead of a save.
                if (f.Extension.ToUpper() == ".MWF")
                    format = Measurement.SaveFormat.MWF;
                else
                    format = Measurement.SaveFormat.XML;
                if ((format == Measurement.SaveFormat.MWF || format == Measurement.SaveFormat.Text) && !saveAll)
                {
                    MessageBox.Show(RMain.WrongNoMeasurepoints, RMain.Linediagram, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // overwrite is true because an existing file was removed above.
                    SaveByFormat(sfd.FileName, format,true);
                    if (OnFileChanged != null)
                        OnFileChanged(this, new ViewerElementArgs(sfd.InitialDirectory));
                }
            }

        }
        /// <summary>
        /// Exports the pane's curves as a new Measurement in the given format. The current X range
        /// is stored on every shown measurement first. With an empty filename the name comes from
        /// lineGroups.GetFilename with an extension by format: .CSV, .XML, .TXT for Text and Famos,
        /// and .TXT for any other format, including MWF; an existing file then needs confirmation
        /// unless overwrite is true. A given filename is used with no existence check.
        /// </summary>
        public void SaveByFormat(String filename, Measurement.SaveFormat format, bool overwrite)
        {
            if (!(lineGroups.NoChannels > 0))
            {
                SendMessages(new ViewerElementArgs(RMeasurement.NoMeasurement, true));
                return;
            }
            foreach (GroupItem gi in lineGroups.GroupItems)
            {
                if (gi.Measurement != null)
                {
                    gi.Measurement.XScaleMin = GraphPane.XAxis.Scale.Min;
                    gi.Measurement.XScaleMax = GraphPane.XAxis.Scale.Max;
                }
            }
            string extension = ".TXT";
            if(filename=="")
            {
                switch (format)
                {
                    case Measurement.SaveFormat.CSV:
                        extension = ".CSV";
                        break;
                    case Measurement.SaveFormat.XML:
                        extension = ".XML";
                        break;
                    case Measurement.SaveFormat.Text:
                    case Measurement.SaveFormat.Famos:
                        extension = ".TXT";
                        break;
                }
                filename = lineGroups.GetFilename(extension);
                if (General.Mainoptions.UseEventprotocol)
                    HTTracer.Writeln("Filename for export : " + filename);
                if (File.Exists(filename) && !overwrite)
                {
                    if (MessageBox.Show(RExceptionsIO.FileExits, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return;
                }
            }
            // A null result from CreateMeasurement ends the export without a message.
            Measurement m= ZGraphLine.CreateMeasurement(GraphPane, filename);
            if (m == null) return;
            if (OnBeginAddMeasurement != null)
                OnBeginAddMeasurement(this, new EventArgs());
            if (OnProgressChanged != null)
                m.OnProgressChanged += new Measurement.ProgressHandler(OnProgressChanged);
            m.Save(filename, format, false);
            if (OnEndAddMeasurement != null)
                OnEndAddMeasurement(m, new ViewerElementArgs(RMain.ReadyLoadMeasurement));
        }

        /// <summary>
        /// Collects the Spot objects of the pane's spot and difference objects into spotlist and
        /// points each back at this viewer. Spot lines are added without a duplicate test;
        /// difference lines and difference spot lines add their parent's Spot only when it is not
        /// in the list yet.
        /// </summary>
        public void GetSpots(ref SpotList spotlist)
        {
            foreach (GraphObj o in GraphPane.GraphObjList)
            {
                if (o is ZGraphSpotline)
                {
                    ZGraphSpotline zs = (ZGraphSpotline)o;
                    spotlist.Items.Add(zs.Spot);
                    zs.Spot.Linediagram=this;
                }
                if (o is ZGraphDifferenceLine)
                {
                    ZGraphDifferenceLine zd = (ZGraphDifferenceLine)o;
                    if (!spotlist.Items.Contains(zd.Parent.Spot))
                    {
                        zd.Parent.Spot.Linediagram = this;
                        spotlist.Items.Add(zd.Parent.Spot);
                    }
                }
                if (o is ZGraphDifferenceSpotline)
                {
                    ZGraphDifferenceSpotline zsd = (ZGraphDifferenceSpotline)o;
                    if (!spotlist.Items.Contains(zsd.Parent.Spot))
                    {
                        zsd.Parent.Spot.Linediagram = this;
                        spotlist.Items.Add(zsd.Parent.Spot);
                    }
                }
            }
        }
        public void AddDifferenceSpot()
        {
            // The snapshot is taken before the difference spot is created at LastMouse on the
            // pane, so the saved state does not contain it; statistics are then refreshed.
            SaveForUndo(false);
            ZGraphDifferenceSpot z = new ZGraphDifferenceSpot(LastMouse, GraphPane);
            RefreshStatistics();
            this.Refresh();
        }
        public void AddDifference()
        {
            // Same order as AddDifferenceSpot: snapshot first, then the difference object at
            // LastMouse, then statistics and redraw.
            SaveForUndo(false);
            ZGraphDifference z = new ZGraphDifference(LastMouse, GraphPane);
            RefreshStatistics();
            this.Refresh();
        }

        /// <summary>
        /// A spot outside the visible X range is moved to its middle; Y stays at the mouse
        /// position. Example: X scale 0..10 and a mouse X of 12 give X = 5.
        /// </summary>
        public void AddSpot()
        {
            SaveForUndo(false);
            PointD pt = new PointD((double)LastMouse.X, (double)LastMouse.Y);
            if (LastMouse.X < GraphPane.XAxis.Scale.Min ||
                LastMouse.X > GraphPane.XAxis.Scale.Max)
            {
                pt.X = (GraphPane.XAxis.Scale.Min + GraphPane.XAxis.Scale.Max) / 2;
            }
            ZGraphSpotline z = new ZGraphSpotline(pt, GraphPane, true,new Spotdefinition( Spotdefinition.eType.Spot));
            RefreshStatistics();
            Invalidate();
        }

        //Eigenschaften->Slide
        public void Slide()
        {
            // Runs the slide dialog after an undo snapshot; cancelling or an exception removes
            // that snapshot again. On OK, every measurement with a slid channel (SlideValue above
            // 0) is marked as not original, and the chart gets one edit marker if any was found.
            if (!(lineGroups.NoChannels > 0))
            {
                SendMessages(new ViewerElementArgs(RMeasurement.NoMeasurement, true));
                return;
            }
            SaveForUndo(true);
            
            FrmLineSlide frm = new FrmLineSlide(this);
            try
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    RemovelastUndo();
                else
                {
                    bool b = false;
                    foreach (LineItem l in GraphPane.CurveList)
                    {
                        if (l is ZGraphLine)
                        {
                            ZGraphLine zl = (ZGraphLine)l;
                            Channel c = zl.Channel;
                            if (c.SlideValue > 0)
                            {
                                if (c.Parent != null)
                                {
                                    c.Parent.IsOriginal = false;
                                    b = true;
                                }
                            }
                        }
                    }
                    if (b)
                        AddEditmarker();
                    Refresh();
                }
            }
            catch
            {
                RemovelastUndo();
               
            }
        }

        public void SmoothMeasurepoint()
        {
        }

        //Eigenschaften->Smoothing
        public void Smooth()
        {
            // Snapshot, then the smoothing dialog; cancelling removes the snapshot. On OK one
            // message per smoothed measurement asks listeners to refresh statistics, then the edit
            // marker is set.
            if (!(lineGroups.NoChannels > 0))
            {
                SendMessages(new ViewerElementArgs(RMeasurement.NoMeasurement, true));
                return;
            }

            SaveForUndo(false);
            FrmLineSmooth frm = new FrmLineSmooth(this);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                foreach (Measurement m in frm.Measurements)
                {
                    ViewerElementArgs vea = new ViewerElementArgs();
                    vea.RrefreshStatistics = true;

                    SendMessages(vea);
                }
                AddEditmarker();
                Refresh();
            }
            else
                RemovelastUndo();
        }
        //Eigenschaften->Format->Neu
        public void Format_New()
        {
            // Opens the definition editor prefilled from the shown groups and pane. On OK,
            // calculated channels are dropped from every group, the snapshot is taken with
            // cloneAll set, and ValueChanged is set so the Definition setter rebuilds the curves.
            FrmLineDef frm = new FrmLineDef(true);
            frm.OnShowMessage += new ViewerEventHandler(vl_OnShowMessage);

            Linedefinition ld = new Linedefinition(lineGroups, GraphPane);
            frm.LineDef = ld;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                foreach (GroupItem gi in lineGroups.GroupItems)
                    gi.CalculatedChannels.Clear();
                    
                cloneAll = true;
                SaveForUndo(true);
                ld = frm.LineDef;
                ld.ValueChanged = true;
                Definition = ld;
            }

        }
        //Eigenschaften->Format->Choose
        public void Format_Choose()
        {
            // Like Format_New, but the definition is loaded from a .KBF file in DefKBFFolder
            // without opening the editor.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = RMain.Lineformat + "(*.KBF)|*.KBF";
            ofd.InitialDirectory = General.DefKBFFolder;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                foreach (GroupItem gi in lineGroups.GroupItems)
                    gi.CalculatedChannels.Clear();
                cloneAll = true;
                SaveForUndo(true);
                Linedefinition ld = new Linedefinition();
                ld.Load(ofd.FileName);
                ld.ValueChanged = true;
                Definition = ld;
            }
        }
        //Eigenschaften->ShapeCurve->Neu
        public void ShapeCurve_New()
        {
            // The shape is built before the dialog so the form edits it; only on OK is it added to
            // the pane with its left and right markers, after the snapshot.
            ZGraphShape zs = new ZGraphShape(GraphPane, "Shape1");
            FrmShapeCurve frm = new FrmShapeCurve(this, zs, true);
            frm.OnShowMessage += new ViewerEventHandler(vl_OnShowMessage);
            
            if (frm.ShowDialog() == DialogResult.OK)
            {
                SaveForUndo(false);
                GraphPane.GraphObjList.Add(zs);
                GraphPane.GraphObjList.Add(zs.LeftMarker);
                GraphPane.GraphObjList.Add(zs.RightMarker);
            }
        }

        //Eigenschaften->ShapeCurve->Laden
        public void ShapeCurve_Select()
        {
            // An undo snapshot is taken once a file is chosen, then a new shape on this pane is
            // loaded from that XML file.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = General.DefFolder;
            ofd.Filter = "(*.XML)|*.XML";
            ofd.CheckFileExists = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                SaveForUndo(false);

                ZGraphShape zs = new ZGraphShape(GraphPane, "");
                zs.Load(ofd.FileName);
                Refresh();
            }
        }
        //Eigenschaften->Format->Change
        public void Format_Change()
        {
            // Without a definition, a .KBF file is loaded and shown in the editor; calculated
            // channels are cleared as soon as the file is chosen, even if the editor is then
            // cancelled. With a definition, the current object is edited; this path does not set
            // ValueChanged, so the Definition setter rebuilds only if the flag is already set when
            // the result is assigned.
            if (Definition == null)
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = RMain.Lineformat + "(*.KBF)|*.KBF";
                ofd.InitialDirectory = General.DefKBFFolder;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    foreach (GroupItem gi in lineGroups.GroupItems)
                        gi.CalculatedChannels.Clear();
                    Linedefinition ld = new Linedefinition();
                    ld.Load(ofd.FileName);
                    FrmLineDef frm = new FrmLineDef(false);
                    frm.LineDef = ld;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        cloneAll = true;
                        SaveForUndo(true);
                        ld = frm.LineDef;
                        ld.ValueChanged = true;
                        Definition = ld;
                    }
                }
            }
            else
            {
                FrmLineDef frm = new FrmLineDef(false);
                frm.OnShowMessage += new ViewerEventHandler(vl_OnShowMessage);
                frm.LineDef= Definition;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    foreach (GroupItem gi in lineGroups.GroupItems)
                        gi.CalculatedChannels.Clear();
                    cloneAll = true;
                    SaveForUndo(true);
                    Definition = frm.LineDef;
                }

            }
        }
        //Eigenschaften->Format->Clear
        public void Format_Clear()
        {
            
            // Snapshot with cloneAll, then null through the Definition setter, which redraws the
            // default curves; OnFormatClearChanged is raised by the setter and once more here.
            cloneAll = true;
            SaveForUndo(true);
            Definition = null;
            AxisChange();
            if (OnFormatClearChanged != null)
                OnFormatClearChanged(this, new ViewerElementArgs(false));
        }
        //Eigenschaften->Y-Scale
        public void SetScaleManual()
        {
            // Shows the scale dialog for all curves, each cast to ZGraphLine. On OK the X axis
            // takes MinScale and MaxScale of its tag channel, and each curve's axis in YAxisList
            // takes its channel's scale and Description, plus the unit when the dialog asks for
            // units on the Y axis.
            List<ZGraphLine> zList = new List<ZGraphLine>();

            FrmLineScale frm = new FrmLineScale(GraphPane);
            foreach (LineItem l in GraphPane.CurveList)
                zList.Add((ZGraphLine)l);
            frm.Lines = zList;
            if (frm.ShowDialog() == DialogResult.OK)
            {

                SaveForUndo(false);

                if (GraphPane.XAxis.Tag != null)
                {
                    Channel cc = (Channel)GraphPane.XAxis.Tag;


                    GraphPane.XAxis.Scale.Min = cc.MinScale;
                    GraphPane.XAxis.Scale.Max = cc.MaxScale;
                }

                foreach (LineItem l in GraphPane.CurveList)
                {
                    ZGraphLine zl = (ZGraphLine)l;
                    Channel c = (Channel)zl.Channel;
                    ZedGraph.Axis a = GraphPane.YAxisList[l.YAxisIndex];
                    a.Scale.Min = c.MinScale;
                    a.Scale.Max = c.MaxScale;
                    a.Title.Text = c.Description;

                    if (frm.UnitsOnYAxis)
                        a.Title.Text += " (" + c.Unit + ")";

                }
                AxisChange();
                Invalidate();
                Refresh();
            }
        }

        /// <summary>
        /// Empties the pane and forgets all measurements; no undo snapshot is taken.
        /// </summary>
        public void ClearContent()
        {
            EmptyPane();
            lineGroups.Clear();
            Focus();
        }

        /// <summary>
        /// Hides the base member; it clears graph objects such as spots and the file name text but
        /// leaves curves and axes in place.
        /// </summary>
        public new void ClearMeasurements()
        {
            GraphPane.GraphObjList.Clear();
            RefreshStatistics();
        }

        /// <summary>
        /// With the filter off, the point cap becomes the largest record count, so every point is
        /// drawn. Curves without FilteredPoints (f(x) or unsorted) keep their points.
        /// </summary>
        public void FilterOn(bool state)
        {
            useFilter = state;
            if (useFilter)
            {
                noFilterPoints = General.Mainoptions.NoFilterPoints;
            }
            else
            {
                // With no groups max stays long.MinValue, whose unchecked cast to int is 0.
                // Example: groups with 50000 and 120000 records give a cap of 120000.
                long max = long.MinValue;
                foreach (GroupItem gi in lineGroups.GroupItems)
                {
                    if (max < gi.Measurement.NoRecords)
                        max = gi.Measurement.NoRecords;
                }
                noFilterPoints = (int)max;
            }
            // The new cap is applied at once to every curve that has a thinned list.
            foreach (LineItem l in this.GraphPane.CurveList)
            {
                if (l is ZGraphLine)
                {
                    ZGraphLine zl = (ZGraphLine)l;
                    if (zl.Channel.FilteredPoints != null)
                    {
                        zl.Channel.FilteredPoints.SetBounds(GraphPane.XAxis.Scale.Min, GraphPane.XAxis.Scale.Max, noFilterPoints);
                        zl.Points = zl.Channel.FilteredPoints;
                    }
                }
            }
            Invalidate();
        }

        public void AutoScale()
        {
        }

        /// <summary>
        /// Main add path for drops and loads. A measurement without records is refused with a
        /// message. After an undo snapshot, undo is locked while the work runs and the X scale
        /// returns to automatic. Overwrite clears the pane first; otherwise an empty chart drops
        /// its placeholder Y axis. Channels are chosen, points loaded if needed, colors assigned,
        /// then curves drawn by formula or by default, and the group merged into an existing item
        /// or added.
        /// </summary>
        public void AddMeasurement(Measurement m, Channel ch, ZedGraph.Axis axis)
        {
            try
            {
                bool tooManyChannels = false;
                if (!(m.NoRecords > 0))
                {
                    SendMessages(new ViewerElementArgs(m.Name + " " + RExceptionsIO.MWF_NoRecords, true, true, true));
                    return;
                }
                SaveForUndo(false);
                GraphPane.XAxis.Scale.MaxAuto = GraphPane.XAxis.Scale.MinAuto = GraphPane.XAxis.Scale.MinorStepAuto = true;
                LockUndo(true);
                if (General.Mainoptions.UseEventprotocol)
                    HTTracer.Writeln("\tAddMeasurement(Linediagram) " + m.Name);
                if (General.Overwrite)
                {
                    ClearContent();
                    GraphPane.YAxisList.Clear();
                    lineGroups.Clear();
                }
                else
                {
                    if (lineGroups.NoChannels == 0)
                        GraphPane.YAxisList.Clear();
                }
                GroupItem gi = new GroupItem();
                gi.Measurement = m;
                if (ch == null)
                {
                    foreach (Channel c in m.Channels)
                    {
                        if (c.Parent.ContainsMultiChannel && definition != null)
                        {
                            gi.Channels.Add(c);
                        }
                        else
                        {
                            // A channel is taken while lineGroups.NoChannels + gi.NoChannels is at
                            // most MaxColumns; the first refusal sets tooManyChannels and ends the
                            // loop. Multi-channel measurements with a definition skip the test.
                            if (!(lineGroups.NoChannels + gi.NoChannels < HTLicense.MaxColumns + 1))
                            {
                                tooManyChannels = true;
                                break;
                            }
                            gi.Channels.Add(c);
                        }
                    }
                }
                else
                {
                    // A single channel comes with the measurement's channel 0 so the group has its
                    // X channel; AddCurvesByDefault skips time channels when drawing.
                    gi.Channels.Add(gi.Measurement.Channels[0]);
                    gi.Channels.Add(ch);
                }
                if (OnBeginAddMeasurement != null)
                    OnBeginAddMeasurement(m, new EventArgs());
                GraphPane.XAxis.Scale.IsVisible = true;
                if (!m.PointsLoaded)
                {
                    m.OnProgressChanged += new Measurement.ProgressHandler(m_OnProgressChanged);
                    if (!m.LoadPoints())
                        if (OnErrorLoadingMeasurement != null)
                            OnErrorLoadingMeasurement(this, new ViewerElementArgs(m));
                }
                // Default colors and stored channel settings are applied only to measurements that
                // are not xMWF and only without a definition; the palette index starts after the
                // channels already shown.
                if (!gi.Measurement.IsxMWF && definition == null)
                    LoadChannelproperties(gi.Channels, lineGroups.NoChannels);
                if (definition != null)
                    AddCurvesByFormula(gi, General.Mainoptions, false);
                else
                    AddCurvesByDefault(gi, false, axis);
                bool found = false;
                // Reference comparison: the same Measurement object added again extends its
                // existing group item with its non-time channels instead of creating a second
                // item.
                foreach (GroupItem item in lineGroups.GroupItems)
                {
                    if (item.Measurement == gi.Measurement)
                    {
                        foreach (Channel c in gi.Channels)
                        {
                            if (!c.IsTimechannel)
                                item.Channels.Add(c);
                        }
                        found = true;
                        break;
                    }
                }
                if (!found)
                    lineGroups.GroupItems.Add(gi);
                // With filtering off, the cap is recomputed so it covers the new measurement's
                // record count.
                if (!useFilter)
                    FilterOn(false);
                if (OnEndAddMeasurement != null)
                {
                    if (tooManyChannels)
                    {
                        string msg = RMeasurement.Version + " " + General.Licenstype.ToString() + " : " + RMain.NoChannels;
                        OnEndAddMeasurement(m, new ViewerElementArgs(msg, tooManyChannels));
                    }
                    else
                        OnEndAddMeasurement(m, new ViewerElementArgs(RMain.ReadyLoadMeasurement, tooManyChannels));
                }
                LockUndo(false);
                if (!m.IsOriginal)
                    AddEditmarker();
                // Formula definitions need a single measurement, so the format menu item is
                // disabled once a second one is present.
                if (lineGroups.GroupItems.Count > 1)
                {
                    mitFormat.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Draws one curve per non-time channel of the group, reversed when InvertedAxisOrder is
        /// set; f(x) channels use the two-argument ZGraphLine constructor. Curves are collected
        /// first so the optional manual-scale dialog can edit them, then added with their Y axes.
        /// Afterwards the X axis is set up, units may be merged, the X tag is set to the
        /// measurement's channel 0, and scales are recomputed.
        /// </summary>
        private void AddCurvesByDefault(GroupItem groupItem, bool scaleByChannel, ZedGraph.Axis axis)
        {
            if (groupItem.NoChannels == 0)
                return;
            List<ZGraphLine> lines = new List<ZGraphLine>();
            // 101 is outside the 0..100 range SetProcent computes here, so the first report
            // differs from it and is sent.
            byte procent = 101;
            bool unitsOnYAxis = false;
            try
            {
                ShowTitle(groupItem, General.Mainoptions);
                int count = 0;
                if (General.Mainoptions.InvertedAxisOrder)
                {
                    for (int i = groupItem.Channels.Count - 1; i >= 0; i--)
                    {
                        if (!groupItem.Channels[i].IsTimechannel)
                        {
                            ZGraphLine line;
                            if (groupItem.Channels[i].IsFx)
                                line = new ZGraphLine(groupItem.Channels[i], true);
                            else
                                line = new ZGraphLine(groupItem.Channels[i]);
                            line.Tag = groupItem.Channels[i];
                            line.IsVisible = groupItem.Channels[i].Visible;
                            lines.Add(line);
                            count++;
                        }
                    }
                }
                else
                {
                    foreach (Channel c in groupItem.Channels)
                    {
                        if (!c.IsTimechannel)
                        {
                            ZGraphLine line;
                            if (c.IsFx)
                                line = new ZGraphLine(c, true);
                            else
                                line = new ZGraphLine(c);
                            line.Tag = c;
                            line.IsVisible = c.Visible;
                            lines.Add(line);
                            count++;
                        }
                    }
                }
                // With ScaleManual, the dialog result decides whether AddYAxis takes the scales
                // from the channels; the scaleByChannel argument is overridden either way.
                if (General.Mainoptions.ScaleManual)
                {
                    FrmLineScale frm = new FrmLineScale(GraphPane);
                    frm.Lines = lines;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        unitsOnYAxis = frm.UnitsOnYAxis;
                        scaleByChannel = true;
                    }
                    else
                        scaleByChannel = false;
                }
                int index = 0;
                foreach (ZGraphLine line in lines)
                {
                    index++;
                    GraphPane.CurveList.Add(line);
                    // Measurements read from xMWF get a new axis per curve unless a drop axis is
                    // given; in that case this branch assigns no axis and leaves the curve's axis
                    // index unchanged.
                    if (line.Channel.Parent.IsxMWF)
                    {
                        if (axis == null)
                        {
                            line.YAxisIndex = AddYAxis(line.Channel, scaleByChannel, unitsOnYAxis);
                            line.IsY2Axis = line.Channel.IsY2Axis;
                            if (General.Mainoptions.ShowFullChannelDescription)
                            {
                                ZedGraph.Axis y = GraphPane.YAxisList[line.YAxisIndex];
                                line.Label.Text = line.Channel.Title + " "
                                    + y.Scale.Min.ToString(General.Mainoptions.DecimalsFormat)
                                    + " - " + y.Scale.Max.ToString(General.Mainoptions.DecimalsFormat);
                            }
                        }
                    }
                    else
                    {
                        // A smoothed channel shares the axis of its parent curve when the parent
                        // is in the same batch and already placed; otherwise it gets its own axis.
                        if (!line.Channel.IsSmooth)
                        {
                            if (axis != null)
                                AddLineToYAxis(line, axis);
                            else
                            {
                                line.YAxisIndex = AddYAxis(line.Channel, scaleByChannel, unitsOnYAxis);
                                line.IsY2Axis = line.Channel.IsY2Axis;
                                if (General.Mainoptions.ShowFullChannelDescription)
                                {
                                    ZedGraph.Axis y = GraphPane.YAxisList[line.YAxisIndex];
                                    line.Label.Text = line.Channel.Title + " "
                                        + y.Scale.Min.ToString(General.Mainoptions.DecimalsFormat)
                                        + " - " + y.Scale.Max.ToString(General.Mainoptions.DecimalsFormat);
                                }
                            }
                        }
                        else
                        {
                            bool parentFound = false;
                            foreach (ZGraphLine parentLine in lines)
                            {
                                if (parentLine.Channel == line.Channel.SmoothParent)
                                {
                                    line.YAxisIndex = parentLine.YAxisIndex;
                                    parentFound = true;
                                    break;
                                }
                            }
                            if (!parentFound)
                            {
                                line.YAxisIndex = AddYAxis(line.Channel, scaleByChannel, unitsOnYAxis);
                                line.IsY2Axis = line.Channel.IsY2Axis;
                                if (General.Mainoptions.ShowFullChannelDescription)
                                {
                                    ZedGraph.Axis y = GraphPane.YAxisList[line.YAxisIndex];
                                    line.Label.Text = line.Channel.Title + " "
                                        + y.Scale.Min.ToString(General.Mainoptions.DecimalsFormat)
                                        + " - " + y.Scale.Max.ToString(General.Mainoptions.DecimalsFormat);
                                }
                            }
                        }
                        // Each non-xMWF curve is drawn as it is added, with progress reported and
                        // DoEvents letting the window repaint.
                        Refresh();
                        SetProcent(index, lines.Count, ref procent);
                        Application.DoEvents();
                    }
                }
                // Without channel-based scaling the X axis is reset through ZGraphXAxis.Load
                // before fonts and unit merging are applied.
                if (!scaleByChannel)
                {
                    ZGraphXAxis.Load(GraphPane.XAxis);
                }
                ZGraphXAxis.SetFonts(GraphPane.XAxis);
                ScaleByUnit();
                if (General.Mainoptions.XAxisWithoutHeadSpace && !General.Mainoptions.ScaleManual)
                    ZGraphXAxis.SeScaleMaxByChannels(GraphPane);
                Measurement m = groupItem.Measurement;
                // The X tag holds the measurement's X channel; the f(x) drop and SetScaleManual
                // read it back.
                GraphPane.XAxis.Tag = m.Channels[0];
                AxisChange();
                Application.DoEvents();
                if (!firstadded)
                {
                    firstadded = true;
                }
                GraphPane.Legend.IsVisible = ShowLegend;
                Refresh();
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Computes curves from the definition's rows with CHTMath. Row 0 defines X: "t" or an
        /// empty formula keeps the time axis, anything else makes an f(x) chart whose X values are
        /// computed per record. Each later row with a formula becomes a calculated channel
        /// evaluated record by record over the group's channels and drawn as a curve; version 64
        /// definitions also create the axes from AxisRows and map curves to them by variable.
        /// Thrown errors end the build and are shown.
        /// </summary>
        private void AddCurvesByFormula(GroupItem groupItem, MainOptions mo, bool scaleByChannel)
        {
            bool isFxDiagram = false;
            bool unsorted = false;
            CHTMath math = new CHTMath();
            SolnoNex.Interpreter interpreter = new SolnoNex.Interpreter();
            if (groupItem.NoChannels == 0)
                return;
            List<double> values = new List<double>();
            try
            {
                ShowTitle(groupItem, mo);
                Channel xChannel = new Channel();
                Measurement m = groupItem.Measurement;
                xChannel = m.Channels[0];
                string record = "";
                // record is the space-separated list of the group's variables in channel order,
                // matching the order of the value array passed to DoCalculation. Example: channels
                // t, a, b give "t a b ".
                foreach (Channel c in groupItem.Channels)
                {
                    record += c.Variable + " ";
                    // With the unit matrix on, each channel's unit name is looked up; found units
                    // are registered with the interpreter under the channel variable so it can
                    // derive formula units later, and unknown units fall back to EmptyUnit.
                    if (definition.UseUnitMatrix)
                    {
                        SolnoNex.Unit unit = SolnoNex.UnitManager.Items.Find(u => u.Name == c.Unit.Trim());
                        if (unit != null)
                        {
                            interpreter.VariableItems.Add(c.Variable, unit);
                            c.UnitMatrix = unit;
                        }
                        else
                            c.UnitMatrix = SolnoNex.UnitManager.EmptyUnit;
                    }
                }
                if (definition.LineRows[0].Formula == "t" || definition.LineRows[0].Formula == "")
                {
                    // Time chart: the X points are built from channel 0's own X and Y arrays.
                    xChannel.Measurepoints = new PointPairList(xChannel.XValues, xChannel.YValues);
                }
                else
                {
                    isFxDiagram = true;
                    int result = math.DefineDataRecord(record);
                    if (result != 0)
                    {
                        throw new Exception(result.ToString("X") + "\n" + Utils.MathGetErrorDescription(result));
                    }
                    // f(x) chart: a clone of channel 0 receives one point per record. A non-zero
                    // DefineDataRecord result or a negative calculation index is thrown with its
                    // hex code and description.
                    xChannel = m.Channels[0].Clone();
                    xChannel.Measurepoints = new PointPairList();
                    xChannel.Measurepoints.Clear();
                    int calcIdx = math.GenerateCalculation(definition.LineRows[0].Formula);
                    if (calcIdx < 0)
                    {
                        throw new Exception(calcIdx.ToString("X") + "\n" + Utils.MathGetErrorDescription(calcIdx));
                    }
                    for (int i = 0; i < m.Channels[0].NoRecords; i++)
                    {
                        values.Clear();
                        foreach (Channel c in groupItem.Channels)
                        {
                            if (c.YValues != null)
                                values.Add(c.YValues[i]);
                            else
                                values.Add(c.Measurepoints[i].Y);
                        }
                        string calc = CheckFormula(values, math, calcIdx);
                        if (calc != "")
                        {
                            // X and Y both hold the computed value and Z keeps the record index i,
                            // so after sorting each point still knows its source record; the
                            // formula rows read Z back as recordIdx. The first failed calculation
                            // ends the X series.
                            xChannel.Measurepoints.Add(Convert.ToDouble(calc), Convert.ToDouble(calc), (double)i);
                        }
                        else
                        {
                            break;
                        }
                    }
                    // FxSort orders the points by X; without it the chart stays unsorted and the
                    // formula channels below use plain point lists instead of thinned arrays.
                    if (General.Mainoptions.FxSort)
                    {
                        xChannel.Sort(SortType.XValues);
                    }
                    else
                    {
                        unsorted = true;
                    }
                }
                GraphPane.XAxis.Title.Text = definition.LineRows[0].Axistitle;
                GraphPane.XAxis.Scale.IsVisible = true;
                GraphPane.XAxis.Tag = xChannel;
                byte procent = 101;
                // Version 64 definitions build the X axis, then one Y or Y2 axis per further
                // AxisRow by the type CreateYAxis returns; the first of these gets the major grid.
                if (definition.Version == 64)
                {
                    definition.AxisRows[0].CreateXAxis(this);
                    for (int r = 1; r < definition.AxisRows.Count; r++)
                    {
                        object newAxis = definition.AxisRows[r].CreateYAxis();
                        if (newAxis.GetType() == typeof(ZGraphYAxis))
                        {
                            ZGraphYAxis zy = (ZGraphYAxis)newAxis;
                            if (r == 1)
                            {
                                zy.MajorGrid.IsVisible = true;
                            }
                            GraphPane.YAxisList.Add(zy);
                        }
                        else
                        {
                            ZGraphY2Axis zy2 = (ZGraphY2Axis)newAxis;
                            if (r == 1)
                                zy2.MajorGrid.IsVisible = true;
                            GraphPane.Y2AxisList.Add(zy2);
                        }
                    }
                }
                for (int row = 1; row < definition.LineRows.Count; row++)
                {
                    Hydrocom6.Data.Linerow lr = definition.LineRows[row];
                    if (lr.Formula != "")
                    {
                        Channel cFormula;
                        // Unsorted f(x) charts store points in a list; otherwise the channel is
                        // sized to the X point count and gets a thinned list over its arrays.
                        if (unsorted)
                        {
                            cFormula = new Channel();
                            cFormula.Measurepoints = new PointPairList();
                            cFormula.SortedX = false;
                        }
                        else
                        {
                            cFormula = new Channel((long)xChannel.Measurepoints.Count);
                            cFormula.FilteredPoints = new FilteredPointList(cFormula.XValues, cFormula.YValues);
                            cFormula.SortedX = true;
                        }
                        cFormula.Description = lr.Axistitle;
                        cFormula.Color = Color.FromName(lr.LineColor);
                        cFormula.Style = ComboBoxTemplates.GetDashStyle(lr.LineStyle);
                        cFormula.Symbol = Channel.GetSymboltype(lr.LineSymbol);
                        cFormula.Width = Convert.ToByte(lr.LineWidth);
                        cFormula.Variable = lr.Variable;
                        cFormula.Parent = m;
                        cFormula.IsCalculated = true;
                        cFormula.Formula = lr.Formula;
                        cFormula.Duration = xChannel.Duration;
                        // Without a unit in the row, the unit comes from a channel whose Variable
                        // equals the formula text, so a formula naming a single variable inherits
                        // its unit.
                        if (lr.LineUnit != "")
                        {
                            cFormula.Unit = lr.LineUnit;
                        }
                        else
                        {
                            foreach (Channel c in m.Channels)
                            {
                                if (c.Variable == cFormula.Formula)
                                    cFormula.Unit = c.Unit;
                            }
                        }
                        // The interpreter derives the formula's unit; when the row names a
                        // different unit of the same Typ, that named unit is used instead so
                        // results come out in it. The channel's Unit text then follows the chosen
                        // unit matrix.
                        if (definition.UseUnitMatrix)
                        {
                            SolnoNex.Unit unit = interpreter.Calculate(cFormula.Formula);
                            if (unit != null)
                            {
                                cFormula.UnitMatrix = unit;
                                if (cFormula.Unit != null && cFormula.Unit.Trim() != unit.Name.Trim())
                                {
                                    SolnoNex.Unit namedUnit = SolnoNex.UnitManager.Items.FirstOrDefault(u => u.Name == cFormula.Unit);
                                    if (namedUnit != null && namedUnit != SolnoNex.UnitManager.EmptyUnit && namedUnit.Typ == unit.Typ)
                                        cFormula.UnitMatrix = namedUnit;
                                }
                            }
                            else
                                cFormula.UnitMatrix = SolnoNex.UnitManager.EmptyUnit;
                            cFormula.Unit = cFormula.UnitMatrix.Name;
                        }
                        groupItem.CalculatedChannels.Add(cFormula);
                        if (isFxDiagram)
                            cFormula.IsFx = true;
                        // The data record is defined again for each row; a failure ends the row
                        // loop, while a failed formula only skips its row, both logged in hex.
                        int defineResult = math.DefineDataRecord(record);
                        if (defineResult != 0)
                        {
                            HTErrorHandler.Writeln("DefineDataRecord " + defineResult.ToString("X"));
                            break;
                        }
                        int formulaIdx = math.GenerateCalculation(lr.Formula);
                        if (formulaIdx < 0)
                        {
                            HTErrorHandler.Writeln("GenerateCalculation " + formulaIdx.ToString("X"));
                        }
                        else
                        {
                            string calc = "";
                            int recordIdx = -1;
                            // Unit conversion applies only when the channel has a real unit
                            // matrix: inputs go through CalculateBaseValue and the result back
                            // through CalculateValueFromBase.
                            bool useUnits = definition.UseUnitMatrix && cFormula.UnitMatrix != SolnoNex.UnitManager.EmptyUnit;
                            ZGraphLine line;
                            for (int k = 0; k < xChannel.NoRecords; k++)
                            {
                                values.Clear();
                                if (!isFxDiagram)
                                {
                                    foreach (Channel c in groupItem.Channels)
                                    {
                                        if (useUnits)
                                            values.Add(c.UnitMatrix.CalculateBaseValue(c.YValues[k]));
                                        else
                                            values.Add(c.YValues[k]);
                                    }
                                }
                                else
                                {
                                    // f(x) record: slot 0 holds the computed X value in place of
                                    // channel 0, and the other channels are read at the record
                                    // index kept in Z rather than at k, since sorting may have
                                    // reordered the points. Example: after sorting, point k = 0
                                    // may carry Z = 7, so record 7 is read.
                                    values.Add(xChannel.Measurepoints[k].X);
                                    recordIdx = Convert.ToInt32(xChannel.Measurepoints[k].Z);
                                    for (int j = 1; j < groupItem.Channels.Count; j++)
                                    {
                                        Channel c = groupItem.Channels[j];
                                        if (useUnits)
                                        {
                                            if (c.YValues != null)
                                                values.Add(c.UnitMatrix.CalculateBaseValue(c.YValues[recordIdx]));
                                            else
                                                values.Add(c.UnitMatrix.CalculateBaseValue(c.Measurepoints[recordIdx].Y));
                                        }
                                        else
                                        {
                                            if (c.YValues != null)
                                                values.Add(c.YValues[recordIdx]);
                                            else
                                                values.Add(c.Measurepoints[recordIdx].Y);
                                        }
                                    }
                                }
                                calc = CheckFormula(values, math, formulaIdx);
                                if (calc != "")
                                {
                                    if (useUnits)
                                        cFormula.AddPoint(xChannel.Measurepoints[k].X, cFormula.UnitMatrix.CalculateValueFromBase(Convert.ToDouble(calc)));
                                    else
                                        cFormula.AddPoint(xChannel.Measurepoints[k].X, Convert.ToDouble(calc));
                                }
                                else
                                {
                                    // The first failed record ends this curve; the points computed
                                    // so far stay.
                                    break;
                                }
                            }
                            if (!unsorted)
                            {
                                // Sorted channels rebuild their thinned list after all points are
                                // added.
                                cFormula.NewFilteredPoints();
                                line = new ZGraphLine(cFormula);
                            }
                            else
                                line = new ZGraphLine(cFormula, true);
                            if (definition.Version >= 64)
                                line.Label.Text = lr.LegendTitle;
                            line.Tag = cFormula;
                            GraphPane.CurveList.Add(line);
                            // Version 64: the curve is registered with every axis whose AxisRow
                            // lists its trimmed variable; with several matches the last one sets
                            // the index, Y2 axes after Y axes. Every Y axis tag must be an AxisRow
                            // and every matching axis a ZGraphYAxis or ZGraphY2Axis for the casts.
                            if (definition.Version == 64)
                            {
                                foreach (YAxis y in GraphPane.YAxisList)
                                {
                                    Hydrocom6.Data.AxisRow ar = (Hydrocom6.Data.AxisRow)y.Tag;
                                    foreach (string variable in ar.AxisChannelsList)
                                    {
                                        if (variable.Trim() == cFormula.Variable.Trim())
                                        {
                                            line.YAxisIndex = GraphPane.YAxisList.IndexOf(y);
                                            line.IsY2Axis = false;
                                            ZGraphYAxis zy = (ZGraphYAxis)y;
                                            zy.Channels.Add(cFormula);
                                        }
                                    }
                                }
                                foreach (Y2Axis y2 in GraphPane.Y2AxisList)
                                {
                                    Hydrocom6.Data.AxisRow ar = (Hydrocom6.Data.AxisRow)y2.Tag;
                                    foreach (string variable in ar.AxisChannelsList)
                                    {
                                        if (variable.Trim() == cFormula.Variable.Trim())
                                        {
                                            if (line.Channel != null)
                                                line.Channel.IsY2Axis = true;
                                            line.IsY2Axis = true;
                                            line.YAxisIndex = GraphPane.Y2AxisList.IndexOf(y2);
                                            ZGraphY2Axis zy2 = (ZGraphY2Axis)y2;
                                            zy2.Channels.Add(cFormula);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Older definitions get one new axis per curve, titled with the
                                // row's axis title and the unit when UnitsOnY is set.
                                line.YAxisIndex = AddYAxis(cFormula, scaleByChannel, false);
                                YAxis y = GraphPane.YAxisList[line.YAxisIndex];
                                if (General.Mainoptions.ShowFullChannelDescription)
                                {
                                    line.Label.Text = line.Channel.Title + " "
                                        + y.Scale.Min.ToString(General.Mainoptions.DecimalsFormat)
                                        + " - " + y.Scale.Max.ToString(General.Mainoptions.DecimalsFormat);
                                }
                                y.Title.Text = cFormula.Description;
                                if (definition != null)
                                {
                                    if (definition.UnitsOnY)
                                        y.Title.Text += " (" + cFormula.Unit + ")";
                                }
                                y.IsAxisSegmentVisible = true;
                                AxisChange();
                                if (!firstadded)
                                {
                                    // RestoreScale runs for the first formula curve only, because
                                    // firstadded stays true afterwards.
                                    RestoreScale();
                                    firstadded = true;
                                }
                                GraphPane.Legend.IsVisible = ShowLegend;
                            }
                        }
                    }
                    SetProcent(row, definition.LineRows.Count, ref procent);
                    Application.DoEvents();
                }
                // No curve at all leaves a message and a hidden placeholder Y axis.
                if (GraphPane.CurveList.Count == 0)
                {
                    SendMessages(new ViewerElementArgs(RMain.NoChannelsCreated, true, true));
                    GraphPane.YAxisList.Add(new YAxis());
                    GraphPane.YAxis.Title.Text = "";
                    GraphPane.YAxis.Scale.IsVisible = false;
                }
                else
                {
                    // For older definitions the X axis is reloaded and retitled after all curves,
                    // and scales are restored, merged by unit when EqualUnitsYScale is set. The X
                    // head-space step is skipped for f(x) charts in both branches.
                    if (definition.Version < 64)
                    {
                        ZGraphXAxis.Load(GraphPane.XAxis);
                        GraphPane.XAxis.Title.Text = definition.LineRows[0].Axistitle;
                        if (General.Mainoptions.EqualUnitsYScale)
                        {
                            RestoreScale(GraphPane);
                            ScaleByUnit();
                        }
                        else if (GraphPane.CurveList.Count > 0)
                            RestoreScale(GraphPane);
                        if (General.Mainoptions.XAxisWithoutHeadSpace && !General.Mainoptions.ScaleManual && !isFxDiagram)
                            ZGraphXAxis.SeScaleMaxByChannels(GraphPane);
                    }
                    else
                    {
                        Hydrocom6.Data.AxisRow xRow = definition.AxisRows[0];
                        if (xRow.AxisAutoScale)
                            if (General.Mainoptions.XAxisWithoutHeadSpace && !General.Mainoptions.ScaleManual && !isFxDiagram)
                                ZGraphXAxis.SeScaleMaxByChannels(GraphPane);
                    }
                }
                AxisChange();
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Resets the pane to the empty look: no title, curves, axes or objects, one hidden Y axis
        /// carrying the major grid, a blank hidden X axis, and the pane as current object.
        /// HY5Description is added back and blanked because clearing GraphObjList removed it.
        /// </summary>
        private void EmptyPane()
        {
            GraphPane.Title.Text = "";
            GraphPane.CurveList.Clear();
            GraphPane.YAxisList.Clear();
            GraphPane.Y2AxisList.Clear();
            GraphPane.GraphObjList.Clear();
            YAxis y = new YAxis("");
            y.Scale.IsVisible = false;
            y.MajorGrid.IsVisible = true;
            GraphPane.YAxisList.Add(y);
            GraphPane.XAxis.Title.Text = "";
            GraphPane.XAxis.Scale.IsVisible = false;
            Currentobject = GraphPane;
            GraphPane.GraphObjList.Add(HY5Description);
            HY5Description.Text = "";
        }

        /// <summary>
        /// Puts the curve on the given axis, found by reference, first among the Y axes and then
        /// among the Y2 axes; the axis title gets " - " and the channel variable appended, and the
        /// axis records the channel. Returns false for null or an axis not in the pane, leaving the
        /// curve unchanged. The found axis must be a ZGraphYAxis or ZGraphY2Axis.
        /// </summary>
        public bool AddLineToYAxis(ZGraphLine l, ZedGraph.Axis dropAxis)
        {
            if (dropAxis != null)
            {
                for (int i = 0; i < GraphPane.YAxisList.Count; i++)
                {
                    ZedGraph.Axis y = GraphPane.YAxisList[i];
                    if (y == dropAxis)
                    {
                        l.YAxisIndex = i;
                        y.Title.Text += " - " + l.Channel.Variable;
                        ZGraphYAxis zy = (ZGraphYAxis)y;
                        zy.Channels.Add(l.Channel);
                        return true;
                    }
                }
                for (int i = 0; i < GraphPane.Y2AxisList.Count; i++)
                {
                    ZedGraph.Axis y2 = GraphPane.Y2AxisList[i];
                    if (y2 == dropAxis)
                    {
                        l.YAxisIndex = i;
                        l.IsY2Axis = true;
                        l.Channel.IsY2Axis = true;
                        y2.Title.Text += " - " + l.Channel.Variable;
                        ZGraphY2Axis zy2 = (ZGraphY2Axis)y2;
                        zy2.Channels.Add(l.Channel);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the index of the channel's axis within YAxisList or, when c.IsY2Axis ends up
        /// true, within Y2AxisList. With EqualUnitsYAxis the axis of the first other curve with the
        /// same unit is reused and its title gets the variable prefixed. Otherwise a new axis is
        /// made from a stored file: "y" plus the variable as a Y axis, else "y2" plus the variable
        /// as a Y2 axis, else a plain Y axis.
        /// </summary>
        public int AddYAxis(Channel c, bool scalemanual, bool addUnits)
        {
            c.IsY2Axis = false;
            if (General.Mainoptions.EqualUnitsYAxis)
            {
                foreach (LineItem l in GraphPane.CurveList)
                {
                    if (l is ZGraphLine)
                    {
                        ZGraphLine zl = (ZGraphLine)l;
                        if (zl.Channel != null)
                        {
                            if (!zl.Channel.Equals(c))
                            {
                                if (zl.Channel.Unit == c.Unit)
                                {
                                    if (!zl.IsY2Axis)
                                    {
                                        YAxis y = GraphPane.YAxisList[zl.YAxisIndex];
                                        y.ResetAutoScale(GraphPane, CreateGraphics());
                                        y.Title.Text = c.Variable + " - " + y.Title.Text;
                                        ZGraphYAxis zy = (ZGraphYAxis)y;
                                        zy.Channels.Add(c);
                                        return zl.YAxisIndex;
                                    }
                                    Y2Axis y2 = GraphPane.Y2AxisList[zl.YAxisIndex];
                                    y2.ResetAutoScale(GraphPane, CreateGraphics());
                                    y2.Title.Text = c.Variable + " - " + y2.Title.Text;
                                    ZGraphY2Axis zy2 = (ZGraphY2Axis)y2;
                                    zy2.Channels.Add(c);
                                    return zl.YAxisIndex;
                                }
                            }
                        }
                    }
                }
            }
            // Example for variable p1: DefKBFFolder + "yp1.xml" is tried, then "y2p1.xml"; IsUpper
            // switches to DefKBFFolderUpper. The fallback axis keeps the last name tried, "y2p1".
            ZedGraph.Axis axis = null;
            string axisName = "y" + c.Variable;
            string axisFile = General.DefKBFFolder + axisName + ".xml";
            if (c.IsUpper)
                axisFile = General.DefKBFFolderUpper + axisName + ".xml";
            if (File.Exists(axisFile))
            {
                ZGraphYAxis zy = new ZGraphYAxis(axisName, c);
                zy.Load();
                axis = zy;
            }
            else
            {
                axisName = "y2" + c.Variable;
                axisFile = General.DefKBFFolder + axisName + ".xml";
                if (c.IsUpper)
                    axisFile = General.DefKBFFolderUpper + axisName + ".xml";
                if (File.Exists(axisFile))
                {
                    ZGraphY2Axis zy2 = new ZGraphY2Axis(axisName, c);
                    zy2.Load();
                    axis = zy2;
                    c.IsY2Axis = true;
                }
                else
                {
                    ZGraphYAxis zy = new ZGraphYAxis(axisName, c);
                    zy.Load();
                    axis = zy;
                }
            }
            // Manual scaling copies the channel's MinScale and MaxScale and titles the axis with
            // its Description, or with its Variable when that is blank.
            if (scalemanual)
            {
                axis.Scale.Max = c.MaxScale;
                axis.Scale.Min = c.MinScale;
                if (c.Description.Trim() == "")
                    axis.Title.Text = c.Variable;
                else
                    axis.Title.Text = c.Description;
                if (addUnits)
                    axis.Title.Text += " (" + c.Unit + ")";
            }
            if (General.Mainoptions.UnitOnAxis && c.Unit.Trim() != "")
                axis.Title.Text += " (" + c.Unit + ")";
            axis.IsVisible = General.Mainoptions.LegendXYaxis;
            int index = -1;
            if (!c.IsY2Axis)
            {
                GraphPane.YAxisList.Add((YAxis)axis);
                index = GraphPane.YAxisList.IndexOf((YAxis)axis);
                // The first Y axis carries the grid settings and the zero line option.
                if (index == 0)
                {
                    ZGraphAxis.SetGrid(ref axis, GridProperties);
                    axis.MajorGrid.IsZeroLine = General.Mainoptions.ZerolineShow;
                }
            }
            else
            {
                GraphPane.Y2AxisList.Add((Y2Axis)axis);
                index = GraphPane.Y2AxisList.IndexOf((Y2Axis)axis);
            }
            return index;
        }

        /// <summary>
        /// With EqualUnitsYScale, Y axes whose tag is a Channel are grouped by unit, and each group
        /// gets one common range, the union of their scales, with auto scaling switched off.
        /// AxisChange runs first so the auto scales are current. Example: two axes of one unit at
        /// 0..5 and -2..3 both become -2..5. Y2 axes and axes without a Channel tag are left as
        /// they are.
        /// </summary>
        private void ScaleByUnit()
        {
            if (!General.Mainoptions.EqualUnitsYScale)
                return;
            List<string> units = new List<string>();
            foreach (YAxis y in GraphPane.YAxisList)
            {
                if (y.Tag is Channel)
                {
                    Channel c = (Channel)y.Tag;
                    if (!units.Contains(c.Unit))
                        units.Add(c.Unit);
                }
            }
            AxisChange();
            foreach (string unit in units)
            {
                double min = double.MaxValue;
                double max = double.MinValue;
                foreach (YAxis y in GraphPane.YAxisList)
                {
                    if (y.Tag is Channel)
                    {
                        Channel c = (Channel)y.Tag;
                        if (c.Unit == unit)
                        {
                            if (y.Scale.Min < min)
                                min = y.Scale.Min;
                            if (y.Scale.Max > max)
                                max = y.Scale.Max;
                        }
                    }
                }
                foreach (YAxis y in GraphPane.YAxisList)
                {
                    if (y.Tag is Channel)
                    {
                        Channel c = (Channel)y.Tag;
                        if (c.Unit == unit)
                        {
                            y.Scale.MinAuto = false;
                            y.Scale.MaxAuto = false;
                            y.Scale.Max = max;
                            y.Scale.Min = min;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports value as a percentage of max, truncated to a byte, and only when it differs from
        /// the last reported value. Example: row 3 of 8 gives 37.5, sent as 37.
        /// </summary>
        private void SetProcent(double value, double max, ref byte procentOld)
        {
            if (OnProgressChanged != null)
            {
                byte procent = (byte)(value * (100d / max));
                if (procentOld != procent)
                {
                    OnProgressChanged(procent);
                    procentOld = procent;
                }
            }
        }

        /// <summary>
        /// Gives each non-time, non-calculated channel the palette color at startIndex before
        /// c.Load(false) runs; the index moves on only when Load returns false, otherwise the next
        /// channel gets the same palette entry. An index past the end of HTColors throws and is
        /// shown.
        /// </summary>
        private void LoadChannelproperties(List<Channel> channels, int startIndex)
        {
            try
            {
                foreach (Channel c in channels)
                {
                    if (!c.IsTimechannel && !c.IsCalculated)
                    {
                        c.Color = Color.FromName(General.Mainoptions.HTColors[startIndex]);
                        if (!c.Load(false))
                        {
                            startIndex++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }

        private string CheckFormula(List<double> values, CHTMath math, int calcIdx)
        {
            int result = 0;
            try
            {
                float[] record = new float[values.Count];
                for (int i = 0; i < record.Length; i++)
                    record[i] = (float)values[i];
                float value = 0f;
                result = math.DoCalculation(calcIdx, ref record, ref value);
                if (result == 0)
                    return value.ToString();
                HTErrorHandler.Writeln(new Exception(result.ToString("X")));
                return "";
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
                return "";
            }
        }

        /// <summary>
        /// Appends the measurement to the titles. With ShowFilenameAbove the file name, or the
        /// measurement name, and optionally the date go into HY5Description. The pane title becomes
        /// the definition's name, or otherwise gets the file or measurement name appended. If
        /// another group item holds the same measurement, the method returns at the first such
        /// check; a return in the first block also skips the pane title.
        /// </summary>
        private void ShowTitle(GroupItem gi, MainOptions mo)
        {
            if (General.Mainoptions.ShowFilenameAbove)
            {
                if (gi.NoChannels > 0)
                {
                    foreach (GroupItem item in lineGroups.GroupItems)
                    {
                        if (gi != item)
                            if (item.Measurement == gi.Measurement)
                                return;
                    }
                    if (gi.Measurement.FileMeasurement != null)
                        HY5Description.Text += Utils.GetFilenameOnly(gi.Measurement.FileMeasurement.FullName, false) + " ";
                    else
                        HY5Description.Text += gi.Measurement.Name;
                    if (General.Mainoptions.ShowFiledate)
                        HY5Description.Text += "(" + gi.Measurement.Date + ") ";
                }
            }
            if (definition != null)
            {
                GraphPane.Title.Text = definition.Name;
            }
            else
            {
                if (gi.NoChannels > 0)
                {
                    foreach (GroupItem item in lineGroups.GroupItems)
                    {
                        if (gi != item)
                            if (item.Measurement == gi.Measurement)
                                return;
                    }
                    if (General.Mainoptions.ShowFilename)
                    {
                        if (gi.Measurement.FileMeasurement != null)
                        {
                            GraphPane.Title.Text += gi.Measurement.FileMeasurement.Name + " ";
                            if (General.Mainoptions.ShowFiledate)
                                GraphPane.Title.Text += "(" + gi.Measurement.Date + ") ";
                        }
                        else
                            GraphPane.Title.Text += gi.Measurement.Name + " ";
                    }
                    else
                        GraphPane.Title.Text += gi.Measurement.Name + " ";
                }
            }
        }

        /// <summary>
        /// Rebuilds all curves. Formula mode allows one group at most; with more it shows
        /// WrongNoMeasurements and sets the definition field to null without touching the pane.
        /// Otherwise the pane is emptied and, when channels exist, each group is drawn by formula
        /// or by default.
        /// </summary>
        private void SetDefinition(bool byFormula)
        {
            if (byFormula)
            {
                if (lineGroups.GroupItems.Count > 1)
                {
                    MessageBox.Show(RMain.WrongNoMeasurements, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    definition = null;
                    return;
                }
            }
            EmptyPane();
            if (lineGroups.NoChannels > 0)
            {
                GraphPane.YAxisList.Clear();
                GraphPane.XAxis.Scale.IsVisible = true;
                foreach (GroupItem gi in lineGroups.GroupItems)
                {
                    if (byFormula)
                        AddCurvesByFormula(gi, General.Mainoptions, false);
                    else
                        AddCurvesByDefault(gi, false, null);
                }
            }
        }

        /// <summary>
        /// Recomputes a calculated channel from its saved node: the formula runs record by record
        /// over all channels of the measurement, with the record's values in channel order. A
        /// failed record throws with its hex code; the catch shows it and the channel is not added.
        /// On success its thinned list spans the full X range, and smoothing and slide from the
        /// node are applied.
        /// </summary>
        private void AddCalculatedChannel(XmlNode channelNode, List<Channel> addChannels, Measurement m)
        {
            SaveForUndo(false);
            Channel calcChannel = new Channel(m.NoRecords);
            calcChannel.Load(channelNode, false);
            calcChannel.Duration = m.Channels[0].Duration;
            calcChannel.Parent = m;
            CHTMath math = new CHTMath();
            float value = 0f;
            string record = "";
            foreach (Channel c in m.Channels)
                record += c.Variable + " ";
            int result = math.DefineDataRecord(record);
            int calcIdx = math.GenerateCalculation(calcChannel.Formula);
            // The array holds one value per channel in m.Channels, in the order of the data
            // record.
            float[] values = new float[m.Channels.Count];
            if (OnBeginAddMeasurement != null)
                OnBeginAddMeasurement(m, new EventArgs());
            if (OnSendMessage != null)
                OnSendMessage(this, new ViewerElementArgs(RMain.AddCalculatedChannel));
            try
            {
                byte procent = 0;
                for (int r = 0; r < m.Channels[0].NoRecords; r++)
                {
                    for (int s = 0; s < m.Channels.Count; s++)
                        values[s] = (float)m.Channels[s].YValues[r];
                    result = math.DoCalculation(calcIdx, ref values, ref value);
                    if (result == 0)
                    {
                        // X is read from slot 0 after the call, which receives the array by
                        // reference; Y is the result, and the channel's statistics take it in.
                        calcChannel.XValues[r] = values[0];
                        calcChannel.YValues[r] = value;
                        calcChannel.SetStatistic((double)value);
                        SetProcent(r, m.Channels[0].NoRecords, ref procent);
                    }
                    else
                        throw new Exception(result.ToString("X"));
                }
                calcChannel.FilteredPoints = new FilteredPointList(calcChannel.XValues, calcChannel.YValues);
                calcChannel.FilteredPoints.SetBounds(calcChannel.XValues[0], calcChannel.XValues[calcChannel.XValues.Length - 1], noFilterPoints);
                addChannels.Add(calcChannel);
                AddSmoothingChannel(channelNode, addChannels, calcChannel);
                CheckForSliding(calcChannel);
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
            if (OnEndAddMeasurement != null)
                OnEndAddMeasurement(m, new ViewerElementArgs(RMain.ReadyLoadMeasurement));
        }

        /// <summary>
        /// Reads the first child of the channel node: with attributes, attribute 0 is the smoothing
        /// count and attribute 1 the mean value mode, and its own first child holds the smoothed
        /// channel's settings. parentChannel.Smooth fills the new channel, which is linked back
        /// through SmoothParent and recorded in the parent's SmoothDef, then any stored slide is
        /// applied. A first child without attributes means no smoothing.
        /// </summary>
        private void AddSmoothingChannel(XmlNode channelNode, List<Channel> addChannels, Channel parentChannel)
        {
            XmlNode smoothNode = channelNode.ChildNodes[0];
            if (smoothNode.Attributes.Count > 0)
            {
                int smoothCount = Convert.ToInt32(smoothNode.Attributes[0].Value);
                General.MeanvalueModus modus = Smoothdefinition.GetModusByString(smoothNode.Attributes[1].Value);
                Channel smoothChannel = new Channel((long)parentChannel.NoRecords);
                smoothChannel.Load(smoothNode.ChildNodes[0], false);
                smoothChannel.IsSmooth = true;
                parentChannel.Smooth(modus, smoothCount, smoothChannel);
                smoothChannel.SmoothParent = parentChannel;
                smoothChannel.Parent = parentChannel.Parent;
                addChannels.Add(smoothChannel);
                parentChannel.SmoothDef = new Smoothdefinition(smoothCount, smoothChannel, modus);
                CheckForSliding(smoothChannel);
            }
        }

        /// <summary>
        /// Applies a stored slide once: the value is handed to AddX after SlideValue is zeroed, so
        /// a second call on the same channel does nothing. Example: SlideValue 2.5 leads to
        /// AddX(2.5) and SlideValue 0.
        /// </summary>
        private void CheckForSliding(Channel c)
        {
            if (c.SlideValue != 0)
            {
                double slide = c.SlideValue;
                c.SlideValue = 0;
                c.AddX(slide);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ViewerLine";
            this.Size = new System.Drawing.Size(134, 115);
            this.ResumeLayout(false);
        }
        #endregion
        #region Axis Events

        /// <summary>
        /// Formats X tick labels. In date or time mode a label is the measurement's Date plus val
        /// seconds, but only when all curves come from one measurement; mixed sources fall back to
        /// the plain number. Every curve is cast to ZGraphLine for that check. Otherwise val is
        /// converted to minutes or hours if requested, and a scale format containing 'f' sets fixed
        /// decimals.
        /// </summary>
        private string XAxis_ScaleFormatEvent
            (GraphPane pane,
            ZedGraph.Axis axis,
            double val, int index)
        {
            if (GraphPane.CurveList.Count <= 0)
                return val.ToString();

            bool scaleByDate = ZGraphXAxis.ScaleAsDatetime;
            if (ScaleAsDateTime || OnlyTime)
            {
                Measurement m = ((ZGraphLine)GraphPane.CurveList[0]).Channel.Parent;
                foreach (ZGraphLine l in GraphPane.CurveList)
                {
                    if (l.Channel.Parent != m)
                        return val.ToString();
                }

                DateTime dtStart = Convert.ToDateTime(m.Date);
                dtStart = dtStart.AddSeconds(val);
                string format = "HH:mm:ss";
                // Precision follows the major step: 1 s or more shows seconds, from 0.1 tenths,
                // from 0.01 hundredths, smaller steps milliseconds. Example: a step of 0.05 gives
                // "HH:mm:ss.ff".
                if (GraphPane.XAxis.Scale.MajorStep >= 1)
                    format = "HH:mm:ss";
                else if (GraphPane.XAxis.Scale.MajorStep >= 0.1)
                    format = "HH:mm:ss.f";
                else if (GraphPane.XAxis.Scale.MajorStep >= 0.01)
                    format = "HH:mm:ss.ff";
                else
                    format = "HH:mm:ss.fff";
                // Time only, or the date and the time on two lines.
                if (OnlyTime)
                    return dtStart.ToString(format);
                else
                    return dtStart.ToString("dd.MM.yyyy") + "\r\n" + dtStart.ToString(format);
            }
            else
            {
                if (ScaleAsMinutes)
                {
                    val = val / 60;
                }
                if (ScaleAsHours)
                    val = val / 3600;
                // The digits after the first character give the decimals; "f2" yields
                // "0.".PadRight(4, '0') = "0.00", so 1.5 prints as "1.50".
                if (axis.Scale.Format.Contains('f'))
                {
                    int decimals = int.Parse(axis.Scale.Format.Substring(1));
                    string format = "0.";
                    return val.ToString(format.PadRight(decimals + 2, '0'));
                }
                else
                    return val.ToString();
            }
            
        }
        #endregion
    }
}
