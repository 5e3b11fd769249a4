/*
 * Converts between GDI+ Font objects and ZedGraph FontSpec objects and stores a FontSpec as an XML
 * element. SaveFontSpec writes fifteen attributes in a fixed order, and the loaders read them back
 * by position. The XmlNode overload handles all of them and treats the trailing alignment, shadow,
 * border and separator attributes as optional, while the XmlReader overload reads only the first
 * eleven. Both loaders build the base spec through ConvertToFontSpec and then overwrite its style
 * fields.
 */
using System;
using ZedGraph;
using System.Xml;
using System.Drawing;
using System.Globalization;

namespace Hydrocom6.Data
{
    public static class ZGraphFont
    {
        internal static Font ConvertToFont(FontSpec fs)
        {
            // The font from GetFont(1) can have a Size that differs from its SizeInPoints, and
            // their ratio becomes the factor for a second call. If Size is 12 and SizeInPoints is
            // 9, cFactor is 1.33 and the second font is scaled by that.
            Font f = fs.GetFont(1);
            float cFactor = f.Size / f.SizeInPoints;
            f = fs.GetFont(cFactor);
            return f;
        }
        internal static FontSpec ConvertToFontSpec(Font f, Color backColor,
            Color fontColor)
        {
            // Uses SizeInPoints, so the spec gets the point size whatever unit f was created with.
            FontSpec fs = new FontSpec
                (f.FontFamily.Name, f.SizeInPoints, fontColor,
                f.Bold, f.Italic, f.Underline);
            // Plain label style on the given background: no border, zero shadow offset and near
            // alignment.
            fs.Fill.Color = backColor;
            fs.Border.IsVisible = false;
            fs.DropShadowOffset = 0f;
            fs.StringAlignment = StringAlignment.Near;
            return fs;
        }
        internal static FontSpec ConvertToFontSpec(Font f, FontSpec oldFontSpec)
        {
            // Keeps the old spec's font colour, fill colour and angle and hides the border.
            // Alignment and shadow settings of oldFontSpec are not carried over.
            FontSpec fs = new FontSpec
                (f.FontFamily.Name, f.SizeInPoints, oldFontSpec.FontColor,
                f.Bold, f.Italic, f.Underline);
            fs.Fill.Color = oldFontSpec.Fill.Color;
            fs.Angle = oldFontSpec.Angle;
            fs.Border.IsVisible = false;
            return fs;
        }
        public static void SaveFontSpec(FontSpec fs, XmlTextWriter xw)
        {
            xw.WriteStartElement("FontSpec");
            // Index order used by LoadFontSpec: 0 Font, 1 Size, 2 Color, 3 BackColor, 4 to 6 style
            // flags, 7 ShadowOffset, 8 Angle, 9 Borderwidth, 10 BorderColor, 11 Alignement, 12
            // IsDropShadow, 13 ShowBorder, 14 DecimalSeparator. Inserting an attribute shifts
            // every later index.
            xw.WriteAttributeString("Font", fs.Family);
            xw.WriteAttributeString("Size", fs.Size.ToString());
            xw.WriteAttributeString("Color", fs.FontColor.Name);
            xw.WriteAttributeString("BackColor", fs.Fill.Color.Name);
            xw.WriteAttributeString("Bold", fs.IsBold.ToString());
            xw.WriteAttributeString("Italic", fs.IsItalic.ToString());
            xw.WriteAttributeString("Underline", fs.IsUnderline.ToString());
            xw.WriteAttributeString("ShadowOffset", fs.DropShadowOffset.ToString());
            xw.WriteAttributeString("Angle", fs.Angle.ToString());
            xw.WriteAttributeString("Borderwidth", fs.Border.Width.ToString());
            xw.WriteAttributeString("BorderColor", fs.Border.Color.Name);
            xw.WriteAttributeString("Alignement", fs.StringAlignment.ToString());
            xw.WriteAttributeString("IsDropShadow", fs.IsDropShadow.ToString());
            xw.WriteAttributeString("ShowBorder", fs.Border.IsVisible.ToString());
            xw.WriteAttributeString("DecimalSeparator", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            xw.WriteEndElement();
        }
        public static FontSpec LoadFontSpec(XmlReader xr)
        {
            FontSpec fs_ = new FontSpec();
            xr.MoveToFirstAttribute();
            xr.ReadAttributeValue();
            // This one-point font is built only so its FontFamily.Name, rather than the raw
            // attribute, names the sized font below.
            Font f_ = new Font(xr.Value, 1f);
            xr.MoveToNextAttribute();
            xr.ReadAttributeValue();
            // Parsed with the current culture and no separator swap, unlike the XmlNode overload.
            float s_ = Convert.ToSingle(xr.Value);
            f_ = new Font(f_.FontFamily.Name, s_);
            xr.MoveToNextAttribute();
            xr.ReadAttributeValue();
            Color c_ = Color.FromName(xr.Value);
            xr.MoveToNextAttribute();
            xr.ReadAttributeValue();
            Color bc_ = Color.FromName(xr.Value);
            // The colours were read in file order, text then background, but ConvertToFontSpec
            // takes the background colour before the text colour.
            fs_ = ConvertToFontSpec(f_, bc_, c_);
            xr.MoveToNextAttribute();
            xr.ReadAttributeValue();
            fs_.IsBold = Convert.ToBoolean(xr.Value);
            xr.MoveToNextAttribute();
            xr.ReadAttributeValue();
            fs_.IsItalic = Convert.ToBoolean(xr.Value);
            xr.MoveToNextAttribute();
            xr.ReadAttributeValue();
            fs_.IsUnderline = Convert.ToBoolean(xr.Value);
            xr.MoveToNextAttribute();
            xr.ReadAttributeValue();
            fs_.DropShadowOffset = Convert.ToSingle(xr.Value);
            xr.MoveToNextAttribute();
            xr.ReadAttributeValue();
            fs_.Angle = Convert.ToSingle(xr.Value);
            xr.MoveToNextAttribute();
            xr.ReadAttributeValue();
            fs_.Border.Width = Convert.ToSingle(xr.Value);
            xr.MoveToNextAttribute();
            xr.ReadAttributeValue();
            // Stops after BorderColor, so alignment, drop shadow and border visibility keep the
            // values set by ConvertToFontSpec or by FontSpec itself.
            fs_.Border.Color = Color.FromName(xr.Value);
            return fs_;
        }
        internal static FontSpec LoadFontSpec(XmlNode xNode)
        {
            FontSpec fs_ = new FontSpec();
            string actSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string newSep = actSep;
            // Only files with a fifteenth attribute carry their separator; without it the Replace
            // calls below change nothing.
            if (xNode.Attributes.Count > 14) actSep = xNode.Attributes[14].Value;
            Font f_ = new Font(xNode.Attributes[0].Value, 1f);
            float s_ = Convert.ToSingle(xNode.Attributes[1].Value.Replace(actSep, newSep));
            f_ = new Font(f_.FontFamily.Name, s_);
            Color c_ = Color.FromName(xNode.Attributes[2].Value);
            Color bc_ = Color.FromName(xNode.Attributes[3].Value);
            fs_ = ConvertToFontSpec(f_, bc_, c_);
            fs_.IsBold = Convert.ToBoolean(xNode.Attributes[4].Value);
            fs_.IsItalic = Convert.ToBoolean(xNode.Attributes[5].Value);
            fs_.IsUnderline = Convert.ToBoolean(xNode.Attributes[6].Value);
            fs_.DropShadowOffset = Convert.ToSingle(xNode.Attributes[7].Value.Replace(actSep, newSep));
            fs_.Angle = Convert.ToSingle(xNode.Attributes[8].Value.Replace(actSep, newSep));
            fs_.Border.Width = Convert.ToSingle(xNode.Attributes[9].Value.Replace(actSep, newSep));
            fs_.Border.Color = Color.FromName(xNode.Attributes[10].Value);
            if (xNode.Attributes.Count > 11)
            {
                // Any value other than these three names leaves the Near alignment set by
                // ConvertToFontSpec.
                switch (xNode.Attributes[11].Value)
                {
                    case "Center":
                        fs_.StringAlignment = StringAlignment.Center; break;
                    case "Far":
                        fs_.StringAlignment = StringAlignment.Far; break;
                    case "Near":
                        fs_.StringAlignment = StringAlignment.Near; break;
                }
            }
            // A positive offset turns the shadow on in light grey. Attribute 12, when present,
            // then decides IsDropShadow, so a file can have an offset but no shadow. If it turns
            // the shadow on with a zero offset, no shadow colour is set here.
            if (fs_.DropShadowOffset > 0f)
            {
                fs_.IsDropShadow = true;
                fs_.DropShadowColor = Color.LightGray;
            }
            else
                fs_.IsDropShadow = false;
            if (xNode.Attributes.Count > 12)
                fs_.IsDropShadow = Convert.ToBoolean(xNode.Attributes[12].Value);
            if (xNode.Attributes.Count > 13)
                fs_.Border.IsVisible = Convert.ToBoolean(xNode.Attributes[13].Value);
            return fs_;
        }
    }
}
