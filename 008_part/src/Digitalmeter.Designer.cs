using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

public partial class Digitalmeter: System.Windows.Forms.UserControl
{
	//UserControl überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
	[System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	//Wird vom Windows Form-Designer benötigt.
	private System.ComponentModel.IContainer components;

	//Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
	//Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
	//Das Bearbeiten mit dem Code-Editor ist nicht möglich.
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.totDigitalmeter = new System.Windows.Forms.ToolTip(this.components);
		this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
		this.panTitle = new System.Windows.Forms.Panel();
		this.tlpValues = new System.Windows.Forms.TableLayoutPanel();
		this.panMax = new System.Windows.Forms.Panel();
		this.panMin = new System.Windows.Forms.Panel();
		this.panValue = new System.Windows.Forms.Panel();
		this.tlpMain.SuspendLayout();
		this.tlpValues.SuspendLayout();
		this.SuspendLayout();
		//
		//tlpMain
		//
		this.tlpMain.BackColor = System.Drawing.Color.Black;
		this.tlpMain.ColumnCount = 1;
		this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
		this.tlpMain.Controls.Add(this.panTitle, 0, 1);
		this.tlpMain.Controls.Add(this.tlpValues, 0, 0);
		this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tlpMain.Location = new System.Drawing.Point(3, 3);
		this.tlpMain.Name = "tlpMain";
		this.tlpMain.RowCount = 2;
		this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80f));
		this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20f));
		this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		this.tlpMain.Size = new System.Drawing.Size(206, 157);
		this.tlpMain.TabIndex = 0;
		//
		//panTitle
		//
		this.panTitle.BackColor = System.Drawing.Color.Black;
		this.panTitle.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panTitle.Location = new System.Drawing.Point(0, 128);
		this.panTitle.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
		this.panTitle.Name = "panTitle";
		this.panTitle.Size = new System.Drawing.Size(206, 29);
		this.panTitle.TabIndex = 3;
		this.panTitle.DoubleClick += new System.EventHandler(this.Digitalmeter_DoubleClick);
		this.panTitle.MouseLeave += new System.EventHandler(this.Digitalmeter_Leave);
		this.panTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.panTitle_Paint);
		this.panTitle.MouseEnter += new System.EventHandler(this.Digitalmeter_Enter);
		//
		//tlpValues
		//
		this.tlpValues.BackColor = System.Drawing.Color.White;
		this.tlpValues.ColumnCount = 1;
		this.tlpValues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
		this.tlpValues.Controls.Add(this.panMax, 0, 2);
		this.tlpValues.Controls.Add(this.panMin, 0, 0);
		this.tlpValues.Controls.Add(this.panValue, 0, 1);
		this.tlpValues.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tlpValues.Location = new System.Drawing.Point(0, 0);
		this.tlpValues.Margin = new System.Windows.Forms.Padding(0);
		this.tlpValues.Name = "tlpValues";
		this.tlpValues.RowCount = 3;
		this.tlpValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0f));
		this.tlpValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
		this.tlpValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0f));
		this.tlpValues.Size = new System.Drawing.Size(206, 125);
		this.tlpValues.TabIndex = 0;
		//
		//panMax
		//
		this.panMax.BackColor = System.Drawing.Color.Black;
		this.panMax.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panMax.Location = new System.Drawing.Point(0, 125);
		this.panMax.Margin = new System.Windows.Forms.Padding(0);
		this.panMax.Name = "panMax";
		this.panMax.Size = new System.Drawing.Size(206, 1);
		this.panMax.TabIndex = 2;
		this.panMax.DoubleClick += new System.EventHandler(this.Digitalmeter_DoubleClick);
		this.panMax.MouseLeave += new System.EventHandler(this.Digitalmeter_Leave);
		this.panMax.Paint += new System.Windows.Forms.PaintEventHandler(this.panMax_Paint);
		this.panMax.MouseEnter += new System.EventHandler(this.Digitalmeter_Enter);
		//
		//panMin
		//
		this.panMin.BackColor = System.Drawing.Color.Black;
		this.panMin.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panMin.Location = new System.Drawing.Point(0, 0);
		this.panMin.Margin = new System.Windows.Forms.Padding(0);
		this.panMin.Name = "panMin";
		this.panMin.Size = new System.Drawing.Size(206, 1);
		this.panMin.TabIndex = 0;
		this.panMin.DoubleClick += new System.EventHandler(this.Digitalmeter_DoubleClick);
		this.panMin.MouseLeave += new System.EventHandler(this.Digitalmeter_Leave);
		this.panMin.Paint += new System.Windows.Forms.PaintEventHandler(this.panMin_Paint);
		this.panMin.MouseEnter += new System.EventHandler(this.Digitalmeter_Enter);
		//
		//panValue
		//
		this.panValue.AutoSize = true;
		this.panValue.BackColor = System.Drawing.Color.Black;
		this.panValue.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panValue.Location = new System.Drawing.Point(0, 0);
		this.panValue.Margin = new System.Windows.Forms.Padding(0);
		this.panValue.Name = "panValue";
		this.panValue.Size = new System.Drawing.Size(206, 125);
		this.panValue.TabIndex = 1;
		this.panValue.DoubleClick += new System.EventHandler(this.Digitalmeter_DoubleClick);
		this.panValue.MouseLeave += new System.EventHandler(this.Digitalmeter_Leave);
		this.panValue.Paint += new System.Windows.Forms.PaintEventHandler(this.panValue_Paint);
		this.panValue.MouseEnter += new System.EventHandler(this.Digitalmeter_Enter);
		//
		//Digitalmeter
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.Black;
		this.Controls.Add(this.tlpMain);
		this.Cursor = System.Windows.Forms.Cursors.Hand;
		this.DoubleBuffered = true;
		this.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.ForeColor = System.Drawing.Color.Gold;
		this.MinimumSize = new System.Drawing.Size(5, 5);
		this.Name = "Digitalmeter";
		this.Padding = new System.Windows.Forms.Padding(3);
		this.Size = new System.Drawing.Size(212, 163);
		this.FontChanged += new System.EventHandler(this.Digitalmeter_FontChanged);
		this.Resize += new System.EventHandler(this.Digitalmeter_Resize);
		this.tlpMain.ResumeLayout(false);
		this.tlpValues.ResumeLayout(false);
		this.tlpValues.PerformLayout();
		this.ResumeLayout(false);
	}
	private System.Windows.Forms.ToolTip totDigitalmeter;
	private System.Windows.Forms.TableLayoutPanel tlpMain;
	private System.Windows.Forms.TableLayoutPanel tlpValues;
	private System.Windows.Forms.Panel panMin;
	private System.Windows.Forms.Panel panMax;
	private System.Windows.Forms.Panel panValue;
	private System.Windows.Forms.Panel panTitle;
}
