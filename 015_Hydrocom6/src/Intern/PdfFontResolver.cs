using System;
using System.IO;
using PdfSharp.Fonts;

namespace Hydrocom6.Intern
{
  /// <summary>
  /// Font resolver of PDFsharp on a host without Windows fonts: every family is drawn with the
  /// DejaVu Sans faces of this machine (Debian's fonts-dejavu-core and -extra), in the style asked for.
  /// Set once at the start (Program.Main).
  /// </summary>
  internal class PdfFontResolver : IFontResolver
  {
    private const string FontFolder = "/usr/share/fonts/truetype/dejavu/";

    public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
    {
      return new FontResolverInfo("DejaVuSans" + (isBold ? "-Bold" : "") + (isItalic ? (isBold ? "Oblique" : "-Oblique") : ""));
    }

    public byte[] GetFont(string faceName)
    {
      return File.ReadAllBytes(FontFolder + faceName + ".ttf");
    }
  }
}
