using System;
using System.Collections.Generic;
using Interpreter;


namespace VariFormel {

	/// <summary>
	/// Wertet eine Formel mit Variablen aus (Formkurven: obere und untere Formel in x).
	/// </summary>
	public class VariFormel {

		#region Klasse Variable

		public class Variable {
			public Variable ( string name, double value ) {
				Name = name;
				Value = value;
			}

			public string Name;
			public double Value;
		}

		#endregion


		private List<Variable> _variables = new List<Variable> ();

		/// <summary>
		/// Fuegt eine Variable hinzu.
		/// </summary>
		public void NeuV ( Variable variable ) {
			_variables.Add ( variable );
		}

		/// <summary>
		/// Loescht alle Variablen.
		/// </summary>
		public void LöschenV () {
			_variables.Clear ();
		}

		/// <summary>
		/// Zerlegt die Formel und berechnet sie mit den Variablen.
		/// </summary>
		/// <returns>false bei einem Syntaxfehler; ergebnis ist dann 0.</returns>
		public bool Neu ( string formel, out double ergebnis ) {
			ergebnis = 0;
			string[] names = new string[_variables.Count];
			double[] values = new double[_variables.Count];
			for ( int i = 0; i < _variables.Count; i++ ) {
				names[i] = _variables[i].Name;
				values[i] = _variables[i].Value;
			}

			VFFormelElement element = new Interpreter2 ( names ).Parse ( formel );
			if ( element == null ) return false;

			Interpreter2.SetVariables ( values );
			ergebnis = element.Value;
			return true;
		}
	}
}
