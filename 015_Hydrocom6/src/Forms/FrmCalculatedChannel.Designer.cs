namespace Hydrocom6.Forms
{
  partial class FrmCalculatedChannel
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalculatedChannel));
      this.grpAdd = new System.Windows.Forms.GroupBox();
      this.comboBoxUnitItems = new System.Windows.Forms.ComboBox();
      this.cobColor = new Hydrocom6.InternControls.ColorPicker();
      this.txtVariable = new System.Windows.Forms.TextBox();
      this.labColor = new System.Windows.Forms.Label();
      this.labVariable = new System.Windows.Forms.Label();
      this.txtUnit = new System.Windows.Forms.TextBox();
      this.labUnit = new System.Windows.Forms.Label();
      this.txtName = new System.Windows.Forms.TextBox();
      this.labName = new System.Windows.Forms.Label();
      this.txtFormula = new System.Windows.Forms.TextBox();
      this.labFormula = new System.Windows.Forms.Label();
      this.txtChannelvariables = new System.Windows.Forms.TextBox();
      this.labChannelvariables = new System.Windows.Forms.Label();
      this.errCalculate = new System.Windows.Forms.ErrorProvider(this.components);
      this.butCancel = new System.Windows.Forms.Button();
      this.butOK = new System.Windows.Forms.Button();
      this.totCalculatedChannel = new System.Windows.Forms.ToolTip(this.components);
      this.grpAdd.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errCalculate)).BeginInit();
      this.SuspendLayout();
      // 
      // grpAdd
      // 
      resources.ApplyResources(this.grpAdd, "grpAdd");
      this.grpAdd.Controls.Add(this.comboBoxUnitItems);
      this.grpAdd.Controls.Add(this.cobColor);
      this.grpAdd.Controls.Add(this.txtVariable);
      this.grpAdd.Controls.Add(this.labColor);
      this.grpAdd.Controls.Add(this.labVariable);
      this.grpAdd.Controls.Add(this.txtUnit);
      this.grpAdd.Controls.Add(this.labUnit);
      this.grpAdd.Controls.Add(this.txtName);
      this.grpAdd.Controls.Add(this.labName);
      this.grpAdd.Controls.Add(this.txtFormula);
      this.grpAdd.Controls.Add(this.labFormula);
      this.grpAdd.Controls.Add(this.txtChannelvariables);
      this.grpAdd.Controls.Add(this.labChannelvariables);
      this.errCalculate.SetError(this.grpAdd, resources.GetString("grpAdd.Error"));
      this.errCalculate.SetIconAlignment(this.grpAdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpAdd.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.grpAdd, ((int)(resources.GetObject("grpAdd.IconPadding"))));
      this.grpAdd.Name = "grpAdd";
      this.grpAdd.TabStop = false;
      this.totCalculatedChannel.SetToolTip(this.grpAdd, resources.GetString("grpAdd.ToolTip"));
      // 
      // comboBoxUnitItems
      // 
      resources.ApplyResources(this.comboBoxUnitItems, "comboBoxUnitItems");
      this.comboBoxUnitItems.DisplayMember = "Name";
      this.errCalculate.SetError(this.comboBoxUnitItems, resources.GetString("comboBoxUnitItems.Error"));
      this.comboBoxUnitItems.FormattingEnabled = true;
      this.errCalculate.SetIconAlignment(this.comboBoxUnitItems, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxUnitItems.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.comboBoxUnitItems, ((int)(resources.GetObject("comboBoxUnitItems.IconPadding"))));
      this.comboBoxUnitItems.Name = "comboBoxUnitItems";
      this.totCalculatedChannel.SetToolTip(this.comboBoxUnitItems, resources.GetString("comboBoxUnitItems.ToolTip"));
      // 
      // cobColor
      // 
      resources.ApplyResources(this.cobColor, "cobColor");
      this.cobColor.BackColor = System.Drawing.SystemColors.Control;
      this.errCalculate.SetError(this.cobColor, resources.GetString("cobColor.Error"));
      this.errCalculate.SetIconAlignment(this.cobColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cobColor.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.cobColor, ((int)(resources.GetObject("cobColor.IconPadding"))));
      this.cobColor.Name = "cobColor";
      this.cobColor.SelectedColor = System.Drawing.Color.Empty;
      this.totCalculatedChannel.SetToolTip(this.cobColor, resources.GetString("cobColor.ToolTip"));
      this.cobColor.UseTranparent = false;
      // 
      // txtVariable
      // 
      resources.ApplyResources(this.txtVariable, "txtVariable");
      this.errCalculate.SetError(this.txtVariable, resources.GetString("txtVariable.Error"));
      this.errCalculate.SetIconAlignment(this.txtVariable, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtVariable.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.txtVariable, ((int)(resources.GetObject("txtVariable.IconPadding"))));
      this.txtVariable.Name = "txtVariable";
      this.totCalculatedChannel.SetToolTip(this.txtVariable, resources.GetString("txtVariable.ToolTip"));
      this.txtVariable.TextChanged += new System.EventHandler(this.CheckValues);
      // 
      // labColor
      // 
      resources.ApplyResources(this.labColor, "labColor");
      this.labColor.BackColor = System.Drawing.SystemColors.Control;
      this.labColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.errCalculate.SetError(this.labColor, resources.GetString("labColor.Error"));
      this.errCalculate.SetIconAlignment(this.labColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labColor.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.labColor, ((int)(resources.GetObject("labColor.IconPadding"))));
      this.labColor.Name = "labColor";
      this.totCalculatedChannel.SetToolTip(this.labColor, resources.GetString("labColor.ToolTip"));
      // 
      // labVariable
      // 
      resources.ApplyResources(this.labVariable, "labVariable");
      this.labVariable.BackColor = System.Drawing.SystemColors.Control;
      this.labVariable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.errCalculate.SetError(this.labVariable, resources.GetString("labVariable.Error"));
      this.errCalculate.SetIconAlignment(this.labVariable, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labVariable.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.labVariable, ((int)(resources.GetObject("labVariable.IconPadding"))));
      this.labVariable.Name = "labVariable";
      this.totCalculatedChannel.SetToolTip(this.labVariable, resources.GetString("labVariable.ToolTip"));
      // 
      // txtUnit
      // 
      resources.ApplyResources(this.txtUnit, "txtUnit");
      this.errCalculate.SetError(this.txtUnit, resources.GetString("txtUnit.Error"));
      this.errCalculate.SetIconAlignment(this.txtUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtUnit.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.txtUnit, ((int)(resources.GetObject("txtUnit.IconPadding"))));
      this.txtUnit.Name = "txtUnit";
      this.totCalculatedChannel.SetToolTip(this.txtUnit, resources.GetString("txtUnit.ToolTip"));
      // 
      // labUnit
      // 
      resources.ApplyResources(this.labUnit, "labUnit");
      this.labUnit.BackColor = System.Drawing.SystemColors.Control;
      this.labUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.errCalculate.SetError(this.labUnit, resources.GetString("labUnit.Error"));
      this.errCalculate.SetIconAlignment(this.labUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labUnit.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.labUnit, ((int)(resources.GetObject("labUnit.IconPadding"))));
      this.labUnit.Name = "labUnit";
      this.totCalculatedChannel.SetToolTip(this.labUnit, resources.GetString("labUnit.ToolTip"));
      // 
      // txtName
      // 
      resources.ApplyResources(this.txtName, "txtName");
      this.errCalculate.SetError(this.txtName, resources.GetString("txtName.Error"));
      this.errCalculate.SetIconAlignment(this.txtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtName.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.txtName, ((int)(resources.GetObject("txtName.IconPadding"))));
      this.txtName.Name = "txtName";
      this.totCalculatedChannel.SetToolTip(this.txtName, resources.GetString("txtName.ToolTip"));
      this.txtName.TextChanged += new System.EventHandler(this.CheckValues);
      // 
      // labName
      // 
      resources.ApplyResources(this.labName, "labName");
      this.labName.BackColor = System.Drawing.SystemColors.Control;
      this.labName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.errCalculate.SetError(this.labName, resources.GetString("labName.Error"));
      this.errCalculate.SetIconAlignment(this.labName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labName.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.labName, ((int)(resources.GetObject("labName.IconPadding"))));
      this.labName.Name = "labName";
      this.totCalculatedChannel.SetToolTip(this.labName, resources.GetString("labName.ToolTip"));
      // 
      // txtFormula
      // 
      resources.ApplyResources(this.txtFormula, "txtFormula");
      this.errCalculate.SetError(this.txtFormula, resources.GetString("txtFormula.Error"));
      this.errCalculate.SetIconAlignment(this.txtFormula, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtFormula.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.txtFormula, ((int)(resources.GetObject("txtFormula.IconPadding"))));
      this.txtFormula.Name = "txtFormula";
      this.totCalculatedChannel.SetToolTip(this.txtFormula, resources.GetString("txtFormula.ToolTip"));
      this.txtFormula.TextChanged += new System.EventHandler(this.CheckValues);
      // 
      // labFormula
      // 
      resources.ApplyResources(this.labFormula, "labFormula");
      this.labFormula.BackColor = System.Drawing.SystemColors.Control;
      this.labFormula.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.errCalculate.SetError(this.labFormula, resources.GetString("labFormula.Error"));
      this.errCalculate.SetIconAlignment(this.labFormula, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labFormula.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.labFormula, ((int)(resources.GetObject("labFormula.IconPadding"))));
      this.labFormula.Name = "labFormula";
      this.totCalculatedChannel.SetToolTip(this.labFormula, resources.GetString("labFormula.ToolTip"));
      // 
      // txtChannelvariables
      // 
      resources.ApplyResources(this.txtChannelvariables, "txtChannelvariables");
      this.errCalculate.SetError(this.txtChannelvariables, resources.GetString("txtChannelvariables.Error"));
      this.errCalculate.SetIconAlignment(this.txtChannelvariables, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtChannelvariables.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.txtChannelvariables, ((int)(resources.GetObject("txtChannelvariables.IconPadding"))));
      this.txtChannelvariables.Name = "txtChannelvariables";
      this.txtChannelvariables.ReadOnly = true;
      this.txtChannelvariables.TabStop = false;
      this.totCalculatedChannel.SetToolTip(this.txtChannelvariables, resources.GetString("txtChannelvariables.ToolTip"));
      // 
      // labChannelvariables
      // 
      resources.ApplyResources(this.labChannelvariables, "labChannelvariables");
      this.labChannelvariables.BackColor = System.Drawing.SystemColors.Control;
      this.labChannelvariables.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.errCalculate.SetError(this.labChannelvariables, resources.GetString("labChannelvariables.Error"));
      this.errCalculate.SetIconAlignment(this.labChannelvariables, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labChannelvariables.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.labChannelvariables, ((int)(resources.GetObject("labChannelvariables.IconPadding"))));
      this.labChannelvariables.Name = "labChannelvariables";
      this.totCalculatedChannel.SetToolTip(this.labChannelvariables, resources.GetString("labChannelvariables.ToolTip"));
      // 
      // errCalculate
      // 
      this.errCalculate.ContainerControl = this;
      resources.ApplyResources(this.errCalculate, "errCalculate");
      // 
      // butCancel
      // 
      resources.ApplyResources(this.butCancel, "butCancel");
      this.errCalculate.SetError(this.butCancel, resources.GetString("butCancel.Error"));
      this.errCalculate.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
      this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
      this.butCancel.Name = "butCancel";
      this.totCalculatedChannel.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
      this.butCancel.UseVisualStyleBackColor = true;
      this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
      // 
      // butOK
      // 
      resources.ApplyResources(this.butOK, "butOK");
      this.errCalculate.SetError(this.butOK, resources.GetString("butOK.Error"));
      this.errCalculate.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
      this.errCalculate.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
      this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
      this.butOK.Name = "butOK";
      this.totCalculatedChannel.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
      this.butOK.UseVisualStyleBackColor = true;
      this.butOK.Click += new System.EventHandler(this.butOK_Click);
      // 
      // totCalculatedChannel
      // 
      this.totCalculatedChannel.AutoPopDelay = 10000;
      this.totCalculatedChannel.InitialDelay = 500;
      this.totCalculatedChannel.ReshowDelay = 100;
      this.totCalculatedChannel.ShowAlways = true;
      // 
      // FrmCalculatedChannel
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grpAdd);
      this.Controls.Add(this.butCancel);
      this.Controls.Add(this.butOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmCalculatedChannel";
      this.totCalculatedChannel.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmCalculatedChannel_HelpButtonClicked);
      this.Load += new System.EventHandler(this.FrmCalculatedChannel_Load);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmCalculatedChannel_HelpRequested);
      this.grpAdd.ResumeLayout(false);
      this.grpAdd.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errCalculate)).EndInit();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Button butCancel;
    private System.Windows.Forms.Button butOK;
    private System.Windows.Forms.GroupBox grpAdd;
    private System.Windows.Forms.TextBox txtUnit;
    private System.Windows.Forms.Label labUnit;
    private System.Windows.Forms.TextBox txtName;
    private System.Windows.Forms.Label labName;
    private System.Windows.Forms.TextBox txtFormula;
    private System.Windows.Forms.Label labFormula;
    private System.Windows.Forms.TextBox txtChannelvariables;
    private System.Windows.Forms.Label labChannelvariables;
    private System.Windows.Forms.Label labColor;
    private System.Windows.Forms.ErrorProvider errCalculate;
    private System.Windows.Forms.TextBox txtVariable;
    private System.Windows.Forms.Label labVariable;
    private Hydrocom6.InternControls.ColorPicker cobColor;
    private System.Windows.Forms.ToolTip totCalculatedChannel;
    private System.Windows.Forms.ComboBox comboBoxUnitItems;
  }
}
