/*
 * Dialog that collects a target .MWF path (working folder plus file name) and a remarks text for
 * the caller, which reads the Filename and Comment properties after DialogResult.OK. The remarks
 * can also be saved to, loaded from, or recycled as a Unicode .inf file. The filename field is
 * shared: saving or loading remarks points it at the .inf file, which Delete then acts on, while
 * OK replaces it with the full target path.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Hydrocom6.Resources;
using Hydrocom6.Intern;

namespace Hydrocom6.Forms.Instruments
{
	public partial class FrmOnlineSave : System.Windows.Forms.Form
	{
		#region "Class variables"
		/// <summary>
		/// Holds the last saved or loaded remarks file, or, after OK, the full target path;
		/// butDelete_Click removes whatever it holds.
		/// </summary>
		string filename = "";
		string comment = "";
        #endregion

		#region "Constructors"
		public FrmOnlineSave()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

            totSaveAs.SetToolTip(butDelete, Resources.RMain.PropertiesDelete);
            totSaveAs.SetToolTip(butLoad, Resources.RMain.PropertiesLoad);
            totSaveAs.SetToolTip(butSave, Resources.RMain.PropertiesSave);

            LoadValues();
		}
		/// <summary>
		/// Only pre-fills the file name box; Filename stays empty until OK builds the full path.
		/// </summary>
		public FrmOnlineSave(String filename)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

            totSaveAs.SetToolTip(butDelete, Resources.RMain.PropertiesDelete);
            totSaveAs.SetToolTip(butLoad, Resources.RMain.PropertiesLoad);
            totSaveAs.SetToolTip(butSave, Resources.RMain.PropertiesSave);

            txtToFile.Text = filename;

			LoadValues();
		}
        #endregion

        #region "Properties"
        public string Filename
		{
			get { return filename; }
			set { filename = value; }
		}
		public string Comment
		{
			get { return comment; }
			set { comment = value; }
		}
        #endregion

        #region "Form Events"
        void LoadValues()
		{
            txtWorkingfolder.Text = General.WorkingFolder;
        }
		void SaveValues()
		{
        }
		void butOK_Click(object sender, EventArgs e)
		{
			String strPath = txtWorkingfolder.Text;
			// Adds the separator so joining gives "C:\Data\run1", not "C:\Datarun1".
			if (!strPath.EndsWith(@"\")) strPath = strPath  + @"\";
			if (!Utils.CheckFolder(strPath))
			{
				MessageBox.Show(RExceptionsIO.MWF_Permissions + Environment.NewLine + strPath, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

            // The upper-case copy makes the extension check case-insensitive: "run1.mwf" is used
            // unchanged, while "run1" becomes "run1.MWF".
            String strf = txtToFile.Text.ToUpper();
            if (strf.EndsWith(".MWF")) Filename = strPath + txtToFile.Text;
            else Filename = strPath + txtToFile.Text + ".MWF";
			
            Comment = txtRemarks.Text;
			// The filename field now holds the path just assigned through Filename.
			if (System.IO.File.Exists(filename))
			{
				if (MessageBox.Show(RExceptionsIO.FileExits, "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{
					txtToFile.Focus();
					return;
				}
				// Once the user confirms, the existing file is deleted here, before the dialog
				// closes.
				File.Delete(filename); 
			}
			
			// Setting DialogResult closes the modal dialog; butCancel also closes it, since it is
			// the form's CancelButton.
			DialogResult = DialogResult.OK;
		}
		void butCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void FrmOnlineSave_HelpButtonClicked(object sender, CancelEventArgs e)
		{
		}
		private void FrmOnlineSave_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
		}
		private void butSave_Click(object sender, EventArgs e)
		{
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = General.DefFolder;
            sfd.Filter = Resources.RMain.InformationFiles + " (*.inf)|*.INF";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Written as Unicode to match the encoding butLoad_Click reads with; false
                // overwrites any existing file.
                StreamWriter sw = new StreamWriter(sfd.FileName, false, System.Text.Encoding.Unicode);
                sw.Write(txtRemarks.Text);
                sw.Close();
                butDelete.Enabled = true;
                filename = sfd.FileName;
            }
        }
		private void butDelete_Click(object sender, EventArgs e)
		{
            if (System.IO.File.Exists(filename))
            {
                Utils.DeleteToRecylceBin(filename);

                // Existence is checked again after the recycle-bin move; if the file is still
                // there, the button and the remarks stay as they are.
                butDelete.Enabled = System.IO.File.Exists(filename);
                if (butDelete.Enabled) { }
                else
                {
                    filename = "";
                    txtRemarks.Text = "";
                }
            }
        }
		private void butLoad_Click(object sender, EventArgs e)
		{
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = General.DefHYDFolder;
            ofd.Filter = Resources.RMain.InformationFiles + " (*.inf)|*.INF";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                StreamReader sr = new StreamReader(ofd.FileName, System.Text.Encoding.Unicode);
                txtRemarks.Text = sr.ReadToEnd();
                sr.Close();
                butDelete.Enabled = true;
                filename = ofd.FileName;
            }
        }
		private void butFolder_Click(object sender, EventArgs e)
		{
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = txtWorkingfolder.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                txtWorkingfolder.Text = fbd.SelectedPath;
                General.WorkingFolder = txtWorkingfolder.Text;
            }
        }
		private void butFile_Click(object sender, EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = txtWorkingfolder.Text;
            sfd.Filter = Resources.RMain.MWFFiles + " (*.mwf)|*.mwf";
            sfd.OverwritePrompt = false;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
				// Stores the folder the dialog opened in; the folder the user actually picked goes
				// only into txtWorkingfolder below.
				General.WorkingFolder = sfd.InitialDirectory;
				System.IO.FileInfo fi = new System.IO.FileInfo(sfd.FileName);
				txtToFile.Text = fi.Name;
				// Removes the extension, e.g. "run1.mwf" becomes "run1"; butOK_Click adds ".MWF"
				// back later.
				txtToFile.Text = txtToFile.Text.Replace(fi.Extension, "");
				txtWorkingfolder.Text = fi.DirectoryName;
            }
        }
		/// <summary>
		/// Handles TextChanged for both text boxes, so a change to either one re-validates both
		/// fields, each error shown beside its browse button.
		/// </summary>
		private void txtWorkingfolder_TextChanged(object sender, EventArgs e)
		{
            if (Utils.CheckFilename(txtToFile.Text)) Utils.SetErrorprovider(errSaveAs, butFile, "", butOK);
            else Utils.SetErrorprovider(errSaveAs, butFile, Resources.RErrorProvider.txtInput_Format, butOK);
            
            if (Directory.Exists(txtWorkingfolder.Text)) Utils.SetErrorprovider(errSaveAs, butFolder, "", butOK);
            else Utils.SetErrorprovider(errSaveAs, butFolder, Resources.RErrorProvider.txtInput_Format, butOK);
        }
		private void FrmOnlineSave_Load(object sender, EventArgs e)
		{

		}
        #endregion
	}
}
