/*
 * Lists the layout files of General.DefLayoutFolder by name without extension. Choosing one loads
 * it into the viewer and closes the dialog with DialogResult.OK; the viewer's current layout can
 * also be saved under a typed name. LoadValues fills the list and resets the buttons; it runs on
 * construction and again after each successful save, so a new layout shows up at once. A failed
 * load keeps the dialog open and is reported through OnShowMessage.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Hydrocom6.Intern;
using Hydrocom6.Resources;

namespace Hydrocom6.Forms
{
    /// <summary>
    /// Viewer layout dialog: lists the layouts (*.xHYL) of General.DefLayoutFolder, puts the
    /// chosen one on the viewer (DialogResult.OK), or saves the viewer's current layout under a
    /// new name.
    /// </summary>
    public class FrmViewerLayout : System.Windows.Forms.Form
    {
        /// <summary>
        /// The file filter and the paths built in butSave_Click and butOK_Click all use this
        /// extension, so saved layouts reappear in the list.
        /// </summary>
        private const string extension = ".xHYL";
        private Viewer viewer;

        private System.Windows.Forms.Label labLayouts;
        private System.Windows.Forms.ListBox lisLayouts;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised only when a chosen layout cannot be loaded, with the damaged-file message
        /// followed by the path.
        /// </summary>
        internal event Viewer.ViewerEventHandler OnShowMessage;

        public FrmViewerLayout(Viewer viewer)
        {
            InitializeComponent();
            this.viewer = viewer;
            LoadValues();
        }

        private void LoadValues()
        {
            lisLayouts.Items.Clear();
            foreach (string file in Directory.GetFiles(General.DefLayoutFolder, "*" + extension))
                lisLayouts.Items.Add(Path.GetFileNameWithoutExtension(file));
            // Reloading drops the selection, so OK stays off until a layout is chosen again.
            butOK.Enabled = false;
            butSave.Enabled = Utils.CheckFilename(txtName.Text);
        }

        private void lisLayouts_SelectedIndexChanged(object sender, EventArgs e)
        {
            butOK.Enabled = lisLayouts.SelectedItem != null;
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            butSave.Enabled = Utils.CheckFilename(txtName.Text);
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            // The path is joined by plain concatenation, so DefLayoutFolder is expected to end
            // with a separator; for example, the name " Test " gives the folder followed by
            // "Test.xHYL".
            string filename = General.DefLayoutFolder + txtName.Text.Trim() + extension;
            if (File.Exists(filename))
            {
                if (MessageBox.Show(RExceptionsIO.FileExits, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;
            }
            // Viewer.Save reports the saved layout through its own OnShowMessage.
            if (viewer.Save(filename, true))
                LoadValues();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // The list holds names without extension, so the extension is added back here;
            // double-clicking the list also runs this handler.
            string filename = General.DefLayoutFolder + lisLayouts.SelectedItem + extension;
            if (viewer.Load(filename, true))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (OnShowMessage != null)
                OnShowMessage(this, new ViewerElementArgs(RExceptionsIO.HYW_Damaged + " " + filename, true));
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmViewerLayout));
            this.labLayouts = new System.Windows.Forms.Label();
            this.lisLayouts = new System.Windows.Forms.ListBox();
            this.labName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.butSave = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labLayouts
            // 
            resources.ApplyResources(this.labLayouts, "labLayouts");
            this.labLayouts.Name = "labLayouts";
            // 
            // lisLayouts
            // 
            resources.ApplyResources(this.lisLayouts, "lisLayouts");
            this.lisLayouts.FormattingEnabled = true;
            this.lisLayouts.Name = "lisLayouts";
            this.lisLayouts.SelectedIndexChanged += new System.EventHandler(this.lisLayouts_SelectedIndexChanged);
            this.lisLayouts.DoubleClick += new System.EventHandler(this.butOK_Click);
            // 
            // labName
            // 
            resources.ApplyResources(this.labName, "labName");
            this.labName.Name = "labName";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // butSave
            // 
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.Name = "butSave";
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butOK
            // 
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // FrmViewerLayout
            // 
            this.AcceptButton = this.butOK;
            this.CancelButton = this.butCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labLayouts);
            this.Controls.Add(this.lisLayouts);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmViewerLayout";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
