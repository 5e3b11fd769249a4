using System;
using System.Collections.Generic;

namespace ElroVio
{
    /// <summary>
    /// Definition der Eigenschaften einer Messung
    /// </summary>
    public class Measurement
    {
        private long errorcode;

        /// <summary>
        /// Messname
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Abtastrate
        /// </summary>
        public long Scanrate { get; set; }
        /// <summary>
        /// Firmenname
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// Instumentname
        /// </summary>
        public string InstrumentName { get; set; }
        /// <summary>
        /// Seriennummer
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// Schaltkriterium
        /// </summary>
        public string TriggerSetting { get; set; }
        /// <summary>
        /// Kommentar
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// Aufnahmedatum und -zeit
        /// </summary>
        public DateTime? RecordingDate { get; set; }
        /// <summary>
        /// Anzahl der Messwerte pro Kanal
        /// </summary>
        public long NumberRecords { get; set; }
        /// <summary>
        /// Anzahl der Kanäle
        /// </summary>
        public int NumberChannels { get; set; }
        /// <summary>
        /// Komma getrennte Liste von Kanalnamen
        /// </summary>
        public string ChannelNames { get; set; }
        /// <summary>
        /// Dateiname
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// Datensatz, wann das Schaltkriterium erfüllt ist
        /// </summary>
        public long TriggerRecord { get; set; }
        /// <summary>
        /// Messung ist die ursprüngliche, aufgenommene Messung
        /// </summary>
        public bool IsOriginal { get; set; }
        /// <summary>
        /// Messung ist eine statistische Auswertung
        /// </summary>
        public bool IsStatistic { get; set; }
        /// <summary>
        /// Alle Kanalobjekte
        /// </summary>
        public List<Channel> ChannelItems { get; set; }
        public string LastError { get; set; }
        public Measurement()
        {
            // Channels start as an empty list, so CreateDemo and other callers can append without
            // a null check.
            ChannelItems = new List<Channel>();
        }

        /// <summary>
        /// Erzeugt eine Demo-Messung mit 5 Kanälen á 100 fest vorgegebenen Datenpunkten
        /// </summary>
        public void CreateDemo()
        {
            Name = "Testreihe";
            Scanrate = 1000;
            CompanyName = "Testfirma";
            InstrumentName = "MS Test";
            SerialNumber = "1234";
            TriggerSetting = "p1>50";
            Comment = "Testkommentar";
            RecordingDate =  new DateTime(2021,4,9,12,0,0);
            // NumberRecords and NumberChannels are set by hand and must match the loop bounds
            // below (100 points, 5 channels).
            NumberRecords = 100;
            NumberChannels = 5;
            // This string uses the same order as the variable array below but separates the names
            // with spaces.
            ChannelNames = "p1 p2 p3 Q1 Q2";
            TriggerRecord = 10;
            FileName = @"C:\Projekte\Tests\UnitTest.MWF";

            // Both arrays must hold at least five entries, because the loop below indexes them
            // from 0 to 4.
            string[] variable = { "p1", "p2", "p3", "Q1", "Q2" };
            string[] unit = { "psi", "bar", "bar", "l/min", "l/s" };

            for (int i = 0; i < 5; i++) // 5 Kanäle
            {
                // Channel numbers start at 1, so the channel at index 0 is numbered 1 and named
                // "Kanal 1".
                Channel ch = new Channel()
                {
                    VariableName = variable[i],
                    Number = i + 1,
                    Name = string.Format("Kanal {0}", i + 1),
                    Unit = unit[i],
                    SignalType = "0-20mA"
                };

                for (int j = 0; j < 100; j++) // 100 Datenpunkte pro Kanal
                {
                    // YValue is the channel index plus the point index; for example, the third
                    // channel (i = 2) at point 10 gets 12.
                    ch.DataPointItems.Add(new DataPoint()
                    {
                        XValue = j,
                        YValue = i + j,
                        XDate =  new DateTime(2021, 4, 9, 12, 0, 0, j)
                     });

                }
                // CreateDemo never clears ChannelItems first, so calling it twice leaves ten
                // channels while NumberChannels stays 5.
                ChannelItems.Add(ch);
            }
        }
    }

}
