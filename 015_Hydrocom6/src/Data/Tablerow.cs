namespace Hydrocom6.Data
{
    /// <summary>
    /// Statische Struktur zum Speichern einer Tabellenzeile
    /// </summary>
    public struct Tablerow
    {
        /// <summary>
        /// The three fields are a string, a string and a byte, so a memberwise copy leaves nothing
        /// shared between the original and the copy.
        /// </summary>
        private string header;
        private string formula;
        private byte decimalPlaces;

        public string Header { get => header; set => header = value; }
        public string Formula { get => formula; set => formula = value; }
        public byte DecimalPlaces { get => decimalPlaces; set => decimalPlaces = value; }

        /// <summary>
        /// Erstellt eine neue Tabellenzeile (tiefe Kopie)
        /// </summary>
        /// <returns>Objektklon</returns>
        public Tablerow Clone()
        {
           
            // Strings are immutable, so sharing the references still behaves as a deep copy.
            return new Tablerow() { decimalPlaces = this.DecimalPlaces, formula = this.Formula, header = this.Header };
        }
            
    }
}
