/*
 * Edits the general look of one chart viewer's graph and lists its elements for quick editing. The
 * constructor clones the viewer's grid settings, and LoadValues copies the chart pane into the
 * preview control and fills every input from it. While the user changes inputs, drawPreview and
 * drawTitle change only the preview pane and the working grid copy; OK then runs SaveValues, which
 * moves those parts back onto the original pane and viewer. The Elements tab works differently:
 * double click and the context menu act at once on the original chart's axes, curves and objects,
 * raising OnSaveForUndo first and OnRemovelastUndo when an edit dialog is not confirmed. The
 * changes flag keeps drawPreview idle until loading has finished.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Hydrocom6.Resources;
using ZedGraph;
using Hydrocom6.Intern;

namespace Hydrocom6.Forms.ViewerZGraph
{
    public partial class FrmGeneral : Form
    {
        #region Definitions
        /// <summary>
        /// Raised before an element is changed, so that an undo state can be saved
        /// </summary>
        internal event Hydrocom6.Intern.Viewer.CloneEventHandler OnSaveForUndo;
        /// <summary>
        /// Raised when an edit was not confirmed, so that the last undo state can be dropped
        /// </summary>
        public event EventHandler OnRemovelastUndo;
        /// <summary>
        /// Raised to show a status message
        /// </summary>
        internal event Hydrocom6.Intern.Viewer.ViewerEventHandler OnShowMessage;

        /// <summary>
        /// The viewer being edited; its GridProperties, GradientAngle and PropertieFile are read
        /// here and written back on OK or Save.
        /// </summary>
        private Hydrocom6.Intern.ViewerZedGraph oldViewerZedGraph;
        /// <summary>
        /// Same object as oldViewerZedGraph, seen as a ZedGraphControl; it is refreshed after each
        /// element change so the real chart shows it at once.
        /// </summary>
        private ZedGraphControl oldZedGraph;
        /// <summary>
        /// The original pane. Element edits change it directly, while title, border, fill, grid and
        /// legend reach it only through SaveValues.
        /// </summary>
        private GraphPane oldPane;
        /// <summary>
        /// Working copy from GridProperties.Clone(); drawPreview writes into it and SaveValues
        /// assigns it to the viewer, so Cancel never reassigns the viewer's grid.
        /// </summary>
        private Hydrocom6.Data.Gridproperties newGrid;
        /// <summary>
        /// Working gradient angle, taken from numGradientangle on each drawPreview and written to
        /// the viewer on OK or passed to Save.
        /// </summary>
        private float gradientAngle;
        /// <summary>
        /// Stays false until LoadValues has filled all inputs, because setting those inputs raises
        /// their change events; without it drawPreview would rebuild the preview from half-loaded
        /// values.
        /// </summary>
        private bool changes = false;

        #endregion

        #region Properties

        /// <summary>
        /// Exposes the working angle, which is only copied to the viewer in SaveValues.
        /// </summary>
        public float GradientAngle
        {
            get { return gradientAngle; }
            set { gradientAngle = value; }
        }
        #endregion

        /// <summary>
        /// Order matters: controls must exist before the groups are rebuilt, the grid clone and
        /// gradient angle must be set before LoadValues reads them, and LoadValues runs last.
        /// </summary>
        internal FrmGeneral(Hydrocom6.Intern.ViewerZedGraph vz)
        {
            InitializeComponent();
            // Mono: a ListViewGroup read from the resources keeps an item list of the wrong kind,
            // and items put into it break the list; each is replaced by a new one of the same name.
            ListViewGroup[] groups = new ListViewGroup[livElements.Groups.Count];
            // Copies only Name and Header, so AddItem can still find the groups by name through
            // Groups["Axis"] and the like.
            for (int i = 0; i < groups.Length; i++) groups[i] = new ListViewGroup(livElements.Groups[i].Name, livElements.Groups[i].Header);
            livElements.Groups.Clear();
            livElements.Groups.AddRange(groups);
            oldViewerZedGraph = vz;
            // For histogram viewers the window title is replaced; all other viewers keep the title
            // from the resources.
            if (vz is Hydrocom6.Intern.ViewerHisto) this.Text = RMain.Histogram;
            oldZedGraph = vz;
            oldPane = oldZedGraph.GraphPane;
            // Fills the frame width combo with the entries 0 to 10; cobWidth_DrawItem draws them
            // as lines.
            ComboBoxTemplates.WidthLoad(cobWidth, 0, 10);
            // These label tooltips only state ranges as text; the limits actually enforced are the
            // Minimum and Maximum set on each NumericUpDown.
            totGeneral.SetToolTip(labAngle,RMain.RangeFrom + " 0 - 360°");
            totGeneral.SetToolTip(labGradientangle, RMain.RangeFrom + " 0 - 360°");
            totGeneral.SetToolTip(labDotpitch, RMain.RangeFrom + " 0 - 20");
            totGeneral.SetToolTip(labGridwidth, RMain.RangeFrom + " 1 - 10");
            totGeneral.SetToolTip(labShadow, RMain.RangeFrom + " 0 - 1");
            totGeneral.SetToolTip(butDelete, RMain.PropertiesDelete);
            totGeneral.SetToolTip(butSave, RMain.PropertiesDefault);
            totGeneral.SetToolTip(butFont, RMain.FontSelection);
            newGrid=oldViewerZedGraph.GridProperties.Clone();
            gradientAngle = oldViewerZedGraph.GradientAngle;
            // First guess at the border width; LoadValues overwrites it with 0 when the border is
            // hidden.
            cobWidth.Text = ((ZedGraph.PaneBase)oldPane).Border.Width.ToString();
            // Delete is only offered while a saved properties file exists on disk.
            butDelete.Enabled = File.Exists(oldViewerZedGraph.PropertieFile);
            //No mouse menu in the preview while editing
            zControl.ContextMenu = null;
            // Both menu properties are cleared so the preview offers no right-click menu.
            zControl.ContextMenuStrip = null;
            LoadValues();
        }

        private void FrmGeneral_Load(object sender, EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }


        #region Preview
        /// <summary>
        /// Copies the original pane into the preview and sets every input from it.
        /// </summary>
        private void LoadValues()
        {
            System.Drawing.Font tf;
            try
            {
                // PolyObj items are taken out of the original list before the pane is cloned and
                // then added back to both lists, so the preview and the original hold the same
                // PolyObj instances, not copies. They come back at the end of the list: [Text,
                // Poly, Line] becomes [Text, Line, Poly]. Any exception here is swallowed and the
                // preview keeps its previous pane.
                List<PolyObj> addPolyObject = new List<PolyObj>();
                foreach (GraphObj obj in oldZedGraph.GraphPane.GraphObjList)
                {
                    if (obj is PolyObj) addPolyObject.Add((PolyObj)obj);
                }
                foreach (PolyObj polyObject in addPolyObject)  oldZedGraph.GraphPane.GraphObjList.Remove(polyObject);
                zControl.GraphPane = oldZedGraph.GraphPane.Clone();
                foreach (PolyObj polyObject in addPolyObject)
                {
                    oldZedGraph.GraphPane.GraphObjList.Add(polyObject);
                    zControl.GraphPane.GraphObjList.Add(polyObject);                  
                }
            } catch { }
            // txtLabel acts as the title sample: its font, fore color and back color are later
            // read by drawTitle to build the preview title.
            txtLabel.Text = oldPane.Title.Text;
            txtLabel.Font = Data.ZGraphFont.ConvertToFont(oldPane.Title.FontSpec);
            txtLabel.ForeColor = oldPane.Title.FontSpec.FontColor;
            txtLabel.BackColor = oldPane.Title.FontSpec.Fill.Color;
            txtFont.Text=txtLabel.Font.Name;
            // The font box shows only the family in a fixed 9 point size, whatever the real title
            // size is.
            txtFont.Font = new System.Drawing.Font(txtLabel.Font.FontFamily.Name, 9);
            // Overwritten further down by newGrid.GridColor, so the viewer's grid settings decide
            // the grid color shown.
            cobGridColor.SelectedColor = oldPane.XAxis.MajorGrid.Color;
            cobTitleBackColor.SelectedColor = oldPane.Title.FontSpec.Fill.Color;
            cobTitleBackColor.Text = oldPane.Title.FontSpec.Fill.Color.Name;
            // NumericUpDown throws ArgumentOutOfRangeException for values outside its range, here
            // 0 to 1 for the shadow and -360 to 360 for the angle.
            numShadow.Value = (decimal)oldPane.Title.FontSpec.DropShadowOffset;
            numAngle.Value = (decimal)oldPane.Title.FontSpec.Angle;
            cobFrameColor.SelectedColor = oldPane.Border.Color;
            cobFrameColor.Text = oldPane.Border.Color.Name;
            // A hidden border is shown as width 0; drawPreview turns width 0 back into a hidden
            // border.
            if(oldPane.Border.IsVisible) 
                cobWidth.Text = oldPane.Border.Width.ToString();
            else
                cobWidth.Text = "0";
            cobMainColor.SelectedColor = oldPane.Chart.Fill.Color;
            cobGradientColor.SelectedColor = oldPane.Chart.Fill.SecondaryValueGradientColor;
            // The gradient box is checked only when the two fill colors differ, e.g. white and
            // white gives unchecked. Unchecking it runs chkShowgradient_CheckedChanged, but
            // drawPreview still returns early because changes is false.
            chkShowgradient.Checked = oldPane.Chart.Fill.Color != oldPane.Chart.Fill.SecondaryValueGradientColor;
            numGradientangle.Value = (decimal)gradientAngle;
            cobGridColor.SelectedColor = newGrid.GridColor;
            numGridwidth.Value = (decimal)newGrid.PenWidth;
            numDotpitch.Value = (decimal)newGrid.DashOff;
            chkFinegrid.Checked = newGrid.MinorVisible;
            chkGridVisible.Checked = newGrid.MajorVisible;
            chkShowlegend.Checked = oldPane.Legend.IsVisible;
            // Index order 0 to 7 must match the switch in drawPreview; a legend position not
            // listed leaves the combo selection unchanged.
            switch (oldPane.Legend.Position)
            {
                case LegendPos.Top: cobLegendPosition.SelectedIndex = 0; break;
                case LegendPos.TopCenter: cobLegendPosition.SelectedIndex = 1; break;
                case LegendPos.TopFlushLeft: cobLegendPosition.SelectedIndex = 2; break;
                case LegendPos.Left: cobLegendPosition.SelectedIndex = 3; break;
                case LegendPos.Right: cobLegendPosition.SelectedIndex = 4; break;
                case LegendPos.Bottom: cobLegendPosition.SelectedIndex = 5; break;
                case LegendPos.BottomCenter: cobLegendPosition.SelectedIndex = 6; break;
                case LegendPos.BottomFlushLeft: cobLegendPosition.SelectedIndex = 7; break;
            }
            // The legend box shows the family at 9 points while Tag keeps the real size in points;
            // drawPreview and butFontLegend_Click read the size back from Tag.
            tf = Data.ZGraphFont.ConvertToFont(oldPane.Legend.FontSpec);
            txtLegendFont.Font = new System.Drawing.Font(tf.FontFamily, 9);
            txtLegendFont.Tag = tf.SizeInPoints;
            txtLegendFont.ForeColor = oldPane.Legend.FontSpec.FontColor;
            txtLegendFont.Text = txtLegendFont.Font.FontFamily.Name;
            // Shrinking and restoring the width makes the preview control go through its resize
            // handling once with the newly assigned pane.
            zControl.Width -= 1;
            zControl.Width += 1;
            // Fills the Elements tab, then enables preview redraws for all later input changes.
            LoadElements();
            changes = true;
        }
        /// <summary>
        /// Apply the preview's properties to the chart
        /// and the grid properties to the viewer
        /// </summary>
        private void SaveValues()
        {
            // Only these parts move back: title font and text, border, chart fill, grid on the X
            // axis and the first Y axis, and legend visibility, font and position. Other axes are
            // not given the grid here.
            oldPane.Title.FontSpec = zControl.GraphPane.Title.FontSpec;
            oldPane.Title.Text = zControl.GraphPane.Title.Text;
            oldPane.Border = zControl.GraphPane.Border;
            oldPane.Chart.Fill = zControl.GraphPane.Chart.Fill;
            oldPane.Chart.Fill.SecondaryValueGradientColor = zControl.GraphPane.Chart.Fill.SecondaryValueGradientColor;
            ZedGraph.XAxis xAxis = oldPane.XAxis;
            // SetGrid takes its axis by ref, and a property cannot be passed by ref, so a local
            // variable is used.
            Hydrocom6.Data.ZGraphXAxis.SetGrid(ref xAxis, newGrid);
            ZedGraph.Axis yAxis = oldPane.YAxis;
            Hydrocom6.Data.ZGraphAxis.SetGrid(ref yAxis, newGrid);
            oldViewerZedGraph.GridProperties = newGrid;
            oldViewerZedGraph.GradientAngle = gradientAngle;
            oldPane.Legend.IsVisible = zControl.GraphPane.Legend.IsVisible;
            oldPane.Legend.FontSpec=zControl.GraphPane.Legend.FontSpec;
            oldPane.Legend.Position=zControl.GraphPane.Legend.Position;
            // Redraws the original chart with the applied values.
            oldZedGraph.Refresh();
        }

        #endregion

        #region Button Main
        /// <summary>
        /// SaveValues must run before the form is disposed, since it reads from the preview
        /// control.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            SaveValues();
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }

        /// <summary>
        /// Drops the preview, so the general settings stay as they were; changes made on the
        /// Elements tab were already applied to the chart and remain.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
        #endregion

        #region Help
        /// <summary>
        /// The help topic depends on the open tab: index 1 is the Elements tab. A language-specific
        /// help file under the startup folder is used when it exists, otherwise the default file.
        /// </summary>
        private void FrmGeneral_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string fname = "10094";
            if (tabMain.SelectedIndex == 1) fname = "10941";
            if (!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + Hydrocom6.Intern.General.Language + ".chm"))
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, fname);
            else
                Help.ShowHelp(this, "Help\\Hydrocom6" + Hydrocom6.Intern.General.Language + ".chm", HelpNavigator.TopicId, fname);
        }

        private void FrmGeneral_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 shows the same topic as the title bar help button.
            FrmGeneral_HelpButtonClicked(this, new System.ComponentModel.CancelEventArgs());
        }
        #endregion

        #region Subchart buttons
        /// <summary>
        /// Save properties immediately and enable delete button
        /// </summary>
        private void butSave_Click(object sender, EventArgs e)
        {
            // Stores the preview's state with the working angle and grid, not the original pane;
            // on success the file now exists, so Delete is enabled.
            if (oldViewerZedGraph.Save(zControl, gradientAngle, newGrid))
            {
                butDelete.Enabled = true;
                if (OnShowMessage != null) OnShowMessage(this, new Hydrocom6.Intern.ViewerElementArgs(RMain.PropertiesSaved));
            }
        }

        private void butDelete_Click(object sender, EventArgs e)
        {
            // The file is moved to the recycle bin, and its existence is checked again; if it is
            // still there, Delete stays enabled and a second message reports that it was not
            // removed.
            string fn = oldViewerZedGraph.PropertieFile;
            if (File.Exists(fn))
            {
                Utils.DeleteToRecylceBin(fn);
                if (OnShowMessage != null) OnShowMessage(this, new Hydrocom6.Intern.ViewerElementArgs(RMain.PropertiesDeleted));
                butDelete.Enabled = File.Exists(fn);
                if (butDelete.Enabled)
                    if (OnShowMessage != null) OnShowMessage(this, new Hydrocom6.Intern.ViewerElementArgs(RMain.PropertiesUndeleted));
            }
        }
        #endregion

        #region Elements

        /// <summary>
        /// Rebuilds the whole list on every call, so it is run after each change to show current
        /// visibility and colors.
        /// </summary>
        private void LoadElements()
        {
            livElements.Items.Clear();
            // Y axes come first, then Y2 axes; the X axis is never listed.
            foreach (ZedGraph.YAxis ax in oldPane.YAxisList) AddItem(ax);
            foreach (ZedGraph.Axis ay in oldPane.Y2AxisList) AddItem(ay);
            foreach (ZedGraph.CurveItem vz in oldPane.CurveList)
            {
                // Bar curves are left out here, and AddItem also skips them.
                if (!(vz is ZedGraph.BarItem)) AddItem(vz);
            }
            foreach (GraphObj go in oldPane.GraphObjList)
            {
                if (go is Data.ZGraphText)
                {
                    Data.ZGraphText zd = go as Data.ZGraphText;
                    // Texts that belong to a difference, difference spot, spotline or arrow are
                    // left out because their owner gets its own row.
                    if (!zd.IsDifference && !zd.IsDifferenceSpot && !zd.IsSpotline && !zd.IsArrow) AddItem(go);
                }
                else if (go is Data.ZGraphPicture)
                {
                    // Pictures flagged as edit markers are not listed.
                    Data.ZGraphPicture z = (Data.ZGraphPicture)go;
                    if (!z.EditMarker) AddItem(go);
                }
                else if (go is Data.ZGraphArrow) AddItem(go);
                else if (go is ZedGraph.LineObj) AddItem(go);
                else if (go is ZedGraph.PolyObj) AddItem(go);
            }
            changes = true;
        }

        /// <summary>
        /// Builds one row with six columns: element kind, name, visibility mark, color swatch and
        /// two property texts. The type checks are separate ifs, so when an object matches more
        /// than one, the later block's values win.
        /// </summary>
        private void AddItem(object o)
        {
            string RGroup = "";
            string txt1 = "";
            string txt2 = "";
            bool nVisible = false;
            Color color = Color.White;
            string prop1 = "";
            string prop2 = "";
            object tag = null;
            // Fallback group for objects that match no branch below.
            ListViewGroup obSelectedgroup = livElements.Groups[0];
            tag = o;
            if (o is ZedGraph.Axis)
            {
                ZedGraph.Axis p = (ZedGraph.Axis)o;
                RGroup = RMain.AxisItem;
                txt1 = p.Title.Text;
                nVisible = p.IsVisible;
                color = p.Color;
                prop1 = RMeasurement.Min + " : " + p.Scale.Min.ToString();
                prop2 = RMeasurement.Max + " : " + p.Scale.Max.ToString();
                // Groups are looked up by the names kept from the resources; an unknown name gives
                // null and the item shows without a group.
                obSelectedgroup = livElements.Groups["Axis"];
            }
            if (o is ZedGraph.CurveItem)
            {
                if (o is ZedGraph.BarItem) { }
                else
                {
                    ZedGraph.CurveItem p = (ZedGraph.CurveItem)o;
                    RGroup = RMain.LineItem;
                    txt1 = p.Label.Text;
                    nVisible = p.IsVisible;
                    color = p.Color;
                    prop1 = RMain.Records + " : " + p.NPts.ToString();
                    // Assumes every non-bar curve is a LineItem; another CurveItem type would
                    // throw InvalidCastException here.
                    prop2 = RMain.Width + " : " +((ZedGraph.LineItem)o).Line.Width.ToString();
                    obSelectedgroup = livElements.Groups["Curve"];
                }
            }
            if (o is ZedGraph.GraphObj)
            {
                ZedGraph.GraphObj p = (ZedGraph.GraphObj)o;
                // Generic visibility is taken first, and the more specific branches below may
                // replace it.
                nVisible = p.IsVisible;
                if(o is ZedGraph.LineObj)
                {
                    if (o is Data.ZGraphSpotline)
                    {
                        Data.ZGraphSpotline sl = o as Data.ZGraphSpotline;
                        RGroup = RMain.Spot;
                        txt1 = sl.Spot.Name;
                        nVisible = sl.IsVisible;
                        color = sl.Line.Color;
                        // Line breaks in the spot text become one space, so "a\r\nb" shows as "a
                        // b".
                        prop1 = sl.ZText.Text.Replace("\r\n", " ");
                        prop2 = RMain.Width + " : " + sl.Line.Width.ToString();
                        obSelectedgroup = livElements.Groups["Spot"];
                    }
                    // Both kinds of difference line are tagged with their parent, and the scan
                    // below keeps only one row per parent: the second line of the same parent
                    // finds the tag already present and returns without adding.
                    if (o is Data.ZGraphDifferenceLine)
                    {
                        Data.ZGraphDifferenceLine sl = o as Data.ZGraphDifferenceLine;
                        RGroup = RMain.DifferenceSpot;
                        txt1 = sl.Parent.Spot.Name;
                        nVisible = sl.IsVisible;
                        color = sl.Line.Color;
                        prop1 = sl.Parent.ZTVertical.Text.Replace("\r\n", " ");
                        prop2 = RMain.Width + " : " + sl.Line.Width.ToString();
                        obSelectedgroup = livElements.Groups["Spot"];
                        tag = sl.Parent;
                        foreach (ListViewItem li in livElements.Items)
                        {
                            if (li.Tag == tag) return;
                        }
                    }
                    if (o is Data.ZGraphDifferenceSpotline)
                    {
                        Data.ZGraphDifferenceSpotline sl = o as Data.ZGraphDifferenceSpotline;
                        RGroup = RMain.Difference;
                        txt1 = sl.Parent.Spot.Name;
                        nVisible = sl.IsVisible;
                        color = sl.Line.Color;
                        prop1 = sl.Parent.ZTVertical.Text.Replace("\r\n", " ");
                        prop2 = RMain.Width + " : " + sl.Line.Width.ToString();
                        obSelectedgroup = livElements.Groups["Spot"];
                        tag = sl.Parent;
                        foreach (ListViewItem li in livElements.Items)
                        {
                            if (li.Tag == tag) return;
                        }
                    }
                }
                if (o is ZedGraph.ArrowObj)
                {
                    // Assumes every ArrowObj in the pane is a ZGraphArrow. A connected arrow shows
                    // its curve's label and measure point instead of plain arrow data.
                    Data.ZGraphArrow z = (Data.ZGraphArrow)o;
                    ZedGraph.ArrowObj ao = (ZedGraph.ArrowObj)o;
                    RGroup = RMain.ArrowItem;
                    if (z.IsConnected)
                    {
                        RGroup = RMain.ConnectedText;
                        txt1 = z.SelectedLine.Label.Text;
                        prop2 = RMeasurement.Measurepoint+" : " + z.MeasurePointIndex.ToString();
                    }
                    color = ao.Line.Color;
                    prop1 = RMain.Width + " : " + ao.Line.Width.ToString();
                    obSelectedgroup = livElements.Groups["Graphical"];
                }
                if (o is ZedGraph.TextObj)
                {
                    ZedGraph.TextObj z = (ZedGraph.TextObj)o;
                    RGroup = RMain.TextItem;
                    // Each \r and \n becomes its own space, so "a\r\nb" shows as "a  b" with two
                    // spaces.
                    txt1 = z.Text.Replace('\r', ' ');
                    txt1 = txt1.Replace('\n', ' ');
                    color = z.FontSpec.Fill.Color;
                    prop1 = RMain.Font + " : " + z.FontSpec.Family + " " + z.FontSpec.Size.ToString();
                    prop2 = RMain.Width + " : " + z.FontSpec.Border.Width.ToString();
                    obSelectedgroup = livElements.Groups["Graphical"];
                }
                if (o is ZedGraph.ImageObj)
                {
                    ZedGraph.ImageObj z = (ZedGraph.ImageObj)o;
                    RGroup = RMain.PictureItem;
                    obSelectedgroup = livElements.Groups["Graphical"];
                    Data.ZGraphPicture zp = (Data.ZGraphPicture)z;
                    txt1 = zp.Filename;
                    if (z.ZOrder == ZOrder.A_InFront)
                        prop1 = RMain.Foreground + " : " + RMeasurement.False;
                    else
                        prop1 = RMain.Foreground + " : " + RMeasurement.True;
                }
                // Only ZGraphShape objects are expected here; the as-cast gives null for any other
                // PolyObj.
                if (o is ZedGraph.PolyObj)
                {
                    Data.ZGraphShape z = o as Data.ZGraphShape;
                    RGroup = RMain.ShapecurveItem;
                    obSelectedgroup = livElements.Groups["Graphical"];
                    txt1 = z.Name;
                    color = z.Fill.Color;
                    prop1 = RMain.Records + " : " + z.NoRecords.ToString();
                    prop2 = "Type : "+z.ShapeType.ToString();
                }
            }
            ListViewItem li1 = new ListViewItem(RGroup, obSelectedgroup);
            li1.Tag = o;
            // Must be false, or the sub-items would ignore the fonts and colors set on them below.
            li1.UseItemStyleForSubItems = false;
            li1.SubItems.Add(txt1);
            // Replaces the tag set just above, so difference lines are stored under their parent
            // object and all other elements under themselves.
            li1.Tag = tag;
            li1.Checked = nVisible;
            // The visibility column uses the Wingdings font with one of two characters depending
            // on nVisible; the next column draws one character in the element's color as a swatch.
            ListViewItem.ListViewSubItem sl1 = new ListViewItem.ListViewSubItem();
            sl1.Font = new Font("Wingdings", 12);
            if (nVisible) sl1.Text = "þ"; else sl1.Text = "ý";
            li1.SubItems.Add(sl1);
            sl1 = new ListViewItem.ListViewSubItem();
            sl1.Font = new Font("Wingdings", 12);
            sl1.ForeColor = color;
            sl1.Text = "n";
            li1.SubItems.Add(sl1);
            li1.SubItems.Add(prop1);
            li1.SubItems.Add(prop2);
            livElements.Items.Add(li1);
        }

        /// <summary>
        /// Toggles the visibility of the focused row's element directly on the original chart,
        /// raising OnSaveForUndo before each change; the form's preview is not touched.
        /// </summary>
        private void livElements_DoubleClick(object sender, EventArgs e)
        {
            if (livElements.FocusedItem == null) return;
            object o = livElements.FocusedItem.Tag;
            if (o is ZedGraph.Axis)
            {
                if (OnSaveForUndo != null) OnSaveForUndo(this, new Hydrocom6.Intern.UndoEventArgs(false));
                ZedGraph.Axis p = (ZedGraph.Axis)o;
                p.IsVisible = !p.IsVisible;
            }
            if (o is ZedGraph.CurveItem)
            {
                if (OnSaveForUndo != null) OnSaveForUndo(this, new Hydrocom6.Intern.UndoEventArgs(false));
                // For curves the line's own visibility follows the curve's, so both switch
                // together.
                ZedGraph.LineItem p = (ZedGraph.LineItem)o;
                if (p is Data.ZGraphLine)
                {
                    Data.ZGraphLine pp = (Data.ZGraphLine)p;
                    pp.IsVisible = !pp.IsVisible;
                    pp.Line.IsVisible = pp.IsVisible;
                }
                else
                {
                    p.IsVisible = !p.IsVisible;
                    p.Line.IsVisible = p.IsVisible;
                }
            }
            if (o is ZedGraph.ArrowObj)
            {
                if (OnSaveForUndo != null) OnSaveForUndo(this, new Hydrocom6.Intern.UndoEventArgs(false));
                ZedGraph.ArrowObj p = (ZedGraph.ArrowObj)o;
                p.IsVisible=!p.IsVisible;
            }
            if (o is ZedGraph.TextObj)
            {
                // Texts that belong to a difference or spotline are not toggled on their own; a
                // TextObj that is not a ZGraphText fails the cast and is silently skipped.
                try
                {
                    Data.ZGraphText p = (Data.ZGraphText)o;
                    if (!p.IsDifference && !p.IsSpotline)
                    {
                        if (OnSaveForUndo != null) OnSaveForUndo(this, new Hydrocom6.Intern.UndoEventArgs(false));
                        p.IsVisible = !p.IsVisible;
                    }
                }
                catch
                {
                }
            }
            if (o is Data.ZGraphSpotline)
            {
                if (OnSaveForUndo != null) OnSaveForUndo(this, new Hydrocom6.Intern.UndoEventArgs(false));
                Data.ZGraphSpotline zs = o as Data.ZGraphSpotline;
                zs.Visible = !zs.Visible;
            }
            if (o is Data.ZGraphDifferenceSpot)
            {
                if (OnSaveForUndo != null) OnSaveForUndo(this, new Hydrocom6.Intern.UndoEventArgs(false));
                Data.ZGraphDifferenceSpot zs = o as Data.ZGraphDifferenceSpot;
                zs.Visible = !zs.Visible;
            }
            if (o is Data.ZGraphDifference)
            {
                if (OnSaveForUndo != null) OnSaveForUndo(this, new Hydrocom6.Intern.UndoEventArgs(false));
                Data.ZGraphDifference zs = o as Data.ZGraphDifference;
                zs.Visible = !zs.Visible;
            }
            if (o is ZedGraph.ImageObj)
            {
                if (OnSaveForUndo != null) OnSaveForUndo(this, new Hydrocom6.Intern.UndoEventArgs(false));
                Data.ZGraphPicture p = (Data.ZGraphPicture)o;
                p.IsVisible = !p.IsVisible;
            }
            if (o is Data.ZGraphShape)
            {
                if (OnSaveForUndo != null) OnSaveForUndo(this, new Hydrocom6.Intern.UndoEventArgs(false));
                Data.ZGraphShape p = (Data.ZGraphShape)o;
                p.IsVisible = !p.IsVisible;
            }
            // Redraws the chart and rebuilds the list so the visibility column shows the new
            // state.
            oldZedGraph.Refresh();
            LoadElements();
        }

        /// <summary>
        /// The menu is attached only while a row is selected, so a right click on empty space shows
        /// no menu.
        /// </summary>
        private void livElements_MouseUp(object sender, MouseEventArgs e)
        {
            if (livElements.SelectedItems.Count == 0) livElements.ContextMenuStrip = null;
            else livElements.ContextMenuStrip = this.conElements;
        }

        /// <summary>
        /// Resets the menu to its default state, then limits it by element type. Axes cannot be
        /// deleted; curves offer the combined curve-and-axis entry.
        /// </summary>
        private void livElements_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            mitVisible.Enabled = true;
            mitEdit.Enabled = true;
            mitDelete.Enabled = true;
            mitVisibleWithAxis.Visible = false;

            if (e.Item.Tag is ZedGraph.Axis)
            {
                ZedGraph.Axis z = (ZedGraph.Axis)e.Item.Tag;
                mitDelete.Enabled = false;
                mitVisible.Checked = z.IsVisible;
            }
            if (e.Item.Tag is ZedGraph.LineItem)
            {
                ZedGraph.LineItem z = (ZedGraph.LineItem)e.Item.Tag;
                mitVisibleWithAxis.Visible = true;
                // Three states: curve and its Y axis both visible gives checked, both hidden gives
                // unchecked, any mix gives indeterminate.
                ZedGraph.Axis zz = z.GetYAxis(oldPane);
                if (z.IsVisible && zz.IsVisible) mitVisibleWithAxis.Checked=true;
                else if (!z.IsVisible && !zz.IsVisible) mitVisibleWithAxis.Checked=false;
                else mitVisibleWithAxis.CheckState = CheckState.Indeterminate;
                mitEdit.Enabled = true;
                mitVisible.Enabled = true;
                mitVisible.Checked = z.IsVisible;
            }
            if (e.Item.Tag is ZedGraph.GraphObj)
            {
                ZedGraph.GraphObj z = (ZedGraph.GraphObj)e.Item.Tag;
                mitVisible.Checked = z.IsVisible;
                mitVisible.Enabled = true;
                if (z is Data.ZGraphText)
                {
                    Data.ZGraphText zz = (Data.ZGraphText)(z);
                    // Texts owned by a spotline or difference can be neither edited nor toggled
                    // from here.
                    if (zz.IsSpotline || zz.IsDifference)
                    {
                        mitEdit.Enabled = false;
                        mitVisible.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the matching property dialog for the focused element, working on the original
        /// chart. The undo state is saved before the dialog opens; if the dialog does not return
        /// OK, OnRemovelastUndo asks for that state to be dropped.
        /// </summary>
        private void mitEdit_Click(object sender, EventArgs e)
        {
            if (livElements.FocusedItem == null) return;
            DialogResult result = DialogResult.None;
            object o = livElements.FocusedItem.Tag;
            if (o is ZedGraph.Axis)
            {
                if (OnSaveForUndo != null) OnSaveForUndo(this, new Hydrocom6.Intern.UndoEventArgs(false));
                ZedGraph.Axis p = (ZedGraph.Axis)o;
                FrmAxisProperties obPropTst = new FrmAxisProperties(p, oldPane);
                result = obPropTst.ShowDialog();
                // Scales are recalculated only after a confirmed axis edit.
                if (result == DialogResult.OK) oldZedGraph.AxisChange();
            }
            if (o is ZedGraph.CurveItem)
            {
                if (o is Data.ZGraphSpotline) return;
                if (o is Data.ZGraphDifferenceLine) return;                
                if (OnSaveForUndo != null) OnSaveForUndo(this, new UndoEventArgs(false));
                FrmLineProperties lineProp = new FrmLineProperties((ZedGraph.LineItem)o, oldZedGraph);
                result = lineProp.ShowDialog();
            }
            if (o is ZedGraph.ArrowObj)
            {
                Data.ZGraphArrow z = (Data.ZGraphArrow)o;
                if (OnSaveForUndo != null) OnSaveForUndo(this, new UndoEventArgs(false));
                // A connected arrow is edited through its text, an unconnected one through the
                // arrow dialog.
                if (z.IsConnected)
                {
                    FrmText p = new FrmText(z.SelectedText, oldZedGraph);
                    result = p.ShowDialog();                    
                }
                else
                {
                    FrmArrow p = new FrmArrow(z, oldZedGraph);
                    result = p.ShowDialog();
                }
            }
            if (o is ZedGraph.TextObj)
            {
                try
                {
                    if (OnSaveForUndo != null) OnSaveForUndo(this, new UndoEventArgs(false));
                    Data.ZGraphText z = (Data.ZGraphText)o;
                    FrmText p = new FrmText(z, oldZedGraph);
                    result = p.ShowDialog();
                }
                catch  
                {
                }
            }
            if (o is Data.ZGraphSpotline)
            {
                if (OnSaveForUndo != null) OnSaveForUndo(this, new UndoEventArgs(false));
                Data.ZGraphSpotline obS = o as Data.ZGraphSpotline;
                FrmSpot frmS = new FrmSpot(obS, oldZedGraph);
                result = frmS.ShowDialog();
            }
            if (o is Data.ZGraphDifferenceSpot)
            {
                if (OnSaveForUndo != null) OnSaveForUndo(this, new UndoEventArgs(false));
                Data.ZGraphDifferenceSpot obS = o as Data.ZGraphDifferenceSpot;
                FrmDifferencespot frmD = new FrmDifferencespot(obS, oldZedGraph);
                result = frmD.ShowDialog();
            }
            if (o is Data.ZGraphDifference)
            {
                if (OnSaveForUndo != null) OnSaveForUndo(this, new UndoEventArgs(false));
                Data.ZGraphDifference obS = o as Data.ZGraphDifference;
                FrmDifference frmD = new FrmDifference(obS, oldZedGraph);
                result = frmD.ShowDialog();
            }
            if (o is ZedGraph.ImageObj)
            {
                if (OnSaveForUndo != null) OnSaveForUndo(this, new UndoEventArgs(false));
                Data.ZGraphPicture obP = (Data.ZGraphPicture)o;
                FrmPicture frmP = new FrmPicture(obP, oldZedGraph);
                result = frmP.ShowDialog();
            }
            if (o is Data.ZGraphShape)
            {
                if (OnSaveForUndo != null) OnSaveForUndo(this, new UndoEventArgs(false));
                Data.ZGraphShape shape = o as Data.ZGraphShape;
                FrmShapeCurve frmS = new FrmShapeCurve(oldZedGraph, shape, false);
                result = frmS.ShowDialog();
            }
            // On OK the chart is redrawn and the list rebuilt to show the new values.
            if (result == DialogResult.OK)
            {
                oldZedGraph.Refresh();
                LoadElements();
            }
            else
            {
                if (OnRemovelastUndo != null) OnRemovelastUndo(this, new EventArgs());
            }
        }

        /// <summary>
        /// Uses the menu item's checked state, already switched by CheckOnClick, as the new
        /// visibility. This is an else-if chain, so only the first matching type is changed; no
        /// undo state is saved here.
        /// </summary>
        private void mitVisible_Click(object sender, EventArgs e)
        {
            if (livElements.SelectedItems.Count == 0) return;
            object o = livElements.SelectedItems[0].Tag;
            if (o is ZedGraph.Axis)
            {
                ZedGraph.Axis p = (ZedGraph.Axis)o;
                p.IsVisible = mitVisible.Checked;
            }
            else if (o is ZedGraph.LineItem)
            {
                ZedGraph.LineItem p = (ZedGraph.LineItem)o;
                // Hides or shows the curve and its legend entry together.
                p.IsVisible = p.Label.IsVisible = mitVisible.Checked;
            }
            else if (o is Data.ZGraphDifferenceSpot)
            {
                Data.ZGraphDifferenceSpot p = o as Data.ZGraphDifferenceSpot;
                p.Visible = mitVisible.Checked;
            }
            else if (o is Data.ZGraphDifference)
            {
                Data.ZGraphDifference p = o as Data.ZGraphDifference;
                p.Visible = mitVisible.Checked;
            }
            else if (o is Data.ZGraphSpotline)
            {
                Data.ZGraphSpotline p = o as Data.ZGraphSpotline;
                p.Visible = mitVisible.Checked;
            }
            else if (o is Data.ZGraphArrow)
            {
                Data.ZGraphArrow p = o as Data.ZGraphArrow;
                p.Visible = mitVisible.Checked;
            }
            else if (o is Data.ZGraphText)
            {
                Data.ZGraphText p = o as Data.ZGraphText;
                p.IsVisible = mitVisible.Checked;
            }
            else if (o is Data.ZGraphPicture)
            {
                Data.ZGraphPicture p = o as Data.ZGraphPicture;
                p.IsVisible = mitVisible.Checked;
            }
            else if (o is Data.ZGraphShape)
            {
                Data.ZGraphShape p = o as Data.ZGraphShape;
                p.IsVisible = mitVisible.Checked;
            }
            LoadElements();
            oldZedGraph.Refresh();
        }

        /// <summary>
        /// Sets the curve, its line, its legend label and its Y axis to the entry's new state, and
        /// syncs the plain visibility entry. From indeterminate, Checked reads true, the click
        /// switches it to false, and both curve and axis are hidden.
        /// </summary>
        private void mitVisibleWithAxis_Click(object sender, EventArgs e)
        {
            if (livElements.SelectedItems.Count == 0) return;
            object o = livElements.SelectedItems[0].Tag;
            if (o is ZedGraph.LineItem)
            {
                ZedGraph.LineItem p = (ZedGraph.LineItem)o;
                ZedGraph.Axis z = p.GetYAxis(oldPane);
                z.IsVisible = mitVisible.Checked = mitVisibleWithAxis.Checked;
                p.Line.IsVisible = p.IsVisible = p.Label.IsVisible = mitVisibleWithAxis.Checked;
                LoadElements();
                oldZedGraph.Refresh();
            }
        }

        /// <summary>
        /// The viewer removes the element itself; the list is then rebuilt without it.
        /// </summary>
        private void mitDelete_Click(object sender, EventArgs e)
        {
            if (livElements.SelectedItems.Count == 0) return;
            object o = livElements.SelectedItems[0].Tag;
            oldViewerZedGraph.DeleteElement(o);
            LoadElements();
        }

        private void mitGroups_Click(object sender, EventArgs e)
        {
            // Only turns the list's grouping on or off; the items keep their groups.
            livElements.ShowGroups = mitGroups.Checked;
        }
        #endregion

        #region Controls
        private void cobColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBoxTemplates.ColorDrawItem(sender, e);
        }

        /// <summary>
        /// Shared handler for most inputs on the General tab: it rebuilds fill, border, grid, title
        /// text and legend of the preview, and writes the grid values into newGrid, so both Save
        /// and OK see them.
        /// </summary>
        private void drawPreview(object sender, EventArgs e)
        {
            if (!changes) return;
            // Set before the try block, so it keeps the new angle even when later steps fail.
            gradientAngle = (float)numGradientangle.Value;
            try
            {
                Color a = cobMainColor.SelectedColor;
                Color b = cobGradientColor.SelectedColor;
                // A width text that is not a number throws here; the catch below then skips all
                // remaining steps, and only the refresh runs.
                float width = Convert.ToSingle(cobWidth.Text);                
                // With the gradient on, the fill blends the two colors at the chosen angle;
                // otherwise a plain main-color fill is used. The gradient color is stored in both
                // cases, and LoadValues compares it with the fill color to set the gradient box.
                if (chkShowgradient.Checked)
                    zControl.GraphPane.Chart.Fill = new Fill(b,a,gradientAngle);
                else
                    zControl.GraphPane.Chart.Fill = new Fill(a);
                zControl.GraphPane.Chart.Fill.SecondaryValueGradientColor=b;
                // Width 0 hides the border, which is how LoadValues shows a hidden one.
                if(width>0)
                {
                    zControl.GraphPane.Border.IsVisible = true;
                    zControl.GraphPane.Border.Color = cobFrameColor.SelectedColor;
                    zControl.GraphPane.Border.Width = width;
                }
                else
                    zControl.GraphPane.Border.IsVisible = false;
                newGrid.DashOff=Convert.ToSingle(numDotpitch.Value);
                newGrid.PenWidth= Convert.ToSingle(numGridwidth.Value);
                newGrid.GridColor = cobGridColor.SelectedColor;
                newGrid.MajorVisible = chkGridVisible.Checked;
                newGrid.MinorVisible = chkFinegrid.Checked;

                zControl.GraphPane.Title.Text = txtLabel.Text;
                ZedGraph.Axis yAxis = zControl.GraphPane.YAxis;
                Hydrocom6.Data.ZGraphAxis.SetGrid(ref yAxis, newGrid);
                ZedGraph.XAxis xAxis = zControl.GraphPane.XAxis;
                Hydrocom6.Data.ZGraphXAxis.SetGrid(ref xAxis, newGrid);
                zControl.GraphPane.Legend.IsVisible = chkShowlegend.Checked;
                switch (cobLegendPosition.SelectedIndex)
                {
                    case 0: zControl.GraphPane.Legend.Position = LegendPos.Top; break;
                    case 1: zControl.GraphPane.Legend.Position = LegendPos.TopCenter; break;
                    case 2: zControl.GraphPane.Legend.Position = LegendPos.TopFlushLeft; break;
                    case 3: zControl.GraphPane.Legend.Position = LegendPos.Left; break;
                    case 4: zControl.GraphPane.Legend.Position = LegendPos.Right; break;
                    case 5: zControl.GraphPane.Legend.Position = LegendPos.Bottom; break;
                    case 6: zControl.GraphPane.Legend.Position = LegendPos.BottomCenter; break;
                    case 7: zControl.GraphPane.Legend.Position = LegendPos.BottomFlushLeft; break;
                }
                // The font is rebuilt from the 9 point display font, then its real size is
                // restored from Tag.
                zControl.GraphPane.Legend.FontSpec = Data.ZGraphFont.ConvertToFontSpec(txtLegendFont.Font, Color.White, txtLegendFont.ForeColor);
                zControl.GraphPane.Legend.FontSpec.Size = Convert.ToSingle(txtLegendFont.Tag);
              
            }
            catch { }
            zControl.Refresh();
        }

        /// <summary>
        /// Rebuilds the preview title's font, angle and shadow from the title inputs. Unlike
        /// drawPreview it does not check changes, so it also runs while LoadValues sets these
        /// inputs.
        /// </summary>
        private void drawTitle(object sender, EventArgs e)
        {
            try
            {
                Color t = cobTitleBackColor.SelectedColor;
                txtLabel.BackColor = t;
                zControl.GraphPane.Title.FontSpec = Data.ZGraphFont.ConvertToFontSpec(txtLabel.Font, t, txtLabel.ForeColor);
                zControl.GraphPane.Title.FontSpec.Angle = (float)numAngle.Value;
                zControl.GraphPane.Title.FontSpec.DropShadowOffset = (float)numShadow.Value;
                // A shadow is drawn only for an offset above 0, e.g. 0.05 shows one and 0 turns it
                // off; the designer steps this input by 0.05 between 0 and 1.
                if (zControl.GraphPane.Title.FontSpec.DropShadowOffset > 0)
                {
                    zControl.GraphPane.Title.FontSpec.IsDropShadow = true;
                    zControl.GraphPane.Title.FontSpec.DropShadowColor = Color.LightGray;

                }
                else
                    zControl.GraphPane.Title.FontSpec.IsDropShadow = false;
                zControl.GraphPane.Title.FontSpec.DropShadowColor = Color.LightGray;
                zControl.GraphPane.Title.FontSpec.DropShadowAngle = 45;
            }
            catch { }
            zControl.Refresh();
        }

        /// <summary>
        /// Draws each width entry as a solid line in the currently chosen frame color.
        /// </summary>
        private void cobWidth_DrawItem(object sender, DrawItemEventArgs e)
        {
            Color FrameColor = cobFrameColor.SelectedColor;
            ComboBoxTemplates.WidthDrawItem(sender, e, FrameColor, System.Drawing.Drawing2D.DashStyle.Solid);
        }

        /// <summary>
        /// The font dialog works on the sample text box through ref parameters; drawTitle then
        /// copies the sample's font and colors into the preview title.
        /// </summary>
        private void butFont_Click(object sender, EventArgs e)
        {
            Font tf = txtLabel.Font;
            Color fco = txtLabel.ForeColor;
            ComboBoxTemplates.FontClick(ref tf, ref fco);
            txtLabel.Font = tf;
            txtLabel.ForeColor = fco;
            txtLabel.BackColor=cobTitleBackColor.SelectedColor;
            txtFont.Text = txtLabel.Font.Name;
            txtFont.Font = new System.Drawing.Font(tf.FontFamily,9);
            drawTitle(sender, e);
        }

        private void chkGridVisible_CheckedChanged(object sender, EventArgs e)
        {
            // The fine grid can only be chosen while the main grid is shown; unchecking the main
            // grid also clears the fine grid.
            chkFinegrid.Enabled = chkGridVisible.Checked;
            if (!chkGridVisible.Checked) chkFinegrid.Checked = false;
            drawPreview(sender, e);
        }

        /// <summary>
        /// Shows the error icon on the combo for invalid width text and clears it with an empty
        /// message; butOK is passed along with each call.
        /// </summary>
        private void cob_Textchanged(object sender, EventArgs e)
        {
            //Checks if the entered value is okay or not
            if (ComboBoxTemplates.CheckComboInput(sender))
                Utils.SetErrorprovider(errGeneral, (Control)sender, "", butOK);
            else
                Utils.SetErrorprovider(errGeneral, (Control)sender, RErrorProvider.cobInput, butOK);
        }

        /// <summary>
        /// Repeats the curve-and-axis menu state when the menu opens; other element types keep the
        /// state set on selection change.
        /// </summary>
        private void conElements_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Windows.Forms.ListViewItem li = livElements.SelectedItems.Count > 0 ? livElements.SelectedItems[0] : null;
            if (li == null) return;

            if (li.Tag is ZedGraph.LineItem)
            {
                ZedGraph.LineItem z = (ZedGraph.LineItem)li.Tag;
                mitVisibleWithAxis.Visible = true;
                ZedGraph.Axis zz = z.GetYAxis(oldPane);
                if (z.IsVisible && zz.IsVisible) mitVisibleWithAxis.CheckState=CheckState.Checked;
                else if (!z.IsVisible && !zz.IsVisible) mitVisibleWithAxis.CheckState=CheckState.Unchecked;
                else mitVisibleWithAxis.CheckState = CheckState.Indeterminate;
                mitEdit.Enabled = true;
                mitVisible.Enabled = true;
                mitVisible.Checked = z.IsVisible;
            }
        }

        private void butFontLegend_Click(object sender, EventArgs e)
        {
            // The dialog starts from the stored real size in Tag, not the 9 point display font.
            Font tf = new Font(txtLegendFont.Font.FontFamily, Convert.ToSingle(txtLegendFont.Tag));
            Color fco = txtLegendFont.ForeColor;
            ComboBoxTemplates.FontClick(ref tf, ref fco);
            txtLegendFont.Font = new System.Drawing.Font(tf.FontFamily, 9);
            txtLegendFont.ForeColor = fco;
            txtLegendFont.Text = tf.FontFamily.Name;
            // Only the family is shown at 9 points; the chosen size is kept in Tag for
            // drawPreview.
            txtLegendFont.Tag = tf.SizeInPoints;
            Application.DoEvents();
            drawPreview(sender, e);
        }
        #endregion

        private void chkShowgradient_CheckedChanged(object sender, EventArgs e)
        {
            // Without a gradient both fill colors are made equal, so LoadValues shows the gradient
            // box unchecked next time.
            if (!chkShowgradient.Checked) cobGradientColor.SelectedColor = cobMainColor.SelectedColor;
            drawPreview(sender, e);
        }
    }
}
