/*
 * Smooths curves shown in a ZedGraph pane and lets the user tune each one. The constructor lists
 * every unsmoothed ZGraphLine, grouped by measurement. Selecting an item clones its channel, adds
 * a second, thicker line to the pane and smooths it. The trackbar (0 to 1000) or the up/down
 * buttons set each item's step, and DoSmooth runs Channel.Smooth on the UI thread or, when several
 * items are selected on a multi-core machine, starts one background thread per item that timSmooth
 * polls. The isSmoothing and smoothBreak flags let Cancel stop a run instead of closing, and every
 * run ends by refreshing the spot and difference overlays and redrawing the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using Hydrocom6.Data;
using System.IO;
using Hydrocom6.Intern;
using System.Threading;
using ZedGraph;

namespace Hydrocom6.Forms.ViewerZGraph {
    internal class FrmLineSmooth : Form {

        #region Fields
        /// <summary>
        /// Viewer whose GraphPane curve list receives the smoothed lines and whose overlays are
        /// refreshed after each change.
        /// </summary>
        private ViewerLine zControl;
        /// <summary>
        /// Title captured after InitializeComponent; DoSmooth appends stars to it in thread mode
        /// and restores it otherwise.
        /// </summary>
        private string orgTitle;
        /// <summary>
        /// Recomputed from the radio buttons at the start of every DoSmooth call.
        /// </summary>
        private General.MeanvalueModus mModus = General.MeanvalueModus.Normal;
        private List<Measurement> measurements = new List<Measurement>();
        /// <summary>
        /// Step of the item being processed; it is shared, so each item overwrites it in turn. The
        /// trackbar formula never yields less than 2.
        /// </summary>
        private int step = 2;
        /// <summary>
        /// Trackbar value at mouse-down and after each run; MouseUp compares against it so an
        /// unchanged slider does not re-smooth.
        /// </summary>
        private int currentTrackbarValue = 0;
        /// <summary>
        /// True from the start of a run until the UI is restored; while set, Cancel stops the run
        /// instead of closing the dialog.
        /// </summary>
        private bool isSmoothing = false;
        /// <summary>
        /// Set by Cancel to end the sequential loop or to make the next timer tick abort the
        /// threads. DoSmooth returns at once while it is set, and every run end resets it.
        /// </summary>
        private bool smoothBreak = false;
        /// <summary>
        /// Processor count; with one CPU the thread mode is never chosen.
        /// </summary>
        private int CPUs = 1;
        #endregion

        #region Controls
        private IContainer components = null;
        private Button butCancel;
        private Button butOK;
        private GroupBox grpCoice;
        private GroupBox grpLevel;
        private RadioButton radMedian;
        private RadioButton radFlaoting;
        private RadioButton radAverage;
        private TrackBar trbSmooth;
        private ToolTip totSmooth;
        private ErrorProvider errSmooth;
        private ProgressBar prbCalculate;
        private CheckBox chkShowOriginal;
        private ListView livMesaurements;
        private ColumnHeader colHeader;
        private ColumnHeader colSmoothRecords;
        private ColumnHeader colsmoothChannel;
        private ContextMenuStrip conSmooth;
        private ToolStripMenuItem removeSmoothchannelToolStripMenuItem;
        private ToolStripMenuItem editSmoothchannelToolStripMenuItem;
        private ColumnHeader colMaxRecords;
        private Button butDown;
        private Button buUp;
        private System.Windows.Forms.Timer timSmooth;
        private CheckBox chkByThread;
        private TextBox txtTime;
        #endregion

        #region Properties
        public List<Measurement> Measurements {
            get { return measurements; }
            set { measurements = value; }
        }
        #endregion

        #region Constuctor and init.

        public FrmLineSmooth() {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one list item per ZGraphLine whose channel is not yet smooth. Smoothed copies are
        /// marked IsSmooth, so a later dialog on the same pane skips them. Each original channel's
        /// progress event is hooked so sequential smoothing can drive the progress bar.
        /// </summary>
        public FrmLineSmooth(ViewerLine zControl)
            : this() {
                    // With the Full license type the floating and median choices are disabled,
                    // leaving the preselected average mode.
                    if (General.Licenstype == HTLicense.VersionType.Full) {
                        radFlaoting.Enabled = radMedian.Enabled = false;
                    }
               
                

            this.zControl = zControl;

            Measurement measurement = null;
            Channel ch = null;
            ListViewGroup grp = null;
            ListViewSmoothItem smoothItem = null;

            foreach (LineItem item in zControl.GraphPane.CurveList) {
                if (item is ZGraphLine) {
                    ZGraphLine li = (ZGraphLine)item;
                    ch = li.Channel;
                    if (!li.Channel.IsSmooth) {
                        // A new group is opened whenever the parent differs from the previous
                        // line's parent. Lines of one measurement share a group only while they
                        // are adjacent in the curve list: lines of A, B, A yield three groups.
                        if (measurement != ch.Parent) {
                            measurement = ch.Parent;
                            grp = new ListViewGroup(measurement.Name);
                            livMesaurements.Groups.Add(grp);
                        }
                        smoothItem = new ListViewSmoothItem(li, grp);
                        smoothItem.OriginalLine.Channel.OnProgressChanged += new Channel.ProgressHandler(activeChannel_OnProgressChanged);
                        livMesaurements.Items.Add(smoothItem);
                    }
                }
            }
            CPUs = Environment.ProcessorCount;
            // Read here, after the designer has set Text from the resources.
            orgTitle = Text;
        }
        
        #endregion

        #region Form
        private void FrmLineSmooth_Load(object sender, EventArgs e) {
            Utils.LoadSpecialIcon(this);
        }

        private void LoadValues() {
            
        }
        #endregion

        #region Button-Events
        /// <summary>
        /// Closes and keeps every smoothed line in the pane.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            Dispose();
        }

        /// <summary>
        /// Plays two roles: during a run it only requests a stop; when idle it removes every
        /// smoothed line, shows the originals again and closes.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e) {
            if (isSmoothing) {
                smoothBreak = true;
                // Sequential mode needs StopSmoothing to end the Smooth call still running under
                // this click. The click is handled at all only because the progress handler pumps
                // messages. In thread mode the timer aborts the threads on its next tick.
                if (!chkByThread.Checked) {
                    foreach (ListViewSmoothItem item in livMesaurements.Items) {
                        item.OriginalLine.Channel.StopSmoothing();
                    }
                }
            } else {
                foreach (ListViewSmoothItem item in livMesaurements.Items) {
                    zControl.GraphPane.CurveList.Remove(item.SmoothLine);
                    item.OriginalLine.IsVisible = true;
                    item.OriginalLine.Channel.StopSmoothing();
                }
                // The overlays are recomputed after the curve list changes, then the control
                // redraws; the other handlers that change curves use the same sequence.
                ZGraphSpotline.RefreshAllSpots(zControl.GraphPane);
                ZGraphDifference.RefreshAllDifference(zControl.GraphPane);
                ZGraphDifferenceSpot.RefreshAll(zControl.GraphPane);
                zControl.Refresh();

                Dispose();
            }
        }
        #endregion

        #region HelpButton

        /// <summary>
        /// Opens the language-specific help file when it exists under the startup path, else the
        /// generic one, always at topic 10106.
        /// </summary>
        private void FrmLineSmooth_HelpButtonClicked(object sender, CancelEventArgs e) {
            if (!File.Exists(Application.StartupPath + @"\Help\Hydrocom6" + General.Language + ".chm")) Help.ShowHelp(this, @"Help\Hydrocom6.chm", HelpNavigator.TopicId, "10106");
            else Help.ShowHelp(this, @"Help\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10106");   
        }

        /// <summary>
        /// F1 shares the help-button path.
        /// </summary>
        private void FrmLineSmooth_HelpRequested(object sender, HelpEventArgs hlpevent) {
            FrmLineSmooth_HelpButtonClicked(sender, new CancelEventArgs());
        }
        #endregion

        #region Graph-functions

        private void trbSmooth_ValueChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Toggles only the form's direct children (both group boxes and both buttons). The
        /// progress bar and trackbar swap visibility, and the bar restarts at 0. Cancel is
        /// re-enabled so a running smooth can still be stopped.
        /// </summary>
        private void EnableAll(bool enable) {
            foreach (Control control in this.Controls)
                control.Enabled = enable;
            prbCalculate.Visible = !enable;
            prbCalculate.Value = 0;
            trbSmooth.Visible = enable;
            butCancel.Enabled = true;
        }

        private void trbSmooth_MouseDown(object sender, MouseEventArgs e) {
            currentTrackbarValue = trbSmooth.Value;
        }

        /// <summary>
        /// Smoothing runs once on release, not on every value change during a drag.
        /// </summary>
        private void trbSmooth_MouseUp(object sender, MouseEventArgs e) {
            if (currentTrackbarValue != trbSmooth.Value) DoSmooth(false);
        }

        /// <summary>
        /// With byStep true every selected item reuses the step in its column 1. With false the
        /// step is derived from the trackbar position relative to that item's record count.
        /// </summary>
        private void DoSmooth(bool byStep) {
            // While smoothBreak is set, for example during select-all in FrmLineSmooth_KeyUp,
            // selection events cannot start runs.
            if (smoothBreak)
                return;
            if (livMesaurements.SelectedItems.Count == 0)
                return;
            if (livMesaurements.SelectedItems.Count > 1 && CPUs > 1) {
                chkByThread.Checked =  true;
                // With 4 CPUs the title gets " ****" appended as a visible thread-mode marker.
                Text = orgTitle + " " + "".PadRight(CPUs,'*');
            } else {
                chkByThread.Checked = false;
                Text = orgTitle;
            }

            if (radMedian.Checked)
                mModus = General.MeanvalueModus.Median;
            else
                if (radFlaoting.Checked)
                    mModus = General.MeanvalueModus.Floating;
                else
                    mModus = General.MeanvalueModus.Normal;

            EnableAll(false);
            this.Cursor = Cursors.WaitCursor;
            isSmoothing = true;
            // Thread mode returns at once; timSmooth_Tick later writes the results and restores
            // the UI.
            if (chkByThread.Checked) {
                DoSmoothByThread(mModus, byStep);
            } else {
                foreach (ListViewItem item in livMesaurements.Items) {

                    // Checked before each item, so a Cancel handled during one item's Smooth call
                    // stops the remaining ones.
                    if (smoothBreak) {
                        break;
                    }

                    if (item.Selected) {

                        ListViewSmoothItem smoothItem = item as ListViewSmoothItem;

                        if ( (smoothItem.SmoothLine != null) && (smoothItem.SmoothChannel != null)) {
                            if (!byStep) {
                                // Maps trackbar 0..1000 onto steps 2..MaxRecords. With MaxRecords
                                // 1002 and trackbar 250: 250 * 1000 / 1000 = 250, plus 2 gives
                                // 252; trackbar 0 gives 2 and 1000 gives 1002.
                                int maxSteps = smoothItem.MaxRecords - 2;
                                step = trbSmooth.Value * maxSteps / 1000;
                                step += 2;
                            } else {
                                step = Convert.ToInt32(smoothItem.SubItems[1].Text);
                            
                            }


                            // Smooth writes into the cloned channel. The line then shows the
                            // clone's filtered list when it has one, else its raw measure points.
                            smoothItem.OriginalLine.Channel.Smooth(mModus, step, smoothItem.SmoothChannel);
                            if (smoothItem.SmoothChannel.FilteredPoints != null)
                                smoothItem.SmoothLine.Points = smoothItem.SmoothChannel.FilteredPoints;
                            else
                                smoothItem.SmoothLine.Points = smoothItem.SmoothChannel.Measurepoints;
                            item.SubItems[1].Text = step.ToString();
                            // Shows the trackbar in percent: 250 becomes "25 %".
                            grpLevel.Text = ((double)trbSmooth.Value / 10).ToString() + " %";
                        }
                    }

                }
                // Resets the run state before the overlays are redrawn from the new curve points.
                smoothBreak = false;
                currentTrackbarValue = trbSmooth.Value;
                isSmoothing = false;
                Cursor = Cursors.Default;
                EnableAll(true);

                
                ZGraphSpotline.RefreshAllSpots(zControl.GraphPane);
                ZGraphDifference.RefreshAllDifference(zControl.GraphPane);
                ZGraphDifferenceSpot.RefreshAll(zControl.GraphPane);
                zControl.Refresh();
            }
        }

        /// <summary>
        /// Called from the channel while Smooth runs on the UI thread. DoEvents repaints the
        /// progress bar and lets a Cancel click be processed. The value must lie within the bar's
        /// range.
        /// </summary>
        private void activeChannel_OnProgressChanged(byte procent) {
            prbCalculate.Value = procent;
            Application.DoEvents();
        }

        /// <summary>
        /// Applies only to selected items, so originals of unselected items keep their visibility.
        /// </summary>
        private void chkShowOriginal_CheckedChanged(object sender, EventArgs e) {

            foreach (ListViewItem item in livMesaurements.Items) {
                if (item.Selected) {
                    ListViewSmoothItem smoothItem = (ListViewSmoothItem)item;
                    if (smoothItem.OriginalLine != null)
                        smoothItem.OriginalLine.IsVisible = chkShowOriginal.Checked;
                }
            }
            ZGraphSpotline.RefreshAllSpots(zControl.GraphPane);
            ZGraphDifference.RefreshAllDifference(zControl.GraphPane);
            ZGraphDifferenceSpot.RefreshAll(zControl.GraphPane);
            zControl.Refresh();
        }

        private void FrmLineSmooth_FormClosing(object sender, FormClosingEventArgs e) {
            
            
        }

        /// <summary>
        /// Lazily creates the smoothed copy for each selected item that has no smoothed line yet.
        /// Items that already have one are left alone, so reselecting does not re-smooth them.
        /// </summary>
        private void livMesaurements_SelectedIndexChanged(object sender, EventArgs e) {
            
            foreach (ListViewItem item in livMesaurements.Items) {
                if (item.Selected) {
                    ListViewSmoothItem smoothItem = item as ListViewSmoothItem;
                    if (smoothItem.SmoothLine == null) {
                        this.Cursor = Cursors.WaitCursor;
                        
                        // A channel kept after "remove" is reused here instead of being cloned
                        // again.
                        if (smoothItem.SmoothChannel == null) {
                            smoothItem.SmoothChannel = smoothItem.OriginalLine.Channel.Clone();
                            smoothItem.SmoothChannel.Variable = smoothItem.OriginalLine.Channel.Variable + "*";
                            // The "*" suffix marks the copy in column 2, and IsSmooth keeps it out
                            // of the constructor's list in later dialogs.
                            smoothItem.SmoothChannel.IsSmooth = true;
                            if (smoothItem.SmoothChannel.FilteredPoints != null) {
                                // Builds a fresh FilteredPointList over the clone's X/Y arrays,
                                // bounded by the first and last X value and capped at
                                // NoFilterPoints. XValues must not be empty.
                                smoothItem.SmoothChannel.FilteredPoints = new FilteredPointList(smoothItem.SmoothChannel.XValues, smoothItem.SmoothChannel.YValues);
                                smoothItem.SmoothChannel.FilteredPoints.SetBounds(smoothItem.SmoothChannel.XValues[0], smoothItem.SmoothChannel.XValues[smoothItem.SmoothChannel.XValues.Length - 1], General.Mainoptions.NoFilterPoints);
                            }
                        }
                        if (smoothItem.SmoothChannel.FilteredPoints != null)
                            smoothItem.SmoothLine = new ZGraphLine(smoothItem.SmoothChannel);
                        else
                            smoothItem.SmoothLine = new ZGraphLine(smoothItem.SmoothChannel,true);
                        // The smoothed line is drawn 2 px wide with spline tension 0.25, on the
                        // same Y axis as its original.
                        smoothItem.SmoothLine.Line.Width = smoothItem.SmoothChannel.Width = 2;
                        smoothItem.SmoothLine.Line.IsSmooth = smoothItem.SmoothChannel.IsSmooth = true;
                        smoothItem.SmoothLine.Line.SmoothTension = 0.25F;
                        smoothItem.SmoothLine.YAxisIndex = smoothItem.OriginalLine.YAxisIndex;
                        smoothItem.SmoothLine.IsY2Axis = smoothItem.OriginalLine.IsY2Axis;
                        smoothItem.SubItems[2].Text = smoothItem.SmoothChannel.Variable;
                        zControl.GraphPane.CurveList.Add(smoothItem.SmoothLine);
                        smoothItem.OriginalLine.IsVisible = chkShowOriginal.Checked;
                        this.Cursor = Cursors.Default;

                        // Runs inside the loop, so each newly created line starts a run over all
                        // selected items, using their step columns.
                        DoSmooth(true);
                        zControl.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Removes only the pane line and clears column 2. SmoothChannel stays, so a later
        /// selection rebuilds the line from the already smoothed data.
        /// </summary>
        private void removeSmoothchannelToolStripMenuItem_Click(object sender, EventArgs e) {
            foreach (ListViewItem item in livMesaurements.Items) {
                ListViewSmoothItem smoothItem = (ListViewSmoothItem)item;
                if (smoothItem.Selected) {
                    zControl.GraphPane.CurveList.Remove(smoothItem.SmoothLine);
                    smoothItem.SmoothLine = null;
                    smoothItem.SubItems[2].Text = "";
                }
            }
            ZGraphSpotline.RefreshAllSpots(zControl.GraphPane);
            ZGraphDifference.RefreshAllDifference(zControl.GraphPane);
            ZGraphDifferenceSpot.RefreshAll(zControl.GraphPane);
            zControl.Refresh();
        }

        /// <summary>
        /// Each key release re-smooths. Focus then returns to the trackbar, whose group was
        /// disabled during the run.
        /// </summary>
        private void trbSmooth_KeyUp(object sender, KeyEventArgs e) {
            DoSmooth(false);
            trbSmooth.Focus();
        }
        #endregion

        #region Buttons
        
        /// <summary>
        /// Decreases each selected step by one, never below 2, and moves the trackbar to match.
        /// With MaxRecords 1002 a step of 252 becomes 251: 251 / 1000 * 1000 = 251, minus 2 gives
        /// 249. The trackbar ends at the last selected item's value, and DoSmooth(true) then uses
        /// the per-item columns.
        /// </summary>
        private void butDown_Click(object sender, EventArgs e) {
            double procent;
            int channelLength;
            foreach (ListViewSmoothItem item in livMesaurements.Items) {
                if (item.Selected) {
                    int val = Convert.ToInt32(item.SubItems[1].Text);
                    if (val > 2) {
                        val--;
                        if ( (item.SmoothLine != null) && (item.SmoothChannel != null)) {
                            item.SubItems[1].Text = val.ToString();
                            channelLength = item.MaxRecords - 2;
                            procent = (double)val / (double)channelLength * 1000;
                            procent = Math.Round(procent, 0);
                            procent -= 2;
                            if (procent < 0)
                                procent = 0;
                            if (procent > 1000)
                                procent = 1000;
                            trbSmooth.Value = (int)procent;
                            currentTrackbarValue = trbSmooth.Value;
                        }
                    }
                }
            }
            DoSmooth(true);
        }

        /// <summary>
        /// Increases each selected step by one while it is below MaxRecords. With MaxRecords 1002,
        /// 251 becomes 252, giving 252 + 2 = 254 on the trackbar, clamped at 1000. DoSmooth runs
        /// even when no step changed.
        /// </summary>
        private void buUp_Click(object sender, EventArgs e) {
            int val, maxSteps;
            double procent;
            foreach (ListViewSmoothItem item in livMesaurements.Items) {

                if (item.Selected) {
                    val = Convert.ToInt32(item.SubItems[1].Text);
                    if (val < item.MaxRecords) {
                        val++;
                        if ((item.SmoothLine != null) && (item.SmoothChannel != null)) {
                            item.SubItems[1].Text = val.ToString();
                            maxSteps = item.MaxRecords - 2;
                            procent = (double)val / maxSteps * 1000;
                            procent = Math.Round(procent, 0);
                            procent += 2;
                            if (procent > 1000)
                                procent = 1000;
                            trbSmooth.Value = (int)procent;
                            currentTrackbarValue = trbSmooth.Value;
                        }
                    }
                }
            }
            DoSmooth(true);
        }

        /// <summary>
        /// Shared by all three radio buttons. Only the newly checked one re-smooths, because the
        /// one being unchecked also raises CheckedChanged.
        /// </summary>
        private void radAverage_CheckedChanged(object sender, EventArgs e) {
            RadioButton radButton = sender as RadioButton;
            if (radButton.Checked) DoSmooth(true);

        }

        #endregion

        #region Context-menue
        /// <summary>
        /// Edits only the first selected item's smoothed line and redraws only when the property
        /// dialog returns OK.
        /// </summary>
        private void editSmoothchannelToolStripMenuItem_Click(object sender, EventArgs e) {
            if (livMesaurements.SelectedItems.Count > 0) {
                ListViewSmoothItem lwItem = (ListViewSmoothItem)livMesaurements.SelectedItems[0];
                if (lwItem.SmoothLine != null) {
                    FrmLineProperties frmProp = new FrmLineProperties(lwItem.SmoothLine, zControl);
                    if (frmProp.ShowDialog() == DialogResult.OK) {
                        zControl.Refresh();
                    }
                }
            }
        }
        #endregion

        #region Smooth by thread

        /// <summary>
        /// First aborts every still-running thread, selected or not, then starts one background
        /// thread per selected item. Each item carries its own Step and mode, so threads need not
        /// read the shared step field.
        /// </summary>
        private void DoSmoothByThread(General.MeanvalueModus mModus, bool byStep) {
            prbCalculate.Value = 0;
            foreach (ListViewItem item in livMesaurements.Items) {
                ListViewSmoothItem smoothItem = item as ListViewSmoothItem;
                if ((smoothItem.SmoothLine != null) && (smoothItem.SmoothChannel != null)) {
                    if (smoothItem.SmoothThread != null)
                        if (smoothItem.SmoothThread.IsAlive)
                            smoothItem.SmoothThread.Abort();
                }
            }

            foreach (ListViewItem item in livMesaurements.Items) {
                if (item.Selected) {
                    ListViewSmoothItem smoothItem = item as ListViewSmoothItem;

                    if ((smoothItem.SmoothLine != null) && (smoothItem.SmoothChannel != null)) {

                        if (!byStep) {
                            int maxSteps = smoothItem.MaxRecords - 2;
                            step = trbSmooth.Value * maxSteps / 1000;
                            step += 2;
                        } else {
                            step = Convert.ToInt32(smoothItem.SubItems[1].Text);

                        }
                        smoothItem.Step = step;
                        smoothItem.MeanvalueModus = mModus;
                        ThreadStart PlayTime = new ThreadStart(smoothItem.StartSmoothThread);
                        smoothItem.SmoothThread = new Thread(PlayTime);
                        // Background threads do not keep the process alive after the dialog
                        // closes.
                        smoothItem.SmoothThread.IsBackground = true;
                        smoothItem.SmoothThread.Start();
                        timSmooth.Enabled = true;
                    }
                }
            }
            // Without any started thread the timer never runs, so the UI is restored here.
            if (!timSmooth.Enabled) {
                smoothBreak = false;
                currentTrackbarValue = trbSmooth.Value;
                isSmoothing = false;
                Cursor = Cursors.Default;
                EnableAll(true);
            }
        }

        /// <summary>
        /// Polls the selected threads. The bar shows the lowest Procent among them, starting from
        /// 100. finish becomes true while any thread is still alive, and on a stop request the
        /// living ones are aborted and joined instead.
        /// </summary>
        private void timSmooth_Tick(object sender, EventArgs e) {
            bool finish = false;
            float procent = 100;
            int countItem = 0;
            foreach (ListViewItem item in livMesaurements.Items) {
                if (item.Selected) {
                    ListViewSmoothItem smoothItem = item as ListViewSmoothItem;
                    if (smoothItem.SmoothThread != null) {
                        if (smoothItem.Procent < procent)
                            procent = smoothItem.Procent;
                        if (smoothItem.SmoothThread.IsAlive) {
                            if (smoothBreak) {
                                smoothItem.SmoothThread.Abort();
                                smoothItem.SmoothThread.Join();
                            } else {
                                finish = true;
                            }
                        } else {
                            // A thread that has ended gets its filtered list rebuilt from the
                            // smoothed values and assigned to the line. This repeats on every tick
                            // until all threads have ended.
                            if (smoothItem.SmoothChannel.FilteredPoints != null) {
                                smoothItem.SmoothChannel.FilteredPoints = new FilteredPointList(smoothItem.SmoothChannel.XValues, smoothItem.SmoothChannel.YValues);
                                smoothItem.SmoothChannel.FilteredPoints.SetBounds(smoothItem.SmoothChannel.XValues[0], smoothItem.SmoothChannel.XValues[smoothItem.SmoothChannel.XValues.Length - 1], General.Mainoptions.NoFilterPoints);
                                smoothItem.SmoothLine.Points = smoothItem.SmoothChannel.FilteredPoints;
                            }
                            item.SubItems[1].Text = smoothItem.Step.ToString();
                        }
                    }
                }
                countItem++;
            }
            prbCalculate.Value = (int)procent;

            // No thread left running: restores the UI, shows the percent caption and stops the
            // timer, which ends the run.
            if (!finish) {
                smoothBreak = false;
                currentTrackbarValue = trbSmooth.Value;
                grpLevel.Text = ((double)trbSmooth.Value / 10).ToString() + " %";
                isSmoothing = false;
                Cursor = Cursors.Default;
                EnableAll(true);
                zControl.Refresh();
                timSmooth.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Fires when Alt is held or the released key is A. Selecting all items raises
        /// SelectionChanged per item; smoothed lines are still created, but smoothBreak makes each
        /// DoSmooth call return at once.
        /// </summary>
        private void FrmLineSmooth_KeyUp(object sender, KeyEventArgs e) {
            if (e.Alt | (e.KeyCode == Keys.A)) {
                smoothBreak = true;
                foreach (ListViewItem item in livMesaurements.Items)
                    item.Selected = true;
                smoothBreak = false;
            }
        }

        #region Designer

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The trackbar's Maximum of 1000 makes one unit 0.1 %, which the percent caption and the
        /// step formulas rely on. Only mouse-up and key-up start smoothing, because the
        /// ValueChanged handler is empty.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmLineSmooth));
            this.grpCoice = new GroupBox();
            this.txtTime = new TextBox();
            this.chkByThread = new CheckBox();
            this.buUp = new Button();
            this.butDown = new Button();
            this.radMedian = new RadioButton();
            this.livMesaurements = new ListView();
            this.colHeader = new ColumnHeader();
            this.colSmoothRecords = new ColumnHeader();
            this.colsmoothChannel = new ColumnHeader();
            this.colMaxRecords = new ColumnHeader();
            this.conSmooth = new ContextMenuStrip(this.components);
            this.removeSmoothchannelToolStripMenuItem = new ToolStripMenuItem();
            this.editSmoothchannelToolStripMenuItem = new ToolStripMenuItem();
            this.radFlaoting = new RadioButton();
            this.chkShowOriginal = new CheckBox();
            this.radAverage = new RadioButton();
            this.grpLevel = new GroupBox();
            this.prbCalculate = new ProgressBar();
            this.trbSmooth = new TrackBar();
            this.totSmooth = new ToolTip(this.components);
            this.butCancel = new Button();
            this.butOK = new Button();
            this.errSmooth = new ErrorProvider(this.components);
            this.timSmooth = new System.Windows.Forms.Timer(this.components);
            this.grpCoice.SuspendLayout();
            this.conSmooth.SuspendLayout();
            this.grpLevel.SuspendLayout();
            ((ISupportInitialize)(this.trbSmooth)).BeginInit();
            ((ISupportInitialize)(this.errSmooth)).BeginInit();
            this.SuspendLayout();
            // 
            // grpCoice
            // 
            this.grpCoice.Controls.Add(this.txtTime);
            this.grpCoice.Controls.Add(this.chkByThread);
            this.grpCoice.Controls.Add(this.buUp);
            this.grpCoice.Controls.Add(this.butDown);
            this.grpCoice.Controls.Add(this.radMedian);
            this.grpCoice.Controls.Add(this.livMesaurements);
            this.grpCoice.Controls.Add(this.radFlaoting);
            this.grpCoice.Controls.Add(this.chkShowOriginal);
            this.grpCoice.Controls.Add(this.radAverage);
            resources.ApplyResources(this.grpCoice, "grpCoice");
            this.grpCoice.Name = "grpCoice";
            this.grpCoice.TabStop = false;
            // 
            // txtTime
            // 
            resources.ApplyResources(this.txtTime, "txtTime");
            this.txtTime.Name = "txtTime";
            // 
            // chkByThread
            // 
            resources.ApplyResources(this.chkByThread, "chkByThread");
            this.chkByThread.Name = "chkByThread";
            this.chkByThread.UseVisualStyleBackColor = true;
            // 
            // buUp
            // 
            this.buUp.Image = Hydrocom6.Properties.Resources.MoveRight;
            resources.ApplyResources(this.buUp, "buUp");
            this.buUp.Name = "buUp";
            this.totSmooth.SetToolTip(this.buUp, resources.GetString("buUp.ToolTip"));
            this.buUp.UseVisualStyleBackColor = true;
            this.buUp.Click += new EventHandler(this.buUp_Click);
            // 
            // butDown
            // 
            this.butDown.Image = Hydrocom6.Properties.Resources.MoveLeft;
            resources.ApplyResources(this.butDown, "butDown");
            this.butDown.Name = "butDown";
            this.totSmooth.SetToolTip(this.butDown, resources.GetString("butDown.ToolTip"));
            this.butDown.UseVisualStyleBackColor = true;
            this.butDown.Click += new EventHandler(this.butDown_Click);
            // 
            // radMedian
            // 
            resources.ApplyResources(this.radMedian, "radMedian");
            this.radMedian.Name = "radMedian";
            this.radMedian.UseVisualStyleBackColor = true;
            this.radMedian.CheckedChanged += new EventHandler(this.radAverage_CheckedChanged);
            // 
            // livMesaurements
            // 
            this.livMesaurements.Columns.AddRange(new ColumnHeader[] {
            this.colHeader,
            this.colSmoothRecords,
            this.colsmoothChannel,
            this.colMaxRecords});
            this.livMesaurements.ContextMenuStrip = this.conSmooth;
            this.livMesaurements.FullRowSelect = true;
            this.livMesaurements.HideSelection = false;
            resources.ApplyResources(this.livMesaurements, "livMesaurements");
            this.livMesaurements.Name = "livMesaurements";
            this.livMesaurements.UseCompatibleStateImageBehavior = false;
            this.livMesaurements.View = View.Details;
            this.livMesaurements.SelectedIndexChanged += new EventHandler(this.livMesaurements_SelectedIndexChanged);
            // 
            // colHeader
            // 
            resources.ApplyResources(this.colHeader, "colHeader");
            // 
            // colSmoothRecords
            // 
            resources.ApplyResources(this.colSmoothRecords, "colSmoothRecords");
            // 
            // colsmoothChannel
            // 
            resources.ApplyResources(this.colsmoothChannel, "colsmoothChannel");
            // 
            // colMaxRecords
            // 
            resources.ApplyResources(this.colMaxRecords, "colMaxRecords");
            // 
            // conSmooth
            // 
            this.conSmooth.Items.AddRange(new ToolStripItem[] {
            this.removeSmoothchannelToolStripMenuItem,
            this.editSmoothchannelToolStripMenuItem});
            this.conSmooth.Name = "conSmooth";
            resources.ApplyResources(this.conSmooth, "conSmooth");
            // 
            // removeSmoothchannelToolStripMenuItem
            // 
            this.removeSmoothchannelToolStripMenuItem.Name = "removeSmoothchannelToolStripMenuItem";
            resources.ApplyResources(this.removeSmoothchannelToolStripMenuItem, "removeSmoothchannelToolStripMenuItem");
            this.removeSmoothchannelToolStripMenuItem.Click += new EventHandler(this.removeSmoothchannelToolStripMenuItem_Click);
            // 
            // editSmoothchannelToolStripMenuItem
            // 
            this.editSmoothchannelToolStripMenuItem.Name = "editSmoothchannelToolStripMenuItem";
            resources.ApplyResources(this.editSmoothchannelToolStripMenuItem, "editSmoothchannelToolStripMenuItem");
            this.editSmoothchannelToolStripMenuItem.Click += new EventHandler(this.editSmoothchannelToolStripMenuItem_Click);
            // 
            // radFlaoting
            // 
            resources.ApplyResources(this.radFlaoting, "radFlaoting");
            this.radFlaoting.Name = "radFlaoting";
            this.radFlaoting.UseVisualStyleBackColor = true;
            this.radFlaoting.CheckedChanged += new EventHandler(this.radAverage_CheckedChanged);
            // 
            // chkShowOriginal
            // 
            resources.ApplyResources(this.chkShowOriginal, "chkShowOriginal");
            this.chkShowOriginal.Checked = true;
            this.chkShowOriginal.CheckState = CheckState.Checked;
            this.chkShowOriginal.Name = "chkShowOriginal";
            this.chkShowOriginal.UseVisualStyleBackColor = true;
            this.chkShowOriginal.CheckedChanged += new EventHandler(this.chkShowOriginal_CheckedChanged);
            // 
            // radAverage
            // 
            resources.ApplyResources(this.radAverage, "radAverage");
            this.radAverage.Checked = true;
            this.radAverage.Name = "radAverage";
            this.radAverage.TabStop = true;
            this.radAverage.UseVisualStyleBackColor = true;
            this.radAverage.CheckedChanged += new EventHandler(this.radAverage_CheckedChanged);
            // 
            // grpLevel
            // 
            this.grpLevel.Controls.Add(this.prbCalculate);
            this.grpLevel.Controls.Add(this.trbSmooth);
            resources.ApplyResources(this.grpLevel, "grpLevel");
            this.grpLevel.Name = "grpLevel";
            this.grpLevel.TabStop = false;
            // 
            // prbCalculate
            // 
            resources.ApplyResources(this.prbCalculate, "prbCalculate");
            this.prbCalculate.Name = "prbCalculate";
            // 
            // trbSmooth
            // 
            resources.ApplyResources(this.trbSmooth, "trbSmooth");
            this.trbSmooth.LargeChange = 50;
            this.trbSmooth.Maximum = 1000;
            this.trbSmooth.Name = "trbSmooth";
            this.trbSmooth.TickFrequency = 20;
            this.trbSmooth.ValueChanged += new EventHandler(this.trbSmooth_ValueChanged);
            this.trbSmooth.KeyUp += new KeyEventHandler(this.trbSmooth_KeyUp);
            this.trbSmooth.MouseDown += new MouseEventHandler(this.trbSmooth_MouseDown);
            this.trbSmooth.MouseUp += new MouseEventHandler(this.trbSmooth_MouseUp);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Image = Hydrocom6.Properties.Resources.cancel;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.Image = Hydrocom6.Properties.Resources.accept;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new EventHandler(this.butOK_Click);
            // 
            // errSmooth
            // 
            this.errSmooth.ContainerControl = this;
            resources.ApplyResources(this.errSmooth, "errSmooth");
            // 
            // timSmooth
            // 
            this.timSmooth.Tick += new EventHandler(this.timSmooth_Tick);
            // 
            // FrmLineSmooth
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.grpCoice);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.grpLevel);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLineSmooth";
            this.Load += new EventHandler(this.FrmLineSmooth_Load);
            this.HelpButtonClicked += new CancelEventHandler(this.FrmLineSmooth_HelpButtonClicked);
            this.KeyUp += new KeyEventHandler(this.FrmLineSmooth_KeyUp);
            this.FormClosing += new FormClosingEventHandler(this.FrmLineSmooth_FormClosing);
            this.HelpRequested += new HelpEventHandler(this.FrmLineSmooth_HelpRequested);
            this.grpCoice.ResumeLayout(false);
            this.grpCoice.PerformLayout();
            this.conSmooth.ResumeLayout(false);
            this.grpLevel.ResumeLayout(false);
            ((ISupportInitialize)(this.trbSmooth)).EndInit();
            ((ISupportInitialize)(this.errSmooth)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
