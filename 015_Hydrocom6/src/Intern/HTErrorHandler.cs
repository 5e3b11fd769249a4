using System;
using System.Windows.Forms;

namespace Hydrocom6.Intern
{
  /// <summary>
  /// Anzeige und Protokollierung von Fehlern
  /// </summary>
  public static class HTErrorHandler
  {
    /// <summary>
    /// Zeigt eine Fehlerexeption in MessageBox an regeristriert zusätzlich die
    /// Methoden-, Klasse und Zeilennummer
    /// </summary>
    /// <param name="ex"></param>
    public static void Show(Exception ex)
    {
      // Builds a message box text from the first stack frame inside the Hydrocom6 namespace:
      // product version, method signature up to its closing parenthesis, and the trailing digits
      // of that frame taken as the line number.
      string message = "";
      string stack   = "";
      string stackOneLine = "";
      string lineNumber = "";

      message = ex.Message;
      // When an inner exception exists, its stack trace is shown instead of the outer one, while
      // the message still comes from the outer exception.
      if (ex.InnerException != null)
        stack = ex.InnerException.StackTrace;
      else
        stack = ex.StackTrace;

      try
      {
        stackOneLine = "\nVersion : " + Application.ProductVersion;
        // If no frame mentions Hydrocom6, or the trace is null, IndexOf or Substring throws and
        // the catch shows the raw stack text instead.
        int ii = stack.IndexOf("Hydrocom6");
        string substr = stack.Substring(ii);
        ii = substr.IndexOf(")");
        string method = substr.Substring(0, ii + 1);
        stackOneLine   = stackOneLine + "\nMethode : " + method;
        int nl = substr.IndexOf('\n');
        var charArray = (nl >= 0 ? substr.Substring(0, nl) : substr).TrimEnd('\r').ToCharArray();
        // Walks backwards from the end of that frame's line and collects digits and dots until
        // the first other character, so a frame ending in ":line 123" yields "123".
        for (int jj = charArray.Length - 1; jj >= 0; jj--)
        {
          char c = charArray[jj];
          if (Char.IsNumber(c) || c == '.')
          {
            lineNumber = c.ToString() + lineNumber;
          }
          else
            break;
        }
        stackOneLine   = stackOneLine + "\nLine : " + lineNumber;
      }
      catch 
      { 
        //##### Fehler ignorieren
        stackOneLine = stack; 
      }
      MessageBox.Show(message  + "\n"+stackOneLine,
                                  "Error",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
      // The full stack is traced unconditionally here, unlike Writeln, which depends on the event
      // protocol option.
      HTTracer.Writeln(message+"\n"+stack);
    }
    public static void Writeln(Exception ex)
    {
      string t;
      if (ex.InnerException != null)
        t = ex.Message + "\n" + ex.InnerException.StackTrace;
      else
        t = ex.Message + "\n" + ex.StackTrace;
      // Nothing is traced unless the event protocol option is switched on.
      if(General.Mainoptions.UseEventprotocol)
        HTTracer.Writeln("HY6 " + t);
    }
    public static void Writeln(string message)
    {
      if(General.Mainoptions.UseEventprotocol)
        HTTracer.Writeln("HY6 "+message);
    }
  }
}
