/*
 * A Windows Forms dialog that lets the user pick or type a user name, an instrument IMEI number
 * and a device name, keeps them in an HTTrackUsers store, and uploads the settings stream of a
 * MemorySettings object to a server as a .cfg file through an HttpClient. On load, LoadValues
 * refills both combo boxes from the store and restores the last used selection. Picking a user
 * refills the IMEI list, and picking an IMEI fills in the device name. The fields currentUser and
 * currentInstrument are shared by the selection handlers, SaveUser, the delete buttons and the
 * closing handler, which writes the last selection back and saves the store.
 */
namespace Hydrocom6.Forms.Instruments
{
    using Hydrocom6.Data.Instrument;
    using Hydrocom6.Properties;
    using Hydrocom6.Resources;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class FrmHTTrack : Form

    {

        /// <summary>
        /// Keeps the settings whose name sets the shown file name and whose stream is uploaded by
        /// butSend_Click.
        /// </summary>
        internal FrmHTTrack(MemorySettings ms)

        {
            this.InitializeComponent();

            this.ms = ms;

        }

        private void FrmHTTrack_Load(object sender, EventArgs e)
        {

            this.LoadValues();

            // This is the same name that butSend_Click uses for the uploaded file.
            this.txtFileName.Text = this.ms.Name + ".cfg";

        }

        /// <summary>
        /// Rebuilds the whole view from the stored data. Selecting a user here fills cobImeiNr
        /// through cobUserName_SelectedIndexChanged, so the IMEI search below runs over the items
        /// that handler added. With no stored users, nothing is selected and the IMEI list stays
        /// empty.
        /// </summary>
        private void LoadValues()
        {

            htTrackusers.Users.Clear();

            cobUserName.Items.Clear();

            cobImeiNr.Items.Clear();

            // Reset because the user or instrument these fields pointed to may just have been
            // removed by a delete button.
            currentUser = null;

            currentInstrument = null;

            htTrackusers.Load();

            foreach (Data.Instrument.HTTrackUsers.User user in htTrackusers.Users)
            {

                cobUserName.Items.Add(user);

                // The loop does not break, so if several users match LastUser, the last one wins.
                if (user.UserName == htTrackusers.LastUser)
                {

                    currentUser = user;

                }

            }



            // Falls back to the first user when LastUser matches nobody.
            if (currentUser == null && htTrackusers.Users.Count >= 1)

                currentUser = htTrackusers.Users[0];



            if (currentUser != null) 
            {

                // This raises cobUserName_SelectedIndexChanged, which selects the first
                // instrument. The loop then switches to LastInstrument if that user has it.
                cobUserName.SelectedItem = currentUser;

                for (int f = 0; f < cobImeiNr.Items.Count; f++)
                {

                    Data.Instrument.HTTrackUsers.HTTRackInstrument instrument =
                        (Data.Instrument.HTTrackUsers.HTTRackInstrument)cobImeiNr.Items[f];

                    if (instrument.ImeiNumber == htTrackusers.LastInstrument)

                    {
                        cobImeiNr.SelectedIndex = f;

                        break;
                    }

                }

            }



        }



        /// <summary>
        /// Sendet des Settings
        /// </summary>
        private void butSend_Click(object sender, EventArgs e)

        {

            // Stores the typed entries before sending. This also sets currentInstrument to the
            // typed number, which the client below reads.
            this.SaveUser();

            // Stays disabled while DoEvents runs, so a second click cannot start another upload.
            // The finally block turns it back on.
            this.butSend.Enabled = false;

            HttpClient client = null;


            try

            {

                // Uses the instrument that SaveUser has just set from the typed IMEI.
                client = new HttpClient(this.htTrackusers.Server, "www.upload-server.example", this.currentInstrument.ImeiNumber);

                this.labMessages.Text = "Connect with Server....";

                // Lets the label repaint before the connect call blocks the UI thread.
                Application.DoEvents();

                // On failure the client's response is shown. The finally block still disconnects.
                if (!client.connectServer())

                {

                    this.labMessages.Text = client.response;

                    return;
                }

                this.labMessages.Text = "Connected with Server...";

                Application.DoEvents();



                if (!client.sendFile("gcw", this.ms.Name + ".cfg", this.ms.MemorySettingsStream))
                {

                    this.labMessages.Text = client.response;

                    Application.DoEvents();

                    return;
                }



                // Only success starts the timer, so failure messages stay visible until a later
                // tick or message replaces them.
                this.timMessage.Enabled = true;

                this.labMessages.Text = "Success...";

                Application.DoEvents();

            }

            catch (Exception ex)

            {
                // Any exception from connecting or sending is shown in the label and not rethrown.
                this.labMessages.Text = ex.Message;
            }

            finally

            {
                // The client is null only if its constructor threw.
                if (client != null)

                    client.disconnectServer();



                this.butSend.Enabled = true;

            }

        }



        /// <summary>
        /// Removes the user with all of their instruments, saves at once and reloads, which selects
        /// the last used or first remaining user.
        /// </summary>
        private void butDeleteUser_Click(object sender, EventArgs e)

        {

            if (this.currentUser != null)

            {

                this.htTrackusers.Users.Remove(this.currentUser);

                this.labMessages.Text = RMain.PropertiesDeleted;

                this.timMessage.Enabled = true;

                this.htTrackusers.Save();

                this.LoadValues();

            }

        }



        /// <summary>
        /// Removes the instrument from the selected user only, then saves and reloads.
        /// </summary>
        private void butDeleteInstrument_Click(object sender, EventArgs e)

        {

            if (this.currentInstrument != null)

            {

                this.currentUser.Instruments.Remove(this.currentInstrument);

                this.labMessages.Text = RMain.PropertiesDeleted;

                this.timMessage.Enabled = true;

                this.htTrackusers.Save();

                this.LoadValues();

            }

        }



        /// <summary>
        /// Matches the typed user name against the stored users with an exact, case-sensitive
        /// comparison, so typing "abc" when "ABC" exists creates a second user. Inside that user it
        /// matches the typed IMEI in the same way, and creates whichever entry is missing. The
        /// device name is always overwritten from the text box. Nothing is saved here; the store is
        /// written on closing or on a delete.
        /// </summary>
        private void SaveUser()
        {
            string username = this.cobUserName.Text;

            string imei = this.cobImeiNr.Text;

            bool found = false;

            Data.Instrument.HTTrackUsers.User user = null;

            foreach (Data.Instrument.HTTrackUsers.User u in this.htTrackusers.Users)
            {

                if (u.UserName == username)
                {

                    found = true;

                    user = u;

                    break;

                }

            }



            if (found)
            {
                // The flag is reused for the instrument search.
                found = false;

                this.currentUser = user;

                Data.Instrument.HTTrackUsers.HTTRackInstrument instrument = null;

                foreach (Data.Instrument.HTTrackUsers.HTTRackInstrument i in user.Instruments)
                {

                    if (i.ImeiNumber == this.cobImeiNr.Text)

                    {

                        instrument = i;

                        found = true;

                        break;

                    }

                }

                if (!found)

                {

                    instrument = new Data.Instrument.HTTrackUsers.HTTRackInstrument();

                    instrument.ImeiNumber = this.cobImeiNr.Text;

                    instrument.DeviceName = this.txtDeviceName.Text;

                    user.Instruments.Add(instrument);

                    this.currentInstrument = instrument;

                }

                else
                {

                    instrument.DeviceName = this.txtDeviceName.Text;

                    this.currentInstrument = instrument;

                }

            }

            else
            {



                user = new HTTrackUsers.User();

                user.UserName = username;



                Data.Instrument.HTTrackUsers.HTTRackInstrument instrument = new Data.Instrument.HTTrackUsers.HTTRackInstrument();

                instrument.ImeiNumber = this.cobImeiNr.Text;

                instrument.DeviceName = this.txtDeviceName.Text;

                user.Instruments.Add(instrument);

                this.htTrackusers.Users.Add(user);

                this.currentUser = user;

                this.currentInstrument = instrument;

            }

        }



        /// <summary>
        /// Clears the device name because the new user may have no instruments. Selecting index 0
        /// raises cobImeiNr_SelectedIndexChanged, which fills the device name back in.
        /// </summary>
        private void cobUserName_SelectedIndexChanged(object sender, EventArgs e)

        {

            this.currentUser = (Data.Instrument.HTTrackUsers.User)this.cobUserName.SelectedItem;

            this.cobImeiNr.Items.Clear();

            this.txtDeviceName.Text = "";

            foreach (Data.Instrument.HTTrackUsers.HTTRackInstrument instrument
                in this.currentUser.Instruments)

                this.cobImeiNr.Items.Add(instrument);

            if (this.cobImeiNr.Items.Count > 0)

                this.cobImeiNr.SelectedIndex = 0;

        }

        /// <summary>
        /// Keeps currentInstrument in step with the visible selection so that closing records it.
        /// </summary>
        private void cobImeiNr_SelectedIndexChanged(object sender, EventArgs e)

        {

            Data.Instrument.HTTrackUsers.HTTRackInstrument instrument =
                (Data.Instrument.HTTrackUsers.HTTRackInstrument)this.cobImeiNr.SelectedItem;

            this.txtDeviceName.Text = instrument.DeviceName;

            this.currentInstrument = instrument;

        }

        /// <summary>
        /// Records the selection so that the next LoadValues restores it, and saves the store.
        /// Entries added by SaveUser are written to storage only here or by a delete.
        /// </summary>
        private void FrmHTTrack_FormClosing(object sender, FormClosingEventArgs e)

        {

            if (this.currentUser != null)

                this.htTrackusers.LastUser = this.currentUser.UserName;

            if (this.currentInstrument != null)

                this.htTrackusers.LastInstrument = this.currentInstrument.ImeiNumber;



            this.htTrackusers.Save();

        }

        private void butCancel_Click(object sender, EventArgs e)

        {

            // Setting DialogResult ends the dialog before the form is disposed.
            DialogResult = DialogResult.OK;

            this.Dispose();

        }



        /// <summary>
        /// Turns the timer off so the message is cleared once after each start.
        /// </summary>
        private void timMessage_Tick(object sender, EventArgs e)

        {

            this.labMessages.Text = "";

            this.timMessage.Enabled = false;

        }



        /// <summary>
        /// Loaded by LoadValues and saved after deletes and on closing.
        /// </summary>
        private Data.Instrument.HTTrackUsers htTrackusers = new HTTrackUsers();

        private MemorySettings ms = null;

        /// <summary>
        /// The selection shared by the handlers. It is null when no user exists.
        /// </summary>
        private Data.Instrument.HTTrackUsers.User currentUser = null;

        private Data.Instrument.HTTrackUsers.HTTRackInstrument currentInstrument = null;

        private IContainer components = null;

        private ComboBox cobImeiNr;

        private TextBox txtDeviceName;

        private Label labImeiNumber;

        private Label labDevicename;

        private Label labUsername;

        private GroupBox grpMain;

        private ComboBox cobUserName;

        private Button butCancel;

        private Button butSend;

        private Label labMessages;

        private ToolTip totHTTrack;

        private Button butDeleteInstrument;

        private Button butDeleteUser;

        private Timer timMessage;

        private Label labFileName;

        private TextBox txtFileName;



        /// <summary>
        /// The components container holds the tooltip and the timer created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)

        {

            if (disposing && this.components != null)

            {

                this.components.Dispose();

            }

            base.Dispose(disposing);

        }



        /// <summary>
        /// Creates the controls, applies their localized layout and texts from the form's
        /// resources, wires the event handlers, and sets the message timer to 3000 ms.
        /// </summary>
        private void InitializeComponent()

        {

            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHTTrack));

            this.cobImeiNr = new System.Windows.Forms.ComboBox();

            this.txtDeviceName = new System.Windows.Forms.TextBox();

            this.labImeiNumber = new System.Windows.Forms.Label();

            this.labDevicename = new System.Windows.Forms.Label();

            this.labUsername = new System.Windows.Forms.Label();

            this.grpMain = new System.Windows.Forms.GroupBox();

            this.labFileName = new System.Windows.Forms.Label();

            this.txtFileName = new System.Windows.Forms.TextBox();

            this.butDeleteInstrument = new System.Windows.Forms.Button();

            this.butDeleteUser = new System.Windows.Forms.Button();

            this.cobUserName = new System.Windows.Forms.ComboBox();

            this.butCancel = new System.Windows.Forms.Button();

            this.butSend = new System.Windows.Forms.Button();

            this.labMessages = new System.Windows.Forms.Label();

            this.totHTTrack = new System.Windows.Forms.ToolTip(this.components);

            this.timMessage = new System.Windows.Forms.Timer(this.components);

            this.grpMain.SuspendLayout();

            this.SuspendLayout();

            // 
            // cobImeiNr
            // 

            this.cobImeiNr.AccessibleDescription = null;

            this.cobImeiNr.AccessibleName = null;

            resources.ApplyResources(this.cobImeiNr, "cobImeiNr");

            this.cobImeiNr.BackgroundImage = null;

            this.cobImeiNr.Font = null;

            this.cobImeiNr.FormattingEnabled = true;

            this.cobImeiNr.Name = "cobImeiNr";

            this.totHTTrack.SetToolTip(this.cobImeiNr, resources.GetString("cobImeiNr.ToolTip"));

            this.cobImeiNr.SelectedIndexChanged += new System.EventHandler(this.cobImeiNr_SelectedIndexChanged);

            // 
            // txtDeviceName
            // 

            this.txtDeviceName.AccessibleDescription = null;

            this.txtDeviceName.AccessibleName = null;

            resources.ApplyResources(this.txtDeviceName, "txtDeviceName");

            this.txtDeviceName.BackgroundImage = null;

            this.txtDeviceName.Name = "txtDeviceName";

            this.totHTTrack.SetToolTip(this.txtDeviceName, resources.GetString("txtDeviceName.ToolTip"));

            // 
            // labImeiNumber
            // 

            this.labImeiNumber.AccessibleDescription = null;

            this.labImeiNumber.AccessibleName = null;

            resources.ApplyResources(this.labImeiNumber, "labImeiNumber");

            this.labImeiNumber.BackColor = System.Drawing.SystemColors.Window;

            this.labImeiNumber.Font = null;

            this.labImeiNumber.Name = "labImeiNumber";

            this.totHTTrack.SetToolTip(this.labImeiNumber, resources.GetString("labImeiNumber.ToolTip"));

            // 
            // labDevicename
            // 

            this.labDevicename.AccessibleDescription = null;

            this.labDevicename.AccessibleName = null;

            resources.ApplyResources(this.labDevicename, "labDevicename");

            this.labDevicename.BackColor = System.Drawing.SystemColors.Window;

            this.labDevicename.Font = null;

            this.labDevicename.Name = "labDevicename";

            this.totHTTrack.SetToolTip(this.labDevicename, resources.GetString("labDevicename.ToolTip"));

            // 
            // labUsername
            // 

            this.labUsername.AccessibleDescription = null;

            this.labUsername.AccessibleName = null;

            resources.ApplyResources(this.labUsername, "labUsername");

            this.labUsername.BackColor = System.Drawing.SystemColors.Window;

            this.labUsername.Font = null;

            this.labUsername.Name = "labUsername";

            this.totHTTrack.SetToolTip(this.labUsername, resources.GetString("labUsername.ToolTip"));

            // 
            // grpMain
            // 

            this.grpMain.AccessibleDescription = null;

            this.grpMain.AccessibleName = null;

            resources.ApplyResources(this.grpMain, "grpMain");

            this.grpMain.BackgroundImage = null;

            this.grpMain.Controls.Add(this.labFileName);

            this.grpMain.Controls.Add(this.txtFileName);

            this.grpMain.Controls.Add(this.butDeleteInstrument);

            this.grpMain.Controls.Add(this.butDeleteUser);

            this.grpMain.Controls.Add(this.cobUserName);

            this.grpMain.Controls.Add(this.labUsername);

            this.grpMain.Controls.Add(this.cobImeiNr);

            this.grpMain.Controls.Add(this.labDevicename);

            this.grpMain.Controls.Add(this.txtDeviceName);

            this.grpMain.Controls.Add(this.labImeiNumber);

            this.grpMain.Font = null;

            this.grpMain.Name = "grpMain";

            this.grpMain.TabStop = false;

            this.totHTTrack.SetToolTip(this.grpMain, resources.GetString("grpMain.ToolTip"));

            // 
            // labFileName
            // 

            this.labFileName.AccessibleDescription = null;

            this.labFileName.AccessibleName = null;

            resources.ApplyResources(this.labFileName, "labFileName");

            this.labFileName.BackColor = System.Drawing.SystemColors.Window;

            this.labFileName.Font = null;

            this.labFileName.Name = "labFileName";

            this.totHTTrack.SetToolTip(this.labFileName, resources.GetString("labFileName.ToolTip"));

            // 
            // txtFileName
            // 

            this.txtFileName.AccessibleDescription = null;

            this.txtFileName.AccessibleName = null;

            resources.ApplyResources(this.txtFileName, "txtFileName");

            this.txtFileName.BackgroundImage = null;

            this.txtFileName.Name = "txtFileName";

            this.txtFileName.ReadOnly = true;

            this.totHTTrack.SetToolTip(this.txtFileName, resources.GetString("txtFileName.ToolTip"));

            // 
            // butDeleteInstrument
            // 

            this.butDeleteInstrument.AccessibleDescription = null;

            this.butDeleteInstrument.AccessibleName = null;

            resources.ApplyResources(this.butDeleteInstrument, "butDeleteInstrument");

            this.butDeleteInstrument.BackgroundImage = global::Hydrocom6.Properties.Resources.RecycleBin;

            this.butDeleteInstrument.Font = null;

            this.butDeleteInstrument.Name = "butDeleteInstrument";

            this.totHTTrack.SetToolTip(this.butDeleteInstrument, resources.GetString("butDeleteInstrument.ToolTip"));

            this.butDeleteInstrument.UseVisualStyleBackColor = true;

            this.butDeleteInstrument.Click += new System.EventHandler(this.butDeleteInstrument_Click);

            // 
            // butDeleteUser
            // 

            this.butDeleteUser.AccessibleDescription = null;

            this.butDeleteUser.AccessibleName = null;

            resources.ApplyResources(this.butDeleteUser, "butDeleteUser");

            this.butDeleteUser.BackgroundImage = global::Hydrocom6.Properties.Resources.RecycleBin;

            this.butDeleteUser.Font = null;

            this.butDeleteUser.Name = "butDeleteUser";

            this.totHTTrack.SetToolTip(this.butDeleteUser, resources.GetString("butDeleteUser.ToolTip"));

            this.butDeleteUser.UseVisualStyleBackColor = true;

            this.butDeleteUser.Click += new System.EventHandler(this.butDeleteUser_Click);

            // 
            // cobUserName
            // 

            this.cobUserName.AccessibleDescription = null;

            this.cobUserName.AccessibleName = null;

            resources.ApplyResources(this.cobUserName, "cobUserName");

            this.cobUserName.BackgroundImage = null;

            this.cobUserName.Font = null;

            this.cobUserName.FormattingEnabled = true;

            this.cobUserName.Name = "cobUserName";

            this.totHTTrack.SetToolTip(this.cobUserName, resources.GetString("cobUserName.ToolTip"));

            this.cobUserName.SelectedIndexChanged += new System.EventHandler(this.cobUserName_SelectedIndexChanged);

            // 
            // butCancel
            // 

            this.butCancel.AccessibleDescription = null;

            this.butCancel.AccessibleName = null;

            resources.ApplyResources(this.butCancel, "butCancel");

            this.butCancel.BackgroundImage = null;

            this.butCancel.Font = null;

            this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;

            this.butCancel.Name = "butCancel";

            this.totHTTrack.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));

            this.butCancel.UseVisualStyleBackColor = true;

            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);

            // 
            // butSend
            // 

            this.butSend.AccessibleDescription = null;

            this.butSend.AccessibleName = null;

            resources.ApplyResources(this.butSend, "butSend");

            this.butSend.BackgroundImage = null;

            this.butSend.Font = null;

            this.butSend.Image = global::Hydrocom6.Properties.Resources.Earth1_16;

            this.butSend.Name = "butSend";

            this.totHTTrack.SetToolTip(this.butSend, resources.GetString("butSend.ToolTip"));

            this.butSend.UseVisualStyleBackColor = true;

            this.butSend.Click += new System.EventHandler(this.butSend_Click);

            // 
            // labMessages
            // 

            this.labMessages.AccessibleDescription = null;

            this.labMessages.AccessibleName = null;

            resources.ApplyResources(this.labMessages, "labMessages");

            this.labMessages.Font = null;

            this.labMessages.ForeColor = System.Drawing.SystemColors.MenuHighlight;

            this.labMessages.Name = "labMessages";

            this.totHTTrack.SetToolTip(this.labMessages, resources.GetString("labMessages.ToolTip"));

            // 
            // timMessage
            // 

            this.timMessage.Interval = 3000;

            this.timMessage.Tick += new System.EventHandler(this.timMessage_Tick);

            // 
            // FrmHTTrack
            // 

            this.AccessibleDescription = null;

            this.AccessibleName = null;

            resources.ApplyResources(this, "$this");

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.BackColor = System.Drawing.SystemColors.Window;

            this.BackgroundImage = null;

            this.Controls.Add(this.labMessages);

            this.Controls.Add(this.butSend);

            this.Controls.Add(this.butCancel);

            this.Controls.Add(this.grpMain);

            this.Font = null;

            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;

            this.MaximizeBox = false;

            this.MinimizeBox = false;

            this.Name = "FrmHTTrack";

            this.totHTTrack.SetToolTip(this, resources.GetString("$this.ToolTip"));

            this.Load += new System.EventHandler(this.FrmHTTrack_Load);

            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHTTrack_FormClosing);

            this.grpMain.ResumeLayout(false);

            this.grpMain.PerformLayout();

            this.ResumeLayout(false);

        }

    }

}
