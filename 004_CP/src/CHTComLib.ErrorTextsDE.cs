/*
 * Maps a numeric result code from the communication library to a German message text. The one
 * method first widens the int to long and keeps only its low 32 bits, so that codes with the top
 * bit set compare equal to the unsigned hex case labels; then a single switch selects the text.
 * Zero and the small codes 1 to 4 are status results. Codes of the form 0xE0xxxxxx are library and
 * device errors grouped by their low bits, and 0xE1xxxxxx codes concern MWF files. Any value
 * without a case yields an empty string, and no path returns null.
 */
using System;

public partial class CHTComLib
{
	/// <summary>
	/// The method is private and static, so it is reachable only from other members of the partial
	/// class CHTComLib and needs no instance state. It accepts any int, including negative ones.
	/// The result is always a string literal from one of the cases, or the empty string from
	/// default.
	/// </summary>
	private static string ErrorCodeToStringDE( int lrc )
	{
		// The code is copied into a long because most case labels, such as 0xE0000001, are uint
		// constants above int.MaxValue. Those constants cannot be compared with an int switch
		// value, but they convert implicitly to long. The small labels 0 to 4 also fit, so one
		// switch can hold both groups.
		long lrcTmp = lrc;
		// Converting int to long sign-extends it, so without this mask every error code would stay
		// negative and fall to default. Example: 0xE0000001 reaches the method as the int
		// -536870911, which becomes the long 0xFFFFFFFFE0000001. Masking clears the upper 32 bits
		// and gives 0x00000000E0000001, which is 3758096385, and that matches the label below.
		// Non-negative inputs are unchanged by the mask.
		lrcTmp &= 0xFFFFFFFF; // set to 32bit

		// Matching is by exact value only, with no ranges or bit masks, so the order of the cases
		// has no effect on the result. Every label must be unique, because the compiler rejects a
		// duplicate constant. A new code needs its own case, or it returns the empty default.
		switch ( lrcTmp )
		{
			// Zero is the success result, and its text says the function was carried out
			// successfully.
			case 0:
				return "Funktion erfolgreich durchgeführt";

			// Codes 1 and 2 describe the transfer of a selected measurement series. Code 1 means
			// the transfer has not started yet or is still running, and code 2 means the user
			// aborted it. They report a state rather than a failure.
			case 1:
				return "Die Messreihe wurde ausgewählt, ader die Üertragung noch nicht gestartet oder läuft noch";

			case 2:
				return "Eine Messreihe wurde ausgewählt, aber die Übertragung wurde durch den Nutzer abgebrochen";

			// Codes 3 and 4 carry instructions rather than failures: switch the measuring device
			// off, or restart it. Values 5 and higher without a label, up to the 0xE0000000 block,
			// get the empty default.
			case 3:
				return "Messgerät auschalten";

			case 4:
				return "Messgerät neu starten (einschalten)";

			// This block, from 0xE0000001 to 0xE0000006, covers the buffer size, the device index,
			// and opening or initialising the library and its USB and COM interfaces. A value with
			// no label here, such as 0xE0000007, gets the empty default.
			case 0xE0000001:
				return "Puffergröße";

			case 0xE0000002:
				return "Ungültiger Parameter: Geräteindex";

			case 0xE0000003:
				return "Kommunikationsbibliothek wurde bereits geöffnet oder ist nicht initialisiert";

			case 0xE0000004:
				return "Kommunkationsbibliothek ist nicht geöffnet";

			case 0xE0000005:
				return "Fehler beim Initialsisieren der USB-Schnittstelle";

			case 0xE0000006:
				return "Fehler beim Initialsieren der COM-Schnittstelle";

			// The labels are hexadecimal, so 0xE0000010 lies sixteen above 0xE0000000, not ten.
			// Its position between 0x09 and 0x08 in the listing makes no difference to the lookup.
			case 0xE0000009:
				return "Fehler: IP-Adresse ist nicht verfügbar";

			case 0xE0000010:
				return "Ungültiges Passwort";

			case 0xE0000008:
				return "fehler: ungültiger Parameter";

			// Codes 0x11 to 0x19 cover the connection state and the device mode. One message tells
			// the caller to run DetectInstrument() before the device parameters are known.
			case 0xE0000011:
				return "Gerät ist bereits verbunden";

			case 0xE0000012:
				return "Es ist kein Gerät verbunden";

			case 0xE0000013:
				return "Es ist kein Gerät mit dem Index verfügbar";

			case 0xE0000014:
				return "Die Verbindung zu den Geräten wurde automatisch getrennt";

			case 0xE0000015:
				return "Gerät ist beschäftigt";

			case 0xE0000016:
				return "Das verbundene Gerät wird nicht unterstützt";

			case 0xE0000017:
				return "Die Geräteparameter sind nicht bekannt. Nutze zuerst die Funktion DetectInstrument()!";

			case 0xE0000018:
				return "Gerät kann nicht in den Blackboxmodus umgeschaltet werden";

			case 0xE0000019:
				return "Gerät kann nicht in den Standardmodus umgeschaltet werden";

			// Codes 0x21 to 0x2D belong to online measuring and streaming. They cover invalid rate
			// or channel, an empty buffer, a mode that is still active, buffer overflow with lost
			// or invalid values, and streaming that cannot start or stop.
			case 0xE0000021:
				return "Ungültige Rate für den Online-Modus";

			case 0xE0000022:
				return "Ungültiger Messkanal für den Online-Modus";

			case 0xE0000023:
				return "Im Puffer sind keine Online-Messwerte vorhanden";

			case 0xE0000024:
				return "Der Online-Modus ist noch aktiv";

			case 0xE0000025:
				return "Ungültiger Parameter: Eventflag und Eventhandler";

			case 0xE0000026:
				return "Ungültiger Parameter oder fehler beim Start des Highspeed Online-Modus";

			case 0xE0000027:
				return "Ungültige Anzahl von Sätzen oder ein unendlicher Modus ist nicht möglich";

			case 0xE0000028:
				return "Online-Mouds wurde gestoppt - keine weiteren Messwerte im Puffer";

			case 0xE0000029:
				return "Überlauf im internen Puffer - Werte gehen verloren";

			case 0xE000002A:
				return "Überlauf im internen Puffer - Werte im Satz sind ungültig";

			case 0xE000002B:
				return "Der Messmodus ist bereits aktiv (wurde gestartet)";

			case 0xE000002C:
				return "Online-streaming kann nicht gestartet werden";

			case 0xE000002D:
				return "Online-streaming kann nicht gestoppt werden";

			// Codes 0x31 to 0x3D deal with stored measurement series: invalid series, record
			// numbers or counts, block size against the device send buffer, loading from the SD
			// card into DRAM, and damaged series. The last of these says a firmware update is
			// probably needed.
			case 0xE0000031:
				return "Ungültige Messreihennummer (Messung gibt es nicht)";

			case 0xE0000032:
				return "Messreihe enthält keine Datensätze";

			case 0xE0000033:
				return "Ungültige Satznummer";

			case 0xE0000034:
				return "Ungültige Satzanzahl";

			case 0xE0000035:
				return "Gerät unterstützt keine Speicherung von Messreihen";

			case 0xE0000036:
				return "Unbekannte Parameter der Messreihe";

			case 0xE0000037:
				return "Ungültige Blockgröße. Beachte Größe des Sendepuffers des Gerätes";

			case 0xE0000038:
				return "Prozess des Ladens der Messreihe von der SD-Karte in das DRAM ist noch aktiv";

			case 0xE0000039:
				return "Prozess des Ladens von mindestens einer Messreihe wurde abgebrochen durch einen Fehler";

			case 0xE000003A:
				return "Messreihe ist zerstört";

			case 0xE000003B:
				return "Format für Bilden Verzeichnis ist ungültig";

			case 0xE000003C:
				return "Format für Bilden Dateiname ist ungültig";

			case 0xE000003D:
				return "Messreihe ist ungültig und kann nicht durch HYDROcom analysiert (Unterschiede in Datenstrukturen?). Vermutlich ist ein Firmwareupdate notwendig";

			// Codes 0x40 to 0x4F are communication and rejection errors. The labels 0x47 to 0x49
			// appear before 0x42 in the listing, which matching ignores. Code 0x45 reports a
			// timeout because another library function is still active, so it concerns overlapping
			// calls rather than the device.
			case 0xE0000040:
				return "Kommunikationskanal ist nicht geöffnet";

			case 0xE0000041:
				return "Allgemeiner Kommunikationsfehler";

			case 0xE0000047:
				return "Kommunikationsfehler (Gerät wurde entfernt)";

			case 0xE0000048:
				return "Kommunikationsfehler (blockiert da Speicherung im Messgerät läuft)";

			case 0xE0000049:
				return "Ein Gerät antwortet nicht mehr";

			case 0xE0000042:
				return "Allgemeiner Parameterfehler";

			case 0xE0000043:
				return "Ungültige Funktion. Diese Funktion wird vom Gerät nicht unterstützt";

			case 0xE0000044:
				return "Funktion wurde vom Gerät abgewiesen";

			case 0xE0000045:
				return "Timeout (Es ist noch eine andere Funktion der Kommunikationsbibliothek aktiv)";

			case 0xE0000046:
				return "TCP/IP Kommunikationsfehler";

			case 0xE000004A:
				return "Funktion wurde vom Gerät abgewiesen (ISDS-Kanal blockiert die Änderung einiger Parameter)";

			case 0xE000004B:
				return "Funktion wird vom gewählten Kanal nicht unterstützt";

			case 0xE000004C:
				return "Gerät kann nicht in den Blackboxmodus oder Standardmodus gesetzt werden";

			case 0xE000004D:
				return "Programmmfehler in Firmware des Instruments (reagiert undefiniert)";

			case 0xE000004E:
				return "Antwort vom Messgerät hat ein ungültiges Datenformat (nicht behandelte Antwort eines vorherigen Kommandos?)";

			case 0xE000004F:
				return "Messgerät befindet sich nicht im Grundzustand um es in den Blacboxmodus zu setzen (z.B. Speicherung aktiv, Instrument befindet sich nicht im Messwertanzeigemenu, Speicherplatz 200 ist nicht leer)";

			// Codes 0x50 to 0x6F cover channel definition: channel type, variable, unit, sensor
			// and signal type, method, calibration and linearisation data, and formulas. They also
			// cover the CAN parameter set, each of whose invalid fields has its own code.
			case 0xE0000050:
				return "Kanaltyp passt nicht zum Gerät";

			case 0xE0000051:
				return "Ungültige Definition der Variable oder diese wird nicht vom Gerät unterstützt";

			case 0xE0000052:
				return "Ungülige Definition der Maßeinheit oder diese wird nicht vom Gerät unterstützt";

			case 0xE0000053:
				return "Der definierte Sensortype ist nicht gültig für den gewählten Kanal";

			case 0xE0000054:
				return "Der definierte Signaltyp ist nicht gültig für den gewählten Kanal";

			case 0xE0000055:
				return "Die definierte Messmethode ist nicht gültig für den gewählten Kanal";

			case 0xE0000056:
				return "Ungültige oder fehlende Kalirierwerte";

			case 0xE0000057:
				return "Ungültige oder fehlende Linearisierungstabelle für die Messmethode Linearisierung";

			case 0xE000005C:
				return "Fehler Kombination Variable/Maßeinheit: wird vom Gerät nicht unterstützt";

			case 0xE000005D:
				// The text gives the allowed range for the dk/dt timeout as 0 to 999.
				return "Parameterfehler: Timeout für Berechnung dk/dt (0...999)";

			case 0xE000005E:
				return "Fehler in Formul (ungültig oder zu lang)";

			case 0xE0000058:
				return "Unbekannte Kanalparameter";

			case 0xE0000059:
				return "Kanal ist als CAN-Kanal definiert - aber die Parameter für CAN fehlen";

			case 0xE000005A:
				return "Kanal ist nicht als CAN-Kanal definiert. Die Paranmeter für CAN werden ignoriert";

			case 0xE000005B:
				return "Fehler Linearisierungstabelle: Name fehlt oder ist zu lang/unterschiedliche Maßeinheiten/ungültige Werte";
			
			case 0xE000005F:
				return "Beim Programmieren des Kanals trat ein Fehler auf";

			case 0xE0000060:
				return "Parameter <CAN-Identifier> ist ungültig";
			
			case 0xE0000061:
				return "Parameter <CAN-Berechnung> ist ungültig";
			
			case 0xE0000062:
				return "Parameter <CAN-Spezifikation> ist ungültig";

			case 0xE0000063:
				return "Parameter <CAN-Format> ist ungültig";
			
			case 0xE0000064:
				// The text sets a combined limit: CAN data size plus data offset must fit in 8
				// bytes, which is 64 bits. For example, a 4-byte value at offset 5 would need
				// bytes 5 to 8 and exceed it.
				return "Parameter <CAN-Datengröße> ist ungültig oder überschreitet mit <CAN-Datenoffset> 8 Bytes/64 Bits";

			case 0xE0000065:
				return "Parameter <CAN-Datenoffset> ist ungültig";
		
			case 0xE0000066:
				return "Parameter <CAN-Reihenfolge> ist ungültig";
		
			case 0xE0000067:
				return "Parameter <CAN-Filter> ist ungültig";
		
			case 0xE0000068:
				return "Parameter <CAN-Werte> ist ungültig";
		
			case 0xE0000069:
				return "Parameter <Messwerte> ist ungültig";
		
			case 0xE000006A:
				return "Parameter <Sensorname> ist zu lang";

			case 0xE000006F:
				return "Beim Programmieren des CAN-Kanals trat ein Fehler auf";
               
			// Codes 0x71 to 0x7F validate storage settings: channel, sample rate, time, memory
			// size, pretrigger, and the trigger link, channel, condition, value, state and time.
			// 0x7E reports that programming these settings into the device failed.
			case 0xE0000071:
				return "Ungültiger Kanal für die Speicherung";

			case 0xE0000072:
				return "Ungültige Abtastrate für die Speicherung";

			case 0xE0000073:
				return "Ungültige Speicherzeit";

			case 0xE0000074:
				return "Speichergröße zu klein";

			case 0xE0000075:
				return "Ungültiger Wert für Pretrigger";

			case 0xE0000076:
				return "Ungültiger Parameterwert für Triggerverknüpfung";

			case 0xE0000077:
				return "Ungültiger Triggerkanal";

			case 0xE0000078:
				return "Ungültige Triggeredingung";

			case 0xE0000079:
				return "Ungültiger Triggerwert";

			case 0xE000007A:
				return "Ungültiger Triggerstatsu";

			case 0xE000007B:
				return "Ungültiger Parameter Triggerzeit";

			case 0xE000007F:
				return "Kanal ist nicht im Gerät verfügbar";

			case 0xE000007E:
				return "Fehler beim Programmieren der Speicherparameter im Gerät";
			
			// Codes 0x81 to 0x8F cover frequency, gate time, averaging and hardware filter
			// parameters, and failure to program the filters.
			case 0xE0000081:
				return "Ungültiger Parameter für Frequenz oder Gerät unterstützt diese Einstellung nicht";

			case 0xE0000082:
				return "Ungültiger Parameter für Torzeit";

			case 0xE0000083:
				return "Ungültiger Parameter für Mittelwertfilter";

			case 0xE0000084:
				return "Ungültiger Parameter für Hardwarefilter";

			case 0xE000008F:
				return "Fehler beim Programmieren der Filter im Gerät";

			// Codes 0x91 to 0x95 report problems starting or deleting storage. These include a
			// trigger key with no function, unknown storage parameters, and more storage channels
			// than the device supports.
			case 0xE0000091:
				return "Fehler beim Start der Speicherung";

			case 0xE0000092:
				return "Trigger Taste hat keine Funktion";

			case 0xE0000093:
				return "Fehler beim Löschen von messreihen im Messgerät";

			case 0xE0000094:
				return "Fehler beim Start einer Speicherung verursacht durch unbekannte Speicherparameter";

			case 0xE0000095:
				return "Es wurden mehr Speicherkanäle ausgewählt als das Messgerät unterstützt";

			// Codes 0xA0 to 0xA2 check the mode, channel index and operator of a digital output
			// channel.
			case 0xE00000A0:
				return "Ungültiger Modus für den digitalen Ausgangskanal (DIO-OUT)";

			case 0xE00000A1:
				return "Ungültiger Kanalindes für den digitalen Ausgangskanal (DIO-OUT)";

			case 0xE00000A2:
				return "Ungültige Bedingung (Operator) für den digitalen Ausgangskanal (DIO-OUT)";

			// Codes 0xB0 to 0xB4 concern display settings. 0xB4 works as a warning, since its text
			// says the number of display channels is shortened automatically.
			case 0xE00000B0:
				return "Ungültiger Parameterwert für Anzeigerate";

			case 0xE00000B1:
				return "Ungültige Werte für Skalierung";

			case 0xE00000B2:
				return "Für die Anzeige muss mindestens 1 Messkanal im Gerät ausgewählt werden";

			case 0xE00000B3:
				return "Instrument verwaltet keine Parameter für die Einstellung Anzeige";

			case 0xE00000B4:
				return "Messgerät unterstützt nicht die Anzahl der ausgewählten Anzeigekanäle. Die Anzahl wird automatisch gekürzt.";

			// Codes 0xC0 to 0xC7 cover language and device parameters. Their texts give length
			// limits of 51 characters for the company name and 15 each for the password and
			// station name. The 0x208 and 0x209 labels placed among them are matched by value like
			// any other.
			case 0xE00000C0:
				return "Ungültige Sprache. Gewählte Sprache wird vom Messgerät nicht unterstützt";

			case 0xE0000208:
				return "Angeforderte Blockgröße überschreitet die Größe des Sendepuffers im Messgerät";

			case 0xE0000209:
				return "Ungültiger Parameter für Partikelgröße";

			case 0xE00000C1:
				return "Name für Firma ist zu lang (max. 51 Zeichen)";

			case 0xE00000C2:
				return "Passwort ist zu lang (max. 15 Zeichen)";

			case 0xE00000C3:
				return "Geräteparameter sind ungültig oder nicht bekannt";

			case 0xE00000C4:
				return "Setzen des Datums und der Uhrzeit im Gerät schlug fehl";

			case 0xE00000C5:
				return "Druckeransteuerung und Druckertyp passen nicht zusammen";

			case 0xE00000C6:
				return "Stationsname ist zu lang (max. 15 Zeichen)";

			case 0xE00000C7:
				return "Struktur Geräteparameter kann nicht genutzt werden (erstellt mit alter Firmware)";

			// Codes 0xD0 to 0xE5 belong to the firmware update: the firmware, preload, monitor and
			// boot files, a missing SubType keyword, and a process that is active or inactive.
			// 0xE1 says PrepareFirmwareUpdateRS232() must be called first, which states a required
			// call order.
			case 0xE00000D0:
				return "Datei für Firmwareupdate wurde nicht gefunden oder kein Zugriff möglich";

			case 0xE00000D1:
				return "Es konnte kein PC-Speicher zur Aufnahme der Firmwaredatei gebunden werden.";

			case 0xE00000D2:
				return "Lesefehler beim Zugriff auf Update-Datei";

			case 0xE00000D3:
				return "Die Firmwaredatei passt nicht zum Gerät";

			case 0xE00000D4:
				return "Ein Firmwareupdate des Gerätes wird nicht von der Software unterstützt";

			case 0xE00000D5:
				return "Die Firmwaredatei istz zu alt. nach dem Update ist nicht mehr die volle Funktionalität der PC- Software verfügbar";

			case 0xE00000D6:
				return "Im Moment ist kein Firmwareupdate-Prozess aktiv";

			case 0xE00000D7:
				return "Beim Abbruch des Firmwareupdate-Prozesses trat ein Fehler auf";

			case 0xE00000D8:
				return "Es ist bereits ein Firmwareupdateprozess aktiv";

			case 0xE00000D9:
				return "Beim Firmwareupdate trat bei der anschliessenden Überprüfung ein Fehler auf";

			case 0xE00000DA:
				return "Firmware/Hardware passen nicht zusammen";

			case 0xE00000DB:
				return "Preload-Datei für Update nicht gefunden oder kein Zugriff möglich";

			case 0xE00000DC:
				return "Monitor-Datei für Update nnicht gefunden oder kein Zugriff möglich";

			case 0xE00000DD:
				return "Lesefehler bei Zugriff auf Preload-Datei";

			case 0xE00000DE:
				return "Lesefehler bei Zugriff auf Monitor-Datei";

			case 0xE00000DF:
				return "Verzeichnis für die Preload-Datei ist nicht verfügbar";

			case 0xE00000E0:
				return "Messgerät reagiert nicht";

			case 0xE00000E1:
				return "Die Funktion PrepareFirmwareUpdateRS232() muss zuerst aufgerufen werden";

			case 0xE00000E2:
				return "ARM-Prozessor stoppt nicht";

			case 0xE00000E3:
				return "Boot-Datei für Update nicht gefunden oder kein Zugriff möglich";

			case 0xE00000E4:
				return "Schlüsselwort <SubType> ist in der Firmwaredatei nicht vorhanden";

			case 0xE00000E5:
				return "Ein Update-Prozess ist noch aktiv";

			// Codes 0xEF to 0xF7 cover formatting the memory card and measuring with a Multibox.
			// The texts allow only one Multibox per measurement and block interruption while it is
			// storing. They also cover lost connection to the device and binding or freeing
			// partitions.
			case 0xE00000EF:
				return "Fehler bei der Formatierung der Speicherkarte";

			case 0xE00000F0:
				return "Bei einer Messung darf nur eine(!) Multibox beteiligt sein";

			case 0xE00000F1:
				return "Die Multibox hat das Starten des Messenas aufgrund ungültiger Paraneter verweigert";

			case 0xE00000F2:
				return "Die Messung kann nicht unterbrochen werden, da gerade eine Speicherung mit der Multibox 306x aktiv ist";

			case 0xE00000F3:
				return "Die Messung kann nicht beendet werden, da gerade eine Speicherung mit der Multibox 306x aktiv ist";

			case 0xE00000F4:
				return "Es ist keine Messung aktiv";

			case 0xE00000F5:
				return "Keine Messwerte, da der Messwerterfassungsprozess die Verbindung zum Messgerät verloren hat (z.B. Kabel abgezogen oder Messgerät wurde ausgeschaltet)";

			case 0xE00000F6:
				return "Fehler Binden Partition";

			case 0xE00000F7:
				return "Fehler freigeben Partition";

			// Codes 0x100 to 0x104 check the channel index, name length, filter, and reference
			// channel. Only analog and frequency channels may serve as a reference. They also
			// reject a parameter structure built with old firmware.
			case 0xE0000100:
				return "Ungültiger Kanalindex";

			case 0xE0000101:
				return "Ungültiger Kanalname (zu lang)";

			case 0xE0000102:
				return "Ungültiger Filterparameter für den Typ des gewählten Kanals";

			case 0xE0000103:
				return "Ungültiger Kanal als Referenz (nur Analog- und f- Kanäle sind möglich)";

			case 0xE0000104:
				return "Struktur für Kanalparameter kann nicht genutzt werden (erstellt mit alter Firmware)";

			// Codes 0x110 to 0x121 control storage in one or more devices. The texts name a limit
			// of 48 storage channels and require PrepareStartMemory() before a new start. They
			// also say a trigger is needed in the master device, and several devices without a
			// trigger cable need the trigger setting none or key.
			case 0xE0000110:
				return "Die Speicherung konnte nicht im Messgerät gestartet werden";

			case 0xE0000111:
				return "Die laufende Speicherung im Messgerät konnte nicht gestoppt werden";

			case 0xE0000112:
				return "Die Messreihe im Gerät konnte nicht gelöscht werden";

			case 0xE0000113:
				return "Die Speicherung läuft noch im Messgerät, so dass die Übertragung dieser nicht gesatrtet werden kann";

			case 0xE0000114:
				return "Die Übertragung der Messreihe wurde bereits gestartet";

			case 0xE0000115:
				return "Die Speicherung konnte nicht gestartet werden, da die maximale Anzahl von Speicherkanälen überschritten wurde (max. 48)";

			case 0xE0000116:
				return "Der Speicher im Gerät ist voll. Lösche mindestens eine Messreihe im Gerät";

			case 0xE0000117:
				return "Der Start einer Speicherung in 2-6 Messgeräten ohne Nutzung eines Triggerkabels ist nur möglich mit Triggereinstellung KEINER oder Triggerung auf TASTE";

			case 0xE0000118:
				return "Eine manuelle Triggerubng für dieses Instrument ist nicht möglich. (Speicherung läuft in einem anderen Triggermodus)";

			case 0xE0000119:
				return "Es wird die Funktion PrepareStartMemory() vermisst bevor eine neue Speicherung gestartet werden kann";

			case 0xE000011A:
				return "Es darf nur eine Multibox an einer Speicherung beteiligt sein";

			case 0xE000011B:
				return "Vor dem Start einer Speicherung mit der Multibox muss die Messung aktiviert werden";

			case 0xE000011C:
				return "Es ist kein Kanal für die Speicherung ausgewählt";

			case 0xE000011D:
				return "Die Speicherung konnte nicht gestartet werden, da sie bereits gestartet ist";

			case 0xE000011E:
				return "Speicherung ist nicht verfügbar für den Transfer";

			case 0xE000011F:
				return "Funktion ist blockiert da eine Speicherung noch aktiv ist";

			case 0xE0000120:
				return "Ein Trigger muss im Mastergerät genutzt werden um Synchronisationsfehler zu vermeiden";

			case 0xE0000121:
				return "Die Anzahl der gewählten Speicherkanäle ist zu groß für ein bestimmtes Gerät";

			// Codes 0x130 to 0x139 handle projects. The file name text allows at most 8 characters
			// with the extension PRJ, and 0x139 reports a project file larger than the file
			// buffer.
			case 0xE0000130:
				return "Projekt kann nicht gespeichert/umgenannt werden da der Projektname noch nicht definiert ist";

			case 0xE0000131:
				return "Projektindex ist ungültig. Das Messgerät unterstützt nicht diesen Index";

			case 0xE0000132:
				return "Ungültiger Projektname (zu lang oder fehlt)";

			case 0xE0000133:
				return "Projekt ist nicht verfügbar";

			case 0xE0000134:
				return "Projekt Dateiname is ungültig (max. 8 Zeichen und Erweiterung'PRJ'";

			case 0xE0000135:
				return "Projektdatei kann nicht erstellt werden (Zugriff gesperrt oder Dateiname falsch)";

			case 0xE0000136:
				return "Projektdatei Lesefehler";

			case 0xE0000137:
				return "Projektdatei hat ein ungültiges Format oder fehlerhafte Parameter";

			case 0xE0000138:
				return "Projektdatei Schreibfehler";

			case 0xE0000139:
				return "Größe der Projektdatei überschreitet die Größe des Dateipuffers";

			// Codes 0x140 and 0x141 concern the password and mask that allow or block device
			// functions. 0x141 rejects a mask that would block functions that cannot be blocked.
			case 0xE0000140:
				return "Passwort für erlauben/blockieren von Funktionen ist falsch";

			case 0xE0000141:
				return "Maske ungültig (blockiert Funktionen, die nicht blockiert werden können)";

			// Codes 0x150 to 0x152 are device rejections caused by a sample rate conflicting with
			// a software or hardware filter, or by storage still running.
			case 0xE0000150:
				return "Funktion wurde vom Messgerät abgewiesen wegen Konflikt Abtastrate und SW-Filter";

			case 0xE0000151:
				return "Funktion wurde vom Messgerät abgewiesen wegen Konflikt Abtastrate und HW-filter";

			case 0xE0000152:
				return "Funktion wurde vom Messgerät abgewiesen, da im Gerät noch eine Speicherung aktiv ist";

			// Codes 0x160 to 0x16C cover CAN receive channels, identifiers, and node IDs in the
			// range 0 to 127. They also cover trace files of at most 100 messages, pending or
			// unexpected messages, an inactive bus, and a wait that timed out. 0x16A is described
			// as a debug message.
			case 0xE0000160:
				return "Funktion wurde zurückgewiesen da die CAN- Empfangskanäle noch definiert wurden";

			case 0xE0000161:
				return "Identifier passt nicht zur CAN Spezifikation";

			case 0xE0000162:
				return "Ungültige Node ID (0-127)";

			case 0xE0000163:
				return "Trace-Datei nicht gefunden oder kein Zugriff darauf";

			case 0xE0000164:
				return "Ungültig Struktur der Trace- Datei";

			case 0xE0000165:
				return "Ungültige Datenlänge in einer CAN-Nachrichtenzeile in der Trace-Datei";

			case 0xE0000166:
				return "Ungülige Anzahl von Can-Nachrichten in Trace-Datei (max. 100)";

			case 0xE0000167:
				return "CAN-Nachricht wurde bis jetzt noch nicht abgearbeitet";

			case 0xE0000168:
				return "CAN-Prozess für Senden eines Blockes von Daten ist noch aktiv";

			case 0xE0000169:
				return "Empfangene CAN-Nachricht ist nicht die erwartete CAN-Nachricht";

			case 0xE000016A:
				return "Debug-Nachricht für warten auf Fortsetzungskommando";

			case 0xE000016B:
				return "Funktion konnte nicht ausgeführt werden, da CAN-Bus im Gerät nicht aktiviert ist";

			case 0xE000016C:
				return "Wartezeit ist abgelaufen und keine CAN-Nachricht wurde empfangen";

			// Codes 0x170 to 0x180 report failures starting the LAN module or CANopen, and lost
			// LAN communication.
			case 0xE0000170:
				return "Fehler Starten LAN-Modul";

			case 0xE0000171:
				return "Kommando Start CANopen konnte nicht ausgeführt werden";

			case 0xE0000180:
				return "Fehler Kommunkation über LAN (TCP/IP) oder Verbindung verloren";

			// Codes 0x190 to 0x199 validate a channel formula. The limits are 40 characters,
			// numbers of up to 15 digits, and 15 values or operators. Channels are written with k
			// or K, and a formula may reference only channels that do not come after the current
			// one.
			case 0xE0000190:
				return "Fehler in Formel: max. 40 Zeichen";

			case 0xE0000191:
				return "Fehler in Formel: Definition fehlt";

			case 0xE0000192:
				return "Fehler in Formel: Nutzung Klammerung";

			case 0xE0000193:
				return "Fehler in Formel: Fehler in Kanalbuchstabe ('k' or 'K') und/oder Kanalnummer";

			case 0xE0000194:
				return "Fehler in Formel: Zahlenwert zu lang, max.15 Ziffern";

			case 0xE0000195:
				return "Fehler in Formel: Fehlerhafte Verwendung eines Operators";

			case 0xE0000196:
				return "Fehler in Formel: ungültiges Zeichen";

			case 0xE0000197:
				return "Fehler in Formel: Berechnung 1. Ableitung";

			case 0xE0000198:
				return "Fehler in Formel: zu komplex, max. 15 Werte/Operatoren";

			case 0xE0000199:
				return "Fehler in Formel: referenzierter Kanal darf nicht nach dem aktuellen Kanal liegen";

			case 0xE00001A0:
				return "Fehler in Parameter Analogausgang: Referenzwerte";

			// Codes 0x200 to 0x209 are general errors. 0x201 and 0x202 concern a background
			// process for channel detection or series transfer that is still active or cannot be
			// cancelled.
			case 0xE0000200:
				return "Unbekanntes Gerät";
				
			case 0xE0000201:
				return "Ein Hintergrundprozess ist noch aktiv (Prozess für Kanalerkennung oder Messreihentransfer)";

			case 0xE0000202:
				return "Ein Hintergrundprozess konnte nicht abgebrochen werden";			

			case 0xE0000203:
				return "Puffer ist leer";

			case 0xE0000204:
				return "Ungültige Nutzung einer Funktion";

			case 0xE0000205:
				return "Ungültige Nutzung einer Funktion (passt nicht zum Kanaltyp)";

			case 0xE0000206:
				return "PC konnte notwendigen Speicher nicht binden";

			case 0xE0000207:
				return "Sprache wird von der Software nicht unterstützt";

			// Codes 0x210 to 0x222 handle test sequence components: PAD, PAM and IRQ files,
			// including the old DOS format, and BMP images with an unsupported colour depth. They
			// also cover full device memory and sequence names that are empty or longer than 20
			// characters.
			case 0xE0000210:
				return "Fehler beim Öffnen einer Prüfablaufdatei (PAD)";

			case 0xE0000211:
				return "Fehler beim Zugriff auf eine Prüfablaufdatei (PAD)";

			case 0xE0000212:
				return "Prüfablaufdatei (PAD) ist im alten DOS-Format";

			case 0xE0000213:
				return "Fehler beim Öffnen einer Prüfablaufmoduldatei (PAM)";

			case 0xE0000214:
				return "Fehler beim Zugriff auf eine Prüfablaufmoduldatei (PAM)";

			case 0xE0000215:
				return "Prüfablaufmoduldatei (PAM) ist im alten DOS-Format";

			case 0xE0000216:
				return "Fehler beim Zugriff auf eine Prüfablaufinterruptdatei (IRQ)";

			case 0xE0000217:
				return "Prüfablaufinterruptdatei (IRQ) im alten DOS-Format";

			case 0xE0000218:
				return "Fehler Zugriff auf Bilddatei (BMP)";

			case 0xE0000219:
				return "Die Farbtiefe einer Bilddatei wird nicht vom Messgerät unterstützt";

			case 0xE000021A:
				return "Es gibt keinen Püfablauf, der für die Übertragung vorbereitet ist";

			case 0xE000021B:
				return "Datei ist kein Prüfablauf (PAD- Datei";

			case 0xE000021C:
				return "Datei besitzt nicht das Format einer Prüfablaufdatei (PAD-Format)";

			case 0xE000021D:
				return "Speicher für Prüfabläufe ist voll";

			case 0xE000021E:
				return "Fehler bei einer Dateioperation (Schreiben) einer Prüfablaufkomponente";

			case 0xE000021F:
				return "Nicht genügend Speicher für den ausgewählten Prüfaböauf im Messgerät";

			case 0xE0000220:
				return "Nicht genügend Speicher im Messgerät für Messungen, die durch den Prüfablauf erzeugt werden";

			case 0xE0000221:
				return "Nicht genügend Speicher im Messgerät für Datenbanksätze, die durch den Prüfablauf erzeugt werden";

			case 0xE0000222:
				return "Ungültiger Name für den Prüfabluaf (ist leer oder besteht aus mehr als 20 Zeichen)";

			// Codes 0x280 to 0x283 check the command exchange: a response that does not match the
			// command sent, an unknown command, a wrong command length, or a structure of wrong
			// size.
			case 0xE0000280:
				return "Antwort im Puffer passt nicht zum gesendeten Kommando";

			case 0xE0000281:
				return "Unbekanntes Kommando (Messgerät unterstützt nicht das gesendete Kommando)";

			case 0xE0000282:
				return "Kommandolänge ist ungültig";

			case 0xE0000283:
				return "Gesendete Datenstruktur hat eine ungültige Größe";

			case 0xE0000290:
				return "Die Datei konnte nicht erstellt werden";


			/* ---------------------  Error Codes in TCPIP  ----------------------------------- */

			case 0xE0000300:
				// These codes include library DLL version mismatches and license checks. They also
				// include firmware and software versions that do not fit together, and refused or
				// dropped remote connections. 0x307 states an order: ReadChannelParameter() before
				// StartMeasuring(). 0x315 rejects a CAN conversion factor of zero.
				return "Programmierfehler";

			case 0xE0000301:
				return "Unterschiedliche Versionen der Bibliotheks-DLL's";

			case 0xE0000302:
				return "Ungültiger Lizenzcode";

			case 0xE0000303:
				return "Lizenz ist notwendig für Nutzung dieser Funktion";

			case 0xE0000304:
				return "Funktion wird über die TCP/IP-Schnittstelle nicht unterstützt";

			case 0xE0000305:
				return "Programmierfehler bei Aufruf Funktion PrepareStartMemeory(): ungültiges Masterinstrument";

			case 0xE0000306:
				return "LAN Parameter können nicht verändert werden während einer TCP/IP Verbindung";

			case 0xE0000307:
				return "Programmierfehler für StartMeasuring() (Nutze vorher ReadChannelParameter())";

			case 0xE0000308:
				return "Mindestens ein Gerät ist bereits mit einer anderen Applikation verbunden";

			case 0xE0000310:
				return "Firmware Version (Messgerät) und Software Version (PC) passen nicht zusammen";

			case 0xE0000311:
				return "Firmware Version im Messgerät muss geupdated werden";

			case 0xE0000312:
				return "Funktion wird bei TCP intern nicht unterstützt";

			case 0xE0000313:
				return "Remote-Host verweigert Verbindung";

			case 0xE0000314:
				return "Remote-Host timeout / Verbindungsabbruch";

			case 0xE0000315:
				return "CAN Umrechnungsfaktor darf nicht gleich null sein";


			/* ---------------------  Error Codes in MWF files  ------------------------------- */

			case 0xE1000001:
				// After masking, these codes have E1 as their top byte, which sets them apart from
				// the E0 device codes. They cover opening, creating, reading and writing files,
				// and adding channels. 0xE1000004 states an order: ReadFirst() must come before
				// ReadNext().
				return "Fehler Öffnen Datei: MWF- Datei ist erstellt durch eine neuere Version der Bibliothek";

			case 0xE1000002:
				return "Die Datei ist keine MWF- Datei oder der Dateikopf ist ungültig";

			case 0xE1000003:
				return "Fehler Öffnen Datei: MWF- Datei ist noch geöffnet";

			case 0xE1000004:
				return "Fehler Lesen Datei: Vor Nutzung der Funktion ReadNext() ein Aufruf der Funktion ReadFirst() ist notwendig. (Programmierfehler) ";

			case 0xE1000005:
				return "Fehler Lesen Datei: MWF- Datei muss davor geöffnet werden";

			case 0xE1000006:
				return "Fehler Öffnen Datei: Datei kann nicht für das Lesen geöffnet werden";

			case 0xE1000007:
				return "Fehler Kanalindex: Der Kanal ist nicht in der MWF- Datei vorhanden";

			case 0xE1000008:
				return "Es existiert bereits eine MWF- Datei mit diesem Namen";

			case 0xE1000009:
				return "Fehler beim Erstellen einer MWF- Datei";

			case 0xE100000A:
				return "Eine neue MWF- Datei kann nicht erstellt werden, da bereits eine Datei zum Schreiben geöffnet ist";

			case 0xE100000B:
				return "Fehler Schreiben Datei: Die MWF-datei wurde nicht für Schreibzugriff geöffnet";

			case 0xE100000C:
				return "Fehler Hinzufügen eines Kanals: Die MWF- Datei beinhaltet bereits die maximal mögliche Kanalanzahl";

			case 0xE100000D:
				return "Ungültige Bezeichnung der Messgröße";

			case 0xE100000E:
				return "Ungülige Bezeichnung der Maßeinheit";

			case 0xE100000F:
				return "Es existiert in der MWF- Datei bereits ein Kanal mit der Bezeichnung";

			case 0xE1000010:
				// Channels can be added to an MWF file only while it holds no record, and a
				// channel name already present in the file is rejected.
				return "Ein Anfügen eines Messkanals ist blockiert, da die Datei bereits einen Datensatz enthält";

			case 0xE1000011:
				return "Ungültiger Parameter für Kanalbezeichnung";

			case 0xE1000012:
				return "Ungültiger Parameter für Kanalnummer";

			case 0xE1000013:
				return "Ungültiger Parameter für Signaltyp";

			case 0xE1000014:
				return "Ungültiger Parameter für Nullpunktabgleich";

			case 0xE1000015:
				return "Ungültiger Kanalparameter (Messbereich/Kalibrierwert/...)";

			case 0xE1000016:
				return "Ungültiger Parameter für Kanalfilter";

			case 0xE1000017:
				return "Ungültiger Parameter für Linearisierung";

			case 0xE1000018:
				return "Ungültiger Parameter (Länge Text)";

			case 0xE1000019:
				return "Ungültiges Format für Datum";

			case 0xE100001A:
				return "Ungültiges Format für Zeit";

			case 0xE100001B:
				return "Fehler Öffnen Datei für Schreiboperationen";

			case 0xE100001C:
				return "Fehler Öffnen Datei für Schreib- und Lesefunktionen";

			case 0xE100001D:
				return "Fehler Öffnen Datei für Schreib- und Lesefunktionen: Datei ist noch geöffnet";

			case 0xE100001E:
				return "Datei kann nicht modifiziert werden (altes MWF- Format)";

			case 0xE100001F:
				return "Es ist keine Datei für Schreib- und Lesefunktionen geöffnet";

			case 0xE1000020:
				// Codes 0xE1000020 to 0xE1000026 cover a file in use by another process, a
				// developer file version, an invalid error code, unsupported fast access, and
				// creating the MWI file.
				return "Datei wird von einem anderen Prozess genutzt (Zugriffsverletzung)";

			case 0xE1000021:
				return "Version der MWF- Datei wird nicht unterstützt (Entwicklerversion)";

			case 0xE1000022:
				return "Ungültiger Fehlercode";

			case 0xE1000023:
				return "Schnellzugriff zur MWF-Datei wird nicht unterstützt";

			case 0xE1000024:
				return "Name für die MWI- Datei konnte nicht gebildet werden";

			case 0xE1000025:
				return "Fehler beim Erstellen der MWI- Datei";

			case 0xE1000026:
				return "Ungültiger Parameter für Anzahl Subkanäle";

			// Every value without a label ends here, including unlisted codes inside the E0 and E1
			// ranges and all other inputs. The result is an empty string rather than null, so a
			// caller can test for zero length to detect an unknown code.
			default:
				return "";
		}
	}
}
