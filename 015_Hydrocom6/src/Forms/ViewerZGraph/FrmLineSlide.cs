/*
 * Shifts chosen curves of a ZedGraph pane along the X axis and lets the user keep or undo the
 * shift. The constructor lists each ZGraphLine in a list view grouped by measurement, with the
 * line kept in the row's Tag and its channel's SlideValue written into both a current column and a
 * start column. The NumericUpDown and the trackbar mirror each other, and every change of the
 * number calls DoSlide. DoSlide passes the value to AddX for each selected row, re-anchors
 * connected arrows and refreshes the overlays. Cancel passes the start column back to AddX for
 * changed rows, while OK keeps the live result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Hydrocom6.Data;
using Hydrocom6.Intern;
using Hydrocom6.Resources;
using System.Linq;
using ZedGraph;
using HTOnOffDisplay;

namespace Hydrocom6.Forms.ViewerZGraph
{
    public class FrmLineSlide : System.Windows.Forms.Form
    {
        #region Members

        private ZedGraph.ZedGraphControl zControl;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.TrackBar trbSlide;
        private System.Windows.Forms.NumericUpDown numTime;
        private System.Windows.Forms.Label labTime;
        private System.Windows.Forms.PictureBox picSlide;
        private System.Windows.Forms.Timer timSlide;
        private System.Windows.Forms.ErrorProvider errSlider;
        private System.Windows.Forms.ToolTip totSlider;
        private IContainer components = null;
        private System.Windows.Forms.ListView livMesaurements;
        private System.Windows.Forms.ColumnHeader colHeader;
        private System.Windows.Forms.ColumnHeader colSlideValue;
        private System.Windows.Forms.ColumnHeader cobStartValue;
        private System.Windows.Forms.GroupBox grpMain;

        #endregion Members

        #region Construction an Destruction

        public FrmLineSlide()
        {
            InitializeComponent();
        }

        /// <summary>
        /// zControl must be assigned before LoadValues, because LoadValues reads its curve list and
        /// axis scale.
        /// </summary>
        public FrmLineSlide(ZedGraph.ZedGraphControl zControl)
            : this()
        {
            this.zControl = zControl;

            livMesaurements.Columns[1].TextAlign = HorizontalAlignment.Right;
            LoadValues();
        }

        #endregion Construction an Destruction

        #region Events

        private void FrmLineSlide_Load(object sender, System.EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Uebernahme der Config-Werte auf die View-Elemente
        /// </summary>
        private void LoadValues()
        {
            try
            {

                // mea holds the measurement of the previous curve, so a new group starts only when
                // the parent changes between consecutive curves. scanrate starts huge so the first
                // measurement's rate always replaces it, and it keeps the smallest rate seen.
                Measurement mea = null;
                ListViewGroup gruppe = null;
                string channel = "";
                double scanrate = 999999999999.0;

                foreach (LineItem curve in zControl.GraphPane.CurveList)
                {

                    if (curve is ZGraphLine)
                    {
                        ZGraphLine line = (ZGraphLine)curve;
                        Channel kk = line.Channel;
                        // This is a reference comparison, so two non-adjacent curves of the same
                        // measurement get two separate groups.
                        if (mea != line.Channel.Parent)
                        {
                            mea = line.Channel.Parent;
                            gruppe = new ListViewGroup(mea.Name);
                            livMesaurements.Groups.Add(gruppe);
                            if (mea.Scanrate < scanrate)
                                scanrate = mea.Scanrate;
                        }
                        if (kk.Description.Trim() != "")
                            channel = kk.Variable + " (" + kk.Description + ")";
                        else
                            channel = kk.Variable;

                        ListViewItem lvi = new ListViewItem(channel, gruppe);
                        lvi.Tag = line;
                        // Column 1 is the live slide value that DoSlide overwrites. Column 2 stays
                        // at the starting value, and Cancel compares against it.
                        lvi.SubItems.Add(kk.SlideValue.ToString());
                        lvi.SubItems.Add(kk.SlideValue.ToString());
                        livMesaurements.Items.Add(lvi);
                    }
                }
                // The shift range is symmetric over the visible axis span; for example, an axis
                // from 0 to 20 gives Maximum 20 and Minimum -20.
                numTime.Maximum = (decimal)(zControl.GraphPane.XAxis.Scale.Max - zControl.GraphPane.XAxis.Scale.Min);
                numTime.Minimum = numTime.Maximum * -1;
                // With no ZGraphLine curves this index throws, and the catch reports it. Selecting
                // the row raises SelectedIndexChanged, which loads its value into numTime while
                // the range set above is already in place.
                livMesaurements.Items[0].Selected = true;
                trbSlide.Value = 0;

                // Example: scanrate 5000 gives an increment of 0.005. Since 5000 is below 10000
                // but not below 1000, the cascade below gives 3 decimal places. Any rate above
                // 1000000 would give an increment above 1, so it is capped at 1.
                numTime.Increment = (decimal)(scanrate / 1000000.0);
                if (numTime.Increment > 1)
                    numTime.Increment = 1;
                // The checks run from coarse to fine and each overrides the last, so the smallest
                // threshold the rate falls under wins.
                numTime.DecimalPlaces = 0;
                if (scanrate < 1000000.0)
                    numTime.DecimalPlaces = 1;
                if (scanrate < 100000.0)
                    numTime.DecimalPlaces = 2;
                if (scanrate < 10000.0)
                    numTime.DecimalPlaces = 3;
                if (scanrate < 1000.0)
                    numTime.DecimalPlaces = 4;
                if (scanrate < 100.0)
                    numTime.DecimalPlaces = 5;
                if (scanrate < 10.0)
                    numTime.DecimalPlaces = 6;

                // The trackbar shows numTime as a percentage of Maximum, from -100 to 100; for
                // example, 5 out of 20 gives 25. A zero axis span divides by zero, and the catch
                // reports it.
                trbSlide.Value = Convert.ToInt32(numTime.Value * 100 / numTime.Maximum);
                totSlider.SetToolTip(labTime, RMain.RangeFrom + " " + numTime.Minimum.ToString() + " -" + numTime.Maximum.ToString());
                // mea is the last grouped measurement here, so only its scanrate is checked.
                if (mea.Scanrate == 0)
                {
                    MessageBox.Show(RMeasurement.IrregularScanrate,"",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    this.Dispose();
                }

            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }

        private void SaveValues()
        {
        }

        #endregion Methods

        #region Control Events

        /// <summary>
        /// The shift has already been applied live by DoSlide, so OK only closes the form.
        /// </summary>
        private void butOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }

        /// <summary>
        /// The texts are compared as strings. A row counts as changed only when its current text
        /// differs from its start text.
        /// </summary>
        private void butCancel_Click(object sender, System.EventArgs e)
        {
            bool changed = false;
            ZGraphLine line = null;
            foreach (ListViewItem lvi in livMesaurements.Items)
            {
                if (lvi.Tag is ZGraphLine)
                {
                    if (lvi.SubItems[1].Text != lvi.SubItems[2].Text)
                    {
                        line = (ZGraphLine)lvi.Tag;
                        line.Channel.AddX(Convert.ToDouble(lvi.SubItems[2].Text));
                        changed = true;

                        // Die Verbindungspunkte nachziehen
                        foreach (GraphObj go in zControl.GraphPane.GraphObjList)
                        {
                            if (go is ZGraphArrow)
                            {
                                ZGraphArrow ga = (ZGraphArrow)go;
                                if (ga.IsConnected && ga.SelectedLine.Equals(line))
                                {
                                    Location l = ga.Location;
                                    // The Location's width and height carry the vector from the
                                    // arrow's fixed start to its measurement point. Recomputing
                                    // them makes the tip follow the shifted point.
                                    double dx = line.Points[ga.MeasurePointIndex].X - l.X;
                                    double dy = line.Points[ga.MeasurePointIndex].Y - l.Y;
                                    ga.Location = new Location(ga.Location.X, ga.Location.Y, dx, dy, l.CoordinateFrame, l.AlignH, l.AlignV);
                                }
                            }
                        }    
                    }
                }
            }

            // The overlays are redrawn only when at least one line was moved back.
            if (changed)
            {
                ZGraphSpotline.RefreshAllSpots(zControl.GraphPane);
                ZGraphDifference.RefreshAllDifference(zControl.GraphPane);
                ZGraphDifferenceSpot.RefreshAll(zControl.GraphPane);
                zControl.Refresh();

            }

            this.Dispose();
        }

        private void FrmLineSlide_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens topic 10110 from the language-specific help file when it exists, and from the
            // generic file otherwise.
            if (!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm"))

                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10110");
            else
                Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10110");
        }

        private void FrmLineSlide_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // F1 is routed to the same help lookup as the title-bar help button.
            FrmLineSlide_HelpButtonClicked(sender, new CancelEventArgs());
        }

        #endregion Control Events

        private void trbSlide_Scroll(object sender, System.EventArgs e)
        {
            // This converts the percentage back into time and rounds it to the current precision;
            // for example, Maximum 20 at tick 25 gives 5. Setting Value raises
            // numTime_ValueChanged, which performs the slide.
            numTime.Value = Math.Round(numTime.Maximum / 100 * trbSlide.Value, numTime.DecimalPlaces);
            numTime.Refresh();
        }

        private void numTime_ValueChanged(object sender, System.EventArgs e)
        {
            // Assigning TrackBar.Value raises no Scroll event, so the two handlers do not call
            // each other in a loop.
            trbSlide.Value = Convert.ToInt32(numTime.Value * 100 / numTime.Maximum);
            DoSlide(sender, e );
        }
        #region Slide

        private void cobChannels_SelectedValueChanged(object sender, System.EventArgs e)
        {
        }

        private void timSlide_Tick(object sender, System.EventArgs e)
        {
        }

        private void cobChannels_TextChanged(object sender, System.EventArgs e)
        {
            // This turns the error provider on or off for the sender, and the time controls are
            // then enabled exactly when butOK is.
            if (ComboBoxTemplates.CheckComboInput(sender))
                Utils.SetErrorprovider(errSlider, (Control) sender, "", butOK);
            else
                Utils.SetErrorprovider(errSlider, (Control) sender, RErrorProvider.cobInput, butOK);
            numTime.Enabled = trbSlide.Enabled = butOK.Enabled;
        }

        private void trbSlide_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Applies the same numTime value to every selected row, so a multi-selection moves several
        /// lines together.
        /// </summary>
        private void DoSlide(object sender, System.EventArgs e )
        {
            ZGraphLine line = null;
            foreach (ListViewItem lvi in livMesaurements.Items )
            {
                if (lvi.Selected)
                {
                    line = (ZGraphLine)lvi.Tag;
                    line.Channel.AddX(Convert.ToDouble( numTime.Value));
                    lvi.SubItems[1].Text = numTime.Value.ToString();
                    // The line's points are replaced only when the channel supplies measure
                    // points, so the arrow lookup below reads the updated positions.
                    if (line.Channel.Measurepoints != null)
                        line.Points = line.Channel.Measurepoints;
                    livMesaurements.Refresh();
                    // Die Verbindungspunkte nachziehen
                    foreach (GraphObj go in zControl.GraphPane.GraphObjList)
                    {
                        if (go is ZGraphArrow)
                        {
                            ZGraphArrow ga = (ZGraphArrow) go;
                            if (ga.IsConnected && ga.SelectedLine.Equals(line))
                            {
                                Location l = ga.Location;
                                double dx = line.Points[ga.MeasurePointIndex].X - l.X;
                                double dy = line.Points[ga.MeasurePointIndex].Y - l.Y;
                                ga.Location = new Location(ga.Location.X, ga.Location.Y, dx, dy, l.CoordinateFrame, l.AlignH, l.AlignV);
                            }
                        }
                    }
                }
            }

            // The overlays are refreshed even when no row is selected.
            ZGraphSpotline.RefreshAllSpots(zControl.GraphPane);
            ZGraphDifference.RefreshAllDifference(zControl.GraphPane);
            ZGraphDifferenceSpot.RefreshAll(zControl.GraphPane);
            zControl.Refresh();
            timSlide.Enabled = false;
        }

        private void trbSlide_MouseUp(object sender, MouseEventArgs e)
        {
        }
        #endregion Slide

        /// <summary>
        /// Only a single selection loads that row's live value into numTime. NumericUpDown raises
        /// ValueChanged, and so DoSlide, only when the value actually differs.
        /// </summary>
        private void livMesaurements_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (livMesaurements.SelectedItems.Count == 1)
            {
                ListViewItem lvi = livMesaurements.SelectedItems[0];
                numTime.Value = Convert.ToDecimal(lvi.SubItems[1].Text);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Releases the designer-owned components, namely the timer, the error provider and the
        /// tooltip, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// numTime starts with Maximum 0, and LoadValues sets its real range. The trackbar is fixed
        /// at -100 to 100 so that it can represent a percentage.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLineSlide));
            this.trbSlide = new System.Windows.Forms.TrackBar();
            this.numTime = new System.Windows.Forms.NumericUpDown();
            this.labTime = new System.Windows.Forms.Label();
            this.timSlide = new System.Windows.Forms.Timer(this.components);
            this.errSlider = new System.Windows.Forms.ErrorProvider(this.components);
            this.livMesaurements = new System.Windows.Forms.ListView();
            this.colHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colSlideValue = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cobStartValue = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.picSlide = new System.Windows.Forms.PictureBox();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.totSlider = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.trbSlide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errSlider)).BeginInit();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSlide)).BeginInit();
            this.SuspendLayout();
            // 
            // trbSlide
            // 
            resources.ApplyResources(this.trbSlide, "trbSlide");
            this.trbSlide.BackColor = System.Drawing.SystemColors.Control;
            this.trbSlide.Maximum = 100;
            this.trbSlide.Minimum = -100;
            this.trbSlide.Name = "trbSlide";
            this.trbSlide.TickFrequency = 5;
            this.trbSlide.Scroll += new System.EventHandler(this.trbSlide_Scroll);
            this.trbSlide.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trbSlide_MouseDown);
            this.trbSlide.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trbSlide_MouseUp);
            // 
            // numTime
            // 
            this.numTime.DecimalPlaces = 5;
            resources.ApplyResources(this.numTime, "numTime");
            this.numTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTime.Name = "numTime";
            this.numTime.ValueChanged += new System.EventHandler(this.numTime_ValueChanged);
            this.numTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trbSlide_MouseDown);
            this.numTime.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trbSlide_MouseUp);
            // 
            // labTime
            // 
            this.labTime.BackColor = System.Drawing.SystemColors.Control;
            this.labTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labTime, "labTime");
            this.labTime.Name = "labTime";
            // 
            // timSlide
            // 
            this.timSlide.Interval = 1000;
            this.timSlide.Tick += new System.EventHandler(this.timSlide_Tick);
            // 
            // errSlider
            // 
            this.errSlider.ContainerControl = this;
            resources.ApplyResources(this.errSlider, "errSlider");
            // 
            // livMesaurements
            // 
            this.livMesaurements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHeader,
            this.colSlideValue,
            this.cobStartValue});
            this.livMesaurements.FullRowSelect = true;
            this.livMesaurements.HideSelection = false;
            resources.ApplyResources(this.livMesaurements, "livMesaurements");
            this.livMesaurements.Name = "livMesaurements";
            this.livMesaurements.UseCompatibleStateImageBehavior = false;
            this.livMesaurements.View = System.Windows.Forms.View.Details;
            this.livMesaurements.SelectedIndexChanged += new System.EventHandler(this.livMesaurements_SelectedIndexChanged);
            // 
            // colHeader
            // 
            resources.ApplyResources(this.colHeader, "colHeader");
            // 
            // colSlideValue
            // 
            resources.ApplyResources(this.colSlideValue, "colSlideValue");
            // 
            // cobStartValue
            // 
            resources.ApplyResources(this.cobStartValue, "cobStartValue");
            // 
            // grpMain
            // 
            this.grpMain.Controls.Add(this.numTime);
            this.grpMain.Controls.Add(this.livMesaurements);
            this.grpMain.Controls.Add(this.picSlide);
            this.grpMain.Controls.Add(this.trbSlide);
            this.grpMain.Controls.Add(this.labTime);
            resources.ApplyResources(this.grpMain, "grpMain");
            this.grpMain.Name = "grpMain";
            this.grpMain.TabStop = false;
            // 
            // picSlide
            // 
            this.picSlide.Image = global::Hydrocom6.Properties.Resources.Zeropoint;
            resources.ApplyResources(this.picSlide, "picSlide");
            this.picSlide.Name = "picSlide";
            this.picSlide.TabStop = false;
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // FrmLineSlide
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLineSlide";
            this.Load += new System.EventHandler(this.FrmLineSlide_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmLineSlide_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmLineSlide_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.trbSlide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errSlider)).EndInit();
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSlide)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}
