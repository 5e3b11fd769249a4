/*
 * Holds the placement settings for one viewer element in a split container: the control to show, a
 * context menu, an arbitrary object, a work status and layout values. It also holds undo slots for
 * two panel/control pairs. Nothing here acts on the panels or controls; values are only stored and
 * returned. The defaults are splitter width 2, relation 50, padding 2 and anchor Top, with undo
 * saving on.
 */
namespace Hydrocom6.Intern {
  public class ViewerElementSettings {

    public ViewerElementSettings() {
    }

    /// <summary>
    /// The given panel goes into the first undo panel slot, so UndoPanel1 returns it, while
    /// NewControl stays null.
    /// </summary>
    public ViewerElementSettings(System.Windows.Forms.SplitterPanel parentPanel) {
      this.undoPanel1 = parentPanel;
    }

    /// <summary>
    /// Sets both the first undo panel slot and NewControl; the second panel and both undo controls
    /// stay null until assigned.
    /// </summary>
    public ViewerElementSettings(System.Windows.Forms.SplitterPanel parentPanel, System.Windows.Forms.Control viewerControl) {
      this.undoPanel1 = parentPanel;
      this.newControl = viewerControl;
    }

    private System.Windows.Forms.Control newControl;
    private bool isZapLok;
    private int splitterWidth = 2;
    /// <summary>
    /// The setter does no range check, so any int, including negative or above 100, is kept as
    /// given.
    /// </summary>
    private int elementRelation = 50;
    private General.Workstatus status = General.Workstatus.Linediagram;
    private System.Windows.Forms.ContextMenuStrip contextMenu = null;
    private object defObject = null;
    /// <summary>
    /// AnchorStyles is a flags enum, so several sides can be combined; the default is Top alone.
    /// </summary>
    private System.Windows.Forms.AnchorStyles location = System.Windows.Forms.AnchorStyles.Top;
    private int paddingSize = 2;
    /// <summary>
    /// True by default, so every constructor yields settings with undo saving on until a caller
    /// clears it.
    /// </summary>
    private bool saveForUndo = true;

    private System.Windows.Forms.Control undoControl1 = null;
    private System.Windows.Forms.SplitterPanel undoPanel1 = null;
    private System.Windows.Forms.SplitterPanel undoPanel2 = null;
    private System.Windows.Forms.Control undoControl2 = null;

    public bool IsZapLok {
      get => this.isZapLok;
      set {
        if (this.isZapLok != value) {
          this.isZapLok = value;
        }
      }
    }

    public System.Windows.Forms.Control NewControl {
      get => this.newControl;
      set => this.newControl = value;
    }

    public System.Windows.Forms.Control UndoControl1 {
      get => this.undoControl1; set => this.undoControl1 = value;
    }

    public System.Windows.Forms.Control UndoControl2 {
      get => this.undoControl2; set => this.undoControl2 = value;
    }

    public System.Windows.Forms.SplitterPanel UndoPanel2 {
      get => this.undoPanel2; set => this.undoPanel2 = value;
    }

    public System.Windows.Forms.SplitterPanel UndoPanel1 {
      get => this.undoPanel1; set => this.undoPanel1 = value;
    }

    public int PaddingSize {
      get => this.paddingSize;
      set => this.paddingSize = value;
    }

    public System.Windows.Forms.AnchorStyles Location {
      get => this.location;
      set => this.location = value;
    }

    /// <summary>
    /// Untyped and unchecked: the setter stores the reference exactly as passed, including null.
    /// </summary>
    public object DefObject {
      get => this.defObject;
      set => this.defObject = value;
    }

    public System.Windows.Forms.ContextMenuStrip ContextMenu {
      get => this.contextMenu;
      set => this.contextMenu = value;
    }

    public General.Workstatus Status {
      get => this.status;
      set => this.status = value;
    }

    public int ElementRelation {
      get => elementRelation;
      set => elementRelation = value;
    }

    public int SplitterWidth {
      get => this.splitterWidth;
      set => this.splitterWidth = value;
    }

    public bool SaveForUndo {
      get => this.saveForUndo;
      set => this.saveForUndo = value;
    }
  }
}
