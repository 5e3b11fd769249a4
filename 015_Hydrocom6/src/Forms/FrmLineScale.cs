/*
 * Shows a dialog grid of channels with their data range and lets the user edit each channel's
 * description and manual scale start and end for a graph. Assigning Lines fills the grid: a first
 * summary row for the first channel of the first line's parent, then one row per line, with row
 * Tags holding the Channel objects. Values saved earlier in ManScale.xml in the layout folder then
 * override the grid, and CheckAllCells validates the scale columns after every edit to enable or
 * disable OK. OK writes the edited values back to the channels, rewrites the XML file and updates
 * the pane's X axis for time channels.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Hydrocom6.Data;
using ZedGraph;
using Hydrocom6.Resources;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Text;
using Hydrocom6.Intern;

namespace Hydrocom6.Forms
{
	public class FrmLineScale : System.Windows.Forms.Form
	{
        /// <summary>
        /// Graph lines whose channels supply every row after the first.
        /// </summary>
        private List<ZGraphLine> lines;
        private GraphPane gPane;
        /// <summary>
        /// Mirrors chkUnitOnY through its CheckedChanged handler; nothing else in this form reads
        /// it.
        /// </summary>
        private bool unitsOnYAxis;
        private string propfile = "";
        /// <summary>
        /// Channel nodes from the file whose Name matched no grid row; SaveValues writes them back
        /// so entries for channels not shown here survive the rewrite.
        /// </summary>
        private List<XmlNode> missingChannels = new List<XmlNode>();

        public GraphPane GPane
        {
            get
            {
                return gPane;
            }
            set
            {
                gPane = value;
            }
        }

        public bool UnitsOnYAxis
        {
            get
            {
                return unitsOnYAxis;
            }
            set
            {
                if (unitsOnYAxis != value)
                {
                    unitsOnYAxis = value;
                }
            }
        }

        internal List<ZGraphLine> Lines
        {
            get
            {
                return lines;
            }
            set
            {
                // Rows are appended, not replaced, so each assignment adds rows to the grid;
                // LoadValues reads lines[0], hence the count check.
                lines = value;
                if (lines.Count > 0)
                {
                    LoadValues();
                }
            }
        }

        private System.Windows.Forms.DataGridView dagScale;
        private System.Windows.Forms.GroupBox grpScale;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.CheckBox chkUnitOnY;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartvalue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndvalue;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmLineScale(GraphPane gPane)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            DataGridViewCellStyle colStyle = new DataGridViewCellStyle();
            colStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Columns 0, 2 and 3 (name, data min, data max) are fixed; only description (1) and
            // scale start/end (4, 5) can be edited.
            dagScale.Columns[0].ReadOnly = true;
            dagScale.Columns[2].ReadOnly = true;
            dagScale.Columns[3].ReadOnly = true;
            for (int i = 2; i <= 5; i++)
                dagScale.Columns[i].DefaultCellStyle = colStyle;
            dagScale.DefaultCellStyle.Format = Intern.General.Mainoptions.TableFormat;
            this.gPane = gPane;
            // Adds a backslash only when the folder lacks one, so the file name is always joined
            // with exactly one separator.
            propfile = General.DefLayoutFolder;
            if (propfile.EndsWith("\\"))
                propfile += "ManScale.xml";
            else
                propfile += "\\ManScale.xml";
        }
        private void FrmLineScale_Load(object sender, System.EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }
        private void LoadValues()
        {
            double min, max;
            // The first row is built from the first channel of the parent of lines[0]'s channel,
            // loaded before its Min and Max are read.
            Channel chan = lines[0].Channel;
            Channel dummy = chan.Parent.Channels[0];
            dummy.Load(false);
            min = dummy.Min;
            max = dummy.Max;
            dagScale.Rows.Add(new object[] { dummy.Variable, dummy.Description, dummy.Min, 
                dummy.Max, dummy.MinScale, dummy.MaxScale });
            // The Tag lets SaveValues cast each row back to its Channel.
            dagScale.Rows[dagScale.RowCount - 1].Tag = dummy;
            string db = "";
            foreach (ZGraphLine item in lines)
            {
                chan = item.Channel;
                Channel ch = chan.Parent.Channels[0];
                // Reference comparison: each line whose parent's first channel is a different
                // object widens the range, e.g. dummy 0..10 and another parent's first channel
                // -5..8 give -5..10.
                if (ch != dummy)
                {
                    if (ch.Max > max)
                        max = ch.Max;
                    if (ch.Min < min)
                        min = ch.Min;
                }
                // A blank description falls back to the variable name for the displayed label.
                if (chan.Description.Trim() == "")
                    db = chan.Variable;
                else
                    db = chan.Description;
                // If the line already has a Y axis on the pane, its current scale fills start/end;
                // otherwise the channel's stored MinScale/MaxScale are used.
                Axis ax = item.GetYAxis(gPane);
                if (ax == null)
                    dagScale.Rows.Add(new object[] { chan.Variable, db, chan.Min, 
                        chan.Max, chan.MinScale, chan.MaxScale });
                else
                    dagScale.Rows.Add(new object[] { chan.Variable, db, chan.Min,
                    chan.Max, ax.Scale.Min, ax.Scale.Max });
                dagScale.Rows[dagScale.RowCount - 1].Tag = chan;
            }
            // Row 0 is overwritten with the range widened in the loop.
            dagScale.Rows[0].Cells[2].Value = min;
            dagScale.Rows[0].Cells[3].Value = max;
            // Saved values are applied before validation, so the OK button reflects the file's
            // values too.
            LoadProperties();
            CheckAllCells();
        }
        private void LoadProperties()
        {
            if (!File.Exists(propfile))
                return;
            XmlReader reader = null;
            try
            {
                reader = XmlReader.Create(propfile);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(reader);
                reader.Close();
                XmlNode node = xmlDoc.FirstChild;
                // The root's first attribute is the UnitsOnY flag written by SaveValues; setting
                // Checked raises CheckedChanged, which updates unitsOnYAxis.
                if (node.Attributes.Count >= 1)
                    chkUnitOnY.Checked = bool.Parse(node.Attributes[0].Value);
                // With this option only the checkbox is restored; missingChannels stays empty, so
                // the next save drops entries for channels not in the grid.
                if (General.Mainoptions.ScaleManualUseChannelvalues)
                    return;
                foreach (XmlNode item in node.ChildNodes)
                {
                    // Attributes are read by position: Name, Description, MinScale, MaxScale, the
                    // order SaveValues writes them.
                    string na = item.Attributes[0].Value;
                    bool okay = false;
                    foreach (DataGridViewRow row in dagScale.Rows)
                    {
                        // Matches on column 0 (the variable name); the first matching row wins.
                        if (row.Cells[0].Value.ToString() == na)
                        {
                            row.Cells[1].Value = item.Attributes[1].Value;
                            row.Cells[4].Value = item.Attributes[2].Value;
                            row.Cells[5].Value = item.Attributes[3].Value;
                            okay = true;
                            break;
                        }
                    }
                    if (!okay)
                        missingChannels.Add(item);
                }
            }
            catch (System.Exception ex)
            {
                // Any read or parse failure is only logged; rows already updated from the file
                // keep their new values.
                HTErrorHandler.Writeln(ex);
                if (reader != null)
                    reader.Close();
            }
        }
        private void SaveValues()
        {
            XmlTextWriter xmlDoc = null;
            // The file is deleted first, so a failed write below leaves no file at all.
            if (File.Exists(propfile))
                File.Delete(propfile);
            try
            {
                // The file is written as UTF-32; LoadProperties reads it through XmlReader.
                xmlDoc = new XmlTextWriter(propfile, Encoding.UTF32);
                xmlDoc.WriteStartElement("ManScale");
                xmlDoc.WriteAttributeString("UnitsOnY", chkUnitOnY.Checked.ToString());
                foreach (DataGridViewRow row in dagScale.Rows)
                {
                    Channel chan = (Channel)row.Tag;
                    // A null description cell becomes empty, and an empty one keeps the channel's
                    // existing description.
                    if (row.Cells[1].Value == null)
                        row.Cells[1].Value = "";
                    if (row.Cells[1].Value.ToString().Trim() != "")
                        chan.Description = row.Cells[1].Value.ToString();
                    // These conversions rely on CheckAllCells having accepted both cells before OK
                    // was enabled.
                    chan.MinScale = Convert.ToDouble(row.Cells[4].Value);
                    chan.MaxScale = Convert.ToDouble(row.Cells[5].Value);
                    xmlDoc.WriteStartElement("Channel");
                    xmlDoc.WriteAttributeString("Name", chan.Variable);
                    xmlDoc.WriteAttributeString("Description", chan.Description);
                    xmlDoc.WriteAttributeString("MinScale", chan.MinScale.ToString());
                    xmlDoc.WriteAttributeString("MaxScale", chan.MaxScale.ToString());
                    xmlDoc.WriteEndElement();
                    // A time channel's scale and description also become the pane's X-axis range
                    // and title.
                    if (chan.IsTimechannel)
                    {
                        gPane.XAxis.Scale.Min = chan.MinScale;
                        gPane.XAxis.Scale.Max = chan.MaxScale;
                        gPane.XAxis.Title.Text = chan.Description;
                    }
                }
                // Entries read earlier but not shown in the grid are copied back unchanged.
                foreach (XmlNode node in missingChannels)
                {
                    xmlDoc.WriteStartElement("Channel");
                    xmlDoc.WriteAttributeString("Name", node.Attributes[0].Value);
                    xmlDoc.WriteAttributeString("Description", node.Attributes[1].Value);
                    xmlDoc.WriteAttributeString("MinScale", node.Attributes[2].Value);
                    xmlDoc.WriteAttributeString("MaxScale", node.Attributes[3].Value);
                    xmlDoc.WriteEndElement();
                }
                xmlDoc.WriteEndElement();
                xmlDoc.Flush();
                xmlDoc.Close();
            }
            catch
            {
                // Failures are swallowed; channels updated before the failure keep their new
                // values.
                if (xmlDoc != null)
                    xmlDoc.Close();
            }
        }
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmLineScale ) );
            this.dagScale = new System.Windows.Forms.DataGridView();
            this.colChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartvalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndvalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpScale = new System.Windows.Forms.GroupBox();
            this.chkUnitOnY = new System.Windows.Forms.CheckBox();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            ( (System.ComponentModel.ISupportInitialize)( this.dagScale ) ).BeginInit();
            this.grpScale.SuspendLayout();
            this.SuspendLayout();
            this.dagScale.AllowUserToAddRows = false;
            this.dagScale.AllowUserToDeleteRows = false;
            this.dagScale.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dagScale.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.colChannel,
            this.colName,
            this.colMin,
            this.colMax,
            this.colStartvalue,
            this.colEndvalue} );
            resources.ApplyResources( this.dagScale, "dagScale" );
            this.dagScale.Name = "dagScale";
            this.dagScale.RowHeadersVisible = false;
            this.dagScale.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler( this.dagScale_CellEndEdit );
            resources.ApplyResources( this.colChannel, "colChannel" );
            this.colChannel.Name = "colChannel";
            resources.ApplyResources( this.colName, "colName" );
            this.colName.Name = "colName";
            resources.ApplyResources( this.colMin, "colMin" );
            this.colMin.Name = "colMin";
            resources.ApplyResources( this.colMax, "colMax" );
            this.colMax.Name = "colMax";
            resources.ApplyResources( this.colStartvalue, "colStartvalue" );
            this.colStartvalue.Name = "colStartvalue";
            resources.ApplyResources( this.colEndvalue, "colEndvalue" );
            this.colEndvalue.Name = "colEndvalue";
            this.colEndvalue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.grpScale.Controls.Add( this.chkUnitOnY );
            this.grpScale.Controls.Add( this.dagScale );
            resources.ApplyResources( this.grpScale, "grpScale" );
            this.grpScale.Name = "grpScale";
            this.grpScale.TabStop = false;
            resources.ApplyResources( this.chkUnitOnY, "chkUnitOnY" );
            this.chkUnitOnY.Name = "chkUnitOnY";
            this.chkUnitOnY.UseVisualStyleBackColor = true;
            this.chkUnitOnY.CheckedChanged += new System.EventHandler( this.chkUnitOnY_CheckedChanged );
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
            resources.ApplyResources( this.butCancel, "butCancel" );
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler( this.butCancel_Click );
            this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
            resources.ApplyResources( this.butOK, "butOK" );
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler( this.butOK_Click );
            this.AcceptButton = this.butOK;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add( this.butCancel );
            this.Controls.Add( this.butOK );
            this.Controls.Add( this.grpScale );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLineScale";
            this.Load += new System.EventHandler( this.FrmLineScale_Load );
            this.HelpButtonClicked += new CancelEventHandler( this.FrmLineScale_HelpButtonClicked );
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler( this.FrmLineScale_HelpRequested );
            ( (System.ComponentModel.ISupportInitialize)( this.dagScale ) ).EndInit();
            this.grpScale.ResumeLayout( false );
            this.ResumeLayout( false );

		}
		#endregion

		private void butOK_Click( object sender, EventArgs e )
		{
            // Saving comes before DialogResult so the caller sees OK only after channels and file
            // are updated.
            SaveValues();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void butCancel_Click( object sender, System.EventArgs e )
		{
			// Nothing is saved; the designer already gives this button DialogResult.Cancel.
			Close();
		}

		private void FrmLineScale_HelpButtonClicked( object sender, System.ComponentModel.CancelEventArgs e )
		{
            // Uses the language-specific help file under the startup folder when it exists,
            // otherwise the default file, opening the same topic either way.
            if ( !File.Exists( System.Windows.Forms.Application.StartupPath + "\\Help\\Hydrocom6" + Intern.General.Language + ".chm" ) )
                Help.ShowHelp( this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10097" );
            else
                Help.ShowHelp( this, "Help\\Hydrocom6" + Intern.General.Language + ".chm", HelpNavigator.TopicId, "10097" );
		}
		private void FrmLineScale_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// F1 help is routed to the same handler as the title-bar help button.
			FrmLineScale_HelpButtonClicked(this,new System.ComponentModel.CancelEventArgs());
		}

		private void dagScale_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			CheckAllCells();
		}

		/// <summary>
		/// Called after every cell edit and after loading; OK starts disabled and is enabled only
		/// when no row has an error.
		/// </summary>
		private void CheckAllCells()
		{
			int errcnt=0;
			string err="";
			butOK.Enabled=false;
            DataGridViewCellStyle errStyle = new DataGridViewCellStyle();
			for (int i=0; i<dagScale.RowCount;i++)
			{
				for (int j=4;j<=5;j++) 
				{
					DataGridViewCell dxcell = dagScale.Rows[i].Cells[j];
					DataGridViewCell dxmin=dagScale.Rows[i].Cells[2];
					DataGridViewCell dxmax=dagScale.Rows[i].Cells[3];
					// An empty scale cell is replaced by "0" so the checks and conversions below
					// have a value.
					if (dxcell.Value==null)
						dxcell.Value = "0";
					dxcell.ErrorText = err = "";
                    if (j == 4)
                    {
                        // Start is checked against the data min in column 2 and end against the
                        // data max in column 3; only a non-numeric result counts as an error, and
                        // any other result leaves the error text cleared.
                        switch (Utils.CheckNumericGreater(dxcell.Value.ToString(), dxmin.Value.ToString(), ref err))
						{
							case Utils.NumericError.IsNotNumeric:
								dxcell.ErrorText = err;
								errcnt++;
								break;
							case Utils.NumericError.IsOK:
								dxcell.ErrorText = "";
                            break;
                        }
                    }
                    else
                    {
                        switch (Utils.CheckNumericLess(dxcell.Value.ToString(), dxmax.Value.ToString(), ref err))
                        {
                            case Utils.NumericError.IsNotNumeric:
                                dxcell.ErrorText = err;
                                errcnt++;
                                break;
                            case Utils.NumericError.IsOK:
                                dxcell.ErrorText = "";
                                break;
                        }
                    }
                }
				try
				{
                    double smin = Convert.ToDouble(dagScale.Rows[i].Cells[4].Value);
                    double smax = Convert.ToDouble(dagScale.Rows[i].Cells[5].Value);
					// End below start is flagged on the end cell, e.g. start 10 and end 5;
					// conversion failures are ignored here since the checks above already counted
					// them.
					if (smax<smin)
					{
                        dagScale.Rows[i].Cells[5].ErrorText = RErrorProvider.numInputUndersized;
                        errcnt++;
					}
				}
				catch{}
			}
			if(errcnt==0)
				butOK.Enabled=true;
        }

		private void chkUnitOnY_CheckedChanged(object sender, System.EventArgs e)
		{
			// Keeps UnitsOnYAxis in step with the checkbox, including when LoadProperties sets it.
			unitsOnYAxis = chkUnitOnY.Checked;
		}
	}
}
