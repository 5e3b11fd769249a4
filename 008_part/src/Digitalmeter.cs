/*
 * Shows a numeric reading with optional min/max markers and a title, each drawn by the Paint
 * handler of its own panel in the layout built by InitializeComponent. Setting DigitValue tracks
 * the extremes when markers are automatic, raises DigitAlarm against the two thresholds and
 * invalidates the value panel. The value panel's Paint handler then formats the text, picks the
 * normal or alarm brush and draws. The cached value font is only refitted when isResizing is set
 * or digitCurrentVorkomma differs from digitVorkomma, so setters that change its size must set
 * that flag. Save writes the settings as child elements in a fixed order, and both loaders depend
 * on that order.
 */
#region Imports

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.Threading;

#endregion

public partial class Digitalmeter: UserControl
{
	/// <summary>
	/// Horizontal placement for the title and the min/max text; the paint handlers map Left, Center
	/// and Right to Near, Center and Far string alignment.
	/// </summary>
	public enum DigitAlignement{
		Left,
		Center,
		Right
	} //DigitAlignement

	#region Private Variables

	/// <summary>
	/// When set, panValue_Paint shows a value of exactly -1 as "00" and exactly -2 as "000" instead
	/// of the formatted number.
	/// </summary>
	private bool digitIsPatrick = false;
	private double digitValue = 0.00;
	private bool digitMarkerAutomatic = true;
	private bool digitMarkerShow = false;
	/// <summary>
	/// NaN means no maximum is recorded yet; DigitValue treats NaN as "take the next value", and
	/// DigitOnOff and DigitMarkerShow reset it to NaN.
	/// </summary>
	private double digitMaxValue = double.NaN;
	/// <summary>
	/// Same NaN rule as the maximum, but the constructor starts it at the alarm value instead of
	/// NaN.
	/// </summary>
	private double digitMinValue = double.NaN;
	private string digitTitle = "";
	private bool digitShowTitle = false;
	private Color digitMarkerColor = Color.LightGreen;
	private DigitAlignement digitMarkerAlignement = DigitAlignement.Right;
	private DigitAlignement digitTitleAlignement = DigitAlignement.Left;
	private int digitTitleSize = 0;
	private Color digitForeColor = Color.Gold;
	private Color digitBackColor = Color.Black;
	private bool digitShowFrame = false;
	private Color digitFrameColor = Color.Gold;
	private double digitAlarmValue = 0;
	private double digitAlarmMinValue = 0;
	private bool digitAlarmEvent = false;
	/// <summary>
	/// One event-args instance is reused for every alarm; AlarmTyp is overwritten before each
	/// raise, so handlers should read it during the call.
	/// </summary>
	private AlarmEventArgs e = new AlarmEventArgs();
	private Color digitAlarmColor = Color.Red;
	/// <summary>
	/// Largest value shown as a number, derived by parsing berechneMaxValue('9'); e.g. 3 integer
	/// and 2 decimal digits give 999.99. Above it panValue_Paint shows a text label instead.
	/// </summary>
	private double digitMax = 0.0;
	private Color digitValueColor = Color.Gold;
	/// <summary>
	/// Integer digit count chosen by the user, clamped to 1..7 by its setter.
	/// </summary>
	private byte digitVorkomma = 3;
	private byte digitNachkomma = 2;
	private byte digitMinMaxDecimalplaces = 2;
	/// <summary>
	/// Integer digit count actually used by berechneMaxValue. panValue_Paint raises it to 5, 6 or 8
	/// for text labels so the font template widens. It stays raised until DigitVorkomma is set
	/// again, and while it differs from digitVorkomma every value paint refits the font.
	/// </summary>
	private byte digitCurrentVorkomma = 3;
	private float digitSplitvalue = 0.2f;
	private bool digitOnOff = false;
	private bool digitSelected = false;
	private bool digitShowFocus = false;
	private bool digitTitleBottom = true;
	/// <summary>
	/// Cached font for the value text, refitted only under the conditions checked in
	/// panValue_Paint.
	/// </summary>
	private Font valueFont;
	/// <summary>
	/// Cached brush for the value text; valueColor records which colour it was built with so it is
	/// only rebuilt when that colour changes.
	/// </summary>
	private Brush valueBrush;
	private Color valueColor;
	private string valueShow = "";
	/// <summary>
	/// Tells panValue_Paint to refit valueFont on its next run; it is cleared after a successful
	/// draw.
	/// </summary>
	private bool isResizing = false;
	/// <summary>
	/// Only stored and returned by DigitChannel in this code.
	/// </summary>
	private object digitChannel = null;
	#endregion
	#region Properties

	/// <summary>
	/// Darstellung negativer Werte
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Darstellung negativer Werte vom Bernd")]
	public bool DigitIsPatrick {
		get { return this.digitIsPatrick; }
		set {
			// Only stores the flag; the new text form appears on the next repaint of the value
			// panel.
			if ((this.digitIsPatrick != value)) {
				this.digitIsPatrick = value;
			}
		}
	} //DigitIsPatrick
	/// <summary>
	/// Min/Max wird durch digitValue bestimmt
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Min/Max wird durch digitValue bestimmt")]
	public bool DigitMarkerAutomatic {
		get { return this.digitMarkerAutomatic; }
		set {
			// When false, DigitValue stops updating the extremes, leaving DigitMaxValue and
			// DigitMinValue to the caller.
			if ((this.digitMarkerAutomatic != value)) {
				this.digitMarkerAutomatic = value;
			}
		}
	} //DigitMarkerAutomatic
	/// <summary>
	/// Bestimmt die Farbe der Werte
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt die Farbe der Werte")]
	public Color DigitValueColor {
		get { return this.digitValueColor; }
		set {
			if ((this.digitValueColor != value)) {
				this.digitValueColor = value;
				// Keeps the cached colour and brush in step with the new colour, and isResizing
				// makes the next paint refit the font too.
				valueColor = this.digitValueColor;
				valueBrush = new SolidBrush(this.digitValueColor);
				isResizing = true;
				panValue.Invalidate();
			}
		}
	} //DigitValueColor
	/// <summary>
	/// Bestimmt, ob ein Rahmen in der Farbe 'Forecolor' angezeigt werden soll.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt, ob ein Rahmen in der Farbe 'Forecolor' angezeigt werden soll.")]
	public Color DigitFrameColor {
		get { return this.digitFrameColor; }
		set {
			if ((this.digitFrameColor != value)) {
				this.digitFrameColor = value;
				// The frame is the outer control and tlpMain background showing through the
				// control's 3-pixel padding and the 3-pixel title margin, so the colour is only
				// applied while DigitShowFrame is on.
				if ((this.digitShowFrame)) {
					this.BackColor = this.digitFrameColor;
					this.tlpMain.BackColor = this.digitFrameColor;
				} else {
					this.BackColor = this.digitBackColor;
					this.tlpMain.BackColor = this.digitBackColor;
				}
			}
		}
	} //DigitFrameColor
	/// <summary>
	/// Hintergrundfarbe
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Hintergrundfarbe")]
	public Color DigitBackColor {
		get { return this.digitBackColor; }
		set {
			// Every inner panel takes the background; the outer control and tlpMain take the frame
			// colour instead while the frame is shown, which is what makes the frame visible.
			this.digitBackColor = value;
			this.tlpValues.BackColor = this.digitBackColor;
			this.panMax.BackColor = this.digitBackColor;
			this.panMin.BackColor = this.digitBackColor;
			this.panValue.BackColor = this.digitBackColor;
			this.panTitle.BackColor = this.digitBackColor;
			if ((this.digitShowFrame)) {
				this.BackColor = this.digitFrameColor;
				this.tlpMain.BackColor = this.digitFrameColor;
			} else {
				this.BackColor = this.digitBackColor;
				this.tlpMain.BackColor = this.digitBackColor;
			}

			// Invalidate(true) also repaints the child panels, since each clears or draws its own
			// area.
			this.Invalidate(true);

		}
	} //DigitBackColor

	/// <summary>
	/// Vordergrundfarbe
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Vordergrundfarbe")]
	public Color DigitForeColor {
		get { return this.digitForeColor; }
		set {
			// Only the title is drawn in this colour; the value uses DigitValueColor and the
			// markers DigitMarkerColor.
			this.digitForeColor = value;
			this.panTitle.Invalidate();
		}
	} //DigitForeColor

	/// <summary>
	/// Bestimmt ob das Object den Focus anzeigen soll oder nicht
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt ob das Object den Focus anzeigen soll oder nicht")]
	public bool DigitShowFocus {
		get { return this.digitShowFocus; }
		// Only read by the mouse enter and leave handlers.
		set { this.digitShowFocus = value; }
	} //DigitShowFocus
	/// <summary>
	/// Zeigt einen Focus Rahmen
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Zeigt einen Focus Rahmen")]
	public bool DigitSelected {
		get { return this.digitSelected; }
		set {
			// Selection is shown by switching the frame, so this overwrites any earlier
			// DigitShowFrame setting.
			this.digitSelected = value;
			this.DigitShowFrame = value;
			this.Refresh();
		}
	} //DigitSelected
	/// <summary>
	/// Bestimmt ob Werte als On oder Off gezeigt werden
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt ob Werte als On oder Off gezeigt werden")]
	public bool DigitOnOff {
		get { return this.digitOnOff; }
		set {
			if ((this.digitOnOff != value)) {
				// Switching between numeric and ON/OFF display discards the recorded extremes;
				// with automatic markers the next DigitValue seeds them again.
				this.digitOnOff = value;
				this.digitMinValue = double.NaN;
				this.digitMaxValue = double.NaN;
				this.panMax.Refresh();
				this.panMin.Refresh();
			}
		}
	} //DigitOnOff

	/// <summary>
	/// Wird ausgelöst, wenn der Alarmwert über- bzw. unterschritten wird.
	/// </summary>
	[Browsable(true), Category("DigitAppereance"), Description("Wird ausgelöst, wenn der Alarmwert über- bzw. unterschritten wird.")]
	public event AlarmEventHandler DigitAlarm;

	/// <summary>
	/// Setzt den Wert, der angezeigt werden soll.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Setzt den Wert, der angezeigt werden soll.")]
	public double DigitValue {
		get { return this.digitValue; }
		set {
			// No range check here; the value paint decides between number, ON/OFF and a text
			// label.
			this.digitValue = value;
			if ((this.digitMarkerShow && this.digitMarkerAutomatic)) {
				// The non-short-circuit | evaluates both sides. Comparisons with NaN are false, so
				// the Equals test is what lets the first value seed the maximum. Example: max NaN,
				// value 3.2 gives max 3.2; a later 2.0 leaves the max and sets the min.
				if (this.digitValue > this.digitMaxValue | this.digitMaxValue.Equals(double.NaN)) {
					this.digitMaxValue = this.digitValue;
					this.panMax.Refresh();
				}
				if (this.digitValue < this.digitMinValue | this.digitMinValue.Equals(double.NaN)) {
					this.digitMinValue = this.digitValue;
					this.panMin.Refresh();
				}
				// The tooltip always uses two decimals with a dot, independent of
				// DigitMinMaxDecimalplaces and the culture's separator.
				totDigitalmeter.SetToolTip(this, "Max : " + this.digitMaxValue.ToString("0.00").Replace(',','.') + "\n" + "Min : " + this.digitMinValue.ToString("0.00").Replace(',', '.'));
			} else {
				totDigitalmeter.SetToolTip(this, "");
			}
			// Both checks run, so a value outside both thresholds raises two events. The alarm is
			// raised on every assignment while the value stays out of range, not only when it
			// crosses a threshold.
			if ((this.digitAlarmEvent & this.DigitAlarm != null)) {
				if (this.digitValue >= this.digitAlarmValue) {
					this.e.AlarmTyp = AlarmTypen.Overflow;
					this.DigitAlarm(this, this.e);
				}
				if (this.digitValue <= this.digitAlarmMinValue) {
					this.e.AlarmTyp = AlarmTypen.Underflow;
					this.DigitAlarm(this, this.e);
				}
			}
			// Invalidate queues the repaint, so several quick assignments can end in a single
			// draw.
			this.panValue.Invalidate();
		}
	} //DigitValue

	/// <summary>
	/// Gibt den ermittelten Maximalwert zurück.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Gibt den ermittelten Maximalwert zurück.")]
	public double DigitMaxValue {
		get { return this.digitMaxValue; }
		set {
			// Setting the value directly bypasses automatic tracking. Because NaN != NaN is true,
			// assigning NaN always invalidates.
			if (this.digitMaxValue != value) {
				this.digitMaxValue = value;
				this.panMax.Invalidate();
			}
		}
	} //DigitMaxValue
	/// <summary>
	/// Gibt den ermittelten Minimalwert zurück.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Gibt den ermittelten Minimalwert zurück.")]
	public double DigitMinValue {
		get { return this.digitMinValue; }
		set {
			if (this.digitMinValue != value) {
				this.digitMinValue = value;
				this.panMin.Invalidate();
			}
		}
	} //DigitMinValue

	/// <summary>
	/// Bestimmt, ob die Min- Maxwerte angezeigt werden sollen
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt, ob die Min- Maxwerte angezeigt werden sollen")]
	public bool DigitMarkerShow {
		get { return this.digitMarkerShow; }
		set {
			if (this.digitMarkerShow != value) {
				this.digitMarkerShow = value;
				// Resets both extremes so tracking starts fresh with the next DigitValue.
				this.digitMaxValue = this.digitMinValue = double.NaN;
				if ((this.digitMarkerShow)) {
					// Percent rows 25/50/25 give min on top, value in the middle and max at the
					// bottom, matching the cells set in InitializeComponent; 0/100/0 collapses the
					// marker rows.
					this.tlpValues.RowStyles[0].Height = 25;
					this.tlpValues.RowStyles[1].Height = 50;
					this.tlpValues.RowStyles[2].Height = 25;
				} else {
					this.tlpValues.RowStyles[0].Height = 0;
					this.tlpValues.RowStyles[1].Height = 100;
					this.tlpValues.RowStyles[2].Height = 0;
				}
				// Refresh repaints immediately instead of waiting for the queued paint.
				this.panMin.Refresh();
				this.panMax.Refresh();
				this.panValue.Refresh();
				this.tlpValues.Refresh();
			}
		}
	} //DigitMarkerShow

	/// <summary>
	/// Bestimmt, ob der Titel angezeigt werden soll.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt, ob der Titel angezeigt werden soll.")]
	public bool DigitShowTitle {
		get { return this.digitShowTitle; }
		set {
			if (this.digitShowTitle != value) {
				this.digitShowTitle = value;
				if ((this.digitShowTitle)) {
					// Which of rows 0 and 1 holds the title depends on DigitTitleBottom. The title
					// row gets 20 percent when shown and 0 when hidden; e.g. a title shown at the
					// bottom gives 80/20.
					if (this.digitTitleBottom == true) {
						this.tlpMain.RowStyles[0].Height = 80;
						this.tlpMain.RowStyles[1].Height = 20;
					} else {
						this.tlpMain.RowStyles[0].Height = 20;
						this.tlpMain.RowStyles[1].Height = 80;
					}
				} else {
					if (this.digitTitleBottom == true) {
						this.tlpMain.RowStyles[0].Height = 100;
						this.tlpMain.RowStyles[1].Height = 0;
					} else {
						this.tlpMain.RowStyles[0].Height = 0;
						this.tlpMain.RowStyles[1].Height = 100;
					}
				}
				this.Refresh();
			}
		}
	} //DigitShowTitle

	/// <summary>
	/// Welcher Titel soll angezeigt werden.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Welcher Titel soll angezeigt werden.")]
	public string DigitTitle {
		get { return this.digitTitle; }
		set {
			// Only the title panel is repainted; the title font is refitted to the new text on
			// that paint.
			this.digitTitle = value;
			this.panTitle.Invalidate();
		}
	} //DigitTitle
	/// <summary>
	/// Bestimmt die feste Größe des Titels.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt die feste Größe des Titels.")]
	public int DigitTitleSize {
		get { return this.digitTitleSize; }
		set {
			this.digitTitleSize = value;
			this.Refresh();
		}
	} //DigitTitleSize
	/// <summary>
	/// Bestimmt, ob ein Rahmen in der Farbe 'Forecolor' angezeigt werden soll.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt, ob ein Rahmen in der Farbe 'Forecolor' angezeigt werden soll.")]
	public bool DigitShowFrame {
		get { return this.digitShowFrame; }
		set {
			if ((value != this.digitShowFrame)) {
				this.digitShowFrame = value;
				if ((this.digitShowFrame)) {
					this.BackColor = this.digitFrameColor;
					this.tlpMain.BackColor = this.digitFrameColor;
				} else {
					this.BackColor = this.digitBackColor;
					this.tlpMain.BackColor = this.digitBackColor;
				}
			}
			// Runs even when the flag did not change, so DigitSelected always repaints.
			this.Invalidate(true);

		}
	} //DigitShowFrame
	/// <summary>
	/// Die Farbe der Anzeige wenn der Alarm ausgelöst wird.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Die Farbe der Anzeige wenn der Alarm ausgelöst wird.")]
	public Color DigitAlarmColor {
		get { return this.digitAlarmColor; }
		set {
			// Takes effect when panValue_Paint compares valueColor with the alarm colour and
			// rebuilds the brush.
			this.digitAlarmColor = value;
			this.panValue.Refresh();
		}
	} //DigitAlarmColor
	/// <summary>
	/// Farbe der Anzeige der Min- Maxwerte
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Farbe der Anzeige der Min- Maxwerte")]
	public Color DigitMarkerColor {
		get { return this.digitMarkerColor; }
		set {
			this.digitMarkerColor = value;
			this.Refresh();
		}
	} //DigitMarkerColor
	/// <summary>
	/// Wird der Wert überschreiten, wird ein Alarm ausgelöst.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Wird der Wert überschreiten, wird ein Alarm ausgelöst.")]
	public double DigitAlarmValue {
		get { return this.digitAlarmValue; }
		set {
			// Only the threshold changes; alarms are checked on the next DigitValue assignment and
			// the colour on the next value paint.
			this.digitAlarmValue = value;
			this.Refresh();
		}
	} //DigitAlarmValue
	/// <summary>
	/// Wird der Wert unterschritten, wird ein Alarm ausgelöst.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Wird der Wert unterschritten, wird ein Alarm ausgelöst.")]
	public double DigitAlarmMinValue {
		get { return this.digitAlarmMinValue; }
		set {
			this.digitAlarmMinValue = value;
			this.Refresh();
		}
	} //DigitAlarmMinValue
	/// <summary>
	/// Bestimmt, ob ein Alarm ausgelöst werden soll, oder nicht.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt, ob ein Alarm ausgelöst werden soll, oder nicht.")]
	public bool DigitAlarmEvent {
		get { return this.digitAlarmEvent; }
		set { this.digitAlarmEvent = value; }
	} //DigitAlarmEvent
	/// <summary>
	/// Bestimmt die Anzahl der Vorkommastellen damit der Platzbedarf für die Schrift bestimmt werden kann.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt die Anzahl der Vorkommastellen damit der Platzbedarf für die Schrift bestimmt werden kann.")]
	public byte DigitVorkomma {
		get { return this.digitVorkomma; }
		set {
			this.digitVorkomma = value;
			// Clamp to 1..7; e.g. 9 becomes 7 and 0 becomes 1.
			if ((this.digitVorkomma < 1)) {
				this.digitVorkomma = 1;
			}
			if ((this.digitVorkomma > 7)) {
				this.digitVorkomma = 7;
			}
			// Resets the current count, which drops any widening left by a text label.
			this.digitCurrentVorkomma = this.digitVorkomma;
			// Example: 4 integer and 2 decimal digits build "9999.99" with the culture's
			// separator, which parses back to 9999.99 under the same culture.
			this.digitMax = Convert.ToDouble(this.berechneMaxValue('9'));
			isResizing = true;
			this.panValue.Invalidate();
		}
	} //DigitVorkomma

	/// <summary>
	/// Bestimmt die Anzahl der Nachkommastellen damit der Platzbedarf für die MinMax Werte bestimmt werden kann.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt die Anzahl der Nachkommastellen damit der Platzbedarf für die MinMax Werte bestimmt werden kann.")]
	public byte DigitMinMaxDecimalplaces {
		get { return this.digitMinMaxDecimalplaces; }
		set {
			// No clamp here; the count goes straight into an "f" format string in paintMinMax.
			if (this.digitMinMaxDecimalplaces != value) {
				this.digitMinMaxDecimalplaces = value;
				this.Invalidate();
			}
		}
	} //DigitMinMaxDecimalplaces
	/// <summary>
	/// Bestimmt die Anzahl der Nachkommastellen damit der Platzbedarf für die Schrift bestimmt werden kann.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt die Anzahl der Nachkommastellen damit der Platzbedarf für die Schrift bestimmt werden kann.")]
	public byte DigitNachkomma {
		get { return this.digitNachkomma; }
		set {
			this.digitNachkomma = value;
			if ((this.digitNachkomma < 0)) {
				this.digitNachkomma = 0;
			}
			// Decimals are capped at 4.
			if ((this.digitNachkomma > 4)) {
				this.digitNachkomma = 4;
			}
			// Recomputed from the unchanged current integer count; e.g. 3 integer and 0 decimals
			// give "999", i.e. 999.
			this.digitMax = Convert.ToDouble(this.berechneMaxValue('9'));
			isResizing = true;
			this.panValue.Invalidate();
		}
	} //DigitNachkomma
	/// <summary>
	/// Bestimmt die Ausrichtung des Titels.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt die Ausrichtung des Titels.")]
	public DigitAlignement DigitTitleAlignement {
		get { return this.digitTitleAlignement; }
		set {
			this.digitTitleAlignement = value;
			this.panTitle.Refresh();
		}
	} //DigitTitleAlignement
	/// <summary>
	/// Bestimmt die Ausrichtung der Min- Maxwerte.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt die Ausrichtung der Min- Maxwerte.")]
	public DigitAlignement DigitMarkerAlignement {
		get { return this.digitMarkerAlignement; }
		set {
			this.digitMarkerAlignement = value;
			this.Refresh();
		}
	} //DigitMarkerAlignement
	/// <summary>
	/// Bestimmt die Größe des Titels in Prozent der Gesamtgröße des Steuerelementes.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt die Größe des Titels in Prozent der Gesamtgröße des Steuerelementes.")]
	public float DigitSplitvalue {
		get { return this.digitSplitvalue; }
		set {
			this.digitSplitvalue = value;
			this.Refresh();
		}
	} //DigitSplitvalue
	/// <summary>
	/// Bestimmt ob der Titel unten angezeigt werden soll.
	/// </summary>
	[Browsable(true)][Category("DigitAppereance"), Description("Bestimmt ob der Titel unten angezeigt werden soll.")]
	public bool DigitTitleBottom {
		get { return this.digitTitleBottom; }
		set {
			if (this.digitTitleBottom != value) {
				this.digitTitleBottom = value;
				if ((this.digitTitleBottom)) {
					// Captures both cells before Clear empties tlpMain, then re-adds them in
					// swapped rows so title and value area change places.
					Control titV = tlpMain.GetControlFromPosition(0,0);
					Control titT = tlpMain.GetControlFromPosition(0,1);
					tlpMain.Controls.Clear();
					if ((this.digitShowTitle)) {
						// Row heights are set for the new title side before the controls are
						// re-added.
						this.tlpMain.RowStyles[0].Height = 80;
						this.tlpMain.RowStyles[1].Height = 20;
					} else {
						this.tlpMain.RowStyles[0].Height = 100;
						this.tlpMain.RowStyles[1].Height = 0;
					}
					tlpMain.Controls.Add(titT, 0, 0);
					tlpMain.Controls.Add(titV, 0, 1);
					// The title's 3-pixel margin faces the value area, on top when the title is
					// below and at the bottom when it is above.
					panTitle.Margin = new System.Windows.Forms.Padding(0,3,0,0);
				} else {
					Control titV = tlpMain.GetControlFromPosition(0, 1);
					Control titT = tlpMain.GetControlFromPosition(0, 0);
					tlpMain.Controls.Clear();
					if ((this.digitShowTitle)) {
						this.tlpMain.RowStyles[0].Height = 20;
						this.tlpMain.RowStyles[1].Height = 80;
					} else {
						this.tlpMain.RowStyles[0].Height = 0;
						this.tlpMain.RowStyles[1].Height = 100;
					}
					tlpMain.Controls.Add(titT, 0, 1);
					tlpMain.Controls.Add(titV, 0, 0);
					panTitle.Margin = new System.Windows.Forms.Padding(0,0,0,3);
				}
				this.Refresh();
			}
		}
	} //DigitTitleBottom

	[Browsable(true), Category("DigitAppereance"), Description("You can join a channel object if necessary.")]
	public object DigitChannel {
		get { return this.digitChannel; }
		set {
			this.digitChannel = value;
		}
	} //DigitChannel

	#endregion

	#region Constructors

	/// <summary>
	/// Standard Konstruktor
	/// </summary>
	public Digitalmeter(): base()
	{

		//Dieser Aufruf ist für den Windows Form-Designer erforderlich.
		InitializeComponent();
		// Failures here are only written to Trace; the defaults not yet assigned keep their field
		// initialisers.
		try {
			// These styles apply to the control's own surface; the child panels do the actual
			// drawing.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			// valueColor starts as Gold while valueBrush is still null, so the first value paint
			// builds the brush.
			this.ForeColor = this.valueColor = Color.Gold;
			this.BackColor = Color.Black;
			this.digitTitle = "p1 (bar)";
			this.digitShowTitle = true;
			this.digitShowFrame = false;
			// Equals berechneMaxValue('9') for the default 3 integer and 2 decimal digits.
			this.digitMax = System.Convert.ToDouble(999.99);
			this.digitAlarmColor = Color.Red;
			this.digitAlarmValue = 999.99;
			this.digitAlarmEvent = false;
			this.digitAlarmMinValue = -1;
			this.digitVorkomma = 3;
			this.digitTitleAlignement = DigitAlignement.Left;
			// The minimum starts at the alarm value 999.99 instead of NaN, so the first automatic
			// update below that replaces it.
			this.digitMinValue = this.digitAlarmValue;
		} catch (Exception e) {
			Trace.WriteLine(System.DateTime.Now.ToString() + "." + System.DateTime.Now.Millisecond.ToString() + " " + e.Message);
			Trace.Flush();
		}

	} //New

	#endregion

	#region Functions

	/// <summary>
	/// Tiefes kopieren
	/// </summary>
	[Browsable(true), Category("DigitAppereance"), Description("Tiefes kopieren")]
	public Digitalmeter Clone()
	{
		// Copies settings through the public setters so their side effects (row heights, brush,
		// frame background) are applied to the new control. The current value and event
		// subscribers are not copied.
		Digitalmeter nDigit = new Digitalmeter();
		nDigit.DigitAlarmColor = this.digitAlarmColor;
		nDigit.DigitAlarmMinValue = this.digitAlarmMinValue;
		nDigit.DigitAlarmValue = this.digitAlarmValue;
		nDigit.DigitAlarmEvent = this.digitAlarmEvent;
		nDigit.DigitMarkerAlignement = this.digitMarkerAlignement;
		nDigit.DigitMarkerColor = this.digitMarkerColor;
		// DigitMarkerShow resets both extremes when it changes, so the max and min assignments
		// must come after it.
		nDigit.DigitMarkerShow = this.digitMarkerShow;
		nDigit.DigitMaxValue = this.digitMaxValue;
		nDigit.DigitMinValue = this.digitMinValue;
		nDigit.DigitNachkomma = this.digitNachkomma;
		nDigit.DigitShowFrame = this.digitShowFrame;
		nDigit.DigitShowTitle = this.digitShowTitle;
		nDigit.DigitSplitvalue = this.digitSplitvalue;
		nDigit.DigitTitle = this.digitTitle;
		nDigit.DigitTitleAlignement = this.digitTitleAlignement;
		// Set after DigitShowTitle because the row swap reads the title flag to choose the
		// heights.
		nDigit.DigitTitleBottom = this.digitTitleBottom;
		nDigit.DigitTitleSize = this.digitTitleSize;
		nDigit.DigitVorkomma = this.digitVorkomma;
		nDigit.Font = this.Font;
		nDigit.ForeColor = this.ForeColor;
		// BackColor is set directly first; DigitBackColor and DigitFrameColor then recompute the
		// outer and tlpMain background from the frame flag.
		nDigit.BackColor = this.BackColor;
		nDigit.DigitBackColor = this.digitBackColor;
		nDigit.DigitValueColor = this.DigitValueColor;
		nDigit.DigitForeColor = this.digitForeColor;
		nDigit.DigitFrameColor = this.digitFrameColor;
		return nDigit;
	} //Clone
	/// <summary>
	/// Flaches kopieren
	/// </summary>
	[Browsable(true), Category("DigitAppereance"), Description("Flaches kopieren")]
	public void Clone(Digitalmeter nDigit)
	{
		// Same copy into an existing control, updating its layout and colours in place; the same
		// ordering rules apply.
		nDigit.DigitAlarmColor = this.digitAlarmColor;
		nDigit.DigitAlarmMinValue = this.digitAlarmMinValue;
		nDigit.DigitAlarmValue = this.digitAlarmValue;
		nDigit.DigitAlarmEvent = this.digitAlarmEvent;
		nDigit.DigitMarkerAlignement = this.digitMarkerAlignement;
		nDigit.DigitMarkerColor = this.digitMarkerColor;
		nDigit.DigitMarkerShow = this.digitMarkerShow;
		nDigit.DigitMaxValue = this.digitMaxValue;
		nDigit.DigitMinValue = this.digitMinValue;
		nDigit.DigitNachkomma = this.digitNachkomma;
		nDigit.DigitShowFrame = this.digitShowFrame;
		nDigit.DigitShowTitle = this.digitShowTitle;
		nDigit.DigitSplitvalue = this.digitSplitvalue;
		nDigit.DigitTitle = this.digitTitle;
		nDigit.DigitTitleAlignement = this.digitTitleAlignement;
		nDigit.DigitTitleBottom = this.digitTitleBottom;
		nDigit.DigitTitleSize = this.digitTitleSize;
		nDigit.DigitVorkomma = this.digitVorkomma;
		nDigit.Font = this.Font;
		nDigit.ForeColor = this.ForeColor;
		nDigit.BackColor = this.BackColor;
		nDigit.DigitBackColor = this.digitBackColor;
		nDigit.DigitValueColor = this.DigitValueColor;
		nDigit.DigitForeColor = this.digitForeColor;
		nDigit.DigitFrameColor = this.digitFrameColor;
	} //Clone
	/// <summary>
	/// Writes one Digitalmeter element with 21 children. LoadFromXMLNode reads them by position
	/// 0..20 and LoadFromXmlReader in sequence, so the order must not change.
	/// </summary>
	[Browsable(true), Category("DigitAppereance"), Description("")]
	public void Save(XmlTextWriter xw)
	{
		xw.WriteStartElement("Digitalmeter");
		// Colours are stored by Name, which Color.FromName turns back into a colour on load.
		xw.WriteElementString("AlarmColor", this.digitAlarmColor.Name);
		// Numbers are formatted with the current culture and parsed with it again by Convert on
		// load.
		xw.WriteElementString("AlarmMinValue", this.digitAlarmMinValue.ToString());
		xw.WriteElementString("AlarmValue", this.digitAlarmValue.ToString());
		xw.WriteElementString("AlarmEvent", this.digitAlarmEvent.ToString());
		xw.WriteElementString("MarkerAlignement", this.digitMarkerAlignement.ToString());
		xw.WriteElementString("MarkerColor", this.digitMarkerColor.Name);
		xw.WriteElementString("MarkerShow", this.digitMarkerShow.ToString());
		xw.WriteElementString("MaxValue", this.digitMaxValue.ToString());
		xw.WriteElementString("MinValue", this.digitMinValue.ToString());
		xw.WriteElementString("Nachkomma", this.digitNachkomma.ToString());
		xw.WriteElementString("ShowFrame", this.digitShowFrame.ToString());
		xw.WriteElementString("ShowTitle", this.digitShowTitle.ToString());
		xw.WriteElementString("SplitValue", this.digitSplitvalue.ToString());
		xw.WriteElementString("Title", this.digitTitle);
		xw.WriteElementString("TitleAlignement", this.digitTitleAlignement.ToString());
		xw.WriteElementString("TitleBottom", this.digitTitleBottom.ToString());
		xw.WriteElementString("TitleSize", this.digitTitleSize.ToString());
		xw.WriteElementString("Vorkomma", this.digitVorkomma.ToString());
		// Only the family name is saved; both loaders recreate the font at size 8.
		xw.WriteElementString("Font", this.Font.Name.ToString());
		// This element holds the value colour; the loaders apply it to the foreground, frame,
		// title and value colours alike.
		xw.WriteElementString("ForeColor", digitValueColor.Name);
		xw.WriteElementString("BackColor", digitBackColor.Name);
		xw.WriteFullEndElement();
		// Flush pushes the element to the writer's underlying output.
		xw.Flush();
	} //Save
	/// <summary>
	/// Load the properties from xml stream
	/// </summary>
	[Browsable(true), Category("DigitAppereance"), Description("Load the properties from xml stream")]
	public void LoadFromXmlReader(XmlReader xr)
	{
		// An exception at any element ends loading there; settings read before it stay applied and
		// only the message goes to Trace.
		try {
			// Two Read calls advance the reader before the children are read in the order Save
			// writes them.
			xr.Read();
			xr.Read();
			this.digitAlarmColor = Color.FromName(xr.ReadElementString("AlarmColor"));
			this.digitAlarmMinValue = Convert.ToDouble(xr.ReadElementString("AlarmMinValue"));
			this.digitAlarmValue = Convert.ToDouble(xr.ReadElementString("AlarmValue"));
			// Reads the AlarmEvent element without checking its name.
			this.digitAlarmEvent = Convert.ToBoolean(xr.ReadElementString());
			// Alignment text other than the three names leaves the current setting unchanged.
			switch (xr.ReadElementString("MarkerAlignement")) {
				case "Center":
					this.digitMarkerAlignement = DigitAlignement.Center;
					break;
				case "Right":
					this.digitMarkerAlignement = DigitAlignement.Right;
					break;
				case "Left":
					this.digitMarkerAlignement = DigitAlignement.Left;
					break;
			}
			this.digitMarkerColor = Color.FromName(xr.ReadElementString("MarkerColor"));
			// Goes through the setter so the rows are laid out; its reset of the extremes is then
			// overwritten by the next two lines.
			this.DigitMarkerShow = Convert.ToBoolean(xr.ReadElementString("MarkerShow"));
			this.digitMaxValue = Convert.ToDouble(xr.ReadElementString("MaxValue"));
			this.digitMinValue = Convert.ToDouble(xr.ReadElementString("MinValue"));
			this.digitNachkomma = Convert.ToByte(xr.ReadElementString("Nachkomma"));
			// Assigned directly, so the frame backgrounds are not recalculated here.
			this.digitShowFrame = Convert.ToBoolean(xr.ReadElementString("ShowFrame"));
			// DigitShowTitle and DigitTitleBottom go through their setters so tlpMain is
			// rearranged; most other fields are assigned without a repaint.
			this.DigitShowTitle = Convert.ToBoolean(xr.ReadElementString("ShowTitle"));
			this.digitSplitvalue = Convert.ToSingle(xr.ReadElementString("SplitValue"));
			this.digitTitle = xr.ReadElementString("Title");
			switch (xr.ReadElementString("TitleAlignement")) {
				case "Center":
					this.digitTitleAlignement = DigitAlignement.Center;
					break;
				case "Right":
					this.digitTitleAlignement = DigitAlignement.Right;
					break;
				case "Left":
					this.digitTitleAlignement = DigitAlignement.Left;
					break;
			}
			this.DigitTitleBottom = Convert.ToBoolean(xr.ReadElementString("TitleBottom"));
			this.digitTitleSize = Convert.ToInt32(xr.ReadElementString("TitleSize"));
			this.digitVorkomma = Convert.ToByte(xr.ReadElementString("Vorkomma"));
			// The size is fixed at 8; only the family comes from the data.
			this.Font = new Font(xr.ReadElementString("Font"), 8);
			this.ForeColor = Color.FromName(xr.ReadElementString("ForeColor"));
			this.BackColor = Color.FromName(xr.ReadElementString("BackColor"));
			// The single saved foreground colour drives frame, value and title colours.
			this.digitFrameColor = this.ForeColor;
			this.digitValueColor = this.ForeColor;
			this.digitForeColor = this.ForeColor;
			this.DigitValueColor = this.ForeColor;
			this.digitBackColor = this.BackColor;
		} catch (Exception e) {
			Trace.WriteLine(System.DateTime.Now.ToString() + "." + System.DateTime.Now.Millisecond.ToString() + " " + e.Message);
			Trace.Flush();
		}
	} //LoadFromXmlReader
	/// <summary>
	/// Load the properties from xml node
	/// </summary>
	[Browsable(true), Category("DigitAppereance"), Description("Load the properties from xml node")]
	public void LoadFromXMLNode(XmlNode xNode)
	{

		// Children are read by index in Save's order and their names are never checked. A missing
		// child gives a null node, and the catch ends loading there.
		try {
			this.digitAlarmColor = Color.FromName(xNode.ChildNodes[0].InnerText);
			this.digitAlarmMinValue = Convert.ToDouble(xNode.ChildNodes[1].InnerText);
			this.digitAlarmValue = Convert.ToDouble(xNode.ChildNodes[2].InnerText);
			this.digitAlarmEvent = Convert.ToBoolean(xNode.ChildNodes[3].InnerText);
			switch (xNode.ChildNodes[4].InnerText) {
				case "Center":
					this.digitMarkerAlignement = DigitAlignement.Center;
					break;
				case "Right":
					this.digitMarkerAlignement = DigitAlignement.Right;
					break;
				case "Left":
					this.digitMarkerAlignement = DigitAlignement.Left;
					break;
			}
			this.digitMarkerColor = Color.FromName(xNode.ChildNodes[5].InnerText);
			this.DigitMarkerShow = Convert.ToBoolean(xNode.ChildNodes[6].InnerText);
			this.digitMaxValue = Convert.ToDouble(xNode.ChildNodes[7].InnerText);
			this.digitMinValue = Convert.ToDouble(xNode.ChildNodes[8].InnerText);
			this.digitNachkomma = Convert.ToByte(xNode.ChildNodes[9].InnerText);
			this.digitShowFrame = Convert.ToBoolean(xNode.ChildNodes[10].InnerText);
			this.DigitShowTitle = Convert.ToBoolean(xNode.ChildNodes[11].InnerText);
			this.digitSplitvalue = Convert.ToSingle(xNode.ChildNodes[12].InnerText);
			this.digitTitle = xNode.ChildNodes[13].InnerText;
			switch (xNode.ChildNodes[14].InnerText) {
				case "Center":
					this.digitTitleAlignement = DigitAlignement.Center;
					break;
				case "Right":
					this.digitTitleAlignement = DigitAlignement.Right;
					break;
				case "Left":
					this.digitTitleAlignement = DigitAlignement.Left;
					break;
			}
			this.DigitTitleBottom = Convert.ToBoolean(xNode.ChildNodes[15].InnerText);
			this.digitTitleSize = Convert.ToInt32(xNode.ChildNodes[16].InnerText);
			this.digitVorkomma = Convert.ToByte(xNode.ChildNodes[17].InnerText);
			this.Font = new Font(xNode.ChildNodes[18].InnerText, 8);
			this.ForeColor = Color.FromName(xNode.ChildNodes[19].InnerText);
			this.BackColor = Color.FromName(xNode.ChildNodes[20].InnerText);
			this.digitFrameColor = this.ForeColor;
			this.digitValueColor = this.ForeColor;
			this.digitForeColor = this.ForeColor;
			this.DigitValueColor = this.ForeColor;
			// Goes through the DigitBackColor setter so every panel and the outer background are
			// recoloured.
			this.DigitBackColor = this.BackColor;
			// Rebuilds the cached brush and colour explicitly, because the DigitValueColor setter
			// above skips its body when the field already holds the colour.
			valueBrush = new SolidBrush(this.digitValueColor);
			valueColor = this.digitValueColor;
		} catch (Exception e) {
			Trace.WriteLine(System.DateTime.Now.ToString() + "." + System.DateTime.Now.Millisecond.ToString() + " " + e.Message);
			Trace.Flush();
		}
	} //LoadFromXMLNode

	#endregion

	#region Events
	/// <summary>
	/// Setzt die Eigenschaften beim Empfang des Focus
	/// </summary>
	private void Digitalmeter_Enter(object sender, System.EventArgs e)
	{
		// Wired to MouseEnter of every panel, so selection follows the mouse pointer and shows as
		// the frame.
		if (this.digitShowFocus) {
			this.DigitSelected = true;
		}

	} //Digitalmeter_Enter
	/// <summary>
	/// Setzt die Eigenschaften beim verlassen des Focus
	/// </summary>
	private void Digitalmeter_Leave(object sender, System.EventArgs e)
	{
		// Wired to MouseLeave of every panel; leaving one panel clears the frame even when the
		// pointer moves into another.
		if (this.digitShowFocus) {
			this.DigitSelected = false;
		}
	} //Digitalmeter_Leave
	/// <summary>
	/// Setzt Flag wenn die Größe geändert wurde
	/// </summary>
	private void Digitalmeter_Resize(object sender, System.EventArgs e)
	{
		// The flag is needed because a plain repaint would reuse the cached value font.
		this.isResizing = true;
		this.Invalidate();
	} //Digitalmeter_Resize

	/// <summary>
	/// Zeichnet den Titel
	/// </summary>
	private void panTitle_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		try {
			// Draws on a new Graphics from CreateGraphics instead of e.Graphics; the empty catch
			// swallows any exception so the paint handler does not throw.
			Graphics graph = panTitle.CreateGraphics();
			graph.Clear(this.digitBackColor);
			// 2-pixel inset on each side; e.g. a 206×29 panel gives a 202×25 text box.
			System.Drawing.Rectangle myRectangle = new System.Drawing.Rectangle(2, 2, panTitle.Width - 4, panTitle.Height - 4);
			Brush myBrush = new System.Drawing.SolidBrush(this.digitForeColor);
			// The font is derived on every paint from this.Font, the title text and the box, and
			// disposed after drawing.
			Font myFont = FontSizer.GetSizeEx(graph, this.Font, this.digitTitle, myRectangle);
			StringFormat myStringFormat = new StringFormat();
			myStringFormat.LineAlignment = StringAlignment.Center;
			// An undefined enum value falls back to right alignment.
			switch (this.digitTitleAlignement) {
				case DigitAlignement.Right:
					myStringFormat.Alignment = StringAlignment.Far;
					break;
				case DigitAlignement.Left:
					myStringFormat.Alignment = StringAlignment.Near;
					break;
				case DigitAlignement.Center:
					myStringFormat.Alignment = StringAlignment.Center;
					break;
				default:
					myStringFormat.Alignment = StringAlignment.Far;
					break;
			}

			graph.DrawString(this.digitTitle, myFont, myBrush, myRectangle, myStringFormat);
			myBrush.Dispose();
			myFont.Dispose();
			graph.Dispose();
		} catch {
		}
	} //panTitle_Paint
	/// <summary>
	/// Zeichnet den Min- Wert
	/// </summary>
	private void panMin_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		// With markers hidden the row has 0 percent height and nothing is drawn.
		if ((this.digitMarkerShow)) {
			this.paintMinMax(panMin, this.digitMinValue);
		}
	} //panMin_Paint
	/// <summary>
	/// Zeichnet den Max- Wert
	/// </summary>
	private void panMax_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		if ((this.digitMarkerShow)) {
			this.paintMinMax(panMax, this.digitMaxValue);
		}

	} //panMax_Paint
	/// <summary>
	/// Shared drawer for both marker panels. The font is fitted to the text of the larger extreme,
	/// not the value being drawn, so min and max get the same size. Example: min 1.5, max 12.25 and
	/// 2 decimals draw "1.50" and "12.25" in the font fitted to "12.25".
	/// </summary>
	private void paintMinMax(Panel p, double value)
	{
		try {
			Graphics graph = p.CreateGraphics();
			System.Drawing.Rectangle myRectangle = new System.Drawing.Rectangle(2, 2, p.Width - 4, p.Height - 4);
			// "f" plus the decimal count, e.g. "f2" turns 3.14159 into "3.14"; the replace forces
			// a dot on cultures that use a decimal comma.
			string Max = value.ToString("f" + this.digitMinMaxDecimalplaces.ToString()).Replace(',','.');
			string sizeText = this.digitMaxValue.ToString("f" + this.digitMinMaxDecimalplaces.ToString()).Replace(',','.');
			if (digitMinValue > digitMaxValue) {
				sizeText = this.digitMinValue.ToString("f" + this.digitMinMaxDecimalplaces.ToString()).Replace(',','.');
			}
			// In ON/OFF mode zero shows OFF and anything else ON, while the font stays fitted to
			// the numeric text.
			if ((this.digitOnOff)) {
				if ((value == 0)) {
					Max = "OFF";
				} else {
					Max = "ON";
				}

			}
			Brush myBrush = new System.Drawing.SolidBrush(this.digitMarkerColor);
			Font myFont = FontSizer.GetSizeEx(graph, this.Font, sizeText, myRectangle);
			StringFormat myStringFormat = new StringFormat();
			myStringFormat.LineAlignment = StringAlignment.Center;
			switch (digitMarkerAlignement) {
				case DigitAlignement.Right:
					myStringFormat.Alignment = StringAlignment.Far;
					break;
				case DigitAlignement.Left:
					myStringFormat.Alignment = StringAlignment.Near;
					break;
				case DigitAlignement.Center:
					myStringFormat.Alignment = StringAlignment.Center;
					break;
				default:
					myStringFormat.Alignment = StringAlignment.Far;
					break;
			}
			graph.DrawString(Max, myFont, myBrush, myRectangle, myStringFormat);
			myBrush.Dispose();
			myFont.Dispose();
		} catch {
		}

	} //paintMinMax
	/// <summary>
	/// Zeichnet den Wert des Meter
	/// </summary>
	private void panValue_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		// Clears to the background and draws on a new Graphics. The steps are: format the number,
		// substitute special texts, choose the normal or alarm brush, refit the font if needed,
		// and draw right-aligned.
		Graphics graph = panValue.CreateGraphics();
		graph.Clear(this.digitBackColor);
		System.Drawing.Rectangle myRectangle = new System.Drawing.Rectangle(2, 2, panValue.Width - 4, panValue.Height - 4);
		try {
			// Example: 12.3456 with 2 decimals gives "12.35".
			this.valueShow = this.digitValue.ToString("f" + this.digitNachkomma.ToString()).Replace(',','.');
			// Exact -1 and -2 are replaced by digit strings; ON/OFF mode and the label range below
			// can still override valueShow.
			if ((this.digitIsPatrick & this.digitValue == -1)) {
				this.valueShow = "00";
			}
			if ((this.digitIsPatrick & this.digitValue == -2)) {
				this.valueShow = "000";
			}
			// First paint: the brush is built once, in the alarm colour if the value is already at
			// or beyond a threshold.
			if (valueBrush == null) {
				if ((this.digitValue >= this.digitAlarmValue | this.digitValue <= this.digitAlarmMinValue)) {
					this.valueColor = this.digitAlarmColor;
				}
				valueBrush = new SolidBrush(this.valueColor);
			} else {
				// Later paints rebuild the brush only when the needed colour differs from
				// valueColor. Example: with DigitAlarmValue 999.99, a value of 1000 switches to
				// the alarm colour and 500 switches back.
				if ((this.digitValue >= this.digitAlarmValue | this.digitValue <= this.digitAlarmMinValue)) {
					if (this.valueColor != this.digitAlarmColor) {
						this.valueColor = this.digitAlarmColor;
						valueBrush = new SolidBrush(this.valueColor);
					}
				} else {
					if (this.valueColor != this.digitValueColor) {
						this.valueColor = this.digitValueColor;
						valueBrush = new SolidBrush(this.valueColor);
					}
				}

			}
			// The font is fitted to a template of '4' digits, e.g. "444.44" for 3+2 digits, not to
			// the actual text, so its size stays stable as the value changes.
			if (valueFont == null | isResizing | this.digitCurrentVorkomma != this.digitVorkomma) {
				valueFont = FontSizer.GetSizeEx(graph, this.Font, this.berechneMaxValue('4'), myRectangle);
			}

			// ON/OFF mode takes priority over the label range.
			if ((this.digitOnOff)) {
				if ((this.digitValue == 0)) {
					this.valueShow = "OFF";
				} else {
					this.valueShow = "ON";
				}

			} else if ((this.digitValue > this.digitMax | this.digitValue > 4999999)) {
				// Widening the current count lengthens the font template so the word fits; e.g. 8
				// with 2 decimals gives "44444444.44".
				this.digitCurrentVorkomma = 5;
				if ((this.digitValue == 5000000)) {
					this.valueShow = "NOCAN";
				} else if ((this.digitValue == 5000001)) {
					this.valueShow = "CANOFF";
					this.digitCurrentVorkomma = 6;
				} else if ((this.digitValue == 5000002)) {
					this.valueShow = "DIV0";
				} else if ((this.digitValue == 5000003)) {
					this.valueShow = "NODVM";
				} else if ((this.digitValue == 5000005)) {
					this.valueShow = "UNDER";
				} else if ((this.digitValue == 5000006)) {
					this.valueShow = "CANRANGE";
					this.digitCurrentVorkomma = 8;
				} else {
					this.valueShow = "OVER";
				}
				// Refitted on every label paint, using the widened template.
				valueFont = FontSizer.GetSizeEx(graph, this.Font, this.berechneMaxValue('4'), myRectangle);
			}

			StringFormat myStringFormat = new StringFormat();
			myStringFormat.LineAlignment = StringAlignment.Center;
			myStringFormat.Alignment = StringAlignment.Far;
			// NoWrap keeps the text on one line; with Far alignment it is anchored to the right
			// edge.
			myStringFormat.FormatFlags = StringFormatFlags.NoWrap;

			graph.DrawString(this.valueShow, valueFont, valueBrush, myRectangle, myStringFormat);
			// Cleared only after a successful draw; if anything above throws, the flag stays set
			// and the next paint tries again.
			this.isResizing = false;
		} catch {
		}
	} //panValue_Paint

	/// <summary>
	/// Berechnet die Größe des darzustellenden Wertes
	/// </summary>
	private string berechneMaxValue(char c)
	{
		// Repeats c digitCurrentVorkomma times, then adds the culture's decimal separator and
		// digitNachkomma more copies when that count is nonzero. Example: '9' with 3 and 2 gives
		// "999.99" on a dot culture; with 0 decimals just "999". Callers parse the result for
		// digitMax or use it as the font template.
		string s = "";
		string result = "";
		try {
			string getNachkomma = "";
			for (int i = 1; i <= digitCurrentVorkomma; i++) {
				s += c;
			}
			for (int i = 1; i <= digitNachkomma; i++) {
				getNachkomma += c;
			}
			result = s;
			if (getNachkomma.Length > 0) {
				result += Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator + getNachkomma;
			}
			return result;
		} catch (Exception e) {
			Trace.WriteLine(System.DateTime.Now.ToString() + "." + System.DateTime.Now.Millisecond.ToString() + " " + e.Message);
			Trace.Flush();
			return result;
		}
	} //berechneMaxValue

	private void Digitalmeter_FontChanged(object sender, System.EventArgs e)
	{
		// The value font is cached, so a font change has to flag a refit.
		this.isResizing = true;
		this.Invalidate();

	}

	private void Digitalmeter_DoubleClick(object sender, System.EventArgs e)
	{
		// The panels cover the whole control, so double-clicks on any of them are passed on as the
		// control's own DoubleClick.
		base.OnDoubleClick(e);

	}
	#endregion
}
