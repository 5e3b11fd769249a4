/*
 * Holds the settings of one table (its name, source file, a list of rows that each carry a header,
 * a formula and a decimal count, and a set of display flags) and moves them to and from disk. Load
 * reads the file's first two bytes and hands the file to either an XML reader or a fixed-width
 * binary reader with two record layouts. Both readers append rows to TableRows and report their
 * errors through HTErrorHandler. Save writes the XML form, and Load(XmlNode) reads it back by
 * attribute position, so the attribute order in Save(XmlTextWriter) and the indices in
 * Load(XmlNode) must change together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;



namespace Hydrocom6.Data
{
    /// <summary>
    /// Marked Serializable, so every field below, including the Channel list and the Tablerow list,
    /// takes part in binary serialization.
    /// </summary>
    [Serializable]
    public class Tabledefinition
    {
        private bool isFrame;
        /// <summary>
        /// None of the methods in this class set or read this flag, and Clone leaves the copy's
        /// flag at false.
        /// </summary>
        private bool valueChanged=false;
        private string name = "";
        /// <summary>
        /// The path that Load, LoadBin and LoadXML open; reading an XML file never overwrites it,
        /// because Load(XmlNode) skips the Filename attribute.
        /// </summary>
        private string filename = "";

        /// <summary>
        /// The loaders append to this list without clearing it, so loading twice into one instance
        /// doubles the rows.
        /// </summary>
        private List<Tablerow> tableRows = new List<Tablerow>();


        private bool isFormula = true;
        private bool isSection = false;
        private int timeUnit = 1;
        private double sectionBegin = 0;
        private double sectionEnd = 100;
        private bool isPlaning = false;
        /// <summary>
        /// Kept as a byte, so an XML value above 255 makes Convert.ToByte throw and Load(XmlNode)
        /// return false.
        /// </summary>
        private byte planingValue = 5;

        private bool isCompacttable = false;

        private bool isEveryItem = false;
        private int everyItem = 10;
        private bool isMaxItem = true;
        private int maxItems = 10;

        private bool isHeaderFilename = true;
        private bool isHeaderName = false;
        private bool isHeader1 = true;
        private bool isHeader2 = true;
        private bool isHeader3 = true;

        /// <summary>
        /// Neither Save nor the loaders touch this list; only Clone carries it over.
        /// </summary>
        private List<Channel> showColum = new List<Channel>();

        public Tabledefinition()
        {
        } // end constructor


        /// <summary>
        /// Only stores the path; nothing is read until Load is called.
        /// </summary>
        public Tabledefinition(string filename)
        {
            this.filename = filename;


        } // end constructor

        /// <summary>
        /// The flag passed in is not stored: this sets only the name from the resource string, and
        /// IsCompacttable stays false unless set afterwards.
        /// </summary>
        public Tabledefinition(bool IsCompacttable)
        {
            name = Resources.RMain.Compacttable;

        } // end constructor

        public bool ValueChanged
        {
            set { valueChanged = value; }
            get { return valueChanged; }
        }

        public bool IsFormula
        {
            set { isFormula = value; }
            get { return isFormula; }
        }

        /// <summary>
        /// The setter replaces the list object, and any later load appends to whichever list is
        /// current at that time.
        /// </summary>
        public List<Tablerow> TableRows
        {
            set { tableRows = value; }
            get { return tableRows; }
        }

        public string Name
        {
            set { name = value; }
            get { return name; }
        }

        public string Filename
        {
            set { filename = value; }
            get { return filename; }
        }

        public double SectionEnd
        {
            set { sectionEnd = value; }
            get { return sectionEnd; }
        }

        public double SectionBegin
        {
            set { sectionBegin = value; }
            get { return sectionBegin; }
        }

        public int TimeUnit
        {
            set { timeUnit = value; }
            get { return timeUnit; }
        }

        public byte PlaningValue
        {
            set { planingValue = value; }
            get { return planingValue; }
        }

        public bool IsPlaning
        {
            set { isPlaning = value; }
            get { return isPlaning; }
        }

        public bool IsSection
        {
            set { isSection = value; }
            get { return isSection; }
        }

        public bool IsCompacttable
        {
            set { isCompacttable = value; }
            get { return isCompacttable; }
        }

        public bool IsMaxItem
        {
            set { isMaxItem = value; }
            get { return isMaxItem; }
        }

        public int MaxItems
        {
            set { maxItems = value; }
            get { return maxItems; }
        }

        public bool IsEveryItem
        {
            set { isEveryItem = value; }
            get { return isEveryItem; }
        }

        public int EveryItem
        {
            set { everyItem = value; }
            get { return everyItem; }
        }

        public bool IsHeaderFilename
        {
            set { isHeaderFilename = value; }
            get { return isHeaderFilename; }
        }

        public bool IsHeaderName
        {
            set { isHeaderName = value; }
            get { return isHeaderName; }
        }

        public bool IsHeader1
        {
            set { isHeader1 = value; }
            get { return isHeader1; }
        }

        public bool IsHeader2
        {
            set { isHeader2 = value; }
            get { return isHeader2; }
        }

        public bool IsHeader3
        {
            set { isHeader3 = value; }
            get { return isHeader3; }
        }

        internal List<Channel> ShowColum
        {
            get
            {
                return showColum;
            }
            set
            {
                showColum = value;
            }
        }

        public bool IsFrame
        {
            get
            {
                return isFrame;
            }
            set
            {
                isFrame = value;
            }
        }

        /// <summary>
        /// Copies every field except valueChanged; the Channel list gets a new list object, while
        /// the rows are copied one by one through Tablerow.Clone.
        /// </summary>
        public Tabledefinition Clone()
        {
            Tabledefinition tmp = new Tabledefinition();
            tmp.everyItem = this.EveryItem;
            tmp.filename = this.Filename;
            tmp.isCompacttable = this.IsCompacttable;
            tmp.isEveryItem = this.IsEveryItem;
            tmp.isFormula = this.IsFormula;
            tmp.isFrame = this.IsFrame;
            tmp.isHeader1 = this.IsHeader1;
            tmp.isHeader2 = this.IsHeader2;
            tmp.isHeader3 = this.IsHeader3;
            tmp.isHeaderFilename = this.IsHeaderFilename;
            tmp.isHeaderName = this.IsHeaderName;
            tmp.isMaxItem = this.IsMaxItem;
            tmp.isPlaning = this.IsPlaning;
            tmp.isSection = this.IsSection;
            tmp.maxItems = this.MaxItems;
            tmp.name = this.Name;
            tmp.planingValue = this.PlaningValue;
            tmp.sectionBegin = this.SectionBegin;
            tmp.sectionEnd = this.SectionEnd;
            // The new list holds the same Channel instances, so a change to a Channel is seen by
            // both tables, but adding or removing entries is not.
            foreach (Channel chn in showColum )
            {
                tmp.showColum.Add(chn);

            }
            foreach (Tablerow t in TableRows)
            {
                tmp.tableRows.Add(t.Clone());
            }
            tmp.timeUnit = this.TimeUnit;

            return tmp;
        }

        /// <summary>
        /// Chooses a reader from the first two bytes, then reopens the file in that reader; an
        /// unrecognised header loads nothing and reports nothing.
        /// </summary>
        public void Load()
        {
            // This opening is outside any try block, so a missing or locked file throws to the
            // caller.
            FileStream Fp = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader readerFile = new BinaryReader(Fp, System.Text.Encoding.Unicode);
            byte head1 = readerFile.ReadByte();
            char head = Convert.ToChar(head1);
            byte version1 = readerFile.ReadByte();
            // Integer division keeps only the high four bits of the second byte: 0x52 (82) gives
            // 82 / 16 = 5, then times 10 = 50; any byte from 0xF0 to 0xFF gives 150.
            int version = (int)(Convert.ToUInt32(version1) / 16) * 10;
            readerFile.Close();
            Fp.Close();
            // Save writes through Encoding.Unicode, whose byte order mark FF FE gives head 255 and
            // 254 / 16 * 10 = 150, so files written by Save take this branch.
            if (head == 255 && version == 150)
            {
                LoadXML(Filename);
                return;
            }
            // A 'W' header with any version other than 40 or 50 falls through without loading.
            if (head == 'W')
            {
                if (version == 40 || version == 50)
                {
                    LoadBin(Filename, version);
                }
            }
        } // end load
        /// <summary>
        /// Reads a fixed layout: two header bytes, a 51-char name (plus 3 filler chars in version
        /// 40), then 12 records. With Unicode's two bytes per char, a version 50 record is 11*2 +
        /// 65*2 + 2 + 3*2 = 160 bytes; with ASCII, a version 40 record is 11 + 65 + 2 + 3 + 3 = 84
        /// bytes.
        /// </summary>
        private void LoadBin(string filename, int version)
        {

            FileStream Fp = null;
            BinaryReader readerFile = null;
            try
            {
                Fp = new FileStream(filename, FileMode.Open, FileAccess.Read);
                // The encoding sets how many bytes each ReadChars char consumes, which is what
                // tells the two layouts apart.
                if (version == 50)
                    readerFile = new BinaryReader(Fp, System.Text.Encoding.Unicode);
                else
                  readerFile = new BinaryReader(Fp, System.Text.Encoding.ASCII);
                char[] buffer;

                // The header bytes are read again only to move the reader past them; their values
                // are not used here.
                byte head1 = readerFile.ReadByte();
                char head = Convert.ToChar(head1);
                byte version1 = readerFile.ReadByte();
                int version2 = (int)(Convert.ToUInt32(version1) / 16) * 10;
                name = Utils.GetStringFromChar(readerFile.ReadChars(51));
                if (version == 40)
                    buffer = readerFile.ReadChars(3);
                // The count is fixed at 12, so a file with fewer records throws partway through,
                // and the rows read before that point stay in TableRows.
                for (int i = 1; i <= 12; i++)
                {
                    Tablerow trow;
                    trow = new Tablerow();

                    buffer = readerFile.ReadChars(11);
                    trow.Header = Utils.GetStringFromChar(buffer);

                    buffer = readerFile.ReadChars(65);
                    trow.Formula = Utils.GetStringFromChar(buffer);

                    Int16 prec;
                    prec = readerFile.ReadInt16();
                    // The cast keeps only the low byte: a stored 300 becomes 44.
                    trow.DecimalPlaces = (byte)(prec);

                    // Filler after each record, with three more chars in version 40.
                    buffer = readerFile.ReadChars(3);
                    if (version == 40)
                        buffer = readerFile.ReadChars(3);
                    TableRows.Add(trow);
                }
                readerFile.Close();
                Fp.Close();

            }
            catch (Exception Exc)
            {
                // Errors are shown and swallowed, so callers of Load cannot tell a failed binary
                // load from a successful one.
                if (readerFile != null)
                    readerFile.Close();
                if (Fp != null)
                    Fp.Close();
                Hydrocom6.Intern.HTErrorHandler.Show(Exc);

            } // end catch
        }
        /// <summary>
        /// Ignores its parameter and uses the filename field, which Load passes in unchanged
        /// anyway.
        /// </summary>
        private void LoadXML(string filename)
        {
            XmlReader xr = null;

            try
            {
                // The file is opened twice: once by this reader, which supplies the node, and once
                // by XmlDocument.Load below. The document itself serves only as the factory for
                // ReadNode.
                xr = XmlReader.Create(this.filename);
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, the document load does not fetch external DTDs or entities.
                xmldoc.XmlResolver = null;
                xmldoc.Load(this.filename);
                XmlNode xNode;
                // On a fresh reader, ReadNode moves to the first node and returns it with its
                // whole subtree. Save writes no XML declaration, so that node is the
                // Tabledefinitions element.
                xNode = xmldoc.ReadNode(xr);

                if (Load(xNode))
                {
                    xr.Close();

                    return;
                }

                return;

            }
            catch (Exception exc)
            {
                if (xr != null)
                    xr.Close();
                Hydrocom6.Intern.HTErrorHandler.Show(exc);

            } // end catch
            return;
        }
        /// <summary>
        /// Fills this instance from a Tabledefinitions element by attribute position rather than by
        /// name. Index 0 (Version) and index 2 (Filename) are skipped. Fields set before a failing
        /// attribute keep their new values when this returns false.
        /// </summary>
        public bool Load(XmlNode xNode)
        {
            try
            {
                name = xNode.Attributes[1].Value;

                isFormula = Convert.ToBoolean(xNode.Attributes[3].Value);

                isSection = Convert.ToBoolean(xNode.Attributes[4].Value);
                timeUnit = Convert.ToInt32(xNode.Attributes[5].Value);
                sectionBegin = Convert.ToDouble(xNode.Attributes[6].Value);
                sectionEnd = Convert.ToDouble(xNode.Attributes[7].Value);
                isPlaning = Convert.ToBoolean(xNode.Attributes[8].Value);
                planingValue = Convert.ToByte(xNode.Attributes[9].Value);
                isEveryItem = Convert.ToBoolean(xNode.Attributes[10].Value);
                everyItem = Convert.ToInt32(xNode.Attributes[11].Value);
                isMaxItem = Convert.ToBoolean(xNode.Attributes[12].Value);
                maxItems = Convert.ToInt32(xNode.Attributes[13].Value);
                isCompacttable = Convert.ToBoolean(xNode.Attributes[14].Value);
                isHeaderFilename = Convert.ToBoolean(xNode.Attributes[15].Value);
                isHeaderName = Convert.ToBoolean(xNode.Attributes[16].Value);
                isHeader1 = Convert.ToBoolean(xNode.Attributes[17].Value);
                isHeader2 = Convert.ToBoolean(xNode.Attributes[18].Value);
                isHeader3 = Convert.ToBoolean(xNode.Attributes[19].Value);
                isFrame = Convert.ToBoolean(xNode.Attributes[20].Value);
                // The first child must be the TableRows element. The row elements' names
                // (TableRow0, TableRow1, …) are ignored, and each row is read from attributes 0 to
                // 2.
                XmlNode xSubNode = xNode.ChildNodes[0];
                foreach (XmlNode xs in xSubNode.ChildNodes)
                {
                    Tablerow tr;
                    tr = new Tablerow();

                    tr.Header = xs.Attributes[0].Value;
                    tr.Formula = xs.Attributes[1].Value;
                    tr.DecimalPlaces = Convert.ToByte(xs.Attributes[2].Value);

                    TableRows.Add(tr);
                } // end for each



                return true;
            }
            catch (Exception Exc)
            {
                // The exception is shown here, so callers only see the false result.
                Hydrocom6.Intern.HTErrorHandler.Show(Exc);
                return false;
            } // end catch
        }
        /// <summary>
        /// Deletes any existing file first, so a failed write leaves no previous copy behind. A
        /// false result means Save(XmlTextWriter) has already closed the writer.
        /// </summary>
        public bool Save(string filename)
        {
 
            if (File.Exists(filename))
                File.Delete(filename);

            XmlTextWriter xw = new XmlTextWriter(filename, System.Text.Encoding.Unicode);

           
            if (Save(xw))
            {
                xw.Close();
               
                return true;

            }
            else
                return false;

        } // end save
        /// <summary>
        /// Writes one Tabledefinitions element into the caller's writer, so it can sit inside a
        /// larger document. The attribute order here defines the indices that Load(XmlNode) reads.
        /// </summary>
        public bool Save(XmlTextWriter xw)
        {
            try
            {
                xw.WriteStartElement("Tabledefinitions");

                // Written for reference only; Load(XmlNode) does not check it.
                xw.WriteAttributeString("Version", Intern.General.Versionnumber.ToString());

                xw.WriteAttributeString("Name", this.Name);
                xw.WriteAttributeString("Filename", filename);
                xw.WriteAttributeString("IsFormula", isFormula.ToString());
                xw.WriteAttributeString("IsSection", isSection.ToString());
                xw.WriteAttributeString("TimeUnit", timeUnit.ToString());
                xw.WriteAttributeString("Sectionbegin", sectionBegin.ToString());
                xw.WriteAttributeString("Sectionend", sectionEnd.ToString());
                xw.WriteAttributeString("IsPlaning", isPlaning.ToString());
                xw.WriteAttributeString("PlaningValue", planingValue.ToString());
                xw.WriteAttributeString("IsEveryItem", isEveryItem.ToString());
                xw.WriteAttributeString("EveryItem", everyItem.ToString());
                xw.WriteAttributeString("IsMaxItem", isMaxItem.ToString());
                xw.WriteAttributeString("MaxItems", maxItems.ToString());
                xw.WriteAttributeString("IsCompacttable", isCompacttable.ToString());
                xw.WriteAttributeString("IsHeaderFilename", isHeaderFilename.ToString());
                xw.WriteAttributeString("IsHeadername", isHeaderName.ToString());
                xw.WriteAttributeString("IsHeader1", isHeader1.ToString());
                xw.WriteAttributeString("IsHeader2", isHeader2.ToString());
                xw.WriteAttributeString("IsHeader3", isHeader3.ToString());
                xw.WriteAttributeString("IsFrame", isFrame.ToString());
                
                xw.WriteStartElement("TableRows");

                foreach (Tablerow tr in TableRows)
                {
                    // IndexOf searches from the start for each row, so with three rows the element
                    // names are TableRow0, TableRow1 and TableRow2.
                    xw.WriteStartElement("TableRow" + TableRows.IndexOf(tr).ToString());

                    xw.WriteAttributeString("Header", tr.Header);
                    xw.WriteAttributeString("Formula", tr.Formula);
                    xw.WriteAttributeString("Decimalplaces", tr.DecimalPlaces.ToString());

                    xw.WriteEndElement();

                } // end foreach

                xw.WriteEndElement();

                xw.WriteEndElement();
                // Flushes without closing, leaving the writer to its owner, except on error, when
                // the catch below closes it.
                xw.Flush();
                return true;
            }
            catch (Exception Exc)
            {
                if (xw != null)
                    xw.Close();
                Hydrocom6.Intern.HTErrorHandler.Show(Exc);
                return false;
            } // end catch
        } // end save

    } // end Tabledefinition
} // end namespace
