/*
 * Handles shutdown of the main form, keeps the work toolbar and menus in step with the active work
 * area, and forwards viewer commands. On closing, the form ends a helper process, asks for
 * confirmation while AllowClose is false, disconnects the instrument, and offers to save a changed
 * presentation. It then persists settings, closes the log and may start a downloader.
 * SetWorktoolbar disables every work button and then enables those for one Workstatus;
 * Explorer_Enter maps the selected explorer tab to a status and calls it. The TRACE symbol keeps
 * the Trace calls compiled in, because those methods are conditional on it.
 */
#define TRACE
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Input;
using System.Windows.Forms;
using System.ComponentModel;
using Cursor = System.Windows.Forms.Cursor;

using Hydrocom6.Data;
using Hydrocom6.Resources;
using Hydrocom6.Intern;
using Hydrocom6.Intern.Instrument;
using Newtonsoft.Json;

namespace Hydrocom6.Forms
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region Designercode & Eventhandling Mainframe

        /// <summary>
        /// Each early return below sets e.Cancel first. The settings save, log close and downloader
        /// start therefore run only when the close goes ahead.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Scans all running processes and kills the first one with either name. The break
                // stops the scan after that first match.
                foreach (Process proc in Process.GetProcesses())
                {
                    if (proc.ProcessName == "HTKmpinsp" || proc.ProcessName == "HTKmpinspx64")
                    {
                        proc.Kill();
                        break;
                    }
                }

                // AllowClose false is treated as an online run in progress. Answering No cancels
                // the close before the instrument is touched.
                if (!AllowClose)
                {
                    if (MessageBox.Show(RMain.OnlineRunning,"HYDROcom", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                // Disconnect runs before the save prompt. If the user later cancels at the save
                // step, the form stays open with the instrument already disconnected.
                instrument.Disconnect();
                if (!viewer.Empty)
                {
                    // The save prompt is skipped for the Basedemo licence type, and also when
                    // nothing changed. In both cases the close continues without saving.
                    if (viewer.IsChanged && General.Licenstype != HTLicense.VersionType.Basedemo)
                    {
                        DialogResult ret = MessageBox.Show(RMain.SavePresentation, "HYDROcom", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        // Yes opens a save dialog, and aborting that dialog cancels the close so
                        // the presentation is not lost. No falls through to the rest of the
                        // shutdown without saving.
                        if (ret == DialogResult.Yes)
                        {
                            SaveFileDialog dlg = new SaveFileDialog();
                            dlg.Filter = RMain.ArchivFiles + " (*.HYW)|*.HYW";
                            dlg.InitialDirectory = General.ArchivFolder;
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                viewer.Save(dlg.FileName, false);
                            }
                            else
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        // YesNoCancel never returns Ignore, but Ignore is treated like Cancel.
                        if (ret == DialogResult.Cancel || ret == DialogResult.Ignore)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // Persists the main state, then the toolstrip layout, then the general settings,
                // in that order.
                MainSave();
                ToolStripManager.SaveSettings(this);
                General.Save();

                // The end marker is written and flushed before the listener is removed. The file
                // is closed last, so no later Trace output reaches a closed stream.
                if (General.WriteLog)
                {
                    HTTracer.Writeln("Application ends");
                    Trace.WriteLine("");
                    Trace.Flush();
                    Trace.Listeners.Remove(listener);

                    logFile?.Close();
                }

                if (General.Mainoptions.AllowInternetConnection)
                {
                    // Builds the other program-files folder. For example, "C:\Program Files (x86)"
                    // contains " (x86)", and dropping its last 6 characters gives "C:\Program
                    // Files"; any other path gets " (x86)" appended. This relies on " (x86)"
                    // sitting at the end of the path.
                    string Path1 = "", Path2 = "";
                    Path1 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    if (Path1.Contains(" (x86)")) Path2 = Path1.Substring(0, Path1.Length - 6);
                    else Path2 = Path1 + " (x86)";
                    if (!Path1.EndsWith("\\")) Path1 += "\\";
                    if (!Path2.EndsWith("\\")) Path2 += "\\";
                    // The first folder is checked first and wins. The downloader starts only if
                    // its executable exists in one of the two folders.
                    if (System.IO.File.Exists(Path1 + "Quarovan\\HYDROcenter\\HTDownloader.exe"))
                    {
                        Process.Start(Path1 + "Quarovan\\HYDROcenter\\HTDownloader.exe", "Hydrocom6");
                    }
                    else
                    {
                        if (System.IO.File.Exists(Path2 + "Quarovan\\HYDROcenter\\HTDownloader.exe"))
                            Process.Start(Path2 + "Quarovan\\HYDROcenter\\HTDownloader.exe", "Hydrocom6");
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception in the sequence is logged and shown. e.Cancel is reset to false so
                // the form still closes.
                e.Cancel = false;
                HTErrorHandler.Writeln(exc);
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Resets the work area controls before enabling per status. Every button and split button
        /// on tstWork is disabled, then the work options item is re-enabled. Other item types, such
        /// as separators, keep their state.
        /// </summary>
        void SetWorktoolbar(General.Workstatus ws)
        {
            foreach (ToolStripItem tsi in tstWork.Items)
            {
                if (tsi is ToolStripButton || tsi is ToolStripSplitButton)
                    tsi.Enabled = false;
            }
            tstWork.Items["tbuWorkoptions"].Enabled = true;

            mitFile_Open_Measurement.Enabled = false;
            mitFile_SaveMeasurements.Enabled = false;
            mitDataexchange_Import.Enabled = false;
            mitDataexchange_Export.Enabled = false;
            switch (ws)
            {
                // Explorer copies the enabled state of the matching explorer menu items and
                // enables export. The goto then runs the Search case, which enables delete
                // regardless of the value copied from mitExplorer_Delete.
                case General.Workstatus.Explorer:
                    tbuAllFolder.Enabled = mitExplorer_ShowAllfolders.Enabled;
                    tbuCurrentFolder.Enabled = mitExplorer_ShowCurrentFolder.Enabled;
                    tbuCalculatedChannel.Enabled = mitExplorer_Add.Enabled;
                    tbuDeleteMeasurement.Enabled = mitExplorer_Delete.Enabled;
                    mitDataexchange_Export.Enabled = true;
                    goto case General.Workstatus.Search;
                case General.Workstatus.Search:
                    tbuDeleteMeasurement.Enabled = true;
                    break;
                // Details and Statistic share group view, print and copy.
                case General.Workstatus.Details:
				case General.Workstatus.Statistic:
                    tbuGroupview.Enabled = tbuPrint.Enabled = tbuCopy.Enabled = true;
                    break;
                // All six viewer statuses get print, copy and format.
                case General.Workstatus.Text:
                case General.Workstatus.Picture:
                case General.Workstatus.Table:
                case General.Workstatus.Linediagram:
                case General.Workstatus.Histogram:
                case General.Workstatus.Classification:
                    tbuPrint.Enabled = tbuCopy.Enabled = true;
                    tbuFormat.Enabled = true;
                    break;
            }
            // The format items are made visible again on every call, because the next switch hides
            // some of them per status. Without this reset, an item hidden for Picture would stay
            // hidden after switching to Table.
            mitFormat_Clear.Visible = true;
            mitFormat_Change.Visible = true;
            mitFormat_New.Visible = true;

            // Adds status-specific tools. Explorer, Search, Details and Statistic are not listed,
            // so they get nothing more here.
            switch (ws)
            {
                case General.Workstatus.Text:
                    tbuFont.Enabled = tbuStatistic.Enabled = true;
                    mitFormat_New.Enabled = true;
                    mitFormat_Change.Visible = false;
                    break;
                // Picture hides and disables all format items apart from Clear's enabled state.
                case General.Workstatus.Picture:
                    tbuStretch.Enabled = true;
                    mitFormat_New.Enabled = false;
                    mitFormat_New.Visible = false;
                    mitFormat_Change.Enabled = false;
                    mitFormat_Change.Visible = false;
                    mitFormat_Clear.Visible = false;
                    break;
                case General.Workstatus.Table:
                    tbuFilteroptions.Enabled = tbuCompacttable.Enabled = tbuStatistic.Enabled = true;
                    mitFormat_New.Enabled = true;
                    mitFormat_Change.Enabled = true;
                    mitFile_Open_Measurement.Enabled = true;
                    mitFile_SaveMeasurements.Enabled = true;
                    mitDataexchange_Import.Enabled = true;
                    mitDataexchange_Export.Enabled = true;
                    break;
                // Histogram allows opening and importing measurements but not saving or exporting.
                // It hides the frame element item, which Linediagram makes visible again.
                case General.Workstatus.Histogram:
                    mitFormat_Clear.Visible = false;
                    mitFormat_New.Visible = false;
                    tbuResetScale.Enabled = tbuOriginal.Enabled = tbuSaveAs.Enabled = true;
                    tbuAddElement.Enabled = tbuScaleManual.Enabled = true;
                    mitFormat_Change.Enabled = true;
                    mitFile_Open_Measurement.Enabled = true;
                    mitDataexchange_Import.Enabled = true;
                    mitZgraph_AddElement_Frame.Visible = false;
                    break;
                case General.Workstatus.Linediagram:
                    tbuResetScale.Enabled = tbuOriginal.Enabled = tbuSaveAs.Enabled = true;
                    tbuAddElement.Enabled = tbuScaleManual.Enabled = true;
                    mitFormat_New.Enabled = true;
                    mitFormat_Change.Enabled = true;
                    mitFile_Open_Measurement.Enabled = true;
                    mitFile_SaveMeasurements.Enabled = true;
                    mitDataexchange_Import.Enabled = true;
                    mitDataexchange_Export.Enabled = true;
                    mitZgraph_AddElement_Frame.Visible = true;
                    break;

                case General.Workstatus.Classification:
                    mitFormat_New.Visible = false;
                    mitFormat_Clear.Visible = false;
                    tbuSaveAs.Enabled = true;
                    mitFile_Open_Measurement.Enabled = true;
                    tbuShowSliders.Enabled = true;
                    break;
            }

            // These line-diagram tools are enabled before ZGraph_SetLicence runs.
            if (ws == General.Workstatus.Linediagram)
            {
                tbuPlaning.Enabled = tbuSpot.Enabled = tbuMove.Enabled = tbuDifference.Enabled = true;
                tbuZoom.Enabled = true;
                ZGraph_SetLicence();
            }

            // This switch reads the field workstatus, not the parameter ws. Callers such as
            // Explorer_Enter set the field first so both agree; it picks the context menu used as
            // the Processing menu's dropdown.
            switch (workstatus)
            {
                case General.Workstatus.Details: mitProcessing.DropDown = conDetails; break;
                case General.Workstatus.Explorer: mitProcessing.DropDown = conExplorer; break;
                case General.Workstatus.Histogram: mitProcessing.DropDown = conHisto; break;
                case General.Workstatus.Linediagram: mitProcessing.DropDown = conLine; break;
                case General.Workstatus.Picture: mitProcessing.DropDown = conPicture; break;
                case General.Workstatus.Search: mitProcessing.DropDown = conSearch; break;
				case General.Workstatus.Statistic: mitProcessing.DropDown = conDetails; break;
                case General.Workstatus.Table: mitProcessing.DropDown = conTable; break;
                case General.Workstatus.Text: mitProcessing.DropDown = conText; break;
                case General.Workstatus.Classification: mitProcessing.DropDown = conClassification; break;
            }
            // While the loupe item is checked, all context menus, the View menu, the whole work
            // toolstrip and main options are disabled. This works at container level and leaves
            // the per-button states above intact.
            conExplorer.Enabled = conSearch.Enabled = conDetails.Enabled =
                conText.Enabled = conPicture.Enabled = conTable.Enabled = conLine.Enabled = conHisto.Enabled = !mitViewer_Loupe.Checked;
            conClassification.Enabled = !mitViewer_Loupe.Checked;
            mitView.Enabled = !mitViewer_Loupe.Checked;
            tstWork.Enabled = !mitViewer_Loupe.Checked;
            tbuMainOptions.Enabled = !mitViewer_Loupe.Checked;

        }
        /// <summary>
        /// Stretches the last column to fill the remaining width and expects at least one column.
        /// Example: a 500 px list whose first two columns are 100 and 150 px gives the last column
        /// 250 px.
        /// </summary>
        void liv_SizeChanged(object sender, EventArgs e)
        {
            ListView liv = (ListView)sender;
            int index = liv.Columns.Count - 1;
            int anyval = 0;
            for (int hv = 0; hv < index; hv++) anyval += liv.Columns[hv].Width;
            liv.Columns[index].Width = liv.Width - anyval;
        }

        /// <summary>
        /// Fires once per timed message: it clears the status text and icon, then stops the timer.
        /// </summary>
        private void timStatusGeneral_Tick(object sender, EventArgs e)
        {
            mitStatus_General.Text = "";
            mitStatus_General.Image = null;
            timStatusGeneral.Enabled = false;
        }

        /// <summary>
        /// While a timed message is still showing, a new one is dropped unless Disturb is set.
        /// </summary>
        void SetSatusGeneraltext(ViewerElementArgs e)
        {
            if (timStatusGeneral.Enabled)
            {
                if (!e.Disturb) return;
            }
            // Disabling and then re-enabling restarts the timer, so the full interval counts from
            // the new message. When WithTimer is false, the message stays until replaced.
            timStatusGeneral.Enabled = false;
            mitStatus_General.Text = e.Message;
            if (e.ShowErroricon)
            {
                // Messages shown with the error icon are also written to the error log.
                mitStatus_General.Image = imlExpXP.Images[14];
                HTErrorHandler.Writeln(new Exception("Errorstatus : " + e.Message));
            }
            else
            {
                mitStatus_General.Image = null;
            }
            timStatusGeneral.Enabled = e.WithTimer;
        }

        /// <summary>
        /// Highlights the explorer panel and maps the tab index to a status. Any index other than 0
        /// to 3 falls back to Explorer.
        /// </summary>
        private void Explorer_Enter(object sender, EventArgs e)
        {
            splMain.Panel1.BackColor=System.Drawing.SystemColors.Highlight;
            switch (tacExplorer.SelectedIndex)
            {
                case 0: workstatus = General.Workstatus.Explorer; break;
                case 1: workstatus = General.Workstatus.Search; break;
                case 2: workstatus = General.Workstatus.Details; break;
				case 3: workstatus = General.Workstatus.Statistic; break;
                default: workstatus = General.Workstatus.Explorer; break;
            }
            SetWorktoolbar(workstatus);
        }

        private void Explorer_Leave(object sender, EventArgs e)
        {
            // Restores the normal panel colour set on Enter.
            splMain.Panel1.BackColor=System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// Base processing runs first, so normal message handling happens before the device-change
        /// work. Every exception from this method is swallowed.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Lock is a local variable, so it starts false for each message.
            bool Lock = false;
            try
            {
                base.WndProc(ref m);              
                if (m.Msg == 537) //WM_DEVICECHANGE
                {
                    if (m.WParam.ToInt32() == 32768 /*0x8000*/ || m.WParam.ToInt32() == 32772 /* 0x8004 */)
                    // device arrival or removal
                    {
                        // Rebuilds the explorer tree and calls Explorer_ExpandTree with an empty
                        // string. DoEvents processes pending UI messages before the instrument
                        // check.
                        if (!Lock)
                        {
                            Lock = true;
                            Explorer_LoadTree();
                            Explorer_ExpandTree("");
                            Application.DoEvents();
                        }
                        Lock = false;
                    }
                    // This runs for every WM_DEVICECHANGE message, not only arrival or removal. A
                    // USB instrument is reconnected only when connecting is allowed, AutoUSB is
                    // set and AllowClose is true.
                    if (instrument != null)
                    {
                        if (instrument.AllowConnect)
                        {
                            if (instrument.AutoUSB && AllowClose)
                            {
                                if (instrument.InterfaceTyp == CHTComLib.HTCL_TYP_INTERFACE.USB)
                                {

                                    // Connect(true) is called whether or not the instrument is
                                    // already connected.
                                    if (instrument.IsConnected)
                                    {
                                        instrument.Connect(true);
                                    }
                                    else
                                    {
                                        instrument.Connect(true);
                                    }
                                }
                            }

                        }
                    }

                }


            }
            catch {}

        }


        #endregion

        #region Event handling viewer ////////////////////////////////////////////////////////////////

        #region 1. Format
        /// <summary>
        /// Each format handler forwards its action to the viewer with no argument.
        /// </summary>
        private void v_Format_New(object sender, EventArgs e)           { viewer.DoAction(Viewer.Actions.FormatNew, null); }
        private void v_Format_Change(object sender, EventArgs e)        { viewer.DoAction(Viewer.Actions.FormatEdit, null); }
        private void v_Format_Choose(object sender, EventArgs e)        { viewer.DoAction(Viewer.Actions.FormatSelect, null); }
        private void v_Format_Clear(object sender, EventArgs e)         { viewer.DoAction(Viewer.Actions.FormatClear, null); }
        #endregion

        /// <summary>
        /// The save handlers leave choosing the format and target to the viewer action.
        /// </summary>
        private void v_SaveAsGraphic_Click(object sender, EventArgs e)  { viewer.DoAction(Viewer.Actions.SaveAsGraphic, null); }
        private void v_SaveAsFile_Click(object sender, EventArgs e)     { viewer.DoAction(Viewer.Actions.SaveAsFile, null); }
        private void v_SaveAsPDF(object sender, EventArgs e)            { viewer.DoAction(Viewer.Actions.SaveAsPDF, null); }

        private void v_Print_Click(object sender, EventArgs e)          
        {
            // Explorer and Details print through the explorer routine. All other statuses,
            // including Search and Statistic, go to the viewer.
            switch (workstatus) // Ausnahme Explorer und Details
            {
                case General.Workstatus.Explorer:
                case General.Workstatus.Details:
                    Explorer_Print();
 
                    return;
            }

            viewer.DoAction(Viewer.Actions.Print, null);
        }
        private void v_Copy_Click(object sender, EventArgs e)           
        {
            // Copy splits the same way as print: Explorer and Details use the explorer routine.
            switch (workstatus) // Ausnahme Explorer und Details
            {
                case General.Workstatus.Explorer:
                case General.Workstatus.Details:
                    Explorer_Copy();
                    return;
            }

            viewer.DoAction(Viewer.Actions.Copy, null); 
        }
        private void v_ShowTrackbar_Click(object sender, System.EventArgs e) { viewer.DoAction(Viewer.Actions.ShowTrackbar, null); }
        private void v_Stretch(object sender, EventArgs e)              { viewer.DoAction(Viewer.Actions.Stretch, null); }
        private void v_ShapeCurve_New(object sender, EventArgs e)       { viewer.DoAction(Viewer.Actions.ShapeCurveNew, null); }
        private void v_ShapeCurve_Select(object sender, EventArgs e)    { viewer.DoAction(Viewer.Actions.ShapeCurveSelect, null); }
        private void v_ClearContent_Click(object sender, EventArgs e)   { viewer.DoAction(Viewer.Actions.ClearContent, null); }
        private void v_Help_Click(object sender, EventArgs e)           { viewer.DoAction(Viewer.Actions.Help, null); }

        /// <summary>
        /// In Table status, the measurement is resolved from the current node, and a channel node
        /// uses its parent. In Text status, the sender's name picks which list view is passed. Any
        /// other status does nothing.
        /// </summary>
        private void v_Statistic_Click(object sender, EventArgs e)      
        { 
            if (workstatus == General.Workstatus.Table)
            {
                if (currentNode is MeasurementNode || currentNode is ChannelNode)
                {
                    MeasurementNode mn = null;
                    if (currentNode is MeasurementNode) mn = (MeasurementNode)currentNode;
                    else mn = (MeasurementNode)currentNode.Parent;
                    if (mn != null)
                    {
                        // Loads the measurement on first use so the viewer always receives the
                        // measurement data.
                        if (mn.Measurement == null) mn.LoadMeasurement();
                        viewer.DoAction(Viewer.Actions.Statistic, mn.Measurement);
                    }
                }
            }
            if (workstatus == General.Workstatus.Text)
            {
                // Every sender in Text status must be a ToolStripItem, or this cast throws.
                ToolStripItem tsi = (ToolStripItem)sender;

                if (tsi.Name == "tbuStatistic" || tsi.Name == "mitText_Statistics")
                    viewer.DoAction(Viewer.Actions.Statistic, this.livStatistics); 
                else
                    viewer.DoAction(Viewer.Actions.Statistic, this.livDetail); 
            }
        }
        private void v_Spot_Click(object sender, EventArgs e)           
        {
            // The spot list is read from the viewer first and then handed back as the action
            // argument.
            SpotList sl = viewer.GetSpots();
            viewer.DoAction(Viewer.Actions.Spot, sl);
        }
        private void v_Compacttable_Click(object sender, EventArgs e)   { viewer.DoAction(Viewer.Actions.Compacttable, null); }
        private void v_Filteroptions_Click(object sender, EventArgs e)  { viewer.DoAction(Viewer.Actions.Filteroptions, null); }
        private void v_Font_Click(object sender, EventArgs e)           { viewer.DoAction(Viewer.Actions.Font, null); }
        private void v_Original_Click(object sender, EventArgs e)       { viewer.DoAction(Viewer.Actions.Original, null); }
        private void v_ResetScale_Click(object sender, EventArgs e)     { viewer.DoAction(Viewer.Actions.ResetScale, null); }
        private void v_ScaleManual_Click(object sender, EventArgs e)    { viewer.DoAction(Viewer.Actions.ScaleManual, null); }
        private void v_Position_Click(object sender, EventArgs e)       { viewer.DoAction(Viewer.Actions.Link, null); }
        private void v_AddArrow_Click(object sender, EventArgs e)       { viewer.DoAction(Viewer.Actions.AddArrow, null); }

        private void v_AddPicture_Click(object sender, EventArgs e)     { viewer.DoAction(Viewer.Actions.AddPicture, null); }
        private void v_AddText_Click(object sender, EventArgs e)        { viewer.DoAction(Viewer.Actions.AddText, null); }
        private void v_AddFrame_Click(object sender, System.EventArgs e){ viewer.DoAction(Viewer.Actions.AddFrame, null); }
        private void v_ZoomFunction_Click(object sender, EventArgs e)   { viewer.DoAction(Viewer.Actions.ZoomFunction, null); }
        /// <summary>
        /// Zoom undo shares the ZoomFunction action and is told apart only by the "Undo" argument.
        /// </summary>
        private void v_ZoomUndo_Click(object sender, EventArgs e)       { viewer.DoAction(Viewer.Actions.ZoomFunction, "Undo"); }

        private void v_DeleteElement_Click(object sender, EventArgs e)  { viewer.DoAction(Viewer.Actions.DeleteElement, null); }

        private void v_Planing_Click(object sender, EventArgs e)        { viewer.DoAction(Viewer.Actions.Planing, null); }
        private void v_Move_Click(object sender, EventArgs e)           { viewer.DoAction(Viewer.Actions.Move, null); }
        private void v_DifferenceSpot_Click(object sender, EventArgs e) { viewer.DoAction(Viewer.Actions.DifferenceSpot, null); }
        private void v_Difference_Click(object sender, EventArgs e)     { viewer.DoAction(Viewer.Actions.Difference, null); }
        /// <summary>
        /// The three align items act as a radio group: checking one unchecks the other two.
        /// </summary>
        private void v_Align_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem tsi = (ToolStripMenuItem)sender;

            HorizontalAlignment ha = HorizontalAlignment.Left;

            // Unchecking the current item re-checks Left and sends Left. For example, unchecking
            // Right leaves Left checked and sends HorizontalAlignment.Left.
            if (tsi.Checked)
            {
                if (tsi.Name == "mitText_AlignLeft") { ha = HorizontalAlignment.Left; mitText_AlignMiddle.Checked = mitText_AlignRight.Checked = false; }
                if (tsi.Name == "mitText_AlignMiddle") { ha = HorizontalAlignment.Center; mitText_AlignLeft.Checked = mitText_AlignRight.Checked = false; }
                if (tsi.Name == "mitText_AlignRight") { mitText_AlignMiddle.Checked = mitText_AlignLeft.Checked = false; ha = HorizontalAlignment.Right; }
            }
            else
            {
                mitText_AlignLeft.Checked = true;
                mitText_AlignMiddle.Checked = mitText_AlignRight.Checked = false;
            }
            viewer.DoAction(Viewer.Actions.Align, ha);
        }
        /// <summary>
        /// Passes the filter item's current checked state as the argument.
        /// </summary>
        private void v_FilterCheckedChanged(object sender, EventArgs e) { viewer.DoAction(Viewer.Actions.FilterOn, mitLine_FilterOn.Checked); }

        #endregion

        #region Event handling explorer ///////////////////////////////////////////////////////////

        private void trvExplorer_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            // Hovering over a node tagged with a channel, measurement or classifications makes it
            // the current node, checks it and selects it. Hover alone therefore changes the
            // selection.
            if (e.Node.Tag is Channel || e.Node.Tag is Measurement || e.Node.Tag is Classifications)
            {
                currentNode = e.Node;
                currentNode.Checked = true;
                currentNode.TreeView.SelectedNode = currentNode;
            }
        }

        #endregion

        #region Event handling Menu Inspection and Help Dll

        /// <summary>
        /// Starts the inspection executable from the startup folder with a fixed argument.
        /// </summary>
        private void mitInspection_Click(object sender, EventArgs e) { Process.Start(Application.StartupPath + "\\HTKmpinsp.exe", "HY6"); }
        private void mitViewHelp_Click(object sender, EventArgs e)
        {
            string helptopicId = "10020";
            // Uses the help file for the current language if it exists in the Help folder, and
            // otherwise the default file. Both open at the same topic. The check uses the startup
            // path, but ShowHelp receives a relative path.
            if (!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm"))
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, helptopicId);
            else
                Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, helptopicId);
        }
        #endregion

        #region Windows Form-Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
