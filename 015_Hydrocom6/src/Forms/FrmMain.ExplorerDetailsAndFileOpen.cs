/*
 * Fills the explorer's detail and statistics list views for a selected measurement, channel or
 * classification node. It also copies or prints the selected rows of such a list, and handles
 * search selection, select-all, child-node sorting, icon loading and the File menu's new and open
 * commands. Both list views are filled through listAdd, which turns each line of a multi-line
 * value into its own row, and both alternate group colours between the list background and
 * Mainoptions.TableColor. Printing runs in three steps: Print asks for a printer and starts a
 * PrintDocument, prdExplorer_BeginPrint builds printList from the active view, and
 * prdExplorer_PrintPage draws one page per call, tracked by curPageNumber. Opening a measurement
 * loads it while the status progress bar is shown, then hands it to the viewer control that
 * matches workstatus.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Hydrocom6;
using Hydrocom6.Resources;
using static Hydrocom6.Intern.General;
using Hydrocom6.Intern;
using Hydrocom6.Data;
using SylaRix;

namespace Hydrocom6.Forms
{
	public partial class FrmMain : System.Windows.Forms.Form
	{
		#region Explorer Helpers

		private void Explorer_FillDetail()
		{
			// Any exception while loading or filling is swallowed, which leaves whatever rows were
			// already added.
			try
			{
				// Other node types return before the list is cleared, so the previous details stay
				// visible.
				if(currentNode is CustomNode == false) return;

				CultureInfo ci = Thread.CurrentThread.CurrentCulture;
				TextInfo ti = ci.TextInfo;
				NumberFormatInfo nfi = ci.NumberFormat;
				// Only the first character of the culture's decimal separator is used.
				// Dot-formatted values from the file (trigger, range, zero point, filter,
				// linearisation table) are shown with it, so "2.5" becomes "2,5" under a comma
				// culture.
				char[] charDeci = nfi.NumberDecimalSeparator.ToCharArray(0, 1);
				char dec = charDeci[0];
				// The header group uses this colour, and each channel group flips it, so channel
				// groups alternate between the background and the table colour.
				Color color = livDetail.BackColor;
				livDetail.Items.Clear();

				if(currentNode is ChannelNode || currentNode is MeasurementNode)
				{
					MeasurementNode measurementNode = null;
					if(currentNode is MeasurementNode)
					{
						measurementNode = (MeasurementNode)currentNode;
						// The measurement is loaded on first display and then kept on the node.
						if(measurementNode.Measurement == null) measurementNode.LoadMeasurement();
					}
					if(currentNode is ChannelNode)
					{
						// A channel node's parent is cast to MeasurementNode; if the cast fails,
						// the outer catch ends the fill.
						measurementNode = (MeasurementNode)currentNode.Parent;
						if(measurementNode.Measurement == null) measurementNode.LoadMeasurement();
					}
					FileInfo fileInfo = new FileInfo(currentNode.FullPath);

					labDetail.Text = fileInfo.Name;
					livDetail.Tag = measurementNode.Measurement.Name;

					// General measurement fields go into one group with a blank header.
					ListViewGroup group = new ListViewGroup(" ");
					livDetail.Groups.Add(group);

					listAdd(livDetail, RMeasurement.Company, measurementNode.Measurement.Corporation, group, color);
					listAdd(livDetail, RMeasurement.Instrument, measurementNode.Measurement.Instrument, group, color);
					listAdd(livDetail, RMeasurement.Serial_No, measurementNode.Measurement.SerialNumber, group, color);
					listAdd(livDetail, RMeasurement.Name_Measurement, measurementNode.Measurement.Name, group, color);
					listAdd(livDetail, RMeasurement.Folder, measurementNode.Measurement.Folder, group, color);
					listAdd(livDetail, RMeasurement.Name, fileInfo.Name, group, color);
					listAdd(livDetail, RMeasurement.Date, measurementNode.Measurement.Date, group, color);

					// Single-value measurements have no scan rate, so a placeholder is shown
					// instead.
					if(measurementNode.Measurement.IsSingleValue)
					{
						listAdd(livDetail, RMeasurement.Scanning_Rate, "---", group, color);
					}
					else
					{
						string scanrate = Utils.FormatScanrate(measurementNode.Measurement.Scanrate);
						listAdd(livDetail, RMeasurement.Scanning_Rate, scanrate, group, color);
					}

					listAdd(livDetail, RMeasurement.Storage_Time, measurementNode.Measurement.Duration.ToString(), group, color);
					listAdd(livDetail, RMeasurement.Data_Records, measurementNode.Measurement.NoRecords.ToString(), group, color);
					listAdd(livDetail, RMeasurement.Channels, measurementNode.Measurement.ChannelsDescr, group, color);
					listAdd(livDetail, RMeasurement.Trigger, measurementNode.Measurement.Trigger.Replace('.', dec), group, color);
					listAdd(livDetail, RMeasurement.Trigger_settings, measurementNode.Measurement.Triggersetting, group, color);
					listAdd(livDetail, RMeasurement.Comment, measurementNode.Measurement.Coment, group, color);

					// Time channels are skipped, and a multichannel only contributes its member
					// with index 0, so each multichannel appears as a single group.
					foreach (Channel ch in measurementNode.Measurement.Channels)
					{
						if(ch.IsTimechannel == false)
						{
							if((ch.IsMultiChannel && ch.MultiChannelIndex == 0) || ch.IsMultiChannel == false)
							{
								string value = "";
								if(color == livDetail.BackColor) color = Color.FromName(Mainoptions.TableColor); else color = livDetail.BackColor;
								string vname = ch.Variable;
								if (ch.IsMultiChannel && ch.MultiChannelIndex == 0)
								{
									// For a multichannel's first member, the variable name is cut
									// at its first dot, so "P1.0" becomes "P1". A name without a
									// dot makes Substring throw, and the outer catch then ends the
									// fill.
									int pos = vname.IndexOf('.');
									vname = vname.Substring(0, pos);
								}
								group = new  ListViewGroup(vname);
								livDetail.Groups.Add(group);

								listAdd(livDetail, RMeasurement.Variable, vname, group, color);
								listAdd(livDetail, RMeasurement.Unit, ch.Unit, group, color);
								listAdd(livDetail, RMeasurement.Name_channel, ch.Description, group, color);
								listAdd(livDetail, RMeasurement.Channel_No, ch.Number.ToString(), group, color);

								if(ch.Isds) value = RMeasurement.True; else value = RMeasurement.False;
								listAdd(livDetail, RMeasurement.ISDS, value, group, color);
								listAdd(livDetail, RMeasurement.Ind_Scanrate, ch.IndScanrate, group, color);
								listAdd(livDetail, RMeasurement.Signal, ch.Signal, group, color);
								listAdd(livDetail, RMeasurement.Range, ch.Range.Replace('.', dec), group, color);
								listAdd(livDetail, RMeasurement.Zero_point_alignement, ch.Zerocalibration.Replace('.', dec), group, color);
								listAdd(livDetail, RMeasurement.Filter, ch.Filteradjustement.Replace('.', dec), group, color);
								// The linearisation table row is only added when linearisation is
								// switched on.
								if(ch.Linearisation)
								{
									value = RMeasurement.True;
									listAdd(livDetail, RMeasurement.Linearisation, value, group, color);
									listAdd(livDetail, RMeasurement.Linearisation_table, ch.Linearisationtable.Replace('.', dec), group, color);
								}
								else
								{
									value = RMeasurement.False;
									listAdd(livDetail, RMeasurement.Linearisation, value, group, color);
								}
								// The member count is listed once, in the group of the
								// multichannel's first member.
								if(ch.IsMultiChannel && ch.MultiChannelIndex == 0)
								{
									value = ch.NoMultiChannels.ToString();
									listAdd(livDetail, RMeasurement.Multichannel, value, group, color);
								}

							}
						}

					}

					livDetail.Refresh();

				}

				if(currentNode is ClassificationNode || currentNode is ClassificationChannelNode)
				{
					ClassificationNode classificationNode = null;
					if(currentNode is ClassificationNode)
					{
						classificationNode = currentNode as ClassificationNode;
						if(classificationNode.Classification == null) classificationNode.LoadClassification();
					}
					else
					{
						// If the parent is not a ClassificationNode, "as" yields null and the next
						// line throws into the outer catch.
						classificationNode =  currentNode.Parent as ClassificationNode;
						if(classificationNode.Classification == null) classificationNode.LoadClassification();
					}
					FileInfo fileInfo = new FileInfo(currentNode.FullPath);

					labDetail.Text = fileInfo.Name;
					// Here Tag holds the classification's MWCFile rather than a measurement name.
					livDetail.Tag = classificationNode.Classification.MWCFile;

					ListViewGroup group = new ListViewGroup(" ");
					livDetail.Groups.Add(group);

					listAdd(livDetail, RMeasurement.Instrument, classificationNode.Classification.Instrument, group, color);
					listAdd(livDetail, RMeasurement.Serial_No, classificationNode.Classification.SerialNumber, group, color);
					listAdd(livDetail, RMeasurement.Name_Measurement, classificationNode.Classification.Name, group, color);
					listAdd(livDetail, RMeasurement.Name, fileInfo.Name, group, color);
					listAdd(livDetail, RMeasurement.Date, classificationNode.Classification.Date, group, color);

					listAdd(livDetail, RMeasurement.Channel_No, classificationNode.Classification.NoChannels.ToString(), group, color);


					listAdd(livDetail, RMeasurement.Channels, classificationNode.Classification.ChannelsDescr, group, color);
					listAdd(livDetail, RMeasurement.Method, classificationNode.Classification.MethodName, group, color);


					// XVariables and XUnits are read by index up to NoChannels, so both must hold
					// at least that many entries.
					for(int i = 0 ;i < classificationNode.Classification.NoChannels; i++)
					{
						if(color == livDetail.BackColor) color = Color.FromName(Mainoptions.TableColor); else color = livDetail.BackColor;
						group = new  ListViewGroup(classificationNode.Classification.XVariables[i]);
						livDetail.Groups.Add(group);

						listAdd(livDetail, RMeasurement.Variable, classificationNode.Classification.XVariables[i], group, color);
						listAdd(livDetail, RMeasurement.Unit, classificationNode.Classification.XUnits[i], group, color);

					}
				}
			}
			catch
			{
			}

		}

		/// <summary>
		/// Adds one row per line of subItem, split on CRLF. Only the first row carries the caption,
		/// so continuation lines read as part of the same value: "A\r\nB" with caption Comment
		/// gives ("Comment","A") and ("","B"). Every row gets the given group and back colour.
		/// </summary>
		private void listAdd(ListView lv, string item, string subItem, ListViewGroup g, Color c)
		{
			string[] delim = new string[]{"\r\n"};
			string[] value;

			// A null subItem throws here, while an empty string still yields one row with an empty
			// value.
			value = subItem.Split(delim, StringSplitOptions.None);
			if(value.Length < 0) 
			{
				ListViewItem lvItem = new ListViewItem(item);
				lvItem.SubItems.Add(subItem);
				lvItem.Group = g;
				lvItem.BackColor = c;
				lv.Items.Add(lvItem);
			}
			else
			{
				for(int i = 0; i < value.Length; i ++)
				{
					ListViewItem lvItem = new ListViewItem();
					// The caption is only set on the first line; later lines get a fresh item with
					// empty text.
					if(i == 0) lvItem.Text = item; else lvItem = new ListViewItem();
					lvItem.SubItems.Add(value[i]);
					lvItem.Group = g;
					lvItem.BackColor = c;
					lv.Items.Add(lvItem);
				}
			}
		}

		/// <summary>
		/// Updates, in place, the spot values already listed in livStatistics for the current
		/// measurement, without rebuilding the list. A row is matched when its group header equals
		/// the spot name and its caption equals the trimmed x or y label. Only the value column of
		/// a matched row is replaced and redrawn.
		/// </summary>
		private void Explorer_UpdateStatistics()
		{
			MeasurementNode measurementNode;
			if(currentNode is MeasurementNode) measurementNode = currentNode as MeasurementNode; else if(currentNode is ChannelNode) measurementNode = currentNode.Parent as MeasurementNode; else return;
			// Unlike the fill methods, this one loads nothing; an unloaded measurement has no rows
			// to update.
			if(measurementNode.Measurement == null) return;

			SpotList spotList = viewer.GetSpots();

			string[] spottext = new string[2];
			foreach (Spot sp in spotList.Items)
			{
				foreach (Spot.xValueTyp xv in sp.XValues)
				{
					// Spot values belong to this measurement only when they point to the same
					// Measurement instance.
					if(xv.Measurement == measurementNode.Measurement)
					{
						foreach(ListViewItem lvi in livStatistics.Items)
						{
							if(lvi.Group.Header == sp.Name)
							{
								// Explorer_FillStatistics stores captions trimmed, so the label is
								// trimmed before comparing.
								if(lvi.SubItems[0].Text == xv.Text[0].Trim())
								{
									lvi.SubItems[1].Text = xv.Text[1];
									// Only the changed row is redrawn.
									livStatistics.RedrawItems(lvi.Index, lvi.Index, false);
								}

								foreach (Spot.yValueTyp yv in sp.YValues)
								{
									if(yv.Measurement == measurementNode.Measurement)
									{
										if(lvi.SubItems[0].Text == yv.Text[0].Trim())
										{
											lvi.SubItems[1].Text = yv.Text[1];
											livStatistics.RedrawItems(lvi.Index, lvi.Index, false);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds livStatistics, loading the measurement and its points if needed. It adds one
		/// group per non-time channel with min, max, mean, quadratic mean and standard deviation.
		/// Then it adds one group for each spot x value that belongs to this measurement.
		/// </summary>
		private void Explorer_FillStatistics()
		{
			try
			{
				MeasurementNode measurementNode;
				if(currentNode is MeasurementNode) measurementNode = currentNode as MeasurementNode; else if(currentNode is ChannelNode) measurementNode = currentNode.Parent as MeasurementNode; else return;
				if(measurementNode.Measurement == null) measurementNode.LoadMeasurement();

				Color color = livStatistics.BackColor;
				livStatistics.Items.Clear();
				FileInfo fileInfo = new FileInfo(currentNode.FullPath);

				labStatistics.Text = fileInfo.Name;
				livStatistics.Tag = measurementNode.Measurement.Name;

				// Points are loaded on demand. The progress bar is widened to 200 pixels while
				// loading and shrunk to zero width afterwards to hide it.
				if(measurementNode.Measurement.PointsLoaded == false)
				{
					mitStatus_General.Text = RMain.LoadMeasurement;
					mitStatus_Progress.Size = new Size(200, 16);
					mitStatus_Progress.Minimum = 0;
					mitStatus_Progress.Maximum = 100;
					try
					{
						// Progress events from LoadPoints drive the status bar through
						// mitStatus_OnProgressChanged.
						measurementNode.Measurement.OnProgressChanged += new Measurement.ProgressHandler(mitStatus_OnProgressChanged);
						measurementNode.Measurement.LoadPoints();
					}
					catch(Exception ex)
					{
						// A load failure is shown to the user, and the method then goes on to
						// build the list.
						HTErrorHandler.Show(ex);
					}
					mitStatus_Progress.Size = new Size(0, 16);
					mitStatus_General.Text = "";
				}

				foreach (Channel ch in measurementNode.Measurement.Channels)
				{
					if(ch.IsTimechannel == false)
					{
						if(color == livDetail.BackColor) color = Color.FromName(Mainoptions.TableColor); else color = livDetail.BackColor;
						ListViewGroup group = new ListViewGroup(ch.Variable);
						livStatistics.Groups.Add(group);
						listAdd(livStatistics, RMeasurement.Name_channel, ch.Description, group, color);
						// Values are rounded to Mainoptions.Decimals places before formatting:
						// 3.14159 with 2 decimals becomes 3.14.
						listAdd(livStatistics, RMeasurement.Min, Math.Round(ch.Min, Mainoptions.Decimals).ToString(Mainoptions.DecimalsFormat), group, color);
						listAdd(livStatistics, RMeasurement.Max, Math.Round(ch.Max, Mainoptions.Decimals).ToString(Mainoptions.DecimalsFormat), group, color);
						listAdd(livStatistics, RMeasurement.Mean_average, Math.Round(ch.ArithMeans, Mainoptions.Decimals).ToString(Mainoptions.DecimalsFormat), group, color);
						listAdd(livStatistics, RMeasurement.Quadratic_mean, Math.Round(ch.SquareMeans, Mainoptions.Decimals).ToString(Mainoptions.DecimalsFormat), group, color);
						listAdd(livStatistics, RMeasurement.Standard_deviation, Math.Round(ch.StandardDeviation, Mainoptions.Decimals).ToString(Mainoptions.DecimalsFormat), group, color);
					}
				}

				string[] spottext = new string[2];
				SpotList spotList = viewer.GetSpots();

				foreach (Spot sp in spotList.Items)
				{
					foreach (Spot.xValueTyp xv in sp.XValues)
					{
						if(xv.Measurement == measurementNode.Measurement)
						{
							if(color == livDetail.BackColor) color = Color.FromName(Mainoptions.TableColor); else color = livDetail.BackColor;
							// Each matching x value opens a group named after the spot, holding
							// that x row and every y value of the spot for this measurement.
							ListViewGroup group = new ListViewGroup(sp.Name);
							livStatistics.Groups.Add(group);

							spottext[0] = xv.Text[0];
							spottext[1] = xv.Text[1];

							// Labels are trimmed so that Explorer_UpdateStatistics can find these
							// rows again by caption.
							listAdd(livStatistics, spottext[0].Trim(), spottext[1].Trim(), group, color);

							foreach (Spot.yValueTyp yv in sp.YValues)
							{
								if(yv.Measurement == measurementNode.Measurement)
								{
									listAdd(livStatistics, yv.Text[0].Trim(), yv.Text[1].Trim(), group, color);
								}
							}

						}
					}
				}
				livStatistics.Refresh();
			}
			catch (Exception ex)
			{
				// Errors here go to HTErrorHandler.Writeln instead of the dialog used for
				// point-loading failures.
				HTErrorHandler.Writeln(ex);
			}
		}
		#endregion

		#region Global Helpers

		/// <summary>
		/// Builds tab-separated text with one line per selected item and every subitem column, then
		/// puts it on the clipboard. If nothing is selected, the clipboard is left unchanged and no
		/// status is shown.
		/// </summary>
		private void CopyToClipboard(ListView lv)
		{
			string Text = "";
			foreach(ListViewItem lvi in lv.Items)
			{
				if(lvi.Selected)
				{
					foreach(ListViewItem.ListViewSubItem lvs in lvi.SubItems)
					Text += lvs.Text + '\t';
					// Drops the tab after the last column, so the row ("Unit","bar") becomes
					// "Unit\tbar\n".
					Text = Text.Substring(0, Text.Length-1);//Remove last tab
					Text += '\n';
				}
			}
			if(Text != "")
			{
				Clipboard.Clear();
				Clipboard.SetText(Text);
				ViewerElementArgs arg = new ViewerElementArgs(RMain.ClipboardReady, false, true);
				SetSatusGeneraltext(arg);
			}
		}

		/// <summary>
		/// printText only decides whether anything selected is to be printed. The printed lines
		/// themselves are rebuilt by prdExplorer_BeginPrint from the active view.
		/// </summary>
		private void Print(ListView lv, string documentname)
		{
			printText = "";
			PrintDialog printDialog = new PrintDialog();
			printDialog.UseEXDialog = true;
			if(printDialog.ShowDialog() == DialogResult.OK)
			{
				foreach(ListViewItem lvi in lv.Items)
				{
					if(lvi.Selected)
					{
						foreach(ListViewItem.ListViewSubItem lvs in lvi.SubItems)
						printText += lvs.Text + Mainoptions.TableFieldFormatter.ToString();
						printText = printText.Substring(0, printText.Length-1);//Remove last separator
						printText += '\n';
					}
				}

				if(printText != "")
				{
					System.Drawing.Printing.PrintDocument prd = new System.Drawing.Printing.PrintDocument();
					prd.BeginPrint += new System.Drawing.Printing.PrintEventHandler(prdExplorer_BeginPrint);
					prd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(prdExplorer_PrintPage);
					prd.DocumentName = documentname;
					// With OriginAtMargins, the coordinates used in PrintPage start at the
					// top-left corner of the margin area.
					prd.OriginAtMargins = true;
					prd.PrinterSettings = printDialog.PrinterSettings;
					if(Mainoptions.PrinterUsePreview)
					{
						// The preview dialog's settings are loaded before it is shown and saved
						// afterwards; printing only happens when the preview returns OK.
						PrintPreviewDialog dlg = Printer.LoadPrintPreview();
						dlg.Document = prd;
						dlg.UseAntiAlias = true;
						if(dlg.ShowDialog() == DialogResult.OK)
						{
							prd.Print();
						}
						Printer.SavePrintPreview(dlg);
					}
					else prd.Print();
				}
			}
		}

		/// <summary>
		/// Rebuilds printList from the selected rows of livDetail in Details status, and of
		/// livStatistics otherwise. Each entry is "caption~value", which PrintPage splits into two
		/// columns.
		/// </summary>
		private void prdExplorer_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			ListView livActiveView = null;
			ListViewGroup actGroup = null;
			printList.Clear();
			
			if(workstatus == Workstatus.Details) livActiveView = livDetail; else livActiveView = livStatistics;

			foreach (ListViewItem lvi in livActiveView.Items)

			{
				if(lvi.Selected)
				{
					// A lone "~" marks a change of group; it splits into two empty strings and
					// prints as a blank line.
					if(actGroup != lvi.Group)
					{
						actGroup = lvi.Group;
						printList.Add("~");
					}
					// Values of 60 characters or more are wrapped into 60-character pieces, and
					// continuation lines get a blank caption. A 130-character value gives pieces
					// of 60, 60 and 10.
					if(lvi.SubItems[1].Text.Length < 60) printList.Add(lvi.SubItems[0].Text + "~" + lvi.SubItems[1].Text); 
					else
					{
						//Text of the first line
						string i = lvi.SubItems[1].Text.Substring(0, 60);
						printList.Add(lvi.SubItems[0].Text + "~" + i);
						//Text of the next lines with blank item
						string j = lvi.SubItems[1].Text.Substring(60);
						// At most 21 continuation lines are added, so a value prints at most 22
						// lines (1320 characters).
						for(int t = 0; t <= 20; t++)
						{
							if(j.Length < 60)
							{
								printList.Add(" ~" + j);
								break;
							}
							i = j.Substring(0, 60);
							printList.Add(" ~" + i);
							j = j.Substring(60);
						}
					}

				}
			}
			// Resetting the page counter makes PrintPage recompute the page layout for this print
			// job.
			curPageNumber = 0;
		}
		private void prdExplorer_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;
			System.Drawing.Rectangle pageBounds = e.PageBounds;
			System.Drawing.Rectangle marginBounds = e.MarginBounds;

			Font printFont = new Font("Arial", 10);
			float lineHeigth = 14F;

			if(curPageNumber == 0)
			{
				// Page capacity is computed once per job: the 14-unit lines that fit in the margin
				// height, minus two. A margin height of 1000 gives (int)71.4 - 2 = 69 lines.
				maxPageItems = (int)(marginBounds.Height / lineHeigth) - 2;
				// This is the zero-based index of the last page: 150 entries at 69 per page give
				// 149 / 69 = 2, which means three pages.
				maxPageNumber = (printList.Count - 1) / maxPageItems;
			}
			
			int j = 0;
			string[] strSub;
			string strPrint;
			// Starts at the first entry of the current page, and stops after maxPageItems lines or
			// at the end of the list.
			for (int i = curPageNumber * maxPageItems; i < printList.Count; i++)
			{
				strPrint = printList[i];
				strSub = strPrint.Split('~');
				Point pPrint = new Point(0, (int)(lineHeigth * j));
				g.DrawString(strSub[0], printFont, System.Drawing.Brushes.Black, pPrint);
				// The value column starts one third of the way across the margin width.
				pPrint = new Point(marginBounds.Width / 3, (int)(lineHeigth * j));
				g.DrawString(strSub[1], printFont, System.Drawing.Brushes.Black, pPrint);
				j++;
				if(j >= maxPageItems)
				{
					break;
				}
			}
			// More pages are requested until the last page index has been printed; the counter
			// then moves on for the next call.
			if(curPageNumber < maxPageNumber) e.HasMorePages = true; else e.HasMorePages = false;
			curPageNumber++;
		}

		#endregion

		#region Search

		/// <summary>
		/// The selected result's Tag holds the tree node that was found. It is selected in
		/// trvCurrentFolder when that tree is enabled, otherwise in trvExplorer, and it also
		/// becomes currentNode.
		/// </summary>
		private void livSearch_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(livSearch.SelectedItems.Count > 0)
			{
				TreeView trv;
				if(trvCurrentFolder.Enabled) trv = trvCurrentFolder; else trv = trvExplorer;

				object node = livSearch.SelectedItems[0].Tag;
				trv.SelectedNode = (TreeNode)node;
				currentNode = (TreeNode)node;
			}
		}
		#endregion

		#region Register for keydowns in the searchAll textbox

		/// <summary>
		/// Pressing Enter in the search box runs the same handler as the search button.
		/// </summary>
		private void txtSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) 
				this.Explorer_Search_Click(sender, new System.EventArgs());
		}
		#endregion

		#region Serveral methods

		/// <summary>
		/// Ctrl+A selects every item in the list view that raised the event.
		/// </summary>
		private void liv_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.Control)
			{
				if(e.KeyCode == Keys.A)
				{
					ListView lv = (ListView)sender;
					foreach(ListViewItem lvi in lv.Items)
					{
						lvi.Selected = true;
					}
				}
			}
		}

		/// <summary>
		/// The order of the Add calls sets each image's index in imlExpXP, so inserting or
		/// reordering a call shifts every later index. Four icons can be replaced by PNG files in
		/// DefCompanyFolder, and the built-in resource is used when the file is absent. File names
		/// are appended to DefCompanyFolder directly, so it must end with a separator.
		/// </summary>
		private void LoadImages()
		{
			//Load images in imagelist
			imlExpXP.Images.Add(Properties.Resources.Hard_Drive);
			imlExpXP.Images.Add(Properties.Resources.CD_Drive);
			imlExpXP.Images.Add(Properties.Resources.Network_Drive);
			imlExpXP.Images.Add(Properties.Resources.DiskDrive);
			imlExpXP.Images.Add(Properties.Resources.Removable_Drive);
			imlExpXP.Images.Add(Properties.Resources.Monitor);
			if(File.Exists(General.DefCompanyFolder + "HT.png")) imlExpXP.Images.Add(Image.FromFile(General.DefCompanyFolder + "HT.png"));
										else imlExpXP.Images.Add(Properties.Resources.HT);
			if(File.Exists(General.DefCompanyFolder + "HT_Warning.png")) imlExpXP.Images.Add(Image.FromFile(General.DefCompanyFolder + "HT_Warning.png"));
										else imlExpXP.Images.Add(Properties.Resources.HT_Warning);
			imlExpXP.Images.Add(Properties.Resources.time);
			imlExpXP.Images.Add(Properties.Resources.Performance);
			imlExpXP.Images.Add(Properties.Resources.Calculation1_16);
			imlExpXP.Images.Add(Properties.Resources.Folder_Open);
			imlExpXP.Images.Add(Properties.Resources.Folder_Closed);
			imlExpXP.Images.Add(Properties.Resources.Classification);
			imlExpXP.Images.Add(Properties.Resources.Warning);
			if(File.Exists(General.DefCompanyFolder + "HT_XMWF_Green.png")) imlExpXP.Images.Add(Image.FromFile(General.DefCompanyFolder + "HT_XMWF_Green.png"));
										else imlExpXP.Images.Add(Properties.Resources.HT_XMWF_Green);
			imlExpXP.Images.Add(Properties.Resources.HT_MeasurementMultichannel);
			imlExpXP.Images.Add(Properties.Resources.HT_Multichannel);
			if(File.Exists(General.DefCompanyFolder + "HTGreen.png")) imlExpXP.Images.Add(Image.FromFile(General.DefCompanyFolder + "HTGreen.png"));
										else imlExpXP.Images.Add(Properties.Resources.HTGreen48px);
		}

		/// <summary>
		/// Sorts only the direct children of node by Text, in place, without recursing. Each
		/// position i is compared with every later position, scanning from the end, and the two
		/// nodes are swapped when they are out of order for the chosen direction.
		/// </summary>
		private void SortNodes(TreeNode node, bool ascending)
		{
			if(node.Nodes.Count >0)
			{
				TreeNode a = null;
				TreeNode b = null;
				int c,a2b;
				for(int i = 0; i < node.Nodes.Count; i++)
				{
					c = node.Nodes.Count;
					while(c > i)
					{
						--c;
						a = node.Nodes[i];
						b = node.Nodes[c];
						a2b = a.Text.CompareTo(b.Text);

						if((ascending && a2b > 0) || (!ascending && a2b < 0))
						{
							//switch nodes
							node.Nodes.Remove(a);
							node.Nodes.Remove(b);
							node.Nodes.Insert(i, b);
							node.Nodes.Insert(c, a);
						}
					}
				}

			}
		}
		#endregion

		#region Menubuttons

		private void File_New_Click(object sender, System.EventArgs e)
		{
			// Only after confirmation is the viewer reset, the title restored and the change flag
			// cleared.
			if(MessageBox.Show(RMain.NewViewer, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				viewer_Initialize();
				this.Text = startTitle;
				viewer.IsChanged = false;
			}
		}

		private void File_Open_Measurement_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog spdOpenDlg = new OpenFileDialog();
			spdOpenDlg.InitialDirectory = General.WorkingFolder;
			// Basic licences can only open .MWF files; other licences are also offered .xMWF.
			if(General.Licenstype == Intern.HTLicense.VersionType.Basic)
				spdOpenDlg.Filter = RMain.MWFFiles + " (*.MWF)|*.MWF";
			else
				spdOpenDlg.Filter = RMain.MWFFiles + " (*.MWF)|*.MWF|" + RMain.MWFilesXML + " (*.xMWF)|*.xMWF";

			if(spdOpenDlg.ShowDialog() == DialogResult.OK)
			{
				Measurement measurement = new Measurement(spdOpenDlg.FileName);
				DataExchange dataExchange = new DataExchange();
				Measurement.SaveFormat saveFormat = Measurement.SaveFormat.MWF;
				// FilterIndex is 1-based, and index 2 only exists in the two-entry filter, so XML
				// is chosen only when the .xMWF entry was picked.
				if(spdOpenDlg.FilterIndex == 2) saveFormat = Measurement.SaveFormat.XML;

				mitStatus_Progress.Size = new Size(200, 16);
				mitStatus_Progress.Minimum = 0;
				mitStatus_Progress.Maximum = 100;

				// Load runs synchronously; the progress bar widened above is hidden again once it
				// returns.
				measurement.Load(spdOpenDlg.FileName, saveFormat, dataExchange);
				

				mitStatus_Progress.Size = new Size(0, 16);

				// The measurement goes to the active viewer control, and each cast relies on
				// CurControl matching workstatus. In any other status the loaded measurement is
				// not added to a view.
				switch(workstatus)
				{
					case Workstatus.Linediagram:
				        	ViewerLine viewerLine = (ViewerLine)viewer.CurControl;
							viewerLine.AddMeasurement(measurement, null, null);
						break;

					case Workstatus.Table:
				        	ViewerTable viewerTable = (ViewerTable)viewer.CurControl;
							viewerTable.AddMeasurement(measurement, null);
						break;

					case Workstatus.Histogram:
				        	ViewerHisto viewerHisto = (ViewerHisto)viewer.CurControl;
							viewerHisto.AddMeasurement(measurement);
						break;

					case Workstatus.Classification:
				        	Intern.ViewerClassifikation viewerClassifikation = (Intern.ViewerClassifikation)viewer.CurControl;
							viewerClassifikation.AddMeasurement(measurement, (Channel)null);
						break;
				}
			}
		}

		private void File_Open_Archivs_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog spdOpenDlg = new OpenFileDialog();
			spdOpenDlg.Filter = RMain.ArchivFiles + "(*.HYW)|*.HYW";
			spdOpenDlg.InitialDirectory = General.ArchivFolder;

			if(spdOpenDlg.ShowDialog() == DialogResult.OK)
			{
				// The start file, title and change flag are only updated when viewer.Load reports
				// success.
				if(viewer.Load(spdOpenDlg.FileName, false))
				{
					startFile = spdOpenDlg.FileName;
					this.Text = startTitle + " : " + Utils.GetFilenameOnly(startFile, true);
					viewer.IsChanged = false;
					if(General.UseSelectedArchivFolder)
					{
						FileInfo fi = new FileInfo(spdOpenDlg.FileName);
						General.ArchivFolder = fi.DirectoryName;
						// The stored archive folder ends with a backslash in every case.
						if(!General.ArchivFolder.EndsWith("\\")) General.ArchivFolder = General.ArchivFolder + '\\';
					}
				}
			}
		}

        /// <summary>
        /// Loads the chosen table definition file and shows it modally in FrmTableDef.
        /// </summary>
        private void File_Open_Format_Table_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = RMain.Tableformat + "(*.TBF)|*.TBF";
			openFileDialog1.InitialDirectory = General.DefTBFFolder;

			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				Tabledefinition tableDef = new Tabledefinition(openFileDialog1.FileName);
				tableDef.Load();
				FrmTableDef frmTableDef = new FrmTableDef();
				frmTableDef.TableDef = tableDef;
				frmTableDef.ShowDialog();
			}
		}
		
		#endregion
	}
}
