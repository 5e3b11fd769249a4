/*
 * A dialog that edits a ZedGraph arrow in place on its pane. Each constructor either builds a new
 * arrow at a given point or takes an existing one, and LoadValues records where the arrow, its
 * head and its start sit in the pane's object list, keeps a clone and fills the controls. After
 * loading, every control change goes through SetArrow, which writes all values back to the live
 * arrow and redraws the graph, so edits show at once. Cancel either removes a new arrow or puts
 * the clone back into the recorded slots, while OK keeps the live state. The Save and Delete
 * buttons manage a LineArrow.xml layout file and report through OnShowMessage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using SylaRix;
using Hydrocom6.Data;
using Hydrocom6.InternControls;
using Hydrocom6.Intern;
using static Hydrocom6.Intern.Viewer;

namespace Hydrocom6.Forms.ViewerZGraph
{
    /// <summary>
    /// The edit interface of an arrow.
    /// </summary>
    public class FrmArrow : Form
    {
        /// <summary>
        /// zArrow is the live arrow that the controls edit; oldArrow is a clone taken at load time,
        /// which Cancel uses to bring back the state from before editing.
        /// </summary>
        private ZGraphArrow zArrow, oldArrow;
        /// <summary>
        /// Positions of the arrow, its head and its start in gPane.GraphObjList, found at load, so
        /// Cancel can put the clone's parts back into the same slots.
        /// </summary>
        private int arrowIndex = 0, arrowStartIndex = 0, arrowEndIndex = 0;
        private ZedGraphControl zControl;
        private GraphPane gPane;

        /// <summary>
        /// changes blocks SetArrow until the controls are filled; newItem tells Cancel to remove
        /// the arrow rather than restore it.
        /// </summary>
        private bool changes = false, newItem = false;
        private System.ComponentModel.IContainer components = null;
        private Button butCancel;
        private Button butOK;        
        private GroupBox grpLineProperties;
        private PictureBox picLine;
        private ComboBox cobStyle;
        private ComboBox cobWidth;        
        private CheckBox chkShowArrowhead;
        private Label labArrowheadSize;
        private Label labStyle;
        private Label labWidth;
        private Label labColor;
        private Button butSave;
        private GroupBox groupBox1;
        private NumericUpDown numEndpointY;
        private NumericUpDown numEndpointX;
        private NumericUpDown numStartpointY;
        private NumericUpDown numStartpointX;
        private Label labEndpoint;
        private Label labStartpoint;
        private Button butDelete;
        private NumericUpDown numArrowheadSize;
        private ErrorProvider errArrow;
        private CheckBox chkVisible;
        private ToolTip totArrow;
        private ColorPicker cobColor;
        /// <summary>
        /// Fetch or Set data element.
        /// </summary>
        internal ZGraphArrow ZArrow 
        { 
            // Returns the same object the dialog edits live, so a caller sees every applied
            // change.
            get { return zArrow; } 
            set { zArrow = value; } 
        }
        /// <summary>
        /// Raised with a text after the layout file is saved or deleted; each raise checks for null
        /// first, so no subscriber is required.
        /// </summary>
        internal event ViewerEventHandler OnShowMessage;
        /// <summary>
        /// Constructs an object of the class having a standard behavior.
        /// </summary>
        internal FrmArrow()
        {           
            InitializeComponent();          
        }

        /// <summary>
        /// The constructor of class is loaded with certain parameters.
        /// </summary>
        /// <param name="pd">The first point of the arrow</param>
        /// <param name="zControl">ZedGraphControl with the inserted arrow</param>
        internal FrmArrow(PointD pd, ZedGraphControl zControl)
            : this()
        {
            // The new arrow is built from pd and the pane; newItem makes Cancel discard it again.
            ZGraphArrow za = new ZGraphArrow(pd, zControl.GraphPane);
            newItem = true;                        
            zControl.Refresh();
            totArrow.SetToolTip(butDelete, Resources.RMain.PropertiesDelete);
            totArrow.SetToolTip(butSave, Resources.RMain.PropertiesDefault);
            LoadValues(za, zControl);
        }

        /// <summary>
        /// The constructor of class is loaded with certain parameters.
        /// </summary>
        /// <param name="za">The arrow</param>
        /// <param name="zControl">ZedGraphControl with the arrow</param>
        internal FrmArrow(ZGraphArrow za, ZedGraphControl zControl)
            : this()
        {
            // newItem stays false here, so Cancel restores the clone instead of removing the
            // arrow.
            LoadValues(za, zControl);
        }

        /// <summary>
        /// Data processing when loading the form.
        /// </summary>
        private void FrmArrow_Load(object sender, EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }

        /// <summary>
        /// Copy the arrow data into the form.
        /// </summary>
        /// <param name="za">The arow</param>
        /// <param name="zControl">ZedGraphControl with the arrow</param>
        private void LoadValues(ZGraphArrow za, ZedGraphControl zControl)
        {
            this.zControl = zControl;
            gPane = zControl.GraphPane;
            // These indices are used later to write oldArrow and its parts back over the edited
            // objects.
            arrowIndex = gPane.GraphObjList.IndexOf(za);
            arrowEndIndex = gPane.GraphObjList.IndexOf(za.Head);
            arrowStartIndex = gPane.GraphObjList.IndexOf(za.Start);
            // Fills the width list with values from 1 to 10 before LoadValues sets its text.
            ComboBoxTemplates.WidthLoad(cobWidth, 1, 10);
            ComboBoxTemplates.DashStyleLoad(cobStyle);
            zArrow = za;
            // The clone is taken before any control is filled, so it holds the arrow exactly as it
            // was when the dialog opened.
            oldArrow = zArrow.Clone();
            totArrow.SetToolTip(butSave, Resources.RMain.PropertiesSave);            
            totArrow.SetToolTip(butDelete, Resources.RMain.PropertiesDelete);
            totArrow.SetToolTip(labWidth, Resources.RMain.RangeFrom+" 0 - 10");
            totArrow.SetToolTip(labArrowheadSize, Resources.RMain.RangeFrom+" 0 - 100");
            LoadValues();
            
            
        }

        /// <summary>
        /// Copy the Arrow data into the form.
        /// </summary>
        private void LoadValues()
        {
            cobColor.Text = zArrow.Line.Color.Name;
            cobColor.SelectedColor = zArrow.Line.Color;
            cobWidth.Text = zArrow.Line.Width.ToString();            
            cobStyle.Text = ComboBoxTemplates.GetDashStyleName(zArrow.Line.Style);            
            numArrowheadSize.Value = (decimal)zArrow.Size;
            chkShowArrowhead.Checked = zArrow.IsArrowHead;
            chkVisible.Checked = zArrow.IsVisible;
            // The delete button is only ever enabled here, when a layout file exists; otherwise it
            // keeps its designer state.
            if (System.IO.File.Exists(General.DefLayoutFolder + "LineArrow.xml"))
                butDelete.Enabled = true;
            // For a connected arrow the user can't edit the end point.
            if(zArrow.IsConnected)
                numEndpointX.Enabled = numEndpointY.Enabled = false;            
            // Both point fields get the current axis scale range for their bounds.
            numStartpointX.Minimum = numEndpointX.Minimum = (decimal)zArrow.XScale.Min;
            numStartpointX.Maximum = numEndpointX.Maximum = (decimal)zArrow.XScale.Max;
            numStartpointY.Minimum = numEndpointY.Minimum = (decimal)zArrow.YScale.Min;
            numStartpointY.Maximum = numEndpointY.Maximum = (decimal)zArrow.YScale.Max;
            // One range text serves both labels, e.g. an X scale of 0 to 100 and a Y scale of 0 to
            // 50 give "\nX = 0 - 100\nY = 0 - 50".
            string rangeY = "\nX = " + numStartpointX.Minimum + " - " + numStartpointX.Maximum + "\n";
            rangeY += "Y = " + numStartpointY.Minimum + " - " + numStartpointY.Maximum;
            totArrow.SetToolTip(labStartpoint, Resources.RMain.RangeFrom+" "+rangeY);
            totArrow.SetToolTip(labEndpoint, Resources.RMain.RangeFrom +" "+rangeY);
            // The step is a tenth of the axis minor step, e.g. a minor step of 5 gives 0.5 per
            // click.
            numStartpointX.Increment = numEndpointX.Increment = (decimal)zArrow.XScale.MinorStep / 10;
            numStartpointY.Increment = numEndpointY.Increment = (decimal)zArrow.YScale.MinorStep / 10;
            // When the arrow lies outside the axis range, the bounds are widened first, because
            // NumericUpDown throws ArgumentOutOfRangeException for a Value outside
            // Minimum..Maximum.
            if (zArrow.Location.X > (double)numStartpointX.Maximum)
                numStartpointX.Maximum = (decimal)zArrow.Location.X;
            if (zArrow.Location.X < (double)numStartpointX.Minimum)
                numStartpointX.Minimum = (decimal)zArrow.Location.X;
            if ((decimal)zArrow.Location.Y > numStartpointY.Maximum)
                numStartpointY.Maximum = (decimal)zArrow.Location.Y;
            if (zArrow.Location.Y < (double)numStartpointY.Minimum)
                numStartpointY.Minimum = (decimal)zArrow.Location.Y;
            // Each Value assignment raises ValueChanged and so calls SetArrow, which returns at
            // once here; otherwise it would recompute width and height from an end point not yet
            // loaded.
            numStartpointX.Value = (decimal)zArrow.Location.X;
            numStartpointY.Value = (decimal)zArrow.Location.Y;
            if (zArrow.Location.X2 > (double)numEndpointX.Maximum)
                numEndpointX.Maximum = (decimal)zArrow.Location.X2;
            if (zArrow.Location.X2 < (double)numEndpointX.Minimum)
                numEndpointX.Minimum = (decimal)zArrow.Location.X2;
            if (zArrow.Location.Y2 > (double)numEndpointY.Maximum)
                numEndpointY.Maximum = (decimal)zArrow.Location.Y2;
            if (zArrow.Location.Y2 < (double)numEndpointY.Minimum)
                numEndpointY.Minimum = (decimal)zArrow.Location.Y2;
            numEndpointX.Value = (decimal)zArrow.Location.X2;
            numEndpointY.Value = (decimal)zArrow.Location.Y2;
            // From here on, every control change is applied to the arrow.
            changes = true;
        }

        private void SaveValues()
        {
        }
       
        /// <summary>
        /// Closing and saving of the form by OK
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            // The arrow already holds the edits, because SetArrow applied each change as it was
            // made.
            SaveValues();
            DialogResult = DialogResult.OK;
            Dispose();
        }
        
        /// <summary>
        /// CLosing of the form by cancel.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            // A new arrow is removed from the pane; an existing one is replaced by the clone, and
            // the clone's head and start take the recorded slots of the edited parts.
            if (newItem)
                zArrow.Remove(gPane);
            else
            {
                gPane.GraphObjList[arrowIndex] = oldArrow;
                gPane.GraphObjList[arrowEndIndex] = oldArrow.Head;
                gPane.GraphObjList[arrowStartIndex] = oldArrow.Start;
            }
            // Redraws the graph so the restored or removed arrow shows before the dialog goes.
            zControl.Refresh();
            this.Dispose();            
        }

        /// <summary>
        /// Opening of the help.
        /// </summary>
        private void FrmArrow_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Uses the help file for General.Language when it exists and the default file
            // otherwise; both open the same topic id.
            if (!System.IO.File.Exists(Application.StartupPath + @"\Help\Hydrocom6" + General.Language + ".chm"))
                Help.ShowHelp(this, @"Help\Hydrocom6.chm",
                    HelpNavigator.TopicId, "10101");
            else
                Help.ShowHelp(this, @"Help\Hydrocom6" + General.Language + ".chm",
                    HelpNavigator.TopicId, "10101");            
        }

        private void FrmArrow_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 uses the same handler as the title bar help button.
            FrmArrow_HelpButtonClicked(sender, new System.ComponentModel.CancelEventArgs());
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            // Save returns true on success; only then is Delete enabled and the message raised.
            if (zArrow.Save())
            {
                butDelete.Enabled = true;
                if(OnShowMessage != null)
                    OnShowMessage(this, new ViewerElementArgs(Resources.RMain.PropertiesSaved));
            }
        }

        private void butDelete_Click(object sender, EventArgs e)
        {
            // Moves the file from General.DefFolder to the recycle bin and reports it. The button
            // then follows whether a LineArrow.xml still exists in General.DefLayoutFolder, and if
            // one does, a second message says so.
            string layoutFile = General.DefFolder + "LineArrow.xml";
            if (System.IO.File.Exists(layoutFile))
            {
                Utils.DeleteToRecylceBin(layoutFile);
                if (OnShowMessage != null)
                    OnShowMessage(this, new ViewerElementArgs(Resources.RMain.PropertiesDeleted));
                butDelete.Enabled = System.IO.File.Exists(General.DefLayoutFolder + @"LineArrow.xml");
                if (butDelete.Enabled)
                    if (OnShowMessage != null)
                        OnShowMessage(this, new ViewerElementArgs(Resources.RMain.PropertiesUndeleted));
            }
        }

        /// <summary>
        /// Draws an ownerdraw item for line width Combobox.
        /// </summary>
        private void cobWidth_DrawItem(object sender, DrawItemEventArgs e)
        {
            float width = Convert.ToSingle(cobWidth.Text);
            System.Drawing.Drawing2D.DashStyle style = ComboBoxTemplates.GetDashStyle(cobStyle);
            // Items are drawn in the selected color and dash style, so the list previews the line.
            ComboBoxTemplates.WidthDrawItem(sender, e, cobColor.SelectedColor,style);
        }

        /// <summary>
        /// Draws an ownerdraw item for line style Combobox.
        /// </summary>
        private void cobStyle_DrawItem(object sender, DrawItemEventArgs e)
        {            
            ComboBoxTemplates.DashStyleDrawItem(sender, e, cobColor.SelectedColor);
        }


        /// <summary>
        /// Draws picturebox.
        /// </summary>
        private void picLine_Paint(object sender, PaintEventArgs e)
        {            
            // Draws a horizontal line at y = 10 across the box, leaving 1 pixel at each end, using
            // the color, width and dash style currently in the controls.
            Color color = cobColor.SelectedColor;
            float width = Convert.ToSingle(cobWidth.Text);       
            System.Drawing.Drawing2D.DashStyle style = ComboBoxTemplates.GetDashStyle(cobStyle);
            Graphics g = e.Graphics;
            Pen pen = new Pen(color, width);
            pen.DashStyle = style;
            g.DrawLine(pen, 1, 10, picLine.Width - 1, 10);
        }

        /// <summary>
        /// Recalculate and refresh the Image after a selected index change.
        /// </summary>
        private void cobSelected_Index_Changed(object sender, EventArgs e)
        {
            // Repaints the preview and then applies the same values to the arrow.
            picLine.Refresh();
            SetArrow(sender, e);
        }


        /// <summary>
        /// Checks cob data input at the validating event...
        /// </summary>
        private void cob_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Marks the combo box with an error text through errArrow when its input fails the
            // check, and passes an empty text when it passes; butOK is passed along in both cases.
            if (!ComboBoxTemplates.CheckComboInput(sender))
            {
                Utils.SetErrorprovider(errArrow, (Control)sender,
                  Resources.RErrorProvider.cobInput, butOK);                
            }
            else
            {
                Utils.SetErrorprovider(errArrow, (Control)sender, string.Empty,
                     butOK);                
            }
        }

        /// <summary>
        /// Transfer the Selection data into the Image.
        /// </summary>
        private void SetArrow(object sender, EventArgs e)
        {
            if (!changes)
                return;

            try
            {
                // Every property is written on each call, whichever control raised the event.
                zArrow.Line.Color = cobColor.SelectedColor;
                // If a conversion throws, the update stops at that step: properties set before it
                // keep their new values and the graph is not refreshed.
                zArrow.Line.Width = Convert.ToInt32(cobWidth.Text);                
                zArrow.Line.Style = ComboBoxTemplates.GetDashStyle(cobStyle);
                zArrow.Size = Convert.ToInt32(numArrowheadSize.Value);
                zArrow.IsArrowHead = chkShowArrowhead.Checked;
                zArrow.IsVisible = chkVisible.Checked;
                zArrow.Location.X = (double)numStartpointX.Value;
                zArrow.Location.Y = (double)numStartpointY.Value;
                // Location holds the start point plus width and height, so the end point is stored
                // as a difference, e.g. start (2, 3) and end (7, 1) give Width 5 and Height -2.
                zArrow.Location.Height = (double)numEndpointY.Value - zArrow.Location.Y;
                zArrow.Location.Width = (double)numEndpointX.Value - zArrow.Location.X;
                // The arrow is refreshed before the control, so the redraw uses its updated
                // geometry.
                zArrow.Refresh();
                zControl.Refresh();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns errArrow and totArrow.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmArrow));
            this.grpLineProperties = new System.Windows.Forms.GroupBox();
            this.chkVisible = new System.Windows.Forms.CheckBox();
            this.cobColor = new ColorPicker();            
            this.numArrowheadSize = new System.Windows.Forms.NumericUpDown();
            this.butDelete = new System.Windows.Forms.Button();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.cobStyle = new System.Windows.Forms.ComboBox();
            this.cobWidth = new System.Windows.Forms.ComboBox();
            this.chkShowArrowhead = new System.Windows.Forms.CheckBox();
            this.labArrowheadSize = new System.Windows.Forms.Label();
            this.labStyle = new System.Windows.Forms.Label();
            this.labWidth = new System.Windows.Forms.Label();
            this.labColor = new System.Windows.Forms.Label();
            this.butSave = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numEndpointX = new System.Windows.Forms.NumericUpDown();
            this.numStartpointX = new System.Windows.Forms.NumericUpDown();
            this.numEndpointY = new System.Windows.Forms.NumericUpDown();
            this.numStartpointY = new System.Windows.Forms.NumericUpDown();
            this.labEndpoint = new System.Windows.Forms.Label();
            this.labStartpoint = new System.Windows.Forms.Label();
            this.errArrow = new System.Windows.Forms.ErrorProvider(this.components);
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.totArrow = new System.Windows.Forms.ToolTip(this.components);
            this.grpLineProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numArrowheadSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEndpointX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartpointX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndpointY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartpointY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errArrow)).BeginInit();
            this.SuspendLayout();
            // 
            // grpLineProperties
            // 
            this.grpLineProperties.Controls.Add(this.cobColor);
            this.grpLineProperties.Controls.Add(this.chkVisible);
            this.grpLineProperties.Controls.Add(this.numArrowheadSize);
            this.grpLineProperties.Controls.Add(this.butDelete);
            this.grpLineProperties.Controls.Add(this.picLine);
            this.grpLineProperties.Controls.Add(this.cobStyle);
            this.grpLineProperties.Controls.Add(this.cobWidth);
            this.grpLineProperties.Controls.Add(this.chkShowArrowhead);
            this.grpLineProperties.Controls.Add(this.labArrowheadSize);
            this.grpLineProperties.Controls.Add(this.labStyle);
            this.grpLineProperties.Controls.Add(this.labWidth);
            this.grpLineProperties.Controls.Add(this.labColor);
            this.grpLineProperties.Controls.Add(this.butSave);
            resources.ApplyResources(this.grpLineProperties, "grpLineProperties");
            this.grpLineProperties.Name = "grpLineProperties";
            this.grpLineProperties.TabStop = false;
            // 
            // chkVisible
            // 
            resources.ApplyResources(this.chkVisible, "chkVisible");
            this.chkVisible.Name = "chkVisible";
            this.chkVisible.UseVisualStyleBackColor = true;
            this.chkVisible.CheckedChanged += new System.EventHandler(this.SetArrow);
            // 
            // numArrowheadSize
            // 
            resources.ApplyResources(this.numArrowheadSize, "numArrowheadSize");
            this.numArrowheadSize.Name = "numArrowheadSize";
            this.numArrowheadSize.ValueChanged += new System.EventHandler(this.SetArrow);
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
            // cobStyle
            // 
            this.cobStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cobStyle.FormattingEnabled = true;
            resources.ApplyResources(this.cobStyle, "cobStyle");
            this.cobStyle.Name = "cobStyle";
            this.cobStyle.Validating += new System.ComponentModel.CancelEventHandler(this.cob_Validating);
            this.cobStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobStyle_DrawItem);
            this.cobStyle.SelectedIndexChanged += new System.EventHandler(this.cobSelected_Index_Changed);
            // 
            // cobWidth
            // 
            this.cobWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cobWidth.FormattingEnabled = true;
            resources.ApplyResources(this.cobWidth, "cobWidth");
            this.cobWidth.Name = "cobWidth";
            this.cobWidth.Validating += new System.ComponentModel.CancelEventHandler(this.cob_Validating);
            this.cobWidth.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobWidth_DrawItem);
            this.cobWidth.SelectedIndexChanged += new System.EventHandler(this.cobSelected_Index_Changed);
            // 
            // chkShowArrowhead
            // 
            resources.ApplyResources(this.chkShowArrowhead, "chkShowArrowhead");
            this.chkShowArrowhead.Checked = true;
            this.chkShowArrowhead.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowArrowhead.Name = "chkShowArrowhead";
            this.chkShowArrowhead.UseVisualStyleBackColor = true;
            this.chkShowArrowhead.CheckedChanged += new System.EventHandler(this.SetArrow);
            // 
            // labArrowheadSize
            // 
            resources.ApplyResources(this.labArrowheadSize, "labArrowheadSize");
            this.labArrowheadSize.BackColor = System.Drawing.SystemColors.Control;
            this.labArrowheadSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labArrowheadSize.Name = "labArrowheadSize";
            // 
            // labStyle
            // 
            resources.ApplyResources(this.labStyle, "labStyle");
            this.labStyle.BackColor = System.Drawing.SystemColors.Control;
            this.labStyle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labStyle.Name = "labStyle";
            // 
            // labWidth
            // 
            resources.ApplyResources(this.labWidth, "labWidth");
            this.labWidth.BackColor = System.Drawing.SystemColors.Control;
            this.labWidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labWidth.Name = "labWidth";
            // 
            // labColor
            // 
            resources.ApplyResources(this.labColor, "labColor");
            this.labColor.BackColor = System.Drawing.SystemColors.Control;
            this.labColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labColor.Name = "labColor";
            // 
            // butSave
            // 
            this.butSave.BackgroundImage = global::Hydrocom6.Properties.Resources.FileSave16;
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.Name = "butSave";
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numEndpointX);
            this.groupBox1.Controls.Add(this.numStartpointX);
            this.groupBox1.Controls.Add(this.numEndpointY);
            this.groupBox1.Controls.Add(this.numStartpointY);
            this.groupBox1.Controls.Add(this.labEndpoint);
            this.groupBox1.Controls.Add(this.labStartpoint);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            this.numEndpointX.Name = "numEndpointX";
            this.numEndpointX.ValueChanged += new System.EventHandler(this.SetArrow);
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
            this.numStartpointX.Name = "numStartpointX";
            this.numStartpointX.ValueChanged += new System.EventHandler(this.SetArrow);
            // 
            // numEndpointY
            // 
            this.numEndpointY.DecimalPlaces = 3;
            resources.ApplyResources(this.numEndpointY, "numEndpointY");
            this.numEndpointY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numEndpointY.Name = "numEndpointY";
            this.numEndpointY.ValueChanged += new System.EventHandler(this.SetArrow);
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
            this.numStartpointY.Name = "numStartpointY";
            this.numStartpointY.ValueChanged += new System.EventHandler(this.SetArrow);
            // 
            // labEndpoint
            // 
            resources.ApplyResources(this.labEndpoint, "labEndpoint");
            this.labEndpoint.BackColor = System.Drawing.SystemColors.Control;
            this.labEndpoint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labEndpoint.Name = "labEndpoint";
            // 
            // labStartpoint
            // 
            resources.ApplyResources(this.labStartpoint, "labStartpoint");
            this.labStartpoint.BackColor = System.Drawing.SystemColors.Control;
            this.labStartpoint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labStartpoint.Name = "labStartpoint";
            // 
            // errArrow
            // 
            this.errArrow.ContainerControl = this;
            resources.ApplyResources(this.errArrow, "errArrow");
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
            // cobColor
            // 
            resources.ApplyResources(this.cobColor, "cobColor");
            this.cobColor.BackColor = System.Drawing.SystemColors.Control;
            this.cobColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobColor.Name = "cobColor";
            this.cobColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobColor.UseTranparent = false;
            this.cobColor.SelectedIndexChanged += new System.EventHandler(this.cobSelected_Index_Changed);
            // 
            // FrmArrow
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpLineProperties);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmArrow";
            this.Load += new System.EventHandler(this.FrmArrow_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmArrow_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmArrow_HelpRequested);
            this.grpLineProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numArrowheadSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numEndpointX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartpointX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndpointY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartpointY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errArrow)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
