/*
 * Builds and maintains the main form's file-system tree, matches its selection to the working
 * folder and menu state, and searches measurement and classification files into a result list.
 * Explorer_LoadTree creates root nodes for the desktop and each accepted drive, then fills one
 * level below each root through Explorer_GetDirectories. Explorer_GetDirectories and
 * Explorer_UpdateDirectory turn files into tree nodes through AddMeasurement. Selection handlers
 * write currentNode and General.WorkingFolder, which Explorer_ExpandTree and the search handler
 * read back. Path comparisons collapse doubled backslashes, because a child of a drive node such
 * as "C:\" gets the FullPath "C:\\Data".
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;


using System.Windows.Forms;
using System.Drawing;
using Hydrocom6.Intern.Instrument;
using Hydrocom6.Properties;
using Hydrocom6.Intern;
using Hydrocom6.Resources;

using Hydrocom6.Data;






using static CHTComLib;

namespace Hydrocom6.Forms
{
    public partial class FrmMain : Form
    {
        #region Events
        #region HTClass - Events

        /// <summary>
        /// Interfacetyp changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void instrument_OnInterfacetypChanged(object sender, EventArgs e)
        {
            // Sets the connect button's tooltip and the connect menu text to the same string
            // through chained assignment. An interface type not listed here leaves the previous
            // text in place.
            switch (instrument.InterfaceTyp)
            {
                case HTCL_TYP_INTERFACE.RS232:
                    tbuConnect.ToolTipText = mitConnect.Text = RMain.Connect + " (RS 232)";
                    break;
                case HTCL_TYP_INTERFACE.RS485:
                    tbuConnect.ToolTipText = mitConnect.Text = RMain.Connect + " (RS 485)";
                    break;
                case HTCL_TYP_INTERFACE.TCP:
                    tbuConnect.ToolTipText = mitConnect.Text = RMain.Connect + " (TCP/IP)";
                    break;
                case HTCL_TYP_INTERFACE.USB:
                    tbuConnect.ToolTipText = mitConnect.Text = RMain.Connect + " (USB)";
                    break;
            }
        }
        #endregion

        #region Explorer - Events

        /// <summary>
        /// The node of the given measurement will be refreshed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Explorer_OnUpdateNode(object sender, ViewerElementArgs e)
        {
            // Picks the folder view when it is visible and the explorer tree otherwise. In the
            // explorer tree the measurement's own node is selected directly. In the folder view
            // the node must first be found by its path.
            try
            {
                TreeView viewer = trvCurrentFolder;
                if (!trvCurrentFolder.Visible)
                {
                    viewer = trvExplorer;
                    viewer.SelectedNode = e.Measurement.Node;
                }
                bool TreePositioned = false;
                if (viewer == trvCurrentFolder)
                {
                    // Doubled backslashes are collapsed before the path is compared with the
                    // folder view's nodes. Only the children of that view's first root node are
                    // searched.
                    string s = e.Measurement.Node.FullPath;
                    s = s.Replace(@"\\", @"\");
                    foreach (TreeNode node in viewer.Nodes[0].Nodes)
                    {
                        if (node.FullPath == s)
                        {
                            viewer.SelectedNode = node;
                            TreePositioned = true;
                            break;
                        }
                    }
                }
                else
                    TreePositioned = true;
                // If no node in the folder view matched, the handler returns without refreshing
                // anything.
                if (!TreePositioned) return;
                currentNode = viewer.SelectedNode;
                // Existing children are removed before RefreshMeasurement runs. RefreshMeasurement
                // casts the node to MeasurementNode and calls its Refresh, so the selected node
                // must be a measurement node. DoEvents lets the tree repaint in between.
                currentNode.Nodes.Clear();
                Application.DoEvents();
                RefreshMeasurement(currentNode);

                if (!currentNode.IsExpanded)
                    currentNode.Expand();
                viewer.Refresh();
                Application.DoEvents();

            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failed refresh does not leave the
                // event source.
                HTErrorHandler.Writeln(ex);
            }
        }

        /// <summary>
        /// The explorer will be initialized. Desctop as top folder. 
        /// </summary>
        private void Explorer_LoadTree()
        {
            try
            {
                // The whole tree is rebuilt from scratch on each call.
                trvExplorer.Nodes.Clear();
                trvExplorer.Refresh();
                // The status progress bar is shown by giving it a width of 200 and hidden again by
                // a width of 0, both at the end and in the catch. Maximum starts at 0 and grows as
                // items are counted below.
                this.mitStatus_Progress.Size = new Size(200, 16);
                mitStatus_Progress.Minimum = 0;
                mitStatus_Progress.Maximum = 0;
                int imgIndex;

                string path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

                DirectoryInfo rootFolder = new DirectoryInfo(path);
                // The desktop folder becomes the first root node, with image 5. Its full name is
                // the node text, so the node's FullPath is the absolute desktop path.
                TreeNode en = new TreeNode(rootFolder.FullName, 5, 5);
                trvExplorer.Nodes.Add(en);
                HTErrorHandler.Writeln("ExplorerLoadTree : " + en.FullPath);

                //
                // Measurements in desctop
                //
                #region DEBUG
                foreach (FileInfo file in rootFolder.GetFiles())
                {
                    // Every desktop file counts toward Maximum, whether or not AddMeasurement
                    // keeps it. These children are cleared and added again when the fill loop
                    // below calls Explorer_GetDirectories on the desktop node.
                    AddMeasurement(en, file, true);
                    mitStatus_Progress.Maximum = mitStatus_Progress.Maximum + 1;
                }
                // insert all folders to nodeCollection
                foreach (DirectoryInfo folder in rootFolder.GetDirectories())
                {
                    // Each desktop subfolder adds one to Maximum, matching the one step per folder
                    // that Explorer_GetDirectories advances for the desktop node.
                    mitStatus_Progress.Maximum = mitStatus_Progress.Maximum + 1;
                }
                #endregion
                //
                // Explorersicht
                //
                DriveInfo[] DriveArray = DriveInfo.GetDrives();
                mitStatus_General.Text = "Lade Exploreransicht...";
                foreach (DriveInfo drive in DriveArray)
                {
                    // DoEvents between drives keeps the form responsive while drives are queried.
                    Application.DoEvents();
                    // Fixed, CD-ROM and removable drives are always listed. Network drives are
                    // listed only when ShowNetworkDevices is on. Any other drive type is skipped.
                    if ((drive.DriveType == DriveType.Network && General.Mainoptions.ShowNetworkDevices) ||
                        drive.DriveType == DriveType.Fixed || drive.DriveType == DriveType.CDRom || drive.DriveType == DriveType.Removable)
                    {

                        // Image index by drive type: fixed 0, CD-ROM 1, network 2, removable 4.
                        switch (drive.DriveType)
                        {
                            case DriveType.Fixed:
                                imgIndex = 0;
                                break;
                            case DriveType.CDRom:
                                imgIndex = 1;
                                break;
                            case DriveType.Network:
                                imgIndex = 2;
                                break;
                            case DriveType.Removable:
                                imgIndex = 4;
                                break;
                            default:
                                imgIndex = 0;
                                break;
                        }
                        // A root that ends in '/' ("/" under Mono) gets a ".", so that its node path joined
                        // with '\' stays a path there and has the two characters read below.
                        string driveName = drive.Name.EndsWith("/") ? drive.Name + "." : drive.Name;
                        // A drive whose name starts with "A:" gets image 3. Such a drive is not
                        // counted, gets no tooltip and is left out of the fill loop, so its node
                        // stays empty until it is double-clicked.
                        if (driveName.Substring(0, 2) == "A:")
                            imgIndex = 3;
                        en = new TreeNode(driveName, imgIndex, imgIndex);
                        HTErrorHandler.Writeln("ExplorerLoadTree : " + driveName);
                        trvExplorer.Nodes.Add(en);
                        if (driveName.Substring(0, 2) != "A:")
                        {
                            // Adds the number of the drive root's immediate folders and files to
                            // Maximum. Explorer_GetFolderElements returns 0 when the root cannot
                            // be listed, for example on a drive that is not ready.
                            mitStatus_Progress.Maximum = mitStatus_Progress.Maximum + Explorer_GetFolderElements(en.FullPath);

                            switch (drive.DriveType)
                            {
                                case DriveType.Removable:
                                    en.ToolTipText = RMain.RemovableDrive;
                                    break;
                                case DriveType.CDRom:
                                    en.ToolTipText = RMain.CDRom;
                                    break;
                                case DriveType.Network:
                                    en.ToolTipText = RMain.NetworkDrive;
                                    break;
                                case DriveType.Fixed:
                                    en.ToolTipText = RMain.FixedDrive;
                                    break;
                            }
                            // Repaints so that each drive node shows as soon as it is added.
                            trvExplorer.Update();


                            DirectoryInfo rootNode = new DirectoryInfo(en.FullPath);
                        }
                    }
                }
                // Ordner auffüllen
                foreach (TreeNode expNode in trvExplorer.Nodes)
                {
                    // Fills one level under every root node, including the desktop, with progress
                    // enabled. The progress steps taken here are the same folders and files
                    // counted above. A desktop path such as "C:\Users\..." passes this test
                    // because only its first two characters are checked.
                    if (expNode.FullPath.Substring(0, 2) != "A:")
                        Explorer_GetDirectories(expNode, true);
                }

                mitStatus_General.Text = "";
                mitStatus_Progress.Size = new Size(0, 16);
                trvExplorer.Update();
            }
            catch (Exception ex)
            {
                // Resets the same status items as the normal end, so the bar does not stay visible
                // after an error.
                mitStatus_General.Text = "";
                mitStatus_Progress.Size = new Size(0, 16);
                trvExplorer.Update();
                HTErrorHandler.Writeln(ex);
            }

        }

        /// <summary>
        /// if a measurement is recording in background and accoss it the exporer will be actulize
        /// </summary>
        private void Explorer_UpdateDirectory(TreeNode updateNode)
        {
            // addNode is set to true when a matching child already exists. Only when it stays
            // false is a new node appended.
            bool addNode = false;
            DirectoryInfo rootNode = new DirectoryInfo(updateNode.FullPath);



            // Check for valid Directory
            DriveInfo di = new DriveInfo(updateNode.FullPath);
            // Returns without changes when the drive of the node's path is not ready or the folder
            // no longer exists. The method has no catch of its own, so other exceptions reach the
            // caller.
            if (!di.IsReady) return;

            if (!Directory.Exists(updateNode.FullPath)) return;

            // first we go through all directorys
            if ((rootNode.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
            {
                // Hidden folders are not scanned for new subfolders or files. Their existing
                // children are still checked for deletion below.
                DirectoryInfo[] directories = rootNode.GetDirectories();
                foreach (DirectoryInfo folder in rootNode.GetDirectories())
                {
                    addNode = false;
                    // Compares each child's collapsed path with the folder's full name. Children
                    // that are CustomNode instances take no part in this comparison.
                    foreach (TreeNode exNode in updateNode.Nodes)
                    {
                        if (!(exNode is CustomNode))
                        {

                            string nodePath = exNode.FullPath.Replace(@"\\", @"\");
                            if (folder.FullName == nodePath)
                            {
                                addNode = true;
                                break;
                            }
                        }
                    }
                    if (!addNode)
                    {
                        // New folders are appended at the end with images 11 and 12, without
                        // sorting.
                        TreeNode tn = new TreeNode(folder.Name, 11, 12);
                        updateNode.Nodes.Add(tn);

                    }
                }
            }
            // find all nodes deleted directorys
            List<TreeNode> del = new List<TreeNode>();
            // Removals are collected in del and carried out only after both scans. Each child that
            // is not a CustomNode and whose path is no longer a directory is marked.
            foreach (TreeNode exNode in updateNode.Nodes)
            {
                if (!(exNode is CustomNode))
                {
                    string nodePath = exNode.FullPath.Replace(@"\\", @"\");
                    if (!Directory.Exists(nodePath))
                        del.Add(exNode);
                }
            }
            // then we go through all measurement files
            if ((rootNode.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
            {
                FileInfo[] files = rootNode.GetFiles();
                foreach (FileInfo file in rootNode.GetFiles())
                {
                    addNode = false;
                    foreach (TreeNode exNode in updateNode.Nodes)
                    {
                        // Files are matched only against MeasurementNode children, and the scan
                        // does not stop at the first match. A matched node that is marked corrupt
                        // is refreshed so that it can pick up new data.
                        if (exNode is MeasurementNode)
                        {
                            string nodePath = exNode.FullPath.Replace(@"\\", @"\");
                            if (file.FullName == nodePath)
                            {
                                addNode = true;
                                MeasurementNode node = (MeasurementNode)exNode;
                                if (node.IsCorrupt)
                                    node.Refresh();
                            }
                        }
                    }
                    if (!addNode)
                    {
                        // Unmatched files go through AddMeasurement, which drops any extension
                        // other than the measurement and classification types.
                        AddMeasurement(updateNode, file, false);
                    }
                }
            }
            // find all nodes deleted measurementfile and clshfiles
            foreach (TreeNode exNode in updateNode.Nodes)
            {
                // Every MeasurementNode child whose file no longer exists is also marked for
                // removal.
                if (exNode is MeasurementNode)
                {
                    string nodePath = exNode.FullPath.Replace(@"\\", @"\");
                    if (!File.Exists(nodePath))
                        del.Add(exNode);
                }
            }
            foreach (TreeNode node in del)
            {
                updateNode.Nodes.Remove(node);
            }
            // The node is expanded after the update, so new children are visible.
            updateNode.Expand();

        }

        /// <summary>
        /// sub-Tree will be created and added tu current-node
        /// </summary>
        /// <param name="CurrentNode"></param>
        private void Explorer_GetDirectories(TreeNode CurrentNode, bool ShowProgress)
        {
            DirectoryInfo di;
            DriveInfo driveInfo;

            try
            {
                di = new DirectoryInfo(CurrentNode.FullPath);
                driveInfo = new DriveInfo(CurrentNode.FullPath);

                // The node is left untouched unless its drive is ready and its path is an existing
                // directory. A node whose path is a file, such as a measurement, therefore keeps
                // its children.
                if (driveInfo.IsReady)
                {
                    if (Directory.Exists(CurrentNode.FullPath))
                    {
                        // Children are cleared on every call, so a second call rebuilds this level
                        // and drops any deeper nodes that were loaded before.
                        CurrentNode.Nodes.Clear();
                        // first we go through all directorys
                        foreach (DirectoryInfo folder in di.GetDirectories())
                        {
                            TreeNode tn = new TreeNode(folder.Name, 12, 11);

                            // Every folder is logged and followed by DoEvents, which keeps large
                            // folders responsive while they load.
                            CurrentNode.Nodes.Add(tn);
                            HTErrorHandler.Writeln(tn.FullPath);
                            Application.DoEvents();
                            // When ShowProgress is on, each folder and each file advances Value by
                            // one. Callers must set Maximum from the same counts, because a Value
                            // past Maximum throws and the catch below ends the fill.
                            if (ShowProgress)
                                mitStatus_Progress.Value = mitStatus_Progress.Value + 1;
                        }
                        // SortNodes runs after the folders are added and before any file, so file
                        // nodes are appended after the folder entries.
                        SortNodes(CurrentNode, true);
                        // then we go through all files
                        foreach (FileInfo file in di.GetFiles())
                        {
                            // Every file advances the progress bar, but AddMeasurement keeps only
                            // measurement and classification files.
                            AddMeasurement(CurrentNode, file, true);
                            Application.DoEvents();
                            if (ShowProgress)
                                mitStatus_Progress.Value = mitStatus_Progress.Value + 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HTErrorHandler.Writeln(ex);
            }
        }


        private void AddMeasurement(TreeNode parent, FileInfo file, bool displayCorruptFiles)
        {
            string ext = file.Extension;
            // Upper-casing makes the test case-insensitive: ".mwf" becomes ".MWF".
            ext = ext.ToUpper();

            if (ext != ".MWF" && ext != ".MWC" && ext != ".XMWF")
                return;

            if (ext == ".MWF")
            {
                // A .MWF file accessed within the last 10 minutes gets image 18. For example, a
                // last access at 09:55 checked at 10:00 gives 10:05, which is later than 10:00, so
                // image 18 is used. Older files get image 6.
                if (file.LastAccessTime.AddMinutes(10) > DateTime.Now)
                    parent.Nodes.Add(new MeasurementNode(file, 18)); // measurement is running
                else
                    parent.Nodes.Add(new MeasurementNode(file, 6));
            }
            else if (ext == ".MWC")
                parent.Nodes.Add(new ClassificationNode(file, 13));

            else if (ext == ".XMWF")
                parent.Nodes.Add(new MeasurementNode(file, 15));

        }

        private void RefreshMeasurement(TreeNode node)
        {
            // The cast uses as, so a node that is not a MeasurementNode becomes null before
            // Refresh is called. Callers pass measurement nodes.
            MeasurementNode mNode = node as MeasurementNode;
            mNode.Refresh();

        }

        /// <summary>
        /// Counts only the immediate subfolders plus files, not recursively. For example, 3 folders
        /// and 5 files give 8.
        /// </summary>
        private int Explorer_GetFolderElements(string path)
        {
            int res = 0;
            try
            {
                DirectoryInfo rootNode = new DirectoryInfo(path);
                string[] dir = Directory.GetDirectories(path);
                res = res + dir.Length;
                string[] files = Directory.GetFiles(path);
                res = res + files.Length;
                return res;
            }
            catch
            {
                // On any exception it returns what has been counted so far. That is 0 if listing
                // the folders failed, or the folder count if only listing the files failed.
                return res;
            }
        }

        /// <summary>
        /// opens an explorer path and display all files
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvExplorer_DoubleClick(object sender, EventArgs e)
        {
            TreeView tv = (TreeView)sender;

            if (tv.SelectedNode != null)
            {

                // The tree is disabled while the node is refilled, which blocks further clicks
                // during the DoEvents calls inside the fill.
                tv.Enabled = false;
                mitStatus_Progress.Maximum = Explorer_GetFolderElements(tv.SelectedNode.FullPath);
                this.mitStatus_Progress.Size = new Size(200, 16);
                // ShowProgress is false, so the bar is shown with a Maximum but its Value is not
                // advanced. For a measurement node the path is a file, so nothing is cleared and
                // only the refresh below takes effect.
                Explorer_GetDirectories(tv.SelectedNode, false);
                if (tv.SelectedNode is MeasurementNode)
                {
                    RefreshMeasurement(tv.SelectedNode);
                }
                this.mitStatus_Progress.Size = new Size(0, 16);
                tv.SelectedNode.Expand();
                tv.Enabled = true;
                tv.Update();
            }
        }

        /// <summary>
        /// Sets the Workingfolder and turns on/off the menu entries of Explorer and menu Dataexchange.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvExplorer_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeView viewer = (TreeView)sender;
                if (viewer.SelectedNode != null)
                {
                    // Any '*' in the node path is replaced with a space before the FileInfo is
                    // built. That FileInfo is used only for the displayed name and the drive type.
                    string tmpString = viewer.SelectedNode.FullPath;
                    if (tmpString.Contains("*"))
                        tmpString = tmpString.Replace('*', ' ');
                    FileInfo fi = new FileInfo(tmpString);
                    mitStatus_Explorer.Text = fi.Name;
                    mitStatus_Explorer.Image = imlExpXP.Images[12];
                    mitStatus_Explorer.Tag = viewer.SelectedNode.Tag;
                    mitStatus_Explorer.ToolTipText = fi.Name;

                    // Names longer than 33 characters are shortened. A .MWF name keeps its first
                    // 26 characters plus ".. .mwf", which gives 33 characters. Any other name
                    // keeps 33 characters plus "...".
                    if (mitStatus_Explorer.Text.Length > 33)
                    {
                        if (fi.Name.ToUpper().EndsWith(".MWF"))
                        {
                            mitStatus_Explorer.Text = mitStatus_Explorer.Text.Substring(0, 26) + ".. .mwf";
                        }
                        else
                            // cut out 
                            mitStatus_Explorer.Text = mitStatus_Explorer.Text.Substring(0, 33) + "...";
                    }
                    // An empty name means the node is a drive root such as "C:\". In that case the
                    // full path is shown, and the icon is chosen by the drive type.
                    if (fi.Name.Trim() == "")
                    {
                        mitStatus_Explorer.Text = fi.FullName;

                        DriveInfo di = new DriveInfo(fi.FullName);

                        if (di.DriveType == DriveType.Fixed)
                            mitStatus_Explorer.Image = imlExpXP.Images[0];
                        else if (di.DriveType == DriveType.Network)
                            mitStatus_Explorer.Image = imlExpXP.Images[2];
                        else if (di.DriveType == DriveType.CDRom)
                            mitStatus_Explorer.Image = imlExpXP.Images[1];
                        else if (di.DriveType == DriveType.Removable)
                            mitStatus_Explorer.Image = imlExpXP.Images[4];
                    }
                    // currentNode is shared with the update and search handlers, which act on
                    // whatever was selected last.
                    currentNode = viewer.SelectedNode;
                    HTErrorHandler.Writeln("\t\tExplorer CurrentNode = " + currentNode.FullPath);

                    bool SelectedFileCorrupt = false;
                    // Channel, measurement and classification nodes enable the file actions.
                    // Adding a calculated channel also requires the Professional license.
                    if (currentNode is ChannelNode || currentNode is MeasurementNode || currentNode is ClassificationNode)
                    {
                        if (Hydrocom6.Intern.General.Licenstype == Hydrocom6.Intern.HTLicense.VersionType.Professional)
                        {
                            mitExplorer_Add.Enabled = tbuCalculatedChannel.Enabled = true;
                        }
                        mitExplorer_Delete.Enabled = tbuDeleteMeasurement.Enabled = true;
                        mitDataexchange_Export.Enabled = true;
                        mitFile_SaveMeasurements.Enabled = true;

                        if (currentNode is MeasurementNode)
                        {
                            MeasurementNode mNode = (MeasurementNode)currentNode;
                            mNode.Refresh();
                            mitStatus_Explorer.Image = imlExpXP.Images[6];
                            mitExplorer_DeleteChannel.Enabled = false;
                            SelectedFileCorrupt = ((MeasurementNode)currentNode).IsCorrupt;
                            // For a measurement, the working folder is the folder that contains
                            // the file, with doubled backslashes collapsed; for example,
                            // "C:\\Data" becomes "C:\Data".
                            General.WorkingFolder = currentNode.Parent.FullPath;
                            General.WorkingFolder = General.WorkingFolder.Replace(@"\\", @"\");
                        }
                        else if (currentNode is ChannelNode)
                        {
                            mitStatus_Explorer.Image = imlExpXP.Images[9];
                            // Deleting a channel is allowed only for channels after the first one
                            // (Index above 0). The working folder is two levels up, because a
                            // channel sits under its measurement node.
                            if (currentNode.Index > 0)
                                mitExplorer_DeleteChannel.Enabled = true;
                            else
                            {
                                mitExplorer_DeleteChannel.Enabled = false;
                            }
                            General.WorkingFolder = currentNode.Parent.Parent.FullPath;
                            General.WorkingFolder = General.WorkingFolder.Replace(@"\\", @"\");
                        }
                        else if (currentNode is ClassificationNode)
                        {
                            mitStatus_Explorer.Image = imlExpXP.Images[13];
                            mitExplorer_Add.Enabled = false;
                            mitExplorer_DeleteChannel.Enabled = false;
                            // A classification node whose selected image index is 13 also has
                            // delete disabled.
                            if (currentNode.SelectedImageIndex == 13)
                                mitExplorer_Delete.Enabled = false;
                            mitDataexchange_Export.Enabled = false;
                            SelectedFileCorrupt = ((ClassificationNode)currentNode).IsCorrupt;
                            General.WorkingFolder = currentNode.Parent.FullPath;
                            General.WorkingFolder = General.WorkingFolder.Replace(@"\\", @"\");
                        }
                        // A corrupt measurement or classification disables both adding and
                        // deleting channels, overriding the settings above.
                        if (SelectedFileCorrupt)
                        {
                            mitExplorer_Add.Enabled = false;
                            mitExplorer_DeleteChannel.Enabled = false;
                        }
                    }
                    else
                    {
                        // Folder and drive nodes disable all file actions. The node itself becomes
                        // the working folder and is also stored in the tree's Tag.
                        mitDataexchange_Export.Enabled = false;
                        mitFile_SaveMeasurements.Enabled = false;
                        mitExplorer_Add.Enabled = tbuCalculatedChannel.Enabled = false;
                        mitExplorer_Delete.Enabled = tbuDeleteMeasurement.Enabled = false;
                        mitExplorer_DeleteChannel.Enabled = false;
                        General.WorkingFolder = viewer.SelectedNode.FullPath;
                        General.WorkingFolder = General.WorkingFolder.Replace(@"\\", @"\");
                        viewer.Tag = viewer.SelectedNode;
                    }

                }
            }
            catch (Exception ex)
            {
                HTErrorHandler.Writeln(ex);
            }

        }

        /// <summary>
        /// expand the tree for a given Workingdirectory
        /// </summary>
        /// <param name="fileName"></param>
        private void Explorer_ExpandTree(string fileName)
        {
            // Does nothing when the working folder does not exist. The DriveInfo supplies the root
            // name used to find the matching drive node.
            if (!Directory.Exists(General.WorkingFolder)) return;
            DriveInfo di = new DriveInfo(General.WorkingFolder);
            // we start with the rootitems
            int ManCount = 0;
            TreeNode newNode = null;
            foreach (TreeNode viewerNode in trvExplorer.Nodes)
            {
                // The root name is turned into the node text form built by Explorer_LoadTree, so
                // "C:\" matches the drive node "C:\". The desktop root node's text is a full
                // folder path, not a root name, so it does not match here.
                if (viewerNode.FullPath == (di.RootDirectory.Name.EndsWith("/") ? di.RootDirectory.Name + "." : di.RootDirectory.Name))
                {
                    HTErrorHandler.Writeln("Explorer_ExpandTree : " + viewerNode.FullPath);
                    viewerNode.Expand();
                    TreeNode parNode = viewerNode;
                    bool success = true;
                    // Each step looks among the current node's children for one whose path is a
                    // prefix of the working folder, then expands it and moves down. The loop stops
                    // when no child matches or after 20 steps, so at most 20 levels below the root
                    // are opened.
                    while (success)
                    {
                        success = Explorer_ExpandDirectory(ref newNode, ref parNode, fileName);
                        parNode = newNode;
                        ManCount++;
                        if (ManCount == 20)
                            success = false;

                    }
                    // newNode holds the deepest node reached. A failed step does not overwrite it,
                    // because Explorer_ExpandDirectory assigns cNode only on success. The status
                    // text shows the working folder's name, or its full path for a drive root.
                    if (newNode != null)
                    {
                        trvExplorer.Tag = newNode;
                        trvExplorer.SelectedNode = newNode;
                        currentNode = newNode;
                        FileInfo tmpFile = new FileInfo(General.WorkingFolder);
                        mitStatus_Explorer.Text = tmpFile.Name;
                        if (tmpFile.Name.Trim() == "")
                            mitStatus_Explorer.Text = tmpFile.FullName;
                    }
                }
            }
        }

        /// <summary>
        /// Expands the directory and returns the child TreeNode and the tree Is buildup by the specified Working folder.
        /// </summary>
        /// <param name="cNode"></param>
        /// <param name="pNode"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool Explorer_ExpandDirectory(ref TreeNode cNode, ref TreeNode pNode, string fileName)
        {
            try
            {
                // WorkingFolder is split on single backslashes after doubled ones are collapsed.
                // For "C:\Data\Run" this gives "C:", "Data", "Run", and the prefixes become
                // "C:\Data" and "C:\Data\Run". A drive root alone, such as "C:\", yields only two
                // parts and just the prefix "C:\".
                // Under Mono a folder written with '/' is put in the tree's form, whose root "/" is "/."
                // (see Explorer_LoadTree): "/tmp/run" gives "/.\tmp\run".
                string workingFolder = General.WorkingFolder.StartsWith("/") && !General.WorkingFolder.StartsWith("/.") ? "/." + General.WorkingFolder.Replace('/', '\\') : General.WorkingFolder;
                string[] Folders = workingFolder.Replace(@"\\", @"\").Split(new char[] { '\\' });
                List<string> pathesList = new List<string>();
                // Build foldernames
                pathesList.Add(Folders[0] + @"\" + Folders[1]);
                string fstring = Folders[0] + @"\" + Folders[1];
                for (int i = 2; i < Folders.Length; i++)
                {
                    fstring = fstring + @"\" + Folders[i];
                    pathesList.Add(fstring);
                }
                // Search in current node
                foreach (TreeNode exNode in pNode.Nodes)
                {
                    string nodePath = exNode.FullPath.Replace(@"\\", @"\");
                    foreach (string pathString in pathesList)
                        if (nodePath == pathString)
                        {
                            Explorer_GetDirectories(exNode, false);
                            cNode = exNode;
                            exNode.Expand();
                            HTErrorHandler.Writeln("Explorer_ExpandDirectory : " + exNode.FullPath);
                            return true;
                        }
                }
                return false;
            }
            catch
            {
                // Any exception returns false, which ends the descent in Explorer_ExpandTree. A
                // working folder with a single part, such as "C:", has no Folders[1] and ends
                // here.
                return false;
            }
        }

        /// <summary>
        /// Initialize a search over the explorer
        /// </summary>
        private void Explorer_Search_Click(object sender, EventArgs e)
        {
            // Without a selected node the search does nothing.
            if (currentNode == null)
                return;

            string s = "";

            livSearch.Items.Clear();
            this.mitStatus_General.Text = "Starte Suche...";
            ArrayList ar = new ArrayList();
            Measurement m;
            Classifications cls;

            // A measurement node is searched through its loaded Measurement. If none is loaded, a
            // Measurement is created from the file path, its header is loaded and the node is
            // refreshed. Each Search result is added to the list.
            if (currentNode is MeasurementNode)
            {
                MeasurementNode mNode = currentNode as MeasurementNode;
                m = mNode.Measurement;
                if (m == null)
                {
                    m = new Measurement(mNode.FullPath);
                    // Header neu laden um das auf der Platte liegende Measurement zu bekommen.
                    m.LoadHeader(ref s);
                    mNode.Refresh();
                }
                ar = m.Search(txtSearch.Text);
                AddSearchList(ar, mNode);

            }
            // A classification node is searched the same way, except that a Classifications object
            // built from the path is used when none is loaded.
            if (currentNode is ClassificationNode)
            {
                ClassificationNode cNode = currentNode as ClassificationNode;
                cls = cNode.Classification;
                if (cls == null)
                {
                    cls = new Classifications(cNode.FullPath);
                }
                ar = cls.Search(txtSearch.Text);
                AddSearchList(ar, cNode);

            }
            // Update the measurements
            foreach (TreeNode tn in currentNode.Nodes)
            {
                Explorer_UpdateDirectory(tn);
            }
            // search in subnodes
            foreach (TreeNode tn in currentNode.Nodes)
            {
                if (tn is MeasurementNode)
                {
                    MeasurementNode mNode = tn as MeasurementNode;
                    m = mNode.Measurement;
                    if (m == null)
                    {
                        m = new Measurement(mNode.FullPath);
                        // Header neu laden um das auf der Platte liegende Measurement zu bekommen.
                        m.LoadHeader(ref s);
                        mNode.Refresh();
                    }
                    ar = m.Search(txtSearch.Text);
                    AddSearchList(ar, mNode);
                }
                else if (tn is ClassificationNode)
                {
                    ClassificationNode cNode = tn as ClassificationNode;
                    cls = cNode.Classification;
                    if (cls == null)
                    {
                        cls = new Classifications(cNode.FullPath);
                    }
                    ar = cls.Search(txtSearch.Text);
                    AddSearchList(ar, cNode);
                }
                else if (tn is ChannelNode || tn is ClassificationChannelNode)
                {
                    // Channelnodes are not interesting for search
                    continue;
                }
                else // next lower level of subnodes
                {
                    // Children that are plain folders are searched recursively. Only nodes already
                    // loaded in the tree are visited, so unexpanded folders are not read from
                    // disk.
                    SearchRecursively(txtSearch.Text, tn);
                }

            }
            // The status text reports that the search finished. The results tab at index 1 is
            // shown only when at least one hit was found.
            ViewerElementArgs ea = new ViewerElementArgs(RMain.SearchFinished, false, true);
            SetSatusGeneraltext(ea);

            if (livSearch.Items.Count > 0)
            {
                tacExplorer.SelectedIndex = 1;
            }
        }

        private void SearchRecursively(string searchKey, TreeNode node)
        {
            Measurement m = null;
            Classifications cls = null;

            string s = "";
            ArrayList ar;
            foreach (TreeNode tn in node.Nodes)
            {
                // Channel nodes pass this test but match neither branch below, so they are skipped
                // without recursion. Any other node is descended into.
                if (tn is MeasurementNode || tn is ClassificationNode || tn is ChannelNode || tn is ClassificationChannelNode)
                {
                    if (tn is MeasurementNode)
                    {
                        MeasurementNode mNode = tn as MeasurementNode;
                        m = mNode.Measurement;
                        if (m == null)
                        {
                            m = new Measurement(mNode.FullPath);
                            // Header neu laden um das auf der Platte liegende Measurement zu bekommen.
                            m.LoadHeader(ref s);
                            mNode.Refresh();
                        }
                        // The search term is read from the search text box at every level.
                        ar = m.Search(txtSearch.Text);
                        AddSearchList(ar, mNode);
                    }
                    if (tn is ClassificationNode)
                    {
                        ClassificationNode cNode = tn as ClassificationNode;
                        cls = cNode.Classification;
                        if (cls == null)
                        {
                            cls = new Classifications(cNode.FullPath);
                        }
                        ar = cls.Search(txtSearch.Text);
                        AddSearchList(ar, cNode);
                    }
                }
                else // next lower level of subnodes
                {
                    SearchRecursively(searchKey, tn);
                }
            }
        }

        private void AddSearchList(ArrayList al, TreeNode subNode)
        {
            // Adds one row per hit, labelled with the node's text and tagged with the node. An
            // empty list adds nothing.
            if (al.Count > 0)
            {
                string[] split;
                for (int i = 0; i < al.Count; i++)
                {
                    ListViewItem lvI = new ListViewItem(subNode.Text);
                    lvI.Tag = subNode;
                    lvI.ToolTipText = subNode.FullPath;

                    ListViewItem.ListViewSubItem lvSubItem = new ListViewItem.ListViewSubItem();

                    #region DEBUG
                    string s = (string)(al[i]);
                    // Each hit string is split on ':'. The first part fills the second column and
                    // the second part fills the third, and anything after a second ':' is dropped.
                    // For example, "a:b:c" gives "a" and "b". A hit must contain at least one ':',
                    // because split[1] is read.
                    split = s.Split(new char[] { ':' });
                    lvSubItem.Text = split[0]; // Time and Date
                    lvI.SubItems.Add(lvSubItem);
                    lvSubItem = new ListViewItem.ListViewSubItem();
                    lvSubItem.Text = split[1]; // Searched containing
                    lvI.SubItems.Add(lvSubItem);
                    #endregion

                    livSearch.Items.Add(lvI);
                    // The list repaints after each row, so hits appear while the search is still
                    // running.
                    livSearch.Update();

                }
            }
        }
        #endregion

        #endregion
    }
}
