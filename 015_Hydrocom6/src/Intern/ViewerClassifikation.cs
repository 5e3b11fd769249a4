/*
 * Shows a classification as a 3D bar chart by extending the HTClassification control and keeping a
 * Classifications definition in step with it. Data comes in by drag and drop, by the definition
 * dialog or from saved XML, and is turned either into X/Y point pairs for SetData or into a
 * control matrix for SetMatrix. SetSettings copies the definition onto the chart, and GetSettings
 * copies the chart's scales and computed matrix back, so it has to run after SetData. The host
 * application reacts to the events raised here: undo snapshots before a change, progress and
 * status messages, and file and presentation requests. The chart can also be exported to PDF, JPG,
 * MWC, the clipboard or a printer.
 */
using System;using System.Drawing;using System.Windows.Forms;using System.Drawing.Printing;
using HTClassification;using System.IO;
using System.Xml;using Hydrocom6.Data;using Hydrocom6.Forms;using Hydrocom6.Resources;
using System.Text;using PdfSharp;using PdfSharp.Pdf;using PdfSharp.Drawing;
namespace Hydrocom6.Intern
{
	internal class ViewerClassifikation:HTClassification.HTClassification
	{

		//Variables
		Classifications definition=new Classifications();
		/// <summary>
		/// Point pairs last handed to SetData; null when no measurement data is shown.
		/// </summary>
		System.Drawing.PointF[] values=null;
		private string title="";

		/// <summary>
		/// One GroupItem per loaded measurement, each with that measurement's channels; Save walks
		/// this list for MWF data.
		/// </summary>
		Groups groups =new Groups();	///Group structure for ClassificationDefinition
		/// <summary>
		/// Current measurement and channel: a set channel supplies its own X/Y values, a null
		/// channel means the measurement's channels are matched by variable name, and both null
		/// means matrix mode.
		/// </summary>
		private Measurement m;
		private Channel c;

		//Properties
		new public string Title
		{
			// The getter reads the axis title, so it reflects later changes made by SetSettings
			// from definition.Title.
			get{return TAxis.Title;}
			set
			{
				title=value;
				TAxis.Title=value;
			}
		}

		//Events
		internal event DragEventHandler ViewerDragDrop;
		/// <summary>
		/// Events raised toward the host; the ones declared new hide base events of the same name.
		/// </summary>
		internal event System.EventHandler OnBeginAddMeasurement;
		internal event Viewer.ViewerEventHandler OnEndAddMeasurement;
		internal event Measurement.ProgressHandler OnProgressChanged;
		internal event Viewer.ViewerEventHandler OnShowMessage;
		internal event Viewer.CloneEventHandler OnSaveForUndo;
		internal event Viewer.ViewerEventHandler OnLockUndo;
		internal event System.EventHandler OnRemovelastUndo;
		internal event Viewer.ViewerEventHandler OnErrorLoadingMeasurement;
		internal event System.Windows.Forms.KeyEventHandler OnInsertKeyPressed;
		internal event System.EventHandler OnEnter;
		internal new event Viewer.ViewerEventHandler OnAddPresentation;
		internal new event System.EventHandler OnClearContent;
		internal event Viewer.ViewerEventHandler OnFileChanged;

		//Methods
		internal ViewerClassifikation(ContextMenuStrip context):base()
		{
			ContextMenuStrip=context;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Dock=DockStyle.Fill;
			this.AllowDrop=true;
			DragEnter+=new DragEventHandler(ViewerClassifikation_DragEnter);
			DragDrop+=new DragEventHandler(ViewerClassifikation_DragDrop);
			MouseDown+=new MouseEventHandler(ViewerClassifikation_MouseDown);
			KeyDown+=new KeyEventHandler(ViewerClassifikation_KeyDown);
			MouseMove+=new MouseEventHandler(ViewerClassifikation_MouseMove);
			MouseDoubleClick+=new MouseEventHandler(ViewerClassifikation_MouseDoubleClick);
			// The drop constructor hides the scrollbars, while the copy constructor shows them.
			ShowScrollbars=false;
			SetSettings();
			Focus();
		}

		private void ViewerClassifikation_MouseMove(object sender, MouseEventArgs e)
		{
			OnShowMessage?.Invoke(this,new ViewerElementArgs(CurrentObject.ToString()));
		}
		internal ViewerClassifikation(ViewerClassifikation vc):base()
		{
			ContextMenuStrip=vc.ContextMenuStrip;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Dock=DockStyle.Fill;
			this.AllowDrop=true;
			DragEnter+=new DragEventHandler(ViewerClassifikation_DragEnter);
			DragDrop+=new DragEventHandler(ViewerClassifikation_DragDrop);
			MouseDown+=new MouseEventHandler(ViewerClassifikation_MouseDown);
			KeyDown+=new KeyEventHandler(ViewerClassifikation_KeyDown);
			MouseMove+=new MouseEventHandler(ViewerClassifikation_MouseMove);
			MouseDoubleClick+=new MouseEventHandler(ViewerClassifikation_MouseDoubleClick);
			ShowScrollbars=true;
			// Cloned so that the copy's definition can change without touching the source viewer's
			// definition.
			definition=vc.definition.Clone();
			SetSettings();
			if(vc.values!=null)
			{
				// The points are copied into a new array before SetData, so the two viewers do not
				// share one array.
				values=new PointF[vc.values.Length];
				vc.values.CopyTo(values, 0);
				SetData(values.Length,ref values);
			}
			// The copy's list is new, but it holds the same GroupItem entries as the source.
			foreach(GroupItem g in vc.groups.GroupItems)
				groups.GroupItems.Add(g);

			m=vc.m;
			c=vc.c;

			Focus();
		}

		internal void SaveAsPDF()
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.InitialDirectory=General.WorkingFolder;
			sfd.Filter += " (*.PDF)|*.PDF";
			sfd.CheckPathExists=true;
			if(sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				PdfSharp.Pdf.PdfDocument doc = new PdfSharp.Pdf.PdfDocument();
				doc.Info.Creator="HYDROcom6";
				doc.Info.Subject="Created from HYDROcom6 " + General.Versionnumber;

				PdfSharp.Pdf.PdfPage p = new PdfSharp.Pdf.PdfPage();
				doc.AddPage(p);
				XGraphics g = XGraphics.FromPdfPage(p);
				try
				{
					if(Height > Width)
						p.Orientation=PageOrientation.Portrait;
					else
						p.Orientation=PageOrientation.Landscape;

					// s1 is the page's height-to-width ratio and s2 the control's, and comparing
					// them decides which side limits the image. Example: a landscape A4 page of
					// 842×595 points gives s1≈0.707, w=742, h=495; an 800×400 control gives
					// s2=0.5<s1, so the image is 742×371 at (50,50).
					double s1 = p.Height.Point / p.Width.Point;
					double s2 = (double)Height / (double)Width;

					Rectangle r;
					// A 50-point margin on every side leaves the page width and height minus 100
					// for the image.
					int w = (int)(p.Width-100),h=(int)(p.Height-100);
					if(s2<s1)
					{
						r = new Rectangle(50,50,w ,(Height * w) / Width);
					}
					else
					{
						r = new Rectangle(50,50, (Width*h) / this.Height , h);
					}
					g.DrawImage(this.Image,r);
					doc.Save(sfd.FileName);
					if(OnShowMessage !=null)
						OnShowMessage(this,new ViewerElementArgs(RMain.PropertiesSaved,false));
				}
				catch(Exception e)
				{
					HTErrorHandler.Show(e);
				}
				finally
				{
					// The graphics object is released even when saving fails.
					g.Dispose();
				}
			}
		}
		internal void SaveAsMWC()
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter ="MWC (*.MWC)|*.MWC";
			sfd.InitialDirectory=General.WorkingFolder;
			if(sfd.ShowDialog()==System.Windows.Forms.DialogResult.OK)
			{
				MWCReader mwcreader = new MWCReader();
				mwcreader.Definition=definition;
				mwcreader.Save(sfd.FileName); 
				if(OnFileChanged!=null)
					OnFileChanged(this,new ViewerElementArgs(sfd.InitialDirectory));
			}			
		}
		internal void SaveAsGraphic()
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter ="JPG (*.JPG)|*.JPG";
			if(sfd.ShowDialog()==System.Windows.Forms.DialogResult.OK)
			{
				System.Drawing.Bitmap bmp = Image;
				bmp.Save(sfd.FileName);
			}
		}
		internal void Help()
		{
			MessageBox.Show("Hi Hi Hilfe");
		}
		internal void ShowTrackbar() 
		{
			// Each call flips the scrollbar visibility.
			if(ShowScrollbars)
				ShowScrollbars=false;
			else
				ShowScrollbars=true;
		}
		internal void Copy()
		{
			Clipboard.Clear();
			Clipboard.SetData(DataFormats.Bitmap, Image);
			if(OnShowMessage!=null) 
				OnShowMessage(this,new ViewerElementArgs(RMain.ClipboardReady, false));
		}
		internal void DrawClassification(object sender ,PrintPageEventArgs e)
		{
			p_PrintPage(sender,e);
		}
		internal void Print()
		{
			PrintDialog PrintDlg=new PrintDialog();
			PrintDlg.UseEXDialog=true;
			PrintDlg.AllowSelection=true;

			PrintDocument pddoc=new PrintDocument();
			PrintDlg.Document=pddoc;

			///Sets the current orientation (landscape or portrait mode)
			pddoc.DefaultPageSettings.Landscape = General.PrintLandscape;


			if (PrintDlg.ShowDialog() == DialogResult.OK) 
			{
				// The orientation chosen in the dialog is stored back as the new default for the
				// next print.
				General.PrintLandscape=pddoc.DefaultPageSettings.Landscape;
				pddoc.PrintPage+=new PrintPageEventHandler(p_PrintPage);
				if(General.Mainoptions.PrinterUsePreview)
				{
					// With preview enabled, printing happens only when the preview dialog returns
					// OK; the preview window settings are saved either way.
					PrintPreviewDialog dlg=Printer.LoadPrintPreview();
					dlg.Document=pddoc;
					dlg.UseAntiAlias=true;
					if(dlg.ShowDialog()==DialogResult.OK)
					{
						pddoc.Print();	
					}
					Printer.SavePrintPreview(dlg);
				}
				else
					pddoc.Print();
			}
		}

		private void p_PrintPage(object sender, PrintPageEventArgs e)
		{
			HTClassification_Print(sender,e);
		}

		internal void Format_Change()
		{
			// Simulates a left double click, so the definition dialog opens exactly as after a
			// real double click.
			ViewerClassifikation_MouseDoubleClick(this,new MouseEventArgs(MouseButtons.Left,2,0,0,0));
		}
		internal void Format_Clear()
		{
		}
		internal void Format_Choose()
		{
			OpenFileDialog ofd=new OpenFileDialog();
			ofd.InitialDirectory=General.DefHistoFolder;
			ofd.Filter=RMain.Histogramformat + "(*.hyc)|*.HYC";
			if(ofd.ShowDialog()==DialogResult.OK)
			{
				// Loading a .hyc file replaces the chart settings; the current data is then
				// rebuilt under the new definition's variables.
				definition.PropertieFile=ofd.FileName;
				definition.Load(ofd.FileName);
				SetSettings();
				values=null;
				if(c!=null)
				{
					// With a channel selected, its own X and Y values become the points.
					values=new PointF[c.NoRecords];
					for(int k=0;k<c.NoRecords;k++)
						values[k]=new PointF((float)c.XValues[k],(float)c.YValues[k]);
				}
				else
				{
					if(m!=null)
					{
						Channel c1=null,c2=null;
						foreach(Channel c in m.Channels)
						{
							// The last channel whose Variable equals the definition's variable
							// wins if several match.
							if(c.Variable==definition.XVariable)
								c1=c;
							if(c.Variable==definition.YVariable)
								c2=c;
						}
					
						if(c1!=null && c2!=null)
						{
							values=new PointF[c1.NoRecords];
							for(int k=0;k<c1.NoRecords;k++)
								values[k]=new PointF((float)c2.YValues[k],(float)c1.YValues[k]);
						}
					}
				}
				// When no matching pair is found, values stays null and the chart keeps its
				// previous data.
				if(values!=null)
				{
					SetData(values.Length,ref values);
					GetSettings();	// the matrices that SaveAsMWC writes
				}
			}
		}
		
		public bool Save(XmlTextWriter xw, string asFolder)
		{
			try
			{
				// Writes ViewerClassificationData with a Groups child followed by the definition;
				// Load relies on this order, reading child 0 as groups and child 1 as definition.
				xw.WriteStartElement("ViewerClassificationData");
				xw.WriteStartElement("Groups");
				if(definition.IsMWF)
				{
					foreach(GroupItem gi in groups.GroupItems)
					{
						xw.WriteStartElement("Group");
						// The measurement's full path is the first attribute, which LoadDataByFile
						// reads back as Attributes[0].
						xw.WriteAttributeString("Measurement",gi.Measurement.FileMeasurement.FullName);
						// The record count passed here comes from the field m, not from the
						// group's own measurement.
						gi.Measurement.WriteHeaderXML(xw,(int)m.NoRecords);

						xw.WriteStartElement("Channels");
						foreach(Channel channel in gi.Channels)
							channel.Save(xw,true);
						xw.WriteFullEndElement();
						xw.WriteFullEndElement();
					}
				}
				else
				{
					xw.WriteStartElement("Group");
					// Non-MWF data is stored as a single group with the MWC file name and the
					// matrix embedded.
					xw.WriteAttributeString("Measurement",definition.MWCFile);
					definition.SaveMatrixXML(xw);
					xw.WriteEndElement();

				}
				xw.WriteFullEndElement();
				definition.Save(xw,false);
				xw.WriteFullEndElement();
				return true;
			}
			catch(System.Exception e)
			{
				HTErrorHandler.Show(e);
				// Errors are shown to the user, and the caller only receives false.
				return false;
			}
		}
		private bool LoadDataByFile(XmlNode xNode)
		{
			string fehler="";
			try
			{
				// Expects the groups node first and, under it, the first group node carrying the
				// measurement path.
				XmlNode xn=xNode.ChildNodes[0].ChildNodes[0];
				string fn=xn.Attributes[0].Value;
				if(!File.Exists(fn))
					fn=Utils.GetFilenameFromURI(xn.OwnerDocument.BaseURI,fn);
				if(!File.Exists(fn))
					throw new System.Exception(RExceptionsIO.HYW_Damaged+ "\n" +
						RExceptionsIO.FileNotExists + "\n" + fn);

				GroupItem gi=new GroupItem();
				m=new Measurement(fn);
				gi.Measurement=m;
				// LoadHeader returns nonzero on failure and puts the reason into fehler.
				if(m.LoadHeader(ref fehler)!=0)
				{
					MessageBox.Show(fehler,"",MessageBoxButtons.OK,MessageBoxIcon.Stop);
					return false;
				}
				OnBeginAddMeasurement?.Invoke(m,new System.EventArgs());
				if(OnProgressChanged !=null)
					m.OnProgressChanged+= OnProgressChanged.Invoke;
				m.LoadPoints();
				OnEndAddMeasurement?.Invoke(m,new ViewerElementArgs(RMain.ReadyLoadMeasurement));
				
				XmlNode xn1=xn.ChildNodes[0];//Channels
				// Every channel of the measurement is added to the group once.
				foreach(Channel channel in m.Channels)
					gi.Channels.Add(channel);
				foreach(XmlNode xn2 in xn1)
				{
					// The second attribute of each saved channel node holds the variable name used
					// to find the matching channel.
					string var=xn2.Attributes[1].Value;
					foreach(Channel c in m.Channels)
					{
						if(var==c.Variable)
						{
							// Restores the saved channel settings onto the channel read from the
							// file.
							c.Load(xn2,false);
							
						}
					}
				}
				groups.GroupItems.Add(gi);
				// Lets the UI process pending messages after a possibly long load.
				System.Windows.Forms.Application.DoEvents();
			}
			catch(System.Exception e)
			{
				HTErrorHandler.Show(e);
				return false;
			}
			return true;
		}
		private void LoadDataByXML(XmlNode xNode)
		{
			// Reads the embedded layout written by Save: header first, then the channels node.
			xNode=xNode.ChildNodes[0].ChildNodes[0];
			GroupItem gi=new GroupItem();
			m=new Measurement();
			m.ReadHeaderXML(xNode.ChildNodes[0],"");
			// The channel count and description from the header are reset, since the channels are
			// rebuilt below from the XML.
			m.NoChannels=0;
			m.ChannelsDescr="";
			gi.Measurement=m;
			XmlNode xn;
			for(int k=0;k<xNode.ChildNodes[1].ChildNodes.Count;k++)
			{
				xn=xNode.ChildNodes[1].ChildNodes[k];
				Channel c=new Channel();
				c.Load(xn,true);
				c.Parent=m;
				m.Channels.Add(c);
				gi.Channels.Add(c);
			}
			// Marks the points as present so AddMeasurement does not try to read them from a file.
			m.PointsLoaded=true;
			groups.GroupItems.Add(gi);
		}

		public bool Load(XmlNode xNode)
		{
			try
			{
				XmlNode xnDef=xNode.ChildNodes[1];
				// An empty definition node keeps the current definition.
				if(xnDef.HasChildNodes)
				{
					definition=new Classifications();
					// The definition node is serialized again and read back through its own
					// reader, so Classifications.Load can parse it like a file. It is encoded as
					// UTF-8, which the reader assumes.
					Byte[] bytes=Encoding.UTF8.GetBytes(xnDef.OuterXml);
					MemoryStream ms=new MemoryStream(bytes);
					XmlTextReader xr=new XmlTextReader(ms);
					definition.Load(xr);
				}
				if(definition.IsMWF)
				{
					groups.GroupItems.Clear();
					// The node name tells data embedded by Save apart from a reference to a
					// measurement file.
					if(xNode.Name=="ViewerClassificationData")
						LoadDataByXML(xNode);
					else
						if(!LoadDataByFile(xNode)) return false;
	
					SetSettings();
					values=null;
					if(m!=null)
					{
						Channel c1=null,c2=null;
						foreach(Channel c in m.Channels)
						{
							if(c.Variable==definition.XVariable)
								c1=c;
							if(c.Variable==definition.YVariable)
								c2=c;
						}
					
						if(c1!=null && c2!=null)
						{
							values=new PointF[c1.NoRecords];
							for(int k=0;k<c1.NoRecords;k++)
								values[k]=new PointF((float)c2.YValues[k],(float)c1.YValues[k]);
						}
					}
					if(values!=null)
						SetData(values.Length,ref values);
				}
				else
				{
					double[,] matrix;
					if(xNode.Name=="ViewerClassificationData")
					{
						// The embedded matrix sits under Groups/Group as its first child.
						xnDef=xNode.ChildNodes[0].ChildNodes[0].ChildNodes[0];
						definition.SetMatrixByXML(xnDef);
					}
					else
					{
						xnDef=xNode.ChildNodes[0];
						XmlNode xn=xnDef.ChildNodes[0];
						string FileName=xn.Attributes[0].Value;
						if(!File.Exists(FileName))
							FileName=Utils.GetFilenameFromURI(xn.OwnerDocument.BaseURI,FileName);
						if(!File.Exists(FileName))
							throw new System.Exception(RExceptionsIO.HYW_Damaged+ "\n" +
								RExceptionsIO.FileNotExists + "\n" + FileName);
						// Only the matrices, X ranges, units and variables are taken from the
						// referenced MWC file; the rest of the loaded definition stays.
						Classifications defTemp=new Classifications(FileName);
						definition.MWCMatrixe=defTemp.MWCMatrixe;
						definition.XEndvalues=defTemp.XEndvalues;
						definition.XStartvalues=defTemp.XStartvalues;
						definition.XUnits=defTemp.XUnits;
						definition.XVariables=defTemp.XVariables;
						definition.MWCFile=FileName;
					}
					SetSettings();
					// The control matrix is rebuilt from the definition before it is drawn.
					definition.CreateControlmatrix();
					matrix=definition.ControlMatrix;			
					SetMatrix(ref matrix);			
					System.Windows.Forms.Application.DoEvents();
				}
				return true;
			}
			catch(System.Exception e)
			{
				HTErrorHandler.Show(e);
				return false;
			}
		}
		public override string ToString()
		{
			return "ViewerClassification";
		}

		public object Clone()
		{
			try
			{
				ViewerClassifikation vc=new ViewerClassifikation(this);
				return vc;
			}
			catch(System.Exception e)
			{
				// On failure the exception object itself is returned, so callers must check the
				// type of the result.
				return e;
			}
		}


		public void AddMeasurement(Classifications cl)
		{
			///Adds normal classifications
			try
			{
				// Clearing the measurement and channel puts the viewer into matrix mode, which the
				// dialog and later double clicks rely on.
				m=null;
				c=null;
				// The undo snapshot is taken before anything in this viewer changes.
				OnSaveForUndo?.Invoke(this,new UndoEventArgs());
				definition=cl;
				definition.IsMWF=false;
				FrmClassificationDefinition f=new FrmClassificationDefinition(cl,m,c);
				if(OnShowMessage !=null)  f.OnShowMessage+= OnShowMessage.Invoke;
				if(f.ShowDialog()==DialogResult.OK)
				{
					definition=f.Definition;
					SetSettings();
					double[,] d=definition.ControlMatrix;
					// The matrix is applied only when the dialog is confirmed; cancelling keeps
					// the new definition but leaves the chart unchanged.
					SetMatrix(ref d);
				}
				f.Dispose();
			}
			catch(System.Exception e)
			{
				HTErrorHandler.Show(e);
			}
		}
		public void AddMeasurement(Measurement m, Channel c)
		{
			///Adds normal or advanced (MWF) classifications.
			try
			{
				OnSaveForUndo?.Invoke(this,new UndoEventArgs());
				// Matrices left from an earlier MWC classification are dropped, and the group list
				// is replaced by this one measurement.
				definition.MWCMatrixe.Clear();
				definition.IsMWF=true;
				GroupItem gi=new GroupItem();
				gi.Measurement = m;
				foreach(Channel channel in m.Channels)
					gi.Channels.Add(channel);
				groups.GroupItems.Clear();
				groups.GroupItems.Add(gi);
				OnBeginAddMeasurement?.Invoke(m,new System.EventArgs());

				if(!m.PointsLoaded)
				{
					if(OnProgressChanged != null)
						m.OnProgressChanged+= OnProgressChanged.Invoke;
					// A failed point load is reported through the event, but the rest of the
					// method still runs with the measurement.
					if(!m.LoadPoints())
						if(OnErrorLoadingMeasurement != null)
							OnErrorLoadingMeasurement(this,new ViewerElementArgs(m));
				}
				this.m=m;
				this.c=c;
				OnEndAddMeasurement?.Invoke(m,new ViewerElementArgs(RMain.ReadyLoadMeasurement,false));

				// If a default definition file exists it is applied directly, without showing the
				// dialog.
				if(File.Exists(General.DefHistoFolder + "Default.HYC"))
				{
					definition.Load(General.DefHistoFolder + "Default.HYC");
					SetSettings();
					values=null;
					if(c!=null)
					{
						values=new PointF[c.NoRecords];
						// The title comes from the channel's parent measurement, because c.Parent
						// is the measurement.
						definition.Title=c.Parent.Name;
						for(int k=0;k<c.NoRecords;k++)
							values[k]=new PointF((float)c.XValues[k],(float)c.YValues[k]);
					}
					else
					{
						if(m!=null)
						{
							definition.Title=m.Name;
							Channel c1=null,c2=null;
							foreach(Channel c3 in m.Channels)
							{
								if(c3.Variable==definition.XVariable)
									c1=c3;
								if(c3.Variable==definition.YVariable)
									c2=c3;
							}
					
							if(c1!=null && c2!=null)
							{
								values=new PointF[c1.NoRecords];
								for(int k=0;k<c1.NoRecords;k++)
									values[k]=new PointF((float)c2.YValues[k],(float)c1.YValues[k]);
							}
							else
								Clear();
						}
					}
					if(values!=null)
					{
						SetData(values.Length,ref values);
						// Writes the chart's resulting scales and matrix back into the definition.
						GetSettings();
					}
				}
				else
				{
					if(m!=null)
						definition.Title=m.Name;
					else
						definition.Title=c.Parent.Name;
					FrmClassificationDefinition f=new FrmClassificationDefinition(definition,m,c);
					if(OnShowMessage !=null)  f.OnShowMessage+= OnShowMessage.Invoke;
					if(f.ShowDialog()==DialogResult.OK)
					{
						definition=f.Definition;
						SetSettings();
						// Only the data path applies the dialog's values; the empty branch keeps
						// the chart as it is.
						if(m==null && c==null)
						{
						}
						else
						{
							values=f.Values;
							SetData(values.Length,ref values);
							double[,] matx =GetMatrix();
						}

						GetSettings();
					}
					f.Dispose();
				}
				// Requires a non-null measurement; a null value ends in the catch below.
				IsOriginal=m.IsOriginal;
				Refresh();
			}
			catch(System.Exception e)
			{
				HTErrorHandler.Show(e);
			}

		}
		private void InitializeComponent()
		{
			//
			// ViewerClassifikation
			// 
			SuspendLayout();
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			BackColor = System.Drawing.SystemColors.Window;
			Name = "ViewerClassifikation";
			Size = new System.Drawing.Size(522, 301);
			ResumeLayout(false);

		}

		private void ViewerClassifikation_Enter(object sender, System.EventArgs e)
		{
			if(OnEnter != null)
				OnEnter(sender,e);
		}


		private void ViewerClassifikation_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
			// The custom formats are the ones this viewer and other parts of the application put
			// into drag data.
			if(e.Data.GetDataPresent("Viewer") || e.Data.GetDataPresent("Measurement") 
				||e.Data.GetDataPresent("Channel")||e.Data.GetDataPresent("Classifications"))
			{
				e.Effect = DragDropEffects.Move;
			}
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] sp = (string[]) e.Data.GetData(DataFormats.FileDrop);
				// Only the first dropped file is checked, and its extension is compared without
				// regard to case.
				FileInfo fi =new System.IO.FileInfo(sp[0]);
				if(fi.Extension.ToUpper()==".MWF")
					e.Effect=DragDropEffects.Move;
				else if(fi.Extension.ToUpper()==".HYW")
					e.Effect=DragDropEffects.Move;
				else if(fi.Extension.ToUpper()==".MWC")
					e.Effect=DragDropEffects.Move;
			}
		}

		private void ViewerClassifikation_DragDrop(object sender, DragEventArgs e)
		{
			string fehler="";
			// The checks below are independent, so data carrying several formats triggers each
			// matching action.
			if(e.Data.GetDataPresent("Viewer"))
				if(ViewerDragDrop!=null)
					ViewerDragDrop(sender,e);
			if(e.Data.GetDataPresent("Measurement"))
			{
				Measurement m=(Measurement)e.Data.GetData("Measurement");
				// A dropped measurement goes through the same path as a dropped channel, but
				// without a channel.
				AddMeasurement(m,null);
			}
			if(e.Data.GetDataPresent("Channel"))
			{
				Channel c=(Channel)e.Data.GetData("Channel");
				Measurement m=c.Parent;
				AddMeasurement(m,c);
			}
			if(e.Data.GetDataPresent("Classifications"))
			{
				Classifications cl=(Classifications)e.Data.GetData("Classifications");
				AddMeasurement(cl);
			}
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] sp = (string[]) e.Data.GetData(DataFormats.FileDrop);
				FileInfo fi =new System.IO.FileInfo(sp[0]);
				if(fi.Extension.ToUpper()==".HYW")
				{
					if(OnAddPresentation !=null)
						OnAddPresentation(this,new ViewerElementArgs(fi.FullName));
				}
				else if(fi.Extension.ToUpper()==".MWF")
				{
						// The header must load before AddMeasurement, which then loads the points
						// if needed.
						Measurement m=new Measurement(sp[0]);
						if(m.LoadHeader(ref fehler)!=0)
						{
							MessageBox.Show(fehler,"",MessageBoxButtons.OK,MessageBoxIcon.Stop);
							return;
						}
						AddMeasurement(m,null);
				}
				else if(fi.Extension.ToUpper()==".MWC")
				{
					Classifications cl=new Classifications(sp[0]);
					AddMeasurement(cl);
				}
			}
			// The host is told that this viewer is active after any drop.
			if(OnEnter != null)
				OnEnter(this,new System.EventArgs());	

		}

		private void ViewerClassifikation_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{

				FrmClassificationDefinition f=new FrmClassificationDefinition(definition,m,c);

				if(OnShowMessage !=null) f.OnShowMessage+= OnShowMessage.Invoke;
				if(f.ShowDialog()==DialogResult.OK)
				{

					// The undo snapshot is taken only after the dialog is confirmed.
					OnSaveForUndo?.Invoke(this,new UndoEventArgs());
					
					// A clone is taken so that the dialog's definition object is not shared with
					// this viewer.
					definition=f.Definition.Clone();
					SetSettings();
					// Matrix mode redraws from the control matrix; data mode uses the dialog's
					// points and copies the recomputed matrix back.
					if(m==null && c==null)
					{
						double[,] d=definition.ControlMatrix;
						SetMatrix(ref d);
					}
					else
					{
						values=f.Values;
						SetData(values.Length,ref values);
						GetSettings();
					}
				}
				f.Dispose();
			}
			catch(System.Exception ex)
			{
				HTErrorHandler.Show(ex);
			}
		}

		private void SetSettings()
		{
			try
			{
				Method=definition.Method;
				MVSCalculation=definition.MVSCalculation;
				Standardisation=definition.Standardisation;
				ZScalingAuto=definition.ZScaleAuto;
				XAxis.Min=definition.XStartvalue;
				YAxis.Min=definition.YStartvalue;
				ZAxis.Min=definition.ZStartvalue;
				XAxis.Max=definition.XEndvalue;
				YAxis.Max=definition.YEndvalue;
				ZAxis.Max=definition.ZEndvalue;
				BarMatrix.XValue=definition.XNumberClass;
				BarMatrix.YValue=definition.YNumberClass;
				ZValueType =definition.ZValueType;
				TAxis.Title=definition.Title;
				TAxis.FontSpec.BaseFont= new Font(definition.TAxis.TitleFont,definition.TAxis.TitleSize);
				// Colors are looked up by name with Color.FromName.
				TAxis.FontSpec.FontColor=Color.FromName(definition.TAxis.FontColor);
				// With automatic Z scaling the chart computes its own Z limits, and these are
				// written back so the definition matches what is shown.
				if(ZScalingAuto)
				{
					definition.ZEndvalue=ZAxis.Max;
					definition.ZStartvalue=ZAxis.Min;
				}
				BarMatrix.Style=definition.BarStyles;
				HTClassificationBars hb=definition.Bar;
				BarMatrix.IsHFading=hb.IsHFading;
				BarMatrix.IsVFading=hb.IsVFading;
				BarMatrix.HorizontalFading.BottomColor=Color.FromName(hb.HColorBottom);
				BarMatrix.HorizontalFading.BottomRange=hb.BottomRange;
				BarMatrix.HorizontalFading.MiddleColor=Color.FromName(hb.HColorMiddle);
				BarMatrix.HorizontalFading.MiddleRange=hb.MiddleRange;
				BarMatrix.HorizontalFading.TopColor=Color.FromName(hb.HColorTop);
				BarMatrix.HorizontalFading.TopRange=hb.TopRange;
				BarMatrix.BackColor=Color.FromName(hb.BackColor);
				BarMatrix.FadeColor=Color.FromName(hb.VFadeColor);

				SetBasePanel(RearPanel,definition.RearPanel);
				SetBasePanel(LeftPanel,definition.LeftPanel);
				SetBasePanel(BottomPanel,definition.BottomPanel);

				HTClassificationAxis x=definition.YAxis;
				SetBaseAxis(YAxis,x);
				x=definition.XAxis;
				SetBaseAxis(XAxis,x);
				x=definition.ZAxis;
				SetBaseAxis(ZAxis,x);


			}
			catch(System.Exception ex)
			{
				// The error and its stack trace are shown but not rethrown, so settings after the
				// failing one stay unapplied.
				MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
			}

		}

		private void SetBaseAxis(Axis a,HTClassificationAxis axis)
		{
			a.Grid=axis.Grid;
			a.MainGrid=axis.MainGrid;
			a.ScaleVisible=axis.ScaleVisible;
			a.ValuesVisible=axis.ValuesVisible;
			a.IsVisible=axis.Visible;
			a.Title=axis.Title;
			a.ScaleValueDecimals=axis.Decimals;
			// Italic and bold are combined as flags; with neither set the font stays regular.
			FontStyle f=FontStyle.Regular;
			if(axis.IsItalic)
				f|=FontStyle.Italic;
			if(axis.IsBold)
				f|=FontStyle.Bold;
			// The title and the scale values get the same font, and the title, scale and values
			// get the same color.
			a.FontSpec.BaseFont=a.FontSpecValues.BaseFont=new Font(axis.TitleFont,axis.TitleSize,f);
			a.FontSpec.FontColor=a.ScaleColor=a.FontSpecValues.FontColor=Color.FromName(axis.FontColor);

		}
		private void SetBasePanel(Panel3D p, HTClassificationPanels panel)
		{
			p.BackColor=Color.FromName(panel.BackColor);
			p.FadeColor=Color.FromName(panel.GradientColor);
			p.FadeAngle=panel.GradientAngle;
			p.IsVFading=panel.ShowGradient;
			p.ShowGrid=panel.ShowGrid;
			p.IsVisible=panel.Visible;
		}
		private void GetSettings()
		{
			// The matrix list is rebuilt from scratch on each call.
			definition.MWCMatrixe.Clear();
			definition.XStartvalue=XAxis.Min;
			// The first entry of the X start and end lists must already exist.
			definition.XStartvalues[0]=definition.XStartvalue;
			definition.XEndvalue=XAxis.Max;
			definition.XEndvalues[0]=definition.XEndvalue;
			definition.ZStartvalue=ZAxis.Min;
			definition.ZEndvalue=ZAxis.Max;
			definition.YStartvalue=YAxis.Min;
			definition.YEndvalue=YAxis.Max;

			definition.ControlMatrix=GetMatrix();

			// The control matrix [Y classes, X classes] is split into one 1×X row per Y class.
			// Example: 3 Y classes by 4 X classes give three 1×4 matrices, row y becoming entry y.
			for(int y=0;y<definition.YNumberClass;y++)
			{
				double[,] control=new double[1,definition.XNumberClass];
				for(int x=0;x<definition.XNumberClass;x++)
				{
					control[0,x]=definition.ControlMatrix[y,x];
				}
				definition.MWCMatrixe.Add(control);
			}
		}


		private void ViewerClassifikation_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Insert)
				if(OnInsertKeyPressed != null)
					OnInsertKeyPressed(this,e);
			// Ctrl+Alt+L raises the same event as the Insert key.
			if(e.Alt && e.Control && e.KeyCode==Keys.L)
				if(OnInsertKeyPressed != null)
					OnInsertKeyPressed(this,e);
		}

		private void ViewerClassifikation_MouseDown(object sender, MouseEventArgs e)
		{
			Focus();
			// Only Control on its own is accepted; Ctrl+Shift does not start a drag.
			if (ModifierKeys == Keys.Control)
			{
				// Initiate dragging
				if(e.Button== MouseButtons.Left)
				{
					// The drag carries this viewer under the Viewer format, which the DragDrop
					// handler passes to ViewerDragDrop.
					DataObject dataObject = new DataObject("Viewer", this);
					DoDragDrop(dataObject, DragDropEffects.All);
				}
			}
		}
	}
}
