/*
 * A dialog that edits a ZGraphFrame in place. Each control's change handler writes straight into
 * the frame and, when a ZedGraphControl was passed in, invalidates that chart so it redraws. A
 * clone taken at construction is the snapshot that Cancel hands back to the frame, while OK keeps
 * the live edits. The constructors run LoadValues after InitializeComponent, so setting the
 * numeric controls there can fire their ValueChanged handlers and push the values back into the
 * frame. Save and Delete manage the frame's default file and keep the Delete button enabled only
 * while that file exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;
using System.Data;
using ZedGraph;
using HTClassification;
using Hydrocom6.Data;
using Hydrocom6.Intern;


namespace Hydrocom6.Forms.ViewerZGraph
{
    public class FrmFrame : System.Windows.Forms.Form
    {

        /// <summary>
        /// Chart to invalidate after each edit. Only the constructor that takes it sets it;
        /// otherwise it stays null and every handler skips the redraw.
        /// </summary>
        private ZedGraphControl zControl = null;

        /// <summary>
        /// The frame being edited live; all handlers write into this same object.
        /// </summary>
        private ZGraphFrame zFrame = null;
        /// <summary>
        /// Snapshot cloned before LoadValues runs, so it holds the frame's values from before any
        /// handler fired; Cancel uses it.
        /// </summary>
        private ZGraphFrame zFrameOld = null;


        private System.Windows.Forms.GroupBox grpFrameProperties;
        private InternControls.ColorPicker copColor;
        private System.Windows.Forms.NumericUpDown numOpacity;
        private System.Windows.Forms.Button butDelete;
        private System.Windows.Forms.PictureBox picLine;
        private System.Windows.Forms.ComboBox cobWidth;
        private System.Windows.Forms.Label labOpacity;
        private System.Windows.Forms.Label labFillColor;
        private System.Windows.Forms.Label labBorderWidth;
        private System.Windows.Forms.Label labBorderColor;
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private InternControls.ColorPicker copFillColor;
        private System.Windows.Forms.GroupBox grpLocation;
        private System.Windows.Forms.NumericUpDown numStartpointY;
        private System.Windows.Forms.Label labStartPointY;
        private System.Windows.Forms.NumericUpDown numStartpointX;
        private System.Windows.Forms.Label labStartpointX;
        private System.Windows.Forms.NumericUpDown numEndPointY;
        private System.Windows.Forms.Label labEndPointY;
        private System.Windows.Forms.NumericUpDown numEndpointX;
        private System.Windows.Forms.Label labEndpointX;
        private System.Windows.Forms.ToolTip totFrame;
        private System.Windows.Forms.Label labYAxis; 
        private System.Windows.Forms.Label labXAxis;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only, leaving zFrame and zFrameOld null and not calling LoadValues.
        /// The other constructors chain here so the controls exist before they are filled.
        /// </summary>
        public FrmFrame()
        {
            //
            // Erforderlich für die Unterstützung des Windows Form-Designers
            //
            InitializeComponent();
        }

        public FrmFrame(ZGraphFrame zFrame)
            : this()
        {
            this.zFrame = zFrame;
            this.zFrameOld = zFrame.Clone();
            LoadValues();
        }

        /// <summary>
        /// Also sets the axis title labels in the location group from the given strings.
        /// </summary>
        public FrmFrame(ZGraphFrame zFrame, string xTitle, string yTitle)
            : this()
        {
            this.zFrame = zFrame;
            this.zFrameOld = zFrame.Clone();
            this.labXAxis.Text = xTitle;
            this.labYAxis.Text = yTitle;
            LoadValues();
        }

        public FrmFrame(ZGraphFrame zFrame, ZedGraphControl zControl)
            : this()
        {
            this.zControl = zControl;
            this.zFrame = zFrame;
            this.zFrameOld = zFrame.Clone();
            LoadValues();
        }


        /// <summary>
        /// Runs when the form loads, after the constructor's LoadValues has run. It sets the icon
        /// and fills cobWidth with the widths passed as 1 and 10.
        /// </summary>
        private void FrmFrame_Load(object sender, System.EventArgs e) {
            Utils.LoadSpecialIcon(this);
            ComboBoxTemplates.WidthLoad(this.cobWidth,1,10);
        }

        /// <summary>
        /// Start points are set before end points. The end handlers compute width and height
        /// against the current X and Y, e.g. X = 2 and end X = 5 give a width of 3. Each assignment
        /// throws ArgumentOutOfRangeException outside that control's Minimum..Maximum.
        /// </summary>
        private void LoadValues()
        {
            copColor.SelectedColor = zFrame.Border.Color;
            copFillColor.SelectedColor = zFrame.FillColor;

            cobWidth.Text = zFrame.Border.Width.ToString();
            numOpacity.Value = zFrame.Opacity;

            numStartpointX.Value = (decimal)zFrame.Location.X1;
            numStartpointY.Value = (decimal)zFrame.Location.Y1;
            numEndpointX.Value = (decimal)zFrame.Location.X2;
            numEndPointY.Value = (decimal)zFrame.Location.Y2;

            butDelete.Enabled = zFrame.ExistsDefaultFile();
        
        }

        /// <summary>
        /// Keeps the edits already written into zFrame. DialogResult is set to OK for the caller
        /// before the form is disposed.
        /// </summary>
        private void butOK_Click(object sender, System.EventArgs e) {
            DialogResult = DialogResult.OK;
            this.Dispose();
        }

        /// <summary>
        /// Passes the snapshot to Clone on the live frame object rather than swapping references,
        /// so whoever holds zFrame sees the result of that call. Refresh repaints the chart at
        /// once. The Cancel DialogResult comes from the button's designer setting.
        /// </summary>
        private void butCancel_Click(object sender, System.EventArgs e) {
            zFrame.Clone(zFrameOld);
            if (zControl != null) zControl.Refresh();
            this.Dispose();
        }


       
        /// <summary>
        /// Owner-draws each width entry in the currently selected border color, using a solid dash
        /// style.
        /// </summary>
        private void cobWidth_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBoxTemplates.WidthDrawItem(sender, e, copColor.SelectedColor, DashStyle.Solid);
        }

        /// <summary>
        /// Preview that draws a horizontal line at y = 10 from x = 1 to one pixel short of the
        /// right edge. The pen width is taken from the combobox text, e.g. "3" gives a 3-pixel
        /// line.
        /// </summary>
        private void picLine_Paint(object sender, PaintEventArgs e)
        {
            float Dashlen = Convert.ToSingle(cobWidth.Text);
            Pen Dashpen = new Pen(copColor.SelectedColor, Dashlen);
            e.Graphics.DrawLine(Dashpen, 1, 10, picLine.Width - 1, 10);
        }

        /// <summary>
        /// Invalidates the preview first, then parses the selected text into the border width.
        /// </summary>
        private void cobWidth_SelectedIndexChanged(object sender, System.EventArgs e) {
            picLine.Invalidate();
            zFrame.Border.Width = float.Parse(cobWidth.Text);
            if (zControl != null) zControl.Invalidate();
        }

        private void copColor_SelectedIndexChanged(object sender, System.EventArgs e) {
            zFrame.Border.Color = copColor.SelectedColor;
            if (zControl != null) zControl.Invalidate();
        }

        private void copFillColor_SelectedIndexChanged(object sender, System.EventArgs e) {
            zFrame.FillColor = copFillColor.SelectedColor;
            if (zControl != null) zControl.Invalidate();
        }

        private void numOpacity_ValueChanged(object sender, System.EventArgs e) {
            zFrame.Opacity = (int)numOpacity.Value;
            if (zControl != null) zControl.Invalidate();
        }


        /// <summary>
        /// Writes X only; the width is untouched and the end point field is not recomputed here.
        /// </summary>
        private void numStartpointX_ValueChanged(object sender, EventArgs e)
        {
            zFrame.Location.X = (double)numStartpointX.Value;
            if (zControl != null) zControl.Invalidate();

        }

        private void numStartpointY_ValueChanged(object sender, EventArgs e)
        {
            zFrame.Location.Y = (double)numStartpointY.Value;
            if (zControl != null) zControl.Invalidate();
        }

        /// <summary>
        /// An end below the start yields a negative width, e.g. X = 2 and end X = 1 give -1.
        /// </summary>
        private void numEndpointX_ValueChanged(object sender, EventArgs e)
        {
            zFrame.Location.Width = (double)numEndpointX.Value - zFrame.Location.X;
            if (zControl != null) zControl.Invalidate();
        }


        /// <summary>
        /// As with X, the height is end Y minus the current Y, so start Y must already be set.
        /// </summary>
        private void numEndPointY_ValueChanged(object sender, EventArgs e)
        {
            zFrame.Location.Height = (double)numEndPointY.Value - zFrame.Location.Y;
            if (zControl != null) zControl.Invalidate();
        }



        /// <summary>
        /// Re-checks the default file after saving, so Delete becomes available once the file
        /// exists.
        /// </summary>
        private void butSave_Click(object sender, EventArgs e) {
            zFrame.Save();
            butDelete.Enabled = zFrame.ExistsDefaultFile();
        }

        /// <summary>
        /// Re-queries the file after deleting instead of assuming it is gone, so Delete stays
        /// enabled if the file still exists.
        /// </summary>
        private void butDelete_Click(object sender, EventArgs e) {
            zFrame.DeleteDefaultFile();
            butDelete.Enabled = zFrame.ExistsDefaultFile();
        }



        /// <summary>
        /// Opens help topic 10203. It prefers a help file named with the current General.Language
        /// in the Help folder beside the executable, and falls back to the plain Hydrocom6.chm when
        /// that file is missing.
        /// </summary>
        private  void FrmFrame_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            if (!System.IO.File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm")) Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10203");
            else Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10203");
        }

        /// <summary>
        /// F1 routes to the same help lookup, passing a fresh CancelEventArgs because the handler
        /// does not read it.
        /// </summary>
        private  void FrmFrame_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            FrmFrame_HelpButtonClicked(sender, new CancelEventArgs());
        }





        #region Windows Form Designer generated code


        /// <summary>
        /// Disposes the designer container's components, which include the tooltip, before
        /// disposing the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFrame));
            this.grpFrameProperties = new System.Windows.Forms.GroupBox();
            this.numOpacity = new System.Windows.Forms.NumericUpDown();
            this.butDelete = new System.Windows.Forms.Button();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.cobWidth = new System.Windows.Forms.ComboBox();
            this.labOpacity = new System.Windows.Forms.Label();
            this.labFillColor = new System.Windows.Forms.Label();
            this.labBorderWidth = new System.Windows.Forms.Label();
            this.labBorderColor = new System.Windows.Forms.Label();
            this.butSave = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.labYAxis = new System.Windows.Forms.Label();
            this.labXAxis = new System.Windows.Forms.Label();
            this.numStartpointY = new System.Windows.Forms.NumericUpDown();
            this.labStartPointY = new System.Windows.Forms.Label();
            this.numStartpointX = new System.Windows.Forms.NumericUpDown();
            this.labStartpointX = new System.Windows.Forms.Label();
            this.numEndPointY = new System.Windows.Forms.NumericUpDown();
            this.labEndPointY = new System.Windows.Forms.Label();
            this.numEndpointX = new System.Windows.Forms.NumericUpDown();
            this.labEndpointX = new System.Windows.Forms.Label();
            this.totFrame = new System.Windows.Forms.ToolTip(this.components);
            this.copFillColor = new Hydrocom6.InternControls.ColorPicker();
            this.copColor = new Hydrocom6.InternControls.ColorPicker();
            this.grpFrameProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            this.grpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartpointY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartpointX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndPointY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndpointX)).BeginInit();
            this.SuspendLayout();
            // 
            // grpFrameProperties
            // 
            this.grpFrameProperties.Controls.Add(this.copFillColor);
            this.grpFrameProperties.Controls.Add(this.copColor);
            this.grpFrameProperties.Controls.Add(this.numOpacity);
            this.grpFrameProperties.Controls.Add(this.butDelete);
            this.grpFrameProperties.Controls.Add(this.picLine);
            this.grpFrameProperties.Controls.Add(this.cobWidth);
            this.grpFrameProperties.Controls.Add(this.labOpacity);
            this.grpFrameProperties.Controls.Add(this.labFillColor);
            this.grpFrameProperties.Controls.Add(this.labBorderWidth);
            this.grpFrameProperties.Controls.Add(this.labBorderColor);
            this.grpFrameProperties.Controls.Add(this.butSave);
            resources.ApplyResources(this.grpFrameProperties, "grpFrameProperties");
            this.grpFrameProperties.Name = "grpFrameProperties";
            this.grpFrameProperties.TabStop = false;
            // 
            // numOpacity
            // 
            resources.ApplyResources(this.numOpacity, "numOpacity");
            this.numOpacity.Name = "numOpacity";
            this.numOpacity.ValueChanged += new System.EventHandler(this.numOpacity_ValueChanged);
            // 
            // butDelete
            // 
            this.butDelete.BackgroundImage = global::Hydrocom6.Properties.Resources.RecycleBin;
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.Name = "butDelete";
            this.butDelete.UseVisualStyleBackColor = true;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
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
            this.cobWidth.SelectedIndexChanged += new System.EventHandler(this.cobWidth_SelectedIndexChanged);
            // 
            // labOpacity
            // 
            this.labOpacity.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.labOpacity, "labOpacity");
            this.labOpacity.Name = "labOpacity";
            // 
            // labFillColor
            // 
            this.labFillColor.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.labFillColor, "labFillColor");
            this.labFillColor.Name = "labFillColor";
            // 
            // labBorderWidth
            // 
            this.labBorderWidth.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.labBorderWidth, "labBorderWidth");
            this.labBorderWidth.Name = "labBorderWidth";
            // 
            // labBorderColor
            // 
            this.labBorderColor.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.labBorderColor, "labBorderColor");
            this.labBorderColor.Name = "labBorderColor";
            // 
            // butSave
            // 
            this.butSave.BackgroundImage = global::Hydrocom6.Properties.Resources.FileSave16;
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.Name = "butSave";
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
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
            // grpLocation
            // 
            this.grpLocation.Controls.Add(this.labYAxis);
            this.grpLocation.Controls.Add(this.labXAxis);
            this.grpLocation.Controls.Add(this.numStartpointY);
            this.grpLocation.Controls.Add(this.labStartPointY);
            this.grpLocation.Controls.Add(this.numStartpointX);
            this.grpLocation.Controls.Add(this.labStartpointX);
            this.grpLocation.Controls.Add(this.numEndPointY);
            this.grpLocation.Controls.Add(this.labEndPointY);
            this.grpLocation.Controls.Add(this.numEndpointX);
            this.grpLocation.Controls.Add(this.labEndpointX);
            resources.ApplyResources(this.grpLocation, "grpLocation");
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.TabStop = false;
            // 
            // labYAxis
            // 
            this.labYAxis.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.labYAxis, "labYAxis");
            this.labYAxis.Name = "labYAxis";
            // 
            // labXAxis
            // 
            this.labXAxis.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.labXAxis, "labXAxis");
            this.labXAxis.Name = "labXAxis";
            // 
            // numStartpointY
            // 
            this.numStartpointY.DecimalPlaces = 3;
            resources.ApplyResources(this.numStartpointY, "numStartpointY");
            this.numStartpointY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numStartpointY.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numStartpointY.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numStartpointY.Name = "numStartpointY";
            this.totFrame.SetToolTip(this.numStartpointY, resources.GetString("numStartpointY.ToolTip"));
            this.numStartpointY.ValueChanged += new System.EventHandler(this.numStartpointY_ValueChanged);
            // 
            // labStartPointY
            // 
            this.labStartPointY.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.labStartPointY, "labStartPointY");
            this.labStartPointY.Name = "labStartPointY";
            // 
            // numStartpointX
            // 
            this.numStartpointX.DecimalPlaces = 3;
            resources.ApplyResources(this.numStartpointX, "numStartpointX");
            this.numStartpointX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numStartpointX.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numStartpointX.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numStartpointX.Name = "numStartpointX";
            this.totFrame.SetToolTip(this.numStartpointX, resources.GetString("numStartpointX.ToolTip"));
            this.numStartpointX.ValueChanged += new System.EventHandler(this.numStartpointX_ValueChanged);
            // 
            // labStartpointX
            // 
            this.labStartpointX.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.labStartpointX, "labStartpointX");
            this.labStartpointX.Name = "labStartpointX";
            // 
            // numEndPointY
            // 
            this.numEndPointY.DecimalPlaces = 3;
            resources.ApplyResources(this.numEndPointY, "numEndPointY");
            this.numEndPointY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numEndPointY.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numEndPointY.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numEndPointY.Name = "numEndPointY";
            this.totFrame.SetToolTip(this.numEndPointY, resources.GetString("numEndPointY.ToolTip"));
            this.numEndPointY.ValueChanged += new System.EventHandler(this.numEndPointY_ValueChanged);
            // 
            // labEndPointY
            // 
            this.labEndPointY.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.labEndPointY, "labEndPointY");
            this.labEndPointY.Name = "labEndPointY";
            // 
            // numEndpointX
            // 
            this.numEndpointX.DecimalPlaces = 3;
            resources.ApplyResources(this.numEndpointX, "numEndpointX");
            this.numEndpointX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numEndpointX.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numEndpointX.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numEndpointX.Name = "numEndpointX";
            this.totFrame.SetToolTip(this.numEndpointX, resources.GetString("numEndpointX.ToolTip"));
            this.numEndpointX.ValueChanged += new System.EventHandler(this.numEndpointX_ValueChanged);
            // 
            // labEndpointX
            // 
            this.labEndpointX.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.labEndpointX, "labEndpointX");
            this.labEndpointX.Name = "labEndpointX";
            // 
            // copFillColor
            // 
            this.copFillColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.copFillColor, "copFillColor");
            this.copFillColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.copFillColor.Name = "copFillColor";
            this.copFillColor.SelectedColor = System.Drawing.Color.Empty;
            this.copFillColor.UseTranparent = false;
            this.copFillColor.SelectedIndexChanged += new System.EventHandler(this.copFillColor_SelectedIndexChanged);
            // 
            // copColor
            // 
            this.copColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.copColor, "copColor");
            this.copColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.copColor.Name = "copColor";
            this.copColor.SelectedColor = System.Drawing.Color.Empty;
            this.copColor.UseTranparent = false;
            this.copColor.SelectedIndexChanged += new System.EventHandler(this.copColor_SelectedIndexChanged);
            // 
            // FrmFrame
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.grpLocation);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.grpFrameProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFrame";
            this.Load += new System.EventHandler(this.FrmFrame_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmFrame_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmFrame_HelpRequested);
            this.grpFrameProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            this.grpLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numStartpointY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartpointX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndPointY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndpointX)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
