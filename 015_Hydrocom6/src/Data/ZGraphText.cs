/*
 * A ZedGraph text object used as a chart label, either as free text or tied to a spot line, a
 * difference marker or a difference spot, with an optional arrow. The constructors that take a
 * pane put the label into the pane's GraphObjList, and Remove takes it and its linked objects out
 * again. Label settings are stored in two ways: a ZText element written by Save(XmlTextWriter) and
 * read back by Load(XmlNode), and a default layout file written by Save() and read by Load(). Move
 * and Moved adjust the label or its linked object while the label is dragged.
 */
namespace Hydrocom6.Data
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using Hydrocom6.Resources;
    using ZedGraph;

    internal class ZGraphText : TextObj
    {
        /// <summary>
        /// File name joined to Intern.General.DefLayoutFolder to form the default layout path used
        /// by Save(), Load() and DefaultFileExists.
        /// </summary>
        internal const string name = "LineText.xml";
        bool isSpotline = false;
        bool isDfferenceSpot = false;
        bool isDifference = false;
        bool isVertical = false;
        ZGraphDifference zDifference = null;
        ZGraphDifferenceSpot diffSpot = null;
        bool isBarlabel = false;
        bool isAnchorCoordinates = false;
        /// <summary>
        /// These three fields are written as attributes by Save(XmlTextWriter) and copied by Clone.
        /// Load(XmlNode) restores them only when the element has more than two attributes, so
        /// shorter elements leave them at their current values.
        /// </summary>
        string baseText          = "";
        bool   showXValue        = false;
        bool   showYValue        = false;

        /// <summary>
        /// Pane the label lives in, set by the constructors that take a pane and by
        /// Clone(GraphPane). Moved reads its Y scale and Load(XmlNode) hands it to a new
        /// ZGraphArrow, so it must be set before either of them runs.
        /// </summary>
        GraphPane gPane;
        ZGraphArrow arrow;
        /// <summary>
        /// Kept in step with arrow by the Arrow setter; Save, Clone, Move and Remove branch on this
        /// flag rather than on arrow itself.
        /// </summary>
        bool isArrow;
        ZGraphSpotline spotline;
        bool isZapLok;
        public bool IsZapLok
        {
            get { return isZapLok; }
            set 
            {
                if (isZapLok != value)
                    this.isZapLok = value;
            }
        }

        /// <summary>
        /// True when the default layout file exists; Load() returns false without changing anything
        /// when it does not.
        /// </summary>
        public bool DefaultFileExists
        {
            get
            {
                string gpFileName = Intern.General.DefLayoutFolder + name;
                return File.Exists(gpFileName);
            }
        }

        public bool ShowYValue
        {
            get
            {
                return showYValue;
            }
            set
            {
                showYValue = value;
            }
        }

        public bool ShowXValue
        {
            get
            {
                return showXValue;
            }
            set
            {
                showXValue = value;
            }
        }

        public string BaseText
        {
            get
            {
                return baseText;
            }
            set
            {
                baseText = value;
            }
        }

        public ZGraphDifferenceSpot DiffSpot
        {
            get
            {
                return diffSpot;
            }
            set
            {
                diffSpot = value;
            }
        }

        public bool IsDifferenceSpot
        {
            get 
            {
                return isDfferenceSpot; 
            }
            // Turning the flag on also left-aligns the text (StringAlignment.Near); turning it off
            // leaves the alignment as it is.
            set 
            {
                isDfferenceSpot = value;
                if (isDfferenceSpot)
                    base.FontSpec.StringAlignment = StringAlignment.Near;
            }
        }

        public bool IsAnchorCoordinates
        {
            get
            {
                return isAnchorCoordinates;
            }
            set
            {
                isAnchorCoordinates = value;
            }
        }


        public bool IsVertical
        {
            get { return isVertical; }
            set { isVertical = value; }
        }

        public bool IsDifference
        {
            get { return isDifference; }
            set { isDifference = value; }
        }

        public ZGraphDifference ZDifference
        {
            get { return zDifference; }
            set { zDifference = value; }
        }

        public ZGraphSpotline Spotline
        {
            get { return spotline; }
            set { spotline = value; }
        }
        
        public ZGraphArrow Arrow
        {
            get { return arrow; }
            // A non-null arrow sets isArrow and null clears it, so assigning Arrow keeps both
            // fields consistent.
            set
            {
                arrow = value;
                if (arrow != null)
                    isArrow = true;
                else
                    isArrow = false;
            }
        }
        
        public bool IsArrow
        {
            get { return isArrow; }
            // Setting false also drops the arrow through the Arrow setter; setting true does not
            // create one, so Arrow must be assigned as well.
            set
            {
                isArrow = value;
                if (!isArrow)
                    Arrow = null;
            }
        }

        public bool IsSpotline
        {
            get { return isSpotline; }
            set { isSpotline = value; }
        }

        public bool IsBarlabel
        {
            get { return isBarlabel; }
            set { isBarlabel = value; }
        }

        /// <summary>
        /// Wraps a copied TextObj. Unlike the other constructors it neither adds the label to a
        /// pane nor sets gPane; Clone uses it.
        /// </summary>
        internal ZGraphText(TextObj rhs) : base(rhs)
        {
        }

        /// <summary>
        /// A free text label placed in AxisXYScale coordinates at pd. It adds itself to the pane
        /// and then takes the font and visibility from the default layout file, if that file
        /// exists.
        /// </summary>
        internal ZGraphText(PointD pd, GraphPane gPane)
        {
            // The border is hidden and the drop shadow is off; the shadow colour, angle and zero
            // offset only matter if the shadow is turned on later.
            base.FontSpec.Border.Width = 0;
            base.FontSpec.Border.IsVisible = false;
            base.FontSpec.IsDropShadow = false;
            base.FontSpec.DropShadowColor = Color.LightGray;
            base.FontSpec.DropShadowAngle = 45;
            base.FontSpec.DropShadowOffset = 0;

            // Axis-scale coordinates make pd a data point, so the label stays with the data when
            // the axes are rescaled.
            base.Location.CoordinateFrame = CoordType.AxisXYScale;
            base.Location.X = pd.X;
            base.Location.Y = pd.Y;
            base.Text = "";
            
            gPane.GraphObjList.Add(this);
            arrow = null;
            isArrow = false;

            this.gPane = gPane;

            // Runs last so that a default layout file, when present, overrides the visibility and
            // font set above; without the file those defaults stay.
            Load();
        }

        internal ZGraphText(XmlNode xNode, GraphPane gPane)
        {
            // gPane is assigned before Load because Load(XmlNode) passes it to any ZGraphArrow it
            // creates; the label is added to the pane only after its state has been read.
            this.gPane = gPane;
            Load(xNode);
            gPane.GraphObjList.Add(this);
        }

        /// <summary>
        /// Label for a spot line, placed at the line's X value at the top of the Y scale and
        /// anchored by its top-left corner, so the text hangs right and down from the top of the
        /// line. The spot line is recorded so that ToString, Move and Remove can reach it.
        /// </summary>
        internal ZGraphText(ZGraphSpotline spot, GraphPane gPane)
        {
            base.FontSpec.Border.Width = 1;
            base.FontSpec.Size = 7;
            base.FontSpec.StringAlignment = StringAlignment.Near;

            base.Location.X = spot.XValue;
            base.Location.Y = gPane.YAxis.Scale.Max;
            base.FontSpec.DropShadowColor = Color.LightGray;
            base.FontSpec.DropShadowAngle = 45;
            base.FontSpec.DropShadowOffset = 0;
            base.FontSpec.IsDropShadow = false;

            base.Location.AlignH = AlignH.Left;
            base.Location.AlignV = AlignV.Top;
            gPane.GraphObjList.Add(this);
            isSpotline = true;
            spotline = spot;

            this.gPane = gPane;
        }
        
        internal ZGraphText(ZGraphDifference zDiff, PointD pd, bool isVertical, GraphPane gPane)
        {
            // Assigns the difference's own FontSpec object, not a copy, so the Near alignment set
            // next also changes that shared spec, and later font edits affect both.
            base.FontSpec = zDiff.SpotDef.Fontspec;
            base.FontSpec.StringAlignment = StringAlignment.Near;
            base.Location.X = pd.X;
            base.Location.Y = pd.Y;
            // A vertical difference label is anchored by its top edge and a horizontal one by its
            // left edge; the other alignment keeps the TextObj default.
            if (isVertical)
                base.Location.AlignV = AlignV.Top;
            else
                base.Location.AlignH = AlignH.Left;

            isDifference = true;
            this.isVertical = isVertical;
            zDifference = zDiff;

            // Inserted at the front of GraphObjList rather than appended like the other labels.
            gPane.GraphObjList.Insert(0, this);
            this.gPane = gPane;
        }

        /// <summary>
        /// Writes the label as a ZText element. Load(XmlNode) reads the attributes by position
        /// (Text, Visible, ShowXValue, ShowYValue, BaseText) and the children by position (font,
        /// location, List), so the write order here must match that read order. The List child
        /// holds the arrow when there is one.
        /// </summary>
        internal bool Save(XmlTextWriter xw)
        {
            try
            {
                xw.WriteStartElement("ZText");
                xw.WriteAttributeString("Text", base.Text);
                xw.WriteAttributeString("Visible", base.IsVisible.ToString());
                xw.WriteAttributeString("ShowXValue", showXValue.ToString());
                xw.WriteAttributeString("ShowYValue", showYValue.ToString());
                xw.WriteAttributeString("BaseText", baseText);
                ZGraphFont.SaveFontSpec(base.FontSpec, xw);
                ZGraphLocation.Save(xw, base.Location);
                xw.WriteStartElement("List");

                if (isArrow)
                {
                    Arrow.Save(xw);
                }

                xw.WriteFullEndElement();
                xw.WriteFullEndElement();
            }
            catch (Exception e)
            {
                Intern.HTErrorHandler.Show(e);
            }
            return true;
        }

        /// <summary>
        /// Replaces the default layout file with a UTF-32 file. It holds a LineText root with a
        /// Version attribute and child elements for Visible, the font and AnchorCoordinates. On
        /// failure the error is shown and the method returns false.
        /// </summary>
        internal bool Save()
        // als standaard
        {
            XmlTextWriter xw = null;
            string fileBar = Intern.General.DefLayoutFolder + name;
            if (File.Exists(fileBar))
                File.Delete(fileBar);
            try
            {
                xw = new XmlTextWriter(fileBar, System.Text.Encoding.UTF32);
                xw.WriteStartElement("LineText");
                xw.WriteAttributeString("Version", Intern.General.Versionnumber.ToString());
                xw.WriteElementString("Visible", IsVisible.ToString());
                ZGraphFont.SaveFontSpec(this.FontSpec, xw);
                xw.WriteElementString("AnchorCoordinates", isAnchorCoordinates.ToString());
                xw.WriteEndElement();
                xw.Close();
                return true;
            }
            catch (Exception e)
            {
                if (xw != null) xw.Close();
                Intern.HTErrorHandler.Show(e);
                return false;
            }
        }

        /// <summary>
        /// Reads visibility and font from the default layout file. Returns false if the file is
        /// missing or cannot be read.
        /// </summary>
        internal bool Load()
        // als standaard
        {
            string fileBar = Intern.General.DefLayoutFolder + name;
            if (!File.Exists(fileBar))
                return false;
            XmlReader r = XmlReader.Create(fileBar);
            try
            {
                // The first Read lands on the LineText root and the second on its first child,
                // Visible; ReadElementString needs the reader on that element. Save() writes no
                // XML declaration, so the root is the first node.
                r.Read();
                r.Read();
                IsVisible = Convert.ToBoolean(r.ReadElementString("Visible"));
                FontSpec = ZGraphFont.LoadFontSpec(r);
                r.Close();
                return true;
            }
            catch (Exception e)
            {
                if (r != null) r.Close();
                Intern.HTErrorHandler.Show(e);
                return false;
            }
        }

        /// <summary>
        /// Restores a label from a ZText element written by Save(XmlTextWriter). Any exception is
        /// shown through the error handler, and the method still returns true.
        /// </summary>
        internal bool Load(XmlNode xNode)
        // vanuit een kbf file
        {
            try
            {
                base.Text = xNode.Attributes[0].Value;
                base.IsVisible = Convert.ToBoolean(xNode.Attributes[1].Value);
                
                // More than two attributes is taken to mean that all five are present.
                if (xNode.Attributes.Count > 2)
                {
                    showXValue = Convert.ToBoolean(xNode.Attributes[2].Value);
                    showYValue = Convert.ToBoolean(xNode.Attributes[3].Value);
                    baseText = xNode.Attributes[4].Value;
                }
                
                XmlNode node = xNode.ChildNodes[0];
                base.FontSpec = ZGraphFont.LoadFontSpec(node);
                node = xNode.ChildNodes[1]; 
                base.Location = ZGraphLocation.Load(node);
                // The saved alignment is overridden, so every label loaded here is centred on its
                // location.
                base.Location.AlignH = AlignH.Center;
                base.Location.AlignV = AlignV.Center;
                node = xNode.ChildNodes[2];
                // Only the first child of List is checked, and only a ZArrow element becomes an
                // arrow; an empty List leaves the label without one.
                if (node.HasChildNodes)
                {
                    node = node.ChildNodes[0];
                    if (node.Name == "ZArrow")
                    {
                        // The new arrow receives gPane, which the XmlNode constructor sets before
                        // calling this method.
                        ZGraphArrow arrow = new ZGraphArrow(gPane);
                        arrow.Load(node);
                        arrow.Refresh();
                        Arrow = arrow;
                        isArrow = true;
                        
                    }
                }
                // A fourth child, when present, holds the AnchorCoordinates flag as its inner
                // text.
                if (xNode.ChildNodes.Count > 3)
                    isAnchorCoordinates = Convert.ToBoolean(xNode.ChildNodes[3].InnerText);
            }
            catch (Exception e)
            {
                Intern.HTErrorHandler.Show(e);
            }
            return true;
        }

        /// <summary>
        /// Linked labels are named after their spot line, difference spot or difference, checked in
        /// that order, with the text in brackets and its line breaks removed. A flag whose linked
        /// object is null falls through to the plain form. Plain labels show RMain.TextItem and at
        /// most ten characters: "Pump pressure high" (18 characters) gives the prefix, " : ", "Pump
        /// press" and "...", while "Flow" is shown whole.
        /// </summary>
        public override string ToString()
        {
            string text = "";
            int l;

            if (isSpotline)
            {
                if (spotline != null)
                    return spotline.Name + " (" + Utils.RemoveCrLf(Text) + ")";
            }

            if (isDfferenceSpot)
            {
                if (diffSpot != null)
                    return diffSpot.Name + " (" + Utils.RemoveCrLf(Text) + ")";
            }

            if (isDifference)
            {
                if (zDifference != null)
                    return zDifference.ToString() + " (" + Utils.RemoveCrLf(Text) + ")";
            }

            l = base.Text.Length;
            if (base.Text.Length > 10)
            {
                l = 10;
                text = RMain.TextItem + " : " + base.Text.Substring(0, l) + "...";
            }
            else
                text = RMain.TextItem + " : " + base.Text.Substring(0, l);
            return text;
        }

        internal ZGraphText Clone(GraphPane gPane)
        {
            ZGraphText newText = Clone();
            newText.gPane = gPane;
            return newText;
        }

        /// <summary>
        /// Copies the base TextObj and the label flags. The arrow is cloned and pointed back at the
        /// new label through SelectedText, while the spot line and difference objects are shared by
        /// reference. The copy is not added to any pane and has no gPane; Clone(GraphPane) sets the
        /// pane.
        /// </summary>
        internal ZGraphText Clone()
        {
            TextObj baseText = base.Clone();
            ZGraphText newText = new ZGraphText(baseText);
            newText.IsArrow = this.isArrow;
            if (newText.IsArrow)
            {
                newText.Arrow = Arrow.Clone();
                newText.Arrow.SelectedText = newText;
            }
            newText.IsSpotline = isSpotline;
            newText.Spotline = spotline;
            newText.IsDifference = isDifference;
            newText.zDifference = zDifference;
            newText.isDfferenceSpot = isDfferenceSpot;
            newText.showXValue      = showXValue;
            newText.showYValue      = showYValue;
            newText.baseText        = this.baseText;
            return newText;
        }

        internal void ChangeSpotAlign(AlignH ah)
        {
            base.Location.AlignH = ah;
        }

        /// <summary>
        /// Only an arrow label moves its location here, together with the arrow's start point. For
        /// a linked label it switches off the linked object's auto-positioning once the user has
        /// dragged the label. A plain label without an arrow is not changed by this method.
        /// </summary>
        internal void Move(PointD toPoint, GraphPane gPane)
        {
            if (IsArrow)
            {
                base.Location.X = toPoint.X;
                base.Location.Y = toPoint.Y;
                Arrow.Start.Move(toPoint);
            }
            else
            if (isSpotline)
            {
                if (spotline != null)
                {
                    spotline.SpotDef.IsAutoPosition = false;
                }
            }
            else
            if (IsDifference)
            {
                if (zDifference != null)
                    zDifference.SpotDef.IsAutoPosition = false;
            }
            else
            if (isDfferenceSpot)
            {
                if (diffSpot != null)
                    diffSpot.SpotDef.IsAutoPosition = false;
            }
        }

        /// <summary>
        /// Only vertical difference labels react. If dropped at or above the Y scale maximum, the
        /// label is pinned there by its top edge; otherwise it sits by its bottom edge on the
        /// higher of H1 and H2. With Max 10, H1 3.2 and H2 5.0, a drop at Y 12 gives Y 10 with top
        /// alignment, and a drop at Y 7 gives Y 5.0 with bottom alignment. Needs gPane and
        /// zDifference to be set.
        /// </summary>
        internal void Moved(PointD toPoint)
        {
            if (isDifference)
            {
                if (!isVertical)
                {
                }
                else
                {
                    if (toPoint.Y >= gPane.YAxis.Scale.Max)
                    {
                        base.Location.Y       = gPane.YAxis.Scale.Max;
                        base.Location.AlignV  = AlignV.Top;
                    }
                    else
                    {
                        base.Location.AlignV = AlignV.Bottom;
                        if (zDifference.H1.YValue > zDifference.H2.YValue)
                            base.Location.Y = zDifference.H1.YValue;
                        else
                            base.Location.Y = zDifference.H2.YValue;
                    }
                }
            }
        }

        /// <summary>
        /// Takes the arrow and its head and start objects off the pane, asks each linked spot line,
        /// difference or difference spot to remove itself, and then removes the label. Each flag
        /// that is set requires its linked object to be non-null, or a NullReferenceException
        /// follows.
        /// </summary>
        internal void Remove(GraphPane gPane)
        {
            if (isArrow)
            {
                gPane.GraphObjList.Remove(Arrow);
                if (arrow.Head != null)
                    gPane.GraphObjList.Remove(arrow.Head);
                if (arrow.Start != null)
                    gPane.GraphObjList.Remove(arrow.Start);
            }

            if (isSpotline)
                spotline.Remove();

            if (isDifference)
                zDifference.Remove();

            if (IsDifferenceSpot)
                DiffSpot.Remove();

            gPane.GraphObjList.Remove(this);
        }
    }
}
