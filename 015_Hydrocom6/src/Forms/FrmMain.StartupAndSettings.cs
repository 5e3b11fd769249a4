/*
 * Builds the main window's startup and saves and restores its layout. The constructor reads the
 * command line, opens the log and wires the instrument. FrmMain_Load then applies licence limits,
 * restores Main.xml and builds each toolbar's wrench menu, and FrmMain_Shown loads the explorer
 * tree, the viewer and any start file. MainSave and MainLoad write and read Main.xml as four
 * children in a fixed order (Location, tstMain, tstWork, RecentFiles), and each reader picks them
 * by position. Toolbar items keep their visibility as "True"/"False" in their Text, which the
 * wrench menu handlers and the XML code both read and write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using Hydrocom6.Data;
using Hydrocom6.Forms;
using Hydrocom6.Intern;
using Hydrocom6.Intern.Instrument;
using Hydrocom6.Report;
using Hydrocom6.Resources;
using Microsoft.Win32;

namespace Hydrocom6.Forms
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public partial class FrmMain : Form
	{
        /// <summary>
        /// Moves the client rectangle's top down by the menu and both toolstrip heights but keeps
        /// its height; with a 24-pixel menu and two 25-pixel toolstrips, Y goes from 0 to 74.
        /// </summary>
        public Rectangle GetSize()
        {
            Rectangle r = this.ClientRectangle;
            r.Y += this.tstMain.Height + this.tstWork.Height+this.menMain.Height;
            return r;
        }
        /// <summary>
        /// Restored from the CurrentFolder attribute in Main.xml; FrmMain_Shown opens the
        /// current-folder view when it is set.
        /// </summary>
        bool ShowCurrentFolder = false;
        /// <summary>
        /// Cleared while the instrument is reading and set again when reading ends, through the two
        /// handlers below.
        /// </summary>
        bool AllowClose = true;
        /// <summary>
        /// Path of a file passed on the command line, or empty when none was given or it does not
        /// exist.
        /// </summary>
        string startFile = "";
        /// <summary>
        /// Title after licence and special-version text have been added, so that a loaded .HYW file
        /// name can be appended to it.
        /// </summary>
        string startTitle = "";

        private IContainer components = null;

        #region Instrument

		private void instrument_OnEndReading(object sender, EventArgs e)
		{
			AllowClose = true;
		}
		private void instrument_OnStartReading(object sender, EventArgs e)
		{
			AllowClose = false;
		}
		#endregion
		#region Licence
		/// <summary>
		/// Basic licences, with or without the trend viewer, lose the report menu item and button;
		/// Professional and any other type leave them as they are. The licence is then passed to
		/// the instrument and to each area's own licence setter.
		/// </summary>
		private void SetLicence()
		{
			switch(General.Licenstype)
			{
				case HTLicense.VersionType.Basic:
				case HTLicense.VersionType.BasicWithoutTrendViewer:
					mitReport.Enabled=tbuReport.Enabled=false;
					break;
				case HTLicense.VersionType.Professional:
					break;
			}
			instrument.License = General.Licenstype;
			this.Extras_SetLicense();
			this.Viewer_SetLicence();
			this.File_SetLicence();
			this.Explorer_SetLicence();
			this.ZGraph_SetLicence();
			this.Explorer_SetLicence();
		}
		#endregion
		#region SaveAndLoad

		/// <summary>
		/// Fills the toolbar's split button (second-to-last item) with one drop-down entry per
		/// separator or button before it, then adds "Default" and "All". Because a separator gets
		/// its own drop-down separator, drop-down index iC matches toolbar index iC, which
		/// tbuOptions_Click and tbuDefault_Click depend on. Items of other types get no entry and
		/// would shift that match.
		/// </summary>
		private void SetToolbarWrench(ToolStrip ts)
        {
            try
            {
                //letzter Eintrag immer Wrench
                ToolStripSplitButton sbt=(ToolStripSplitButton)ts.Items[ts.Items.Count-2];
                ToolStripMenuItem item;
                for(int i=0;i<ts.Items.Count-2;i++)
                {
                    if(ts.Items[i] is ToolStripSeparator)
                    {
                        ToolStripSeparator sep=new ToolStripSeparator();
                        sbt.DropDownItems.Add(sep);
                    }
                    if(ts.Items[i] is ToolStripButton || ts.Items[i] is ToolStripSplitButton)
                    {
                        item=new ToolStripMenuItem();
                        ToolStripItem tsTemp=ts.Items[i];
                        item.Name=tsTemp.ToolTipText;
                        item.Text=tsTemp.ToolTipText;
                        item.CheckOnClick=true;
                        // Available is used, not Visible, because Visible reads false whenever the
                        // whole toolbar is hidden, while Available keeps the item's own setting.
                        item.Checked=tsTemp.Available;
                        try
                        {
                            // A Tag that converts to true marks the item as shown by default; a
                            // Tag that cannot be converted throws, and the empty catch leaves the
                            // tooltip unset.
                            if(Convert.ToBoolean(tsTemp.Tag))
                                item.ToolTipText=mitInspection.Text;
                            else
                                item.ToolTipText="";
                        }
                        catch{};
                        item.Click+=new System.EventHandler(tbuOptions_Click);
                        sbt.DropDownItems.Add(item);
                    }
                }
                // The last two drop-down entries are always Default and All, which is why the
                // option handlers stop their loops before them.
                item = new ToolStripMenuItem("Default");
                item.Text = RMain.Default;
                item.Click += new System.EventHandler(tbuDefault_Click);
                sbt.DropDownItems.Add(item);

                item = new ToolStripMenuItem("All");
                item.Text = this.mitShowAll.Text;
                item.Click += new System.EventHandler(this.mitShowAll_Click);
                sbt.DropDownItems.Add(item);
            }
			catch(Exception e)
			{
				HTErrorHandler.Show(e);
			}
		}
		/// <summary>
		/// Deletes the old file first; File.Delete does not throw when the file is missing. On any
		/// failure the writer is closed and the error is shown, which can leave a partly written
		/// file.
		/// </summary>
		private void MainSave()
		{
            File.Delete(General.AppDataFolder + "Main.xml");
            XmlTextWriter xw = new XmlTextWriter(General.AppDataFolder+ "Main.xml", Encoding.Unicode);
			try
			{
                // The four children must stay in this order because MainLoad reads them as
                // ChildNodes[0] to [3].
                xw.WriteStartElement("Main");
                this.WriteFormSizeXML(xw);
				WriteToolstripXML(this.tstMain,xw);
				WriteToolstripXML(this.tstWork ,xw);
				WriteRecentfilesXML(xw);
				xw.WriteFullEndElement();
				xw.Flush();
				xw.Close();
			}
			catch (Exception e)
			{
				if(xw!=null)
					xw.Close();
				HTErrorHandler.Show(e);
			}
		}
		/// <summary>
		/// Returns before touching any menu when Main.xml does not exist, so the Overwrite and
		/// archive-folder menu states are only set from General when a saved layout is present.
		/// </summary>
		private void MainLoad()
		{
			if(!File.Exists(General.AppDataFolder + "Main.xml"))
				return;
			this.mitStatus_Overwrite.Enabled=mitExtras_Overwrite.Checked = General.Overwrite;
            this.mitFolders_UseSelected.Checked = General.UseSelectedArchivFolder;
			
			
			XmlReader reader = null;
			try
			{
				reader = XmlReader.Create(General.AppDataFolder + "Main.xml");
				XmlDocument doc  = new XmlDocument();
				doc.Load(General.AppDataFolder + "Main.xml");
				// The reader has not been advanced, so ReadNode reads the first node in the file,
				// the Main element. The loaded document only serves as the node's owner.
				XmlNode top = doc.ReadNode(reader);
				reader.Close();
				// Main
				// 0. Location
				ReadFormSizeXML(top.ChildNodes[0]);
				// 1.ToolStrip
				this.ReadToolstripXML(tstMain,top.ChildNodes[1]);
				// The menu check follows the toolbar visibility that ReadToolstripXML has just
				// restored.
				mitView_Symbolbar.Checked=tstMain.Visible;
				// 2.ToolStrip
				ReadToolstripXML(tstWork,top.ChildNodes[2]);
                Application.DoEvents();
				// 3.Recent Files
				ReadRecentfilesXML(top.ChildNodes[3]);
				mitView_Workbar.Checked=tstWork.Visible;
			}
			catch(Exception e)
			{
				if(reader!=null)
					reader.Close();
				HTErrorHandler.Show(e);
			}
		}
		/// <summary>
		/// The X and Y values are parsed but not applied; only the Visible attribute changes the
		/// toolbar. Each child element is matched to a toolbar item by name, and the first match
		/// sets that item's visibility and Text. Any parse error or missing attribute ends the loop
		/// silently, so the items after it keep their current state.
		/// </summary>
		private void ReadToolstripXML(ToolStrip ts,XmlNode xNode)
		{
			try
			{
				int x = Convert.ToInt32(xNode.Attributes[0].Value);
				int y = Convert.ToInt32(xNode.Attributes[1].Value);
				ts.Visible = Convert.ToBoolean(xNode.Attributes[2].Value);
                foreach (XmlNode xNodeTemp in xNode.ChildNodes)
				{
					foreach(ToolStripItem tstmitTemp in ts.Items)
					{
						if(xNodeTemp.Name==tstmitTemp.Name)
						{
							if(xNodeTemp.Attributes[0].Value!="true" && xNodeTemp.Attributes[0].Value!="false")
							{
								tstmitTemp.Visible = true;
								tstmitTemp.Text = "true";
							}
							// Convert.ToBoolean accepts "True" and "False" in any case, so values
							// written with bool.ToString parse here.
							tstmitTemp.Visible = Convert.ToBoolean(xNodeTemp.Attributes[0].Value );
							tstmitTemp.Text = xNodeTemp.Attributes[0].Value;
							break;
						}
					}
				}
			}
			catch
			{}
		}
		/// <summary>
		/// Writes every item except the last, one element named after the item. A separator gets
		/// "true" and every other item gets its Text, which holds its visibility string.
		/// </summary>
		private void WriteToolstripXML(ToolStrip ts,XmlTextWriter xw)
		{
			xw.WriteStartElement(ts.Name);
			xw.WriteAttributeString("X", ts.Location.X.ToString());
			xw.WriteAttributeString("Y", ts.Location.Y.ToString());
			xw.WriteAttributeString("Visible", ts.Visible.ToString());
			for(int i=0;i<ts.Items.Count-1;i++)
			{
				xw.WriteStartElement(ts.Items[i].Name);
				if(!(ts.Items[i] is ToolStripSeparator))
				{
					xw.WriteAttributeString("Visible",ts.Items[i].Text );
				}
				else
				{
					xw.WriteAttributeString("Visible","true");
				}
				xw.WriteEndElement();
			}
			xw.WriteEndElement();
			xw.Flush();
		}
		/// <summary>
		/// The attribute order must match ReadFormSizeXML, which reads them by index: X, Y, Height,
		/// Width, Splitterdistance, Statusbar, Fileselection, CurrentFolder, Maximized.
		/// </summary>
		private void WriteFormSizeXML(XmlTextWriter xw)
		{
	
			xw.WriteStartElement("Location");
			xw.WriteAttributeString("X", this.Location.X.ToString());
			xw.WriteAttributeString("Y", this.Location.Y.ToString());
			xw.WriteAttributeString("Height", this.Height.ToString());
			xw.WriteAttributeString("Width", this.Width.ToString());
			xw.WriteAttributeString("Splitterdistance",splMain.SplitterDistance.ToString() );
			xw.WriteAttributeString("Statusbar",this.stsMain.Visible.ToString());
			xw.WriteAttributeString("Fileselection",this.mitView_FileSelection.Checked.ToString());
            xw.WriteAttributeString("CurrentFolder", this.trvCurrentFolder.Enabled.ToString());
			if(this.WindowState==FormWindowState.Maximized)
				xw.WriteAttributeString("Maximized","1");
			else
				xw.WriteAttributeString("Maximized","0");
			xw.WriteEndElement();	
			xw.Flush();
		}
		/// <summary>
		/// Point p is built but not used. Negative values are replaced before they are applied: a
		/// saved X of -8 becomes 0, and a Height of -1 becomes 500.
		/// </summary>
		private void ReadFormSizeXML(XmlNode xNode)
		{
			int x = Convert.ToInt32(xNode.Attributes[0].Value);
			int y = Convert.ToInt32(xNode.Attributes[1].Value);
			Point p = new Point(x,y);
			int iHeight = Convert.ToInt32(xNode.Attributes[2].Value);
			int iWidth = Convert.ToInt32(xNode.Attributes[3].Value);
			int iSplitterDistance = Convert.ToInt32(xNode.Attributes[4].Value);
			if(x<0) x = 0;
			if(y<0) y = 0;
			if(iHeight<0) iHeight=500;
			if(iWidth<0) iWidth=500;
			if(iSplitterDistance<0) iSplitterDistance = 200;
			this.Location = new System.Drawing.Point(x,y);
			this.Height=iHeight;
			this.Width=iWidth;
			splMain.SplitterDistance=iSplitterDistance;
			this.mitView_Statusbar.Checked=Convert.ToBoolean(xNode.Attributes[5].Value );
			this.stsMain.Visible=this.mitView_Statusbar.Checked;
			this.mitView_FileSelection.Checked=Convert.ToBoolean(xNode.Attributes[6].Value);
			// Unchecking file selection collapses the left splitter panel, the same as
			// mitView_FileSelection_Click does.
			this.splMain.Panel1Collapsed=!this.mitView_FileSelection.Checked;
            this.ShowCurrentFolder = Convert.ToBoolean(xNode.Attributes[7].Value);
			// "1" or any other non-zero value maximizes the window, and "0" restores it to normal
			// size.
			int i=Convert.ToInt32(xNode.Attributes[8].Value);
			if(i==0)
				WindowState=FormWindowState.Normal;
			else
				WindowState = FormWindowState.Maximized;
		}
		/// <summary>
		/// Writes only the context-menu copies as Item0, Item1 and so on, each with the text and
		/// the path from its Tag. An item whose Tag is null would throw here.
		/// </summary>
		private void WriteRecentfilesXML(XmlTextWriter xw)
		{
			xw.WriteStartElement("RecentFiles");
			for(int i=0;i<conRecentFiles.Items.Count;i++)
			{
                ToolStripMenuItem mit = (ToolStripMenuItem)conRecentFiles.Items[i];
				xw.WriteStartElement("Item"+i.ToString());
		
				xw.WriteAttributeString("Name",mit.Text);
				xw.WriteAttributeString("Path",mit.Tag.ToString());
				xw.WriteEndElement();
			}
			xw.WriteEndElement();
			xw.Flush();
		}
		/// <summary>
		/// Each saved entry becomes two menu items, one in the recent-files context menu and one in
		/// the toolbar drop-down. Both carry the path in Tag and ToolTipText and share the same
		/// click and mouse-down handlers. Attributes are read by position: Name first, then Path.
		/// </summary>
		private void ReadRecentfilesXML(XmlNode xNode)
		{
			foreach(XmlNode xNodeTemp in xNode)
			{
				// hier recentFiles lesen
                ToolStripMenuItem mitTemp = new ToolStripMenuItem(xNodeTemp.Attributes[0].Value);
				mitTemp.Tag = xNodeTemp.Attributes[1].Value;
				mitTemp.ToolTipText=xNodeTemp.Attributes[1].Value;
				mitTemp.Click +=new System.EventHandler(this.Recentfiles_Click);
				mitTemp.MouseDown+=new MouseEventHandler(this.RecentFiles_MouseDown);
				conRecentFiles.Items.Add(mitTemp);
                ToolStripMenuItem mit = new ToolStripMenuItem(mitTemp.Text);
				mit.Tag=mitTemp.Tag;
				mit.ToolTipText=mitTemp.ToolTipText;
				mit.Click+=new EventHandler(Recentfiles_Click);
				mit.MouseDown+=new MouseEventHandler(RecentFiles_MouseDown);
				this.tbuFileRecent.DropDown.Items.Add(mit);
			}
		}
        /// <summary>
        /// Builds a folder under the machine's Common Documents path from the registry and, if a
        /// Main.xml exists there, copies the second attribute of its root element into
        /// General.ArchivFolder. Errors are written to the log only, not shown to the user.
        /// </summary>
        private void SetDravanixArchivfolder()
        {
            XmlReader reader = null;
            try
            {
                object o = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders").GetValue("Common Documents");
                string path = o.ToString();
                // Makes sure there is exactly one separator before the fixed subfolder is
                // appended.
                if (!path.EndsWith("\\"))
                    path += "\\";
                path+= "Quarovan\\Hydrocom6\\Dravanix\\";
                if (File.Exists(path + "Main.xml"))
                {
                    reader = XmlReader.Create(path + "Main.xml");
                    XmlDocument doc = new XmlDocument();
                    doc.Load(path + "Main.xml");
                    XmlNode top = doc.ReadNode(reader);
                    reader.Close();
                    General.ArchivFolder = top.Attributes[1].Value;
                }
            }
            catch (Exception e)
            {
                HTErrorHandler.Writeln(e);
                if (reader != null)
                    reader.Close();
            }
          
        }
        #endregion

        int curPageNumber = 0;
        int maxPageNumber = 2;
        int maxPageItems = 0;
        List<string> printList = new List<string>();
        bool openDefFile = false;
        /// <summary>
        /// Opens the log before anything else so that the messages written during startup reach it;
        /// FileShare.ReadWrite lets other writers share the open file.
        /// </summary>
        public FrmMain(string[] args)
		{
			InitializeComponent();
			Viewer_SetPositionsOwner();
			mitExtras_UseLogfile.Checked = General.WriteLog;
            if (General.WriteLog)
            {
                logFile = new FileStream(General.LogfileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
               listener=new TextWriterTraceListener(logFile);
               Trace.Listeners.Add(listener);
                if (General.Mainoptions.UseEventprotocol)
                    { 
                    HTTracer.Writeln("Application starts");
               }
            }

            if (args != null)
            {
                if (args.Length != 0)
                {
                    // "RESET" is only logged, and "HTTrack" shows the device memory settings item.
                    // Any other arguments are treated as one file path.
                    if (args[0] == "RESET")
                    {
                        HTErrorHandler.Writeln("Application starts with :" + args[0]);
                    }
                    else if (args[0] == "HTTrack")
                    {
                        this.mitDeviceMemorySettings.Visible = true;
                    }
                    else
                    {
                        // Joins all arguments with spaces so that an unquoted path is rebuilt:
                        // {"C:\My", "Data.mwf"} becomes "C:\My Data.mwf".
                        foreach (string s in args)
                            startFile = startFile == "" ? s : startFile + " " + s;
                        HTErrorHandler.Writeln("Application starts with :" + startFile);
                        // A path that does not exist is dropped, so FrmMain_Shown opens nothing;
                        // an existing one makes its folder the working folder.
                        if (!File.Exists(startFile))
                        {
                            startFile = "";
                        }
                        else
                        {
                            FileInfo fileInfo = new FileInfo(startFile);
                            Intern.General.WorkingFolder = fileInfo.DirectoryName;
                        }

                    }
                }
            }
			this.menMain.Location = new System.Drawing.Point(0,0);
			// The instrument gets the menus, toolbar and status items it updates itself, plus both
			// progress bars, before its events are wired.
			instrument = new Instrument(mitInstruments,tstMain,mitOnlineMode,mitStatus_Instrument);
			instrument.PrbFile=mitStatus_Instrument_Progress;
            instrument.PrbTotal=mitStatus_InstrumentTotal_Progress;
            instrument.MitInterfaceType = mitStatus_InstrumentInterfacetype;
			instrument.OnShowMessage+=new Viewer.ViewerEventHandler(viewer_ShowMessage);
			instrument.OnStartReading +=new System.EventHandler(instrument_OnStartReading);
			instrument.OnEndReading +=new Viewer.ViewerEventHandler(instrument_OnEndReading);
			instrument.OnFileChanged +=new Viewer.ViewerEventHandler(instrument_OnFileChanged);
            instrument.OnInterfacetypChanged += new EventHandler(instrument_OnInterfacetypChanged);
            // Called once by hand so the status bar shows the interface type before the first
            // change event.
            instrument_OnInterfacetypChanged(instrument, new EventArgs());
			this.SetLicence();
			workstatus = General.Workstatus.Explorer;
		}

        /// <summary>
        /// Runs after FrmMain_Load has shown the window and disabled closing. It loads and expands
        /// the explorer tree, initializes the viewer in line-diagram mode, re-enables closing and
        /// then opens any start file. Every exception is logged rather than shown, and the catch
        /// re-enables the close box and Cancel item.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            try
            {
                Explorer_LoadTree();
                Explorer_ExpandTree("");
                Application.DoEvents();
                if (ShowCurrentFolder)
                {
                    Explorer_CurrentFolder_Click(this, new EventArgs());
                }
                viewer_Initialize();
                Application.DoEvents();
                SetWorktoolbar(General.Workstatus.Linediagram);
                Application.DoEvents();
                mitFile_Cancel.Enabled = ControlBox = true;
                Application.DoEvents();
                //Program starts
               Version vFile = new Version(Application.ProductVersion);
               // Packs the product version into one number as Major*10+Minor, so version 6.2 gives
               // 62.
               Intern.General.Versionnumber = vFile.Major * 10 + vFile.Minor;
               if (General.SpecialVersion.ToUpper() == "PELDANEX")
               {
                   this.tbuViewerPeldaNex.Visible = true;
                   this.mitText_PeldaNex.Visible = true;
               }
                if (startFile != "")
                {
                    FileInfo fileInfo = new FileInfo(startFile);
                    // The file type is chosen by extension, ignoring case. A .HYW file opens in
                    // the viewer unless the licence is Basic, and the viewer is marked unchanged
                    // so that loading alone does not count as an edit.
                    if (fileInfo.Extension.ToUpper() == ".HYW")
                    {
                        if (General.Licenstype != HTLicense.VersionType.Basic)
                        {
                            viewer.Load(fileInfo.FullName, false);
                            this.Text = startTitle + " : " + Utils.GetFilenameOnly(startFile, true);
                            viewer.IsChanged = false;
                        }
                    }
                    if (fileInfo.Extension.ToUpper() == ".MWF" || fileInfo.Extension.ToUpper() == ".XMWF")
                    {
                        
                        // An .MWF or .XMWF file is loaded as a measurement: .XMWF uses the XML
                        // format and everything else MWF. The progress bar is widened to 200
                        // pixels for the load and shrunk to zero width afterwards.
                        Measurement m = new Measurement(startFile);
                        DataExchange data = new DataExchange();
                        Measurement.SaveFormat sFormat = Measurement.SaveFormat.MWF;
                        if (fileInfo.Extension.ToUpper() == ".XMWF")
                            sFormat = Measurement.SaveFormat.XML;
                        mitStatus_Progress.Size = new Size(200, 16);
                        mitStatus_Progress.Minimum = 0;
                        mitStatus_Progress.Maximum = 100;
                        m.Load(startFile, sFormat, data);
                        mitStatus_Progress.Size = new Size(0, 16);
                        // The cast relies on the viewer being in line-diagram mode, which
                        // SetWorktoolbar set above.
                        ViewerLine v= (ViewerLine)viewer.CurControl;
                        v.AddMeasurement(m, null, null);
                    }
                    // .ONL files start online mode only in the Torronix special version.
                    if (fileInfo.Extension.ToUpper() == ".ONL" && General.SpecialVersion == "Torronix")
                    {
                        instrument.StartOnline(startFile);
                    }
               }
                // The inspection menu appears when either inspection executable is in the start
                // folder. The marker file in the shared documents folder is then deleted and the
                // archive folder is read from there.
                if ((File.Exists(Application.StartupPath + "\\HTKmpinsp.exe")) || File.Exists(Application.StartupPath + "\\HTKmpInspx64.exe"))
                {
                    mitInspection.Visible = true;
                   
                    
                    object o = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders").GetValue("Common Documents");
                    string path = o.ToString();
                      if (!path.EndsWith("\\"))
                        path += "\\";
                    path+= "Quarovan\\Hydrocom6\\Dravanix\\";
                      if (File.Exists(path +"MrkObdetix.inf"))
                          File.Delete(path  + "MrkObdetix.inf");
                      SetDravanixArchivfolder();
                }

                
                int i = 0;
                int j = 10 / i;
            }
            catch (Exception ex)
            {
               HTErrorHandler.Writeln(ex);
               mitFile_Cancel.Enabled = ControlBox = true;
               Application.DoEvents();                
            }
        }

        /// <summary>
        /// The title is built up in steps: licence text first, then the special-version title, and
        /// only then is it saved in startTitle. Show() runs before the layout is restored, and the
        /// close box and Cancel item stay disabled until FrmMain_Shown ends.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            
            Utils.LoadSpecialIcon(this);
            Utils.LoadSpecialDefaultPicture();
            Utils.LoadSpecialFirstPicture(this.picFirstStart);
            HTErrorHandler.Writeln("DefCompanyFolder : " + General.DefCompanyFolder);
            if (General.SpecialVersion == "Torronix")
            {
                this.mitHelp_Online.Visible = false;
                this.mitHelp_Sep2.Visible = false;
            }
            if (General.SpecialVersion == "Draravo" || General.SpecialVersion == "OPM II")
            {
                this.picFirstStart.BackgroundImageLayout = ImageLayout.Zoom;
                this.picFirstStart.BackColor = Color.White;
            }
            else if (General.SpecialVersion == "Custom")
            {
                this.picFirstStart.BackgroundImageLayout = ImageLayout.Center;
                this.picFirstStart.BackColor = Color.White;

            }
            else if (General.SpecialVersion.ToUpper() == "PELDANEX")
            {
                this.tbuViewerPeldaNex.Visible = true;
                this.mitViewer_LinePeldaNex.Visible = true; ;
            }
            // Professional allows up to 8 bars and 42 columns, Full (shown as "Advanced") 4 and
            // 12, and Basic 0 and 12.
            if (Intern.General.Licenstype == HTLicense.VersionType.Professional)
            {
                HTLicense.MaxBars = 8;
                HTLicense.MaxColumns = 42;
                // A non-zero NrOpens marks a trial. Torronix, OPM II and Custom are turned into
                // Basic, and PELDANEX keeps Professional. Any other build shows the count in the
                // title, and a message once it is below 10.
                if (Intern.HTLicense.NrOpens > 0)
                {
                    if (General.SpecialVersion == "Torronix")
                    {
                        Intern.General.Licenstype = HTLicense.VersionType.Basic;
                    }
                    else if (General.SpecialVersion == "OPM II")
                    {
                        Intern.General.Licenstype = HTLicense.VersionType.Basic;
                    }
                    else if (General.SpecialVersion == "Custom")
                    {
                        Intern.General.Licenstype = HTLicense.VersionType.Basic;
                    }
                    else if (General.SpecialVersion == "PELDANEX")
                    {
                        Intern.General.Licenstype = HTLicense.VersionType.Professional;
                    }
                    else
                    {
                        this.Text += " Trial Version : " + Intern.HTLicense.NrOpens.ToString();
                        if (Intern.HTLicense.NrOpens < 10)
                            MessageBox.Show(RMain.TrialVersion.Replace("#n", Intern.HTLicense.NrOpens.ToString()), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                    this.Text += " Professional";

            }
            else if (Intern.General.Licenstype == HTLicense.VersionType.Full)
            {
                Intern.HTLicense.MaxBars = 4;
                Intern.HTLicense.MaxColumns = 12;
                this.Text += " Advanced";
            }
            else if (Intern.General.Licenstype == HTLicense.VersionType.Basic)
            {
                this.Text += " Basic";
                Intern.HTLicense.MaxBars = 0;
                Intern.HTLicense.MaxColumns = 12;
            }

            // SpecialVersion starting with the licence error text holds an error message, which is
            // shown as is.
            if (Intern.General.SpecialVersion.StartsWith(RExceptions.LicenseError))
            {
                MessageBox.Show(Intern.General.SpecialVersion, RExceptions.LicenseError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Text = Utils.LoadSpecialTitle(this.Text);
            startTitle=this.Text;
            Application.DoEvents();
            // Program starts
            Show();
            this.ControlBox = this.mitFile_Cancel.Enabled = false;     
            LoadImages();
            // MainLoad must run before SetToolbarWrench, because the wrench entries take their
            // checked state from the visibility just restored.
            MainLoad();
            Application.DoEvents();
            
            SetToolbarWrench(tstMain);
            // tbuOriginal is removed before the work toolbar's wrench menu is built, so it gets no
            // entry and the drop-down indexes still line up.
            tstWork.Items.Remove(tbuOriginal);
            SetToolbarWrench(tstWork);
            if (Intern.General.IsDomainLicense)
            {
                this.Text += " (" + Resources.RMain.DomainLicense + ")";
                // A domain licence always adds a tag to the title, and a warning is shown only
                // when an error text is present.
                if (Intern.General.DomainLicenseError != null && Intern.General.DomainLicenseError !="" )
                {
                    MessageBox.Show(Intern.General.DomainLicenseError + "!", Resources.RMain.Attention,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Setting a value outside the bar's Minimum..Maximum throws, and the empty catch ignores
        /// it.
        /// </summary>
        private void mitStatus_OnProgressChanged(byte procent)
        {
            try
            {
                Application.DoEvents();
                this.mitStatus_Progress.Value = (int)procent;
            }
            catch{}
        }

		/// <summary>
		/// The path comes from ToolTipText, where ReadRecentfilesXML stored it. If the
		/// current-folder tree is active, the view switches back to the explorer tree before it is
		/// expanded to the file's folder.
		/// </summary>
		private void Recentfiles_Click(object sender, EventArgs e)
		{
            ToolStripMenuItem mit = (ToolStripMenuItem)sender;
            FileInfo fileInfo = new FileInfo(mit.ToolTipText);
            Intern.General.WorkingFolder = fileInfo.Directory.FullName;
            if (!trvExplorer.Enabled)
            {
                trvExplorer.Enabled = true;
                trvCurrentFolder.Enabled = false;
                trvExplorer.Visible = true;
                trvCurrentFolder.Visible = false;
            }
            trvExplorer.Enabled = false;
            // Mono keeps a selected node that the rebuilt folders drop, and selects its neighbour,
            // which moves the working folder while the tree expands to it.
            trvExplorer.SelectedNode = null;
            Explorer_ExpandTree(fileInfo.Name);
        
			trvExplorer.Enabled = true;
            // The tree is disabled while it expands, so the selection is applied here by calling
            // the AfterSelect handler directly with currentNode once it is enabled again.
            trvExplorer_AfterSelect(trvExplorer, new TreeViewEventArgs(currentNode));
		}

		/// <summary>
		/// Ctrl with the left button starts a drag of the measurement under the "Measurement"
		/// format, but only if its header loads (LoadHeader returns 0); otherwise the error text is
		/// shown. Either way, the click handler then opens the file's folder.
		/// </summary>
		private void RecentFiles_MouseDown(object sender, MouseEventArgs e)
		{
            ToolStripMenuItem mit = (ToolStripMenuItem)sender;
			if(Control.ModifierKeys == Keys.Control && e.Button == MouseButtons.Left)
			{
				string err="";
                Measurement m = new Measurement(mit.ToolTipText);
				if(m.LoadHeader(ref err)==0)
				{
                    DataObject d = new DataObject("Measurement", m);
					DoDragDrop(d,DragDropEffects.All);		
				}
				else
					MessageBox.Show(err,"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			Recentfiles_Click(sender, e);         
		}

        private void mitReport_Click(object sender, EventArgs e)
		{
			FrmHTReport report=new FrmHTReport(viewer);
            report.Show();
		}
        /// <summary>
        /// Applies every check in the wrench drop-down to the toolbar item at the same index. The
        /// loop stops before the last two entries, Default and All. Text is updated too, so
        /// WriteToolstripXML saves the new state.
        /// </summary>
        private void tbuOptions_Click(object sender, EventArgs e)
        {
            ToolStripDropDownItem dItem = (ToolStripDropDownItem)sender;
            ToolStripSplitButton tsbt = (ToolStripSplitButton)dItem.OwnerItem;
            ToolStrip ts = tsbt.Owner; // which toolstrip, tstMain or tstWork
            
            for (int iC = 0; iC <= tsbt.DropDownItems.Count - 3; iC++)
            {
                if (tsbt.DropDownItems[iC] is ToolStripMenuItem)
                {
                    ToolStripMenuItem mit = (ToolStripMenuItem)tsbt.DropDownItems[iC];
                    ts.Items[iC].Visible = mit.Checked;
                    ts.Items[iC].Text = mit.Checked.ToString();
                }
            }
        
        }

        /// <summary>
        /// Restores each non-separator item to the visibility held in its Tag and syncs its
        /// drop-down check. The bound Count-3 stops before the wrench button and the last item,
        /// matching the range SetToolbarWrench mirrored.
        /// </summary>
        private void tbuDefault_Click(object sender, EventArgs e)
        {
            ToolStripDropDownItem dItem = (ToolStripDropDownItem)sender;
            ToolStripSplitButton tsbt = (ToolStripSplitButton)dItem.OwnerItem;
            ToolStrip ts = tsbt.Owner; // which toolstrip, tstMain or tstWork
            for (int iC = 0; iC <= ts.Items.Count - 3; iC++)
            {
                if (!(ts.Items[iC] is ToolStripSeparator))
                {
                    ts.Items[iC].Visible = Convert.ToBoolean(ts.Items[iC].Tag);
                    ts.Items[iC].Text = ts.Items[iC].Visible.ToString();
                    // The cast relies on index iC being a menu item, which holds because
                    // separators were skipped just above and the drop-down mirrors the toolbar
                    // index for index.
                    ToolStripMenuItem mit = (ToolStripMenuItem)tsbt.DropDownItems[iC];
                    mit.Checked = ts.Items[iC].Visible;
                }
            }

        }

        /// <summary>
        /// Same walk as tbuDefault_Click, but makes every button visible.
        /// </summary>
        private void mitShowAll_Click(object sender, EventArgs e)
        {
            ToolStripDropDownItem dItem = (ToolStripDropDownItem)sender;
            ToolStripSplitButton tsbt = (ToolStripSplitButton)dItem.OwnerItem;
            ToolStrip ts = tsbt.Owner; // which toolstrip, tstMain or tstWork
            for (int iC = 0; iC <= ts.Items.Count - 3; iC++)
            {
                if (!(ts.Items[iC] is ToolStripSeparator))
                {
                    ts.Items[iC].Visible = true;
                    ts.Items[iC].Text = ts.Items[iC].Visible.ToString();
                    ToolStripMenuItem mit = (ToolStripMenuItem)tsbt.DropDownItems[iC];
                    mit.Checked = ts.Items[iC].Visible;
                }
            }


        }

		/// <summary>
		/// When the main toolbar is shown, both toolbars are put back at fixed positions below the
		/// menu so that they stack in order.
		/// </summary>
		private void mitView_Symbolbar_Click(object sender, EventArgs e)
		{
			this.tstMain.Visible=this.mitView_Symbolbar.Checked;
			if(this.tstMain.Visible)
			{
				this.tstMain.Location = new Point(0,24);
				this.tstWork.Location = new Point(0,49);
			}
		}

		/// <summary>
		/// The toolbars are repositioned only when the main toolbar is visible; hiding or showing
		/// the work toolbar alone leaves their positions unchanged.
		/// </summary>
		private void mitViewWorkbar_Click(object sender, EventArgs e)
		{
			this.tstWork.Visible=this.mitView_Workbar.Checked;
			if(this.tstMain.Visible)
			{
				this.tstMain.Location = new Point(0,25);
				this.tstWork.Location = new Point(0,51);
			}	
		}

		private void mitView_Statusbar_Click(object sender, EventArgs e)
		{
			this.stsMain.Visible=this.mitView_Statusbar.Checked;
		}

		private void mitView_2Rows_Click(object sender, EventArgs e)
		{
			
		
		}

		/// <summary>
		/// Collapsing the left panel hides the file selection and gives the whole width to the
		/// right panel.
		/// </summary>
		private void mitView_FileSelection_Click(object sender, EventArgs e)
		{
			this.splMain.Panel1Collapsed=!this.mitView_FileSelection.Checked;	
		}		
	}
}
