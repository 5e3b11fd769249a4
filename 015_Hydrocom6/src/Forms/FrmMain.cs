/*
 * Holds the main window's state and the controls it works with. The state is a workstatus object,
 * a log stream with its trace listener, the viewer and instrument back ends, and the tree node and
 * print text last in use. The controls are main menus, context menus, two tool strips, status
 * fields, explorer tabs and list views. These fields only declare references, so each keeps its
 * default value until it is assigned. Many commands appear under the same name as a main-menu
 * item, a context-menu item and a tool button, each a separate object.
 */
using System.Diagnostics;                    
using System.Drawing.Drawing2D;                  
using System.Security.Cryptography;
using System.Drawing.Imaging;      
using System.Drawing.Text;         
using System.IO;                               
using System.Management;                       
using System.Windows.Forms;                    
using System.Threading;                                   
using HTClassification;
using HTOnOffDisplay;
using static Hydrocom6.Intern.General;                       
using MWCLibrary;
using Newtonsoft.Json;
using PdfSharp.Drawing;
using ZedGraph;

namespace Hydrocom6.Forms
{
    //==========================================================================
    /// <summary>
    /// Hauptfenster des Hydrocom-Programms
    /// </summary>
    public partial class FrmMain:Form
    {
        //Variablendefinition---------------------------------------------------

        private Workstatus      workstatus;                      //Immer mitzuführende Daten
        /// <summary>
        /// If the listener writes into this stream, the stream has to stay open as long as the
        /// listener is registered, because every trace write goes straight through to it.
        /// </summary>
        private Stream          logFile;                         //Zur Produktion eines Logfiles
        /// <summary>
        /// A TextWriterTraceListener gets output only after it is added to Trace.Listeners or
        /// Debug.Listeners, and buffered text reaches the stream on Flush or when Trace.AutoFlush
        /// is set.
        /// </summary>
        private TextWriterTraceListener listener;                //Dto
        /// <summary>
        /// Type name written relative to the enclosing namespace, so Intern resolves under
        /// Hydrocom6 without a using directive.
        /// </summary>
        private Intern.Viewer   viewer;                          //Unterbau des Viewer-Fensters
        /// <summary>
        /// Needs the Intern.Instrument prefix because Instrument is both a namespace and the type
        /// name inside it; a bare Instrument would name the namespace.
        /// </summary>
        private Intern.Instrument.Instrument instrument;                //Unterbau des Instrument-Fensters

        /// <summary>
        /// The MenuStrip set as the form's MainMenuStrip gets Alt-key activation and MDI menu
        /// merging; other strips do not.
        /// </summary>
        private MenuStrip       menMain;
        /// <summary>
        /// Top-level items keep their commands in DropDownItems; disabling a top item makes its
        /// whole drop-down unreachable without touching the children's Enabled values.
        /// </summary>
        private ToolStripMenuItem mitFile;
        private ToolStripMenuItem mitProcessing;
        private ToolStripMenuItem mitView;
        private ToolStripMenuItem mitInstruments;
        private ToolStripMenuItem miExtrasLanguage;
        private ToolStripMenuItem mitViewer;
        private ToolStripMenuItem mitReport;
        private ToolStripMenuItem mitHelp;
        /// <summary>
        /// Toggle items; when CheckOnClick is set, Checked flips on each click before the Click
        /// handler runs, so the handler reads the new state.
        /// </summary>
        private ToolStripMenuItem mitView_Symbolbar;
        private ToolStripMenuItem mitView_Statusbar;

        /// <summary>
        /// Separators carry no command and only group neighbouring items; a visible separator stays
        /// even when every item next to it is hidden.
        /// </summary>
        private ToolStripSeparator mitView_Sep1;
        private ToolStripMenuItem mitView_FileSelection;

        /// <summary>
        /// Connect and disconnect are separate items, so their Enabled states are independent and
        /// each has to be set on its own.
        /// </summary>
        private ToolStripMenuItem mitConnect;
        private ToolStripMenuItem mitDisconnect;

        private ToolStripSeparator    mitInstrument_Sep1;
        private ToolStripMenuItem     mitOptions;
        private ToolStripSeparator    mitInstrument_Sep2;
        private ToolStripMenuItem     mitReadMemory;
        /// <summary>
        /// Separate from tbuOnlineMode further down; the two share no state unless code copies it
        /// between them.
        /// </summary>
        private ToolStripMenuItem     mitOnlineMode;
        private ToolStripSeparator    mitInstrument_Sep4;
        private ToolStripMenuItem     mitConfigRS485;
        private ToolStripMenuItem     mitLinearisation;
        private ToolStripSeparator    mitInstrument_Sep5;
        private ToolStripMenuItem     mitDeviceParameter;
        private ToolStripMenuItem     mitDeviceList;
        private ToolStripSeparator    mitInstrument_Sep6;
        private ToolStripMenuItem     mitInstrumentHelp;
        
        /// <summary>
        /// Menu counterpart of the tbuExtrasDataexchange split button; both are separate objects.
        /// </summary>
        private ToolStripMenuItem     mitExtras_Dataexchange;
        private ToolStripSeparator    mitExtras_Sep8;
        private ToolStripMenuItem     mitExtras_Folder;
        private ToolStripSeparator    mitExtras_Sep9;
        private ToolStripMenuItem     mitExtras_Language;
        private ToolStripSeparator    mitExtras_Sep10;
        private ToolStripMenuItem     mitExtras_Licence;
        private ToolStripSeparator    mitExtras_Sep11;
        private ToolStripMenuItem     mitExtras_Options;
        private ToolStripSeparator    mitExtras_Sep12;
        private ToolStripMenuItem     mitExtras_Help;

        private ToolStripMenuItem     mitViewer_Undo;
        private ToolStripSeparator    mitViewer_Sep1;
        private ToolStripMenuItem     mitViewer_Delete;
        private ToolStripMenuItem     mitViewer_Clearcontent;
        private ToolStripSeparator    mitViewer_Sep2;
        private ToolStripMenuItem     mitViewer_Line;
        private ToolStripMenuItem     mitViewer_LineConfig;
        private ToolStripSeparator    mitViewer_Sep3;
        private ToolStripMenuItem     mitViewer_Table;
        private ToolStripMenuItem     mitViewer_TableConfiguration;
        private ToolStripSeparator    mitViever_Sep4;
        private ToolStripMenuItem     mitViewer_Text;
        private ToolStripMenuItem     mitViewer_Picture;
        private ToolStripMenuItem     mitViewer_Histogram;
        private ToolStripSeparator    mitViewer_Sep5;
        private ToolStripMenuItem     mitViewer_Layout;
        private ToolStripSeparator    mitViewer_Sep6;
        private ToolStripMenuItem     mitViewer_Help;
        
        /// <summary>
        /// Help items follow the same separator pattern as the other menus.
        /// </summary>
        private ToolStripMenuItem     mitHelp_Show;
        private ToolStripSeparator    mitHelp_Sep1;
        private ToolStripMenuItem     mitHelp_Online;
        private ToolStripSeparator    mitHelp_Sep2;
        private ToolStripMenuItem     mitHelp_Info;
        
        /// <summary>
        /// A ContextMenuStrip opens on right-click only for controls whose ContextMenuStrip
        /// property refers to it; its Opening event can change or cancel the items just before they
        /// are shown.
        /// </summary>
        private ContextMenuStrip      conExplorer;

        private ContextMenuStrip      conSearch;
        private ToolStripMenuItem     mitSearch_Delete;
        private ToolStripSeparator    mitSearch_Sep1;
        private ToolStripMenuItem     mitSearch_Help;

        /// <summary>
        /// Same field pattern as conStatistic below: print, copy, group view and help, split by
        /// separators.
        /// </summary>
        private ContextMenuStrip      conDetails;
        private ToolStripMenuItem     mitDetails_Print;
        private ToolStripMenuItem     mitDetails_Copy;
        private ToolStripSeparator    mitDetails_Sep1;
        private ToolStripMenuItem     mitDetails_Groupview;
        private ToolStripSeparator    mitDetails_Sep2;
        private ToolStripMenuItem     mitDetails_Help;

        private ContextMenuStrip      conStatistic;
        private ToolStripMenuItem     mitStatistic_Print;
        private ToolStripMenuItem     mitStatistic_Copy;
        private ToolStripSeparator    mitStatistic_Sep1;
        private ToolStripMenuItem     mitStatistic_Groupview;
        private ToolStripSeparator    mitStatistic_Sep2;
        private ToolStripMenuItem     mitStatistic_Help;

        /// <summary>
        /// Text-view commands; the mitText_ fields declared later (paste, statistics, details,
        /// alignment) count toward this menu only if they are added to its Items.
        /// </summary>
        private ContextMenuStrip      conText;
        private ToolStripMenuItem     mitText_Format;
        private ToolStripSeparator    mitText_Sep1;
        private ToolStripMenuItem     mitText_Print;
        private ToolStripMenuItem     mitText_Copy;
        private ToolStripSeparator    mitText_Sep2;
        private ToolStripMenuItem     mitText_Font;
        private ToolStripSeparator    mitText_Sep3;
        private ToolStripMenuItem     mitText_ClearContent;
        private ToolStripSeparator    mitText_Sep4;
        private ToolStripMenuItem     mitText_Help;

        private ContextMenuStrip      conPicture;
        private ToolStripMenuItem     mitPicture_Format;
        private ToolStripMenuItem     mitPicture_Print;
        private ToolStripMenuItem     mitPicture_Copy;
        private ToolStripSeparator    mitPicture_Sep1;
        private ToolStripMenuItem     mitPicture_Stretch;
        private ToolStripSeparator    mitPicture_Sep2;
        private ToolStripMenuItem     mitPicture_ClearContent;
        private ToolStripSeparator    mitPicture_Sep3;
        private ToolStripMenuItem     mitPicture_Help;

        private ContextMenuStrip      conTable;
        private ToolStripMenuItem     mitTable_Format;
        private ToolStripSeparator    mitTable_Sep1;
        private ToolStripMenuItem     mitTable_Print;
        private ToolStripMenuItem     mitTable_Copy;
        private ToolStripSeparator    mitTable_Sep2;
        private ToolStripMenuItem     mitTable_FilterOptions;
        private ToolStripMenuItem     mitTable_Statistics;
        private ToolStripSeparator    mitTable_Sep4;
        private ToolStripMenuItem     mitTable_Compact;
        private ToolStripSeparator    mitTable_Sep5;
        private ToolStripMenuItem     mitTable_ClearContent;
        private ToolStripSeparator    mitTable_Sep6;
        private ToolStripMenuItem     mitTable_Help;

        /// <summary>
        /// A strip's entries are whatever was added to its Items collection; the order of field
        /// declarations creates no membership, so the mitLine_ and mitHisto_ fields below are tied
        /// to these menus only through their Items.
        /// </summary>
        private ContextMenuStrip      conLine;

        private ContextMenuStrip      conHisto;
        /// <summary>
        /// By name these are explorer items, although they are declared after conHisto; field order
        /// does not place them in that menu.
        /// </summary>
        private ToolStripMenuItem     mitExplorer_ShowAllfolders;
        private ToolStripMenuItem     mitExplorer_ShowCurrentFolder;
        private ToolStripSeparator    mitExplorer_Sep1;
        private ToolStripMenuItem     mitExplorer_Add;
        private ToolStripSeparator    mitExplorer_Sep2;
        private ToolStripMenuItem     mitExplorer_Delete;
        private ToolStripSeparator    motExplorer_Sep3;
        private ToolStripMenuItem     mitExplorer_Help;

        /// <summary>
        /// Four position choices as plain items; ToolStripMenuItem has no radio grouping, so
        /// keeping one choice checked means unchecking the other three.
        /// </summary>
        private ContextMenuStrip      conPositions;
        private ToolStripMenuItem     mitPositions_Top;
        private ToolStripMenuItem     mitPositions_Bottom;
        private ToolStripMenuItem     mitPositions_Left;
        private ToolStripMenuItem     mitPositions_Right;

        /// <summary>
        /// Format commands kept in their own strip, so several tool buttons or menus can open the
        /// same set of items.
        /// </summary>
        private ContextMenuStrip      conFormat;
        private ToolStripMenuItem     mitFormat_New;
        private ToolStripMenuItem     mitFormat_Change;
        private ToolStripSeparator    mitFormat_Sep1;
        private ToolStripMenuItem     mitFormat_Choose;

        private ToolStripMenuItem     mitLine_Format;
        private ToolStripSeparator    mitLine_Sep1;
        private ToolStripMenuItem     mitLine_SaveAsGraphic;
        private ToolStripMenuItem     mitLine_Print;
        private ToolStripMenuItem     mitLine_Copy;
        private ToolStripSeparator    mitLine_Sep2;
        private ToolStripMenuItem     mitLine_Undo;
        private ToolStripMenuItem     mitLine_Original;
        private ToolStripMenuItem     mitLine_ResetScale;
        private ToolStripMenuItem     mitLine_ScaleManual;
        private ToolStripSeparator    mitLine_Sep3;
        private ToolStripSeparator    mitLine_Sep4;
        private ToolStripMenuItem     mitLine_Add;
        private ToolStripMenuItem     mitLine_Delete;
        private ToolStripMenuItem     mitLine_Planing;
        private ToolStripSeparator    mitLine_Sep5;
        private ToolStripMenuItem     mitLine_Spot;
        private ToolStripMenuItem     mitLine_Move;
        private ToolStripMenuItem     mitLine_Difference;
        private ToolStripSeparator    mitLine_Sep6;
        private ToolStripMenuItem     mitLine_ClearContent;
        private ToolStripSeparator    mitLine_Sep8;
        private ToolStripMenuItem     mitLine_Help;

        private ToolStripMenuItem     mitHisto_Format;
        private ToolStripMenuItem     mitHisto_SaveAs;
        private ToolStripMenuItem     mitHisto_Print;
        private ToolStripSeparator    mitHisto_Sep1;
        private ToolStripMenuItem     mitHisto_Copy;
        private ToolStripSeparator    mitHisto_Sep2;
        private ToolStripMenuItem     mitHisto_Undo;
        private ToolStripMenuItem     mitHisto_Original;
        private ToolStripMenuItem     mitHisto_ResetScale;
        private ToolStripSeparator    mitHisto_Sep3;
        private ToolStripMenuItem     mitHisto_Add;
        private ToolStripMenuItem     mitHisto_Delete;
        private ToolStripSeparator    mitHisto_Sep4;
        private ToolStripMenuItem     mitHisto_ClearContent;
        private ToolStripSeparator    mitHisto_Sep5;
        private ToolStripMenuItem     mitHisto_Help;

        private ContextMenuStrip      conFile_Open;
        /// <summary>
        /// Pairs with mitFile_SaveMeasurements and mitFile_SaveArchivs in conFile_Save, so the open
        /// and save menus offer the same two choices.
        /// </summary>
        private ToolStripMenuItem     mitFile_Open_Measurement;          //S. conFile_Save!
        private ToolStripMenuItem     mitFile_Open_Archivs;              //Dto.
        private ToolStripSeparator    toolStripSeparator1;
        private ToolStripMenuItem     mitFile_Open_Format;
        private ToolStripMenuItem     mitFile_Open_Format_Table;
        private ToolStripMenuItem     mitFile_Open_Format_Graphical;

        /// <summary>
        /// Data exchange commands; the import items for TXT, XML and CSV are declared further down
        /// as mitImportTXT, mitImportXML and mitImportCSV.
        /// </summary>
        private ContextMenuStrip      conDataExchange;
        private ToolStripMenuItem     mitDataexchange_Format;
        private ToolStripSeparator    mitDataexchange_Sep1;
        private ToolStripMenuItem     mitDataexchange_Import;
        private ToolStripMenuItem     mitDataexchange_Export;

        private ContextMenuStrip      conFolders;
        private ToolStripMenuItem     mitFolders_Format;
        private ToolStripMenuItem     mitFolders_Archivs;

        /// <summary>
        /// A ToolStripContainer hosts tool strips in its four edge panels around a content panel,
        /// which lets the user drag strips between edges.
        /// </summary>
        private ToolStripContainer    toolStripContainer1;
        /// <summary>
        /// In a StatusStrip, an item with Spring set takes the leftover width, which pushes the
        /// items after it to the right edge.
        /// </summary>
        private StatusStrip           stsMain;
        private ToolStrip             tstMain;
        private ToolStripButton       tbuFileNew;
        private ToolStripButton       tbuFilePrint;           
        /// <summary>
        /// Split button: ButtonClick fires only for the button part, while the arrow opens
        /// DropDownItems.
        /// </summary>
        private ToolStripSplitButton  tbuFileRecent;
        private ToolStripButton       tbuFileExit;
        private ToolStripSeparator    tbuSep1;
        private ToolStripButton       tbuConnect;
        private ToolStripButton       tbuDisconnect;
        private ToolStripButton       tbuOption;
        private ToolStripButton       tbuReadMemory;
        private ToolStripButton       tbuLinearisation;
        private ToolStripButton       tbuDeviceparameter;
        private ToolStripButton       tbuDevicelist;
        private ToolStripSeparator    tbuSep2;
        private ToolStripSplitButton  tbuExtrasDataexchange;
        private ToolStripSplitButton  tbuExtrasFolders;
        private ToolStripButton       tbuExtrasLanguage;
        private ToolStripButton       tbuExtrasLicence;
        private ToolStripButton       tbuExtrasOptions;
        private ToolStripSeparator    tbuSep3;
        private ToolStripButton       tbuViewerUndo;
        private ToolStripButton       tbuViewerDelete;
        private ToolStripButton       tbuViewerClear;
        private ToolStripSplitButton  tbuViewerLinediagram;
        private ToolStripSplitButton  tbuViewerLineconfig;
        private ToolStripSplitButton  tbuViewerTable;
        private ToolStripSplitButton  tbuViewerTableconfig;
        private ToolStripSplitButton  tbuViewerText;
        private ToolStripSplitButton  tbuViewerPicture;
        private ToolStripSplitButton  tbuViewerHistogram;
        private ToolStripSeparator    tbuSep4;
        private ToolStripButton       tbuReport;
        private ToolStripSeparator    tbuSep5;
        /// <summary>
        /// Also a split button, so it too has a separate button part and drop-down arrow.
        /// </summary>
        private ToolStripSplitButton  tbuMainOptions;

        private ContextMenuStrip      conOnline;
        private ToolStripMenuItem     mitOnlineShow;
        private ToolStripMenuItem     mitOnlineConfiguration;
        private ToolStripMenuItem     mitView_Workbar;
        /// <summary>
        /// Split button, like tbuFileSave further down; the open and save buttons can each show a
        /// drop-down of choices.
        /// </summary>
        private ToolStripSplitButton  tbuFileOpen;
        /// <summary>
        /// Second tool strip, separate from tstMain; its visibility can be switched independently,
        /// as mitView_Workbar does by name.
        /// </summary>
        private ToolStrip             tstWork;
        private ToolStripButton       tbuCurrentFolder;
        private ToolStripButton       tbuCalculatedChannel;
        private ToolStripButton       tbuDeleteMeasurement;
        private ToolStripButton       tbuGroupview;
        private ToolStripSeparator    tbuWorkSep1;
        private ToolStripButton       tbuPrint;
        private ToolStripButton       tbuCopy;
        /// <summary>
        /// Split button whose drop-down can hold the same choices as conFormat.
        /// </summary>
        private ToolStripSplitButton  tbuFormat;
        private ToolStripSeparator    tbuWorkSep2;
        private ToolStripButton       tbuStatistic;
        private ToolStripButton       tbuFont;
        private ToolStripButton       tbuStretch;
        private ToolStripSeparator    tbuWorkSep3;
        private ToolStripButton       tbuFilteroptions;
        private ToolStripButton       tbuCompacttable;
        private ToolStripSeparator    tbuWorkSep4;
        private ToolStripButton       tbuSaveAs;
        private ToolStripButton       tbuOriginal;
        private ToolStripButton       tbuResetScale;
        private ToolStripButton       tbuScaleManual;
        /// <summary>
        /// A split button's DropDown can be a ContextMenuStrip such as conAddElement, so one set of
        /// items serves both the button and a context menu.
        /// </summary>
        private ToolStripSplitButton  tbuAddElement;
        private ToolStripSeparator    tbuWorkSep5;
        private ToolStripButton       tbuPlaning;
        private ToolStripButton       tbuSpot;
        private ToolStripButton       tbuMove;
        private ToolStripButton       tbuDifference;
        private ToolStripSeparator    tbuWorkSep6;
        /// <summary>
        /// Split button at the end of the work strip.
        /// </summary>
        private ToolStripSplitButton  tbuWorkoptions;

        private ContextMenuStrip  conAddElement;
        private ToolStripMenuItem mitZGraph_AddElement_Text;
        private ToolStripMenuItem mitZGraph_AddElement_Picture;
        private ToolStripMenuItem mitZGraph_AddElement_Arrow;
        /// <summary>
        /// Two fixed panels; setting SplitterDistance outside the range allowed by Panel1MinSize,
        /// Panel2MinSize and the container size throws.
        /// </summary>
        private SplitContainer splMain;
        private ToolStripMenuItem mitFile_New;
        private ToolStripMenuItem mitFile_Open;
        private ToolStripSeparator sepFile1;
        private ToolStripMenuItem mitFile_Save;
        private ToolStripMenuItem mitFile_Print;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mitFile_RecentMeasurements;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mitFile_Cancel;
        private ToolStripButton tbuViewerLayout;
        private ToolStripButton tbuAllFolder;
        private ToolStripMenuItem mitExtras_UseLogfile;
        private ToolStripSeparator mitExtras_Sep13;
        /// <summary>
        /// Status labels show text and images only; their Text is replaced, not appended, on each
        /// assignment.
        /// </summary>
        private ToolStripStatusLabel mitStatus_Instrument;
        private ToolStripStatusLabel mitStatus_General;
        /// <summary>
        /// A ToolStripProgressBar throws ArgumentOutOfRangeException when Value leaves
        /// Minimum..Maximum; with the defaults 0 and 100, assigning 120 throws, so computed values
        /// have to stay inside the range.
        /// </summary>
        private ToolStripProgressBar mitStatus_Progress;
        /// <summary>
        /// Tab pages for selection, search results, details and statistics; only the selected
        /// page's controls are visible.
        /// </summary>
        private TabControl tacExplorer;
        private TabPage tabSelection;
        private TabPage tabSearchresults;
        private GroupBox grpSearch;
        private TabPage tabDetails;
        private TabPage tabStatistics;
        /// <summary>
        /// One ToolTip component serves many controls, each with its own text set through
        /// SetToolTip; ToolStrip items ignore it and use their own ToolTipText.
        /// </summary>
        private ToolTip totMenu;
        private TextBox txtSearch;
        private Button butSearch;
        /// <summary>
        /// Tree nodes pick their icons through ImageIndex or ImageKey in the ImageList assigned to
        /// the TreeView.
        /// </summary>
        private TreeView trvExplorer;
        /// <summary>
        /// Images are addressed by index or key; an index follows the order of Images, so inserting
        /// an image shifts every later index, and keys avoid that.
        /// </summary>
        private ImageList imlExpXP;
        private TreeView trvCurrentFolder;
        /// <summary>
        /// A ListView shows ColumnHeader texts only in Details view, and subitem i of each row
        /// appears under column i in the order the columns were added.
        /// </summary>
        private ListView livSearch;
        private ColumnHeader colFile;
        private ColumnHeader colFound;
        private ColumnHeader colValue;
        /// <summary>
        /// Two columns, attribute and value, so each row needs exactly one subitem to fill the
        /// value column.
        /// </summary>
        private ListView livDetail;
        private ColumnHeader colAttribute;
        private ColumnHeader colDetailValue;
        /// <summary>
        /// Same two-column layout as the detail list, with function and value.
        /// </summary>
        private ListView livStatistics;
        private ColumnHeader colFunction;
        private ColumnHeader colStatisticValue;
        /// <summary>
        /// Fully qualified, so the field is the Windows Forms label no matter what other imported
        /// namespaces define.
        /// </summary>
        private System.Windows.Forms.Label labDetail;
        private System.Windows.Forms.Label labStatistics;
        /// <summary>
        /// Raises Tick on the UI thread, so its handler may update status controls directly; it
        /// ticks only after Start or Enabled = true, and Interval is in milliseconds, for example
        /// 3000 for three seconds.
        /// </summary>
        private System.Windows.Forms.Timer timStatusGeneral;                 //Statusmeldungen für die Statuszeile
        private ToolStripStatusLabel mitStatus_Explorer;
        /// <summary>
        /// TableLayoutPanel places each child in a cell by row and column; children added beyond
        /// the defined cells follow its GrowStyle.
        /// </summary>
        private TableLayoutPanel tapDetails;
        private TableLayoutPanel tapStatistics;
        private Panel panExplorer;
        private ContextMenuStrip conRecentFiles;
        /// <summary>
        /// Status label separate from the mitExtras_Overwrite menu item; showing the same setting
        /// in both needs both updated.
        /// </summary>
        private ToolStripStatusLabel mitStatus_Overwrite;
        private ToolStripMenuItem mitExtras_Overwrite;
        private ToolStripSeparator mitExtras_Sep14;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem mitFormat_Clear;
        /// <summary>
        /// Two more progress bars with the same Value range rule as mitStatus_Progress; each has
        /// its own Minimum and Maximum.
        /// </summary>
        private ToolStripProgressBar mitStatus_Instrument_Progress;
        private ToolStripProgressBar mitStatus_InstrumentTotal_Progress;
        private ToolStripButton tbuOnlineMode;
        private ToolStripMenuItem mitLineSaveAs;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mitExplorer_DeleteChannel;
        private ToolStripSeparator mitExplorer_Sep6;
        /// <summary>
        /// Starts as null; a node removed from its TreeView can still be reached through this
        /// field, and its TreeView property is then null.
        /// </summary>
        private TreeNode             currentNode;                       //Merken des aktuellen TreeNode
        private ToolStripMenuItem mitImportTXT;
        private ToolStripMenuItem mitImportXML;
        private ToolStripSeparator mitDataExchange_Sep2;
        private ToolStripMenuItem mitTableSaveAs;
        private ToolStripSeparator mitTable_Sep7;
        /// <summary>
        /// Defaults to null until first assigned.
        /// </summary>
        private string printText;                                       //Textstück für Print   
        private ContextMenuStrip conFile_Save;
        private ToolStripMenuItem mitFile_SaveMeasurements;
        private ToolStripMenuItem mitFile_SaveArchivs;
        /// <summary>
        /// Split button, so saving can offer the measurement and archive choices of conFile_Save
        /// from its arrow.
        /// </summary>
        private ToolStripSplitButton tbuFileSave;
        private ToolStripStatusLabel mitStatus_InstrumentInterfacetype;
        private ToolStripMenuItem mitText_Paste;
        private ToolStripMenuItem mitText_Statistics;
        private ToolStripMenuItem mitText_Details;
        private ToolStripSeparator mitView_Sep2;
        private ToolStripSeparator tbuSep7;
        private ToolStripMenuItem mitShowAll;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mitText_AlignLeft;
        private ToolStripMenuItem mitText_AlignMiddle;
        private ToolStripMenuItem mitText_AlignRight;
        private ToolStripMenuItem mitTable_Spot;
        /// <summary>
        /// Redo exists as both a tool button and mitViewer_Redo; each is a separate object whose
        /// Enabled state is set on its own.
        /// </summary>
        private ToolStripButton tbuViewerRedo;
        private ToolStripSeparator tbuSep8;
        /// <summary>
        /// PictureBox; its SizeMode decides whether the image is clipped, stretched, centred or
        /// zoomed.
        /// </summary>
        private PictureBox picFirstStart;
        private ToolStripMenuItem mitViewer_Redo;
        private ToolStripSeparator tbuWork7;
        private ToolStripMenuItem mitExplorer_AddToViewer;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem mitSearch_SendToViewer;
        private ToolStripSeparator mitSerach_Sep2;
        /// <summary>
        /// Classification view commands: format, selection, graphic and PDF output, print, copy,
        /// trackbar toggle, clear and help, plus a save item.
        /// </summary>
        private ContextMenuStrip conClassification;
        private ToolStripMenuItem mitClassification_Format;
        private ToolStripMenuItem mitClassification_Change;
        private ToolStripSeparator mitClassification_Sep5;
        private ToolStripMenuItem mitClassification_Select;
        private ToolStripSeparator mitClassification_Sep1;
        private ToolStripMenuItem mitClassification_SaveAsGraphic;
        private ToolStripMenuItem mitClassification_Print;
        private ToolStripMenuItem mitClassification_Copy;
        private ToolStripSeparator mitClassification_Sep2;
        private ToolStripMenuItem mitClassification_ShowTrackbar;
        private ToolStripSeparator mitClassification_Sep3;
        private ToolStripMenuItem mitClassification_ClearContent;
        private ToolStripSeparator mitClassification_Sep4;
        private ToolStripMenuItem mitClassification_Help;
        private ToolStripMenuItem mitViewer_Classification;
        private ToolStripSplitButton tbuViewerClassification;
        /// <summary>
        /// Tool button counterpart of mitClassification_ShowTrackbar by name; its CheckOnClick and
        /// Checked are set separately.
        /// </summary>
        private ToolStripButton tbuShowSliders;
        private ToolStripSeparator tbuWorkSep8;
        private ToolStripMenuItem mitClassification_SaveMWC;
        private ToolStripSeparator mitClassification_Sep6;
        private ToolStripMenuItem mitViewer_Loupe;
        private ToolStripMenuItem mitViewer_CopyAll;
        /// <summary>
        /// Tool button twin of mitViewer_CopyAll; both are separate objects.
        /// </summary>
        private ToolStripButton tbuViewerCopyAll;
        private ToolStripButton tbuViewerExpand;
        private ToolStripSeparator tbuSep11;
        private ToolStripMenuItem mitExtras_Combine;
        private ToolStripSeparator mitExtras_Sep15;
        /// <summary>
        /// Tool button twin of mitExtras_Combine; their Enabled states are not linked.
        /// </summary>
        private ToolStripButton tbuExtrasCombine;
        private ToolStripMenuItem mitLine_FilterOn;
        private ToolStripSeparator mitLine_Sep9;
        private ToolStripMenuItem mitLine_DifferenceSpot;
        private ToolStripMenuItem mitExplorerEditCalculatedChannel;
        private ToolStripMenuItem mitTable_DecimalHeader;
        /// <summary>
        /// A ToolStripTextBox delivers free text; a decimals count read from it has to be parsed,
        /// for example with int.TryParse, since input such as x arrives unchanged.
        /// </summary>
        private ToolStripTextBox mitTable_Decimals;
        private ToolStripSeparator mitTable_Sep8;
        private ToolStripMenuItem mitLine_SmoothMeasurepoint;
        private ToolStripSeparator mitLine_Sep10;
        private ToolStripMenuItem mitImportCSV;
        private ToolStripMenuItem mitPicture_Zoom;
        private ToolStripMenuItem mitPicture_Center;
        private ToolStripMenuItem mitPicture_Paste;
        /// <summary>
        /// PDF save items appear in the histogram, classification, line and file menus, each its
        /// own object with its own handler.
        /// </summary>
        private ToolStripMenuItem mitHisto_SavePDF;
        private ToolStripSeparator mitHisto_Sep6;
        private ToolStripMenuItem miClassification_SavePDF;
        private ToolStripMenuItem mitLine_SavePDF;
        private ToolStripMenuItem mitFile_SavePDF;
        private ToolStripMenuItem mitLine_Shapecurve;
        private ToolStripMenuItem mitLine_ShapeCurve_New;
        private ToolStripMenuItem mitLine_Shapecurve_Select;
        private ToolStripSeparator mitLine_Sep11;
        private ToolStripMenuItem welvaliaGetriebeprüfungToolStripMenuItem;
        private ToolStripMenuItem mitZgraph_AddElement_Frame;
        private ToolStripMenuItem mitDeviceMemorySettings;
        private ToolStripMenuItem mitInspection;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem mitFolders_UseSelected;
        private ToolStripMenuItem mitViewer_LinePeldaNex;
        private ToolStripMenuItem mitText_PeldaNex;
        private ToolStripButton tbuViewerPeldaNex;
        private ToolStripMenuItem selectionToolStripMenuItem;
        private ToolStripButton tbuZoom;
        private ToolStripMenuItem mitLine_Zoom;
        private ToolStripSeparator motLine_Sep10;
        private ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// Export choices for six formats; the same six appear again as the mitExportDialog_ items
        /// below, so adding a format means adding it to both sets.
        /// </summary>
        private ContextMenuStrip conExport;
        private ToolStripMenuItem mitExport_Text;
        private ToolStripMenuItem mitExport_CSV;
        private ToolStripMenuItem mitExport_XML;
        private ToolStripMenuItem mitExport_Famos;
        private ToolStripMenuItem mitExport_MWF4;
        private ToolStripSeparator mitExport_Sep1;
        private ToolStripMenuItem mitExport_EasyView;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator mitDataExchange_Sep3;
        /// <summary>
        /// Entry point for the dialog-based export, separate from the direct export items in
        /// conExport.
        /// </summary>
        private ToolStripMenuItem mitDataexchange_Export_Dialog;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem mitExportDialog_TXT;
        private ToolStripMenuItem mitExportDialog_CSV;
        private ToolStripMenuItem mitExportDialog_XML;
        private ToolStripMenuItem mitExportDialog_Famos;
        private ToolStripMenuItem mitExportDialog_MWF4;
        private ToolStripSeparator sepExportDialog1;
        private ToolStripMenuItem mitExportDialog_EasyView;
        private ToolStripMenuItem mitViewHelp;
        private ToolStripMenuItem mitExtras_LicenseActivation;
        /// <summary>
        /// Undo for line zoom, separate from mitLine_Undo and mitViewer_Undo, each a separate
        /// object.
        /// </summary>
        private ToolStripMenuItem mitLine_ZoomUndo;
    }
}
