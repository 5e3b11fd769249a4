/*
 * Draws a band-shaped polygon on a ZedGraph pane, with two box markers at its left and right ends.
 * The point array holds noRecords samples twice. Index i holds one edge at the i-th x, and index
 * Length-1-i holds the other edge at the same x, so walking the array traces one edge forward and
 * the other back. The points come from a tab-separated text file, an XML node, a grid, single
 * SetValue calls or Calculate. Calculate builds them from the start/end/scanrate grid, from a
 * channel or from two formulas. After that, SetMarkerPosition refits both markers to the ends of
 * the band. Save and Load(XmlNode) exchange the settings as XML attributes that are matched by
 * position, not by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using ZedGraph;
using Hydrocom6.Intern;



namespace Hydrocom6.Data
{
    /// <summary>
    /// Derives from PolyObj, so the inherited Points, Fill, Border, ZOrder and IsVisible draw the
    /// band. The extra fields describe how the points are produced and are what Save writes out.
    /// </summary>
    public class ZGraphShape : ZedGraph.PolyObj
    {
        #region -- enum EShapeType --

       
        /// <summary>
        /// Typ der Shape
        /// </summary>
        public enum EShapeType { Manual, ByChannel, ByFormula}

        #endregion

        #region -- Properties und Variablen --

        /// <summary>
        /// Graph
        /// </summary>
        private ZedGraph.GraphPane gPane;
        /// <summary>
        /// Set by the pane constructor or this setter. GetName counts the shapes in this pane, so
        /// it needs a value. Clone does not copy it.
        /// </summary>
        public ZedGraph.GraphPane GPane
        {
            get { return gPane; }
            set { gPane = value; }
        }

        /// <summary>
        /// Maßeinheit.
        /// </summary>
        private string unit = "bar";
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        

        /// <summary>
        /// Typ der Shape
        /// </summary>
        private EShapeType shapeType = EShapeType.Manual;
        /// <summary>
        /// Selects the branch that Calculate takes. Manual gives a zero band on the
        /// start/end/scanrate grid. ByChannel follows baseChannel, offset by topRange and
        /// bottomRange. ByFormula evaluates topFormula and bottomFormula at each grid x.
        /// </summary>
        public EShapeType ShapeType
        {
            get { return shapeType; }
            set
            {
                if (value != shapeType)
                    shapeType = value;
            }
        }


        /// <summary>
        /// Anzahl der Records
        /// </summary>
        private int noRecords;
        /// <summary>
        /// Number of x samples, which is half of Points.Length. SetMarkerPosition uses it to find
        /// the last sample of the first edge (noRecords - 1) and the first of the mirrored edge
        /// (noRecords), so it must match the array.
        /// </summary>
        public int NoRecords
        {
            get { return noRecords; }
            set
            {
                if (value != noRecords) 
                    noRecords = value;

            }
        }

        /// <summary>
        /// Marker links
        /// </summary>
        private ZGraphBox leftMarker;
        public ZGraphBox RightMarker
        {
            get { return rightMarker; }
            set { rightMarker = value; }
        }

        /// <summary>
        /// Makrer rechts
        /// </summary>
        private ZGraphBox rightMarker;
        public ZGraphBox LeftMarker
        {
            get { return leftMarker; }
            set { leftMarker = value; }
        }


        /// <summary>
        /// Glätten in % des aktuellen Wertes
        /// </summary>
        private float smooth = 0.25f;
        public float Smooth
        {
            get { return smooth; }
            set
            {
                if (value != smooth) 
                    smooth = value;
            }
        }

        
        /// <summary>
        /// Obere Bereichsgrenze bei Drucksicherheitsbereich.
        /// </summary>
        private float topRange = 1;
        /// <summary>
        /// Added to every channel y for the first edge in the ByChannel case. With the defaults 1
        /// and -1, the band reaches one unit above and one unit below the channel curve.
        /// </summary>
        public float TopRange
        {
            get { return topRange; }
            set { topRange = value; }
        }

        /// <summary>
        /// Untere Bereichsgrenze bei Drucksicherheitsbereich.
        /// </summary>
        private float bottomRange = -1;
        public float BottomRange
        {
            get { return bottomRange; }
            set { bottomRange = value; }
        }

        /// <summary>
        /// Oberes Level Berechnung.
        /// </summary>
        private string topFormula = "";
        /// <summary>
        /// Formula text evaluated for each grid x in the ByFormula case. Its result fills the
        /// index-i edge, and BottomFormula fills the mirrored edge.
        /// </summary>
        public string TopFormula
        {
            get { return topFormula; }
            set { topFormula = value; }
        }



        /// <summary>
        /// Unteres Level Berechnung.
        /// </summary>
        private string bottomFormula = "";
        public string BottomFormula
        {
            get { return bottomFormula; }
            set { bottomFormula = value; }
        }

        /// <summary>
        /// Erster Grenzwert 
        /// </summary>
        private float startpoint = 0;
        /// <summary>
        /// Startpoint, Endpoint and Scanrate define the x grid for Manual and ByFormula. LoadTXT
        /// sets them from the smallest x, the largest x and the smallest x step found in the file.
        /// </summary>
        public float Startpoint
        {
            get { return startpoint; }
            set { startpoint = value; }
        }

         /// <summary>
        /// Letzter Grenzwert.
        /// </summary>
        private float endpoint = 20;
        public float Endpoint
        {
            get { return endpoint; }
            set { endpoint = value; }
        }

        /// <summary>
        /// Abtastrate der Level
        /// </summary>
        private float scanrate = 0.5f;
        public float Scanrate
        {
            get { return scanrate; }
            set { scanrate = value; }
        }

        /// <summary>
        /// Datenbasis. 
        /// </summary>
        private Channel baseChannel = null;
        public Channel BaseChannel
        {
            get { return baseChannel; }
            set { baseChannel = value; }
        }
        
        /// <summary>
        /// Name.
        /// </summary>
        private string name = "Shape";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Shapecolor.
        /// </summary>
        private  Color shapeColor = Color.Red;
        public Color ShapeColor
        {
            get { return shapeColor; }
            set
            {
                if (shapeColor != value)
                {
                    shapeColor = value;
                    // The alpha is the opacity percentage scaled to 0..255 and truncated: the
                    // default 50 gives 127 and 100 gives 255. Above 100 the alpha exceeds 255, and
                    // Color.FromArgb throws.
                    Fill = new Fill(Color.FromArgb((int)(opacity * 2.55), shapeColor));
                    Border.Color = shapeColor;
                }
            }
        }
        
        /// <summary>
        /// Opacity.
        /// </summary>
        private int opacity = 50;
        /// <summary>
        /// Percentage from 0 to 100. Changing it rebuilds only the Fill; the Border keeps the
        /// colour at full alpha.
        /// </summary>
        public int Opacity
        {
            get { return opacity;}
            set
            {
                if (value != opacity)
                {
                    opacity = value;
                    Fill = new Fill(Color.FromArgb((int)(opacity * 2.55), shapeColor));
                }
            }
        }

        /// <summary>
        /// True, Shape in den Vordergrund stellen.
        /// </summary>
        private bool inFront = false;
        public bool InFront
        {
            get { return inFront; }
            set
            {
                if (inFront != value)
                {
                    inFront = value;
                    // A_InFront draws the band over the curves. E_BehindCurves, which the
                    // constructors also set, draws it beneath them.
                    if (inFront)
                        ZOrder = ZOrder.A_InFront;
                    else
                        ZOrder = ZOrder.E_BehindCurves;
                }
            }
        }

        
        /// <summary>
        /// Speichert den voll-qualifizierten Dateinamen.
        /// </summary>
        private string filename = "";
        /// <summary>
        /// Load(string) sets this only after a successful load. Save(string) leaves it unchanged.
        /// </summary>
        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }


        #endregion

        #region -- ctor --

        /// <summary>
        /// Standard-Konstruktor.
        /// </summary>
        public ZGraphShape()
        {
            // Einstellungen.
            Fill = new Fill(Color.FromArgb((int)(opacity * 2.55), shapeColor));
            // The border takes the colour without transparency. IsClippedToChartRect keeps the
            // band inside the chart rectangle.
            Border.Color = shapeColor;
            IsClippedToChartRect = true;
            ZOrder = ZOrder.E_BehindCurves;

            // Boxen erstellen.
            leftMarker = new ZGraphBox(this);
            // This constructor adds neither the shape nor its markers to a pane. Clone starts from
            // it and then replaces both markers.
            rightMarker = new ZGraphBox(this);

        }

        /// <summary>
        /// Konstruktor mit Hinzufügen eines Shapes im Diagramm.
        /// </summary>
        /// <param name="gPane">Diagramm.</param>
        /// <param name="name">Name.</param>
        public ZGraphShape(GraphPane gPane, string name)
        {
            this.name = name;
            this.gPane = gPane;

            // Einstellungen.
            Fill = new Fill(Color.FromArgb((int)(opacity * 2.55), shapeColor));
            Border.Color = shapeColor;
            IsClippedToChartRect = true;
            ZOrder = ZOrder.E_BehindCurves;
            // The shape is added before its markers. Remove takes all three out of the list again.
            gPane.GraphObjList.Add(this);

            // Boxen erstellen.
            leftMarker = new ZGraphBox(this);
            rightMarker = new ZGraphBox(this);
            gPane.GraphObjList.Add(leftMarker);
            gPane.GraphObjList.Add(rightMarker);
        }

        #endregion

        #region -- —— öfffentliche Methode ———— --

    

        public override string ToString()
        { 
            // Returns the same name that Save writes as the Name attribute.
            return name;
         }


        /// <summary>
        /// Lädt ein Shape vom Dateisystem. Datei muss im Expedeter-Format vorliegen.
        /// </summary>
        /// <param name="filename">Name.</param>
        /// <returns>true.</returns>
        public bool Load(string filename)
        {
            // A missing file returns false without a message. Exceptions after this point are
            // shown through HTErrorHandler.Show and also give false.
            if (!File.Exists(filename))
                return false;


            try
            {
                FileInfo fi = new FileInfo(filename);
                // Upper-casing makes the extension check case-insensitive, so .xml and .Xml both
                // take this branch.
                if (fi.Extension.ToUpper() == ".XML")
                {
                    XmlReader reader = XmlReader.Create(filename);
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(filename);

                    // On a reader still in its initial state, ReadNode moves to the first node and
                    // returns it. Load(XmlNode) treats that node as the Shape element written by
                    // Save.
                    XmlNode xNode = xmlDoc.ReadNode(reader);

                    // Daten eintragen.
                    if (Load(xNode))
                    {
                        reader.Close();
                        this.filename = filename;
                        return true;
                    }

                }


                // A .txt file goes through LoadTXT. Any other extension, or an XML node that fails
                // to load, ends in false.
                if (fi.Extension.ToUpper() == ".TXT")
                {
                    if (this.LoadTXT(filename))
                    {
                        this.filename = filename;
                        return true;
                    }
                }

                return false;
            }
            catch (Exception e)
            {
                HTErrorHandler.Show(e);
                return false;
            }
        }


        /// <summary>
        /// Erstellt einen Klon.
        /// </summary>
        /// <returns>Ausgabe.</returns>
        public ZGraphShape Clone()
        {
            // Fields are assigned directly, bypassing the property setters. For that reason the
            // Fill, Border colour and ZOrder are copied explicitly below.
            ZGraphShape zn = new ZGraphShape();

            // Dateneigenschaften.
            zn.baseChannel = this.baseChannel;
            zn.bottomFormula = this.bottomFormula;
            zn.bottomRange = this.bottomRange;
            zn.endpoint = this.endpoint;
            zn.inFront = this.inFront;
            zn.IsClosedFigure = this.IsClosedFigure;
            zn.IsVisible = this.IsVisible;
            zn.name = this.name;
            zn.noRecords = this.noRecords;
            zn.opacity = this.opacity;
            // PointD entries are values, so CopyTo copies the coordinates. Later Move or SetValue
            // calls on the clone change only its own array.
            zn.Points = new PointD[this.Points.Length];
            this.Points.CopyTo( zn.Points, 0);
            zn.scanrate = this.scanrate;
            zn.shapeColor = this.shapeColor;
            zn.shapeType = this.shapeType;
            zn.smooth = this.smooth;
            zn.startpoint = this.startpoint;
            zn.topFormula = this.topFormula;
            zn.topRange = this.topRange;
            zn.unit = this.unit;
            zn.ZOrder = this.ZOrder;
            zn.Fill = this.Fill.Clone();
            zn.Border.Color = this.Border.Color;

            // Rechtsn Marker erstellen.
            zn.rightMarker = new ZGraphBox(zn, rightMarker.Location.X, rightMarker.Location.Y,
                                                    rightMarker.Location.Width, rightMarker.Location.Height,
                                                    rightMarker.Border.Color, rightMarker.Fill.Color);

            // Linken Marker erstellen.
            zn.leftMarker = new ZGraphBox(zn, leftMarker.Location.X, leftMarker.Location.Y,
                                                    leftMarker.Location.Width, leftMarker.Location.Height,
                                                    leftMarker.Border.Color, leftMarker.Fill.Color);

            // Einstellungen.
            zn.IsClippedToChartRect = true;

            return zn;

        }

        /// <summary>
        /// Lädt eine Shape-Datei im Format Txt.
        /// Dateityp muss im Expedeterformat vorliegen.
        /// </summary>
        /// <param name="filename">Name der Datei.</param>
        /// <returns>Erfolgsmeldung.</returns>
        private bool LoadTXT(string filename)
        {
            StreamReader sr = null;
            try
            {
                float max = float.NaN;
                float min = float.NaN;
                float scanrate = float.NaN;
                float x, yMin, yMax;
                string line;
                string[] werte;
                List<string> data = new List<string>();

                // Datei zeilenweise einlesen
                sr = File.OpenText(filename);

                // 1.Zeile: Dateiformat
                line = sr.ReadLine();
                // The first line must split into exactly three tab fields. Its middle field must
                // hold four comma-separated values.
                werte = line.Split('\t');
                if (werte.Length != 3)
                    return false;

                // 2 Zeile Shape-Info
                werte = werte[1].Split(',');
                // The third comma value is an integer colour number. Utils.GetColorByNumber turns
                // it into the shape colour once the data lines are read.
                if (werte.Length != 4)
                    return false;

                // Farbe berechnen.
                int color = System.Int32.Parse(werte[2]);

                // Alle Datenzeilen einlesen
                while (!sr.EndOfStream)
                {
                    // Zeile einlesen
                    line = sr.ReadLine();

                    // Datenzeile splitten, Comma-Zeile kann 2-Zeilig sein, daher überprüfen.
                    werte = line.Split('\t');

                    // Lines with fewer than three tab fields, such as blank or wrapped lines, are
                    // dropped. Kept lines use only their first three fields.
                    if (werte.Length >= 3)
                        data.Add(line);

                }


                sr.Close();

                // Datei zu wenige Zeilen
                if (data.Count < 1)
                    return false;

                // The text format carries no type or opacity, so both are fixed here. The
                // ShapeColor setter rebuilds Fill and Border only when the colour differs from the
                // current one.
                this.shapeType = EShapeType.Manual;
                this.opacity = 50;
                this.ShapeColor = Utils.GetColorByNumber(color);



                // Basisarray erstellen.
                noRecords = data.Count;
                // Two points per data line: SetValue fills index i and its mirror at Length-1-i.
                this.Points = new PointD[data.Count * 2];

                // The file uses '.' as its decimal point. Replacing it with the culture's
                // separator lets Convert.ToSingle parse under the current culture; for example,
                // '2.5' becomes '2,5' under a German culture.
                string seperator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;


                // Werte in Array übertragen.
                for (int i = 0; i < data.Count; i++)
                {
                    // Virtuelle Datenzeile splitten
                    werte = data[i].Split('\t');

                    // Werte .
                    x = Convert.ToSingle(werte[0].Replace(".", seperator));
                    // The third column goes to the index-i edge and the second column to the
                    // mirrored edge, through SetValue's yTop and yBottom parameters.
                    yMin = Convert.ToSingle(werte[2].Replace(".", seperator));
                    yMax = Convert.ToSingle(werte[1].Replace(".", seperator));

                    // Max / Min-Skala.
                    if (float.IsNaN(max))
                        max = x;
                    // min and max start as NaN and take the first x, then track the x range. That
                    // range becomes startpoint and endpoint.
                    if (x > max)
                        max = x;

                    if (float.IsNaN(min))
                        min = x;
                    if (x < min)
                        min = x;

                    // Werte eintragen.
                    SetValue(i, x, yMin, yMax);

                }

                // Rest.
                startpoint = min;
                endpoint = max;
                // The shape name is derived from the file name by Utils.GetFilenameOnly.
                name = Utils.GetFilenameOnly(filename, false);

                // Scanrate errechnen.
                for (int i = 0; i < noRecords - 1; i++)
                {
                    // The scanrate is the smallest absolute gap between consecutive x values of
                    // the first edge. For example, x values 0, 0.5 and 1.5 give gaps of 0.5 and
                    // 1.0, so the result is 0.5. With a single record the loop does not run, and
                    // the value stays NaN.
                    double pt0X = Points[i].X;

                    // Next.
                    if (i < Points.Length - 1)
                    {
                        double pt1X = Points[i + 1].X;

                        if (float.IsNaN(scanrate))
                            scanrate = (float)Math.Abs(pt1X - pt0X);
                        if (Math.Abs(pt1X - pt0X) < scanrate)
                            scanrate = (float)Math.Abs(pt1X - pt0X);



                    }
                }
                // A zero gap, as from a repeated x, becomes 1, because Calculate divides the x
                // range by the scanrate.
                if (scanrate == 0)
                    scanrate = 1;
                // The local variable shadows the field, so only this assignment stores the result.
                this.scanrate = scanrate;


            }
            catch
            {
                // Datei schließen.
                if (sr != null)
                    sr.Close();
            }

            return true;
        }


        /// <summary>
        /// Lädt ein Shape aus einem XML-Knoten.
        /// </summary>
        /// <param name="xNode">Knoten.</param>
        /// <returns>true.</returns>
        public bool Load(XmlNode xNode)
        {

            try
            {

                // Dezimaltrennzeichen einlesen.
                string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                // Numbers use the separator that Save recorded in attribute 16. When that
                // attribute is present, its separator is swapped for the current culture's one
                // before parsing, so a file written with ',' parses where '.' is expected. Without
                // the attribute, both separators are the same and Replace changes nothing.
                string curSep = sep;
                // Attributes are read by position in the order Save writes them. That order is 0
                // Version (ignored), 1 Name, 2 Type, 3 Color, 4 Opacity, 5 Unit, 6 InFront, 7
                // Visible, 8 and 9 the formulas, 10 Start, 11 End, 12 Scanrate, 13 Channel
                // (ignored), 14 and 15 the ranges, and 16 DecimalSeparator.
                if (xNode.Attributes.Count > 16)
                    sep = xNode.Attributes[16].Value;

                // Daten eintragen.
                Name = xNode.Attributes[1].Value;

                string txt = xNode.Attributes[2].Value;
                // A type string that matches none of these cases leaves shapeType unchanged.
                switch (txt)
                {
                    case "Manual":
                        shapeType = EShapeType.Manual;
                        break;
                    case "ByChannel":
                        shapeType = EShapeType.ByChannel;
                        break;
                    case "ByFormula":
                        shapeType = EShapeType.ByFormula;
                        break;
                }

                // Named colours round-trip through Color.Name. Any other colour is written by
                // Color.Name as hexadecimal ARGB, which FromName does not recognise, so the hex
                // parse restores it. HexNumber accepts values above Int32.MaxValue as negative
                // ARGB.
                shapeColor = Color.FromName(xNode.Attributes[3].Value);
                int argb;
                if (!shapeColor.IsKnownColor && Int32.TryParse(xNode.Attributes[3].Value, System.Globalization.NumberStyles.HexNumber, null, out argb))
                    shapeColor = Color.FromArgb(argb);
                // Opacity and InFront go through their setters, which act only on a change. The
                // Fill and Border are rebuilt explicitly below, so the loaded colour applies in
                // every case.
                Opacity = Convert.ToInt32(xNode.Attributes[4].Value);
                unit = xNode.Attributes[5].Value;
                InFront = Convert.ToBoolean(xNode.Attributes[6].Value);
                IsVisible = Convert.ToBoolean(xNode.Attributes[7].Value);
                topFormula = xNode.Attributes[8].Value;
                bottomFormula = xNode.Attributes[9].Value;
                startpoint = Convert.ToSingle(xNode.Attributes[10].Value.Replace(sep, curSep));
                endpoint = Convert.ToSingle(xNode.Attributes[11].Value.Replace(sep, curSep));
                scanrate = Convert.ToSingle(xNode.Attributes[12].Value.Replace(sep, curSep));
                topRange = Convert.ToSingle(xNode.Attributes[14].Value.Replace(sep, curSep));
                bottomRange = Convert.ToSingle(xNode.Attributes[15].Value.Replace(sep, curSep));

                // Punkte lesen.
                XmlNode pointsNode = xNode.ChildNodes[0];
                // Each Point child becomes one array entry in the two-edge layout. noRecords is
                // half the count, rounded down when the count is odd.
                Points = new PointD[pointsNode.ChildNodes.Count];
                noRecords = Points.Length / 2;
                int index = 0;
                foreach (XmlNode pNode in pointsNode.ChildNodes)
                {
                    // x and y are attributes 0 and 1 of each Point element, in the order Save
                    // writes them.
                    Points[index].X = Convert.ToSingle(pNode.Attributes[0].Value.Replace(sep, curSep));
                    Points[index].Y = Convert.ToSingle(pNode.Attributes[1].Value.Replace(sep, curSep));

                    index++;
                }



                Fill = new Fill(Color.FromArgb((int)(opacity * 2.55), shapeColor));
                Border.Color = shapeColor;

                SetMarkerPosition();

            }
            catch (Exception e)
            {
                HTErrorHandler.Show(e);
                return false;
            }

            return true;

        }


        /// <summary>
        /// Speichert dieses Shape mit particular.Shape.dt.Expedeter ab. 
        /// </summary>
        /// <returns>true.</returns>
        /// <param name="xw">Zu überschreibender Datenstrom.</param>
        public bool Save(XmlTextWriter xw)
        {

            try
            {

                // Writes a single Shape element without an XML declaration. The attribute order
                // below is what Load(XmlNode) depends on.
                xw.WriteStartElement("Shape");


                // Header
                xw.WriteAttributeString("Version", Hydrocom6.Intern.General.Versionnumber.ToString());
                xw.WriteAttributeString("Name", this.name);
                xw.WriteAttributeString("Type", this.shapeType.ToString());
                xw.WriteAttributeString("Color", this.shapeColor.Name);
                xw.WriteAttributeString("Opacity", this.opacity.ToString());
                xw.WriteAttributeString("Unit", this.unit);
                xw.WriteAttributeString("InFront", this.inFront.ToString());
                xw.WriteAttributeString("Visible", this.IsVisible.ToString());
                xw.WriteAttributeString("TopFormula", this.topFormula);
                xw.WriteAttributeString("BottomFormula", this.bottomFormula);
                // Numbers are formatted with the current culture. The DecimalSeparator attribute
                // written last records which separator was used.
                xw.WriteAttributeString("Start", this.startpoint.ToString());
                xw.WriteAttributeString("End", this.endpoint.ToString());
                xw.WriteAttributeString("Scanrate", this.scanrate.ToString());

                // The channel is stored as its ToString text, or as empty. Load(XmlNode) skips
                // this attribute, so baseChannel is not restored from the file.
                if (this.baseChannel != null)
                    xw.WriteAttributeString("Channel", this.baseChannel.ToString());
                else
                    xw.WriteAttributeString("Channel", "");

                xw.WriteAttributeString("TopRange", this.topRange.ToString());
                xw.WriteAttributeString("BottomRange", this.bottomRange.ToString());
                xw.WriteAttributeString("DecimalSeparator", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);


                // Data einlesen.
                xw.WriteStartElement("Points");
                // Points of both edges are written in array order, which keeps the mirrored layout
                // unchanged.
                for (int i = 0; i < Points.Length; i++)
                {
                    xw.WriteStartElement("Point");
                    xw.WriteAttributeString("x", Points[i].X.ToString());
                    xw.WriteAttributeString("y", Points[i].Y.ToString());
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();

                // End.
                xw.WriteEndElement();

                return true;
            }

            catch (Exception e)
            {
                HTErrorHandler.Show(e);
                return false;
            }

        }

        /// <summary>
        /// Speichert dieses Shape mit filename ab. 
        /// </summary>
        /// <param name="filename">Ausgabedatei.</param>
        /// <returns>true.</returns>
        public bool Save(string filename)
        {

            XmlTextWriter xw = null;

            // Any existing file is deleted before the writer is created.
            if (System.IO.File.Exists(filename))
                System.IO.File.Delete(filename);


            try
            {
                // The file is written with UTF-32 encoding.
                xw = new XmlTextWriter(filename, System.Text.Encoding.UTF32);

                if (Save(xw))
                {
                    xw.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }

            catch (Exception e)
            {
                // Save(xw) catches its own errors, so this block handles failures in creating or
                // using the writer itself.
                if (xw != null)
                    xw.Close();
                HTErrorHandler.Show(e);
                return false;
            }
        }




        /// <summary>
        /// Erstellt die Punkte für diese Shape anhand einer Tabelle. 
        /// </summary>
        /// <param name="dg"></param>
        public void CreatePointsByTable(DataGridView dg)
        {
            noRecords = dg.Rows.Count;

            this.Points = new PointD[noRecords * 2];

            for (int i = 0; i < noRecords; i++)
            {
                Points[i].X = Convert.ToDouble(dg.Rows[i].Cells[0].Value);
                Points[i].Y = Convert.ToDouble(dg.Rows[i].Cells[1].Value);
                Points[Points.Length - 1 - i].X = Points[i].X;
                Points[Points.Length - 1 - i].Y = Convert.ToDouble(dg.Rows[i].Cells[2].Value);

            }

            SetMarkerPosition();

        }

        /// <summary>
        /// Setzt die Daten eines frei wählbaren Wertes im Array .
        /// </summary>
        /// <param name="index">Punkt in Array.</param>
        /// <param name="x">X-Wert.</param>
        /// <param name="yTop">Y Top-Wert.</param>
        /// <param name="yBottom">Y Bottom-Wert.</param>
        public void SetValue(int index, float x, float yTop, float yBottom)
        {
            try
            {
                // The index must be below noRecords so that the mirror lands in the other half.
                // With 41 samples (82 points), index 3 writes entries 3 and 78.
                this.Points[index].X = x;
                this.Points[index].Y = yTop;
                this.Points[Points.Length - 1 - index].X = x;
                this.Points[Points.Length - 1 - index].Y = yBottom;

                // Markers are refit on every call, so a loop over all records refits them once per
                // record.
                SetMarkerPosition();
            }
            catch (Exception e)
            {
                // Errors, such as an index outside the array, are shown and not rethrown.
                HTErrorHandler.Show(e);
            }
        }

    
        /// <summary>
        /// Löscht dieses Shape. 
        /// </summary>
        /// <param name="gPane">Diagramm.</param>
        public void Remove(GraphPane gPane)
        {
            try
            {
                // Works on the pane passed in, not on gPane. Errors are only logged with Writeln.
                gPane.GraphObjList.Remove(leftMarker);
                gPane.GraphObjList.Remove(rightMarker);
                gPane.GraphObjList.Remove(this);
            }
            catch (Exception e)
            {
                HTErrorHandler.Writeln(e);
            }
        }

        /// <summary>
        /// Ermittelt einen sinnvollen Namen. 
        /// </summary>
        /// <returns>Der Name.</returns>
        public string GetName()
        {
            int n = 0;

            // Counts every ZGraphShape in gPane, including this one if it is already in the list.
            // With this shape and two others on the pane, the name ends in 3. gPane must be set.
            foreach (ZedGraph.GraphObj ggo in gPane.GraphObjList)
            {
                if (ggo is ZGraphShape)
                { 
                    n++;
                }
            }


            name = Hydrocom6.Resources.RMain.Shape + n.ToString();

            return name;
        }


        /// <summary>
        /// Verschiebt die Markierung.
        /// </summary>
        /// <param name="x">Zeitraum.</param>
        /// <param name="y">Druck.</param>
        public void Move(float x, float y)
        {
            for (int i = 0; i < Points.Length; i++)
            {
                // The offsets are subtracted, so a positive x shifts the band toward smaller x
                // values. startpoint and endpoint stay unchanged.
                Points[i].X -= x;
                Points[i].Y -= y;
            }
            SetMarkerPosition();
        }
        

        /// <summary>
        /// Recalculate checkpoints. 
        /// </summary>
        public void Calculate()
        {

            // Any exception is swallowed without a message, leaving the points as far as they were
            // built.
            try
            {

                float length;
                int j;
                VariFormel.VariFormel f, f2;
                VariFormel.VariFormel.Variable variable;
                double erg;

                // Switch Berechnung
                switch (shapeType)
                {
                    case EShapeType.Manual:
                        // Manual: noRecords is the x range divided by the scanrate, truncated,
                        // plus one. Start 0, end 20 and scanrate 0.5 give 41 samples at x = 0,
                        // 0.5, ..., 20 and 82 points. A range of 1 with scanrate 0.3 gives 4
                        // samples up to 0.9. Both edges are set to zero.
                        length = endpoint - startpoint;
                        noRecords = (int)(length / scanrate);
                        noRecords++;
                        this.Points = new PointD[noRecords * 2];
                        for (int i = 0; i < noRecords; i++)
                        {
                            Points[i].X = i * scanrate + startpoint;
                            Points[i].Y = 0;
                            Points[Points.Length - 1 - i].X = Points[i].X;
                            Points[Points.Length - 1 - i].Y = 0;

                        }
                        break;

                    case EShapeType.ByChannel:

                        // Channel vorhanden.
                        if (this.baseChannel == null)
                            return;

                       // Vorhandene Points beginnen bei basechannel anfang.
                        this.baseChannel.FilteredPoints.SetBounds(baseChannel.XValues[0], baseChannel.XValues[baseChannel.XValues.Length - 1], 1000);

                        // Records.
                        noRecords = baseChannel.FilteredPoints.Count;

                        // Neue Points erstellen.
                        this.Points = new PointD[baseChannel.FilteredPoints.Count * 2];

                        // Punkte eintragen.
                        for (int i = 0; i < baseChannel.FilteredPoints.Count; i++)
                        {
                            PointPair pp = baseChannel.FilteredPoints[i];
                            Points[i].X = pp.X;
                            // First edge: channel y plus topRange. With topRange 1, a channel
                            // point (2, 5) becomes (2, 6).
                            Points[i].Y = pp.Y + topRange;
                        }

                        // Index für gespiegeltes Array.
                        j = baseChannel.FilteredPoints.Count;
                        // The second half is filled by walking the channel backwards. Entry count
                        // + k takes channel point count - 1 - k, which is the same mirror as
                        // Length-1-i.
                        for (int i = baseChannel.FilteredPoints.Count - 1; i >= 0; i--)
                        {
                            PointPair pp = baseChannel.FilteredPoints[i];
                            Points[j].X = pp.X;
                            Points[j].Y = pp.Y + bottomRange;
                            j++;
                        }

                        // Original-Beginn zurücksetzen
                        baseChannel.FilteredPoints.SetBounds(baseChannel.XValues[0], 
                                                               baseChannel.XValues[baseChannel.XValues.Length - 1],
                                                               Hydrocom6.Intern.General.Mainoptions.NoFilterPoints);

                        break;

                    case EShapeType.ByFormula:

                        // ByFormula uses the same x grid and record count as Manual.
                        length = endpoint - startpoint;
                        noRecords = (int)(length / scanrate);
                        noRecords++;
                        this.Points = new PointD[noRecords * 2];

                        // Variablen erstellen.
                        f = new VariFormel.VariFormel();
                        f2 = new VariFormel.VariFormel();
                        variable = new VariFormel.VariFormel.Variable("x", 1);

                        // Punkte befüllen.
                        for (int i = 0; i < noRecords; i++)
                        {
                            Points[i].X = i * scanrate + startpoint;
                            // Each x gets a fresh variable named x. Both evaluators get LöschenV
                            // and NeuV with it before Neu writes the formula result to erg:
                            // topFormula for index i and bottomFormula for the mirrored index.
                            variable = new VariFormel.VariFormel.Variable("x", Points[i].X);
                            f.LöschenV();
                            f.NeuV(variable);
                            f.Neu(topFormula, out erg);
                            Points[i].Y = erg;

                            Points[Points.Length - 1 - i].X = Points[i].X;
                            f2.LöschenV();
                            f2.NeuV(variable);
                            f2.Neu(bottomFormula, out erg);
                            Points[Points.Length - 1 - i].Y = erg;


                        }

                        break;

                }

                // Runs for all three types once the points are built, but not after the early
                // return for a missing channel.
                SetMarkerPosition();
            }

            catch ( Exception )
            {
            }
        }

        #endregion

        #region -- —— interne Methoden ———— --

        /// <summary>
        /// Setzt die Größe der Markierungsfelder. 
        /// </summary>
        private void SetMarkerPosition()
        {
            int recordsToCheck = 0;

            // recordsToCheck is 5% of the samples in integer arithmetic. For example, 82 points
            // give 41 * 5 / 100 = 2, and fewer than 20 samples give 0. The method needs at least
            // two samples and noRecords equal to half of Points.Length.
            recordsToCheck = Points.Length/2 *5/100;

            // Box links.
            leftMarker.Location.X = Points[0].X;
            leftMarker.Location.Y = Points[0].Y;
            // Left box: X is the first sample's x, and the width reaches to sample 1 +
            // recordsToCheck (1.5 for 41 samples at step 0.5). The height is the mirrored edge
            // minus the first edge at the first x, and Y takes the larger of those two values.
            leftMarker.Location.Width = Points[1 + recordsToCheck].X - Points[0].X;
            leftMarker.Location.Height = Points[Points.Length - 1].Y - Points[0].Y;
            if (Points[Points.Length - 1 ].Y > Points[0].Y)
                leftMarker.Location.Y = Points[Points.Length - 1 ].Y;

            // Box rechts.
            rightMarker.Location.X = Points[noRecords - 2 - recordsToCheck].X;
            // Right box: X is sample noRecords - 2 - recordsToCheck, and the width is that x minus
            // the last sample's x; for x = 0..20 at step 0.5 that is 18.5 - 20 = -1.5. The height
            // is the first edge minus the mirrored edge at the last x (indices noRecords - 1 and
            // noRecords), and Y again takes the larger value.
            rightMarker.Location.Y = Points[noRecords - 1].Y;
            rightMarker.Location.Width = Points[noRecords - 2 - recordsToCheck].X - Points[noRecords - 1].X;
            rightMarker.Location.Height = Points[noRecords - 1].Y - Points[noRecords].Y;
            if (Points[noRecords - 1].Y < Points[noRecords].Y)
                rightMarker.Location.Y = Points[noRecords].Y;

        }

        #endregion
    }
}
