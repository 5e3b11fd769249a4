/*
 * Shows a two-page license dialog. The first page holds information text and a registration link.
 * The second page collects a four-block serial number and an email address, shows the hardware ID
 * or Windows domain, and sends a license request by one of four routes: an online request, the
 * customer web portal, a prefilled mail message or a printable PDF. The constructor loads an
 * HTLicense object and LoadValues copies its values into the fields. buttonRequest_Click checks
 * the serial's checksum, decides between domain and hardware ID, and dispatches on the checked
 * radio button. The online route runs on a worker thread that saves the returned license file and
 * reports back through requestState and a marshalled call to DisplayRequestMessage.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Hydrocom6.Intern;
using Microsoft.Win32;
using System.Data;
using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace Hydrocom6.Forms
{
	/// <summary>
	/// Zusammenfassung für FrmLicense.
	/// </summary>
	public class FrmLicense : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer container that owns the ErrorProvider, ToolTip and ImageList, so Dispose can
		/// release them together.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Form caption from the designer resources, kept so LoadValues can append a trial suffix
		/// without stacking onto an earlier suffix.
		/// </summary>
		private string caption;
		private System.Windows.Forms.TextBox txtHarddisk;
		private System.Windows.Forms.Label labHarddisk;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Label labHarddrive;
		private System.Drawing.Printing.PrintDocument prdLicense;
		private System.Windows.Forms.ErrorProvider errLicence;
		private System.Windows.Forms.ToolTip totLicense;
		/// <summary>
		/// Bound to DisplayRequestMessage in the constructor; the online worker thread passes it to
		/// Control.Invoke to update the page-two controls on the UI thread.
		/// </summary>
		private FrmLicense.RequestMessageDelegate delegateRequestMessage;
		private System.Windows.Forms.TextBox txtCurrentSerialNo4;
		private System.Windows.Forms.TextBox txtCurrentSerialNo3;
		private System.Windows.Forms.TextBox txtCurrentSerialNo2;
		private System.Windows.Forms.TextBox txtCurrentSerialNo1;
		private System.Windows.Forms.Label labSep6;
		private System.Windows.Forms.Label labSep5;
		private System.Windows.Forms.Label labSep4;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Label labEmail;
		/// <summary>
		/// Filled only by GetContact from contact.ini; each stays empty if the file is absent or
		/// its lines stop matching.
		/// </summary>
		private string contactMail = "";
		private string contactName = "";
		private string contactAdress = "";
		private string contactLocation = "";
		private string contactRemarks = "";
		private System.Windows.Forms.GroupBox groupBoxPage1;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Button buttonRegistration;
		private System.Windows.Forms.GroupBox groupBoxPage2;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.Label labSerialNo;
		private System.Windows.Forms.Button buttonRequest;
		private System.Windows.Forms.Label labelRquestVia;
		private System.Windows.Forms.RadioButton radioButtonDruck;
		private System.Windows.Forms.RadioButton radioButtonEmail;
		private System.Windows.Forms.RadioButton radioButtonCustomerCenter;
		private System.Windows.Forms.RadioButton radioButtonOnline;
		private System.Windows.Forms.PictureBox pictureBoxRequest;
		private System.Windows.Forms.TextBox textBoxRequestMessage;
		private System.Windows.Forms.ImageList imageListRequest;
		private System.Windows.Forms.Label labelBlock3;
		private System.Windows.Forms.Label labelBlock2;
		private System.Windows.Forms.Label labelBlock1;
		private System.Windows.Forms.Label labelEmailSerialNo;
		private System.Windows.Forms.PictureBox pictureBoxRequestError;
		private System.Windows.Forms.PictureBox pictureBoxRequestOK;
		private delegate void RequestMessageDelegate(string text); // Ein Control kann sich nur über eine Delegation aktualiseren, wenn er aus einem anderen Thread 
		private System.Windows.Forms.Button buttonExit;
		private System.Windows.Forms.Label labelRegistration;
		private System.Windows.Forms.Label labelCustomerCenter;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.PictureBox pictureBoxTip;
		private System.Windows.Forms.Label labelBlock4;
		private System.Windows.Forms.TextBox textBoxDomain;
		private System.Windows.Forms.Label labelDomain;
		/// <summary>
		/// Written by the online worker thread just before each Invoke and read by
		/// DisplayRequestMessage to choose the icon and text, so it must be set before the call
		/// that marshals to the UI thread.
		/// </summary>
		private eRquestState requestState = eRquestState.None;
		private enum eRquestState {None,OK,WebError,DBError,EmailError,GeneralError};
		/// <summary>
		/// Set in buttonRequest_Click from the serial's first block; when true, every request route
		/// sends the domain name instead of the hardware ID.
		/// </summary>
		private bool useDomainLicense;
		/// <summary>
		/// License data shown and edited by this form; the constructor refills it through
		/// HTLicense.Load, and butFile_Click can replace its contents from a chosen file.
		/// </summary>
		private HTLicense htl = new HTLicense();
		/// <summary>
		/// Background worker for the online request; it is created anew on each online request.
		/// </summary>
		private System.Threading.Thread requestThread;
		#region Windows Form-Designer Generierter Code
		/// <summary>
		/// InitializeComponent must run first so the controls exist. The caption is captured before
		/// LoadValues can change it, and htl is loaded before LoadValues reads it. The delegate is
		/// created here so the worker thread can use it later.
		/// </summary>
		public FrmLicense()
		{
			InitializeComponent();
			caption = this.Text;
			HTLicense.Load(ref htl,true);
			delegateRequestMessage = new FrmLicense.RequestMessageDelegate(DisplayRequestMessage);
			labelBlock1.Text = Hydrocom6.Resources.RMain.LicenseBlock1;
			labelBlock2.Text = Hydrocom6.Resources.RMain.LicenseBlock2;
			labelBlock3.Text = Hydrocom6.Resources.RMain.LicenseBlock3;
			
			LoadValues();

		}

		/// <summary>
		/// Releases the designer components only on an explicit dispose; a finalizer call goes
		/// straight to the base class.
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

		/// <summary>
		/// Designer layout. Both page group boxes are added to the form and buttonNext_Click moves
		/// page two onto page one's position. All four serial boxes share one Leave handler.
		/// buttonExit and butCancel both use the close handler. Enter triggers buttonNext as the
		/// AcceptButton.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLicense));
			this.labSep6 = new System.Windows.Forms.Label();
			this.labSep5 = new System.Windows.Forms.Label();
			this.labSep4 = new System.Windows.Forms.Label();
			this.txtCurrentSerialNo4 = new System.Windows.Forms.TextBox();
			this.txtCurrentSerialNo3 = new System.Windows.Forms.TextBox();
			this.txtCurrentSerialNo2 = new System.Windows.Forms.TextBox();
			this.txtCurrentSerialNo1 = new System.Windows.Forms.TextBox();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.txtHarddisk = new System.Windows.Forms.TextBox();
			this.labEmail = new System.Windows.Forms.Label();
			this.labHarddisk = new System.Windows.Forms.Label();
			this.labHarddrive = new System.Windows.Forms.Label();
			this.butCancel = new System.Windows.Forms.Button();
			this.prdLicense = new System.Drawing.Printing.PrintDocument();
			this.errLicence = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBoxPage1 = new System.Windows.Forms.GroupBox();
			this.pictureBoxTip = new System.Windows.Forms.PictureBox();
			this.labelBlock4 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelRegistration = new System.Windows.Forms.Label();
			this.labelBlock3 = new System.Windows.Forms.Label();
			this.labelBlock2 = new System.Windows.Forms.Label();
			this.labelBlock1 = new System.Windows.Forms.Label();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonRegistration = new System.Windows.Forms.Button();
			this.labSerialNo = new System.Windows.Forms.Label();
			this.labelRquestVia = new System.Windows.Forms.Label();
			this.groupBoxPage2 = new System.Windows.Forms.GroupBox();
			this.textBoxDomain = new System.Windows.Forms.TextBox();
			this.labelDomain = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.labelCustomerCenter = new System.Windows.Forms.Label();
			this.buttonExit = new System.Windows.Forms.Button();
			this.pictureBoxRequestError = new System.Windows.Forms.PictureBox();
			this.pictureBoxRequestOK = new System.Windows.Forms.PictureBox();
			this.labelEmailSerialNo = new System.Windows.Forms.Label();
			this.textBoxRequestMessage = new System.Windows.Forms.TextBox();
			this.pictureBoxRequest = new System.Windows.Forms.PictureBox();
			this.radioButtonDruck = new System.Windows.Forms.RadioButton();
			this.radioButtonEmail = new System.Windows.Forms.RadioButton();
			this.radioButtonCustomerCenter = new System.Windows.Forms.RadioButton();
			this.radioButtonOnline = new System.Windows.Forms.RadioButton();
			this.buttonRequest = new System.Windows.Forms.Button();
			this.buttonBack = new System.Windows.Forms.Button();
			this.totLicense = new System.Windows.Forms.ToolTip(this.components);
			this.imageListRequest = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errLicence)).BeginInit();
			this.groupBoxPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTip)).BeginInit();
			this.groupBoxPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRequestError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRequestOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRequest)).BeginInit();
			this.SuspendLayout();
			// 
			// labSep6
			// 
			resources.ApplyResources(this.labSep6, "labSep6");
			this.labSep6.Name = "labSep6";
			// 
			// labSep5
			// 
			resources.ApplyResources(this.labSep5, "labSep5");
			this.labSep5.Name = "labSep5";
			// 
			// labSep4
			// 
			resources.ApplyResources(this.labSep4, "labSep4");
			this.labSep4.Name = "labSep4";
			// 
			// txtCurrentSerialNo4
			// 
			resources.ApplyResources(this.txtCurrentSerialNo4, "txtCurrentSerialNo4");
			this.txtCurrentSerialNo4.Name = "txtCurrentSerialNo4";
			this.txtCurrentSerialNo4.Leave += new System.EventHandler(this.txtCurrentSerialNo1_Leave);
			// 
			// txtCurrentSerialNo3
			// 
			resources.ApplyResources(this.txtCurrentSerialNo3, "txtCurrentSerialNo3");
			this.txtCurrentSerialNo3.Name = "txtCurrentSerialNo3";
			this.txtCurrentSerialNo3.Leave += new System.EventHandler(this.txtCurrentSerialNo1_Leave);
			// 
			// txtCurrentSerialNo2
			// 
			resources.ApplyResources(this.txtCurrentSerialNo2, "txtCurrentSerialNo2");
			this.txtCurrentSerialNo2.Name = "txtCurrentSerialNo2";
			this.txtCurrentSerialNo2.Leave += new System.EventHandler(this.txtCurrentSerialNo1_Leave);
			// 
			// txtCurrentSerialNo1
			// 
			resources.ApplyResources(this.txtCurrentSerialNo1, "txtCurrentSerialNo1");
			this.errLicence.SetIconAlignment(this.txtCurrentSerialNo1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtCurrentSerialNo1.IconAlignment"))));
			this.txtCurrentSerialNo1.Name = "txtCurrentSerialNo1";
			this.txtCurrentSerialNo1.Leave += new System.EventHandler(this.txtCurrentSerialNo1_Leave);
			// 
			// txtEmail
			// 
			resources.ApplyResources(this.txtEmail, "txtEmail");
			this.txtEmail.Name = "txtEmail";
			// 
			// txtHarddisk
			// 
			this.txtHarddisk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtHarddisk, "txtHarddisk");
			this.txtHarddisk.Name = "txtHarddisk";
			this.txtHarddisk.ReadOnly = true;
			// 
			// labEmail
			// 
			this.labEmail.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.labEmail, "labEmail");
			this.labEmail.Name = "labEmail";
			this.totLicense.SetToolTip(this.labEmail, resources.GetString("labEmail.ToolTip"));
			// 
			// labHarddisk
			// 
			this.labHarddisk.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.labHarddisk, "labHarddisk");
			this.labHarddisk.Name = "labHarddisk";
			this.totLicense.SetToolTip(this.labHarddisk, resources.GetString("labHarddisk.ToolTip"));
			// 
			// labHarddrive
			// 
			this.labHarddrive.BackColor = System.Drawing.SystemColors.Control;
			this.labHarddrive.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labHarddrive, "labHarddrive");
			this.labHarddrive.Name = "labHarddrive";
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.Image = Hydrocom6.Properties.Resources.cancel;
			this.butCancel.Name = "butCancel";
			this.butCancel.UseVisualStyleBackColor = true;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// errLicence
			// 
			this.errLicence.ContainerControl = this;
			resources.ApplyResources(this.errLicence, "errLicence");
			// 
			// groupBoxPage1
			// 
			this.groupBoxPage1.Controls.Add(this.pictureBoxTip);
			this.groupBoxPage1.Controls.Add(this.labelBlock4);
			this.groupBoxPage1.Controls.Add(this.groupBox1);
			this.groupBoxPage1.Controls.Add(this.labelRegistration);
			this.groupBoxPage1.Controls.Add(this.labelBlock3);
			this.groupBoxPage1.Controls.Add(this.labelBlock2);
			this.groupBoxPage1.Controls.Add(this.labelBlock1);
			this.groupBoxPage1.Controls.Add(this.butCancel);
			this.groupBoxPage1.Controls.Add(this.buttonNext);
			this.groupBoxPage1.Controls.Add(this.buttonRegistration);
			resources.ApplyResources(this.groupBoxPage1, "groupBoxPage1");
			this.groupBoxPage1.Name = "groupBoxPage1";
			this.groupBoxPage1.TabStop = false;
			// 
			// pictureBoxTip
			// 
			this.pictureBoxTip.BackgroundImage = Hydrocom6.Properties.Resources.Warning;
			resources.ApplyResources(this.pictureBoxTip, "pictureBoxTip");
			this.pictureBoxTip.Name = "pictureBoxTip";
			this.pictureBoxTip.TabStop = false;
			// 
			// labelBlock4
			// 
			resources.ApplyResources(this.labelBlock4, "labelBlock4");
			this.labelBlock4.Name = "labelBlock4";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// labelRegistration
			// 
			resources.ApplyResources(this.labelRegistration, "labelRegistration");
			this.labelRegistration.Name = "labelRegistration";
			// 
			// labelBlock3
			// 
			resources.ApplyResources(this.labelBlock3, "labelBlock3");
			this.labelBlock3.Name = "labelBlock3";
			// 
			// labelBlock2
			// 
			resources.ApplyResources(this.labelBlock2, "labelBlock2");
			this.labelBlock2.Name = "labelBlock2";
			// 
			// labelBlock1
			// 
			resources.ApplyResources(this.labelBlock1, "labelBlock1");
			this.labelBlock1.Name = "labelBlock1";
			// 
			// buttonNext
			// 
			resources.ApplyResources(this.buttonNext, "buttonNext");
			this.buttonNext.Image = Hydrocom6.Properties.Resources.MoveRight;
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.UseVisualStyleBackColor = true;
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonRegistration
			// 
			resources.ApplyResources(this.buttonRegistration, "buttonRegistration");
			this.buttonRegistration.Image = Hydrocom6.Properties.Resources.Earth1_16;
			this.buttonRegistration.Name = "buttonRegistration";
			this.buttonRegistration.UseVisualStyleBackColor = true;
			this.buttonRegistration.Click += new System.EventHandler(this.buttonRegistration_Click);
			// 
			// labSerialNo
			// 
			this.labSerialNo.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.labSerialNo, "labSerialNo");
			this.labSerialNo.Name = "labSerialNo";
			this.totLicense.SetToolTip(this.labSerialNo, resources.GetString("labSerialNo.ToolTip"));
			// 
			// labelRquestVia
			// 
			this.labelRquestVia.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.labelRquestVia, "labelRquestVia");
			this.labelRquestVia.Name = "labelRquestVia";
			this.totLicense.SetToolTip(this.labelRquestVia, resources.GetString("labelRquestVia.ToolTip"));
			// 
			// groupBoxPage2
			// 
			this.groupBoxPage2.Controls.Add(this.textBoxDomain);
			this.groupBoxPage2.Controls.Add(this.labelDomain);
			this.groupBoxPage2.Controls.Add(this.groupBox5);
			this.groupBoxPage2.Controls.Add(this.groupBox4);
			this.groupBoxPage2.Controls.Add(this.groupBox3);
			this.groupBoxPage2.Controls.Add(this.groupBox2);
			this.groupBoxPage2.Controls.Add(this.labelCustomerCenter);
			this.groupBoxPage2.Controls.Add(this.buttonExit);
			this.groupBoxPage2.Controls.Add(this.pictureBoxRequestError);
			this.groupBoxPage2.Controls.Add(this.pictureBoxRequestOK);
			this.groupBoxPage2.Controls.Add(this.labelEmailSerialNo);
			this.groupBoxPage2.Controls.Add(this.labSep6);
			this.groupBoxPage2.Controls.Add(this.txtCurrentSerialNo4);
			this.groupBoxPage2.Controls.Add(this.labSep5);
			this.groupBoxPage2.Controls.Add(this.txtCurrentSerialNo1);
			this.groupBoxPage2.Controls.Add(this.labSep4);
			this.groupBoxPage2.Controls.Add(this.txtCurrentSerialNo2);
			this.groupBoxPage2.Controls.Add(this.txtCurrentSerialNo3);
			this.groupBoxPage2.Controls.Add(this.textBoxRequestMessage);
			this.groupBoxPage2.Controls.Add(this.pictureBoxRequest);
			this.groupBoxPage2.Controls.Add(this.radioButtonDruck);
			this.groupBoxPage2.Controls.Add(this.radioButtonEmail);
			this.groupBoxPage2.Controls.Add(this.radioButtonCustomerCenter);
			this.groupBoxPage2.Controls.Add(this.radioButtonOnline);
			this.groupBoxPage2.Controls.Add(this.labelRquestVia);
			this.groupBoxPage2.Controls.Add(this.txtHarddisk);
			this.groupBoxPage2.Controls.Add(this.buttonRequest);
			this.groupBoxPage2.Controls.Add(this.labHarddisk);
			this.groupBoxPage2.Controls.Add(this.labHarddrive);
			this.groupBoxPage2.Controls.Add(this.labSerialNo);
			this.groupBoxPage2.Controls.Add(this.txtEmail);
			this.groupBoxPage2.Controls.Add(this.buttonBack);
			this.groupBoxPage2.Controls.Add(this.labEmail);
			resources.ApplyResources(this.groupBoxPage2, "groupBoxPage2");
			this.groupBoxPage2.Name = "groupBoxPage2";
			this.groupBoxPage2.TabStop = false;
			// 
			// textBoxDomain
			// 
			this.textBoxDomain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.textBoxDomain, "textBoxDomain");
			this.textBoxDomain.Name = "textBoxDomain";
			this.textBoxDomain.ReadOnly = true;
			// 
			// labelDomain
			// 
			this.labelDomain.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.labelDomain, "labelDomain");
			this.labelDomain.Name = "labelDomain";
			this.totLicense.SetToolTip(this.labelDomain, resources.GetString("labelDomain.ToolTip"));
			// 
			// groupBox5
			// 
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// groupBox4
			// 
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// labelCustomerCenter
			// 
			resources.ApplyResources(this.labelCustomerCenter, "labelCustomerCenter");
			this.labelCustomerCenter.Name = "labelCustomerCenter";
			// 
			// buttonExit
			// 
			resources.ApplyResources(this.buttonExit, "buttonExit");
			this.buttonExit.Image = Hydrocom6.Properties.Resources.cancel;
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// pictureBoxRequestError
			// 
			this.pictureBoxRequestError.BackgroundImage = Hydrocom6.Properties.Resources.Warning;
			resources.ApplyResources(this.pictureBoxRequestError, "pictureBoxRequestError");
			this.pictureBoxRequestError.Name = "pictureBoxRequestError";
			this.pictureBoxRequestError.TabStop = false;
			// 
			// pictureBoxRequestOK
			// 
			this.pictureBoxRequestOK.BackgroundImage = Hydrocom6.Properties.Resources.accept;
			resources.ApplyResources(this.pictureBoxRequestOK, "pictureBoxRequestOK");
			this.pictureBoxRequestOK.Name = "pictureBoxRequestOK";
			this.pictureBoxRequestOK.TabStop = false;
			// 
			// labelEmailSerialNo
			// 
			resources.ApplyResources(this.labelEmailSerialNo, "labelEmailSerialNo");
			this.labelEmailSerialNo.Name = "labelEmailSerialNo";
			// 
			// textBoxRequestMessage
			// 
			this.textBoxRequestMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBoxRequestMessage, "textBoxRequestMessage");
			this.textBoxRequestMessage.Name = "textBoxRequestMessage";
			this.textBoxRequestMessage.ReadOnly = true;
			// 
			// pictureBoxRequest
			// 
			resources.ApplyResources(this.pictureBoxRequest, "pictureBoxRequest");
			this.pictureBoxRequest.Image = Hydrocom6.Properties.Resources.Load1_Black;
			this.pictureBoxRequest.Name = "pictureBoxRequest";
			this.pictureBoxRequest.TabStop = false;
			// 
			// radioButtonDruck
			// 
			this.radioButtonDruck.Image = Hydrocom6.Properties.Resources.PDF_Save_16;
			resources.ApplyResources(this.radioButtonDruck, "radioButtonDruck");
			this.radioButtonDruck.Name = "radioButtonDruck";
			this.radioButtonDruck.TabStop = true;
			this.radioButtonDruck.UseVisualStyleBackColor = true;
			// 
			// radioButtonEmail
			// 
			this.radioButtonEmail.Image = Hydrocom6.Properties.Resources.email;
			resources.ApplyResources(this.radioButtonEmail, "radioButtonEmail");
			this.radioButtonEmail.Name = "radioButtonEmail";
			this.radioButtonEmail.TabStop = true;
			this.radioButtonEmail.UseVisualStyleBackColor = true;
			// 
			// radioButtonCustomerCenter
			// 
			this.radioButtonCustomerCenter.Image = Hydrocom6.Properties.Resources.View_weblayout_16;
			resources.ApplyResources(this.radioButtonCustomerCenter, "radioButtonCustomerCenter");
			this.radioButtonCustomerCenter.Name = "radioButtonCustomerCenter";
			this.radioButtonCustomerCenter.TabStop = true;
			this.radioButtonCustomerCenter.UseVisualStyleBackColor = true;
			// 
			// radioButtonOnline
			// 
			this.radioButtonOnline.Image = Hydrocom6.Properties.Resources.Earth1_16;
			resources.ApplyResources(this.radioButtonOnline, "radioButtonOnline");
			this.radioButtonOnline.Name = "radioButtonOnline";
			this.radioButtonOnline.TabStop = true;
			this.radioButtonOnline.UseVisualStyleBackColor = true;
			// 
			// buttonRequest
			// 
			resources.ApplyResources(this.buttonRequest, "buttonRequest");
			this.buttonRequest.Image = Hydrocom6.Properties.Resources.MoveDown;
			this.buttonRequest.Name = "buttonRequest";
			this.buttonRequest.UseVisualStyleBackColor = true;
			this.buttonRequest.Click += new System.EventHandler(this.buttonRequest_Click);
			// 
			// buttonBack
			// 
			resources.ApplyResources(this.buttonBack, "buttonBack");
			this.buttonBack.Image = Hydrocom6.Properties.Resources.MoveLeft;
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.UseVisualStyleBackColor = true;
			this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			// 
			// imageListRequest
			// 
			this.imageListRequest.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.imageListRequest, "imageListRequest");
			this.imageListRequest.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// FrmLicense
			// 
			this.AcceptButton = this.buttonNext;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxPage2);
			this.Controls.Add(this.groupBoxPage1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmLicense";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmLicense_HelpButtonClicked);
			this.Load += new System.EventHandler(this.FrmLicense_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmLicense_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.errLicence)).EndInit();
			this.groupBoxPage1.ResumeLayout(false);
			this.groupBoxPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTip)).EndInit();
			this.groupBoxPage2.ResumeLayout(false);
			this.groupBoxPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRequestError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRequestOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRequest)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Anwendungsdaten lokal halten
		/// <summary>
		/// Hides the progress picture and message box until an online request shows them; the form
		/// icon is set through Utils.
		/// </summary>
		private void FrmLicense_Load(object sender, System.EventArgs e)
		{
			Utils.LoadSpecialIcon(this);
			pictureBoxRequest.Visible = false;
			textBoxRequestMessage.Visible = false;
		}

		/// <summary>
		/// Copies the license values into the controls. The stored serial is split on '-', and only
		/// a result of exactly four parts fills the boxes, for example "AB12-CD34-EF56-GH78"; any
		/// other shape leaves them as they were. A Professional type with no HTLicense.xml in the
		/// settings folder gets " : Trial (…)" appended to the caption, using the first line of
		/// HT_Comlib.dll from that folder.
		/// </summary>
		private void LoadValues()
		{
			txtHarddisk.Text = htl.HardwareID;
			txtEmail.Text = htl.UserMail;
			labHarddrive.Text = htl.Volumename;
			string[] s = htl.AppSerialNumber.Split('-');
			if (s.Length == 4)
			{
				txtCurrentSerialNo1.Text = s[0];
				txtCurrentSerialNo2.Text = s[1];
				txtCurrentSerialNo3.Text = s[2];
				txtCurrentSerialNo4.Text = s[3];
			}
			if(htl.Type == HTLicense.VersionType.Professional)
			{
				if(!System.IO.File.Exists(Hydrocom6.Intern.General.SettingsFolder + "HTLicense.xml"))
				{
					System.IO.StreamReader sr = new System.IO.StreamReader(Hydrocom6.Intern.General.SettingsFolder + "HT_Comlib.dll");
					string vers = sr.ReadLine();
					this.Text = caption + " : Trial (" + vers + ")";
				}
			}

            // Always filled, even without a domain license, because useDomainLicense is only
            // decided when a request is sent.
            textBoxDomain.Text = Environment.UserDomainName;
		}
		
		private void SaveValues()
		{
		}

		/// <summary>
		/// Also wired to buttonExit, which DisplayRequestMessage shows after a successful
		/// activation.
		/// </summary>
		private void butCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		#endregion

		#region Datei laden
		/// <summary>
		/// Lets the user choose an .xml license file, reloads htl from its full path and refreshes
		/// every field through LoadValues.
		/// </summary>
		private void butFile_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog fileDlg = new System.Windows.Forms.OpenFileDialog();
			fileDlg.Filter = "HYDROcom6 License file (*.xml)|*.xml";
			if(fileDlg.ShowDialog() == DialogResult.OK)
			{
				System.IO.FileInfo fi = new System.IO.FileInfo(fileDlg.FileName);
				HTLicense.Load(ref htl,fi.FullName);
				LoadValues();
			}
		}
		#endregion
		#region Anfrage senden via Email
		/// <summary>
		/// Finds a usable mail client before building the mailto request. It reads the default
		/// command of the mailto handler from HKEY_CLASSES_ROOT and accepts the first
		/// double-quote-separated piece that names an existing file, or the whole command if it has
		/// no quotes. A handler pointing at IEXPLORE.EXE is rejected. With no client found it warns
		/// and returns without starting anything.
		/// </summary>
		private void butEmail_Click(object sender, System.EventArgs e)
		{
			try
			{
				RegistryKey regkey;
				bool emailOK = false;
                string emailPath = "";

                regkey = Registry.ClassesRoot.OpenSubKey(@"mailto\shell\open\command");
                if (regkey!= null)
                {
                    string mailkey = regkey.GetValue("").ToString();
                    HTErrorHandler.Writeln("Email key : " + mailkey);
                    if (mailkey.IndexOf('"') >= 0)
                    {
                        string[] s = mailkey.Split('"');
                        for (int i = 0; i <= s.Length - 1; i++)
                        {
                            if (System.IO.File.Exists(s[i]))
                            {
                                emailOK = true;
                                emailPath = s[i];
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (System.IO.File.Exists(mailkey))
                        {
                            emailOK = true;
                            emailPath = mailkey;
                        }
                    }
                    // Last attempt for unquoted commands with arguments: it uppercases the command
                    // and cuts text from one character before the last colon, keeping it only if
                    // File.Exists confirms the result.
                    if (!emailOK)
                    {
                        mailkey = mailkey.ToUpper();
                        int exeIndex = mailkey.LastIndexOf(".EXE");
                        if (exeIndex > 0)
                        {
                            int pos1 = mailkey.LastIndexOf(":");
                            if (pos1 > 0)
                            {
                                emailPath = mailkey.Substring(pos1 - 1, exeIndex + 4);
                                if (System.IO.File.Exists(emailPath))
                                {
                                    emailOK = true;
                                }
                            }
                        }
                    }

                    if (emailPath.ToUpper().Contains("IEXPLORE.EXE"))
                        emailOK = false;

                }
                else
                {
                    HTErrorHandler.Writeln("Email key not exits");
                    emailOK = false;
                }

                // Closed only after the last read of mailkey, and only when the key was opened.
                if (regkey != null)
                    regkey.Close();
				HTErrorHandler.Writeln("Email path : " + emailPath);
				if(!emailOK)
				{
					MessageBox.Show(Hydrocom6.Resources.RExceptions.MailtoMissing,"",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
					return;
				}
				// The body is a '~'-separated record: Request, email, serial, domain or hardware
				// ID, OS version, and DE or EN. Two %0D line breaks and the two localized comment
				// lines follow it.
				string s1 = "license@quarovan.example";
				string s2,s3,s4;
				s2 = txtCurrentSerialNo1.Text + "-" + txtCurrentSerialNo2.Text + "-" + txtCurrentSerialNo3.Text + "-" + txtCurrentSerialNo4.Text;
				s2 = "subject=" + Utils.TextToHtml(Hydrocom6.Resources.RMain.LicenseAccount + " (" + s2 + ")");
				s3 = Utils.TextToHtml("body=Request~" + txtEmail.Text.Trim());
				s3 += "~"; 
                s3 += Utils.TextToHtml(txtCurrentSerialNo1.Text + "-" + txtCurrentSerialNo2.Text + "-" + txtCurrentSerialNo3.Text + "-" + txtCurrentSerialNo4.Text);
                s3 += "~"; 
				s3 += Utils.TextToHtml(useDomainLicense ? textBoxDomain.Text.Trim() : txtHarddisk.Text.Trim());
				s3 += "~";
                s3 += Utils.TextToHtml(Utils.GetOSVersion());
                s3 += "~";
                // Any language other than DE, in any letter case, is reported as EN.
                if (Hydrocom6.Intern.General.Language.ToUpper() == "DE") s3 += "DE"; else s3 += "EN";
				s3 += "~";

				s3 += "%0D"; 
				s3 += "%0D"; 
				s3 += Utils.TextToHtml(Hydrocom6.Resources.RMain.LicenseRequestComent1);
				s3 += "%0D"; 
				s3 += Utils.TextToHtml(Hydrocom6.Resources.RMain.LicenseRequestComent2);				

				// Opens the default mail handler with the subject and body as mailto query fields
				// joined by '&'; any exception on the way ends in the generic mail-client message.
				System.Diagnostics.Process.Start("mailto:" + s1 + "?" + s2 + "&" + s3);
			}
			catch
			{
				MessageBox.Show(Hydrocom6.Resources.RMain.EmailClientError); //Can't start E-Mail client
			}

		}
		#endregion

		/// <summary>
		/// Opens the language-specific CHM from the Help folder when it exists and otherwise the
		/// generic Hydrocom6.chm, with the same topic id in both cases.
		/// </summary>
		private void FrmLicense_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\Help\\Hydrocom6" + Intern.General.Language + ".chm"))
				System.Windows.Forms.Help.ShowHelp (this, "Help\\Hydrocom6.chm",  System.Windows.Forms.HelpNavigator.TopicId, "10041");
			else
				System.Windows.Forms.Help.ShowHelp (this, "Help\\Hydrocom6" + Intern.General.Language + ".chm",  System.Windows.Forms.HelpNavigator.TopicId, "10041");
		}

		/// <summary>
		/// F1 reuses the help-button logic so both entry points open the same topic.
		/// </summary>
		private void FrmLicense_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			FrmLicense_HelpButtonClicked(sender,new System.ComponentModel.CancelEventArgs());				
		}

		private void cobCountry_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Reads contact.ini next to the executable, splits it on '\r' and expects the labels Mail,
		/// Name, Adress, Location and Remarks in that order. At the first line whose label does not
		/// match it returns, and earlier fields keep their values. Each value is the trimmed text
		/// after the first colon.
		/// </summary>
		private void GetContact()
		{
            string appPath = System.Windows.Forms.Application.StartupPath;
            string[] s = null;
			if(!appPath.EndsWith("\\"))
				appPath += "\\";
			if(!System.IO.File.Exists(appPath + "contact.ini"))
				return;
			System.IO.StreamReader sr = new System.IO.StreamReader(appPath + "contact.ini");
			string conText = sr.ReadToEnd();
			sr.Close();
			string[] ss = conText.Split('\r');
			if(ss.Length == 0)
				return;
			for(int i = 0;i < ss.Length;i++)
				ss[i].Replace("\n","");
			if(ss[0].Contains("Mail :"))
			{
				s = ss[0].Split(':');
				contactMail = s[1].Trim();
			}
			else
				return;

			if(ss[1].Contains("Name :"))
			{
				s = ss[1].Split(':');
				contactName = s[1].Trim();
			}
			else
				return;

			if(ss[2].Contains("Adress :"))
			{
				s = ss[2].Split(':');
				contactAdress = s[1].Trim();
			}
			else
				return;

			if(ss[3].Contains("Location :"))
			{
				s = ss[3].Split(':');
				contactLocation = s[1].Trim();
			}
			else
				return;

			if(ss[4].Contains("Remarks :"))
			{
				s = ss[4].Split(':');
				contactRemarks = s[1].Trim();
			}
			else
				return;
		}
		#region Anfrage online

		/// <summary>
		/// Shows only an error box saying online licensing is unavailable.
		/// </summary>
		private void butOnline_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(Hydrocom6.Resources.RExceptions.LicenseOnlineNotAvailable,"",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			return;
		}
		#endregion Anfrage online

		/// <summary>
		/// Opens the registration page in the default browser through the shell.
		/// </summary>
		private void buttonRegistration_Click(object sender, System.EventArgs e)
		{
			//License registration
			string url = "http://customer.quarovan.example/registrierung/";
			System.Diagnostics.Process.Start(url);

		}

		/// <summary>
		/// Switches to page two at page one's position and resets the request state: it hides every
		/// result icon and the message, shows Request and hides Exit. The online route is
		/// preselected when Utils.CheckInternetConnection reports a connection. Otherwise that
		/// route is disabled and the customer portal is preselected.
		/// </summary>
		private void buttonNext_Click(object sender, System.EventArgs e)
		{
			groupBoxPage1.Visible = false;
			groupBoxPage2.Visible = true;
			groupBoxPage2.Location = new System.Drawing.Point(groupBoxPage1.Location.X,groupBoxPage1.Location.Y);
			pictureBoxRequest.Visible = false;
			pictureBoxRequestError.Visible = false;
			pictureBoxRequestOK.Visible = false;
			textBoxRequestMessage.Text = "";
			textBoxRequestMessage.Visible = false;
			buttonRequest.Visible = true;
			buttonExit.Visible = false;
			if(Utils.CheckInternetConnection())
			{
				radioButtonOnline.Enabled = true;
				radioButtonOnline.Checked = true;
			}
			else
			{
				radioButtonOnline.Enabled = false;
                radioButtonCustomerCenter.Checked = true;
            }
		}

		/// <summary>
		/// Only swaps visibility; the inputs on page two and any shown result are kept for the next
		/// visit.
		/// </summary>
		private void buttonBack_Click(object sender, EventArgs e)
		{
			groupBoxPage1.Visible = true;
			groupBoxPage2.Visible = false;
		}

        /// <summary>
        /// Clears earlier results, then validates and dispatches. The four radio buttons share
        /// groupBoxPage2, so at most one of the following branches runs.
        /// </summary>
        private void buttonRequest_Click(object sender, EventArgs e)
        {
            pictureBoxRequest.Visible = false;
            pictureBoxRequestError.Visible = false;
            pictureBoxRequestOK.Visible = false;
            textBoxRequestMessage.Visible = false;
            // A serial is a domain license when characters 2–3 of the first block are "FD" or
            // "PD". For example, "ABFD" gives true and "AB12" gives false. The length test stops
            // Substring from throwing on blocks shorter than four characters.
            useDomainLicense = txtCurrentSerialNo1.Text.Length >= 4 && (txtCurrentSerialNo1.Text.Substring(2, 2) == "FD" || txtCurrentSerialNo1.Text.Substring(2, 2) == "PD");
            // The joined serial must pass htl.Checksum. On failure an error icon is set on the
            // first block and no route runs; on success the icon is cleared with an empty string.
            if (!htl.Checksum(txtCurrentSerialNo1.Text + "-" + txtCurrentSerialNo2.Text + "-" + txtCurrentSerialNo3.Text + "-" + txtCurrentSerialNo4.Text))
            {
                errLicence.SetError(txtCurrentSerialNo1, Hydrocom6.Resources.RMain.WrongChecksum);
                return;
            }
            else
            {
                errLicence.SetError(txtCurrentSerialNo1, "");
            }

            if (radioButtonOnline.Checked)
            {
                pictureBoxRequest.Visible = true;
                textBoxRequestMessage.Visible = true;
                textBoxRequestMessage.Text = Hydrocom6.Resources.RMain.LicenseActivationRuns;
                // Returns at once after starting the worker; the spinner and "running" text stay
                // visible until DisplayRequestMessage replaces them.
                SendOnline();
            }

            if (radioButtonCustomerCenter.Checked)
            {
                string url = "http://customer.quarovan.example/";
                string serialNo = txtCurrentSerialNo1.Text + "-" + txtCurrentSerialNo2.Text + "-" + txtCurrentSerialNo3.Text + "-" + txtCurrentSerialNo4.Text;
                string hardwareId = useDomainLicense ? textBoxDomain.Text : txtHarddisk.Text;
                string email = txtEmail.Text.Replace("@", "%40");
                // Only the exact lowercase "de" picks the German portal page. The '@' in the email
                // is written as %40, while serial and ID go into the query unchanged.
                if (Hydrocom6.Intern.General.Language == "de")
                    url = "https://customer.quarovan.example/de-de/?referer=%2Fde-de%2Flizenzierung%2F&serialNumber=" + serialNo + "&hardwareId=" + hardwareId + "&email=" + email;
                else
                    url = "https://customer.quarovan.example/en-uk/?referer=%2Fen-uk%2Factivate-license%2F&serialNumber=" + serialNo + "&hardwareId=" + hardwareId + "&email=" + email;
                System.Diagnostics.Process.Start(url);
            }
            if (radioButtonEmail.Checked)
            {
                // Reuses the mail route; the arguments are ignored by that handler.
                butEmail_Click(htl, new EventArgs());
            }
            if (radioButtonDruck.Checked)
            {
                PdfLicense();
            }
        }
		#region Online Anfrage

		/// <summary>
		/// Runs the request as a background thread, so an open request does not keep the process
		/// alive on exit. The email text is passed as the start parameter and later written into
		/// the saved license file.
		/// </summary>
		public void SendOnline()
		{
            requestThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(SendOnlineThread));
			requestThread.IsBackground = true;
			requestThread.Start(txtEmail.Text);
		}
		/// <summary>
		/// Builds the license-server URL from the configured server and the form values, then posts
		/// a small fixed body with a 5000 ms timeout. The reply is parsed as XML whose first node
		/// has state, message and license as children 0, 1 and 2. Every outcome sets requestState
		/// and then invokes DisplayRequestMessage with a text.
		/// </summary>
		public void SendOnlineThread(object parameter)
		{
			try
			{
				string serialno = txtCurrentSerialNo1.Text + "-"
					+ txtCurrentSerialNo2.Text + "-"
					+ txtCurrentSerialNo3.Text + "-"
					+ txtCurrentSerialNo4.Text;
				String url = Hydrocom6.Intern.General.Mainoptions.LicenseServer + "?eID=quarovanExternalLicensing";
                url += "&emailAddress=" + txtEmail.Text;
                url += "&hardwareId=" + (useDomainLicense ? textBoxDomain.Text : txtHarddisk.Text);
                url += "&serialNumber=" + serialno;
                url += "&customerComment=-SOFTWARE-";
                url += Utils.GetOSVersion() + "~";
				// These ServicePointManager settings apply to the whole process, so later web
				// requests elsewhere also use TLS 1.2 and 100-continue.
				System.Net.ServicePointManager.Expect100Continue = true;
				System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
				System.Net.HttpWebResponse response;
				System.Xml.XmlDocument document;
				System.Net.HttpWebRequest request;
				System.IO.Stream stream;
				request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
				request.Timeout = 5000;
				request.Method = "POST";
				byte[] arrayRequest = System.Text.Encoding.UTF8.GetBytes("<body></body>");
				request.ContentType = "application/x-www-form-urlencoded";
				request.ContentType = "text/html";
				request.ContentLength = arrayRequest.Length;

				stream = request.GetRequestStream(); 
				stream.Write(arrayRequest,0,arrayRequest.Length);
				stream.Close();
				
				response = (System.Net.HttpWebResponse)request.GetResponse();
				if(request.HaveResponse)
				{
					System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());
					string result;
					result = sr.ReadLine();
					// Joins all reply lines without separators; that is harmless for XML but loses
					// line breaks. An empty reply leaves result null and is raised as an exception
					// below.
					while(result != null && !sr.EndOfStream)
					{
						result += sr.ReadLine();
					}
					if(result == null)
					{
						throw(new System.Exception(Hydrocom6.Resources.RExceptions.LicenseServerUnavailable));
					}

					document = new System.Xml.XmlDocument();
					// Setting the resolver to null stops LoadXml from resolving external DTDs or
					// entities in the server reply.
					document.XmlResolver = null;
					document.LoadXml(result);
					System.Xml.XmlNode xmlTop = document.ChildNodes[0];
					System.Xml.XmlNode xmlState = xmlTop.ChildNodes[0];
					System.Xml.XmlNode xmlMessage = xmlTop.ChildNodes[1];
                    System.Xml.XmlNode xmlLicense = xmlTop.ChildNodes[2];
                    // A state other than "OK" becomes EmailError only for the exact message
                    // "E-Mail not found" and becomes DBError for anything else; in both cases the
                    // server message is passed on.
                    if (xmlState.InnerXml == "OK")
                    {
                        System.Xml.Serialization.XmlSerializer dSerializer = new System.Xml.Serialization.XmlSerializer(typeof(SylaRix.License));
                        System.IO.MemoryStream memStream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(xmlLicense.InnerXml));
                        SylaRix.License license = (SylaRix.License)(dSerializer.Deserialize(memStream));
                        string licenkekey = license.LicenseKey;
                        // The same file whose absence marks a Professional trial in LoadValues.
                        string filePath = Hydrocom6.Intern.General.SettingsFolder + "HTLicense.xml";
                        // Deletes the old file before SaveAsLicenseFile writes the new one in its
                        // place; saveok is not checked, so OK is reported regardless.
                        if (File.Exists(filePath)) File.Delete(filePath);
                        bool saveok = license.SaveAsLicenseFile(filePath,"","",parameter.ToString(),"");
                        requestState = eRquestState.OK;
						// Invoke blocks the worker until the UI thread has run
						// DisplayRequestMessage.
						textBoxRequestMessage.Invoke(this.delegateRequestMessage, new object[]{""});	
					}
					else
					{
                        if (xmlMessage.InnerXml == "E-Mail not found")
                            requestState = eRquestState.EmailError;
                        else
                            requestState = eRquestState.DBError;
                        textBoxRequestMessage.Invoke(this.delegateRequestMessage, new object[]{xmlMessage.InnerXml});
					}
				}
			}
			catch(System.Net.WebException ex)
			{
				requestState = eRquestState.WebError;
				textBoxRequestMessage.Invoke(this.delegateRequestMessage, new object[]{Hydrocom6.Resources.RExceptions.ErrorLicenseRequestWeb + " " + ex.Message});	
			}
			catch(Exception ex)
			{
				requestState = eRquestState.GeneralError;
				textBoxRequestMessage.Invoke(this.delegateRequestMessage, new object[]{ex.Message});	
			}
		}				
		/// <summary>
		/// Runs on the UI thread. It hides all three icons, then shows the matching one at the
		/// spinner's position and builds the final text. OK replaces Request with Exit.
		/// GeneralError and None have no case, so the text is shown unchanged and no icon is
		/// visible.
		/// </summary>
		private void DisplayRequestMessage(string text)
		{
			pictureBoxRequestError.Visible = false;
			pictureBoxRequest.Visible = false;
			pictureBoxRequestOK.Visible = false;
			switch(this.requestState)
			{
				case eRquestState.OK:
					pictureBoxRequestOK.Location = new System.Drawing.Point(pictureBoxRequest.Location.X,pictureBoxRequest.Location.Y);
					pictureBoxRequestOK.Visible = true;
					text = Hydrocom6.Resources.RMain.LicenseActivated;
					buttonRequest.Visible = false;
					buttonExit.Visible = true;
					break;
				case eRquestState.DBError:
					pictureBoxRequestError.Location = new System.Drawing.Point(pictureBoxRequest.Location.X,pictureBoxRequest.Location.Y);
					pictureBoxRequestError.Visible = true;
					text = Hydrocom6.Resources.RExceptions.ErrorLicenseReqeustDB + " " + text;
					break;
				case eRquestState.EmailError:
					pictureBoxRequestError.Location = new System.Drawing.Point(pictureBoxRequest.Location.X,pictureBoxRequest.Location.Y);
					pictureBoxRequestError.Visible = true;
					text = Hydrocom6.Resources.RExceptions.ErrorLicenseRequestMail.Replace(@"#m", txtEmail.Text);
					break;
				case eRquestState.WebError:
					pictureBoxRequestError.Location = new System.Drawing.Point(pictureBoxRequest.Location.X,pictureBoxRequest.Location.Y);
					pictureBoxRequestError.Visible = true;
					text = Hydrocom6.Resources.RExceptions.ErrorLicenseRequestWeb + " " + text;
					break;
			}
			
			textBoxRequestMessage.Text = text;
		}
		#endregion
		/// <summary>
		/// Writes HTLicense.pdf to DefFolder and opens it with the shell's default viewer; any
		/// failure appears in a message box. Labels are drawn at x 0 and values at x 140, and y
		/// starts at 80 and moves by 12 per step. For example: heading at 80, email at 104, serial
		/// at 128, ID at 140, OS at 152 and the recipient heading at 188.
		/// </summary>
		private void PdfLicense()
		{
			PdfSharp.Pdf.PdfDocument document;
			PdfSharp.Pdf.PdfPage page;
			int y,x = 80;
			int indent = 2;
			int posvalue = 140;

			string fileafullName = Hydrocom6.Intern.General.DefFolder + "HTLicense.pdf";

            try
			{
				document = new PdfDocument();
				document.Info.Author = "HYDROcom";
				document.Info.Creator = "HYDROcom";
				document.Info.Title = Hydrocom6.Resources.RMain.LicenseAccount;
				document.Info.CreationDate = DateTime.Now;
				page = document.AddPage();
				page.TrimMargins.All = (XUnit)x;
				XGraphics gfx = XGraphics.FromPdfPage(page);
				XFont font12 = new XFont("Times New Roman", 12, XFontStyleEx.Regular);
				XFont font14 = new XFont("Times New Roman", 14, XFontStyleEx.Regular);

				y = x;
				gfx.DrawString(Hydrocom6.Resources.RMain.YourContactData + " : ", font14, XBrushes.Black, 0, y);
				y = y + 12;
				y = y + 12;
				gfx.DrawString(Hydrocom6.Resources.RMain.EMail + " : ", font12, XBrushes.Black, (double)0, (double)y);
				gfx.DrawString(txtEmail.Text.Trim(), font12, XBrushes.Black, (double)posvalue, (double)y);
				y = y + 12;
				y = y + 12;
				gfx.DrawString(Hydrocom6.Resources.RMain.SerialNumber + " : ", font12, XBrushes.Black, (double)0, (double)y);
				gfx.DrawString(txtCurrentSerialNo1.Text + "-"
					+ txtCurrentSerialNo2.Text + "-"
					+ txtCurrentSerialNo3.Text + "-"
					+ txtCurrentSerialNo4.Text, font12, XBrushes.Black, (double)posvalue, (double)y);
				y = y + 12;
                gfx.DrawString(@"Hardware ID : ", font12, XBrushes.Black, (double)0, (double)y);
				gfx.DrawString((useDomainLicense ? textBoxDomain.Text.Trim() : txtHarddisk.Text.Trim()), font12, XBrushes.Black, (double)posvalue, (double)y);
                y = y + 12;
                gfx.DrawString(@"OS version : ", font12, XBrushes.Black, (double)0, (double)y);
                gfx.DrawString(Utils.GetOSVersion(), font12, XBrushes.Black, (double)posvalue, (double)y);
				y = y + 12;
				y = y + 12;
				y = y + 12;
				gfx.DrawString(Hydrocom6.Resources.RMain.SendRequestTo + " : ", font14, XBrushes.Black, 0, y);
				y = y + 12;
				y = y + 12;
				gfx.DrawString(@"Quarovan GmbH", font12, XBrushes.Black, 0, y);
				y = y + 12;
				gfx.DrawString(@"Sample Street 1", font12, XBrushes.Black, 0, y);
				y = y + 12;
				gfx.DrawString(@"D 00000 Sampletown", font12, XBrushes.Black, 0, y);

				y = y + 12;
				y = y + 12;
				gfx.DrawString(@"Phone : ", font12, XBrushes.Black, 0, y);
				gfx.DrawString(@"+49(0)1234 5678", font12, XBrushes.Black, (double)posvalue, (double)y);
				y = y + 12;
				gfx.DrawString(@"Fax : ", font12, XBrushes.Black, 0, y);
				gfx.DrawString(@"+49(0)1234 5679", font12, XBrushes.Black, (double)posvalue, (double)y);
				y = y + 12;
				gfx.DrawString(Hydrocom6.Resources.RMain.EMail + " : ", font12, XBrushes.Black, 0, y);
				gfx.DrawString(@"license@quarovan.example", font12, XBrushes.Black, (double)posvalue, (double)y);
				XFont font1 = new XFont("Times New Roman", 30, XFontStyleEx.Bold);
				XGraphicsPath xpath = new XGraphicsPath();
				// The watermark path is added last and drawn after a 45° rotation, so the rotation
				// cannot shift the text lines above; the pen uses alpha 120 for a faint light
				// gray.
				xpath.AddString("H Y D R O C O M", font1.FontFamily, XFontStyleEx.Bold, 30, new XPoint(220, 40), XStringFormats.Center);
				XPen pen = new XPen(XColor.FromArgb(120, 211, 211, 211));
				gfx.RotateTransform(45);
				gfx.DrawPath(pen, xpath);

                document.Save(fileafullName);
				document.Close();
				System.Diagnostics.Process.Start(fileafullName);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Shared Leave handler for all four serial boxes; it uppercases the sender's text.
		/// </summary>
		private void txtCurrentSerialNo1_Leave(object sender, System.EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			tb.Text = tb.Text.ToUpper();
		}
	}//--->End of public class FrmLicense : System.Windows.Forms.Form
}
