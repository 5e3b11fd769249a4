/*
 * Lets the user define a channel whose values come from a formula over a measurement's raw
 * channels, either as a new channel or by editing an existing calculated one. Both constructors
 * collect the variables of the channels that are neither smoothed nor calculated into a read-only
 * list, register their units with the interpreter, define that list as the data record for
 * CHTMath, and then run CheckValues. CheckValues runs again on each text change of the variable,
 * name and formula boxes; it compiles the formula, derives the result's unit and fills the unit
 * list. OK hides the form, calls SaveValues and disposes it. In online mode SaveValues only builds
 * a channel description exposed through CalculatedChannel; otherwise it loads the points if
 * needed, evaluates the formula record by record, and appends or updates the channel while raising
 * begin, end and progress events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Hydrocom6.Data;
using ZedGraph;
using Hydrocom6.Intern;
using static Hydrocom6.Intern.General;
using static Hydrocom6.Intern.Viewer;
using Hydrocom6.Resources;
using SolnoNex;

namespace Hydrocom6.Forms
{
  using Interpreter = SolnoNex.Interpreter;
  public partial class FrmCalculatedChannel : Form
  {
    //Define Eventhandler for Progresschanged
    public delegate void Progresshandler(byte pocent);

    /// <summary>
    /// Set only by the editing constructor; SaveValues uses it to decide whether c is created and
    /// appended or updated in place.
    /// </summary>
    private bool edit = false;
    /// <summary>
    /// Measurement whose channels feed the formula and that receives the result when not online.
    /// </summary>
    private Measurement m;
    /// <summary>
    /// In edit mode this is the channel being edited; when adding offline, SaveValues creates it.
    /// </summary>
    private Channel c = null;
    /// <summary>
    /// Filled only in online mode; offline results go into m.Channels instead.
    /// </summary>
    private Channel calculatedChannel = null;
    private bool isOnline = false;

    /// <summary>
    /// math compiles and evaluates the formula against the data record, while interpreter only
    /// derives the unit of its result from VariableItems.
    /// </summary>
    private CHTMath math;
    private Interpreter interpreter;

    internal Channel CalculatedChannel
    {
      get { return calculatedChannel; }
      set { calculatedChannel = value; }
    }

    /// <summary>
    /// The setter also disables the color picker while online; the first constructor sets the field
    /// and the picker directly with the same effect.
    /// </summary>
    public bool IsOnline
    {
      get { return isOnline; }
      set
      {
        isOnline = value;
        cobColor.Enabled = !isOnline;
      }
    }

    /// <summary>
    /// SaveValues raises OnBeginAddMeasurement and OnEndAddMeasurement in two pairs offline: one
    /// around loading the points and one around the calculation.
    /// </summary>
    internal event ViewerEventHandler OnEndAddMeasurement;
    internal event EventHandler OnBeginAddMeasurement;
    internal event ViewerEventHandler OnSendMessage;
    /// <summary>
    /// Receives a percentage of processed records and is also attached to the measurement's own
    /// point loading.
    /// </summary>
    internal event Progresshandler OnProgressChanged;

    /// <summary>
    /// m and math must be set before LoadValues, which reads the channels and defines the data
    /// record.
    /// </summary>
    internal FrmCalculatedChannel(Measurement m, bool online)
    {
      InitializeComponent();
      interpreter = new Interpreter();
      comboBoxUnitItems.Visible = false;
      isOnline = online;
      cobColor.Enabled = !isOnline;
      math = new CHTMath();
      this.m = m;
      LoadValues();
      txtName.Focus();
    }

    /// <summary>
    /// Fields are filled from c before CheckValues so the unit list can be rebuilt and the stored
    /// unit reselected; isOnline stays false, so the color picker remains enabled.
    /// </summary>
    internal FrmCalculatedChannel(Measurement m, Channel c)
    {
      InitializeComponent();
      interpreter = new Interpreter();
      comboBoxUnitItems.Visible = false;
      edit = true;
      this.m = m;
      this.c = c;
      math = new CHTMath();

      txtVariable.Text = c.Variable;
      txtName.Text = c.Description;
      txtUnit.Text = c.Unit;
      cobColor.SelectedColor = c.Color;
      txtFormula.Text = c.Formula;

      // Same filter as LoadValues; the non-short-circuit & gives the same result as && for these
      // two bools.
      foreach (Channel mitem in m.Channels)
      {
        if (!mitem.IsSmooth & !mitem.IsCalculated)
        {
          txtChannelvariables.Text += mitem.Variable + " ";
          // The units as LoadValues gives them, so the edited formula keeps its unit and values.
          var value = UnitManager.Items.Find(x => x.Name == mitem.Unit.Trim());
          if (value != null) interpreter.VariableItems.Add(mitem.Variable, value);
          mitem.UnitMatrix = value ?? UnitManager.EmptyUnit;
        }
      }
      // The record is the space-separated variable list, e.g. channels A and B give "A B ".
      int errorCode = math.DefineDataRecord(txtChannelvariables.Text);
      // Runs after the record is defined, so the formula is compiled with the channel variables
      // already known.
      CheckValues(this, new EventArgs());
      // The unit picked from the list before stays picked, so its conversion is kept on save.
      foreach (Unit unit in comboBoxUnitItems.Items)
        if (unit.Name == c.Unit) comboBoxUnitItems.SelectedItem = unit;
    }

    private void FrmCalculatedChannel_Load(object sender, EventArgs e)
    {
      Utils.LoadSpecialIcon(this);
    }

    private void LoadValues()
    {
      // The channel count picks the default color, e.g. 3 channels and 8 colors give HTColors[3];
      // once the count reaches the array length the first color is used.
      if (m.NoChannels < Mainoptions.HTColors.Length)
        cobColor.SelectedColor =
          Color.FromName(Mainoptions.HTColors[m.NoChannels]);
      else
        cobColor.SelectedColor = Color.FromName(Mainoptions.HTColors[0]);

      // Starts an empty map so only this measurement's channel units are known to the interpreter.
      interpreter.VariableItems = new Dictionary<string, Unit>();

      foreach (Channel c in m.Channels)
      {
        if (!c.IsSmooth && !c.IsCalculated)
        {
          this.txtChannelvariables.Text += c.Variable + " ";
          // Units are matched by trimmed name; a channel without a match gets EmptyUnit and is
          // left out of the interpreter, so it adds no unit to the derived one.
          var value = UnitManager.Items.Find(x => x.Name == c.Unit.Trim());
          if (value != null)
          {
            interpreter.VariableItems.Add(c.Variable, value);
            c.UnitMatrix = value;
          }
          else
            c.UnitMatrix = UnitManager.EmptyUnit;
        }
      }
      // Analyse
      int errorCode = math.DefineDataRecord(txtChannelvariables.Text);

      CheckValues(this, new EventArgs());
    }

    private void SaveValues()
    {
      // True only when a unit is chosen in the list; then inputs are converted to base values and
      // the result is converted back to the chosen unit.
      bool withunit = false;
      // Online there is no calculation; only the channel's settings are captured.
      if (isOnline)
      {
        calculatedChannel = new Channel();
        calculatedChannel.Variable = txtVariable.Text;
        calculatedChannel.Description = txtName.Text;
        calculatedChannel.Color = cobColor.SelectedColor;
        calculatedChannel.Unit = txtUnit.Text;
        CalculatedChannel.Formula = txtFormula.Text;
      }
      else
      {
        if (OnBeginAddMeasurement != null)
          OnBeginAddMeasurement(m, new EventArgs());
        // Points are loaded on demand, with the caller's progress handler attached so loading
        // reports through it.
        if (!m.PointsLoaded)
        {
          if (OnProgressChanged != null)
            m.OnProgressChanged += OnProgressChanged.Invoke;
          m.LoadPoints();
        }
        if (OnEndAddMeasurement != null)
          OnEndAddMeasurement(m, new ViewerElementArgs());

        m.PointsLoaded = true;
        // A new channel is sized to the measurement's record count.
        if (!edit)
          c = new Channel(m.NoRecords);
        c.Variable = txtVariable.Text;
        c.Description = txtName.Text;
        c.Color = cobColor.SelectedColor;
        c.Unit = txtUnit.Text;

        // A chosen list item overrides the typed unit text with its own name.
        if (comboBoxUnitItems.SelectedItem != null)
        {
          c.UnitMatrix = (Unit)comboBoxUnitItems.SelectedItem;
          c.Unit = c.UnitMatrix.Name;
          withunit = true;
        }

        //Calculate
        int errorCode = math.GenerateCalculation(txtFormula.Text);
        int returnValue = 0;
        float result = 0.0f;
        // Slot i holds channel i's value for the current record; slot 0 is the X channel. Smoothed
        // channels are skipped, so their slots keep earlier values, starting at 0.
        float[] aktvalues = new float[m.NoChannels + 1];
        // An edited channel is calculated into a new one and takes its values only once every
        // record is calculated, so a formula failing partway leaves it as it was.
        Channel calculated = edit ? new Channel(m.NoRecords) : c;

        if (OnBeginAddMeasurement != null)
          OnBeginAddMeasurement(m, new EventArgs());
        if (!edit)
          if (OnSendMessage != null)
            OnSendMessage(this,
              new ViewerElementArgs(RMain.AddCalculatedChannel, false, false,
                true));
        try
        {
          byte progressPercentOld = 0;

          // One pass per record, counted by the first channel's X values.
          for (int pos = 0; pos < m.Channels[0].XValues.Length; pos++)
          {
            for (int i = 0; i < m.Channels.Count; i++)
            {
              if (!(m.Channels[i].IsSmooth))
              {
                if (!withunit)
                  aktvalues[i] = (float)m.Channels[i].YValues[pos];
                else
                {
                  // Channel 0 is passed through unconverted even when units are used.
                  if (i == 0) //X-Values
                  {
                    aktvalues[i] = (float)m.Channels[i].YValues[pos];
                  }
                  else
                  {
                    // Each other channel's value is converted to the base value of its UnitMatrix,
                    // which the constructors set from the unit list.
                    aktvalues[i] =
                      (float)m.Channels[i].UnitMatrix.CalculateBaseValue(
                        m.Channels[i].YValues[pos]);
                  }
                }
              }
            }

            // Evaluates the compiled formula on this record; any nonzero return stops the loop
            // with its hex code, which the catch below shows, and the channel is then neither
            // appended nor updated.
            returnValue = math.DoCalculation(errorCode, ref aktvalues, ref result);
            if (returnValue == 0)
            {
              if (withunit)
              {
                // Converts the base result into the unit chosen in the list.
                result = c.UnitMatrix.CalculateValueFromBase(result);
              }

              //Set value
              calculated.XValues[pos] = aktvalues[0];
              calculated.YValues[pos] = result;
              // Accumulates this value into the channel's statistics that are copied over in edit
              // mode.
              calculated.SetStatistic(result);

              // Reports progress from the record position.
              SetProcent(pos, m.Channels[0].XValues.Length,
                ref progressPercentOld);
            }
            else
              throw new Exception(returnValue.ToString("X"));
          }

          // A formula using f'( can give an infinite or NaN first value; it is replaced by the
          // second value when there is one.
          if (double.IsInfinity(calculated.YValues[0]) || double.IsNaN(calculated.YValues[0]))
          {
            if (txtFormula.Text.Contains("f\'(")
              && (calculated.YValues.Length > 1))
            {
              calculated.YValues[0] = calculated.YValues[1];
            }
          }
          // Only a new channel is appended. An edited one is already in the list and takes the
          // new values and their statistics.
          if (!edit)
          {
            // The new variable is also appended, space-separated, to the measurement's channel
            // description.
            m.Channels.Add(c);
            m.ChannelsDescr += " " + c.Variable;
          }
          else
          {
            c.XValues = calculated.XValues;
            c.YValues = calculated.YValues;
            c.Min = calculated.Min;
            c.Max = calculated.Max;
            c.TotalY = calculated.TotalY;
            c.ArithMeans = calculated.ArithMeans;
            c.SquareMeans = calculated.SquareMeans;
            c.StandardDeviation = calculated.StandardDeviation;
          }
          // Both paths mark the channel as calculated and rebuild FilteredPointList from the
          // arrays so its points reflect the new values.
          c.Parent = m;
          c.IsCalculated = true;
          c.IndScanrate = "0";
          c.Formula = txtFormula.Text;
          c.FilteredPoints = new FilteredPointList(c.XValues, c.YValues);
        }
        catch (Exception ex)
        {
          // Errors are shown, and OnEndAddMeasurement is still raised afterwards.
          HTErrorHandler.Show(ex);
        }

        if (OnEndAddMeasurement != null)
          OnEndAddMeasurement(m, new ViewerElementArgs());
      }
    }

    /// <summary>
    /// The form is hidden before the possibly long calculation, and DialogResult is set only after
    /// SaveValues returns.
    /// </summary>
    private void butOK_Click(object sender, EventArgs e)
    {
      Visible = false;
      SaveValues();
      DialogResult = DialogResult.OK;
      this.Dispose();
    }

    /// <summary>
    /// Closes without saving and without setting DialogResult.
    /// </summary>
    private void butCancel_Click(object sender, EventArgs e)
    {
      this.Dispose();
    }

    /// <summary>
    /// Uses the help file for the current language when it exists under the startup path, otherwise
    /// the general one, both at the same topic.
    /// </summary>
    private void FrmCalculatedChannel_HelpButtonClicked(object sender,
                                                        CancelEventArgs e)
    {
      if (!File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" +
                              General.Language + ".chm"))
        Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId,
                      "10089");
      else
        Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm",
                      HelpNavigator.TopicId, "10089");
    }

    /// <summary>
    /// F1 opens the same help as the title-bar help button.
    /// </summary>
    private void FrmCalculatedChannel_HelpRequested(object sender,
                                                    HelpEventArgs hlpevent)
    {
      FrmCalculatedChannel_HelpButtonClicked(this, new CancelEventArgs());
    }

    /// <summary>
    /// Zeichnet die Combobox zum ansehen.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cobColor_DrawItem(object sender, DrawItemEventArgs e)
    {
      ComboBoxTemplates.ColorDrawItem(sender, e);
    }

    /// <summary>
    /// ErrorHandler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CheckValues(object sender, EventArgs e)
    {
      // Any exception here is swallowed, so typing never raises an error dialog; the formula
      // tooltip is reset first so only a current error shows.
      try
      {
        totCalculatedChannel.SetToolTip(txtFormula, "");
        //Werte überprüft
        //Variable
        if (txtVariable.Text == "")
          Utils.SetErrorprovider(errCalculate, txtVariable,
                                 RErrorProvider.txtInput_Empty, butOK);
        else
        {
          // Only the last character is checked: "K1" passes, "K" fails.
          if (!Char.IsNumber(txtVariable.Text, txtVariable.Text.Length - 1))
            Utils.SetErrorprovider(errCalculate, txtVariable,
                                   RErrorProvider.txtInput_LastCharacter,
                                   butOK);
          else
            Utils.SetErrorprovider(errCalculate, txtVariable, "", butOK);

        }

        //Formula
        if (txtFormula.Text == "")
          Utils.SetErrorprovider(errCalculate, txtFormula,
                                 RErrorProvider.txtInput_Empty, butOK);
        else
        {
          // A negative code means the formula does not compile; it is shown in hex, e.g. -1 shows
          // as FFFFFFFF, and the unit list and text are cleared.
          int errorCode = math.GenerateCalculation(txtFormula.Text);
          if (errorCode < 0)
          {
            Utils.SetErrorprovider(errCalculate, txtFormula,
                                   RErrorProvider.txtInput_Format + "\n\n" +
                                   errorCode.ToString("X") +
                                   "\n" + Utils.MathGetErrorDescription(errorCode), butOK);
            totCalculatedChannel.SetToolTip(txtFormula, RErrorProvider.txtInput_Format + "\n\n" + errorCode.ToString("X") +
                                                  "\n" + Utils.MathGetErrorDescription(errorCode));
            comboBoxUnitItems.Visible = false;
            comboBoxUnitItems.Items.Clear();
            comboBoxUnitItems.SelectedItem = null;
            txtUnit.Text = "";
          }
          else
          {
            Utils.SetErrorprovider(errCalculate, txtFormula, "", butOK);
            // On a known unit type the list is filled with every unit of that type and the derived
            // unit is preselected; otherwise the unit list is hidden and cleared.
            Unit value = interpreter.Calculate(txtFormula.Text);
            if ((value != null) && (value.Typ != Unit.UnitType.None))
            {
              txtUnit.Text = value.Name;
              comboBoxUnitItems.Visible = true;
              comboBoxUnitItems.Items.Clear();
              comboBoxUnitItems.Items.AddRange(UnitManager.Items.FindAll(
                x => x.Typ == value.Typ
                ).ToArray());
              comboBoxUnitItems.SelectedItem = value;
            }
            else
            {
              comboBoxUnitItems.Visible = false;
              comboBoxUnitItems.Items.Clear();
              comboBoxUnitItems.SelectedItem = null;
              txtUnit.Text = "";
            }
          }
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Percent is value*100/max truncated to a byte, e.g. record 250 of 1000 gives 25; the event
    /// fires only when that number changes.
    /// </summary>
    private void SetProcent(double value, double max, ref byte procentOld)
    {
      if (OnProgressChanged != null)
      {
        byte progressPercent = (byte)(value * ((double)(100) / max));
        if (procentOld != progressPercent)
        {
          if (OnProgressChanged != null)
            OnProgressChanged(progressPercent);
          procentOld = progressPercent;
        }
      }
    }

    /// <summary>
    /// Marks the color picker with an input error when CheckComboInput rejects its text, and clears
    /// the mark otherwise.
    /// </summary>
    private void cobColor_TextChanged(object sender, EventArgs e)
    {
      if (ComboBoxTemplates.CheckComboInput(sender))
      {
        Utils.SetErrorprovider(errCalculate, cobColor, "", butOK);
      }
      else
        Utils.SetErrorprovider(errCalculate, cobColor,
                               RErrorProvider.cobInput, butOK);
    }
  }
}
