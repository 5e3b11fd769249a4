/*
 * Writes timestamped lines through System.Diagnostics.Trace and describes controls for event
 * tracing; TRACE is defined so the Trace calls are compiled in.
 */
#define TRACE
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Hydrocom6.Intern
{
  /// <summary>
  /// Schreibt Meldungen mit Zeitstempel in die Trace-Ausgabe
  /// </summary>
  public static class HTTracer
  {
    /// <summary>
    /// The timestamp reads DateTime.Now twice, and the milliseconds are not padded, so 5 ms shows
    /// as ".5"; flushing after each line keeps listener output current.
    /// </summary>
    public static void Writeln(string message)
    {
      Trace.WriteLine(DateTime.Now.ToString()+ "." + DateTime.Now.Millisecond.ToString() + " " + message);
      Trace.Flush();
    }
    /// <summary>
    /// Appends the control's text and its bracketed Tag, or "null", and writes only when the event
    /// protocol option is on.
    /// </summary>
    internal static void TraceViewer(string text, Control c)
    {
      if (c == null)
        text += " null";
      else
      {
        if (c.Tag == null)
          text = text + " " + c.ToString();
        else
          text = text + " " + c.ToString() + "["+c.Tag.ToString()+"]";
      }
      if(General.Mainoptions.UseEventprotocol)
        Writeln(text);
    }
    internal static void TraceViewer(string text, Control c1, Control c2)
    {
      if (c1 == null)
        text += " null";
      else
      {
        if (c1.Tag == null)
          text = text + " " + c1.ToString();
        else
          text = text + " " + c1.ToString() + "[" + c1.Tag.ToString() + "]";
      }
      if (c2 == null)
        text += "-null";
      else
      {
        if (c2.Tag == null)
          text = text + "-" + c2.ToString();
        else
          text = text + "-" + c2.ToString() + "[" + c2.Tag.ToString() + "]";
      }
      if(General.Mainoptions.UseEventprotocol)
        Writeln(text);
    }
  }
}
