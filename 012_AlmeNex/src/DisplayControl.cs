/*
 * Declares the settable members of a display control: a double reading with alarm and range
 * bounds, an on/off flag, rim and colour settings, digit counts for value and limits, and title,
 * marker and frame switches.
 */
using System.Drawing;

namespace AlmeNex
{
    public interface DisplayControl
    {
        double Value { get; set; }
        double AlarmMaxValue { get; set; }
        double AlarmMinValue { get; set; }
        double MaxValue { get; set; }
        double MinValue { get; set; }
        bool OnOffValue { get; set; }
        Color RimBackColor { get; set; }
        Color RimForeColor { get; set; }
        bool SimpleRim { get; set; }
        int RimWidth { get; set; }
        int IntegerPlaces { get; set; }
        int Decimalplaces { get; set; }
        int MinMaxDecimalplaces { get; set; }
        bool TitleBottom { get; set; }
        bool TitleShow { get; set; }
        string Title { get; set; }
        bool MarkerShow { get; set; }
        bool FrameShow { get; set; }
        Color AlarmColor { get; set; }
        Color MarkerColor { get; set; }
        Color ValueColor { get; set; }
        bool MarkerAutomatic { get; set; }
    }



}
