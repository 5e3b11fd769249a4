/*
 * Handles the main form's File and Extras menus: opening line definitions, saving measurements and
 * archives, printing, license activation, combining two measurement files, import and export in
 * several formats, and folder, language, help and toolbar settings. Most handlers follow the same
 * pattern: show a file or folder dialog, run the file operation, and store the chosen path or
 * setting in the shared General settings. Long measurement loads and saves are wrapped between
 * viewer_BeginAddMeasurement and viewer_EndAddMeasurement, with the measurement's progress event
 * wired to the status handler. What a handler does often depends on the form's workstatus, such as
 * Explorer, Linediagram, Table or Histogram, and on the current tree node. License-dependent
 * enabling of menu items is done by File_SetLicence and Extras_SetLicense.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Management;
using Hydrocom6.Intern;
using static Hydrocom6.Intern.General;
using Hydrocom6.Resources;
using Hydrocom6.Data;


namespace Hydrocom6.Forms
{
	/// <summary>
	/// Summary description for FrmMain.
	/// </summary>


	public partial class FrmMain : System.Windows.Forms.Form
	{

        #region Events

        private void File_Open_Format_Graphical_Click(object sender, System.EventArgs e)
        {
            // Lets the user pick a KBF definition file, loads it into a new Linedefinition and
            // shows it in a modal FrmLineDef built with false. Nothing happens if the dialog is
            // cancelled.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = RMain.Definitionfile + "(*.KBF)|*.KBF";
            ofd.InitialDirectory = General.DefKBFFolder;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Linedefinition ld = new Linedefinition();
                ld.Load(ofd.FileName);
                FrmLineDef fmd = new FrmLineDef(false);
                fmd.LineDef = ld;
                fmd.ShowDialog();
            }

        }




        private void mitFile_SaveMeasurements_Click(object sender, System.EventArgs e)
        {
            // Only Explorer mode continues into the code below. Linediagram and Table hand the
            // request to v_SaveAsFile_Click, and every other mode does nothing.
            switch (this.workstatus)
            {
                case Workstatus.Explorer:
                    break;
                case Workstatus.Linediagram:
                case Workstatus.Table:
                    v_SaveAsFile_Click(sender, e);
                    return;
                default:
                    return;
            }

            // Starts as MWF but is always replaced by the branch that matches the chosen filter
            // before Save is called.
            Measurement.SaveFormat sf = Measurement.SaveFormat.MWF;
            Measurement msm = null;
            
            if (this.currentNode is MeasurementNode)
                msm = ((MeasurementNode)(this.currentNode)).Measurement;

            // When a channel is selected, the measurement is taken from its parent node, so
            // selecting a measurement or any of its channels saves the same measurement.
            if (this.currentNode is ChannelNode)
                msm = ((MeasurementNode)this.currentNode.Parent).Measurement;

            if (msm == null)
                return;


            // Saving needs the point data, not only the header, so the points are loaded first.
            // The load is bracketed by the Begin/End viewer calls so progress is reported.
            if (!msm.PointsLoaded)
            {
                viewer_BeginAddMeasurement(this, new System.EventArgs());
                msm.OnProgressChanged += new Measurement.ProgressHandler(mitStatus_OnProgressChanged);
                msm.LoadPoints();
                viewer_EndAddMeasurement(msm, new ViewerElementArgs(RMain.ReadyLoadMeasurement));
            }


            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = RMain.MWFFiles + " (*.MWF)|*.MWF|" + RMain.MWFilesXML + " (*.xMWF)|*.xMWF";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FilterIndex is 1-based and follows the order of the filter string above: 1 is
                // MWF and 2 is xMWF.
                switch (sfd.FilterIndex)
                {
                    case 1:                   //MWF
                        // The binary MWF format is refused unless all channels have the same
                        // number of records. In that case a warning is shown and nothing is
                        // written, while the xMWF branch has no such check.
                        if (msm.EqualChannelrecords == false)
                        {
                            MessageBox.Show(RMain.WrongNoMeasurepoints, RMain.Linediagram,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        sf = Measurement.SaveFormat.MWF;
                        break;
                    case 2:                //xMWF
                        sf = Measurement.SaveFormat.XML;
                        break;
                }

                viewer_BeginAddMeasurement(this, new System.EventArgs());
                msm.Save(sfd.FileName, sf, false);
                viewer_EndAddMeasurement(msm, new ViewerElementArgs(RMain.ReadyLoadMeasurement));

                instrument_OnFileChanged(this, new ViewerElementArgs(sfd.InitialDirectory));
                // Remembers the saved path in startFile. The archive save button later uses it as
                // the default file name.
                startFile = sfd.FileName;
            }


        }


        private void mitFile_SavePDF_Click(object sender, System.EventArgs e)
        {
            viewer.SaveAsPDF();
           
        }



        /// <summary>
        /// Toolbar save of the viewer's archive (HYW). Unlike the menu item below, it pre-fills the
        /// dialog with startFile so a repeated save defaults to the last name.
        /// </summary>
        private void tbuFileSave_ButtonClick(object sender, System.EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = RMain.ArchivFiles + " (*.HYW)|*.HYW";
            sfd.InitialDirectory = General.ArchivFolder;
            sfd.OverwritePrompt = true;
            sfd.CheckFileExists = false;
            sfd.CheckPathExists = true;
            sfd.FileName = startFile;


            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The title, startFile and the IsChanged flag are updated only if viewer.Save
                // reports success, so a failed save leaves the form marked as changed.
                if (viewer.Save(sfd.FileName, false))
                {
                    startFile = sfd.FileName;
                    this.Text = startTitle + " : " + Utils.GetFilenameOnly(startFile, true);
                    viewer.IsChanged = false;
                }
            }

        }

        /// <summary>
        /// Menu version of the archive save. It does not pre-fill a file name, and it can also move
        /// the default archive folder.
        /// </summary>
        private void mitFile_SaveArchivs_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = RMain.ArchivFiles + " (*.HYW)|*.HYW";
            sfd.InitialDirectory = General.ArchivFolder;
            sfd.OverwritePrompt = true;
            sfd.CheckFileExists = false;
            sfd.CheckPathExists = true;


            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (viewer.Save(sfd.FileName, false))
                {
                    startFile = sfd.FileName;
                    this.Text = startTitle + " : " + Utils.GetFilenameOnly(startFile, true);
                    viewer.IsChanged = false;
                }

                // When UseSelectedArchivFolder is on, the folder of the chosen file becomes the
                // new ArchivFolder, stored with a trailing backslash. This runs whenever the
                // dialog is confirmed, whether or not viewer.Save succeeded.
                if (General.UseSelectedArchivFolder)
                {
                    FileInfo fi = new FileInfo(sfd.FileName);
                    General.ArchivFolder = fi.DirectoryName;
                    if (!General.ArchivFolder.EndsWith("\\"))
                        General.ArchivFolder += "\\";
                }
            }

        }

        private void File_Print_Click(object sender, System.EventArgs e)
        {
            // Closes the menu's drop-down and lets it repaint before printing starts. If the
            // sender is not a ToolStripMenuItem owned by a drop-down menu, the cast throws and is
            // silently ignored, and printing still goes ahead.
            try
            {
                ToolStripMenuItem tsm = (ToolStripMenuItem)sender;
                ToolStripDropDownMenu tsd = (ToolStripDropDownMenu)tsm.Owner;
                tsd.Visible = false;
                System.Windows.Forms.Application.DoEvents();
            }
            catch
            {

            }
            // Waits one second and pumps messages again so the closed menu has disappeared from
            // the screen before viewer.Print runs.
            System.Threading.Thread.Sleep(1000);
            System.Windows.Forms.Application.DoEvents();
            viewer.Print();
        }

        private void File_Cancel_Click(object sender, System.EventArgs e)
        {
            // Runs the form's closing handler directly, as if the user had closed the window, and
            // then disposes the form.
            FrmMain_FormClosing(this, new FormClosingEventArgs(CloseReason.UserClosing, false));
            this.Dispose();
        }


        /// <summary>
        /// Sets which File commands are enabled. Loupe mode disables new, open, print, recent and
        /// save first, and the license type can then only disable more items. conFile_Save is reset
        /// to true on every call so that a change to a higher license enables it again.
        /// </summary>
        private void File_SetLicence()
        {
            conFile_Save.Enabled = true;
            
            tbuFileNew.Enabled = mitFile_New.Enabled = !mitViewer_Loupe.Checked;
            tbuFileOpen.Enabled = mitFile_Open.Enabled = !mitViewer_Loupe.Checked;
            tbuFilePrint.Enabled = mitFile_Print.Enabled = !mitViewer_Loupe.Checked;
            tbuFileRecent.Enabled = mitFile_RecentMeasurements.Enabled = !mitViewer_Loupe.Checked;
            tbuFileSave.Enabled = mitFile_Save.Enabled = !mitViewer_Loupe.Checked;

            switch ( General.Licenstype)
            {
                // Basic disables saving, opening archives, PDF export and the save context item.
                // Full only disables PDF export, and any other license type keeps the loupe-based
                // settings.
                case HTLicense.VersionType.Basic:
                    mitFile_Save.Enabled = tbuFileSave.Enabled = false;
                    mitFile_Open_Archivs.Enabled = false;
                    mitFile_SavePDF.Enabled = false;
                    this.conFile_Save.Enabled = false;
                    break;
                case HTLicense.VersionType.Full:
                    this.mitFile_SavePDF.Enabled = false;
                    break;
            }

            
        }


        private void mitExtras_LicenseActivation_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog htl = new OpenFileDialog();
            htl.Filter = "HYDROcom6 License file (*.xml)|*.xml";

            if (htl.ShowDialog() == DialogResult.OK )
            {
                FileInfo fi = new FileInfo(htl.FileName);

                string mess = "";
                // Check validates the chosen XML file and fills mess with the reason if it fails,
                // which is then shown as a license error.
                if (!HTLicense.Check(fi.FullName, ref mess))
                {
                    MessageBox.Show(mess, RExceptions.LicenseError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {

                    HTLicense n = new HTLicense();
                    // After a successful check, the license is loaded from the file and saved
                    // through HTLicense.Save. Both Licenstype and RealLicenstype take its type.
                    HTLicense.Load(ref n, fi.FullName);

                    HTLicense.Save(n);
                    General.Licenstype = n.Type;
                    General.RealLicenstype = n.Type;

                    string xxx = n.Type.ToString();
                    // The Full type is shown to the user as "Advanced"; every other type is shown
                    // by its enum name.
                    if (n.Type == HTLicense.VersionType.Full)
                        xxx = "Advanced";

                    xxx = RMain.LicenseAccount + " : " + xxx;
                    MessageBox.Show(RMain.LicenseActivated, xxx,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
        }

        /// <summary>
        /// Combines two MWF files into one. The user picks the first and second file, both headers
        /// must load, CanCombineWith decides whether they fit, and only then are the points loaded,
        /// combined into the first measurement and saved under a new name.
        /// </summary>
        private void mitExtras_Combine_Click(object sender, System.EventArgs e)
        {
            Measurement m = null;
            Measurement ml = null;
            string message = "";

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = RMeasurement.FirstMWFFIle;
            ofd.Filter = RMain.MWFFiles + " (*.MWF)|*.MWF";
            ofd.InitialDirectory = General.WorkingFolder;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                m = new Measurement(ofd.FileName);


                // A non-zero result from LoadHeader means failure; the message it filled is shown
                // and the operation stops. Cancelling either open dialog also ends the operation
                // without a message.
                if (m.LoadHeader(ref message) != 0)
                {
                    viewer_ShowMessage(this, new ViewerElementArgs(message, true, true));
                    return;
                }
            }
            else
                return;

            // The same dialog object is reused, so the second selection starts from the filter and
            // folder used for the first.
            ofd.Title = RMeasurement.SecondMWFFile;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                ml = new Measurement(ofd.FileName);
                if (ml.LoadHeader(ref message) != 0)
                {
                    viewer_ShowMessage(this, new ViewerElementArgs(message, true, true));
                    return;
                }
            }
            else
                return;


            if (m.CanCombineWith(ml))
            {
                viewer_BeginAddMeasurement(this, new System.EventArgs());
                m.OnProgressChanged += new Measurement.ProgressHandler(mitStatus_OnProgressChanged);
                m.LoadPoints();
                viewer_EndAddMeasurement(m, new ViewerElementArgs(RMain.ReadyLoadMeasurement));

                viewer_BeginAddMeasurement(this, new System.EventArgs());
                ml.OnProgressChanged += new Measurement.ProgressHandler(mitStatus_OnProgressChanged);
                ml.LoadPoints();
                viewer_EndAddMeasurement(ml, new ViewerElementArgs(RMain.ReadyLoadMeasurement));

                // DoCombine changes m, the first measurement, using ml. m is what gets saved, and
                // neither source file is overwritten unless the user picks it as the target.
                m.DoCombine(ml);

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = RMain.MWFFiles + " (*.MWF)|*.MWF";
                sfd.Title = RMeasurement.SaveCombineMWF;
                sfd.InitialDirectory = General.WorkingFolder;

                if (sfd.ShowDialog() == DialogResult.OK)
                {

                    viewer_BeginAddMeasurement(this, new System.EventArgs());
                    m.Save(sfd.FileName, Measurement.SaveFormat.MWF, false);
                    viewer_EndAddMeasurement(m, new ViewerElementArgs(RMeasurement.MeasurementSaved));
                }

            }
            else
            {
                // When the files cannot be combined, the message lists whichever of scan rate,
                // record count and trigger differ. The caption shows both file names, for example
                // "A <> B".
                string mess = RMeasurement.ErrorCombine + "\r\n\r\n";
                string cap = Utils.GetFilenameOnly(m.FileMeasurement.FullName, true)
                    + " <> " + Utils.GetFilenameOnly(ml.FileMeasurement.FullName, true);

                // The scan rate is shown divided by 1000 with an ms suffix; for example, values
                // 5000 and 10000 appear as "5 <> 10 ms".
                if (m.Scanrate != ml.Scanrate)
                    mess += RMeasurement.Scanning_Rate + " : " + (m.Scanrate /1000).ToString() + " <> " + (ml.Scanrate/1000).ToString() + " ms\n\r" ;

                 if (m.NoRecords != ml.NoRecords)
                    mess += RMeasurement.NoRecords + " : " + m.NoRecords.ToString() + " <> " + ml.NoRecords.ToString() + "\n\r";

                if (m.Trigger != ml.Trigger)
                    mess += RMeasurement.Trigger + " : " + m.Trigger + " <> " + ml.Trigger;

                MessageBox.Show(mess, cap,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }


        /// <summary>
        /// The three import items differ only in the format passed to Import.
        /// </summary>
        private void mitImportTXT_Click(object sender, System.EventArgs e)
        {

            Import(Measurement.SaveFormat.Text);
        }

        private void mitImportCSV_Click(object sender, System.EventArgs e)
        {

            Import(Measurement.SaveFormat.CSV);
        }

        private void mitImportXML_Click(object sender, EventArgs e)
        {

            Import(Measurement.SaveFormat.XML);
        }


        /// <summary>
        /// Export items without "Dialog" in their name export what is currently shown or selected.
        /// The Dialog variants below let the user pick one or more MWF files to convert.
        /// </summary>
        private void mitExportTXT_Click(object sender, System.EventArgs e)
        {
            Export(Measurement.SaveFormat.Text, false);

        }


        private void mitExportCSV_Click(object sender, System.EventArgs e)
        {
            Export(Measurement.SaveFormat.CSV, false);
        }


        private void mitExportXML_Click(object sender, System.EventArgs e)
        {
            Export(Measurement.SaveFormat.XML, false);
        }

        private void mitExportFamos_Click(object sender, EventArgs e)
        {
            Export(Measurement.SaveFormat.Famos, false);
            
        }

        private void mitExportMWF4_Click(object sender, EventArgs e)
        {
            Export(Measurement.SaveFormat.MWF4, false);
        }

        private void mitExportEasyView_Click(object sender, EventArgs e)
        {
            Export(Measurement.SaveFormat.EasyView, false);
        }


        private void mitExportDialog_TXT_Click(object sender, System.EventArgs e)
        {
            Export(Measurement.SaveFormat.Text, true);
        }

        private void mitExportDialog_CSV_Click(object sender, EventArgs e)
        {
            Export(Measurement.SaveFormat.CSV, true);
        }

        private void mitExportDialog_XML_Click(object sender, System.EventArgs e)
        {
            Export(Measurement.SaveFormat.XML, true);
        }

        private void mitExportDialog_Famos_Click(object sender, EventArgs e)
        {
            Export(Measurement.SaveFormat.Famos, true);
        }

        private void mitExportDialog_MWF4_Click(object sender, EventArgs e)
        {
            Export(Measurement.SaveFormat.MWF4, true);
        }

        private void mitExportDialog_EasyView_Click(object sender, EventArgs e)
        {
            Export(Measurement.SaveFormat.EasyView, true);
        }


        /// <summary>
        /// Runs each time the export submenu opens. If the current viewer control is exactly a
        /// ViewerLine, it enables MWF4, EasyView and Text export only when that view can be saved
        /// as MWF. For any other control, the items keep whatever state they already had.
        /// </summary>
        private void mitDataexchange_Export_DropDownOpened(object sender, EventArgs e)
        {
            if (this.viewer.CurControl.GetType() == typeof(ViewerLine))
            {
                ViewerLine vl = (ViewerLine)this.viewer.CurControl;

                mitExport_MWF4.Enabled = mitExport_EasyView.Enabled = mitExport_Text.Enabled = vl.canSaveAsMWF();

            }

        }


        #region Import

        /// <summary>
        /// Reads a TXT, CSV or XML file into a new Measurement using the stored data exchange
        /// settings, and adds it to the active line, histogram or table view. In other modes, such
        /// as Explorer, the measurement is loaded but added to no view.
        /// </summary>
        private void Import(Measurement.SaveFormat sf)
        {
            string filt = "(*.TXT)|*.TXT";

            string message = "";

            OpenFileDialog open = new OpenFileDialog();

            switch( sf )
            {
                // Text and CSV share the TXT_Read message, and only the filter differs. Any other
                // format keeps the default TXT filter.
                case Measurement.SaveFormat.Text:
                    message = RExceptionsIO.TXT_Read;
                    filt = "(*.TXT)|*.TXT";
                    break;
                case Measurement.SaveFormat.XML:
                    message = RExceptionsIO.XML_Read;
                    filt = "(*.XML)|*.XML";
                    break;
                case Measurement.SaveFormat.CSV:
                    message = RExceptionsIO.TXT_Read;
                    filt = "(*.CSV)|*.CSV";
                    break;
            }

            open.Filter = filt;
            if (open.ShowDialog() == DialogResult.OK)
            {
                try
                {


                    // The data exchange settings are loaded fresh for each import, so changes made
                    // in the settings dialog apply right away.
                    DataExchange de = new DataExchange();
                    DataExchange.Load(ref de);

                    Measurement ll = new Measurement(open.FileName);
                    ll.OnProgressChanged += new Measurement.ProgressHandler(mitStatus_OnProgressChanged);
                    
                    viewer_BeginAddMeasurement(this, new System.EventArgs());
                    ll.Load(open.FileName, sf, de);
                    viewer_EndAddMeasurement(ll, new ViewerElementArgs(RMain.ReadyLoadMeasurement));
                    switch (this.workstatus)
                    {
                        case Workstatus.Linediagram:
                            // The cast relies on workstatus matching the type of
                            // viewer.CurControl. A mismatch throws and ends up in the catch block
                            // below.
                            ViewerLine vl = (ViewerLine)viewer.CurControl;
                            vl.AddMeasurement(ll, null, null);
                            break;
                        case Workstatus.Histogram:
                            ViewerHisto vh = (ViewerHisto)viewer.CurControl;
                            vh.AddMeasurement(ll);
                            break;
                        case Workstatus.Table:
                            ViewerTable vt = (ViewerTable)viewer.CurControl;
                            vt.AddMeasurement(ll, null);
                            break;
                    }


                }
                catch (Exception xx)
                {
                    // On any failure the error is shown and viewer_EndAddMeasurement is called
                    // with empty arguments, which closes the Begin call made before the load.
                    HTErrorHandler.Show(xx);
                    viewer_EndAddMeasurement(this, new ViewerElementArgs());
                }
            }

        }



        #endregion


        #region Export

        /// <summary>
        /// Writes measurements in format sf. With useFileDialog it converts MWF files the user
        /// selects; otherwise it exports from the current line view, table view or selected
        /// explorer node. Filenames follow the data exchange settings: when AutoFilename is set, no
        /// save dialog is shown, except for MWF4 in the non-dialog path.
        /// </summary>
        private void Export(Measurement.SaveFormat sf, bool useFileDialog)
        {
            string filename = "";

            string filt = "(*.TXT)|*.TXT";
            // Chooses the save filter. EasyView has no case of its own, so it keeps the default
            // TXT filter, as Famos does explicitly.
            switch( sf )
            {
                case Measurement.SaveFormat.CSV:
                    filt = "(*.CSV)|*.CSV";
                    break;
                case Measurement.SaveFormat.Text:
                    filt = "(*.TXT)|*.TXT";
                    break;
                case Measurement.SaveFormat.XML:
                    filt = "(*.XML)|*.XML";
                    break;
                case Measurement.SaveFormat.Famos:
                    filt = "(*.TXT)|*.TXT";
                    break;
                case Measurement.SaveFormat.MWF4:
                    filt = "(*.MWF)|*.MWF";
                    break;
            }



            DataExchange de = new DataExchange();
            DataExchange.Load(ref de);

            try
            {


                if (useFileDialog == true)
                {
                    OpenFileDialog open = new OpenFileDialog();
                    open.InitialDirectory = General.WorkingFolder;
                    open.Filter = "(*.MWF)|*.MWF";
                    // Multiselect allows batch conversion. Each selected file is loaded in full,
                    // with header and points, before it is written.
                    open.Multiselect = true;

                    if (open.ShowDialog() == DialogResult.OK)
                    {
                        foreach (string fileName in open.FileNames)
                        {

                            bool doit = true;

                            string messagez = "";
                            filename = fileName;

                            Measurement ll = new Measurement(fileName);
                            viewer_BeginAddMeasurement(ll, new System.EventArgs());
                            // The return value of LoadHeader is not checked here, unlike in the
                            // combine handler, and LoadPoints runs regardless.
                            ll.LoadHeader(ref messagez);
                            ll.OnProgressChanged += new Measurement.ProgressHandler(mitStatus_OnProgressChanged);
                            ll.LoadPoints();
                            viewer_EndAddMeasurement(ll, new ViewerElementArgs(RMain.ReadyLoadMeasurement));

                            if (de.AutoFilename == false)
                            {

                                SaveFileDialog sfd = new SaveFileDialog();
                                // With OverwriteFilename set, the dialog does not ask before
                                // replacing an existing file.
                                sfd.OverwritePrompt = !de.OverwriteFilename;
                                sfd.Filter = filt;
                                sfd.InitialDirectory = General.WorkingFolder;
                                sfd.FileName = Utils.GetFilenameOnly(filename, false);
                                sfd.Title = RMeasurement.File + " '" + Utils.GetFilenameOnly(filename, true) + "'";
                                DialogResult dr = sfd.ShowDialog();
                                if (dr == DialogResult.OK)
                                    filename = sfd.FileName;
                                else
                                {
                                    // Cancel stops the whole batch, and files not yet processed
                                    // are skipped. Any other non-OK result skips only this file.
                                    if (dr == DialogResult.Cancel)
                                    {
                                        break;
                                    }
                                    else
                                        doit = false;
                                }
                            }
                            else
                                filename = "";

                            if (doit)
                            {
                                viewer_BeginAddMeasurement(ll, new System.EventArgs());
                                ll.Save(filename, sf, de, true);
                                viewer_EndAddMeasurement(ll, new ViewerElementArgs(RMeasurement.MeasurementSaved));
                            }

                        }

                        // The exported message is shown once after the loop ends, including when
                        // the batch was stopped by Cancel.
                        ViewerElementArgs vea = new ViewerElementArgs();
                        vea.Message = RMeasurement.MeasurementExported;
                        vea.Disturb = true;
                        vea.WithTimer = true;
                        this.viewer_ShowMessage(this, vea);
                    }
                    else
                        return;



                }
                else
                {
                    // MWF4 always asks for a target file, even when AutoFilename is on. Otherwise
                    // a dialog appears only when AutoFilename is off, and cancelling it ends the
                    // export.
                    if (de.AutoFilename == false || sf == Measurement.SaveFormat.MWF4)
                    {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.OverwritePrompt = !de.OverwriteFilename;
                        sfd.Filter = filt;

                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            filename = sfd.FileName;
                        }
                        else
                            return;
                    }

                    // Line and table views save through their own SaveByFormat, passing the
                    // overwrite setting. Histogram and other modes fall through with no action and
                    // no message.
                    switch (this.workstatus)
                    {
                        case Workstatus.Linediagram:
                            ViewerLine vl = (ViewerLine)this.viewer.CurControl;
                            vl.SaveByFormat(filename, sf, de.OverwriteFilename);
                            break;
                        case Workstatus.Table:
                            ViewerTable vt = (ViewerTable)this.viewer.CurControl;
                            vt.SaveByFormat(filename, sf, de.OverwriteFilename);
                            break;
                        case Workstatus.Explorer:
                            string message = "";
                            MeasurementNode tnm = null;

                            // A selected channel is replaced by its measurement node. This
                            // assignment changes currentNode for the form, not only for this
                            // export.
                            if (this.currentNode is ChannelNode)
                                this.currentNode = this.currentNode.Parent;


                            if (this.currentNode is MeasurementNode)
                            {
                                tnm = (MeasurementNode)this.currentNode;
                                // A node whose measurement is not yet created gets one built from
                                // the node's FullPath, and its header is loaded first. The
                                // LoadHeader result is not checked.
                                if (tnm.Measurement == null)
                                {
                                    tnm.Measurement = new Measurement(tnm.FullPath);
                                    tnm.Measurement.LoadHeader(ref message);
                                }
                            }

                            if (tnm != null && tnm.Measurement != null)
                            {
                                // Points are loaded only once; a measurement that already has them
                                // is saved directly.
                                if (tnm.Measurement.PointsLoaded == false)
                                {
                                    viewer_BeginAddMeasurement(this, new System.EventArgs());
                                    tnm.Measurement.LoadPoints();
                                    viewer_EndAddMeasurement(this, new ViewerElementArgs(RMain.ReadyLoadMeasurement));
                                }

                                viewer_BeginAddMeasurement(this, new System.EventArgs());
                                tnm.Measurement.Save(filename, sf, de, false);
                                viewer_EndAddMeasurement(tnm.Measurement, new ViewerElementArgs(RMain.ReadyLoadMeasurement));
                            }
                            else
                            {
                                // Shown when no measurement could be found for the selection, for
                                // example when a folder node is selected.
                                ViewerElementArgs vea = new ViewerElementArgs();
                                vea.Message = RMeasurement.MeasurementNotSelected;
                                vea.Disturb = true;
                                vea.WithTimer = true;
                                this.viewer_ShowMessage(this, vea);
                            }
                            break;
                    }

                }
            }
            catch( Exception ex)
            {
                HTErrorHandler.Show(ex);
            }

        }

        #endregion

       

        /// <summary>
        /// Opens the data exchange settings dialog. Import and Export read these settings again
        /// each time they run.
        /// </summary>
        private void Extras_Dataexchange_Format_Click(object sender, System.EventArgs e)
        {
            Forms.Extras.FrmDataExchangeSettings fdes = new Extras.FrmDataExchangeSettings();
            fdes.ShowDialog();
        }

        /// <summary>
        /// Changes the default folder. The selected path is stored with a trailing backslash, so
        /// "Data" is saved as "Data\".
        /// </summary>
        private void Extras_Folders_Format_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = General.DefFolder;
            fbd.ShowNewFolderButton = true;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                General.DefFolder = fbd.SelectedPath;
                if (!General.DefFolder.EndsWith("\\"))
                    General.DefFolder += "\\";
            }

        }


        /// <summary>
        /// Same as above for the archive folder, which the archive save dialogs open in.
        /// </summary>
        private void Extras_Folders_Archivs_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = General.ArchivFolder;
            fbd.ShowNewFolderButton = true;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                General.ArchivFolder = fbd.SelectedPath;
                if (!General.ArchivFolder.EndsWith("\\"))
                    General.ArchivFolder += "\\";
            }
        }


        /// <summary>
        /// Mirrors the menu check into General.UseSelectedArchivFolder. When it is set, saving an
        /// archive through the menu moves ArchivFolder to the folder of the saved file.
        /// </summary>
        private void Extras_Folders_UseSelected_CheckedChanged(object sender, System.EventArgs e)
        {
            General.UseSelectedArchivFolder = mitFolders_UseSelected.Checked;
        }



        private void Extras_Language_Click(object sender, System.EventArgs e)
        {
            FrmLanguage fl = new FrmLanguage();
            fl.ShowDialog();
        }



        private void Extras_Licence_Click(object sender, System.EventArgs e)
        {
            FrmLicense fmlz = new FrmLicense();
            fmlz.ShowDialog();
        }

       
        /// <summary>
        /// Both handlers are attached before the modal dialog opens, so reset requests and messages
        /// raised while it is open reach this form.
        /// </summary>
        private void Extras_Options_Click(object sender, System.EventArgs e)
        {
            FrmMainOptions fmo = new FrmMainOptions();
            fmo.OnResetSettings += new EventHandler(fmo_OnResetSettings);
            fmo.OnShowMessage += new Viewer.ViewerEventHandler(this.viewer_ShowMessage);
            fmo.ShowDialog();
        }
        /// <summary>
        /// Restores both toolbars to their default visibility, which is read from each item's Tag
        /// through Convert.ToBoolean. The matching check item in the toolbar's options drop-down is
        /// set to the same value.
        /// </summary>
        private void fmo_OnResetSettings(object sender, System.EventArgs e)
        {
            try
            {

                //MainToolbar
                for (int i = 0; i <= tstMain.Items.Count - 3; i++)
                {
                    if (!(tstMain.Items[i] is ToolStripSeparator))
                    {
                        tstMain.Items[i].Visible = Convert.ToBoolean(tstMain.Items[i].Tag);
                        // Besides the visibility, each item's Text is set to that value as a
                        // string, "True" or "False".
                        tstMain.Items[i].Text = tstMain.Items[i].Visible.ToString();
                        ToolStripMenuItem mit = (ToolStripMenuItem)tbuMainOptions.DropDownItems[i];
                        mit.Checked = Convert.ToBoolean(tstMain.Items[i].Tag);
                    }
                }

                //WorkToolbar
                for (int i = 0; i <= tstWork.Items.Count - 3; i++)
                {
                    if (!(tstWork.Items[i] is ToolStripSeparator))
                    {
                        tstWork.Items[i].Visible = Convert.ToBoolean(tstWork.Items[i].Tag);
                        tstWork.Items[i].Text = tstWork.Items[i].Visible.ToString();
                        ToolStripMenuItem mit = (ToolStripMenuItem)tbuWorkoptions.DropDownItems[i];
                            mit.Checked = Convert.ToBoolean(tstWork.Items[i].Tag);
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors, such as a failed cast or an index outside the drop-down, are written to
                // the log rather than shown, and any items not yet reset keep their state.
                HTErrorHandler.Writeln(ex);
            }
        }


        private void mitExtras_Overwrite_Click(object sender, EventArgs e)
        {
            // The clicked item's check state sets both General.Overwrite and whether the status
            // bar's overwrite item is enabled.
            ToolStripMenuItem mit = (ToolStripMenuItem)sender;

            General.Overwrite = mitStatus_Overwrite.Enabled = mit.Checked;
        }

        private void mitExtras_UseLogfile_Click(object sender, System.EventArgs e)
        {
            General.WriteLog = mitExtras_UseLogfile.Checked;
        }

        private void Extras_Help_Click(object sender, System.EventArgs e)
        {


            // Prefers a help file named after the current language, such as Help\Hydrocom6EN.chm
            // for language "EN". If that file is not found under the startup folder, the
            // language-neutral Hydrocom6.chm is opened instead. Both open the same topic id.
            if (!File.Exists(Application.StartupPath  + "\\Help\\Hydrocom6" + General.Language + ".chm") )
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10018");
            else
                Help.ShowHelp(this, @"Help\" + @"Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10018");


        }

        /// <summary>
        /// Disables Extras and data exchange items by license type. Basic loses the data exchange
        /// settings, CSV import and MWF4 export. Full loses CSV import, MWF4 and EasyView export.
        /// Other types change nothing, and nothing here enables an item again.
        /// </summary>
        private void Extras_SetLicense()
        {
            switch (General.Licenstype)
            {
                case HTLicense.VersionType.Basic:
                    mitExtras_Dataexchange.Enabled = false;
                    this.mitImportCSV.Enabled = false;
                    this.mitExport_MWF4.Enabled = false;
                    break;
                case HTLicense.VersionType.Full:
                    this.mitImportCSV.Enabled = false;
                    this.mitExport_MWF4.Enabled = false;
                    this.mitExport_EasyView.Enabled = false;
                    break;
            }

            
        }
        #endregion
	}
}
