/*
 * Handles the explorer side of the main form: the menu, toolbar, key and drag events that act on
 * measurement and classification tree nodes, the search list, and the detail and statistics lists.
 * Most handlers start from the shared currentNode field. They climb from a channel node to its
 * measurement node or further to the folder, and load the measurement or classification lazily
 * while its property is still null. They then hand the object to whichever control
 * viewer.CurControl currently holds. The workstatus field, set when the explorer tab changes,
 * decides which list view print, copy, group view and help act on, and deletion moves files to the
 * recycle bin before it removes the matching tree nodes and search entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;

using System.IO;
using System.Media;
using System.Management;
using System.Security.Principal;
using System.Windows.Forms;

using HTClassification;
using HTOnOffDisplay;
using Hydrocom6.Data;
using Hydrocom6.Forms.Extras;
using Hydrocom6.Intern;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using ZedGraph;

namespace Hydrocom6.Forms
{
	public partial class FrmMain : System.Windows.Forms.Form
	{
		#region Edit transformed/calculated overwritable channel

		/// <summary>
		/// Opens the calculated-channel dialog either to edit an existing channel or to create a
		/// new one. A channel node whose Channel has a non-blank Formula switches to edit mode. A
		/// channel node without a formula, or a measurement node, opens the dialog for a new
		/// channel on that measurement. Any other node type returns without a dialog.
		/// </summary>
		private void Explorer_CalculatedChannel_Click(object sender, EventArgs e)
        {
            bool editchannel = false;
            Channel ch = null;
            MeasurementNode mNo = null;

            try
            {
                FrmCalculatedChannel frm;
                if (currentNode is MeasurementNode)
                {
                    mNo = currentNode as MeasurementNode;
                    if (mNo.Measurement == null) mNo.LoadMeasurement();
                }
                else if (currentNode is ChannelNode)
                {
                    // The parent is cast straight to MeasurementNode, so channel nodes must sit
                    // directly under a measurement node; any other parent throws and ends in the
                    // catch below.
                    mNo = (MeasurementNode)currentNode.Parent;
                    if (mNo.Measurement == null) mNo.LoadMeasurement();

                    ChannelNode chN = (ChannelNode)currentNode;
                    if (chN.Channel != null)
                    {
                        if (chN.Channel.Formula.Trim() != "")
                        {
                            editchannel = true;
                            ch = chN.Channel;
                        }
                    }
                }
                else return;

                if (editchannel)
                    frm = new FrmCalculatedChannel(mNo.Measurement, ch);
                else
                    frm = new FrmCalculatedChannel(mNo.Measurement, false);

                // The dialog's load, progress and message events go to the same handlers used when
                // a measurement is added to a viewer, so the status bar reports its work.
                frm.OnBeginAddMeasurement += new EventHandler(viewer_BeginAddMeasurement);
                frm.OnEndAddMeasurement += new Intern.Viewer.ViewerEventHandler(viewer_EndAddMeasurement);
                frm.OnProgressChanged += new FrmCalculatedChannel.Progresshandler(mitStatus_OnProgressChanged);
                frm.OnSendMessage += new Intern.Viewer.ViewerEventHandler(viewer_ShowMessage);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Only on OK is the measurement node refreshed, so the tree shows the new or
                    // changed channel, and currentNode then points at the measurement node rather
                    // than the channel node.
                    mNo.Refresh();
                    currentNode = mNo;
                }
            }
            catch (Exception exception)
            { HTErrorHandler.Writeln(exception); }
        }

		#endregion

		#region Tab -Explorer

		/// <summary>
		/// Switches back from the single-folder tree to the full explorer tree. The menu item and
		/// toolbar button of each mode are enabled in opposite pairs, so only the mode that is not
		/// shown can be chosen.
		/// </summary>
		private void Explorer_AllFolders_Click(object sender, System.EventArgs e)
		{
			this.mitExplorer_ShowCurrentFolder.Enabled =  this.tbuCurrentFolder.Enabled = true;
			this.mitExplorer_ShowAllfolders.Enabled =  this.tbuAllFolder.Enabled = false;
			trvExplorer.Visible = true;
			trvExplorer.Enabled = true;
			trvCurrentFolder.Visible = false;
			trvCurrentFolder.Enabled = false;
		}

		/// <summary>
		/// Shows only the folder of the selected explorer node in a second tree view. One root
		/// node, named by the folder's full path, takes the folder's tag and icons. It then
		/// receives copies of the folder's children or, if the folder has none yet, a fresh
		/// directory read.
		/// </summary>
		private void Explorer_CurrentFolder_Click(object sender, System.EventArgs e)
		{
			TreeNode tn,tn0;
			FileInfo fi;

			if (trvExplorer.SelectedNode == null) return;

			trvCurrentFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            trvExplorer.Visible = false;
            trvExplorer.Enabled = false;
			trvCurrentFolder.Enabled = true;
			trvCurrentFolder.Visible = true;

			tn = trvExplorer.SelectedNode;

			/// This can not be the parent node
			if(tn is ChannelNode || tn is ClassificationChannelNode) tn = tn.Parent.Parent;
			if(tn is MeasurementNode || tn is ClassificationNode) tn = tn.Parent; 
			
			trvCurrentFolder.Nodes.Clear();
			// FileInfo turns the tree path into a full file-system path, which becomes the root
			// node's text.
			fi = new FileInfo(tn.FullPath);
			tn0 = new TreeNode(fi.FullName);
			tn0.Tag = tn.Tag;
			tn0.ImageIndex = tn.ImageIndex;
			tn0.SelectedImageIndex = tn.SelectedImageIndex;
			trvCurrentFolder.Nodes.Add(tn0);
			trvCurrentFolder.SelectedNode = tn0;

			// A folder that was never expanded has no child nodes yet, so its contents are read
			// from disk instead of copied.
			if (tn.GetNodeCount(false) == 0)
			{
				Explorer_GetDirectories(tn0, false);
			}
			else
			{
				foreach(TreeNode tnTemp in tn.Nodes)
				{
					try
					{ 
						// Measurement and classification nodes are copied through their own Copy
						// methods, and other nodes through TreeNode.Clone. Each child has its own
						// try, so one failing copy is logged and the rest are still added.
						if (tnTemp is MeasurementNode)
						{
							MeasurementNode mn = (MeasurementNode)tnTemp;
							TreeNode tnT = mn.Copy();
							// SelectedNode is tn0 here, set above, so this adds under the same
							// root as the Clone branch.
							trvCurrentFolder.SelectedNode.Nodes.Add(tnT);
						}
						else if (tnTemp is ClassificationNode)
						{
							ClassificationNode cn = (ClassificationNode)tnTemp;
							TreeNode tnT = cn.Copy();
							trvCurrentFolder.SelectedNode.Nodes.Add(tnT);
						}
						else
						{
							tn0.Nodes.Add((TreeNode)tnTemp.Clone());
						}
						
					}
					catch ( Exception ex)
					{HTErrorHandler.Writeln(ex);}
				}
			}
			trvCurrentFolder.SelectedNode.Expand();
			trvCurrentFolder.Update();
			mitExplorer_ShowCurrentFolder.Enabled = tbuCurrentFolder.Enabled = false;
			mitExplorer_ShowAllfolders.Enabled = tbuAllFolder.Enabled = true;
		}

		private void trvExplorer_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			TreeView tv = (TreeView)sender;
			if (tv.SelectedNode == null) return;
			// The children of the selected node are pruned, which is not necessarily the node that
			// was just expanded.
			Explorer_CheckNodes(tv.SelectedNode);
		}

		/// <summary>
		/// Insert toggles the global overwrite flag and mirrors it on the status item and the
		/// Extras menu check. Ctrl+Alt+L opens the virtual licence dialog, but only when the real
		/// licence type is Professional.
		/// </summary>
		private void Explorer_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Insert)
			{
				General.Overwrite = !General.Overwrite;
				mitStatus_Overwrite.Enabled = mitExtras_Overwrite.Checked = General.Overwrite;
			}
			if (e.Alt && e.Control && e.KeyCode == Keys.L)
			{
				if (General.RealLicenstype == HTLicense.VersionType.Professional)
				{
					FrmVirtualLicense frmVirtualLicense =  new FrmVirtualLicense();
					frmVirtualLicense.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Dragging a search result drags the measurement or classification stored in the item's
		/// Tag, loading it first while it is still null. The keys "Measurement" and
		/// "Classifications" are the same ones the tree drag uses.
		/// </summary>
		private void livSearch_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			ListViewItem lvi = (ListViewItem)e.Item;
			if(lvi.Tag is TreeNode)
			{
				TreeNode tn = (TreeNode)lvi.Tag;
				if(tn is MeasurementNode)
				{
					MeasurementNode mn = tn as MeasurementNode;
					if (mn.Measurement == null) mn.LoadMeasurement();
					DataObject dataObject = new DataObject("Measurement", mn.Measurement);
					DoDragDrop(dataObject, DragDropEffects.All);
				}
				if(tn is ClassificationNode)
				{
					ClassificationNode cla = tn as ClassificationNode;
					if (cla.Classification == null) cla.LoadClassification();
					DataObject dataObject = new DataObject("Classifications", cla.Classification);
					DoDragDrop(dataObject, DragDropEffects.All);
				}
			}
		}

		/// <summary>
		/// Drags the list view itself under the "Table" key, not a selected item.
		/// </summary>
		private void liv_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			DataObject dataObject = new DataObject("Table",sender);
			DoDragDrop(dataObject,DragDropEffects.All);
		}
		
		/// <summary>
		/// Send to viewer is offered only when the active viewer is a line, histogram, table or
		/// classification viewer, the four types that mitSearch_SendToViewer_Click handles.
		/// </summary>
		private void conSearch_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
            mitSearch_SendToViewer.Enabled = false;
			if (viewer.CurControl is ViewerLine || viewer.CurControl is ViewerHisto || viewer.CurControl is ViewerTable || viewer.CurControl is ViewerClassifikation)
			{
                mitSearch_SendToViewer.Enabled = true;
			}
		}

		/// <summary>
		/// Sends the first selected search result to the current viewer. A measurement node goes to
		/// any of the four viewer types with no channel, so the whole measurement is added. A
		/// classification node goes only to a classification viewer, and other selections do
		/// nothing.
		/// </summary>
		private void mitSearch_SendToViewer_Click(object sender, System.EventArgs e)
		{
			if (livSearch.SelectedItems.Count > 0)
			{
				ListViewItem lvi = livSearch.SelectedItems[0];
				// Collapses doubled backslashes in the tooltip, so a tip holding C:\\data becomes
				// C:\data.
				lvi.ToolTipText = lvi.ToolTipText.Replace("\\\\", "\\");
				if(lvi.Tag is TreeNode)
				{
					TreeNode tn = (TreeNode)lvi.Tag;
					if(tn is MeasurementNode)
					{
                        MeasurementNode mn = tn as MeasurementNode;
                        if (mn.Measurement == null) mn.LoadMeasurement();

						if (viewer.CurControl is ViewerLine)
						{
							ViewerLine vL = (ViewerLine)viewer.CurControl;
							vL.AddMeasurement(mn.Measurement,null,null);
						}
						else if (viewer.CurControl is ViewerHisto)
						{
							ViewerHisto vH = (ViewerHisto)viewer.CurControl;
							vH.AddMeasurement(mn.Measurement);
						}
						else if (viewer.CurControl is ViewerTable)
						{
							ViewerTable vT = (ViewerTable)viewer.CurControl;
							vT.AddMeasurement(mn.Measurement,null);	
						}
						else if (viewer.CurControl is ViewerClassifikation)
						{
							ViewerClassifikation vclass = (ViewerClassifikation)viewer.CurControl;
							vclass.AddMeasurement(mn.Measurement,(Channel)null);	
						}
					}
					if (tn is ClassificationNode && viewer.CurControl is ViewerClassifikation)
					{
						ClassificationNode cn = tn as ClassificationNode;
						if (cn.Classification == null) cn.LoadClassification();

						ViewerClassifikation vclass = (ViewerClassifikation)viewer.CurControl;
						vclass.AddMeasurement(cn.Classification);	
					}
				}
			}
		}

		#endregion

		#region TabControl- SelectedIndexChanged

		/// <summary>
		/// Decides which explorer context-menu items are enabled for the current node and viewer,
		/// starting with both disabled. Under line, histogram and table viewers, Add to viewer is
		/// enabled for channel and measurement nodes, and Edit calculated channel only for a
		/// channel with a non-blank formula. Classification and text viewers also accept
		/// classification nodes.
		/// </summary>
		private void conExplorer_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
            try
            {
                mitExplorer_AddToViewer.Enabled = false;
                mitExplorerEditCalculatedChannel.Enabled = false;
                if (viewer.CurControl is ViewerLine || viewer.CurControl is ViewerHisto || viewer.CurControl is ViewerTable)
                {
                    if (currentNode is ChannelNode || currentNode is MeasurementNode)
                    {
                        mitExplorer_AddToViewer.Enabled = true;
                        // The channel node at index 0 under a measurement cannot be added on its
                        // own.
                        if (currentNode is ChannelNode && currentNode.Index == 0) mitExplorer_AddToViewer.Enabled = false;
                        if (currentNode is ChannelNode)
                        {
                            ChannelNode chN = (ChannelNode)currentNode;
                            if (chN.Channel != null)
                                if (chN.Channel.Formula.Trim() != "")
                                    mitExplorerEditCalculatedChannel.Enabled = true;
                        }
                    }
                }

                if (viewer.CurControl is ViewerClassifikation)
                {
                    if (currentNode is ChannelNode || currentNode is MeasurementNode || currentNode is ClassificationNode)
                        mitExplorer_AddToViewer.Enabled = true;
                    if (currentNode is ClassificationNode)
                    {
                        mitExplorer_AddToViewer.Enabled = true;
                    }
                }
                if (viewer.CurControl is ViewerText)
                {
                    if (currentNode is ChannelNode || currentNode is MeasurementNode || currentNode is ClassificationNode)
                    {
                        mitExplorer_AddToViewer.Enabled = true;
                    }
                }
            }
            catch ( Exception ex)
            {HTErrorHandler.Writeln(ex);}
		}

		/// <summary>
		/// Switching explorer tabs sets workstatus and points the Processing menu at that tab's
		/// context menu. It then updates the work toolbar and licence limits for the new state. The
		/// Details and Statistics tabs copy their group-view menu check to the shared toolbar
		/// button and refill their list.
		/// </summary>
		private void tacExplorer_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (tacExplorer.SelectedIndex)
			{
				case 0:
					workstatus = General.Workstatus.Explorer;
					mitProcessing.DropDown = conExplorer;
					// The visible one of the two tree views is the one in use.
					TreeView tvE;

					if (trvCurrentFolder.Visible) 
						tvE = trvCurrentFolder; 
					else 
						tvE = trvExplorer;

					if (tvE.SelectedNode != null)
					{
						TreeNode tn = tvE.SelectedNode;
						// Climbs to the folder before pruning. A measurement node goes up one
						// level, to a folder, so the channel test that follows no longer matches;
						// a channel node goes up two.
						if (tn is MeasurementNode) tn = tn.Parent;
						if (tn is ChannelNode) tn = tn.Parent.Parent;
						
						Explorer_CheckNodes(tn);
					}
					break;

				case 1:
					workstatus = General.Workstatus.Search;
					mitProcessing.DropDown = conSearch;
					break;
				
				case 2:
					workstatus = General.Workstatus.Details;
					mitProcessing.DropDown = conDetails;
					tbuGroupview.Checked = mitDetails_Groupview.Checked;
					Explorer_FillDetail();
					break;

				case 3:
					workstatus = General.Workstatus.Statistic;
					mitProcessing.DropDown = conStatistic;
					tbuGroupview.Checked = mitStatistic_Groupview.Checked;
					Explorer_FillStatistics();
					break;
			}
			// Runs for every tab index; an index outside 0 to 3 leaves workstatus at its previous
			// value.
			SetWorktoolbar(workstatus);
			Explorer_SetLicence();
		}
        #endregion

		#region Treeview - Methods

        /// <summary>
        /// Removes the direct child measurement nodes whose FullPath no longer names an existing
        /// file, so the tree's node texts must join into file paths. Matches are collected first
        /// and removed after the loop, because a TreeNodeCollection cannot change while it is
        /// enumerated. Other node types are kept.
        /// </summary>
        private void Explorer_CheckNodes(TreeNode tn)
        {
            List<TreeNode> list = new List<TreeNode>();

            foreach (TreeNode tnTemp in tn.Nodes)
            {
                if(tnTemp is MeasurementNode)
                {
                    if (! File.Exists(tnTemp.FullPath)) list.Add(tnTemp);
                }
            }
            foreach (TreeNode tnTemp in list) 
                tn.Nodes.Remove(tnTemp);
        }

        /// <summary>
        /// Removes the selected channel from its measurement's Channels list and removes its node;
        /// a corrupt measurement is left unchanged. Points that are not yet loaded are loaded
        /// first. The begin and end viewer handlers bracket that load, so the status bar shows
        /// progress.
        /// </summary>
        private void Explorer_DeleteChannel_Click(object sender, System.EventArgs e)
        {
            if (currentNode == null) return;
            if (currentNode is ChannelNode)
            {
                ChannelNode chN = (ChannelNode)currentNode;
                MeasurementNode mN = (MeasurementNode)currentNode.Parent;
                if (mN.Measurement == null) mN.LoadMeasurement();

                if (!mN.IsCorrupt)
                {
                    if (!mN.Measurement.PointsLoaded)
                    {
                        viewer_BeginAddMeasurement(mN.Measurement, new EventArgs());
                        mN.Measurement.OnProgressChanged += new Measurement.ProgressHandler(mitStatus_OnProgressChanged);
                        mN.Measurement.LoadPoints();
                        viewer_EndAddMeasurement(mN.Measurement, new ViewerElementArgs());
                    }
                    mN.Measurement.Channels.Remove(chN.Channel);
                    TreeNode tnChannel = currentNode;
                    // currentNode moves to the measurement node before the channel node is
                    // removed, so it does not keep pointing at a node that has left the tree.
                    currentNode = tnChannel.Parent;
                    currentNode.Nodes.Remove(tnChannel);
                }
            }
        }

        /// <summary>
        /// Adds the selected measurement, channel or classification to the active viewer, and
        /// returns on a corrupt node. A channel node passes its parent measurement plus the
        /// channel, while a measurement node passes a null channel. Histogram and text viewers take
        /// only the measurement, so for them a channel selection adds the whole measurement.
        /// </summary>
        private void Explorer_AddToViewer_Click(object sender, System.EventArgs e)
        {
            if (currentNode is MeasurementNode || currentNode is ChannelNode)
            {
                Measurement measurement = null;
                Channel channel = null;

                if (currentNode is MeasurementNode)
                {
                    MeasurementNode mN = (MeasurementNode)currentNode;
                    if (mN.Measurement == null) mN.LoadMeasurement();
                    if (mN.IsCorrupt) return;
                    measurement = mN.Measurement;
                }
                if (currentNode is ChannelNode)
                {
                    MeasurementNode mN = (MeasurementNode)currentNode.Parent;
                    if (mN.Measurement == null) mN.LoadMeasurement();
                    if (mN.IsCorrupt) return;
                    measurement = mN.Measurement;
                    channel = ((ChannelNode)currentNode).Channel;
                }

                if (viewer.CurControl is ViewerLine)
                {
                    ViewerLine vL = (ViewerLine)viewer.CurControl;
                    vL.AddMeasurement(measurement, channel, null);
                }
                else if (viewer.CurControl is ViewerHisto)
                {
                    ViewerHisto vH = (ViewerHisto)viewer.CurControl;
                    vH.AddMeasurement(measurement);
                }
                else if (viewer.CurControl is ViewerTable)
                {
                    ViewerTable vT = (ViewerTable)viewer.CurControl;
                    vT.AddMeasurement(measurement, channel);
                }
                else if (viewer.CurControl is ViewerClassifikation)
                {
                    ViewerClassifikation vclass = (ViewerClassifikation)viewer.CurControl;
                    vclass.AddMeasurement(measurement, channel);
                }
                else if (viewer.CurControl is ViewerText)
                {
                    ViewerText vText = (ViewerText)viewer.CurControl;
                    vText.AddMeasurement(measurement);
                }
            }
            if (currentNode is ClassificationNode)
            {
                ClassificationNode cN = (ClassificationNode)currentNode;
                if (cN.Classification == null) cN.LoadClassification();
                if (cN.IsCorrupt) return;

                // Any viewer other than a text viewer is cast to ViewerClassifikation.
                // conExplorer_Opening enables this item for classification nodes only under
                // classification or text viewers.
                if (viewer.CurControl is ViewerText)
                {
                    ViewerText vText = (ViewerText)viewer.CurControl;
                    vText.AddMeasurement(cN.Classification);
                }
                else
                {
                    ViewerClassifikation vclass = (ViewerClassifikation)viewer.CurControl;
                    vclass.AddMeasurement(cN.Classification);
                }
            }
        }

        /// <summary>
        /// Moves the selected measurement or classification file to the recycle bin and removes its
        /// node. A channel node is first replaced by its parent in currentNode. result starts at
        /// -1, so any other node type deletes nothing and removes nothing.
        /// </summary>
        private void Explorer_DeleteMeasurement_Click(object sender, System.EventArgs e)
        {
            if (currentNode == null) return;
            int result = -1;

            if (currentNode is ChannelNode || currentNode is ClassificationChannelNode) currentNode = currentNode.Parent;

            if (currentNode is MeasurementNode)
            {
                FileInfo fi = new FileInfo(currentNode.FullPath);
                DriveInfo di = new DriveInfo(fi.FullName);
                // On network and removable drives the user must answer Yes before anything is
                // deleted.
                if (di.DriveType == DriveType.Network || di.DriveType == DriveType.Removable)
                {
                    if (MessageBox.Show(Hydrocom6.Resources.RMain.DeleteMeasurement, "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No) return;
                }
                string infoFile = fi.Name;
                // Builds the companion info file name: it drops the last four characters of the
                // file name and adds .MWI in the same folder, so data.abc becomes
                // <folder>\data.MWI. A file name shorter than four characters makes Substring
                // throw.
                infoFile = infoFile.Substring(0, infoFile.Length - 4);
                infoFile = fi.Directory + "\\" + infoFile + ".MWI";
                // The code treats 0 as success. The info file is deleted only after the main file,
                // and a failure on the main file returns before any node is touched. A failure on
                // the info file leaves result non-zero, so the node and search entries stay.
                result = Utils.DeleteToRecylceBin(fi.FullName);
                if (result == 0)
                {
                    if (File.Exists(infoFile)) result = Utils.DeleteToRecylceBin(infoFile);
                }
                else return;
            }
            if (currentNode is ClassificationNode)
            {
                FileInfo fi = new FileInfo(currentNode.FullPath);
                result = Utils.DeleteToRecylceBin(fi.FullName);
            }

            if (result == 0)
            {
                TreeView tv;
                // Removes the node from its tree (as .NET's tv.Nodes.Remove(node) did; Mono's only
                // removes a node of that top-level collection), then updates the visible tree.
                if (trvExplorer.Visible)
                    tv = trvExplorer;
                else
                    tv = trvCurrentFolder;
                currentNode.Remove();
                tv.Update();

                // In search mode, every search-list item with the same text as the selected one is
                // removed too.
                if (workstatus == General.Workstatus.Search)
                {
                    if (livSearch.SelectedItems.Count > 0)
                    {
                        string text = livSearch.SelectedItems[0].Text;
                        // Walks a copy: removing items from livSearch.Items while enumerating it
                        // skips the next item (Mono) or throws.
                        foreach (ListViewItem lvi in new System.Collections.ArrayList(livSearch.Items))
                        {
                            if (lvi.Text == text) livSearch.Items.Remove(lvi);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a drag from either tree view. The dragged node becomes both the selection and
        /// currentNode, is loaded if needed, and is skipped when corrupt. Channels drag only their
        /// Channel object under "Channel". Classification and classification channel nodes both
        /// drag the whole classification under "Classifications".
        /// </summary>
        private void trvExplorer_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                TreeView tv = (TreeView)sender;
                currentNode = tv.SelectedNode = (TreeNode)e.Item;
                if (tv.SelectedNode != null)
                {
                    if (tv.SelectedNode is MeasurementNode)
                    {
                        MeasurementNode mN = (MeasurementNode)tv.SelectedNode;
                        if (mN.Measurement == null) mN.LoadMeasurement();
                        if (!mN.IsCorrupt)
                        {
                            // The measurement's progress is routed to the status bar, and the
                            // bar's range is set to 0 to 100 before the drag starts.
                            mN.Measurement.OnProgressChanged += new Measurement.ProgressHandler(mitStatus_OnProgressChanged);

                            mitStatus_Progress.Minimum = 0;
                            mitStatus_Progress.Maximum = 100;

                            DataObject dataObject = new DataObject("Measurement", mN.Measurement);
                            DoDragDrop(dataObject, DragDropEffects.All);
                        }
                    }
                    if (tv.SelectedNode is ChannelNode)
                    {
                        ChannelNode chN = (ChannelNode)tv.SelectedNode;
                        MeasurementNode mN = (MeasurementNode)chN.Parent;
                        if (mN.Measurement == null) mN.LoadMeasurement();

                        if (!mN.IsCorrupt)
                        {
                            mN.Measurement.OnProgressChanged += new Measurement.ProgressHandler(mitStatus_OnProgressChanged);

                            mitStatus_Progress.Minimum = 0;
                            mitStatus_Progress.Maximum = 100;

                            DataObject dataObject = new DataObject("Channel", chN.Channel);
                            DoDragDrop(dataObject, DragDropEffects.All);
                        }
                    }
                    if (tv.SelectedNode is ClassificationNode)
                    {
                        ClassificationNode cN = (ClassificationNode)tv.SelectedNode;
                        if (cN.Classification == null) cN.LoadClassification();

                        if (!cN.IsCorrupt)
                        {
                            mitStatus_Progress.Minimum = 0;
                            mitStatus_Progress.Maximum = 100;

                            DataObject dataObject = new DataObject("Classifications", cN.Classification);
                            DoDragDrop(dataObject, DragDropEffects.All);
                        }
                    }
                    if (tv.SelectedNode is ClassificationChannelNode)
                    {
                        ClassificationChannelNode chN = (ClassificationChannelNode)tv.SelectedNode;
                        ClassificationNode cN = (ClassificationNode)chN.Parent;
                        if (cN.Classification == null) cN.LoadClassification();

                        if (!cN.IsCorrupt)
                        {
                            mitStatus_Progress.Minimum = 0;
                            mitStatus_Progress.Maximum = 100;

                            DataObject dataObject = new DataObject("Classifications", cN.Classification);
                            DoDragDrop(dataObject, DragDropEffects.All);
                        }
                    }
                }
            }
            catch (Exception excp)
            { HTErrorHandler.Show(excp); }
		}

		/// <summary>
		/// Group view can be toggled from a menu item or the toolbar button. A menu click copies
		/// its check to the button, while a button click uses the button's own state. The value
		/// goes to the Details or Statistics list that workstatus names and to that list's menu
		/// item, so both controls stay in step.
		/// </summary>
		private void Explorer_Groupview_Click(object sender, System.EventArgs e)
		{
			bool showGroups = false;
			if(sender is ToolStripMenuItem)
			{
				ToolStripMenuItem mit = (ToolStripMenuItem)sender;
				showGroups = mit.Checked;
				tbuGroupview.Checked = showGroups;
			}
			if (sender is ToolStripButton)
			{
				ToolStripButton tbu = (ToolStripButton)sender;
				showGroups = tbu.Checked;
			}
			switch (workstatus)
			{
				case General.Workstatus.Details:
					livDetail.ShowGroups = showGroups;
					mitDetails_Groupview.Checked = showGroups;
					livDetail.Refresh();
					break;
				case General.Workstatus.Statistic:
					livStatistics.ShowGroups = showGroups;
					mitStatistic_Groupview.Checked = showGroups;
					livStatistics.Refresh();
					break;
			}
		}

		/// <summary>
		/// Prints the list of the current work state, Details or Statistic, with its label as
		/// title; other states print nothing.
		/// </summary>
		private void Explorer_Print()
		{
			switch (workstatus)
			{
				case General.Workstatus.Details:
					Print(livDetail, labDetail.Text);
					break;
				case General.Workstatus.Statistic:
					Print(livStatistics, labStatistics.Text);
					break;
			}
		}

		/// <summary>
		/// Copies the Details or Statistics list, whichever workstatus names; other states copy
		/// nothing.
		/// </summary>
		private void Explorer_Copy()
		{
			switch (workstatus)
			{
				case General.Workstatus.Details:
					CopyToClipboard(livDetail);
					break;
				case General.Workstatus.Statistic:
					CopyToClipboard(livStatistics);
					break;
			}
		}

		/// <summary>
		/// Uses the help file with the current language suffix in the Help folder under the
		/// start-up path, and falls back to the file without a suffix when that one does not exist.
		/// Each of the four work states opens topic 10027, and any other state opens nothing.
		/// </summary>
		private void Explorer_Help_Click(object sender, System.EventArgs e)
		{
			string HelpFile = Application.StartupPath + @"\Help\Hydrocom6" + General.Language +".chm";
			if(!File.Exists(Application.StartupPath + @"\Help\Hydrocom6" + General.Language +".chm"))
				HelpFile = Application.StartupPath + @"\Help\Hydrocom6.chm";

			switch (workstatus)
			{
				case General.Workstatus.Explorer:
					Help.ShowHelp(this, HelpFile, HelpNavigator.TopicId, @"10027");break;
				case General.Workstatus.Search:
					Help.ShowHelp(this, HelpFile, HelpNavigator.TopicId, @"10027");break;
				case General.Workstatus.Details:
					Help.ShowHelp(this, HelpFile, HelpNavigator.TopicId, @"10027");break;
				case General.Workstatus.Statistic:
					Help.ShowHelp(this, HelpFile, HelpNavigator.TopicId, @"10027");break;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sample and Trial licences disable the search group box, and in search mode also the
		/// delete button and menu item. Other licence types change nothing here, so nothing in this
		/// method enables these controls again.
		/// </summary>
		private void Explorer_SetLicence()
		{
			switch(General.Licenstype)
			{
				case HTLicense.VersionType.Sample:
				case HTLicense.VersionType.Trial:
					if (workstatus == General.Workstatus.Search)
						tbuDeleteMeasurement.Enabled = mitExplorer_Delete.Enabled = false;
					grpSearch.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// Reacts to a file-change notice whose Message holds a path, after climbing the current
		/// node to its folder. When ShowErroricon is set, only the measurement child whose path
		/// equals the message is refreshed. Otherwise the folder is re-read. Any exception is
		/// swallowed without logging.
		/// </summary>
		void instrument_OnFileChanged(object sender, ViewerElementArgs e)
		{
			try
			{
				TreeNode tn = currentNode;
				string path = e.Message;
				if (currentNode is ChannelNode) tn = currentNode.Parent.Parent;
				if (currentNode is MeasurementNode) tn = currentNode.Parent;
				string t = tn.FullPath;
				// FullPath joins node texts with the tree's separator. A node text that already
				// ends in a backslash yields a doubled one, as a root C:\ followed by data gives
				// C:\\data, which is collapsed to C:\data so it can match the notice path.
				t = t.Replace(@"\\", @"\");
				if (e.ShowErroricon)
				{
					foreach (TreeNode tnT in tn.Nodes)
					{
						if (tnT is MeasurementNode)
						{
							t = tnT.FullPath.Replace(@"\\", @"\");
							if (path == t)
							{
								RefreshMeasurement(tnT);
							}
						}
					}
				}
				else
				{
					// Containment, not equality: for folder C:\data, a path such as
					// C:\data\sub\run.x also triggers a re-read of the folder.
					if (path.Contains(t))
					{
						Explorer_UpdateDirectory(tn);
					}
					// For this special version, the working folder becomes the notice path, the
					// tree is expanded to it, and each child of currentNode is re-read.
					if (General.SpecialVersion.ToUpper() == "ZAP-LOK")
					{
						General.WorkingFolder = path;
						Explorer_ExpandTree(path);
						foreach (TreeNode tnT in currentNode.Nodes)
						{
							Explorer_UpdateDirectory(tnT);
						}
					}
				}
			}
			catch
			{}
		}

		#endregion
    }
}
