/*
 * A modal dialog that edits one ZedGraph line's color, width, dash style, symbol and visibility,
 * and optionally the visibility and color of its Y axis. The constructor fills the combo boxes,
 * snapshots the line for rollback, finds the axis and loads the current values, and only then
 * turns on live editing. After that, every combo change writes straight into the line and repaints
 * the graph. OK applies everything through SaveValues, Cancel copies the snapshot back, and Save
 * also persists the line's channel. The flag setCheckboxes stops the two visibility checkboxes
 * from re-triggering each other's handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hydrocom6.InternControls;
//Graph
using ZedGraph;
using Hydrocom6.Intern;
namespace Hydrocom6.Forms.ViewerZGraph
{
    public partial class FrmLineProperties : Form
    {
        /// <summary>
        /// The same object as lineItem, cast to ZGraphLine so the code can reach its Channel and
        /// its axis lookup.
        /// </summary>
        Hydrocom6.Data.ZGraphLine zLine = null;
        private ZedGraph.LineItem lineItem = null;
        /// <summary>
        /// A clone taken before any edit; butCancel_Click copies its width, color, symbol, style
        /// and visibility back into lineItem.
        /// </summary>
        private ZedGraph.LineItem oldItem = null;
        private ZedGraph.ZedGraphControl zControl = null;
        private ZedGraph.GraphPane gPane = null;
        /// <summary>
        /// Null when there is no graph pane or the lookup finds no axis; SaveValues and
        /// chkVisible_CheckStateChanged then skip all axis work.
        /// </summary>
        private ZedGraph.Axis yAxis = null;
        /// <summary>
        /// A re-entrancy guard: it is false while code sets a checkbox, so the CheckStateChanged
        /// handlers ignore that change.
        /// </summary>
        private bool setCheckboxes = true;
        

        /// <summary>
        /// The per-variable layout XML in DefLayoutFolder; it is set only when the line has a
        /// channel, and butDelete_Click deletes it.
        /// </summary>
        private string propertiefile = null;
        /// <summary>
        /// Stays false during construction, so SelectedIndexChanged events raised while the combos
        /// are filled and loaded do not write into lineItem.
        /// </summary>
        private bool acceptChanges = false;

        /// <summary>
        /// Raised with a status text after a successful channel save or a layout deletion; each
        /// call site checks it for null first.
        /// </summary>
        internal event Hydrocom6.Intern.Viewer.ViewerEventHandler OnShowMessage;


        /// <summary>
        /// The order matters: the clone is taken before any change to the line, and acceptChanges
        /// becomes true only after LoadValues has finished.
        /// </summary>
        public FrmLineProperties( ZedGraph.LineItem lineItem, ZedGraph.ZedGraphControl zControl)
        {
            InitializeComponent();

            //Loads the items to the comboboxes
            ComboBoxTemplates.WidthLoad(cobWidth, 1, 10);
            ComboBoxTemplates.DashStyleLoad(cobStyle);
            ComboBoxTemplates.SymbolLoad(cobSymbol);

            //Tooltips
            totLineProperties.SetToolTip(butDelete, Hydrocom6.Resources.RMain.PropertiesDelete);
            totLineProperties.SetToolTip(butSave, Hydrocom6.Resources.RMain.PropertiesDefault);

            this.lineItem = lineItem;
            //To restore, if user press cancel
            oldItem = lineItem.Clone();

            gPane = zControl.GraphPane;
            this.zControl = zControl;

            // Throws InvalidCastException if the passed line is not a ZGraphLine.
            zLine = (Hydrocom6.Data.ZGraphLine)lineItem;
    

            //Search the yaxis
            if (gPane != null)
            {
                yAxis = zLine.GetYAxis(gPane);
        
            }

            //Load Components, depends on wich type it is
            if (zLine.Channel != null)
            {

                 //The value used
                 propertiefile = (Intern.General.DefLayoutFolder + zLine.Channel.Variable + ".xml");
                 // The delete button is enabled only if the layout file already exists; otherwise
                 // it keeps the state set by InitializeComponent.
                 if (System.IO.File.Exists(propertiefile))
                    butDelete.Enabled = true;
                 
            }

            LoadValues();
            //Now all inputs are accepted
            acceptChanges = true;
        }


        private void FrmLineProperties_Load(object sender, System.EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }



        private void LoadValues()
        {
            //The axis is only visible in the graph pane (if the graph pane is used)
            ckhVisibleWithAxis.Enabled = (gPane != null);
            if (gPane != null)
            {
                if (yAxis != null)
                {
                    // Loaded without its handler, which would turn a mixed state into Unchecked.
                    setCheckboxes = false;
                    // The three-state box shows whether line and axis agree: both visible gives
                    // Checked, both hidden gives Unchecked, and one visible gives Indeterminate.
                    if (lineItem.IsVisible && yAxis.IsVisible)
                        ckhVisibleWithAxis.CheckState = System.Windows.Forms.CheckState.Checked;
                    else if (!lineItem.IsVisible && !yAxis.IsVisible)
                        ckhVisibleWithAxis.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    else
                        ckhVisibleWithAxis.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                    setCheckboxes = true;
                }
            }

            // The line may have no channel; the title shows the variable only when there is one.
            Hydrocom6.Data.Channel ch = zLine.Channel;
            //Values
            if (ch != null)
                this.Text = this.Text +  ch.Variable;
            cobColor.Text = lineItem.Color.Name;
            cobColor.SelectedColor = lineItem.Color;
            cobWidth.Text = lineItem.Line.Width.ToString();
            cobStyle.Text = lineItem.Line.Style.ToString();
            cobStyle.Text = ComboBoxTemplates.GetDashStyleName(lineItem.Line.Style);
            // The symbol type goes to its name and then to display text; SaveValues reverses this
            // with GetSymbolname and then GetSymboltype.
            String typetext = Hydrocom6.Data.Channel.GetSymbolname(lineItem.Symbol.Type);
            cobSymbol.Text = ComboBoxTemplates.GetSymboltext(typetext);
            chkVisible.Checked = lineItem.IsVisible;
        }


        private void SaveValues()
        {
            string symboltext = ComboBoxTemplates.GetSymbolname(cobSymbol.Text);

            lineItem.Color = cobColor.SelectedColor;
            // Convert.ToSingle throws on text that is not a number; cob_Validating checks the
            // combo text with CheckComboInput.
            lineItem.Line.Width = Convert.ToSingle(cobWidth.Text);
            lineItem.Line.Style = ComboBoxTemplates.GetDashStyle(cobStyle);
            lineItem.Symbol.Type = Hydrocom6.Data.Channel.GetSymboltype(symboltext);
            lineItem.IsVisible = chkVisible.Checked;
            // The legend label follows the line's visibility, so a hidden line also drops out of
            // the legend.
            lineItem.Label.IsVisible = chkVisible.Checked;

            if (zLine.Channel != null)
            {
                // The byte cast drops the fraction, so a width of 2.5 is stored on the channel as
                // 2.
                zLine.Channel.Width = (byte)lineItem.Line.Width;
                zLine.Channel.Symbol = lineItem.Symbol.Type;
                zLine.Channel.Style = lineItem.Line.Style;
                zLine.Channel.Color = lineItem.Color;
              
            }

            if (yAxis != null)
            {
                // CheckBox.Checked is true for both Checked and Indeterminate, so a mixed state
                // leaves the axis visible.
                yAxis.IsVisible = ckhVisibleWithAxis.Checked;
                // When the LineAxisColor main option is on, the axis line, scale labels, title and
                // both tic kinds all take the line's color.
                if (Hydrocom6.Intern.General.Mainoptions.LineAxisColor)
                {
                    yAxis.Color = lineItem.Color;
                    yAxis.Scale.FontSpec.FontColor = lineItem.Color;
                    yAxis.Title.FontSpec.FontColor = lineItem.Color;
                    yAxis.MajorTic.Color = lineItem.Color;
                    yAxis.MinorTic.Color = lineItem.Color;
                }
                // Spots are refreshed after the axis has changed, so they pick up its new
                // visibility and color.
                Data.ZGraphSpotline.RefreshAllSpots(gPane);
            }
           
        }

        //**************Buttons*********
        private void butOK_Click(object sender, System.EventArgs e)
        {
            // The values are applied before the DialogResult is set, and Dispose then closes the
            // form.
            SaveValues();
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }




        private void butCancel_Click(object sender, System.EventArgs e)
        {
            //rollback the changes
            lineItem.Line.Width = oldItem.Line.Width;
            lineItem.Color = oldItem.Color;
            lineItem.Symbol.Type = oldItem.Symbol.Type;
            lineItem.Line.Style = oldItem.Line.Style;

            lineItem.IsVisible = oldItem.IsVisible;
      
            // The graph is repainted so it loses the live preview changes written by
            // cobSelected_Index_Changed.
            zControl.Refresh();
            this.Dispose();
        }



        private void FrmLineProperties_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
            // Uses the language-specific CHM if it exists under the startup Help folder, and falls
            // back to the generic file otherwise; both open topic 10096.
            if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\Help\\" + "Hydrocom6" + Intern.General.Language + ".chm"))
            {
                 System.Windows.Forms.Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10096");
            }
            else
                System.Windows.Forms.Help.ShowHelp(this, "Help\\Hydrocom6" + Intern.General.Language + ".chm", HelpNavigator.TopicId, "10096");
        }

        private void FrmLineProperties_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // F1 help opens the same topic as the title-bar help button.
            FrmLineProperties_HelpButtonClicked(sender, new CancelEventArgs());
        }

        //Saves actual graph values
        private void butSave_Click(object sender, EventArgs e)
        {


            //Only available for channels
            SaveValues();
            // This assumes the line has a channel: if Channel is null, the assignments below throw
            // NullReferenceException.
            Hydrocom6.Data.Channel ch = zLine.Channel;

            ch.Color = cobColor.SelectedColor;
            // Convert.ToByte throws on fractional text or on values outside 0 to 255; the
            // constructor fills this combo with widths 1 to 10.
            ch.Width = Convert.ToByte(cobWidth.Text);
            ch.Style = ComboBoxTemplates.GetDashStyle(cobStyle);
            ch.Symbol = Hydrocom6.Data.Channel.GetSymboltype(ComboBoxTemplates.GetSymbolname(cobSymbol.Text));
            ch.Visible = chkVisible.Checked;
      
        
            //if save was successfull
            if (ch.Save(false))
            {
                if (OnShowMessage != null)
                    OnShowMessage(this, new ViewerElementArgs(Hydrocom6.Resources.RMeasurement.ChannelSaved));

            }


        }


        //Control Events
        private void cobWidth_DrawItem(object sender, DrawItemEventArgs e)
        {
            Color col = cobColor.SelectedColor;
            float width = Convert.ToSingle(cobWidth.Text);
            System.Drawing.Drawing2D.DashStyle style = ComboBoxTemplates.GetDashStyle(cobStyle);
            // Only the color and dash style are passed on, so each width item is drawn in the
            // current color and style.
            ComboBoxTemplates.WidthDrawItem(sender, e, col, style);
        }


        private void cobStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            Color col = cobColor.SelectedColor;
            ComboBoxTemplates.DashStyleDrawItem(sender, e, col);
        }


        private void picLine_Paint(object sender, PaintEventArgs e)
        {
              Color col = cobColor.SelectedColor;
              float width = Convert.ToSingle(cobWidth.Text);
              System.Drawing.Drawing2D.DashStyle style = ComboBoxTemplates.GetDashStyle(cobStyle);
              Graphics g = e.Graphics;
              // The preview is one horizontal line at y=10 from x=1 to Width-1, drawn with the
              // chosen color, width and dash style.
              Pen pen = new Pen(col, width);
              pen.DashStyle = style;
              g.DrawLine(pen, 1, 10, picLine.Width - 1, 10);
        }

        //Only if all inputs are checked
        private void cobSelected_Index_Changed(object sender, EventArgs e)
        {
            //changes only if the combobox and colorpick load is finished
            if (!acceptChanges) return;

            // The assignments run in order, so a failed width conversion leaves the new color
            // applied but skips the rest and the graph refresh; the catch then discards the
            // exception.
            try
            {
                picLine.Refresh();
                String symboltext = ComboBoxTemplates.GetSymbolname(cobSymbol.Text);

                lineItem.Color = cobColor.SelectedColor;
                lineItem.Line.Width = Convert.ToSingle(cobWidth.Text);
                lineItem.Line.Style = ComboBoxTemplates.GetDashStyle(cobStyle);
                lineItem.Symbol.Type = Data.Channel.GetSymboltype(symboltext);
                lineItem.IsVisible = chkVisible.Checked;
      

                zControl.Refresh();
            }
            catch
            {
            }
        }


        private void cob_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Invalid input sets the error text on the combo and returns without applying the
            // value; valid input clears the error with an empty string and then applies the value
            // live.
            if (!ComboBoxTemplates.CheckComboInput(sender))
            {
                Utils.SetErrorprovider(errLineProperties, (Control)sender, Hydrocom6.Resources.RErrorProvider.cobInput, butOK);
                return;
            }
            Utils.SetErrorprovider(errLineProperties, (Control)sender, "", butOK);
            cobSelected_Index_Changed(sender, new EventArgs());
        }




        private void butDelete_Click(object sender, System.EventArgs e)
        {
            if (zLine.Channel != null)
            {
                if (System.IO.File.Exists(propertiefile))
                {
                    // After the delete, the button stays enabled only if the file still exists,
                    // and in that case a second message reports that the delete failed.
                    Utils.DeleteToRecylceBin(propertiefile);
                    if (OnShowMessage != null)
                        OnShowMessage(this, new ViewerElementArgs(Hydrocom6.Resources.RMain.PropertiesDeleted));
                    butDelete.Enabled = System.IO.File.Exists(propertiefile);
                    //Show a message if delete not works
                    if (butDelete.Enabled)
                        if (OnShowMessage != null)
                            OnShowMessage(this, new ViewerElementArgs(Hydrocom6.Resources.RMain.PropertiesUndeleted));
                }
            }
        }


        private void ckhVisibleWithAxis_CheckStateChanged(object sender, EventArgs e)
        {
            //No auto changing
            if (!setCheckboxes) return;
            // The guard is set before chkVisible changes, so chkVisible_CheckStateChanged returns
            // early instead of echoing the change back.
            setCheckboxes = false;

            //normalize the curve not indeterminate; indeterminate means there are differences between axis and curve
            if (ckhVisibleWithAxis.CheckState == CheckState.Indeterminate)
                ckhVisibleWithAxis.CheckState = CheckState.Unchecked;

            // Because Indeterminate was just turned into Unchecked, the state here is always
            // Checked or Unchecked and is copied to chkVisible.
            if ((ckhVisibleWithAxis.CheckState == CheckState.Unchecked ||  ckhVisibleWithAxis.CheckState == CheckState.Checked))
                chkVisible.CheckState = ckhVisibleWithAxis.CheckState;

            setCheckboxes = true;
        }


        private void chkVisible_CheckStateChanged(object sender, System.EventArgs e)
        {
            //No auto changing
            if (!setCheckboxes) return;
            setCheckboxes = false;

            if (yAxis == null) return;

            // The current axis visibility decides the result: for example, a line checked while
            // its axis is hidden gives Indeterminate.
            if (chkVisible.CheckState == CheckState.Checked && yAxis.IsVisible)
                ckhVisibleWithAxis.CheckState = CheckState.Checked;
            else if (chkVisible.CheckState == CheckState.Unchecked && !yAxis.IsVisible)
                ckhVisibleWithAxis.CheckState = CheckState.Unchecked;
            else
                ckhVisibleWithAxis.CheckState = CheckState.Indeterminate;

            setCheckboxes = true;
        }
    }
}
