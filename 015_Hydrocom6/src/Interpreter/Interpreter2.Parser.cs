using System;
using System.Globalization;


namespace Interpreter {

	#region Klasse Interpreter2

	/// <summary>
	/// Zerlegt eine Formel in VFFormelElement-Objekte (rekursiver Abstieg).
	/// Grammatik: Summe = Produkt {(+|-) Produkt}; Produkt = Vorzeichen {(*|/) Vorzeichen};
	/// Vorzeichen = {+|-} Potenz; Potenz = Fakultaet [^ Vorzeichen]; Fakultaet = Atom {!};
	/// Atom = Zahl | Variable | Funktion ( Summe ) | ( Summe ).
	/// </summary>
	public class Interpreter2 {

		/// <summary>
		/// Die aktuellen Variablenwerte; VFVariableElement liest sie beim Auswerten ueber den Index.
		/// </summary>
		private static double[] _values = new double [0];

		public static double GetVariable ( int index ) {
			return _values[index];
		}

		public static void SetVariables ( double[] values ) {
			_values = values;
		}


		/// <param name="names">Die Variablennamen; ihr Index ist der Index in GetVariable.</param>
		public Interpreter2 ( string[] names ) {
			_names = names;
		}

		/// <summary>
		/// Zerlegt die Formel. Gibt null zurueck, wenn sie einen Syntaxfehler hat.
		/// </summary>
		public VFFormelElement Parse ( string formula ) {
			if ( formula == null ) return null;
			_text = formula;
			_pos = 0;
			try {
				VFFormelElement el = Sum ();
				SkipBlanks ();
				// Text left over after a complete expression is a syntax error too, e.g. "2 3".
				if ( _pos < _text.Length ) return null;
				return el;
			}
			catch ( FormatException ) {
				return null;
			}
			catch ( OverflowException ) {
				return null;
			}
		}


		#region Parser

		private VFFormelElement Sum () {
			VFFormelElement el = Product ();
			while ( true ) {
				if ( Take ( '+' ) ) el = new VFVal2Element ( el, Product (), new Val2EH ( VFCalc.Add ) );
				else if ( Take ( '-' ) ) el = new VFVal2Element ( el, Product (), new Val2EH ( VFCalc.Subtract ) );
				else return el;
			}
		}

		private VFFormelElement Product () {
			VFFormelElement el = Sign ();
			while ( true ) {
				if ( Take ( '*' ) ) el = new VFVal2Element ( el, Sign (), new Val2EH ( VFCalc.Multiply ) );
				else if ( Take ( '/' ) ) el = new VFVal2Element ( el, Sign (), new Val2EH ( VFCalc.Divide ) );
				else return el;
			}
		}

		private VFFormelElement Sign () {
			// The sign binds weaker than the power: -2^2 is -4.
			if ( Take ( '-' ) ) return new VFVal1Element ( Sign (), new Val1EH ( Negate ) );
			if ( Take ( '+' ) ) return Sign ();
			return Power ();
		}

		private VFFormelElement Power () {
			VFFormelElement el = Factorial ();
			// Right associative: 2^3^2 is 2^9.
			if ( Take ( '^' ) ) el = new VFVal2Element ( el, Sign (), new Val2EH ( Math.Pow ) );
			return el;
		}

		private VFFormelElement Factorial () {
			VFFormelElement el = Atom ();
			while ( Take ( '!' ) ) el = new VFVal1Element ( el, new Val1EH ( VFCalc.Faculty ) );
			return el;
		}

		private VFFormelElement Atom () {
			SkipBlanks ();
			if ( _pos >= _text.Length ) throw new FormatException ();
			char c = _text[_pos];

			if ( Take ( '(' ) ) {
				VFFormelElement el = Sum ();
				if ( !Take ( ')' ) ) throw new FormatException ();
				return el;
			}

			if ( char.IsDigit ( c ) || c == '.' || c == ',' ) {
				int start = _pos;
				while ( _pos < _text.Length && ( char.IsDigit ( _text[_pos] ) || _text[_pos] == '.' || _text[_pos] == ',' ) ) _pos++;
				// The decimal comma is read like the point.
				string number = _text.Substring ( start, _pos - start ).Replace ( ',', '.' );
				double value = double.Parse ( number, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture );
				return new VFConstElement ( value );
			}

			if ( char.IsLetter ( c ) ) {
				int start = _pos;
				while ( _pos < _text.Length && ( char.IsLetterOrDigit ( _text[_pos] ) || _text[_pos] == '_' ) ) _pos++;
				string name = _text.Substring ( start, _pos - start );

				int index = Array.IndexOf ( _names, name );
				if ( index >= 0 ) return new VFVariableElement ( index );

				Val1EH function = GetFunction ( name.ToLower () );
				if ( function == null ) throw new FormatException ();
				if ( !Take ( '(' ) ) throw new FormatException ();
				VFFormelElement arg = Sum ();
				if ( !Take ( ')' ) ) throw new FormatException ();
				return new VFVal1Element ( arg, function );
			}

			throw new FormatException ();
		}

		private static Val1EH GetFunction ( string name ) {
			switch ( name ) {
				case "sin": return new Val1EH ( VFCalc.Sin );
				case "cos": return new Val1EH ( VFCalc.Cos );
				case "tan": return new Val1EH ( VFCalc.Tan );
			}
			return null;
		}

		private static double Negate ( double val ) {
			return -val;
		}

		private bool Take ( char c ) {
			SkipBlanks ();
			if ( _pos < _text.Length && _text[_pos] == c ) {
				_pos++;
				return true;
			}
			return false;
		}

		private void SkipBlanks () {
			while ( _pos < _text.Length && char.IsWhiteSpace ( _text[_pos] ) ) _pos++;
		}

		#endregion


		private string[] _names;
		private string _text;
		private int _pos;
	}

	#endregion


	#region Klasse VFConstElement

	public class VFConstElement : VFFormelElement {

		public VFConstElement ( double value ) {
			_value = value;
		}

		public override double Value {
			get {
				return _value;
			}
		}

		private double _value;
	}

	#endregion
}
