namespace Hydrocom6.Forms.Instruments
{
	partial class FrmOnline
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOnline));
			this.splitOnline = new System.Windows.Forms.SplitContainer();
			this.tlpOnline = new System.Windows.Forms.TableLayoutPanel();
			this.conOnline = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitStart = new System.Windows.Forms.ToolStripMenuItem();
			this.sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitStop = new System.Windows.Forms.ToolStripMenuItem();
			this.sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitSave = new System.Windows.Forms.ToolStripMenuItem();
			this.mitSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.sep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mitTransparent = new System.Windows.Forms.ToolStripMenuItem();
			this.sep4 = new System.Windows.Forms.ToolStripSeparator();
			this.mitTime = new System.Windows.Forms.ToolStripMenuItem();
			this.sep5 = new System.Windows.Forms.ToolStripSeparator();
			this.mitCancel = new System.Windows.Forms.ToolStripMenuItem();
			this.labMove = new System.Windows.Forms.Label();
			this.tstOnline = new System.Windows.Forms.ToolStrip();
			this.tbuStart = new System.Windows.Forms.ToolStripButton();
			this.tbuSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuStop = new System.Windows.Forms.ToolStripButton();
			this.tbuSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuSaveToolbox = new System.Windows.Forms.ToolStripDropDownButton();
			this.tbuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.tbuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.tbuSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.tbuTransparent = new System.Windows.Forms.ToolStripButton();
			this.prbOnline = new System.Windows.Forms.ToolStripProgressBar();
			this.panOnline = new System.Windows.Forms.Panel();
			this.labResize = new System.Windows.Forms.Label();
			this.timOnline = new System.Windows.Forms.Timer(this.components);
			this.conZedgraph = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitZedSaveas = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitZedUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.mitZedOriginal = new System.Windows.Forms.ToolStripMenuItem();
			this.mitZedAutomaticScale = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitContextTransparent = new System.Windows.Forms.ToolStripMenuItem();
			this.totOnline = new System.Windows.Forms.ToolTip(this.components);
			this.timReady = new System.Windows.Forms.Timer(this.components);
			this.timTitle = new System.Windows.Forms.Timer(this.components);
			this.splitOnline.Panel1.SuspendLayout();
			this.splitOnline.SuspendLayout();
			this.conOnline.SuspendLayout();
			this.tstOnline.SuspendLayout();
			this.panOnline.SuspendLayout();
			this.conZedgraph.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitOnline
			// 
			resources.ApplyResources(this.splitOnline, "splitOnline");
			this.splitOnline.Name = "splitOnline";
			this.splitOnline.Panel1.Controls.Add(this.tlpOnline);
			// 
			// tlpOnline
			// 
			resources.ApplyResources(this.tlpOnline, "tlpOnline");
			this.tlpOnline.Name = "tlpOnline";
			// 
			// conOnline
			// 
			this.conOnline.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mitStart,
			this.sep1,
			this.mitStop,
			this.sep2,
			this.mitSave,
			this.mitSaveAs,
			this.sep3,
			this.mitTransparent,
			this.sep4,
			this.mitTime,
			this.sep5,
			this.mitCancel});
			this.conOnline.Name = "conOnline";
			resources.ApplyResources(this.conOnline, "conOnline");
			// 
			// mitStart
			// 
			this.mitStart.Image = global::Hydrocom6.Properties.Resources.control_play_blue;
			this.mitStart.Name = "mitStart";
			resources.ApplyResources(this.mitStart, "mitStart");
			this.mitStart.Click += new System.EventHandler(this.mitStart_Click);
			// 
			// sep1
			// 
			this.sep1.Name = "sep1";
			resources.ApplyResources(this.sep1, "sep1");
			// 
			// mitStop
			// 
			resources.ApplyResources(this.mitStop, "mitStop");
			this.mitStop.Image = global::Hydrocom6.Properties.Resources.control_stop_blue;
			this.mitStop.Name = "mitStop";
			this.mitStop.Click += new System.EventHandler(this.mitStop_Click);
			// 
			// sep2
			// 
			this.sep2.Name = "sep2";
			resources.ApplyResources(this.sep2, "sep2");
			// 
			// mitSave
			// 
			resources.ApplyResources(this.mitSave, "mitSave");
			this.mitSave.Image = global::Hydrocom6.Properties.Resources.FileSave16;
			this.mitSave.Name = "mitSave";
			this.mitSave.Click += new System.EventHandler(this.mitSave_Click);
			// 
			// mitSaveAs
			// 
			resources.ApplyResources(this.mitSaveAs, "mitSaveAs");
			this.mitSaveAs.Name = "mitSaveAs";
			this.mitSaveAs.Click += new System.EventHandler(this.mitSaveAs_Click);
			// 
			// sep3
			// 
			this.sep3.Name = "sep3";
			resources.ApplyResources(this.sep3, "sep3");
			// 
			// mitTransparent
			// 
			this.mitTransparent.CheckOnClick = true;
			this.mitTransparent.Image = global::Hydrocom6.Properties.Resources.Transparent;
			this.mitTransparent.Name = "mitTransparent";
			resources.ApplyResources(this.mitTransparent, "mitTransparent");
			this.mitTransparent.CheckedChanged += new System.EventHandler(this.mitTransparent_CheckedChanged);
			// 
			// sep4
			// 
			this.sep4.Name = "sep4";
			resources.ApplyResources(this.sep4, "sep4");
			// 
			// mitTime
			// 
			this.mitTime.Name = "mitTime";
			resources.ApplyResources(this.mitTime, "mitTime");
			// 
			// sep5
			// 
			this.sep5.Name = "sep5";
			resources.ApplyResources(this.sep5, "sep5");
			// 
			// mitCancel
			// 
			this.mitCancel.Image = global::Hydrocom6.Properties.Resources.FileExit;
			this.mitCancel.Name = "mitCancel";
			resources.ApplyResources(this.mitCancel, "mitCancel");
			this.mitCancel.Click += new System.EventHandler(this.mitCancel_Click);
			// 
			// labMove
			// 
			this.labMove.BackColor = System.Drawing.SystemColors.Highlight;
			resources.ApplyResources(this.labMove, "labMove");
			this.labMove.Name = "labMove";
			this.totOnline.SetToolTip(this.labMove, resources.GetString("labMove.ToolTip"));
			this.labMove.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labMove_MouseMove);
			this.labMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labMove_MouseDown);
			this.labMove.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labMove_MouseUp);
			// 
			// tstOnline
			// 
			this.tstOnline.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstOnline.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tbuStart,
			this.tbuSep1,
			this.tbuStop,
			this.tbuSep2,
			this.tbuSaveToolbox,
			this.tbuSep3,
			this.tbuTransparent,
			this.prbOnline});
			this.tstOnline.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			resources.ApplyResources(this.tstOnline, "tstOnline");
			this.tstOnline.Name = "tstOnline";
			this.tstOnline.Stretch = true;
			// 
			// tbuStart
			// 
			this.tbuStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuStart.Image = global::Hydrocom6.Properties.Resources.control_play_blue;
			resources.ApplyResources(this.tbuStart, "tbuStart");
			this.tbuStart.Name = "tbuStart";
			this.tbuStart.Click += new System.EventHandler(this.mitStart_Click);
			// 
			// tbuSep1
			// 
			this.tbuSep1.Name = "tbuSep1";
			resources.ApplyResources(this.tbuSep1, "tbuSep1");
			// 
			// tbuStop
			// 
			this.tbuStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tbuStop, "tbuStop");
			this.tbuStop.Image = global::Hydrocom6.Properties.Resources.control_stop_blue;
			this.tbuStop.Name = "tbuStop";
			this.tbuStop.Click += new System.EventHandler(this.mitStop_Click);
			// 
			// tbuSep2
			// 
			this.tbuSep2.Name = "tbuSep2";
			resources.ApplyResources(this.tbuSep2, "tbuSep2");
			// 
			// tbuSaveToolbox
			// 
			this.tbuSaveToolbox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuSaveToolbox.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tbuSave,
			this.tbuSaveAs});
			resources.ApplyResources(this.tbuSaveToolbox, "tbuSaveToolbox");
			this.tbuSaveToolbox.Image = global::Hydrocom6.Properties.Resources.FileSave16;
			this.tbuSaveToolbox.Name = "tbuSaveToolbox";
			// 
			// tbuSave
			// 
			this.tbuSave.Name = "tbuSave";
			resources.ApplyResources(this.tbuSave, "tbuSave");
			this.tbuSave.Click += new System.EventHandler(this.mitSave_Click);
			// 
			// tbuSaveAs
			// 
			this.tbuSaveAs.Name = "tbuSaveAs";
			resources.ApplyResources(this.tbuSaveAs, "tbuSaveAs");
			this.tbuSaveAs.Click += new System.EventHandler(this.mitSaveAs_Click);
			// 
			// tbuSep3
			// 
			this.tbuSep3.Name = "tbuSep3";
			resources.ApplyResources(this.tbuSep3, "tbuSep3");
			// 
			// tbuTransparent
			// 
			this.tbuTransparent.CheckOnClick = true;
			this.tbuTransparent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbuTransparent.Image = global::Hydrocom6.Properties.Resources.Transparent;
			resources.ApplyResources(this.tbuTransparent, "tbuTransparent");
			this.tbuTransparent.Name = "tbuTransparent";
			this.tbuTransparent.CheckedChanged += new System.EventHandler(this.mitTransparent_CheckedChanged);
			// 
			// prbOnline
			// 
			resources.ApplyResources(this.prbOnline, "prbOnline");
			this.prbOnline.Name = "prbOnline";
			// 
			// panOnline
			// 
			this.panOnline.Controls.Add(this.labResize);
			this.panOnline.Controls.Add(this.splitOnline);
			resources.ApplyResources(this.panOnline, "panOnline");
			this.panOnline.Name = "panOnline";
			// 
			// labResize
			// 
			resources.ApplyResources(this.labResize, "labResize");
			this.labResize.BackColor = System.Drawing.SystemColors.Highlight;
			this.labResize.Name = "labResize";
			this.totOnline.SetToolTip(this.labResize, resources.GetString("labResize.ToolTip"));
			this.labResize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labResize_MouseMove);
			this.labResize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labResize_MouseDown);
			this.labResize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labResize_MouseUp);
			// 
			// timOnline
			// 
			this.timOnline.Interval = 250;
			this.timOnline.Tick += new System.EventHandler(this.timOnline_Tick);
			// 
			// conZedgraph
			// 
			this.conZedgraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mitZedSaveas,
			this.toolStripSeparator1,
			this.mitZedUndo,
			this.mitZedOriginal,
			this.mitZedAutomaticScale,
			this.toolStripSeparator2,
			this.mitContextTransparent});
			this.conZedgraph.Name = "conZedgraph";
			resources.ApplyResources(this.conZedgraph, "conZedgraph");
			// 
			// mitZedSaveas
			// 
			this.mitZedSaveas.Image = global::Hydrocom6.Properties.Resources.MeasurementSaveAs;
			this.mitZedSaveas.Name = "mitZedSaveas";
			resources.ApplyResources(this.mitZedSaveas, "mitZedSaveas");
			this.mitZedSaveas.Click += new System.EventHandler(this.mitZedSaveas_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// mitZedUndo
			// 
			this.mitZedUndo.Image = global::Hydrocom6.Properties.Resources.Undo;
			this.mitZedUndo.Name = "mitZedUndo";
			resources.ApplyResources(this.mitZedUndo, "mitZedUndo");
			this.mitZedUndo.Click += new System.EventHandler(this.mitZedUndo_Click);
			// 
			// mitZedOriginal
			// 
			this.mitZedOriginal.Image = global::Hydrocom6.Properties.Resources.Original;
			this.mitZedOriginal.Name = "mitZedOriginal";
			resources.ApplyResources(this.mitZedOriginal, "mitZedOriginal");
			this.mitZedOriginal.Click += new System.EventHandler(this.mitZedOriginal_Click);
			// 
			// mitZedAutomaticScale
			// 
			this.mitZedAutomaticScale.Image = global::Hydrocom6.Properties.Resources.AutomaticScale;
			this.mitZedAutomaticScale.Name = "mitZedAutomaticScale";
			resources.ApplyResources(this.mitZedAutomaticScale, "mitZedAutomaticScale");
			this.mitZedAutomaticScale.Click += new System.EventHandler(this.mitZedAutomaticScale_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// mitContextTransparent
			// 
			this.mitContextTransparent.CheckOnClick = true;
			this.mitContextTransparent.Image = global::Hydrocom6.Properties.Resources.Transparent;
			this.mitContextTransparent.Name = "mitContextTransparent";
			resources.ApplyResources(this.mitContextTransparent, "mitContextTransparent");
			this.mitContextTransparent.CheckedChanged += new System.EventHandler(this.mitTransparent_CheckedChanged);
			// 
			// timReady
			// 
			this.timReady.Interval = 1000;
			this.timReady.Tick += new System.EventHandler(this.timReady_Tick);
			// 
			// timTitle
			// 
			this.timTitle.Interval = 2000;
			this.timTitle.Tick += new System.EventHandler(this.timTitle_Tick);
			// 
			// FrmOnline
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ContextMenuStrip = this.conOnline;
			this.Controls.Add(this.panOnline);
			this.Controls.Add(this.labMove);
			this.Controls.Add(this.tstOnline);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmOnline";
			this.TopMost = true;
			this.TransparencyKey = System.Drawing.SystemColors.ActiveCaption;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmOnline_HelpButtonClicked);
			this.SizeChanged += new System.EventHandler(this.FrmOnline_SizeChanged);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmOnline_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmOnline_FormClosing);
			this.Resize += new System.EventHandler(this.FrmOnline_Resize);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmOnline_HelpRequested);
			this.splitOnline.Panel1.ResumeLayout(false);
			this.splitOnline.ResumeLayout(false);
			this.conOnline.ResumeLayout(false);
			this.tstOnline.ResumeLayout(false);
			this.tstOnline.PerformLayout();
			this.panOnline.ResumeLayout(false);
			this.conZedgraph.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ContextMenuStrip conOnline;
		private System.Windows.Forms.ToolStripMenuItem mitStart;
		private System.Windows.Forms.ToolStripSeparator sep1;
		private System.Windows.Forms.ToolStripMenuItem mitStop;
		private System.Windows.Forms.ToolStripSeparator sep2;
		private System.Windows.Forms.ToolStripMenuItem mitSave;
		private System.Windows.Forms.ToolStripMenuItem mitSaveAs;
		private System.Windows.Forms.ToolStripSeparator sep3;
		private System.Windows.Forms.ToolStripMenuItem mitTransparent;
		private System.Windows.Forms.ToolStripSeparator sep4;
		private System.Windows.Forms.ToolStripMenuItem mitTime;
		private System.Windows.Forms.ToolStripSeparator sep5;
		private System.Windows.Forms.ToolStripMenuItem mitCancel;
		private System.Windows.Forms.Label labMove;
		private System.Windows.Forms.ToolStrip tstOnline;
		private System.Windows.Forms.Panel panOnline;
		private System.Windows.Forms.ToolStripButton tbuStart;
		private System.Windows.Forms.ToolStripSeparator tbuSep1;
		private System.Windows.Forms.ToolStripButton tbuStop;
		private System.Windows.Forms.ToolStripSeparator tbuSep2;
		private System.Windows.Forms.ToolStripDropDownButton tbuSaveToolbox;
		private System.Windows.Forms.ToolStripMenuItem tbuSaveAs;
		private System.Windows.Forms.ToolStripSeparator tbuSep3;
		private System.Windows.Forms.ToolStripButton tbuTransparent;
		private System.Windows.Forms.SplitContainer splitOnline;
		private System.Windows.Forms.TableLayoutPanel tlpOnline;
		private System.Windows.Forms.Timer timOnline;
		private System.Windows.Forms.ContextMenuStrip conZedgraph;
		private System.Windows.Forms.ToolStripMenuItem mitZedSaveas;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mitZedUndo;
		private System.Windows.Forms.ToolStripMenuItem mitZedOriginal;
		private System.Windows.Forms.ToolStripMenuItem mitZedAutomaticScale;
		private System.Windows.Forms.Label labResize;
		private System.Windows.Forms.ToolStripMenuItem tbuSave;
		private System.Windows.Forms.ToolTip totOnline;
		private System.Windows.Forms.Timer timReady;
		private System.Windows.Forms.ToolStripProgressBar prbOnline;
		private System.Windows.Forms.Timer timTitle;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mitContextTransparent;
	}
}
