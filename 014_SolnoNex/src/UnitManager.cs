/*
 * Keeps one shared, static catalogue of units, each with a Factor and OffSet for converting values
 * to and from the base unit of its kind. The static constructor fills Items in a fixed order, and
 * that order matters because every lookup returns the first match. The Find overloads,
 * GetBaseUnit, IsUnit and the two conversion methods all read this same list. Load replaces the
 * list as a whole, and Save writes it out as JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace SolnoNex
{
  public class UnitManager
  {
    /// <summary>
    /// Public and writable. Load assigns a new list here, so a caller still holding the old
    /// reference keeps seeing the old entries.
    /// </summary>
    public static List<Unit> Items;
    /// <summary>
    /// A placeholder named "-". It is never added to Items, so Find("-") does not return it unless
    /// a loaded file contains such an entry.
    /// </summary>
    public static readonly Unit EmptyUnit;
    public static Interpreter Interpreter;

    /// <summary>
    /// Runs once, before any static member is first used. Items is filled only after EmptyUnit and
    /// Interpreter are created.
    /// </summary>
    static UnitManager()
    {
      EmptyUnit = new Unit() { Name = "-" };
      Interpreter = new Interpreter();
      Items = new List<Unit>();
      // The third argument works as a multiplier from the base value. For cm, 1 base unit gives 1
      // * 100 + 0 = 100 through GetValueFromBase.
      Items.Add(new Unit("s", "m", 1.0, 0.0));
      Items.Add(new Unit("s", "cm", 100.0, 0.0));
      Items.Add(new Unit("s", "mm", 1000.0, 0.0));
      Items.Add(new Unit("s", "inch", 39.370078, 0.0));
      Items.Add(new Unit("t", "s", 1.0, 0.0));
      Items.Add(new Unit("t", "ms", 1000.0, 0.0));
      Items.Add(new Unit("t", "min", 0.016666666666666666, 0.0));
      Items.Add(new Unit("t", "h", 0.0002777777777777778, 0.0));
      Items.Add(new Unit("m", "kg", 1.0, 0.0));
      Items.Add(new Unit("I", "A", 1.0, 0.0));
      Items.Add(new Unit("I", "mA", 1000.0, 0.0));
      Items.Add(new Unit("I", "µA", 1000000.0, 0.0));
      Items.Add(new Unit("I", "nA", 1000000000.0, 0.0));
      Items.Add(new Unit("I", "kA", 0.001, 0.0));
      Items.Add(new Unit("Iv", "cd", 1.0, 0.0));
      Items.Add(new Unit("T", "K", 1.0, 0.0));
      // Degrees use both values. Offset -273.15 with factor 1 turns 300 into 26.85.
      Items.Add(new Unit("T", "°C", 1.0, -273.15));
      // The offset is applied after scaling. 300 gives 300 * 1.8 - 459.67 = 80.33.
      Items.Add(new Unit("T", "°F", 1.8, -459.67));
      Items.Add(new Unit("ƞ", "mol", 1.0, 0.0));
      Items.Add(new Unit("C", "F", 1.0, 0.0));
      Items.Add(new Unit("C", "mF", 1000.0, 0.0));
      Items.Add(new Unit("C", "µF", 1000000.0, 0.0));
      Items.Add(new Unit("C", "nF", 1000000000.0, 0.0));
      Items.Add(new Unit("D", "Gy", 1.0, 0.0));
      Items.Add(new Unit("L", "H", 1.0, 0.0));
      Items.Add(new Unit("f", "Hz", 1.0, 0.0));
      Items.Add(new Unit("f", "kHz", 0.001, 0.0));
      Items.Add(new Unit("f", "MHz", 0.000001, 0.0));
      Items.Add(new Unit("W", "J", 1.0, 0.0));
      Items.Add(new Unit("Φv", "lm", 1.0, 0.0));
      Items.Add(new Unit("Ev", "lx", 1.0, 0.0));
      Items.Add(new Unit("F", "N", 1.0, 0.0));
      Items.Add(new Unit("F", "kN", 0.001, 0.0));
      Items.Add(new Unit("F", "lbf", 0.22480893, 0.0));
      Items.Add(new Unit("R", "Ω", 1.0, 0.0));
      Items.Add(new Unit("R", "kΩ", 0.001, 0.0));
      Items.Add(new Unit("R", "MΩ", 0.000001, 0.0));
      Items.Add(new Unit("p", "Pa", 1.0, 0.0));
      Items.Add(new Unit("p", "kPa", 0.001, 0.0));
      Items.Add(new Unit("p", "MPa", 0.000001, 0.0));
      Items.Add(new Unit("p", "bar", 0.00001, 0.0));
      Items.Add(new Unit("p", "mbar", 0.01, 0.0));
      Items.Add(new Unit("p", "psi", 0.000145038, 0.0));
      Items.Add(new Unit("p", "mmH20", 0.1, 0.0));
      Items.Add(new Unit("p", "mmHg", 0.00750062, 0.0));
      Items.Add(new Unit("α", "rd", 1.0, 0.0));
      Items.Add(new Unit("M", "Nm", 1.0, 0.0));
      Items.Add(new Unit("M", "kNm", 0.001, 0.0));
      Items.Add(new Unit("G", "S", 1.0, 0.0));
      Items.Add(new Unit("?", "sr", 1.0, 0.0));
      Items.Add(new Unit("H", "Sv", 1.0, 0.0));
      Items.Add(new Unit("B", "T", 1.0, 0.0));
      Items.Add(new Unit("U", "V", 1.0, 0.0));
      Items.Add(new Unit("U", "mV", 1000.0, 0.0));
      Items.Add(new Unit("P", "W", 1.0, 0.0));
      Items.Add(new Unit("P", "mW", 1000.0, 0.0));
      Items.Add(new Unit("P", "kW", 0.001, 0.0));
      Items.Add(new Unit("P", "MW", 0.000001, 0.0));
      Items.Add(new Unit("P", "PS", 0.00135962, 0.0));
      Items.Add(new Unit("P", "hp", 0.00134102, 0.0));
      Items.Add(new Unit("Φ", "Wb", 1.0, 0.0));
      // Alias holds a plain ASCII spelling. Find(string) compares only Name, so looking up "m3" by
      // name does not reach this entry.
      Items.Add(new Unit("V", "m³", 1.0, 0.0) { Alias = "m3" });
      Items.Add(new Unit("V", "cm³", 1000000.0, 0.0) { Alias = "cm3" });
      Items.Add(new Unit("V", "l", 1000.0, 0.0));
      Items.Add(new Unit("V", "gal", 264.172, 0.0));
      Items.Add(new Unit("Q", "m³/s", 1.0, 0.0) { Alias = "m3/s" });
      Items.Add(new Unit("Q", "m³/min", 60.0, 0.0) { Alias = "m3/min" });
      Items.Add(new Unit("Q", "cm³/min", 60000000.0, 0.0) { Alias = "cm3/min" });
      Items.Add(new Unit("Q", "l/min", 60000.0, 0.0));
      Items.Add(new Unit("Q", "gpm", 15850.32, 0.0));
      Items.Add(new Unit("v", "m/s", 1.0, 0.0));
      Items.Add(new Unit("v", "inch/s", 39.37007874015748, 0.0));
      Items.Add(new Unit("v", "km/h", 3.6, 0.0));
      Items.Add(new Unit("v", "mph", 2.24, 0.0));
      Items.Add(new Unit("a", "m/s²", 1.0, 0.0) { Alias = "m/s2" });
      Items.Add(new Unit("a", "inch/s²", 39.37007874015748, 0.0) { Alias = "inch/s2" });
      Items.Add(new Unit("n", "U/s", 1.0, 0.0));
      Items.Add(new Unit("n", "U/min", 60.0, 0.0));
      Items.Add(new Unit("n", "rpm", 60.0, 0.0));
      // The OA, RL and RT groups repeat the time factors of s, h and min. Names such as "h" and
      // "min" therefore occur more than once in the list.
      Items.Add(new Unit("OA", "s", 1.0, 0.0));
      Items.Add(new Unit("OA", "h", 0.0002777777777777778, 0.0));
      Items.Add(new Unit("OA", "min", 0.016666666666666666, 0.0));
      Items.Add(new Unit("RL", "s", 1.0, 0.0));
      Items.Add(new Unit("RL", "h", 0.0002777777777777778, 0.0));
      Items.Add(new Unit("RL", "min", 0.016666666666666666, 0.0));
      Items.Add(new Unit("RT", "s", 1.0, 0.0));
      Items.Add(new Unit("RT", "h", 0.0002777777777777778, 0.0));
      Items.Add(new Unit("RT", "min", 0.016666666666666666, 0.0));
      Items.Add(new Unit("σ", "S/m", 1.0, 0.0));
      Items.Add(new Unit("σ", "nS/m", 1000000000.0, 0.0));
      Items.Add(new Unit("σ", "pS/m", 1000000000000.0, 0.0));
      Items.Add(new Unit("σ", "µS/m", 1000000.0, 0.0));
      // The name here is an empty string, so Find("") matches this entry.
      Items.Add(new Unit("εr", "", 1.0, 0.0));
      Items.Add(new Unit("ν", "m²/s", 1.0, 0.0) { Alias = "m2/s" });
      Items.Add(new Unit("ν", "mm²/s", 1000000.0, 0.0) { Alias = "mm2/s" });
      Items.Add(new Unit("φ", "%", 1.0, 0.0));
      Items.Add(new Unit("FL", "%", 1.0, 0.0));
      Items.Add(new Unit("NF", "%", 1.0, 0.0));
      Items.Add(new Unit("NC", "%", 1.0, 0.0));
      Items.Add(new Unit("NS", "%", 1.0, 0.0));
      Items.Add(new Unit("CC", "%", 1.0, 0.0));
      // Every PC entry has factor 1 and offset 0, so converting leaves the value unchanged.
      Items.Add(new Unit("PC", "SAE4", 1.0, 0.0));
      Items.Add(new Unit("PC", "SAE6", 1.0, 0.0));
      Items.Add(new Unit("PC", "SAE14", 1.0, 0.0));
      Items.Add(new Unit("PC", "SAE21", 1.0, 0.0));
      Items.Add(new Unit("PC", "ISO4", 1.0, 0.0));
      Items.Add(new Unit("PC", "ISO6", 1.0, 0.0));
      Items.Add(new Unit("PC", "ISO14", 1.0, 0.0));
      Items.Add(new Unit("PC", "ISOE21", 1.0, 0.0));
      Items.Add(new Unit("PC", "GOST", 1.0, 0.0));
      Items.Add(new Unit("PC", "NAS", 1.0, 0.0));
  }

    /// <summary>
    /// Returns the earliest entry whose Name matches exactly, which matters because names repeat.
    /// Returns null when nothing matches.
    /// </summary>
    public static Unit Find(string unitname) => UnitManager.Items.Find((Predicate<Unit>) (x => x.Name == unitname));

    /// <summary>
    /// Matches on all seven exponent fields, and only among entries marked IsFavorite. Typ is not
    /// compared, so favourites of different kinds with equal exponents resolve to the earlier one.
    /// Returns null if none qualifies.
    /// </summary>
    public static Unit Find(Unit u) => UnitManager.Items.Find((Predicate<Unit>) (x => x.Amperage == u.Amperage && x.Candlepower == u.Candlepower && x.Length == u.Length && x.Mass == u.Mass && x.Mole == u.Mole && x.Temperature == u.Temperature && x.Time == u.Time && x.IsFavorite));

    /// <summary>
    /// This is the inverse of GetBaseValue. For °C (factor 1, offset -273.15), 300 in the base unit
    /// gives 300 * 1 + (-273.15) = 26.85.
    /// </summary>
    public static double GetValueFromBase(Unit ui, double value) => value * ui.Factor + ui.OffSet;

    /// <summary>
    /// This reverses GetValueFromBase. For °C, (26.85 - (-273.15)) / 1 = 300. A Factor of 0 would
    /// divide by zero.
    /// </summary>
    public static double GetBaseValue(Unit ui, double value) => (value - ui.OffSet) / ui.Factor;

    /// <summary>
    /// Checks a channel variable of the form symbol followed by one or two digits. The symbol is
    /// one or two characters. "U1" and "U12" check the symbol "U", and "OA1" and "OA12" check "OA".
    /// </summary>
    public static bool IsUnit(string channelvariable)
    {
      try
      {
        // A null input throws here, and the catch turns that into false.
        channelvariable = channelvariable.Trim();
        if (channelvariable.Length > 4)
          return false;
        char[] charArray = channelvariable.ToCharArray();
        // An empty string makes this index throw, which also ends in false.
        if (!char.IsLetter(charArray[0]))
          return false;
        if (channelvariable.Length == 2 && char.IsDigit(charArray[1]))
          return UnitManager.Items.Any<Unit>((Func<Unit, bool>) (x => x.Variablesymbol == string.Format("{0}", (object) charArray[0])));
        if (channelvariable.Length == 3)
        {
          if (char.IsDigit(charArray[1]) && char.IsDigit(charArray[2]))
            return UnitManager.Items.Any<Unit>((Func<Unit, bool>) (x => x.Variablesymbol == string.Format("{0}", (object) charArray[0])));
          // With three characters, a non-digit second character joins the first to form a
          // two-character symbol. That character is not required to be a letter.
          if (char.IsDigit(charArray[2]))
            return UnitManager.Items.Any<Unit>((Func<Unit, bool>) (x => x.Variablesymbol == string.Format("{0}{1}", (object) charArray[0], (object) charArray[1])));
        }
        // A single character reaches this line and fails the length test. So does a
        // three-character string whose last character is not a digit.
        return channelvariable.Length == 4 && char.IsDigit(charArray[2]) && char.IsDigit(charArray[3]) && UnitManager.Items.Any<Unit>((Func<Unit, bool>) (x => x.Variablesymbol == string.Format("{0}{1}", (object) charArray[0], (object) charArray[1])));
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Takes the first entry of the same Typ with Factor exactly 1.0, or null if there is none.
    /// Within the % or PC entries, which all have factor 1, the earliest one added is returned.
    /// </summary>
    public static Unit GetBaseUnit(Unit u) => UnitManager.Items.FirstOrDefault<Unit>((Func<Unit, bool>) (x => x.Typ == u.Typ && x.Factor == 1.0));

    /// <summary>
    /// True only when Typ and all seven exponents are equal. Name, Factor and OffSet are ignored.
    /// </summary>
    public static bool CompareMatrix(Unit u1, Unit u2) => u1.Typ == u2.Typ && u1.Length == u2.Length && u1.Mass == u2.Mass && u1.Mole == u2.Mole && u1.Temperature == u2.Temperature && u1.Time == u2.Time && u1.Amperage == u2.Amperage && u1.Candlepower == u2.Candlepower;

    public static void Save(string path)
    {
      try
      {
        string str = JsonConvert.SerializeObject((object) UnitManager.Items);
        // Any exception from serializing or writing is caught and ignored, so the caller gets no
        // sign that the save failed.
        File.WriteAllText(path, str);
      }
      catch
      {
      }
    }

    public static void Load(string path)
    {
      try
      {
        string str = File.ReadAllText(path);
        // Replaces the whole list, including the seeded units, with the file's contents. If
        // reading or parsing throws, Items keeps its previous value.
        UnitManager.Items = JsonConvert.DeserializeObject<List<Unit>>(str);
      }
      catch
      {
      }
    }
  }
}
