using System.Collections.Generic;

namespace ElroVio
{
    /// <summary>
    /// Definition eines Kanals
    /// </summary>
    public class Channel
    {
        /// <summary>
        /// Variablenname
        /// </summary>
        public string VariableName { get; set; }
        /// <summary>
        /// Variablenname (veraltet)
        /// </summary>
        public string Variable { get; set; }
        /// <summary>
        /// Kanalnummer
        /// </summary>
        public int Number { get; set; }
        /// <summary>
        /// Einheit
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// Kanalname
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Signaltyp
        /// </summary>
        public string SignalType { get; set; }
        /// <summary>
        /// Kennlinieparameter
        /// </summary>
        public string CalParameter { get; set; }
        /// <summary>
        /// Nullpunkt
        /// </summary>
        public string ZeroPoint { get; set; }
        /// <summary>
        /// Filter
        /// </summary>
        public string Filter { get; set; }
        /// <summary>
        /// Name der Linearisierungstabelle
        /// </summary>
        public string LinearisationTable { get; set; }
        /// <summary>
        /// Linearisierung verwenden
        /// </summary>
        public bool IsLinearisation { get; set; }
        /// <summary>
        /// Schnittstelle verwenden
        /// </summary>
        public bool IsISDS { get; set; }
        /// <summary>
        /// Besonderer Abtastwert des Kanals, z.B. Summensignale
        /// </summary>
        public double? IndividualScanrate { get; set; }
        /// <summary>
        /// Minimum des Kanals
        /// </summary>
        public double? MinValue { get; set; }
        /// <summary>
        /// Maximum des Kanals
        /// </summary>
        public double? MaxValue { get; set; }
        /// <summary>
        /// Mittelwert des Kanals
        /// </summary>
        public double? MeanValue { get; set; }

        /// <summary>
        /// Alle DataPoints eines Kanals
        /// </summary>
        public List<DataPoint> DataPointItems { get; set; }
        /// <summary>
        /// A new channel always starts with an empty point list, so callers can add points without
        /// a null check.
        /// </summary>
        public Channel()
        {
            // A fresh empty list is created per instance, so channels never share one list of
            // points.
            DataPointItems = new List<DataPoint>();
            // Defaults to null, so a channel has no individual scan rate until a caller sets
            // one.
            IndividualScanrate = null;
        }
    }

}
