using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BarGraph;

namespace Hydrocom6.Forms.Instruments
{
	/// <summary>
	/// Summary description for FrmPatrick.
	/// </summary>
	public partial class FrmPatrick : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPatrick));
            this.txtSnapshot = new System.Windows.Forms.TextBox();
            this.txtReadMemory = new System.Windows.Forms.TextBox();
            this.grpStatus = new System.Windows.Forms.GroupBox();
            this.labOperatingHoursDesc = new System.Windows.Forms.Label();
            this.labOperatingHours = new System.Windows.Forms.Label();
            this.labTempDesc = new System.Windows.Forms.Label();
            this.labTemperature = new System.Windows.Forms.Label();
            this.picOperatingHours = new System.Windows.Forms.PictureBox();
            this.picTemperature = new System.Windows.Forms.PictureBox();
            this.labTemperatureState = new System.Windows.Forms.Label();
            this.labPhotoCell = new System.Windows.Forms.Label();
            this.picTemperatureState = new System.Windows.Forms.PictureBox();
            this.picPhotocell = new System.Windows.Forms.PictureBox();
            this.picLaser = new System.Windows.Forms.PictureBox();
            this.picFlowrate = new System.Windows.Forms.PictureBox();
            this.labLaserElectricty = new System.Windows.Forms.Label();
            this.labFlowRate = new System.Windows.Forms.Label();
            this.labConcentration = new System.Windows.Forms.Label();
            this.picConcentraion = new System.Windows.Forms.PictureBox();
            this.grpValues = new System.Windows.Forms.GroupBox();
            this.radioButtonNAS = new System.Windows.Forms.RadioButton();
            this.radioButtonGOST = new System.Windows.Forms.RadioButton();
            this.dig21 = new Digitalmeter();
            this.dig14 = new Digitalmeter();
            this.dig6 = new Digitalmeter();
            this.dig4 = new Digitalmeter();
            this.chkRun = new System.Windows.Forms.CheckBox();
            this.radSAE = new System.Windows.Forms.RadioButton();
            this.radISO = new System.Windows.Forms.RadioButton();
            this.grpSnapshot = new System.Windows.Forms.GroupBox();
            this.butSaveSnapshot = new System.Windows.Forms.Button();
            this.labFileSnapshot = new System.Windows.Forms.Label();
            this.chkAppendSnapshot = new System.Windows.Forms.CheckBox();
            this.butSearchSnapshotfile = new System.Windows.Forms.Button();
            this.totPatrick = new System.Windows.Forms.ToolTip(this.components);
            this.picFlowRun = new System.Windows.Forms.PictureBox();
            this.menMain = new System.Windows.Forms.MenuStrip();
            this.mitFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mitProtokoll = new System.Windows.Forms.ToolStripMenuItem();
            this.mitPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.mitTXT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mitBeenden = new System.Windows.Forms.ToolStripMenuItem();
            this.mitOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mitLabelSaveClasses = new System.Windows.Forms.ToolStripMenuItem();
            this.cobSaveClasses = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mitFlowControl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mitDeleteHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemGOSTNAS = new System.Windows.Forms.ToolStripMenuItem();
            this.operationModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mitHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.grpReadMemory = new System.Windows.Forms.GroupBox();
            this.chkDeleteHistory = new System.Windows.Forms.CheckBox();
            this.butSaveMemory = new System.Windows.Forms.Button();
            this.chkAppendMemory = new System.Windows.Forms.CheckBox();
            this.butSearchMemoryFile = new System.Windows.Forms.Button();
            this.labFileMemory = new System.Windows.Forms.Label();
            this.labStatus = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.butCancel = new System.Windows.Forms.Button();
            this.barFlow = new BarGraph.BarGraph();
            this.grpFlowControl = new System.Windows.Forms.GroupBox();
            this.butFlowClose = new System.Windows.Forms.Button();
            this.imlStatus = new System.Windows.Forms.ImageList(this.components);
            this.timGetData = new System.Windows.Forms.Timer(this.components);
            this.timOnlineBlinker = new System.Windows.Forms.Timer(this.components);
            this.timStatus = new System.Windows.Forms.Timer(this.components);
            this.timMeasureWait = new System.Windows.Forms.Timer(this.components);
            this.grpStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOperatingHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemperatureState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhotocell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLaser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFlowrate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConcentraion)).BeginInit();
            this.grpValues.SuspendLayout();
            this.grpSnapshot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFlowRun)).BeginInit();
            this.menMain.SuspendLayout();
            this.grpReadMemory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.grpFlowControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSnapshot
            // 
            resources.ApplyResources(this.txtSnapshot, "txtSnapshot");
            this.txtSnapshot.Name = "txtSnapshot";
            this.txtSnapshot.Tag = "";
            this.txtSnapshot.TextChanged += new System.EventHandler(this.txtSnapshot_TextChanged);
            // 
            // txtReadMemory
            // 
            resources.ApplyResources(this.txtReadMemory, "txtReadMemory");
            this.txtReadMemory.Name = "txtReadMemory";
            this.txtReadMemory.Tag = "";
            this.txtReadMemory.TextChanged += new System.EventHandler(this.txtReadMemory_TextChanged);
            // 
            // grpStatus
            // 
            this.grpStatus.Controls.Add(this.labOperatingHoursDesc);
            this.grpStatus.Controls.Add(this.labOperatingHours);
            this.grpStatus.Controls.Add(this.labTempDesc);
            this.grpStatus.Controls.Add(this.labTemperature);
            this.grpStatus.Controls.Add(this.picOperatingHours);
            this.grpStatus.Controls.Add(this.picTemperature);
            this.grpStatus.Controls.Add(this.labTemperatureState);
            this.grpStatus.Controls.Add(this.labPhotoCell);
            this.grpStatus.Controls.Add(this.picTemperatureState);
            this.grpStatus.Controls.Add(this.picPhotocell);
            this.grpStatus.Controls.Add(this.picLaser);
            this.grpStatus.Controls.Add(this.picFlowrate);
            this.grpStatus.Controls.Add(this.labLaserElectricty);
            this.grpStatus.Controls.Add(this.labFlowRate);
            this.grpStatus.Controls.Add(this.labConcentration);
            this.grpStatus.Controls.Add(this.picConcentraion);
            resources.ApplyResources(this.grpStatus, "grpStatus");
            this.grpStatus.Name = "grpStatus";
            this.grpStatus.TabStop = false;
            // 
            // labOperatingHoursDesc
            // 
            this.labOperatingHoursDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labOperatingHoursDesc, "labOperatingHoursDesc");
            this.labOperatingHoursDesc.Name = "labOperatingHoursDesc";
            // 
            // labOperatingHours
            // 
            this.labOperatingHours.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labOperatingHours, "labOperatingHours");
            this.labOperatingHours.Name = "labOperatingHours";
            // 
            // labTempDesc
            // 
            this.labTempDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labTempDesc, "labTempDesc");
            this.labTempDesc.Name = "labTempDesc";
            // 
            // labTemperature
            // 
            this.labTemperature.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labTemperature, "labTemperature");
            this.labTemperature.Name = "labTemperature";
            // 
            // picOperatingHours
            // 
            resources.ApplyResources(this.picOperatingHours, "picOperatingHours");
            this.picOperatingHours.Name = "picOperatingHours";
            this.picOperatingHours.TabStop = false;
            this.totPatrick.SetToolTip(this.picOperatingHours, resources.GetString("picOperatingHours.ToolTip"));
            // 
            // picTemperature
            // 
            resources.ApplyResources(this.picTemperature, "picTemperature");
            this.picTemperature.Name = "picTemperature";
            this.picTemperature.TabStop = false;
            this.totPatrick.SetToolTip(this.picTemperature, resources.GetString("picTemperature.ToolTip"));
            // 
            // labTemperatureState
            // 
            this.labTemperatureState.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labTemperatureState, "labTemperatureState");
            this.labTemperatureState.Name = "labTemperatureState";
            // 
            // labPhotoCell
            // 
            this.labPhotoCell.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labPhotoCell, "labPhotoCell");
            this.labPhotoCell.Name = "labPhotoCell";
            // 
            // picTemperatureState
            // 
            resources.ApplyResources(this.picTemperatureState, "picTemperatureState");
            this.picTemperatureState.Name = "picTemperatureState";
            this.picTemperatureState.TabStop = false;
            this.totPatrick.SetToolTip(this.picTemperatureState, resources.GetString("picTemperatureState.ToolTip"));
            // 
            // picPhotocell
            // 
            resources.ApplyResources(this.picPhotocell, "picPhotocell");
            this.picPhotocell.Name = "picPhotocell";
            this.picPhotocell.TabStop = false;
            this.totPatrick.SetToolTip(this.picPhotocell, resources.GetString("picPhotocell.ToolTip"));
            // 
            // picLaser
            // 
            resources.ApplyResources(this.picLaser, "picLaser");
            this.picLaser.Name = "picLaser";
            this.picLaser.TabStop = false;
            this.totPatrick.SetToolTip(this.picLaser, resources.GetString("picLaser.ToolTip"));
            // 
            // picFlowrate
            // 
            resources.ApplyResources(this.picFlowrate, "picFlowrate");
            this.picFlowrate.Name = "picFlowrate";
            this.picFlowrate.TabStop = false;
            // 
            // labLaserElectricty
            // 
            this.labLaserElectricty.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labLaserElectricty, "labLaserElectricty");
            this.labLaserElectricty.Name = "labLaserElectricty";
            // 
            // labFlowRate
            // 
            this.labFlowRate.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labFlowRate, "labFlowRate");
            this.labFlowRate.Name = "labFlowRate";
            // 
            // labConcentration
            // 
            this.labConcentration.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labConcentration, "labConcentration");
            this.labConcentration.Name = "labConcentration";
            this.totPatrick.SetToolTip(this.labConcentration, resources.GetString("labConcentration.ToolTip"));
            // 
            // picConcentraion
            // 
            resources.ApplyResources(this.picConcentraion, "picConcentraion");
            this.picConcentraion.Name = "picConcentraion";
            this.picConcentraion.TabStop = false;
            this.totPatrick.SetToolTip(this.picConcentraion, resources.GetString("picConcentraion.ToolTip"));
            // 
            // grpValues
            // 
            this.grpValues.Controls.Add(this.radioButtonNAS);
            this.grpValues.Controls.Add(this.radioButtonGOST);
            this.grpValues.Controls.Add(this.dig21);
            this.grpValues.Controls.Add(this.dig14);
            this.grpValues.Controls.Add(this.dig6);
            this.grpValues.Controls.Add(this.dig4);
            this.grpValues.Controls.Add(this.chkRun);
            this.grpValues.Controls.Add(this.radSAE);
            this.grpValues.Controls.Add(this.radISO);
            resources.ApplyResources(this.grpValues, "grpValues");
            this.grpValues.Name = "grpValues";
            this.grpValues.TabStop = false;
            // 
            // radioButtonNAS
            // 
            resources.ApplyResources(this.radioButtonNAS, "radioButtonNAS");
            this.radioButtonNAS.FlatAppearance.BorderColor = System.Drawing.SystemColors.Desktop;
            this.radioButtonNAS.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radioButtonNAS.Name = "radioButtonNAS";
            this.radioButtonNAS.UseVisualStyleBackColor = true;
            this.radioButtonNAS.CheckedChanged += new System.EventHandler(this.radISO_CheckedChanged);
            // 
            // radioButtonGOST
            // 
            resources.ApplyResources(this.radioButtonGOST, "radioButtonGOST");
            this.radioButtonGOST.FlatAppearance.BorderColor = System.Drawing.SystemColors.Desktop;
            this.radioButtonGOST.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radioButtonGOST.Name = "radioButtonGOST";
            this.radioButtonGOST.UseVisualStyleBackColor = true;
            this.radioButtonGOST.CheckedChanged += new System.EventHandler(this.radISO_CheckedChanged);
            // 
            // dig21
            // 
            this.dig21.BackColor = System.Drawing.Color.Black;
            this.dig21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dig21.DigitAlarmColor = System.Drawing.Color.Red;
            this.dig21.DigitAlarmEvent = false;
            this.dig21.DigitAlarmMinValue = -3D;
            this.dig21.DigitAlarmValue = 999.99D;
            this.dig21.DigitBackColor = System.Drawing.Color.Black;
            this.dig21.DigitChannel = null;
            this.dig21.DigitForeColor = System.Drawing.Color.Gold;
            this.dig21.DigitFrameColor = System.Drawing.Color.Gold;
            this.dig21.DigitIsPatrick = true;
            this.dig21.DigitMarkerAlignement = Digitalmeter.DigitAlignement.Right;
            this.dig21.DigitMarkerAutomatic = true;
            this.dig21.DigitMarkerColor = System.Drawing.Color.LightGreen;
            this.dig21.DigitMarkerShow = false;
            this.dig21.DigitMaxValue = 0D;
            this.dig21.DigitMinMaxDecimalplaces = ((byte)(2));
            this.dig21.DigitMinValue = 999.99D;
            this.dig21.DigitNachkomma = ((byte)(0));
            this.dig21.DigitOnOff = false;
            this.dig21.DigitSelected = false;
            this.dig21.DigitShowFocus = false;
            this.dig21.DigitShowFrame = false;
            this.dig21.DigitShowTitle = true;
            this.dig21.DigitSplitvalue = 0.2F;
            this.dig21.DigitTitle = "21 mm";
            this.dig21.DigitTitleAlignement = Digitalmeter.DigitAlignement.Left;
            this.dig21.DigitTitleBottom = true;
            this.dig21.DigitTitleSize = 0;
            this.dig21.DigitValue = 0;
            this.dig21.DigitValueColor = System.Drawing.Color.Gold;
            this.dig21.DigitVorkomma = ((byte)(2));
            resources.ApplyResources(this.dig21, "dig21");
            this.dig21.ForeColor = System.Drawing.Color.Gold;
            this.dig21.Name = "dig21";
            // 
            // dig14
            // 
            this.dig14.BackColor = System.Drawing.Color.Black;
            this.dig14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dig14.DigitAlarmColor = System.Drawing.Color.Red;
            this.dig14.DigitAlarmEvent = false;
            this.dig14.DigitAlarmMinValue = -3D;
            this.dig14.DigitAlarmValue = 999.99D;
            this.dig14.DigitBackColor = System.Drawing.Color.Black;
            this.dig14.DigitChannel = null;
            this.dig14.DigitForeColor = System.Drawing.Color.Gold;
            this.dig14.DigitFrameColor = System.Drawing.Color.Gold;
            this.dig14.DigitIsPatrick = true;
            this.dig14.DigitMarkerAlignement = Digitalmeter.DigitAlignement.Right;
            this.dig14.DigitMarkerAutomatic = true;
            this.dig14.DigitMarkerColor = System.Drawing.Color.LightGreen;
            this.dig14.DigitMarkerShow = false;
            this.dig14.DigitMaxValue = 0D;
            this.dig14.DigitMinMaxDecimalplaces = ((byte)(2));
            this.dig14.DigitMinValue = 999.99D;
            this.dig14.DigitNachkomma = ((byte)(0));
            this.dig14.DigitOnOff = false;
            this.dig14.DigitSelected = false;
            this.dig14.DigitShowFocus = false;
            this.dig14.DigitShowFrame = false;
            this.dig14.DigitShowTitle = true;
            this.dig14.DigitSplitvalue = 0.2F;
            this.dig14.DigitTitle = "14 mm";
            this.dig14.DigitTitleAlignement = Digitalmeter.DigitAlignement.Left;
            this.dig14.DigitTitleBottom = true;
            this.dig14.DigitTitleSize = 0;
            this.dig14.DigitValue = 0;
            this.dig14.DigitValueColor = System.Drawing.Color.Gold;
            this.dig14.DigitVorkomma = ((byte)(2));
            resources.ApplyResources(this.dig14, "dig14");
            this.dig14.ForeColor = System.Drawing.Color.Gold;
            this.dig14.Name = "dig14";
            // 
            // dig6
            // 
            this.dig6.BackColor = System.Drawing.Color.Black;
            this.dig6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dig6.DigitAlarmColor = System.Drawing.Color.Red;
            this.dig6.DigitAlarmEvent = false;
            this.dig6.DigitAlarmMinValue = -3D;
            this.dig6.DigitAlarmValue = 999.99D;
            this.dig6.DigitBackColor = System.Drawing.Color.Black;
            this.dig6.DigitChannel = null;
            this.dig6.DigitForeColor = System.Drawing.Color.Gold;
            this.dig6.DigitFrameColor = System.Drawing.Color.Gold;
            this.dig6.DigitIsPatrick = true;
            this.dig6.DigitMarkerAlignement = Digitalmeter.DigitAlignement.Right;
            this.dig6.DigitMarkerAutomatic = true;
            this.dig6.DigitMarkerColor = System.Drawing.Color.LightGreen;
            this.dig6.DigitMarkerShow = false;
            this.dig6.DigitMaxValue = 0D;
            this.dig6.DigitMinMaxDecimalplaces = ((byte)(2));
            this.dig6.DigitMinValue = 999.99D;
            this.dig6.DigitNachkomma = ((byte)(0));
            this.dig6.DigitOnOff = false;
            this.dig6.DigitSelected = false;
            this.dig6.DigitShowFocus = false;
            this.dig6.DigitShowFrame = false;
            this.dig6.DigitShowTitle = true;
            this.dig6.DigitSplitvalue = 0.2F;
            this.dig6.DigitTitle = "6 mm";
            this.dig6.DigitTitleAlignement = Digitalmeter.DigitAlignement.Left;
            this.dig6.DigitTitleBottom = true;
            this.dig6.DigitTitleSize = 0;
            this.dig6.DigitValue = 0;
            this.dig6.DigitValueColor = System.Drawing.Color.Gold;
            this.dig6.DigitVorkomma = ((byte)(2));
            resources.ApplyResources(this.dig6, "dig6");
            this.dig6.ForeColor = System.Drawing.Color.Gold;
            this.dig6.Name = "dig6";
            // 
            // dig4
            // 
            this.dig4.BackColor = System.Drawing.Color.Black;
            this.dig4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dig4.DigitAlarmColor = System.Drawing.Color.Red;
            this.dig4.DigitAlarmEvent = false;
            this.dig4.DigitAlarmMinValue = -3D;
            this.dig4.DigitAlarmValue = 999.99D;
            this.dig4.DigitBackColor = System.Drawing.Color.Black;
            this.dig4.DigitChannel = null;
            this.dig4.DigitForeColor = System.Drawing.Color.Gold;
            this.dig4.DigitFrameColor = System.Drawing.Color.Gold;
            this.dig4.DigitIsPatrick = true;
            this.dig4.DigitMarkerAlignement = Digitalmeter.DigitAlignement.Right;
            this.dig4.DigitMarkerAutomatic = true;
            this.dig4.DigitMarkerColor = System.Drawing.Color.LightGreen;
            this.dig4.DigitMarkerShow = false;
            this.dig4.DigitMaxValue = 0D;
            this.dig4.DigitMinMaxDecimalplaces = ((byte)(2));
            this.dig4.DigitMinValue = 999.99D;
            this.dig4.DigitNachkomma = ((byte)(0));
            this.dig4.DigitOnOff = false;
            this.dig4.DigitSelected = false;
            this.dig4.DigitShowFocus = false;
            this.dig4.DigitShowFrame = false;
            this.dig4.DigitShowTitle = true;
            this.dig4.DigitSplitvalue = 0.2F;
            this.dig4.DigitTitle = "4 mm";
            this.dig4.DigitTitleAlignement = Digitalmeter.DigitAlignement.Left;
            this.dig4.DigitTitleBottom = true;
            this.dig4.DigitTitleSize = 0;
            this.dig4.DigitValue = 0;
            this.dig4.DigitValueColor = System.Drawing.Color.Gold;
            this.dig4.DigitVorkomma = ((byte)(2));
            resources.ApplyResources(this.dig4, "dig4");
            this.dig4.ForeColor = System.Drawing.Color.Gold;
            this.dig4.Name = "dig4";
            // 
            // chkRun
            // 
            resources.ApplyResources(this.chkRun, "chkRun");
            this.chkRun.Name = "chkRun";
            this.chkRun.UseVisualStyleBackColor = true;
            // 
            // radSAE
            // 
            resources.ApplyResources(this.radSAE, "radSAE");
            this.radSAE.FlatAppearance.BorderColor = System.Drawing.SystemColors.Desktop;
            this.radSAE.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radSAE.Name = "radSAE";
            this.radSAE.UseVisualStyleBackColor = true;
            this.radSAE.CheckedChanged += new System.EventHandler(this.radISO_CheckedChanged);
            // 
            // radISO
            // 
            resources.ApplyResources(this.radISO, "radISO");
            this.radISO.Checked = true;
            this.radISO.FlatAppearance.BorderColor = System.Drawing.SystemColors.Desktop;
            this.radISO.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radISO.Name = "radISO";
            this.radISO.TabStop = true;
            this.radISO.UseVisualStyleBackColor = true;
            this.radISO.CheckedChanged += new System.EventHandler(this.radISO_CheckedChanged);
            // 
            // grpSnapshot
            // 
            this.grpSnapshot.Controls.Add(this.butSaveSnapshot);
            this.grpSnapshot.Controls.Add(this.txtSnapshot);
            this.grpSnapshot.Controls.Add(this.labFileSnapshot);
            this.grpSnapshot.Controls.Add(this.chkAppendSnapshot);
            this.grpSnapshot.Controls.Add(this.butSearchSnapshotfile);
            resources.ApplyResources(this.grpSnapshot, "grpSnapshot");
            this.grpSnapshot.Name = "grpSnapshot";
            this.grpSnapshot.TabStop = false;
            // 
            // butSaveSnapshot
            // 
            this.butSaveSnapshot.BackgroundImage = global::Hydrocom6.Properties.Resources.FileSave16;
            resources.ApplyResources(this.butSaveSnapshot, "butSaveSnapshot");
            this.butSaveSnapshot.Name = "butSaveSnapshot";
            this.butSaveSnapshot.UseVisualStyleBackColor = true;
            this.butSaveSnapshot.Click += new System.EventHandler(this.butSaveSnapshot_Click);
            // 
            // labFileSnapshot
            // 
            resources.ApplyResources(this.labFileSnapshot, "labFileSnapshot");
            this.labFileSnapshot.Name = "labFileSnapshot";
            // 
            // chkAppendSnapshot
            // 
            resources.ApplyResources(this.chkAppendSnapshot, "chkAppendSnapshot");
            this.chkAppendSnapshot.Checked = true;
            this.chkAppendSnapshot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAppendSnapshot.Name = "chkAppendSnapshot";
            this.chkAppendSnapshot.UseVisualStyleBackColor = true;
            // 
            // butSearchSnapshotfile
            // 
            this.butSearchSnapshotfile.BackgroundImage = global::Hydrocom6.Properties.Resources.FileOpen;
            resources.ApplyResources(this.butSearchSnapshotfile, "butSearchSnapshotfile");
            this.butSearchSnapshotfile.Name = "butSearchSnapshotfile";
            this.butSearchSnapshotfile.UseVisualStyleBackColor = true;
            this.butSearchSnapshotfile.Click += new System.EventHandler(this.butSearchSnapshotfile_Click);
            // 
            // picFlowRun
            // 
            resources.ApplyResources(this.picFlowRun, "picFlowRun");
            this.picFlowRun.Name = "picFlowRun";
            this.picFlowRun.TabStop = false;
            this.totPatrick.SetToolTip(this.picFlowRun, resources.GetString("picFlowRun.ToolTip"));
            // 
            // menMain
            // 
            this.menMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitFile,
            this.mitOptions,
            this.operationModeToolStripMenuItem,
            this.mitHelp});
            resources.ApplyResources(this.menMain, "menMain");
            this.menMain.Name = "menMain";
            // 
            // mitFile
            // 
            this.mitFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitProtokoll,
            this.toolStripSeparator1,
            this.mitBeenden});
            this.mitFile.Name = "mitFile";
            resources.ApplyResources(this.mitFile, "mitFile");
            // 
            // mitProtokoll
            // 
            this.mitProtokoll.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitPDF,
            this.mitTXT});
            this.mitProtokoll.Name = "mitProtokoll";
            resources.ApplyResources(this.mitProtokoll, "mitProtokoll");
            // 
            // mitPDF
            // 
            this.mitPDF.Image = global::Hydrocom6.Properties.Resources.PDF_24;
            this.mitPDF.Name = "mitPDF";
            resources.ApplyResources(this.mitPDF, "mitPDF");
            this.mitPDF.Click += new System.EventHandler(this.mitPDF_Click);
            // 
            // mitTXT
            // 
            this.mitTXT.Image = global::Hydrocom6.Properties.Resources.TXT_24;
            this.mitTXT.Name = "mitTXT";
            resources.ApplyResources(this.mitTXT, "mitTXT");
            this.mitTXT.Click += new System.EventHandler(this.mitTXT_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mitBeenden
            // 
            this.mitBeenden.Image = global::Hydrocom6.Properties.Resources.FileExit;
            this.mitBeenden.Name = "mitBeenden";
            resources.ApplyResources(this.mitBeenden, "mitBeenden");
            // 
            // mitOptions
            // 
            this.mitOptions.CheckOnClick = true;
            this.mitOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitLabelSaveClasses,
            this.toolStripSeparator2,
            this.mitFlowControl,
            this.toolStripSeparator3,
            this.mitDeleteHistory,
            this.toolStripSeparator4,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator5,
            this.toolStripMenuItemGOSTNAS});
            this.mitOptions.Name = "mitOptions";
            resources.ApplyResources(this.mitOptions, "mitOptions");
            // 
            // mitLabelSaveClasses
            // 
            this.mitLabelSaveClasses.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cobSaveClasses});
            this.mitLabelSaveClasses.Name = "mitLabelSaveClasses";
            resources.ApplyResources(this.mitLabelSaveClasses, "mitLabelSaveClasses");
            // 
            // cobSaveClasses
            // 
            this.cobSaveClasses.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cobSaveClasses.AutoCompleteCustomSource"),
            resources.GetString("cobSaveClasses.AutoCompleteCustomSource1"),
            resources.GetString("cobSaveClasses.AutoCompleteCustomSource2")});
            this.cobSaveClasses.DropDownWidth = 140;
            this.cobSaveClasses.Items.AddRange(new object[] {
            resources.GetString("cobSaveClasses.Items"),
            resources.GetString("cobSaveClasses.Items1"),
            resources.GetString("cobSaveClasses.Items2"),
            resources.GetString("cobSaveClasses.Items3"),
            resources.GetString("cobSaveClasses.Items4"),
            resources.GetString("cobSaveClasses.Items5")});
            this.cobSaveClasses.Name = "cobSaveClasses";
            resources.ApplyResources(this.cobSaveClasses, "cobSaveClasses");
            this.cobSaveClasses.SelectedIndexChanged += new System.EventHandler(this.cobSaveClasses_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // mitFlowControl
            // 
            this.mitFlowControl.CheckOnClick = true;
            this.mitFlowControl.Name = "mitFlowControl";
            resources.ApplyResources(this.mitFlowControl, "mitFlowControl");
            this.mitFlowControl.CheckedChanged += new System.EventHandler(this.mitFlowControl_CheckedChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // mitDeleteHistory
            // 
            this.mitDeleteHistory.Image = global::Hydrocom6.Properties.Resources.PatrickHiytoryRemove;
            this.mitDeleteHistory.Name = "mitDeleteHistory";
            resources.ApplyResources(this.mitDeleteHistory, "mitDeleteHistory");
            this.mitDeleteHistory.Click += new System.EventHandler(this.mitDeleteHistory_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::Hydrocom6.Properties.Resources.PatrickDownloadHistoryRemove;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripMenuItemGOSTNAS
            // 
            this.toolStripMenuItemGOSTNAS.CheckOnClick = true;
            resources.ApplyResources(this.toolStripMenuItemGOSTNAS, "toolStripMenuItemGOSTNAS");
            this.toolStripMenuItemGOSTNAS.Name = "toolStripMenuItemGOSTNAS";
            this.toolStripMenuItemGOSTNAS.CheckedChanged += new System.EventHandler(this.toolStripMenuItemGOSTNAS_CheckedChanged);
            // 
            // operationModeToolStripMenuItem
            // 
            this.operationModeToolStripMenuItem.Name = "operationModeToolStripMenuItem";
            resources.ApplyResources(this.operationModeToolStripMenuItem, "operationModeToolStripMenuItem");
            this.operationModeToolStripMenuItem.Click += new System.EventHandler(this.operationModeToolStripMenuItem_Click);
            // 
            // mitHelp
            // 
            this.mitHelp.Name = "mitHelp";
            resources.ApplyResources(this.mitHelp, "mitHelp");
            this.mitHelp.Click += new System.EventHandler(this.mitHelp_Click);
            // 
            // grpReadMemory
            // 
            this.grpReadMemory.Controls.Add(this.chkDeleteHistory);
            this.grpReadMemory.Controls.Add(this.butSaveMemory);
            this.grpReadMemory.Controls.Add(this.chkAppendMemory);
            this.grpReadMemory.Controls.Add(this.butSearchMemoryFile);
            this.grpReadMemory.Controls.Add(this.txtReadMemory);
            this.grpReadMemory.Controls.Add(this.labFileMemory);
            resources.ApplyResources(this.grpReadMemory, "grpReadMemory");
            this.grpReadMemory.Name = "grpReadMemory";
            this.grpReadMemory.TabStop = false;
            // 
            // chkDeleteHistory
            // 
            resources.ApplyResources(this.chkDeleteHistory, "chkDeleteHistory");
            this.chkDeleteHistory.Checked = true;
            this.chkDeleteHistory.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDeleteHistory.Name = "chkDeleteHistory";
            this.chkDeleteHistory.UseVisualStyleBackColor = true;
            // 
            // butSaveMemory
            // 
            this.butSaveMemory.BackgroundImage = global::Hydrocom6.Properties.Resources.FileSave16;
            resources.ApplyResources(this.butSaveMemory, "butSaveMemory");
            this.butSaveMemory.Name = "butSaveMemory";
            this.butSaveMemory.UseVisualStyleBackColor = true;
            this.butSaveMemory.Click += new System.EventHandler(this.butSaveMemory_Click);
            // 
            // chkAppendMemory
            // 
            resources.ApplyResources(this.chkAppendMemory, "chkAppendMemory");
            this.chkAppendMemory.Checked = true;
            this.chkAppendMemory.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAppendMemory.Name = "chkAppendMemory";
            this.chkAppendMemory.UseVisualStyleBackColor = true;
            // 
            // butSearchMemoryFile
            // 
            this.butSearchMemoryFile.BackgroundImage = global::Hydrocom6.Properties.Resources.FileOpen;
            resources.ApplyResources(this.butSearchMemoryFile, "butSearchMemoryFile");
            this.butSearchMemoryFile.Name = "butSearchMemoryFile";
            this.butSearchMemoryFile.UseVisualStyleBackColor = true;
            this.butSearchMemoryFile.Click += new System.EventHandler(this.butSearchMemoryFile_Click);
            // 
            // labFileMemory
            // 
            resources.ApplyResources(this.labFileMemory, "labFileMemory");
            this.labFileMemory.Name = "labFileMemory";
            // 
            // labStatus
            // 
            this.labStatus.ForeColor = System.Drawing.SystemColors.HotTrack;
            resources.ApplyResources(this.labStatus, "labStatus");
            this.labStatus.Name = "labStatus";
            // 
            // picStatus
            // 
            this.picStatus.BackgroundImage = global::Hydrocom6.Properties.Resources.Patrick32;
            resources.ApplyResources(this.picStatus, "picStatus");
            this.picStatus.Name = "picStatus";
            this.picStatus.TabStop = false;
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // barFlow
            // 
            this.barFlow.BackColor = System.Drawing.SystemColors.Window;
            this.barFlow.BarAlarmEvent = false;
            this.barFlow.BarChannel = null;
            this.barFlow.BarDecimals = 2;
            this.barFlow.BarDownColor = System.Drawing.Color.Red;
            this.barFlow.BarDownValue = 50D;
            this.barFlow.BarLabel = "ml/min";
            this.barFlow.BarLabelAlignement = BarGraph.BarGraph.BarAlignement.Left;
            this.barFlow.BarLabelColor = System.Drawing.Color.White;
            this.barFlow.BarMainsecments = 4;
            this.barFlow.BarMarkerColor = System.Drawing.Color.LightGreen;
            this.barFlow.BarMarkerShow = false;
            this.barFlow.BarMax = 500F;
            this.barFlow.BarMaxValue = 500F;
            this.barFlow.BarMiddleColor = System.Drawing.Color.Lime;
            this.barFlow.BarMin = 0F;
            this.barFlow.BarMinValue = 50F;
            this.barFlow.BarOnOff = false;
            this.barFlow.BarSecments = 20;
            this.barFlow.BarSelected = false;
            this.barFlow.BarShowDigits = false;
            this.barFlow.BarShowFocus = false;
            this.barFlow.BarShowGradientHorizontal = false;
            this.barFlow.BarShowGradientVertical = true;
            this.barFlow.BarShowLabel = false;
            this.barFlow.BarShowScale = true;
            this.barFlow.BarShowSecment = true;
            this.barFlow.BarShowValueMainsecment = true;
            this.barFlow.BarShowValueNone = false;
            this.barFlow.BarShowValueRange = false;
            this.barFlow.BarUpColor = System.Drawing.Color.Red;
            this.barFlow.BarUpValue = 500D;
            this.barFlow.BarValue = 250F;
            this.barFlow.BarVerticalgradientType = BarGraph.BarGraph.BarAlignement.Right;
            this.barFlow.ForeColor = System.Drawing.Color.DarkSlateBlue;
            resources.ApplyResources(this.barFlow, "barFlow");
            this.barFlow.MarkerAutomatic = true;
            this.barFlow.Name = "barFlow";
            // 
            // grpFlowControl
            // 
            this.grpFlowControl.Controls.Add(this.picFlowRun);
            this.grpFlowControl.Controls.Add(this.butFlowClose);
            this.grpFlowControl.Controls.Add(this.barFlow);
            resources.ApplyResources(this.grpFlowControl, "grpFlowControl");
            this.grpFlowControl.Name = "grpFlowControl";
            this.grpFlowControl.TabStop = false;
            // 
            // butFlowClose
            // 
            this.butFlowClose.BackgroundImage = global::Hydrocom6.Properties.Resources.accept;
            resources.ApplyResources(this.butFlowClose, "butFlowClose");
            this.butFlowClose.Name = "butFlowClose";
            this.butFlowClose.UseVisualStyleBackColor = true;
            this.butFlowClose.Click += new System.EventHandler(this.butFlowClose_Click);
            // 
            // imlStatus
            // 
            this.imlStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlStatus.ImageStream")));
            this.imlStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imlStatus.Images.SetKeyName(0, "LED Green On_24.png");
            this.imlStatus.Images.SetKeyName(1, "LED Red On_24.png");
            this.imlStatus.Images.SetKeyName(2, "LED Yellow On_24.png");
            this.imlStatus.Images.SetKeyName(3, "LED Green Off_24.png");
            // 
            // timGetData
            // 
            this.timGetData.Interval = 1000;
            this.timGetData.Tick += new System.EventHandler(this.timGetData_Tick);
            // 
            // timOnlineBlinker
            // 
            this.timOnlineBlinker.Interval = 500;
            this.timOnlineBlinker.Tick += new System.EventHandler(this.timOnlineBlinker_Tick);
            // 
            // timStatus
            // 
            this.timStatus.Interval = 5000;
            this.timStatus.Tick += new System.EventHandler(this.timStatus_Tick);
            // 
            // timMeasureWait
            // 
            this.timMeasureWait.Interval = 500;
            this.timMeasureWait.Tick += new System.EventHandler(this.timMeasureWait_Tick);
            // 
            // FrmPatrick
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.grpFlowControl);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.grpReadMemory);
            this.Controls.Add(this.menMain);
            this.Controls.Add(this.grpSnapshot);
            this.Controls.Add(this.grpValues);
            this.Controls.Add(this.grpStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MainMenuStrip = this.menMain;
            this.MaximizeBox = false;
            this.Name = "FrmPatrick";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.totPatrick.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPatrick_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmPatrick_HelpRequested);
            this.grpStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOperatingHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemperatureState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhotocell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLaser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFlowrate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConcentraion)).EndInit();
            this.grpValues.ResumeLayout(false);
            this.grpValues.PerformLayout();
            this.grpSnapshot.ResumeLayout(false);
            this.grpSnapshot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFlowRun)).EndInit();
            this.menMain.ResumeLayout(false);
            this.menMain.PerformLayout();
            this.grpReadMemory.ResumeLayout(false);
            this.grpReadMemory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.grpFlowControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
