/*
 * Shows a splash picture with a progress bar below it, in a borderless tool window that has no
 * taskbar entry. The picture is loaded through Utils when the form loads. The caller drives the
 * bar through MaxValue and Value.
 */
namespace Hydrocom6.Forms
{
    using System;
    using System.Resources;
    using System.Drawing;
    using System.Windows;
    using System.Windows.Forms;
    using Hydrocom6.Resources;
    using Hydrocom6.Intern;


    public class FrmSplashScreen : System.Windows.Forms.Form
    {
        private int maxValue = 100;
        private int value = 0;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpSplash;
        private System.Windows.Forms.ProgressBar prbSplash;
        private System.Windows.Forms.Panel panSplash;

        /// <summary>
        /// Set this before Value; a ProgressBar rejects values above its Maximum.
        /// </summary>
        public int MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = value;
                prbSplash.Maximum = maxValue;
            }
        }

        public int Value
        {
            get { return value; }
            // Refresh repaints the bar immediately instead of waiting for the next paint cycle.
            set
            {
                this.value = value;
                prbSplash.Value = value;
                prbSplash.Refresh();
            }
        }

        public FrmSplashScreen()
        {
            InitializeComponent();
        }

        private void FrmSplashScreen_Load(object sender, System.EventArgs e)
        {
            Utils.LoadSpecialFirstPicture(panSplash);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSplashScreen));

            this.tlpSplash = new System.Windows.Forms.TableLayoutPanel();
            this.prbSplash = new System.Windows.Forms.ProgressBar();
            this.panSplash = new System.Windows.Forms.Panel();
            this.tlpSplash.SuspendLayout();
            this.SuspendLayout();
            
            this.tlpSplash.BackColor = System.Drawing.SystemColors.Desktop;
            resources.ApplyResources(this.tlpSplash, "tlpSplash");
            this.tlpSplash.Controls.Add(this.prbSplash, 0, 1);
            this.tlpSplash.Controls.Add(this.panSplash, 0, 0);
            this.tlpSplash.Name = "tlpSplash";

            resources.ApplyResources(this.prbSplash, "prbSplash");
            this.prbSplash.Name = "prbSplash";

            this.panSplash.BackgroundImage = global::Hydrocom6.Properties.Resources.HYDROCOM6;
            resources.ApplyResources(this.panSplash, "panSplash");
            this.panSplash.Name = "panSplash";
            
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.tlpSplash);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmSplashScreen";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmSplashScreen_Load);
            this.tlpSplash.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
