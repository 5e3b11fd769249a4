/*
 * A viewer element that turns measurements into a DataTable and shows it in the headline grid.
 * AddMeasurement, SetStatistic, SetSpot, Load and the Definition setter change the shared state
 * (tableGroups, content, spots, definition) and then call FillTable. FillTable picks one of four
 * builders for the current content and passes the result to ShowTable, which makes the grid
 * columns and keeps the table as DataContainer. Copying, printing and the report read that
 * DataContainer through GetCellText, so they show the numbers as the grid formats them. Each
 * change first raises OnSaveForUndo. The static activeTable lets one decimals box in the context
 * menu, which every instance subscribes to, act only on the table that had the focus last.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using Hydrocom6.Data;
using Hydrocom6.Forms;
using Hydrocom6.Resources;
using Hydrocom6.InternControls;
using static Hydrocom6.Intern.Viewer;

namespace Hydrocom6.Intern
{
    /// <summary>
    /// Table element of the viewer: the channels of the added measurements as columns, one row
    /// per record. A Tabledefinition (.TBF) replaces the columns by its formulas, or makes a
    /// compact table; the statistics of a measurement or the spots of the line diagrams can be
    /// shown instead. The DataTable shown is never changed after it was built, so clones can
    /// share it.
    /// </summary>
    internal class ViewerTable : HeadlineGrid, ICloneable
    {

        #region Variables

        /// <summary>
        /// Chooses the builder in FillTable: Table uses the channels or the definition, Statistic
        /// uses the first group's statistics, and Spot uses the spots list.
        /// </summary>
        private enum eContent { Table, Statistic, Spot }

        /// <summary>
        /// Null means one plain column per channel; a compact definition still goes through
        /// CreateChannelTable.
        /// </summary>
        private Tabledefinition definition = null;
        /// <summary>
        /// One GroupItem per measurement with the channels taken from it. The order of the groups
        /// and of their channels is the order of the columns.
        /// </summary>
        private Groups tableGroups = new Groups();
        private eContent content = eContent.Table;
        /// <summary>
        /// Read only when content is Spot; null there gives a spot table with headers and no rows.
        /// </summary>
        private SpotList spots = null;
        /// <summary>
        /// The first row of the next printed page; p_BeginPrint sets it to 0 and p_PrintPage moves
        /// it on.
        /// </summary>
        private int printRow = 0;
        /// <summary>
        /// Null when the context menu has no usable decimals entry; every use checks for null.
        /// </summary>
        private ToolStripTextBox mitDecimals;

        /// <summary>
        /// The table that had the focus last; the shared decimals box of the context menu acts
        /// on it.
        /// </summary>
        private static ViewerTable activeTable = null;

        #endregion
        #region Constructors

        /// <summary>
        /// The decimals box is taken from the context menu by name; a missing entry is ignored.
        /// </summary>
        public ViewerTable(ContextMenuStrip ms)
        {
            Dock = DockStyle.Fill;
            ContextMenuStrip = ms;
            // The grid gets the same menu, so a right click on the cells opens it as well as one
            // on the frame.
            HlDataGrid.ContextMenuStrip = ms;
            DragDrop += new DragEventHandler(ViewerTable_DragDrop);
            DragEnter += new DragEventHandler(ViewerTable_DragEnter);
            MouseDown += new MouseEventHandler(ViewerTable_MouseDown);
            Enter += new EventHandler(ViewerTable_Enter);
            try
            {
                // A missing entry gives null and the next line throws, and an entry of another
                // type fails the cast; both cases end in the catch. Each instance adds its own
                // handler to the shared box.
                mitDecimals = (ToolStripTextBox)ms.Items["mitTable_Decimals"];
                mitDecimals.KeyDown += new KeyEventHandler(mitDecimals_KeyDown);
            }
            catch
            {
                mitDecimals = null;
            }
        }

        #endregion
        #region Properties

        /// <summary>
        /// The title shown above the table, or "ViewerTable" while it is empty.
        /// </summary>
        public String Title
        {
            get
            {
                // A title of blanks counts as empty.
                if (HlLabel.Text.Trim() != "")
                    return HlLabel.Text;
                return "ViewerTable";
            }
        }

        public bool IsSpotTable
        {
            get { return content == eContent.Spot; }
        }

        /// <summary>
        /// Setting a definition rebuilds the table; null goes back to one column per channel.
        /// </summary>
        public Tabledefinition Definition
        {
            get { return definition; }
            set
            {
                // The flag is cleared when the definition is taken over; a null definition is
                // skipped.
                definition = value;
                if (definition != null)
                    definition.ValueChanged = false;
                // The table is rebuilt on every set, also when the same definition is set again.
                FillTable();
                // The args carry whether a definition is set now, so false after Format_Clear.
                if (OnFormatClearChanged != null)
                    OnFormatClearChanged(this, new ViewerElementArgs(definition != null));
            }
        }

        #endregion
        #region EventHandling

        public event DragEventHandler OnViewerDragDrop;
        public event EventHandler OnBeginAddMeasurement;
        public event ViewerEventHandler OnEndAddMeasurement;
        public event Measurement.ProgressHandler OnProgressChanged;
        public event ViewerEventHandler OnShowMessage;
        public event ViewerEventHandler OnFormatClearChanged;
        public event ViewerEventHandler OnErrorLoadingMeasurement;
        public event ViewerEventHandler OnAddPresentation;
        public event ViewerEventHandler OnFileChanged;
        public event CloneEventHandler OnSaveForUndo;
        public event ViewerEventHandler OnLockUndo;
        public event EventHandler OnRemovelastUndo;

        private void m_OnProgressChanged(byte procent)
        {
            // Lets the window repaint while points load, before the progress is passed on.
            Application.DoEvents();
            if (OnProgressChanged != null)
                OnProgressChanged(procent);
        }

        private void ViewerTable_Enter(object sender, EventArgs e)
        {
            // The shared decimals box then acts on this table and shows its current decimals.
            activeTable = this;
            if (mitDecimals != null)
                mitDecimals.Text = Decimalplaces.ToString();
        }

        /// <summary>
        /// Enter in the decimals box of the context menu sets 0 to 10 decimals of the active table.
        /// </summary>
        private void mitDecimals_KeyDown(object sender, KeyEventArgs e)
        {
            // Every instance gets this event from the shared box, so only the active one reacts.
            if (e.KeyCode != Keys.Enter || activeTable != this)
                return;
            int dec;
            // Text such as "abc", "-1" or "11" fails the check and only a message is sent.
            if (int.TryParse(mitDecimals.Text, out dec) && dec >= 0 && dec <= 10)
            {
                SaveForUndo(false);
                Decimalplaces = dec;
                // The menu closes only after a valid value, so the box stays open for a new entry.
                ContextMenuStrip.Close();
            }
            else
                SendMessages(new ViewerElementArgs(RErrorProvider.cobInput, true));
        }

        private void ViewerTable_MouseDown(object sender, MouseEventArgs e)
        {
            // Ctrl + left button drags the element itself, to move or swap it in the viewer.
            if (ModifierKeys == Keys.Control && e.Button == MouseButtons.Left)
            {
                // The "Viewer" format is what DragEnter and DragDrop of the viewer elements test
                // for.
                DataObject dataObject = new DataObject("Viewer", this);
                DoDragDrop(dataObject, DragDropEffects.All);
            }
        }

        private void ViewerTable_DragEnter(object sender, DragEventArgs e)
        {
            // The drop is refused unless one of the checks below allows it.
            e.Effect = DragDropEffects.None;
            if (e.Data.GetDataPresent("Measurement") || e.Data.GetDataPresent("Channel") || e.Data.GetDataPresent("Viewer"))
                e.Effect = DragDropEffects.Move;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Only a drop of exactly one file is allowed; the extension is compared in upper
                // case, so ".mwf" passes too.
                if (files.Length == 1)
                {
                    string ext = new FileInfo(files[0]).Extension.ToUpper();
                    if (ext == ".MWF" || ext == ".HYW")
                        e.Effect = DragDropEffects.Move;
                }
            }
        }

        /// <summary>
        /// Measurements and channels are added, other elements are handed to the viewer, a
        /// dropped .MWF is opened and a .HYW is opened as presentation.
        /// </summary>
        private void ViewerTable_DragDrop(object sender, DragEventArgs e)
        {
            // LoadHeader fills this with the error text.
            string retValue = "";
            // Each format present is handled, so a data object that holds several formats runs
            // several branches.
            if (e.Data.GetDataPresent("Measurement"))
                AddMeasurement((Measurement)e.Data.GetData("Measurement"), null);
            if (e.Data.GetDataPresent("Channel"))
            {
                Channel c = (Channel)e.Data.GetData("Channel");
                // A dropped channel adds its measurement's first channel and the channel itself.
                AddMeasurement(c.Parent, c);
            }
            if (e.Data.GetDataPresent("Viewer"))
            {
                if (OnViewerDragDrop != null)
                    OnViewerDragDrop(this, e);
            }
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Only the first file is used.
                FileInfo f = new FileInfo(files[0]);
                if (f.Extension.ToUpper() == ".MWF")
                {
                    Measurement m = new Measurement(files[0]);
                    // A non-zero result means the header could not be read; the method then
                    // returns without taking the focus.
                    if (m.LoadHeader(ref retValue) != 0)
                    {
                        MessageBox.Show(retValue, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    AddMeasurement(m, null);
                }
                else if (f.Extension.ToUpper() == ".HYW")
                {
                    if (OnAddPresentation != null)
                        OnAddPresentation(this, new ViewerElementArgs(f.FullName));
                }
            }
            // Taking the focus raises Enter, which makes this the active table.
            Focus();
        }

        #endregion
        #region Method

        public override string ToString()
        {
            return "ViewerTable";
        }

        /// <summary>
        /// Adds a whole measurement (ch null) or one channel with its time channel. Overwrite mode
        /// and a statistic or spot table start a new table. The number of channels is limited by
        /// the licence, as in the line diagram.
        /// </summary>
        public void AddMeasurement(Measurement m, Channel ch)
        {
            try
            {
                bool tooManyChannels = false;
                // A measurement with zero records is refused before any undo step is taken.
                if (!(m.NoRecords > 0))
                {
                    SendMessages(new ViewerElementArgs(m.Name + " " + RExceptionsIO.MWF_NoRecords, true, true, true));
                    return;
                }
                SaveForUndo(false);
                // Undo stays locked until the end of the addition; the catch unlocks it as well.
                LockUndo(true);
                // In overwrite mode, or when a statistic or spot table is shown, the groups are
                // emptied. The definition is kept.
                if (General.Overwrite || content != eContent.Table)
                {
                    tableGroups.Clear();
                    content = eContent.Table;
                    spots = null;
                }
                if (OnBeginAddMeasurement != null)
                    OnBeginAddMeasurement(m, new EventArgs());
                // Points are loaded on first use. A failed load is reported through
                // OnErrorLoadingMeasurement and the method goes on.
                if (!m.PointsLoaded)
                {
                    m.OnProgressChanged += new Measurement.ProgressHandler(m_OnProgressChanged);
                    if (!m.LoadPoints())
                        if (OnErrorLoadingMeasurement != null)
                            OnErrorLoadingMeasurement(this, new ViewerElementArgs(m));
                }
                // A measurement added again reuses its group, so its channels are not listed
                // twice.
                GroupItem gi = tableGroups.GroupItems.Find(g => g.Measurement == m);
                if (gi == null)
                {
                    gi = new GroupItem();
                    gi.Measurement = m;
                    tableGroups.GroupItems.Add(gi);
                }
                List<Channel> toAdd = new List<Channel>();
                if (ch == null)
                    toAdd.AddRange(m.Channels);
                else
                {
                    // The first channel of the measurement comes with the single channel. If ch is
                    // that first channel, the Contains check skips the second copy.
                    toAdd.Add(m.Channels[0]);
                    toAdd.Add(ch);
                }
                foreach (Channel c in toAdd)
                {
                    if (gi.Channels.Contains(c))
                        continue;
                    // Adding stops once NoChannels reaches MaxColumns + 1. With MaxColumns 10, a
                    // count of 10 still lets one more in and a count of 11 stops. The rest of
                    // toAdd is dropped and the licence message is sent.
                    if (!(tableGroups.NoChannels < HTLicense.MaxColumns + 1))
                    {
                        tooManyChannels = true;
                        break;
                    }
                    gi.Channels.Add(c);
                }
                FillTable();
                if (OnEndAddMeasurement != null)
                {
                    if (tooManyChannels)
                        OnEndAddMeasurement(m, new ViewerElementArgs(RMeasurement.Version + " " + General.Licenstype.ToString() + " : " + RMain.NoChannels, true));
                    else
                        OnEndAddMeasurement(m, new ViewerElementArgs(RMain.ReadyLoadMeasurement, false));
                }
                LockUndo(false);
            }
            catch (Exception ex)
            {
                // Undo is unlocked also when the addition fails part way.
                LockUndo(false);
                HTErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Shows min, max, mean, quadratic mean and standard deviation of each channel of m.
        /// </summary>
        public void SetStatistic(Measurement m)
        {
            // A null measurement changes nothing and takes no undo step.
            if (m == null)
                return;
            SaveForUndo(false);
            if (!m.PointsLoaded)
            {
                m.OnProgressChanged += new Measurement.ProgressHandler(m_OnProgressChanged);
                // The result of the load is not checked here.
                m.LoadPoints();
            }
            // The statistic replaces all groups with one group that holds every channel of m;
            // CreateStatisticTable leaves out the time channels.
            tableGroups.Clear();
            GroupItem gi = new GroupItem();
            gi.Measurement = m;
            gi.Channels.AddRange(m.Channels);
            tableGroups.GroupItems.Add(gi);
            content = eContent.Statistic;
            spots = null;
            FillTable();
        }

        /// <summary>
        /// Shows the spots of the line diagrams. A table that already shows spots is refilled
        /// without an undo step, also when no spot is left.
        /// </summary>
        public void SetSpot(SpotList spotList)
        {
            // Only the switch into spot mode needs a non-empty list. In spot mode any list
            // replaces the old one, and null or empty leaves just the headers.
            if (content != eContent.Spot)
            {
                if (spotList == null || spotList.Items.Count == 0)
                {
                    SendMessages(new ViewerElementArgs(RMain.NoSpotAvailible, true));
                    return;
                }
                SaveForUndo(false);
            }
            content = eContent.Spot;
            spots = spotList;
            FillTable();
        }

        /// <summary>
        /// Lets the user choose the channels and records of a compact table.
        /// </summary>
        public void SetCompacttable()
        {
            // A compact table needs at least one channel in the groups.
            if (!(tableGroups.NoChannels > 0))
            {
                SendMessages(new ViewerElementArgs(RMeasurement.NoMeasurement, true));
                return;
            }
            Tabledefinition td = new Tabledefinition(true);
            // A compact definition already set is copied, so its options are kept; any other
            // starts fresh.
            if (definition != null && definition.IsCompacttable)
                td = definition.Clone();
            td.IsCompacttable = true;
            // The offered columns are always rebuilt from the channels shown now.
            td.ShowColum.Clear();
            foreach (GroupItem gi in tableGroups.GroupItems)
                td.ShowColum.AddRange(gi.Channels);
            FrmTableDef frm = new FrmTableDef();
            frm.OnShowMessage += new ViewerEventHandler(vt_OnShowMessage);
            frm.TableDef = td;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The undo step comes only after OK, so a cancelled dialog leaves no step.
                SaveForUndo(true);
                Definition = frm.TableDef;
            }
        }

        //Eigenschaften->Format->Neu
        public void Format_New()
        {
            FrmTableDef frm = new FrmTableDef();
            frm.OnShowMessage += new ViewerEventHandler(vt_OnShowMessage);
            // TableDef before Groups: with groups the rows are built from their channels.
            frm.TableDef = new Tabledefinition();
            // The groups give the dialog the channels it can use in formulas.
            frm.Groups = tableGroups;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                SaveForUndo(true);
                Definition = frm.TableDef;
            }
        }

        //Eigenschaften->Format->Choose
        public void Format_Choose()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = RMain.Tableformat + "(*.TBF)|*.TBF";
            ofd.InitialDirectory = General.DefTBFFolder;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The undo step is taken before the chosen file is read.
                SaveForUndo(true);
                Tabledefinition td = new Tabledefinition(ofd.FileName);
                td.Load();
                Definition = td;
            }
        }

        //Eigenschaften->Format->Change (also the filter options)
        public void Format_Change()
        {
            // Without a definition, Change acts as New.
            if (definition == null)
            {
                Format_New();
                return;
            }
            FrmTableDef frm = new FrmTableDef();
            frm.OnShowMessage += new ViewerEventHandler(vt_OnShowMessage);
            // A copy is edited, so the undo step keeps the old definition.
            frm.TableDef = definition.Clone();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                SaveForUndo(true);
                Definition = frm.TableDef;
            }
        }

        //Eigenschaften->Format->Clear
        public void Format_Clear()
        {
            SaveForUndo(true);
            // The setter rebuilds the table with one column per channel.
            Definition = null;
        }

        public void CopyToClipboard()
        {
            try
            {
                // The clipboard is emptied first, so a failed copy leaves nothing old behind.
                Clipboard.Clear();
                // Several selected cells are copied as they are; otherwise the whole table.
                if (HlDataGrid.GetCellCount(DataGridViewElementStates.Selected) > 1)
                    Clipboard.SetDataObject(HlDataGrid.GetClipboardContent());
                else
                    Clipboard.SetText(GetTableText());
                // The message is sent only when the copy did not throw.
                SendMessages(new ViewerElementArgs(RMain.ClipboardReady, false, true, true));
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }

        public void Print()
        {
            PrintDialog dialog = new PrintDialog();
            dialog.UseEXDialog = true;
            PrintDocument pdoc = new PrintDocument();
            dialog.Document = pdoc;
            // The dialog starts in the orientation of the last print, and the choice made is
            // stored back.
            pdoc.DefaultPageSettings.Landscape = General.PrintLandscape;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                General.PrintLandscape = pdoc.DefaultPageSettings.Landscape;
                // BeginPrint sets printRow to 0, so a print that follows its preview also starts
                // at the first row.
                pdoc.BeginPrint += new PrintEventHandler(p_BeginPrint);
                pdoc.PrintPage += new PrintPageEventHandler(p_PrintPage);
                if (General.Mainoptions.PrinterUsePreview)
                {
                    PrintPreviewDialog pDialog = Printer.LoadPrintPreview();
                    pDialog.Document = pdoc;
                    pDialog.UseAntiAlias = true;
                    // After a preview the document is printed only when the preview dialog returns
                    // OK.
                    if (pDialog.ShowDialog() == DialogResult.OK)
                        pdoc.Print();
                    Printer.SavePrintPreview(pDialog);
                }
                else
                    pdoc.Print();
            }
        }

        /// <summary>
        /// Draws the title, the column headers and as many rows as fit into the margin bounds,
        /// from the first row. Used by the report and its preview.
        /// </summary>
        public void DrawTable(PrintPageEventArgs e)
        {
            // Only one page is drawn from the first row; the returned next row is not used.
            DrawRows(e.Graphics, e.MarginBounds, 0);
        }

        /// <summary>
        /// Offers binary MWF only when all channels have the same number of records.
        /// </summary>
        public void SaveAsFile()
        {
            if (tableGroups.GroupItems.Count <= 0)
                return;
            // Every channel is compared with the first channel of the first group. One that
            // differs rules out the MWF format.
            bool sameRecords = true;
            foreach (GroupItem gi in tableGroups.GroupItems)
                foreach (Channel c in gi.Channels)
                    if (c.NoRecords != tableGroups.GroupItems[0].Channels[0].NoRecords)
                        sameRecords = false;
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = General.WorkingFolder;
            sfd.Filter = RMain.MWFilesXML + " (*.xMWF)|*.xMWF|" + RMain.MWFFilesTXT + " (*.TXT)|*.TXT";
            // When allowed, MWF is put first, so it is the first filter of the dialog.
            if (sameRecords)
                sfd.Filter = RMain.MWFFiles + " (*.MWF)|*.MWF|" + sfd.Filter;
            sfd.CheckPathExists = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                FileInfo f = new FileInfo(sfd.FileName);
                // An existing file is moved to the recycle bin first. If it is still there,
                // nothing is saved.
                if (File.Exists(f.FullName))
                {
                    Utils.DeleteToRecylceBin(f.FullName);
                    if (File.Exists(f.FullName))
                    {
                        SendMessages(new ViewerElementArgs(RMain.PropertiesUndeleted));
                        return;
                    }
                }
                // Any extension other than .MWF or .TXT, .xMWF among them, is saved as XML.
                Measurement.SaveFormat format = Measurement.SaveFormat.XML;
                if (f.Extension.ToUpper() == ".MWF")
                    format = Measurement.SaveFormat.MWF;
                if (f.Extension.ToUpper() == ".TXT")
                    format = Measurement.SaveFormat.Text;
                // A typed .MWF name can get here even when the filter did not offer MWF.
                if (format == Measurement.SaveFormat.MWF && !sameRecords)
                {
                    MessageBox.Show(RMain.WrongNoMeasurepoints, RMain.Table, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The old file is already gone, so overwrite is passed as true.
                SaveByFormat(sfd.FileName, format, true);
                // The args carry the dialog's start folder, the working folder.
                if (OnFileChanged != null)
                    OnFileChanged(this, new ViewerElementArgs(sfd.InitialDirectory));
            }
        }

        /// <summary>
        /// Writes the channels of the table as one measurement. An empty filename builds a default
        /// one from the first measurement and the extension of the format.
        /// </summary>
        public void SaveByFormat(String filename, Measurement.SaveFormat format, bool overwrite)
        {
            // Nothing is written without channels, and no default file name is made.
            if (!(tableGroups.NoChannels > 0))
            {
                SendMessages(new ViewerElementArgs(RMeasurement.NoMeasurement, true));
                return;
            }
            if (filename == "")
            {
                string extension = ".TXT";
                // Formats other than CSV and XML get ".TXT".
                if (format == Measurement.SaveFormat.CSV) extension = ".CSV";
                if (format == Measurement.SaveFormat.XML) extension = ".XML";
                filename = tableGroups.GetFilename(extension);
                // The user is asked only for a default name that exists while overwrite is false.
                if (File.Exists(filename) && !overwrite)
                {
                    if (MessageBox.Show(RExceptionsIO.FileExits, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return;
                }
            }
            // The header, including the number of records, is copied from the first measurement,
            // whatever the other groups hold.
            Measurement first = tableGroups.GroupItems[0].Measurement;
            Measurement m = new Measurement(filename);
            m.Corporation = first.Corporation;
            m.Name = first.Name;
            m.Date = first.Date;
            m.Scanrate = first.Scanrate;
            m.Duration = first.Duration;
            m.NoRecords = first.NoRecords;
            m.IsOriginal = false;
            m.Version = "6.1";
            // The first channel of the first measurement leads the file. The time channels of all
            // groups are skipped below, so it is the only time channel written.
            m.ChannelsAdd(first.Channels[0]);
            foreach (GroupItem gi in tableGroups.GroupItems)
            {
                foreach (Channel c in gi.Channels)
                {
                    if (c.IsTimechannel)
                        continue;
                    // Each variable is followed by a space, so the description ends with one.
                    m.ChannelsDescr = m.ChannelsDescr + c.Variable + " ";
                    m.ChannelsAdd(c);
                }
            }
            if (OnBeginAddMeasurement != null)
                OnBeginAddMeasurement(this, new EventArgs());
            // The progress of the save goes straight to the subscribers of this table.
            if (OnProgressChanged != null)
                m.OnProgressChanged += new Measurement.ProgressHandler(OnProgressChanged);
            m.Save(filename, format, false);
            if (OnEndAddMeasurement != null)
                OnEndAddMeasurement(m, new ViewerElementArgs(RMain.ReadyLoadMeasurement));
        }

        /// <summary>
        /// Writes the table into an archive (.HYW): content, decimals, definition and the
        /// measurements with the data of their channels, so the archive needs no other file.
        /// </summary>
        public void Save(XmlTextWriter xw, string asFolder)
        {
            try
            {
                xw.WriteStartElement("ViewerTableData");
                // Load reads these two attributes by position, so they must stay first and in this
                // order.
                xw.WriteAttributeString("Content", content.ToString());
                xw.WriteAttributeString("Decimalplaces", Decimalplaces.ToString());
                // An empty Tabledefinitions element stands in when there is no definition, so the
                // definition slot is always the first child and the groups are the second.
                if (definition != null)
                    definition.Save(xw);
                else
                    xw.WriteElementString("Tabledefinitions", "");
                xw.WriteStartElement("Groups");
                foreach (GroupItem gi in tableGroups.GroupItems)
                {
                    xw.WriteStartElement("Measurement");
                    // The header is written with the measurement's record count and the channels
                    // with their data, so Load needs no measurement file.
                    gi.Measurement.WriteHeaderXML(xw, (int)gi.Measurement.NoRecords);
                    xw.WriteStartElement("Channels");
                    foreach (Channel c in gi.Channels)
                        c.Save(xw, true);
                    // Full end elements give explicit end tags also for groups without channels.
                    xw.WriteFullEndElement();
                    xw.WriteFullEndElement();
                }
                xw.WriteFullEndElement();
                xw.WriteFullEndElement();
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Reads what Save wrote. A spot table comes back empty and is refilled with the next
        /// spots of the viewer.
        /// </summary>
        public void Load(XmlNode xNode)
        {
            try
            {
                // An unknown content name makes Enum.Parse throw, and the catch reports it.
                content = (eContent)Enum.Parse(typeof(eContent), xNode.Attributes[0].Value);
                Decimalplaces = Convert.ToInt32(xNode.Attributes[1].Value);
                XmlNode node = xNode.ChildNodes[0];
                definition = null;
                // An element without attributes, such as the empty one Save writes, leaves
                // definition null.
                if (node.Attributes.Count > 0)
                {
                    definition = new Tabledefinition();
                    definition.Load(node);
                }
                tableGroups.Clear();
                foreach (XmlNode xm in xNode.ChildNodes[1].ChildNodes)
                {
                    Measurement m = new Measurement();
                    m.ReadHeaderXML(xm.ChildNodes[0], "");
                    // The count and description from the header are cleared before the channels
                    // from the archive are added to the measurement directly.
                    m.NoChannels = 0;
                    m.ChannelsDescr = "";
                    GroupItem gi = new GroupItem();
                    gi.Measurement = m;
                    foreach (XmlNode xc in xm.ChildNodes[1].ChildNodes)
                    {
                        Channel c = new Channel();
                        c.Load(xc, true);
                        c.Parent = m;
                        m.Channels.Add(c);
                        gi.Channels.Add(c);
                    }
                    // The points come from the archive, so they are not read from a file.
                    m.PointsLoaded = true;
                    tableGroups.GroupItems.Add(gi);
                }
                // A spot table starts with an empty list, and SetSpot later fills it without an
                // undo step.
                if (content == eContent.Spot)
                    spots = new SpotList();
                FillTable();
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }

        #endregion
        #region Table

        /// <summary>
        /// Builds the DataTable of the current content and shows it.
        /// </summary>
        private void FillTable()
        {
            try
            {
                DataTable dt;
                // The checks run in order: statistic and spot ignore the definition. Formulas need
                // a definition that is not compact, has rows and has at least one group.
                // Everything else, compact tables too, gets a column per channel.
                if (content == eContent.Statistic)
                    dt = CreateStatisticTable();
                else if (content == eContent.Spot)
                    dt = CreateSpotTable();
                else if (definition != null && !definition.IsCompacttable && definition.TableRows.Count > 0 && tableGroups.GroupItems.Count > 0)
                    dt = CreateFormulaTable();
                else
                    dt = CreateChannelTable();
                ShowTable(dt);
                HlLabel.Text = CreateTitle();
                // The filter status shows the definition's name, or nothing without one.
                HlStatusFilter = definition != null ? definition.Name : "";
                // The table counts as original only when every measurement is; with no groups it
                // stays true.
                bool original = true;
                foreach (GroupItem gi in tableGroups.GroupItems)
                    if (!gi.Measurement.IsOriginal)
                        original = false;
                IsOriginal = original;
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Grid columns follow the DataTable columns. A column with its own format (formula
        /// columns) or a text column keeps it; the others follow Decimalplaces.
        /// </summary>
        private void ShowTable(DataTable dt)
        {
            // DataContainer is set first, since the grid, copying and printing read their cells
            // from it.
            DataContainer = dt;
            // The rows are removed before the columns, so no row is left without columns.
            HlDataGrid.RowCount = 0;
            HlDataGrid.Columns.Clear();
            foreach (DataColumn dc in dt.Columns)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = dc.Caption;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Only CreateFormulaTable sets this property, one format per definition row.
                string format = dc.ExtendedProperties["Format"] as string;
                if (dc.DataType == typeof(string))
                {
                    // An empty Tag marks a text column; DrawRows prints such columns left aligned.
                    col.Tag = "";
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else if (format != null)
                {
                    col.Tag = format;
                    col.DefaultCellStyle.Format = format;
                }
                else
                    col.DefaultCellStyle.Format = "N" + Decimalplaces.ToString();
                HlDataGrid.Columns.Add(col);
            }
            // The header is as high as its most lines (Mono's automatic height sees one line only).
            int lines = 1;
            foreach (DataColumn dc in dt.Columns)
                lines = Math.Max(lines, dc.Caption.Split('\n').Length);
            HlDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // Example: a header of three lines and a font 13 pixels high give 3 × 13 + 8 = 47
            // pixels.
            HlDataGrid.ColumnHeadersHeight = lines * (HlDataGrid.ColumnHeadersDefaultCellStyle.Font ?? Font).Height + 8;
            // A grid without columns cannot take rows, so RowCount is set only when there are
            // columns.
            if (HlDataGrid.Columns.Count > 0)
                HlDataGrid.RowCount = dt.Rows.Count;
            HlDataGrid.Invalidate();
        }

        /// <summary>
        /// One column per channel. A compact table shows the channels marked ShowInTable (all, if
        /// none is marked) and every n-th record or at most MaxItems records spread evenly.
        /// </summary>
        private DataTable CreateChannelTable()
        {
            DataTable dt = new DataTable("ViewerTable");
            List<Channel> columns = new List<Channel>();
            foreach (GroupItem gi in tableGroups.GroupItems)
                columns.AddRange(gi.Channels);
            bool compact = definition != null && definition.IsCompacttable;
            if (compact)
            {
                List<Channel> shown = columns.FindAll(c => c.ShowInTable);
                // If no channel is marked, all channels stay.
                if (shown.Count > 0)
                    columns = shown;
            }
            int noRecords = 0;
            for (int i = 0; i < columns.Count; i++)
            {
                DataColumn dc = new DataColumn("c" + i.ToString(), typeof(double));
                dc.Caption = GetHeader(columns[i]);
                dt.Columns.Add(dc);
                // The table is as long as its longest channel; cells past a shorter channel's end
                // stay DBNull.
                noRecords = Math.Max(noRecords, columns[i].NoRecords);
            }
            List<int> records = new List<int>();
            // EveryItem comes first. Example: 1000 records and every 3rd give the records 0, 3,
            // ... 999, so 334 rows.
            if (compact && definition.IsEveryItem && definition.EveryItem > 0)
            {
                for (int r = 0; r < noRecords; r += definition.EveryItem)
                    records.Add(r);
            }
            else if (compact && definition.IsMaxItem && definition.MaxItems > 0 && noRecords > definition.MaxItems)
            {
                // Example: 1000 records and 10 items give the records 0, 100, ... 900.
                double step = (double)noRecords / definition.MaxItems;
                // The spread is used only when there are more records than MaxItems; otherwise
                // every record is shown.
                for (int k = 0; k < definition.MaxItems; k++)
                    records.Add((int)(k * step));
            }
            else
            {
                for (int r = 0; r < noRecords; r++)
                    records.Add(r);
            }
            foreach (int r in records)
            {
                DataRow row = dt.NewRow();
                for (int i = 0; i < columns.Count; i++)
                    if (r < columns[i].NoRecords)
                        row[i] = GetValue(columns[i], r);
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// One column per row of the definition, over the channels of the first measurement. A
        /// formula that is a variable takes that channel; any other goes through CHTMath with all
        /// channels as data record. With a section, only records whose time lies in it are shown.
        /// </summary>
        private DataTable CreateFormulaTable()
        {
            DataTable dt = new DataTable("ViewerTable");
            GroupItem gi = tableGroups.GroupItems[0];
            // The time is the measurement's first channel, even when the group does not show it.
            Channel time = gi.Measurement.Channels[0];
            List<int> records = new List<int>();
            for (int r = 0; r < time.NoRecords; r++)
            {
                double t = GetValue(time, r);
                // The section includes both ends. Example: begin 10 and end 20 keep every record
                // whose time is from 10 to 20.
                if (!definition.IsSection || (t >= definition.SectionBegin && t <= definition.SectionEnd))
                    records.Add(r);
            }
            string record = "";
            // The variables are joined in the order of gi.Channels, which is also the order of the
            // values array below.
            foreach (Channel c in gi.Channels)
                record += c.Variable + " ";
            for (int i = 0; i < definition.TableRows.Count; i++)
            {
                DataColumn dc = new DataColumn("c" + i.ToString(), typeof(double));
                dc.Caption = definition.TableRows[i].Header;
                // Each formula column keeps the decimals of its own row, not those of the grid.
                dc.ExtendedProperties["Format"] = "N" + definition.TableRows[i].DecimalPlaces.ToString();
                dt.Columns.Add(dc);
            }
            // The rows are created first, so each formula can then fill its column by row index.
            foreach (int r in records)
                dt.Rows.Add(dt.NewRow());

            CHTMath math = null;
            float[] values = new float[gi.Channels.Count];
            for (int i = 0; i < definition.TableRows.Count; i++)
            {
                string formula = definition.TableRows[i].Formula.Trim();
                // A formula that is just a variable copies that channel without any calculation.
                Channel source = gi.Channels.Find(c => c.Variable == formula);
                if (source != null)
                {
                    for (int k = 0; k < records.Count; k++)
                        if (records[k] < source.NoRecords)
                            dt.Rows[k][i] = GetValue(source, records[k]);
                    continue;
                }
                if (math == null)
                    math = new CHTMath();
                // The data record is defined again before each formula, as in the line diagram.
                int result = math.DefineDataRecord(record);
                // When defining the record fails, its error code is used and no calculation is
                // made.
                int calcIdx = result == 0 ? math.GenerateCalculation(formula) : result;
                if (result != 0 || calcIdx < 0)
                {
                    int error = result != 0 ? result : calcIdx;
                    SendMessages(new ViewerElementArgs(formula + ": " + Utils.MathGetErrorDescription(error), true));
                    // A formula that fails sends its error and leaves its column empty.
                    continue;
                }
                for (int k = 0; k < records.Count; k++)
                {
                    for (int v = 0; v < values.Length; v++)
                        values[v] = records[k] < gi.Channels[v].NoRecords ? (float)GetValue(gi.Channels[v], records[k]) : 0f;
                    float value = 0f;
                    // Only a calculation that returns 0 writes its cell; others stay DBNull.
                    if (math.DoCalculation(calcIdx, ref values, ref value) == 0)
                        dt.Rows[k][i] = (double)value;
                }
            }
            return dt;
        }

        /// <summary>
        /// A text column with the names of the values and one column per channel.
        /// </summary>
        private DataTable CreateStatisticTable()
        {
            DataTable dt = new DataTable("ViewerTable");
            dt.Columns.Add(new DataColumn("name", typeof(string)));
            // Only the first group is used, and its time channels are left out.
            List<Channel> channels = tableGroups.GroupItems[0].Channels.FindAll(c => !c.IsTimechannel);
            for (int i = 0; i < channels.Count; i++)
            {
                DataColumn dc = new DataColumn("c" + i.ToString(), typeof(double));
                dc.Caption = GetHeader(channels[i]);
                dt.Columns.Add(dc);
            }
            string[] names = { RMeasurement.Min, RMeasurement.Max, RMeasurement.Mean_average, RMeasurement.Quadratic_mean, RMeasurement.Standard_deviation };
            for (int n = 0; n < names.Length; n++)
            {
                DataRow row = dt.NewRow();
                row[0] = names[n];
                for (int i = 0; i < channels.Count; i++)
                {
                    Channel c = channels[i];
                    // The order here matches names, so row n takes entry n: row 0 min, row 4
                    // standard deviation.
                    double[] v = { c.Min, c.Max, c.ArithMeans, c.SquareMeans, c.StandardDeviation };
                    row[i + 1] = v[n];
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// For each spot a row with its name, then its x and y values as text and value.
        /// </summary>
        private DataTable CreateSpotTable()
        {
            DataTable dt = new DataTable("ViewerTable");
            DataColumn dc = new DataColumn("name", typeof(string));
            dc.Caption = RMain.Spot;
            dt.Columns.Add(dc);
            dt.Columns.Add(new DataColumn("value", typeof(string)));
            // Without spots the table has its two columns and no rows.
            if (spots == null)
                return dt;
            foreach (Spot sp in spots.Items)
            {
                // A heading row with the spot's name and an empty value, followed by its x and
                // then its y values.
                dt.Rows.Add(sp.Name, "");
                foreach (Spot.xValueTyp xv in sp.XValues)
                    dt.Rows.Add(xv.Text[0].Trim(), xv.Text[1].Trim());
                foreach (Spot.yValueTyp yv in sp.YValues)
                    dt.Rows.Add(yv.Text[0].Trim(), yv.Text[1].Trim());
            }
            return dt;
        }

        /// <summary>
        /// Without a definition: description and unit. With one, its header options choose the
        /// lines: 1 the description, 2 the variable, 3 the unit.
        /// </summary>
        private string GetHeader(Channel c)
        {
            bool h1 = definition == null || definition.IsHeader1;
            bool h2 = definition != null && definition.IsHeader2;
            bool h3 = definition == null || definition.IsHeader3;
            List<string> lines = new List<string>();
            // An empty description falls back to the variable. Example: description "Pressure" and
            // unit "bar" give "Pressure" and "(bar)" on two lines.
            if (h1)
                lines.Add(c.Description.Trim() != "" ? c.Description : c.Variable);
            if (h2)
                lines.Add(c.Variable);
            if (h3 && c.Unit != null && c.Unit.Trim() != "")
                lines.Add("(" + c.Unit + ")");
            // With every option off the variable is used, so a header is never empty.
            if (lines.Count == 0)
                lines.Add(c.Variable);
            return string.Join("\n", lines.ToArray());
        }

        private string CreateTitle()
        {
            if (content == eContent.Spot)
                return RMain.Spottable;
            string title = "";
            if (definition != null && definition.Name.Trim() != "")
                title = definition.Name + " ";
            foreach (GroupItem gi in tableGroups.GroupItems)
            {
                // By default and with the name option the measurement name is shown; the
                // filename option adds the file.
                if (definition == null || definition.IsHeaderName || !definition.IsHeaderFilename)
                    title += gi.Measurement.Name + " ";
                if (definition != null && definition.IsHeaderFilename && gi.Measurement.FileMeasurement != null)
                    title += gi.Measurement.FileMeasurement.Name + " ";
            }
            return title.Trim();
        }

        private static double GetValue(Channel c, int record)
        {
            // YValues is used when present; otherwise the Y of the point. Callers keep record
            // within the channel.
            if (c.YValues != null)
                return c.YValues[record];
            return c.Measurepoints[record].Y;
        }

        /// <summary>
        /// The cell as the grid shows it.
        /// </summary>
        private string GetCellText(int row, int col)
        {
            // Doubles are formatted with the column's format, so copy and print show what the grid
            // shows. An empty DBNull cell gives an empty string.
            object v = DataContainer.Rows[row][col];
            if (v is double)
                return ((double)v).ToString(HlDataGrid.Columns[col].DefaultCellStyle.Format);
            return v.ToString();
        }

        /// <summary>
        /// Title, headers and rows, tab separated.
        /// </summary>
        private string GetTableText()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(HlLabel.Text + "\r\n");
            for (int c = 0; c < HlDataGrid.Columns.Count; c++)
                sb.Append((c > 0 ? "\t" : "") + HlDataGrid.Columns[c].HeaderText.Replace("\n", " "));
            sb.Append("\r\n");
            if (DataContainer != null)
            {
                for (int r = 0; r < DataContainer.Rows.Count; r++)
                {
                    for (int c = 0; c < HlDataGrid.Columns.Count; c++)
                        sb.Append((c > 0 ? "\t" : "") + GetCellText(r, c));
                    sb.Append("\r\n");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Draws title, headers and the rows from startRow that fit into r, with the grid's font
        /// made smaller when the columns are wider than r. Returns the first row not drawn.
        /// </summary>
        private int DrawRows(Graphics g, Rectangle r, int startRow)
        {
            DataTable dt = DataContainer;
            int cols = HlDataGrid.Columns.Count;
            // The grid's cell font is used, or the control's font when it has none.
            Font font = HlDataGrid.DefaultCellStyle.Font != null ? HlDataGrid.DefaultCellStyle.Font : Font;
            int noRows = dt != null ? dt.Rows.Count : 0;
            string[][] headers = new string[cols][];
            int headerLines = 0;
            float[] widths = new float[cols];
            float total = 0;
            for (int c = 0; c < cols; c++)
            {
                // Each column is as wide as its widest header line or cell text, plus 6 units.
                headers[c] = HlDataGrid.Columns[c].HeaderText.Split('\n');
                headerLines = Math.Max(headerLines, headers[c].Length);
                foreach (string h in headers[c])
                    widths[c] = Math.Max(widths[c], g.MeasureString(h, font).Width);
                // The widths are taken from the rows of this page, at most 100 of them.
                for (int row = startRow; row < Math.Min(noRows, startRow + 100); row++)
                    widths[c] = Math.Max(widths[c], g.MeasureString(GetCellText(row, c), font).Width);
                widths[c] += 6;
                total += widths[c];
            }
            // Example: columns 800 wide on a 600 wide page give 0.75, so a 10 pt font prints at
            // 7.5 pt. Widths are measured with the full font and then scaled.
            float scale = total > r.Width ? r.Width / total : 1f;
            Font f = scale < 1f ? new Font(font.FontFamily, Math.Max(1f, font.Size * scale)) : font;
            for (int c = 0; c < cols; c++)
                widths[c] *= scale;
            // Each line gets 1.2 times the font height.
            float lineHeight = f.GetHeight(g) * 1.2f;
            float y = r.Top;
            if (HlLabel.Text.Trim() != "")
            {
                g.DrawString(HlLabel.Text, new Font(f, FontStyle.Bold), Brushes.Black, r.Left, y);
                // The bold title is followed by one and a half lines of space.
                y += lineHeight * 1.5f;
            }
            // The frame starts here, below the title.
            float top = y;
            StringFormat right = new StringFormat();
            right.Alignment = StringAlignment.Far;
            for (int l = 0; l < headerLines; l++)
            {
                float x = r.Left;
                for (int c = 0; c < cols; c++)
                {
                    if (l < headers[c].Length)
                        g.DrawString(headers[c][l], f, Brushes.Black, new RectangleF(x, y, widths[c], lineHeight), right);
                    x += widths[c];
                }
                y += lineHeight;
            }
            g.DrawLine(Pens.Black, r.Left, y, r.Left + total * scale, y);
            int next = startRow;
            // A row is drawn only when it fits completely above the bottom of r.
            while (next < noRows && y + lineHeight <= r.Bottom)
            {
                float x = r.Left;
                for (int c = 0; c < cols; c++)
                {
                    // Text columns, marked by an empty Tag, are left aligned; all others are right
                    // aligned.
                    StringFormat sf = HlDataGrid.Columns[c].Tag is string && (string)HlDataGrid.Columns[c].Tag == "" ? StringFormat.GenericDefault : right;
                    g.DrawString(GetCellText(next, c), f, Brushes.Black, new RectangleF(x, y, widths[c], lineHeight), sf);
                    x += widths[c];
                }
                y += lineHeight;
                next++;
            }
            // The frame is drawn only when the definition asks for it, around the headers and the
            // rows of this page.
            if (definition != null && definition.IsFrame && cols > 0)
            {
                float x = r.Left;
                g.DrawRectangle(Pens.Black, r.Left, top, total * scale, y - top);
                for (int c = 0; c < cols - 1; c++)
                {
                    x += widths[c];
                    g.DrawLine(Pens.Black, x, top, x, y);
                }
            }
            return next;
        }

        private void p_BeginPrint(object sender, PrintEventArgs e)
        {
            printRow = 0;
        }

        private void p_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The message is sent once per page.
            SendMessages(new ViewerElementArgs(RMain.Print + "..."));
            int next = DrawRows(e.Graphics, e.MarginBounds, printRow);
            // A page that takes no row ends the print, so it cannot run forever.
            e.HasMorePages = next > printRow && DataContainer != null && next < DataContainer.Rows.Count;
            // After the last page printRow goes back to 0.
            printRow = e.HasMorePages ? next : 0;
            MainOptions mo = new MainOptions();
            // The logo is drawn on each page when the option is set.
            if (mo.PrinterLogo) Printer.PrintLogo(e.Graphics, e.MarginBounds);
        }

        #endregion
        #region Helpers

        private void vt_OnShowMessage(Object sender, ViewerElementArgs e)
        {
            SendMessages(e);
        }

        private void SendMessages(ViewerElementArgs e)
        {
            if (OnShowMessage != null)
                OnShowMessage(this, e);
        }

        private void SaveForUndo(bool complete)
        {
            // The flag is passed on as UndoEventArgs.Complete; definition changes send true and
            // the other changes send false.
            if (OnSaveForUndo != null)
                OnSaveForUndo(this, new UndoEventArgs(complete));
        }

        private void LockUndo(bool lockUndo)
        {
            // The viewer gets true while a change that takes several steps runs and false when it
            // ends.
            if (OnLockUndo != null)
                OnLockUndo(this, new ViewerElementArgs(lockUndo));
        }

        #endregion
        #region clonable

        /// <summary>
        /// The copy has its own groups and definition and shares the shown DataTable, which is
        /// never changed.
        /// </summary>
        public object Clone()
        {
            // The copy uses the same menu and so adds its own handler to the shared decimals box.
            // Its events have no handlers until the caller adds them.
            ViewerTable v = new ViewerTable(ContextMenuStrip);
            foreach (GroupItem gi in tableGroups.GroupItems)
            {
                GroupItem g = new GroupItem();
                // The new groups refer to the same Measurement and Channel objects; only the lists
                // are new.
                g.Measurement = gi.Measurement;
                g.Channels.AddRange(gi.Channels);
                v.tableGroups.GroupItems.Add(g);
            }
            if (definition != null)
                v.definition = definition.Clone();
            v.content = content;
            if (spots != null)
                v.spots = spots.Clone();
            // Decimalplaces is set before ShowTable, so the copied columns get the same format.
            v.Decimalplaces = Decimalplaces;
            if (DataContainer != null)
                v.ShowTable(DataContainer);
            v.HlLabel.Text = HlLabel.Text;
            v.IsOriginal = IsOriginal;
            return v;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && mitDecimals != null)
                mitDecimals.KeyDown -= new KeyEventHandler(mitDecimals_KeyDown);
            if (activeTable == this)
                activeTable = null;
            base.Dispose(disposing);
        }
    }
}
