using System;


namespace Interpreter {
	#region Delegates

	public delegate double Val1EH ( double val );
	public delegate double Val2EH ( double v1, double v2 );

	#endregion


	#region Klasse VFFormelElement

	public abstract class VFFormelElement {
		public abstract double Value { get; }
	}

	#endregion



	#region Klasse VFVal2Element

	public class VFVal2Element : VFFormelElement {
	
		/// <summary>
		/// Konstruktor, der zwei VFFormelElement-Objekte ueber einen Delegaten verknuepft.
		/// </summary>
		/// <param name="deleg">Delagat, der die beiden folgenden Elemente miteinander verknuepft.</param>
		public VFVal2Element (VFFormelElement el1, VFFormelElement el2, Val2EH deleg) {			
			_el1 = el1;
			_el2 = el2;
			_deleg = deleg;
		}

		/// <summary>
		/// Das Value-Property gibt das Ergebnis des Delegaten fuer die Werte der beiden Elemente zurueck.
		/// </summary>
		public override double Value {
			get {
				// Nothing is cached. The whole subtree is evaluated on each read, left operand
				// first.
				return _deleg ( _el1.Value, _el2.Value );
			}
		}
	
		/// <summary>
		/// Die Klasse enthaelt zwei VFFormelElement-Objekte, die vom Konstruktor referenziert werden.
		/// </summary>
		private VFFormelElement _el1, _el2;
		private Val2EH _deleg;
	}

	#endregion


	#region Klasse VFVal1Element

	public class VFVal1Element : VFFormelElement {
	
		/// <summary>
		/// Konstruktor mit Delagat zum Berechnen eines Wertes aufgrund einer Value-Eigenschaft.
		/// </summary>
		/// <param name="elem">Das Element, dessen Wert an den Delegaten uebergeben wird.</param>
		public VFVal1Element ( VFFormelElement elem, Val1EH deleg ) {			
			_elem = elem;
			_deleg = deleg;
		}

		/// <summary>
		/// Die property Value wird von der vorhandenen numerischen Value-Eigenschaft der hierarchisch darunter liegenden Elemente abgeleitet.
		/// </summary>
		public override double Value {
			get {
				return _deleg ( _elem.Value );
			}
		}
	
		/// <summary>
		/// Die Klasse enthaelt ein VFFormelElement-Objekt, das vom Konstruktor referenziert wird.
		/// </summary>
		private VFFormelElement _elem;
		private Val1EH _deleg;
	}

	#endregion




	#region Klasse VFVariableElement

	public class VFVariableElement : VFFormelElement {
	
		/// <summary>
		/// Konstruktor mit Index zur variablen Wertdarstellung ueber die Funktion Interpreter2.GetVariable ( int index ).
		/// </summary>
		/// <param name="index">Der Index der uebergebenen Variablen in der Funktion Interpreter2.GetVariable ( int index ).</param>
		public VFVariableElement ( int index ) {
			_index = index;
		}

		/// <summary>
		/// Die property Value gibt den aktuellen Variablenwert zurueck.
		/// </summary>
		public override double Value {
			get {
				// The value is read at evaluation time, so one tree can be evaluated again with
				// new variable values.
				return Interpreter2.GetVariable ( _index );
			}
		}


		/// <summary>
		/// Der Index der Variablen.
		/// </summary>
		int _index;
	}

	#endregion


	#region Klasse VFCalc

	public abstract class VFCalc {

		#region Mathematische Funktionen

		public static double Multiply ( double v1, double v2 ) {
			return v1 * v2;
		}

		public static double Add ( double v1, double v2 ) {
			return v1 + v2;
		}

		public static double Subtract ( double v1, double v2 ) {
			return v1 - v2;
		}

		public static double Divide ( double v1, double v2 ) {
			// A zero divisor gives Infinity or NaN, not an exception.
			return v1 / v2;
		}

		public static double Sin(double val) {
            // The argument is in degrees: 90 becomes PI/2, so Sin(90) is 1.
            return Math.Sin(Math.PI * val / 180.0);
		}

        public static double Cos(double val) {
            return Math.Cos(Math.PI * val / 180.0);
        }

        public static double Tan(double val) {
            // Near 90 degrees the result is very large but finite, because PI/2 is not exact in
            // double.
            return Math.Tan(Math.PI * val / 180.0);
        }

        public static double Faculty(double number)
        {
            // Infinity, NaN, negative and fractional inputs give NaN instead of a result; zero
            // skips the loop and yields 1.
            if (Double.IsInfinity(number) || Double.IsNaN(number) || number < 0 || (number % 1) != 0) return Double.NaN;
            // The cap only bounds the loop. From 171 upward the product exceeds the double range
            // and becomes Infinity, so 2000 also returns Infinity.
            if (number > 2000) number = 2000;
            double result = 1;
            // For example, 5 gives 1*2*3*4*5 = 120.
            for (int i = 0; i < number; i++) result *= (i + 1);
            return result;
        }

		#endregion



	}

	#endregion
}
