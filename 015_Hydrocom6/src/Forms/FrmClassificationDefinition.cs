/*
 * Drives a modal dialog that edits a classification definition: channel choice, method, class
 * counts and X/Y/Z ranges, axis and coordinate-panel layout, and bar colours. The constructor
 * works on a copy of the passed definition, disables the channel and range inputs for non-MWF
 * definitions, and calls LoadValues to push the definition into the controls. LoadValues fans out
 * to LoadBars, LoadCoordinates and LoadAxis, while SaveValues reads the controls back through
 * SaveBars, SaveCoordinates and SaveAxis in the same cell and index order. OK runs SaveValues then
 * CreateValues to build the point array or control matrix. The form is then hidden, so the caller
 * can still read Definition and Values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Hydrocom6.Intern;
using Hydrocom6.Data;
using Hydrocom6.Resources;
using HTClassification;
using System.Drawing.Drawing2D;
using Hydrocom6.InternControls;
using System.IO;
using CLASSMETHOD = HTClassification.HTClassification.CLASSMETHOD;
using MVS_CALC = HTClassification.HTClassification.MVS_CALC;
using Z_VALUE_TYPE = HTClassification.HTClassification.Z_VALUE_TYPE;

namespace Hydrocom6.Forms
{
	/// <summary>
	/// Definiert die Parameter der Klassifizierung
	/// </summary>
	internal class FrmClassificationDefinition : System.Windows.Forms.Form
	{
		/// <summary>
		/// Raised after a successful save, default save or delete, so the owning viewer can show
		/// the status text.
		/// </summary>
		internal event Hydrocom6.Intern.Viewer.ViewerEventHandler OnShowMessage;
		
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOK;
		/// <summary>
		/// Working copy of the definition that every Load and Save method reads or writes; the
		/// caller gets it back through Definition.
		/// </summary>
		private Hydrocom6.Data.Classifications definition;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butSave;
		/// <summary>
		/// Output of CreateValues for MWF definitions; one point per record, or null if no channel
		/// source was given.
		/// </summary>
		private System.Drawing.PointF[] values;
		private System.Windows.Forms.ErrorProvider errClassification;
		private System.Windows.Forms.Button butDefault;
		private System.Windows.Forms.Button butLoad;
		/// <summary>
		/// Measurement whose channels fill the X and Y lists; may be null.
		/// </summary>
		private Hydrocom6.Data.Measurement m = null;
		/// <summary>
		/// Single channel the dialog was opened for; when set, it is the only X choice and
		/// LoadValues locks the Y list.
		/// </summary>
		private Hydrocom6.Data.Channel c = null;
		private System.Windows.Forms.ToolTip totClassification;
		private System.Windows.Forms.TabControl tacClassification;
		private System.Windows.Forms.TabPage tabMethods;
		private System.Windows.Forms.TabPage tabCoordinate;
		private System.Windows.Forms.TabPage tabBar;
		private System.Windows.Forms.Panel panBar;
		private System.Windows.Forms.Panel panColors;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Panel panMethods;
		private System.Windows.Forms.ComboBox cobYChannel;
		private System.Windows.Forms.ComboBox cobBarStyles;
		private System.Windows.Forms.Label labBarstyles;
		private System.Windows.Forms.ComboBox cobMethod;
		private System.Windows.Forms.ComboBox cobMVS_Calc;
		private System.Windows.Forms.ComboBox cobXChannel;
		private System.Windows.Forms.RadioButton radZScaleManual;
		private System.Windows.Forms.RadioButton radZScaleAutomatic;
		private System.Windows.Forms.RadioButton radZStandardisation;
		private System.Windows.Forms.NumericUpDown numXNoClass;
		private System.Windows.Forms.NumericUpDown numYNoClass;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Label labTitle;
		private System.Windows.Forms.TextBox txtYLabel;
		private System.Windows.Forms.NumericUpDown numYStartvalue;
		private System.Windows.Forms.NumericUpDown numYEndvalue;
		private System.Windows.Forms.TextBox txtXLabel;
		private System.Windows.Forms.NumericUpDown numXStartvalue;
		private System.Windows.Forms.NumericUpDown numXEndvalue;
		private System.Windows.Forms.Label labXEndvalue;
		private System.Windows.Forms.Label labXStartvalue;
		private System.Windows.Forms.Label labXLabel;
		private System.Windows.Forms.Label labChannel;
		private System.Windows.Forms.TextBox txtZlabel;
		private System.Windows.Forms.NumericUpDown numZStartvalue;
		private System.Windows.Forms.NumericUpDown numZEndvalue;
		private System.Windows.Forms.Label labMVS_Calc;
		private System.Windows.Forms.Label labMethod;
		private System.Windows.Forms.Label labYLayout;
		private System.Windows.Forms.Label labXNoClass;
		private System.Windows.Forms.Label labZLayout;
		private System.Windows.Forms.Label labXLayout;
		private System.Windows.Forms.Label labZEndvalue;
		private System.Windows.Forms.Label labZStartvalue;
		private System.Windows.Forms.Label labZLabel;
		private System.Windows.Forms.ComboBox cobZValuetype;
		private System.Windows.Forms.Label labZValuetype;
		private System.Windows.Forms.Label labBarFadeColor;
		private System.Windows.Forms.Label labBarColor;
		private Hydrocom6.InternControls.ColorPicker cobBarFadeColor;
		private Hydrocom6.InternControls.ColorPicker cobBarColor;
		private CheckBox chkHFading;
		private CheckBox chkVFading;
		private GroupBox grpHFading;
		private NumericUpDown numHMiddle;
		private Label labHMiddleNum;
		private NumericUpDown numHBottom;
		private Label labHBottom;
		private NumericUpDown numHTop;
		private Label labHTopNum;
		private Hydrocom6.InternControls.ColorPicker cobHBottomColor;
		private Label labHBottomColor;
		private Hydrocom6.InternControls.ColorPicker cobHMiddleColor;
		private Hydrocom6.InternControls.ColorPicker cobHTopColor;
		private Label labHMiddleColor;
		private Label labHTopColor;
		private ImageList imlDefinition;
		private Panel panCoordinates;
		private Label labAxis;
		private Label labCoordinates;
		private DataGridView dagAxis;
		private DataGridView dagCoordinates;
		private Button butTFont;
		private DataGridViewTextBoxColumn colAxis;
		private DataGridViewComboBoxColumn colGrid;
		private DataGridViewComboBoxColumn colMaingrid;
		private DataGridViewCheckBoxColumn colShowValues;
		private DataGridViewCheckBoxColumn colShowScale;
		private DataGridViewCheckBoxColumn colVisible1;
		private DataGridViewTextBoxColumn colFontname;
		private DataGridViewTextBoxColumn colFontSize;
		private DataGridViewImageColumn colButFont;
		private DataGridViewComboBoxColumn colDecimals;
		private DataGridViewTextBoxColumn colColorname;
		private DataGridViewImageColumn colButAxisColor;
		private DataGridViewTextBoxColumn colCoordinates;
		private DataGridViewTextBoxColumn colColor;
		private DataGridViewImageColumn colButColor;
		private DataGridViewTextBoxColumn colGradientColor;
		private DataGridViewImageColumn colButGradientColor;
		private DataGridViewComboBoxColumn colAngle;
		private DataGridViewCheckBoxColumn colShowGradient;
		private DataGridViewCheckBoxColumn colShowGrid;
		private DataGridViewCheckBoxColumn colVisible;
		/// <summary>
		/// While false, the numHTop and numHBottom handlers return at once; LoadBars runs with it
		/// false so loading the three range boxes one by one does not recompute the middle share.
		/// </summary>
		private bool change = true;

		/// <summary>
		/// Axis colour picker that is still open; the Activated handler closes it when the dialog
		/// regains focus.
		/// </summary>
		private FrmColorPicker fcp = null;

		/// <summary>
		/// The edited definition; read it after OK, because SaveValues has written the controls
		/// into it by then.
		/// </summary>
		internal Classifications Definition
		{
			get { return definition; }
			set { definition = value; }
		}

		/// <summary>
		/// Points built by CreateValues on OK for MWF definitions.
		/// </summary>
		public PointF[] Values
		{
			get { return values; }
			set { values = value; }
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Order matters: the controls must exist before the definition is copied, and LoadValues
		/// runs last so that it sees the final enabled states.
		/// </summary>
		internal FrmClassificationDefinition(Classifications definition, Hydrocom6.Data.Measurement m, Hydrocom6.Data.Channel c)
		{
			InitializeComponent();

			// Edits go to the object returned by Clone, not to the caller's instance, until the
			// caller reads Definition.
			this.definition = definition.Clone();
			this.m = m;
            this.c = c;

			// Delete is only offered when the definition already has a properties file on disk.
			butDelete.Enabled = File.Exists(definition.PropertieFile);

			// Non-MWF definitions keep their fixed channel and class layout, so their method,
			// channel, value-type, class-count and X/Y range inputs are locked.
			if (!this.definition.IsMWF)
			{
				cobMethod.Enabled = false;
				cobMVS_Calc.Enabled = false;
				cobYChannel.Enabled = false;
				cobZValuetype.Enabled = false;

				numXNoClass.Enabled = numXStartvalue.Enabled = numXEndvalue.Enabled = false;
				numYNoClass.Enabled = numYStartvalue.Enabled = numYEndvalue.Enabled = false;
				radZStandardisation.Enabled = false;
			}

			// Set the ToolTip
			totClassification.SetToolTip(butDelete, RMain.PropertiesDelete);
			totClassification.SetToolTip(butLoad, RMain.PropertiesLoad);
			totClassification.SetToolTip(butSave, RMain.PropertiesSave);
			totClassification.SetToolTip(butDefault, RMain.PropertiesDefault);
			totClassification.SetToolTip(butTFont, RMain.FontSelection);

			// Default isn't fadin
			chkHFading.Checked = false;
			// All bar colour pickers allow a transparent choice. This overrides the false value
			// set in InitializeComponent.
			cobBarFadeColor.UseTranparent = cobBarColor.UseTranparent = true;
			cobHBottomColor.UseTranparent = cobHMiddleColor.UseTranparent = cobHTopColor.UseTranparent = true;

			// Fill with values
			LoadValues();
		}

		private void FrmClassificationDefinition_Load(object sender, System.EventArgs e)
		{
			Utils.LoadSpecialIcon(this);
		}

		#region Load Values
		/// <summary>
		/// Fills every control from the definition. It is called by the constructor and again after
		/// a file is loaded. It ends with CheckValues so that the range error marks match the
		/// loaded numbers.
		/// </summary>
		private void LoadValues()
		{

			cobXChannel.Items.Clear();
			cobYChannel.Items.Clear();

			// Load the coorect variables
			if (definition.IsMWF)
			{
				// Without a fixed channel, both lists come from the measurement. Smoothed channels
				// are skipped, and time channels may be Y but not X.
				if (c == null)
				{
					if (m != null)
					{
						foreach (Channel cc in m.Channels)
						{
							if (!cc.IsSmooth)
							{
								if (!cc.IsTimechannel) cobXChannel.Items.Add(cc);
								cobYChannel.Items.Add(cc);
							}
						}
						// A blank stored variable falls back to the first list entry; otherwise
						// the stored name is put in as text.
						if (definition.XVariable.Trim() == "") cobXChannel.Text = cobXChannel.Items[0].ToString();
						else cobXChannel.Text = definition.XVariable;

						if (definition.YVariable.Trim() == "") cobYChannel.Text = cobYChannel.Items[0].ToString();
						else
						{
							if (definition.YVariable == "") cobYChannel.Text = m.Channels[0].ToString();
							else cobYChannel.Text = definition.YVariable;
						}
					}						
				}
				else
				{
					// A fixed channel is the only X choice. Y is pinned to the measurement's first
					// channel and locked.
					cobXChannel.Items.Add(c);
					cobXChannel.Text = c.ToString();

					cobYChannel.Enabled = false;
					cobYChannel.Items.Add(m.Channels[0]);
					cobYChannel.Text = m.Channels[0].ToString();

					// For MeanValueSpread the Y range is taken from that first channel's Min and
					// Max, replacing the stored range.
					if (definition.Method == CLASSMETHOD.MeanValueSpread)
					{
						definition.YEndvalue = Convert.ToSingle(m.Channels[0].Max);
						definition.YStartvalue = Convert.ToSingle(m.Channels[0].Min);
					}
				}
			}
			else
			{
				// Non-MWF: the X list holds the definition's own variable names, and Y is a single
				// name string, so these items are not Channel objects.
				for (int i = 0; i < definition.NoChannels; i++)
				{
					cobXChannel.Items.Add(definition.XVariables[i]);
				}
				cobXChannel.SelectedIndex = definition.ChannelIndex;
				if (definition.XVariable.Trim() == "") cobXChannel.Text = cobXChannel.Items[definition.ChannelIndex].ToString();
				else cobXChannel.Text = definition.XVariable;

				cobYChannel.Items.Add(definition.YVariable);
				cobYChannel.Text = definition.YVariable;
			}

			// Combo index order is Histogramm3D 0, MeanValueSpread 1, FromTo 2. SaveValues maps
			// the indexes back the same way.
			switch (definition.Method)
			{
				case CLASSMETHOD.Histogramm3D:
					cobMethod.SelectedIndex = 0;
					break;
				case CLASSMETHOD.MeanValueSpread:
					cobMethod.SelectedIndex = 1;
					break;
				case CLASSMETHOD.FromTo:
					cobMethod.SelectedIndex = 2;
					break;
			}
			cobMethod.Text = cobMethod.SelectedItem.ToString();

			// The MVS calculation choice only applies to MeanValueSpread (index 1).
			if (cobMethod.SelectedIndex == 1)
				cobMVS_Calc.Enabled = true;
			else cobMVS_Calc.Enabled = false;

			// Index 0 is Value and 1 is Percent, matching SaveValues.
			switch (definition.MVSCalculation)
			{
				case MVS_CALC.Value:
					cobMVS_Calc.SelectedIndex = 0;
					break;
				case MVS_CALC.Percent:
					cobMVS_Calc.SelectedIndex = 1;
					break;
			}
			cobMVS_Calc.Text = cobMVS_Calc.SelectedItem.ToString();


			// Standardisation and automatic scale are stored as two flags. Manual scale is checked
			// only when both are false.
			radZScaleAutomatic.Checked = definition.ZScaleAuto;
			radZStandardisation.Checked = definition.Standardisation;
			if (!definition.Standardisation && !definition.ZScaleAuto) radZScaleManual.Checked = true;

			numXStartvalue.Value = Convert.ToDecimal(definition.XStartvalue);
            numYStartvalue.Value = Convert.ToDecimal(definition.YStartvalue);
            numZStartvalue.Value = Convert.ToDecimal(definition.ZStartvalue);

            // For non-MWF a stored end value of 0 means unset, and the class count is shown
            // instead; e.g. XEndvalue 0 with XNumberClass 20 shows 20.
            if (!definition.IsMWF && definition.XEndvalue == 0f)
                numXEndvalue.Value = Convert.ToDecimal(definition.XNumberClass);
            else numXEndvalue.Value = Convert.ToDecimal(definition.XEndvalue);

            if (!definition.IsMWF && definition.YEndvalue == 0f)
                numYEndvalue.Value = Convert.ToDecimal(definition.YNumberClass);
            else numYEndvalue.Value = Convert.ToDecimal(definition.YEndvalue);

            numZEndvalue.Value = Convert.ToDecimal(definition.ZEndvalue);

            numXNoClass.Value = Convert.ToDecimal(definition.XNumberClass);
            numYNoClass.Value = Convert.ToDecimal(definition.YNumberClass);

			// Index 0 is Count and 1 is MeanValue, matching SaveValues.
			switch (definition.ZValueType)
			{
				case Z_VALUE_TYPE.Count:
					cobZValuetype.SelectedIndex = 0;
					break;
				case Z_VALUE_TYPE.MeanValue:
					cobZValuetype.SelectedIndex = 1;
					break;
			}
			cobZValuetype.Text = cobZValuetype.SelectedItem.ToString();

			txtTitle.Text = definition.Title;
			// The text box shows the title font at a fixed 9 pt. The real font and size are kept
			// in Tag, which SaveValues and butTFont_Click read.
			txtTitle.Font = new Font(definition.TAxis.TitleFont, 9);
			Font f = new Font(definition.TAxis.TitleFont, definition.TAxis.TitleSize);
			txtTitle.Tag = f;

			txtXLabel.Text = definition.XAxis.Title;
			txtYLabel.Text = definition.YAxis.Title;
			txtZlabel.Text = definition.ZAxis.Title;

			// Automatic Z scaling takes the Z range out of the user's hands.
			if (definition.ZScaleAuto) {
				numZEndvalue.Enabled = numZStartvalue.Enabled = false;
			}

			// Block styles
			switch (definition.BarStyles)
			{
				case BarMatrix.MatrixStyles.NarrowBars:
					cobBarStyles.SelectedIndex = 0;
					break;
				case BarMatrix.MatrixStyles.NoSpaces:
					cobBarStyles.SelectedIndex = 1;
					break;
				case BarMatrix.MatrixStyles.Standard:
					cobBarStyles.SelectedIndex = 2;
					break;
				case BarMatrix.MatrixStyles.Transparent:
					cobBarStyles.SelectedIndex = 3;
					break;
			}

			// Handlers for the fading range boxes are muted while LoadBars sets top, bottom and
			// middle from stored fractions.
			change = false;
			LoadBars();
			change = true;
			LoadCoordinates();
			LoadAxis();

            CheckValues();
		}
		#endregion

		#region Save Values
		/// <summary>
		/// Writes every control back into the definition, using the index mappings LoadValues set
		/// up. It is called by OK, Save and Default before anything is written or computed.
		/// </summary>
		private void SaveValues()
		{
			switch (cobMethod.SelectedIndex)
			{
				case 0:
					definition.Method = CLASSMETHOD.Histogramm3D;
					break;
				case 1:
					definition.Method = CLASSMETHOD.MeanValueSpread;
					break;
				case 2:
					definition.Method = CLASSMETHOD.FromTo;
					break;
			}
			switch (cobMVS_Calc.SelectedIndex)
			{
				case 0:
					definition.MVSCalculation = MVS_CALC.Value;
					break;
				case 1:
					definition.MVSCalculation = MVS_CALC.Percent;
					break;
			}
			definition.Standardisation = radZStandardisation.Checked;
			definition.ZScaleAuto = radZScaleAutomatic.Checked;
			// ChannelIndex is the selected X list position; for non-MWF it also selects which
			// stored unit becomes XUnit.
			definition.ChannelIndex = cobXChannel.SelectedIndex;
			if (definition.IsMWF)
			{   
				// In MWF mode the X list holds Channel objects. The chosen channel's variable and
				// unit go into slot 0 of the per-channel arrays.
				Channel c = (Channel)cobXChannel.SelectedItem;

				definition.XVariables[0] = c.Variable;
				definition.XUnit = c.Unit;
				definition.XUnits[0] = c.Unit;

				definition.ChannelsDescr = c.Variable;
			}
			else
			{
				// Klasse per Parameterfile
				definition.XUnit = definition.XUnits[definition.ChannelIndex];
			}
			definition.XVariable = cobXChannel.Text;
			definition.YVariable = cobYChannel.Text;
			
			definition.XStartvalue = Convert.ToSingle(numXStartvalue.Value);
            definition.YStartvalue = Convert.ToSingle(numYStartvalue.Value);
            definition.ZStartvalue = Convert.ToSingle(numZStartvalue.Value);

            definition.XEndvalue = Convert.ToSingle(numXEndvalue.Value);
            definition.YEndvalue = Convert.ToSingle(numYEndvalue.Value);
            // The Z end value is only written when automatic scaling is off; otherwise the stored
            // value is kept.
            if (!definition.ZScaleAuto) definition.ZEndvalue = Convert.ToSingle(numZEndvalue.Value);

            definition.XNumberClass = Convert.ToInt32(numXNoClass.Value);
			definition.YNumberClass = Convert.ToInt32(numYNoClass.Value);
			switch (cobZValuetype.SelectedIndex)
			{
				case 0:
					definition.ZValueType = Z_VALUE_TYPE.Count;
					break;
				case 1:
					definition.ZValueType = Z_VALUE_TYPE.MeanValue;
					break;
			}

			definition.Title = txtTitle.Text;
			// Title font name and size come from Tag, not from the 9 pt display font.
			Font f = (Font)txtTitle.Tag;
			definition.TAxis.TitleFont = f.Name;
			definition.TAxis.TitleSize = f.Size;

			// Save bars
			switch (cobBarStyles.SelectedIndex)
			{
				case 0:
					definition.BarStyles = BarMatrix.MatrixStyles.NarrowBars;
					break;
				case 1:
					definition.BarStyles = BarMatrix.MatrixStyles.NoSpaces;
					break;
				case 2:
					definition.BarStyles = BarMatrix.MatrixStyles.Standard;
					break;
				case 3:
					definition.BarStyles = BarMatrix.MatrixStyles.Transparent;
					break;
			}

			definition.XAxis.Title = txtXLabel.Text;
			definition.YAxis.Title = txtYLabel.Text;
			definition.ZAxis.Title = txtZlabel.Text;
			// A blank axis label falls back to the selected channel's text.
			if (txtXLabel.Text.Trim() == "") definition.XAxis.Title = cobXChannel.Text;
			if (txtYLabel.Text.Trim() == "") definition.YAxis.Title = cobYChannel.Text;
			
			SaveBars();
			SaveCoordinates();
			SaveAxis();
		}
		#endregion

		#region Button OK, Cancel ,Save, Load,Datafile
		/// <summary>
		/// Saves the controls, then builds the points or control matrix from them. The form is
		/// hidden, not closed, so Definition and Values stay readable.
		/// </summary>
		private void butOK_Click(object sender, System.EventArgs e)
		{
			this.SaveValues();
			CreateValues();

			// Set the OK Result		
			this.DialogResult = DialogResult.OK;
            
			// Hide it
			Hide();
		}

		/// <summary>
		/// Leaves the result as None; the caller's definition was never touched, because only the
		/// copy was edited.
		/// </summary>
		private void butCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.None;
			Hide();
		}

		/// <summary>
		/// Picks a help topic id per tab (tabs 0, 1 and 2). A language-specific help file is used
		/// when it exists under the startup folder, otherwise the generic one.
		/// </summary>
		private void FrmClassificationDefinition_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string topic = "10250";
			if (tacClassification.SelectedIndex == 1) topic = "10251";
			if (tacClassification.SelectedIndex == 2) topic = "10252";

			if (!System.IO.File.Exists(Application.StartupPath + @"\Help\Hydrocom6" + General.Language + ".chm"))
				Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, topic);
			else Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, topic);
		}

		/// <summary>
		/// F1 help is routed to the same topic lookup as the title-bar help button.
		/// </summary>
		private void FrmClassificationDefinition_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			FrmClassificationDefinition_HelpButtonClicked(sender, new CancelEventArgs());
		}

		/// <summary>
		/// Only after a file is chosen are the controls saved into the definition and the
		/// definition written there. Delete is enabled and a message raised only if Save reports
		/// success.
		/// </summary>
		private void butSave_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog sfdFileName = new SaveFileDialog();

			sfdFileName.InitialDirectory = General.DefHistoFolder;
			sfdFileName.Filter = RMain.Classifikationformat + "(*.hyc)|*.HYC";

			if (sfdFileName.ShowDialog() == DialogResult.OK) 
			{
				SaveValues();
				definition.PropertieFile = sfdFileName.FileName;
				if (definition.Save(sfdFileName.FileName))
				{
					butDelete.Enabled = true;
					if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesSaved));
				}
			}
		}
		
		private void butLoad_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofdFileName = new OpenFileDialog();

			ofdFileName.InitialDirectory = General.DefHistoFolder;
			ofdFileName.Filter = RMain.Classifikationformat + "(*.hyc)|*.HYC";
			if (ofdFileName.ShowDialog() == DialogResult.OK)
			{
				// The chosen file becomes the current properties file, so a later Delete targets
				// it.
				definition.PropertieFile = ofdFileName.FileName;

				if (definition.IsMWF)
				{
					// An MWF definition is replaced from the file as a whole. IsMWF is then forced
					// back to true so the dialog stays in channel mode whatever the file held.
					definition.Load(ofdFileName.FileName);

					definition.IsMWF = true;
				}
				else
				{
					// A non-MWF definition keeps its own channel and class layout. Only the three
					// axes and the bar back and fade colours are taken from the file.
					Classifications temp = new Classifications();
					temp.Load(ofdFileName.FileName);
					definition.YAxis = temp.YAxis.Clone();
					definition.ZAxis = temp.ZAxis.Clone();
					definition.XAxis = temp.XAxis.Clone();

					definition.Bar.BackColor = temp.Bar.BackColor;
                    definition.Bar.VFadeColor = temp.Bar.VFadeColor;
				}
				// Reloads all controls so that the dialog shows the merged definition.
				LoadValues();
			}
		}

		private void butDefault_Click(object sender, System.EventArgs e)
		{
			// Default settings always go to Default.HYC in the histogram folder. This also makes
			// it the current properties file, so Delete would remove it.
			definition.PropertieFile = General.DefHistoFolder + @"Default.HYC";

			SaveValues();
			definition.Save(definition.PropertieFile);
			// The message is raised only when the default file exists after saving.
			if (OnShowMessage != null) if (System.IO.File.Exists(General.DefHistoFolder + @"Default.HYC")) OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesSaved));
		}

		/// <summary>
		/// Moves the current properties file to the recycle bin, then checks again. The button is
		/// disabled and a message raised only once the file is really gone.
		/// </summary>
		private void butDelete_Click(object sender, System.EventArgs e)
		{
			if (System.IO.File.Exists(definition.PropertieFile))
			{
				int i = Utils.DeleteToRecylceBin(definition.PropertieFile);
			}

			if (!System.IO.File.Exists(definition.PropertieFile))
			{
				butDelete.Enabled = false;
				if (OnShowMessage != null) OnShowMessage(this, new ViewerElementArgs(RMain.PropertiesDeleted));
			}
		}
		#endregion

		#region Calculate the new X/Y values
		/// <summary>
		/// MWF: builds one point per record from the channel data. Non-MWF: hands work to the
		/// definition's CreateControlmatrix and leaves Values untouched.
		/// </summary>
		private void CreateValues()
		{
			if (definition.IsMWF)
			{
				if (c != null)
				{					
					// Create X,Y-Vlaues
					values = new PointF[c.NoRecords];
					definition.XVariable = cobXChannel.SelectedItem.ToString();

					for (int i = 0; i < c.NoRecords; i++)
						values[i] = new System.Drawing.PointF(Convert.ToSingle(c.XValues[i]), Convert.ToSingle(c.YValues[i]));
				}
				else
				{
					if (m != null)
					{
						// Without a fixed channel, the X list channel sets the point count, so the
						// Y channel must have at least as many records. Each point takes its X
						// from the selected Y channel's values and its Y from the X channel's
						// values.
						Channel xChannel = (Channel)cobXChannel.SelectedItem;
						Channel yChannel = (Channel)cobYChannel.SelectedItem;
						// Create X,Y-Vlaues
						values = new PointF[xChannel.NoRecords];
						for (int i = 0; i < xChannel.NoRecords; i++)
							values[i] = new System.Drawing.PointF(Convert.ToSingle(yChannel.YValues[i]), Convert.ToSingle(xChannel.YValues[i]));
					}
				}
			}
			else
			{
				definition.CreateControlmatrix();
			}
		}
		#endregion Calculate the new X/Y values

		#region Checkedstatechanged of the buttons
		/// <summary>
		/// Re-enables the Z range, then locks it again for automatic scale. Standardisation also
		/// locks it and pins it to 0..100.
		/// </summary>
		private void scale_CheckedChanged(object sender, System.EventArgs e)
		{
			numZEndvalue.Enabled = numZStartvalue.Enabled = true;

			if (radZScaleAutomatic.Checked) {
				numZEndvalue.Enabled = numZStartvalue.Enabled = false;
			}
            
			if (radZStandardisation.Checked)
			{
				numZEndvalue.Enabled = numZStartvalue.Enabled = false;

				numZStartvalue.Value = 0;
				numZEndvalue.Value = 100;
			}
		}
		#endregion

        #region Change of values
        /// <summary>
        /// Checks the input of a combobox
        /// </summary>
        private void cob_TextChanged(object sender, System.EventArgs e)
		{
			// Flags a combo whose text fails the shared input check; an empty message clears the
			// mark. butOK is passed along with each mark.
			if (ComboBoxTemplates.CheckComboInput(sender))
				Utils.SetErrorprovider(errClassification, (Control)sender, "", butOK);
			else Utils.SetErrorprovider(errClassification, (Control)sender, RErrorProvider.cobInput, butOK);
		}

		/// <summary>
		/// MeanValueSpread (index 1) enables the MVS calculation choice. FromTo (index 2) locks the
		/// Y channel; any other method unlocks it.
		/// </summary>
		private void cobMethod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cobMethod.SelectedIndex == 1)
				cobMVS_Calc.Enabled = true;
			else cobMVS_Calc.Enabled = false;

			if (cobMethod.SelectedIndex == 2)
				cobYChannel.Enabled = false;
			else cobYChannel.Enabled = true;
		}

		/// <summary>
		/// Start must be strictly below end, so equal values are rejected too. Cancelling keeps
		/// focus in the box until this holds.
		/// </summary>
		private void numXStartvalue_Validating(object sender, CancelEventArgs e)
		{
			if (numXStartvalue.Value >= numXEndvalue.Value)
			{
                Utils.SetErrorprovider(errClassification, (Control)sender, RErrorProvider.numInputOversized, butOK);
				e.Cancel = true;
			}
			else Utils.SetErrorprovider(errClassification, (Control)sender, "", butOK);

		}

		private void numXEndvalue_Validating(object sender, CancelEventArgs e)
		{
			if (numXEndvalue.Value <= numXStartvalue.Value)
			{
                Utils.SetErrorprovider(errClassification, (Control)sender, RErrorProvider.numInputUndersized, butOK);
				e.Cancel = true;
			}
			else
			{
				Utils.SetErrorprovider(errClassification, (Control)sender, "", butOK);
			}
        }
        #endregion

        #region Validating
        /// <summary>
        /// Same strict start-below-end rule as the X pair, applied to the Z range.
        /// </summary>
        private void numZStartvalue_Validating(object sender, CancelEventArgs e)
        {
            if (numZStartvalue.Value >= numZEndvalue.Value)
            {
                Utils.SetErrorprovider(errClassification, (Control)sender, RErrorProvider.numInputOversized, butOK);
                e.Cancel = true;
            }
            else Utils.SetErrorprovider(errClassification, (Control)sender, "", butOK);
        }

        private void numZEndvalue_Validating(object sender, CancelEventArgs e)
        {
            if (numZEndvalue.Value <= numZStartvalue.Value)
            {
                Utils.SetErrorprovider(errClassification, (Control)sender, RErrorProvider.numInputUndersized, butOK);
                e.Cancel = true;
            }
            else
            {
                Utils.SetErrorprovider(errClassification, (Control)sender, "", butOK);
            }
        }

        /// <summary>
        /// Same strict start-below-end rule as the X pair, applied to the Y range.
        /// </summary>
        private void numYStartvalue_Validating(object sender, CancelEventArgs e)
        {
            if (numYStartvalue.Value >= numYEndvalue.Value)
            {
                Utils.SetErrorprovider(errClassification, (Control)sender, RErrorProvider.numInputOversized, butOK);
                e.Cancel = true;
            }
            else Utils.SetErrorprovider(errClassification, (Control)sender, "", butOK);
        }

        private void numYEndvalue_Validating(object sender, CancelEventArgs e)
        {
            if (numYEndvalue.Value <= numYStartvalue.Value)
            {
                Utils.SetErrorprovider(errClassification, (Control)sender, RErrorProvider.numInputUndersized, butOK);
                e.Cancel = true;
            }
            else
            {
                Utils.SetErrorprovider(errClassification, (Control)sender, "", butOK);
            }
        }
        #endregion

        #region Channelchange
        /// <summary>
        /// Shows the selected channel's statistics on the combo and both X range boxes. When the
        /// items are plain strings (non-MWF), the cast throws and the catch clears the tooltips.
        /// </summary>
        private void cobXChannel_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cobXChannel.SelectedItem != null)
				{
					Channel c = (Channel)cobXChannel.SelectedItem;

					string Tip = SetTooltip(c);
					totClassification.SetToolTip(cobXChannel, Tip);
					totClassification.SetToolTip(numXEndvalue, Tip);
					totClassification.SetToolTip(numXStartvalue, Tip);
				}
			}
			catch
			{
				totClassification.SetToolTip(cobXChannel, "");
				totClassification.SetToolTip(numXEndvalue, "");
				totClassification.SetToolTip(numXStartvalue, "");
			}
		}

		/// <summary>
		/// Same as the X handler, but for the Y combo and the Y range boxes.
		/// </summary>
		private void cobYChannel_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cobYChannel.SelectedItem != null)
				{
					Channel c = (Channel)cobYChannel.SelectedItem;

					string Tip = SetTooltip(c);
					totClassification.SetToolTip(cobYChannel, Tip);
					totClassification.SetToolTip(numYEndvalue, Tip);
					totClassification.SetToolTip(numYStartvalue, Tip);
				}
			}
			catch
			{
				totClassification.SetToolTip(cobYChannel, "");
				totClassification.SetToolTip(numYEndvalue, "");
				totClassification.SetToolTip(numYStartvalue, "");
			}
		}

		/// <summary>
		/// Builds "Variable (Description)" or just the variable, then Min, mean and Max lines
		/// rounded to the configured decimals; e.g. with 2 decimals a Min of 1.23456 shows as 1.23.
		/// </summary>
		private string SetTooltip(Channel c)
		{
			string Tip = "";
			Tip = c.Variable;
			if (c.Description.Trim() != "") Tip = Tip + " (" + c.Description + ")\n";
			else Tip += "\n";
			Tip = Tip + RMeasurement.Min + " : " + Math.Round(c.Min, General.Mainoptions.Decimals).ToString() + "\n";
			Tip = Tip + RMeasurement.Mean_average + " : " + Math.Round(c.ArithMeans, General.Mainoptions.Decimals).ToString() + "\n";
			Tip = Tip + RMeasurement.Max + " : " + Math.Round(c.Max, General.Mainoptions.Decimals).ToString();
			return Tip;
		}
		#endregion

        /// <summary>
        /// Re-marks both sides of every start/end pair. Validating only marks the box being left,
        /// so the partner's stale error would otherwise remain. It runs after load and on every
        /// range value change.
        /// </summary>
        private void CheckValues()
        {
            // Control
            if (numYEndvalue.Value <= numYStartvalue.Value)
                Utils.SetErrorprovider(errClassification, numYEndvalue, RErrorProvider.numInputUndersized, butOK);
            else Utils.SetErrorprovider(errClassification, numYEndvalue, "", butOK);

            if (numYStartvalue.Value >= numYEndvalue.Value)
                Utils.SetErrorprovider(errClassification, numYStartvalue, RErrorProvider.numInputOversized, butOK);
            else Utils.SetErrorprovider(errClassification, numYStartvalue, "", butOK);

            if (numXEndvalue.Value <= numXStartvalue.Value)
                Utils.SetErrorprovider(errClassification, numXEndvalue, RErrorProvider.numInputUndersized, butOK);
            else Utils.SetErrorprovider(errClassification, numXEndvalue, "", butOK);

            if (numXStartvalue.Value >= numXEndvalue.Value)
                Utils.SetErrorprovider(errClassification, numXStartvalue, RErrorProvider.numInputOversized, butOK);
            else Utils.SetErrorprovider(errClassification, numXStartvalue, "", butOK);

            if (numZEndvalue.Value <= numZStartvalue.Value)
                Utils.SetErrorprovider(errClassification, numZEndvalue, RErrorProvider.numInputUndersized, butOK);
            else Utils.SetErrorprovider(errClassification, numZEndvalue, "", butOK);

            if (numZStartvalue.Value >= numZEndvalue.Value)
                Utils.SetErrorprovider(errClassification, numZStartvalue, RErrorProvider.numInputOversized, butOK);
            else Utils.SetErrorprovider(errClassification, numZStartvalue, "", butOK);
        }

		#region Block tab the Fadings
		/// <summary>
		/// Vertical fading excludes horizontal fading, and its fade colour is only editable while
		/// it is checked. The preview is repainted after each change.
		/// </summary>
		private void chkVFading_CheckedChanged(object sender, EventArgs e)
		{
			chkHFading.Enabled = !chkVFading.Checked;
			cobBarFadeColor.Enabled = chkVFading.Checked;
			
			if (chkHFading.Checked) grpHFading.Enabled = true;
			else grpHFading.Enabled = false;

            SetColors();
		}

		/// <summary>
		/// Horizontal fading disables the vertical fading box and the plain bar colour. The fade
		/// colour stays enabled only if vertical fading is both checked and still enabled.
		/// </summary>
		private void chkHFading_CheckedChanged(object sender, EventArgs e)
		{
			grpHFading.Enabled = chkHFading.Checked;
            cobBarFadeColor.Enabled = chkVFading.Enabled = cobBarColor.Enabled = !chkHFading.Checked;

			if (chkVFading.Checked && chkVFading.Enabled) cobBarFadeColor.Enabled = true;
			else cobBarFadeColor.Enabled = false;

            SetColors();
		}


		/// <summary>
		/// Forces panColors_Paint to run with the current picker and range values.
		/// </summary>
		private void SetColors()
		{
			panColors.Refresh();
		}

		private void cobBarColor_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetColors();
		}

		/// <summary>
		/// Keeps top + middle + bottom at 100 percent; e.g. top 30, bottom 25 gives middle 45. If
		/// the sum would go negative, top is stepped down by 1. That re-enters this handler until
		/// the middle reaches 0; e.g. top 80 with bottom 25 ends at top 75, middle 0.
		/// </summary>
		private void numHTop_ValueChanged(object sender, EventArgs e)
		{
			if (!change) return;
			decimal m = 100 - numHTop.Value - numHBottom.Value;
			if (m < 0) numHTop.Value = numHTop.Value - 1;
			else
				numHMiddle.Value = m;
			SetColors();
		}

		/// <summary>
		/// Mirror of numHTop_ValueChanged: an overflow steps the bottom value down instead.
		/// </summary>
		private void numHBottom_ValueChanged(object sender, EventArgs e)
		{
			if (!change) return;
			decimal m = 100 - numHTop.Value - numHBottom.Value;
			if (m < 0) numHBottom.Value = numHBottom.Value - 1;
			else numHMiddle.Value = m;
			SetColors();
		}

		/// <summary>
		/// Paints the bar preview. With vertical fading on, a left-to-right gradient (angle 0) runs
		/// from the bar colour to the fade colour. Without either fading, the panel gets a solid
		/// fill. Horizontal fading paints over it.
		/// </summary>
		private void panColors_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = new Rectangle(0, 0, panColors.Width, panColors.Height);
			// Background and vertical fading
			Color bcolor = cobBarColor.SelectedColor;
			if (chkVFading.Checked)
			{				
				LinearGradientBrush brush = new LinearGradientBrush(r, bcolor, cobBarFadeColor.SelectedColor, 0f);
				g.FillRectangle(brush, r);
			}
			else
				if (!chkHFading.Checked)
				{
					SolidBrush brush = new SolidBrush(bcolor);
					g.FillRectangle(brush, r);
				}

			// Horizontal fading
			if (chkHFading.Checked)
			{
				// Four stops make a top band, a flat middle band and a bottom band. With top 25
				// and middle 50 the positions are 0, 0.25, 0.75, 1. The middle colour is used
				// twice so that it stays solid between 0.25 and 0.75.
				ColorBlend ctable = new ColorBlend(4);
				ctable.Colors[0] = cobHTopColor.SelectedColor;
				ctable.Colors[1] = cobHMiddleColor.SelectedColor;
				ctable.Colors[2] = cobHMiddleColor.SelectedColor;
				ctable.Colors[3] = cobHBottomColor.SelectedColor;
				ctable.Positions[0] = 0;
				ctable.Positions[1] = Convert.ToSingle(numHTop.Value) / 100;
				ctable.Positions[2] = ctable.Positions[1] + Convert.ToSingle(numHMiddle.Value / 100);
				ctable.Positions[3] = 1;

				// Angle 90 runs the gradient top to bottom. The two colours passed here are
				// replaced by InterpolationColors.
				LinearGradientBrush brush = new LinearGradientBrush(r, bcolor, bcolor, 90);
				brush.InterpolationColors = ctable;
				g.FillRectangle(brush, r);
			}
		}
		#endregion

		#region Load and save elements

		#region Load/Display axes
		/// <summary>
		/// Rebuilds the axis grid as three rows in fixed order X, Y, Z. SaveAxis reads rows 0 to 2
		/// back in that same order.
		/// </summary>
		private void LoadAxis()
		{
			dagAxis.Rows.Clear();

			// X
			HTClassificationAxis a = definition.XAxis;
			dagAxis.Rows.Add(new object[12]);
			DataGridViewRow r = dagAxis.Rows[dagAxis.Rows.Count - 1];
			r.Cells[0].Value = "X " + RMain.AxisItem;
			FillAxis(a, r);

			// Y
			a = definition.YAxis;
			dagAxis.Rows.Add(new object[12]);
			r = dagAxis.Rows[dagAxis.Rows.Count - 1];
			r.Cells[0].Value = "Y " + RMain.AxisItem;
			FillAxis(a, r);

			// Z
			a = definition.ZAxis;
			dagAxis.Rows.Add(new object[12]);
			r = dagAxis.Rows[dagAxis.Rows.Count - 1];
			r.Cells[0].Value = "Z " + RMain.AxisItem;
			FillAxis(a, r);

		}
		/// <summary>
		/// Cell indexes follow the designer column order: 1 grid, 2 main grid, 3 show values, 4
		/// show scale, 5 visible, 6 font name, 7 font size, 8 font button, 9 decimals, 10 colour,
		/// 11 colour button.
		/// </summary>
		private void FillAxis(HTClassificationAxis axis, DataGridViewRow r)
		{
			// DataGrid
			DataGridViewComboBoxCell cob = (DataGridViewComboBoxCell)r.Cells[1];
			cob.ValueType = typeof(string);
			// Combo cells get string items 1..100 for the two grid columns and 0..10 for decimals.
			// Values are stored as strings to match these items.
			for (int i = 1; i <= 100; i++) cob.Items.Add(i.ToString());
			cob = (DataGridViewComboBoxCell)r.Cells[2];
			cob.ValueType = typeof(string);
			for (int i = 1; i <= 100; i++) cob.Items.Add(i.ToString());
			cob = (DataGridViewComboBoxCell)r.Cells[9];
			cob.ValueType = typeof(string);
			for (int i = 0; i <= 10; i++) cob.Items.Add(i.ToString());

			r.Cells[1].Value = axis.Grid.ToString();
			r.Cells[2].Value = axis.MainGrid.ToString();
			r.Cells[3].Value = axis.ValuesVisible;
			r.Cells[4].Value = axis.ScaleVisible;
			r.Cells[5].Value = axis.Visible;
			r.Cells[6].Value = axis.TitleFont;
			r.Cells[7].Value = axis.TitleSize;
			FontStyle fs = FontStyle.Regular;
			if (axis.IsBold) fs = fs | FontStyle.Bold;
			if (axis.IsItalic) fs = fs | FontStyle.Italic;

			// The font name cell shows the axis font at 9 pt with bold and italic applied. GetAxis
			// later reads the style back from this cell font.
			r.Cells[6].Style.Font = new Font(axis.TitleFont, 9, fs);

			// Image 1 is the font icon and image 0 the colour swatch, per the key names set in
			// InitializeComponent.
			r.Cells[8].Value = imlDefinition.Images[1];
			r.Cells[9].Value = axis.Decimals.ToString();
			// The colour lives in the cell background. Its name is shown as text only when the
			// colour-name option is on, with a contrasting text colour.
			r.Cells[10].Style.BackColor = System.Drawing.Color.FromName(axis.FontColor);
			if (Hydrocom6.Intern.General.Mainoptions.ShowColorName)
			{
				r.Cells[10].Style.ForeColor = Utils.GetFontColorByColor(r.Cells[10].Style.BackColor);
				r.Cells[10].Value = axis.FontColor;
			}
			r.Cells[11].Value = imlDefinition.Images[0];
		}
		#endregion Load/Display axes	

		#region Save axes
		private void SaveAxis()
		{
			GetAxis(definition.XAxis, dagAxis.Rows[0]);
			GetAxis(definition.YAxis, dagAxis.Rows[1]);
			GetAxis(definition.ZAxis, dagAxis.Rows[2]);
		}

		/// <summary>
		/// Reads one grid row back into an axis in the same cell order FillAxis uses. Any
		/// conversion failure is shown by the error handler and skips the remaining fields of that
		/// axis.
		/// </summary>
		private void GetAxis(HTClassificationAxis a, DataGridViewRow r)
		{
			try
			{
				a.Grid = Convert.ToInt32(r.Cells[1].Value);
				a.MainGrid = Convert.ToInt32(r.Cells[2].Value);
				a.ValuesVisible = Convert.ToBoolean(r.Cells[3].Value);
				a.ScaleVisible = Convert.ToBoolean(r.Cells[4].Value);
				a.Visible = Convert.ToBoolean(r.Cells[5].Value);
				a.TitleFont = r.Cells[6].Value.ToString();
				a.TitleSize = Convert.ToSingle(r.Cells[7].Value);
				a.Decimals = Convert.ToInt32(r.Cells[9].Value);
				// The colour is taken from the cell background name, not from the cell text, which
				// may be empty.
				a.FontColor = r.Cells[10].Style.BackColor.Name;

				a.IsItalic = r.Cells[6].Style.Font.Italic;
				a.IsBold = r.Cells[6].Style.Font.Bold;
			}
			catch (Exception ex)
			{
				HTErrorHandler.Show(ex);
			}
		}
		#endregion Save axes

		#region Load/Display Coodinates
		/// <summary>
		/// Rebuilds the panel grid as rows bottom (X-Y), left (Y-Z) and rear (X-Z), the order
		/// SaveCoordinates relies on.
		/// </summary>
		private void LoadCoordinates()
		{
			dagCoordinates.Rows.Clear();

			// Bottom
			HTClassificationPanels p = definition.BottomPanel;
			dagCoordinates.Rows.Add(new object[9]);
			DataGridViewRow r = dagCoordinates.Rows[dagCoordinates.Rows.Count - 1];
			r.Cells[0].Value = "X-Y " + RMain.Koordinatensystem;
			FillCoordinates(p, r);

			// Left
			p = definition.LeftPanel;
			dagCoordinates.Rows.Add(new object[9]);
			r = dagCoordinates.Rows[dagCoordinates.Rows.Count - 1];
			r.Cells[0].Value = "Y-Z " + RMain.Koordinatensystem;
			FillCoordinates(p, r);

			// Rear
			p = definition.RearPanel;
			dagCoordinates.Rows.Add(new object[9]);
			r = dagCoordinates.Rows[dagCoordinates.Rows.Count - 1];
			r.Cells[0].Value = "X-Z " + RMain.Koordinatensystem;
			FillCoordinates(p, r);
		}
		/// <summary>
		/// Cell order: 1 back colour, 2 its picker button, 3 gradient colour, 4 its picker button,
		/// 5 angle, 6 show gradient, 7 show grid, 8 visible.
		/// </summary>
		private void FillCoordinates(HTClassificationPanels panel, DataGridViewRow r)
		{
			// DataGrid
			r.Cells[1].Style.BackColor = System.Drawing.Color.FromName(panel.BackColor);
			r.Cells[1].ToolTipText = panel.BackColor;
			if (Hydrocom6.Intern.General.Mainoptions.ShowColorName)
			{
				r.Cells[1].Style.ForeColor = Utils.GetFontColorByColor(r.Cells[1].Style.BackColor);
				r.Cells[1].Value = panel.BackColor;
			}

			r.Cells[2].Value = imlDefinition.Images[0];

			r.Cells[3].Style.BackColor = System.Drawing.Color.FromName(panel.GradientColor);
			r.Cells[3].ToolTipText = panel.GradientColor;
			if (Hydrocom6.Intern.General.Mainoptions.ShowColorName)
			{
				r.Cells[3].Style.ForeColor = Utils.GetFontColorByColor(r.Cells[3].Style.BackColor);
				r.Cells[3].Value = panel.GradientColor;
			}

			r.Cells[4].Value = imlDefinition.Images[0];

			DataGridViewComboBoxCell cob = (DataGridViewComboBoxCell)r.Cells[5];
			cob.ValueType = typeof(string);
			// Angle choices run from -360 to 360 in whole degrees, as strings.
			for (int i = -360; i <= 360; i++) cob.Items.Add(i.ToString());
			r.Cells[5].Value = panel.GradientAngle.ToString();
			r.Cells[6].Value = panel.ShowGradient;
			r.Cells[7].Value = panel.ShowGrid;
			r.Cells[8].Value = panel.Visible;
		}


		#endregion Load/Display Coodinates

		#region Save Coordinates
		private void SaveCoordinates()
		{
			GetCoordinates(dagCoordinates.Rows[0], definition.BottomPanel);
			GetCoordinates(dagCoordinates.Rows[1], definition.LeftPanel);
			GetCoordinates(dagCoordinates.Rows[2], definition.RearPanel);
		}

		/// <summary>
		/// Colours are read from the cell backgrounds set by FillCoordinates or the colour picker.
		/// </summary>
		private void GetCoordinates(DataGridViewRow r, HTClassificationPanels panel)
		{
			panel.BackColor = r.Cells[1].Style.BackColor.Name;
			panel.GradientColor = r.Cells[3].Style.BackColor.Name;
			panel.GradientAngle = Convert.ToInt32(r.Cells[5].Value);
			panel.ShowGradient = Convert.ToBoolean(r.Cells[6].Value);
			panel.ShowGrid = Convert.ToBoolean(r.Cells[7].Value);
			panel.Visible = Convert.ToBoolean(r.Cells[8].Value);
		}
		#endregion Save Coordinates

		#region Load/Display Bars
		private void LoadBars()
		{
			HTClassificationBars bar = definition.Bar;

			//Backcolor
			cobBarColor.SelectedColor = System.Drawing.Color.FromName(bar.BackColor);
			cobBarFadeColor.SelectedColor = System.Drawing.Color.FromName(bar.VFadeColor);

			// Horizontal Fading
			cobHBottomColor.SelectedColor = System.Drawing.Color.FromName(bar.HColorBottom);
			cobHMiddleColor.SelectedColor = System.Drawing.Color.FromName(bar.HColorMiddle);
			cobHTopColor.SelectedColor = System.Drawing.Color.FromName(bar.HColorTop);

			chkHFading.Checked = bar.IsHFading;
			chkVFading.Checked = bar.IsVFading;

			// Fading ranges are stored as fractions and shown as percent; e.g. 0.25 becomes 25.
			decimal r = Convert.ToDecimal(bar.BottomRange)*100;
			numHBottom.Value = r;
			r = Convert.ToDecimal(bar.TopRange)*100;
			numHTop.Value = r;
			r = Convert.ToDecimal(bar.MiddleRange)*100;
			numHMiddle.Value = r;

			// Enabled
			if (chkHFading.Checked) chkHFading.Enabled = true;
			// The horizontal fading box stays enabled when it is checked or when neither fading is
			// on. It is not touched when only vertical fading is set.
			if (!chkVFading.Checked && !chkHFading.Checked)	chkHFading.Enabled = true;
		}
		#endregion Load/Display Bars

		#region Save Bars
		/// <summary>
		/// Writes bar colours by name and turns the percent boxes back into fractions; e.g. 25
		/// becomes 0.25.
		/// </summary>
		private void SaveBars()
		{
			HTClassificationBars bar = definition.Bar;

			bar.BackColor = cobBarColor.SelectedColor.Name;
			bar.VFadeColor = cobBarFadeColor.SelectedColor.Name;

			bar.HColorBottom = cobHBottomColor.SelectedColor.Name;
			bar.HColorMiddle = cobHMiddleColor.SelectedColor.Name;
			bar.HColorTop = cobHTopColor.SelectedColor.Name;

			bar.IsHFading = chkHFading.Checked;
			bar.IsVFading = chkVFading.Checked;

			bar.BottomRange = Convert.ToSingle(numHBottom.Value) /100;
			bar.TopRange = Convert.ToSingle(numHTop.Value) / 100;
			bar.MiddleRange = Convert.ToSingle(numHMiddle.Value) / 100;
		}
		#endregion Save Bars
		#endregion

		#region Fontchange

		private void cobZFont_DrawItem(object sender, DrawItemEventArgs e)
		{
			ComboBoxTemplates.FontDrawItem(sender, e);
		}

		/// <summary>
		/// Only the two picker-button columns (2 and 4) react. Each edits the colour cell just to
		/// its left.
		/// </summary>
		private void dagCoordinates_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex != 2 && e.ColumnIndex != 4) return;
			if (e.RowIndex < 0) return;

			DataGridViewCell c = dagCoordinates.Rows[e.RowIndex].Cells[e.ColumnIndex - 1];

			// Places the picker near the clicked cell: form position plus grid position plus the
			// column widths up to and including the clicked column, minus 100. Vertically it goes
			// one row below the clicked one; e.g. row 1 with 22 px rows adds 44 below the header.
			int xpos = Location.X + dagCoordinates.Location.X + 5;
			int ypos = Location.Y + dagCoordinates.Location.Y +30;
			ypos += dagCoordinates.ColumnHeadersHeight + dagCoordinates.Rows[0].Height * (e.RowIndex + 1);
			xpos += dagCoordinates.RowHeadersWidth;
			for (int i = 0; i <= e.ColumnIndex; i++) xpos += dagCoordinates.Columns[i].Width;
			xpos -= 100;
			
			// Declared as a local, so this picker is not stored in the fcp field. The Activated
			// handler does not close it.
			FrmColorPicker fcp = new FrmColorPicker();
			fcp.Tag = c;
			fcp.OnColorSelected += new EventHandler(fcp_OnColorSelected);
			fcp.Location = new Point(xpos, ypos);
			fcp.SelectedColor = c.Style.BackColor;
			fcp.Show();
		}

		/// <summary>
		/// Shared by both grids: writes the chosen colour into the cell kept in Tag and shows its
		/// name if that option is on. Then it disposes the picker.
		/// </summary>
		void fcp_OnColorSelected(object sender, EventArgs e)
		{
			FrmColorPicker fcp = (FrmColorPicker)sender;
			DataGridViewCell c = (DataGridViewCell)fcp.Tag;
			c.Style.BackColor = fcp.SelectedColor;
			if (General.Mainoptions.ShowColorName)
			{
				c.Style.ForeColor = Utils.GetFontColorByColor(fcp.SelectedColor);
				c.Value = fcp.SelectedColor.Name;
			}
			fcp.Dispose();
		}

		private void dagAxis_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0) return;
			// Column 8 is the font button. It edits name, size and style through the font dialog
			// helper and writes them to cells 6 and 7.
			if (e.ColumnIndex == 8)
			{
				// Font
				DataGridViewCell cf = dagAxis.Rows[e.RowIndex].Cells[6];
				DataGridViewCell css = dagAxis.Rows[e.RowIndex].Cells[7];
				float fsize = Convert.ToSingle(css.Value);
				Font f = new Font(cf.Value.ToString(), fsize, cf.Style.Font.Style);
				ComboBoxTemplates.FontClick(ref f, fsize);
				// The final assignment leaves the cell showing the chosen font at its real size
				// and style, which GetAxis reads back.
				cf.Style.Font = new Font(f.FontFamily, 9);
				cf.Value = f.FontFamily.Name;
				css.Value = f.Size;
				cf.Style.Font = f;

				// Row order X, Y, Z picks which label text box shows the new font family at 9 pt.
				switch (e.RowIndex)
				{
					case 0:
                        txtXLabel.Font = new Font(f.FontFamily, 9);
						break;
					case 1:
                        txtYLabel.Font = new Font(f.FontFamily, 9);
                        break;
					case 2:
                        txtZlabel.Font = new Font(f.FontFamily, 9);
                        break;
				}
			}
			// Column 11 is the axis colour button. It uses the same placement math as the
			// coordinate grid and keeps the picker in the fcp field.
			if (e.ColumnIndex == 11)
			{
				// Color
				DataGridViewCell c = dagAxis.Rows[e.RowIndex].Cells[e.ColumnIndex - 1];

				int xpos = Location.X + dagAxis.Location.X + 5;
				int ypos = Location.Y + dagAxis.Location.Y + 30;
				ypos += dagAxis.ColumnHeadersHeight + dagAxis.Rows[0].Height * (e.RowIndex + 1);
				xpos += dagAxis.RowHeadersWidth;
				for (int i = 0; i <= e.ColumnIndex; i++) xpos += dagAxis.Columns[i].Width;
				xpos -= 100;

				fcp = new FrmColorPicker();
				fcp.Tag = c;
				fcp.OnColorSelected += new EventHandler(fcp_OnColorSelected);
				fcp.Location = new Point(xpos, ypos);
				fcp.SelectedColor = c.Style.BackColor;
				fcp.Show();
			}
		}

		/// <summary>
		/// Tag keeps the full title font for saving, while the text box only shows its family at 9
		/// pt.
		/// </summary>
		private void butTFont_Click(object sender, EventArgs e)
		{
			Font f = (Font)txtTitle.Tag;
			ComboBoxTemplates.FontClick(ref f, f.Size);
			Font ff = new Font(f.FontFamily.Name, 9);
			txtTitle.Font = ff;
			txtTitle.Tag = f;
		}
		#endregion Fontchange

        /// <summary>
        /// Closes a still-open axis colour picker once the dialog is active again.
        /// </summary>
        private void FrmClassificationDefinition_Activated(object sender, EventArgs e)
        {
            if (fcp != null) fcp.Close();
        }

        /// <summary>
        /// Wired to the ValueChanged of all six X/Y/Z range boxes, so every edit re-runs the full
        /// pair check.
        /// </summary>
        private void numXStartvalue_ValueChanged(object sender, EventArgs e)
        {
            CheckValues();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Applies the localized error provider and tooltip settings of a control.
		/// </summary>
		private void SetLocalizedExtenders(System.ComponentModel.ComponentResourceManager resources, Control control, string name)
		{
			// The IconAlignment and IconPadding entries must exist for every name passed in,
			// because the casts unbox them. The error text and tooltip come from the name's
			// resource strings.
			this.errClassification.SetError(control, resources.GetString(name + ".Error"));
			this.errClassification.SetIconAlignment(control, (ErrorIconAlignment)resources.GetObject(name + ".IconAlignment"));
			this.errClassification.SetIconPadding(control, (int)resources.GetObject(name + ".IconPadding"));
			this.totClassification.SetToolTip(control, resources.GetString(name + ".ToolTip"));
		}

		/// <summary>
		/// Builds the controls from localized resources and wires their events. The column order
		/// added to dagAxis and dagCoordinates defines the cell indexes that the Fill and Get
		/// methods use.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmClassificationDefinition));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.errClassification = new System.Windows.Forms.ErrorProvider(this.components);
			this.tacClassification = new System.Windows.Forms.TabControl();
			this.tabMethods = new System.Windows.Forms.TabPage();
			this.panMethods = new System.Windows.Forms.Panel();
			this.butTFont = new System.Windows.Forms.Button();
			this.cobYChannel = new System.Windows.Forms.ComboBox();
			this.cobBarStyles = new System.Windows.Forms.ComboBox();
			this.labBarstyles = new System.Windows.Forms.Label();
			this.cobMethod = new System.Windows.Forms.ComboBox();
			this.cobMVS_Calc = new System.Windows.Forms.ComboBox();
			this.cobXChannel = new System.Windows.Forms.ComboBox();
			this.radZScaleManual = new System.Windows.Forms.RadioButton();
			this.radZScaleAutomatic = new System.Windows.Forms.RadioButton();
			this.radZStandardisation = new System.Windows.Forms.RadioButton();
			this.numXNoClass = new System.Windows.Forms.NumericUpDown();
			this.numYNoClass = new System.Windows.Forms.NumericUpDown();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.labTitle = new System.Windows.Forms.Label();
			this.txtYLabel = new System.Windows.Forms.TextBox();
			this.numYStartvalue = new System.Windows.Forms.NumericUpDown();
			this.numYEndvalue = new System.Windows.Forms.NumericUpDown();
			this.txtXLabel = new System.Windows.Forms.TextBox();
			this.numXStartvalue = new System.Windows.Forms.NumericUpDown();
			this.numXEndvalue = new System.Windows.Forms.NumericUpDown();
			this.labXEndvalue = new System.Windows.Forms.Label();
			this.labXStartvalue = new System.Windows.Forms.Label();
			this.labXLabel = new System.Windows.Forms.Label();
			this.labChannel = new System.Windows.Forms.Label();
			this.txtZlabel = new System.Windows.Forms.TextBox();
			this.numZStartvalue = new System.Windows.Forms.NumericUpDown();
			this.numZEndvalue = new System.Windows.Forms.NumericUpDown();
			this.labMVS_Calc = new System.Windows.Forms.Label();
			this.labMethod = new System.Windows.Forms.Label();
			this.labYLayout = new System.Windows.Forms.Label();
			this.labXNoClass = new System.Windows.Forms.Label();
			this.labZLayout = new System.Windows.Forms.Label();
			this.labXLayout = new System.Windows.Forms.Label();
			this.labZEndvalue = new System.Windows.Forms.Label();
			this.labZStartvalue = new System.Windows.Forms.Label();
			this.labZLabel = new System.Windows.Forms.Label();
			this.cobZValuetype = new System.Windows.Forms.ComboBox();
			this.labZValuetype = new System.Windows.Forms.Label();
			this.tabCoordinate = new System.Windows.Forms.TabPage();
			this.panCoordinates = new System.Windows.Forms.Panel();
			this.labAxis = new System.Windows.Forms.Label();
			this.labCoordinates = new System.Windows.Forms.Label();
			this.dagAxis = new System.Windows.Forms.DataGridView();
			this.colAxis = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colGrid = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colMaingrid = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colShowValues = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colShowScale = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colVisible1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colFontname = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFontSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colButFont = new System.Windows.Forms.DataGridViewImageColumn();
			this.colDecimals = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colColorname = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colButAxisColor = new System.Windows.Forms.DataGridViewImageColumn();
			this.dagCoordinates = new System.Windows.Forms.DataGridView();
			this.tabBar = new System.Windows.Forms.TabPage();
			this.panBar = new System.Windows.Forms.Panel();
			this.grpHFading = new System.Windows.Forms.GroupBox();
			this.numHMiddle = new System.Windows.Forms.NumericUpDown();
			this.labHMiddleNum = new System.Windows.Forms.Label();
			this.numHBottom = new System.Windows.Forms.NumericUpDown();
			this.labHBottom = new System.Windows.Forms.Label();
			this.numHTop = new System.Windows.Forms.NumericUpDown();
			this.labHTopNum = new System.Windows.Forms.Label();
			this.cobHBottomColor = new Hydrocom6.InternControls.ColorPicker();
			this.labHBottomColor = new System.Windows.Forms.Label();
			this.cobHMiddleColor = new Hydrocom6.InternControls.ColorPicker();
			this.cobHTopColor = new Hydrocom6.InternControls.ColorPicker();
			this.labHMiddleColor = new System.Windows.Forms.Label();
			this.labHTopColor = new System.Windows.Forms.Label();
			this.chkHFading = new System.Windows.Forms.CheckBox();
			this.cobBarFadeColor = new Hydrocom6.InternControls.ColorPicker();
			this.cobBarColor = new Hydrocom6.InternControls.ColorPicker();
			this.labBarFadeColor = new System.Windows.Forms.Label();
			this.labBarColor = new System.Windows.Forms.Label();
			this.chkVFading = new System.Windows.Forms.CheckBox();
			this.panColors = new System.Windows.Forms.Panel();
			this.butSave = new System.Windows.Forms.Button();
			this.butLoad = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butDefault = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.totClassification = new System.Windows.Forms.ToolTip(this.components);
			this.imlDefinition = new System.Windows.Forms.ImageList(this.components);
			this.colCoordinates = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colButColor = new System.Windows.Forms.DataGridViewImageColumn();
			this.colGradientColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colButGradientColor = new System.Windows.Forms.DataGridViewImageColumn();
			this.colAngle = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colShowGradient = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colShowGrid = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errClassification)).BeginInit();
			this.tacClassification.SuspendLayout();
			this.tabMethods.SuspendLayout();
			this.panMethods.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numXNoClass)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numYNoClass)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numYStartvalue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numYEndvalue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numXStartvalue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numXEndvalue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numZStartvalue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numZEndvalue)).BeginInit();
			this.tabCoordinate.SuspendLayout();
			this.panCoordinates.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dagAxis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dagCoordinates)).BeginInit();
			this.tabBar.SuspendLayout();
			this.panBar.SuspendLayout();
			this.grpHFading.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numHMiddle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHTop)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.BackgroundImage = null;
			this.splitContainer1.Font = null;
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
			this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Red;
			this.splitContainer1.Panel1.BackgroundImage = null;
			this.splitContainer1.Panel1.Font = null;
			this.SetLocalizedExtenders(resources, this.splitContainer1.Panel1, "splitContainer1.Panel1");
			// 
			// splitContainer1.Panel2
			// 
			resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
			this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Green;
			this.splitContainer1.Panel2.BackgroundImage = null;
			this.splitContainer1.Panel2.Font = null;
			this.SetLocalizedExtenders(resources, this.splitContainer1.Panel2, "splitContainer1.Panel2");
			this.SetLocalizedExtenders(resources, this.splitContainer1, "splitContainer1");
			// 
			// errClassification
			// 
			this.errClassification.ContainerControl = this;
			resources.ApplyResources(this.errClassification, "errClassification");
			// 
			// tacClassification
			// 
			resources.ApplyResources(this.tacClassification, "tacClassification");
			this.tacClassification.BackgroundImage = null;
			this.tacClassification.Controls.Add(this.tabMethods);
			this.tacClassification.Controls.Add(this.tabCoordinate);
			this.tacClassification.Controls.Add(this.tabBar);
			this.tacClassification.Font = null;
			this.tacClassification.Name = "tacClassification";
			this.tacClassification.SelectedIndex = 0;
			this.SetLocalizedExtenders(resources, this.tacClassification, "tacClassification");
			// 
			// tabMethods
			// 
			resources.ApplyResources(this.tabMethods, "tabMethods");
			this.tabMethods.BackColor = System.Drawing.Color.Transparent;
			this.tabMethods.BackgroundImage = null;
			this.tabMethods.Controls.Add(this.panMethods);
			this.tabMethods.Font = null;
			this.tabMethods.Name = "tabMethods";
			this.totClassification.SetToolTip(this.tabMethods, resources.GetString("tabMethods.ToolTip"));
			this.tabMethods.UseVisualStyleBackColor = true;
			// 
			// panMethods
			// 
			resources.ApplyResources(this.panMethods, "panMethods");
			this.panMethods.BackColor = System.Drawing.SystemColors.Control;
			this.panMethods.BackgroundImage = null;
			this.panMethods.Controls.Add(this.butTFont);
			this.panMethods.Controls.Add(this.cobYChannel);
			this.panMethods.Controls.Add(this.cobBarStyles);
			this.panMethods.Controls.Add(this.labBarstyles);
			this.panMethods.Controls.Add(this.cobMethod);
			this.panMethods.Controls.Add(this.cobMVS_Calc);
			this.panMethods.Controls.Add(this.cobXChannel);
			this.panMethods.Controls.Add(this.radZScaleManual);
			this.panMethods.Controls.Add(this.radZScaleAutomatic);
			this.panMethods.Controls.Add(this.radZStandardisation);
			this.panMethods.Controls.Add(this.numXNoClass);
			this.panMethods.Controls.Add(this.numYNoClass);
			this.panMethods.Controls.Add(this.txtTitle);
			this.panMethods.Controls.Add(this.labTitle);
			this.panMethods.Controls.Add(this.txtYLabel);
			this.panMethods.Controls.Add(this.numYStartvalue);
			this.panMethods.Controls.Add(this.numYEndvalue);
			this.panMethods.Controls.Add(this.txtXLabel);
			this.panMethods.Controls.Add(this.numXStartvalue);
			this.panMethods.Controls.Add(this.numXEndvalue);
			this.panMethods.Controls.Add(this.labXEndvalue);
			this.panMethods.Controls.Add(this.labXStartvalue);
			this.panMethods.Controls.Add(this.labXLabel);
			this.panMethods.Controls.Add(this.labChannel);
			this.panMethods.Controls.Add(this.txtZlabel);
			this.panMethods.Controls.Add(this.numZStartvalue);
			this.panMethods.Controls.Add(this.numZEndvalue);
			this.panMethods.Controls.Add(this.labMVS_Calc);
			this.panMethods.Controls.Add(this.labMethod);
			this.panMethods.Controls.Add(this.labYLayout);
			this.panMethods.Controls.Add(this.labXNoClass);
			this.panMethods.Controls.Add(this.labZLayout);
			this.panMethods.Controls.Add(this.labXLayout);
			this.panMethods.Controls.Add(this.labZEndvalue);
			this.panMethods.Controls.Add(this.labZStartvalue);
			this.panMethods.Controls.Add(this.labZLabel);
			this.panMethods.Controls.Add(this.cobZValuetype);
			this.panMethods.Controls.Add(this.labZValuetype);
			this.panMethods.Font = null;
			this.panMethods.Name = "panMethods";
			this.SetLocalizedExtenders(resources, this.panMethods, "panMethods");
			// 
			// butTFont
			// 
			resources.ApplyResources(this.butTFont, "butTFont");
			this.butTFont.BackgroundImage = Hydrocom6.Properties.Resources.font;
			this.butTFont.Font = null;
			this.butTFont.Name = "butTFont";
			this.SetLocalizedExtenders(resources, this.butTFont, "butTFont");
			this.butTFont.UseVisualStyleBackColor = true;
			this.butTFont.Click += new System.EventHandler(this.butTFont_Click);
			// 
			// cobYChannel
			// 
			resources.ApplyResources(this.cobYChannel, "cobYChannel");
			this.cobYChannel.BackgroundImage = null;
			this.cobYChannel.Font = null;
			this.cobYChannel.FormattingEnabled = true;
			this.cobYChannel.Name = "cobYChannel";
			this.SetLocalizedExtenders(resources, this.cobYChannel, "cobYChannel");
			this.cobYChannel.SelectedIndexChanged += new System.EventHandler(this.cobYChannel_SelectedIndexChanged);
			this.cobYChannel.TextChanged += new System.EventHandler(this.cob_TextChanged);
			// 
			// cobBarStyles
			// 
			resources.ApplyResources(this.cobBarStyles, "cobBarStyles");
			this.cobBarStyles.BackgroundImage = null;
			this.cobBarStyles.Font = null;
			this.cobBarStyles.FormattingEnabled = true;
			this.cobBarStyles.Items.AddRange(new object[] {
            resources.GetString("cobBarStyles.Items"),
            resources.GetString("cobBarStyles.Items1"),
            resources.GetString("cobBarStyles.Items2"),
            resources.GetString("cobBarStyles.Items3")});
			this.cobBarStyles.Name = "cobBarStyles";
			this.SetLocalizedExtenders(resources, this.cobBarStyles, "cobBarStyles");
			this.cobBarStyles.TextChanged += new System.EventHandler(this.cob_TextChanged);
			// 
			// labBarstyles
			// 
			resources.ApplyResources(this.labBarstyles, "labBarstyles");
			this.labBarstyles.BackColor = System.Drawing.SystemColors.Control;
			this.labBarstyles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labBarstyles.Name = "labBarstyles";
			this.SetLocalizedExtenders(resources, this.labBarstyles, "labBarstyles");
			// 
			// cobMethod
			// 
			resources.ApplyResources(this.cobMethod, "cobMethod");
			this.cobMethod.BackgroundImage = null;
			this.cobMethod.Font = null;
			this.cobMethod.FormattingEnabled = true;
			this.cobMethod.Items.AddRange(new object[] {
            resources.GetString("cobMethod.Items"),
            resources.GetString("cobMethod.Items1"),
            resources.GetString("cobMethod.Items2")});
			this.cobMethod.Name = "cobMethod";
			this.SetLocalizedExtenders(resources, this.cobMethod, "cobMethod");
			this.cobMethod.SelectedIndexChanged += new System.EventHandler(this.cobMethod_SelectedIndexChanged);
			this.cobMethod.TextChanged += new System.EventHandler(this.cob_TextChanged);
			// 
			// cobMVS_Calc
			// 
			resources.ApplyResources(this.cobMVS_Calc, "cobMVS_Calc");
			this.cobMVS_Calc.BackgroundImage = null;
			this.cobMVS_Calc.Font = null;
			this.cobMVS_Calc.FormattingEnabled = true;
			this.cobMVS_Calc.Items.AddRange(new object[] {
            resources.GetString("cobMVS_Calc.Items"),
            resources.GetString("cobMVS_Calc.Items1")});
			this.cobMVS_Calc.Name = "cobMVS_Calc";
			this.SetLocalizedExtenders(resources, this.cobMVS_Calc, "cobMVS_Calc");
			this.cobMVS_Calc.TextChanged += new System.EventHandler(this.cob_TextChanged);
			// 
			// cobXChannel
			// 
			resources.ApplyResources(this.cobXChannel, "cobXChannel");
			this.cobXChannel.BackgroundImage = null;
			this.cobXChannel.Font = null;
			this.cobXChannel.FormattingEnabled = true;
			this.cobXChannel.Name = "cobXChannel";
			this.SetLocalizedExtenders(resources, this.cobXChannel, "cobXChannel");
			this.cobXChannel.SelectedIndexChanged += new System.EventHandler(this.cobXChannel_SelectedIndexChanged);
			this.cobXChannel.TextChanged += new System.EventHandler(this.cob_TextChanged);
			// 
			// radZScaleManual
			// 
			resources.ApplyResources(this.radZScaleManual, "radZScaleManual");
			this.radZScaleManual.BackgroundImage = null;
			this.radZScaleManual.Font = null;
			this.radZScaleManual.Name = "radZScaleManual";
			this.radZScaleManual.TabStop = true;
			this.SetLocalizedExtenders(resources, this.radZScaleManual, "radZScaleManual");
			this.radZScaleManual.UseVisualStyleBackColor = true;
			this.radZScaleManual.CheckedChanged += new System.EventHandler(this.scale_CheckedChanged);
			// 
			// radZScaleAutomatic
			// 
			resources.ApplyResources(this.radZScaleAutomatic, "radZScaleAutomatic");
			this.radZScaleAutomatic.BackgroundImage = null;
			this.radZScaleAutomatic.Font = null;
			this.radZScaleAutomatic.Name = "radZScaleAutomatic";
			this.radZScaleAutomatic.TabStop = true;
			this.SetLocalizedExtenders(resources, this.radZScaleAutomatic, "radZScaleAutomatic");
			this.radZScaleAutomatic.UseVisualStyleBackColor = true;
			this.radZScaleAutomatic.CheckedChanged += new System.EventHandler(this.scale_CheckedChanged);
			// 
			// radZStandardisation
			// 
			resources.ApplyResources(this.radZStandardisation, "radZStandardisation");
			this.radZStandardisation.BackgroundImage = null;
			this.radZStandardisation.Font = null;
			this.radZStandardisation.Name = "radZStandardisation";
			this.radZStandardisation.TabStop = true;
			this.SetLocalizedExtenders(resources, this.radZStandardisation, "radZStandardisation");
			this.radZStandardisation.UseVisualStyleBackColor = true;
			this.radZStandardisation.CheckedChanged += new System.EventHandler(this.scale_CheckedChanged);
			// 
			// numXNoClass
			// 
			resources.ApplyResources(this.numXNoClass, "numXNoClass");
			this.numXNoClass.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numXNoClass.Name = "numXNoClass";
			this.SetLocalizedExtenders(resources, this.numXNoClass, "numXNoClass");
			this.numXNoClass.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// numYNoClass
			// 
			resources.ApplyResources(this.numYNoClass, "numYNoClass");
			this.numYNoClass.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numYNoClass.Name = "numYNoClass";
			this.SetLocalizedExtenders(resources, this.numYNoClass, "numYNoClass");
			this.numYNoClass.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// txtTitle
			// 
			resources.ApplyResources(this.txtTitle, "txtTitle");
			this.txtTitle.BackgroundImage = null;
			this.txtTitle.Name = "txtTitle";
			this.SetLocalizedExtenders(resources, this.txtTitle, "txtTitle");
			// 
			// labTitle
			// 
			resources.ApplyResources(this.labTitle, "labTitle");
			this.labTitle.BackColor = System.Drawing.SystemColors.Control;
			this.labTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labTitle.Font = null;
			this.labTitle.Name = "labTitle";
			this.SetLocalizedExtenders(resources, this.labTitle, "labTitle");
			// 
			// txtYLabel
			// 
			resources.ApplyResources(this.txtYLabel, "txtYLabel");
			this.txtYLabel.BackgroundImage = null;
			this.txtYLabel.Name = "txtYLabel";
			this.SetLocalizedExtenders(resources, this.txtYLabel, "txtYLabel");
			// 
			// numYStartvalue
			// 
			resources.ApplyResources(this.numYStartvalue, "numYStartvalue");
			this.numYStartvalue.DecimalPlaces = 3;
			this.numYStartvalue.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.numYStartvalue.Minimum = new decimal(new int[] { 999999999, 0, 0, -2147483648 });
			this.numYStartvalue.Name = "numYStartvalue";
			this.SetLocalizedExtenders(resources, this.numYStartvalue, "numYStartvalue");
			this.numYStartvalue.ValueChanged += new System.EventHandler(this.numXStartvalue_ValueChanged);
			// 
			// numYEndvalue
			// 
			resources.ApplyResources(this.numYEndvalue, "numYEndvalue");
			this.numYEndvalue.DecimalPlaces = 3;
			this.numYEndvalue.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.numYEndvalue.Minimum = new decimal(new int[] { 999999999, 0, 0, -2147483648 });
			this.numYEndvalue.Name = "numYEndvalue";
			this.SetLocalizedExtenders(resources, this.numYEndvalue, "numYEndvalue");
			this.numYEndvalue.ValueChanged += new System.EventHandler(this.numXStartvalue_ValueChanged);
			// 
			// txtXLabel
			// 
			resources.ApplyResources(this.txtXLabel, "txtXLabel");
			this.txtXLabel.BackgroundImage = null;
			this.txtXLabel.Name = "txtXLabel";
			this.SetLocalizedExtenders(resources, this.txtXLabel, "txtXLabel");
			// 
			// numXStartvalue
			// 
			resources.ApplyResources(this.numXStartvalue, "numXStartvalue");
			this.numXStartvalue.DecimalPlaces = 3;
			this.numXStartvalue.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.numXStartvalue.Minimum = new decimal(new int[] { 999999999, 0, 0, -2147483648 });
			this.numXStartvalue.Name = "numXStartvalue";
			this.SetLocalizedExtenders(resources, this.numXStartvalue, "numXStartvalue");
			this.numXStartvalue.ValueChanged += new System.EventHandler(this.numXStartvalue_ValueChanged);
			// 
			// numXEndvalue
			// 
			resources.ApplyResources(this.numXEndvalue, "numXEndvalue");
			this.numXEndvalue.DecimalPlaces = 3;
			this.numXEndvalue.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.numXEndvalue.Minimum = new decimal(new int[] { 999999999, 0, 0, -2147483648 });
			this.numXEndvalue.Name = "numXEndvalue";
			this.SetLocalizedExtenders(resources, this.numXEndvalue, "numXEndvalue");
			this.numXEndvalue.ValueChanged += new System.EventHandler(this.numXStartvalue_ValueChanged);
			// 
			// labXEndvalue
			// 
			resources.ApplyResources(this.labXEndvalue, "labXEndvalue");
			this.labXEndvalue.BackColor = System.Drawing.SystemColors.Control;
			this.labXEndvalue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labXEndvalue.Font = null;
			this.labXEndvalue.Name = "labXEndvalue";
			this.SetLocalizedExtenders(resources, this.labXEndvalue, "labXEndvalue");
			// 
			// labXStartvalue
			// 
			resources.ApplyResources(this.labXStartvalue, "labXStartvalue");
			this.labXStartvalue.BackColor = System.Drawing.SystemColors.Control;
			this.labXStartvalue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labXStartvalue.Font = null;
			this.labXStartvalue.Name = "labXStartvalue";
			this.SetLocalizedExtenders(resources, this.labXStartvalue, "labXStartvalue");
			// 
			// labXLabel
			// 
			resources.ApplyResources(this.labXLabel, "labXLabel");
			this.labXLabel.BackColor = System.Drawing.SystemColors.Control;
			this.labXLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labXLabel.Font = null;
			this.labXLabel.Name = "labXLabel";
			this.SetLocalizedExtenders(resources, this.labXLabel, "labXLabel");
			// 
			// labChannel
			// 
			resources.ApplyResources(this.labChannel, "labChannel");
			this.labChannel.BackColor = System.Drawing.SystemColors.Control;
			this.labChannel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labChannel.Font = null;
			this.labChannel.Name = "labChannel";
			this.SetLocalizedExtenders(resources, this.labChannel, "labChannel");
			// 
			// txtZlabel
			// 
			resources.ApplyResources(this.txtZlabel, "txtZlabel");
			this.txtZlabel.BackgroundImage = null;
			this.txtZlabel.Name = "txtZlabel";
			this.SetLocalizedExtenders(resources, this.txtZlabel, "txtZlabel");
			// 
			// numZStartvalue
			// 
			resources.ApplyResources(this.numZStartvalue, "numZStartvalue");
			this.numZStartvalue.DecimalPlaces = 3;
			this.numZStartvalue.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.numZStartvalue.Minimum = new decimal(new int[] { 999999999, 0, 0, -2147483648 });
			this.numZStartvalue.Name = "numZStartvalue";
			this.SetLocalizedExtenders(resources, this.numZStartvalue, "numZStartvalue");
			this.numZStartvalue.ValueChanged += new System.EventHandler(this.numXStartvalue_ValueChanged);
			// 
			// numZEndvalue
			// 
			resources.ApplyResources(this.numZEndvalue, "numZEndvalue");
			this.numZEndvalue.DecimalPlaces = 3;
			this.numZEndvalue.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.numZEndvalue.Minimum = new decimal(new int[] { 999999999, 0, 0, -2147483648 });
			this.numZEndvalue.Name = "numZEndvalue";
			this.SetLocalizedExtenders(resources, this.numZEndvalue, "numZEndvalue");
			this.numZEndvalue.ValueChanged += new System.EventHandler(this.numXStartvalue_ValueChanged);
			// 
			// labMVS_Calc
			// 
			resources.ApplyResources(this.labMVS_Calc, "labMVS_Calc");
			this.labMVS_Calc.BackColor = System.Drawing.SystemColors.Control;
			this.labMVS_Calc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labMVS_Calc.Font = null;
			this.labMVS_Calc.Name = "labMVS_Calc";
			this.SetLocalizedExtenders(resources, this.labMVS_Calc, "labMVS_Calc");
			// 
			// labMethod
			// 
			resources.ApplyResources(this.labMethod, "labMethod");
			this.labMethod.BackColor = System.Drawing.SystemColors.Control;
			this.labMethod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labMethod.Font = null;
			this.labMethod.Name = "labMethod";
			this.SetLocalizedExtenders(resources, this.labMethod, "labMethod");
			// 
			// labYLayout
			// 
			resources.ApplyResources(this.labYLayout, "labYLayout");
			this.labYLayout.Font = null;
			this.labYLayout.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.labYLayout.Name = "labYLayout";
			this.SetLocalizedExtenders(resources, this.labYLayout, "labYLayout");
			// 
			// labXNoClass
			// 
			resources.ApplyResources(this.labXNoClass, "labXNoClass");
			this.labXNoClass.BackColor = System.Drawing.SystemColors.Control;
			this.labXNoClass.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labXNoClass.Font = null;
			this.labXNoClass.Name = "labXNoClass";
			this.SetLocalizedExtenders(resources, this.labXNoClass, "labXNoClass");
			// 
			// labZLayout
			// 
			resources.ApplyResources(this.labZLayout, "labZLayout");
			this.labZLayout.Font = null;
			this.labZLayout.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.labZLayout.Name = "labZLayout";
			this.SetLocalizedExtenders(resources, this.labZLayout, "labZLayout");
			// 
			// labXLayout
			// 
			resources.ApplyResources(this.labXLayout, "labXLayout");
			this.labXLayout.Font = null;
			this.labXLayout.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.labXLayout.Name = "labXLayout";
			this.SetLocalizedExtenders(resources, this.labXLayout, "labXLayout");
			// 
			// labZEndvalue
			// 
			resources.ApplyResources(this.labZEndvalue, "labZEndvalue");
			this.labZEndvalue.BackColor = System.Drawing.SystemColors.Control;
			this.labZEndvalue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labZEndvalue.Font = null;
			this.labZEndvalue.Name = "labZEndvalue";
			this.SetLocalizedExtenders(resources, this.labZEndvalue, "labZEndvalue");
			// 
			// labZStartvalue
			// 
			resources.ApplyResources(this.labZStartvalue, "labZStartvalue");
			this.labZStartvalue.BackColor = System.Drawing.SystemColors.Control;
			this.labZStartvalue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labZStartvalue.Font = null;
			this.labZStartvalue.Name = "labZStartvalue";
			this.SetLocalizedExtenders(resources, this.labZStartvalue, "labZStartvalue");
			// 
			// labZLabel
			// 
			resources.ApplyResources(this.labZLabel, "labZLabel");
			this.labZLabel.BackColor = System.Drawing.SystemColors.Control;
			this.labZLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labZLabel.Font = null;
			this.labZLabel.Name = "labZLabel";
			this.SetLocalizedExtenders(resources, this.labZLabel, "labZLabel");
			// 
			// cobZValuetype
			// 
			resources.ApplyResources(this.cobZValuetype, "cobZValuetype");
			this.cobZValuetype.BackgroundImage = null;
			this.cobZValuetype.FormattingEnabled = true;
			this.cobZValuetype.Items.AddRange(new object[] {
            resources.GetString("cobZValuetype.Items"),
            resources.GetString("cobZValuetype.Items1")});
			this.cobZValuetype.Name = "cobZValuetype";
			this.SetLocalizedExtenders(resources, this.cobZValuetype, "cobZValuetype");
			this.cobZValuetype.TextChanged += new System.EventHandler(this.cob_TextChanged);
			// 
			// labZValuetype
			// 
			resources.ApplyResources(this.labZValuetype, "labZValuetype");
			this.labZValuetype.BackColor = System.Drawing.SystemColors.Control;
			this.labZValuetype.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labZValuetype.Font = null;
			this.labZValuetype.Name = "labZValuetype";
			this.SetLocalizedExtenders(resources, this.labZValuetype, "labZValuetype");
			// 
			// tabCoordinate
			// 
			resources.ApplyResources(this.tabCoordinate, "tabCoordinate");
			this.tabCoordinate.BackColor = System.Drawing.Color.Transparent;
			this.tabCoordinate.BackgroundImage = null;
			this.tabCoordinate.Controls.Add(this.panCoordinates);
			this.tabCoordinate.Font = null;
			this.tabCoordinate.Name = "tabCoordinate";
			this.totClassification.SetToolTip(this.tabCoordinate, resources.GetString("tabCoordinate.ToolTip"));
			this.tabCoordinate.UseVisualStyleBackColor = true;
			// 
			// panCoordinates
			// 
			resources.ApplyResources(this.panCoordinates, "panCoordinates");
			this.panCoordinates.BackColor = System.Drawing.SystemColors.Control;
			this.panCoordinates.BackgroundImage = null;
			this.panCoordinates.Controls.Add(this.labAxis);
			this.panCoordinates.Controls.Add(this.labCoordinates);
			this.panCoordinates.Controls.Add(this.dagAxis);
			this.panCoordinates.Controls.Add(this.dagCoordinates);
			this.panCoordinates.Font = null;
			this.panCoordinates.Name = "panCoordinates";
			this.SetLocalizedExtenders(resources, this.panCoordinates, "panCoordinates");
			// 
			// labAxis
			// 
			resources.ApplyResources(this.labAxis, "labAxis");
			this.labAxis.Font = null;
			this.labAxis.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.labAxis.Name = "labAxis";
			this.SetLocalizedExtenders(resources, this.labAxis, "labAxis");
			// 
			// labCoordinates
			// 
			resources.ApplyResources(this.labCoordinates, "labCoordinates");
			this.labCoordinates.Font = null;
			this.labCoordinates.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.labCoordinates.Name = "labCoordinates";
			this.SetLocalizedExtenders(resources, this.labCoordinates, "labCoordinates");
			// 
			// dagAxis
			// 
			this.dagAxis.AllowUserToAddRows = false;
			this.dagAxis.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.dagAxis, "dagAxis");
			this.dagAxis.BackgroundImage = null;
			this.dagAxis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dagAxis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAxis,
            this.colGrid,
            this.colMaingrid,
            this.colShowValues,
            this.colShowScale,
            this.colVisible1,
            this.colFontname,
            this.colFontSize,
            this.colButFont,
            this.colDecimals,
            this.colColorname,
            this.colButAxisColor});
			this.dagAxis.Font = null;
			this.dagAxis.MultiSelect = false;
			this.dagAxis.Name = "dagAxis";
			this.dagAxis.RowHeadersVisible = false;
			this.dagAxis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.SetLocalizedExtenders(resources, this.dagAxis, "dagAxis");
			this.dagAxis.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dagAxis_CellClick);
			// 
			// colAxis
			// 
			resources.ApplyResources(this.colAxis, "colAxis");
			this.colAxis.Name = "colAxis";
			this.colAxis.ReadOnly = true;
			// 
			// colGrid
			// 
			resources.ApplyResources(this.colGrid, "colGrid");
			this.colGrid.Name = "colGrid";
			this.colGrid.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colGrid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// colMaingrid
			// 
			resources.ApplyResources(this.colMaingrid, "colMaingrid");
			this.colMaingrid.Name = "colMaingrid";
			this.colMaingrid.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colMaingrid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// colShowValues
			// 
			resources.ApplyResources(this.colShowValues, "colShowValues");
			this.colShowValues.Name = "colShowValues";
			// 
			// colShowScale
			// 
			resources.ApplyResources(this.colShowScale, "colShowScale");
			this.colShowScale.Name = "colShowScale";
			// 
			// colVisible1
			// 
			resources.ApplyResources(this.colVisible1, "colVisible1");
			this.colVisible1.Name = "colVisible1";
			// 
			// colFontname
			// 
			resources.ApplyResources(this.colFontname, "colFontname");
			this.colFontname.Name = "colFontname";
			// 
			// colFontSize
			// 
			resources.ApplyResources(this.colFontSize, "colFontSize");
			this.colFontSize.Name = "colFontSize";
			this.colFontSize.ReadOnly = true;
			// 
			// colButFont
			// 
			resources.ApplyResources(this.colButFont, "colButFont");
			this.colButFont.Name = "colButFont";
			this.colButFont.ReadOnly = true;
			// 
			// colDecimals
			// 
			resources.ApplyResources(this.colDecimals, "colDecimals");
			this.colDecimals.Name = "colDecimals";
			// 
			// colColorname
			// 
			resources.ApplyResources(this.colColorname, "colColorname");
			this.colColorname.Name = "colColorname";
			this.colColorname.ReadOnly = true;
			// 
			// colButAxisColor
			// 
			resources.ApplyResources(this.colButAxisColor, "colButAxisColor");
			this.colButAxisColor.Name = "colButAxisColor";
			this.colButAxisColor.ReadOnly = true;
			// 
			// dagCoordinates
			// 
			this.dagCoordinates.AllowUserToAddRows = false;
			this.dagCoordinates.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.dagCoordinates, "dagCoordinates");
			this.dagCoordinates.BackgroundImage = null;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dagCoordinates.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dagCoordinates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dagCoordinates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCoordinates,
            this.colColor,
            this.colButColor,
            this.colGradientColor,
            this.colButGradientColor,
            this.colAngle,
            this.colShowGradient,
            this.colShowGrid,
            this.colVisible});
			this.dagCoordinates.Font = null;
			this.dagCoordinates.MultiSelect = false;
			this.dagCoordinates.Name = "dagCoordinates";
			this.dagCoordinates.RowHeadersVisible = false;
			this.dagCoordinates.ShowEditingIcon = false;
			this.SetLocalizedExtenders(resources, this.dagCoordinates, "dagCoordinates");
			this.dagCoordinates.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dagCoordinates_CellClick);
			// 
			// tabBar
			// 
			resources.ApplyResources(this.tabBar, "tabBar");
			this.tabBar.BackgroundImage = null;
			this.tabBar.Controls.Add(this.panBar);
			this.tabBar.Font = null;
			this.tabBar.Name = "tabBar";
			this.totClassification.SetToolTip(this.tabBar, resources.GetString("tabBar.ToolTip"));
			this.tabBar.UseVisualStyleBackColor = true;
			// 
			// panBar
			// 
			resources.ApplyResources(this.panBar, "panBar");
			this.panBar.BackColor = System.Drawing.SystemColors.Control;
			this.panBar.BackgroundImage = null;
			this.panBar.Controls.Add(this.grpHFading);
			this.panBar.Controls.Add(this.chkHFading);
			this.panBar.Controls.Add(this.cobBarFadeColor);
			this.panBar.Controls.Add(this.cobBarColor);
			this.panBar.Controls.Add(this.labBarFadeColor);
			this.panBar.Controls.Add(this.labBarColor);
			this.panBar.Controls.Add(this.chkVFading);
			this.panBar.Controls.Add(this.panColors);
			this.panBar.Font = null;
			this.panBar.Name = "panBar";
			this.SetLocalizedExtenders(resources, this.panBar, "panBar");
			// 
			// grpHFading
			// 
			resources.ApplyResources(this.grpHFading, "grpHFading");
			this.grpHFading.BackgroundImage = null;
			this.grpHFading.Controls.Add(this.numHMiddle);
			this.grpHFading.Controls.Add(this.labHMiddleNum);
			this.grpHFading.Controls.Add(this.numHBottom);
			this.grpHFading.Controls.Add(this.labHBottom);
			this.grpHFading.Controls.Add(this.numHTop);
			this.grpHFading.Controls.Add(this.labHTopNum);
			this.grpHFading.Controls.Add(this.cobHBottomColor);
			this.grpHFading.Controls.Add(this.labHBottomColor);
			this.grpHFading.Controls.Add(this.cobHMiddleColor);
			this.grpHFading.Controls.Add(this.cobHTopColor);
			this.grpHFading.Controls.Add(this.labHMiddleColor);
			this.grpHFading.Controls.Add(this.labHTopColor);
			this.grpHFading.Font = null;
			this.grpHFading.Name = "grpHFading";
			this.grpHFading.TabStop = false;
			this.SetLocalizedExtenders(resources, this.grpHFading, "grpHFading");
			// 
			// numHMiddle
			// 
			resources.ApplyResources(this.numHMiddle, "numHMiddle");
			this.numHMiddle.Font = null;
			this.numHMiddle.Name = "numHMiddle";
			this.SetLocalizedExtenders(resources, this.numHMiddle, "numHMiddle");
			this.numHMiddle.Value = new decimal(new int[] { 50, 0, 0, 0 });
			// 
			// labHMiddleNum
			// 
			resources.ApplyResources(this.labHMiddleNum, "labHMiddleNum");
			this.labHMiddleNum.BackColor = System.Drawing.SystemColors.Control;
			this.labHMiddleNum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labHMiddleNum.Name = "labHMiddleNum";
			this.SetLocalizedExtenders(resources, this.labHMiddleNum, "labHMiddleNum");
			// 
			// numHBottom
			// 
			resources.ApplyResources(this.numHBottom, "numHBottom");
			this.numHBottom.Font = null;
			this.numHBottom.Name = "numHBottom";
			this.SetLocalizedExtenders(resources, this.numHBottom, "numHBottom");
			this.numHBottom.Value = new decimal(new int[] { 25, 0, 0, 0 });
			this.numHBottom.ValueChanged += new System.EventHandler(this.numHBottom_ValueChanged);
			// 
			// labHBottom
			// 
			resources.ApplyResources(this.labHBottom, "labHBottom");
			this.labHBottom.BackColor = System.Drawing.SystemColors.Control;
			this.labHBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labHBottom.Name = "labHBottom";
			this.SetLocalizedExtenders(resources, this.labHBottom, "labHBottom");
			// 
			// numHTop
			// 
			resources.ApplyResources(this.numHTop, "numHTop");
			this.numHTop.Font = null;
			this.numHTop.Name = "numHTop";
			this.SetLocalizedExtenders(resources, this.numHTop, "numHTop");
			this.numHTop.Value = new decimal(new int[] { 25, 0, 0, 0 });
			this.numHTop.ValueChanged += new System.EventHandler(this.numHTop_ValueChanged);
			// 
			// labHTopNum
			// 
			resources.ApplyResources(this.labHTopNum, "labHTopNum");
			this.labHTopNum.BackColor = System.Drawing.SystemColors.Control;
			this.labHTopNum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labHTopNum.Name = "labHTopNum";
			this.SetLocalizedExtenders(resources, this.labHTopNum, "labHTopNum");
			// 
			// cobHBottomColor
			// 
			resources.ApplyResources(this.cobHBottomColor, "cobHBottomColor");
			this.cobHBottomColor.BackColor = System.Drawing.SystemColors.Control;
			this.cobHBottomColor.BackgroundImage = null;
			this.cobHBottomColor.Font = null;
			this.cobHBottomColor.MinimumSize = new System.Drawing.Size(50, 21);
			this.cobHBottomColor.Name = "cobHBottomColor";
			this.cobHBottomColor.SelectedColor = System.Drawing.Color.Empty;
			this.SetLocalizedExtenders(resources, this.cobHBottomColor, "cobHBottomColor");
			this.cobHBottomColor.UseTranparent = false;
			this.cobHBottomColor.SelectedIndexChanged += new System.EventHandler(this.cobBarColor_SelectedIndexChanged);
			// 
			// labHBottomColor
			// 
			resources.ApplyResources(this.labHBottomColor, "labHBottomColor");
			this.labHBottomColor.BackColor = System.Drawing.SystemColors.Control;
			this.labHBottomColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labHBottomColor.Name = "labHBottomColor";
			this.SetLocalizedExtenders(resources, this.labHBottomColor, "labHBottomColor");
			// 
			// cobHMiddleColor
			// 
			resources.ApplyResources(this.cobHMiddleColor, "cobHMiddleColor");
			this.cobHMiddleColor.BackColor = System.Drawing.SystemColors.Control;
			this.cobHMiddleColor.BackgroundImage = null;
			this.cobHMiddleColor.Font = null;
			this.cobHMiddleColor.MinimumSize = new System.Drawing.Size(50, 21);
			this.cobHMiddleColor.Name = "cobHMiddleColor";
			this.cobHMiddleColor.SelectedColor = System.Drawing.Color.Empty;
			this.SetLocalizedExtenders(resources, this.cobHMiddleColor, "cobHMiddleColor");
			this.cobHMiddleColor.UseTranparent = false;
			this.cobHMiddleColor.SelectedIndexChanged += new System.EventHandler(this.cobBarColor_SelectedIndexChanged);
			// 
			// cobHTopColor
			// 
			resources.ApplyResources(this.cobHTopColor, "cobHTopColor");
			this.cobHTopColor.BackColor = System.Drawing.SystemColors.Control;
			this.cobHTopColor.BackgroundImage = null;
			this.cobHTopColor.Font = null;
			this.cobHTopColor.MinimumSize = new System.Drawing.Size(50, 21);
			this.cobHTopColor.Name = "cobHTopColor";
			this.cobHTopColor.SelectedColor = System.Drawing.Color.Empty;
			this.SetLocalizedExtenders(resources, this.cobHTopColor, "cobHTopColor");
			this.cobHTopColor.UseTranparent = false;
			this.cobHTopColor.SelectedIndexChanged += new System.EventHandler(this.cobBarColor_SelectedIndexChanged);
			// 
			// labHMiddleColor
			// 
			resources.ApplyResources(this.labHMiddleColor, "labHMiddleColor");
			this.labHMiddleColor.BackColor = System.Drawing.SystemColors.Control;
			this.labHMiddleColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labHMiddleColor.Name = "labHMiddleColor";
			this.SetLocalizedExtenders(resources, this.labHMiddleColor, "labHMiddleColor");
			// 
			// labHTopColor
			// 
			resources.ApplyResources(this.labHTopColor, "labHTopColor");
			this.labHTopColor.BackColor = System.Drawing.SystemColors.Control;
			this.labHTopColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labHTopColor.Name = "labHTopColor";
			this.SetLocalizedExtenders(resources, this.labHTopColor, "labHTopColor");
			// 
			// chkHFading
			// 
			resources.ApplyResources(this.chkHFading, "chkHFading");
			this.chkHFading.BackgroundImage = null;
			this.chkHFading.Font = null;
			this.chkHFading.Name = "chkHFading";
			this.SetLocalizedExtenders(resources, this.chkHFading, "chkHFading");
			this.chkHFading.UseVisualStyleBackColor = true;
			this.chkHFading.CheckedChanged += new System.EventHandler(this.chkHFading_CheckedChanged);
			// 
			// cobBarFadeColor
			// 
			resources.ApplyResources(this.cobBarFadeColor, "cobBarFadeColor");
			this.cobBarFadeColor.BackColor = System.Drawing.SystemColors.Control;
			this.cobBarFadeColor.BackgroundImage = null;
			this.cobBarFadeColor.Font = null;
			this.cobBarFadeColor.MinimumSize = new System.Drawing.Size(50, 21);
			this.cobBarFadeColor.Name = "cobBarFadeColor";
			this.cobBarFadeColor.SelectedColor = System.Drawing.Color.Empty;
			this.SetLocalizedExtenders(resources, this.cobBarFadeColor, "cobBarFadeColor");
			this.cobBarFadeColor.UseTranparent = false;
			this.cobBarFadeColor.SelectedIndexChanged += new System.EventHandler(this.cobBarColor_SelectedIndexChanged);
			// 
			// cobBarColor
			// 
			resources.ApplyResources(this.cobBarColor, "cobBarColor");
			this.cobBarColor.BackColor = System.Drawing.SystemColors.Control;
			this.cobBarColor.BackgroundImage = null;
			this.cobBarColor.Font = null;
			this.cobBarColor.MinimumSize = new System.Drawing.Size(50, 21);
			this.cobBarColor.Name = "cobBarColor";
			this.cobBarColor.SelectedColor = System.Drawing.Color.Empty;
			this.SetLocalizedExtenders(resources, this.cobBarColor, "cobBarColor");
			this.cobBarColor.UseTranparent = false;
			this.cobBarColor.SelectedIndexChanged += new System.EventHandler(this.cobBarColor_SelectedIndexChanged);
			// 
			// labBarFadeColor
			// 
			resources.ApplyResources(this.labBarFadeColor, "labBarFadeColor");
			this.labBarFadeColor.BackColor = System.Drawing.SystemColors.Control;
			this.labBarFadeColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labBarFadeColor.Name = "labBarFadeColor";
			this.SetLocalizedExtenders(resources, this.labBarFadeColor, "labBarFadeColor");
			// 
			// labBarColor
			// 
			resources.ApplyResources(this.labBarColor, "labBarColor");
			this.labBarColor.BackColor = System.Drawing.SystemColors.Control;
			this.labBarColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labBarColor.Name = "labBarColor";
			this.SetLocalizedExtenders(resources, this.labBarColor, "labBarColor");
			// 
			// chkVFading
			// 
			resources.ApplyResources(this.chkVFading, "chkVFading");
			this.chkVFading.BackgroundImage = null;
			this.chkVFading.Font = null;
			this.chkVFading.Name = "chkVFading";
			this.SetLocalizedExtenders(resources, this.chkVFading, "chkVFading");
			this.chkVFading.UseVisualStyleBackColor = true;
			this.chkVFading.CheckedChanged += new System.EventHandler(this.chkVFading_CheckedChanged);
			// 
			// panColors
			// 
			resources.ApplyResources(this.panColors, "panColors");
			this.panColors.BackgroundImage = null;
			this.panColors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panColors.Font = null;
			this.panColors.Name = "panColors";
			this.SetLocalizedExtenders(resources, this.panColors, "panColors");
			this.panColors.Paint += new System.Windows.Forms.PaintEventHandler(this.panColors_Paint);
			// 
			// butSave
			// 
			resources.ApplyResources(this.butSave, "butSave");
			this.butSave.BackgroundImage = Hydrocom6.Properties.Resources.FileSave16;
			this.butSave.Font = null;
			this.butSave.Name = "butSave";
			this.SetLocalizedExtenders(resources, this.butSave, "butSave");
			this.butSave.UseVisualStyleBackColor = true;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butLoad
			// 
			resources.ApplyResources(this.butLoad, "butLoad");
			this.butLoad.BackgroundImage = Hydrocom6.Properties.Resources.FormatLoad;
			this.butLoad.Font = null;
			this.butLoad.Name = "butLoad";
			this.SetLocalizedExtenders(resources, this.butLoad, "butLoad");
			this.butLoad.UseVisualStyleBackColor = true;
			this.butLoad.Click += new System.EventHandler(this.butLoad_Click);
			// 
			// butDelete
			// 
			resources.ApplyResources(this.butDelete, "butDelete");
			this.butDelete.BackgroundImage = Hydrocom6.Properties.Resources.RecycleBin;
			this.butDelete.Font = null;
			this.butDelete.Name = "butDelete";
			this.SetLocalizedExtenders(resources, this.butDelete, "butDelete");
			this.butDelete.UseVisualStyleBackColor = true;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butDefault
			// 
			resources.ApplyResources(this.butDefault, "butDefault");
			this.butDefault.BackgroundImage = Hydrocom6.Properties.Resources.DefaultSave;
			this.butDefault.Font = null;
			this.butDefault.Name = "butDefault";
			this.SetLocalizedExtenders(resources, this.butDefault, "butDefault");
			this.butDefault.UseVisualStyleBackColor = true;
			this.butDefault.Click += new System.EventHandler(this.butDefault_Click);
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.Font = null;
			this.butCancel.Image = Hydrocom6.Properties.Resources.cancel;
			this.butCancel.Name = "butCancel";
			this.SetLocalizedExtenders(resources, this.butCancel, "butCancel");
			this.butCancel.UseVisualStyleBackColor = true;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.butOK.Font = null;
			this.butOK.Image = Hydrocom6.Properties.Resources.accept;
			this.butOK.Name = "butOK";
			this.SetLocalizedExtenders(resources, this.butOK, "butOK");
			this.butOK.UseVisualStyleBackColor = true;
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// imlDefinition
			// 
			this.imlDefinition.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlDefinition.ImageStream")));
			this.imlDefinition.TransparentColor = System.Drawing.Color.Transparent;
			this.imlDefinition.Images.SetKeyName(0, "color_swatch.png");
			this.imlDefinition.Images.SetKeyName(1, "Font.png");
			// 
			// colCoordinates
			// 
			this.colCoordinates.Frozen = true;
			resources.ApplyResources(this.colCoordinates, "colCoordinates");
			this.colCoordinates.Name = "colCoordinates";
			this.colCoordinates.ReadOnly = true;
			// 
			// colColor
			// 
			this.colColor.Frozen = true;
			resources.ApplyResources(this.colColor, "colColor");
			this.colColor.Name = "colColor";
			this.colColor.ReadOnly = true;
			// 
			// colButColor
			// 
			this.colButColor.Frozen = true;
			resources.ApplyResources(this.colButColor, "colButColor");
			this.colButColor.Name = "colButColor";
			this.colButColor.ReadOnly = true;
			this.colButColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// colGradientColor
			// 
			this.colGradientColor.Frozen = true;
			resources.ApplyResources(this.colGradientColor, "colGradientColor");
			this.colGradientColor.Name = "colGradientColor";
			this.colGradientColor.ReadOnly = true;
			this.colGradientColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colGradientColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colButGradientColor
			// 
			this.colButGradientColor.Frozen = true;
			resources.ApplyResources(this.colButGradientColor, "colButGradientColor");
			this.colButGradientColor.Name = "colButGradientColor";
			this.colButGradientColor.ReadOnly = true;
			this.colButGradientColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// colAngle
			// 
			this.colAngle.Frozen = true;
			resources.ApplyResources(this.colAngle, "colAngle");
			this.colAngle.Name = "colAngle";
			this.colAngle.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colAngle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// colShowGradient
			// 
			this.colShowGradient.Frozen = true;
			resources.ApplyResources(this.colShowGradient, "colShowGradient");
			this.colShowGradient.Name = "colShowGradient";
			// 
			// colShowGrid
			// 
			this.colShowGrid.Frozen = true;
			resources.ApplyResources(this.colShowGrid, "colShowGrid");
			this.colShowGrid.Name = "colShowGrid";
			// 
			// colVisible
			// 
			this.colVisible.Frozen = true;
			resources.ApplyResources(this.colVisible, "colVisible");
			this.colVisible.Name = "colVisible";
			// 
			// FrmClassificationDefinition
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.butSave);
			this.Controls.Add(this.butLoad);
			this.Controls.Add(this.butDelete);
			this.Controls.Add(this.butDefault);
			this.Controls.Add(this.tacClassification);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.HelpButton = true;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmClassificationDefinition";
			this.ShowInTaskbar = false;
			this.totClassification.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.FrmClassificationDefinition_Load);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmClassificationDefinition_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.FrmClassificationDefinition_Activated);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmClassificationDefinition_HelpRequested);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errClassification)).EndInit();
			this.tacClassification.ResumeLayout(false);
			this.tabMethods.ResumeLayout(false);
			this.panMethods.ResumeLayout(false);
			this.panMethods.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numXNoClass)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numYNoClass)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numYStartvalue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numYEndvalue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numXStartvalue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numXEndvalue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numZStartvalue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numZEndvalue)).EndInit();
			this.tabCoordinate.ResumeLayout(false);
			this.panCoordinates.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dagAxis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dagCoordinates)).EndInit();
			this.tabBar.ResumeLayout(false);
			this.panBar.ResumeLayout(false);
			this.grpHFading.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numHMiddle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHTop)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
    }
}
