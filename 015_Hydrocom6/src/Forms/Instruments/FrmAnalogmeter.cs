/*
 * Edits a copy of an Analogmeter and shows it live in a preview panel. The constructor clones the
 * given meter, fills the input controls from the clone and docks the clone in panPreview. From
 * then on, each input's change event runs DrawAnalogmeter, which writes every input back onto the
 * clone. The drawControl flag keeps those handlers silent while the code itself sets control
 * values. OK passes the original meter to newMeter.Clone before closing, while Cancel closes
 * without that call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Hydrocom6.Forms;
using Hydrocom6.Intern;
using Hydrocom6.Resources;

namespace Hydrocom6.Forms.Instruments
{
	/// <summary>Form for manage theAnalogmeter controle-properties.</summary>
	public partial class FrmAnalogmeter: Form
	{
		#region Instance variables
		/// <summary>
		/// The meter handed in by the caller; it is touched again only in butOK_Click.
		/// </summary>
		private Analogmeter oldMeter;
		/// <summary>
		/// Working copy that receives every edit and is shown docked in panPreview.
		/// </summary>
		private Analogmeter newMeter;
		/// <summary>
		/// Stays false until the constructor finishes, and CheckNumericControls clears it while it
		/// moves values and limits, so the ValueChanged events this raises do not re-enter
		/// DrawAnalogmeter.
		/// </summary>
		private bool drawControl = false;
		#endregion

		#region Controls
		private Button butCancel;
		private Button butOK;
		private GroupBox grpProperties;
		private NumericUpDown numInnerScala;
		private Label labInnerScala;
		private NumericUpDown numMainscala;
		private Label labMainscala;
		private NumericUpDown numEndvalue;
		private Label labEndvalue;
		private ComboBox cobTyp;
		private Label labType;
		private NumericUpDown numStartvalue;
		private Label labStartvalue;
		private Label labBackColor;
		private ComboBox cobNeedleColor;
		private Label labNeedleColor;
		private ComboBox cobNeedleType;
		private Label labNeedleType;
		private NumericUpDown numNeedleWidth;
		private Label labNeedleWidth;
		private Label labNeedle;
		private Label labTitleAlignement;
		private Label labTitel1;
		private NumericUpDown numLowerSectorLimit;
		private Label labLowerSectorLimit;
		private Label labLowerSectorColor;
		private Label labLowerSector;
		private Label labMiddleSectorColor;
		private Label labMiddleSector;
		private Label labUpperSector;
		private NumericUpDown numUpperSectorLimit;
		private Label labUpperSectorLimit;
		private Label labUpperSectorColor;
		private TextBox txtTitel;
		private Label labTitel;
		private Label labPreview;
		private Panel panPreview;
		private ComboBox cobTitleAlignement;
		private ErrorProvider errAnalog;
		private ToolTip totAnalog;
		private CheckBox chkAlarmsignal;
		private Label labForeColor;
		private Hydrocom6.InternControls.ColorPicker cobLowerSectorColor;
		private Hydrocom6.InternControls.ColorPicker cobMiddleSectorColor;
		private Hydrocom6.InternControls.ColorPicker cobUpperSectorColor;
		private Hydrocom6.InternControls.ColorPicker cobForeColor;
		private Hydrocom6.InternControls.ColorPicker cobBackColor;
		private Label labDigits;
		private ComboBox cobDigitAlignement;
		private Label labDigitAlignement;
		private NumericUpDown numDecimals;
		private Label labDecimals;
		private CheckBox chkShowDigits;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor
		/// <summary>Form for manage theAnalogmeter controle-properties.</summary>
		/// <param name="aMeter">Instance to anAnalogmeter</param>
		/// <param name="enableTitle">Enable title.</param>
		public FrmAnalogmeter(Analogmeter aMeter, Boolean enableTitle)
		{
			InitializeComponent();

			oldMeter = aMeter;
			newMeter = aMeter.Clone();

			// Runs while drawControl is still false, so the change events raised by filling each
			// control do not write half-loaded settings back onto newMeter.
			LoadValues();

			newMeter.Dock = DockStyle.Fill;
			panPreview.Controls.Add(newMeter);

			labTitel.Enabled  = txtTitel.Enabled = enableTitle;

			// Only from here on do input changes update the preview meter.
			drawControl  = true;
		}
		#endregion

		#region Form events
		private void FrmAnalogmeter_Load(object sender, EventArgs e)
		{
			Utils.LoadSpecialIcon(this);
		}
		#endregion

		#region Other events
		private void LoadValues()
		{
			// Enum and byte values of the meter are used directly as indexes into the combo items,
			// so item order must match those values. Setting Text also raises TextChanged, which
			// runs cob_TextChanged's input check.
			cobTyp.Text = cobTyp.Items[(int)newMeter.Type].ToString();
			cobBackColor.SelectedColor = newMeter.BackColor;
			cobForeColor.SelectedColor = newMeter.ForeColor;
			numStartvalue.Value = (decimal)newMeter.MinValue;
			numEndvalue.Value = (decimal)newMeter.MaxValue;
			numMainscala.Value = (decimal)newMeter.ScaleLinesMajorStepValue;
			numInnerScala.Value = (decimal)newMeter.ScaleLinesMinorNumOf;
			chkAlarmsignal.Checked = newMeter.ShowAlarm;
			cobNeedleType.Text =cobNeedleType.Items[newMeter.NeedleType].ToString();
			cobNeedleColor.Text = cobNeedleColor.Items[(int)newMeter.NeedleColor1].ToString();
			numNeedleWidth.Value = (decimal) newMeter.NeedleWidth;
			// Only two limits are edited: the upper sector's start and the lower sector's end. The
			// middle sector gets just a colour here, and DrawAnalogmeter derives its bounds from
			// the two limits.
			cobUpperSectorColor.SelectedColor = newMeter.RangesColor[2];
			numUpperSectorLimit.Value = (decimal)newMeter.RangesStartValue[2];
			cobMiddleSectorColor.SelectedColor = newMeter.RangesColor[1];
			cobLowerSectorColor.SelectedColor = newMeter.RangesColor[0];
			numLowerSectorLimit.Value = (decimal)newMeter.RangesEndValue[0];
			cobTitleAlignement.Text = cobTitleAlignement.Items[(int)newMeter.CapAutoPosition].ToString();
			txtTitel.Text = newMeter.CapsText[0];
			chkShowDigits.Checked = newMeter.ShowDigits;
			numDecimals.Value = (decimal)newMeter.DigitDecimals;
			cobDigitAlignement.Text = cobDigitAlignement.Items[(int)newMeter.DigitAutoPosition].ToString();

			// A null sender matches none of the clamping rules, so this call only narrows the
			// limit ranges to the loaded start and end values and refreshes the range tooltips.
			CheckNumericControls(null);
		}

		private void SaveValues()
		{
		}
		#endregion

		#region Buttons events
		private void butOK_Click(object sender, EventArgs e)
		{
			//Set dialog result like OK.
			DialogResult = DialogResult.OK;

			// DialogResult is set before closing, so the caller sees OK.
			newMeter.Clone(oldMeter);
			this.Close();
		}

		/// <summary>
		/// The button's designer DialogResult is Cancel, and all edits stay on the clone only.
		/// </summary>
		private void butCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Prefers a help file whose name carries the current language under the startup folder's
		/// Help directory, and otherwise uses the plain Hydrocom6.chm. Both open topic 10063.
		/// </summary>
		private void FrmAnalogmeter_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			if(!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + Hydrocom6.Intern.General.Language + ".chm"))
				Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10063");
			else
				Help.ShowHelp(this, "Help\\Hydrocom6" + Hydrocom6.Intern.General.Language + ".chm", HelpNavigator.TopicId, "10063");
		}
		#endregion

		/// <summary>
		/// F1 shows the same help as the title-bar help button.
		/// </summary>
		private void FrmAnalogmeter_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			this.FrmAnalogmeter_HelpButtonClicked(sender, new CancelEventArgs());
		}

		#region Calculated events
		/// <summary>
		/// Does nothing while drawControl is false, or while errAnalog.Tag holds a non-empty
		/// control list. Otherwise it first clamps the changed numeric input, then copies all
		/// inputs to newMeter, not only the one that changed.
		/// </summary>
		private void DrawAnalogmeter(object sender, EventArgs e)
		{
			if(!drawControl) return;

			if(errAnalog.Tag != null)
			{
				List<Control> controls = (List<Control>)errAnalog.Tag;
				if(controls.Count > 0) return;
			}

			CheckNumericControls(sender);

			newMeter.Type = (byte)cobTyp.SelectedIndex;
			newMeter.BackColor = cobBackColor.SelectedColor;
			newMeter.ForeColor = cobForeColor.SelectedColor;
			newMeter.MinValue = (float) numStartvalue.Value;
			newMeter.MaxValue = (float) numEndvalue.Value;
			newMeter.ScaleLinesMajorStepValue = (float) numMainscala.Value;
			newMeter.ScaleLinesMinorNumOf = (int) numInnerScala.Value;
			newMeter.ShowAlarm = chkAlarmsignal.Checked;
			newMeter.NeedleType = cobNeedleType.SelectedIndex;
			newMeter.NeedleColor1 = (Analogmeter.NeedleColorEnum) cobNeedleColor.SelectedIndex;
			newMeter.NeedleWidth = (int) numNeedleWidth.Value;
			newMeter.RangesColor[2] = cobUpperSectorColor.SelectedColor;
			newMeter.RangesStartValue[2] = (float) numUpperSectorLimit.Value;
			newMeter.RangesColor[1] = cobMiddleSectorColor.SelectedColor;
			// The middle sector and the alarm band both span from the lower limit to the upper
			// limit. With the designer defaults 10 and 90, the lower sector ends at 10, the middle
			// runs from 10 to 90, the upper starts at 90, and the alarm min and max are 10 and 90.
			newMeter.AlarmMinValue = newMeter.RangesStartValue[1] = (float) numLowerSectorLimit.Value;
			newMeter.AlarmMaxValue = newMeter.RangesEndValue[1] = (float) numUpperSectorLimit.Value;
			newMeter.RangesColor[0] = cobLowerSectorColor.SelectedColor;
			newMeter.RangesEndValue[0] = (float) numLowerSectorLimit.Value;
			newMeter.CapAutoPosition = (Analogmeter.CapAutoPositions) cobTitleAlignement.SelectedIndex;
			newMeter.CapsText[0] = txtTitel.Text;
			newMeter.ShowDigits = chkShowDigits.Checked;
			newMeter.DigitDecimals = (int) numDecimals.Value;
			newMeter.DigitAutoPosition = (Analogmeter.CapAutoPositions) cobDigitAlignement.SelectedIndex;
		}

		private void cobColor_DrawItem(object sender, DrawItemEventArgs e)
		{
			ComboBoxTemplates.ColorDrawItem(sender, e);
		}

		/// <summary>
		/// Only the control named by sender is clamped. Start and end must differ by at least one
		/// increment: with end 100 and increment 1, a start of 100 becomes 99. The two sector
		/// limits may be equal.
		/// </summary>
		private void CheckNumericControls(object sender)
		{
			drawControl = false;
			try
			{
				if(sender == numStartvalue) if(numStartvalue.Value >= numEndvalue.Value) numStartvalue.Value = numEndvalue.Value - numEndvalue.Increment;
				if(sender == numEndvalue)   if(numEndvalue.Value <= numStartvalue.Value) numEndvalue.Value   = numStartvalue.Value + numStartvalue.Increment;
				if(sender == numUpperSectorLimit) if(numUpperSectorLimit.Value <= numLowerSectorLimit.Value) numUpperSectorLimit.Value = numLowerSectorLimit.Value;
				if(sender == numLowerSectorLimit) if(numLowerSectorLimit.Value >= numUpperSectorLimit.Value) numLowerSectorLimit.Value = numUpperSectorLimit.Value;
				// Changing Minimum or Maximum moves a NumericUpDown's Value into the new range,
				// which raises ValueChanged. Those events are ignored because drawControl is
				// false. With start 0 and end 100, both limits are bounded to 0..100 and the main
				// scale to at most 100.
				numLowerSectorLimit.Minimum = numStartvalue.Value;
				numUpperSectorLimit.Minimum = numStartvalue.Value;
				numUpperSectorLimit.Maximum = numEndvalue.Value;
				numLowerSectorLimit.Maximum = numEndvalue.Value;
				numMainscala.Maximum = numEndvalue.Value - numStartvalue.Value;

				Utils.SetToolTipRange(labEndvalue, numEndvalue, totAnalog, RMain.RangeFrom);
				Utils.SetToolTipRange(labStartvalue, numStartvalue, totAnalog, RMain.RangeFrom);
				Utils.SetToolTipRange(labMainscala, numMainscala, totAnalog, RMain.RangeFrom);
				Utils.SetToolTipRange(labInnerScala, numInnerScala, totAnalog, RMain.RangeFrom);
				Utils.SetToolTipRange(labNeedleWidth, numNeedleWidth, totAnalog, RMain.RangeFrom);
				Utils.SetToolTipRange(labUpperSectorLimit, numUpperSectorLimit, totAnalog, RMain.RangeFrom);
				Utils.SetToolTipRange(labLowerSectorLimit, numLowerSectorLimit, totAnalog, RMain.RangeFrom);
			}
			catch (Exception e)
			{
				// The error is logged and swallowed, and drawControl is still restored below.
				HTErrorHandler.Writeln(e);
			}
			
			drawControl = true;
		}

		/// <summary>
		/// Checks the typed combo text with CheckComboInput, then clears or sets this combo's error
		/// message in errAnalog, also passing butOK to Utils.SetErrorprovider.
		/// </summary>
		private void cob_TextChanged(object sender, System.EventArgs e)
		{
			if(ComboBoxTemplates.CheckComboInput(sender))
				Utils.SetErrorprovider(this.errAnalog, (Control)sender, "", this.butOK);
			else
				Utils.SetErrorprovider(this.errAnalog, (Control)sender, RErrorProvider.cobInput, this.butOK);
		}
		#endregion
	}
}
