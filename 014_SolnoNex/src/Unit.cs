/*
 * Describes a physical unit by the exponents of seven base dimensions, a quantity Typ, and a
 * linear Factor and OffSet that convert values to and from a base value. The symbol constructor
 * fills the exponents from a quantity symbol. The * and / operators add or subtract the exponent
 * vectors and ask UnitManager.Find for a matching known unit. Without a match they build an
 * exponent-tagged or untyped result, naming it through SetNameByMatrix and SetNameByBaseUnit. The
 * + and - operators only check that both Typ values match, and ^ scales the exponents and returns
 * only what Find matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolnoNex
{
    public class Unit
    {
        /// <summary>
        /// Typ is compared by + and - and by the fallbacks of * and /; after None, the next seven
        /// values mirror the seven exponent properties.
        /// </summary>
        public enum UnitType
        {
            None   = 0,  // Dimensionless
            Length = 1,  // Meter (m)
            Time   = 2,  // Second (s)
            Mass   = 3,  // Kilogram (kg)
            Amperage = 4, // Ampere (A)
            CandlePower = 5, // Candela (cd)
            Temperature = 6, // Kelvin (K)
            Mole = 7, // Mole (mol)

            Capacity = 8, // Farad (F)
            AbsorbedDose = 9, // Gray (Gy)
            Inductivity = 10, // Henry (H)
            Frequency = 11, // Hertz (Hz)
            Energy = 12, // Joule (J)
            LightingCurrent = 13, // Lumen (lm)
            Illumination = 14, // Lux (lx)

            Force = 15, // Newton (N)
            Resistance = 16, // Ohm (Ω)
            Pressure = 17, // Pascal (Pa)
            Radiant = 18, // Radiant
            Torque = 19, // Newton meter (Nm)
            Conductance = 20, // Siemens (S)
            DihedralAngle = 21, // Steradian (sr)
            DoseEquivalent = 22, // Sivert (Sv)
            MagneticInduction = 23, // Tesla (T)
            Voltage = 24, // Volt (V)
            Power = 25, // Watt (W)
            MagneticFlow = 26, // Weber (Wb)

            Volume = 27, // Kubikmeter (m³)
            VolumeFlow = 28, // Kubikmeter per second (m³ / s)
            Speed = 29, // Meter per second (m / s)
            Acceleration = 30, // Meter per second quadrat (m / s²)
            Revolution = 31, // Revolution per second (r / s)
            Conductivity = 32, // Siemens per meter (S / m)
            Permittivity = 33, // Farad per meter (F / m)
            Viscosity = 34 // Square meter per second (m² / s)
        }

        /// <summary>
        /// The quantity symbol, such as "F" for force, that the symbol constructor switches on to
        /// set Typ and the exponents.
        /// </summary>
        public string Variablesymbol { get; set; }
        public string Name { get; set; }
        public string Alias { get; set; }
        /// <summary>
        /// Exponents of the base dimensions, named in SetNameByMatrix as m, s, kg, A, cd, K, mol;
        /// Force, for instance, holds Length 1, Time -2 and Mass 1.
        /// </summary>
        public short Length { get; set; }
        public short Time { get; set; }
        public short Mass { get; set; }
        public short Amperage { get; set; }
        public short Candlepower { get; set; }
        public short Temperature { get; set; }
        public short Mole { get; set; }

        /// <summary>
        /// A value in this unit is base * Factor + OffSet: Factor 2 and OffSet 10 turn base 3 into
        /// 16, and CalculateBaseValue turns 16 back into 3.
        /// </summary>
        public double Factor { get; set; }
        public double OffSet { get; set; }
        public UnitType Typ { get; set; }

        public bool IsFavorite { get; set; }

        /// <summary>
        /// The power of a same-Typ product or quotient, for example 1 + 1 = 2 when two Length units
        /// are multiplied; it selects the superscript that GetExponentCharacter appends to the
        /// name.
        /// </summary>
        public int Exponent { get; set; }

        public double BaseValue { get; set; }


        /// <summary>
        /// Superscripts indexed by power; entries 0 and 1 are empty, so a first power shows no
        /// mark.
        /// </summary>
        private List<string> exponentItems = new List<string> { "", "", "²", "³", "⁴", "⁵", "⁶", "⁷", "⁸", "⁹" };

        /// <summary>
        /// The defaults give a dimensionless unit of Typ None with an identity conversion, since
        /// Factor 1 and OffSet 0 leave values unchanged.
        /// </summary>
        public Unit()
        {
            Exponent = 1;
            BaseValue = double.NaN;

            Factor = 1;
        }

        /// <summary>
        /// Sets every exponent directly; Exponent stays 1 and IsFavorite stays false.
        /// </summary>
        public Unit(string symbol, string name, short length, short time, short mass, short amperage, short candlepower, short temperature, short mole, double factor, double offSet, UnitType typ)
            : this()
        {
            Variablesymbol = symbol;
            Name = name;
            Length = length;
            Time = time;
            Mass = mass;
            Amperage = amperage;
            Candlepower = candlepower;
            Temperature = temperature;
            Mole = mole;
            Factor = factor;
            OffSet = offSet;
            Typ = typ;
        }

        /// <summary>
        /// Matches the symbol exactly and case-sensitively; a symbol not listed leaves Typ None and
        /// all exponents 0, the same as the listed unused symbols.
        /// </summary>
        public Unit(string symbol, string name, double factor = 1, double offset = 0)
            : this()
        {
            Factor = factor;
            OffSet = offset;

            Variablesymbol = symbol;
            Name = name; 

            // This is an exact comparison, so only a factor of exactly 1 sets IsFavorite.
            if (factor == 1) IsFavorite = true;

            switch (symbol)
            {
                #region Einheiten
                // Länge
                case "s":
                    Typ = UnitType.Length;
                    Length = 1;
                    break;
                // Masse
                case "m":
                    Typ = UnitType.Mass;
                    Mass = 1;
                    break;
                // Zeit
                case "OA": case "RL": case "RT": case "t":
                    Typ = UnitType.Time;
                    Time = 1;
                    break;
                // Stromstärke
                case "I":
                    Typ = UnitType.Amperage;
                    Amperage = 1;
                    break;
                // Lichtstärke
                case "Iv":
                    Typ = UnitType.CandlePower;
                    Candlepower = 1;
                    break;
                // Temperatur
                case "T":
                    Typ = UnitType.Temperature;
                    Temperature = 1;
                    break;
                // Stoffmenge
                case "ƞ":
                    Typ = UnitType.Mole;
                    Mole = 1;
                    break;
                // Kapazität
                case "C":
                    Typ = UnitType.Capacity;
                    Length = -2;
                    Time = 4;
                    Mass = -1;
                    Amperage = 2;
                    break;
                // Energiedosis
                case "D":
                    Typ = UnitType.AbsorbedDose;
                    Length = 2;
                    Time = -2;
                    break;
                // Induktivität
                case "L":
                    Typ = UnitType.Inductivity;
                    Length = 2;
                    Time = -2;
                    Mass = 1;
                    Amperage = -2;
                    break;
                // Frequenz
                case "f":
                    Typ = UnitType.Frequency;
                    Time = -1;
                    break;
                // Energie
                case "W":
                    // W and M share the exponents 2, -2, 1, as D and H share 2, -2 and f and n
                    // share -1, so those pairs differ only in Typ.
                    Typ = UnitType.Energy;
                    Length = 2;
                    Time = -2;
                    Mass = 1;
                    break;
                // Lichtstrom
                case "Φv":
                    // Φv gets the same exponents as Iv, Candlepower 1 only.
                    Typ = UnitType.LightingCurrent;
                    Candlepower = 1;
                    break;
                // Beleuchtungsstärke
                case "Ev":
                    Typ = UnitType.Illumination;
                    Length = -2;
                    Candlepower = 1;
                    break;
                // Kraft
                case "F":
                    Typ = UnitType.Force;
                    Length = 1;
                    Time = -2;
                    Mass = 1;
                    break;
                // elektrischer Widerstand
                case "R":
                    Typ = UnitType.Resistance;
                    Length = 2;
                    Time = -3;
                    Mass = 1;
                    Amperage = -2;
                    break;
                // Druck / mechanische Spannung / Elastizitätsmodul
                case "p":
                    Typ = UnitType.Pressure;
                    Length = -1;
                    Time = -2;
                    Mass = 1;
                    break;
                // Strahlung
                case "α":
                    Typ = UnitType.None;
                    break;
                // Drehmoment
                case "M":
                    Typ = UnitType.Torque;
                    Length = 2;
                    Time = -2;
                    Mass = 1;
                    break;
                // elektrischer Leitwert
                case "G":
                    Typ = UnitType.Conductance;
                    Length = -2;
                    Time = 3;
                    Mass = -1;
                    Amperage = 2;
                    break;
                // Winkel
                case "?":
                    Typ = UnitType.None;
                    break;
                // Äquivalentdosis
                case "H":
                    Typ = UnitType.DoseEquivalent;
                    Length = 2;
                    Time = -2;
                    break;
                // Magnetische Flußdichte / magnetische Induktion
                case "B":
                    Typ = UnitType.MagneticInduction;
                    Time = -2;
                    Mass = 1;
                    Amperage = -1;
                    break;
                // Spannung
                case "U":
                    Typ = UnitType.Voltage;
                    Length = 2;
                    Time = -3;
                    Mass = 1;
                    Amperage = -1;
                    break;
                // Leistung
                case "P":
                    Typ = UnitType.Power;
                    Length = 2;
                    Time = -3;
                    Mass = 1;
                    break;
                // Magnetischer Fluß
                case "Ρ":
                    Typ = UnitType.MagneticFlow;
                    Length = 2;
                    Time = -2;
                    Mass = 1;
                    Amperage = -1;
                    break;
                // Volumen
                case "V":
                    Typ = UnitType.Volume;
                    Length = 3;
                    break;
                // Volumenstrom
                case "Q":
                    Typ = UnitType.VolumeFlow;
                    Length = 3;
                    Time = -1;
                    break;
                // Geschwindigkeit
                case "v":
                    Typ = UnitType.Speed;
                    Length = 1;
                    Time = -1;
                    break;
                // Beschleunigung
                case "a":
                    Typ = UnitType.Acceleration;
                    Length = 1;
                    Time = -2;
                    break;
                // Umdrehungen
                case "n":
                    Typ = UnitType.Revolution;
                    Time = -1;
                    break;
                // Leitfähigkeit
                case "σ":
                    Typ = UnitType.Conductivity;
                    Length = -3;
                    Time = 3;
                    Mass = -1;
                    Amperage = 2;
                    break;
                // Permativität
                case "εr":
                    Typ = UnitType.None;
                    break;
                // Viskosität
                case "ν":
                    Typ = UnitType.Viscosity;
                    Length = 2;
                    Time = -1;
                    break;
                #endregion
                #region nicht verwendete Symbole
                case "FL": case "NF": case "NC": case "NS": case "CC": case "PC": case "φ":
                    Typ = UnitType.None;
                    break;
                #endregion
            }
            


        }

        /// <summary>
        /// Addition needs equal Typ, not equal exponents. The operand with the smaller Factor is
        /// returned itself, or u1 on a tie, so Factor 1 wins over Factor 1000. Different Typ values
        /// give the empty unit.
        /// </summary>
        public static Unit operator +(Unit u1, Unit u2)
        {
            if (u1.Typ != u2.Typ)
            {
                return UnitManager.EmptyUnit;
            }
            else
            {
                if (u1.Factor > u2.Factor) return u2;
                return u1;
            }
        }

        /// <summary>
        /// Works as + does, with the same Typ check and the same choice of operand.
        /// </summary>
        public static Unit operator -(Unit u1, Unit u2)
        {
            if (u1.Typ != u2.Typ)
            {
                return UnitManager.EmptyUnit;
            }
            else
            {
                if (u1.Factor > u2.Factor) return u2;
                return u1;
            }
        }

        /// <summary>
        /// Exponents add, so Force (1, -2, 1) times Length (1, 0, 0) gives (2, -2, 1). The short
        /// additions are done in int and cast back.
        /// </summary>
        public static Unit operator *(Unit u1, Unit u2)
        {
            Unit u = new Unit();
            u.Amperage = (short)(u1.Amperage + u2.Amperage);
            u.Candlepower = (short)(u1.Candlepower + u2.Candlepower);
            u.Length = (short)(u1.Length + u2.Length);
            u.Mass = (short)(u1.Mass + u2.Mass);
            u.Mole = (short)(u1.Mole + u2.Mole);
            u.Temperature = (short)(u1.Temperature + u2.Temperature);
            u.Time = (short)(u1.Time + u2.Time);

            Unit unit = UnitManager.Find(u);

            // A match typed None counts as no match. Two units of one Typ then keep that Typ with
            // their Exponents summed, and take the name of the unit UnitManager.GetBaseUnit gives,
            // if any, plus a superscript. With different Typ values, one dimensionless operand
            // yields the other operand itself, and any other pair returns the raw exponents with
            // Typ None and no Name.
            if (unit == null || unit.Typ == UnitType.None)
            {
                if (u1.Typ == u2.Typ)
                {
                    u.Exponent = u1.Exponent + u2.Exponent;
                    u.Typ = u1.Typ;
                    Unit bUnit = UnitManager.GetBaseUnit(u1);
                    if (bUnit != null)
                    {
                        u.Name = bUnit.Name + u.GetExponentCharacter();
                    }
                    return u;
                }
                else if (u1.Typ == UnitType.None && u2.Typ != UnitType.None) return u2;
                else if (u1.Typ != UnitType.None && u2.Typ == UnitType.None) return u1;
                return u;
            }
            else
            {
                return unit;
            }
        }

        /// <summary>
        /// Exponents subtract, so Length over Length gives all zeros.
        /// </summary>
        public static Unit operator /(Unit u1, Unit u2)
        {
            Unit u = new Unit();
            u.Amperage = (short)(u1.Amperage - u2.Amperage);
            u.Candlepower = (short)(u1.Candlepower - u2.Candlepower);
            u.Length = (short)(u1.Length - u2.Length);
            u.Mass = (short)(u1.Mass - u2.Mass);
            u.Mole = (short)(u1.Mole - u2.Mole);
            u.Temperature = (short)(u1.Temperature - u2.Temperature);
            u.Time = (short)(u1.Time - u2.Time);

            Unit unit = UnitManager.Find(u);
            if (unit == null || unit.Typ == UnitType.None)
            {
                // For one Typ the Exponents subtract, and only a positive result stays typed and
                // named; Length over Length with no typed match from Find ends with Exponent 0 and
                // Typ None.
                if (u1.Typ == u2.Typ)
                {
                    u.Exponent = u1.Exponent - u2.Exponent;
                    if (u.Exponent > 0) 
                    { 
                        u.Typ = u1.Typ;
                        Unit bUnit = UnitManager.GetBaseUnit(u1);
                        if (bUnit != null)
                        {
                            u.Name = bUnit.Name + u.GetExponentCharacter();
                        }
                    }
                    return u;
                }
                else if (u1.Typ == UnitType.None)
                {
                    return u2;
                }
                else
                {
                    // Units of different types with no known match get a name spelled out from the
                    // exponents, for example "m/kg" for Length 1 and Mass -1.
                    u.SetNameByMatrix();
                    return u;
                }
            }
            else
            {
                return unit;
            }
        }

        /// <summary>
        /// Modulo gives the same unit as division.
        /// </summary>
        public static Unit operator %(Unit u1, Unit u2)
        {
            return u1 / u2;
        }

        /// <summary>
        /// Each exponent is multiplied and then truncated toward zero by the short cast, so Speed
        /// (1, -1) squared gives (2, -2) while Length to the power 0.5 gives 0. Only a unit that
        /// Find matches with a Typ other than None comes back; anything else gives the empty unit.
        /// </summary>
        public static Unit operator ^(Unit u1, double exponent)
        {
            Unit u = new Unit();
            u.Amperage = (short)(u1.Amperage * exponent);
            u.Candlepower = (short)(u1.Candlepower * exponent);
            u.Length = (short)(u1.Length * exponent);
            u.Mass = (short)(u1.Mass * exponent);
            u.Mole = (short)(u1.Mole * exponent);
            u.Temperature = (short)(u1.Temperature * exponent);
            u.Time = (short)(u1.Time * exponent);

            u = UnitManager.Find(u);

            if (u == null || u.Typ == UnitType.None) return UnitManager.EmptyUnit;

            return u;
        }


        public static Unit Add(Unit u1, double v1, Unit u2, double v2)
        {
            return null;
        }



        /// <summary>
        /// Maps a base value into this unit; the float overload below computes in double and casts
        /// only the result.
        /// </summary>
        public double CalculateValueFromBase(double value)
        {
            return value * Factor + OffSet;
        }

        public float CalculateValueFromBase(float value)
        {
            return (float)(value * Factor + OffSet);
        }


        /// <summary>
        /// This unit to base. The offset is subtracted before dividing, so it exactly inverts
        /// CalculateValueFromBase. Factor 0 gives Infinity or NaN.
        /// </summary>
        public double CalculateBaseValue(double value)
        {
            // With Factor 2 and OffSet 10, the value 16 gives (16 - 10) / 2 = 3.
            return (value - OffSet) / Factor;
        }

        public float CalculateBaseValue(float value)
        {
            return (float)((value - OffSet) / Factor);
        }

        /// <summary>
        /// Converts through the base value: from a unit with Factor 1000 into one with Factor 1,
        /// 5000 becomes 5000 / 1000 * 1 = 5.
        /// </summary>
        public double ConvertFrom(Unit from, double value)
        {
            double base_value = from.CalculateBaseValue(value);
            base_value = CalculateValueFromBase(base_value);
            return base_value;
        }

        /// <summary>
        /// The intermediate base value is rounded to float between the two steps.
        /// </summary>
        public float ConvertFrom(Unit from, float value)
        {
            float base_value = from.CalculateBaseValue(value);
            base_value = CalculateValueFromBase(base_value);
            return base_value;
        }

        /// <summary>
        /// Powers 0 to 9 use the table, so 2 gives "²"; powers of 10 and above are written as plain
        /// digits, such as "12".
        /// </summary>
        private string GetExponentCharacter()
        {
            if (Exponent < 10) return exponentItems[Exponent];
            return Exponent.ToString();
        }

        /// <summary>
        /// Adds one base symbol with its power to Name, read as numerator/denominator. Positive
        /// powers go left of '/', negative ones go right, and a side with more than one factor is
        /// put in brackets. For m², s⁻³, kg and A⁻¹, Name grows as "m²", "m²/s³", "(m²*kg)/s³" and
        /// "(m²*kg)/(s³*A)". A power of 0 leaves Name unchanged.
        /// </summary>
        private void SetNameByBaseUnit(string variable, short value)
        {

            string left = "", right = "";
            // A Name without "/" is all numerator. A null Name, or one that starts with "/", gives
            // empty sides.
            int pos = Name == null ? 0 : Name.IndexOf("/");
            if (pos >= 1)
            {
                left = Name.Substring(0, pos);
                // A "1" left by a pure denominator is dropped so that a numerator can take its
                // place: "1/s" plus kg becomes "kg/s".
                if (left == "1") left = "";
                right = Name.Substring(pos + 1, Name.Length - (pos + 1));

            }
            else if (pos < 0) left = Name;


            if (value != 0)
            {
                string sTmp;

                // Power 1 adds the bare symbol, 2 to 9 add a superscript, and anything beyond 9
                // adds '^' and the number.
                if (Math.Abs(value) == 1) sTmp = variable;
                else if (Math.Abs(value) > 9) sTmp = string.Format("{0}^{1}", variable, value);
                else sTmp = variable + exponentItems[(int)Math.Abs(value)];

                if (value > 0)
                {
                    left = left + "*" + sTmp;
                }
                else
                {
                    right = right + "*" + sTmp;
                }

                // The leading '*' comes from joining onto an empty side.
                if (left.StartsWith("*")) left = left.Remove(0, 1);
                if (left.Contains("*") && !left.StartsWith("(")) left = "(" + left + ")";

                Name = left;
                if (right != "")
                {
                    if (right.StartsWith("*")) right = right.Remove(0, 1);
                    if (right.Contains("*") && !right.StartsWith("(")) right = "(" + right + ")";
                    // An empty numerator is written as "1", so Time -1 on its own gives "1/s".
                    if (left == "") left = "1";
                    Name = left + "/" + right;
                }
            }
        }

        /// <summary>
        /// Visits the dimensions in a fixed order, so factors appear in the order m, s, kg, A, cd,
        /// K, mol; a fresh unit's Name starts as null.
        /// </summary>
        private void SetNameByMatrix()
        {

            SetNameByBaseUnit("m", Length);
            SetNameByBaseUnit("s", Time);
            SetNameByBaseUnit("kg", Mass);
            SetNameByBaseUnit("A", Amperage);
            SetNameByBaseUnit("cd", Candlepower);
            SetNameByBaseUnit("K", Temperature);
            SetNameByBaseUnit("mol", Mole);
        }
    }
}
