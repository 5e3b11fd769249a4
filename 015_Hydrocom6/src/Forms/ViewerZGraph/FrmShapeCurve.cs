/*
 * Edits a ZGraphShape: a set of points, each with an x value, a top y value and a bottom y value.
 * The shape is built by hand in a table, from a channel, or from top and bottom formulas sampled
 * from a start to an end at a scan rate. While the dialog is open, editShape copies every control
 * into the shape and refreshes the optional ZedGraphControl, so the plot shows each change at
 * once. A clone taken in the constructor is put back on Cancel. Calculate runs editShape, then
 * shape.Calculate, then LoadTable and CheckCells, in that order. Table edits go back through
 * SetValue or CreatePointsByTable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Hydrocom6.Intern;
using Hydrocom6.Data;

using ZedGraph;
using Hydrocom6.InternControls;

using VariFormel;

namespace Hydrocom6.Forms.ViewerZGraph
{
        public partial class FrmShapeCurve : Form
        {
                #region Fields

                //Objekte
                private ZGraphShape shape;
                /// <summary>
                /// Only the constructor that takes a ZedGraphControl sets this. Code that uses it
                /// is reached only after a zControl != null check.
                /// </summary>
                private GraphPane gPane;
                /// <summary>
                /// Null when the dialog was opened without a graph control. Every refresh,
                /// AxisChange and pane change is guarded on it.
                /// </summary>
                private ZedGraphControl zControl;
                /// <summary>
                /// Decides how the abscissa fields are first filled. It also decides whether Cancel
                /// and OK take the shape off the pane, or whether Cancel restores the old shape
                /// into it.
                /// </summary>
                private bool newShape;
                /// <summary>
                /// Clone taken before any edit. Cancel copies it back, so the live shape object can
                /// be changed freely while the dialog is open.
                /// </summary>
                private ZGraphShape oldShape;
                /// <summary>
                /// Invisible curve added only when the pane has no curves, so the axes still have
                /// something to scale around. CheckCells and butCalculate_Click move its points to
                /// follow the table values and the end value.
                /// </summary>
                private LineItem helpLine;
                //Events
                public event Intern.Viewer.ViewerEventHandler OnShowMessage;
                //Hilfsvariablen
                private bool changes = false;
                /// <summary>
                /// mitAdd_Click and mitDelete_Click set this to false while they change rows, which
                /// makes dagValues_CellEndEdit return without calling SetValue.
                /// </summary>
                private bool allowSetCells = true;
                
                #endregion

                #region Init

                //Konstruktoren
                public FrmShapeCurve(ZGraphShape shape, bool newShape)
                {
                        // The designer code must run first, because every field set below refers
                        // to its controls.
                        InitializeComponent();
                        this.shape = shape;
                        this.newShape = newShape;
                        // The snapshot is taken before LoadValues, which can already clamp the
                        // shape's Opacity.
                        this.oldShape = shape.Clone();
                        // Every grid column shows its numbers in the decimal format from the main
                        // options.
                        foreach (DataGridViewColumn c in dagValues.Columns)
                              c.DefaultCellStyle.Format = General.Mainoptions.DecimalsFormat;
                        totShapeCurve.SetToolTip(butDelete, Resources.RMain.PropertiesDelete);
                        totShapeCurve.SetToolTip(butSave, Resources.RMain.PropertiesSave);
                        // Without a graph there is no channel to read, so only manual entry stays
                        // selectable. LoadValues skips the channel block because zControl is null.
                        radFormula.Enabled = radChannel.Enabled = false;
                        // The changes field is still false during this call. Setting each
                        // control's value fires its handler, but editShape returns early and does
                        // not write half-loaded values back into the shape.
                        LoadValues();
                        // From here on, every control change reaches editShape and is written into
                        // the shape.
                        changes = true;
                        // These colours apply only to this constructor. The graph-bound
                        // constructor keeps the colours from the designer resources.
                        BackColor = System.Drawing.SystemColors.Window;
                        grpTyp.BackColor = grpTable.BackColor = grpFormula.BackColor = grpChannel.BackColor =
                                labName.BackColor = labShapeColor.BackColor = labOpacity.BackColor = System.Drawing.SystemColors.Window;
                        labStart.BackColor = labEnd.BackColor = labScanrate.BackColor = System.Drawing.SystemColors.Window;
                }

                public FrmShapeCurve(ZedGraphControl zControl, ZGraphShape shape, bool newShape)
                {
                        // The designer code must run before the pane and control are stored and
                        // the values loaded.
                        InitializeComponent();
                        this.shape = shape;
                        // The pane is cached here because LoadValues and the new-shape abscissa
                        // defaults read it.
                        this.gPane = zControl.GraphPane;
                        this.zControl = zControl;
                        this.newShape = newShape;
                        // The clone is taken before LoadValues, as in the other constructor, so
                        // Cancel restores the shape exactly as it arrived.
                        this.oldShape = shape.Clone();
                        foreach (DataGridViewColumn c in dagValues.Columns)
                              c.DefaultCellStyle.Format = General.Mainoptions.DecimalsFormat;
                        totShapeCurve.SetToolTip(butDelete, Resources.RMain.PropertiesDelete);
                        totShapeCurve.SetToolTip(butSave, Resources.RMain.PropertiesSave);
                        // The radio buttons stay enabled here. LoadValues enables or disables
                        // radChannel depending on whether the pane has a curve.
                        LoadValues();
                        // Enabled only after loading, so that the initial fill of the controls
                        // does not run editShape.
                        changes = true;
                }

                //Laden
                private void FrmShapeCurve_Load(object sender, EventArgs e)
                {
                        Utils.LoadSpecialIcon(this);
                }

                //Werte laden
                private void LoadValues()
                {
                        //Common
                        if (shape.Opacity < 0)
                                shape.Opacity = 0;
                        if (shape.Opacity > 100)
                                shape.Opacity = 100;
                        // Checking a radio button fires its CheckedChanged handler, which shows
                        // the matching group box. The stored type therefore decides the layout on
                        // open.
                        switch (shape.ShapeType)
                        {
                                case ZGraphShape.EShapeType.Manual:
                                        radManual.Checked = true;
                                        break;
                                case ZGraphShape.EShapeType.ByChannel:
                                        radChannel.Checked = true;
                                        break;
                                case ZGraphShape.EShapeType.ByFormula:
                                        radFormula.Checked = true;
                                        break;
                        }
                        cobShapeColor.SelectedColor = shape.ShapeColor;
                        // Opacity was clamped into 0..100 just above, so a stored value of 150
                        // reaches this control as 100 and -5 as 0.
                        numOpacity.Value = shape.Opacity;
                        chkInFront.Checked = shape.InFront;
                        chkVisible.Checked = shape.IsVisible;
                        //ChannelRange
                        if (zControl != null)
                                if (gPane.CurveList.Count >= 1)
                                {
                                        // The channel comes from the first curve in the pane. It
                                        // is kept in txtChannel.Tag so that editShape can read it
                                        // back as a Channel object and assign BaseChannel.
                                        ZGraphLine line = gPane.CurveList[0] as ZGraphLine;
                                        txtChannel.Text = line.Channel.ToString();
                                        radChannel.Enabled = true;
                                        txtChannel.Tag = line.Channel;
                                }
                                else
                                {
                                        // With no curve there is no channel to base a shape on, so
                                        // the channel option is disabled.
                                        radChannel.Enabled = false;
                                        //helpLine
                                        helpLine = new LineItem("Helpline");
                                        helpLine.IsVisible = true;
                                        helpLine.Symbol.Type = SymbolType.None;
                                        helpLine.Line.Color = Color.Transparent;
                                        // Three points, from (0,5) to (0,0) to (5,0), give an L of
                                        // width and height 5. The line colour is Transparent, so
                                        // it affects only the axis range, not what is seen.
                                        helpLine.AddPoint((double)0, (double)5);
                                        helpLine.AddPoint((double)0, (double)0);
                                        helpLine.AddPoint((double)5, (double)0);
                                        zControl.GraphPane.CurveList.Add(helpLine);
                                        zControl.GraphPane.XAxis.Scale.IsVisible = true;
                                        zControl.GraphPane.YAxis.Scale.IsVisible = true;
                                        zControl.GraphPane.YAxis.Scale.FontSpec.IsBold = false;
                                        zControl.GraphPane.YAxis.Scale.FontSpec.Size = 8F;
                                        // AxisChange recalculates the scales so that they include
                                        // the help line, and Refresh redraws the control.
                                        zControl.AxisChange();
                                        zControl.Refresh();
                                }
                        // NumericUpDown throws if the value falls outside its Minimum and Maximum.
                        // The stored ranges must therefore fit the limits set in the designer.
                        numTopRange.Value = (decimal) shape.TopRange;
                        numBottomRange.Value = (decimal) shape.BottomRange;
                        //Formel
			txtTopFormula.Text = shape.TopFormula;
                        txtBottomFormula.Text = shape.BottomFormula;
                        //Abscissa
                        if (!newShape)
                        {
                                numStart.Value = (decimal) shape.Startpoint;
                                numEnd.Value = (decimal) shape.Endpoint;
                                numScanrate.Value = (decimal) shape.Scanrate;
                                txtName.Text = shape.Name;
                        }
                        else
                        {
                                // A new shape takes its abscissa from the current x axis when a
                                // pane exists. An axis from 0 to 100 with minor step 2 gives start
                                // 0, end 100 and rate 2, which is 50 points.
                                if (gPane != null)
                                {
                                        numStart.Value = (decimal) gPane.XAxis.Scale.Min;
                                        numEnd.Value = (decimal) gPane.XAxis.Scale.Max;
                                        numScanrate.Value = (decimal) gPane.XAxis.Scale.MinorStep;
                                }
                                // A new shape gets a name from GetName instead of its stored Name,
                                // while the stored start, end and rate are ignored.
                                txtName.Text = shape.GetName();
                        }
                        //Delete button
			if (shape.Filename != "")
				butDelete.Enabled = true;
                        //Table
                        LoadTable();
                }

                //DataGridView laden
                private void LoadTable()
                {
                        this.dagValues.Rows.Clear();
                        // The points array holds the top outline followed by the bottom outline in
                        // reverse, so each table row pairs index i with index Length-1-i. With 6
                        // points there are 3 rows, and row 0 takes X and top Y from Points[0] and
                        // bottom Y from Points[5]. With 7 points integer division also gives 3
                        // rows, and Points[3] is not shown.
                        int length = shape.Points.Length / 2;
                        for (int i = 0; i < length; i++)
                        {
                                this.dagValues.Rows.Add(new object[] { shape.Points[i].X, shape.Points[i].Y, shape.Points[shape.Points.Length - 1 - i].Y });
                        }
                }

                #endregion
		
                #region Events

                //Funktion bearbeitet
                private void radFormula_CheckedChanged(object sender, EventArgs e)
                {
                        // Formula mode shows the abscissa fields and both formula boxes. The
                        // channel group is hidden.
                        if (radFormula.Checked)
                        {
                                grpFormula.Visible = true;
                                grpChannel.Visible = false;
                                labBottomFormula.Visible = txtBottomFormula.Visible = true;
                                labTopFormula.Visible = txtTopFormula.Visible = true;
                                // All three modes place their group at the same spot, so only one
                                // group fills that area at a time.
                                grpFormula.Location = new Point(3, 224);
                        }
                }

                //Kanal bearbeitet
                private void radChannel_CheckedChanged(object sender, EventArgs e)
                {
                        // Channel mode hides the formula group completely, so start, end and scan
                        // rate are not shown. The top and bottom ranges are shown instead.
                        if (radChannel.Checked)
                        {
                                grpChannel.Visible = true;
                                grpFormula.Visible = false;
                                grpChannel.Location = new Point(3, 224);
                        }
                }

                //Manuell bearbeitet
                private void radManual_CheckedChanged(object sender, EventArgs e)
                {
                        if (radManual.Checked)
                        {
                                // Manual mode reuses the formula group for start, end and scan
                                // rate, but hides both formula boxes.
                                grpFormula.Visible = true;
                                grpChannel.Visible = false;
                                labBottomFormula.Visible = txtBottomFormula.Visible = false;
                                labTopFormula.Visible = txtTopFormula.Visible = false;
                                grpFormula.Location = new Point(3, 224);
                        }
                }

                //Knöppe
                private void butCancel_Click(object sender, EventArgs e)
                {
                        // The help line was added to the pane only for this dialog, so it is
                        // removed before the dialog closes.
                        if (helpLine != null && zControl != null)
                                zControl.GraphPane.CurveList.Remove(helpLine);
                        if (newShape)
                        {
                                // A new shape has not been accepted, so it is taken off the pane.
                                if (zControl != null)
                                        shape.Remove(zControl.GraphPane);
                        }
                        else
                        {
                                if (zControl != null)
                                {
                                        // The indexes are read before the shape is replaced. The
                                        // restored clone and its two markers then take the same
                                        // positions in GraphObjList, so drawing order is kept.
                                        int shapeIndex = zControl.GraphPane.GraphObjList.IndexOf(shape);
                                        int leftIndex = zControl.GraphPane.GraphObjList.IndexOf(shape.LeftMarker);
                                        int rightIndex = zControl.GraphPane.GraphObjList.IndexOf(shape.RightMarker);
                                        // A fresh clone is used, so oldShape itself is never
                                        // placed in the pane or changed.
                                        shape = oldShape.Clone();
                                        zControl.GraphPane.GraphObjList[shapeIndex] = shape;
                                        zControl.GraphPane.GraphObjList[leftIndex] = shape.LeftMarker;
                                        zControl.GraphPane.GraphObjList[rightIndex] = shape.RightMarker;
                                }
                                else
                                        shape = oldShape.Clone();
                        }
                        // DialogResult is set before Dispose, so ShowDialog returns Cancel to the
                        // caller.
                        DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        if (zControl != null)
                                zControl.Refresh();
                        Dispose();
                }

                private void butOK_Click(object sender, EventArgs e)
                {
                        // As on Cancel, the temporary help line is taken out of the pane.
                        if (helpLine != null && zControl != null)
                                zControl.GraphPane.CurveList.Remove(helpLine);
                        // Even on OK, a new shape is taken off the pane. Edits are not copied
                        // here, because editShape has already written them into the shape object.
                        if (newShape && zControl != null)
                                shape.Remove(zControl.GraphPane);
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        Dispose();
                }

                //Bearbeitung durchführen
                private void butCalculate_Click(object sender, EventArgs e)
                {
                        if (radManual.Checked || radFormula.Checked)
                        {
                                // Point count is |end - start| / scan rate, and anything over
                                // 1000 is refused. Start -10, end 40, rate 0.05 gives 50 / 0.05 =
                                // 1000 and passes. Start 10, end 20, rate 0.005 gives 10 / 0.005 =
                                // 2000 and is refused. Channel mode skips this check.
                                decimal diff = Math.Abs(numEnd.Value - numStart.Value);
                                // The cast to int drops the fraction, so 1000.9 points counts as
                                // 1000 and passes.
                                int points = (int) (diff / numScanrate.Value);
                                if (points > 1000)
                                {
                                        MessageBox.Show(Resources.RMain.WrongNoShapepoints, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                }
                        }

                        // The help line's right end moves to the chosen end value, so the x axis
                        // stretches to cover the new abscissa.
                        if (helpLine != null)
                        {
                                helpLine.Points[2].X = (double)numEnd.Value;
                                zControl.AxisChange();
                        }
                        // The current control values must be in the shape before Calculate reads
                        // them. After that, LoadTable shows the new points and CheckCells marks
                        // them and adjusts the help line.
                        editShape(sender, e);
                        shape.Calculate();
                        LoadTable();
                        CheckCells();
                        if (zControl != null)
                                zControl.Refresh();
                }

                //Kurve bearbeitet
                private void editShape(Object sender, EventArgs e)
                {
                        // False during construction, so loading values into the controls does not
                        // feed them back.
                        if (!changes)
                                return;
                        // All the fields are copied on every call, whatever control fired, so the
                        // shape always matches the whole form.
                        if (radManual.Checked) shape.ShapeType = ZGraphShape.EShapeType.Manual;
                        if (radChannel.Checked) shape.ShapeType = ZGraphShape.EShapeType.ByChannel;
                        if (radFormula.Checked) shape.ShapeType = ZGraphShape.EShapeType.ByFormula;
                        shape.ShapeColor = cobShapeColor.SelectedColor;
                        shape.Opacity = (int) numOpacity.Value;
                        shape.InFront = chkInFront.Checked;
                        shape.IsVisible = chkVisible.Checked;
                        shape.Name = txtName.Text;
                        // The Tag holds a Channel only when the pane had a curve at load time.
                        // Otherwise BaseChannel is cleared.
                        if (txtChannel.Tag is Channel)
                                shape.BaseChannel = (Channel) txtChannel.Tag;
                        else
                                shape.BaseChannel = null;
                        // Decimal control values are narrowed to float here, so digits beyond
                        // float precision are lost.
                        shape.TopRange = (float) numTopRange.Value;
                        shape.BottomRange = (float) numBottomRange.Value;
			shape.TopFormula = txtTopFormula.Text;
                        shape.BottomFormula = txtBottomFormula.Text;
                        shape.Startpoint = (float) numStart.Value;
                        shape.Endpoint = (float) numEnd.Value;
                        shape.Scanrate = (float) numScanrate.Value;
                        if (zControl != null)
                                zControl.Refresh();
                }

                //Tabelle ändern
                private void dagValues_CellEndEdit(object sender, DataGridViewCellEventArgs e)
                {
                        // Row inserts and removes from the context menu switch this off while they
                        // rebuild the shape themselves.
                        if (!allowSetCells)
                                return;
                        // A negative index points to a header cell, which holds no point value.
                        if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                        {
                                // The whole table is checked first, and the shape is changed only
                                // when every cell parses. A typo anywhere leaves the shape as it
                                // was while the bad cell shows error text.
                                if (CheckCells())
                                {
                                        // The edited row is written back as x, top y and bottom y,
                                        // converted to float.
                                        shape.SetValue(e.RowIndex, Convert.ToSingle(dagValues[0, e.RowIndex].Value),
                                                Convert.ToSingle(dagValues[1, e.RowIndex].Value), Convert.ToSingle(dagValues[2, e.RowIndex].Value));
                                        if (zControl != null)
                                                zControl.Refresh();
                                }
                        }
                }

                //Kurve speichern
                private void butSave_Click(object sender, EventArgs e)
                {
                        // The dialog suggests the shape's name with .xml in the default folder.
                        // Nothing is written if the user cancels.
                        SaveFileDialog shapeSave = new SaveFileDialog();
                        shapeSave.InitialDirectory = General.DefFolder;
                        shapeSave.FileName = shape.Name + ".xml";
                        shapeSave.Filter = Resources.RMain.Definitionfile + " (*.xml)|*.xml";
                        if (shapeSave.ShowDialog() == DialogResult.OK)
                        {
                                shape.Save(shapeSave.FileName);
                                // The message is raised only if someone has subscribed to the
                                // event.
                                if (OnShowMessage != null)
                                        OnShowMessage(this, new Intern.ViewerElementArgs(Resources.RMain.PropertiesSaved, false, true));
                        }
                }

                //Kurve löschen
                private void butDelete_Click(object sender, EventArgs e)
                {
                        // Nothing happens when the file does not exist, for example when the shape
                        // was never saved.
                        if (System.IO.File.Exists(shape.Filename))
                        {
                                Utils.DeleteToRecylceBin(shape.Filename);
                                // Success is judged by the file being gone after the move to the
                                // recycle bin. If it is still there, the "undeleted" message is
                                // sent and the button stays enabled.
                                if (!System.IO.File.Exists(shape.Filename))
                                {
                                        butDelete.Enabled = false;
                                        if (OnShowMessage != null)
                                                OnShowMessage(this, new Intern.ViewerElementArgs(Resources.RMain.PropertiesDeleted, false, true));
                                }
                                else
                                {
                                        if (OnShowMessage != null)
                                                OnShowMessage(this, new Intern.ViewerElementArgs(Resources.RMain.PropertiesUndeleted, false, true));
                                }
                        }
                }

                //Überprüfe Tabelle
                private bool CheckCells()
                {
                        try
                        {
                                // Despite the names, only columns 1 and 2, the top and bottom y
                                // values, feed these two extremes. Rows (0,4,1) and (1,6,2) give
                                // min 1 and max 6.
                                float minX = float.MaxValue;
                                float maxX = float.MinValue;
                                float buffer;
                                bool procedure = true;
                                // The scan goes column by column and keeps going after a bad cell,
                                // so every invalid cell gets its error text in one pass.
                                for(int j = 0; j < dagValues.Columns.Count; j++)
                                {
                                        for (int i = 0; i < dagValues.Rows.Count; i++)
                                        {
                                                // float.TryParse uses the current culture, so the
                                                // decimal separator follows the system settings. A
                                                // null cell Value throws, and the catch returns
                                                // false.
                                                if (float.TryParse(dagValues[j, i].Value.ToString(), out buffer))
                                                {
                                                        if (j > 0)
                                                        {
                                                                if (buffer < minX)
                                                                        minX = buffer;
                                                                if (buffer > maxX)
                                                                        maxX = buffer;
                                                        }
                                                        dagValues[j, i].ErrorText = "";
                                                }
                                                else
                                                {
                                                        dagValues[j, i].ErrorText = Resources.RErrorProvider.numInput;
                                                        procedure = false;
                                                }
                                        }
                                }
                                // The help line's top point follows the largest y value and its
                                // corner point the smallest. With no rows they receive
                                // float.MinValue and float.MaxValue.
                                if (helpLine != null)
                                {
                                        // AxisChange runs only when a value actually changes, so
                                        // repeated checks of the same table do not rescale the
                                        // axes.
                                        if (helpLine.Points[0].Y != maxX)
                                        {
                                                helpLine.Points[0].Y = maxX;
                                                if (zControl != null)
                                                        zControl.AxisChange();
                                        }
                                        if (helpLine.Points[1].Y != minX)
                                        {
                                                helpLine.Points[1].Y = minX;
                                                if (zControl != null)
                                                        zControl.AxisChange();
                                        }

                                }
                                // True only if every cell in every column parsed as a float.
                                return procedure;
                        }
                        catch
                        {
                                return false;
                        }
                }

	        #endregion

                #region Textbox

                //Abszisse bearbeitet
                private void numStart_Validating(object sender, CancelEventArgs e)
                {
                        // Both buttons are re-enabled first. The field validated last therefore
                        // decides their state, even if another field still shows an error.
                        butCalculate.Enabled = butOK.Enabled = true;
                        // Start must be strictly below end. Start 10 with end 10 is refused.
                        if (numStart.Value >= numEnd.Value)
                        {
                                butCalculate.Enabled = butOK.Enabled = false;
                                errShape.SetError((Control) sender, Resources.RErrorProvider.numInputOversized);
                                ((Control) sender).Focus();
                        }
                        else
                        {
                                shape.Startpoint = (float) numStart.Value;
                                errShape.SetError((Control)sender,"");
                        }
                }

                /// <summary>
                /// Two checks run in turn. Start 5, end 3, rate 1 fails the first and passes
                /// neither branch of the second, so its error stays. Start 0, end 0.5, rate 1
                /// passes the first but fails the second.
                /// </summary>
                private void numEnd_Validating(object sender, CancelEventArgs e)
                {
                        butCalculate.Enabled = butOK.Enabled = true;
                        if (numEnd.Value <= numStart.Value)
                        {
                                butCalculate.Enabled = butOK.Enabled = false;
                                errShape.SetError((Control)sender, Resources.RErrorProvider.numInputUndersized);
                                ((Control) sender).Focus();
                        }
                        else
                        {
                                errShape.SetError((Control)sender, "");
                                shape.Endpoint = (float) numEnd.Value;
                        }
                        // A second rule compares the end with the scan rate and can overwrite the
                        // error set or cleared just above.
                        if (numEnd.Value < numScanrate.Value)
                        {
                                butCalculate.Enabled = butOK.Enabled = false;
                                errShape.SetError((Control)sender, Resources.RErrorProvider.numInputUndersized);
                                ((Control)sender).Focus();
                        }
                        else if (numEnd.Value > numStart.Value)
                        {
                                errShape.SetError((Control)sender, "");
                                shape.Endpoint = (float)numEnd.Value;
                        }
                }

                /// <summary>
                /// With start 0 and end 10, a rate of 12 is refused and a rate of 10 is accepted,
                /// which gives a single step.
                /// </summary>
                private void numScanrate_Validating(object sender, CancelEventArgs e)
                {
                        butCalculate.Enabled = butOK.Enabled = true;
                        // The scan rate may not exceed the same |end - start| span used for the
                        // point count in Calculate.
                        if (numScanrate.Value > Math.Abs(numEnd.Value - numStart.Value))
                        {
                                butCalculate.Enabled = butOK.Enabled = false;
                                errShape.SetError((Control) sender, Resources.RErrorProvider.numInputOversized);
                                ((Control) sender).Focus();
                        }
                        else
                        {
                                errShape.SetError((Control)sender, "");
                                shape.Scanrate = (float) numScanrate.Value;
                        }
                }

                #endregion Textbox

                #region Formel

                //Textbox geändert
                private void txtFormula_TextChanged(object sender, EventArgs e)
                {
                        // Receives the value that Neu evaluates, which is not used here.
                        double buffer;
                        TextBox formelBox = (TextBox)sender;
                        // A fresh parser is built on every keystroke, with one variable x set to
                        // 1, so a formula is accepted only if it parses with x as its only
                        // unknown.
                        VariFormel.VariFormel vf = new VariFormel.VariFormel();
                        VariFormel.VariFormel.Variable variable = new VariFormel.VariFormel.Variable("x", 1);
                        vf.NeuV(variable);
                        //Teste korrekte Formeleingabe
                        if (!vf.Neu(formelBox.Text, out buffer))
                        {
                                // An invalid formula is flagged and not passed to the shape, so
                                // the shape keeps the last valid text.
                                errShape.SetError(sender as Control, Resources.RErrorProvider.txtInput_Format);
                                return;
                        }
                        else
                        {
                                // Only a formula that parses reaches editShape, which copies both
                                // formula boxes along with all other fields.
                                errShape.SetError(sender as Control, "");
                                //Formel wird angezeigt
                                editShape((Object) sender, e);
                        }
                }

                #endregion

                #region Tabelle

                //Zeile hinzugefügt
                private void dagValues_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
                {
                        // Any row is enough to allow OK again after the table was emptied.
                        if (dagValues.RowCount > 0)
                                butOK.Enabled = true;
                }

                //Zeile entfernt
                private void dagValues_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
                {
                        // An empty table disables OK, so a shape with no points cannot be
                        // accepted.
                        if (dagValues.RowCount <= 0)
                                butOK.Enabled = false;
                }

                //Zeile einfügen
                private void mitAdd_Click(object sender, EventArgs e)
                {
                        double x = 0;
                        double yTop = 0;
                        double yBottom = 0;
                        // Row changes here must not trigger SetValue through
                        // dagValues_CellEndEdit. The whole point set is rebuilt by
                        // CreatePointsByTable.
                        allowSetCells = false;
                        if (dagValues.SelectedCells.Count > 0)
                        {
                                // Only the row of the first selected cell counts, even when
                                // several cells are selected.
                                int rowSelected = dagValues.SelectedCells[0].RowIndex;
                                x = Convert.ToDouble(dagValues.Rows[rowSelected].Cells[0].Value);
                                yTop = Convert.ToDouble(dagValues.Rows[rowSelected].Cells[1].Value);
                                yBottom = Convert.ToDouble(dagValues.Rows[rowSelected].Cells[2].Value);
                                // A new row after any row but the last gets the midpoint with the
                                // next row. Selecting x 2 followed by x 4 inserts x 3, and the two
                                // y columns are averaged the same way. After the last row, the
                                // selected values are copied.
                                if (rowSelected < dagValues.Rows.Count - 1)
                                {
                                        x += Convert.ToDouble(dagValues.Rows[rowSelected + 1].Cells[0].Value);
                                        yTop += Convert.ToDouble(dagValues.Rows[rowSelected + 1].Cells[1].Value);
                                        yBottom += Convert.ToDouble(dagValues.Rows[rowSelected + 1].Cells[2].Value);
                                        x /= 2;
                                        yTop /= 2;
                                        yBottom /= 2;
                                }
                                dagValues.Rows.Insert(rowSelected + 1, new object[] { x, yTop, yBottom });
                                shape.CreatePointsByTable(dagValues);
                        }
                        else
                        {
                                // With no selection, a row of zeros is appended at the end.
                                dagValues.Rows.Add(new object[] { x, yTop, yBottom });
                                shape.CreatePointsByTable(dagValues);
                        }
                        // Cell edits reach the shape again once the rebuild is done.
                        allowSetCells = true;
                }

                //Zeile löschen
                private void mitDelete_Click(object sender, EventArgs e)
                {
                        allowSetCells = false;
                        if (dagValues.SelectedCells.Count > 0)
                        {
                                // Only the row of the first selected cell is removed. The shape is
                                // then rebuilt from the remaining rows.
                                dagValues.Rows.RemoveAt(dagValues.SelectedCells[0].RowIndex);
                                shape.CreatePointsByTable(dagValues);
                        }
                        allowSetCells = true;
                        if (zControl != null)
                                zControl.Refresh();
                }

                //Kontextmenü öffnen
                private void conList_Opening(object sender, CancelEventArgs e)
                {
                        // Adding is always possible. Deleting needs a selected cell, because
                        // mitDelete_Click removes that cell's row.
                        mitDelete.Enabled = mitAdd.Enabled = true;
                        if (this.dagValues.SelectedCells.Count <= 0)
                                mitDelete.Enabled = false;
                }
                #endregion Tabelle

                #region Help

                //Hilfe
                private void FrmShapeCurve_HelpButtonClicked(object sender, CancelEventArgs e)
                {
                        // A help file for the current language is preferred. If none exists under
                        // the startup folder, the general help file opens at the same topic id.
                        if (!System.IO.File.Exists(Application.StartupPath + @"\Help\Hydrocom6" + General.Language + ".chm"))
                                Help.ShowHelp(this, @"Help\Hydrocom6.chm", HelpNavigator.TopicId, "10200");
                        else
                                Help.ShowHelp(this, @"Help\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10200");
                }

                private void FrmShapeCurve_HelpRequested(object sender, HelpEventArgs hlpevent)
                {
                        // F1 opens the same help topic as the caption's help button.
                        FrmShapeCurve_HelpButtonClicked(sender, new CancelEventArgs());
                }

                #endregion

        }
}
