/*
 * A dialog edits the look of an HTOnOff display by working on a copy shown live in a preview box.
 * The constructor clones the passed display, puts the clone into the preview group and fills the
 * property controls from it through LoadValues. Each control's change handler writes its value
 * straight onto the clone, so the preview follows every edit. OK copies the clone's settings back
 * onto the original with Clone(oldOnOff), while Cancel closes without that copy-back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using HTOnOffDisplay;

namespace Hydrocom6.Forms.Instruments
{
	public class FrmOnOffDisplay : Form
	{
		/// <summary>
		/// The clone being edited and displayed in the preview; every change handler writes to it.
		/// </summary>
		private HTOnOff	htOnOff;
		/// <summary>
		/// The display passed in by the caller; it is written only when OK is pressed.
		/// </summary>
		private HTOnOff oldOnOff;

		private Hydrocom6.InternControls.ColorPicker copForeColor;
		private Hydrocom6.InternControls.ColorPicker copBackColor;
		private Label labForeColor;
		private ComboBox cobStyle;
		private Label labStyle;
		private Label labBackColor;
		private ComboBox cobSwitchStyle;
		private Label labSwitchStyle;
		private CheckBox chkFrame;
		private ComboBox cobFont;
		private Label labFont;
		private TextBox txtTitel;
		private Label labTitel;
		private ComboBox cobAlignement;
		private Label labAlignement;
		private CheckBox chkShowTitle;
		private Button butCancel;
		private Button butOK;
		private GroupBox grpProperties;
		private GroupBox grpPreview;
		private IContainer components = null;
		private Hydrocom6.InternControls.ColorPicker copRimBackcolor;
		private Hydrocom6.InternControls.ColorPicker copRimForecolor;
		private Label labRimBackcolor;
		private Label labRimForecolor;
		private CheckBox chkLittleEndian;

		/// <summary>
		/// Constructor
		/// </summary>
		public FrmOnOffDisplay(HTOnOff onOffDisplay, bool enableDescription)
		{
			// Must run first, because it creates grpPreview and the combo boxes used below and
			// wires up their change handlers.
			InitializeComponent();

			// Remember the old ref to overwrite the properties at the end of the dialog
			oldOnOff			= onOffDisplay;

			// Create a clone to present
			htOnOff		= onOffDisplay.Clone();
			
			// Add control on preview
			grpPreview.Controls.Add(htOnOff);
			// The clone sits below the top of the preview group, and anchoring on all four sides
			// makes it stretch when the sizable dialog is resized.
			htOnOff.Location = new Point(10, 60);
			htOnOff.Size	 = new Size(160, 120);
			htOnOff.Anchor	 = AnchorStyles.Top | AnchorStyles.Bottom |AnchorStyles.Left |AnchorStyles.Right  ;

			// Set the value AFTER adding to the form
			htOnOff.LongValue	= 1;

			// Enable or not title editing
			txtTitel.Enabled	= enableDescription; 

			// Fill combo font values 
			ComboBoxTemplates.FontLoad(cobFont);

			// fill in object values
			LoadValues();
		}

		// The form loader for defaults
		private void LoadValues()
		{
			// Setting each control raises its change handler, which writes the same value back
			// onto the clone. The empty catch swallows any failure, such as an enum value beyond a
			// combo's item count, and leaves the remaining controls unset.
			try
			{
				// Base
				cobStyle.SelectedIndex	= (int) htOnOff.Style;
				copBackColor.SelectedColor		= htOnOff.BackColor;
				copForeColor.SelectedColor		= htOnOff.ForeColor;
				copRimBackcolor.SelectedColor	= htOnOff.RimBackColor;
				copRimForecolor.SelectedColor	= htOnOff.RimForeColor;

				// Switch                   
				cobSwitchStyle.SelectedIndex	= (int) htOnOff.SwitchStyle;

				// Fonts
				cobAlignement.SelectedIndex		= (int)htOnOff.TitleAlignement;
				// The font is selected by its name rather than by an index.
				cobFont.Text					= htOnOff.Font.Name;
				txtTitel.Text					= htOnOff.Title;
				chkShowTitle.Checked			= htOnOff.TitleShow;

				// some common
				chkFrame.Checked				= htOnOff.FrameShow;
				// 2.0.1 -> reverse the switch 
				chkLittleEndian.Checked			= ! htOnOff.FromLeftToRight;
			}
			catch
			{
			}
		}
		#region changevaluechecks


		private void cobStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The combo index is cast straight to the enum, so its five items must stay in enum
			// order. LoadValues then refreshes every control, because a new style can change other
			// properties of the clone.
			htOnOff.Style =	(HTOnOff.eStyle) cobStyle.SelectedIndex;
			// Reload because it defines some properties differently
			LoadValues();

		}


		private void copBackColor_SelectedIndexChanged(object sender, EventArgs e)
		{
			htOnOff.BackColor		= copBackColor.SelectedColor;
		}

		private void copForeColor_SelectedIndexChanged(object sender, EventArgs e)
		{
			htOnOff.ForeColor		= copForeColor.SelectedColor;
		}

		private void copRimBackcolor_SelectedIndexChanged(object sender, EventArgs e)
		{
			htOnOff.RimBackColor	= copRimBackcolor.SelectedColor;
		}

		private void copRimForecolor_SelectedIndexChanged(object sender, EventArgs e)
		{
			htOnOff.RimForeColor	= copRimForecolor.SelectedColor;
		}

		private void cobSwitchStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index cast to the enum, so the eight items must match the enum's order.
			htOnOff.SwitchStyle			= (HTOnOff.eSwitchstyle) cobSwitchStyle.SelectedIndex;
		}

		private void cobAlignement_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index cast to the enum; the three items must match its order.
			htOnOff.TitleAlignement = (HTOnOff.eTitleAlignement) cobAlignement.SelectedIndex;
		}


		private void cobFont_SelectedIndexChanged(object sender, EventArgs e)
		{
			htOnOff.Font			= ComboBoxTemplates.GetFont(cobFont);
		}


		/// <summary>
		/// Runs on every keystroke, so the preview title updates while typing.
		/// </summary>
		private void txtTitel_TextChanged(object sender, EventArgs e)
		{
			htOnOff.Title			= txtTitel.Text;
		}

		private void chkShowTitle_CheckedChanged(object sender, EventArgs e)
		{
			htOnOff.TitleShow		= chkShowTitle.Checked;
		}

		private void chkFrame_CheckedChanged(object sender, EventArgs e)
		{
			htOnOff.FrameShow		= chkFrame.Checked;
		}



		#endregion

		#region Common

		/// <summary>
		/// Closes without copying anything back to the original.
		/// </summary>
		private void butCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void butOK_Click(object sender, EventArgs e)
		{
			// Copies the edited clone's settings onto the caller's original display.
			htOnOff.Clone(oldOnOff);
			Close();
		}

		// 2.0.1 reverse this switch
		private void chkLittleEndian_CheckedChanged(object sender, System.EventArgs e)
		{
			// Inverted mapping: checked sets FromLeftToRight to false, unchecked sets it to true.
			htOnOff.FromLeftToRight = ! chkLittleEndian.Checked;
		}
		

		#endregion

		#region Dispose and InitializeComponent

		/// <summary>
		/// Releases the designer component container only on an explicit dispose, then lets the
		/// base form clean up.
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



		// build the dialog
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOnOffDisplay));
			this.labForeColor = new System.Windows.Forms.Label();
			this.cobStyle = new System.Windows.Forms.ComboBox();
			this.labStyle = new System.Windows.Forms.Label();
			this.labBackColor = new System.Windows.Forms.Label();
			this.cobSwitchStyle = new System.Windows.Forms.ComboBox();
			this.labSwitchStyle = new System.Windows.Forms.Label();
			this.chkFrame = new System.Windows.Forms.CheckBox();
			this.cobFont = new System.Windows.Forms.ComboBox();
			this.labFont = new System.Windows.Forms.Label();
			this.txtTitel = new System.Windows.Forms.TextBox();
			this.labTitel = new System.Windows.Forms.Label();
			this.cobAlignement = new System.Windows.Forms.ComboBox();
			this.labAlignement = new System.Windows.Forms.Label();
			this.chkShowTitle = new System.Windows.Forms.CheckBox();
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.grpProperties = new System.Windows.Forms.GroupBox();
			this.chkLittleEndian = new System.Windows.Forms.CheckBox();
			this.copRimBackcolor = new Hydrocom6.InternControls.ColorPicker();
			this.copRimForecolor = new Hydrocom6.InternControls.ColorPicker();
			this.labRimBackcolor = new System.Windows.Forms.Label();
			this.labRimForecolor = new System.Windows.Forms.Label();
			this.copBackColor = new Hydrocom6.InternControls.ColorPicker();
			this.copForeColor = new Hydrocom6.InternControls.ColorPicker();
			this.grpPreview = new System.Windows.Forms.GroupBox();
			this.grpProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// labForeColor
			// 
			this.labForeColor.BackColor = System.Drawing.SystemColors.Control;
			this.labForeColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labForeColor, "labForeColor");
			this.labForeColor.Name = "labForeColor";
			// 
			// cobStyle
			// 
			this.cobStyle.FormattingEnabled = true;
			this.cobStyle.Items.AddRange(new object[] {
            resources.GetString("cobStyle.Items"),
            resources.GetString("cobStyle.Items1"),
            resources.GetString("cobStyle.Items2"),
            resources.GetString("cobStyle.Items3"),
            resources.GetString("cobStyle.Items4")});
			resources.ApplyResources(this.cobStyle, "cobStyle");
			this.cobStyle.Name = "cobStyle";
			this.cobStyle.SelectedIndexChanged += new System.EventHandler(this.cobStyle_SelectedIndexChanged);
			// 
			// labStyle
			// 
			this.labStyle.BackColor = System.Drawing.SystemColors.Control;
			this.labStyle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labStyle, "labStyle");
			this.labStyle.Name = "labStyle";
			// 
			// labBackColor
			// 
			this.labBackColor.BackColor = System.Drawing.SystemColors.Control;
			this.labBackColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labBackColor, "labBackColor");
			this.labBackColor.Name = "labBackColor";
			// 
			// cobSwitchStyle
			// 
			this.cobSwitchStyle.FormattingEnabled = true;
			this.cobSwitchStyle.Items.AddRange(new object[] {
            resources.GetString("cobSwitchStyle.Items"),
            resources.GetString("cobSwitchStyle.Items1"),
            resources.GetString("cobSwitchStyle.Items2"),
            resources.GetString("cobSwitchStyle.Items3"),
            resources.GetString("cobSwitchStyle.Items4"),
            resources.GetString("cobSwitchStyle.Items5"),
            resources.GetString("cobSwitchStyle.Items6"),
            resources.GetString("cobSwitchStyle.Items7")});
			resources.ApplyResources(this.cobSwitchStyle, "cobSwitchStyle");
			this.cobSwitchStyle.Name = "cobSwitchStyle";
			this.cobSwitchStyle.SelectedIndexChanged += new System.EventHandler(this.cobSwitchStyle_SelectedIndexChanged);
			// 
			// labSwitchStyle
			// 
			this.labSwitchStyle.BackColor = System.Drawing.SystemColors.Control;
			this.labSwitchStyle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labSwitchStyle, "labSwitchStyle");
			this.labSwitchStyle.Name = "labSwitchStyle";
			// 
			// chkFrame
			// 
			resources.ApplyResources(this.chkFrame, "chkFrame");
			this.chkFrame.Name = "chkFrame";
			this.chkFrame.UseVisualStyleBackColor = true;
			this.chkFrame.CheckedChanged += new System.EventHandler(this.chkFrame_CheckedChanged);
			// 
			// cobFont
			// 
			this.cobFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			resources.ApplyResources(this.cobFont, "cobFont");
			this.cobFont.FormattingEnabled = true;
			this.cobFont.Name = "cobFont";
			this.cobFont.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobFont_DrawItem);
			this.cobFont.SelectedIndexChanged += new System.EventHandler(this.cobFont_SelectedIndexChanged);
			// 
			// labFont
			// 
			this.labFont.BackColor = System.Drawing.SystemColors.Control;
			this.labFont.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labFont, "labFont");
			this.labFont.Name = "labFont";
			// 
			// txtTitel
			// 
			resources.ApplyResources(this.txtTitel, "txtTitel");
			this.txtTitel.Name = "txtTitel";
			this.txtTitel.TextChanged += new System.EventHandler(this.txtTitel_TextChanged);
			// 
			// labTitel
			// 
			this.labTitel.BackColor = System.Drawing.SystemColors.Control;
			this.labTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labTitel, "labTitel");
			this.labTitel.Name = "labTitel";
			// 
			// cobAlignement
			// 
			this.cobAlignement.FormattingEnabled = true;
			this.cobAlignement.Items.AddRange(new object[] {
            resources.GetString("cobAlignement.Items"),
            resources.GetString("cobAlignement.Items1"),
            resources.GetString("cobAlignement.Items2")});
			resources.ApplyResources(this.cobAlignement, "cobAlignement");
			this.cobAlignement.Name = "cobAlignement";
			this.cobAlignement.SelectedIndexChanged += new System.EventHandler(this.cobAlignement_SelectedIndexChanged);
			// 
			// labAlignement
			// 
			this.labAlignement.BackColor = System.Drawing.SystemColors.Control;
			this.labAlignement.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labAlignement, "labAlignement");
			this.labAlignement.Name = "labAlignement";
			// 
			// chkShowTitle
			// 
			resources.ApplyResources(this.chkShowTitle, "chkShowTitle");
			this.chkShowTitle.Name = "chkShowTitle";
			this.chkShowTitle.UseVisualStyleBackColor = true;
			this.chkShowTitle.CheckedChanged += new System.EventHandler(this.chkShowTitle_CheckedChanged);
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
			this.butCancel.Name = "butCancel";
			this.butCancel.UseVisualStyleBackColor = true;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
			this.butOK.Name = "butOK";
			this.butOK.UseVisualStyleBackColor = true;
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// grpProperties
			// 
			this.grpProperties.Controls.Add(this.chkLittleEndian);
			this.grpProperties.Controls.Add(this.copRimBackcolor);
			this.grpProperties.Controls.Add(this.copRimForecolor);
			this.grpProperties.Controls.Add(this.labRimBackcolor);
			this.grpProperties.Controls.Add(this.labRimForecolor);
			this.grpProperties.Controls.Add(this.cobStyle);
			this.grpProperties.Controls.Add(this.copBackColor);
			this.grpProperties.Controls.Add(this.copForeColor);
			this.grpProperties.Controls.Add(this.cobSwitchStyle);
			this.grpProperties.Controls.Add(this.labStyle);
			this.grpProperties.Controls.Add(this.labBackColor);
			this.grpProperties.Controls.Add(this.chkFrame);
			this.grpProperties.Controls.Add(this.labForeColor);
			this.grpProperties.Controls.Add(this.cobFont);
			this.grpProperties.Controls.Add(this.labFont);
			this.grpProperties.Controls.Add(this.txtTitel);
			this.grpProperties.Controls.Add(this.labSwitchStyle);
			this.grpProperties.Controls.Add(this.labTitel);
			this.grpProperties.Controls.Add(this.cobAlignement);
			this.grpProperties.Controls.Add(this.chkShowTitle);
			this.grpProperties.Controls.Add(this.labAlignement);
			resources.ApplyResources(this.grpProperties, "grpProperties");
			this.grpProperties.Name = "grpProperties";
			this.grpProperties.TabStop = false;
			// 
			// chkLittleEndian
			// 
			resources.ApplyResources(this.chkLittleEndian, "chkLittleEndian");
			this.chkLittleEndian.Name = "chkLittleEndian";
			this.chkLittleEndian.UseVisualStyleBackColor = true;
			this.chkLittleEndian.CheckedChanged += new System.EventHandler(this.chkLittleEndian_CheckedChanged);
			// 
			// copRimBackcolor
			// 
			this.copRimBackcolor.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.copRimBackcolor, "copRimBackcolor");
			this.copRimBackcolor.MinimumSize = new System.Drawing.Size(50, 21);
			this.copRimBackcolor.Name = "copRimBackcolor";
			this.copRimBackcolor.SelectedColor = System.Drawing.Color.Empty;
			this.copRimBackcolor.UseTranparent = false;
			this.copRimBackcolor.SelectedIndexChanged += new System.EventHandler(this.copRimBackcolor_SelectedIndexChanged);
			// 
			// copRimForecolor
			// 
			this.copRimForecolor.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.copRimForecolor, "copRimForecolor");
			this.copRimForecolor.MinimumSize = new System.Drawing.Size(50, 21);
			this.copRimForecolor.Name = "copRimForecolor";
			this.copRimForecolor.SelectedColor = System.Drawing.Color.Empty;
			this.copRimForecolor.UseTranparent = false;
			this.copRimForecolor.SelectedIndexChanged += new System.EventHandler(this.copRimForecolor_SelectedIndexChanged);
			// 
			// labRimBackcolor
			// 
			this.labRimBackcolor.BackColor = System.Drawing.SystemColors.Control;
			this.labRimBackcolor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labRimBackcolor, "labRimBackcolor");
			this.labRimBackcolor.Name = "labRimBackcolor";
			// 
			// labRimForecolor
			// 
			this.labRimForecolor.BackColor = System.Drawing.SystemColors.Control;
			this.labRimForecolor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labRimForecolor, "labRimForecolor");
			this.labRimForecolor.Name = "labRimForecolor";
			// 
			// copBackColor
			// 
			this.copBackColor.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.copBackColor, "copBackColor");
			this.copBackColor.MinimumSize = new System.Drawing.Size(50, 21);
			this.copBackColor.Name = "copBackColor";
			this.copBackColor.SelectedColor = System.Drawing.Color.Empty;
			this.copBackColor.UseTranparent = false;
			this.copBackColor.SelectedIndexChanged += new System.EventHandler(this.copBackColor_SelectedIndexChanged);
			// 
			// copForeColor
			// 
			this.copForeColor.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.copForeColor, "copForeColor");
			this.copForeColor.MinimumSize = new System.Drawing.Size(50, 21);
			this.copForeColor.Name = "copForeColor";
			this.copForeColor.SelectedColor = System.Drawing.Color.Empty;
			this.copForeColor.UseTranparent = false;
			this.copForeColor.SelectedIndexChanged += new System.EventHandler(this.copForeColor_SelectedIndexChanged);
			// 
			// grpPreview
			// 
			resources.ApplyResources(this.grpPreview, "grpPreview");
			this.grpPreview.Name = "grpPreview";
			this.grpPreview.TabStop = false;
			// 
			// FrmOnOffDisplay
			// 
			this.AcceptButton = this.butOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.grpPreview);
			this.Controls.Add(this.grpProperties);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "FrmOnOffDisplay";
			this.grpProperties.ResumeLayout(false);
			this.grpProperties.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// cobFont is owner-drawn (OwnerDrawVariable), so each list item is painted by the shared
		/// template routine.
		/// </summary>
		private void cobFont_DrawItem(object sender, DrawItemEventArgs e)
		{
			ComboBoxTemplates.FontDrawItem(sender, e);
		}
	}
}
