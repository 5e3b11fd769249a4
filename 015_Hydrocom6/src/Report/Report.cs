/*
 * Keeps the layout of one report page: an ordered list of ReportItem objects (pictures, tables,
 * text) and the page settings (orientation, paper format, margins, grid, zoom). Items come from
 * the Create*Item dialogs, from CreateReportItem for on-screen viewer objects, or from Load, and
 * each path goes through AddItem, which applies the zoom, appends the item and selects it. List
 * order is stacking order: FindObject tests from the end, and BringToFront and SentToBack reorder
 * the list. Save writes the page settings and items as XML attributes and elements, and Load reads
 * them back by position, so the two must keep the same order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Hydrocom6.Report
  {
  internal class Report
    {
    #region Eigenschaften + Events

    /// <summary>
    /// Stacking order: later entries are hit first by FindObject, and BringToFront moves the
    /// selection to the end.
    /// </summary>
    private List<ReportItem> items = new List<ReportItem>();

    private bool isLandscape = false;
    private ReportItem selectedItem=null;
    private HTMargins pageMargins = new HTMargins(20, 20, 20, 20);
    private bool showGrid = false;
    private bool useFineGrid = false;
    private double zoomfaktor = 1;
    /// <summary>
    /// Page width divided by height. Only the USLetter setter recomputes it; changing IsLandscape
    /// alone leaves it as it was.
    /// </summary>
    private double aspectratio = 1.414;
    private bool usLetter = false;
    private bool useInches = false;
    /// <summary>
    /// Handed to every editing dialog that the Create*Item methods open.
    /// </summary>
    private List<Control> controlList = new List<Control>();

    internal event ReportItem.ItemEventHandler OnRedraw;
    internal event Hydrocom6.Intern.Viewer.ViewerEventHandler OnShowMessage;

    public bool UseInches
      {
      get
        {
        return useInches;
        }
      set
        {
        useInches = value;

        }
      }

    /// <summary>
    /// Setting this recomputes the aspect ratio from the paper size in millimetres (Letter 216×279,
    /// A4 210×297) and the current isLandscape, so orientation must be set first. For example, A4
    /// portrait gives 210/297 ≈ 0.707 and A4 landscape gives 297/210 ≈ 1.414.
    /// </summary>
    public bool USLetter
      {
      get
        {
        return usLetter;
        }
      set
        {
        usLetter = value;

        if (usLetter)
          {
          if (!isLandscape) aspectratio = (double)216 / (double)279;
          else aspectratio = (double)279 / (double)216;
          }
        else
          {
          if (!isLandscape) aspectratio = (double)210 / (double)297;
          else aspectratio = (double)297 / (double)210;
          }
        }
      }


    public bool ShowGrid
      {
      get
        {
        return showGrid;
        }
      set
        {
        showGrid = value;
        }
      }

    public bool UseFineGrid
      {
      get
        {
        return useFineGrid;
        }
      set
        {
        useFineGrid = value;
        }
      }

    public double Aspectratio 
      {
      get
        {
        return aspectratio;
        }
      set
        {
        aspectratio = value;
        }
      }

    public List<Control> ControlList
      {
      get
        {
        return controlList;
        }
      set
        {
        controlList = value;
        }
      }

    /// <summary>
    /// Pushes the zoom to every item already in the list; items added later receive it in AddItem.
    /// </summary>
    public double Zoomfaktor
      {
      set
        {
        zoomfaktor = value;
        foreach (ReportItem ri in items) ri.Zoomfaktor = zoomfaktor;
        }
      get
        {
        return zoomfaktor;
        }
      }
    public List<ReportItem> Items
      {
      set
        {
        items = value;
        }
      get
        {
        return items;
        }
      }


    public bool IsLandscape
      {
      set
        {
        isLandscape = value;
        }
      get
        {
        return isLandscape;
        }
      }

    public ReportItem SelectedItem
      {
      get
        {
        return selectedItem;
        }
      set
        {
        selectedItem = value;
        }
      }

    public HTMargins PageMargins
      {
      get
        {
        return pageMargins;
        }
      set
        {
        pageMargins = value;
        }
      }



    #endregion

    internal Report()
      {
      }

    /// <summary>
    /// Arrow keys nudge the selection by one unit. PageDown, PageUp, Home and End snap it to the
    /// bottom, top, left and right margin, and F6 centres it horizontally. Page extents are in
    /// millimetres, with width and height swapped in landscape. For example, on A4 portrait with a
    /// bottom margin of 20, an item 50 high gets Y = 297 − 20 − 50 = 227.
    /// </summary>
    internal void MoveByKey(Keys k)
      {
      if (SelectedItem == null) return;
      bool issomethingToDo = false;

      // The bounds before the move, which CalculateDragRectangle needs to compare against the new
      // ones.
      Rectangle lastR = new Rectangle(selectedItem.X, selectedItem.Y, selectedItem.Width, selectedItem.Height);

      if (k == Keys.Down) { selectedItem.Y += 1; issomethingToDo = true; }
      if (k == Keys.Up) { selectedItem.Y -= 1; issomethingToDo = true; }
      if (k == Keys.Left) { selectedItem.X -= 1; issomethingToDo = true; }
      if (k == Keys.Right) { selectedItem.X += 1; issomethingToDo = true; }

      if (k == Keys.Next)
        {
        if (IsLandscape)
          {
          if (!usLetter) selectedItem.Y = 210 - (int)pageMargins.Bottom - selectedItem.Height;
          else selectedItem.Y = 216 - (int)pageMargins.Bottom - selectedItem.Height;
          }
        else
          {
          if (!usLetter) selectedItem.Y = 297 - (int)pageMargins.Bottom - selectedItem.Height;
          else selectedItem.Y = 279 - (int)pageMargins.Bottom - selectedItem.Height;


          }
        issomethingToDo = true;
        }

      if (k == Keys.Prior) { selectedItem.Y = (int)pageMargins.Top; issomethingToDo = true; }

      if (k == Keys.Home) { selectedItem.X = (int)pageMargins.Left; issomethingToDo = true; }
      if (k == Keys.End)
        {
        if (IsLandscape)
          {
          if (!usLetter) selectedItem.X = 297 - (int)pageMargins.Right - selectedItem.Width;
          else selectedItem.X = 279 - (int)pageMargins.Right - selectedItem.Width;
          }
        else
          {
          if (!usLetter) selectedItem.X = 210 - (int)pageMargins.Right - selectedItem.Width;
          else selectedItem.X = 216 - (int)pageMargins.Right - selectedItem.Width;
          }
        issomethingToDo = true;
        }

      // Centring uses half the page width and integer division. For example, on A4 portrait an
      // item 60 wide gets X = 105 − 30 = 75; 148 and 139 are the halves of 297 and 279 for
      // landscape.
      if (k == Keys.F6)
        {
        if (isLandscape)
          {
          if (!usLetter) selectedItem.X = 148 - (selectedItem.Width / 2);
          else selectedItem.X = 139 - (selectedItem.Width) / 2;
          }
        else
          {
          if (!usLetter) selectedItem.X = 105 - (selectedItem.Width / 2);
          else selectedItem.X = 108 - (selectedItem.Width / 2);
          }
        issomethingToDo = true;
        }


      // Both recalculations run for any key, but OnRedraw fires only when one of the keys above
      // matched.
      selectedItem.CalculateByZoom();
      selectedItem.CalculateDragRectangle(lastR);
      if (issomethingToDo) if (OnRedraw != null) OnRedraw(new ItemEventArgs(this, selectedItem.DrawArea));

      }

    /// <summary>
    /// The new box starts at X = left margin and Y = bottom-margin value, 100×20. It is added and
    /// redrawn only when the dialog returns OK; on cancel it is dropped and null is returned.
    /// </summary>
    internal ReportItem CreateTextItem()
      {
      Rectangle r = new Rectangle((int)pageMargins.Left, (int)pageMargins.Bottom, 100, 20);
      ReportText text = new ReportText(zoomfaktor, r);      
      // The item receives a delegate built from the handlers attached to this report at this
      // moment; handlers added to the report later do not reach this item.
      text.OnRedraw += new ReportItem.ItemEventHandler(OnRedraw);
      FrmText frm = new FrmText(ControlList, text, IsLandscape, useInches);
      // Lets the dialog report messages through this report's OnShowMessage subscribers.
      frm.OnShowMessage+=new Hydrocom6.Intern.Viewer.ViewerEventHandler (OnShowMessage);
      if (frm.ShowDialog() == DialogResult.OK)
        {
        AddItem(text);
        text.CalculateByZoom();
        if (OnRedraw != null) OnRedraw(new ItemEventArgs(this, text.Area));
        return text;
        }
      else return null;
      }

    internal ReportItem CreateTableItem()
      {
      Rectangle r = new Rectangle((int)pageMargins.Left, (int)pageMargins.Bottom, 100, 100);
      ReportTable table = new ReportTable(zoomfaktor, r);
      table.OnRedraw += new ReportItem.ItemEventHandler(OnRedraw);

      FrmTable frm = new FrmTable(ControlList, table, IsLandscape, useInches);
      if (frm.ShowDialog() == DialogResult.OK)
        {
        // The type is set to Table after the dialog closes, whatever the dialog left in it.
        table.TypeOfViewer = ReportItem.ViewerType.Table;
        table.CalculateByZoom();
        if (OnRedraw != null) OnRedraw(new ItemEventArgs(this, table.Area));
        AddItem(table);
        return table;
        }
      else return null;
      }

    /// <summary>
    /// vt becomes the picture's viewer type. Unlike the text path, CalculateByZoom runs here before
    /// AddItem applies the zoom.
    /// </summary>
    internal ReportItem CreatePictureItem(ReportItem.ViewerType vt)
      {
      Rectangle r = new Rectangle((int)pageMargins.Left, (int)pageMargins.Bottom, 100, 100);
      ReportPicture picture = new ReportPicture(zoomfaktor, r, vt);

      picture.OnRedraw += new ReportItem.ItemEventHandler(OnRedraw);


      FrmPicture frm = new FrmPicture(ControlList, picture, IsLandscape, useInches);
      if (frm.ShowDialog() == DialogResult.OK)
        {
        picture.CalculateByZoom();       
        AddItem(picture);
        if (OnRedraw != null) OnRedraw(new ItemEventArgs(this, picture.Area));
        return picture;
        }
      else return null;
      }

    /// <summary>
    /// Clears every selection, gives the item the report zoom, appends it on top and makes it the
    /// only selected item.
    /// </summary>
    internal void AddItem(ReportItem ri)
      {
      DeselectAllItems();
      ri.Zoomfaktor = Zoomfaktor;
      Items.Add(ri);
      ri.IsSelected = true;
      SelectedItem = ri;
      }

    /// <summary>
    /// Turns a viewer object into a report item: histogram, line, picture and classification
    /// viewers become a ReportPicture that carries the viewer's image. Table and text viewers
    /// become a ReportTable or ReportText that keeps the viewer. The bool parameter only sets
    /// HoldAspectratio. Any other object yields null without adding anything, though every
    /// selection has already been cleared.
    /// </summary>
    internal ReportItem CreateReportItem(Rectangle r, object item, bool aspectratio)
      {
      DeselectAllItems();

      if (item is Hydrocom6.Intern.ViewerHisto || item is Hydrocom6.Intern.ViewerLine || item is Hydrocom6.Intern.ViewerPicture || item is Hydrocom6.Intern.ViewerClassifikation)
        {
        // Created as Histo and then retyped by whichever branch below matches.
        ReportPicture p = new ReportPicture(zoomfaktor, r, ReportItem.ViewerType.Histo);
        p.HoldAspectratio = aspectratio;

        if (item is Hydrocom6.Intern.ViewerHisto)
          {
          Hydrocom6.Intern.ViewerHisto h = (Hydrocom6.Intern.ViewerHisto)item;
          p.TypeOfViewer = ReportItem.ViewerType.Histo;
          p.Image = (Bitmap)h.GetImage();
          }
        if (item is Hydrocom6.Intern.ViewerLine)
          {
          Hydrocom6.Intern.ViewerLine l = (Hydrocom6.Intern.ViewerLine)item;
          p.TypeOfViewer = ReportItem.ViewerType.Chart;
          p.Image = (Bitmap)l.GetImage();
          }

        if (item is Hydrocom6.Intern.ViewerPicture)
          {
          Hydrocom6.Intern.ViewerPicture h = (Hydrocom6.Intern.ViewerPicture)item;
          p.TypeOfViewer = ReportItem.ViewerType.Picture;
          p.Image = (Bitmap)h.Image;
          }

        if (item is Hydrocom6.Intern.ViewerClassifikation)
          {
          Hydrocom6.Intern.ViewerClassifikation h = (Hydrocom6.Intern.ViewerClassifikation)item;
          p.TypeOfViewer = ReportItem.ViewerType.Classification;
          p.Image = h.Image;
          }

        p.OnRedraw += new ReportItem.ItemEventHandler(OnRedraw);
        AddItem(p);
        return p;
        }

      if (item is Hydrocom6.Intern.ViewerTable)
        {
        ReportTable r2 = new ReportTable(zoomfaktor, r);
        r2.HoldAspectratio = aspectratio;
        r2.OnRedraw += new ReportItem.ItemEventHandler(OnRedraw);
        r2.Viewertable = (Hydrocom6.Intern.ViewerTable)item;
        AddItem(r2);
        return r2;
        }

      if (item is Hydrocom6.Intern.ViewerText)
        {
        ReportText r2 = new ReportText(zoomfaktor, r);
        r2.HoldAspectratio = aspectratio;
        r2.OnRedraw += new ReportItem.ItemEventHandler(OnRedraw);
        // The size is set before Viewertext, because the ReportText setter scales from the current
        // size when HoldAspectratio is on.
        r2.Width = r.Width;
        r2.Height = r.Height;
        r2.Viewertext = (Hydrocom6.Intern.ViewerText)item;
        AddItem(r2);
        return r2;
        }

      return null;
      }

    /// <summary>
    /// Walks from the last item to the first so the topmost item containing the mouse point wins;
    /// returns null when none contains it.
    /// </summary>
    internal object FindObject(MouseEventArgs e)
      {
      object searched = null;
      Point p = new Point(e.X, e.Y);
      for (int i = Items.Count - 1; i >= 0; i--)
        {
        ReportItem r = Items[i];
        if (r.Contains(p)) return r;
        }
      return searched;
      }

    internal void DeselectAllItems()
      {
      foreach (ReportItem r in Items) r.IsSelected = false;
      }

    /// <summary>
    /// Moving the selection to the end of the list puts it on top of the stacking order.
    /// </summary>
    internal void BringToFront()
      {
      if (SelectedItem == null) return;
      Items.Remove(SelectedItem);
      Items.Add(SelectedItem);
      }

    /// <summary>
    /// Rebuilds the list with the selection first, followed by the other items in their previous
    /// order.
    /// </summary>
    internal void SentToBack()
      {
      if (SelectedItem == null) return;
      Items.Remove(SelectedItem);
      ReportItem[] items2=new ReportItem[Items.Count];
      Items.CopyTo(items2);
      Items.Clear();
      Items.Add(SelectedItem);
      foreach (ReportItem r in items2) Items.Add(r);
      }



    /// <summary>
    /// Errors are shown through HTErrorHandler rather than rethrown; the writer is closed on either
    /// path.
    /// </summary>
    internal void Save(String filename)
      {
      XmlTextWriter writer=null;
      try
        {
        // Folder handed to each item's Save: if the derived name does not end in a backslash, it
        // becomes a subfolder of ArchivFolder.
        string FileFolder = Utils.GetFilenameOnly(filename, false);
        if (!FileFolder.EndsWith("\\")) FileFolder = Hydrocom6.Intern.General.ArchivFolder + FileFolder + "\\";

        // The file is written as UTF-16 (Encoding.Unicode).
        writer = new XmlTextWriter(filename, System.Text.Encoding.Unicode);
        writer.WriteStartElement("Report");
        // Attribute order matters: Load reads Landscape through UseInches by position 1 to 9.
        writer.WriteAttributeString("Version", Hydrocom6.Intern.General.Versionnumber.ToString());
        writer.WriteAttributeString("Landscape", isLandscape.ToString());
        writer.WriteAttributeString("ShowGrid", showGrid.ToString());
        writer.WriteAttributeString("FineGrid", useFineGrid.ToString());
        writer.WriteAttributeString("USLetter", usLetter.ToString());
        writer.WriteAttributeString("Bottom", pageMargins.Bottom.ToString());
        writer.WriteAttributeString("Top", pageMargins.Top.ToString());
        writer.WriteAttributeString("Left", pageMargins.Left.ToString());
        writer.WriteAttributeString("Right", pageMargins.Right.ToString());        
        writer.WriteAttributeString("UseInches", useInches.ToString());

        for (int i = 0; i < Items.Count; i++)
          {
          ReportItem ri = Items[i];

          writer.WriteStartElement("ReportItem");
          writer.WriteAttributeString("Index", i.ToString());
          writer.WriteAttributeString("Type", ri.TypeOfViewer.ToString());
          // The item writes its own child elements. For text items the Font and Text elements
          // follow, and Load expects them at child positions 3 and 4.
          ri.Save(writer, FileFolder, i);
          if (ri.TypeOfViewer == ReportItem.ViewerType.Text)
            {
            ReportText text = (ReportText)ri;
            writer.WriteElementString("Font", text.TextFont.Name);
            writer.WriteElementString("Text", text.Text);
            }
          writer.WriteEndElement();
          }
        // Closes the Report root element.
        writer.WriteFullEndElement();
        writer.Flush();
        writer.Close();
        if (OnShowMessage != null) OnShowMessage(this, new Intern.ViewerElementArgs(Resources.RMain.PropertiesSaved));
        }
      catch (Exception exc)
        {
        if (writer != null) writer.Close();
        Hydrocom6.Intern.HTErrorHandler.Show(exc);
        }
      
      }

    /// <summary>
    /// Items are appended to the existing list, not swapped in, and go through AddItem in file
    /// order, so the stacking order is kept and the last loaded item ends up selected. Errors are
    /// shown, not rethrown.
    /// </summary>
    internal void Load(String filename)
      {
      XmlReader reader=null;
      try
        {
        
        string FileFolder = Utils.GetFilenameOnly(filename, false);
        if (!FileFolder.EndsWith("\\")) FileFolder = Hydrocom6.Intern.General.ArchivFolder + FileFolder + "\\";


        XmlDocument doc=new XmlDocument();

        // The whole file is loaded into doc, then the root element is read again as a node through
        // a separate XmlReader.
        doc.Load(filename);
        reader = XmlReader.Create(filename);

        XmlNode reportNode = doc.ReadNode(reader);
        // Attributes are read by position, skipping 0 (Version).
        isLandscape = Convert.ToBoolean(reportNode.Attributes[1].InnerText);
        showGrid = Convert.ToBoolean(reportNode.Attributes[2].InnerText);
        UseFineGrid = Convert.ToBoolean(reportNode.Attributes[3].InnerText);
        // The count checks accept shorter files. A file whose last attribute is USLetter keeps the
        // current margins and UseInches. USLetter goes through the property so the aspect ratio is
        // recomputed with the orientation loaded above.
        if (reportNode.Attributes.Count > 4) USLetter = Convert.ToBoolean(reportNode.Attributes[4].InnerText);
        if (reportNode.Attributes.Count > 5)
          {
          pageMargins.Bottom = Convert.ToInt32(reportNode.Attributes[5].Value);
          pageMargins.Top = Convert.ToInt32(reportNode.Attributes[6].Value);
          pageMargins.Left = Convert.ToInt32(reportNode.Attributes[7].Value);
          pageMargins.Right = Convert.ToInt32(reportNode.Attributes[8].Value);
          useInches = Convert.ToBoolean(reportNode.Attributes[9].Value);
          }
        foreach (XmlNode ri in reportNode.ChildNodes)
          {
          // Child 0 of an item holds x, y, width, height and a colour name. That colour is applied
          // only to text items, as their background.
          int index = Convert.ToInt32(ri.Attributes[0].InnerText);
          ReportItem.ViewerType vt = ReportItem.GetViewertype(ri.Attributes[1].InnerText);
          XmlNode rectNode = ri.ChildNodes[0];
          int x = Convert.ToInt32(rectNode.Attributes[0].InnerText);
          int y = Convert.ToInt32(rectNode.Attributes[1].InnerText);
          int w = Convert.ToInt32(rectNode.Attributes[2].InnerText);
          int h = Convert.ToInt32(rectNode.Attributes[3].InnerText);
          Color c1 = Color.FromName(rectNode.Attributes[4].InnerText);
          Rectangle r = new Rectangle(x, y, w, h);

          if (vt == ReportItem.ViewerType.Histo || vt == ReportItem.ViewerType.Picture || vt == ReportItem.ViewerType.Chart || vt == ReportItem.ViewerType.Classification)
            {
            ReportPicture rp = new ReportPicture(zoomfaktor, r, vt);
            rp.OnRedraw += new ReportItem.ItemEventHandler(OnRedraw);
            rectNode = ri.ChildNodes[1];
            rp.FrameColor = Color.FromName(rectNode.Attributes[0].InnerText);
            rp.FrameWidth = Convert.ToInt32(rectNode.Attributes[1].InnerText);
            rectNode = ri.ChildNodes[2];
            string imagname = rectNode.Attributes[0].InnerText;
            
            // The stored width and height are restored after the Image assignment, so the saved
            // size holds whatever that assignment changes.
            int iww = rp.Width;
            int ihh = rp.Height;
            rp.Image = (Bitmap)Utils.GetImageFromString(imagname);
            rp.Height = ihh;
            rp.Width = iww;
            AddItem(rp);
            }
          else if (vt == ReportItem.ViewerType.Table)
            {
            ReportTable rp = new ReportTable(zoomfaktor, r);
            rp.OnRedraw += new ReportItem.ItemEventHandler(OnRedraw);
            rectNode = ri.ChildNodes[1];
            rp.FrameColor = Color.FromName(rectNode.Attributes[0].InnerText);
            rp.FrameWidth = Convert.ToInt32(rectNode.Attributes[1].InnerText);
            rectNode = ri.ChildNodes[2];
            string imagname = rectNode.Attributes[0].InnerText;
            rp.Image = (Bitmap)Utils.GetImageFromString(imagname);
            AddItem(rp);
            }
          else if (vt == ReportItem.ViewerType.Text)
            {
            ReportText rt = new ReportText(zoomfaktor, r);
            rt.OnRedraw += new ReportItem.ItemEventHandler(OnRedraw);
            rectNode = ri.ChildNodes[1];
            rt.FrameColor = Color.FromName(rectNode.Attributes[0].InnerText);
            rt.FrameWidth = Convert.ToInt32(rectNode.Attributes[1].InnerText);
            rt.BackgroundColor = c1;
            rectNode = ri.ChildNodes[3];
            // Only the font name is stored, so loaded text always starts at size 12.
            rt.TextFont = new Font(rectNode.InnerText, 12);
            rectNode = ri.ChildNodes[4];
            rt.Text = rectNode.InnerText;
            AddItem(rt);
            }
          }
          reader.Close();
        }
      catch (Exception exc)
        {
        Hydrocom6.Intern.HTErrorHandler.Show(exc);
        }
      }
    }
  }
