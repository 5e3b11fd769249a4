/*
 * Holds one history record of eight 32-bit and four 16-bit values, filled either from a
 * PATRICK_HISTORY_DATA structure or from a 40-byte binary block, and turns it into a PatrickData
 * with Transform. Transform sorts the four concentration counts Conc4, Conc6, Conc14 and Conc21
 * into ISO and SAE classes using fixed threshold tables. It derives a GOST value from the ISO
 * classes and computes a NAS class from the differences between the counts. It also copies the
 * operating seconds and scales the flow, while the error words and measurement time stay in the
 * record and are not used by Transform.
 */
using static CHTComLib;
using Hydrocom6.Data;
using Hydrocom6.Intern;
using System;

namespace Hydrocom6.Data
{
    /// <summary>
    /// Klasse zum Speichern eines History-Datensatzes für die Aquarius-Modelle
    /// </summary>
    public class PatrickHistoryData
    {
        #region Membervariablen
        /// <summary>
        /// Field order matches the binary layout read by the byte-array constructor: eight 4-byte
        /// values at offsets 0 to 28, then four 2-byte error words at offsets 32 to 38.
        /// </summary>
        private uint index;
        private uint seconds;
        private uint conc4;
        private uint conc6;
        private uint conc14;
        private uint conc21;
        private uint flow;
        private uint measurementtime;
        private ushort error1;
        private ushort error2;
        private ushort error3;
        private ushort error4;
        #endregion
        #region Properties
        public uint Index { get => index; set => index = value; }
        public uint Seconds { get => seconds; set => seconds = value; }
        public uint Conc4 { get => conc4; set => conc4 = value; }
        public uint Conc6 { get => conc6; set => conc6 = value; }
        public uint Conc14 { get => conc14; set => conc14 = value; }
        public uint Conc21 { get => conc21; set => conc21 = value; }
        public uint Flow { get => flow; set => flow = value; }
        public uint Measurementtime { get => measurementtime; set => measurementtime = value; }
        public ushort Error1 { get => error1; set => error1 = value; }
        public ushort Error2 { get => error2; set => error2 = value; }
        public ushort Error3 { get => error3; set => error3 = value; }
        public ushort Error4 { get => error4; set => error4 = value; }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Standartkonstruktor
        /// </summary>
        public PatrickHistoryData()
        {
        }

        /// <summary>
        /// Kopierkonstruktor aus Messdaten
        /// </summary>
        /// <param name="cpd">PATRICK_HISTORY_DATA</param>
        public PatrickHistoryData(PATRICK_HISTORY_DATA cpd)
        {
            // Copies each value one to one; the operating-seconds value Oph_Cpu becomes Seconds,
            // and MeasTime becomes Measurementtime.
            conc14 = cpd.Conc14u;
            conc21 = cpd.Conc21u;
            conc4 = cpd.Conc4u;
            conc6 = cpd.Conc6u;
            error1 = cpd.ErrorWord1;
            error2 = cpd.ErrorWord2;
            error3 = cpd.ErrorWord3;
            error4 = cpd.ErrorWord4;
            flow = cpd.Flow;
            index = cpd.Index;
            seconds = cpd.Oph_Cpu;
            measurementtime = cpd.MeasTime;
        }

        /// <summary>
        /// Konstruktor für die Analyse einer Historydatei
        /// </summary>
        /// <param name="b">Binäre Datei</param>
        public PatrickHistoryData(byte[] b)
        {
            // Reads a fixed 40-byte record in the machine's byte order with BitConverter. The
            // array needs at least 40 bytes from index 0 or BitConverter throws, and any bytes
            // after offset 39 are ignored.
            index = BitConverter.ToUInt32(b, 0);
            seconds = BitConverter.ToUInt32(b, 4);
            conc4 = BitConverter.ToUInt32(b, 8);
            conc6 = BitConverter.ToUInt32(b, 12);
            conc14 = BitConverter.ToUInt32(b, 16);
            conc21 = BitConverter.ToUInt32(b, 20);
            flow = BitConverter.ToUInt32(b, 24);
            measurementtime = BitConverter.ToUInt32(b, 28);
            error1 = BitConverter.ToUInt16(b, 32);
            error2 = BitConverter.ToUInt16(b, 34);
            error3 = BitConverter.ToUInt16(b, 36);
            error4 = BitConverter.ToUInt16(b, 38);
        }
        #endregion
        /// <summary>
        /// Wandelt das Objekt in ein PathrickData Objekt um
        /// </summary>
        /// <returns>PatrickData</returns>
        public PatrickData Transform()
        {
            PatrickData pd = new PatrickData();

            // ISO classes use one shared table for all four sizes, while SAE classes pick a
            // separate table by particle size, so the size argument must be one of 4, 6, 14 or 21.
            pd.ISO4 = GetISOClasses(conc4);
            pd.ISO6 = GetISOClasses(conc6);
            pd.ISO14 = GetISOClasses(conc14);
            pd.ISO21 = GetISOClasses(conc21);

            pd.SAE4 = GetSAEClasses(conc4, 4);
            pd.SAE6 = GetSAEClasses(conc6, 6);
            pd.SAE14 = GetSAEClasses(conc14, 14);
            pd.SAE21 = GetSAEClasses(conc21, 21);

            // GOST is -2 when ISO4 is at most 5, ISO6 at most 4 and ISO14 at most 2, and -1 when
            // ISO4 is at most 6, ISO6 at most 5 and ISO14 at most 3; the stricter test runs first,
            // so it wins when both hold.
            if (pd.ISO4 < 6 && pd.ISO6 < 5 && pd.ISO14 < 3)
            {
                pd.GOST = -2;
            }
            else if ((pd.ISO4 < 7 && pd.ISO6 <= 5 && (pd.ISO14 <= 3)))
            {
                pd.GOST = -1;
            }
            else
            {
                // Otherwise each class's distance from the reference classes 7, 5 and 3 is taken,
                // with only the ISO4 distance capped at 2, and GOST is raised to any distance
                // above its current value; ISO4 12, ISO6 6 and ISO14 4 give distances 2 (5
                // capped), 1 and 1, so GOST becomes 2 if it started lower.
                int x = Math.Abs(7 - pd.ISO4);
                if (x > 2) x = 2;
                if (x > pd.GOST) pd.GOST = x;
                x = Math.Abs(5 - pd.ISO6);
                if (x > pd.GOST) pd.GOST = x;
                x = Math.Abs(3 - pd.ISO14);
                if (x > pd.GOST) pd.GOST = x;
            }
            // NAS works on the raw counts, not on the ISO classes computed above.
            pd.NAS = GetNASClasses(conc6, conc14, conc21);

            pd.OperatingSeconds = seconds;
            // Flow is stored scaled by one million; a raw value of 2500000 becomes 2.5.
            pd.Flow = (float)this.flow / 1000000.0f;
            return pd;
        }

        #region Hilfsfunktionen
        /// <summary>
        /// Returns the first class whose upper bound is at least the value, with bounds roughly
        /// doubling per class: 100 gives 7 (above 64, at most 130), 0 and 1 give 0, and anything
        /// above 250000000 gives 29.
        /// </summary>
        private int GetISOClasses(uint value)
        {
            if (value <= 1) return 0;
            if (value <= 2) return 1;
            if (value <= 4) return 2;
            if (value <= 8) return 3;
            if (value <= 16) return 4;
            if (value <= 32) return 5;
            if (value <= 64) return 6;
            if (value <= 130) return 7;
            if (value <= 250) return 8;
            if (value <= 500) return 9;
            if (value <= 1000) return 10;
            if (value <= 2000) return 11;
            if (value <= 4000) return 12;
            if (value <= 8000) return 13;
            if (value <= 16000) return 14;
            if (value <= 32000) return 15;
            if (value <= 64000) return 16;
            if (value <= 130000) return 17;
            if (value <= 260000) return 18;
            if (value <= 500000) return 19;
            if (value <= 1000000) return 20;
            if (value <= 2000000) return 21;
            if (value <= 4000000) return 22;
            if (value <= 8000000) return 23;
            if (value <= 16000000) return 24;
            if (value <= 32000000) return 25;
            if (value <= 64000000) return 26;
            if (value <= 130000000) return 27;
            if (value <= 250000000) return 28;
            else return 29;
        }

        /// <summary>
        /// Each size has its own table of classes 0 to 13 with bounds roughly doubling; a size-14
        /// count of 500 gives 4 (above 432, at most 864). Any other size returns -1.
        /// </summary>
        private int GetSAEClasses(uint value, byte size)
        {
            switch (size)
            {
                case 4:
                    if (value <= 780) return 0;
                    if (value <= 1560) return 1;
                    if (value <= 3120) return 2;
                    if (value <= 6250) return 3;
                    if (value <= 12500) return 4;
                    if (value <= 25000) return 5;
                    if (value <= 50000) return 6;
                    if (value <= 100000) return 7;
                    if (value <= 200000) return 8;
                    if (value <= 400000) return 9;
                    if (value <= 800000) return 10;
                    if (value <= 1600000) return 11;
                    if (value <= 3200000) return 12;
                    else return 13;
                case 6:
                    if (value <= 304) return 0;
                    if (value <= 609) return 1;
                    if (value <= 1220) return 2;
                    if (value <= 2430) return 3;
                    if (value <= 4860) return 4;
                    if (value <= 9730) return 5;
                    if (value <= 19500) return 6;
                    if (value <= 38900) return 7;
                    if (value <= 77900) return 8;
                    if (value <= 156000) return 9;
                    if (value <= 311000) return 10;
                    if (value <= 623000) return 11;
                    if (value <= 1250000) return 12;
                    else return 13;
                case 14:
                    if (value <= 54) return 0;
                    if (value <= 109) return 1;
                    if (value <= 217) return 2;
                    if (value <= 432) return 3;
                    if (value <= 864) return 4;
                    if (value <= 1730) return 5;
                    if (value <= 3460) return 6;
                    if (value <= 6920) return 7;
                    if (value <= 13900) return 8;
                    if (value <= 27700) return 9;
                    if (value <= 55400) return 10;
                    if (value <= 111000) return 11;
                    if (value <= 222000) return 12;
                    else return 13;
                case 21:
                    if (value <= 10) return 0;
                    if (value <= 20) return 1;
                    if (value <= 39) return 2;
                    if (value <= 76) return 3;
                    if (value <= 152) return 4;
                    if (value <= 306) return 5;
                    if (value <= 612) return 6;
                    if (value <= 1220) return 7;
                    if (value <= 2450) return 8;
                    if (value <= 4900) return 9;
                    if (value <= 9800) return 10;
                    if (value <= 19600) return 11;
                    if (value <= 39200) return 12;
                    else return 13;
                default:
                    return -1;
            }
        }

        private int GetNASClasses(uint iso6, uint iso14, uint iso21)
        {
            // -2 is only a start value, because the log step below replaces it unconditionally.
            int NAS = -2;

            // The counts are handled as cumulative: the 6 to 14 band is conc6 minus conc14, the 14
            // to 21 band is conc14 minus conc21, and everything above 21 is conc21 itself.
            uint iso6_14 = iso6 - iso14;
            uint iso14_21 = iso14 - iso21;
            uint iso21_end = iso21;

            //Dann die NAS-Klasse der 6 - 14 µm Größenklasse
            double temp = iso6_14 / 2.5;
            // The 6 to 14 band class is floor(log2(band / 2.5)); a band of 100 gives 40, whose
            // log2 is about 5.32, so the class is 5.
            double dx = Math.Log(temp) / Math.Log(2);
            int nasKlasse = (int)Math.Floor(dx);
            NAS = nasKlasse;
            //NAS-Klasse für die 14 - 21 µm Größenklasse
            int mSizeClass = -2;
            // Every threshold is checked in ascending order and the last one exceeded wins, giving
            // the highest class whose threshold lies below the count. A band of 0 keeps -2, and
            // because counts are whole numbers a band of 1 already gives class 1.
            if (iso14_21 > 0.22) mSizeClass = -1;
            if (iso14_21 > 0.44) mSizeClass = 0;
            if (iso14_21 > 0.89) mSizeClass = 1;
            if (iso14_21 > 1.78) mSizeClass = 2;
            if (iso14_21 > 3.56) mSizeClass = 3;
            if (iso14_21 > 7.12) mSizeClass = 4;
            if (iso14_21 > 14.25) mSizeClass = 5;
            if (iso14_21 > 28.5) mSizeClass = 6;
            if (iso14_21 > 57) mSizeClass = 7;
            if (iso14_21 > 114) mSizeClass = 8;
            if (iso14_21 > 228) mSizeClass = 9;
            if (iso14_21 > 456) mSizeClass = 10;
            if (iso14_21 > 910) mSizeClass = 11;
            if (iso14_21 > 1824) mSizeClass = 12;
            // NAS becomes the largest band class seen so far.
            if (mSizeClass > NAS) NAS = mSizeClass;

            //NAS Klasse für Partikel > 21 µm
            mSizeClass = -2;
            // Same ladder for particles above 21 µm with lower thresholds; 10 exceeds 5.06 but not
            // 10.12, giving 6.
            if (iso21_end > 0.01) mSizeClass = -1;
            if (iso21_end > 0.08) mSizeClass = 0;
            if (iso21_end > 0.16) mSizeClass = 1;
            if (iso21_end > 0.32) mSizeClass = 2;
            if (iso21_end > 0.63) mSizeClass = 3;
            if (iso21_end > 1.26) mSizeClass = 4;
            if (iso21_end > 2.53) mSizeClass = 5;
            if (iso21_end > 5.06) mSizeClass = 6;
            if (iso21_end > 10.12) mSizeClass = 7;
            if (iso21_end > 20.25) mSizeClass = 8;
            if (iso21_end > 40.5) mSizeClass = 9;
            if (iso21_end > 81) mSizeClass = 10;
            if (iso21_end > 162) mSizeClass = 11;
            if (iso21_end > 324) mSizeClass = 12;
            // Traced through: counts 140, 40 and 10 give bands 100, 30 and 10 with classes 5, 6
            // and 6, so the result is 6.
            if (mSizeClass > NAS) NAS = mSizeClass;
            return NAS;
        }
        #endregion
    }
}
