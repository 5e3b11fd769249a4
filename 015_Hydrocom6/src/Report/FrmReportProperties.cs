/*
 * Lets the user edit a Report's page margins, orientation, fine-grid, US Letter and inch settings
 * in a dialog. The constructor reads the report's stored margins and divides them into centimetres
 * or inches for display. LoadValues then pushes those margins and the report's flags into the
 * controls. Nothing is written back until OK, where SaveValues multiplies the box values up again
 * and sets the flags on the same Report instance. Cancel closes without touching the report.
 */
namespace Hydrocom6.Report
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Hydrocom6.Intern;
    using Hydrocom6.Properties;

    public class FrmReportProperties :Form
    {
        #region Members
        /// <summary>
        /// These four fields hold the margins as displayed, that is, the stored report value
        /// divided by 10 or 25; only LoadValues reads them.
        /// </summary>
        private float marginLeft;
        private float marginRight;
        private float marginBottom;
        private float marginTop;
        private bool landscape;
        private Report rep;

        private System.Windows.Forms.GroupBox grpMargins;
        private System.Windows.Forms.Label labBottom;
        private System.Windows.Forms.Label labTop;
        private System.Windows.Forms.NumericUpDown numLeft;
        private System.Windows.Forms.NumericUpDown numRight;
        private System.Windows.Forms.Label labLeft;
        private System.Windows.Forms.Label labRight;
        private System.Windows.Forms.NumericUpDown numBottom;
        private System.Windows.Forms.NumericUpDown numTop;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.GroupBox grpOrientation;
        private System.Windows.Forms.RadioButton radNormal;
        private System.Windows.Forms.RadioButton radLandscape;
        private System.Windows.Forms.GroupBox grpGrid;
        private System.Windows.Forms.CheckBox chkUseFineGrid;
        private System.Windows.Forms.CheckBox chkUsLetter;
        private System.Windows.Forms.CheckBox chkUseInches;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// The divisor follows the report's current UseInches flag: a stored left margin of 200
        /// shows as 2 in centimetres, and a stored 50 shows as 2 in inches.
        /// </summary>
        internal FrmReportProperties(Report rep)
        {
            InitializeComponent();
            int dots = 10;
            if (rep.UseInches) dots = 25; // 1 inch= 25mm
            landscape = rep.IsLandscape;
            marginBottom = rep.PageMargins.Bottom / dots;
            marginLeft = rep.PageMargins.Left / dots;
            marginRight = rep.PageMargins.Right / dots;
            marginTop = rep.PageMargins.Top / dots;
            // LoadValues reads the flags through this field, so it has to be assigned before the
            // call below.
            this.rep = rep;
            LoadValues();
        }

        private void FrmReportProperties_Load(object sender, EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }
        private void LoadValues()
        {
            radLandscape.Checked = landscape;
            radNormal.Checked = !landscape;
            chkUseFineGrid.Checked = rep.UseFineGrid;
            chkUsLetter.Checked = rep.USLetter;
            chkUseInches.Checked = rep.UseInches;
            Utils.SetNumericByValue(ref numBottom, marginBottom.ToString());
            Utils.SetNumericByValue(ref numLeft, marginLeft.ToString());
            Utils.SetNumericByValue(ref numRight, marginRight.ToString());
            Utils.SetNumericByValue(ref numTop, marginTop.ToString());
            // The unit suffix is set from the checkbox state just loaded, so the labels match the
            // divisor used in the constructor.
            if (chkUseInches.Checked) SetLabels("(in)"); else  SetLabels("(cm)");
        }

        
        private void SaveValues()
        {
            int dots = 10;
            // The factor follows the checkbox at save time, not the unit the values were loaded
            // in. Toggling inches only relabels the boxes, so a box showing 2 stores 50 with
            // inches on and 20 with it off.
            if (chkUseInches.Checked) dots = 25; // 1 inch= 25mm
            rep.PageMargins.Bottom = (float)numBottom.Value*dots;
            rep.PageMargins.Top = (float)numTop.Value * dots;
            rep.PageMargins.Right = (float)numRight.Value * dots;
            rep.PageMargins.Left = (float)numLeft.Value * dots;
           
            rep.IsLandscape = radLandscape.Checked;
            rep.UseFineGrid = chkUseFineGrid.Checked;
            rep.USLetter = chkUsLetter.Checked;
            rep.UseInches = chkUseInches.Checked;
        }



        private void butOK_Click(object sender, EventArgs e)
        {
            SaveValues();
            // DialogResult is set before Dispose so a ShowDialog caller sees OK; Cancel relies on
            // the Cancel result the designer gives its button.
            DialogResult = DialogResult.OK;
            this.Dispose();

        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling SaveValues, so the Report keeps every value it had when the
            // dialog opened.
            this.Dispose();
        }

        private void FrmReportProperties_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Prefers a help file suffixed with the current language and falls back to the generic
            // file when that one is absent under the startup folder.
            if (!System.IO.File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm"))
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10152");
            else
                Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10152");
        }

        private void FrmReportProperties_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 opens the same help topic as the title-bar help button.
            FrmReportProperties_HelpButtonClicked(sender, new CancelEventArgs());
        }

        private void chkUsLetter_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Replaces the last v.Length characters of each margin label with v, so every label text
        /// must already end in a suffix of that length. Both "(cm)" and "(in)" are four characters
        /// long.
        /// </summary>
        private void SetLabels(string v)
        {
            int l=v.Length;
            labLeft.Text = labLeft.Text.Substring(0, labLeft.Text.Length - l)+v;
            labRight.Text = labRight.Text.Substring(0, labRight.Text.Length - l)+v;
            labTop.Text = labTop.Text.Substring(0, labTop.Text.Length - l)+v;
            labBottom.Text = labBottom.Text.Substring(0, labBottom.Text.Length - l)+v;
        }

        private void chkUseInches_CheckedChanged(object sender, EventArgs e)
        {
            if(chkUseInches.Checked) SetLabels("(in)"); else SetLabels("(cm)");
        }
        #endregion
        #region Designercode
        /// <summary>
        /// Releases all resources used by this Control 
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each margin box shows two decimals, steps by 0.01 and is capped at 10, while text and
        /// layout come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReportProperties));
            this.grpMargins = new System.Windows.Forms.GroupBox();
            this.numLeft = new System.Windows.Forms.NumericUpDown();
            this.numRight = new System.Windows.Forms.NumericUpDown();
            this.labLeft = new System.Windows.Forms.Label();
            this.labRight = new System.Windows.Forms.Label();
            this.numBottom = new System.Windows.Forms.NumericUpDown();
            this.numTop = new System.Windows.Forms.NumericUpDown();
            this.labBottom = new System.Windows.Forms.Label();
            this.labTop = new System.Windows.Forms.Label();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.grpOrientation = new System.Windows.Forms.GroupBox();
            this.radLandscape = new System.Windows.Forms.RadioButton();
            this.radNormal = new System.Windows.Forms.RadioButton();
            this.grpGrid = new System.Windows.Forms.GroupBox();
            this.chkUseInches = new System.Windows.Forms.CheckBox();
            this.chkUsLetter = new System.Windows.Forms.CheckBox();
            this.chkUseFineGrid = new System.Windows.Forms.CheckBox();
            this.grpMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTop)).BeginInit();
            this.grpOrientation.SuspendLayout();
            this.grpGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMargins
            // 
            this.grpMargins.AccessibleDescription = null;
            this.grpMargins.AccessibleName = null;
            resources.ApplyResources(this.grpMargins, "grpMargins");
            this.grpMargins.BackgroundImage = null;
            this.grpMargins.Controls.Add(this.numLeft);
            this.grpMargins.Controls.Add(this.numRight);
            this.grpMargins.Controls.Add(this.labLeft);
            this.grpMargins.Controls.Add(this.labRight);
            this.grpMargins.Controls.Add(this.numBottom);
            this.grpMargins.Controls.Add(this.numTop);
            this.grpMargins.Controls.Add(this.labBottom);
            this.grpMargins.Controls.Add(this.labTop);
            this.grpMargins.Font = null;
            this.grpMargins.Name = "grpMargins";
            this.grpMargins.TabStop = false;
            // 
            // numLeft
            // 
            this.numLeft.AccessibleDescription = null;
            this.numLeft.AccessibleName = null;
            resources.ApplyResources(this.numLeft, "numLeft");
            this.numLeft.DecimalPlaces = 2;
            this.numLeft.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numLeft.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numLeft.Name = "numLeft";
            this.numLeft.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numRight
            // 
            this.numRight.AccessibleDescription = null;
            this.numRight.AccessibleName = null;
            resources.ApplyResources(this.numRight, "numRight");
            this.numRight.DecimalPlaces = 2;
            this.numRight.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numRight.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numRight.Name = "numRight";
            this.numRight.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // labLeft
            // 
            this.labLeft.AccessibleDescription = null;
            this.labLeft.AccessibleName = null;
            resources.ApplyResources(this.labLeft, "labLeft");
            this.labLeft.BackColor = System.Drawing.SystemColors.Control;
            this.labLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labLeft.Font = null;
            this.labLeft.Name = "labLeft";
            // 
            // labRight
            // 
            this.labRight.AccessibleDescription = null;
            this.labRight.AccessibleName = null;
            resources.ApplyResources(this.labRight, "labRight");
            this.labRight.BackColor = System.Drawing.SystemColors.Control;
            this.labRight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labRight.Font = null;
            this.labRight.Name = "labRight";
            // 
            // numBottom
            // 
            this.numBottom.AccessibleDescription = null;
            this.numBottom.AccessibleName = null;
            resources.ApplyResources(this.numBottom, "numBottom");
            this.numBottom.DecimalPlaces = 2;
            this.numBottom.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numBottom.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numBottom.Name = "numBottom";
            this.numBottom.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numTop
            // 
            this.numTop.AccessibleDescription = null;
            this.numTop.AccessibleName = null;
            resources.ApplyResources(this.numTop, "numTop");
            this.numTop.DecimalPlaces = 2;
            this.numTop.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numTop.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numTop.Name = "numTop";
            this.numTop.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // labBottom
            // 
            this.labBottom.AccessibleDescription = null;
            this.labBottom.AccessibleName = null;
            resources.ApplyResources(this.labBottom, "labBottom");
            this.labBottom.BackColor = System.Drawing.SystemColors.Control;
            this.labBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labBottom.Font = null;
            this.labBottom.Name = "labBottom";
            // 
            // labTop
            // 
            this.labTop.AccessibleDescription = null;
            this.labTop.AccessibleName = null;
            resources.ApplyResources(this.labTop, "labTop");
            this.labTop.BackColor = System.Drawing.SystemColors.Control;
            this.labTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labTop.Font = null;
            this.labTop.Name = "labTop";
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Font = null;
            this.butCancel.Image = Resources.cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.butOK.Font = null;
            this.butOK.Image = Resources.accept;
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // grpOrientation
            // 
            this.grpOrientation.AccessibleDescription = null;
            this.grpOrientation.AccessibleName = null;
            resources.ApplyResources(this.grpOrientation, "grpOrientation");
            this.grpOrientation.BackgroundImage = null;
            this.grpOrientation.Controls.Add(this.radLandscape);
            this.grpOrientation.Controls.Add(this.radNormal);
            this.grpOrientation.Font = null;
            this.grpOrientation.Name = "grpOrientation";
            this.grpOrientation.TabStop = false;
            // 
            // radLandscape
            // 
            this.radLandscape.AccessibleDescription = null;
            this.radLandscape.AccessibleName = null;
            resources.ApplyResources(this.radLandscape, "radLandscape");
            this.radLandscape.BackgroundImage = null;
            this.radLandscape.Font = null;
            this.radLandscape.Name = "radLandscape";
            this.radLandscape.TabStop = true;
            this.radLandscape.UseVisualStyleBackColor = true;
            // 
            // radNormal
            // 
            this.radNormal.AccessibleDescription = null;
            this.radNormal.AccessibleName = null;
            resources.ApplyResources(this.radNormal, "radNormal");
            this.radNormal.BackgroundImage = null;
            this.radNormal.Font = null;
            this.radNormal.Name = "radNormal";
            this.radNormal.TabStop = true;
            this.radNormal.UseVisualStyleBackColor = true;
            // 
            // grpGrid
            // 
            this.grpGrid.AccessibleDescription = null;
            this.grpGrid.AccessibleName = null;
            resources.ApplyResources(this.grpGrid, "grpGrid");
            this.grpGrid.BackgroundImage = null;
            this.grpGrid.Controls.Add(this.chkUseInches);
            this.grpGrid.Controls.Add(this.chkUsLetter);
            this.grpGrid.Controls.Add(this.chkUseFineGrid);
            this.grpGrid.Font = null;
            this.grpGrid.Name = "grpGrid";
            this.grpGrid.TabStop = false;
            // 
            // chkUseInches
            // 
            this.chkUseInches.AccessibleDescription = null;
            this.chkUseInches.AccessibleName = null;
            resources.ApplyResources(this.chkUseInches, "chkUseInches");
            this.chkUseInches.BackgroundImage = null;
            this.chkUseInches.Font = null;
            this.chkUseInches.Name = "chkUseInches";
            this.chkUseInches.UseVisualStyleBackColor = true;
            this.chkUseInches.CheckedChanged += new System.EventHandler(this.chkUseInches_CheckedChanged);
            // 
            // chkUsLetter
            // 
            this.chkUsLetter.AccessibleDescription = null;
            this.chkUsLetter.AccessibleName = null;
            resources.ApplyResources(this.chkUsLetter, "chkUsLetter");
            this.chkUsLetter.BackgroundImage = null;
            this.chkUsLetter.Font = null;
            this.chkUsLetter.Name = "chkUsLetter";
            this.chkUsLetter.UseVisualStyleBackColor = true;
            this.chkUsLetter.CheckedChanged += new System.EventHandler(this.chkUsLetter_CheckedChanged);
            // 
            // chkUseFineGrid
            // 
            this.chkUseFineGrid.AccessibleDescription = null;
            this.chkUseFineGrid.AccessibleName = null;
            resources.ApplyResources(this.chkUseFineGrid, "chkUseFineGrid");
            this.chkUseFineGrid.BackgroundImage = null;
            this.chkUseFineGrid.Font = null;
            this.chkUseFineGrid.Name = "chkUseFineGrid";
            this.chkUseFineGrid.UseVisualStyleBackColor = true;
            // 
            // FrmReportProperties
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.grpGrid);
            this.Controls.Add(this.grpOrientation);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.grpMargins);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReportProperties";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmReportProperties_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmReportProperties_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmReportProperties_HelpRequested);
            this.grpMargins.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTop)).EndInit();
            this.grpOrientation.ResumeLayout(false);
            this.grpGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
