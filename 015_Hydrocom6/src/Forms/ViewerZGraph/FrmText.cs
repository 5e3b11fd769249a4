/*
 * Edits one ZGraphText on a ZedGraph pane, either a new one placed at a given point or an existing
 * one, and applies every change to the live object at once. LoadValues keeps a clone of the text
 * and the GraphObjList positions of the text and its arrow parts, fills the controls, then sets
 * the changes flag and draws once. From then on nearly every control event runs DrawText, which
 * writes all control values back into the text and refreshes the graph. When the connect option is
 * checked, DrawText creates or moves an arrow to a measure point of the chosen curve and appends
 * that point's values to the text. OK only closes the form, while Cancel removes a new item or
 * puts the clone back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;
using Hydrocom6.Data;
using Hydrocom6.Intern;
using static Hydrocom6.Intern.Viewer;
using Hydrocom6.Resources;
using Hydrocom6.InternControls;
using System.IO;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Data;


namespace Hydrocom6.Forms.ViewerZGraph
{
    /// <summary>
    /// frmtext to set the text properties
    /// </summary>
    public class FrmText : Form
    {
        /// <summary>
        /// Slot of the edited text in the pane's GraphObjList, taken when loading so Cancel can
        /// write the clone back into the same slot.
        /// </summary>
        int textIndex = 0;
        /// <summary>
        /// The arrow slots let Cancel overwrite an existing arrow in place; the start and end slots
        /// are only read when the text had an arrow at load time.
        /// </summary>
        int arrowIndex = 0;
        int arrowStartIndex = 0;
        int arrowEndIndex = 0;

        /// <summary>
        /// Raised after the default text settings are saved or deleted; it is checked for null
        /// before each raise.
        /// </summary>
        internal event ViewerEventHandler OnShowMessage;
        /// <summary>
        /// The object being edited; DrawText writes into it directly, so the graph shows each
        /// change before OK is pressed.
        /// </summary>
        private ZGraphText zText;

        internal ZGraphText ZText
        {
            get { return zText; }
            set { zText = value; }
        }
        /// <summary>
        /// Clone taken before any control writes to the text; Cancel restores it, and DrawText
        /// copies its horizontal and vertical alignment.
        /// </summary>
        private ZGraphText oldText;
        /// <summary>
        /// Set only in cobChannels_SelectedIndexChanged; the connect branch of DrawText
        /// dereferences it, and a null value ends that branch in its empty catch.
        /// </summary>
        private ZGraphLine selectedLine = null;
        private ZedGraphControl zControl;

        public ZedGraphControl ZControl
        {
            get { return zControl; }
            set { zControl = value; }
        }
        private CurveList lines;
        private GraphPane gPane;
        /// <summary>
        /// Working font and colour, changed by the font dialog and turned into a new FontSpec by
        /// DrawText on each redraw.
        /// </summary>
        private Font textFont;
        private Color textFontColor;
        /// <summary>
        /// DrawText builds a fresh FontSpec that does not carry the old alignment, so this saved
        /// value is put back each time.
        /// </summary>
        private StringAlignment oldAlignement;
        /// <summary>
        /// True only for the point constructor; Cancel then removes the item instead of restoring a
        /// clone.
        /// </summary>
        private bool newItem = false;
        /// <summary>
        /// Gate for DrawText: while controls are created and filled, their change events fire, and
        /// this stays false so half-loaded values are not written into the text.
        /// </summary>
        private bool changes = false;

        /// <summary>
        /// Builds only the controls; both public entry points chain to it before loading values.
        /// </summary>
        internal FrmText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes a new text at the given point on the control's pane, left-aligned, and marks it as
        /// new so Cancel discards it.
        /// </summary>
        internal FrmText(PointD pd, ZedGraphControl zControl)
            : this()
        {
            ZGraphText zt = new ZGraphText(pd, zControl.GraphPane);
            zt.FontSpec.StringAlignment = StringAlignment.Near;
            newItem = true;
            zControl.Refresh();
            totTextproperties.SetToolTip(butDelete, RMain.PropertiesDelete);
            totTextproperties.SetToolTip(butSave, RMain.PropertiesDefault);
            totTextproperties.SetToolTip(butFont, RMain.FontSelection);       
            LoadValues(zt, zControl);
        }

        /// <summary>
        /// Edits an existing text; Cancel will restore the state captured in LoadValues.
        /// </summary>
        internal FrmText(ZGraphText zt, ZedGraphControl zControl)
            : this()
        {
            LoadValues(zt, zControl);
        }
        

        private void FrmText_Load(object sender, EventArgs e)
        {
            Utils.LoadSpecialIcon(this);           
        }

        #region Input/Output
        /// <summary>
        /// Load all editable values from TextLine
        /// </summary>
        private void LoadValues(ZGraphText zt, ZedGraphControl zControl)
        {
            // Captures the text, pane and undo data, sets up tooltips and disables the groups that
            // do not apply to the text's kind, then fills the controls.
            try
            {
                // The width combo is prepared with the 0 to 10 range that its tooltip also shows.
                ComboBoxTemplates.WidthLoad(cobWidth, 0, 10);
                zText = zt;
                this.zControl = zControl;
                gPane = zControl.GraphPane;
                lines = gPane.CurveList;
                // The clone must be taken before LoadValues() runs, because the first DrawText at
                // its end already changes the live text.
                oldText = zText.Clone();
                oldAlignement = zText.FontSpec.StringAlignment;
                textIndex = gPane.GraphObjList.IndexOf(zText);
                arrowIndex = gPane.GraphObjList.IndexOf(zText.Arrow);
                // Head and start slots are looked up only when an arrow exists.
                if (zText.Arrow != null)
                {
                  arrowEndIndex = gPane.GraphObjList.IndexOf(zText.Arrow.Head);
                  arrowStartIndex = gPane.GraphObjList.IndexOf(zText.Arrow.Start);
                }
                // Description
               
                totTextproperties.SetToolTip(labWidth, RMain.RangeFrom + " 0 - 10");
                totTextproperties.SetToolTip(labShadow, RMain.RangeFrom + " 0 - 1");
                totTextproperties.SetToolTip(labAngle, RMain.RangeFrom+ " -360 - 360°");
                totTextproperties.SetToolTip(labHPos, RMain.RangeFrom + " 0 - 100%");
                totTextproperties.SetToolTip(labVPos, RMain.RangeFrom + " 0 - 100%");
                butDelete.Enabled = File.Exists(General.DefFolder + "LineText.xml");
                
                // For these kinds the position and connection groups are locked, and
                // numPos_ValueChanged and DrawText leave the location of spotline and difference
                // texts unchanged.
                if (zText.IsSpotline || zText.IsDifference || zText.IsDifferenceSpot)
                {
                    grpConnect.Enabled = false;
                    grpPosition.Enabled = false;
                }
                // Bar labels also hide the visibility box; Cancel makes no change to a bar label's
                // list entry.
                if (zText.IsBarlabel)
                {
                    grpPosition.Enabled = grpConnect.Enabled = false;
                    chkVisible.Visible = false;
                }
                butDelete.Enabled = zText.DefaultFileExists;
                LoadValues();
            }
                   
            catch (Exception ex)
            {
                // Any error is shown and the form stays open with whatever was filled so far.
                HTErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Copies each property of zText into its control; the change events these assignments
        /// raise return early because changes is still false.
        /// </summary>
        private void LoadValues()
        {
            try
            {
                txtLabel.Text = zText.BaseText;
                txtFont.Text = zText.FontSpec.Family; ;
                textFont = ZGraphFont.ConvertToFont(zText.FontSpec);
                textFontColor = zText.FontSpec.FontColor;
                txtLabel.Font = textFont;
                cobBackColor.Text = zText.FontSpec.Fill.Color.Name;
                cobBackColor.SelectedColor = zText.FontSpec.Fill.Color;
                cobBackColor.UseTranparent = true;
                // A TextBox throws when given a transparent back colour, so the preview falls back
                // to white.
                try
                {
                    txtLabel.BackColor = zText.FontSpec.Fill.Color;
                }
                catch
                {
                    txtLabel.BackColor = Color.White;
                }
                totTextproperties.SetToolTip(txtLabel, textFont.FontFamily.Name + ", "   + textFont.SizeInPoints.ToString()  + ", " + textFontColor.Name);
                // numAngle accepts -360 to 360; a stored angle outside that range throws and is
                // reported by the outer catch.
                numAngle.Value = Convert.ToDecimal(zText.FontSpec.Angle);
                numShadow.Value = Convert.ToDecimal(zText.FontSpec.DropShadowOffset);
                cobWidth.Text = zText.FontSpec.Border.Width.ToString();
                cobFrameColor.Text = zText.FontSpec.Border.Color.Name;
                cobFrameColor.SelectedColor = zText.FontSpec.Border.Color;
                chkVisible.Checked = zText.IsVisible;
                // The location is turned into percentages of the first Y axis and the X axis, then
                // clamped to the controls' limits; for example an X of 120 with a maximum of 100
                // becomes 100 before it is shown.
                PointD dp = ZGraphLocation.ToProcent(zText.Location, gPane.YAxisList[0], gPane.XAxis);
                if ((decimal)dp.X < numVPos.Minimum) dp.X = (double)numVPos.Minimum;
                if ((decimal)dp.X > numVPos.Maximum) dp.X = (double)numVPos.Maximum;
                if ((decimal)dp.Y < numHPos.Minimum) dp.Y = (double)numHPos.Minimum;
                if ((decimal)dp.Y > numHPos.Maximum) dp.Y = (double)numHPos.Maximum;
                numHPos.Value = (decimal)dp.Y;
                numVPos.Value = (decimal)dp.X;
                // Each curve is cast to LineItem, so a curve of another type stops the loop with
                // an exception; the empty catch keeps the channels already added.
                try
                {
                  foreach (LineItem li in lines)
                  {
                    if (li is ZGraphLine)
                    {
                        ZGraphLine l = (ZGraphLine)li;
                        cobChannels.Items.Add(l.Channel);
                    }
                  }
                }
                catch
                {}
                // The connection controls are enabled only when at least one channel curve exists,
                // and the first one is preselected.
                if (cobChannels.Items.Count > 0)
                {
                    cobChannels.Enabled = chkConnectWith.Enabled = numMeasurepoint.Enabled = true;
                    cobChannels.Text = cobChannels.Items[0].ToString();
                }
                // For a connected text the arrow's curve is found through the Channel in its Tag,
                // and its variable name selects the combo entry.
                chkConnectWith.Checked = zText.IsArrow;
                if (chkConnectWith.Checked)
                {
                    if (zText.Arrow != null)
                    {
                      Channel ch = (Channel)zText.Arrow.SelectedLine.Tag;
                       cobChannels.Text = ch.Variable;
                       try
                       {
                            // A saved measure point above the control's maximum throws; it is
                            // ignored and the control keeps its previous value.
                            numMeasurepoint.Value = zText.Arrow.MeasurePointIndex;
                        }
                       catch 
                       {
                       }
                    }   
                }
                chkAnchorCoordinates.Checked = zText.IsAnchorCoordinates;
                chkShowXValues.Checked = zText.ShowXValue;
                chkShowYValue.Checked = zText.ShowYValue;
                // Opening the gate and drawing once pushes the loaded values back through the same
                // path that later edits use.
                changes = true;
                DrawText(this, new EventArgs());
            }
            catch
            (Exception ex)
            {
                // The flag is also set on error so that later edits still update the graph.
                changes = true;
                HTErrorHandler.Show(ex);
            }
        }
        #endregion
        #region cursor
        private void SaveValues()
        {
        }
        #endregion
        #region Manipulation


        /// <summary>
        /// The edits are already applied to the graph, so OK only sets the result and closes.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Dispose();
        }

        /// <summary>
        /// Undoes the edits: a new item and any arrow it got are removed, an existing one is
        /// replaced by the clone taken when loading.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            if (newItem)
            {
                gPane.GraphObjList.Remove(zText);
                if (zText.IsArrow)
                    zText.Arrow.Remove(gPane);
            }

            else
            {
                // Bar labels are left as they are after editing.
                if (!zText.IsBarlabel)
                {

                    gPane.GraphObjList[textIndex] = oldText;
                    if (oldText.IsArrow)
                    {
                        // The original had an arrow but the edited text no longer does, because
                        // DrawText removed its parts from the list, so the clone's arrow, start
                        // and head are added again.
                        if (!zText.IsArrow) // new arrow
                        {
                            gPane.GraphObjList.Add(oldText.Arrow);
                            if (oldText.Arrow.Start != null)
                                gPane.GraphObjList.Add(oldText.Arrow.Start);
                            if (oldText.Arrow.Head != null)
                                gPane.GraphObjList.Add(oldText.Arrow.Head);
                        }
                        else            // overwrite arrow
                        {
                            // Both versions have an arrow, so the clone's parts overwrite the
                            // slots saved at load time.
                            gPane.GraphObjList[arrowIndex] = oldText.Arrow;
                            gPane.GraphObjList[arrowStartIndex] = oldText.Arrow.Start;
                            gPane.GraphObjList[arrowEndIndex] = oldText.Arrow.Head;
                        }
                    }
                    else        // old item without arrow
                    {
                        // The original had no arrow, so one created during editing is taken off
                        // the pane.
                        if (zText.IsArrow)
                        {
                            gPane.GraphObjList.Remove(zText.Arrow.Start);
                            gPane.GraphObjList.Remove(zText.Arrow.Head);
                            gPane.GraphObjList.Remove(zText.Arrow);
                        }
                    }   
                    // Owners of spotline and difference texts hold a reference to the text;
                    // pointing them at the clone keeps them in step with what is now in the list.
                    if (oldText.IsSpotline)
                    {
                        oldText.Spotline.ZText = oldText;
                    }
                    if (oldText.IsDifference)
                    {
                        if (oldText.IsVertical)
                            oldText.ZDifference.ZTVertical = oldText;
                        else
                            oldText.ZDifference.ZTHorizontal = oldText;
                    }
                }
            }
            zControl.Refresh();
            Dispose();
        }



        /// <summary>
        /// Opens the help topic from the file for the current language and falls back to the
        /// general help file when that file is not found under the startup folder.
        /// </summary>
        void FrmText_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!File.Exists(Application.StartupPath + @"\Help\Hydrocom6" + General.Language + ".chm"))
                Help.ShowHelp(this, @"Help\Hydrocom6.chm", HelpNavigator.TopicId, "10099");
            else
                Help.ShowHelp(this, @"Help\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10099");
        }

        /// <summary>
        /// F1 opens the same help as the title-bar help button.
        /// </summary>
        void FrmText_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            FrmText_HelpButtonClicked(sender, new CancelEventArgs());
        }

        /// <summary>
        /// save the default text values save in the Layout folder
        /// </summary>
        private void butSave_Click(object sender, EventArgs e)
        {
            // Save reports success; only then is the message raised and deleting the defaults
            // enabled.
            if (zText.Save())
            {
                if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesSaved));
                butDelete.Enabled = true;

            }
        }
        /// <summary>
        /// delete the default text values save in the Layout folder
        /// </summary>
        private void butDelete_Click(object sender, EventArgs e)
        {
            // The defaults file is sent to the recycle bin, then checked again; if it still
            // exists, a second message reports that it was not deleted.
            string fileName = General.DefLayoutFolder + "LineText.xml";
            if (File.Exists(fileName))
            {
                Utils.DeleteToRecylceBin(fileName);
                if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesDeleted));
                butDelete.Enabled = File.Exists(General.DefLayoutFolder + "LineText.xml");
                if (butDelete.Enabled)
                    if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesUndeleted));

            }
        }
        private void cobColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBoxTemplates.ColorDrawItem(sender, e);
        }

        /// <summary>
        /// The font dialog updates textFont and textFontColor by reference; the preview box,
        /// tooltip and graph text then follow the new choice.
        /// </summary>
        private void butFont_Click(object sender, EventArgs e)
        {
            ComboBoxTemplates.FontClick(ref textFont, ref textFontColor);
            txtFont.Text = textFont.FontFamily.Name;
            txtLabel.Font = textFont;
            totTextproperties.SetToolTip(txtLabel, textFont.FontFamily.Name + ", " + textFont.SizeInPoints.ToString() + ", " + textFontColor.Name);
            txtLabel.ForeColor = textFontColor;
            txtLabel.Refresh();
            DrawText(sender, e);
        }


        private void cobWidth_DrawItem(object sender, DrawItemEventArgs e)
        {
            Color c = cobFrameColor.SelectedColor;
            float f = 0;
            float.TryParse(cobWidth.Text, out f);
            DashStyle style = DashStyle.Solid;
            ComboBoxTemplates.WidthDrawItem(sender, e, c, style);
        }


        private void picLine_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Color c = cobFrameColor.SelectedColor;
                float f = Convert.ToSingle( cobWidth.Text);
                DashStyle style = DashStyle.Solid;
                Graphics gr = e.Graphics;
                Pen p = new Pen(c, f);
                p.DashStyle = style;
                if (f > 0)gr.DrawLine(p, 1, 10, picLine.Width - 1, 10);
                p.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wired to both the frame colour and the width combo, so either change redraws the preview
        /// line and the text.
        /// </summary>
        private void cobFrame_SekectedIndexChanged(object sender, EventArgs e)
        {
            picLine.Refresh();
            DrawText(sender, e);
        }

        /// <summary>
        /// The same transparent fallback as in LoadValues applies to the preview box.
        /// </summary>
        private void cobBackColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtLabel.BackColor = cobBackColor.SelectedColor;
            }
            catch
            {
                txtLabel.BackColor = Color.White;
            }
            DrawText(sender, e);
        }

        /// <summary>
        /// Marks the width or channel combo when its typed text fails the check; the same helper is
        /// also given the OK button.
        /// </summary>
        private void cob_Textchanged(object sender, EventArgs e)
        {
            if (ComboBoxTemplates.CheckComboInput(sender))
                Utils.SetErrorprovider(errTextproperties, (Control)sender, "", butOK);
            else
                Utils.SetErrorprovider(errTextproperties, (Control)sender, RErrorProvider.cobInput, butOK);
        }

        /// <summary>
        /// Finds the curve whose channel is the selected item and limits the measure point to its
        /// points; with 500 points the range is 0 to 499, and if several curves match, the last one
        /// wins.
        /// </summary>
        private void cobChannels_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (CurveItem li in lines)
            {
                ZGraphLine c = li as ZGraphLine;
                if (c == null) continue;

                if (c.Channel == cobChannels.SelectedItem)
                {
                    selectedLine = c;
                    numMeasurepoint.Maximum = c.NPts - 1;
                    totTextproperties.SetToolTip(labMeasurepoint, RMain.RangeFrom + " 0 - " + numMeasurepoint.Maximum.ToString()); 
                }
            }
            DrawText(sender, e);
        }

        /// <summary>
        /// The location is converted in the text's current coordinate frame, then DrawText sets it
        /// again from the anchor and connect options.
        /// </summary>
        private void numPos_ValueChanged(object sender, EventArgs e)
        {
            if (!zText.IsSpotline && !zText.IsDifference)
            {
                zText.Location = ZGraphLocation.ToLocation(zText.Location.CoordinateFrame, (double)numVPos.Value, (double)numHPos.Value, gPane);
            }
            DrawText(sender, e);
        }
        /// <summary>
        /// Writes all control values into zText and redraws the graph; this is the handler of most
        /// controls.
        /// </summary>
        private void DrawText(object sender, EventArgs e)
        {
            if (!changes) return;
            // The channel, measure point and value boxes are usable only while the text is
            // connected to a curve.
            cobChannels.Enabled = numMeasurepoint.Enabled = chkShowYValue.Enabled = chkShowXValues.Enabled = chkConnectWith.Checked;
                zText.ShowXValue = chkShowXValues.Checked;
                zText.ShowYValue = chkShowYValue.Checked;
                // BaseText keeps what the user typed, while Text may later get the #x and #y
                // placeholders replaced and value lines appended.
                zText.Text = zText.BaseText = txtLabel.Text;
                zText.ShowXValue = chkShowXValues.Checked;
                zText.ShowYValue = chkShowYValue.Checked;
                // A new FontSpec replaces the old one, so alignment, shadow, angle and border are
                // all set again below.
                zText.FontSpec = ZGraphFont.ConvertToFontSpec(textFont, cobBackColor.SelectedColor, textFontColor);
                zText.FontSpec.StringAlignment = oldAlignement;
                zText.FontSpec.DropShadowOffset = Convert.ToSingle(numShadow.Value);
                // The drop shadow is shown only for an offset above 0, and its colour is always
                // light grey.
                if (zText.FontSpec.DropShadowOffset > 0)
                    zText.FontSpec.IsDropShadow = true;
                else
                    zText.FontSpec.IsDropShadow = false;
                zText.FontSpec.DropShadowColor = Color.LightGray;
                zText.FontSpec.Angle = Convert.ToSingle(numAngle.Value);
                zText.FontSpec.Border.Color = cobFrameColor.SelectedColor;
                float borderWidth;
                // Width text that does not parse keeps the border width already on the FontSpec.
                if (float.TryParse(cobWidth.Text, out borderWidth))
                    zText.FontSpec.Border.Width = borderWidth;
                if (zText.FontSpec.Border.Width > 0)
                    zText.FontSpec.Border.IsVisible = true;
                else
                    zText.FontSpec.Border.IsVisible = false;
                zText.IsVisible = chkVisible.Checked;
                // Anchoring and connecting cannot both be on.
                chkAnchorCoordinates.Enabled = !chkConnectWith.Checked;
                if (chkConnectWith.Checked )
                {
                    try{
                        chkAnchorCoordinates.Checked = false;
                        // A connected text is placed in axis scale coordinates so that it and the
                        // arrow share one frame.
                        zText.Location = ZGraphLocation.ToLocation(CoordType.AxisXYScale, (double)numVPos.Value, (double)numHPos.Value, gPane); 
                        // An arrow is created only when none exists; one kept from an earlier
                        // disconnect is reused.
                        if (zText.Arrow == null)
                        {
                            PointD pt = new PointD(zText.Location.X, zText.Location.Y);
                            zText.Arrow = new ZGraphArrow(pt, zControl.GraphPane);
                             zText.Arrow.SelectedText = zText;
                        }
                        zText.IsClippedToChartRect = true;
                        zText.Arrow.Location.X = zText.Location.X;
                        zText.Arrow.Location.Y = zText.Location.Y;
                        // Each Y axis list is indexed with the curve's own axis index, and curves
                        // on the second Y axis take their axis from Y2AxisList.
                        Axis ax = gPane.YAxisList[selectedLine.YAxisIndex];    // get the scale of the selectedLine
                        Axis ax0 = gPane.YAxisList[0];                          // get the scale 
                        if (selectedLine.IsY2Axis)
                        {
                            ax = gPane.Y2AxisList[selectedLine.YAxisIndex];    // get the scale of the selectedLine
                            ax0 = gPane.YAxisList[0];                          // get the scale 
                        }
                        zText.Arrow.SelectedLine = selectedLine;
                        zText.Arrow.MeasurePointIndex = (int)numMeasurepoint.Value;
                        zText.Arrow.IsConnected = true;
                        // The measure point is read from the curve's points; an index past the end
                        // throws and the empty catch stops the update there.
                        double txv = selectedLine.Points[(int)numMeasurepoint.Value].X;
                        double typ = selectedLine.Points[(int)numMeasurepoint.Value].Y;
                        // Values use the configured number of decimals; with 2 decimals, 3.14159
                        // is shown as 3.14.
                        txtX.Text = txv.ToString("f" + General.Mainoptions.Decimals.ToString());
                        txtY.Text = typ.ToString("f" + General.Mainoptions.Decimals.ToString());
                        Location l = ZGraphLocation.ToLocation(txv, typ, ax, ax0);
                        // The arrow spans from the text to the point in the same frame; a text at
                        // (10, 5) and a point at (14, 2) give a width of 4 and a height of -3.
                        l = ZGraphLocation.ToLocation(txv, typ, (LineItem)selectedLine, gPane);

                        zText.Arrow.Location.Height = l.Y - zText.Location.Y;
                        zText.Arrow.Location.Width = l.X - zText.Location.X;
                        zText.IsArrow = true;
                        zText.Arrow.YScale = selectedLine.GetYAxis(gPane).Scale;
                        zText.Arrow.XScale = selectedLine.GetXAxis(gPane).Scale;
                        zText.Arrow.Refresh();
                        try
                        {
                            // The head is moved onto the data point; a failure here is ignored so
                            // the text update below still runs.
                            zText.Arrow.Head.Move(new PointD(txv, typ));
                        }
                        catch { }
                        string tString = "";
                        zText.ShowXValue = chkShowXValues.Checked;
                        zText.ShowYValue = chkShowYValue.Checked;
                        if (chkShowXValues.Checked)
                        {
                            // A channel that is not an fx channel shows its x value as time, "t".
                            // Otherwise the x-axis title is used, with the unit of each curve
                            // whose variable matches that title appended.
                            Channel ch = (Channel)selectedLine.Tag;
                            if (!ch.IsFx)
                           
                                tString = ("\r\nt  : " + txtX.Text);
                            else
                            {
                                // Only the channel variable is trimmed before it is compared with
                                // the axis title.
                                tString =  ("\r\n" + gPane.XAxis.Title.Text) + " : " + txtX.Text;
                                foreach (LineItem li in lines)
                                {
                                    if (li is ZGraphLine)
                                    {
                                        ZGraphLine l2 = (ZGraphLine)li;
                                        if (l2.Channel != null )
                                            if (l2.Channel.Variable.Trim() == gPane.XAxis.Title.Text)
                                                tString = tString + " " + l2.Channel.Unit;
                                    }
                                }
                            }
                        }
                        // The Y line uses the channel name as shown in the combo and the unit of
                        // the selected curve's channel.
                        if (chkShowYValue.Checked)
                        {
                            tString = tString   + "\r\n" + cobChannels.Text + " : " + txtY.Text + " " + ((Channel)selectedLine.Tag).Unit;
                        }
                        // #x and #y in the typed text are replaced by the values; "Peak #y" with a
                        // y of 3.14 becomes "Peak 3.14", then the value lines are appended.
                        string replacement = zText.BaseText.Replace("#x", txtX.Text);
                        replacement = replacement.Replace("#y", txtY.Text);
                        zText.Text = replacement + tString;
                    }
                    catch
                    {}
                }
                else
                {
                    // Without a connection the anchor option chooses axis scale or chart fraction
                    // coordinates, and the alignment is taken from the clone.
                    if (!zText.IsSpotline && !zText.IsDifference)
                    {
                        if (chkAnchorCoordinates.Checked)
                        {
                            zText.Location = ZGraphLocation.ToLocation(CoordType.AxisXYScale, (double)numVPos.Value, (double)numHPos.Value, gPane);
                            zText.IsAnchorCoordinates = true;
                            zText.Location.AlignH = oldText.Location.AlignH;
                            zText.Location.AlignV = oldText.Location.AlignV;
                        }
                        else
                        {
                            zText.Location = ZGraphLocation.ToLocation(CoordType.ChartFraction, (double)numVPos.Value, (double)numHPos.Value, gPane);
                            zText.IsAnchorCoordinates = false;
                            zText.Location.AlignH = oldText.Location.AlignH;
                            zText.Location.AlignV = oldText.Location.AlignV;
                        }
                        // The arrow parts leave the pane's list, but zText.Arrow keeps its
                        // reference, so checking connect again reuses that arrow.
                        if (zText.Arrow != null)
                        {
                            if (zText.Arrow.Start != null)
                                gPane.GraphObjList.Remove(zText.Arrow.Start);
                            if (zText.Arrow.Head != null)
                                gPane.GraphObjList.Remove(zText.Arrow.Head);
                            gPane.GraphObjList.Remove(zText.Arrow);
                        }
                        zText.IsArrow = false;
                    }
                }

            zControl.Refresh();
        }

        /// <summary>
        /// Anchoring turns the connection off and locks its group; clearing the connect box also
        /// runs DrawText through its own event.
        /// </summary>
        private void chkAnchorCoordinates_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAnchorCoordinates.Checked)
            {
                grpConnect.Enabled = false;
                chkConnectWith.Checked = false;
            }
            else
            {
                grpConnect.Enabled = true;
            }
            DrawText(sender, e);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.GroupBox grpText;
        private System.Windows.Forms.GroupBox grpLayout;
        private System.Windows.Forms.GroupBox grpPosition;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.Button butFont;
        private System.Windows.Forms.TextBox txtFont;
        private System.Windows.Forms.NumericUpDown numAngle;
        private System.Windows.Forms.NumericUpDown numShadow;
        private System.Windows.Forms.Label labShadow;
        private System.Windows.Forms.Label labAngle;
        private System.Windows.Forms.Label labBackColor;
        private System.Windows.Forms.Label labFont;
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.Button butDelete;
        private System.Windows.Forms.Label labFrameColor;
        private System.Windows.Forms.PictureBox picLine;
        private System.Windows.Forms.ComboBox cobWidth;
        private System.Windows.Forms.Label labWidth;
        private System.Windows.Forms.NumericUpDown numVPos;
        private System.Windows.Forms.Label labVPos;
        private System.Windows.Forms.NumericUpDown numHPos;
        private System.Windows.Forms.Label labHPos;
        private System.Windows.Forms.GroupBox grpConnect;
        private System.Windows.Forms.CheckBox chkConnectWith;
        private System.Windows.Forms.ComboBox cobChannels;
        private System.Windows.Forms.CheckBox chkVisible;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.Label labXY;
        private System.Windows.Forms.NumericUpDown numMeasurepoint;
        private System.Windows.Forms.Label labMeasurepoint;
        private System.Windows.Forms.TextBox txtY;
        /// <summary>
        /// Shows the valid range of each input on its label and the current font on the text
        /// preview.
        /// </summary>
        private System.Windows.Forms.ToolTip totTextproperties;
        private System.Windows.Forms.ErrorProvider errTextproperties;
        private Hydrocom6.InternControls.ColorPicker cobBackColor;
        private Hydrocom6.InternControls.ColorPicker cobFrameColor;
        private System.Windows.Forms.CheckBox chkAnchorCoordinates;
        private System.Windows.Forms.CheckBox chkShowYValue;
        private System.Windows.Forms.CheckBox chkShowXValues;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the tooltip and error provider that were created with the components
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates and lays out the controls and wires their events, most of them to DrawText. The
        /// ranges set here are -360 to 360 for the angle, 0 to 1 in steps of 0.05 for the shadow,
        /// steps of 0.05 with two decimals for both positions, and a measure point maximum of
        /// 999999999 until a channel is chosen. Since butCancel is the form's cancel button,
        /// pressing Escape runs the same undo as clicking it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmText));
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.grpText = new System.Windows.Forms.GroupBox();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.grpLayout = new System.Windows.Forms.GroupBox();
            this.chkVisible = new System.Windows.Forms.CheckBox();
            this.cobFrameColor = new Hydrocom6.InternControls.ColorPicker();
            this.labFrameColor = new System.Windows.Forms.Label();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.cobWidth = new System.Windows.Forms.ComboBox();
            this.labWidth = new System.Windows.Forms.Label();
            this.butSave = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.butFont = new System.Windows.Forms.Button();
            this.txtFont = new System.Windows.Forms.TextBox();
            this.numAngle = new System.Windows.Forms.NumericUpDown();
            this.numShadow = new System.Windows.Forms.NumericUpDown();
            this.labShadow = new System.Windows.Forms.Label();
            this.labAngle = new System.Windows.Forms.Label();
            this.cobBackColor = new Hydrocom6.InternControls.ColorPicker();
            this.labBackColor = new System.Windows.Forms.Label();
            this.labFont = new System.Windows.Forms.Label();
            this.grpPosition = new System.Windows.Forms.GroupBox();
            this.chkAnchorCoordinates = new System.Windows.Forms.CheckBox();
            this.numHPos = new System.Windows.Forms.NumericUpDown();
            this.numVPos = new System.Windows.Forms.NumericUpDown();
            this.labVPos = new System.Windows.Forms.Label();
            this.labHPos = new System.Windows.Forms.Label();
            this.grpConnect = new System.Windows.Forms.GroupBox();
            this.chkShowYValue = new System.Windows.Forms.CheckBox();
            this.chkShowXValues = new System.Windows.Forms.CheckBox();
            this.txtY = new System.Windows.Forms.TextBox();
            this.txtX = new System.Windows.Forms.TextBox();
            this.labXY = new System.Windows.Forms.Label();
            this.numMeasurepoint = new System.Windows.Forms.NumericUpDown();
            this.labMeasurepoint = new System.Windows.Forms.Label();
            this.cobChannels = new System.Windows.Forms.ComboBox();
            this.chkConnectWith = new System.Windows.Forms.CheckBox();
            this.totTextproperties = new System.Windows.Forms.ToolTip(this.components);
            this.errTextproperties = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpText.SuspendLayout();
            this.grpLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShadow)).BeginInit();
            this.grpPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVPos)).BeginInit();
            this.grpConnect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMeasurepoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errTextproperties)).BeginInit();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // grpText
            // 
            this.grpText.Controls.Add(this.txtLabel);
            resources.ApplyResources(this.grpText, "grpText");
            this.grpText.Name = "grpText";
            this.grpText.TabStop = false;
            // 
            // txtLabel
            // 
            resources.ApplyResources(this.txtLabel, "txtLabel");
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.TextChanged += new System.EventHandler(this.DrawText);
            // 
            // grpLayout
            // 
            this.grpLayout.Controls.Add(this.cobFrameColor);
            this.grpLayout.Controls.Add(this.cobBackColor);
            this.grpLayout.Controls.Add(this.chkVisible);
            this.grpLayout.Controls.Add(this.labFrameColor);
            this.grpLayout.Controls.Add(this.picLine);
            this.grpLayout.Controls.Add(this.cobWidth);
            this.grpLayout.Controls.Add(this.labWidth);
            this.grpLayout.Controls.Add(this.butSave);
            this.grpLayout.Controls.Add(this.butDelete);
            this.grpLayout.Controls.Add(this.butFont);
            this.grpLayout.Controls.Add(this.txtFont);
            this.grpLayout.Controls.Add(this.numAngle);
            this.grpLayout.Controls.Add(this.numShadow);
            this.grpLayout.Controls.Add(this.labShadow);
            this.grpLayout.Controls.Add(this.labAngle);
            this.grpLayout.Controls.Add(this.labBackColor);
            this.grpLayout.Controls.Add(this.labFont);
            resources.ApplyResources(this.grpLayout, "grpLayout");
            this.grpLayout.Name = "grpLayout";
            this.grpLayout.TabStop = false;
            this.grpLayout.UseCompatibleTextRendering = true;
            // 
            // chkVisible
            // 
            resources.ApplyResources(this.chkVisible, "chkVisible");
            this.chkVisible.Name = "chkVisible";
            this.chkVisible.UseVisualStyleBackColor = true;
            this.chkVisible.CheckedChanged += new System.EventHandler(this.DrawText);
            // 
            // cobFrameColor
            // 
            this.cobFrameColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cobFrameColor, "cobFrameColor");
            this.cobFrameColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobFrameColor.Name = "cobFrameColor";
            this.cobFrameColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobFrameColor.SelectedIndexChanged += new System.EventHandler(this.cobFrame_SekectedIndexChanged);
            this.cobFrameColor.UseTranparent = false;
            // 
            // labFrameColor
            // 
            this.labFrameColor.BackColor = System.Drawing.SystemColors.Control;
            this.labFrameColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labFrameColor, "labFrameColor");
            this.labFrameColor.Name = "labFrameColor";
            // 
            // picLine
            // 
            this.picLine.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.picLine, "picLine");
            this.picLine.Name = "picLine";
            this.picLine.TabStop = false;
            this.picLine.Paint += new System.Windows.Forms.PaintEventHandler(this.picLine_Paint);
            // 
            // cobWidth
            // 
            this.cobWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cobWidth.FormattingEnabled = true;
            resources.ApplyResources(this.cobWidth, "cobWidth");
            this.cobWidth.Name = "cobWidth";
            this.cobWidth.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobWidth_DrawItem);
            this.cobWidth.SelectedIndexChanged += new System.EventHandler(this.cobFrame_SekectedIndexChanged);
            this.cobWidth.TextChanged += new System.EventHandler(this.cob_Textchanged);
            // 
            // labWidth
            // 
            this.labWidth.BackColor = System.Drawing.SystemColors.Control;
            this.labWidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labWidth, "labWidth");
            this.labWidth.Name = "labWidth";
            // 
            // butSave
            // 
            this.butSave.BackgroundImage = global::Hydrocom6.Properties.Resources.DefaultSave;
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.Name = "butSave";
            this.totTextproperties.SetToolTip(this.butSave, resources.GetString("butSave.ToolTip"));
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butDelete
            // 
            this.butDelete.BackgroundImage = global::Hydrocom6.Properties.Resources.RecycleBin;
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.Name = "butDelete";
            this.butDelete.UseVisualStyleBackColor = true;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // butFont
            // 
            this.butFont.BackgroundImage = global::Hydrocom6.Properties.Resources.font;
            resources.ApplyResources(this.butFont, "butFont");
            this.butFont.Name = "butFont";
            this.butFont.UseVisualStyleBackColor = true;
            this.butFont.Click += new System.EventHandler(this.butFont_Click);
            // 
            // txtFont
            // 
            resources.ApplyResources(this.txtFont, "txtFont");
            this.txtFont.Name = "txtFont";
            this.txtFont.ReadOnly = true;
            // 
            // numAngle
            // 
            resources.ApplyResources(this.numAngle, "numAngle");
            this.numAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numAngle.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.numAngle.Name = "numAngle";
            this.numAngle.ValueChanged += new System.EventHandler(this.DrawText);
            // 
            // numShadow
            // 
            this.numShadow.DecimalPlaces = 2;
            resources.ApplyResources(this.numShadow, "numShadow");
            this.numShadow.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numShadow.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numShadow.Name = "numShadow";
            this.numShadow.ValueChanged += new System.EventHandler(this.DrawText);
            // 
            // labShadow
            // 
            this.labShadow.BackColor = System.Drawing.SystemColors.Control;
            this.labShadow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labShadow, "labShadow");
            this.labShadow.Name = "labShadow";
            // 
            // labAngle
            // 
            this.labAngle.BackColor = System.Drawing.SystemColors.Control;
            this.labAngle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labAngle, "labAngle");
            this.labAngle.Name = "labAngle";
            // 
            // cobBackColor
            // 
            this.cobBackColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cobBackColor, "cobBackColor");
            this.cobBackColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobBackColor.Name = "cobBackColor";
            this.cobBackColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobBackColor.SelectedIndexChanged += new System.EventHandler(this.cobBackColor_SelectedIndexChanged);
            this.cobBackColor.UseTranparent = false;
            // 
            // labBackColor
            // 
            this.labBackColor.BackColor = System.Drawing.SystemColors.Control;
            this.labBackColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labBackColor, "labBackColor");
            this.labBackColor.Name = "labBackColor";
            // 
            // labFont
            // 
            this.labFont.BackColor = System.Drawing.SystemColors.Control;
            this.labFont.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labFont, "labFont");
            this.labFont.Name = "labFont";
            // 
            // grpPosition
            // 
            this.grpPosition.Controls.Add(this.chkAnchorCoordinates);
            this.grpPosition.Controls.Add(this.numHPos);
            this.grpPosition.Controls.Add(this.numVPos);
            this.grpPosition.Controls.Add(this.labVPos);
            this.grpPosition.Controls.Add(this.labHPos);
            resources.ApplyResources(this.grpPosition, "grpPosition");
            this.grpPosition.Name = "grpPosition";
            this.grpPosition.TabStop = false;
            this.grpPosition.UseCompatibleTextRendering = true;
            // 
            // chkAnchorCoordinates
            // 
            resources.ApplyResources(this.chkAnchorCoordinates, "chkAnchorCoordinates");
            this.chkAnchorCoordinates.Name = "chkAnchorCoordinates";
            this.chkAnchorCoordinates.UseVisualStyleBackColor = true;
            this.chkAnchorCoordinates.CheckedChanged += new System.EventHandler(this.chkAnchorCoordinates_CheckedChanged);
            // 
            // numHPos
            // 
            this.numHPos.DecimalPlaces = 2;
            resources.ApplyResources(this.numHPos, "numHPos");
            this.numHPos.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numHPos.Name = "numHPos";
            this.numHPos.ValueChanged += new System.EventHandler(this.numPos_ValueChanged);
            // 
            // numVPos
            // 
            this.numVPos.DecimalPlaces = 2;
            resources.ApplyResources(this.numVPos, "numVPos");
            this.numVPos.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numVPos.Name = "numVPos";
            this.numVPos.ValueChanged += new System.EventHandler(this.numPos_ValueChanged);
            // 
            // labVPos
            // 
            this.labVPos.BackColor = System.Drawing.SystemColors.Control;
            this.labVPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labVPos, "labVPos");
            this.labVPos.Name = "labVPos";
            // 
            // labHPos
            // 
            this.labHPos.BackColor = System.Drawing.SystemColors.Control;
            this.labHPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labHPos, "labHPos");
            this.labHPos.Name = "labHPos";
            // 
            // grpConnect
            // 
            this.grpConnect.Controls.Add(this.chkShowYValue);
            this.grpConnect.Controls.Add(this.chkShowXValues);
            this.grpConnect.Controls.Add(this.txtY);
            this.grpConnect.Controls.Add(this.txtX);
            this.grpConnect.Controls.Add(this.labXY);
            this.grpConnect.Controls.Add(this.numMeasurepoint);
            this.grpConnect.Controls.Add(this.labMeasurepoint);
            this.grpConnect.Controls.Add(this.cobChannels);
            this.grpConnect.Controls.Add(this.chkConnectWith);
            resources.ApplyResources(this.grpConnect, "grpConnect");
            this.grpConnect.Name = "grpConnect";
            this.grpConnect.TabStop = false;
            // 
            // chkShowYValue
            // 
            resources.ApplyResources(this.chkShowYValue, "chkShowYValue");
            this.chkShowYValue.Name = "chkShowYValue";
            this.chkShowYValue.UseVisualStyleBackColor = true;
            this.chkShowYValue.CheckedChanged += new System.EventHandler(this.DrawText);
            // 
            // chkShowXValues
            // 
            resources.ApplyResources(this.chkShowXValues, "chkShowXValues");
            this.chkShowXValues.Name = "chkShowXValues";
            this.chkShowXValues.UseVisualStyleBackColor = true;
            this.chkShowXValues.CheckedChanged += new System.EventHandler(this.DrawText);
            // 
            // txtY
            // 
            resources.ApplyResources(this.txtY, "txtY");
            this.txtY.Name = "txtY";
            this.txtY.ReadOnly = true;
            // 
            // txtX
            // 
            resources.ApplyResources(this.txtX, "txtX");
            this.txtX.Name = "txtX";
            this.txtX.ReadOnly = true;
            // 
            // labXY
            // 
            this.labXY.BackColor = System.Drawing.SystemColors.Control;
            this.labXY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labXY, "labXY");
            this.labXY.Name = "labXY";
            // 
            // numMeasurepoint
            // 
            resources.ApplyResources(this.numMeasurepoint, "numMeasurepoint");
            this.numMeasurepoint.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numMeasurepoint.Name = "numMeasurepoint";
            this.numMeasurepoint.ValueChanged += new System.EventHandler(this.DrawText);
            // 
            // labMeasurepoint
            // 
            this.labMeasurepoint.BackColor = System.Drawing.SystemColors.Control;
            this.labMeasurepoint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labMeasurepoint, "labMeasurepoint");
            this.labMeasurepoint.Name = "labMeasurepoint";
            // 
            // cobChannels
            // 
            resources.ApplyResources(this.cobChannels, "cobChannels");
            this.cobChannels.FormattingEnabled = true;
            this.cobChannels.Name = "cobChannels";
            this.cobChannels.SelectedIndexChanged += new System.EventHandler(this.cobChannels_SelectedIndexChanged);
            this.cobChannels.TextChanged += new System.EventHandler(this.cob_Textchanged);
            // 
            // chkConnectWith
            // 
            resources.ApplyResources(this.chkConnectWith, "chkConnectWith");
            this.chkConnectWith.Name = "chkConnectWith";
            this.chkConnectWith.UseVisualStyleBackColor = true;
            this.chkConnectWith.CheckedChanged += new System.EventHandler(this.DrawText);
            // 
            // errTextproperties
            // 
            this.errTextproperties.ContainerControl = this;
            resources.ApplyResources(this.errTextproperties, "errTextproperties");
            // 
            // FrmText
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.grpConnect);
            this.Controls.Add(this.grpPosition);
            this.Controls.Add(this.grpLayout);
            this.Controls.Add(this.grpText);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmText";
            this.Load += new System.EventHandler(this.FrmText_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmText_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmText_HelpRequested);
            this.grpText.ResumeLayout(false);
            this.grpText.PerformLayout();
            this.grpLayout.ResumeLayout(false);
            this.grpLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShadow)).EndInit();
            this.grpPosition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numHPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVPos)).EndInit();
            this.grpConnect.ResumeLayout(false);
            this.grpConnect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMeasurepoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errTextproperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
