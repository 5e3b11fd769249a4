namespace Hydrocom6.Forms;

public partial class FrmMain {
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.splMain = new System.Windows.Forms.SplitContainer();
			this.panExplorer = new System.Windows.Forms.Panel();
			this.tacExplorer = new System.Windows.Forms.TabControl();
			this.tabSelection = new System.Windows.Forms.TabPage();
			this.trvCurrentFolder = new System.Windows.Forms.TreeView();
			this.conExplorer = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitExplorer_ShowAllfolders = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExplorer_ShowCurrentFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExplorer_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitExplorer_Add = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExplorerEditCalculatedChannel = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExplorer_DeleteChannel = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExplorer_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitExplorer_Delete = new System.Windows.Forms.ToolStripMenuItem();
			this.motExplorer_Sep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mitExplorer_AddToViewer = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExplorer_Sep6 = new System.Windows.Forms.ToolStripSeparator();
			this.mitExplorer_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.mitProcessing = new System.Windows.Forms.ToolStripMenuItem();
			this.imlExpXP = new System.Windows.Forms.ImageList(this.components);
			this.trvExplorer = new System.Windows.Forms.TreeView();
			this.tabSearchresults = new System.Windows.Forms.TabPage();
			this.livSearch = new System.Windows.Forms.ListView();
			this.colFile = new System.Windows.Forms.ColumnHeader();
			this.colFound = new System.Windows.Forms.ColumnHeader();
			this.colValue = new System.Windows.Forms.ColumnHeader();
			this.conSearch = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitSearch_Delete = new System.Windows.Forms.ToolStripMenuItem();
			this.mitSearch_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitSearch_SendToViewer = new System.Windows.Forms.ToolStripMenuItem();
			this.mitSerach_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitSearch_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.tabDetails = new System.Windows.Forms.TabPage();
			this.tapDetails = new System.Windows.Forms.TableLayoutPanel();
			this.livDetail = new System.Windows.Forms.ListView();
			this.colAttribute = new System.Windows.Forms.ColumnHeader();
			this.colDetailValue = new System.Windows.Forms.ColumnHeader();
			this.conDetails = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitDetails_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.mitDetails_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.mitDetails_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitDetails_Groupview = new System.Windows.Forms.ToolStripMenuItem();
			this.mitDetails_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitDetails_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.labDetail = new System.Windows.Forms.Label();
			this.tabStatistics = new System.Windows.Forms.TabPage();
			this.tapStatistics = new System.Windows.Forms.TableLayoutPanel();
			this.livStatistics = new System.Windows.Forms.ListView();
			this.colFunction = new System.Windows.Forms.ColumnHeader();
			this.colStatisticValue = new System.Windows.Forms.ColumnHeader();
			this.conStatistic = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitStatistic_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.mitStatistic_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.mitStatistic_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitStatistic_Groupview = new System.Windows.Forms.ToolStripMenuItem();
			this.mitStatistic_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitStatistic_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.labStatistics = new System.Windows.Forms.Label();
			this.grpSearch = new System.Windows.Forms.GroupBox();
			this.butSearch = new System.Windows.Forms.Button();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.picFirstStart = new System.Windows.Forms.PictureBox();
			this.stsMain = new System.Windows.Forms.StatusStrip();
			this.mitStatus_Explorer = new System.Windows.Forms.ToolStripStatusLabel();
			this.mitStatus_Instrument = new System.Windows.Forms.ToolStripStatusLabel();
			this.mitStatus_InstrumentInterfacetype = new System.Windows.Forms.ToolStripStatusLabel();
			this.mitStatus_Instrument_Progress = new System.Windows.Forms.ToolStripProgressBar();
			this.mitStatus_InstrumentTotal_Progress = new System.Windows.Forms.ToolStripProgressBar();
			this.mitStatus_General = new System.Windows.Forms.ToolStripStatusLabel();
			this.mitStatus_Overwrite = new System.Windows.Forms.ToolStripStatusLabel();
			this.mitStatus_Progress = new System.Windows.Forms.ToolStripProgressBar();
			this.menMain = new System.Windows.Forms.MenuStrip();
			this.mitFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mitFile_New = new System.Windows.Forms.ToolStripMenuItem();
			this.mitFile_Open = new System.Windows.Forms.ToolStripMenuItem();
			this.conFile_Open = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitFile_Open_Measurement = new System.Windows.Forms.ToolStripMenuItem();
			this.mitFile_Open_Archivs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitFile_Open_Format = new System.Windows.Forms.ToolStripMenuItem();
			this.mitFile_Open_Format_Table = new System.Windows.Forms.ToolStripMenuItem();
			this.mitFile_Open_Format_Graphical = new System.Windows.Forms.ToolStripMenuItem();
			this.sepFile1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitFile_Save = new System.Windows.Forms.ToolStripMenuItem();
			this.conFile_Save = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitFile_SaveMeasurements = new System.Windows.Forms.ToolStripMenuItem();
			this.mitFile_SaveArchivs = new System.Windows.Forms.ToolStripMenuItem();
			this.mitFile_SavePDF = new System.Windows.Forms.ToolStripMenuItem();
			this.mitFile_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitFile_RecentMeasurements = new System.Windows.Forms.ToolStripMenuItem();
			this.conRecentFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mitFile_Cancel = new System.Windows.Forms.ToolStripMenuItem();
			this.mitView = new System.Windows.Forms.ToolStripMenuItem();
			this.mitView_Symbolbar = new System.Windows.Forms.ToolStripMenuItem();
			this.mitView_Workbar = new System.Windows.Forms.ToolStripMenuItem();
			this.mitView_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitView_Statusbar = new System.Windows.Forms.ToolStripMenuItem();
			this.mitView_FileSelection = new System.Windows.Forms.ToolStripMenuItem();
			this.mitView_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitViewHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mitInstruments = new System.Windows.Forms.ToolStripMenuItem();
			this.mitConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mitDisconnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mitInstrument_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.mitInstrument_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitReadMemory = new System.Windows.Forms.ToolStripMenuItem();
			this.mitOnlineMode = new System.Windows.Forms.ToolStripMenuItem();
			this.mitInstrument_Sep4 = new System.Windows.Forms.ToolStripSeparator();
			this.mitConfigRS485 = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLinearisation = new System.Windows.Forms.ToolStripMenuItem();
			this.mitInstrument_Sep5 = new System.Windows.Forms.ToolStripSeparator();
			this.mitDeviceParameter = new System.Windows.Forms.ToolStripMenuItem();
			this.mitDeviceList = new System.Windows.Forms.ToolStripMenuItem();
			this.mitDeviceMemorySettings = new System.Windows.Forms.ToolStripMenuItem();
			this.mitInstrument_Sep6 = new System.Windows.Forms.ToolStripSeparator();
			this.welvaliaGetriebeprüfungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mitInstrumentHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.miExtrasLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExtras_Dataexchange = new System.Windows.Forms.ToolStripMenuItem();
			this.conDataExchange = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitDataexchange_Format = new System.Windows.Forms.ToolStripMenuItem();
			this.mitDataexchange_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitDataexchange_Import = new System.Windows.Forms.ToolStripMenuItem();
			this.mitImportTXT = new System.Windows.Forms.ToolStripMenuItem();
			this.mitImportCSV = new System.Windows.Forms.ToolStripMenuItem();
			this.mitImportXML = new System.Windows.Forms.ToolStripMenuItem();
			this.mitDataExchange_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitDataexchange_Export = new System.Windows.Forms.ToolStripMenuItem();
			this.conExport = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitExport_Text = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExport_CSV = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExport_XML = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExport_Famos = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExport_MWF4 = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExport_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitExport_EasyView = new System.Windows.Forms.ToolStripMenuItem();
			this.mitDataExchange_Sep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mitDataexchange_Export_Dialog = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExportDialog_TXT = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExportDialog_CSV = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExportDialog_XML = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExportDialog_Famos = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExportDialog_MWF4 = new System.Windows.Forms.ToolStripMenuItem();
			this.sepExportDialog1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitExportDialog_EasyView = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExtras_Sep8 = new System.Windows.Forms.ToolStripSeparator();
			this.mitExtras_Combine = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExtras_Sep15 = new System.Windows.Forms.ToolStripSeparator();
			this.mitExtras_Folder = new System.Windows.Forms.ToolStripMenuItem();
			this.conFolders = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitFolders_Format = new System.Windows.Forms.ToolStripMenuItem();
			this.mitFolders_Archivs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.mitFolders_UseSelected = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExtras_Sep9 = new System.Windows.Forms.ToolStripSeparator();
			this.mitExtras_Language = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExtras_Sep10 = new System.Windows.Forms.ToolStripSeparator();
			this.mitExtras_Licence = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExtras_LicenseActivation = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExtras_Sep11 = new System.Windows.Forms.ToolStripSeparator();
			this.mitExtras_Options = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExtras_Sep12 = new System.Windows.Forms.ToolStripSeparator();
			this.mitExtras_UseLogfile = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExtras_Sep13 = new System.Windows.Forms.ToolStripSeparator();
			this.mitExtras_Overwrite = new System.Windows.Forms.ToolStripMenuItem();
			this.mitExtras_Sep14 = new System.Windows.Forms.ToolStripSeparator();
			this.mitExtras_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.mitInspection = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_Undo = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_Redo = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitViewer_Delete = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_Clearcontent = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_CopyAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_Loupe = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitViewer_Line = new System.Windows.Forms.ToolStripMenuItem();
			this.conPositions = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitPositions_Top = new System.Windows.Forms.ToolStripMenuItem();
			this.mitPositions_Bottom = new System.Windows.Forms.ToolStripMenuItem();
			this.mitPositions_Left = new System.Windows.Forms.ToolStripMenuItem();
			this.mitPositions_Right = new System.Windows.Forms.ToolStripMenuItem();
			this.tbuViewerClassification = new System.Windows.Forms.ToolStripSplitButton();
			this.mitViewer_LineConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_LinePeldaNex = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_Sep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mitViewer_Table = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_TableConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViever_Sep4 = new System.Windows.Forms.ToolStripSeparator();
			this.mitViewer_Text = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_Picture = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_Histogram = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_Classification = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_Sep5 = new System.Windows.Forms.ToolStripSeparator();
			this.mitViewer_Layout = new System.Windows.Forms.ToolStripMenuItem();
			this.mitViewer_Sep6 = new System.Windows.Forms.ToolStripSeparator();
			this.mitViewer_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.mitReport = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHelp_Show = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHelp_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitHelp_Online = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHelp_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitHelp_Info = new System.Windows.Forms.ToolStripMenuItem();
			this.mitShowAll = new System.Windows.Forms.ToolStripMenuItem();
			this.tstMain = new System.Windows.Forms.ToolStrip();
			this.tbuFileNew = new System.Windows.Forms.ToolStripButton();
			this.tbuFileOpen = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuFileSave = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuFilePrint = new System.Windows.Forms.ToolStripButton();
			this.tbuFileRecent = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuFileExit = new System.Windows.Forms.ToolStripButton();
			this.tbuSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuConnect = new System.Windows.Forms.ToolStripButton();
			this.tbuDisconnect = new System.Windows.Forms.ToolStripButton();
			this.tbuOption = new System.Windows.Forms.ToolStripButton();
			this.tbuReadMemory = new System.Windows.Forms.ToolStripButton();
			this.tbuOnlineMode = new System.Windows.Forms.ToolStripButton();
			this.tbuLinearisation = new System.Windows.Forms.ToolStripButton();
			this.tbuDeviceparameter = new System.Windows.Forms.ToolStripButton();
			this.tbuDevicelist = new System.Windows.Forms.ToolStripButton();
			this.tbuSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuExtrasDataexchange = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuExtrasCombine = new System.Windows.Forms.ToolStripButton();
			this.tbuExtrasFolders = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuExtrasLanguage = new System.Windows.Forms.ToolStripButton();
			this.tbuExtrasLicence = new System.Windows.Forms.ToolStripButton();
			this.tbuExtrasOptions = new System.Windows.Forms.ToolStripButton();
			this.tbuSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuViewerUndo = new System.Windows.Forms.ToolStripButton();
			this.tbuViewerRedo = new System.Windows.Forms.ToolStripButton();
			this.tbuSep8 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuViewerDelete = new System.Windows.Forms.ToolStripButton();
			this.tbuViewerClear = new System.Windows.Forms.ToolStripButton();
			this.tbuViewerCopyAll = new System.Windows.Forms.ToolStripButton();
			this.tbuViewerExpand = new System.Windows.Forms.ToolStripButton();
			this.tbuSep11 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuViewerLinediagram = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuViewerLineconfig = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuViewerPeldaNex = new System.Windows.Forms.ToolStripButton();
			this.tbuViewerTable = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuViewerTableconfig = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuViewerText = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuViewerPicture = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuViewerHistogram = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuViewerLayout = new System.Windows.Forms.ToolStripButton();
			this.tbuSep4 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuReport = new System.Windows.Forms.ToolStripButton();
			this.tbuSep5 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuMainOptions = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuSep7 = new System.Windows.Forms.ToolStripSeparator();
			this.tstWork = new System.Windows.Forms.ToolStrip();
			this.tbuAllFolder = new System.Windows.Forms.ToolStripButton();
			this.tbuCurrentFolder = new System.Windows.Forms.ToolStripButton();
			this.tbuCalculatedChannel = new System.Windows.Forms.ToolStripButton();
			this.tbuDeleteMeasurement = new System.Windows.Forms.ToolStripButton();
			this.tbuGroupview = new System.Windows.Forms.ToolStripButton();
			this.tbuWorkSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuPrint = new System.Windows.Forms.ToolStripButton();
			this.tbuCopy = new System.Windows.Forms.ToolStripButton();
			this.tbuFormat = new System.Windows.Forms.ToolStripSplitButton();
			this.conFormat = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitFormat_New = new System.Windows.Forms.ToolStripMenuItem();
			this.mitFormat_Change = new System.Windows.Forms.ToolStripMenuItem();
			this.mitFormat_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitFormat_Choose = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mitFormat_Clear = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHisto_Format = new System.Windows.Forms.ToolStripMenuItem();
			this.tbuWorkSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuStatistic = new System.Windows.Forms.ToolStripButton();
			this.tbuFont = new System.Windows.Forms.ToolStripButton();
			this.tbuStretch = new System.Windows.Forms.ToolStripButton();
			this.tbuWorkSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuFilteroptions = new System.Windows.Forms.ToolStripButton();
			this.tbuCompacttable = new System.Windows.Forms.ToolStripButton();
			this.tbuWorkSep4 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuSaveAs = new System.Windows.Forms.ToolStripButton();
			this.tbuOriginal = new System.Windows.Forms.ToolStripButton();
			this.tbuResetScale = new System.Windows.Forms.ToolStripButton();
			this.tbuScaleManual = new System.Windows.Forms.ToolStripButton();
			this.tbuAddElement = new System.Windows.Forms.ToolStripSplitButton();
			this.conAddElement = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitZGraph_AddElement_Text = new System.Windows.Forms.ToolStripMenuItem();
			this.mitZGraph_AddElement_Picture = new System.Windows.Forms.ToolStripMenuItem();
			this.mitZGraph_AddElement_Arrow = new System.Windows.Forms.ToolStripMenuItem();
			this.mitZgraph_AddElement_Frame = new System.Windows.Forms.ToolStripMenuItem();
			this.selectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHisto_Add = new System.Windows.Forms.ToolStripMenuItem();
			this.tbuWorkSep5 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuPlaning = new System.Windows.Forms.ToolStripButton();
			this.tbuSpot = new System.Windows.Forms.ToolStripButton();
			this.tbuMove = new System.Windows.Forms.ToolStripButton();
			this.tbuDifference = new System.Windows.Forms.ToolStripButton();
			this.tbuZoom = new System.Windows.Forms.ToolStripButton();
			this.tbuWorkSep6 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuShowSliders = new System.Windows.Forms.ToolStripButton();
			this.tbuWorkSep8 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuWorkoptions = new System.Windows.Forms.ToolStripSplitButton();
			this.tbuWork7 = new System.Windows.Forms.ToolStripSeparator();
			this.mitText_Format = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Add = new System.Windows.Forms.ToolStripMenuItem();
			this.mitPicture_Format = new System.Windows.Forms.ToolStripMenuItem();
			this.mitTable_Format = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Format = new System.Windows.Forms.ToolStripMenuItem();
			this.conOnline = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitOnlineShow = new System.Windows.Forms.ToolStripMenuItem();
			this.mitOnlineConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.conText = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitText_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitText_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.mitText_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.mitText_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitText_Font = new System.Windows.Forms.ToolStripMenuItem();
			this.mitText_Sep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mitText_AlignLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.mitText_AlignMiddle = new System.Windows.Forms.ToolStripMenuItem();
			this.mitText_AlignRight = new System.Windows.Forms.ToolStripMenuItem();
			this.mitText_Sep4 = new System.Windows.Forms.ToolStripSeparator();
			this.mitText_Paste = new System.Windows.Forms.ToolStripMenuItem();
			this.mitText_Statistics = new System.Windows.Forms.ToolStripMenuItem();
			this.mitText_Details = new System.Windows.Forms.ToolStripMenuItem();
			this.mitText_ClearContent = new System.Windows.Forms.ToolStripMenuItem();
			this.mitText_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.mitText_PeldaNex = new System.Windows.Forms.ToolStripMenuItem();
			this.conPicture = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitPicture_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.mitPicture_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.mitPicture_Paste = new System.Windows.Forms.ToolStripMenuItem();
			this.mitPicture_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitPicture_Stretch = new System.Windows.Forms.ToolStripMenuItem();
			this.mitPicture_Zoom = new System.Windows.Forms.ToolStripMenuItem();
			this.mitPicture_Center = new System.Windows.Forms.ToolStripMenuItem();
			this.mitPicture_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitPicture_ClearContent = new System.Windows.Forms.ToolStripMenuItem();
			this.mitPicture_Sep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mitPicture_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.conTable = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitTable_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitTableSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.mitTable_Sep7 = new System.Windows.Forms.ToolStripSeparator();
			this.mitTable_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.mitTable_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.mitTable_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitTable_FilterOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.mitTable_Statistics = new System.Windows.Forms.ToolStripMenuItem();
			this.mitTable_Spot = new System.Windows.Forms.ToolStripMenuItem();
			this.mitTable_Sep4 = new System.Windows.Forms.ToolStripSeparator();
			this.mitTable_Compact = new System.Windows.Forms.ToolStripMenuItem();
			this.mitTable_Sep5 = new System.Windows.Forms.ToolStripSeparator();
			this.mitTable_ClearContent = new System.Windows.Forms.ToolStripMenuItem();
			this.mitTable_Sep6 = new System.Windows.Forms.ToolStripSeparator();
			this.mitTable_DecimalHeader = new System.Windows.Forms.ToolStripMenuItem();
			this.mitTable_Decimals = new System.Windows.Forms.ToolStripTextBox();
			this.mitTable_Sep8 = new System.Windows.Forms.ToolStripSeparator();
			this.mitTable_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.conLine = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitLine_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitLine_SaveAsGraphic = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLineSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_SavePDF = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.mitLine_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitLine_Undo = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Original = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_ResetScale = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Sep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mitLine_ScaleManual = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Sep4 = new System.Windows.Forms.ToolStripSeparator();
			this.mitLine_Delete = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Sep5 = new System.Windows.Forms.ToolStripSeparator();
			this.mitLine_Shapecurve = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_ShapeCurve_New = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Shapecurve_Select = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Sep11 = new System.Windows.Forms.ToolStripSeparator();
			this.mitLine_Planing = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Spot = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_DifferenceSpot = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Move = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Difference = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Sep6 = new System.Windows.Forms.ToolStripSeparator();
			this.mitLine_SmoothMeasurepoint = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Sep10 = new System.Windows.Forms.ToolStripSeparator();
			this.mitLine_ClearContent = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Sep8 = new System.Windows.Forms.ToolStripSeparator();
			this.mitLine_FilterOn = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_Sep9 = new System.Windows.Forms.ToolStripSeparator();
			this.mitLine_Zoom = new System.Windows.Forms.ToolStripMenuItem();
			this.mitLine_ZoomUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.motLine_Sep10 = new System.Windows.Forms.ToolStripSeparator();
			this.mitLine_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.conHisto = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitHisto_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitHisto_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHisto_SavePDF = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHisto_Sep6 = new System.Windows.Forms.ToolStripSeparator();
			this.mitHisto_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHisto_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHisto_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitHisto_Undo = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHisto_Original = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHisto_ResetScale = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHisto_Sep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mitHisto_Delete = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHisto_Sep4 = new System.Windows.Forms.ToolStripSeparator();
			this.mitHisto_ClearContent = new System.Windows.Forms.ToolStripMenuItem();
			this.mitHisto_Sep5 = new System.Windows.Forms.ToolStripSeparator();
			this.mitHisto_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.totMenu = new System.Windows.Forms.ToolTip(this.components);
			this.conClassification = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitClassification_Format = new System.Windows.Forms.ToolStripMenuItem();
			this.mitClassification_Change = new System.Windows.Forms.ToolStripMenuItem();
			this.mitClassification_Sep5 = new System.Windows.Forms.ToolStripSeparator();
			this.mitClassification_Select = new System.Windows.Forms.ToolStripMenuItem();
			this.mitClassification_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitClassification_SaveAsGraphic = new System.Windows.Forms.ToolStripMenuItem();
			this.mitClassification_SaveMWC = new System.Windows.Forms.ToolStripMenuItem();
			this.miClassification_SavePDF = new System.Windows.Forms.ToolStripMenuItem();
			this.mitClassification_Sep6 = new System.Windows.Forms.ToolStripSeparator();
			this.mitClassification_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.mitClassification_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.mitClassification_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitClassification_ShowTrackbar = new System.Windows.Forms.ToolStripMenuItem();
			this.mitClassification_Sep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mitClassification_ClearContent = new System.Windows.Forms.ToolStripMenuItem();
			this.mitClassification_Sep4 = new System.Windows.Forms.ToolStripSeparator();
			this.mitClassification_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.timStatusGeneral = new System.Windows.Forms.Timer(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
			this.splMain.Panel1.SuspendLayout();
			this.splMain.Panel2.SuspendLayout();
			this.splMain.SuspendLayout();
			this.panExplorer.SuspendLayout();
			this.tacExplorer.SuspendLayout();
			this.tabSelection.SuspendLayout();
			this.conExplorer.SuspendLayout();
			this.tabSearchresults.SuspendLayout();
			this.conSearch.SuspendLayout();
			this.tabDetails.SuspendLayout();
			this.tapDetails.SuspendLayout();
			this.conDetails.SuspendLayout();
			this.tabStatistics.SuspendLayout();
			this.tapStatistics.SuspendLayout();
			this.conStatistic.SuspendLayout();
			this.grpSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFirstStart)).BeginInit();
			this.stsMain.SuspendLayout();
			this.menMain.SuspendLayout();
			this.conFile_Open.SuspendLayout();
			this.conFile_Save.SuspendLayout();
			this.conDataExchange.SuspendLayout();
			this.conExport.SuspendLayout();
			this.conFolders.SuspendLayout();
			this.conPositions.SuspendLayout();
			this.tstMain.SuspendLayout();
			this.tstWork.SuspendLayout();
			this.conFormat.SuspendLayout();
			this.conAddElement.SuspendLayout();
			this.conOnline.SuspendLayout();
			this.conText.SuspendLayout();
			this.conPicture.SuspendLayout();
			this.conTable.SuspendLayout();
			this.conLine.SuspendLayout();
			this.conHisto.SuspendLayout();
			this.conClassification.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.BottomToolStripPanelVisible = false;
			// 
			// toolStripContainer1.ContentPanel
			// 
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			this.toolStripContainer1.ContentPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.toolStripContainer1.ContentPanel.Controls.Add(this.splMain);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.stsMain);
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menMain);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tstMain);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tstWork);
			// 
			// splMain
			// 
			this.splMain.BackColor = System.Drawing.SystemColors.Control;
			this.splMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.splMain, "splMain");
			this.splMain.Name = "splMain";
			// 
			// splMain.Panel1
			// 
			this.splMain.Panel1.BackColor = System.Drawing.SystemColors.Highlight;
			this.splMain.Panel1.Controls.Add(this.panExplorer);
			resources.ApplyResources(this.splMain.Panel1, "splMain.Panel1");
			// 
			// splMain.Panel2
			// 
			this.splMain.Panel2.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.splMain.Panel2, "splMain.Panel2");
			this.splMain.Panel2.Controls.Add(this.picFirstStart);
			this.splMain.Panel2.Tag = "1";
			// 
			// panExplorer
			// 
			this.panExplorer.BackColor = System.Drawing.SystemColors.Window;
			this.panExplorer.Controls.Add(this.tacExplorer);
			this.panExplorer.Controls.Add(this.grpSearch);
			resources.ApplyResources(this.panExplorer, "panExplorer");
			this.panExplorer.Name = "panExplorer";
			// 
			// tacExplorer
			// 
			resources.ApplyResources(this.tacExplorer, "tacExplorer");
			this.tacExplorer.Controls.Add(this.tabSelection);
			this.tacExplorer.Controls.Add(this.tabSearchresults);
			this.tacExplorer.Controls.Add(this.tabDetails);
			this.tacExplorer.Controls.Add(this.tabStatistics);
			this.tacExplorer.Name = "tacExplorer";
			this.tacExplorer.SelectedIndex = 0;
			this.tacExplorer.SelectedIndexChanged += new System.EventHandler(this.tacExplorer_SelectedIndexChanged);
			this.tacExplorer.Leave += new System.EventHandler(this.Explorer_Leave);
			// 
			// tabSelection
			// 
			this.tabSelection.Controls.Add(this.trvCurrentFolder);
			this.tabSelection.Controls.Add(this.trvExplorer);
			resources.ApplyResources(this.tabSelection, "tabSelection");
			this.tabSelection.Name = "tabSelection";
			this.tabSelection.UseVisualStyleBackColor = true;
			// 
			// trvCurrentFolder
			// 
			this.trvCurrentFolder.ContextMenuStrip = this.conExplorer;
			resources.ApplyResources(this.trvCurrentFolder, "trvCurrentFolder");
			this.trvCurrentFolder.HideSelection = false;
			this.trvCurrentFolder.ImageList = this.imlExpXP;
			this.trvCurrentFolder.Name = "trvCurrentFolder";
			this.trvCurrentFolder.ShowNodeToolTips = true;
			this.trvCurrentFolder.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.trvExplorer_AfterExpand);
			this.trvCurrentFolder.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.trvExplorer_ItemDrag);
			this.trvCurrentFolder.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.trvExplorer_NodeMouseHover);
			this.trvCurrentFolder.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvExplorer_AfterSelect);
			this.trvCurrentFolder.DoubleClick += new System.EventHandler(this.trvExplorer_DoubleClick);
			this.trvCurrentFolder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Explorer_KeyDown);
			// 
			// conExplorer
			// 
			this.conExplorer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitExplorer_ShowAllfolders,
            this.mitExplorer_ShowCurrentFolder,
            this.mitExplorer_Sep1,
            this.mitExplorer_Add,
            this.mitExplorerEditCalculatedChannel,
            this.mitExplorer_DeleteChannel,
            this.mitExplorer_Sep2,
            this.mitExplorer_Delete,
            this.motExplorer_Sep3,
            this.mitExplorer_AddToViewer,
            this.mitExplorer_Sep6,
            this.mitExplorer_Help});
			this.conExplorer.Name = "conExplorer";
			this.conExplorer.OwnerItem = this.mitProcessing;
			resources.ApplyResources(this.conExplorer, "conExplorer");
			this.conExplorer.Opening += new System.ComponentModel.CancelEventHandler(this.conExplorer_Opening);
			// 
			// mitExplorer_ShowAllfolders
			// 
			resources.ApplyResources(this.mitExplorer_ShowAllfolders, "mitExplorer_ShowAllfolders");
			this.mitExplorer_ShowAllfolders.Image = global::Hydrocom6.Properties.Resources.Folders;
			this.mitExplorer_ShowAllfolders.Name = "mitExplorer_ShowAllfolders";
			this.mitExplorer_ShowAllfolders.Click += new System.EventHandler(this.Explorer_AllFolders_Click);
			// 
			// mitExplorer_ShowCurrentFolder
			// 
			this.mitExplorer_ShowCurrentFolder.Name = "mitExplorer_ShowCurrentFolder";
			resources.ApplyResources(this.mitExplorer_ShowCurrentFolder, "mitExplorer_ShowCurrentFolder");
			this.mitExplorer_ShowCurrentFolder.Click += new System.EventHandler(this.Explorer_CurrentFolder_Click);
			// 
			// mitExplorer_Sep1
			// 
			this.mitExplorer_Sep1.Name = "mitExplorer_Sep1";
			resources.ApplyResources(this.mitExplorer_Sep1, "mitExplorer_Sep1");
			// 
			// mitExplorer_Add
			// 
			this.mitExplorer_Add.Image = global::Hydrocom6.Properties.Resources.AddCalculatedChannel;
			this.mitExplorer_Add.Name = "mitExplorer_Add";
			resources.ApplyResources(this.mitExplorer_Add, "mitExplorer_Add");
			this.mitExplorer_Add.Click += new System.EventHandler(this.Explorer_CalculatedChannel_Click);
			// 
			// mitExplorerEditCalculatedChannel
			// 
			this.mitExplorerEditCalculatedChannel.Image = global::Hydrocom6.Properties.Resources.EditCalculatedChannel;
			this.mitExplorerEditCalculatedChannel.Name = "mitExplorerEditCalculatedChannel";
			resources.ApplyResources(this.mitExplorerEditCalculatedChannel, "mitExplorerEditCalculatedChannel");
			this.mitExplorerEditCalculatedChannel.Click += new System.EventHandler(this.Explorer_CalculatedChannel_Click);
			// 
			// mitExplorer_DeleteChannel
			// 
			this.mitExplorer_DeleteChannel.Image = global::Hydrocom6.Properties.Resources.DeletChannel;
			this.mitExplorer_DeleteChannel.Name = "mitExplorer_DeleteChannel";
			resources.ApplyResources(this.mitExplorer_DeleteChannel, "mitExplorer_DeleteChannel");
			this.mitExplorer_DeleteChannel.Click += new System.EventHandler(this.Explorer_DeleteChannel_Click);
			// 
			// mitExplorer_Sep2
			// 
			this.mitExplorer_Sep2.Name = "mitExplorer_Sep2";
			resources.ApplyResources(this.mitExplorer_Sep2, "mitExplorer_Sep2");
			// 
			// mitExplorer_Delete
			// 
			this.mitExplorer_Delete.Image = global::Hydrocom6.Properties.Resources.DeleteMeasurement;
			this.mitExplorer_Delete.Name = "mitExplorer_Delete";
			resources.ApplyResources(this.mitExplorer_Delete, "mitExplorer_Delete");
			this.mitExplorer_Delete.Click += new System.EventHandler(this.Explorer_DeleteMeasurement_Click);
			// 
			// motExplorer_Sep3
			// 
			this.motExplorer_Sep3.Name = "motExplorer_Sep3";
			resources.ApplyResources(this.motExplorer_Sep3, "motExplorer_Sep3");
			// 
			// mitExplorer_AddToViewer
			// 
			this.mitExplorer_AddToViewer.Image = global::Hydrocom6.Properties.Resources.AddToViewer;
			this.mitExplorer_AddToViewer.Name = "mitExplorer_AddToViewer";
			resources.ApplyResources(this.mitExplorer_AddToViewer, "mitExplorer_AddToViewer");
			this.mitExplorer_AddToViewer.Click += new System.EventHandler(this.Explorer_AddToViewer_Click);
			// 
			// mitExplorer_Sep6
			// 
			this.mitExplorer_Sep6.Name = "mitExplorer_Sep6";
			resources.ApplyResources(this.mitExplorer_Sep6, "mitExplorer_Sep6");
			// 
			// mitExplorer_Help
			// 
			this.mitExplorer_Help.Image = global::Hydrocom6.Properties.Resources.Help;
			this.mitExplorer_Help.Name = "mitExplorer_Help";
			resources.ApplyResources(this.mitExplorer_Help, "mitExplorer_Help");
			this.mitExplorer_Help.Click += new System.EventHandler(this.Explorer_Help_Click);
			// 
			// mitProcessing
			// 
			this.mitProcessing.DropDown = this.conExplorer;
			this.mitProcessing.Name = "mitProcessing";
			resources.ApplyResources(this.mitProcessing, "mitProcessing");
			// 
			// imlExpXP
			// 
			this.imlExpXP.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.imlExpXP, "imlExpXP");
			this.imlExpXP.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// trvExplorer
			// 
			this.trvExplorer.BackColor = System.Drawing.SystemColors.Window;
			this.trvExplorer.ContextMenuStrip = this.conExplorer;
			resources.ApplyResources(this.trvExplorer, "trvExplorer");
			this.trvExplorer.HideSelection = false;
			this.trvExplorer.ImageList = this.imlExpXP;
			this.trvExplorer.ItemHeight = 16;
			this.trvExplorer.Name = "trvExplorer";
			this.trvExplorer.ShowNodeToolTips = true;
			this.trvExplorer.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.trvExplorer_AfterExpand);
			this.trvExplorer.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.trvExplorer_ItemDrag);
			this.trvExplorer.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.trvExplorer_NodeMouseHover);
			this.trvExplorer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvExplorer_AfterSelect);
			this.trvExplorer.DoubleClick += new System.EventHandler(this.trvExplorer_DoubleClick);
			this.trvExplorer.Enter += new System.EventHandler(this.Explorer_Enter);
			this.trvExplorer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Explorer_KeyDown);
			this.trvExplorer.Leave += new System.EventHandler(this.Explorer_Leave);
			// 
			// tabSearchresults
			// 
			this.tabSearchresults.Controls.Add(this.livSearch);
			resources.ApplyResources(this.tabSearchresults, "tabSearchresults");
			this.tabSearchresults.Name = "tabSearchresults";
			this.tabSearchresults.UseVisualStyleBackColor = true;
			// 
			// livSearch
			// 
			this.livSearch.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFile,
            this.colFound,
            this.colValue});
			this.livSearch.ContextMenuStrip = this.conSearch;
			resources.ApplyResources(this.livSearch, "livSearch");
			this.livSearch.FullRowSelect = true;
			this.livSearch.GridLines = true;
			this.livSearch.HideSelection = false;
			this.livSearch.MultiSelect = false;
			this.livSearch.Name = "livSearch";
			this.livSearch.ShowItemToolTips = true;
			this.livSearch.UseCompatibleStateImageBehavior = false;
			this.livSearch.View = System.Windows.Forms.View.Details;
			this.livSearch.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.livSearch_ItemDrag);
			this.livSearch.SelectedIndexChanged += new System.EventHandler(this.livSearch_SelectedIndexChanged);
			this.livSearch.SizeChanged += new System.EventHandler(this.liv_SizeChanged);
			this.livSearch.Enter += new System.EventHandler(this.Explorer_Enter);
			this.livSearch.Leave += new System.EventHandler(this.Explorer_Leave);
			// 
			// colFile
			// 
			resources.ApplyResources(this.colFile, "colFile");
			// 
			// colFound
			// 
			resources.ApplyResources(this.colFound, "colFound");
			// 
			// colValue
			// 
			resources.ApplyResources(this.colValue, "colValue");
			// 
			// conSearch
			// 
			this.conSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitSearch_Delete,
            this.mitSearch_Sep1,
            this.mitSearch_SendToViewer,
            this.mitSerach_Sep2,
            this.mitSearch_Help});
			this.conSearch.Name = "conSearch";
			resources.ApplyResources(this.conSearch, "conSearch");
			this.conSearch.Opening += new System.ComponentModel.CancelEventHandler(this.conSearch_Opening);
			// 
			// mitSearch_Delete
			// 
			this.mitSearch_Delete.Image = global::Hydrocom6.Properties.Resources.DeleteMeasurement;
			this.mitSearch_Delete.Name = "mitSearch_Delete";
			resources.ApplyResources(this.mitSearch_Delete, "mitSearch_Delete");
			this.mitSearch_Delete.Click += new System.EventHandler(this.Explorer_DeleteMeasurement_Click);
			// 
			// mitSearch_Sep1
			// 
			this.mitSearch_Sep1.Name = "mitSearch_Sep1";
			resources.ApplyResources(this.mitSearch_Sep1, "mitSearch_Sep1");
			// 
			// mitSearch_SendToViewer
			// 
			this.mitSearch_SendToViewer.Image = global::Hydrocom6.Properties.Resources.AddToViewer;
			this.mitSearch_SendToViewer.Name = "mitSearch_SendToViewer";
			resources.ApplyResources(this.mitSearch_SendToViewer, "mitSearch_SendToViewer");
			this.mitSearch_SendToViewer.Click += new System.EventHandler(this.mitSearch_SendToViewer_Click);
			// 
			// mitSerach_Sep2
			// 
			this.mitSerach_Sep2.Name = "mitSerach_Sep2";
			resources.ApplyResources(this.mitSerach_Sep2, "mitSerach_Sep2");
			// 
			// mitSearch_Help
			// 
			this.mitSearch_Help.Image = global::Hydrocom6.Properties.Resources.Help;
			this.mitSearch_Help.Name = "mitSearch_Help";
			resources.ApplyResources(this.mitSearch_Help, "mitSearch_Help");
			this.mitSearch_Help.Click += new System.EventHandler(this.Explorer_Help_Click);
			// 
			// tabDetails
			// 
			this.tabDetails.Controls.Add(this.tapDetails);
			resources.ApplyResources(this.tabDetails, "tabDetails");
			this.tabDetails.Name = "tabDetails";
			this.tabDetails.UseVisualStyleBackColor = true;
			// 
			// tapDetails
			// 
			resources.ApplyResources(this.tapDetails, "tapDetails");
			this.tapDetails.Controls.Add(this.livDetail, 0, 1);
			this.tapDetails.Controls.Add(this.labDetail, 0, 0);
			this.tapDetails.Name = "tapDetails";
			// 
			// livDetail
			// 
			this.livDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAttribute,
            this.colDetailValue});
			this.livDetail.ContextMenuStrip = this.conDetails;
			resources.ApplyResources(this.livDetail, "livDetail");
			this.livDetail.FullRowSelect = true;
			this.livDetail.GridLines = true;
			this.livDetail.HideSelection = false;
			this.livDetail.Name = "livDetail";
			this.livDetail.UseCompatibleStateImageBehavior = false;
			this.livDetail.View = System.Windows.Forms.View.Details;
			this.livDetail.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.liv_ItemDrag);
			this.livDetail.SizeChanged += new System.EventHandler(this.liv_SizeChanged);
			this.livDetail.Enter += new System.EventHandler(this.Explorer_Enter);
			this.livDetail.KeyUp += new System.Windows.Forms.KeyEventHandler(this.liv_KeyUp);
			this.livDetail.Leave += new System.EventHandler(this.Explorer_Leave);
			// 
			// colAttribute
			// 
			resources.ApplyResources(this.colAttribute, "colAttribute");
			// 
			// colDetailValue
			// 
			resources.ApplyResources(this.colDetailValue, "colDetailValue");
			// 
			// conDetails
			// 
			this.conDetails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitDetails_Print,
            this.mitDetails_Copy,
            this.mitDetails_Sep1,
            this.mitDetails_Groupview,
            this.mitDetails_Sep2,
            this.mitDetails_Help});
			this.conDetails.Name = "conDetails";
			resources.ApplyResources(this.conDetails, "conDetails");
			// 
			// mitDetails_Print
			// 
			this.mitDetails_Print.Image = global::Hydrocom6.Properties.Resources.Print;
			this.mitDetails_Print.Name = "mitDetails_Print";
			resources.ApplyResources(this.mitDetails_Print, "mitDetails_Print");
			this.mitDetails_Print.Click += new System.EventHandler(this.v_Print_Click);
			// 
			// mitDetails_Copy
			// 
			this.mitDetails_Copy.Image = global::Hydrocom6.Properties.Resources.CopyToClipboard;
			this.mitDetails_Copy.Name = "mitDetails_Copy";
			resources.ApplyResources(this.mitDetails_Copy, "mitDetails_Copy");
			this.mitDetails_Copy.Click += new System.EventHandler(this.v_Copy_Click);
			// 
			// mitDetails_Sep1
			// 
			this.mitDetails_Sep1.Name = "mitDetails_Sep1";
			resources.ApplyResources(this.mitDetails_Sep1, "mitDetails_Sep1");
			// 
			// mitDetails_Groupview
			// 
			this.mitDetails_Groupview.Checked = true;
			this.mitDetails_Groupview.CheckOnClick = true;
			this.mitDetails_Groupview.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mitDetails_Groupview.Image = global::Hydrocom6.Properties.Resources.Groupview;
			this.mitDetails_Groupview.Name = "mitDetails_Groupview";
			resources.ApplyResources(this.mitDetails_Groupview, "mitDetails_Groupview");
			this.mitDetails_Groupview.Click += new System.EventHandler(this.Explorer_Groupview_Click);
			// 
			// mitDetails_Sep2
			// 
			this.mitDetails_Sep2.Name = "mitDetails_Sep2";
			resources.ApplyResources(this.mitDetails_Sep2, "mitDetails_Sep2");
			// 
			// mitDetails_Help
			// 
			this.mitDetails_Help.Image = global::Hydrocom6.Properties.Resources.Help;
			this.mitDetails_Help.Name = "mitDetails_Help";
			resources.ApplyResources(this.mitDetails_Help, "mitDetails_Help");
			this.mitDetails_Help.Click += new System.EventHandler(this.Explorer_Help_Click);
			// 
			// labDetail
			// 
			resources.ApplyResources(this.labDetail, "labDetail");
			this.labDetail.Name = "labDetail";
			this.labDetail.Enter += new System.EventHandler(this.Explorer_Enter);
			this.labDetail.Leave += new System.EventHandler(this.Explorer_Leave);
			// 
			// tabStatistics
			// 
			this.tabStatistics.Controls.Add(this.tapStatistics);
			resources.ApplyResources(this.tabStatistics, "tabStatistics");
			this.tabStatistics.Name = "tabStatistics";
			this.tabStatistics.UseVisualStyleBackColor = true;
			// 
			// tapStatistics
			// 
			resources.ApplyResources(this.tapStatistics, "tapStatistics");
			this.tapStatistics.Controls.Add(this.livStatistics, 0, 1);
			this.tapStatistics.Controls.Add(this.labStatistics, 0, 0);
			this.tapStatistics.Name = "tapStatistics";
			// 
			// livStatistics
			// 
			this.livStatistics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFunction,
            this.colStatisticValue});
			this.livStatistics.ContextMenuStrip = this.conStatistic;
			resources.ApplyResources(this.livStatistics, "livStatistics");
			this.livStatistics.FullRowSelect = true;
			this.livStatistics.GridLines = true;
			this.livStatistics.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("livStatistics.Groups")))});
			this.livStatistics.HideSelection = false;
			this.livStatistics.Name = "livStatistics";
			this.livStatistics.UseCompatibleStateImageBehavior = false;
			this.livStatistics.View = System.Windows.Forms.View.Details;
			this.livStatistics.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.liv_ItemDrag);
			this.livStatistics.SizeChanged += new System.EventHandler(this.liv_SizeChanged);
			this.livStatistics.Enter += new System.EventHandler(this.Explorer_Enter);
			this.livStatistics.KeyUp += new System.Windows.Forms.KeyEventHandler(this.liv_KeyUp);
			// 
			// colFunction
			// 
			resources.ApplyResources(this.colFunction, "colFunction");
			// 
			// colStatisticValue
			// 
			resources.ApplyResources(this.colStatisticValue, "colStatisticValue");
			// 
			// conStatistic
			// 
			this.conStatistic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitStatistic_Print,
            this.mitStatistic_Copy,
            this.mitStatistic_Sep1,
            this.mitStatistic_Groupview,
            this.mitStatistic_Sep2,
            this.mitStatistic_Help});
			this.conStatistic.Name = "conStatistic";
			resources.ApplyResources(this.conStatistic, "conStatistic");
			// 
			// mitStatistic_Print
			// 
			this.mitStatistic_Print.Image = global::Hydrocom6.Properties.Resources.Print;
			this.mitStatistic_Print.Name = "mitStatistic_Print";
			resources.ApplyResources(this.mitStatistic_Print, "mitStatistic_Print");
			this.mitStatistic_Print.Click += new System.EventHandler(this.v_Print_Click);
			// 
			// mitStatistic_Copy
			// 
			this.mitStatistic_Copy.Image = global::Hydrocom6.Properties.Resources.CopyToClipboard;
			this.mitStatistic_Copy.Name = "mitStatistic_Copy";
			resources.ApplyResources(this.mitStatistic_Copy, "mitStatistic_Copy");
			this.mitStatistic_Copy.Click += new System.EventHandler(this.v_Copy_Click);
			// 
			// mitStatistic_Sep1
			// 
			this.mitStatistic_Sep1.Name = "mitStatistic_Sep1";
			resources.ApplyResources(this.mitStatistic_Sep1, "mitStatistic_Sep1");
			// 
			// mitStatistic_Groupview
			// 
			this.mitStatistic_Groupview.Checked = true;
			this.mitStatistic_Groupview.CheckOnClick = true;
			this.mitStatistic_Groupview.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mitStatistic_Groupview.Image = global::Hydrocom6.Properties.Resources.Groupview;
			this.mitStatistic_Groupview.Name = "mitStatistic_Groupview";
			resources.ApplyResources(this.mitStatistic_Groupview, "mitStatistic_Groupview");
			this.mitStatistic_Groupview.Click += new System.EventHandler(this.Explorer_Groupview_Click);
			// 
			// mitStatistic_Sep2
			// 
			this.mitStatistic_Sep2.Name = "mitStatistic_Sep2";
			resources.ApplyResources(this.mitStatistic_Sep2, "mitStatistic_Sep2");
			// 
			// mitStatistic_Help
			// 
			this.mitStatistic_Help.Image = global::Hydrocom6.Properties.Resources.Help;
			this.mitStatistic_Help.Name = "mitStatistic_Help";
			resources.ApplyResources(this.mitStatistic_Help, "mitStatistic_Help");
			this.mitStatistic_Help.Click += new System.EventHandler(this.Explorer_Help_Click);
			// 
			// labStatistics
			// 
			resources.ApplyResources(this.labStatistics, "labStatistics");
			this.labStatistics.Name = "labStatistics";
			this.labStatistics.Enter += new System.EventHandler(this.Explorer_Enter);
			this.labStatistics.Leave += new System.EventHandler(this.Explorer_Leave);
			// 
			// grpSearch
			// 
			resources.ApplyResources(this.grpSearch, "grpSearch");
			this.grpSearch.Controls.Add(this.butSearch);
			this.grpSearch.Controls.Add(this.txtSearch);
			this.grpSearch.Name = "grpSearch";
			this.grpSearch.TabStop = false;
			this.grpSearch.Enter += new System.EventHandler(this.Explorer_Enter);
			this.grpSearch.Leave += new System.EventHandler(this.Explorer_Leave);
			// 
			// butSearch
			// 
			resources.ApplyResources(this.butSearch, "butSearch");
			this.butSearch.BackgroundImage = global::Hydrocom6.Properties.Resources.Search;
			this.butSearch.Name = "butSearch";
			this.totMenu.SetToolTip(this.butSearch, resources.GetString("butSearch.ToolTip"));
			this.butSearch.UseVisualStyleBackColor = true;
			this.butSearch.Click += new System.EventHandler(this.Explorer_Search_Click);
			this.butSearch.Enter += new System.EventHandler(this.Explorer_Enter);
			this.butSearch.Leave += new System.EventHandler(this.Explorer_Leave);
			// 
			// txtSearch
			// 
			resources.ApplyResources(this.txtSearch, "txtSearch");
			this.txtSearch.Name = "txtSearch";
			this.totMenu.SetToolTip(this.txtSearch, resources.GetString("txtSearch.ToolTip"));
			this.txtSearch.Enter += new System.EventHandler(this.Explorer_Enter);
			this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
			this.txtSearch.Leave += new System.EventHandler(this.Explorer_Leave);
			// 
			// picFirstStart
			// 
			this.picFirstStart.BackColor = System.Drawing.Color.White;
			this.picFirstStart.BackgroundImage = global::Hydrocom6.Properties.Resources.HYDROCOM6;
			resources.ApplyResources(this.picFirstStart, "picFirstStart");
			this.picFirstStart.Name = "picFirstStart";
			this.picFirstStart.TabStop = false;
			// 
			// stsMain
			// 
			this.stsMain.BackColor = System.Drawing.SystemColors.Window;
			this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitStatus_Explorer,
            this.mitStatus_Instrument,
            this.mitStatus_InstrumentInterfacetype,
            this.mitStatus_Instrument_Progress,
            this.mitStatus_InstrumentTotal_Progress,
            this.mitStatus_General,
            this.mitStatus_Overwrite,
            this.mitStatus_Progress});
			resources.ApplyResources(this.stsMain, "stsMain");
			this.stsMain.Name = "stsMain";
			this.stsMain.ShowItemToolTips = true;
			// 
			// mitStatus_Explorer
			// 
			resources.ApplyResources(this.mitStatus_Explorer, "mitStatus_Explorer");
			this.mitStatus_Explorer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.mitStatus_Explorer.Image = global::Hydrocom6.Properties.Resources.HardDrive;
			this.mitStatus_Explorer.Name = "mitStatus_Explorer";
			this.mitStatus_Explorer.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			// 
			// mitStatus_Instrument
			// 
			resources.ApplyResources(this.mitStatus_Instrument, "mitStatus_Instrument");
			this.mitStatus_Instrument.Name = "mitStatus_Instrument";
			// 
			// mitStatus_InstrumentInterfacetype
			// 
			resources.ApplyResources(this.mitStatus_InstrumentInterfacetype, "mitStatus_InstrumentInterfacetype");
			this.mitStatus_InstrumentInterfacetype.Name = "mitStatus_InstrumentInterfacetype";
			// 
			// mitStatus_Instrument_Progress
			// 
			resources.ApplyResources(this.mitStatus_Instrument_Progress, "mitStatus_Instrument_Progress");
			this.mitStatus_Instrument_Progress.AutoToolTip = true;
			this.mitStatus_Instrument_Progress.Name = "mitStatus_Instrument_Progress";
			// 
			// mitStatus_InstrumentTotal_Progress
			// 
			this.mitStatus_InstrumentTotal_Progress.AutoToolTip = true;
			this.mitStatus_InstrumentTotal_Progress.Name = "mitStatus_InstrumentTotal_Progress";
			resources.ApplyResources(this.mitStatus_InstrumentTotal_Progress, "mitStatus_InstrumentTotal_Progress");
			// 
			// mitStatus_General
			// 
			resources.ApplyResources(this.mitStatus_General, "mitStatus_General");
			this.mitStatus_General.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
			this.mitStatus_General.Name = "mitStatus_General";
			this.mitStatus_General.Spring = true;
			// 
			// mitStatus_Overwrite
			// 
			resources.ApplyResources(this.mitStatus_Overwrite, "mitStatus_Overwrite");
			this.mitStatus_Overwrite.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.mitStatus_Overwrite.Name = "mitStatus_Overwrite";
			// 
			// mitStatus_Progress
			// 
			resources.ApplyResources(this.mitStatus_Progress, "mitStatus_Progress");
			this.mitStatus_Progress.Name = "mitStatus_Progress";
			// 
			// menMain
			// 
			this.menMain.AllowItemReorder = true;
			this.menMain.AllowMerge = false;
			resources.ApplyResources(this.menMain, "menMain");
			this.menMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitFile,
            this.mitProcessing,
            this.mitView,
            this.mitInstruments,
            this.miExtrasLanguage,
            this.mitInspection,
            this.mitViewer,
            this.mitReport,
            this.mitHelp,
            this.mitShowAll});
			this.menMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.menMain.Name = "menMain";
			this.menMain.TabStop = true;
			// 
			// mitFile
			// 
			this.mitFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitFile_New,
            this.mitFile_Open,
            this.sepFile1,
            this.mitFile_Save,
            this.mitFile_Print,
            this.toolStripSeparator2,
            this.mitFile_RecentMeasurements,
            this.toolStripSeparator3,
            this.mitFile_Cancel});
			this.mitFile.Name = "mitFile";
			resources.ApplyResources(this.mitFile, "mitFile");
			// 
			// mitFile_New
			// 
			this.mitFile_New.Image = global::Hydrocom6.Properties.Resources.FileNew;
			this.mitFile_New.Name = "mitFile_New";
			resources.ApplyResources(this.mitFile_New, "mitFile_New");
			this.mitFile_New.Click += new System.EventHandler(this.File_New_Click);
			// 
			// mitFile_Open
			// 
			this.mitFile_Open.DropDown = this.conFile_Open;
			this.mitFile_Open.Image = global::Hydrocom6.Properties.Resources.FileOpen;
			this.mitFile_Open.Name = "mitFile_Open";
			resources.ApplyResources(this.mitFile_Open, "mitFile_Open");
			// 
			// conFile_Open
			// 
			this.conFile_Open.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitFile_Open_Measurement,
            this.mitFile_Open_Archivs,
            this.toolStripSeparator1,
            this.mitFile_Open_Format});
			this.conFile_Open.Name = "conFile_Open";
			this.conFile_Open.OwnerItem = this.tbuFileOpen;
			resources.ApplyResources(this.conFile_Open, "conFile_Open");
			// 
			// mitFile_Open_Measurement
			// 
			this.mitFile_Open_Measurement.Name = "mitFile_Open_Measurement";
			resources.ApplyResources(this.mitFile_Open_Measurement, "mitFile_Open_Measurement");
			this.mitFile_Open_Measurement.Click += new System.EventHandler(this.File_Open_Measurement_Click);
			// 
			// mitFile_Open_Archivs
			// 
			this.mitFile_Open_Archivs.Name = "mitFile_Open_Archivs";
			resources.ApplyResources(this.mitFile_Open_Archivs, "mitFile_Open_Archivs");
			this.mitFile_Open_Archivs.Click += new System.EventHandler(this.File_Open_Archivs_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// mitFile_Open_Format
			// 
			this.mitFile_Open_Format.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitFile_Open_Format_Table,
            this.mitFile_Open_Format_Graphical});
			this.mitFile_Open_Format.Name = "mitFile_Open_Format";
			resources.ApplyResources(this.mitFile_Open_Format, "mitFile_Open_Format");
			// 
			// mitFile_Open_Format_Table
			// 
			this.mitFile_Open_Format_Table.Name = "mitFile_Open_Format_Table";
			resources.ApplyResources(this.mitFile_Open_Format_Table, "mitFile_Open_Format_Table");
			this.mitFile_Open_Format_Table.Click += new System.EventHandler(this.File_Open_Format_Table_Click);
			// 
			// mitFile_Open_Format_Graphical
			// 
			this.mitFile_Open_Format_Graphical.Name = "mitFile_Open_Format_Graphical";
			resources.ApplyResources(this.mitFile_Open_Format_Graphical, "mitFile_Open_Format_Graphical");
			this.mitFile_Open_Format_Graphical.Click += new System.EventHandler(this.File_Open_Format_Graphical_Click);
			// 
			// sepFile1
			// 
			this.sepFile1.Name = "sepFile1";
			resources.ApplyResources(this.sepFile1, "sepFile1");
			// 
			// mitFile_Save
			// 
			this.mitFile_Save.DropDown = this.conFile_Save;
			this.mitFile_Save.Image = global::Hydrocom6.Properties.Resources.FileSave16;
			this.mitFile_Save.Name = "mitFile_Save";
			resources.ApplyResources(this.mitFile_Save, "mitFile_Save");
			// 
			// conFile_Save
			// 
			this.conFile_Save.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitFile_SaveMeasurements,
            this.mitFile_SaveArchivs,
            this.mitFile_SavePDF});
			this.conFile_Save.Name = "conFile_Save";
			this.conFile_Save.OwnerItem = this.tbuFileSave;
			resources.ApplyResources(this.conFile_Save, "conFile_Save");
			// 
			// mitFile_SaveMeasurements
			// 
			this.mitFile_SaveMeasurements.Name = "mitFile_SaveMeasurements";
			resources.ApplyResources(this.mitFile_SaveMeasurements, "mitFile_SaveMeasurements");
			this.mitFile_SaveMeasurements.Click += new System.EventHandler(this.mitFile_SaveMeasurements_Click);
			// 
			// mitFile_SaveArchivs
			// 
			this.mitFile_SaveArchivs.Name = "mitFile_SaveArchivs";
			resources.ApplyResources(this.mitFile_SaveArchivs, "mitFile_SaveArchivs");
			this.mitFile_SaveArchivs.Click += new System.EventHandler(this.mitFile_SaveArchivs_Click);
			// 
			// mitFile_SavePDF
			// 
			this.mitFile_SavePDF.Name = "mitFile_SavePDF";
			resources.ApplyResources(this.mitFile_SavePDF, "mitFile_SavePDF");
			this.mitFile_SavePDF.Click += new System.EventHandler(this.mitFile_SavePDF_Click);
			// 
			// mitFile_Print
			// 
			this.mitFile_Print.Image = global::Hydrocom6.Properties.Resources.Print;
			this.mitFile_Print.Name = "mitFile_Print";
			resources.ApplyResources(this.mitFile_Print, "mitFile_Print");
			this.mitFile_Print.Click += new System.EventHandler(this.File_Print_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// mitFile_RecentMeasurements
			// 
			this.mitFile_RecentMeasurements.DropDown = this.conRecentFiles;
			this.mitFile_RecentMeasurements.Image = global::Hydrocom6.Properties.Resources.FileRecent;
			this.mitFile_RecentMeasurements.Name = "mitFile_RecentMeasurements";
			resources.ApplyResources(this.mitFile_RecentMeasurements, "mitFile_RecentMeasurements");
			// 
			// conRecentFiles
			// 
			this.conRecentFiles.Name = "conRecentFiles";
			this.conRecentFiles.OwnerItem = this.mitFile_RecentMeasurements;
			resources.ApplyResources(this.conRecentFiles, "conRecentFiles");
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// mitFile_Cancel
			// 
			this.mitFile_Cancel.Image = global::Hydrocom6.Properties.Resources.FileExit;
			this.mitFile_Cancel.Name = "mitFile_Cancel";
			resources.ApplyResources(this.mitFile_Cancel, "mitFile_Cancel");
			this.mitFile_Cancel.Click += new System.EventHandler(this.File_Cancel_Click);
			// 
			// mitView
			// 
			this.mitView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitView_Symbolbar,
            this.mitView_Workbar,
            this.mitView_Sep1,
            this.mitView_Statusbar,
            this.mitView_FileSelection,
            this.mitView_Sep2,
            this.mitViewHelp});
			this.mitView.Name = "mitView";
			resources.ApplyResources(this.mitView, "mitView");
			// 
			// mitView_Symbolbar
			// 
			this.mitView_Symbolbar.Checked = true;
			this.mitView_Symbolbar.CheckOnClick = true;
			this.mitView_Symbolbar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mitView_Symbolbar.Name = "mitView_Symbolbar";
			resources.ApplyResources(this.mitView_Symbolbar, "mitView_Symbolbar");
			this.mitView_Symbolbar.Click += new System.EventHandler(this.mitView_Symbolbar_Click);
			// 
			// mitView_Workbar
			// 
			this.mitView_Workbar.Checked = true;
			this.mitView_Workbar.CheckOnClick = true;
			this.mitView_Workbar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mitView_Workbar.Name = "mitView_Workbar";
			resources.ApplyResources(this.mitView_Workbar, "mitView_Workbar");
			this.mitView_Workbar.Click += new System.EventHandler(this.mitViewWorkbar_Click);
			// 
			// mitView_Sep1
			// 
			this.mitView_Sep1.Name = "mitView_Sep1";
			resources.ApplyResources(this.mitView_Sep1, "mitView_Sep1");
			// 
			// mitView_Statusbar
			// 
			this.mitView_Statusbar.Checked = true;
			this.mitView_Statusbar.CheckOnClick = true;
			this.mitView_Statusbar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mitView_Statusbar.Name = "mitView_Statusbar";
			resources.ApplyResources(this.mitView_Statusbar, "mitView_Statusbar");
			this.mitView_Statusbar.Click += new System.EventHandler(this.mitView_Statusbar_Click);
			// 
			// mitView_FileSelection
			// 
			this.mitView_FileSelection.Checked = true;
			this.mitView_FileSelection.CheckOnClick = true;
			this.mitView_FileSelection.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mitView_FileSelection.Name = "mitView_FileSelection";
			resources.ApplyResources(this.mitView_FileSelection, "mitView_FileSelection");
			this.mitView_FileSelection.Click += new System.EventHandler(this.mitView_FileSelection_Click);
			// 
			// mitView_Sep2
			// 
			this.mitView_Sep2.Name = "mitView_Sep2";
			resources.ApplyResources(this.mitView_Sep2, "mitView_Sep2");
			// 
			// mitViewHelp
			// 
			this.mitViewHelp.Image = global::Hydrocom6.Properties.Resources.Help;
			this.mitViewHelp.Name = "mitViewHelp";
			resources.ApplyResources(this.mitViewHelp, "mitViewHelp");
			this.mitViewHelp.Click += new System.EventHandler(this.mitViewHelp_Click);
			// 
			// mitInstruments
			// 
			this.mitInstruments.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitConnect,
            this.mitDisconnect,
            this.mitInstrument_Sep1,
            this.mitOptions,
            this.mitInstrument_Sep2,
            this.mitReadMemory,
            this.mitOnlineMode,
            this.mitInstrument_Sep4,
            this.mitConfigRS485,
            this.mitLinearisation,
            this.mitInstrument_Sep5,
            this.mitDeviceParameter,
            this.mitDeviceList,
            this.mitDeviceMemorySettings,
            this.mitInstrument_Sep6,
            this.welvaliaGetriebeprüfungToolStripMenuItem,
            this.mitInstrumentHelp});
			this.mitInstruments.Name = "mitInstruments";
			resources.ApplyResources(this.mitInstruments, "mitInstruments");
			// 
			// mitConnect
			// 
			resources.ApplyResources(this.mitConnect, "mitConnect");
			this.mitConnect.Image = global::Hydrocom6.Properties.Resources.Connect;
			this.mitConnect.Name = "mitConnect";
			// 
			// mitDisconnect
			// 
			resources.ApplyResources(this.mitDisconnect, "mitDisconnect");
			this.mitDisconnect.Image = global::Hydrocom6.Properties.Resources.Disconnect;
			this.mitDisconnect.Name = "mitDisconnect";
			// 
			// mitInstrument_Sep1
			// 
			this.mitInstrument_Sep1.Name = "mitInstrument_Sep1";
			resources.ApplyResources(this.mitInstrument_Sep1, "mitInstrument_Sep1");
			// 
			// mitOptions
			// 
			this.mitOptions.Image = global::Hydrocom6.Properties.Resources.ConnectOptions1;
			this.mitOptions.Name = "mitOptions";
			resources.ApplyResources(this.mitOptions, "mitOptions");
			// 
			// mitInstrument_Sep2
			// 
			this.mitInstrument_Sep2.Name = "mitInstrument_Sep2";
			resources.ApplyResources(this.mitInstrument_Sep2, "mitInstrument_Sep2");
			// 
			// mitReadMemory
			// 
			resources.ApplyResources(this.mitReadMemory, "mitReadMemory");
			this.mitReadMemory.Image = global::Hydrocom6.Properties.Resources.Read;
			this.mitReadMemory.Name = "mitReadMemory";
			// 
			// mitOnlineMode
			// 
			resources.ApplyResources(this.mitOnlineMode, "mitOnlineMode");
			this.mitOnlineMode.Image = global::Hydrocom6.Properties.Resources.Online;
			this.mitOnlineMode.Name = "mitOnlineMode";
			// 
			// mitInstrument_Sep4
			// 
			this.mitInstrument_Sep4.Name = "mitInstrument_Sep4";
			resources.ApplyResources(this.mitInstrument_Sep4, "mitInstrument_Sep4");
			// 
			// mitConfigRS485
			// 
			resources.ApplyResources(this.mitConfigRS485, "mitConfigRS485");
			this.mitConfigRS485.Image = global::Hydrocom6.Properties.Resources.ConfigRS485;
			this.mitConfigRS485.Name = "mitConfigRS485";
			// 
			// mitLinearisation
			// 
			resources.ApplyResources(this.mitLinearisation, "mitLinearisation");
			this.mitLinearisation.Image = global::Hydrocom6.Properties.Resources.Linearisation;
			this.mitLinearisation.Name = "mitLinearisation";
			// 
			// mitInstrument_Sep5
			// 
			this.mitInstrument_Sep5.Name = "mitInstrument_Sep5";
			resources.ApplyResources(this.mitInstrument_Sep5, "mitInstrument_Sep5");
			// 
			// mitDeviceParameter
			// 
			resources.ApplyResources(this.mitDeviceParameter, "mitDeviceParameter");
			this.mitDeviceParameter.Image = global::Hydrocom6.Properties.Resources.Deviceparameter;
			this.mitDeviceParameter.Name = "mitDeviceParameter";
			// 
			// mitDeviceList
			// 
			resources.ApplyResources(this.mitDeviceList, "mitDeviceList");
			this.mitDeviceList.Image = global::Hydrocom6.Properties.Resources.DeviceList;
			this.mitDeviceList.Name = "mitDeviceList";
			// 
			// mitDeviceMemorySettings
			// 
			this.mitDeviceMemorySettings.Image = global::Hydrocom6.Properties.Resources.SD_Card_Tools_16;
			this.mitDeviceMemorySettings.Name = "mitDeviceMemorySettings";
			resources.ApplyResources(this.mitDeviceMemorySettings, "mitDeviceMemorySettings");
			// 
			// mitInstrument_Sep6
			// 
			this.mitInstrument_Sep6.Name = "mitInstrument_Sep6";
			resources.ApplyResources(this.mitInstrument_Sep6, "mitInstrument_Sep6");
			// 
			// welvaliaGetriebeprüfungToolStripMenuItem
			// 
			this.welvaliaGetriebeprüfungToolStripMenuItem.Name = "welvaliaGetriebeprüfungToolStripMenuItem";
			resources.ApplyResources(this.welvaliaGetriebeprüfungToolStripMenuItem, "welvaliaGetriebeprüfungToolStripMenuItem");
			// 
			// mitInstrumentHelp
			// 
			this.mitInstrumentHelp.Image = global::Hydrocom6.Properties.Resources.Help;
			this.mitInstrumentHelp.Name = "mitInstrumentHelp";
			resources.ApplyResources(this.mitInstrumentHelp, "mitInstrumentHelp");
			// 
			// miExtrasLanguage
			// 
			this.miExtrasLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitExtras_Dataexchange,
            this.mitExtras_Sep8,
            this.mitExtras_Combine,
            this.mitExtras_Sep15,
            this.mitExtras_Folder,
            this.mitExtras_Sep9,
            this.mitExtras_Language,
            this.mitExtras_Sep10,
            this.mitExtras_Licence,
            this.mitExtras_LicenseActivation,
            this.mitExtras_Sep11,
            this.mitExtras_Options,
            this.mitExtras_Sep12,
            this.mitExtras_UseLogfile,
            this.mitExtras_Sep13,
            this.mitExtras_Overwrite,
            this.mitExtras_Sep14,
            this.mitExtras_Help});
			this.miExtrasLanguage.Name = "miExtrasLanguage";
			resources.ApplyResources(this.miExtrasLanguage, "miExtrasLanguage");
			this.miExtrasLanguage.Tag = "false";
			// 
			// mitExtras_Dataexchange
			// 
			this.mitExtras_Dataexchange.DropDown = this.conDataExchange;
			this.mitExtras_Dataexchange.Image = global::Hydrocom6.Properties.Resources.Dataexchange;
			this.mitExtras_Dataexchange.Name = "mitExtras_Dataexchange";
			resources.ApplyResources(this.mitExtras_Dataexchange, "mitExtras_Dataexchange");
			// 
			// conDataExchange
			// 
			this.conDataExchange.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitDataexchange_Format,
            this.mitDataexchange_Sep1,
            this.mitDataexchange_Import,
            this.mitDataExchange_Sep2,
            this.mitDataexchange_Export,
            this.mitDataExchange_Sep3,
            this.mitDataexchange_Export_Dialog});
			this.conDataExchange.Name = "conDataExchange";
			this.conDataExchange.OwnerItem = this.tbuExtrasDataexchange;
			resources.ApplyResources(this.conDataExchange, "conDataExchange");
			// 
			// mitDataexchange_Format
			// 
			this.mitDataexchange_Format.Name = "mitDataexchange_Format";
			resources.ApplyResources(this.mitDataexchange_Format, "mitDataexchange_Format");
			this.mitDataexchange_Format.Click += new System.EventHandler(this.Extras_Dataexchange_Format_Click);
			// 
			// mitDataexchange_Sep1
			// 
			this.mitDataexchange_Sep1.Name = "mitDataexchange_Sep1";
			resources.ApplyResources(this.mitDataexchange_Sep1, "mitDataexchange_Sep1");
			// 
			// mitDataexchange_Import
			// 
			this.mitDataexchange_Import.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitImportTXT,
            this.mitImportCSV,
            this.mitImportXML});
			this.mitDataexchange_Import.Name = "mitDataexchange_Import";
			resources.ApplyResources(this.mitDataexchange_Import, "mitDataexchange_Import");
			// 
			// mitImportTXT
			// 
			this.mitImportTXT.Name = "mitImportTXT";
			resources.ApplyResources(this.mitImportTXT, "mitImportTXT");
			this.mitImportTXT.Click += new System.EventHandler(this.mitImportTXT_Click);
			// 
			// mitImportCSV
			// 
			this.mitImportCSV.Name = "mitImportCSV";
			resources.ApplyResources(this.mitImportCSV, "mitImportCSV");
			this.mitImportCSV.Click += new System.EventHandler(this.mitImportCSV_Click);
			// 
			// mitImportXML
			// 
			this.mitImportXML.Name = "mitImportXML";
			resources.ApplyResources(this.mitImportXML, "mitImportXML");
			this.mitImportXML.Click += new System.EventHandler(this.mitImportXML_Click);
			// 
			// mitDataExchange_Sep2
			// 
			this.mitDataExchange_Sep2.Name = "mitDataExchange_Sep2";
			resources.ApplyResources(this.mitDataExchange_Sep2, "mitDataExchange_Sep2");
			// 
			// mitDataexchange_Export
			// 
			this.mitDataexchange_Export.DropDown = this.conExport;
			this.mitDataexchange_Export.Name = "mitDataexchange_Export";
			resources.ApplyResources(this.mitDataexchange_Export, "mitDataexchange_Export");
			this.mitDataexchange_Export.DropDownOpened += new System.EventHandler(this.mitDataexchange_Export_DropDownOpened);
			// 
			// conExport
			// 
			this.conExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitExport_Text,
            this.mitExport_CSV,
            this.mitExport_XML,
            this.mitExport_Famos,
            this.mitExport_MWF4,
            this.mitExport_Sep1,
            this.mitExport_EasyView});
			this.conExport.Name = "conExport";
			this.conExport.OwnerItem = this.mitDataexchange_Export;
			resources.ApplyResources(this.conExport, "conExport");
			// 
			// mitExport_Text
			// 
			this.mitExport_Text.Name = "mitExport_Text";
			resources.ApplyResources(this.mitExport_Text, "mitExport_Text");
			this.mitExport_Text.Click += new System.EventHandler(this.mitExportTXT_Click);
			// 
			// mitExport_CSV
			// 
			this.mitExport_CSV.Name = "mitExport_CSV";
			resources.ApplyResources(this.mitExport_CSV, "mitExport_CSV");
			this.mitExport_CSV.Click += new System.EventHandler(this.mitExportCSV_Click);
			// 
			// mitExport_XML
			// 
			this.mitExport_XML.Name = "mitExport_XML";
			resources.ApplyResources(this.mitExport_XML, "mitExport_XML");
			this.mitExport_XML.Click += new System.EventHandler(this.mitExportXML_Click);
			// 
			// mitExport_Famos
			// 
			this.mitExport_Famos.Name = "mitExport_Famos";
			resources.ApplyResources(this.mitExport_Famos, "mitExport_Famos");
			this.mitExport_Famos.Click += new System.EventHandler(this.mitExportFamos_Click);
			// 
			// mitExport_MWF4
			// 
			this.mitExport_MWF4.Name = "mitExport_MWF4";
			resources.ApplyResources(this.mitExport_MWF4, "mitExport_MWF4");
			this.mitExport_MWF4.Click += new System.EventHandler(this.mitExportMWF4_Click);
			// 
			// mitExport_Sep1
			// 
			this.mitExport_Sep1.Name = "mitExport_Sep1";
			resources.ApplyResources(this.mitExport_Sep1, "mitExport_Sep1");
			// 
			// mitExport_EasyView
			// 
			this.mitExport_EasyView.Name = "mitExport_EasyView";
			resources.ApplyResources(this.mitExport_EasyView, "mitExport_EasyView");
			this.mitExport_EasyView.Click += new System.EventHandler(this.mitExportEasyView_Click);
			// 
			// mitDataExchange_Sep3
			// 
			this.mitDataExchange_Sep3.Name = "mitDataExchange_Sep3";
			resources.ApplyResources(this.mitDataExchange_Sep3, "mitDataExchange_Sep3");
			// 
			// mitDataexchange_Export_Dialog
			// 
			this.mitDataexchange_Export_Dialog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mitDataexchange_Export_Dialog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitExportDialog_TXT,
            this.mitExportDialog_CSV,
            this.mitExportDialog_XML,
            this.mitExportDialog_Famos,
            this.mitExportDialog_MWF4,
            this.sepExportDialog1,
            this.mitExportDialog_EasyView});
			this.mitDataexchange_Export_Dialog.Name = "mitDataexchange_Export_Dialog";
			resources.ApplyResources(this.mitDataexchange_Export_Dialog, "mitDataexchange_Export_Dialog");
			// 
			// mitExportDialog_TXT
			// 
			this.mitExportDialog_TXT.Name = "mitExportDialog_TXT";
			resources.ApplyResources(this.mitExportDialog_TXT, "mitExportDialog_TXT");
			this.mitExportDialog_TXT.Click += new System.EventHandler(this.mitExportDialog_TXT_Click);
			// 
			// mitExportDialog_CSV
			// 
			this.mitExportDialog_CSV.Name = "mitExportDialog_CSV";
			resources.ApplyResources(this.mitExportDialog_CSV, "mitExportDialog_CSV");
			this.mitExportDialog_CSV.Click += new System.EventHandler(this.mitExportDialog_CSV_Click);
			// 
			// mitExportDialog_XML
			// 
			this.mitExportDialog_XML.Name = "mitExportDialog_XML";
			resources.ApplyResources(this.mitExportDialog_XML, "mitExportDialog_XML");
			this.mitExportDialog_XML.Click += new System.EventHandler(this.mitExportDialog_XML_Click);
			// 
			// mitExportDialog_Famos
			// 
			this.mitExportDialog_Famos.Name = "mitExportDialog_Famos";
			resources.ApplyResources(this.mitExportDialog_Famos, "mitExportDialog_Famos");
			this.mitExportDialog_Famos.Click += new System.EventHandler(this.mitExportDialog_Famos_Click);
			// 
			// mitExportDialog_MWF4
			// 
			this.mitExportDialog_MWF4.Name = "mitExportDialog_MWF4";
			resources.ApplyResources(this.mitExportDialog_MWF4, "mitExportDialog_MWF4");
			this.mitExportDialog_MWF4.Click += new System.EventHandler(this.mitExportDialog_MWF4_Click);
			// 
			// sepExportDialog1
			// 
			this.sepExportDialog1.Name = "sepExportDialog1";
			resources.ApplyResources(this.sepExportDialog1, "sepExportDialog1");
			// 
			// mitExportDialog_EasyView
			// 
			this.mitExportDialog_EasyView.Name = "mitExportDialog_EasyView";
			resources.ApplyResources(this.mitExportDialog_EasyView, "mitExportDialog_EasyView");
			this.mitExportDialog_EasyView.Click += new System.EventHandler(this.mitExportDialog_EasyView_Click);
			// 
			// mitExtras_Sep8
			// 
			this.mitExtras_Sep8.Name = "mitExtras_Sep8";
			resources.ApplyResources(this.mitExtras_Sep8, "mitExtras_Sep8");
			// 
			// mitExtras_Combine
			// 
			this.mitExtras_Combine.Image = global::Hydrocom6.Properties.Resources.MeasurementCombine;
			this.mitExtras_Combine.Name = "mitExtras_Combine";
			resources.ApplyResources(this.mitExtras_Combine, "mitExtras_Combine");
			this.mitExtras_Combine.Click += new System.EventHandler(this.mitExtras_Combine_Click);
			// 
			// mitExtras_Sep15
			// 
			this.mitExtras_Sep15.Name = "mitExtras_Sep15";
			resources.ApplyResources(this.mitExtras_Sep15, "mitExtras_Sep15");
			// 
			// mitExtras_Folder
			// 
			this.mitExtras_Folder.DropDown = this.conFolders;
			this.mitExtras_Folder.Image = global::Hydrocom6.Properties.Resources.Folders;
			this.mitExtras_Folder.Name = "mitExtras_Folder";
			resources.ApplyResources(this.mitExtras_Folder, "mitExtras_Folder");
			// 
			// conFolders
			// 
			this.conFolders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitFolders_Format,
            this.mitFolders_Archivs,
            this.toolStripSeparator8,
            this.mitFolders_UseSelected});
			this.conFolders.Name = "conFolders";
			this.conFolders.OwnerItem = this.tbuExtrasFolders;
			resources.ApplyResources(this.conFolders, "conFolders");
			// 
			// mitFolders_Format
			// 
			this.mitFolders_Format.Name = "mitFolders_Format";
			resources.ApplyResources(this.mitFolders_Format, "mitFolders_Format");
			this.mitFolders_Format.Click += new System.EventHandler(this.Extras_Folders_Format_Click);
			// 
			// mitFolders_Archivs
			// 
			this.mitFolders_Archivs.Name = "mitFolders_Archivs";
			resources.ApplyResources(this.mitFolders_Archivs, "mitFolders_Archivs");
			this.mitFolders_Archivs.Click += new System.EventHandler(this.Extras_Folders_Archivs_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// mitFolders_UseSelected
			// 
			this.mitFolders_UseSelected.CheckOnClick = true;
			this.mitFolders_UseSelected.Name = "mitFolders_UseSelected";
			resources.ApplyResources(this.mitFolders_UseSelected, "mitFolders_UseSelected");
			this.mitFolders_UseSelected.CheckedChanged += new System.EventHandler(this.Extras_Folders_UseSelected_CheckedChanged);
			// 
			// mitExtras_Sep9
			// 
			this.mitExtras_Sep9.Name = "mitExtras_Sep9";
			resources.ApplyResources(this.mitExtras_Sep9, "mitExtras_Sep9");
			// 
			// mitExtras_Language
			// 
			this.mitExtras_Language.Image = global::Hydrocom6.Properties.Resources.Language;
			this.mitExtras_Language.Name = "mitExtras_Language";
			resources.ApplyResources(this.mitExtras_Language, "mitExtras_Language");
			this.mitExtras_Language.Click += new System.EventHandler(this.Extras_Language_Click);
			// 
			// mitExtras_Sep10
			// 
			this.mitExtras_Sep10.Name = "mitExtras_Sep10";
			resources.ApplyResources(this.mitExtras_Sep10, "mitExtras_Sep10");
			// 
			// mitExtras_Licence
			// 
			this.mitExtras_Licence.Image = global::Hydrocom6.Properties.Resources.Licence;
			this.mitExtras_Licence.Name = "mitExtras_Licence";
			resources.ApplyResources(this.mitExtras_Licence, "mitExtras_Licence");
			this.mitExtras_Licence.Click += new System.EventHandler(this.Extras_Licence_Click);
			// 
			// mitExtras_LicenseActivation
			// 
			this.mitExtras_LicenseActivation.Image = global::Hydrocom6.Properties.Resources.Lock_Open_16;
			this.mitExtras_LicenseActivation.Name = "mitExtras_LicenseActivation";
			resources.ApplyResources(this.mitExtras_LicenseActivation, "mitExtras_LicenseActivation");
			this.mitExtras_LicenseActivation.Click += new System.EventHandler(this.mitExtras_LicenseActivation_Click);
			// 
			// mitExtras_Sep11
			// 
			this.mitExtras_Sep11.Name = "mitExtras_Sep11";
			resources.ApplyResources(this.mitExtras_Sep11, "mitExtras_Sep11");
			// 
			// mitExtras_Options
			// 
			this.mitExtras_Options.Image = global::Hydrocom6.Properties.Resources.Options;
			this.mitExtras_Options.Name = "mitExtras_Options";
			resources.ApplyResources(this.mitExtras_Options, "mitExtras_Options");
			this.mitExtras_Options.Click += new System.EventHandler(this.Extras_Options_Click);
			// 
			// mitExtras_Sep12
			// 
			this.mitExtras_Sep12.Name = "mitExtras_Sep12";
			resources.ApplyResources(this.mitExtras_Sep12, "mitExtras_Sep12");
			// 
			// mitExtras_UseLogfile
			// 
			this.mitExtras_UseLogfile.Checked = true;
			this.mitExtras_UseLogfile.CheckOnClick = true;
			this.mitExtras_UseLogfile.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mitExtras_UseLogfile.Name = "mitExtras_UseLogfile";
			resources.ApplyResources(this.mitExtras_UseLogfile, "mitExtras_UseLogfile");
			this.mitExtras_UseLogfile.Click += new System.EventHandler(this.mitExtras_UseLogfile_Click);
			// 
			// mitExtras_Sep13
			// 
			this.mitExtras_Sep13.Name = "mitExtras_Sep13";
			resources.ApplyResources(this.mitExtras_Sep13, "mitExtras_Sep13");
			// 
			// mitExtras_Overwrite
			// 
			this.mitExtras_Overwrite.Checked = true;
			this.mitExtras_Overwrite.CheckOnClick = true;
			this.mitExtras_Overwrite.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mitExtras_Overwrite.Name = "mitExtras_Overwrite";
			resources.ApplyResources(this.mitExtras_Overwrite, "mitExtras_Overwrite");
			this.mitExtras_Overwrite.Click += new System.EventHandler(this.mitExtras_Overwrite_Click);
			// 
			// mitExtras_Sep14
			// 
			this.mitExtras_Sep14.Name = "mitExtras_Sep14";
			resources.ApplyResources(this.mitExtras_Sep14, "mitExtras_Sep14");
			// 
			// mitExtras_Help
			// 
			this.mitExtras_Help.Image = global::Hydrocom6.Properties.Resources.Help;
			this.mitExtras_Help.Name = "mitExtras_Help";
			resources.ApplyResources(this.mitExtras_Help, "mitExtras_Help");
			this.mitExtras_Help.Click += new System.EventHandler(this.Extras_Help_Click);
			// 
			// mitInspection
			// 
			this.mitInspection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mitInspection.Name = "mitInspection";
			resources.ApplyResources(this.mitInspection, "mitInspection");
			this.mitInspection.Click += new System.EventHandler(this.mitInspection_Click);
			// 
			// mitViewer
			// 
			this.mitViewer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitViewer_Undo,
            this.mitViewer_Redo,
            this.mitViewer_Sep1,
            this.mitViewer_Delete,
            this.mitViewer_Clearcontent,
            this.mitViewer_CopyAll,
            this.mitViewer_Loupe,
            this.mitViewer_Sep2,
            this.mitViewer_Line,
            this.mitViewer_LineConfig,
            this.mitViewer_LinePeldaNex,
            this.mitViewer_Sep3,
            this.mitViewer_Table,
            this.mitViewer_TableConfiguration,
            this.mitViever_Sep4,
            this.mitViewer_Text,
            this.mitViewer_Picture,
            this.mitViewer_Histogram,
            this.mitViewer_Classification,
            this.mitViewer_Sep5,
            this.mitViewer_Layout,
            this.mitViewer_Sep6,
            this.mitViewer_Help});
			this.mitViewer.Name = "mitViewer";
			resources.ApplyResources(this.mitViewer, "mitViewer");
			this.mitViewer.DropDownClosed += new System.EventHandler(this.mitViewer_DropDownClosed);
			// 
			// mitViewer_Undo
			// 
			resources.ApplyResources(this.mitViewer_Undo, "mitViewer_Undo");
			this.mitViewer_Undo.Image = global::Hydrocom6.Properties.Resources.Undo;
			this.mitViewer_Undo.Name = "mitViewer_Undo";
			this.mitViewer_Undo.Click += new System.EventHandler(this.Viewer_Undo_Click);
			// 
			// mitViewer_Redo
			// 
			resources.ApplyResources(this.mitViewer_Redo, "mitViewer_Redo");
			this.mitViewer_Redo.Image = global::Hydrocom6.Properties.Resources.Redo;
			this.mitViewer_Redo.Name = "mitViewer_Redo";
			this.mitViewer_Redo.Click += new System.EventHandler(this.Viewer_Redo_click);
			// 
			// mitViewer_Sep1
			// 
			this.mitViewer_Sep1.Name = "mitViewer_Sep1";
			resources.ApplyResources(this.mitViewer_Sep1, "mitViewer_Sep1");
			// 
			// mitViewer_Delete
			// 
			this.mitViewer_Delete.Image = global::Hydrocom6.Properties.Resources.FileExit;
			this.mitViewer_Delete.Name = "mitViewer_Delete";
			resources.ApplyResources(this.mitViewer_Delete, "mitViewer_Delete");
			this.mitViewer_Delete.Click += new System.EventHandler(this.Viewer_Delete_Click);
			// 
			// mitViewer_Clearcontent
			// 
			this.mitViewer_Clearcontent.Image = global::Hydrocom6.Properties.Resources.ClearContent;
			this.mitViewer_Clearcontent.Name = "mitViewer_Clearcontent";
			resources.ApplyResources(this.mitViewer_Clearcontent, "mitViewer_Clearcontent");
			this.mitViewer_Clearcontent.Click += new System.EventHandler(this.Viewer_ClearContent_Click);
			// 
			// mitViewer_CopyAll
			// 
			this.mitViewer_CopyAll.Image = global::Hydrocom6.Properties.Resources.CopyToClipboard;
			this.mitViewer_CopyAll.Name = "mitViewer_CopyAll";
			resources.ApplyResources(this.mitViewer_CopyAll, "mitViewer_CopyAll");
			this.mitViewer_CopyAll.Click += new System.EventHandler(this.mitViewer_CopyAll_Click);
			// 
			// mitViewer_Loupe
			// 
			this.mitViewer_Loupe.CheckOnClick = true;
			this.mitViewer_Loupe.Image = global::Hydrocom6.Properties.Resources.zoom_in;
			this.mitViewer_Loupe.Name = "mitViewer_Loupe";
			resources.ApplyResources(this.mitViewer_Loupe, "mitViewer_Loupe");
			this.mitViewer_Loupe.CheckedChanged += new System.EventHandler(this.mitViewer_Loupe_CheckedChanged);
			// 
			// mitViewer_Sep2
			// 
			this.mitViewer_Sep2.Name = "mitViewer_Sep2";
			resources.ApplyResources(this.mitViewer_Sep2, "mitViewer_Sep2");
			// 
			// mitViewer_Line
			// 
			this.mitViewer_Line.DropDown = this.conPositions;
			this.mitViewer_Line.Image = global::Hydrocom6.Properties.Resources.Linediagram;
			this.mitViewer_Line.Name = "mitViewer_Line";
			resources.ApplyResources(this.mitViewer_Line, "mitViewer_Line");
			this.mitViewer_Line.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			this.mitViewer_Line.Click += new System.EventHandler(this.mitViewer_Element_Click);
			// 
			// conPositions
			// 
			this.conPositions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitPositions_Top,
            this.mitPositions_Bottom,
            this.mitPositions_Left,
            this.mitPositions_Right});
			this.conPositions.Name = "conPositions";
			this.conPositions.OwnerItem = this.tbuViewerHistogram;
			resources.ApplyResources(this.conPositions, "conPositions");
			// 
			// mitPositions_Top
			// 
			this.mitPositions_Top.Image = global::Hydrocom6.Properties.Resources.FillUpHS;
			this.mitPositions_Top.Name = "mitPositions_Top";
			resources.ApplyResources(this.mitPositions_Top, "mitPositions_Top");
			this.mitPositions_Top.Click += new System.EventHandler(this.Positions_Click);
			// 
			// mitPositions_Bottom
			// 
			this.mitPositions_Bottom.Image = global::Hydrocom6.Properties.Resources.FillDownHS;
			this.mitPositions_Bottom.Name = "mitPositions_Bottom";
			resources.ApplyResources(this.mitPositions_Bottom, "mitPositions_Bottom");
			this.mitPositions_Bottom.Click += new System.EventHandler(this.Positions_Click);
			// 
			// mitPositions_Left
			// 
			this.mitPositions_Left.Image = global::Hydrocom6.Properties.Resources.FillLeftHS;
			this.mitPositions_Left.Name = "mitPositions_Left";
			resources.ApplyResources(this.mitPositions_Left, "mitPositions_Left");
			this.mitPositions_Left.Click += new System.EventHandler(this.Positions_Click);
			// 
			// mitPositions_Right
			// 
			this.mitPositions_Right.Image = global::Hydrocom6.Properties.Resources.FillRightHS;
			this.mitPositions_Right.Name = "mitPositions_Right";
			resources.ApplyResources(this.mitPositions_Right, "mitPositions_Right");
			this.mitPositions_Right.Click += new System.EventHandler(this.Positions_Click);
			// 
			// tbuViewerClassification
			// 
			this.tbuViewerClassification.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuViewerClassification.DropDown = this.conPositions;
			this.tbuViewerClassification.Image = global::Hydrocom6.Properties.Resources.Classification;
			this.tbuViewerClassification.Name = "tbuViewerClassification";
			resources.ApplyResources(this.tbuViewerClassification, "tbuViewerClassification");
			this.tbuViewerClassification.Tag = "true";
			this.tbuViewerClassification.ButtonClick += new System.EventHandler(this.mitViewer_Element_Click);
			this.tbuViewerClassification.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			// 
			// mitViewer_LineConfig
			// 
			this.mitViewer_LineConfig.DropDown = this.conPositions;
			this.mitViewer_LineConfig.Image = global::Hydrocom6.Properties.Resources.MeasurementWithConfig;
			this.mitViewer_LineConfig.Name = "mitViewer_LineConfig";
			resources.ApplyResources(this.mitViewer_LineConfig, "mitViewer_LineConfig");
			this.mitViewer_LineConfig.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			// 
			// mitViewer_LinePeldaNex
			// 
			this.mitViewer_LinePeldaNex.Image = global::Hydrocom6.Properties.Resources.PeldaNex_Icon32px;
			this.mitViewer_LinePeldaNex.Name = "mitViewer_LinePeldaNex";
			resources.ApplyResources(this.mitViewer_LinePeldaNex, "mitViewer_LinePeldaNex");
			this.mitViewer_LinePeldaNex.Tag = "";
			this.mitViewer_LinePeldaNex.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			this.mitViewer_LinePeldaNex.Click += new System.EventHandler(this.mitViewer_Element_Click);
			// 
			// mitViewer_Sep3
			// 
			this.mitViewer_Sep3.Name = "mitViewer_Sep3";
			resources.ApplyResources(this.mitViewer_Sep3, "mitViewer_Sep3");
			// 
			// mitViewer_Table
			// 
			this.mitViewer_Table.DropDown = this.conPositions;
			this.mitViewer_Table.Image = global::Hydrocom6.Properties.Resources.Table;
			this.mitViewer_Table.Name = "mitViewer_Table";
			resources.ApplyResources(this.mitViewer_Table, "mitViewer_Table");
			this.mitViewer_Table.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			this.mitViewer_Table.Click += new System.EventHandler(this.mitViewer_Element_Click);
			// 
			// mitViewer_TableConfiguration
			// 
			this.mitViewer_TableConfiguration.DropDown = this.conPositions;
			this.mitViewer_TableConfiguration.Image = global::Hydrocom6.Properties.Resources.TableWithConfig;
			this.mitViewer_TableConfiguration.Name = "mitViewer_TableConfiguration";
			resources.ApplyResources(this.mitViewer_TableConfiguration, "mitViewer_TableConfiguration");
			this.mitViewer_TableConfiguration.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			// 
			// mitViever_Sep4
			// 
			this.mitViever_Sep4.Name = "mitViever_Sep4";
			resources.ApplyResources(this.mitViever_Sep4, "mitViever_Sep4");
			// 
			// mitViewer_Text
			// 
			this.mitViewer_Text.DropDown = this.conPositions;
			this.mitViewer_Text.Image = global::Hydrocom6.Properties.Resources.Text;
			this.mitViewer_Text.Name = "mitViewer_Text";
			resources.ApplyResources(this.mitViewer_Text, "mitViewer_Text");
			this.mitViewer_Text.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			this.mitViewer_Text.Click += new System.EventHandler(this.mitViewer_Element_Click);
			// 
			// mitViewer_Picture
			// 
			this.mitViewer_Picture.DropDown = this.conPositions;
			this.mitViewer_Picture.Image = global::Hydrocom6.Properties.Resources.Picture;
			this.mitViewer_Picture.Name = "mitViewer_Picture";
			resources.ApplyResources(this.mitViewer_Picture, "mitViewer_Picture");
			this.mitViewer_Picture.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			this.mitViewer_Picture.Click += new System.EventHandler(this.mitViewer_Element_Click);
			// 
			// mitViewer_Histogram
			// 
			this.mitViewer_Histogram.DropDown = this.conPositions;
			this.mitViewer_Histogram.Image = global::Hydrocom6.Properties.Resources.Histogram;
			this.mitViewer_Histogram.Name = "mitViewer_Histogram";
			resources.ApplyResources(this.mitViewer_Histogram, "mitViewer_Histogram");
			this.mitViewer_Histogram.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			this.mitViewer_Histogram.Click += new System.EventHandler(this.mitViewer_Element_Click);
			// 
			// mitViewer_Classification
			// 
			this.mitViewer_Classification.DropDown = this.conPositions;
			this.mitViewer_Classification.Image = global::Hydrocom6.Properties.Resources.Classification;
			this.mitViewer_Classification.Name = "mitViewer_Classification";
			resources.ApplyResources(this.mitViewer_Classification, "mitViewer_Classification");
			this.mitViewer_Classification.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			this.mitViewer_Classification.Click += new System.EventHandler(this.mitViewer_Element_Click);
			// 
			// mitViewer_Sep5
			// 
			this.mitViewer_Sep5.Name = "mitViewer_Sep5";
			resources.ApplyResources(this.mitViewer_Sep5, "mitViewer_Sep5");
			// 
			// mitViewer_Layout
			// 
			this.mitViewer_Layout.Image = global::Hydrocom6.Properties.Resources.layout_content;
			this.mitViewer_Layout.Name = "mitViewer_Layout";
			resources.ApplyResources(this.mitViewer_Layout, "mitViewer_Layout");
			this.mitViewer_Layout.Click += new System.EventHandler(this.Viewer_Layout_Click);
			// 
			// mitViewer_Sep6
			// 
			this.mitViewer_Sep6.Name = "mitViewer_Sep6";
			resources.ApplyResources(this.mitViewer_Sep6, "mitViewer_Sep6");
			// 
			// mitViewer_Help
			// 
			this.mitViewer_Help.Image = global::Hydrocom6.Properties.Resources.Help;
			this.mitViewer_Help.Name = "mitViewer_Help";
			resources.ApplyResources(this.mitViewer_Help, "mitViewer_Help");
			this.mitViewer_Help.Click += new System.EventHandler(this.Viewer_Help_Click);
			// 
			// mitReport
			// 
			this.mitReport.Name = "mitReport";
			resources.ApplyResources(this.mitReport, "mitReport");
			this.mitReport.Click += new System.EventHandler(this.mitReport_Click);
			// 
			// mitHelp
			// 
			this.mitHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitHelp_Show,
            this.mitHelp_Sep1,
            this.mitHelp_Online,
            this.mitHelp_Sep2,
            this.mitHelp_Info});
			this.mitHelp.Name = "mitHelp";
			resources.ApplyResources(this.mitHelp, "mitHelp");
			// 
			// mitHelp_Show
			// 
			this.mitHelp_Show.Name = "mitHelp_Show";
			resources.ApplyResources(this.mitHelp_Show, "mitHelp_Show");
			this.mitHelp_Show.Click += new System.EventHandler(this.mitHelp_Show_Click);
			// 
			// mitHelp_Sep1
			// 
			this.mitHelp_Sep1.Name = "mitHelp_Sep1";
			resources.ApplyResources(this.mitHelp_Sep1, "mitHelp_Sep1");
			// 
			// mitHelp_Online
			// 
			this.mitHelp_Online.Name = "mitHelp_Online";
			resources.ApplyResources(this.mitHelp_Online, "mitHelp_Online");
			this.mitHelp_Online.Click += new System.EventHandler(this.mitHelp_Online_Click);
			// 
			// mitHelp_Sep2
			// 
			this.mitHelp_Sep2.Name = "mitHelp_Sep2";
			resources.ApplyResources(this.mitHelp_Sep2, "mitHelp_Sep2");
			// 
			// mitHelp_Info
			// 
			this.mitHelp_Info.Name = "mitHelp_Info";
			resources.ApplyResources(this.mitHelp_Info, "mitHelp_Info");
			this.mitHelp_Info.Click += new System.EventHandler(this.mitHelp_Info_Click);
			// 
			// mitShowAll
			// 
			this.mitShowAll.Name = "mitShowAll";
			resources.ApplyResources(this.mitShowAll, "mitShowAll");
			this.mitShowAll.Click += new System.EventHandler(this.mitShowAll_Click);
			// 
			// tstMain
			// 
			this.tstMain.AllowItemReorder = true;
			this.tstMain.AllowMerge = false;
			resources.ApplyResources(this.tstMain, "tstMain");
			this.tstMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbuFileNew,
            this.tbuFileOpen,
            this.tbuFileSave,
            this.tbuFilePrint,
            this.tbuFileRecent,
            this.tbuFileExit,
            this.tbuSep1,
            this.tbuConnect,
            this.tbuDisconnect,
            this.tbuOption,
            this.tbuReadMemory,
            this.tbuOnlineMode,
            this.tbuLinearisation,
            this.tbuDeviceparameter,
            this.tbuDevicelist,
            this.tbuSep2,
            this.tbuExtrasDataexchange,
            this.tbuExtrasCombine,
            this.tbuExtrasFolders,
            this.tbuExtrasLanguage,
            this.tbuExtrasLicence,
            this.tbuExtrasOptions,
            this.tbuSep3,
            this.tbuViewerUndo,
            this.tbuViewerRedo,
            this.tbuSep8,
            this.tbuViewerDelete,
            this.tbuViewerClear,
            this.tbuViewerCopyAll,
            this.tbuViewerExpand,
            this.tbuSep11,
            this.tbuViewerLinediagram,
            this.tbuViewerLineconfig,
            this.tbuViewerPeldaNex,
            this.tbuViewerTable,
            this.tbuViewerTableconfig,
            this.tbuViewerText,
            this.tbuViewerPicture,
            this.tbuViewerHistogram,
            this.tbuViewerClassification,
            this.tbuViewerLayout,
            this.tbuSep4,
            this.tbuReport,
            this.tbuSep5,
            this.tbuMainOptions,
            this.tbuSep7});
			this.tstMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.tstMain.Name = "tstMain";
			this.tstMain.Stretch = true;
			this.tstMain.TabStop = true;
			// 
			// tbuFileNew
			// 
			this.tbuFileNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuFileNew.Image = global::Hydrocom6.Properties.Resources.FileNew;
			resources.ApplyResources(this.tbuFileNew, "tbuFileNew");
			this.tbuFileNew.Name = "tbuFileNew";
			this.tbuFileNew.Tag = "true";
			this.tbuFileNew.Click += new System.EventHandler(this.File_New_Click);
			// 
			// tbuFileOpen
			// 
			this.tbuFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuFileOpen.DropDown = this.conFile_Open;
			this.tbuFileOpen.Image = global::Hydrocom6.Properties.Resources.FileOpen;
			resources.ApplyResources(this.tbuFileOpen, "tbuFileOpen");
			this.tbuFileOpen.Name = "tbuFileOpen";
			this.tbuFileOpen.Tag = "true";
			// 
			// tbuFileSave
			// 
			this.tbuFileSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuFileSave.DropDown = this.conFile_Save;
			this.tbuFileSave.Image = global::Hydrocom6.Properties.Resources.FileSave16;
			resources.ApplyResources(this.tbuFileSave, "tbuFileSave");
			this.tbuFileSave.Name = "tbuFileSave";
			this.tbuFileSave.Tag = "true";
			this.tbuFileSave.ButtonClick += new System.EventHandler(this.tbuFileSave_ButtonClick);
			// 
			// tbuFilePrint
			// 
			this.tbuFilePrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuFilePrint.Image = global::Hydrocom6.Properties.Resources.Print;
			resources.ApplyResources(this.tbuFilePrint, "tbuFilePrint");
			this.tbuFilePrint.Name = "tbuFilePrint";
			this.tbuFilePrint.Tag = "true";
			this.tbuFilePrint.Click += new System.EventHandler(this.File_Print_Click);
			// 
			// tbuFileRecent
			// 
			this.tbuFileRecent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuFileRecent.Image = global::Hydrocom6.Properties.Resources.FileRecent;
			resources.ApplyResources(this.tbuFileRecent, "tbuFileRecent");
			this.tbuFileRecent.Name = "tbuFileRecent";
			this.tbuFileRecent.Tag = "true";
			// 
			// tbuFileExit
			// 
			this.tbuFileExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuFileExit.Image = global::Hydrocom6.Properties.Resources.FileExit;
			resources.ApplyResources(this.tbuFileExit, "tbuFileExit");
			this.tbuFileExit.Name = "tbuFileExit";
			this.tbuFileExit.Tag = "false";
			this.tbuFileExit.Click += new System.EventHandler(this.File_Cancel_Click);
			// 
			// tbuSep1
			// 
			this.tbuSep1.Name = "tbuSep1";
			resources.ApplyResources(this.tbuSep1, "tbuSep1");
			// 
			// tbuConnect
			// 
			this.tbuConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuConnect.Image = global::Hydrocom6.Properties.Resources.Connect;
			resources.ApplyResources(this.tbuConnect, "tbuConnect");
			this.tbuConnect.Name = "tbuConnect";
			this.tbuConnect.Tag = "true";
			// 
			// tbuDisconnect
			// 
			this.tbuDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tbuDisconnect, "tbuDisconnect");
			this.tbuDisconnect.Image = global::Hydrocom6.Properties.Resources.Disconnect;
			this.tbuDisconnect.Name = "tbuDisconnect";
			this.tbuDisconnect.Tag = "true";
			// 
			// tbuOption
			// 
			this.tbuOption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuOption.Image = global::Hydrocom6.Properties.Resources.ConnectOptions1;
			resources.ApplyResources(this.tbuOption, "tbuOption");
			this.tbuOption.Name = "tbuOption";
			this.tbuOption.Tag = "false";
			// 
			// tbuReadMemory
			// 
			this.tbuReadMemory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tbuReadMemory, "tbuReadMemory");
			this.tbuReadMemory.Image = global::Hydrocom6.Properties.Resources.Read;
			this.tbuReadMemory.Name = "tbuReadMemory";
			this.tbuReadMemory.Tag = "true";
			// 
			// tbuOnlineMode
			// 
			this.tbuOnlineMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tbuOnlineMode, "tbuOnlineMode");
			this.tbuOnlineMode.Image = global::Hydrocom6.Properties.Resources.Online;
			this.tbuOnlineMode.Name = "tbuOnlineMode";
			this.tbuOnlineMode.Tag = "true";
			// 
			// tbuLinearisation
			// 
			this.tbuLinearisation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tbuLinearisation, "tbuLinearisation");
			this.tbuLinearisation.Image = global::Hydrocom6.Properties.Resources.Linearisation;
			this.tbuLinearisation.Name = "tbuLinearisation";
			this.tbuLinearisation.Tag = "false";
			// 
			// tbuDeviceparameter
			// 
			this.tbuDeviceparameter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tbuDeviceparameter, "tbuDeviceparameter");
			this.tbuDeviceparameter.Image = global::Hydrocom6.Properties.Resources.Deviceparameter;
			this.tbuDeviceparameter.Name = "tbuDeviceparameter";
			this.tbuDeviceparameter.Tag = "false";
			// 
			// tbuDevicelist
			// 
			this.tbuDevicelist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tbuDevicelist, "tbuDevicelist");
			this.tbuDevicelist.Image = global::Hydrocom6.Properties.Resources.DeviceList;
			this.tbuDevicelist.Name = "tbuDevicelist";
			this.tbuDevicelist.Tag = "false";
			// 
			// tbuSep2
			// 
			this.tbuSep2.Name = "tbuSep2";
			resources.ApplyResources(this.tbuSep2, "tbuSep2");
			// 
			// tbuExtrasDataexchange
			// 
			this.tbuExtrasDataexchange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuExtrasDataexchange.DropDown = this.conDataExchange;
			this.tbuExtrasDataexchange.Image = global::Hydrocom6.Properties.Resources.Dataexchange;
			resources.ApplyResources(this.tbuExtrasDataexchange, "tbuExtrasDataexchange");
			this.tbuExtrasDataexchange.Name = "tbuExtrasDataexchange";
			this.tbuExtrasDataexchange.Tag = "false";
			// 
			// tbuExtrasCombine
			// 
			this.tbuExtrasCombine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuExtrasCombine.Image = global::Hydrocom6.Properties.Resources.MeasurementCombine;
			resources.ApplyResources(this.tbuExtrasCombine, "tbuExtrasCombine");
			this.tbuExtrasCombine.Name = "tbuExtrasCombine";
			this.tbuExtrasCombine.Tag = "false";
			this.tbuExtrasCombine.Click += new System.EventHandler(this.mitExtras_Combine_Click);
			// 
			// tbuExtrasFolders
			// 
			this.tbuExtrasFolders.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuExtrasFolders.DropDown = this.conFolders;
			this.tbuExtrasFolders.Image = global::Hydrocom6.Properties.Resources.Folders;
			resources.ApplyResources(this.tbuExtrasFolders, "tbuExtrasFolders");
			this.tbuExtrasFolders.Name = "tbuExtrasFolders";
			this.tbuExtrasFolders.Tag = "false";
			// 
			// tbuExtrasLanguage
			// 
			this.tbuExtrasLanguage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuExtrasLanguage.Image = global::Hydrocom6.Properties.Resources.Language;
			resources.ApplyResources(this.tbuExtrasLanguage, "tbuExtrasLanguage");
			this.tbuExtrasLanguage.Name = "tbuExtrasLanguage";
			this.tbuExtrasLanguage.Tag = "false";
			this.tbuExtrasLanguage.Click += new System.EventHandler(this.Extras_Language_Click);
			// 
			// tbuExtrasLicence
			// 
			this.tbuExtrasLicence.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuExtrasLicence.Image = global::Hydrocom6.Properties.Resources.Licence;
			resources.ApplyResources(this.tbuExtrasLicence, "tbuExtrasLicence");
			this.tbuExtrasLicence.Name = "tbuExtrasLicence";
			this.tbuExtrasLicence.Tag = "false";
			this.tbuExtrasLicence.Click += new System.EventHandler(this.Extras_Licence_Click);
			// 
			// tbuExtrasOptions
			// 
			this.tbuExtrasOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuExtrasOptions.Image = global::Hydrocom6.Properties.Resources.Options;
			resources.ApplyResources(this.tbuExtrasOptions, "tbuExtrasOptions");
			this.tbuExtrasOptions.Name = "tbuExtrasOptions";
			this.tbuExtrasOptions.Tag = "true";
			this.tbuExtrasOptions.Click += new System.EventHandler(this.Extras_Options_Click);
			// 
			// tbuSep3
			// 
			this.tbuSep3.Name = "tbuSep3";
			resources.ApplyResources(this.tbuSep3, "tbuSep3");
			// 
			// tbuViewerUndo
			// 
			this.tbuViewerUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tbuViewerUndo, "tbuViewerUndo");
			this.tbuViewerUndo.Image = global::Hydrocom6.Properties.Resources.Undo;
			this.tbuViewerUndo.Name = "tbuViewerUndo";
			this.tbuViewerUndo.Tag = "true";
			this.tbuViewerUndo.Click += new System.EventHandler(this.Viewer_Undo_Click);
			// 
			// tbuViewerRedo
			// 
			this.tbuViewerRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tbuViewerRedo, "tbuViewerRedo");
			this.tbuViewerRedo.Image = global::Hydrocom6.Properties.Resources.Redo;
			this.tbuViewerRedo.Name = "tbuViewerRedo";
			this.tbuViewerRedo.Tag = "true";
			this.tbuViewerRedo.Click += new System.EventHandler(this.Viewer_Redo_click);
			// 
			// tbuSep8
			// 
			this.tbuSep8.Name = "tbuSep8";
			resources.ApplyResources(this.tbuSep8, "tbuSep8");
			// 
			// tbuViewerDelete
			// 
			this.tbuViewerDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuViewerDelete.Image = global::Hydrocom6.Properties.Resources.delete;
			resources.ApplyResources(this.tbuViewerDelete, "tbuViewerDelete");
			this.tbuViewerDelete.Name = "tbuViewerDelete";
			this.tbuViewerDelete.Tag = "true";
			this.tbuViewerDelete.Click += new System.EventHandler(this.Viewer_Delete_Click);
			// 
			// tbuViewerClear
			// 
			this.tbuViewerClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuViewerClear.Image = global::Hydrocom6.Properties.Resources.ClearContent;
			resources.ApplyResources(this.tbuViewerClear, "tbuViewerClear");
			this.tbuViewerClear.Name = "tbuViewerClear";
			this.tbuViewerClear.Tag = "true";
			this.tbuViewerClear.Click += new System.EventHandler(this.Viewer_ClearContent_Click);
			// 
			// tbuViewerCopyAll
			// 
			this.tbuViewerCopyAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuViewerCopyAll.Image = global::Hydrocom6.Properties.Resources.CopyToClipboard;
			resources.ApplyResources(this.tbuViewerCopyAll, "tbuViewerCopyAll");
			this.tbuViewerCopyAll.Name = "tbuViewerCopyAll";
			this.tbuViewerCopyAll.Tag = "true";
			this.tbuViewerCopyAll.Click += new System.EventHandler(this.mitViewer_CopyAll_Click);
			// 
			// tbuViewerExpand
			// 
			this.tbuViewerExpand.CheckOnClick = true;
			this.tbuViewerExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuViewerExpand.Image = global::Hydrocom6.Properties.Resources.zoom_in;
			resources.ApplyResources(this.tbuViewerExpand, "tbuViewerExpand");
			this.tbuViewerExpand.Name = "tbuViewerExpand";
			this.tbuViewerExpand.Tag = "true";
			this.tbuViewerExpand.CheckedChanged += new System.EventHandler(this.tbuViewerExpand_CheckedChanged);
			// 
			// tbuSep11
			// 
			this.tbuSep11.Name = "tbuSep11";
			resources.ApplyResources(this.tbuSep11, "tbuSep11");
			// 
			// tbuViewerLinediagram
			// 
			this.tbuViewerLinediagram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuViewerLinediagram.DropDown = this.conPositions;
			this.tbuViewerLinediagram.Image = global::Hydrocom6.Properties.Resources.Linediagram;
			resources.ApplyResources(this.tbuViewerLinediagram, "tbuViewerLinediagram");
			this.tbuViewerLinediagram.Name = "tbuViewerLinediagram";
			this.tbuViewerLinediagram.Tag = "true";
			this.tbuViewerLinediagram.ButtonClick += new System.EventHandler(this.mitViewer_Element_Click);
			this.tbuViewerLinediagram.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			// 
			// tbuViewerLineconfig
			// 
			this.tbuViewerLineconfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuViewerLineconfig.DropDown = this.conPositions;
			this.tbuViewerLineconfig.Image = global::Hydrocom6.Properties.Resources.MeasurementWithConfig;
			resources.ApplyResources(this.tbuViewerLineconfig, "tbuViewerLineconfig");
			this.tbuViewerLineconfig.Name = "tbuViewerLineconfig";
			this.tbuViewerLineconfig.Tag = "false";
			this.tbuViewerLineconfig.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			// 
			// tbuViewerPeldaNex
			// 
			this.tbuViewerPeldaNex.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuViewerPeldaNex.Image = global::Hydrocom6.Properties.Resources.PeldaNex_Icon32px;
			resources.ApplyResources(this.tbuViewerPeldaNex, "tbuViewerPeldaNex");
			this.tbuViewerPeldaNex.Name = "tbuViewerPeldaNex";
			this.tbuViewerPeldaNex.Click += new System.EventHandler(this.mitViewer_Element_Click);
			// 
			// tbuViewerTable
			// 
			this.tbuViewerTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuViewerTable.DropDown = this.conPositions;
			this.tbuViewerTable.Image = global::Hydrocom6.Properties.Resources.Table;
			resources.ApplyResources(this.tbuViewerTable, "tbuViewerTable");
			this.tbuViewerTable.Name = "tbuViewerTable";
			this.tbuViewerTable.Tag = "true";
			this.tbuViewerTable.ButtonClick += new System.EventHandler(this.mitViewer_Element_Click);
			this.tbuViewerTable.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			// 
			// tbuViewerTableconfig
			// 
			this.tbuViewerTableconfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuViewerTableconfig.DropDown = this.conPositions;
			this.tbuViewerTableconfig.Image = global::Hydrocom6.Properties.Resources.TableWithConfig;
			resources.ApplyResources(this.tbuViewerTableconfig, "tbuViewerTableconfig");
			this.tbuViewerTableconfig.Name = "tbuViewerTableconfig";
			this.tbuViewerTableconfig.Tag = "false";
			this.tbuViewerTableconfig.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			// 
			// tbuViewerText
			// 
			this.tbuViewerText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuViewerText.DropDown = this.conPositions;
			this.tbuViewerText.Image = global::Hydrocom6.Properties.Resources.Text;
			resources.ApplyResources(this.tbuViewerText, "tbuViewerText");
			this.tbuViewerText.Name = "tbuViewerText";
			this.tbuViewerText.Tag = "true";
			this.tbuViewerText.ButtonClick += new System.EventHandler(this.mitViewer_Element_Click);
			this.tbuViewerText.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			// 
			// tbuViewerPicture
			// 
			this.tbuViewerPicture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuViewerPicture.DropDown = this.conPositions;
			this.tbuViewerPicture.Image = global::Hydrocom6.Properties.Resources.Picture;
			resources.ApplyResources(this.tbuViewerPicture, "tbuViewerPicture");
			this.tbuViewerPicture.Name = "tbuViewerPicture";
			this.tbuViewerPicture.Tag = "true";
			this.tbuViewerPicture.ButtonClick += new System.EventHandler(this.mitViewer_Element_Click);
			this.tbuViewerPicture.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			// 
			// tbuViewerHistogram
			// 
			this.tbuViewerHistogram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuViewerHistogram.DropDown = this.conPositions;
			this.tbuViewerHistogram.Image = global::Hydrocom6.Properties.Resources.Histogram;
			resources.ApplyResources(this.tbuViewerHistogram, "tbuViewerHistogram");
			this.tbuViewerHistogram.Name = "tbuViewerHistogram";
			this.tbuViewerHistogram.Tag = "true";
			this.tbuViewerHistogram.ButtonClick += new System.EventHandler(this.mitViewer_Element_Click);
			this.tbuViewerHistogram.DropDownOpened += new System.EventHandler(this.Viewer_DropDownOpened);
			// 
			// tbuViewerLayout
			// 
			this.tbuViewerLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuViewerLayout.Image = global::Hydrocom6.Properties.Resources.layout_content;
			resources.ApplyResources(this.tbuViewerLayout, "tbuViewerLayout");
			this.tbuViewerLayout.Name = "tbuViewerLayout";
			this.tbuViewerLayout.Tag = "false";
			this.tbuViewerLayout.Click += new System.EventHandler(this.Viewer_Layout_Click);
			// 
			// tbuSep4
			// 
			this.tbuSep4.Name = "tbuSep4";
			resources.ApplyResources(this.tbuSep4, "tbuSep4");
			// 
			// tbuReport
			// 
			this.tbuReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuReport.Image = global::Hydrocom6.Properties.Resources.report;
			resources.ApplyResources(this.tbuReport, "tbuReport");
			this.tbuReport.Name = "tbuReport";
			this.tbuReport.Tag = "true";
			this.tbuReport.Click += new System.EventHandler(this.mitReport_Click);
			// 
			// tbuSep5
			// 
			this.tbuSep5.Name = "tbuSep5";
			resources.ApplyResources(this.tbuSep5, "tbuSep5");
			// 
			// tbuMainOptions
			// 
			this.tbuMainOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuMainOptions.Image = global::Hydrocom6.Properties.Resources.wrench;
			resources.ApplyResources(this.tbuMainOptions, "tbuMainOptions");
			this.tbuMainOptions.Name = "tbuMainOptions";
			this.tbuMainOptions.Tag = "true";
			// 
			// tbuSep7
			// 
			this.tbuSep7.Name = "tbuSep7";
			resources.ApplyResources(this.tbuSep7, "tbuSep7");
			// 
			// tstWork
			// 
			this.tstWork.AllowItemReorder = true;
			resources.ApplyResources(this.tstWork, "tstWork");
			this.tstWork.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstWork.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbuAllFolder,
            this.tbuCurrentFolder,
            this.tbuCalculatedChannel,
            this.tbuDeleteMeasurement,
            this.tbuGroupview,
            this.tbuWorkSep1,
            this.tbuPrint,
            this.tbuCopy,
            this.tbuFormat,
            this.tbuWorkSep2,
            this.tbuStatistic,
            this.tbuFont,
            this.tbuStretch,
            this.tbuWorkSep3,
            this.tbuFilteroptions,
            this.tbuCompacttable,
            this.tbuWorkSep4,
            this.tbuSaveAs,
            this.tbuOriginal,
            this.tbuResetScale,
            this.tbuScaleManual,
            this.tbuAddElement,
            this.tbuWorkSep5,
            this.tbuPlaning,
            this.tbuSpot,
            this.tbuMove,
            this.tbuDifference,
            this.tbuZoom,
            this.tbuWorkSep6,
            this.tbuShowSliders,
            this.tbuWorkSep8,
            this.tbuWorkoptions,
            this.tbuWork7});
			this.tstWork.Name = "tstWork";
			this.tstWork.Stretch = true;
			// 
			// tbuAllFolder
			// 
			this.tbuAllFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tbuAllFolder, "tbuAllFolder");
			this.tbuAllFolder.Image = global::Hydrocom6.Properties.Resources.Folders;
			this.tbuAllFolder.Name = "tbuAllFolder";
			this.tbuAllFolder.Tag = "true";
			this.tbuAllFolder.Click += new System.EventHandler(this.Explorer_AllFolders_Click);
			// 
			// tbuCurrentFolder
			// 
			this.tbuCurrentFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuCurrentFolder.Image = global::Hydrocom6.Properties.Resources.Folder_Closed;
			resources.ApplyResources(this.tbuCurrentFolder, "tbuCurrentFolder");
			this.tbuCurrentFolder.Name = "tbuCurrentFolder";
			this.tbuCurrentFolder.Tag = "true";
			this.tbuCurrentFolder.Click += new System.EventHandler(this.Explorer_CurrentFolder_Click);
			// 
			// tbuCalculatedChannel
			// 
			this.tbuCalculatedChannel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuCalculatedChannel.Image = global::Hydrocom6.Properties.Resources.AddCalculatedChannel;
			resources.ApplyResources(this.tbuCalculatedChannel, "tbuCalculatedChannel");
			this.tbuCalculatedChannel.Name = "tbuCalculatedChannel";
			this.tbuCalculatedChannel.Tag = "true";
			this.tbuCalculatedChannel.Click += new System.EventHandler(this.Explorer_CalculatedChannel_Click);
			// 
			// tbuDeleteMeasurement
			// 
			this.tbuDeleteMeasurement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuDeleteMeasurement.Image = global::Hydrocom6.Properties.Resources.DeleteMeasurement;
			resources.ApplyResources(this.tbuDeleteMeasurement, "tbuDeleteMeasurement");
			this.tbuDeleteMeasurement.Name = "tbuDeleteMeasurement";
			this.tbuDeleteMeasurement.Tag = "true";
			this.tbuDeleteMeasurement.Click += new System.EventHandler(this.Explorer_DeleteMeasurement_Click);
			// 
			// tbuGroupview
			// 
			this.tbuGroupview.Checked = true;
			this.tbuGroupview.CheckOnClick = true;
			this.tbuGroupview.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tbuGroupview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuGroupview.Image = global::Hydrocom6.Properties.Resources.Groupview;
			resources.ApplyResources(this.tbuGroupview, "tbuGroupview");
			this.tbuGroupview.Name = "tbuGroupview";
			this.tbuGroupview.Tag = "false";
			this.tbuGroupview.Click += new System.EventHandler(this.Explorer_Groupview_Click);
			// 
			// tbuWorkSep1
			// 
			this.tbuWorkSep1.Name = "tbuWorkSep1";
			resources.ApplyResources(this.tbuWorkSep1, "tbuWorkSep1");
			// 
			// tbuPrint
			// 
			resources.ApplyResources(this.tbuPrint, "tbuPrint");
			this.tbuPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuPrint.Image = global::Hydrocom6.Properties.Resources.Print;
			this.tbuPrint.Name = "tbuPrint";
			this.tbuPrint.Tag = "false";
			this.tbuPrint.Click += new System.EventHandler(this.v_Print_Click);
			// 
			// tbuCopy
			// 
			this.tbuCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuCopy.Image = global::Hydrocom6.Properties.Resources.CopyToClipboard;
			resources.ApplyResources(this.tbuCopy, "tbuCopy");
			this.tbuCopy.Name = "tbuCopy";
			this.tbuCopy.Tag = "true";
			this.tbuCopy.Click += new System.EventHandler(this.v_Copy_Click);
			// 
			// tbuFormat
			// 
			this.tbuFormat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuFormat.DropDown = this.conFormat;
			this.tbuFormat.Image = global::Hydrocom6.Properties.Resources.FormatLoad;
			resources.ApplyResources(this.tbuFormat, "tbuFormat");
			this.tbuFormat.Name = "tbuFormat";
			this.tbuFormat.Tag = "false";
			// 
			// conFormat
			// 
			this.conFormat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitFormat_New,
            this.mitFormat_Change,
            this.mitFormat_Sep1,
            this.mitFormat_Choose,
            this.toolStripSeparator4,
            this.mitFormat_Clear});
			this.conFormat.Name = "conFormat";
			this.conFormat.OwnerItem = this.mitLine_Format;
			resources.ApplyResources(this.conFormat, "conFormat");
			// 
			// mitFormat_New
			// 
			this.mitFormat_New.Name = "mitFormat_New";
			resources.ApplyResources(this.mitFormat_New, "mitFormat_New");
			this.mitFormat_New.Click += new System.EventHandler(this.v_Format_New);
			// 
			// mitFormat_Change
			// 
			this.mitFormat_Change.Name = "mitFormat_Change";
			resources.ApplyResources(this.mitFormat_Change, "mitFormat_Change");
			this.mitFormat_Change.Click += new System.EventHandler(this.v_Format_Change);
			// 
			// mitFormat_Sep1
			// 
			this.mitFormat_Sep1.Name = "mitFormat_Sep1";
			resources.ApplyResources(this.mitFormat_Sep1, "mitFormat_Sep1");
			// 
			// mitFormat_Choose
			// 
			this.mitFormat_Choose.Name = "mitFormat_Choose";
			resources.ApplyResources(this.mitFormat_Choose, "mitFormat_Choose");
			this.mitFormat_Choose.Click += new System.EventHandler(this.v_Format_Choose);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// mitFormat_Clear
			// 
			this.mitFormat_Clear.Name = "mitFormat_Clear";
			resources.ApplyResources(this.mitFormat_Clear, "mitFormat_Clear");
			this.mitFormat_Clear.Click += new System.EventHandler(this.v_Format_Clear);
			// 
			// mitHisto_Format
			// 
			this.mitHisto_Format.DropDown = this.conFormat;
			this.mitHisto_Format.Image = global::Hydrocom6.Properties.Resources.FormatLoad;
			this.mitHisto_Format.Name = "mitHisto_Format";
			resources.ApplyResources(this.mitHisto_Format, "mitHisto_Format");
			// 
			// tbuWorkSep2
			// 
			this.tbuWorkSep2.Name = "tbuWorkSep2";
			resources.ApplyResources(this.tbuWorkSep2, "tbuWorkSep2");
			// 
			// tbuStatistic
			// 
			this.tbuStatistic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuStatistic.Image = global::Hydrocom6.Properties.Resources.Statistic;
			resources.ApplyResources(this.tbuStatistic, "tbuStatistic");
			this.tbuStatistic.Name = "tbuStatistic";
			this.tbuStatistic.Tag = "true";
			this.tbuStatistic.Click += new System.EventHandler(this.v_Statistic_Click);
			// 
			// tbuFont
			// 
			this.tbuFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuFont.Image = global::Hydrocom6.Properties.Resources.font;
			resources.ApplyResources(this.tbuFont, "tbuFont");
			this.tbuFont.Name = "tbuFont";
			this.tbuFont.Tag = "true";
			this.tbuFont.Click += new System.EventHandler(this.v_Font_Click);
			// 
			// tbuStretch
			// 
			this.tbuStretch.CheckOnClick = true;
			this.tbuStretch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuStretch.Image = global::Hydrocom6.Properties.Resources.Stretch;
			resources.ApplyResources(this.tbuStretch, "tbuStretch");
			this.tbuStretch.Name = "tbuStretch";
			this.tbuStretch.Tag = "true";
			this.tbuStretch.Click += new System.EventHandler(this.v_Stretch);
			// 
			// tbuWorkSep3
			// 
			this.tbuWorkSep3.Name = "tbuWorkSep3";
			resources.ApplyResources(this.tbuWorkSep3, "tbuWorkSep3");
			// 
			// tbuFilteroptions
			// 
			this.tbuFilteroptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuFilteroptions.Image = global::Hydrocom6.Properties.Resources.FilterOptions;
			resources.ApplyResources(this.tbuFilteroptions, "tbuFilteroptions");
			this.tbuFilteroptions.Name = "tbuFilteroptions";
			this.tbuFilteroptions.Tag = "false";
			this.tbuFilteroptions.Click += new System.EventHandler(this.v_Filteroptions_Click);
			// 
			// tbuCompacttable
			// 
			this.tbuCompacttable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuCompacttable.Image = global::Hydrocom6.Properties.Resources.CompactTable;
			resources.ApplyResources(this.tbuCompacttable, "tbuCompacttable");
			this.tbuCompacttable.Name = "tbuCompacttable";
			this.tbuCompacttable.Tag = "true";
			this.tbuCompacttable.Click += new System.EventHandler(this.v_Compacttable_Click);
			// 
			// tbuWorkSep4
			// 
			this.tbuWorkSep4.Name = "tbuWorkSep4";
			resources.ApplyResources(this.tbuWorkSep4, "tbuWorkSep4");
			// 
			// tbuSaveAs
			// 
			this.tbuSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuSaveAs.Image = global::Hydrocom6.Properties.Resources.SaveAsGraphic;
			resources.ApplyResources(this.tbuSaveAs, "tbuSaveAs");
			this.tbuSaveAs.Name = "tbuSaveAs";
			this.tbuSaveAs.Tag = "false";
			this.tbuSaveAs.Click += new System.EventHandler(this.v_SaveAsGraphic_Click);
			// 
			// tbuOriginal
			// 
			this.tbuOriginal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuOriginal.Image = global::Hydrocom6.Properties.Resources.Original;
			resources.ApplyResources(this.tbuOriginal, "tbuOriginal");
			this.tbuOriginal.Name = "tbuOriginal";
			this.tbuOriginal.Tag = "true";
			this.tbuOriginal.Click += new System.EventHandler(this.v_Original_Click);
			// 
			// tbuResetScale
			// 
			this.tbuResetScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuResetScale.Image = global::Hydrocom6.Properties.Resources.ResetScale;
			resources.ApplyResources(this.tbuResetScale, "tbuResetScale");
			this.tbuResetScale.Name = "tbuResetScale";
			this.tbuResetScale.Tag = "false";
			this.tbuResetScale.Click += new System.EventHandler(this.v_ResetScale_Click);
			// 
			// tbuScaleManual
			// 
			this.tbuScaleManual.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuScaleManual.Image = global::Hydrocom6.Properties.Resources.ManualScale;
			resources.ApplyResources(this.tbuScaleManual, "tbuScaleManual");
			this.tbuScaleManual.Name = "tbuScaleManual";
			this.tbuScaleManual.Tag = "true";
			this.tbuScaleManual.Click += new System.EventHandler(this.v_ScaleManual_Click);
			// 
			// tbuAddElement
			// 
			this.tbuAddElement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuAddElement.DropDown = this.conAddElement;
			this.tbuAddElement.Image = global::Hydrocom6.Properties.Resources.AddElement;
			resources.ApplyResources(this.tbuAddElement, "tbuAddElement");
			this.tbuAddElement.Name = "tbuAddElement";
			this.tbuAddElement.Tag = "true";
			// 
			// conAddElement
			// 
			this.conAddElement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitZGraph_AddElement_Text,
            this.mitZGraph_AddElement_Picture,
            this.mitZGraph_AddElement_Arrow,
            this.mitZgraph_AddElement_Frame,
            this.selectionToolStripMenuItem});
			this.conAddElement.Name = "conAddElement";
			this.conAddElement.OwnerItem = this.mitLine_Add;
			resources.ApplyResources(this.conAddElement, "conAddElement");
			// 
			// mitZGraph_AddElement_Text
			// 
			this.mitZGraph_AddElement_Text.Name = "mitZGraph_AddElement_Text";
			resources.ApplyResources(this.mitZGraph_AddElement_Text, "mitZGraph_AddElement_Text");
			this.mitZGraph_AddElement_Text.Click += new System.EventHandler(this.v_AddText_Click);
			// 
			// mitZGraph_AddElement_Picture
			// 
			this.mitZGraph_AddElement_Picture.Name = "mitZGraph_AddElement_Picture";
			resources.ApplyResources(this.mitZGraph_AddElement_Picture, "mitZGraph_AddElement_Picture");
			this.mitZGraph_AddElement_Picture.Click += new System.EventHandler(this.v_AddPicture_Click);
			// 
			// mitZGraph_AddElement_Arrow
			// 
			this.mitZGraph_AddElement_Arrow.Name = "mitZGraph_AddElement_Arrow";
			resources.ApplyResources(this.mitZGraph_AddElement_Arrow, "mitZGraph_AddElement_Arrow");
			this.mitZGraph_AddElement_Arrow.Click += new System.EventHandler(this.v_AddArrow_Click);
			// 
			// mitZgraph_AddElement_Frame
			// 
			this.mitZgraph_AddElement_Frame.Name = "mitZgraph_AddElement_Frame";
			resources.ApplyResources(this.mitZgraph_AddElement_Frame, "mitZgraph_AddElement_Frame");
			this.mitZgraph_AddElement_Frame.Click += new System.EventHandler(this.v_AddFrame_Click);
			// 
			// selectionToolStripMenuItem
			// 
			this.selectionToolStripMenuItem.Name = "selectionToolStripMenuItem";
			resources.ApplyResources(this.selectionToolStripMenuItem, "selectionToolStripMenuItem");
			// 
			// mitHisto_Add
			// 
			this.mitHisto_Add.DropDown = this.conAddElement;
			this.mitHisto_Add.Image = global::Hydrocom6.Properties.Resources.AddElement;
			this.mitHisto_Add.Name = "mitHisto_Add";
			resources.ApplyResources(this.mitHisto_Add, "mitHisto_Add");
			// 
			// tbuWorkSep5
			// 
			this.tbuWorkSep5.Name = "tbuWorkSep5";
			resources.ApplyResources(this.tbuWorkSep5, "tbuWorkSep5");
			// 
			// tbuPlaning
			// 
			this.tbuPlaning.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuPlaning.Image = global::Hydrocom6.Properties.Resources.MeasurementSmooth;
			resources.ApplyResources(this.tbuPlaning, "tbuPlaning");
			this.tbuPlaning.Name = "tbuPlaning";
			this.tbuPlaning.Tag = "true";
			this.tbuPlaning.Click += new System.EventHandler(this.v_Planing_Click);
			// 
			// tbuSpot
			// 
			this.tbuSpot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuSpot.Image = global::Hydrocom6.Properties.Resources.MeasurmentSpot;
			resources.ApplyResources(this.tbuSpot, "tbuSpot");
			this.tbuSpot.Name = "tbuSpot";
			this.tbuSpot.Tag = "true";
			this.tbuSpot.Click += new System.EventHandler(this.v_Spot_Click);
			// 
			// tbuMove
			// 
			this.tbuMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuMove.Image = global::Hydrocom6.Properties.Resources.MeasurementMove;
			resources.ApplyResources(this.tbuMove, "tbuMove");
			this.tbuMove.Name = "tbuMove";
			this.tbuMove.Tag = "true";
			this.tbuMove.Click += new System.EventHandler(this.v_Move_Click);
			// 
			// tbuDifference
			// 
			this.tbuDifference.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuDifference.Image = global::Hydrocom6.Properties.Resources.MeasurmentDifferenceReading;
			resources.ApplyResources(this.tbuDifference, "tbuDifference");
			this.tbuDifference.Name = "tbuDifference";
			this.tbuDifference.Tag = "true";
			this.tbuDifference.Click += new System.EventHandler(this.v_Difference_Click);
			// 
			// tbuZoom
			// 
			this.tbuZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuZoom.Image = global::Hydrocom6.Properties.Resources.Zoom;
			resources.ApplyResources(this.tbuZoom, "tbuZoom");
			this.tbuZoom.Name = "tbuZoom";
			this.tbuZoom.Click += new System.EventHandler(this.v_ZoomFunction_Click);
			// 
			// tbuWorkSep6
			// 
			this.tbuWorkSep6.Name = "tbuWorkSep6";
			resources.ApplyResources(this.tbuWorkSep6, "tbuWorkSep6");
			// 
			// tbuShowSliders
			// 
			this.tbuShowSliders.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuShowSliders.Image = global::Hydrocom6.Properties.Resources.control_equalizer;
			resources.ApplyResources(this.tbuShowSliders, "tbuShowSliders");
			this.tbuShowSliders.Name = "tbuShowSliders";
			this.tbuShowSliders.Tag = "true";
			this.tbuShowSliders.Click += new System.EventHandler(this.v_ShowTrackbar_Click);
			// 
			// tbuWorkSep8
			// 
			this.tbuWorkSep8.Name = "tbuWorkSep8";
			resources.ApplyResources(this.tbuWorkSep8, "tbuWorkSep8");
			// 
			// tbuWorkoptions
			// 
			this.tbuWorkoptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuWorkoptions.Image = global::Hydrocom6.Properties.Resources.wrench;
			resources.ApplyResources(this.tbuWorkoptions, "tbuWorkoptions");
			this.tbuWorkoptions.Name = "tbuWorkoptions";
			this.tbuWorkoptions.Tag = "true";
			// 
			// tbuWork7
			// 
			this.tbuWork7.Name = "tbuWork7";
			resources.ApplyResources(this.tbuWork7, "tbuWork7");
			// 
			// mitText_Format
			// 
			this.mitText_Format.DropDown = this.conFormat;
			this.mitText_Format.Image = global::Hydrocom6.Properties.Resources.FormatLoad;
			this.mitText_Format.Name = "mitText_Format";
			resources.ApplyResources(this.mitText_Format, "mitText_Format");
			// 
			// mitLine_Add
			// 
			this.mitLine_Add.DropDown = this.conAddElement;
			this.mitLine_Add.Image = global::Hydrocom6.Properties.Resources.AddElement;
			this.mitLine_Add.Name = "mitLine_Add";
			resources.ApplyResources(this.mitLine_Add, "mitLine_Add");
			// 
			// mitPicture_Format
			// 
			this.mitPicture_Format.DropDown = this.conFormat;
			this.mitPicture_Format.Image = global::Hydrocom6.Properties.Resources.FormatLoad;
			this.mitPicture_Format.Name = "mitPicture_Format";
			resources.ApplyResources(this.mitPicture_Format, "mitPicture_Format");
			// 
			// mitTable_Format
			// 
			this.mitTable_Format.DropDown = this.conFormat;
			this.mitTable_Format.Image = global::Hydrocom6.Properties.Resources.FormatLoad;
			this.mitTable_Format.Name = "mitTable_Format";
			resources.ApplyResources(this.mitTable_Format, "mitTable_Format");
			// 
			// mitLine_Format
			// 
			this.mitLine_Format.DropDown = this.conFormat;
			this.mitLine_Format.Image = global::Hydrocom6.Properties.Resources.FormatLoad;
			this.mitLine_Format.Name = "mitLine_Format";
			resources.ApplyResources(this.mitLine_Format, "mitLine_Format");
			// 
			// conOnline
			// 
			this.conOnline.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitOnlineShow,
            this.mitOnlineConfiguration});
			this.conOnline.Name = "conOnline";
			resources.ApplyResources(this.conOnline, "conOnline");
			// 
			// mitOnlineShow
			// 
			this.mitOnlineShow.Name = "mitOnlineShow";
			resources.ApplyResources(this.mitOnlineShow, "mitOnlineShow");
			// 
			// mitOnlineConfiguration
			// 
			this.mitOnlineConfiguration.Name = "mitOnlineConfiguration";
			resources.ApplyResources(this.mitOnlineConfiguration, "mitOnlineConfiguration");
			// 
			// conText
			// 
			this.conText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitText_Format,
            this.mitText_Sep1,
            this.mitText_Print,
            this.mitText_Copy,
            this.mitText_Sep2,
            this.mitText_Font,
            this.mitText_Sep3,
            this.mitText_AlignLeft,
            this.mitText_AlignMiddle,
            this.mitText_AlignRight,
            this.mitText_Sep4,
            this.mitText_Paste,
            this.mitText_ClearContent,
            this.mitText_Help,
            this.toolStripSeparator7,
            this.mitText_PeldaNex});
			this.conText.Name = "conText";
			resources.ApplyResources(this.conText, "conText");
			// 
			// mitText_Sep1
			// 
			this.mitText_Sep1.Name = "mitText_Sep1";
			resources.ApplyResources(this.mitText_Sep1, "mitText_Sep1");
			// 
			// mitText_Print
			// 
			this.mitText_Print.Image = global::Hydrocom6.Properties.Resources.Print;
			this.mitText_Print.Name = "mitText_Print";
			resources.ApplyResources(this.mitText_Print, "mitText_Print");
			this.mitText_Print.Click += new System.EventHandler(this.v_Print_Click);
			// 
			// mitText_Copy
			// 
			this.mitText_Copy.Image = global::Hydrocom6.Properties.Resources.CopyToClipboard;
			this.mitText_Copy.Name = "mitText_Copy";
			resources.ApplyResources(this.mitText_Copy, "mitText_Copy");
			this.mitText_Copy.Click += new System.EventHandler(this.v_Copy_Click);
			// 
			// mitText_Sep2
			// 
			this.mitText_Sep2.Name = "mitText_Sep2";
			resources.ApplyResources(this.mitText_Sep2, "mitText_Sep2");
			// 
			// mitText_Font
			// 
			this.mitText_Font.Image = global::Hydrocom6.Properties.Resources.font;
			this.mitText_Font.Name = "mitText_Font";
			resources.ApplyResources(this.mitText_Font, "mitText_Font");
			this.mitText_Font.Click += new System.EventHandler(this.v_Font_Click);
			// 
			// mitText_Sep3
			// 
			this.mitText_Sep3.Name = "mitText_Sep3";
			resources.ApplyResources(this.mitText_Sep3, "mitText_Sep3");
			// 
			// mitText_AlignLeft
			// 
			this.mitText_AlignLeft.Checked = true;
			this.mitText_AlignLeft.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mitText_AlignLeft.Image = global::Hydrocom6.Properties.Resources.AlignLeft;
			this.mitText_AlignLeft.Name = "mitText_AlignLeft";
			resources.ApplyResources(this.mitText_AlignLeft, "mitText_AlignLeft");
			this.mitText_AlignLeft.Click += new System.EventHandler(this.v_Align_Click);
			// 
			// mitText_AlignMiddle
			// 
			this.mitText_AlignMiddle.CheckOnClick = true;
			this.mitText_AlignMiddle.Image = global::Hydrocom6.Properties.Resources.AlignCenter;
			this.mitText_AlignMiddle.Name = "mitText_AlignMiddle";
			resources.ApplyResources(this.mitText_AlignMiddle, "mitText_AlignMiddle");
			this.mitText_AlignMiddle.Click += new System.EventHandler(this.v_Align_Click);
			// 
			// mitText_AlignRight
			// 
			this.mitText_AlignRight.CheckOnClick = true;
			this.mitText_AlignRight.Image = global::Hydrocom6.Properties.Resources.AlignRight;
			this.mitText_AlignRight.Name = "mitText_AlignRight";
			resources.ApplyResources(this.mitText_AlignRight, "mitText_AlignRight");
			this.mitText_AlignRight.Click += new System.EventHandler(this.v_Align_Click);
			// 
			// mitText_Sep4
			// 
			this.mitText_Sep4.Name = "mitText_Sep4";
			resources.ApplyResources(this.mitText_Sep4, "mitText_Sep4");
			// 
			// mitText_Paste
			// 
			this.mitText_Paste.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitText_Statistics,
            this.mitText_Details});
			this.mitText_Paste.Image = global::Hydrocom6.Properties.Resources.Statistic;
			this.mitText_Paste.Name = "mitText_Paste";
			resources.ApplyResources(this.mitText_Paste, "mitText_Paste");
			// 
			// mitText_Statistics
			// 
			this.mitText_Statistics.Name = "mitText_Statistics";
			resources.ApplyResources(this.mitText_Statistics, "mitText_Statistics");
			this.mitText_Statistics.Click += new System.EventHandler(this.v_Statistic_Click);
			// 
			// mitText_Details
			// 
			this.mitText_Details.Name = "mitText_Details";
			resources.ApplyResources(this.mitText_Details, "mitText_Details");
			this.mitText_Details.Click += new System.EventHandler(this.v_Statistic_Click);
			// 
			// mitText_ClearContent
			// 
			this.mitText_ClearContent.Image = global::Hydrocom6.Properties.Resources.ClearContent;
			this.mitText_ClearContent.Name = "mitText_ClearContent";
			resources.ApplyResources(this.mitText_ClearContent, "mitText_ClearContent");
			this.mitText_ClearContent.Click += new System.EventHandler(this.Viewer_ClearContent_Click);
			// 
			// mitText_Help
			// 
			this.mitText_Help.Image = global::Hydrocom6.Properties.Resources.Help;
			this.mitText_Help.Name = "mitText_Help";
			resources.ApplyResources(this.mitText_Help, "mitText_Help");
			this.mitText_Help.Click += new System.EventHandler(this.v_Help_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// mitText_PeldaNex
			// 
			this.mitText_PeldaNex.Image = global::Hydrocom6.Properties.Resources.Earth1_16;
			this.mitText_PeldaNex.Name = "mitText_PeldaNex";
			resources.ApplyResources(this.mitText_PeldaNex, "mitText_PeldaNex");
			this.mitText_PeldaNex.Click += new System.EventHandler(this.v_Position_Click);
			// 
			// conPicture
			// 
			this.conPicture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitPicture_Format,
            this.mitPicture_Print,
            this.mitPicture_Copy,
            this.mitPicture_Paste,
            this.mitPicture_Sep1,
            this.mitPicture_Stretch,
            this.mitPicture_Zoom,
            this.mitPicture_Center,
            this.mitPicture_Sep2,
            this.mitPicture_ClearContent,
            this.mitPicture_Sep3,
            this.mitPicture_Help});
			this.conPicture.Name = "conPicture";
			resources.ApplyResources(this.conPicture, "conPicture");
			// 
			// mitPicture_Print
			// 
			this.mitPicture_Print.Image = global::Hydrocom6.Properties.Resources.Print;
			this.mitPicture_Print.Name = "mitPicture_Print";
			resources.ApplyResources(this.mitPicture_Print, "mitPicture_Print");
			this.mitPicture_Print.Click += new System.EventHandler(this.v_Print_Click);
			// 
			// mitPicture_Copy
			// 
			this.mitPicture_Copy.Image = global::Hydrocom6.Properties.Resources.CopyToClipboard;
			this.mitPicture_Copy.Name = "mitPicture_Copy";
			resources.ApplyResources(this.mitPicture_Copy, "mitPicture_Copy");
			this.mitPicture_Copy.Click += new System.EventHandler(this.v_Copy_Click);
			// 
			// mitPicture_Paste
			// 
			this.mitPicture_Paste.Name = "mitPicture_Paste";
			resources.ApplyResources(this.mitPicture_Paste, "mitPicture_Paste");
			// 
			// mitPicture_Sep1
			// 
			this.mitPicture_Sep1.Name = "mitPicture_Sep1";
			resources.ApplyResources(this.mitPicture_Sep1, "mitPicture_Sep1");
			// 
			// mitPicture_Stretch
			// 
			this.mitPicture_Stretch.CheckOnClick = true;
			this.mitPicture_Stretch.Image = global::Hydrocom6.Properties.Resources.Stretch;
			this.mitPicture_Stretch.Name = "mitPicture_Stretch";
			resources.ApplyResources(this.mitPicture_Stretch, "mitPicture_Stretch");
			this.mitPicture_Stretch.Click += new System.EventHandler(this.v_Stretch);
			// 
			// mitPicture_Zoom
			// 
			this.mitPicture_Zoom.CheckOnClick = true;
			this.mitPicture_Zoom.Name = "mitPicture_Zoom";
			resources.ApplyResources(this.mitPicture_Zoom, "mitPicture_Zoom");
			// 
			// mitPicture_Center
			// 
			this.mitPicture_Center.CheckOnClick = true;
			this.mitPicture_Center.Name = "mitPicture_Center";
			resources.ApplyResources(this.mitPicture_Center, "mitPicture_Center");
			// 
			// mitPicture_Sep2
			// 
			this.mitPicture_Sep2.Name = "mitPicture_Sep2";
			resources.ApplyResources(this.mitPicture_Sep2, "mitPicture_Sep2");
			// 
			// mitPicture_ClearContent
			// 
			this.mitPicture_ClearContent.Image = global::Hydrocom6.Properties.Resources.ClearContent;
			this.mitPicture_ClearContent.Name = "mitPicture_ClearContent";
			resources.ApplyResources(this.mitPicture_ClearContent, "mitPicture_ClearContent");
			this.mitPicture_ClearContent.Click += new System.EventHandler(this.v_ClearContent_Click);
			// 
			// mitPicture_Sep3
			// 
			this.mitPicture_Sep3.Name = "mitPicture_Sep3";
			resources.ApplyResources(this.mitPicture_Sep3, "mitPicture_Sep3");
			// 
			// mitPicture_Help
			// 
			this.mitPicture_Help.Image = global::Hydrocom6.Properties.Resources.Help;
			this.mitPicture_Help.Name = "mitPicture_Help";
			resources.ApplyResources(this.mitPicture_Help, "mitPicture_Help");
			this.mitPicture_Help.Click += new System.EventHandler(this.v_Help_Click);
			// 
			// conTable
			// 
			this.conTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitTable_Format,
            this.mitTable_Sep1,
            this.mitTableSaveAs,
            this.mitTable_Sep7,
            this.mitTable_Print,
            this.mitTable_Copy,
            this.mitTable_Sep2,
            this.mitTable_FilterOptions,
            this.mitTable_Statistics,
            this.mitTable_Spot,
            this.mitTable_Sep4,
            this.mitTable_Compact,
            this.mitTable_Sep5,
            this.mitTable_ClearContent,
            this.mitTable_Sep6,
            this.mitTable_DecimalHeader,
            this.mitTable_Decimals,
            this.mitTable_Sep8,
            this.mitTable_Help});
			this.conTable.Name = "conTable";
			resources.ApplyResources(this.conTable, "conTable");
			// 
			// mitTable_Sep1
			// 
			this.mitTable_Sep1.Name = "mitTable_Sep1";
			resources.ApplyResources(this.mitTable_Sep1, "mitTable_Sep1");
			// 
			// mitTableSaveAs
			// 
			this.mitTableSaveAs.Image = global::Hydrocom6.Properties.Resources.MeasurementSaveAs;
			this.mitTableSaveAs.Name = "mitTableSaveAs";
			resources.ApplyResources(this.mitTableSaveAs, "mitTableSaveAs");
			this.mitTableSaveAs.Click += new System.EventHandler(this.v_SaveAsFile_Click);
			// 
			// mitTable_Sep7
			// 
			this.mitTable_Sep7.Name = "mitTable_Sep7";
			resources.ApplyResources(this.mitTable_Sep7, "mitTable_Sep7");
			// 
			// mitTable_Print
			// 
			this.mitTable_Print.Image = global::Hydrocom6.Properties.Resources.Print;
			this.mitTable_Print.Name = "mitTable_Print";
			resources.ApplyResources(this.mitTable_Print, "mitTable_Print");
			this.mitTable_Print.Click += new System.EventHandler(this.v_Print_Click);
			// 
			// mitTable_Copy
			// 
			this.mitTable_Copy.Image = global::Hydrocom6.Properties.Resources.CopyToClipboard;
			this.mitTable_Copy.Name = "mitTable_Copy";
			resources.ApplyResources(this.mitTable_Copy, "mitTable_Copy");
			this.mitTable_Copy.Click += new System.EventHandler(this.v_Copy_Click);
			// 
			// mitTable_Sep2
			// 
			this.mitTable_Sep2.Name = "mitTable_Sep2";
			resources.ApplyResources(this.mitTable_Sep2, "mitTable_Sep2");
			// 
			// mitTable_FilterOptions
			// 
			this.mitTable_FilterOptions.Image = global::Hydrocom6.Properties.Resources.FilterOptions;
			this.mitTable_FilterOptions.Name = "mitTable_FilterOptions";
			resources.ApplyResources(this.mitTable_FilterOptions, "mitTable_FilterOptions");
			this.mitTable_FilterOptions.Click += new System.EventHandler(this.v_Filteroptions_Click);
			// 
			// mitTable_Statistics
			// 
			this.mitTable_Statistics.Image = global::Hydrocom6.Properties.Resources.Statistic;
			this.mitTable_Statistics.Name = "mitTable_Statistics";
			resources.ApplyResources(this.mitTable_Statistics, "mitTable_Statistics");
			this.mitTable_Statistics.Click += new System.EventHandler(this.v_Statistic_Click);
			// 
			// mitTable_Spot
			// 
			this.mitTable_Spot.Image = global::Hydrocom6.Properties.Resources.MeasurmentSpot;
			this.mitTable_Spot.Name = "mitTable_Spot";
			resources.ApplyResources(this.mitTable_Spot, "mitTable_Spot");
			this.mitTable_Spot.Click += new System.EventHandler(this.v_Spot_Click);
			// 
			// mitTable_Sep4
			// 
			this.mitTable_Sep4.Name = "mitTable_Sep4";
			resources.ApplyResources(this.mitTable_Sep4, "mitTable_Sep4");
			// 
			// mitTable_Compact
			// 
			this.mitTable_Compact.Image = global::Hydrocom6.Properties.Resources.CompactTable;
			this.mitTable_Compact.Name = "mitTable_Compact";
			resources.ApplyResources(this.mitTable_Compact, "mitTable_Compact");
			this.mitTable_Compact.Click += new System.EventHandler(this.v_Compacttable_Click);
			// 
			// mitTable_Sep5
			// 
			this.mitTable_Sep5.Name = "mitTable_Sep5";
			resources.ApplyResources(this.mitTable_Sep5, "mitTable_Sep5");
			// 
			// mitTable_ClearContent
			// 
			this.mitTable_ClearContent.Image = global::Hydrocom6.Properties.Resources.ClearContent;
			this.mitTable_ClearContent.Name = "mitTable_ClearContent";
			resources.ApplyResources(this.mitTable_ClearContent, "mitTable_ClearContent");
			this.mitTable_ClearContent.Click += new System.EventHandler(this.Viewer_ClearContent_Click);
			// 
			// mitTable_Sep6
			// 
			this.mitTable_Sep6.Name = "mitTable_Sep6";
			resources.ApplyResources(this.mitTable_Sep6, "mitTable_Sep6");
			// 
			// mitTable_DecimalHeader
			// 
			this.mitTable_DecimalHeader.Name = "mitTable_DecimalHeader";
			resources.ApplyResources(this.mitTable_DecimalHeader, "mitTable_DecimalHeader");
			// 
			// mitTable_Decimals
			// 
			resources.ApplyResources(this.mitTable_Decimals, "mitTable_Decimals");
			this.mitTable_Decimals.Name = "mitTable_Decimals";
			// 
			// mitTable_Sep8
			// 
			this.mitTable_Sep8.Name = "mitTable_Sep8";
			resources.ApplyResources(this.mitTable_Sep8, "mitTable_Sep8");
			// 
			// mitTable_Help
			// 
			this.mitTable_Help.Image = global::Hydrocom6.Properties.Resources.Help;
			this.mitTable_Help.Name = "mitTable_Help";
			resources.ApplyResources(this.mitTable_Help, "mitTable_Help");
			this.mitTable_Help.Click += new System.EventHandler(this.v_Help_Click);
			// 
			// conLine
			// 
			this.conLine.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitLine_Format,
            this.mitLine_Sep1,
            this.mitLine_SaveAsGraphic,
            this.mitLineSaveAs,
            this.mitLine_SavePDF,
            this.toolStripSeparator5,
            this.mitLine_Print,
            this.mitLine_Copy,
            this.mitLine_Sep2,
            this.mitLine_Undo,
            this.mitLine_Original,
            this.mitLine_ResetScale,
            this.mitLine_Sep3,
            this.mitLine_ScaleManual,
            this.mitLine_Sep4,
            this.mitLine_Add,
            this.mitLine_Delete,
            this.mitLine_Sep5,
            this.mitLine_Shapecurve,
            this.mitLine_Sep11,
            this.mitLine_Planing,
            this.mitLine_Spot,
            this.mitLine_DifferenceSpot,
            this.mitLine_Move,
            this.mitLine_Difference,
            this.mitLine_Sep6,
            this.mitLine_SmoothMeasurepoint,
            this.mitLine_Sep10,
            this.mitLine_ClearContent,
            this.mitLine_Sep8,
            this.mitLine_FilterOn,
            this.mitLine_Sep9,
            this.mitLine_Zoom,
            this.mitLine_ZoomUndo,
            this.motLine_Sep10,
            this.mitLine_Help});
			this.conLine.Name = "conLine";
			resources.ApplyResources(this.conLine, "conLine");
			// 
			// mitLine_Sep1
			// 
			this.mitLine_Sep1.Name = "mitLine_Sep1";
			resources.ApplyResources(this.mitLine_Sep1, "mitLine_Sep1");
			// 
			// mitLine_SaveAsGraphic
			// 
			this.mitLine_SaveAsGraphic.Image = global::Hydrocom6.Properties.Resources.SaveAsGraphic;
			this.mitLine_SaveAsGraphic.Name = "mitLine_SaveAsGraphic";
			resources.ApplyResources(this.mitLine_SaveAsGraphic, "mitLine_SaveAsGraphic");
			this.mitLine_SaveAsGraphic.Click += new System.EventHandler(this.v_SaveAsGraphic_Click);
			// 
			// mitLineSaveAs
			// 
			this.mitLineSaveAs.Image = global::Hydrocom6.Properties.Resources.MeasurementSaveAs;
			this.mitLineSaveAs.Name = "mitLineSaveAs";
			resources.ApplyResources(this.mitLineSaveAs, "mitLineSaveAs");
			this.mitLineSaveAs.Click += new System.EventHandler(this.v_SaveAsFile_Click);
			// 
			// mitLine_SavePDF
			// 
			this.mitLine_SavePDF.Image = global::Hydrocom6.Properties.Resources.PDF_Save_16;
			this.mitLine_SavePDF.Name = "mitLine_SavePDF";
			resources.ApplyResources(this.mitLine_SavePDF, "mitLine_SavePDF");
			this.mitLine_SavePDF.Click += new System.EventHandler(this.v_SaveAsPDF);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// mitLine_Print
			// 
			this.mitLine_Print.Image = global::Hydrocom6.Properties.Resources.Print;
			this.mitLine_Print.Name = "mitLine_Print";
			resources.ApplyResources(this.mitLine_Print, "mitLine_Print");
			this.mitLine_Print.Click += new System.EventHandler(this.v_Print_Click);
			// 
			// mitLine_Copy
			// 
			this.mitLine_Copy.Image = global::Hydrocom6.Properties.Resources.CopyToClipboard;
			this.mitLine_Copy.Name = "mitLine_Copy";
			resources.ApplyResources(this.mitLine_Copy, "mitLine_Copy");
			this.mitLine_Copy.Click += new System.EventHandler(this.v_Copy_Click);
			// 
			// mitLine_Sep2
			// 
			this.mitLine_Sep2.Name = "mitLine_Sep2";
			resources.ApplyResources(this.mitLine_Sep2, "mitLine_Sep2");
			// 
			// mitLine_Undo
			// 
			this.mitLine_Undo.Image = global::Hydrocom6.Properties.Resources.Undo;
			this.mitLine_Undo.Name = "mitLine_Undo";
			resources.ApplyResources(this.mitLine_Undo, "mitLine_Undo");
			// 
			// mitLine_Original
			// 
			this.mitLine_Original.Image = global::Hydrocom6.Properties.Resources.Original;
			this.mitLine_Original.Name = "mitLine_Original";
			resources.ApplyResources(this.mitLine_Original, "mitLine_Original");
			this.mitLine_Original.Click += new System.EventHandler(this.v_Original_Click);
			// 
			// mitLine_ResetScale
			// 
			this.mitLine_ResetScale.Image = global::Hydrocom6.Properties.Resources.AutomaticScale;
			this.mitLine_ResetScale.Name = "mitLine_ResetScale";
			resources.ApplyResources(this.mitLine_ResetScale, "mitLine_ResetScale");
			this.mitLine_ResetScale.Click += new System.EventHandler(this.v_ResetScale_Click);
			// 
			// mitLine_Sep3
			// 
			this.mitLine_Sep3.Name = "mitLine_Sep3";
			resources.ApplyResources(this.mitLine_Sep3, "mitLine_Sep3");
			// 
			// mitLine_ScaleManual
			// 
			this.mitLine_ScaleManual.Image = global::Hydrocom6.Properties.Resources.ManualScale;
			this.mitLine_ScaleManual.Name = "mitLine_ScaleManual";
			resources.ApplyResources(this.mitLine_ScaleManual, "mitLine_ScaleManual");
			this.mitLine_ScaleManual.Click += new System.EventHandler(this.v_ScaleManual_Click);
			// 
			// mitLine_Sep4
			// 
			this.mitLine_Sep4.Name = "mitLine_Sep4";
			resources.ApplyResources(this.mitLine_Sep4, "mitLine_Sep4");
			// 
			// mitLine_Delete
			// 
			this.mitLine_Delete.Image = global::Hydrocom6.Properties.Resources.delete;
			this.mitLine_Delete.Name = "mitLine_Delete";
			resources.ApplyResources(this.mitLine_Delete, "mitLine_Delete");
			this.mitLine_Delete.Click += new System.EventHandler(this.v_DeleteElement_Click);
			// 
			// mitLine_Sep5
			// 
			this.mitLine_Sep5.Name = "mitLine_Sep5";
			resources.ApplyResources(this.mitLine_Sep5, "mitLine_Sep5");
			// 
			// mitLine_Shapecurve
			// 
			this.mitLine_Shapecurve.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitLine_ShapeCurve_New,
            this.mitLine_Shapecurve_Select});
			this.mitLine_Shapecurve.Image = global::Hydrocom6.Properties.Resources.ShapeCurve;
			this.mitLine_Shapecurve.Name = "mitLine_Shapecurve";
			resources.ApplyResources(this.mitLine_Shapecurve, "mitLine_Shapecurve");
			// 
			// mitLine_ShapeCurve_New
			// 
			this.mitLine_ShapeCurve_New.Name = "mitLine_ShapeCurve_New";
			resources.ApplyResources(this.mitLine_ShapeCurve_New, "mitLine_ShapeCurve_New");
			this.mitLine_ShapeCurve_New.Click += new System.EventHandler(this.v_ShapeCurve_New);
			// 
			// mitLine_Shapecurve_Select
			// 
			this.mitLine_Shapecurve_Select.Name = "mitLine_Shapecurve_Select";
			resources.ApplyResources(this.mitLine_Shapecurve_Select, "mitLine_Shapecurve_Select");
			this.mitLine_Shapecurve_Select.Click += new System.EventHandler(this.v_ShapeCurve_Select);
			// 
			// mitLine_Sep11
			// 
			this.mitLine_Sep11.Name = "mitLine_Sep11";
			resources.ApplyResources(this.mitLine_Sep11, "mitLine_Sep11");
			// 
			// mitLine_Planing
			// 
			this.mitLine_Planing.Image = global::Hydrocom6.Properties.Resources.MeasurementSmooth;
			this.mitLine_Planing.Name = "mitLine_Planing";
			resources.ApplyResources(this.mitLine_Planing, "mitLine_Planing");
			this.mitLine_Planing.Click += new System.EventHandler(this.v_Planing_Click);
			// 
			// mitLine_Spot
			// 
			this.mitLine_Spot.Image = global::Hydrocom6.Properties.Resources.MeasurmentSpot;
			this.mitLine_Spot.Name = "mitLine_Spot";
			resources.ApplyResources(this.mitLine_Spot, "mitLine_Spot");
			this.mitLine_Spot.Click += new System.EventHandler(this.v_Spot_Click);
			// 
			// mitLine_DifferenceSpot
			// 
			this.mitLine_DifferenceSpot.Image = global::Hydrocom6.Properties.Resources.MeasurementDifferenceSpot;
			this.mitLine_DifferenceSpot.Name = "mitLine_DifferenceSpot";
			resources.ApplyResources(this.mitLine_DifferenceSpot, "mitLine_DifferenceSpot");
			this.mitLine_DifferenceSpot.Click += new System.EventHandler(this.v_DifferenceSpot_Click);
			// 
			// mitLine_Move
			// 
			this.mitLine_Move.Image = global::Hydrocom6.Properties.Resources.MeasurementMove;
			this.mitLine_Move.Name = "mitLine_Move";
			resources.ApplyResources(this.mitLine_Move, "mitLine_Move");
			this.mitLine_Move.Click += new System.EventHandler(this.v_Move_Click);
			// 
			// mitLine_Difference
			// 
			this.mitLine_Difference.Image = global::Hydrocom6.Properties.Resources.MeasurmentDifferenceReading;
			this.mitLine_Difference.Name = "mitLine_Difference";
			resources.ApplyResources(this.mitLine_Difference, "mitLine_Difference");
			this.mitLine_Difference.Click += new System.EventHandler(this.v_Difference_Click);
			// 
			// mitLine_Sep6
			// 
			this.mitLine_Sep6.Name = "mitLine_Sep6";
			resources.ApplyResources(this.mitLine_Sep6, "mitLine_Sep6");
			// 
			// mitLine_SmoothMeasurepoint
			// 
			this.mitLine_SmoothMeasurepoint.Image = global::Hydrocom6.Properties.Resources.SmoothMeasurepoint;
			this.mitLine_SmoothMeasurepoint.Name = "mitLine_SmoothMeasurepoint";
			resources.ApplyResources(this.mitLine_SmoothMeasurepoint, "mitLine_SmoothMeasurepoint");
			// 
			// mitLine_Sep10
			// 
			this.mitLine_Sep10.Name = "mitLine_Sep10";
			resources.ApplyResources(this.mitLine_Sep10, "mitLine_Sep10");
			// 
			// mitLine_ClearContent
			// 
			this.mitLine_ClearContent.Image = global::Hydrocom6.Properties.Resources.ClearContent;
			this.mitLine_ClearContent.Name = "mitLine_ClearContent";
			resources.ApplyResources(this.mitLine_ClearContent, "mitLine_ClearContent");
			this.mitLine_ClearContent.Click += new System.EventHandler(this.Viewer_ClearContent_Click);
			// 
			// mitLine_Sep8
			// 
			this.mitLine_Sep8.Name = "mitLine_Sep8";
			resources.ApplyResources(this.mitLine_Sep8, "mitLine_Sep8");
			// 
			// mitLine_FilterOn
			// 
			this.mitLine_FilterOn.Checked = true;
			this.mitLine_FilterOn.CheckOnClick = true;
			this.mitLine_FilterOn.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mitLine_FilterOn.Name = "mitLine_FilterOn";
			resources.ApplyResources(this.mitLine_FilterOn, "mitLine_FilterOn");
			this.mitLine_FilterOn.CheckedChanged += new System.EventHandler(this.v_FilterCheckedChanged);
			// 
			// mitLine_Sep9
			// 
			this.mitLine_Sep9.Name = "mitLine_Sep9";
			resources.ApplyResources(this.mitLine_Sep9, "mitLine_Sep9");
			// 
			// mitLine_Zoom
			// 
			this.mitLine_Zoom.Image = global::Hydrocom6.Properties.Resources.Zoom;
			this.mitLine_Zoom.Name = "mitLine_Zoom";
			resources.ApplyResources(this.mitLine_Zoom, "mitLine_Zoom");
			this.mitLine_Zoom.Click += new System.EventHandler(this.v_ZoomFunction_Click);
			// 
			// mitLine_ZoomUndo
			// 
			this.mitLine_ZoomUndo.Image = global::Hydrocom6.Properties.Resources.ZoomIn;
			this.mitLine_ZoomUndo.Name = "mitLine_ZoomUndo";
			resources.ApplyResources(this.mitLine_ZoomUndo, "mitLine_ZoomUndo");
			this.mitLine_ZoomUndo.Click += new System.EventHandler(this.v_ZoomUndo_Click);
			// 
			// motLine_Sep10
			// 
			this.motLine_Sep10.Name = "motLine_Sep10";
			resources.ApplyResources(this.motLine_Sep10, "motLine_Sep10");
			// 
			// mitLine_Help
			// 
			this.mitLine_Help.Image = global::Hydrocom6.Properties.Resources.Help;
			this.mitLine_Help.Name = "mitLine_Help";
			resources.ApplyResources(this.mitLine_Help, "mitLine_Help");
			this.mitLine_Help.Click += new System.EventHandler(this.v_Help_Click);
			// 
			// conHisto
			// 
			this.conHisto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitHisto_Format,
            this.mitHisto_Sep1,
            this.mitHisto_SaveAs,
            this.mitHisto_SavePDF,
            this.mitHisto_Sep6,
            this.mitHisto_Print,
            this.mitHisto_Copy,
            this.mitHisto_Sep2,
            this.mitHisto_Undo,
            this.mitHisto_Original,
            this.mitHisto_ResetScale,
            this.mitHisto_Sep3,
            this.mitHisto_Add,
            this.mitHisto_Delete,
            this.mitHisto_Sep4,
            this.mitHisto_ClearContent,
            this.mitHisto_Sep5,
            this.mitHisto_Help});
			this.conHisto.Name = "conHisto";
			resources.ApplyResources(this.conHisto, "conHisto");
			// 
			// mitHisto_Sep1
			// 
			this.mitHisto_Sep1.Name = "mitHisto_Sep1";
			resources.ApplyResources(this.mitHisto_Sep1, "mitHisto_Sep1");
			// 
			// mitHisto_SaveAs
			// 
			this.mitHisto_SaveAs.Image = global::Hydrocom6.Properties.Resources.SaveAsGraphic;
			this.mitHisto_SaveAs.Name = "mitHisto_SaveAs";
			resources.ApplyResources(this.mitHisto_SaveAs, "mitHisto_SaveAs");
			this.mitHisto_SaveAs.Click += new System.EventHandler(this.v_SaveAsGraphic_Click);
			// 
			// mitHisto_SavePDF
			// 
			this.mitHisto_SavePDF.Image = global::Hydrocom6.Properties.Resources.PDF_Save_16;
			this.mitHisto_SavePDF.Name = "mitHisto_SavePDF";
			resources.ApplyResources(this.mitHisto_SavePDF, "mitHisto_SavePDF");
			this.mitHisto_SavePDF.Click += new System.EventHandler(this.v_SaveAsPDF);
			// 
			// mitHisto_Sep6
			// 
			this.mitHisto_Sep6.Name = "mitHisto_Sep6";
			resources.ApplyResources(this.mitHisto_Sep6, "mitHisto_Sep6");
			// 
			// mitHisto_Print
			// 
			this.mitHisto_Print.Image = global::Hydrocom6.Properties.Resources.Print;
			this.mitHisto_Print.Name = "mitHisto_Print";
			resources.ApplyResources(this.mitHisto_Print, "mitHisto_Print");
			this.mitHisto_Print.Click += new System.EventHandler(this.v_Print_Click);
			// 
			// mitHisto_Copy
			// 
			this.mitHisto_Copy.Image = global::Hydrocom6.Properties.Resources.CopyToClipboard;
			this.mitHisto_Copy.Name = "mitHisto_Copy";
			resources.ApplyResources(this.mitHisto_Copy, "mitHisto_Copy");
			this.mitHisto_Copy.Click += new System.EventHandler(this.v_Copy_Click);
			// 
			// mitHisto_Sep2
			// 
			this.mitHisto_Sep2.Name = "mitHisto_Sep2";
			resources.ApplyResources(this.mitHisto_Sep2, "mitHisto_Sep2");
			// 
			// mitHisto_Undo
			// 
			this.mitHisto_Undo.Image = global::Hydrocom6.Properties.Resources.Undo;
			this.mitHisto_Undo.Name = "mitHisto_Undo";
			resources.ApplyResources(this.mitHisto_Undo, "mitHisto_Undo");
			// 
			// mitHisto_Original
			// 
			this.mitHisto_Original.Image = global::Hydrocom6.Properties.Resources.Original;
			this.mitHisto_Original.Name = "mitHisto_Original";
			resources.ApplyResources(this.mitHisto_Original, "mitHisto_Original");
			this.mitHisto_Original.Click += new System.EventHandler(this.v_Original_Click);
			// 
			// mitHisto_ResetScale
			// 
			this.mitHisto_ResetScale.Image = global::Hydrocom6.Properties.Resources.ResetScale;
			this.mitHisto_ResetScale.Name = "mitHisto_ResetScale";
			resources.ApplyResources(this.mitHisto_ResetScale, "mitHisto_ResetScale");
			this.mitHisto_ResetScale.Click += new System.EventHandler(this.v_ResetScale_Click);
			// 
			// mitHisto_Sep3
			// 
			this.mitHisto_Sep3.Name = "mitHisto_Sep3";
			resources.ApplyResources(this.mitHisto_Sep3, "mitHisto_Sep3");
			// 
			// mitHisto_Delete
			// 
			this.mitHisto_Delete.Image = global::Hydrocom6.Properties.Resources.delete;
			this.mitHisto_Delete.Name = "mitHisto_Delete";
			resources.ApplyResources(this.mitHisto_Delete, "mitHisto_Delete");
			this.mitHisto_Delete.Click += new System.EventHandler(this.v_DeleteElement_Click);
			// 
			// mitHisto_Sep4
			// 
			this.mitHisto_Sep4.Name = "mitHisto_Sep4";
			resources.ApplyResources(this.mitHisto_Sep4, "mitHisto_Sep4");
			// 
			// mitHisto_ClearContent
			// 
			this.mitHisto_ClearContent.Image = global::Hydrocom6.Properties.Resources.ClearContent;
			this.mitHisto_ClearContent.Name = "mitHisto_ClearContent";
			resources.ApplyResources(this.mitHisto_ClearContent, "mitHisto_ClearContent");
			this.mitHisto_ClearContent.Click += new System.EventHandler(this.v_ClearContent_Click);
			// 
			// mitHisto_Sep5
			// 
			this.mitHisto_Sep5.Name = "mitHisto_Sep5";
			resources.ApplyResources(this.mitHisto_Sep5, "mitHisto_Sep5");
			// 
			// mitHisto_Help
			// 
			this.mitHisto_Help.Image = global::Hydrocom6.Properties.Resources.Help;
			this.mitHisto_Help.Name = "mitHisto_Help";
			resources.ApplyResources(this.mitHisto_Help, "mitHisto_Help");
			this.mitHisto_Help.Click += new System.EventHandler(this.v_Help_Click);
			// 
			// conClassification
			// 
			this.conClassification.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitClassification_Format,
            this.mitClassification_Sep1,
            this.mitClassification_SaveAsGraphic,
            this.mitClassification_SaveMWC,
            this.miClassification_SavePDF,
            this.mitClassification_Sep6,
            this.mitClassification_Print,
            this.mitClassification_Copy,
            this.mitClassification_Sep2,
            this.mitClassification_ShowTrackbar,
            this.mitClassification_Sep3,
            this.mitClassification_ClearContent,
            this.mitClassification_Sep4,
            this.mitClassification_Help});
			this.conClassification.Name = "conClassification";
			resources.ApplyResources(this.conClassification, "conClassification");
			// 
			// mitClassification_Format
			// 
			this.mitClassification_Format.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitClassification_Change,
            this.mitClassification_Sep5,
            this.mitClassification_Select});
			this.mitClassification_Format.Image = global::Hydrocom6.Properties.Resources.FormatLoad;
			this.mitClassification_Format.Name = "mitClassification_Format";
			resources.ApplyResources(this.mitClassification_Format, "mitClassification_Format");
			// 
			// mitClassification_Change
			// 
			this.mitClassification_Change.Name = "mitClassification_Change";
			resources.ApplyResources(this.mitClassification_Change, "mitClassification_Change");
			this.mitClassification_Change.Click += new System.EventHandler(this.v_Format_Change);
			// 
			// mitClassification_Sep5
			// 
			this.mitClassification_Sep5.Name = "mitClassification_Sep5";
			resources.ApplyResources(this.mitClassification_Sep5, "mitClassification_Sep5");
			// 
			// mitClassification_Select
			// 
			this.mitClassification_Select.Name = "mitClassification_Select";
			resources.ApplyResources(this.mitClassification_Select, "mitClassification_Select");
			this.mitClassification_Select.Click += new System.EventHandler(this.v_Format_Choose);
			// 
			// mitClassification_Sep1
			// 
			this.mitClassification_Sep1.Name = "mitClassification_Sep1";
			resources.ApplyResources(this.mitClassification_Sep1, "mitClassification_Sep1");
			// 
			// mitClassification_SaveAsGraphic
			// 
			this.mitClassification_SaveAsGraphic.Image = global::Hydrocom6.Properties.Resources.SaveAsGraphic;
			this.mitClassification_SaveAsGraphic.Name = "mitClassification_SaveAsGraphic";
			resources.ApplyResources(this.mitClassification_SaveAsGraphic, "mitClassification_SaveAsGraphic");
			this.mitClassification_SaveAsGraphic.Click += new System.EventHandler(this.v_SaveAsGraphic_Click);
			// 
			// mitClassification_SaveMWC
			// 
			this.mitClassification_SaveMWC.Image = global::Hydrocom6.Properties.Resources.ClassificationSave;
			this.mitClassification_SaveMWC.Name = "mitClassification_SaveMWC";
			resources.ApplyResources(this.mitClassification_SaveMWC, "mitClassification_SaveMWC");
			this.mitClassification_SaveMWC.Click += new System.EventHandler(this.v_SaveAsFile_Click);
			// 
			// miClassification_SavePDF
			// 
			this.miClassification_SavePDF.Image = global::Hydrocom6.Properties.Resources.PDF_Save_16;
			this.miClassification_SavePDF.Name = "miClassification_SavePDF";
			resources.ApplyResources(this.miClassification_SavePDF, "miClassification_SavePDF");
			this.miClassification_SavePDF.Click += new System.EventHandler(this.v_SaveAsPDF);
			// 
			// mitClassification_Sep6
			// 
			this.mitClassification_Sep6.Name = "mitClassification_Sep6";
			resources.ApplyResources(this.mitClassification_Sep6, "mitClassification_Sep6");
			// 
			// mitClassification_Print
			// 
			this.mitClassification_Print.Image = global::Hydrocom6.Properties.Resources.Print;
			this.mitClassification_Print.Name = "mitClassification_Print";
			resources.ApplyResources(this.mitClassification_Print, "mitClassification_Print");
			this.mitClassification_Print.Click += new System.EventHandler(this.v_Print_Click);
			// 
			// mitClassification_Copy
			// 
			this.mitClassification_Copy.Image = global::Hydrocom6.Properties.Resources.CopyToClipboard;
			this.mitClassification_Copy.Name = "mitClassification_Copy";
			resources.ApplyResources(this.mitClassification_Copy, "mitClassification_Copy");
			this.mitClassification_Copy.Click += new System.EventHandler(this.v_Copy_Click);
			// 
			// mitClassification_Sep2
			// 
			this.mitClassification_Sep2.Name = "mitClassification_Sep2";
			resources.ApplyResources(this.mitClassification_Sep2, "mitClassification_Sep2");
			// 
			// mitClassification_ShowTrackbar
			// 
			this.mitClassification_ShowTrackbar.Checked = true;
			this.mitClassification_ShowTrackbar.CheckOnClick = true;
			this.mitClassification_ShowTrackbar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mitClassification_ShowTrackbar.Image = global::Hydrocom6.Properties.Resources.control_equalizer;
			this.mitClassification_ShowTrackbar.Name = "mitClassification_ShowTrackbar";
			resources.ApplyResources(this.mitClassification_ShowTrackbar, "mitClassification_ShowTrackbar");
			this.mitClassification_ShowTrackbar.Click += new System.EventHandler(this.v_ShowTrackbar_Click);
			// 
			// mitClassification_Sep3
			// 
			this.mitClassification_Sep3.Name = "mitClassification_Sep3";
			resources.ApplyResources(this.mitClassification_Sep3, "mitClassification_Sep3");
			// 
			// mitClassification_ClearContent
			// 
			this.mitClassification_ClearContent.Image = global::Hydrocom6.Properties.Resources.ClearContent;
			this.mitClassification_ClearContent.Name = "mitClassification_ClearContent";
			resources.ApplyResources(this.mitClassification_ClearContent, "mitClassification_ClearContent");
			this.mitClassification_ClearContent.Click += new System.EventHandler(this.v_ClearContent_Click);
			// 
			// mitClassification_Sep4
			// 
			this.mitClassification_Sep4.Name = "mitClassification_Sep4";
			resources.ApplyResources(this.mitClassification_Sep4, "mitClassification_Sep4");
			// 
			// mitClassification_Help
			// 
			this.mitClassification_Help.Image = global::Hydrocom6.Properties.Resources.Help;
			this.mitClassification_Help.Name = "mitClassification_Help";
			resources.ApplyResources(this.mitClassification_Help, "mitClassification_Help");
			this.mitClassification_Help.Click += new System.EventHandler(this.v_Help_Click);
			// 
			// timStatusGeneral
			// 
			this.timStatusGeneral.Interval = 5000;
			this.timStatusGeneral.Tick += new System.EventHandler(this.timStatusGeneral_Tick);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.toolStripContainer1);
			this.KeyPreview = true;
			this.Name = "FrmMain";
			this.Tag = "HYDROcom";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.Shown += new System.EventHandler(this.FrmMain_Shown);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.ContentPanel.PerformLayout();
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.splMain.Panel1.ResumeLayout(false);
			this.splMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
			this.splMain.ResumeLayout(false);
			this.panExplorer.ResumeLayout(false);
			this.tacExplorer.ResumeLayout(false);
			this.tabSelection.ResumeLayout(false);
			this.conExplorer.ResumeLayout(false);
			this.tabSearchresults.ResumeLayout(false);
			this.conSearch.ResumeLayout(false);
			this.tabDetails.ResumeLayout(false);
			this.tapDetails.ResumeLayout(false);
			this.conDetails.ResumeLayout(false);
			this.tabStatistics.ResumeLayout(false);
			this.tapStatistics.ResumeLayout(false);
			this.conStatistic.ResumeLayout(false);
			this.grpSearch.ResumeLayout(false);
			this.grpSearch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFirstStart)).EndInit();
			this.stsMain.ResumeLayout(false);
			this.stsMain.PerformLayout();
			this.menMain.ResumeLayout(false);
			this.menMain.PerformLayout();
			this.conFile_Open.ResumeLayout(false);
			this.conFile_Save.ResumeLayout(false);
			this.conDataExchange.ResumeLayout(false);
			this.conExport.ResumeLayout(false);
			this.conFolders.ResumeLayout(false);
			this.conPositions.ResumeLayout(false);
			this.tstMain.ResumeLayout(false);
			this.tstMain.PerformLayout();
			this.tstWork.ResumeLayout(false);
			this.tstWork.PerformLayout();
			this.conFormat.ResumeLayout(false);
			this.conAddElement.ResumeLayout(false);
			this.conOnline.ResumeLayout(false);
			this.conText.ResumeLayout(false);
			this.conPicture.ResumeLayout(false);
			this.conTable.ResumeLayout(false);
			this.conTable.PerformLayout();
			this.conLine.ResumeLayout(false);
			this.conHisto.ResumeLayout(false);
			this.conClassification.ResumeLayout(false);
			this.ResumeLayout(false);

		}
}
