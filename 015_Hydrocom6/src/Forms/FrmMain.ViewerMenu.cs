/*
 * Connects the main form to the viewer that lays out line, table, text, picture, histogram and
 * classification elements in splMain's right panel, and keeps the menus and toolbar buttons in
 * step with it. viewer_Initialize builds the viewer, subscribes the form's handlers to its events,
 * places a first element and then loads a default layout if one is present. The shared field
 * workstatus carries the chosen element kind: drop-down opening and element focus changes set it,
 * and Positions_Click and mitViewer_Element_Click read it to fill a ViewerElementSettings for the
 * viewer. openDefFile is set when a position sub-menu opens and decides whether Positions_Click
 * first asks for a definition file. The two SetLicence methods switch commands off according to
 * the license type.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using ZedGraph;
using Hydrocom6.Intern;
using Hydrocom6.Data;
using CanCSharp;
using System.Net.NetworkInformation;
using Hydrocom6.Resources;

namespace Hydrocom6.Forms
{
    public partial class FrmMain : Form
    {
		/// <summary>
		/// Clears the right panel first, so the new Viewer starts with no controls left from an
		/// earlier one. Every event subscription is made before the first SetElement or AddElement
		/// call, so any event the viewer raises while the starting elements are placed already
		/// reaches the form's handlers.
		/// </summary>
		private void viewer_Initialize()
		{
            HTErrorHandler.Writeln("Begin : viewer_initialize");
            splMain.Panel2.Controls.Clear();
            viewer = new Viewer(splMain.Panel2);
            viewer.OnElementfocusChanged		+= new System.EventHandler(this.viewer_OnElementfocusChanged);
			viewer.IsOneElement					+= new Viewer.ViewerEventHandler(this.viewer_IsOneElement);
			viewer.OnStackEmpty					+= new System.EventHandler(this.viewer_StackEmpty);
			viewer.OnStackFilled				+= new Viewer.ViewerEventHandler(this.viewer_StackFilled);
			viewer.OnIsRedo						+= new Viewer.ViewerEventHandler(this.viewer_OnIsRedo);
			viewer.OnBeginMeasurement			+= new System.EventHandler(this.viewer_BeginAddMeasurement);
			viewer.OnEndMeasurement				+= new Viewer.ViewerEventHandler(this.viewer_EndAddMeasurement);
			viewer.OnProgressChanged			+= new Hydrocom6.Data.Measurement.ProgressHandler(this.mitStatus_OnProgressChanged);
			viewer.OnShowMessage				+= new Viewer.ViewerEventHandler(this.viewer_ShowMessage);
			viewer.OnFormatClearChanged			+= new Viewer.ViewerEventHandler(this.viewer_OnFormatClearChanged);
			viewer.OnErrorLoadingMeasurement	+= new Viewer.ViewerEventHandler(this.viewer_OnErrorLoadingMeasurement);
			viewer.OnUpdateNode					+= new Viewer.ViewerEventHandler(this.Explorer_OnUpdateNode);
			viewer.OnInsertKeyPressed           += new KeyEventHandler(this.Explorer_KeyDown);
			viewer.OnFileChanged                += new Viewer.ViewerEventHandler(this.instrument_OnFileChanged);
			// The undo stack is created before the first element is placed. That first element
			// sets SaveForUndo to false, so it is not recorded as an undoable step.
			viewer.CreateUndoStack();
			ViewerLine vlinewatch = new ViewerLine(conLine);
			ViewerElementSettings vsetwatch = new ViewerElementSettings(splMain.Panel2, (Control)vlinewatch);
			vsetwatch.Status = Hydrocom6.Intern.General.Workstatus.Linediagram;
			vsetwatch.SaveForUndo = false;
			vsetwatch.NewControl.Tag = 0;
            // When General.SpecialVersion equals ZAP-LOK (compared case-insensitively through
            // ToUpper), the start layout has four linked elements instead of one: the base line, a
            // text above it (ElementRelation 30), a picture to its right (70) and a second line
            // below it (50). The text and the second line are cross-linked with the base line
            // through their ZapLok properties.
            if (General.SpecialVersion.ToUpper() == "ZAP-LOK")
            {
                vsetwatch.IsZapLok = true;
                viewer.SetElement(vsetwatch);
                // NewControl is read back after SetElement and cast to ViewerLine, because the
                // settings were built around a ViewerLine.
                ViewerLine viewLine1 = (ViewerLine)vsetwatch.NewControl;
                workstatus = Hydrocom6.Intern.General.Workstatus.Text;
                vsetwatch = new ViewerElementSettings();
                vsetwatch.IsZapLok = true;
                vsetwatch.Status = this.workstatus;
                // UndoPanel1 is read from viewer.CurPanel at each step, so the order of the
                // AddElement calls decides which panel each settings object records.
                vsetwatch.UndoPanel1 = viewer.CurPanel;
                vsetwatch.Location = AnchorStyles.Top;
                vsetwatch.ContextMenu = this.conText;
                vsetwatch.ElementRelation = 30;
                viewer.AddElement(vsetwatch);
                ViewerText viewerText1 = (ViewerText)vsetwatch.NewControl;
                viewerText1.ViewerLineZapLok = viewLine1;
                viewLine1.ViewerTextZapLok = viewerText1;
                workstatus = Hydrocom6.Intern.General.Workstatus.Picture;
                vsetwatch = new ViewerElementSettings();
                vsetwatch.IsZapLok = true;
                vsetwatch.Status = this.workstatus;
                vsetwatch.UndoPanel1 = viewer.CurPanel;
                vsetwatch.Location = AnchorStyles.Right;
                vsetwatch.ContextMenu = this.conPicture;
                vsetwatch.ElementRelation = 70;
                viewer.AddElement(vsetwatch);
                // The base line is made current and focused again before the last element is
                // added, so the bottom line's settings read CurPanel after that change rather than
                // while the picture is current.
                viewer.CurControl = viewLine1;
                viewer.CurControl.Focus();
                // workstatus ends the block as Linediagram, which matches the base line that now
                // has focus.
                workstatus = Hydrocom6.Intern.General.Workstatus.Linediagram;
                vsetwatch = new ViewerElementSettings();
                vsetwatch.IsZapLok = true;
                vsetwatch.Status = this.workstatus;
                vsetwatch.UndoPanel1 = viewer.CurPanel;
                vsetwatch.Location = AnchorStyles.Bottom;
                vsetwatch.ContextMenu = this.conLine;
                vsetwatch.ElementRelation = 50;
                viewer.AddElement(vsetwatch);
                ViewerLine viewerLine2 = (ViewerLine)vsetwatch.NewControl;
                viewerLine2.ViewerLineZapLok = viewLine1;
                viewLine1.ViewerLineZapLok = viewerLine2;
            }
            else
                viewer.SetElement(vsetwatch);
			viewer.ConHisto = conHisto;
			viewer.ConLine = conLine;
			viewer.ConPicture = conPicture;
			viewer.ConTable = conTable;
			viewer.ConText = conText;
            viewer.ConClassification = conClassification;
            viewer.BaseForm = this;
            // IsChanged is reset after the starting elements are built, so the seeded layout does
            // not count as an unsaved change.
            viewer.IsChanged = false;
            // The path is built by plain string concatenation, so General.DefLayoutFolder must end
            // with a directory separator for Default.xHYL to be found.
            if (File.Exists(General.DefLayoutFolder + "Default.xHYL"))
            {
                viewer.Load(General.DefLayoutFolder + "Default.xHYL", true);
            }
            HTErrorHandler.Writeln("End : viewer_initialize");
        }
		/// <summary>
		/// Marks the explorer node as corrupt only when the Measurement behind currentNode is the
		/// one the event reports. For a Channel node, the Measurement is taken from chan.Parent and
		/// currentNode moves to its parent node. That move happens even when the measurements
		/// differ. On a match, the node gets image index 8 for both states and the general error
		/// text as tooltip. Its Tag becomes the string "Corrupt", which no longer passes later
		/// Measurement or Channel type checks.
		/// </summary>
		private void viewer_OnErrorLoadingMeasurement(object sender, ViewerElementArgs e)
		{

			// Every exception is swallowed here, including the one thrown when currentNode is
			// null, so a load error cannot propagate out of this handler.
			try
			{
				Measurement meas = null;
				if (currentNode.Tag is Measurement)
				{
					meas = (Measurement)currentNode.Tag;
				}
				if (currentNode.Tag is Channel)
				{
					Channel chan = (Channel)currentNode.Tag;
					meas = chan.Parent;	
					currentNode = currentNode.Parent;
				}
				if (meas == e.Measurement)
				{
					currentNode.ImageIndex = 8;
					currentNode.SelectedImageIndex = 8;
					currentNode.ToolTipText = meas.Name + " : " + RExceptionsIO.MWF_General;
					currentNode.Tag = "Corrupt";
					// With the event protocol option on, the same message is also written through
					// HTTracer.
					if (General.Mainoptions.UseEventprotocol)
						HTTracer.Writeln(meas.Name + " : " + RExceptionsIO.MWF_General);
				}
			}
			catch {}
		}
		private void viewer_OnFormatClearChanged(object sender, ViewerElementArgs e)
		{
			// The viewer passes the on/off state for mitFormat_Clear in the OneElement flag of its
			// args.
			mitFormat_Clear.Enabled = e.OneElement;
		}
		private void viewer_ShowMessage(object sender, ViewerElementArgs e)
		{
			// One event carries three requests, checked in this order. RrefreshStatistics refills
			// the explorer statistics and pushes the viewer's current spots into every spot table.
			// Otherwise UpdateStatistics only updates the statistics. Otherwise the args are shown
			// as status text. When both flags are set, only the refresh branch runs.
			if (e.RrefreshStatistics)
			{
                this.Explorer_FillStatistics();
                foreach (Control C in viewer.ControlList)
                {
                    if (C is ViewerTable)
                    {
                        ViewerTable VT = (ViewerTable)C;
                        if (VT.IsSpotTable)
                        {
                            // GetSpots is called again for each spot table found in
                            // viewer.ControlList.
                            VT.SetSpot(viewer.GetSpots());
                        }
                    }
                }
			}
			else if (e.UpdateStatistics)
				this.Explorer_UpdateStatistics();
			else
				this.SetSatusGeneraltext(e);
		}
		/// <summary>
		/// Pairs with viewer_BeginAddMeasurement. It re-enables the form and puts a loaded
		/// measurement's file at the top of both recent-file lists. It then collapses the progress
		/// bar and shows the final status.
		/// </summary>
		private void viewer_EndAddMeasurement(object sender, ViewerElementArgs e)
		{
			this.EnableAll(true);
			if (sender is Measurement)
			{
				Measurement Meas = (Measurement)sender;
				if (Meas.FileMeasurement != null)
				{
					if (File.Exists(Meas.FileMeasurement.FullName))
					{
						FileInfo fiMinosUniv = new FileInfo(Meas.FileMeasurement.FullName);
						ToolStripMenuItem RecentItem = new ToolStripMenuItem(fiMinosUniv.Name);
						RecentItem.Tag = Meas.FileMeasurement.FullName;
						RecentItem.ToolTipText	= Meas.FileMeasurement.FullName;
						// Separate ToolStripMenuItem objects are made for the context menu and the
						// toolbar drop-down, because a ToolStripItem belongs to only one ToolStrip
						// at a time.
						this.conRecentFiles.Items.Insert(0, RecentItem);
						RecentItem.Click += new System.EventHandler(this.Recentfiles_Click);
						// Each list is capped at ten entries. For example, with 10 items the
						// insert at index 0 makes 11, and RemoveAt(10) drops the oldest. Entries
						// are not checked against existing ones, so reopening a file adds another
						// entry.
						if (this.conRecentFiles.Items.Count > 10)
							this.conRecentFiles.Items.RemoveAt(10);

						ToolStripMenuItem RecentItem2 = new ToolStripMenuItem(fiMinosUniv.Name);
						RecentItem2.Tag = Meas.FileMeasurement.FullName;
						RecentItem2.ToolTipText	= Meas.FileMeasurement.FullName;
						RecentItem2.Click +=new EventHandler(Recentfiles_Click);
						tbuFileRecent.DropDown.Items.Insert(0, RecentItem2);
						if (this.tbuFileRecent.DropDown.Items.Count > 10)
							this.tbuFileRecent.DropDown.Items.RemoveAt(10);
					}
				}
				if (e.Message != null)
				{
					// For the "FileDrop" message, when the file's folder differs from
					// General.WorkingFolder (compared after ToUpper on both sides), that folder
					// becomes the working folder. The explorer tree is then expanded to the file,
					// and instrument_OnFileChanged runs with the file's full path.
					if (e.Message == "FileDrop")
					{
						if (Meas.FileMeasurement != null)
						{
							if (General.WorkingFolder.ToUpper() != Meas.FileMeasurement.DirectoryName.ToUpper()) //Workingfolder anpassen
							{
								General.WorkingFolder = Meas.FileMeasurement.DirectoryName;
								this.Explorer_ExpandTree(Meas.FileMeasurement.FullName);
								this.instrument_OnFileChanged(Meas, new ViewerElementArgs(Meas.FileMeasurement.FullName));
							}
						}
					}
			}	}
			// Width 0 collapses the progress bar that viewer_BeginAddMeasurement widened to 200.
			// WithTimer is set on the args before they are shown as status text.
			mitStatus_Progress.Size = new Size(0, 16);
			mitStatus_Progress.Style = ProgressBarStyle.Blocks;
			e.WithTimer = true;
			this.SetSatusGeneraltext(e);
			// DoEvents processes pending window messages, so the re-enabled controls and the
			// status bar repaint before the handler returns.
			Application.DoEvents();
		}
		private void viewer_BeginAddMeasurement(object sender, EventArgs e)
		{
			// Disables the form while a measurement loads and shows a 200-pixel progress bar with
			// the range 0 to 100, starting at 0.
			this.EnableAll(false);
			mitStatus_Progress.Size		= new Size(200, 16);
			mitStatus_Progress.Minimum	= 0;
			mitStatus_Progress.Maximum	= 100;
			mitStatus_Progress.Value	= 0;
			mitStatus_General.Text		= RMain.LoadMeasurement;
		}
		/// <summary>
		/// Adds an element of the kind held in workstatus at the side named by the clicked position
		/// item. workstatus and openDefFile are set by Viewer_DropDownOpened when the position
		/// sub-menu opens, so this handler relies on that having run first. Unlike
		/// mitViewer_Element_Click, it uses AddElement, next to the current panel, rather than
		/// SetElement.
		/// </summary>
		private void  Positions_Click(object sender, System.EventArgs e)
		{
			ToolStripItem mit			= (ToolStripItem)sender;
			// For any workstatus not handled in the switch below, this fresh empty
			// ContextMenuStrip stays as the element's menu.
			ContextMenuStrip Context	= new ContextMenuStrip();
			ViewerElementSettings veSet	= new ViewerElementSettings();

			veSet.Status = this.workstatus;
			veSet.UndoPanel1 = viewer.CurPanel;
            // When a configuration item opened the sub-menu, the user picks a KBF file (line
            // diagram) or a TBF file (any other kind) from the matching definitions folder. If the
            // dialog is cancelled, DefObject stays unset and the element is still added.
            if (openDefFile)
            {
                OpenFileDialog ofdBeispiel = new OpenFileDialog();
                if (workstatus == Hydrocom6.Intern.General.Workstatus.Linediagram)
                {
                    ofdBeispiel.InitialDirectory = General.DefKBFFolder;
                    ofdBeispiel.Filter = RMain.Linediagram + " " + RMain.Definitionfile + " (*.KBF)|*.KBF";
                }
                else
                {
                    ofdBeispiel.InitialDirectory = General.DefTBFFolder;
                    ofdBeispiel.Filter = RMain.Table + " " + RMain.Definitionfile + " (*.TBF)|*.TBF";
                }

                if (ofdBeispiel.ShowDialog() == DialogResult.OK)
                {
                    Linedefinition ld = new Linedefinition();
                    // Both definition objects are created. The workstatus check decides which one
                    // loads the file and becomes DefObject.
                    Tabledefinition td = new Tabledefinition(ofdBeispiel.FileName);
                    if (workstatus == Hydrocom6.Intern.General.Workstatus.Linediagram)
                    {
                        ld.Load(ofdBeispiel.FileName);
                        veSet.DefObject = ld;
                    }
                    else
                    {
                        td.Load();
                        veSet.DefObject = td;
                    }
                }
            }
            switch (workstatus)
            {
                case Hydrocom6.Intern.General.Workstatus.Linediagram:
                    Context = conLine;
                    break;
                case Hydrocom6.Intern.General.Workstatus.Text:
					Context = conText;
					break;
                case Hydrocom6.Intern.General.Workstatus.Picture:
					Context = conPicture;
					break;
                case Hydrocom6.Intern.General.Workstatus.Histogram:
					Context = conHisto;
					break;
                case Hydrocom6.Intern.General.Workstatus.Table:
					Context = conTable;
					break;
                case Hydrocom6.Intern.General.Workstatus.Classification:
                    Context = conClassification;
					break;
                // PeldaNex is added as a line diagram flagged IsZapLok. workstatus itself is
                // changed to Linediagram, not only this element's Status.
                case Hydrocom6.Intern.General.Workstatus.PeldaNex:
					Context = conLine;
					veSet.IsZapLok = true;
                    workstatus = Hydrocom6.Intern.General.Workstatus.Linediagram;
					veSet.Status = Hydrocom6.Intern.General.Workstatus.Linediagram;
					break;
			}
			veSet.ContextMenu = Context;
			// The side is found by comparing the clicked item's Name with the four position items.
			// If none match, Location keeps the default of a new ViewerElementSettings.
			if (mit.Name == mitPositions_Top.Name)
				veSet.Location = AnchorStyles.Top;

			if (mit.Name == mitPositions_Bottom.Name)
				veSet.Location = AnchorStyles.Bottom;

			if (mit.Name == mitPositions_Left.Name)
				veSet.Location = AnchorStyles.Left;

			if (mit.Name == mitPositions_Right.Name)
				veSet.Location = AnchorStyles.Right;

			viewer.AddElement(veSet);

			// A ZapLok line also gets a text element above it with ElementRelation 30, and the two
			// are cross-linked. Unlike the startup layout, no picture or second line is added.
			// workstatus is left at Text afterwards.
			if (veSet.IsZapLok)
			{
				ViewerLine viewLine = (ViewerLine)veSet.NewControl;
				workstatus = Hydrocom6.Intern.General.Workstatus.Text;
				veSet = new ViewerElementSettings();
				veSet.IsZapLok	= true;
				veSet.Status	= workstatus;
				veSet.UndoPanel1= viewer.CurPanel;
				veSet.Location	= AnchorStyles.Top;
				veSet.ContextMenu = conText;
				veSet.ElementRelation = 30;
				viewer.AddElement(veSet);
				ViewerText viewerText = (ViewerText)veSet.NewControl;
				viewLine.ViewerTextZapLok = viewerText;
				viewerText.ViewerLineZapLok = viewLine;
			}
		}
		/// <summary>
		/// Derives workstatus from the type of the control that took focus and rebuilds the work
		/// toolbar for it. A sender of any other type keeps the previous workstatus, but
		/// SetWorktoolbar still runs.
		/// </summary>
		private void viewer_OnElementfocusChanged(object sender, System.EventArgs e)
		{
			if (sender is ViewerLine)
				workstatus = Hydrocom6.Intern.General.Workstatus.Linediagram;
			if (sender is ViewerHisto)
				workstatus = Hydrocom6.Intern.General.Workstatus.Histogram;
			if (sender is ViewerPicture)
				workstatus = Hydrocom6.Intern.General.Workstatus.Picture;
			if (sender is ViewerTable)
				workstatus = Hydrocom6.Intern.General.Workstatus.Table;
			if (sender is ViewerText)
				workstatus = Hydrocom6.Intern.General.Workstatus.Text;
            if (sender is ViewerClassifikation)
                workstatus = General.Workstatus.Classification;
			SetWorktoolbar(workstatus);
		}
		private void viewer_IsOneElement(object sender, ViewerElementArgs e)
		{
			// Delete, in the menu and on the toolbar, is switched off while the viewer reports a
			// single element.
			mitViewer_Delete.Enabled = !e.OneElement;
			tbuViewerDelete.Enabled = !e.OneElement;
		}
		private void viewer_StackFilled(object sender, ViewerElementArgs e)
		{
			// Only undo is enabled here, and both the undo and redo tooltips get the message. Redo
			// is switched on and off separately by viewer_OnIsRedo.
			mitViewer_Undo.Enabled = tbuViewerUndo.Enabled = true;
			tbuViewerUndo.ToolTipText = e.Message;
			tbuViewerRedo.ToolTipText = e.Message;
		}
		private void viewer_StackEmpty(object sender, EventArgs e)
		{
			mitViewer_Undo.Enabled = tbuViewerUndo.Enabled = false;
			tbuViewerUndo.ToolTipText = "";
			tbuViewerRedo.ToolTipText = "";
		}
		private void viewer_OnIsRedo(object sender, ViewerElementArgs e)
		{
			// The OneElement flag of the args carries the redo on/off state for this event.
			tbuViewerRedo.Enabled = mitViewer_Redo.Enabled = e.OneElement;
			tbuViewerUndo.ToolTipText = e.Message;
			tbuViewerRedo.ToolTipText = e.Message;
		}
		private void  Viewer_DropDownOpened(object sender, System.EventArgs e)
		{
            // Items are matched by Name because the same handler serves both menu items and
            // toolbar buttons. It relies on Viewer_DropDownOpening having set the shared
            // drop-down's owner to the item that opened it.
            ToolStripItem mit = (ToolStripItem)sender;
            // openDefFile is reset on every opening, so only the two configuration items make
            // Positions_Click ask for a definition file.
            openDefFile = false;

			if (mit.Name == tbuViewerLineconfig.Name || mit.Name == mitViewer_LineConfig.Name)
            {
                openDefFile = true;
				workstatus = Hydrocom6.Intern.General.Workstatus.Linediagram;
				// The frame entry is shown for line items and hidden for the histogram. Every
				// other kind leaves it as it was.
				mitZgraph_AddElement_Frame.Visible = true;
            }

			if (mit.Name == mitViewer_Line.Name || mit.Name == tbuViewerLinediagram.Name)
            {
				workstatus = Hydrocom6.Intern.General.Workstatus.Linediagram;
				mitZgraph_AddElement_Frame.Visible = true;
            }

			if (mit.Name == tbuViewerTable.Name || mit.Name == mitViewer_Table.Name)
				workstatus = Hydrocom6.Intern.General.Workstatus.Table;

			if (mit.Name == tbuViewerTableconfig.Name || mit.Name == mitViewer_TableConfiguration.Name)
            {
                openDefFile = true;
				workstatus = Hydrocom6.Intern.General.Workstatus.Table;
            }

			if (mit.Name == tbuViewerText.Name || mit.Name == mitViewer_Text.Name)
				workstatus = Hydrocom6.Intern.General.Workstatus.Text;

			if (mit.Name == tbuViewerPicture.Name || mit.Name == mitViewer_Picture.Name)
				workstatus = Hydrocom6.Intern.General.Workstatus.Picture;

			if (mit.Name == tbuViewerHistogram.Name || mit.Name == mitViewer_Histogram.Name)
			{
				mitZgraph_AddElement_Frame.Visible = false;
				workstatus = Hydrocom6.Intern.General.Workstatus.Histogram;
			}
            if (mit.Name == mitViewer_Classification.Name || mit.Name == tbuViewerClassification.Name)
            {
                workstatus = General.Workstatus.Classification;
            }
            // Only the menu item selects PeldaNex here. tbuViewerPeldaNex is handled only in
            // mitViewer_Element_Click.
            if ((mit.Name == mitViewer_LinePeldaNex.Name))
            {
                workstatus = General.Workstatus.PeldaNex;
            }
		}

		/// <summary>
		/// Under Mono ShowDropDown leaves a drop-down's OwnerItem as it is, and DropDownOpened comes
		/// from that owner. The items sharing conPositions make themselves its owner as they open it,
		/// as Windows does, so Viewer_DropDownOpened gets the item the user opened.
		/// </summary>
		private void Viewer_SetPositionsOwner()
		{
			// Calling this more than once attaches the handler again. That only repeats the same
			// owner assignment.
			foreach (ToolStripDropDownItem item in new ToolStripDropDownItem[] { mitViewer_Line, mitViewer_LineConfig,
				mitViewer_Table, mitViewer_TableConfiguration, mitViewer_Text, mitViewer_Picture, mitViewer_Histogram,
				mitViewer_Classification, tbuViewerLinediagram, tbuViewerLineconfig, tbuViewerTable, tbuViewerTableconfig,
				tbuViewerText, tbuViewerPicture, tbuViewerHistogram, tbuViewerClassification })
				item.DropDownOpening += new System.EventHandler(this.Viewer_DropDownOpening);
		}
		private void Viewer_DropDownOpening(object sender, System.EventArgs e)
		{
			ToolStripDropDownItem mit = (ToolStripDropDownItem)sender;
			// DropDownOpening fires before the drop-down is shown, so the owner is already in
			// place when DropDownOpened is raised.
			mit.DropDown.OwnerItem = mit;
		}

		/// <summary>
		/// Swaps the current element for a new one of the clicked kind through viewer.SetElement.
		/// Clicking the kind that is already current returns without change.
		/// </summary>
		private void mitViewer_Element_Click(object sender, System.EventArgs e)
		{
			ToolStripItem mit		= (ToolStripItem)sender;
            // This placeholder Control stays as NewControl if the clicked item's Name matches none
            // of the kinds below.
            Control control			= new Control();
            bool IsZaplok = false;
			ViewerElementSettings veSet;
			// For PeldaNex, the IsZaplok branch further down clears the right panel and builds the
			// same four linked elements as the ZAP-LOK startup layout. The settings that carry
			// this line are replaced there.
			if (mit.Name == tbuViewerPeldaNex.Name || mit.Name == mitViewer_LinePeldaNex.Name)
			{
                IsZaplok = true;
				workstatus = Hydrocom6.Intern.General.Workstatus.Linediagram;
				ViewerLine line = new ViewerLine(conLine);
				line.IsZapLok = true;
				control = line;
			}
			if (mit.Name == tbuViewerLinediagram.Name || mit.Name == mitViewer_Line.Name)
			{
				mitZgraph_AddElement_Frame.Visible = true;
				if (!(viewer.CurControl is ViewerLine))
				{
					workstatus = Hydrocom6.Intern.General.Workstatus.Linediagram;
					control = new ViewerLine(conLine);
				}
				else
					return;
			}
			if (mit.Name == tbuViewerHistogram.Name || mit.Name == mitViewer_Histogram.Name)
			{
				mitZgraph_AddElement_Frame.Visible = false;
				if (!(viewer.CurControl is ViewerHisto))
				{
					workstatus = Hydrocom6.Intern.General.Workstatus.Histogram;
					control = new ViewerHisto(conHisto);
				}
				else
					return;
			}
			if (mit.Name == tbuViewerPicture.Name || mit.Name == mitViewer_Picture.Name)
			{
				if (!(viewer.CurControl is ViewerPicture))
				{
					workstatus = Hydrocom6.Intern.General.Workstatus.Picture;
					control = new ViewerPicture(conPicture, true);
				}
				else
					return;
			}
			if (mit.Name == tbuViewerTable.Name || mit.Name == mitViewer_Table.Name)
			{
				if (!(viewer.CurControl is ViewerTable))
				{
					workstatus = Hydrocom6.Intern.General.Workstatus.Table;
					control = new ViewerTable(conTable);
				}
				else
					return;
			}
			if (mit.Name == tbuViewerText.Name || mit.Name == mitViewer_Text.Name)
			{
				if (!(viewer.CurControl is ViewerText))
				{
					workstatus = Hydrocom6.Intern.General.Workstatus.Text;
					control = new ViewerText(conText);
				}
				else
					return;
			}
            if (mit.Name == mitViewer_Classification.Name || mit.Name == tbuViewerClassification.Name)
			{
                if (!(viewer.CurControl is ViewerClassifikation))
				{
                    workstatus = General.Workstatus.Classification;
                    control = new ViewerClassifikation(conClassification);
				}
				else
					return;
			}

			veSet = new ViewerElementSettings();
			veSet.NewControl = control;
			veSet.DefObject = null;
            if (IsZaplok)
            {
                // CurPanel, BasePanel and SCMain are reset to the cleared right panel and its
                // parent SplitContainer before the new base line is set.
                splMain.Panel2.Controls.Clear();
                viewer.CurPanel = splMain.Panel2;
                viewer.BasePanel = splMain.Panel2;
                viewer.SCMain = (SplitContainer)viewer.CurPanel.Parent;
                ViewerLine viewLine = new ViewerLine(conLine);
    			veSet = new ViewerElementSettings(splMain.Panel2, (Control)viewLine);
	    		veSet.Status = Hydrocom6.Intern.General.Workstatus.Linediagram;
                veSet.SaveForUndo = false;
                veSet.NewControl.Tag = 0;
                veSet.IsZapLok = true;
                viewer.SetElement(veSet);
                ViewerLine viewLine1 = (ViewerLine)veSet.NewControl;
                workstatus = Hydrocom6.Intern.General.Workstatus.Text;
                veSet = new ViewerElementSettings();
                veSet.IsZapLok = IsZaplok;
                veSet.Status = this.workstatus;
                veSet.UndoPanel1 = viewer.CurPanel;
                veSet.Location = AnchorStyles.Top;
                veSet.ContextMenu = this.conText;
                veSet.ElementRelation = 30;
                viewer.AddElement(veSet);
                ViewerText viewerText1 = (ViewerText)veSet.NewControl;
                viewerText1.ViewerLineZapLok = viewLine1;
                viewLine1.ViewerTextZapLok = viewerText1;
                workstatus = Hydrocom6.Intern.General.Workstatus.Picture;
                veSet = new ViewerElementSettings();
                veSet.IsZapLok = true;
                veSet.Status = this.workstatus;
                veSet.UndoPanel1 = viewer.CurPanel;
                veSet.Location = AnchorStyles.Right;
                veSet.ContextMenu = this.conPicture;
                veSet.ElementRelation = 70;
                viewer.AddElement(veSet);
                viewer.CurControl = viewLine1;
                viewer.CurControl.Focus();
                workstatus = Hydrocom6.Intern.General.Workstatus.Linediagram;
                veSet = new ViewerElementSettings();
                veSet.IsZapLok = true;
                veSet.Status = this.workstatus;
                veSet.UndoPanel1 = viewer.CurPanel;
                veSet.Location = AnchorStyles.Bottom;
                veSet.ContextMenu = this.conLine;
                veSet.ElementRelation = 50;
                viewer.AddElement(veSet);
                ViewerLine viewerLine2 = (ViewerLine)veSet.NewControl;
                viewerLine2.ViewerLineZapLok = viewLine1;
                viewLine1.ViewerLineZapLok = viewerLine2;
            }
            else
                viewer.SetElement(veSet);

		}
		private void  Viewer_Undo_Click(object sender, System.EventArgs e)
		{
			viewer.Undo();
		}
		private void  Viewer_Redo_click(object sender, System.EventArgs e)
		{
			viewer.Redo();
		}
		private void Viewer_Delete_Click(object sender, System.EventArgs e)
		{
			viewer.DeleteElement(null);
			// DoEvents processes pending window messages, so the area of the removed element
			// repaints before the click handler returns.
			Application.DoEvents();
		}
		private void Viewer_ClearContent_Click(object sender, System.EventArgs e)
		{
			viewer.ClearContent();
		}
		private void Viewer_Layout_Click(object sender, System.EventArgs e)
		{
			viewer.SetLayout();
		}
		private void Viewer_Help_Click(object sender, System.EventArgs e)
		{
			// Opens topic 10019 of a language-specific help file when one exists under Help next
			// to the executable, otherwise topic 10019 of Help\Hydrocom6.chm. For example, with
			// General.Language "EN" it looks for Help\Hydrocom6EN.chm. The existence check uses
			// Application.StartupPath, while ShowHelp gets a relative path.
			if (!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm"))
				Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10019");
			else
				Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10019");
		}
		private void Viewer_SetLicence()
		{
			// Every viewer command first follows mitViewer_Loupe: when it is checked, undo and
			// redo are hidden and the other commands are disabled. The license switch then mostly
			// switches items off. Basic is the exception, because it sets Table to enabled, so
			// Table stays enabled there even with Loupe checked.
			tbuViewerUndo.Visible = mitViewer_Undo.Visible = !mitViewer_Loupe.Checked;
			tbuViewerRedo.Visible = mitViewer_Redo.Visible = !mitViewer_Loupe.Checked;
			tbuViewerDelete.Enabled = mitViewer_Delete.Enabled = !mitViewer_Loupe.Checked;
			tbuViewerClear.Enabled = mitViewer_Clearcontent.Enabled = !mitViewer_Loupe.Checked;
			tbuViewerLinediagram.Enabled = mitViewer_Line.Enabled = !mitViewer_Loupe.Checked;
			tbuViewerLineconfig.Enabled = mitViewer_LineConfig.Enabled = !mitViewer_Loupe.Checked;
			tbuViewerTable.Enabled = mitViewer_Table.Enabled =!mitViewer_Loupe.Checked;
			tbuViewerTableconfig.Enabled = mitViewer_TableConfiguration.Enabled = !mitViewer_Loupe.Checked;
			tbuViewerText.Enabled = mitViewer_Text.Enabled = !mitViewer_Loupe.Checked;
			tbuViewerPicture.Enabled = mitViewer_Picture.Enabled = !mitViewer_Loupe.Checked;
			tbuViewerHistogram.Enabled = mitViewer_Histogram.Enabled = !mitViewer_Loupe.Checked;
            tbuViewerClassification.Enabled = mitViewer_Classification.Enabled = !mitViewer_Loupe.Checked;
			tbuViewerLayout.Enabled = mitViewer_Layout.Enabled =!mitViewer_Loupe.Checked;
			tbuViewerPeldaNex.Enabled = !mitViewer_Loupe.Checked;
			mitViewer_LinePeldaNex.Enabled = !mitViewer_Loupe.Checked;
			// License types other than Basic and Full keep the state set from the Loupe check.
			switch (General.Licenstype)
			{
				case HTLicense.VersionType.Basic:
					tbuViewerLineconfig.Enabled = mitViewer_LineConfig.Enabled = false;
					tbuViewerTableconfig.Enabled = mitViewer_TableConfiguration.Enabled = false;
					mitTable_Format.Enabled = false;

					tbuViewerHistogram.Enabled = mitViewer_Histogram.Enabled = false;
					tbuViewerLayout.Enabled = mitViewer_Layout.Enabled = false;

					// Removing the drop-downs stops disabled Basic items from still opening their
					// sub-menus. Each gets an empty drop-down of its own in place of the shared
					// conPositions (Mono's DropDown setter throws on null).
					mitViewer_LineConfig.DropDown = new ToolStripDropDownMenu();
					mitViewer_TableConfiguration.DropDown = new ToolStripDropDownMenu();
					mitViewer_Histogram.DropDown = new ToolStripDropDownMenu();
					mitViewer_Layout.DropDown = new ToolStripDropDownMenu();

					tbuViewerClassification.Enabled = mitViewer_Classification.Enabled = false;
					tbuViewerPicture.Enabled = mitViewer_Picture.Enabled = false;
					tbuViewerTable.Enabled = mitViewer_Table.Enabled = true;
					tbuViewerText.Enabled = mitViewer_Text.Enabled = false;
					break;
				case HTLicense.VersionType.Full:
					tbuViewerClassification.Enabled = mitViewer_Classification.Enabled = false;
					break;
			}
		}
		private void ZGraph_SetLicence()
		{
			// Any exception is swallowed, so items set before the failing statement stay set and
			// the rest are left as they were.
			try
			{
				// Only switches items off and never back on, so for other license types the items
				// keep their previous state. Basic turns off the line editing tools and PDF
				// export. Full turns off the difference tool, PDF export, shape curve and
				// measure-point smoothing.
				switch (General.Licenstype)
				{
					case HTLicense.VersionType.Basic:
						tbuFormat.Enabled = mitLine_Format.Enabled = false;
						tbuAddElement.Enabled = mitLine_Add.Enabled = false;
						mitLine_Delete.Enabled = false;
						tbuPlaning.Enabled = mitLine_Planing.Enabled = false;
						tbuSpot.Enabled = mitLine_Spot.Enabled = false;
						tbuMove.Enabled = mitLine_Move.Enabled = false;
						tbuDifference.Enabled = mitLine_Difference.Enabled = false;

						mitLine_SavePDF.Enabled = false;
						mitHisto_SavePDF.Enabled = false;
						miClassification_SavePDF.Enabled = false;
						mitLine_DifferenceSpot.Enabled = false;
						mitLine_Shapecurve.Enabled = false;
						mitLine_SmoothMeasurepoint.Enabled = false;
						
						break;
					case HTLicense.VersionType.Full:
						tbuDifference.Enabled = mitLine_Difference.Enabled = false;
						mitLine_SavePDF.Enabled = false;
						mitHisto_SavePDF.Enabled = false;
						miClassification_SavePDF.Enabled = false;
						mitLine_Shapecurve.Enabled = false;
						mitLine_SmoothMeasurepoint.Enabled = false;
						break;
				}
			}
			catch {}
		}
    }
}
