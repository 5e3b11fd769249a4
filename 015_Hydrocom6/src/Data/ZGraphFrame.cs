/*
 * Draws a semi-transparent rectangle on a ZedGraph pane whose border, fill color and opacity can
 * be saved to and loaded from a default XML layout file. Every place that sets the fill builds it
 * from an opacity and a fill color, with alpha equal to opacity times 2.55. The positioning
 * constructor first loads the saved defaults, then overrides size and position and adds the frame
 * to the pane; Remove takes it out again. Move shifts the frame by the distance between LastPoint
 * and a new point, so LastPoint must be set before dragging starts.
 */
using Hydrocom6.Intern;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using ZedGraph;

namespace Hydrocom6.Data
{
    /// <summary>
    /// Eine Klasse zum zeichen eines Bilderrahmens im ZGraph (Derived from ZedGraph Klasse BoxObj)
    /// </summary>
    public class ZGraphFrame : BoxObj
    {
        /// <summary>
        /// File name appended to General.DefLayoutFolder by Save, Load, ExistsDefaultFile and
        /// DeleteDefaultFile.
        /// </summary>
        internal const string name = "ZFrame.xml";

        /// <summary>
        /// Die Deckkraft des Fensters (0% = transparent, 100% = nicht durchlässig)
        /// </summary>
        public int Opacity
        {
            get { return opacity; }
            set
            {
                if (opacity != value)
                {
                    opacity = value;
                    // Opacity runs 0 to 100 and maps to alpha 0 to 255, so 20 gives alpha 51; a
                    // value above 100 gives alpha above 255, which Color.FromArgb rejects with an
                    // exception.
                    this.Fill = new Fill(Color.FromArgb((int)(this.opacity * 2.55), this.fillColor));
                }
            }
        }
        /// <summary>
        /// Die Füllfarbe des Bilderrahmens
        /// </summary>
        public Color FillColor
        {
            get { return fillColor; }
            set
            {
                // The fill is rebuilt only when the color actually changes, using the current
                // opacity.
                if (fillColor != value)
                {
                    fillColor = value;
                    this.Fill = new Fill(Color.FromArgb((int)(this.opacity * 2.55), this.fillColor));
                }
            }
        }

        /// <summary>
        /// Anchor point for Move; each Move call leaves it equal to the point it was given.
        /// </summary>
        public PointF LastPoint { get => lastPoint; set => lastPoint = value; }

        private int opacity = 20;
        private Color fillColor = Color.Blue;
        private PointF lastPoint;

        /// <summary>
        /// Sets only layer and clipping, leaving border and fill at the BoxObj defaults; Clone()
        /// starts from this.
        /// </summary>
        public ZGraphFrame()
        {
            this.ZOrder = ZOrder.F_BehindGrid;
            this.IsClippedToChartRect = true;
        }
        /// <summary>
        /// Erstellt einen neuen Bildrahmen mit Standardeinstellungen (Farbe = blau, Breite = 2, Deckkraft = 20)
        /// </summary>
        /// <param name="pos">Initialposition</param>
        /// <param name="gPane">Grafikbereich</param>
        public ZGraphFrame(PointD pos, GraphPane gPane)
        {
            this.Border.Color = System.Drawing.Color.Blue;
            this.Border.Width = 2;
            this.Fill = new Fill(Color.FromArgb((int)(this.opacity * 2.55), this.fillColor));

            // Load may replace border, fill color, opacity and Location from the default file, but
            // the lines after it overwrite the size and position, so only the look comes from the
            // file.
            Load();
            // Size is a fifth of each axis maximum; the height is negative, so with a Y maximum of
            // 50 the box extends 10 units down from pos.
            this.Location.Width = gPane.XAxis.Scale.Max * 0.2;
            this.Location.Height = -(gPane.YAxis.Scale.Max * 0.2);
            this.Location.X = pos.X;
            this.Location.Y = pos.Y;
            this.ZOrder = ZOrder.F_BehindGrid;
            this.IsClippedToChartRect = true;
            gPane.GraphObjList.Add(this);
        }

        public override string ToString()
        {
            return Resources.RMain.FrameElement;
        }
        /// <summary>
        /// Erstellt einen neuen ZGraphFrame
        /// </summary>
        /// <returns>neuer ZGraphFrame</returns>
        public ZGraphFrame Clone()
        {
            // The copy gets a fixed blue border of width 2 and the layer E_BehindCurves rather
            // than this frame's settings, and it is not added to any pane.
            ZGraphFrame f = new ZGraphFrame();
            f.Location.X = this.Location.X;
            f.Location.Y = this.Location.Y;
            f.Border.Color = System.Drawing.Color.Blue;
            f.Border.Width = 2;
            f.Location.Width = this.Location.Width;
            f.Location.Height = this.Location.Height;
            f.Fill = new Fill(Color.FromArgb((int)(this.opacity * 2.55), this.fillColor));
            f.ZOrder = ZOrder.E_BehindCurves;
            return f;
        }
        /// <summary>
        /// Klont eine ZGraphFrame und übernimmt Standardeinstellungen
        /// </summary>
        /// <param name="from">Quellrahmen</param>
        public void Clone(ZGraphFrame from)
        {
            this.Location.X = from.Location.X;
            this.Location.Y = from.Location.Y;
            this.Location.Width = from.Location.Width;
            this.Location.Height = from.Location.Height;
            this.Border.Color = from.Border.Color;
            this.Border.Width = from.Border.Width;
            // Layer and clipping of this frame stay as they were; only geometry, border and fill
            // come from the source.
            this.Fill = new Fill(Color.FromArgb((int)(from.opacity * 2.55), from.fillColor));
        }
        /// <summary>
        /// Bewegt den Frame
        /// </summary>
        /// <param name="toPoint">PointD zum verschieben</param>
        public void Move(PointD toPoint)
        {
            // Location is shifted by the distance from lastPoint to toPoint, and lastPoint ends up equal to toPoint.
            double dx = this.lastPoint.X - toPoint.X;
            double dy = this.lastPoint.Y - toPoint.Y;
            // Example: LastPoint (10, 10) and toPoint (13, 8) give dx -3 and dy 2, so the frame
            // moves 3 right and 2 down in Y.
            this.Location.X -= dx;
            this.Location.Y -= dy;
            this.lastPoint.X -= (float)dx;
            this.lastPoint.Y -= (float)dy;
        }

        /// <summary>
        /// Prüft ob die Standardeinstellungsdatei existiert
        /// </summary>
        /// <returns>true, wenn die Datei existiert</returns>
        public bool ExistsDefaultFile()
        {
            if (File.Exists(General.DefLayoutFolder + name)) return true; else return false;
        }
        /// <summary>
        /// Löscht die Standarteinstellungsdatei
        /// </summary>
        public void DeleteDefaultFile()
        {
            // Removes the saved defaults, so new frames fall back to blue, width 2 and opacity 20.
            File.Delete(General.DefLayoutFolder + name);
        }
        /// <summary>
        /// Speichert die Einstellungen in den Änderungsspeicher
        /// </summary>
        /// <returns>true bei Erfolg</returns>
        public bool Save()
        {
            XmlTextWriter xw = null;
            string filename = General.DefLayoutFolder + name;

            // An existing file is deleted before writing; on a write failure the error is shown
            // and false is returned.
            if (File.Exists(filename)) File.Delete(filename);

            try
            {
                // Written as UTF-32 without an XML declaration; Load reads this file back.
                xw = new XmlTextWriter(filename, System.Text.Encoding.UTF32);
                Save(xw);
                xw.Flush();
                xw.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (xw != null) xw.Close();
                HTErrorHandler.Show(ex);
                return false;
            }
        }
        public void Save(XmlTextWriter xw)
        {
            // The attribute order is the contract Load relies on, since Load reads them by index;
            // the decimal separator is written but not read back.
            xw.WriteStartElement("ZFrame");
            xw.WriteAttributeString("BorderColor", this.Border.Color.Name);
            // Width is written with the current culture's number format and parsed with it again
            // in Load, so the file is meant to be read under the same culture.
            xw.WriteAttributeString("BorderWidth", this.Border.Width.ToString());
            xw.WriteAttributeString("FillColor", this.fillColor.Name);
            xw.WriteAttributeString("Opacity", this.opacity.ToString());
            xw.WriteAttributeString("DecimalSeparator", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            ZGraphLocation.Save(xw, this.Location);
            xw.WriteFullEndElement();
        }

        public bool Load()
        {
            string filename = General.DefLayoutFolder + name;
            if (!File.Exists(filename)) return false; else
            {
                // The node read from this reader is what gets parsed; any failure closes the
                // reader, shows the error and returns false.
                XmlReader xr = XmlReader.Create(filename);
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(filename);
                    XmlNode xml = doc.ReadNode(xr);
                    Load(xml);
                    xr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (xr != null) xr.Close();
                    HTErrorHandler.Show(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Any exception is swallowed, so values set before the failing attribute stay and the rest
        /// keep their earlier values.
        /// </summary>
        public void Load(XmlNode xNode)
        {
            try
            {
                // The attributes are read by index in the order Save writes them. Colors
                // round-trip by name, or by ARGB hex value for colors without a name.
                Border.Color = ParseColor(xNode.Attributes[0].Value);
                Border.Width = float.Parse(xNode.Attributes[1].Value);
                fillColor = ParseColor(xNode.Attributes[2].Value);
                opacity = int.Parse(xNode.Attributes[3].Value);
                this.Fill = new Fill(Color.FromArgb((int)(this.opacity * 2.55), this.fillColor));
                // The first child is the location element written by ZGraphLocation.Save.
                XmlNode xnode = xNode.ChildNodes[0];
                this.Location = ZGraphLocation.Load(xnode);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tries the name first; if that is not a known color and the text parses as a hex number,
        /// it is used as a packed ARGB value. Otherwise the FromName result is returned as is.
        /// </summary>
        private static Color ParseColor(string value)
        {
            Color c = Color.FromName(value);
            if (!c.IsKnownColor && int.TryParse(value, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out int argb))
                return Color.FromArgb(argb);
            return c;
        }

        #region Löschen
        /// <summary>
        /// Entfernt den Zeichenrahmen aus der Zeichenfläche
        /// </summary>
        /// <param name="gPane">Grafikbereich</param>
        public void Remove(GraphPane gPane)
        {
            // Only detaches the frame from the pane's object list; the object itself stays usable
            // and can be added again.
            gPane.GraphObjList.Remove(this);
        }

        
        #endregion
    }
}
