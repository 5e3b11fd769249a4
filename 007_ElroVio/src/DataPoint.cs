using System;

namespace ElroVio
{
    /// <summary>
    /// Definiert einen Wert mit gehörender X-Achse
    /// </summary>
    public class DataPoint
    {
        /// <summary>
        /// Messwert
        /// </summary>
        public double? XValue { get; set; }
        /// <summary>
        ///  Schaltzeit
        /// </summary>
        public double? YValue { get; set; }
        /// <summary>
        /// Datum und Uhrzeit der Messung
        /// </summary>
        public DateTime? XDate { get; set; }
        /// <summary>
        /// All values start as null, so a point built without an initializer has neither value nor
        /// timestamp.
        /// </summary>
        public DataPoint()
        {
        }


    }

}
