/*
 * Dialog that edits one ZedGraph picture object in place on a graph pane. A constructor creates or
 * receives the picture, then LoadValues stores the pane and the picture's list index, takes a
 * clone as the undo copy, and fills the controls. After that, every control event passes through
 * SetPosition, which writes the values back to the picture and redraws the graph at once. OK keeps
 * the live edits. Cancel restores the clone or removes a newly created picture.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Hydrocom6.Intern;
using Hydrocom6.Properties;
using Hydrocom6.Resources;
using ZedGraph;

namespace Hydrocom6.Forms.ViewerZGraph
{
 /// <summary>
 /// Summary description for FrmPicture.
 /// </summary>
 public class FrmPicture : System.Windows.Forms.Form
 {
  /// <summary>
  /// Slot of the picture in the pane's GraphObjList, found in LoadValues; Cancel writes the clone
  /// back into this slot.
  /// </summary>
  private int pictureIndex = 0;

  private Data.ZGraphPicture zPicture;
  internal Data.ZGraphPicture ZPicture
  {
   get {return this.zPicture;}
   set {this.zPicture = value;}
  }
  /// <summary>
  /// Copy of the picture as it was when the dialog opened, before any control wrote to it.
  /// </summary>
  private Data.ZGraphPicture oldPicture;
  private System.Windows.Forms.Button butCancel;
  private System.Windows.Forms.Button butOK;
  private System.Windows.Forms.GroupBox grpPosition;
  private System.Windows.Forms.NumericUpDown numVPos;
  private System.Windows.Forms.Label labVPos;
  private System.Windows.Forms.NumericUpDown numHPos;
  private System.Windows.Forms.Label labHPos;
  private System.Windows.Forms.GroupBox grpPicture;
  private System.Windows.Forms.GroupBox grpProperties;
  private System.Windows.Forms.NumericUpDown numWidth;
  private System.Windows.Forms.Label labWidth;
  private System.Windows.Forms.NumericUpDown numHeight;
  private System.Windows.Forms.Label labHeight;
  private System.Windows.Forms.CheckBox chkBehindCurves;
  private System.Windows.Forms.CheckBox chkVisible;
  private System.Windows.Forms.Button butChoose;
  private System.Windows.Forms.ToolTip totPicture;
  private System.Windows.Forms.CheckBox chkAspectRatio;
  private System.Windows.Forms.Panel panPicture;
  private ZedGraph.ZedGraphControl zControl;
  private ZedGraph.GraphPane gPane;
  /// <summary>
  /// Stays false until LoadValues has filled every control, so the ValueChanged events fired while
  /// loading don't write half-loaded values back to the picture.
  /// </summary>
  private bool changes = false;
  /// <summary>
  /// Set only for a picture created by this dialog; Cancel then removes it instead of restoring a
  /// clone.
  /// </summary>
  private bool newItem = false;
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  internal FrmPicture()
  {
   //
   // Required for Windows Form Designer support
   //
   InitializeComponent();
  }

  /// <summary>
  /// Creates a new picture at the given point on the control's pane, then edits it like an existing
  /// one.
  /// </summary>
  internal FrmPicture(ZedGraph.PointD pd, ZedGraphControl zControl) : this()
  {
   ZPicture = new Data.ZGraphPicture(pd, zControl.GraphPane);
   newItem = true;
   zControl.Refresh();
   LoadValues(ZPicture, zControl);
  }

  internal FrmPicture(Data.ZGraphPicture zp, ZedGraphControl zControl) : this()
  {
   LoadValues(zp, zControl);
  }

  private void FrmPicture_Load(object sender, System.EventArgs e)
  {
   Utils.LoadSpecialIcon(this);
  }

  /// <summary>
  /// The clone must be taken here, before LoadValues() fills the controls, so it holds the opening
  /// state.
  /// </summary>
  private void LoadValues(Data.ZGraphPicture zp, ZedGraph.ZedGraphControl zControl)
  {
   this.zPicture = zp;
   this.zControl = zControl;
   this.gPane = zControl.GraphPane;
   pictureIndex = gPane.GraphObjList.IndexOf(zPicture);

   totPicture.SetToolTip(this.labHPos, RMain.RangeFrom + " "+(-100)+" - 100%");
   totPicture.SetToolTip(this.labVPos, RMain.RangeFrom + " "+(-100)+" - 100%");
   totPicture.SetToolTip(this.labHeight, RMain.RangeFrom + " 0 - 100%");
   totPicture.SetToolTip(this.labWidth, RMain.RangeFrom + " 0 - 100%");

   oldPicture = zPicture.Clone();
   LoadValues();
  }

  /// <summary>
  /// Spinners show percent, the picture stores fractions. The vertical value is flipped: Location.Y
  /// 0.25 shows as 75.
  /// </summary>
  private void LoadValues()
  {
   chkVisible.Checked = zPicture.IsVisible;
   if (zPicture.ZOrder == ZOrder.F_BehindGrid) chkBehindCurves.Checked = true;
   else chkBehindCurves.Checked = false;
   numHPos.Value = (decimal)(zPicture.Location.X*100);
   numVPos.Value = (decimal)(100 - zPicture.Location.Y*100);
   numHeight.Value = (decimal)(zPicture.Location.Height*100);
   numWidth.Value = (decimal)(zPicture.Location.Width*100);
   panPicture.BackgroundImage = zPicture.Image;

   // Only from here on do control events reach SetPosition.
   changes = true;
  }

  private void SaveValues()
  {
  }

  private void butOK_Click(object sender, System.EventArgs e)
  {
   SaveValues();
   this.DialogResult = DialogResult.OK;
   Dispose();
  }

  /// <summary>
  /// Undoes the live edits. The picture is either dropped from the list or replaced by the clone at
  /// its stored index.
  /// </summary>
  private void butCancel_Click(object sender, System.EventArgs e)
  {
   if (newItem)
    gPane.GraphObjList.Remove(zPicture);
   else
    gPane.GraphObjList[pictureIndex] = oldPicture;
   zControl.Refresh();
   Dispose();
  }

  /// <summary>
  /// Uses the help file with the current language suffix if it exists under the startup path,
  /// otherwise the default file, and opens topic 10100.
  /// </summary>
  private void FrmPicture_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
  {
   if (!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + Intern.General.Language + ".chm"))
    Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, 10100.ToString());
   else
    Help.ShowHelp(this, "Help\\Hydrocom6" + Intern.General.Language + ".chm", HelpNavigator.TopicId, 10100.ToString());
  }

  private void FrmPicture_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   FrmPicture_HelpButtonClicked(sender, new CancelEventArgs());
  }

  /// <summary>
  /// Loads the chosen image into the picture. With the aspect ratio box ticked, the width is
  /// recomputed from the height. Any error is shown through HTErrorHandler.
  /// </summary>
  private void butChoose_Click(object sender, System.EventArgs e)
  {
   try
   {
    OpenFileDialog ofdPicture = new OpenFileDialog();
    ofdPicture.Filter = RMain.PictureFiles + " (*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.wmf)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.wmf";
    if (ofdPicture.ShowDialog() == DialogResult.OK)
    {
     ZPicture.SetImage(ofdPicture.FileName);
     this.panPicture.BackgroundImage = ZPicture.Image;
     if (this.chkAspectRatio.Checked) this.numWidth.Value = this.numHeight.Value * (decimal)ZPicture.Aspectratio;
     SetPosition(sender, e);
     this.zControl.Refresh();
    }
   }
   catch (Exception ex)
   {
    HTErrorHandler.Show(ex);
   }
  }

  /// <summary>
  /// Keeps the shape locked: height 20 with Aspectratio 1.5 sets width 30. Setting the width in
  /// turn runs numWidth_ValueChanged.
  /// </summary>
  private void numHeight_ValueChanged(object sender, System.EventArgs e)
  {
   if (changes && this.chkAspectRatio.Checked) this.numWidth.Value = this.numHeight.Value * (decimal)ZPicture.Aspectratio;
   SetPosition(sender, e);
  }

  /// <summary>
  /// Inverse of the height rule: width 30 / 1.5 gives height 20. Any exception, such as a height
  /// outside the control's range, is ignored.
  /// </summary>
  private void numWidth_ValueChanged(object sender, System.EventArgs e)
  {
   try
   {
    if (changes && chkAspectRatio.Checked) this.numHeight.Value = this.numWidth.Value / (decimal)ZPicture.Aspectratio;
    SetPosition(sender, e);
   }
   catch {}
  }

  private void pos_ValueChanged(object sender, System.EventArgs e)
  {
   SetPosition(sender, e);
  }

  /// <summary>
  /// Shared handler for every spinner and check box. It rewrites all picture properties from the
  /// controls each time. The vertical percent is converted back with (100 - value)/100, e.g. 75
  /// gives 0.25.
  /// </summary>
  private void SetPosition(object sender, System.EventArgs e)
  {
   if (!changes) return;
   if (chkBehindCurves.Checked) zPicture.ZOrder = ZOrder.F_BehindGrid;
   else zPicture.ZOrder = ZOrder.A_InFront;
   zPicture.IsVisible = chkVisible.Checked;
   zPicture.Location.Y = (double)(100 - this.numVPos.Value)/100;
   zPicture.Location.X = (double)(this.numHPos.Value)/100;
   zPicture.Location.Height = (double)(this.numHeight.Value)/100;
   zPicture.Location.Width = (double)(this.numWidth.Value)/100;
   this.zControl.Refresh();
  }

  /// <summary>
  /// Die verwendeten Ressourcen bereinigen.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
   // Only managed components are released when disposing; the picture and graph objects belong to
   // the caller.
   if( disposing )
   {
    if (components != null) 
    {
     components.Dispose();
    }
   }
   base.Dispose( disposing );
  }

  #region Vom Windows Form-Designer generierter Code
  /// <summary>
  /// Erforderliche Methode für die Designerunterstützung.
  /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
  /// </summary>
  private void InitializeComponent()
  {
   this.components = new System.ComponentModel.Container();
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPicture));
   this.butCancel = new System.Windows.Forms.Button();
   this.butOK = new System.Windows.Forms.Button();
   this.grpPosition = new System.Windows.Forms.GroupBox();
   this.numHeight = new System.Windows.Forms.NumericUpDown();
   this.chkAspectRatio = new System.Windows.Forms.CheckBox();
   this.numVPos = new System.Windows.Forms.NumericUpDown();
   this.labVPos = new System.Windows.Forms.Label();
   this.numHPos = new System.Windows.Forms.NumericUpDown();
   this.numWidth = new System.Windows.Forms.NumericUpDown();
   this.labHPos = new System.Windows.Forms.Label();
   this.labWidth = new System.Windows.Forms.Label();
   this.labHeight = new System.Windows.Forms.Label();
   this.grpPicture = new System.Windows.Forms.GroupBox();
   this.butChoose = new System.Windows.Forms.Button();
   this.panPicture = new System.Windows.Forms.Panel();
   this.grpProperties = new System.Windows.Forms.GroupBox();
   this.chkBehindCurves = new System.Windows.Forms.CheckBox();
   this.chkVisible = new System.Windows.Forms.CheckBox();
   this.totPicture = new System.Windows.Forms.ToolTip(this.components);
   this.grpPosition.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.numVPos)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.numHPos)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
   this.grpPicture.SuspendLayout();
   this.grpProperties.SuspendLayout();
   this.SuspendLayout();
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
   // grpPosition
   // 
   this.grpPosition.Controls.Add(this.numHeight);
   this.grpPosition.Controls.Add(this.chkAspectRatio);
   this.grpPosition.Controls.Add(this.numVPos);
   this.grpPosition.Controls.Add(this.labVPos);
   this.grpPosition.Controls.Add(this.numHPos);
   this.grpPosition.Controls.Add(this.numWidth);
   this.grpPosition.Controls.Add(this.labHPos);
   this.grpPosition.Controls.Add(this.labWidth);
   this.grpPosition.Controls.Add(this.labHeight);
   resources.ApplyResources(this.grpPosition, "grpPosition");
   this.grpPosition.Name = "grpPosition";
   this.grpPosition.TabStop = false;
   this.grpPosition.UseCompatibleTextRendering = true;
   // 
   // numHeight
   // 
   this.numHeight.DecimalPlaces = 2;
   resources.ApplyResources(this.numHeight, "numHeight");
   this.numHeight.Increment = new decimal(new int[] {
   5,
   0,
   0,
   131072});
   this.numHeight.Maximum = new decimal(new int[] {
   999999,
   0,
   0,
   0});
   this.numHeight.Name = "numHeight";
   this.numHeight.ValueChanged += new System.EventHandler(this.numHeight_ValueChanged);
   // 
   // chkAspectRatio
   // 
   resources.ApplyResources(this.chkAspectRatio, "chkAspectRatio");
   this.chkAspectRatio.Checked = true;
   this.chkAspectRatio.CheckState = System.Windows.Forms.CheckState.Checked;
   this.chkAspectRatio.Name = "chkAspectRatio";
   this.chkAspectRatio.UseVisualStyleBackColor = true;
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
   this.numVPos.Minimum = new decimal(new int[] {
   100,
   0,
   0,
   -2147483648});
   this.numVPos.Name = "numVPos";
   this.numVPos.ValueChanged += new System.EventHandler(this.pos_ValueChanged);
   // 
   // labVPos
   // 
   this.labVPos.BackColor = System.Drawing.SystemColors.Control;
   this.labVPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
   resources.ApplyResources(this.labVPos, "labVPos");
   this.labVPos.Name = "labVPos";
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
   this.numHPos.Minimum = new decimal(new int[] {
   100,
   0,
   0,
   -2147483648});
   this.numHPos.Name = "numHPos";
   this.numHPos.ValueChanged += new System.EventHandler(this.pos_ValueChanged);
   // 
   // numWidth
   // 
   this.numWidth.DecimalPlaces = 2;
   resources.ApplyResources(this.numWidth, "numWidth");
   this.numWidth.Increment = new decimal(new int[] {
   5,
   0,
   0,
   131072});
   this.numWidth.Maximum = new decimal(new int[] {
   999999,
   0,
   0,
   0});
   this.numWidth.Name = "numWidth";
   this.numWidth.ValueChanged += new System.EventHandler(this.numWidth_ValueChanged);
   // 
   // labHPos
   // 
   this.labHPos.BackColor = System.Drawing.SystemColors.Control;
   this.labHPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
   resources.ApplyResources(this.labHPos, "labHPos");
   this.labHPos.Name = "labHPos";
   // 
   // labWidth
   // 
   this.labWidth.BackColor = System.Drawing.SystemColors.Control;
   this.labWidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
   resources.ApplyResources(this.labWidth, "labWidth");
   this.labWidth.Name = "labWidth";
   // 
   // labHeight
   // 
   this.labHeight.BackColor = System.Drawing.SystemColors.Control;
   this.labHeight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
   resources.ApplyResources(this.labHeight, "labHeight");
   this.labHeight.Name = "labHeight";
   // 
   // grpPicture
   // 
   resources.ApplyResources(this.grpPicture, "grpPicture");
   this.grpPicture.Controls.Add(this.butChoose);
   this.grpPicture.Controls.Add(this.panPicture);
   this.grpPicture.Name = "grpPicture";
   this.grpPicture.TabStop = false;
   // 
   // butChoose
   // 
   this.butChoose.BackgroundImage = global::Hydrocom6.Properties.Resources.Picture;
   resources.ApplyResources(this.butChoose, "butChoose");
   this.butChoose.Name = "butChoose";
   this.totPicture.SetToolTip(this.butChoose, resources.GetString("butChoose.ToolTip"));
   this.butChoose.UseVisualStyleBackColor = true;
   this.butChoose.Click += new System.EventHandler(this.butChoose_Click);
   // 
   // panPicture
   // 
   resources.ApplyResources(this.panPicture, "panPicture");
   this.panPicture.Name = "panPicture";
   // 
   // grpProperties
   // 
   this.grpProperties.Controls.Add(this.chkBehindCurves);
   this.grpProperties.Controls.Add(this.chkVisible);
   resources.ApplyResources(this.grpProperties, "grpProperties");
   this.grpProperties.Name = "grpProperties";
   this.grpProperties.TabStop = false;
   // 
   // chkBehindCurves
   // 
   resources.ApplyResources(this.chkBehindCurves, "chkBehindCurves");
   this.chkBehindCurves.Name = "chkBehindCurves";
   this.chkBehindCurves.UseVisualStyleBackColor = true;
   this.chkBehindCurves.CheckedChanged += new System.EventHandler(this.SetPosition);
   // 
   // chkVisible
   // 
   resources.ApplyResources(this.chkVisible, "chkVisible");
   this.chkVisible.Name = "chkVisible";
   this.chkVisible.UseVisualStyleBackColor = true;
   this.chkVisible.CheckedChanged += new System.EventHandler(this.SetPosition);
   // 
   // FrmPicture
   // 
   this.AcceptButton = this.butOK;
   resources.ApplyResources(this, "$this");
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.CancelButton = this.butCancel;
   this.Controls.Add(this.grpProperties);
   this.Controls.Add(this.grpPicture);
   this.Controls.Add(this.grpPosition);
   this.Controls.Add(this.butCancel);
   this.Controls.Add(this.butOK);
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
   this.HelpButton = true;
   this.MaximizeBox = false;
   this.MinimizeBox = false;
   this.Name = "FrmPicture";
   this.Load += new System.EventHandler(this.FrmPicture_Load);
   this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmPicture_HelpButtonClicked);
   this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmPicture_HelpRequested);
   this.grpPosition.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.numVPos)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.numHPos)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
   this.grpPicture.ResumeLayout(false);
   this.grpProperties.ResumeLayout(false);
   this.ResumeLayout(false);

  }
  #endregion
 }
}
