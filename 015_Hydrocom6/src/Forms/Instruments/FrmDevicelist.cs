/*
 * Builds a dialog that lists the instrument's devices and lets the user pick one. The constructor
 * fills the list synchronously through LoadValues, which probes each device index through the
 * CHTComLib. While it runs, a timer shows progress by filling in four pictures. LoadValues calls
 * Application.DoEvents on each pass, so timer ticks and a Cancel click are handled during the
 * load. Cancel during the load stops it early. OK writes the chosen row index back to the
 * instrument's DeviceIndex.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Hydrocom6.Intern;
using static Hydrocom6.Intern.HTErrorHandler;
using Hydrocom6.Resources;

namespace Hydrocom6.Forms.Instruments
{
    /// <summary>
    /// This form is called for selecting a instrument from instrument list
    /// </summary>
    public partial class FrmDevicelist : Form
    {
        private Intern.Instrument.Instrument instrument;
        private CHTComLib comLib;
        /// <summary>
        /// Row index of the last item whose selection changed. It starts at 0, and the initial
        /// selection in LoadValues overwrites it.
        /// </summary>
        private short deviceIndex = 0;
        /// <summary>
        /// Step of the progress animation, always 0 to 4 after each tick.
        /// </summary>
        private int picTicker = 0;

        /// <summary>
        /// Consrtuctor
        /// </summary>
        /// <param name="instrument">Instrument</param>
        internal FrmDevicelist(Intern.Instrument.Instrument instrument)
        {
            InitializeComponent();
            this.instrument = instrument;
            comLib = instrument.ComLib;
            // The form is shown and the timer enabled before loading, so the animation and Cancel
            // button work while LoadValues blocks the constructor.
            Visible = true;
            timLoader.Enabled = true;

            // List and OK stay disabled until loading ends, so no row can be picked from a
            // half-filled list.
            livDevices.Enabled = butOK.Enabled = false;
            LoadValues();
            labStatus.Text = "";
            timLoader.Enabled = false;
            livDevices.Enabled = butOK.Enabled = true;
            // Mono's ShowDialog disables every form in Application.OpenForms, this one too once it
            // has been shown; without its handle it is not among them, and ShowDialog makes a new one.
            DestroyHandle();
        }

        /// <summary>
        /// Runs each time a new handle is created, so the icon is applied again after
        /// DestroyHandle.
        /// </summary>
        private void FrmDevicelist_Load(object sender, EventArgs e)
        {
            Utils.LoadSpecialIcon(this);
        }

        private void LoadValues()
        {
            int loop = 0;
            short i = 0;

            try
            {
                // i only advances when a row is added. A retried result code repeats the same
                // index, and loop counts those retries over the whole scan.
                while (i < instrument.DeviceCount && loop < 1000)
                {
                    Application.DoEvents();
                    Thread.Sleep(250);
                    // butCancel_Click clears timLoader.Enabled during loading, and this ends the
                    // scan. It skips the row selection and the clearing of the pictures below.
                    if (!timLoader.Enabled)
                        return;
                    // The Patrick device is not probed through comLib; its row comes from
                    // instrument.PatrickDevice. With DeviceCount 3 and PatrickDeviceIndex 1, rows
                    // 0 and 2 are detected and row 1 is filled directly.
                    if (i == instrument.PatrickDeviceIndex)
                    {
                        ListViewItem lvi = new ListViewItem(i.ToString());
                        lvi.SubItems.Add("Patrick");
                        lvi.SubItems.Add(instrument.PatrickDevice.FirmwareVersion.ToString());
                        lvi.SubItems.Add(instrument.PatrickDevice.PatrickSerialNo.ToString());
                        livDevices.Items.Add(lvi);
                        i++;
                        continue;
                    }
                    // Waits until comLib reports no active process before it starts a detection.
                    while (comLib.IsProcessActive())
                        System.Threading.Thread.Sleep(250);
                    int result = comLib.DetectInstrument(i);
                    // A result of 0 means detection succeeded; anything else is shown in
                    // hexadecimal in the message.
                    if (result == 0)
                    {
                        ListViewItem lvi = new ListViewItem(i.ToString());
                        lvi.SubItems.Add(Utils.Parse(comLib.GetDeviceName(i)));
                        lvi.SubItems.Add(comLib.GetDeviceVersion(i));
                        lvi.SubItems.Add(comLib.GetDeviceSerialNumber(i).ToString());
                        livDevices.Items.Add(lvi);
                        i++;
                    }
                    else
                    {
                        string msg = RExceptions.IDetectDevice + "\n" + result.ToString("X") + "\n";
                        msg += "Hydrocom6.Instruments.FrmDevicelist\n";
                        msg += "LoadValues at line 39\n";
                        msg += "Attempts " + loop.ToString();
                        Exception exs = new Exception(msg);
                        // Only this one code is logged and retried, up to 1000 times in total. Any
                        // other code aborts the scan at once.
                        if(result.ToString("X") == "E0000045")
                        {
                            HTErrorHandler.Writeln(exs);
                            loop++;
                            Application.DoEvents();
                            if (loop >= 1000)
                            {
                                exs = new Exception(RExceptions.IDetectDevice + "\n" + result.ToString("X"));
                                throw exs;
                            }
                        }
                        else
                        {
                            exs = new Exception(RExceptions.IDetectDevice + "\n" + result.ToString("X"));
                            throw exs;
                        }
                    }
                }
                // Selecting this row fires livDevices_ItemSelectionChanged, which presets
                // deviceIndex. If DeviceIndex has no row, the indexer throws and the catch below
                // reports it.
                livDevices.Items[instrument.DeviceIndex].Selected = true;
                livDevices.Refresh();
                pic1.BackgroundImage = null;
                pic2.BackgroundImage = null;
                pic3.BackgroundImage = null;
                pic4.BackgroundImage = null;
            }
            catch (Exception exs)
            {
                HTErrorHandler.Show(exs);
            }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // Sets OK in code, because the designer gives this button DialogResult.Cancel.
            DialogResult = DialogResult.OK;
            // The row index is used as the device index, which matches because rows are added in
            // index order from 0.
            instrument.DeviceIndex = deviceIndex;
            Dispose();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            // While loading, the first Cancel only stops the scan; a later Cancel closes the form.
            if (timLoader.Enabled)
                timLoader.Enabled = false;
            else
                Dispose();
        }

        private void FrmDevicelist_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Uses the language-specific help file under the startup folder if it exists,
            // otherwise the generic one. Both open the same topic id.
            if (!File.Exists(Application.StartupPath + @"\Help\Hydrocom6" + General.Language + ".chm"))
                Help.ShowHelp(this, "Help\\Hydrocom6.chm", HelpNavigator.TopicId, "10051");
            else
                Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm", HelpNavigator.TopicId, "10051");
        }

        private void FrmDevicelist_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 opens the same help topic as the title-bar help button.
            FrmDevicelist_HelpButtonClicked(sender, new CancelEventArgs());
        }

        private void livDevices_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Runs on deselection too. With MultiSelect off, moving the selection fires deselect
            // then select, so the new row wins. Clicking empty space leaves the index of the row
            // just deselected.
            deviceIndex = (short)e.ItemIndex;
        }

        private void timLoader_Tick(object sender, EventArgs e)
        {
            // Shows picTicker filled pictures, from none up to all four. At the 250 ms interval,
            // one cycle of 5 ticks takes 1.25 s.
            switch(picTicker)
            {
                case 0:
                    {
                        pic1.BackgroundImage = null;
                        pic2.BackgroundImage = null;
                        pic3.BackgroundImage = null;
                        pic4.BackgroundImage = null;
                        break;
                    }
                case 1:
                    {
                        pic1.BackgroundImage = Properties.Resources.Button_Blank_16;
                        pic2.BackgroundImage = null;
                        pic3.BackgroundImage = null;
                        pic4.BackgroundImage = null;
                        break;
                    }
                case 2:
                    {
                        pic1.BackgroundImage = Properties.Resources.Button_Blank_16;
                        pic2.BackgroundImage = Properties.Resources.Button_Blank_16;
                        pic3.BackgroundImage = null;
                        pic4.BackgroundImage = null;
                        break;
                    }
                case 3:
                    {
                        pic1.BackgroundImage = Properties.Resources.Button_Blank_16;
                        pic2.BackgroundImage = Properties.Resources.Button_Blank_16;
                        pic3.BackgroundImage = Properties.Resources.Button_Blank_16;
                        pic4.BackgroundImage = null;
                        break;
                    }
                case 4:
                    {
                        pic1.BackgroundImage = Properties.Resources.Button_Blank_16;
                        pic2.BackgroundImage = Properties.Resources.Button_Blank_16;
                        pic3.BackgroundImage = Properties.Resources.Button_Blank_16;
                        pic4.BackgroundImage = Properties.Resources.Button_Blank_16;
                        break;
                    }
            }
            // Wraps after 4, so the next tick starts again with all pictures empty.
            picTicker++;
            if (picTicker >= 5)
                picTicker = 0;
        }
    }
}
