namespace Hydrocom6.Forms.ViewerZGraph
{
    partial class FrmLineProperties
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLineProperties));
            this.grpLineProperties = new System.Windows.Forms.GroupBox();
            this.ckhVisibleWithAxis = new System.Windows.Forms.CheckBox();
            this.butDelete = new System.Windows.Forms.Button();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.cobSymbol = new System.Windows.Forms.ComboBox();
            this.cobStyle = new System.Windows.Forms.ComboBox();
            this.cobWidth = new System.Windows.Forms.ComboBox();
            this.chkVisible = new System.Windows.Forms.CheckBox();
            this.labSymbol = new System.Windows.Forms.Label();
            this.labStyle = new System.Windows.Forms.Label();
            this.labWidth = new System.Windows.Forms.Label();
            this.labColor = new System.Windows.Forms.Label();
            this.butSave = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.errLineProperties = new System.Windows.Forms.ErrorProvider(this.components);
            this.totLineProperties = new System.Windows.Forms.ToolTip(this.components);
            this.cobColor = new Hydrocom6.InternControls.ColorPicker();
            this.grpLineProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errLineProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpLineProperties
            // 
            this.grpLineProperties.Controls.Add(this.ckhVisibleWithAxis);
            this.grpLineProperties.Controls.Add(this.butDelete);
            this.grpLineProperties.Controls.Add(this.cobColor);
            this.grpLineProperties.Controls.Add(this.picLine);
            this.grpLineProperties.Controls.Add(this.cobSymbol);
            this.grpLineProperties.Controls.Add(this.cobStyle);
            this.grpLineProperties.Controls.Add(this.cobWidth);
            this.grpLineProperties.Controls.Add(this.chkVisible);
            this.grpLineProperties.Controls.Add(this.labSymbol);
            this.grpLineProperties.Controls.Add(this.labStyle);
            this.grpLineProperties.Controls.Add(this.labWidth);
            this.grpLineProperties.Controls.Add(this.labColor);
            this.grpLineProperties.Controls.Add(this.butSave);
            resources.ApplyResources(this.grpLineProperties, "grpLineProperties");
            this.grpLineProperties.Name = "grpLineProperties";
            this.grpLineProperties.TabStop = false;
            // 
            // ckhVisibleWithAxis
            // 
            resources.ApplyResources(this.ckhVisibleWithAxis, "ckhVisibleWithAxis");
            this.ckhVisibleWithAxis.Name = "ckhVisibleWithAxis";
            this.ckhVisibleWithAxis.UseVisualStyleBackColor = true;
            this.ckhVisibleWithAxis.CheckStateChanged += new System.EventHandler(this.ckhVisibleWithAxis_CheckStateChanged);
            // 
            // butDelete
            // 
            this.butDelete.BackgroundImage = Hydrocom6.Properties.Resources.RecycleBin;
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.Name = "butDelete";
            this.butDelete.UseVisualStyleBackColor = true;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // picLine
            // 
            this.picLine.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.picLine, "picLine");
            this.picLine.Name = "picLine";
            this.picLine.TabStop = false;
            this.picLine.Paint += new System.Windows.Forms.PaintEventHandler(this.picLine_Paint);
            // 
            // cobSymbol
            // 
            this.cobSymbol.FormattingEnabled = true;
            resources.ApplyResources(this.cobSymbol, "cobSymbol");
            this.cobSymbol.Name = "cobSymbol";
            this.cobSymbol.SelectedIndexChanged += new System.EventHandler(this.cobSelected_Index_Changed);
            // 
            // cobStyle
            // 
            this.cobStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cobStyle.FormattingEnabled = true;
            resources.ApplyResources(this.cobStyle, "cobStyle");
            this.cobStyle.Name = "cobStyle";
            this.cobStyle.Validating += new System.ComponentModel.CancelEventHandler(this.cob_Validating);
            this.cobStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobStyle_DrawItem);
            this.cobStyle.SelectedIndexChanged += new System.EventHandler(this.cobSelected_Index_Changed);
            // 
            // cobWidth
            // 
            this.cobWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cobWidth.FormattingEnabled = true;
            resources.ApplyResources(this.cobWidth, "cobWidth");
            this.cobWidth.Name = "cobWidth";
            this.cobWidth.Validating += new System.ComponentModel.CancelEventHandler(this.cob_Validating);
            this.cobWidth.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cobWidth_DrawItem);
            this.cobWidth.SelectedIndexChanged += new System.EventHandler(this.cobSelected_Index_Changed);
            // 
            // chkVisible
            // 
            resources.ApplyResources(this.chkVisible, "chkVisible");
            this.chkVisible.Name = "chkVisible";
            this.chkVisible.UseVisualStyleBackColor = true;
            this.chkVisible.CheckStateChanged += new System.EventHandler(this.chkVisible_CheckStateChanged);
            // 
            // labSymbol
            // 
            this.labSymbol.BackColor = System.Drawing.SystemColors.Control;
            this.labSymbol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labSymbol, "labSymbol");
            this.labSymbol.Name = "labSymbol";
            // 
            // labStyle
            // 
            this.labStyle.BackColor = System.Drawing.SystemColors.Control;
            this.labStyle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labStyle, "labStyle");
            this.labStyle.Name = "labStyle";
            // 
            // labWidth
            // 
            this.labWidth.BackColor = System.Drawing.SystemColors.Control;
            this.labWidth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labWidth, "labWidth");
            this.labWidth.Name = "labWidth";
            // 
            // labColor
            // 
            this.labColor.BackColor = System.Drawing.SystemColors.Control;
            this.labColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labColor, "labColor");
            this.labColor.Name = "labColor";
            // 
            // butSave
            // 
            this.butSave.BackgroundImage = Hydrocom6.Properties.Resources.DefaultSave;
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.Name = "butSave";
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = Hydrocom6.Properties.Resources.cancel;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.Image = Hydrocom6.Properties.Resources.accept;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // errLineProperties
            // 
            this.errLineProperties.ContainerControl = this;
            resources.ApplyResources(this.errLineProperties, "errLineProperties");
            // 
            // cobColor
            // 
            this.cobColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cobColor, "cobColor");
            this.cobColor.MinimumSize = new System.Drawing.Size(50, 21);
            this.cobColor.Name = "cobColor";
            this.cobColor.SelectedColor = System.Drawing.Color.Empty;
            this.cobColor.UseTranparent = false;
            this.cobColor.SelectedIndexChanged += new System.EventHandler(this.cobSelected_Index_Changed);
            // 
            // FrmLineProperties
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.grpLineProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLineProperties";
            this.Load += new System.EventHandler(this.FrmLineProperties_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmLineProperties_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmLineProperties_HelpRequested);
            this.grpLineProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errLineProperties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpLineProperties;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.CheckBox chkVisible;
        private System.Windows.Forms.Label labSymbol;
        private System.Windows.Forms.Label labStyle;
        private System.Windows.Forms.Label labWidth;
        private System.Windows.Forms.Label labColor;
        private System.Windows.Forms.ComboBox cobSymbol;
        private System.Windows.Forms.ComboBox cobStyle;
        private System.Windows.Forms.ComboBox cobWidth;
        private System.Windows.Forms.PictureBox picLine;
        private System.Windows.Forms.ErrorProvider errLineProperties;
        private Hydrocom6.InternControls.ColorPicker cobColor;
        private System.Windows.Forms.Button butDelete;
        private System.Windows.Forms.CheckBox ckhVisibleWithAxis;
        private System.Windows.Forms.ToolTip totLineProperties;
    }
}
