// Half of the calling files (Data, Forms, Intern, Report) name ComboBoxTemplates without a
// using of its namespace, so the namespace is imported for the whole project.
global using Hydrocom6.InternControls;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Solvalia.Common;

namespace Hydrocom6.InternControls
{
    /// <summary>
    /// Items and owner drawing of the colour, width, dash style, symbol and font combos of the
    /// property dialogs. Dash styles and symbols are stored under their names (DashStyle and
    /// ZedGraph SymbolType names) and shown under their RCombo texts.
    /// </summary>
    public static class ComboBoxTemplates
    {
        private static readonly string[] dashStyleNames = { "Solid", "Dash", "Dot", "DashDot", "DashDotDot" };
        private static readonly DashStyle[] dashStyles = { DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot, DashStyle.DashDotDot };
        private static readonly string[] symbolNames = { "None", "Circle", "Square", "Diamond", "Triangle", "TriangleDown", "Star", "Plus", "XCross", "HDash", "VDash" };

        // The texts are read on each call, so they follow the current UI culture.
        private static string[] DashStyleTexts()
        {
            return new string[] { RCombo.Solid, RCombo.Dash, RCombo.Dot, RCombo.DashDot, RCombo.DashDotDot };
        }

        private static string[] SymbolTexts()
        {
            return new string[] { RCombo.None, RCombo.Circle, RCombo.Square, RCombo.Diamond, RCombo.Triangle, RCombo.TriangleDown,
                RCombo.Star, RCombo.Plus, RCombo.XCross, RCombo.HDash, RCombo.VDash };
        }

        #region Color

        public static void ColorDrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                ComboBox cmbBox = (ComboBox)sender;
                if (cmbBox.Items.Count == 0 || e.Index < 0)
                    return;
                string s = cmbBox.GetItemText(cmbBox.Items[e.Index]);
                Graphics gr = e.Graphics;
                e.DrawBackground();
                Color currentColor = Color.FromName(s);
                Rectangle rect = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2,
                    e.Bounds.Width - 4, e.Bounds.Height - 4);
                gr.FillRectangle(new SolidBrush(currentColor), rect);
                gr.DrawRectangle(Pens.Black, rect);
                if (Hydrocom6.Intern.General.Mainoptions.ShowColorName)
                {
                    // Same rule as ColorPicker: white text on dark colours.
                    SolidBrush colcolor = new SolidBrush(Color.Black);
                    if ((currentColor.R + currentColor.G + currentColor.B) / 3 < 110)
                        colcolor = new SolidBrush(Color.White);
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    gr.DrawString(currentColor.Name, new Font(e.Font.FontFamily, 7), colcolor, rect, stringFormat);
                }
            }
            catch
            { }
        }

        public static Color GetColor(ComboBox cob)
        {
            return Color.FromName(cob.Text);
        }

        #endregion

        #region Width

        public static void WidthLoad(ComboBox cob, int min, int max)
        {
            cob.Items.Clear();
            AddWidths(cob.Items, min, max);
        }

        public static void WidthLoad(DataGridViewComboBoxColumn cob, int min, int max)
        {
            cob.Items.Clear();
            AddWidths(cob.Items, min, max);
        }

        private static void AddWidths(IList items, int min, int max)
        {
            for (int i = min; i <= max; i++)
                items.Add(i.ToString());
        }

        /// <summary>
        /// Draws the width number and a line of that width in the given colour and dash style.
        /// </summary>
        public static void WidthDrawItem(object sender, DrawItemEventArgs e, Color color, DashStyle style)
        {
            try
            {
                ComboBox cmbBox = (ComboBox)sender;
                if (e.Index < 0)
                    return;
                string s = cmbBox.GetItemText(cmbBox.Items[e.Index]);
                e.DrawBackground();
                Graphics gr = e.Graphics;
                gr.DrawString(s, e.Font, new SolidBrush(e.ForeColor), e.Bounds.X + 2, e.Bounds.Y);
                float width = Convert.ToSingle(s);
                if (width > 0)
                {
                    Pen pen = new Pen(color, width);
                    pen.DashStyle = style;
                    int y = e.Bounds.Y + e.Bounds.Height / 2;
                    gr.DrawLine(pen, e.Bounds.X + 24, y, e.Bounds.Right - 4, y);
                    pen.Dispose();
                }
                e.DrawFocusRectangle();
            }
            catch
            { }
        }

        #endregion

        #region DashStyle

        public static void DashStyleLoad(ComboBox cob)
        {
            cob.Items.Clear();
            cob.Items.AddRange(DashStyleTexts());
        }

        public static void DashStyleLoad(DataGridViewComboBoxColumn cob)
        {
            cob.Items.Clear();
            cob.Items.AddRange(DashStyleTexts());
        }

        /// <summary>
        /// Draws a line in the dash style of the item.
        /// </summary>
        public static void DashStyleDrawItem(object sender, DrawItemEventArgs e, Color color)
        {
            try
            {
                ComboBox cmbBox = (ComboBox)sender;
                if (e.Index < 0)
                    return;
                string s = cmbBox.GetItemText(cmbBox.Items[e.Index]);
                e.DrawBackground();
                Pen pen = new Pen(color, 2);
                pen.DashStyle = GetDashStyle(GetDashStyleName(s));
                int y = e.Bounds.Y + e.Bounds.Height / 2;
                e.Graphics.DrawLine(pen, e.Bounds.X + 4, y, e.Bounds.Right - 4, y);
                pen.Dispose();
                e.DrawFocusRectangle();
            }
            catch
            { }
        }

        /// <summary>
        /// Dash style of a name as DashStyle.ToString() gives it; unknown names give Solid.
        /// </summary>
        public static DashStyle GetDashStyle(string name)
        {
            int i = Array.IndexOf(dashStyleNames, name);
            return i < 0 ? DashStyle.Solid : dashStyles[i];
        }

        /// <summary>
        /// Dash style of the text shown in the combo.
        /// </summary>
        public static DashStyle GetDashStyle(ComboBox cob)
        {
            return GetDashStyle(GetDashStyleName(cob.Text));
        }

        /// <summary>
        /// Name of the dash style shown as text; unknown texts give "Solid".
        /// </summary>
        public static string GetDashStyleName(string text)
        {
            int i = Array.IndexOf(DashStyleTexts(), text);
            return dashStyleNames[i < 0 ? 0 : i];
        }

        /// <summary>
        /// Text of the dash style as the combo shows it.
        /// </summary>
        public static string GetDashStyleName(DashStyle style)
        {
            return GetDashStyleText(style.ToString());
        }

        /// <summary>
        /// Text of the dash style name; unknown names give the text of Solid.
        /// </summary>
        public static string GetDashStyleText(string name)
        {
            int i = Array.IndexOf(dashStyleNames, name);
            return DashStyleTexts()[i < 0 ? 0 : i];
        }

        #endregion

        #region Symbol

        public static void SymbolLoad(ComboBox cob)
        {
            cob.Items.Clear();
            cob.Items.AddRange(SymbolTexts());
        }

        public static void SymbolLoad(DataGridViewComboBoxColumn cob)
        {
            cob.Items.Clear();
            cob.Items.AddRange(SymbolTexts());
        }

        /// <summary>
        /// Symbol name (Channel.GetSymboltype) of the text shown; unknown texts give "None".
        /// </summary>
        public static string GetSymbolname(string text)
        {
            int i = Array.IndexOf(SymbolTexts(), text);
            return symbolNames[i < 0 ? 0 : i];
        }

        /// <summary>
        /// Text of the symbol name; unknown names give the text of None.
        /// </summary>
        public static string GetSymboltext(string name)
        {
            int i = Array.IndexOf(symbolNames, name);
            return SymbolTexts()[i < 0 ? 0 : i];
        }

        #endregion

        #region Font

        public static void FontLoad(ComboBox cob)
        {
            cob.Items.Clear();
            foreach (FontFamily ff in FontFamily.Families)
                cob.Items.Add(ff.Name);
        }

        /// <summary>
        /// Draws the font name in its own font.
        /// </summary>
        public static void FontDrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                ComboBox cmbBox = (ComboBox)sender;
                if (e.Index < 0)
                    return;
                string s = cmbBox.GetItemText(cmbBox.Items[e.Index]);
                e.DrawBackground();
                Font font = e.Font;
                FontFamily ff = new FontFamily(s);
                if (ff.IsStyleAvailable(FontStyle.Regular))
                    font = new Font(ff, e.Font.Size);
                e.Graphics.DrawString(s, font, new SolidBrush(e.ForeColor), e.Bounds.X + 2, e.Bounds.Y);
                e.DrawFocusRectangle();
            }
            catch
            { }
        }

        public static Font GetFont(ComboBox cob)
        {
            return new Font(cob.Text, cob.Font.Size);
        }

        /// <summary>
        /// Lets the user choose a font, starting from f at the given size.
        /// </summary>
        public static void FontClick(ref Font f, float size)
        {
            FontDialog fd = new FontDialog();
            fd.Font = new Font(f.FontFamily, size, f.Style);
            if (fd.ShowDialog() == DialogResult.OK)
                f = fd.Font;
            fd.Dispose();
        }

        /// <summary>
        /// Lets the user choose a font and its colour.
        /// </summary>
        public static void FontClick(ref Font f, ref Color color)
        {
            FontDialog fd = new FontDialog();
            fd.ShowColor = true;
            fd.Font = f;
            fd.Color = color;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                f = fd.Font;
                color = fd.Color;
            }
            fd.Dispose();
        }

        #endregion

        #region Input

        /// <summary>
        /// True when the text of the combo is one of its items.
        /// </summary>
        public static bool CheckComboInput(object sender)
        {
            ComboBox cob = (ComboBox)sender;
            foreach (object o in cob.Items)
            {
                if (cob.GetItemText(o) == cob.Text)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when the text of the combo is one of its items or the text allowed besides them.
        /// </summary>
        public static bool CheckComboInput(object sender, string allowed)
        {
            if (((ComboBox)sender).Text == allowed)
                return true;
            return CheckComboInput(sender);
        }

        #endregion
    }
}
