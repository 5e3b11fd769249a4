/*
 * A small fixed-border form without a control box that lists named colours in an owner-drawn list
 * box and reports the one picked. The constructor fills the list once from all KnownColor names,
 * sorted brightest first, with the listed system colours and Transparent removed. A click or Enter
 * stores the chosen colour, sets DialogResult to OK and raises OnColorSelected. Escape only hides
 * the form. Setting SelectedColor beforehand highlights the matching entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
namespace Hydrocom6.InternControls
{
    public partial class FrmColorPicker : Form
    {
        public event EventHandler OnColorSelected;
        /// <summary>
        /// Selects the first entry whose text equals the colour's name. If none matches, the stored
        /// colour still changes but the list selection stays as it was.
        /// </summary>
        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                selectedColor = value;
                for (int i = 0; i < listColors.Items.Count; i++)
                {
                    if (selectedColor.Name == listColors.Items[i].ToString())
                    {
                        listColors.SelectedIndex = i;
                        return;
                    }
                }
            }
        }
        Color selectedColor = new System.Drawing.Color();
        ListBox listColors;
        public FrmColorPicker()
        {
            InitializeComponent();
            this.LoadValues();

        }

        /// <summary>
        /// The swatch is inset 1 pixel per side, so a 98 pixel wide item gets a 96 pixel wide
        /// rectangle. The name is drawn only when ShowColorName is on, using the same
        /// white-below-110 average rule; Black averages 0 and gets white text. Transparent never
        /// reaches this list, so it needs no special label here.
        /// </summary>
        private void listColors_DrawItem(object sender, DrawItemEventArgs e)
        {
            ListBox listColors = (ListBox)sender;
            if (listColors.Items.Count == 0)
                return;
            string s = (string)listColors.Items[e.Index];
            Graphics gr = e.Graphics;
            e.DrawBackground();
            Color currentColor = Color.FromName(s);
            Rectangle rect = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1,
                e.Bounds.Width - 2, e.Bounds.Height - 2);
            gr.FillRectangle(new SolidBrush(currentColor), rect);
            gr.DrawRectangle(Pens.Black, rect);
            if (Hydrocom6.Intern.General.Mainoptions.ShowColorName)
            {
                SolidBrush colcolor = new SolidBrush(Color.Black);
                int temp = currentColor.R + currentColor.G + currentColor.B;
                if (temp / 3 < 110)
                    colcolor = new SolidBrush(Color.White);

                Font font = new Font(e.Font.FontFamily, 7);
                // Anti-aliased grid-fit rendering keeps the small 7-point label readable.
                gr.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                gr.DrawString(currentColor.Name,
                    font, colcolor, rect);
            }
            gr.Dispose();
        }
        /// <summary>
        /// Runs once from the constructor; nothing else here reloads the list.
        /// </summary>
        private void LoadValues()
        {
            string[] liste;
            liste = Enum.GetNames(typeof(KnownColor));
            liste = SortByRGB(liste);
            AddColorsToList(listColors, liste);
        }

        /// <summary>
        /// The same brightest-first bubble sort by R + G + B as in ColorPicker. It sorts the passed
        /// array in place and returns it.
        /// </summary>
        private string[] SortByRGB(string[] liste)
        {
            bool finish;
            do
            {
                finish = true;
                for (int i = 0; i < liste.Length - 1; i++)
                {
                    Color c = Color.FromName(liste[i]);
                    int rgb = c.R + c.G + c.B;
                    Color c1 = Color.FromName(liste[i + 1]);
                    int rgb1 = c1.R + c1.G + c1.B;
                    if (rgb < rgb1)
                    {
                        string temp = liste[i];
                        liste[i] = liste[i + 1];
                        liste[i + 1] = temp;
                        finish = false;
                    }
                }
            }
            while (!finish);
            return liste;
        }
        /// <summary>
        /// Always fills the listColors field and clears it first. A name is kept unless its colour
        /// equals one of the system colours listed below or Transparent. Color equality also
        /// compares known-colour identity, not just RGB, so a named colour that only shares RGB
        /// values with a system colour is kept.
        /// </summary>
        private void AddColorsToList(object o, string[] colorlist)
        {
            listColors.Items.Clear();
            foreach (string str in colorlist)
            {

                bool add = true;
                Color c = Color.FromName(str);
                if (c == SystemColors.ActiveBorder ||
                    c == SystemColors.ActiveCaption ||
                    c == SystemColors.ActiveCaptionText ||
                    c == SystemColors.AppWorkspace)
                    add = false;
                if (c == SystemColors.ButtonFace ||
                    c == SystemColors.ButtonHighlight ||
                    c == SystemColors.ButtonShadow ||
                    c == SystemColors.Control)
                    add = false;
                if (c == SystemColors.ControlDark ||
                    c == SystemColors.ControlDarkDark ||
                    c == SystemColors.ControlLight ||
                    c == SystemColors.ControlLightLight)
                    add = false;
                if (c == SystemColors.ControlText ||
                    c == SystemColors.Desktop ||
                    c == SystemColors.GradientActiveCaption ||
                    c == SystemColors.GradientInactiveCaption)
                    add = false;
                if (c == SystemColors.GrayText ||
                    c == SystemColors.Highlight ||
                    c == SystemColors.HighlightText ||
                    c == SystemColors.HotTrack)
                    add = false;
                if (c == SystemColors.InactiveBorder ||
                    c == SystemColors.InactiveCaption ||
                    c == SystemColors.InactiveCaptionText ||
                    c == SystemColors.Info)
                    add = false;
                if (c == SystemColors.InfoText ||
                    c == SystemColors.Menu ||
                    c == SystemColors.MenuBar ||
                    c == SystemColors.MenuHighlight)
                    add = false;
                if (c == SystemColors.MenuText ||
                    c == SystemColors.ScrollBar ||
                    c == SystemColors.Window ||
                    c == SystemColors.WindowFrame)
                    add = false;
                if (c == SystemColors.WindowText)
                    add = false;
                if (c == Color.Transparent)
                    add = false;

                if (add)
                    listColors.Items.Add(str);
            }
        }

        /// <summary>
        /// Does nothing when no entry is selected. Setting DialogResult ends the form when it was
        /// shown with ShowDialog. The colour is stored before OnColorSelected is raised, so
        /// handlers can read SelectedColor.
        /// </summary>
        private void listColors_Click(object sender, EventArgs e)
        {
            if (listColors.SelectedIndex < 0)
                return;
            selectedColor = Color.FromName(listColors.Items[listColors.SelectedIndex].ToString());
            this.DialogResult = DialogResult.OK;
            if (OnColorSelected != null)
                OnColorSelected(this, e);
        }

        /// <summary>
        /// Enter takes the same path as a click. Escape hides the form without changing the
        /// selected colour or DialogResult.
        /// </summary>
        private void listColors_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                listColors_Click(sender, new EventArgs());
            if (e.KeyCode == Keys.Escape)
                this.Hide();
        }
    }
}
