/*
 * Lets the user pick one program language by clicking flag pictures, whose Tag holds a language
 * code such as "de" or "zh-Hans". On construction, LoadValues highlights the flag whose Tag equals
 * General.Language and shows that language's name in the title. Each click toggles the clicked
 * flag between markerColor and SystemColors.Control and resets every other flag, so at most one
 * flag stays marked. OK writes the marked flag's Tag back to General.Language, while Cancel closes
 * without changing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using Hydrocom6.Intern;

#pragma warning disable IDE1006 // Benennungsstile
    #pragma warning disable IDE1006 // Benennungsstile

namespace Hydrocom6.Forms
{
	public class FrmLanguage : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox grbLanguage;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.PictureBox picTurkey;
        private System.Windows.Forms.PictureBox picFrance;
        private System.Windows.Forms.PictureBox picItaly;
        private System.Windows.Forms.PictureBox picEnglish;
        private System.Windows.Forms.PictureBox picGerman;
        private System.Windows.Forms.PictureBox picSpain;
        private System.Windows.Forms.PictureBox pictureBoxChinese;
        /// <summary>
        /// Background colour that marks the chosen flag; LoadValues, pic_Click and SaveValues all
        /// find the selection by comparing against this colour.
        /// </summary>
        private System.Drawing.Color markerColor = System.Drawing.Color.Orange;

        /// <summary>
        /// Die Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmLanguage()
		{
			InitializeComponent();

            // Title without a language name; LoadValues replaces it only when some flag's Tag
            // matches General.Language.
            this.Text = "Sprache/Language/Lingua/Langage/Lisan/Язык : ";

            LoadValues();
		}

        private void pic_Click(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            // Only a flag showing SystemColors.Control becomes marked; clicking the already marked
            // flag clears it and leaves nothing selected.
            if (c.BackColor == System.Drawing.SystemColors.Control)
                {
                    c.BackColor = markerColor;
                    this.Text = "Sprache/Language/Lingua/Langage/Lisan/Idioma/Язык/中国人 : " + GetLanguage(c);
                }
            else
                {
                    c.BackColor = System.Drawing.SystemColors.Control;
                    this.Text = "Sprache/Language/Lingua/Langage/Lisan/Idioma/Язык/中国人 : ";
                }

            // Resetting every other PictureBox keeps the selection single, e.g. clicking Italy
            // while France is marked unmarks France.
            foreach (Control cc in grbLanguage.Controls)
                {
                    if (cc is PictureBox && cc != c)
                        cc.BackColor = System.Drawing.SystemColors.Control;
                }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // The chosen code reaches General.Language only through this OK path.
            SaveValues();

            this.Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LoadValues()
        {
            foreach (Control c in grbLanguage.Controls)
                {
                    // The null check on Tag runs before ToString; break stops at the first
                    // matching flag.
                    if (c.Tag != null && General.Language == c.Tag.ToString())
                        {
                            c.BackColor = markerColor;
                            this.Text = "Sprache/Language/Lingua/Langage/Lisan/Idioma/Язык/中国人 : " + GetLanguage(c);
                            break;
                        }
                }
        }

        private void SaveValues()
        {
            // Cleared first, so if no flag is marked General.Language ends up as an empty string.
            General.Language = "";

            foreach (Control c in grbLanguage.Controls)
                {
                    if (c.BackColor == markerColor && c.Tag != null)
                        General.Language = c.Tag.ToString();
                }
        }

        /// <summary>
        /// Maps a flag's Tag code to its native display name for the title; a code not listed
        /// returns an empty string. Tag must be non-null, and InitializeComponent sets it on every
        /// flag.
        /// </summary>
        private string GetLanguage(Control c)
        {
            string language = "";
            switch (c.Tag.ToString())
                {
                    case "de":
                        language = "Deutsch";
                        break;

                    case "en":
                        language = "English";
                        break;

                    case "it":
                        language = "Italiano";
                        break;

                    case "fr":
                        language = "Français";
                        break;

                    case "tr":
                        language = "Türkçe";
                        break;

                    case "ru":
                        language = "Pу́сский язы́к";
                        break;

                    case "es":
                        language = "Español";
                        break;

                    case "zh-Hans":
                        language = "中国人";
                        break;
                }
            return language;
        }




		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on explicit disposal, not during
			// finalization.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLanguage));
            this.grbLanguage = new System.Windows.Forms.GroupBox();
            this.pictureBoxChinese = new System.Windows.Forms.PictureBox();
            this.picSpain = new System.Windows.Forms.PictureBox();
            this.picTurkey = new System.Windows.Forms.PictureBox();
            this.picFrance = new System.Windows.Forms.PictureBox();
            this.picItaly = new System.Windows.Forms.PictureBox();
            this.picEnglish = new System.Windows.Forms.PictureBox();
            this.picGerman = new System.Windows.Forms.PictureBox();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.grbLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChinese)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTurkey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFrance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picItaly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnglish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGerman)).BeginInit();
            this.SuspendLayout();
            // 
            // grbLanguage
            // 
            this.grbLanguage.Controls.Add(this.pictureBoxChinese);
            this.grbLanguage.Controls.Add(this.picSpain);
            this.grbLanguage.Controls.Add(this.picTurkey);
            this.grbLanguage.Controls.Add(this.picFrance);
            this.grbLanguage.Controls.Add(this.picItaly);
            this.grbLanguage.Controls.Add(this.picEnglish);
            this.grbLanguage.Controls.Add(this.picGerman);
            this.grbLanguage.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.grbLanguage, "grbLanguage");
            this.grbLanguage.Name = "grbLanguage";
            this.grbLanguage.TabStop = false;
            // 
            // pictureBoxChinese
            // 
            this.pictureBoxChinese.BackgroundImage = global::Hydrocom6.Properties.Resources.China_64;
            resources.ApplyResources(this.pictureBoxChinese, "pictureBoxChinese");
            this.pictureBoxChinese.Name = "pictureBoxChinese";
            this.pictureBoxChinese.TabStop = false;
            this.pictureBoxChinese.Tag = "zh-Hans";
            this.pictureBoxChinese.Click += new System.EventHandler(this.pic_Click);
            // 
            // picSpain
            // 
            this.picSpain.BackgroundImage = global::Hydrocom6.Properties.Resources.Spain_64;
            resources.ApplyResources(this.picSpain, "picSpain");
            this.picSpain.Name = "picSpain";
            this.picSpain.TabStop = false;
            this.picSpain.Tag = "es";
            this.picSpain.Click += new System.EventHandler(this.pic_Click);
            // 
            // picTurkey
            // 
            this.picTurkey.BackgroundImage = global::Hydrocom6.Properties.Resources.Turkey_64;
            resources.ApplyResources(this.picTurkey, "picTurkey");
            this.picTurkey.Name = "picTurkey";
            this.picTurkey.TabStop = false;
            this.picTurkey.Tag = "tr";
            this.picTurkey.Click += new System.EventHandler(this.pic_Click);
            // 
            // picFrance
            //
            this.picFrance.BackgroundImage = global::Hydrocom6.Properties.Resources.France_64;
            resources.ApplyResources(this.picFrance, "picFrance");
            this.picFrance.Name = "picFrance";
            this.picFrance.TabStop = false;
            this.picFrance.Tag = "fr";
            this.picFrance.Click += new System.EventHandler(this.pic_Click);
            // 
            // picItaly
            // 
            this.picItaly.BackgroundImage = global::Hydrocom6.Properties.Resources.Italy_64;
            resources.ApplyResources(this.picItaly, "picItaly");
            this.picItaly.Name = "picItaly";
            this.picItaly.TabStop = false;
            this.picItaly.Tag = "it";
            this.picItaly.Click += new System.EventHandler(this.pic_Click);
            // 
            // picEnglish
            // 
            this.picEnglish.BackColor = System.Drawing.SystemColors.Control;
            this.picEnglish.BackgroundImage = global::Hydrocom6.Properties.Resources.Great_Britain_64;
            resources.ApplyResources(this.picEnglish, "picEnglish");
            this.picEnglish.Name = "picEnglish";
            this.picEnglish.TabStop = false;
            this.picEnglish.Tag = "en";
            this.picEnglish.Click += new System.EventHandler(this.pic_Click);
            // 
            // picGerman
            // 
            this.picGerman.BackColor = System.Drawing.SystemColors.Control;
            this.picGerman.BackgroundImage = global::Hydrocom6.Properties.Resources.Germany_64;
            resources.ApplyResources(this.picGerman, "picGerman");
            this.picGerman.Name = "picGerman";
            this.picGerman.TabStop = false;
            this.picGerman.Tag = "de";
            this.picGerman.Click += new System.EventHandler(this.pic_Click);
            // 
            // butCancel
            // 
            this.butCancel.Image = global::Hydrocom6.Properties.Resources.cancel;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.Image = global::Hydrocom6.Properties.Resources.accept;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // FrmLanguage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.grbLanguage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLanguage";
            this.Tag = "";
            this.TopMost = true;
            this.grbLanguage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChinese)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTurkey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFrance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picItaly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnglish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGerman)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
