/*
 * Implements a report page editor: a white panel scaled to the paper's aspect ratio holds picture,
 * table and text items that the user adds from the viewer's controls by menu, toolbar split button
 * or drag and drop, then selects, moves, sizes, reorders, prints, saves as a report file or
 * exports to PDF. All editing state lives in the Report object rep; the form turns mouse, key and
 * menu events into calls on it and repaints panReport, whose Paint handler draws the items in list
 * order. Page geometry flows from tbuLandscape_Click (aspect ratio and ruler paper sizes) into
 * FrmHTReport_Resize (panel size, position, zoom factor and ruler span), so orientation, unit and
 * margin changes go through that pair. Printing and PDF export temporarily swap each item's zoom
 * factor and restore it afterwards. Window placement and display options are written to a layout
 * XML file when the form closes and read back in the constructor before the geometry is computed.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using Hydrocom6.Intern;
using Hydrocom6.InternControls;
using System.Xml;

namespace Hydrocom6.Report
{
	/// <summary>
	/// Report layout editor.
	/// </summary>
	public class FrmHTReport : System.Windows.Forms.Form
	{
		#region Instance Variables

		// =========================
		// Instance Variables
		// =========================
        #region Instance and constants

		private			Intern.Viewer		v;
		/// <summary>
		/// True only while pDoc_PrintPage runs; panReport_Paint reads it to skip the margin and
		/// grid guides and to tell each item that it is drawing for the printer.
		/// </summary>
		private			bool				usePrinter	= false;
		/// <summary>
		/// File name appended to General.DefLayoutFolder; SaveProperties writes the editor's window
		/// and display settings there and LoadProperties reads them back.
		/// </summary>
		private const	string				layoutName	= "Report.xml";
		/// <summary>
		/// Holds the Graphics of the paint currently running; it is only usable inside
		/// panReport_Paint, because the paint event's Graphics belongs to that event.
		/// </summary>
		private			Graphics			g;
		/// <summary>
		/// The report model shared by every handler: its Items list, whose order is the drawing
		/// order, the selection, orientation, units, margins and zoom factor.
		/// </summary>
		private			Report				rep;

		#endregion
		#region Designer

		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.ToolStrip totMain;
		private System.Windows.Forms.ToolStripButton tbuNew;
		private System.Windows.Forms.ToolStripButton tbuOpen;
		private System.Windows.Forms.ToolStripButton tbuSave;
		private System.Windows.Forms.ToolStripButton tbuPrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tbuLayout;
		private System.Windows.Forms.ToolStripButton tbuRuler;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSplitButton tbuText;
		private System.Windows.Forms.ToolStripSplitButton tbuPicture;
		private System.Windows.Forms.ToolStripSplitButton tbuChart;
		private System.Windows.Forms.ToolStripSplitButton tbuTable;
		private System.Windows.Forms.ToolStripButton tbuDelete;
		private System.Windows.Forms.ToolStripButton tbuGrid;
		private System.Windows.Forms.ToolStripButton tbuLandscape;
		/// <summary>
		/// The page surface; FrmHTReport_Resize sizes and centres it inside panMain to the paper's
		/// aspect ratio, and items are drawn in its pixel coordinates.
		/// </summary>
		private System.Windows.Forms.Panel panReport;
		/// <summary>
		/// Rulers beside the page; besides drawing scales they supply the margin and print-area
		/// pixel widths used by PaintMargins and PaintGrid and the default position of new items.
		/// </summary>
		private Hydrocom6.InternControls.RulePanel rulePanelHorizontal;
		private Hydrocom6.InternControls.RulePanel rulePanelVertical;
		private System.Windows.Forms.MenuStrip menMain;
		private System.Windows.Forms.ToolStripMenuItem mitFile;
		private System.Windows.Forms.ToolStripMenuItem mitFile_New;
		private System.Windows.Forms.ToolStripMenuItem mitFile_Open;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mitFile_Save;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem mitFile_Print;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem mitFile_Cancel;
		private System.Windows.Forms.ToolStripMenuItem mitShow;
		private System.Windows.Forms.ToolStripMenuItem mitShow_Layout;
		private System.Windows.Forms.ToolStripMenuItem mitShow_Ruler;
		/// <summary>
		/// Toggles the four margin lines and shares mitShow_Grid_Click with tbuGrid, whereas
		/// mitShow_Grid toggles the dotted grid.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem mitShow_Margins;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem mitShow_Landscape;
		private System.Windows.Forms.ToolStripMenuItem mitObjects;
		private System.Windows.Forms.ToolStripMenuItem mitObjects_Text;
		private System.Windows.Forms.ToolStripMenuItem mitObjects_Picture;
		private System.Windows.Forms.ToolStripMenuItem mitObjects_Chart;
		private System.Windows.Forms.ToolStripMenuItem mitObjects_Table;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem mitObjects_Delete;
		private System.Windows.Forms.ToolStripMenuItem mitHelp;
		/// <summary>
		/// Chart icons indexed 0 for line charts, 1 for histograms and 2 for classification charts,
		/// matching the indexes LoadValues uses.
		/// </summary>
		private System.Windows.Forms.ImageList imlCharts;
		private System.Windows.Forms.Panel panMain;
		private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
		private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
		private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
		private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
		private System.Windows.Forms.ToolStripContentPanel ContentPanel;
		private System.Windows.Forms.StatusStrip statMain;
		private System.Windows.Forms.ToolStripStatusLabel mitStat_First;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel mitStat_PosTitle;
		private System.Windows.Forms.ToolStripStatusLabel mitStat_PosValues;
		private System.Windows.Forms.ToolStripStatusLabel mitStat_SizeTitle;
		private System.Windows.Forms.ToolStripStatusLabel mitStat_SizeValues;
		private System.Windows.Forms.ToolStripStatusLabel mitStat_ShowMessage;
		/// <summary>
		/// Clears the status message once its 10000 ms interval elapses; ft_OnShowMessage starts
		/// it.
		/// </summary>
		private System.Windows.Forms.Timer timReport;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem mitObjects_ToFront;
        private ToolStripMenuItem mitObjects_ToBack;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem mitObjects_Properties;
		private System.Windows.Forms.ToolStripMenuItem mitShow_Grid;
        private TableLayoutPanel tlpMain;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton tbuAlignLeft;
        private ToolStripButton tbuAlignCenter;
        private ToolStripButton tbuAlignRight;
        private ToolStripButton tbuAlignTop;
        private ToolStripButton tbuAlignBottom;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton tbuBack;
        private ToolStripButton tbuFront;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem mitObjects_Left;
        private ToolStripMenuItem mitObjects_Center;
        private ToolStripMenuItem mitObjects_Right;
        private ToolStripMenuItem mitObjects_Top;
        private ToolStripMenuItem mitObjects_Bottom;
		private System.Windows.Forms.ToolStripMenuItem mitFile_SavePDF;

		#endregion
		#endregion

		/// <summary>
		/// Order matters here: rep is created and wired first, LoadProperties restores the
		/// landscape check, units and margins before tbuLandscape_Click computes the aspect ratio
		/// and ruler sizes from them, LoadValues fills the add-object menus, and the final resize
		/// lays out the page.
		/// </summary>
		public FrmHTReport(Intern.Viewer v)
		{
			//
			// Required for Windows Form Designer support
			//
            rep = new Report();
            // The report reads its source controls from the parameter; the field v is only
            // assigned further down, and v_OnViewerChanged repeats this assignment whenever the
            // viewer changes.
            rep.ControlList = v.ControlList;
            // Items raise OnRedraw to have their rectangle repainted; report messages reach the
            // status bar through ft_OnShowMessage.
            rep.OnRedraw += new ReportItem.ItemEventHandler(OnRedraw);
            rep.OnShowMessage += new Hydrocom6.Intern.Viewer.ViewerEventHandler(ft_OnShowMessage);
            					
            InitializeComponent();

			// The form paints itself, repaints the whole client area on resize and does all
			// painting in WM_PAINT.
			SetStyle(ControlStyles.UserPaint|ControlStyles.ResizeRedraw|ControlStyles.AllPaintingInWmPaint,true);
			
			// Store current Viewer
			this.v					= v;
            // Keeps the add-object menus in step with the viewer's controls while the form is
            // open.
            v.OnViewerChanged       += new EventHandler(v_OnViewerChanged);
			LoadProperties();
			// The sender is the form, not a ToolStripButton, so tbuLandscape_Click copies the
			// restored menu check onto the toolbar button before computing aspect ratio and ruler
			// paper sizes.
			tbuLandscape_Click(this,new EventArgs());						
			LoadValues();
			// tbuLandscape_Click has already resized once; this repeats the layout after
			// LoadValues.
			FrmHTReport_Resize(this,new EventArgs());
		}
		/// <summary>
		/// Load Special Icon
		/// </summary>
		private void FrmHTReport_Load(object sender, System.EventArgs e)
		{
			Utils.LoadSpecialIcon(this);	
		}
        private void v_OnViewerChanged(object sender, EventArgs e)
        {
            // Rebuilds the menus from the new list; report items already on the page are left as
            // they are.
            rep.ControlList = v.ControlList;
            LoadValues();
        }
        /// <summary>
        /// Load all informations
        /// </summary>
        private void LoadValues()
        {
            // Each add-object category has a menu entry and a toolbar split button with identical
            // drop-down lists; both are emptied first so repeated calls do not duplicate entries.
            mitObjects_Chart.DropDownItems.Clear();
            tbuChart.DropDownItems.Clear();
			
            mitObjects_Picture.DropDownItems.Clear();
            tbuPicture.DropDownItems.Clear();

            mitObjects_Table.DropDownItems.Clear();
            tbuTable.DropDownItems.Clear();

            mitObjects_Text.DropDownItems.Clear();
            tbuText.DropDownItems.Clear();

		    try
		    {
			    // Line charts, histograms and classification charts all go under Chart with icons
			    // 0, 1 and 2; a control matching none of the six viewer types gets no entry.
			    foreach(Control c in rep.ControlList)
			    {					
				    if(c is ViewerLine)
				    {
					    ViewerLine item = (ViewerLine)c;
					    mitObjects_Chart.DropDownItems.Add(item.Title,imlCharts.Images[0],new EventHandler(mitOnClick));
                        tbuChart.DropDownItems.Add(item.Title,imlCharts.Images[0],new EventHandler(mitOnClick));
                        // The entry just added is the last one in the list; its Tag carries the
                        // viewer control, which mitOnClick hands to rep.CreateReportItem.
                        ToolStripItem tit = tbuChart.DropDownItems[tbuChart.DropDownItems.Count - 1];
                        tit.Tag = item;
                        ToolStripItem mit = mitObjects_Chart.DropDownItems[mitObjects_Chart.DropDownItems.Count - 1];
					    mit.Tag = item;
				    }

				    if(c is ViewerPicture)
				    {
					    ViewerPicture item = (ViewerPicture)c;
					    mitObjects_Picture.DropDownItems.Add(item.Title,null,new EventHandler(mitOnClick));
                        tbuPicture.DropDownItems.Add(item.Title,null,new EventHandler(mitOnClick));
                        ToolStripItem tip = tbuPicture.DropDownItems[tbuPicture.DropDownItems.Count - 1];
                        tip.Tag = item;
						ToolStripItem mip = mitObjects_Picture.DropDownItems[mitObjects_Picture.DropDownItems.Count - 1];
						mip.Tag = item;
				    }

				    if(c is ViewerTable)
				    {
					    ViewerTable item = (ViewerTable)c;
					    mitObjects_Table.DropDownItems.Add(item.Title,null,new EventHandler(mitOnClick));
                        tbuTable.DropDownItems.Add(item.Title,null,new EventHandler(mitOnClick));
                        ToolStripItem tta = tbuTable.DropDownItems[tbuTable.DropDownItems.Count - 1];
                        tta.Tag = item;
                        ToolStripItem mta = mitObjects_Table.DropDownItems[mitObjects_Table.DropDownItems.Count - 1];
					    mta.Tag = item;
				    }

				    if(c is ViewerText)
				    {
					    ViewerText item = (ViewerText)c;
					    mitObjects_Text.DropDownItems.Add(item.Title,null,new EventHandler(mitOnClick));
                        tbuText.DropDownItems.Add(item.Title,null,new EventHandler(mitOnClick));
					    ToolStripItem tti = tbuText.DropDownItems[tbuText.DropDownItems.Count - 1];
                        tti.Tag = item;
                        ToolStripItem mti = mitObjects_Text.DropDownItems[mitObjects_Text.DropDownItems.Count - 1];
					    mti.Tag = item;
				    }

				    if(c is ViewerHisto)
				    {
					    ViewerHisto item = (ViewerHisto)c;
					    mitObjects_Chart.DropDownItems.Add(item.Title,imlCharts.Images[1],new EventHandler(mitOnClick));
                        tbuChart.DropDownItems.Add(item.Title,imlCharts.Images[1],new EventHandler(mitOnClick));
                        ToolStripItem th = tbuChart.DropDownItems[tbuChart.DropDownItems.Count - 1];
                        th.Tag = item;
                        ToolStripItem mh = mitObjects_Chart.DropDownItems[mitObjects_Chart.DropDownItems.Count - 1];
					    mh.Tag = item;
				    }

				    if(c is ViewerClassifikation)
				    {
					    ViewerClassifikation item = (ViewerClassifikation)c;
					    string title = item.Title;
					    // A blank or whitespace-only title falls back to the control's Name so the
					    // entry does not appear empty.
					    if(title.Trim()=="")
						    title = item.Name;
					    mitObjects_Chart.DropDownItems.Add(title,imlCharts.Images[2],new EventHandler(mitOnClick));
                        tbuChart.DropDownItems.Add(title,imlCharts.Images[2],new EventHandler(mitOnClick));
                        ToolStripItem th = tbuChart.DropDownItems[tbuChart.DropDownItems.Count - 1];
                        th.Tag = item;
                        ToolStripItem mh = mitObjects_Chart.DropDownItems[mitObjects_Chart.DropDownItems.Count - 1];
					    mh.Tag = item;
				    }
			    }
		    }
		    catch
		    {
		    }
			// Table and Chart are disabled when there is nothing to pick, e.g. a viewer with only
			// text controls leaves both greyed; Text and Picture stay enabled because their main
			// click creates an item without choosing a control.
			mitObjects_Table.Enabled = tbuTable.Enabled = true;
			mitObjects_Chart.Enabled = tbuChart.Enabled = true;
			if(mitObjects_Table.DropDownItems.Count==0)
				mitObjects_Table.Enabled = tbuTable.Enabled = false;
			if(mitObjects_Chart.DropDownItems.Count==0)
				mitObjects_Chart.Enabled = tbuChart.Enabled = false;
        }
        /// <summary>
        /// Add Object from Click Event
        /// </summary>
        private void mitOnClick(object sender, EventArgs e)
        {
            // The sender is a drop-down entry built by LoadValues, with the viewer control in its
            // Tag.
            ToolStripItem mit = (ToolStripItem)sender;
            if(mit.Tag!=null)
            {
                // New items start at the top-left margin given by the rulers' FirstMargin values
                // with a 100 by 100 size; true is passed as the third argument, as for a fresh
                // drop in panReport_DragDrop.
                Rectangle r = new Rectangle(rulePanelHorizontal.FirstMargin,rulePanelVertical.FirstMargin,100,100);
                ReportItem rct = rep.CreateReportItem(r,mit.Tag,true);
				// Updates command states and the status bar for whatever rep now holds as
				// selected.
				SetSelItem();
                panReport.Refresh();
            }
        }

		private void SaveValues()
		{
		}

        private void mitFile_Cancel_Click(object sender, System.EventArgs e)
		{
			// Close still raises FormClosing, which asks about unsaved items and saves the layout
			// again if closing goes ahead.
			SaveProperties();
			Close();
		}
		private void FrmHTReport_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Uses the language-specific help file under the application folder when it exists,
			// otherwise the generic file; both open the same topic id.
			if(!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm"))
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10178");
			else
                Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10178");
		}

		private void FrmHTReport_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// F1 and the caption help button end in the same help lookup.
			FrmHTReport_HelpButtonClicked(this,new CancelEventArgs());
		}

		/// <summary>
		/// ReportItem request a redraw
		/// </summary>
		/// <param name="e"></param>
		private void OnRedraw(ItemEventArgs e)
		{
			// Only the item's rectangle is invalidated, so a move or resize repaints just that
			// area; SetSelItem then refreshes the command states and the position and size text.
			panReport.Invalidate(e.ItemRectangle);
			SetSelItem();
		}
		/// <summary>
		/// Paint Event
		/// </summary>
		private void panReport_Paint(object sender, PaintEventArgs e)
		{
			// Also called directly by pDoc_PrintPage with the printer's Graphics, in which case
			// usePrinter is true.
			g		= e.Graphics;
			// When printing, margins and grid are skipped. Margins are drawn before the grid, and
			// PaintMargins recalculates both rulers, so with margins shown the grid uses freshly
			// calculated ruler values.
			if(!usePrinter)
			{
				// Show Lines
				if(mitShow_Margins.Checked)
					PaintMargins(g);
				if(mitShow_Grid.Checked)
					PaintGrid(g);
			}
			// Draw Items
			foreach(ReportItem o in rep.Items)			
			{
				// Items are drawn in list order, so later items cover earlier ones; only pictures,
				// tables and text are drawn here, each told whether the target is the printer.
				if(o is ReportPicture)
				{
					ReportPicture item	= (ReportPicture)o;
					item.Draw(g,usePrinter);
				}
					
				if(o is ReportTable)
				{
					ReportTable item	= (ReportTable)o;
					item.Draw(g,usePrinter);
				}
					
				if(o is ReportText)
				{
					ReportText item		= (ReportText)o;
					item.Draw(g,usePrinter);
				}
			}
		}
        /// <summary>
        /// Mousemove Event
        /// </summary>
        private void panReport_MouseMove(object sender, MouseEventArgs e)
		{
			Point pt = new Point(e.X,e.Y);
            // Every item receives the pointer position through Move; each one that returns true
            // rewrites the status bar, so with several the last in list order is shown.
            foreach (ReportItem ri in rep.Items)
            {
                if (ri.Move(pt))
                {
                    // Values are shown raw in millimetre mode; in inch mode each is divided by
                    // 25.4 and rounded to two places, e.g. X = 50 gives 1.97, and the pair
                    // separator changes from a comma to a semicolon.
                    if (!rep.UseInches)
                    {
                        mitStat_PosValues.Text = ri.X.ToString() + "," + ri.Y.ToString();
                        mitStat_SizeValues.Text = ri.Width.ToString() + "," + ri.Height.ToString();
                    }
                    else
                    {
                        string x = System.Math.Round(ri.X / 25.4, 2).ToString();
                        string y = System.Math.Round(ri.Y / 25.4, 2).ToString();
                        mitStat_PosValues.Text = x + ";" + y;
                        x = System.Math.Round(ri.Width / 25.4, 2).ToString();
                        y = System.Math.Round(ri.Height / 25.4, 2).ToString();
                        mitStat_SizeValues.Text = x + ";" + y;
                    }
                }
            }
		}
        /// <summary>
        /// Mousedown
        /// </summary>
        private void panReport_MouseDown(object sender, MouseEventArgs e)
		{
			// This handler is also wired to the toolstrip content panel around the page, so
			// FindObject then receives that panel's coordinates.
			object item = rep.FindObject(e);
			if(item!=null)
			{
				ReportItem ItemNew = (ReportItem)item;
				ItemNew.IsSelected = true;
				if(!rep.UseInches)
				{
					mitStat_PosValues.Text = ItemNew.X.ToString() + "," + ItemNew.Y.ToString();
					mitStat_SizeValues.Text = ItemNew.Width.ToString() + "," + ItemNew.Height.ToString();
				}
				else
				{
					string x = System.Math.Round(ItemNew.X / 25.4,2).ToString();
					string y = System.Math.Round(ItemNew.Y / 25.4,2).ToString();
					mitStat_PosValues.Text = x + ";" + y;
					x = System.Math.Round(ItemNew.Width / 25.4,2).ToString();
					y = System.Math.Round(ItemNew.Height / 25.4,2).ToString();
					mitStat_SizeValues.Text = x + ";" + y;
				}
				// Item already selected?
				if(rep.SelectedItem!=null && rep.SelectedItem!=ItemNew)
				{
					rep.SelectedItem.IsSelected = false;
				}
				rep.SelectedItem	= ItemNew;
					
			}
			else
			{
				// Deselect current
				if(rep.SelectedItem!=null)
				{
					rep.SelectedItem.IsSelected = false;
					mitStat_PosValues.Text	= "";
					mitStat_SizeValues.Text	= "";
                    rep.SelectedItem = null;
                }
			}
			// Runs in both cases so the item commands follow the new selection.
			SetSelItem();
		}
		/// <summary>
		/// Mouseup
		/// </summary>
		private void panReport_MouseUp(object sender, MouseEventArgs e)
		{
			Point p = new Point(e.X,e.Y);
			// Dragging 
            this.Cursor = Cursors.Default;
            // Ends every drag and resize in progress, not only the selected item's, and repaints
            // each affected item's area through OnRedraw.
            foreach (ReportItem ri in rep.Items)
            {
                if (ri.IsDragging)
                {
                    ri.IsDragging = false;
                    // Redraw Dragging
                    OnRedraw(new ItemEventArgs(this, ri.DrawArea));
                }
                if (ri.IsSizing)
                {
                    ri.IsSizing = false;
                    // Redraw Sizing
                    OnRedraw(new ItemEventArgs(this, ri.DrawArea));
                }
            }
		}
        /// <summary>
        /// Mouse double click
        /// </summary>
        private void panReport_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// With no item under the pointer, OpenProperties receives null and opens the page
			// layout dialog instead.
			object item = rep.FindObject(e);
            OpenProperties(item);
		}
        /// <summary>
        /// Resize
        /// </summary>
        private void FrmHTReport_Resize(object sender, EventArgs e)
        {
            // Calculate Aspectratio
            try
            {
                if (General.Mainoptions.UseEventprotocol)
                    HTTracer.Writeln("1 " + panMain.ToString());
                // The 6 pixels leave a 3-pixel border on each side; with the ruler shown another
                // 20 pixels per axis are reserved and the page origin moves to (23, 23).
                int w = panMain.Width - 6;
                int h = panMain.Height - 6;
                Point margin = new Point(3, 3);
                // panMain first check available space
                if (mitShow_Ruler.Checked)
                {
                    w -= 20;
                    h -= 20;
                    margin = new Point(23, 23);
                }
                // Aspectratio is height over width. Example with panMain 600 by 500 and ruler on:
                // w = 574, h = 474, apr = 0.826; the portrait ratio 1.414 exceeds it, so the page
                // is height-bound with height 474 and width (int)(474 / 1.414) = 335.
                double apr = (double)h / (double)w;
                if (apr >= rep.Aspectratio)
                {
                    // Size in WIDTH
                    panReport.Width = w;
                    panReport.Height = (int)(rep.Aspectratio * (double)w);
                }
                else
                {
                    panReport.Height = h;
                    panReport.Width = (int)((double)h * (1.0 / rep.Aspectratio));
                }
                // Calculate where to paint					
                panReport.Location = new Point(margin.X + (w / 2 - panReport.Width / 2), margin.Y + (h / 2 - panReport.Height / 2));
                // Zoomfactor
                if (rep.IsLandscape)
                    rep.Zoomfaktor = panReport.Width / 297.0;
                else
                    rep.Zoomfaktor = panReport.Width / 210.0;
                // Rulepicture
                rulePanelHorizontal.StartValue = panReport.Location.X;
                // Zoomfaktor, set just above, is page pixels per paper unit, width over 297 in
                // landscape or 210 in portrait; the example gives 335 / 210 = 1.595. The rulers
                // then span the page's pixel extent.
                rulePanelHorizontal.EndValue = panReport.Width + panReport.Location.X;
                rulePanelVertical.StartValue = panReport.Location.Y;
                rulePanelVertical.EndValue = panReport.Location.Y + panReport.Height;
                panReport.Refresh();
            }
            catch (Exception exc)
            {
                // Errors during layout are logged rather than shown to the user.
                HTErrorHandler.Writeln(exc);
            }
        }
        /// <summary>
        /// Show / Hide Ruler
        /// </summary>
        private void mitShow_Ruler_Click(object sender, EventArgs e)
        {
            // The clicked control has already toggled itself through CheckOnClick; its state is
            // copied to the other one, and a call from code, whose sender is not a button, copies
            // the menu state onto the button.
            if (sender is ToolStripButton)
            {
                ToolStripButton tb = (ToolStripButton)sender;
                mitShow_Ruler.Checked = tb.Checked;
            }
            else
                tbuRuler.Checked = mitShow_Ruler.Checked;
            // Both rulers show or hide together, then the resize recomputes the page area with or
            // without the 20-pixel ruler strip.
            rulePanelVertical.Visible = rulePanelHorizontal.Visible = mitShow_Ruler.Checked;
            FrmHTReport_Resize(this, new EventArgs());
        }
        /// <summary>
        /// Show Margins
        /// </summary>
        private void mitShow_Grid_Click(object sender, EventArgs e)
        {
            // Same sync pattern as mitShow_Ruler_Click, here for the margin lines; only a repaint
            // follows because no geometry changes.
            if (sender is ToolStripButton)
            {
                ToolStripButton tb = (ToolStripButton)sender;
                mitShow_Margins.Checked = tb.Checked;
            }
            else
                tbuGrid.Checked = mitShow_Margins.Checked;
            panReport.Refresh();
        }
        /// <summary>
        /// Show Grid
        /// </summary>
        /// <param name="g">Graphics</param>
        private void PaintGrid(Graphics g)
        {
            Pen p = new System.Drawing.Pen(Color.Blue);
            p.DashStyle = DashStyle.Dot;
            // Sections
            int vsecs = rulePanelVertical.Sections;
            int vsw = rulePanelVertical.SectionWidth;
            int hsecs = rulePanelHorizontal.Sections;
            int hsw = rulePanelHorizontal.SectionWidth;
            // Fine
            if (rep.UseFineGrid)
            {
                // The fine grid doubles the count and halves the spacing with integer division,
                // e.g. a section width of 11 becomes 5.
                vsecs *= 2;
                vsw /= 2;
                hsecs *= 2;
                hsw /= 2;
            }

            // At most 200 lines per direction, each drawn only while its offset stays inside the
            // print width. With SectionWidth 8, FirstMarginWidth 15 and PrintWidth 200, horizontal
            // lines are drawn for i = 1 to 24, the last at 15 + 192 = 207.
            for (int i = 1; i <= 200; i++)
            {
                if (i * vsw + rulePanelVertical.FirstMarginWidth < rulePanelVertical.PrintWidth + rulePanelVertical.FirstMarginWidth)
                {
                    g.DrawLine(p, rulePanelHorizontal.FirstMarginWidth, i * vsw + rulePanelVertical.FirstMarginWidth, rulePanelHorizontal.FirstMarginWidth + rulePanelHorizontal.PrintWidth, i * vsw + rulePanelVertical.FirstMarginWidth);
                }
            }
            // Vertical lines use the horizontal ruler's spacing and span the print height between
            // the vertical ruler's margins.
            for (int i = 1; i <= 200; i++)
            {
                if (rulePanelHorizontal.FirstMarginWidth + i * hsw < rulePanelHorizontal.PrintWidth + rulePanelHorizontal.FirstMarginWidth)
                {
                    g.DrawLine(p, rulePanelHorizontal.FirstMarginWidth + i * hsw, rulePanelVertical.FirstMarginWidth, rulePanelHorizontal.FirstMarginWidth + i * hsw, rulePanelVertical.FirstMarginWidth + rulePanelVertical.PrintWidth);
                }
            }
        }
        /// <summary>
        /// Show Margins
        /// </summary>
        /// <param name="g">Graphics</param>
        private void PaintMargins(Graphics g)
        {
            Pen p = new System.Drawing.Pen(Color.Blue);
            p.DashStyle = DashStyle.Dot;
            // Ruler
            rulePanelHorizontal.Calculate();
            rulePanelVertical.Calculate();
            // 1 Horizontal
            g.DrawLine(p, 0, rulePanelVertical.FirstMarginWidth, panReport.Width, rulePanelVertical.FirstMarginWidth);
            // 1 Vertical
            g.DrawLine(p, rulePanelHorizontal.FirstMarginWidth, 0, rulePanelHorizontal.FirstMarginWidth, panReport.Height);
            // 2 Vertical
            g.DrawLine(p, rulePanelHorizontal.FirstMarginWidth + rulePanelHorizontal.PrintWidth, 0, rulePanelHorizontal.FirstMarginWidth + rulePanelHorizontal.PrintWidth, panReport.Height);
            // 2 horizontal
            g.DrawLine(p, 0, rulePanelVertical.FirstMarginWidth + rulePanelVertical.PrintWidth, panReport.Width, rulePanelVertical.FirstMarginWidth + rulePanelVertical.PrintWidth);
        }

        private void tbuLandscape_Click(object sender, EventArgs e)
        {
            // Same sync pattern as the ruler toggle: a button sender copies to the menu item, any
            // other sender copies the menu check onto the button.
            if (sender is ToolStripButton)
            {
                ToolStripButton tb = (ToolStripButton)sender;
                mitShow_Landscape.Checked = tb.Checked;
            }
            else
                tbuLandscape.Checked = mitShow_Landscape.Checked;

            rep.IsLandscape = mitShow_Landscape.Checked;
            // Aspect ratios are paper height over width from the sizes set here: landscape 210 /
            // 297 = 0.7071 or 216 / 279 = 0.7742 in inch mode, portrait the inverses 297 / 210 =
            // 1.4143 and 279 / 216 = 1.2917.
            if (rep.IsLandscape)
            {
                // In inch mode the rulers receive paper sizes 216 by 279 instead of 210 by 297.
                if (!rep.UseInches)
                {
                    rep.Aspectratio = 0.7070707070707071;
                    rulePanelHorizontal.PaperSize = 297;
                    rulePanelVertical.PaperSize = 210;
                }
                else
                {
                    rep.Aspectratio = 0.7741935483870968;
                    rulePanelHorizontal.PaperSize = 279;
                    rulePanelVertical.PaperSize = 216;
                }
            }
            else
            {
                if (!rep.UseInches)
                {
                    rep.Aspectratio = 1.4142857142857144;
                    rulePanelHorizontal.PaperSize = 210;
                    rulePanelVertical.PaperSize = 297;
                }
                else
                {
                    rep.Aspectratio = 1.2916666666666667;
                    rulePanelHorizontal.PaperSize = 216;
                    rulePanelVertical.PaperSize = 279;
                }
            }
            // Every orientation or unit change ends here so panel size, zoom factor and rulers
            // match the new ratio.
            FrmHTReport_Resize(this, new EventArgs());
        }

        private void panReport_DragEnter(object sender, DragEventArgs e)
        {
            // A viewer control dragged in under the "Viewer" format is accepted as a copy.
            if (e.Data.GetDataPresent("Viewer"))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // Only 1 file?
                    string[] fl = (string[])e.Data.GetData(DataFormats.FileDrop);
                    // A file drop is accepted as a move only for exactly one file with one of the
                    // listed image extensions, compared in upper case so .jpg and .JPG both match;
                    // other file drops leave e.Effect as it came in.
                    if (fl.Length == 1)
                    {
                        // Picture files only
                        FileInfo f = new FileInfo(fl[0]);
                        string s = f.Extension.ToUpper();
                        if (s == ".BMP" ||
                            s == ".PNG" || 
                            s == ".GIF" ||
                            s == ".JPG" || 
                            s == ".WMF" ||
                            s == ".JPEG")
                        {
                            e.Effect = DragDropEffects.Move;
                        }
                    }
                }
                else
                    e.Effect = DragDropEffects.None;
        }

        private void panReport_DragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent("Viewer") && !e.Data.GetDataPresent(DataFormats.FileDrop))
                return;
            bool NewObject = true;
            if (e.Data.GetDataPresent("Viewer"))
            {
                object obj = e.Data.GetData("Viewer");
                if (obj is ViewerHisto || obj is ViewerLine || obj is ViewerPicture || obj is ViewerTable || obj is ViewerText || obj is ViewerClassifikation)
                {
                    // Drop coordinates are screen-based; subtracting the form and page locations
                    // plus a fixed vertical offset of 77 and dividing by Zoomfaktor gives report
                    // units. Example: e.X = 500, form X = 100, page X = 143, zoom 1.595 gives
                    // (int)(257 / 1.595) = 161.
                    int x = (int)((e.X - Location.X - panReport.Location.X) / rep.Zoomfaktor);
                    int y = (int)((e.Y - Location.Y - panReport.Location.Y - 77) / rep.Zoomfaktor);
                    Rectangle r = new Rectangle(x, y, 100, 100);
                    // Overwrite older objects only at first position after coming from the chooser
                    if (General.Overwrite)
                    {
                        // With General.Overwrite set, the first item under the drop point is
                        // removed and its area, converted back to report units, becomes the new
                        // rectangle, and false instead of true is passed to CreateReportItem.
                        foreach (ReportItem oi in rep.Items)
                        {
                            // Contains works in page pixels, so the point in report units is
                            // scaled back up by Zoomfaktor.
                            if (oi.Contains(new Point((int)(x * rep.Zoomfaktor), (int)(y * rep.Zoomfaktor))))
                            {
                                // get the rect
                                r = new Rectangle((int)(oi.Area.X / rep.Zoomfaktor), (int)(oi.Area.Y / rep.Zoomfaktor),
                                    (int)(oi.Area.Width / rep.Zoomfaktor), (int)(oi.Area.Height / rep.Zoomfaktor));
                                NewObject = false;
                                rep.Items.Remove(oi);
                                // Leaving the loop right after Remove stops the foreach from
                                // continuing over a list it has just modified, which would throw.
                                break;
                            }
                        }
                    }
                    ReportItem ri = rep.CreateReportItem(r, obj, NewObject);
                    panReport.Refresh();
                    SetSelItem();
                }
            }
            else
            {
                // Files
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // Only 1 file?
                    string[] fl = (string[])e.Data.GetData(DataFormats.FileDrop);
                    if (fl.Length == 1)
                    {
                        FileInfo f = new FileInfo(fl[0]);
                        string s = f.Extension.ToUpper();
                        if (s == ".BMP" ||
                            s == ".PNG" ||
                            s == ".GIF" ||
                            s == ".JPG" ||
                            s == ".WMF" ||
                            s == ".JPEG")
                        {
                            // Dropped image files are placed at the top-left margin with a 100 by
                            // 100 size, not at the drop point.
                            Rectangle r = new Rectangle(rulePanelHorizontal.FirstMargin,	//Left
                                rulePanelVertical.FirstMargin,	//Top
                                100,
                                100);
                            ReportPicture rp = new ReportPicture(rep.Zoomfaktor, r, ReportItem.ViewerType.None);
                            // The picture is built here rather than through rep, so it is
                            // subscribed to OnRedraw here to have its changes repaint the panel.
                            rp.OnRedraw += new ReportItem.ItemEventHandler(OnRedraw);
                            // The loaded image is copied into a new Bitmap and then disposed, so
                            // the item keeps its own copy and the file is not held open.
                            using (Image img = Image.FromFile(f.FullName))
                                rp.Image = new Bitmap(img);
                            rep.AddItem(rp);
                            SetSelItem();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Menu Layout
        /// </summary>
        private void mitShow_Layout_Click(object sender, System.EventArgs e)
        {
            // The dialog edits rep directly; after OK its margins and units are pushed to the
            // rulers and the orientation checks are refreshed from rep.
            FrmReportProperties frm = new FrmReportProperties(rep);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                rulePanelHorizontal.Inches = rep.UseInches;
                rulePanelHorizontal.FirstMargin = (int)rep.PageMargins.Left;
                rulePanelHorizontal.SecondMargin = (int)rep.PageMargins.Right;

                rulePanelVertical.Inches = rep.UseInches;
                rulePanelVertical.FirstMargin = (int)rep.PageMargins.Top;
                rulePanelVertical.SecondMargin = (int)rep.PageMargins.Bottom;

                mitShow_Landscape.Checked = tbuLandscape.Checked = rep.IsLandscape;
                // The sender is the form, so the menu check set just above is kept while aspect
                // ratio, ruler paper sizes and page geometry are recomputed.
                tbuLandscape_Click(this, e);
                panReport.Refresh();
            }
        }

        private void mitObjects_Text_Click(object sender, System.EventArgs e)
        {
            // Placement of the new item is left to rep; SetSelItem updates the commands for
            // whatever rep holds as selected afterwards.
            ReportItem Rttm = rep.CreateTextItem();
			SetSelItem();
        }

		private void mitObjects_Picture_Click(object sender, System.EventArgs e)
		{
            // The Picture and Chart commands both create picture items and differ only in the
            // viewer type passed.
            ReportItem Rptm = rep.CreatePictureItem(ReportItem.ViewerType.Picture);
			SetSelItem();
		}

		private void mitObjects_Chart_Click(object sender, System.EventArgs e)
		{
            ReportItem Rttm = rep.CreatePictureItem(ReportItem.ViewerType.Chart);
			SetSelItem();
		}

		private void mitObjects_Table_Click(object sender, System.EventArgs e)
		{
			ReportItem Rttm = rep.CreateTableItem();
			SetSelItem();
		}
        private void timReport_Tick(object sender, System.EventArgs e)
        {
            // Clears the message when the timer interval elapses after ft_OnShowMessage.
            mitStat_ShowMessage.Text = "";
        }
        /// <summary>
        /// Eventhandler for Show Message
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ft_OnShowMessage(object sender, Hydrocom6.Intern.ViewerElementArgs e)
        {
            mitStat_ShowMessage.Text = e.Message;
            // Enabling the timer starts the countdown after which timReport_Tick clears this text.
            timReport.Enabled = true;
        }
        /// <summary>
        /// Save Layout
        /// </summary>
        private void SaveProperties()
        {
            XmlTextWriter tw = null;
            string p = General.DefLayoutFolder + layoutName;

            if (File.Exists(p))
                File.Delete(p);
            try
            {
                tw = new XmlTextWriter(p, System.Text.Encoding.UTF32);
                // Elements are written in a fixed order that LoadProperties reads back by
                // position: Location, ShowRuler, ShowMargins, Landscape, ShowGrid, FineGrid,
                // USLetter, Bottom, Top, Left, Right, UseInches; any added or reordered element
                // must be mirrored there.
                tw.WriteStartElement("Report");
                tw.WriteAttributeString("Version", General.Versionnumber.ToString());
                // Location
                tw.WriteStartElement("Location");
                // The four Location attributes X, Y, Width and Height are read back by attribute
                // index 0 to 3.
                tw.WriteAttributeString("X", this.Location.X.ToString());
                tw.WriteAttributeString("Y", this.Location.Y.ToString());
                tw.WriteAttributeString("Width", this.Width.ToString());
                tw.WriteAttributeString("Height", this.Height.ToString());
                tw.WriteEndElement();					// Location
                tw.WriteElementString("ShowRuler", mitShow_Ruler.Checked.ToString());
                tw.WriteElementString("ShowMargins", mitShow_Margins.Checked.ToString());
                tw.WriteElementString("Landscape", mitShow_Landscape.Checked.ToString());
                tw.WriteElementString("ShowGrid", mitShow_Grid.Checked.ToString());
                tw.WriteElementString("FineGrid", rep.UseFineGrid.ToString());
                tw.WriteElementString("USLetter", rep.USLetter.ToString());
                tw.WriteElementString("Bottom", rep.PageMargins.Bottom.ToString());
                tw.WriteElementString("Top", rep.PageMargins.Top.ToString());
                tw.WriteElementString("Left", rep.PageMargins.Left.ToString());
                tw.WriteElementString("Right", rep.PageMargins.Right.ToString());
                tw.WriteElementString("UseInches", rep.UseInches.ToString());
                tw.WriteEndElement();					// Report
                tw.Close();
            }
            catch (Exception ex)
            {
                if (tw != null)
                    tw.Close();
                // On failure the writer is closed and the error is shown to the user.
                HTErrorHandler.Show(ex);
            }
        }
        /// <summary>
        /// Load Layout
        /// </summary>
        private void LoadProperties()
        {
            // Without a layout file the designer defaults stay in place.
            string p = General.DefLayoutFolder + layoutName;
            if (!File.Exists(p))
                return;
            XmlDocument dd = new XmlDocument();
            dd.XmlResolver = null;
            dd.Load(p);
            XmlReader tr = null;
            try
            {
                int x, y;
                tr = XmlReader.Create(p);
                XmlNode lo;
                // The whole file is loaded into dd, and ReadNode builds the Report element from a
                // separate reader over the same file; its children are then read by position.
                XmlNode sr = dd.ReadNode(tr); // Mainnode
                // Window
                lo = sr.ChildNodes[0];
                x = System.Convert.ToInt32(lo.Attributes[0].InnerText);
                y = System.Convert.ToInt32(lo.Attributes[1].InnerText);
                this.Width = System.Convert.ToInt32(lo.Attributes[2].InnerText);
                this.Height = System.Convert.ToInt32(lo.Attributes[3].InnerText);
                // A negative saved position resets the form to 0,0 with a size of 400 by 400.
                if (x < 0 || y < 0)
                {
                    x = 0;
                    y = 0;
                    this.Width = 400;
                    this.Height = 400;
                }
                Location = new Point(x, y);

                // tbuGrid and mitShow_Margins share the margins flag; setting mitShow_Grid raises
                // its CheckedChanged, which stores the value in rep.ShowGrid and repaints.
                tbuRuler.Checked = mitShow_Ruler.Checked = System.Convert.ToBoolean(sr.ChildNodes[1].InnerText);
                tbuGrid.Checked = mitShow_Margins.Checked = System.Convert.ToBoolean(sr.ChildNodes[2].InnerText);
                tbuLandscape.Checked = mitShow_Landscape.Checked = System.Convert.ToBoolean(sr.ChildNodes[3].InnerText);
                mitShow_Grid.Checked = System.Convert.ToBoolean(sr.ChildNodes[4].InnerText);
                rep.UseFineGrid = System.Convert.ToBoolean(sr.ChildNodes[5].InnerText);
                // These count guards let shorter files load: USLetter needs more than 6 children,
                // margins and units more than 7.
                if (sr.ChildNodes.Count > 6)
                    rep.USLetter = System.Convert.ToBoolean(sr.ChildNodes[6].InnerText);

                if (sr.ChildNodes.Count > 7)
                {
                    rep.PageMargins.Bottom = System.Convert.ToInt32(sr.ChildNodes[7].InnerText);
                    rep.PageMargins.Top = System.Convert.ToInt32(sr.ChildNodes[8].InnerText);
                    rep.PageMargins.Left = System.Convert.ToInt32(sr.ChildNodes[9].InnerText);
                    rep.PageMargins.Right = System.Convert.ToInt32(sr.ChildNodes[10].InnerText);
                    rep.UseInches = System.Convert.ToBoolean(sr.ChildNodes[11].InnerText);
                }
                // Margins are copied to the rulers whether or not the file held them, so shorter
                // files keep rep's current values.
                rulePanelHorizontal.FirstMargin = (int)rep.PageMargins.Left;
                rulePanelHorizontal.SecondMargin = (int)rep.PageMargins.Right;
                rulePanelVertical.FirstMargin = (int)rep.PageMargins.Top;
                rulePanelVertical.SecondMargin = (int)rep.PageMargins.Bottom;
                rulePanelHorizontal.Inches = rulePanelVertical.Inches = rep.UseInches;
                tr.Close();
            }
            catch (Exception exc)
            {
                if (tr != null)
                    tr.Close();
                // Errors are shown to the user after the reader is closed.
                HTErrorHandler.Show(exc);
            }
        }

        #region Key and Mouse

        /// <summary>
        /// Runs for every close, including mitFile_Cancel_Click. With items on the page the user is
        /// asked to save: Yes opens a save dialog whose cancellation keeps the form open, Cancel
        /// keeps it open, No closes without saving the report; the layout is saved only when
        /// closing goes ahead.
        /// </summary>
        private void FrmHTReport_FormClosing(object sender, FormClosingEventArgs e)
		{
            if (rep.Items.Count > 0)
            {
                DialogResult dr = MessageBox.Show(Resources.RMain.SaveReport, this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dr == DialogResult.Yes)
                {
                    SaveFileDialog d = new SaveFileDialog();
                    d.Filter = Resources.RMain.ArchivFiles + " (*.HPT)|*.HPT";
                    d.InitialDirectory = General.ArchivFolder;
                    if (d.ShowDialog() == DialogResult.OK)
                    {
                        rep.Save(d.FileName);
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                if (dr == DialogResult.Cancel || dr == DialogResult.Ignore)
                {
                    e.Cancel = true;
                    return;
                }
            }
			// Layout only if OK
			SaveProperties();
		}
        /// <summary>
        /// Delete Item
        /// </summary>
        private void mitObjects_Delete_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Only the selected item is removed, and the menu and toolbar delete commands are
                // disabled afterwards.
                if (rep.SelectedItem != null)
                {
                    rep.Items.Remove(rep.SelectedItem);
                    panReport.Refresh();
                    tbuDelete.Enabled = mitObjects_Delete.Enabled = false;
                }
            }
            catch
            {
            }
        }
        private void mitFile_Print_Click(object sender, System.EventArgs e)
		{
            // The form is TopMost from the designer; it is lowered while the print dialogs are
            // shown and raised again at the end.
            TopMost = false;
			PrintDialog pDlg = new PrintDialog();
			pDlg.UseEXDialog = true;
			pDlg.AllowSelection = false;
			PrintDocument pDoc = new PrintDocument();
			pDlg.Document = pDoc;
			// Colour and orientation are set both on the document's page settings and on its
			// printer settings' defaults.
			pDoc.DefaultPageSettings.Color = Hydrocom6.Intern.General.Mainoptions.PrinterUseColors;
			pDoc.DefaultPageSettings.Landscape = rep.IsLandscape;

			pDoc.PrinterSettings.DefaultPageSettings.Color = Hydrocom6.Intern.General.Mainoptions.PrinterUseColors;
			pDoc.PrinterSettings.DefaultPageSettings.Landscape = rep.IsLandscape;
			if(pDlg.ShowDialog()==DialogResult.OK)
			{				
				// The page handler is attached only after the user confirms the printer dialog.
				pDoc.PrintPage += new PrintPageEventHandler(pDoc_PrintPage);
				// With preview enabled, printing happens only if the preview dialog returns OK;
				// Printer.SavePrintPreview is called either way.
				if(Intern.General.Mainoptions.PrinterUsePreview)
				{
					PrintPreviewDialog pp = Printer.LoadPrintPreview();
					pp.Document = pDoc;
					pp.UseAntiAlias = true;
					if(pp.ShowDialog()== DialogResult.OK)
					{
						pDoc.DefaultPageSettings.Color = Intern.General.Mainoptions.PrinterUseColors;
						pDoc.PrinterSettings.DefaultPageSettings.Color = Intern.General.Mainoptions.PrinterUseColors;
						pDoc.Print();
					}
					Printer.SavePrintPreview(pp);
				}
				else
				{
					pDoc.DefaultPageSettings.Color = Intern.General.Mainoptions.PrinterUseColors;
					pDoc.PrinterSettings.DefaultPageSettings.Color = Intern.General.Mainoptions.PrinterUseColors;
					pDoc.Print();
				}
			}
			TopMost = true;
		}

        /// <summary>
        /// Prints by reusing panReport_Paint with the printer Graphics. usePrinter is set first so
        /// the guides are skipped and items draw in printer mode; each item gets a fixed zoom per
        /// orientation instead of the screen factor and is reset to rep.Zoomfaktor afterwards, so
        /// the screen view is unchanged.
        /// </summary>
        private void pDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Calculate Zoomfaktor for A4
            usePrinter = true;
            double zoom = rep.Zoomfaktor;
            if (rep.IsLandscape)
                zoom = 3.936026936026936;
            else
                zoom = 3.9380952380952383;
            foreach (ReportItem ri in rep.Items)
                ri.Zoomfaktor = zoom;
            // Set Graphics
            PaintEventArgs pe = new PaintEventArgs(e.Graphics, e.PageBounds);
            // e.PageBounds becomes the clip rectangle of the paint event built above.
            panReport_Paint(sender, pe);
            // usePrinter is reset right after painting so the next screen paint shows the guides
            // again.
            usePrinter = false;
            foreach (ReportItem ri in rep.Items)
                ri.Zoomfaktor = rep.Zoomfaktor;
        }

        /// <summary>
        /// Picks the editing dialog by item type, each given the available controls, orientation
        /// and units; a null item opens the page layout dialog instead.
        /// </summary>
        private void OpenProperties(object item)
        {
			if(item != null)
			{
				DialogResult dr = DialogResult.No;
				ReportItem selItem = (ReportItem)item;
				if(item is ReportPicture)
				{
					ReportPicture rp = (ReportPicture)item;
					FrmPicture frm = new FrmPicture(this.rep.ControlList,rp,this.rep.IsLandscape,this.rep.UseInches);
					dr = frm.ShowDialog();
				}
				if(item is ReportTable)
				{
					ReportTable rt = (ReportTable)item;
					FrmTable frm = new FrmTable(this.rep.ControlList,rt,this.rep.IsLandscape, rep.UseInches);
					dr = frm.ShowDialog();
				}
				if(item is ReportText)
				{
					ReportText rt = (ReportText)item;
					FrmText frm = new FrmText(this.rep.ControlList,rt,this.rep.IsLandscape, rep.UseInches);
					dr = frm.ShowDialog();
				}
				// After OK the item's drag and size flags are cleared before repainting, so no
				// pointer operation stays active on it.
				if(dr == DialogResult.OK)
				{
					selItem.IsDragging = false;
					selItem.IsSizing = false;
					panReport.Refresh();
				}
			}
			else
				mitShow_Layout_Click(this,new EventArgs());
        }

        private void mitObjects_Properties_Click(object sender, System.EventArgs e)
		{
			OpenProperties(rep.SelectedItem);
		}

        private void mitObjects_ToFront_Click(object sender, System.EventArgs e)
        {
            // rep changes the order of Items; since that order is the drawing order this changes
            // which item covers which, and SetSelItem re-evaluates which order commands stay
            // available.
            rep.BringToFront();
            SetSelItem();
				panReport.Refresh();
        }

        private void mitObjects_ToBack_Click(object sender, System.EventArgs e)
        {
            rep.SentToBack();
            SetSelItem();
				panReport.Refresh();
        }

        private void SetSelItem()
        {
            // With no selection every item command is disabled and the status text is left as it
            // is.
            if (rep.SelectedItem == null)
            {
                mitObjects_Delete.Enabled = tbuDelete.Enabled =
					mitObjects_ToBack.Enabled = tbuBack.Enabled =
					mitObjects_ToFront.Enabled = tbuFront.Enabled =
					mitObjects_Properties.Enabled = false;

				tbuAlignTop.Enabled = tbuAlignRight.Enabled = tbuAlignLeft.Enabled = tbuAlignCenter.Enabled = tbuAlignBottom.Enabled = false;
				return;
			}
			else
			{
                mitObjects_Delete.Enabled = tbuDelete.Enabled =
					mitObjects_ToBack.Enabled = tbuBack.Enabled =
					mitObjects_ToFront.Enabled = tbuFront.Enabled =
					mitObjects_Properties.Enabled = true;
				tbuAlignTop.Enabled = tbuAlignRight.Enabled = tbuAlignLeft.Enabled = tbuAlignCenter.Enabled = tbuAlignBottom.Enabled = true;

			}
			// Index 0 is drawn first, underneath, and the last index on top, so ToBack or ToFront
			// is disabled there; with a single item both are off.
			int pos = rep.Items.IndexOf(rep.SelectedItem);
			if(pos==0)
                mitObjects_ToBack.Enabled = tbuBack.Enabled = false;
			if(pos==(rep.Items.Count-1))
                mitObjects_ToFront.Enabled = tbuFront.Enabled = false;
			// Status text uses the same millimetre or inch formatting as the mouse handlers.
			if(!rep.UseInches)
			{
				mitStat_PosValues.Text = rep.SelectedItem.X.ToString() + "," + rep.SelectedItem.Y.ToString();
				mitStat_SizeValues.Text = rep.SelectedItem.Width.ToString() + "," + rep.SelectedItem.Height.ToString();
			}
			else
			{
				string x = System.Math.Round(rep.SelectedItem.X / 25.4,2).ToString();
				string y = System.Math.Round(rep.SelectedItem.Y / 25.4,2).ToString();
				mitStat_PosValues.Text = x + ";" + y;
				x = System.Math.Round(rep.SelectedItem.Width / 25.4,2).ToString();
				y = System.Math.Round(rep.SelectedItem.Height / 25.4,2).ToString();
				mitStat_SizeValues.Text = x + ";" + y;
			}
        }

        private void mitFile_Open_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog();
            d.InitialDirectory = General.ArchivFolder;
            d.Filter = Resources.RMain.ReportFiles + "(*.HPT)|*.HPT";
            // Existing items must be discarded before opening; answering No aborts, and Yes clears
            // the items before the file dialog is shown.
            if (rep.Items.Count > 0)
            {
                if (MessageBox.Show(Resources.RMain.NewReport, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					rep.Items.Clear();
				else
					return;
            }
            if (d.ShowDialog() == DialogResult.OK)
            {
                // After rep.Load the file's orientation, grid flag, units and margins are copied
                // to the controls, and setting mitShow_Grid raises its CheckedChanged;
                // tbuLandscape_Click then recomputes aspect ratio and page geometry.
                rep.Load(d.FileName);
                mitStat_First.Text = Resources.RMeasurement.Name + " : " + Utils.GetFilenameOnly(d.FileName, false);
                tbuLandscape.Checked = mitShow_Landscape.Checked = rep.IsLandscape;
                mitShow_Grid.Checked = rep.ShowGrid;
				rulePanelHorizontal.Inches = rulePanelVertical.Inches = rep.UseInches;
                rulePanelHorizontal.FirstMargin = (int)rep.PageMargins.Left;
                rulePanelHorizontal.SecondMargin = (int)rep.PageMargins.Right;
                rulePanelVertical.FirstMargin = (int)rep.PageMargins.Top;
                rulePanelVertical.SecondMargin = (int)rep.PageMargins.Bottom;
                tbuLandscape_Click(this, e);
                panReport.Refresh();
            }
        }

		private void mitFile_SavePDF_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog d = new SaveFileDialog();
			d.InitialDirectory = General.WorkingFolder;
			// Filter starts empty, so appending yields a single PDF entry.
			d.Filter += " (*.PDF)|*.PDF";
			d.CheckPathExists = true;
			if(d.ShowDialog()== DialogResult.OK)
			{
				// Builds a one-page PdfSharp document, landscape when the report is, and draws the
				// items on it through an XGraphics.
				PdfSharp.Pdf.PdfDocument pdfDoc = new PdfSharp.Pdf.PdfDocument();
				pdfDoc.Info.Creator = "HYDROcom6";
				pdfDoc.Info.Subject = "Created from HYDROcom6 " + Hydrocom6.Intern.General.Versionnumber.ToString();
				PdfSharp.Pdf.PdfPage page = new PdfSharp.Pdf.PdfPage();
				if (rep.IsLandscape)
					page.Orientation = PdfSharp.PageOrientation.Landscape;
				pdfDoc.AddPage(page);

				PdfSharp.Drawing.XGraphics gr = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
				double rx = (double)this.Height / (double)this.Width;
				// Items are drawn at a fixed zoom of 2.55 for the PDF page and reset to
				// rep.Zoomfaktor afterwards, the same swap-and-restore pattern as printing.
				foreach (ReportItem ItemNew in rep.Items)
					ItemNew.Zoomfaktor = 2.55;
				// Same type dispatch and list order as panReport_Paint, so stacking in the PDF
				// matches the screen.
				foreach(ReportItem o in rep.Items)			
				{
					if(o is ReportPicture)
					{
						ReportPicture item	= (ReportPicture)o;
						item.DrawPdf(gr);
					}
					
					if(o is ReportTable)
					{
						ReportTable item	= (ReportTable)o;
						item.DrawPdf(gr);
					}
					
					if(o is ReportText)
					{
						ReportText item		= (ReportText)o;
						item.DrawPDF(gr);
					}
				}
				foreach (ReportItem ItemNew in rep.Items)
					ItemNew.Zoomfaktor = rep.Zoomfaktor;

				// The document is saved before the XGraphics is disposed.
				pdfDoc.Save(d.FileName);
				gr.Dispose();
			}
		}

		private void mitFile_Save_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog d = new SaveFileDialog();
			d.InitialDirectory = General.ArchivFolder;
			d.Filter = Resources.RMain.ReportFiles + "(*.HPT)|*.HPT";
			if (d.ShowDialog() == DialogResult.OK)
			{
				rep.Save(d.FileName);
                // The status bar shows only the file name, without folder or label.
                mitStat_First.Text = Utils.GetFilenameOnly(d.FileName, false);
            }
		}

        private void mitFile_New_Click(object sender, System.EventArgs e)
        {
            // Does nothing when the page is empty; otherwise all items are cleared after
            // confirmation, while the page settings are kept.
            if (rep.Items.Count > 0)
            {
                DialogResult dr = MessageBox.Show(Resources.RMain.NewReport, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.Yes)
                {
                    rep.Items.Clear();
                    panReport.Refresh();
                }
            }
        }
        private void FrmHTReport_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees key releases even when a child
            // control has focus; every key is passed to rep.MoveByKey.
            rep.MoveByKey(e.KeyCode);
        }
        #endregion

        private void mitShow_Grid_CheckedChanged(object sender, System.EventArgs e)
        {
            // Stored in rep so it travels with saved report files; mitFile_Open_Click sets the
            // check from rep, which raises this handler again.
            rep.ShowGrid = mitShow_Grid.Checked;
            panReport.Refresh();
        }

		private void mitHelp_Click(object sender, System.EventArgs e)
		{
			// Same lookup as FrmHTReport_HelpButtonClicked.
			if(!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm"))
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10178");
			else
                Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10178");
		}

        private void mitObjects_Top_Click(object sender, EventArgs e)
        {
            // The alignment commands reuse rep.MoveByKey with fixed keys: Prior for top, Next for
            // bottom, End for right, F6 for center and Home for left.
            rep.MoveByKey(Keys.Prior);
        }

        private void mitObjects_Bottom_Click(object sender, EventArgs e)
        {
            rep.MoveByKey(Keys.Next);
        }

        private void mitObjects_Right_Click(object sender, EventArgs e)
        {
            rep.MoveByKey(Keys.End);
        }

        private void mitObjects_Center_Click(object sender, EventArgs e)
        {
            rep.MoveByKey(Keys.F6);
        }

        private void mitObjects_Left_Click(object sender, EventArgs e)
        {
            rep.MoveByKey(Keys.Home);
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns the image list and the timer, so disposing it releases both.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides creating the controls this wires events the logic above relies on: the content
		/// panel shares the page's mouse handlers, tbuGrid and mitShow_Margins share
		/// mitShow_Grid_Click, mitShow_Grid uses CheckedChanged, the split buttons use ButtonClick
		/// for their main part, KeyPreview and TopMost are on, and the timer interval is 10000 ms.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHTReport));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.panMain = new System.Windows.Forms.Panel();
			this.rulePanelHorizontal = new Hydrocom6.InternControls.RulePanel();
			this.panReport = new System.Windows.Forms.Panel();
			this.rulePanelVertical = new Hydrocom6.InternControls.RulePanel();
			this.statMain = new System.Windows.Forms.StatusStrip();
			this.mitStat_First = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.mitStat_PosTitle = new System.Windows.Forms.ToolStripStatusLabel();
			this.mitStat_PosValues = new System.Windows.Forms.ToolStripStatusLabel();
			this.mitStat_SizeTitle = new System.Windows.Forms.ToolStripStatusLabel();
			this.mitStat_SizeValues = new System.Windows.Forms.ToolStripStatusLabel();
			this.mitStat_ShowMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.totMain = new System.Windows.Forms.ToolStrip();
			this.tbuNew = new System.Windows.Forms.ToolStripButton();
			this.tbuOpen = new System.Windows.Forms.ToolStripButton();
			this.tbuSave = new System.Windows.Forms.ToolStripButton();
			this.tbuPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuLayout = new System.Windows.Forms.ToolStripButton();
			this.tbuRuler = new System.Windows.Forms.ToolStripButton();
			this.tbuGrid = new System.Windows.Forms.ToolStripButton();
			this.tbuLandscape = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuText = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuPicture = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuChart = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuTable = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuBack = new System.Windows.Forms.ToolStripButton();
			this.tbuFront = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuAlignLeft = new System.Windows.Forms.ToolStripButton();
			this.tbuAlignCenter = new System.Windows.Forms.ToolStripButton();
			this.tbuAlignRight = new System.Windows.Forms.ToolStripButton();
			this.tbuAlignTop = new System.Windows.Forms.ToolStripButton();
			this.tbuAlignBottom = new System.Windows.Forms.ToolStripButton();
			this.menMain = new System.Windows.Forms.MenuStrip();
			this.mitFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mitFile_New = new System.Windows.Forms.ToolStripMenuItem();
			this.mitFile_Open = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mitFile_Save = new System.Windows.Forms.ToolStripMenuItem();
			this.mitFile_SavePDF = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mitFile_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.mitFile_Cancel = new System.Windows.Forms.ToolStripMenuItem();
			this.mitShow = new System.Windows.Forms.ToolStripMenuItem();
			this.mitShow_Layout = new System.Windows.Forms.ToolStripMenuItem();
			this.mitShow_Ruler = new System.Windows.Forms.ToolStripMenuItem();
			this.mitShow_Margins = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.mitShow_Landscape = new System.Windows.Forms.ToolStripMenuItem();
			this.mitShow_Grid = new System.Windows.Forms.ToolStripMenuItem();
			this.mitObjects = new System.Windows.Forms.ToolStripMenuItem();
			this.mitObjects_Text = new System.Windows.Forms.ToolStripMenuItem();
			this.mitObjects_Picture = new System.Windows.Forms.ToolStripMenuItem();
			this.mitObjects_Chart = new System.Windows.Forms.ToolStripMenuItem();
			this.mitObjects_Table = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.mitObjects_Delete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.mitObjects_ToBack = new System.Windows.Forms.ToolStripMenuItem();
			this.mitObjects_ToFront = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.mitObjects_Left = new System.Windows.Forms.ToolStripMenuItem();
			this.mitObjects_Center = new System.Windows.Forms.ToolStripMenuItem();
			this.mitObjects_Right = new System.Windows.Forms.ToolStripMenuItem();
			this.mitObjects_Top = new System.Windows.Forms.ToolStripMenuItem();
			this.mitObjects_Bottom = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.mitObjects_Properties = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
			this.imlCharts = new System.Windows.Forms.ImageList(this.components);
			this.timReport = new System.Windows.Forms.Timer(this.components);
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.tlpMain.SuspendLayout();
			this.panMain.SuspendLayout();
			this.statMain.SuspendLayout();
			this.totMain.SuspendLayout();
			this.menMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.AccessibleDescription = null;
			this.toolStripContainer1.AccessibleName = null;
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			// 
			// toolStripContainer1.BottomToolStripPanel
			// 
			this.toolStripContainer1.BottomToolStripPanel.AccessibleDescription = null;
			this.toolStripContainer1.BottomToolStripPanel.AccessibleName = null;
			this.toolStripContainer1.BottomToolStripPanel.BackgroundImage = null;
			resources.ApplyResources(this.toolStripContainer1.BottomToolStripPanel, "toolStripContainer1.BottomToolStripPanel");
			this.toolStripContainer1.BottomToolStripPanel.Font = null;
			this.toolStripContainer1.BottomToolStripPanelVisible = false;
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.AccessibleDescription = null;
			this.toolStripContainer1.ContentPanel.AccessibleName = null;
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			this.toolStripContainer1.ContentPanel.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.toolStripContainer1.ContentPanel.BackgroundImage = null;
			this.toolStripContainer1.ContentPanel.Controls.Add(this.tlpMain);
			this.toolStripContainer1.ContentPanel.Font = null;
			this.toolStripContainer1.ContentPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panReport_MouseMove);
			this.toolStripContainer1.ContentPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panReport_MouseDoubleClick);
			this.toolStripContainer1.ContentPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panReport_MouseDown);
			this.toolStripContainer1.ContentPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panReport_MouseUp);
			this.toolStripContainer1.Font = null;
			// 
			// toolStripContainer1.LeftToolStripPanel
			// 
			this.toolStripContainer1.LeftToolStripPanel.AccessibleDescription = null;
			this.toolStripContainer1.LeftToolStripPanel.AccessibleName = null;
			this.toolStripContainer1.LeftToolStripPanel.BackgroundImage = null;
			resources.ApplyResources(this.toolStripContainer1.LeftToolStripPanel, "toolStripContainer1.LeftToolStripPanel");
			this.toolStripContainer1.LeftToolStripPanel.Font = null;
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Name = "toolStripContainer1";
			// 
			// toolStripContainer1.RightToolStripPanel
			// 
			this.toolStripContainer1.RightToolStripPanel.AccessibleDescription = null;
			this.toolStripContainer1.RightToolStripPanel.AccessibleName = null;
			this.toolStripContainer1.RightToolStripPanel.BackgroundImage = null;
			resources.ApplyResources(this.toolStripContainer1.RightToolStripPanel, "toolStripContainer1.RightToolStripPanel");
			this.toolStripContainer1.RightToolStripPanel.Font = null;
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.AccessibleDescription = null;
			this.toolStripContainer1.TopToolStripPanel.AccessibleName = null;
			this.toolStripContainer1.TopToolStripPanel.BackgroundImage = null;
			resources.ApplyResources(this.toolStripContainer1.TopToolStripPanel, "toolStripContainer1.TopToolStripPanel");
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menMain);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.totMain);
			this.toolStripContainer1.TopToolStripPanel.Font = null;
			// 
			// tlpMain
			// 
			this.tlpMain.AccessibleDescription = null;
			this.tlpMain.AccessibleName = null;
			resources.ApplyResources(this.tlpMain, "tlpMain");
			this.tlpMain.BackgroundImage = null;
			this.tlpMain.Controls.Add(this.panMain, 0, 0);
			this.tlpMain.Controls.Add(this.statMain, 0, 1);
			this.tlpMain.Font = null;
			this.tlpMain.Name = "tlpMain";
			// 
			// panMain
			// 
			this.panMain.AccessibleDescription = null;
			this.panMain.AccessibleName = null;
			resources.ApplyResources(this.panMain, "panMain");
			this.panMain.BackgroundImage = null;
			this.panMain.Controls.Add(this.rulePanelHorizontal);
			this.panMain.Controls.Add(this.panReport);
			this.panMain.Controls.Add(this.rulePanelVertical);
			this.panMain.Font = null;
			this.panMain.Name = "panMain";
			// 
			// rulePanelHorizontal
			// 
			this.rulePanelHorizontal.AccessibleDescription = null;
			this.rulePanelHorizontal.AccessibleName = null;
			resources.ApplyResources(this.rulePanelHorizontal, "rulePanelHorizontal");
			this.rulePanelHorizontal.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.rulePanelHorizontal.BackgroundImage = null;
			this.rulePanelHorizontal.EndValue = 240;
			this.rulePanelHorizontal.FirstMargin = 20;
			this.rulePanelHorizontal.FirstMarginWidth = 21;
			this.rulePanelHorizontal.Font = null;
			this.rulePanelHorizontal.Inches = false;
			this.rulePanelHorizontal.Name = "rulePanelHorizontal";
			this.rulePanelHorizontal.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.rulePanelHorizontal.PaperSize = 210;
			this.rulePanelHorizontal.PaperWidth = 230;
			this.rulePanelHorizontal.PrintWidth = 188;
			this.rulePanelHorizontal.SecondMargin = 20;
			this.rulePanelHorizontal.SecondMarginWidth = 21;
			this.rulePanelHorizontal.Sections = 17;
			this.rulePanelHorizontal.SectionWidth = 11;
			this.rulePanelHorizontal.StartValue = 10;
			// 
			// panReport
			// 
			this.panReport.AccessibleDescription = null;
			this.panReport.AccessibleName = null;
			this.panReport.AllowDrop = true;
			resources.ApplyResources(this.panReport, "panReport");
			this.panReport.BackColor = System.Drawing.Color.White;
			this.panReport.BackgroundImage = null;
			this.panReport.Font = null;
			this.panReport.Name = "panReport";
			this.panReport.Paint += new System.Windows.Forms.PaintEventHandler(this.panReport_Paint);
			this.panReport.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panReport_MouseMove);
			this.panReport.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panReport_MouseDoubleClick);
			this.panReport.DragDrop += new System.Windows.Forms.DragEventHandler(this.panReport_DragDrop);
			this.panReport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panReport_MouseDown);
			this.panReport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panReport_MouseUp);
			this.panReport.DragEnter += new System.Windows.Forms.DragEventHandler(this.panReport_DragEnter);
			// 
			// rulePanelVertical
			// 
			this.rulePanelVertical.AccessibleDescription = null;
			this.rulePanelVertical.AccessibleName = null;
			resources.ApplyResources(this.rulePanelVertical, "rulePanelVertical");
			this.rulePanelVertical.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.rulePanelVertical.BackgroundImage = null;
			this.rulePanelVertical.EndValue = 240;
			this.rulePanelVertical.FirstMargin = 20;
			this.rulePanelVertical.FirstMarginWidth = 15;
			this.rulePanelVertical.Font = null;
			this.rulePanelVertical.Inches = false;
			this.rulePanelVertical.Name = "rulePanelVertical";
			this.rulePanelVertical.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.rulePanelVertical.PaperSize = 297;
			this.rulePanelVertical.PaperWidth = 230;
			this.rulePanelVertical.PrintWidth = 200;
			this.rulePanelVertical.SecondMargin = 20;
			this.rulePanelVertical.SecondMarginWidth = 15;
			this.rulePanelVertical.Sections = 25;
			this.rulePanelVertical.SectionWidth = 8;
			this.rulePanelVertical.StartValue = 10;
			// 
			// statMain
			// 
			this.statMain.AccessibleDescription = null;
			this.statMain.AccessibleName = null;
			resources.ApplyResources(this.statMain, "statMain");
			this.statMain.BackColor = System.Drawing.SystemColors.Window;
			this.statMain.BackgroundImage = null;
			this.statMain.Font = null;
			this.statMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mitStat_First,
				this.toolStripStatusLabel2,
				this.mitStat_PosTitle,
				this.mitStat_PosValues,
				this.mitStat_SizeTitle,
				this.mitStat_SizeValues,
				this.mitStat_ShowMessage});
			this.statMain.Name = "statMain";
			// 
			// mitStat_First
			// 
			this.mitStat_First.AccessibleDescription = null;
			this.mitStat_First.AccessibleName = null;
			resources.ApplyResources(this.mitStat_First, "mitStat_First");
			this.mitStat_First.BackgroundImage = null;
			this.mitStat_First.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.mitStat_First.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mitStat_First.Name = "mitStat_First";
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.AccessibleDescription = null;
			this.toolStripStatusLabel2.AccessibleName = null;
			resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
			this.toolStripStatusLabel2.BackgroundImage = null;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			// 
			// mitStat_PosTitle
			// 
			this.mitStat_PosTitle.AccessibleDescription = null;
			this.mitStat_PosTitle.AccessibleName = null;
			resources.ApplyResources(this.mitStat_PosTitle, "mitStat_PosTitle");
			this.mitStat_PosTitle.BackgroundImage = null;
			this.mitStat_PosTitle.Name = "mitStat_PosTitle";
			// 
			// mitStat_PosValues
			// 
			this.mitStat_PosValues.AccessibleDescription = null;
			this.mitStat_PosValues.AccessibleName = null;
			resources.ApplyResources(this.mitStat_PosValues, "mitStat_PosValues");
			this.mitStat_PosValues.BackgroundImage = null;
			this.mitStat_PosValues.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.mitStat_PosValues.Name = "mitStat_PosValues";
			// 
			// mitStat_SizeTitle
			// 
			this.mitStat_SizeTitle.AccessibleDescription = null;
			this.mitStat_SizeTitle.AccessibleName = null;
			resources.ApplyResources(this.mitStat_SizeTitle, "mitStat_SizeTitle");
			this.mitStat_SizeTitle.BackgroundImage = null;
			this.mitStat_SizeTitle.Name = "mitStat_SizeTitle";
			// 
			// mitStat_SizeValues
			// 
			this.mitStat_SizeValues.AccessibleDescription = null;
			this.mitStat_SizeValues.AccessibleName = null;
			resources.ApplyResources(this.mitStat_SizeValues, "mitStat_SizeValues");
			this.mitStat_SizeValues.BackgroundImage = null;
			this.mitStat_SizeValues.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.mitStat_SizeValues.Name = "mitStat_SizeValues";
			// 
			// mitStat_ShowMessage
			// 
			this.mitStat_ShowMessage.AccessibleDescription = null;
			this.mitStat_ShowMessage.AccessibleName = null;
			resources.ApplyResources(this.mitStat_ShowMessage, "mitStat_ShowMessage");
			this.mitStat_ShowMessage.BackgroundImage = null;
			this.mitStat_ShowMessage.Name = "mitStat_ShowMessage";
			this.mitStat_ShowMessage.Spring = true;
			// 
			// totMain
			// 
			this.totMain.AccessibleDescription = null;
			this.totMain.AccessibleName = null;
			resources.ApplyResources(this.totMain, "totMain");
			this.totMain.BackgroundImage = null;
			this.totMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.totMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tbuNew,
				this.tbuOpen,
				this.tbuSave,
				this.tbuPrint,
				this.toolStripSeparator1,
				this.tbuLayout,
				this.tbuRuler,
				this.tbuGrid,
				this.tbuLandscape,
				this.toolStripSeparator2,
				this.tbuText,
				this.tbuPicture,
				this.tbuChart,
				this.tbuTable,
				this.tbuDelete,
				this.toolStripSeparator10,
				this.tbuBack,
				this.tbuFront,
				this.toolStripSeparator11,
				this.tbuAlignLeft,
				this.tbuAlignCenter,
				this.tbuAlignRight,
				this.tbuAlignTop,
				this.tbuAlignBottom});
			this.totMain.Name = "totMain";
			this.totMain.Stretch = true;
			// 
			// tbuNew
			// 
			this.tbuNew.AccessibleDescription = null;
			this.tbuNew.AccessibleName = null;
			resources.ApplyResources(this.tbuNew, "tbuNew");
			this.tbuNew.BackgroundImage = null;
			this.tbuNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuNew.Image = global::Hydrocom6.Properties.Resources.FileNew;
			this.tbuNew.Name = "tbuNew";
			this.tbuNew.Click += new System.EventHandler(this.mitFile_New_Click);
			// 
			// tbuOpen
			// 
			this.tbuOpen.AccessibleDescription = null;
			this.tbuOpen.AccessibleName = null;
			resources.ApplyResources(this.tbuOpen, "tbuOpen");
			this.tbuOpen.BackgroundImage = null;
			this.tbuOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuOpen.Image = global::Hydrocom6.Properties.Resources.Folder_Open;
			this.tbuOpen.Name = "tbuOpen";
			this.tbuOpen.Click += new System.EventHandler(this.mitFile_Open_Click);
			// 
			// tbuSave
			// 
			this.tbuSave.AccessibleDescription = null;
			this.tbuSave.AccessibleName = null;
			resources.ApplyResources(this.tbuSave, "tbuSave");
			this.tbuSave.BackgroundImage = null;
			this.tbuSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuSave.Image = global::Hydrocom6.Properties.Resources.FileSave16;
			this.tbuSave.Name = "tbuSave";
			this.tbuSave.Click += new System.EventHandler(this.mitFile_Save_Click);
			// 
			// tbuPrint
			// 
			this.tbuPrint.AccessibleDescription = null;
			this.tbuPrint.AccessibleName = null;
			resources.ApplyResources(this.tbuPrint, "tbuPrint");
			this.tbuPrint.BackgroundImage = null;
			this.tbuPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuPrint.Image = global::Hydrocom6.Properties.Resources.Print;
			this.tbuPrint.Name = "tbuPrint";
			this.tbuPrint.Click += new System.EventHandler(this.mitFile_Print_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.AccessibleDescription = null;
			this.toolStripSeparator1.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// tbuLayout
			// 
			this.tbuLayout.AccessibleDescription = null;
			this.tbuLayout.AccessibleName = null;
			resources.ApplyResources(this.tbuLayout, "tbuLayout");
			this.tbuLayout.BackgroundImage = null;
			this.tbuLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuLayout.Image = global::Hydrocom6.Properties.Resources.layout_content;
			this.tbuLayout.Name = "tbuLayout";
			this.tbuLayout.Click += new System.EventHandler(this.mitShow_Layout_Click);
			// 
			// tbuRuler
			// 
			this.tbuRuler.AccessibleDescription = null;
			this.tbuRuler.AccessibleName = null;
			resources.ApplyResources(this.tbuRuler, "tbuRuler");
			this.tbuRuler.BackgroundImage = null;
			this.tbuRuler.Checked = true;
			this.tbuRuler.CheckOnClick = true;
			this.tbuRuler.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tbuRuler.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuRuler.Image = global::Hydrocom6.Properties.Resources.RulerHS;
			this.tbuRuler.Name = "tbuRuler";
			this.tbuRuler.Click += new System.EventHandler(this.mitShow_Ruler_Click);
			// 
			// tbuGrid
			// 
			this.tbuGrid.AccessibleDescription = null;
			this.tbuGrid.AccessibleName = null;
			resources.ApplyResources(this.tbuGrid, "tbuGrid");
			this.tbuGrid.BackgroundImage = null;
			this.tbuGrid.Checked = true;
			this.tbuGrid.CheckOnClick = true;
			this.tbuGrid.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tbuGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuGrid.Image = global::Hydrocom6.Properties.Resources.ShowMargins;
			this.tbuGrid.Name = "tbuGrid";
			this.tbuGrid.Click += new System.EventHandler(this.mitShow_Grid_Click);
			// 
			// tbuLandscape
			// 
			this.tbuLandscape.AccessibleDescription = null;
			this.tbuLandscape.AccessibleName = null;
			resources.ApplyResources(this.tbuLandscape, "tbuLandscape");
			this.tbuLandscape.BackgroundImage = null;
			this.tbuLandscape.CheckOnClick = true;
			this.tbuLandscape.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuLandscape.Image = global::Hydrocom6.Properties.Resources.Landscape;
			this.tbuLandscape.Name = "tbuLandscape";
			this.tbuLandscape.Click += new System.EventHandler(this.tbuLandscape_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.AccessibleDescription = null;
			this.toolStripSeparator2.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// tbuText
			// 
			this.tbuText.AccessibleDescription = null;
			this.tbuText.AccessibleName = null;
			resources.ApplyResources(this.tbuText, "tbuText");
			this.tbuText.BackgroundImage = null;
			this.tbuText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuText.Image = global::Hydrocom6.Properties.Resources.Text;
			this.tbuText.Name = "tbuText";
			this.tbuText.ButtonClick += new System.EventHandler(this.mitObjects_Text_Click);
			// 
			// tbuPicture
			// 
			this.tbuPicture.AccessibleDescription = null;
			this.tbuPicture.AccessibleName = null;
			resources.ApplyResources(this.tbuPicture, "tbuPicture");
			this.tbuPicture.BackgroundImage = null;
			this.tbuPicture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuPicture.Image = global::Hydrocom6.Properties.Resources.Picture;
			this.tbuPicture.Name = "tbuPicture";
			this.tbuPicture.ButtonClick += new System.EventHandler(this.mitObjects_Picture_Click);
			// 
			// tbuChart
			// 
			this.tbuChart.AccessibleDescription = null;
			this.tbuChart.AccessibleName = null;
			resources.ApplyResources(this.tbuChart, "tbuChart");
			this.tbuChart.BackgroundImage = null;
			this.tbuChart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuChart.Image = global::Hydrocom6.Properties.Resources.Linediagram;
			this.tbuChart.Name = "tbuChart";
			this.tbuChart.ButtonClick += new System.EventHandler(this.mitObjects_Chart_Click);
			// 
			// tbuTable
			// 
			this.tbuTable.AccessibleDescription = null;
			this.tbuTable.AccessibleName = null;
			resources.ApplyResources(this.tbuTable, "tbuTable");
			this.tbuTable.BackgroundImage = null;
			this.tbuTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuTable.Image = global::Hydrocom6.Properties.Resources.Table;
			this.tbuTable.Name = "tbuTable";
			this.tbuTable.ButtonClick += new System.EventHandler(this.mitObjects_Table_Click);
			// 
			// tbuDelete
			// 
			this.tbuDelete.AccessibleDescription = null;
			this.tbuDelete.AccessibleName = null;
			resources.ApplyResources(this.tbuDelete, "tbuDelete");
			this.tbuDelete.BackgroundImage = null;
			this.tbuDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuDelete.Image = global::Hydrocom6.Properties.Resources.ClearContent;
			this.tbuDelete.Name = "tbuDelete";
			this.tbuDelete.Click += new System.EventHandler(this.mitObjects_Delete_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.AccessibleDescription = null;
			this.toolStripSeparator10.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			// 
			// tbuBack
			// 
			this.tbuBack.AccessibleDescription = null;
			this.tbuBack.AccessibleName = null;
			resources.ApplyResources(this.tbuBack, "tbuBack");
			this.tbuBack.BackgroundImage = null;
			this.tbuBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuBack.Image = global::Hydrocom6.Properties.Resources.MoveBack;
			this.tbuBack.Name = "tbuBack";
			this.tbuBack.Click += new System.EventHandler(this.mitObjects_ToBack_Click);
			// 
			// tbuFront
			// 
			this.tbuFront.AccessibleDescription = null;
			this.tbuFront.AccessibleName = null;
			resources.ApplyResources(this.tbuFront, "tbuFront");
			this.tbuFront.BackgroundImage = null;
			this.tbuFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuFront.Image = global::Hydrocom6.Properties.Resources.MoveFront;
			this.tbuFront.Name = "tbuFront";
			this.tbuFront.Click += new System.EventHandler(this.mitObjects_ToFront_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.AccessibleDescription = null;
			this.toolStripSeparator11.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			// 
			// tbuAlignLeft
			// 
			this.tbuAlignLeft.AccessibleDescription = null;
			this.tbuAlignLeft.AccessibleName = null;
			resources.ApplyResources(this.tbuAlignLeft, "tbuAlignLeft");
			this.tbuAlignLeft.BackgroundImage = null;
			this.tbuAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuAlignLeft.Image = global::Hydrocom6.Properties.Resources.AlignLeft;
			this.tbuAlignLeft.Name = "tbuAlignLeft";
			this.tbuAlignLeft.Click += new System.EventHandler(this.mitObjects_Left_Click);
			// 
			// tbuAlignCenter
			// 
			this.tbuAlignCenter.AccessibleDescription = null;
			this.tbuAlignCenter.AccessibleName = null;
			resources.ApplyResources(this.tbuAlignCenter, "tbuAlignCenter");
			this.tbuAlignCenter.BackgroundImage = null;
			this.tbuAlignCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuAlignCenter.Image = global::Hydrocom6.Properties.Resources.AlignCenter;
			this.tbuAlignCenter.Name = "tbuAlignCenter";
			this.tbuAlignCenter.Click += new System.EventHandler(this.mitObjects_Center_Click);
			// 
			// tbuAlignRight
			// 
			this.tbuAlignRight.AccessibleDescription = null;
			this.tbuAlignRight.AccessibleName = null;
			resources.ApplyResources(this.tbuAlignRight, "tbuAlignRight");
			this.tbuAlignRight.BackgroundImage = null;
			this.tbuAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuAlignRight.Image = global::Hydrocom6.Properties.Resources.AlignRight;
			this.tbuAlignRight.Name = "tbuAlignRight";
			this.tbuAlignRight.Click += new System.EventHandler(this.mitObjects_Right_Click);
			// 
			// tbuAlignTop
			// 
			this.tbuAlignTop.AccessibleDescription = null;
			this.tbuAlignTop.AccessibleName = null;
			resources.ApplyResources(this.tbuAlignTop, "tbuAlignTop");
			this.tbuAlignTop.BackgroundImage = null;
			this.tbuAlignTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuAlignTop.Image = global::Hydrocom6.Properties.Resources.AlignTop;
			this.tbuAlignTop.Name = "tbuAlignTop";
			this.tbuAlignTop.Click += new System.EventHandler(this.mitObjects_Top_Click);
			// 
			// tbuAlignBottom
			// 
			this.tbuAlignBottom.AccessibleDescription = null;
			this.tbuAlignBottom.AccessibleName = null;
			resources.ApplyResources(this.tbuAlignBottom, "tbuAlignBottom");
			this.tbuAlignBottom.BackgroundImage = null;
			this.tbuAlignBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuAlignBottom.Image = global::Hydrocom6.Properties.Resources.AlignBottom;
			this.tbuAlignBottom.Name = "tbuAlignBottom";
			this.tbuAlignBottom.Click += new System.EventHandler(this.mitObjects_Bottom_Click);
			// 
			// menMain
			// 
			this.menMain.AccessibleDescription = null;
			this.menMain.AccessibleName = null;
			resources.ApplyResources(this.menMain, "menMain");
			this.menMain.BackgroundImage = null;
			this.menMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mitFile,
				this.mitShow,
				this.mitObjects,
				this.mitHelp});
			this.menMain.Name = "menMain";
			// 
			// mitFile
			// 
			this.mitFile.AccessibleDescription = null;
			this.mitFile.AccessibleName = null;
			resources.ApplyResources(this.mitFile, "mitFile");
			this.mitFile.BackgroundImage = null;
			this.mitFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mitFile_New,
				this.mitFile_Open,
				this.toolStripSeparator3,
				this.mitFile_Save,
				this.mitFile_SavePDF,
				this.toolStripSeparator4,
				this.mitFile_Print,
				this.toolStripSeparator5,
				this.mitFile_Cancel});
			this.mitFile.Name = "mitFile";
			this.mitFile.ShortcutKeyDisplayString = null;
			// 
			// mitFile_New
			// 
			this.mitFile_New.AccessibleDescription = null;
			this.mitFile_New.AccessibleName = null;
			resources.ApplyResources(this.mitFile_New, "mitFile_New");
			this.mitFile_New.BackgroundImage = null;
			this.mitFile_New.Name = "mitFile_New";
			this.mitFile_New.ShortcutKeyDisplayString = null;
			this.mitFile_New.Click += new System.EventHandler(this.mitFile_New_Click);
			// 
			// mitFile_Open
			// 
			this.mitFile_Open.AccessibleDescription = null;
			this.mitFile_Open.AccessibleName = null;
			resources.ApplyResources(this.mitFile_Open, "mitFile_Open");
			this.mitFile_Open.BackgroundImage = null;
			this.mitFile_Open.Name = "mitFile_Open";
			this.mitFile_Open.ShortcutKeyDisplayString = null;
			this.mitFile_Open.Click += new System.EventHandler(this.mitFile_Open_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.AccessibleDescription = null;
			this.toolStripSeparator3.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			// 
			// mitFile_Save
			// 
			this.mitFile_Save.AccessibleDescription = null;
			this.mitFile_Save.AccessibleName = null;
			resources.ApplyResources(this.mitFile_Save, "mitFile_Save");
			this.mitFile_Save.BackgroundImage = null;
			this.mitFile_Save.Name = "mitFile_Save";
			this.mitFile_Save.ShortcutKeyDisplayString = null;
			this.mitFile_Save.Click += new System.EventHandler(this.mitFile_Save_Click);
			// 
			// mitFile_SavePDF
			// 
			this.mitFile_SavePDF.AccessibleDescription = null;
			this.mitFile_SavePDF.AccessibleName = null;
			resources.ApplyResources(this.mitFile_SavePDF, "mitFile_SavePDF");
			this.mitFile_SavePDF.BackgroundImage = null;
			this.mitFile_SavePDF.Image = global::Hydrocom6.Properties.Resources.PDF_Save_16;
			this.mitFile_SavePDF.Name = "mitFile_SavePDF";
			this.mitFile_SavePDF.ShortcutKeyDisplayString = null;
			this.mitFile_SavePDF.Click += new System.EventHandler(this.mitFile_SavePDF_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.AccessibleDescription = null;
			this.toolStripSeparator4.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			// 
			// mitFile_Print
			// 
			this.mitFile_Print.AccessibleDescription = null;
			this.mitFile_Print.AccessibleName = null;
			resources.ApplyResources(this.mitFile_Print, "mitFile_Print");
			this.mitFile_Print.BackgroundImage = null;
			this.mitFile_Print.Name = "mitFile_Print";
			this.mitFile_Print.Click += new System.EventHandler(this.mitFile_Print_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.AccessibleDescription = null;
			this.toolStripSeparator5.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			// 
			// mitFile_Cancel
			// 
			this.mitFile_Cancel.AccessibleDescription = null;
			this.mitFile_Cancel.AccessibleName = null;
			resources.ApplyResources(this.mitFile_Cancel, "mitFile_Cancel");
			this.mitFile_Cancel.BackgroundImage = null;
			this.mitFile_Cancel.Name = "mitFile_Cancel";
			this.mitFile_Cancel.ShortcutKeyDisplayString = null;
			this.mitFile_Cancel.Click += new System.EventHandler(this.mitFile_Cancel_Click);
			// 
			// mitShow
			// 
			this.mitShow.AccessibleDescription = null;
			this.mitShow.AccessibleName = null;
			resources.ApplyResources(this.mitShow, "mitShow");
			this.mitShow.BackgroundImage = null;
			this.mitShow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mitShow_Layout,
				this.mitShow_Ruler,
				this.mitShow_Margins,
				this.toolStripSeparator7,
				this.mitShow_Landscape,
				this.mitShow_Grid});
			this.mitShow.Name = "mitShow";
			this.mitShow.ShortcutKeyDisplayString = null;
			// 
			// mitShow_Layout
			// 
			this.mitShow_Layout.AccessibleDescription = null;
			this.mitShow_Layout.AccessibleName = null;
			resources.ApplyResources(this.mitShow_Layout, "mitShow_Layout");
			this.mitShow_Layout.BackgroundImage = null;
			this.mitShow_Layout.Name = "mitShow_Layout";
			this.mitShow_Layout.ShortcutKeyDisplayString = null;
			this.mitShow_Layout.Click += new System.EventHandler(this.mitShow_Layout_Click);
			// 
			// mitShow_Ruler
			// 
			this.mitShow_Ruler.AccessibleDescription = null;
			this.mitShow_Ruler.AccessibleName = null;
			resources.ApplyResources(this.mitShow_Ruler, "mitShow_Ruler");
			this.mitShow_Ruler.BackgroundImage = null;
			this.mitShow_Ruler.Checked = true;
			this.mitShow_Ruler.CheckOnClick = true;
			this.mitShow_Ruler.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mitShow_Ruler.Name = "mitShow_Ruler";
			this.mitShow_Ruler.ShortcutKeyDisplayString = null;
			this.mitShow_Ruler.Click += new System.EventHandler(this.mitShow_Ruler_Click);
			// 
			// mitShow_Margins
			// 
			this.mitShow_Margins.AccessibleDescription = null;
			this.mitShow_Margins.AccessibleName = null;
			resources.ApplyResources(this.mitShow_Margins, "mitShow_Margins");
			this.mitShow_Margins.BackgroundImage = null;
			this.mitShow_Margins.Checked = true;
			this.mitShow_Margins.CheckOnClick = true;
			this.mitShow_Margins.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mitShow_Margins.Name = "mitShow_Margins";
			this.mitShow_Margins.ShortcutKeyDisplayString = null;
			this.mitShow_Margins.Click += new System.EventHandler(this.mitShow_Grid_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.AccessibleDescription = null;
			this.toolStripSeparator7.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			// 
			// mitShow_Landscape
			// 
			this.mitShow_Landscape.AccessibleDescription = null;
			this.mitShow_Landscape.AccessibleName = null;
			resources.ApplyResources(this.mitShow_Landscape, "mitShow_Landscape");
			this.mitShow_Landscape.BackgroundImage = null;
			this.mitShow_Landscape.CheckOnClick = true;
			this.mitShow_Landscape.Name = "mitShow_Landscape";
			this.mitShow_Landscape.ShortcutKeyDisplayString = null;
			this.mitShow_Landscape.Click += new System.EventHandler(this.tbuLandscape_Click);
			// 
			// mitShow_Grid
			// 
			this.mitShow_Grid.AccessibleDescription = null;
			this.mitShow_Grid.AccessibleName = null;
			resources.ApplyResources(this.mitShow_Grid, "mitShow_Grid");
			this.mitShow_Grid.BackgroundImage = null;
			this.mitShow_Grid.CheckOnClick = true;
			this.mitShow_Grid.Name = "mitShow_Grid";
			this.mitShow_Grid.ShortcutKeyDisplayString = null;
			this.mitShow_Grid.CheckedChanged += new System.EventHandler(this.mitShow_Grid_CheckedChanged);
			// 
			// mitObjects
			// 
			this.mitObjects.AccessibleDescription = null;
			this.mitObjects.AccessibleName = null;
			resources.ApplyResources(this.mitObjects, "mitObjects");
			this.mitObjects.BackgroundImage = null;
			this.mitObjects.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mitObjects_Text,
				this.mitObjects_Picture,
				this.mitObjects_Chart,
				this.mitObjects_Table,
				this.toolStripSeparator6,
				this.mitObjects_Delete,
				this.toolStripSeparator8,
				this.mitObjects_ToBack,
				this.mitObjects_ToFront,
				this.toolStripSeparator12,
				this.mitObjects_Left,
				this.mitObjects_Center,
				this.mitObjects_Right,
				this.mitObjects_Top,
				this.mitObjects_Bottom,
				this.toolStripSeparator9,
				this.mitObjects_Properties});
			this.mitObjects.Name = "mitObjects";
			this.mitObjects.ShortcutKeyDisplayString = null;
			// 
			// mitObjects_Text
			// 
			this.mitObjects_Text.AccessibleDescription = null;
			this.mitObjects_Text.AccessibleName = null;
			resources.ApplyResources(this.mitObjects_Text, "mitObjects_Text");
			this.mitObjects_Text.BackgroundImage = null;
			this.mitObjects_Text.Name = "mitObjects_Text";
			this.mitObjects_Text.ShortcutKeyDisplayString = null;
			this.mitObjects_Text.Click += new System.EventHandler(this.mitObjects_Text_Click);
			// 
			// mitObjects_Picture
			// 
			this.mitObjects_Picture.AccessibleDescription = null;
			this.mitObjects_Picture.AccessibleName = null;
			resources.ApplyResources(this.mitObjects_Picture, "mitObjects_Picture");
			this.mitObjects_Picture.BackgroundImage = null;
			this.mitObjects_Picture.Name = "mitObjects_Picture";
			this.mitObjects_Picture.ShortcutKeyDisplayString = null;
			this.mitObjects_Picture.Click += new System.EventHandler(this.mitObjects_Picture_Click);
			// 
			// mitObjects_Chart
			// 
			this.mitObjects_Chart.AccessibleDescription = null;
			this.mitObjects_Chart.AccessibleName = null;
			resources.ApplyResources(this.mitObjects_Chart, "mitObjects_Chart");
			this.mitObjects_Chart.BackgroundImage = null;
			this.mitObjects_Chart.Name = "mitObjects_Chart";
			this.mitObjects_Chart.ShortcutKeyDisplayString = null;
			this.mitObjects_Chart.Click += new System.EventHandler(this.mitObjects_Chart_Click);
			// 
			// mitObjects_Table
			// 
			this.mitObjects_Table.AccessibleDescription = null;
			this.mitObjects_Table.AccessibleName = null;
			resources.ApplyResources(this.mitObjects_Table, "mitObjects_Table");
			this.mitObjects_Table.BackgroundImage = null;
			this.mitObjects_Table.Name = "mitObjects_Table";
			this.mitObjects_Table.ShortcutKeyDisplayString = null;
			this.mitObjects_Table.Click += new System.EventHandler(this.mitObjects_Table_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.AccessibleDescription = null;
			this.toolStripSeparator6.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			// 
			// mitObjects_Delete
			// 
			this.mitObjects_Delete.AccessibleDescription = null;
			this.mitObjects_Delete.AccessibleName = null;
			resources.ApplyResources(this.mitObjects_Delete, "mitObjects_Delete");
			this.mitObjects_Delete.BackgroundImage = null;
			this.mitObjects_Delete.Image = global::Hydrocom6.Properties.Resources.ClearContent;
			this.mitObjects_Delete.Name = "mitObjects_Delete";
			this.mitObjects_Delete.ShortcutKeyDisplayString = null;
			this.mitObjects_Delete.Click += new System.EventHandler(this.mitObjects_Delete_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.AccessibleDescription = null;
			this.toolStripSeparator8.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			// 
			// mitObjects_ToBack
			// 
			this.mitObjects_ToBack.AccessibleDescription = null;
			this.mitObjects_ToBack.AccessibleName = null;
			resources.ApplyResources(this.mitObjects_ToBack, "mitObjects_ToBack");
			this.mitObjects_ToBack.BackgroundImage = null;
			this.mitObjects_ToBack.Image = global::Hydrocom6.Properties.Resources.MoveBack;
			this.mitObjects_ToBack.Name = "mitObjects_ToBack";
			this.mitObjects_ToBack.ShortcutKeyDisplayString = null;
			this.mitObjects_ToBack.Click += new System.EventHandler(this.mitObjects_ToBack_Click);
			// 
			// mitObjects_ToFront
			// 
			this.mitObjects_ToFront.AccessibleDescription = null;
			this.mitObjects_ToFront.AccessibleName = null;
			resources.ApplyResources(this.mitObjects_ToFront, "mitObjects_ToFront");
			this.mitObjects_ToFront.BackgroundImage = null;
			this.mitObjects_ToFront.Image = global::Hydrocom6.Properties.Resources.MoveFront;
			this.mitObjects_ToFront.Name = "mitObjects_ToFront";
			this.mitObjects_ToFront.ShortcutKeyDisplayString = null;
			this.mitObjects_ToFront.Click += new System.EventHandler(this.mitObjects_ToFront_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.AccessibleDescription = null;
			this.toolStripSeparator12.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			// 
			// mitObjects_Left
			// 
			this.mitObjects_Left.AccessibleDescription = null;
			this.mitObjects_Left.AccessibleName = null;
			resources.ApplyResources(this.mitObjects_Left, "mitObjects_Left");
			this.mitObjects_Left.BackgroundImage = null;
			this.mitObjects_Left.Name = "mitObjects_Left";
			this.mitObjects_Left.Click += new System.EventHandler(this.mitObjects_Left_Click);
			// 
			// mitObjects_Center
			// 
			this.mitObjects_Center.AccessibleDescription = null;
			this.mitObjects_Center.AccessibleName = null;
			resources.ApplyResources(this.mitObjects_Center, "mitObjects_Center");
			this.mitObjects_Center.BackgroundImage = null;
			this.mitObjects_Center.Name = "mitObjects_Center";
			this.mitObjects_Center.Click += new System.EventHandler(this.mitObjects_Center_Click);
			// 
			// mitObjects_Right
			// 
			this.mitObjects_Right.AccessibleDescription = null;
			this.mitObjects_Right.AccessibleName = null;
			resources.ApplyResources(this.mitObjects_Right, "mitObjects_Right");
			this.mitObjects_Right.BackgroundImage = null;
			this.mitObjects_Right.Name = "mitObjects_Right";
			this.mitObjects_Right.Click += new System.EventHandler(this.mitObjects_Right_Click);
			// 
			// mitObjects_Top
			// 
			this.mitObjects_Top.AccessibleDescription = null;
			this.mitObjects_Top.AccessibleName = null;
			resources.ApplyResources(this.mitObjects_Top, "mitObjects_Top");
			this.mitObjects_Top.BackgroundImage = null;
			this.mitObjects_Top.Name = "mitObjects_Top";
			this.mitObjects_Top.Click += new System.EventHandler(this.mitObjects_Top_Click);
			// 
			// mitObjects_Bottom
			// 
			this.mitObjects_Bottom.AccessibleDescription = null;
			this.mitObjects_Bottom.AccessibleName = null;
			resources.ApplyResources(this.mitObjects_Bottom, "mitObjects_Bottom");
			this.mitObjects_Bottom.BackgroundImage = null;
			this.mitObjects_Bottom.Name = "mitObjects_Bottom";
			this.mitObjects_Bottom.Click += new System.EventHandler(this.mitObjects_Bottom_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.AccessibleDescription = null;
			this.toolStripSeparator9.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			// 
			// mitObjects_Properties
			// 
			this.mitObjects_Properties.AccessibleDescription = null;
			this.mitObjects_Properties.AccessibleName = null;
			resources.ApplyResources(this.mitObjects_Properties, "mitObjects_Properties");
			this.mitObjects_Properties.BackgroundImage = null;
			this.mitObjects_Properties.Image = global::Hydrocom6.Properties.Resources.Options;
			this.mitObjects_Properties.Name = "mitObjects_Properties";
			this.mitObjects_Properties.ShortcutKeyDisplayString = null;
			this.mitObjects_Properties.Click += new System.EventHandler(this.mitObjects_Properties_Click);
			// 
			// mitHelp
			// 
			this.mitHelp.AccessibleDescription = null;
			this.mitHelp.AccessibleName = null;
			resources.ApplyResources(this.mitHelp, "mitHelp");
			this.mitHelp.BackgroundImage = null;
			this.mitHelp.Name = "mitHelp";
			this.mitHelp.ShortcutKeyDisplayString = null;
			this.mitHelp.Click += new System.EventHandler(this.mitHelp_Click);
			// 
			// BottomToolStripPanel
			// 
			this.BottomToolStripPanel.AccessibleDescription = null;
			this.BottomToolStripPanel.AccessibleName = null;
			resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
			this.BottomToolStripPanel.BackgroundImage = null;
			this.BottomToolStripPanel.Font = null;
			this.BottomToolStripPanel.Name = "BottomToolStripPanel";
			this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			// 
			// TopToolStripPanel
			// 
			this.TopToolStripPanel.AccessibleDescription = null;
			this.TopToolStripPanel.AccessibleName = null;
			resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
			this.TopToolStripPanel.BackgroundImage = null;
			this.TopToolStripPanel.Font = null;
			this.TopToolStripPanel.Name = "TopToolStripPanel";
			this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			// 
			// RightToolStripPanel
			// 
			this.RightToolStripPanel.AccessibleDescription = null;
			this.RightToolStripPanel.AccessibleName = null;
			resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
			this.RightToolStripPanel.BackgroundImage = null;
			this.RightToolStripPanel.Font = null;
			this.RightToolStripPanel.Name = "RightToolStripPanel";
			this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			// 
			// LeftToolStripPanel
			// 
			this.LeftToolStripPanel.AccessibleDescription = null;
			this.LeftToolStripPanel.AccessibleName = null;
			resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
			this.LeftToolStripPanel.BackgroundImage = null;
			this.LeftToolStripPanel.Font = null;
			this.LeftToolStripPanel.Name = "LeftToolStripPanel";
			this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			// 
			// ContentPanel
			// 
			this.ContentPanel.AccessibleDescription = null;
			this.ContentPanel.AccessibleName = null;
			resources.ApplyResources(this.ContentPanel, "ContentPanel");
			this.ContentPanel.BackgroundImage = null;
			this.ContentPanel.Font = null;
			// 
			// imlCharts
			// 
			this.imlCharts.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlCharts.ImageStream")));
			this.imlCharts.TransparentColor = System.Drawing.Color.Transparent;
			this.imlCharts.Images.SetKeyName(0, "Linediagram.png");
			this.imlCharts.Images.SetKeyName(1, "Histogram.png");
			this.imlCharts.Images.SetKeyName(2, "chart_organisation.png");
			// 
			// timReport
			// 
			this.timReport.Interval = 10000;
			this.timReport.Tick += new System.EventHandler(this.timReport_Tick);
			// 
			// FrmHTReport
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.toolStripContainer1);
			this.DoubleBuffered = true;
			this.Font = null;
			this.KeyPreview = true;
			this.MainMenuStrip = this.menMain;
			this.Name = "FrmHTReport";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FrmHTReport_Load);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmHTReport_HelpButtonClicked);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmHTReport_KeyUp);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHTReport_FormClosing);
			this.Resize += new System.EventHandler(this.FrmHTReport_Resize);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmHTReport_HelpRequested);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.tlpMain.ResumeLayout(false);
			this.panMain.ResumeLayout(false);
			this.statMain.ResumeLayout(false);
			this.statMain.PerformLayout();
			this.totMain.ResumeLayout(false);
			this.totMain.PerformLayout();
			this.menMain.ResumeLayout(false);
			this.menMain.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
