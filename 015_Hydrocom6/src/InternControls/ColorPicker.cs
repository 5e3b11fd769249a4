/*
 * A user control that lets the user pick a named colour from an owner-drawn combo box, with a
 * bordered panel showing the current choice. ColorLoad fills the list from the attribute values of
 * the Colors XML resource. If that fails, it uses all KnownColor names sorted by brightness
 * instead. System colours are left out, and Transparent goes first when UseTranparent is set.
 * Picking an entry or setting SelectedColor updates the stored colour and the panel, with
 * Transparent shown as white, and a pick made in the combo is passed on through
 * SelectedIndexChanged. Mainoptions.ShowColorName decides whether names are drawn on swatches and
 * on the panel.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml;
using Hydrocom6.Resources;

namespace Hydrocom6.InternControls
{
    public partial class ColorPicker : UserControl
    {
        /// <summary>
        /// Setting this rebuilds the whole list from scratch, so Transparent appears or disappears
        /// at once.
        /// </summary>
        public bool UseTranparent
        {
            get
            {
                return useTranparent;
            }
            set
            {
                useTranparent = value;
                ColorLoad();
            }
        }
        bool useTranparent = false;
        public Color SelectedColor
        {
            get
            {
                return selectedColor;
            }
            // Sets the combo text rather than an index and paints the panel directly. Transparent
            // is shown as a white panel.
            set
            {
                selectedColor = value;
                cobColor.Text = selectedColor.Name;
                if (selectedColor == Color.Transparent)
                    panColor.BackColor = Color.White;
                else
                    panColor.BackColor = selectedColor;
            }
        }
        Color selectedColor = new Color();
        public event EventHandler SelectedIndexChanged;
        public ColorPicker()
        {
            InitializeComponent();
            ColorLoad();
        }

        /// <summary>
        /// Each attribute of the resource root holds one colour name, used in document order
        /// without sorting. Any failure while loading or adding switches to the sorted KnownColor
        /// list.
        /// </summary>
        public void ColorLoad()
        {
            cobColor.Items.Clear();

            string[] liste;
            try
            {
                XmlDocument xD = new XmlDocument();
                xD.LoadXml(Properties.Resources.Colors);
                XmlNode xN = xD.DocumentElement;
                liste = new string[xN.Attributes.Count];
                for (int i = 0; i < xN.Attributes.Count; i++)
                {
                    liste[i] = xN.Attributes[i].Value;
                }

                AddColorsToCombobox(cobColor, liste);
                cobColor.MaxDropDownItems = 25;
            }
            catch
            {
                // The list is cleared again because the first attempt may have added some items
                // before failing.
                liste = Enum.GetNames(typeof(KnownColor));
                cobColor.Items.Clear();
                liste = SortByRGB(liste);
                AddColorsToCombobox(cobColor, liste);
                cobColor.MaxDropDownItems = 25;
            }
        }
        /// <summary>
        /// Accepts a ComboBox or a DataGridViewComboBoxColumn; any other type fails at the cast.
        /// Transparent, when enabled, is added first. After that, each name whose colour is not a
        /// system colour is added, so names such as Control or Window are left out.
        /// </summary>
        private void AddColorsToCombobox(object o, string[] colorlist)
        {
            ComboBox cob = null;
            DataGridViewComboBoxColumn cob1 = null;
            if (o is ComboBox)
                cob = (ComboBox)o;
            else
                cob1 = (DataGridViewComboBoxColumn)o;
            if (useTranparent)
            {
                if (o is ComboBox)
                    cob.Items.Add(Color.Transparent.Name);
                else
                    cob1.Items.Add(Color.Transparent.Name);
            }

          
            foreach (string str in colorlist)
            {
                if (!Color.FromName(str).IsSystemColor)
                {
                    if (o is ComboBox)
                        cob.Items.Add(str);
                    else
                        cob1.Items.Add(str);
                }
            }
          
        }

        /// <summary>
        /// Draws each entry as a swatch inset 2 pixels on every side with a black outline; for
        /// example, a 146 by 21 item gets a 142 by 17 rectangle. Errors while drawing are
        /// swallowed, so a failing item stays blank instead of breaking the paint.
        /// </summary>
        private void ColorDrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {

                ComboBox cmbBox = (ComboBox)sender;
                if (cmbBox.Items.Count == 0)
                    return;
                string s = (string)cmbBox.Items[e.Index];
                Graphics gr = e.Graphics;
                e.DrawBackground();
                Color currentColor = Color.FromName(s);
                Rectangle rect = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2,
                    e.Bounds.Width - 4, e.Bounds.Height - 4);
                gr.FillRectangle(new SolidBrush(currentColor), rect);
                gr.DrawRectangle(Pens.Black, rect);
                // With names hidden, only Transparent gets a text label, because its swatch shows
                // no colour.
                if (!Hydrocom6.Intern.General.Mainoptions.ShowColorName)
                {
                    if (useTranparent && currentColor == Color.Transparent)
                    {
                        gr.DrawString(RMainOptions.Transparent, e.Font, new SolidBrush(e.ForeColor), 4, e.Bounds.Y);
                    }
                }
                else
                {
                    SolidBrush colcolor = new SolidBrush(Color.Black);
                    // The text colour follows the average channel value. Navy (0, 0, 128) averages
                    // 42, which is below 110, so its name is white. Yellow (255, 255, 0) averages
                    // 170, so its name is black.
                    int temp = currentColor.R + currentColor.G + currentColor.B;
                    if (temp / 3 < 110)
                        colcolor = new SolidBrush(Color.White);

                    Font font = new Font(e.Font.FontFamily, 7);
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    gr.DrawString(currentColor.Name,
                        font, colcolor, rect);
                }
                gr.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the colour back from the combo text by name and updates the panel and tooltip. It
        /// then forwards the combo's own sender and arguments to SelectedIndexChanged subscribers.
        /// </summary>
        private void cobColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedColor = Color.FromName(cobColor.Text);
            if (selectedColor == Color.Transparent)
                panColor.BackColor = Color.White;
            else
                panColor.BackColor = selectedColor;
            totColor.SetToolTip(panColor, selectedColor.Name);
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Bubble sort in place, brightest first by R + G + B. Passes repeat until one makes no
        /// swap, so White (765) ends up before Black (0). Equal sums keep their order, and an empty
        /// or one-item array comes back unchanged.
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
        /// Draws the colour name left-aligned and vertically centred on the panel only when
        /// ShowColorName is on. If reading that option throws, the name is drawn anyway.
        /// </summary>
        private void panColor_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (!Hydrocom6.Intern.General.Mainoptions.ShowColorName)
                    return;
            }
            catch
            { }
            Graphics gr = e.Graphics;
            Rectangle r = new Rectangle(0, 0, panColor.Width, panColor.Height);
            SolidBrush colcolor = new SolidBrush(Color.Black);
            // The same average-below-110 rule used for the combo items picks white or black text.
            int temp = selectedColor.R + selectedColor.G + selectedColor.B;
            if (temp / 3 < 110)
                colcolor = new SolidBrush(Color.White);

            Font font = new Font("Arial", 7);
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            gr.DrawString(selectedColor.Name,font,colcolor, r, stringFormat);
        }
    }
}
