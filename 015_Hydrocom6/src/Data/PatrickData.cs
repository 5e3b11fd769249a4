/*
 * Holds one reading of class values (ISO and SAE at four sizes, GOST, NAS), flow, temperature,
 * five status flags, a serial number and operating seconds, plus several measuring-mode flags.
 * CreateNewChannels builds a Measurement's channel list for one save-class layout: a time channel
 * at index 0, then the class channels, then a flow channel last. AddToChannels appends one point
 * per channel by the same fixed indexes, so it needs the same eSaveClasses value and must run
 * after CreateNewChannels. The comment text written there, such as "ISO Snapshot Data", is what
 * both Check methods parse later to accept or reject a loaded measurement.
 */
using HTClassification;
using Hydrocom6.Intern;
using Hydrocom6.Resources;
using System;
using System.Drawing;
using System.Linq;
using ZedGraph;

namespace Hydrocom6.Data
{
	/// <summary>
	/// Class to save the patrick Data
	/// </summary>
	public class PatrickData
	{
		#region CommandEnums

		/// <summary>
		/// Declaration order fixes the numeric values OK=0, High=1, Low=2; the demo generators cast
		/// random integers to this enum, so reordering it changes which states demo data can
		/// produce.
		/// </summary>
		public enum ePatrickState { OK, High, Low }
		/// <summary>
		/// Result of the Check methods; None is returned only when mode, save class and serial
		/// number all match.
		/// </summary>
		public enum eCheckError { None, SerialNumber, SaveClasses, Format, NoPatrick }

		#endregion // CommandEnums

		#region Save-Classes

		/// <summary>
		/// Selects both the channel layout built by CreateNewChannels and the fixed indexes
		/// AddToChannels writes to, so a new value needs a case in both methods and in Check.
		/// </summary>
		public enum eSaveClasses { ISO, SAE, Both, GOST, NAS, GOST_NAS };

		#endregion // Save-Classes

		#region Attributes

		/// <summary>
		/// The channel methods read these fields directly rather than through the properties below.
		/// </summary>
		private int iso4, iso6, iso14, iso21, sae4, sae6, sae14, sae21, gost, nas, temperature;
		/// <summary>
		/// Every status starts as OK until set or replaced by demo data.
		/// </summary>
		private ePatrickState photoVoltage = ePatrickState.OK,
							  laserElectricity = ePatrickState.OK,
							  flowRate = ePatrickState.OK,
							  concentration = ePatrickState.OK,
							  tempState = ePatrickState.OK;
		private string serialnumber;
		/// <summary>
		/// Used as the x value of every point when isHistory is true.
		/// </summary>
		private long operatingSeconds;
		private float flow;
		/// <summary>
		/// isHistory picks the x source in both channel methods, chooses the "History"/"Snapshot"
		/// comment suffix, and is compared against that suffix in the instance Check.
		/// </summary>
		private bool isHistory = false, measureRun = false, measureAuto = false, measureIO = false, measureManual = false;

		#endregion // Attributes

		#region Properties


		/// <summary>
		/// The manual measure state
		/// </summary>
		public bool MeasureManual
		{
			get { return measureManual; }
			set { measureManual = value; }
		}
		/// <summary>
		/// The IO measure state
		/// </summary>
		public bool MeasureIO
		{
			get { return measureIO; }
			set { measureIO = value; }
		}
		/// <summary>
		/// The automatic measure state
		/// </summary>
		public bool MeasureAuto
		{
			get { return measureAuto; }
			set { measureAuto = value; }
		}

		/// <summary>
		/// The measure run state
		/// </summary>
		public bool MeasureRun
		{
			get { return measureRun; }
			set { measureRun = value; }
		}

		/// <summary>
		/// Is the TTC in the History-Mode
		/// </summary>
		public bool IsHistory
		{
			get { return isHistory; }
			set { isHistory = value; }
		}

		/// <summary>
		/// The Flow rate of the TTC
		/// </summary>
		public float Flow
		{
			get { return flow; }
			set { flow = value; }
		}

		/// <summary>
		/// The operatig seconds fro the last measurement
		/// </summary>
		public long OperatingSeconds
		{
			get { return operatingSeconds; }
			set { operatingSeconds = value; }
		}

		/// <summary>
		/// Value for GOST-Class
		/// </summary>
		public int GOST
		{
			get { return gost; }
			set { gost = value; }
		}

		/// <summary>
		/// Value for NAS-Class
		/// </summary>
		public int NAS
		{
			get { return nas; }
			set { nas = value; }
		}

		/// <summary>
		/// Value of ISO4-Class
		/// </summary>
		public int ISO4
		{
			get { return iso4; }
			set { iso4 = value; }
		}

		/// <summary>
		/// Value of ISO6-Class
		/// </summary>
		public int ISO6
		{
			get { return iso6; }
			set { iso6 = value; }
		}

		/// <summary>
		/// Value of ISO14-Class
		/// </summary>
		public int ISO14
		{
			get { return iso14; }
			set { iso14 = value; }
		}

		/// <summary>
		/// Value of ISO21-Class
		/// </summary>
		public int ISO21
		{
			get { return iso21; }
			set { iso21 = value; }
		}

		/// <summary>
		/// Value of SAE4-Class
		/// </summary>
		public int SAE4
		{
			get { return sae4; }
			set { sae4 = value; }
		}

		/// <summary>
		/// Value of SAE6-Class
		/// </summary>
		public int SAE6
		{
			get { return sae6; }
			set { sae6 = value; }
		}

		/// <summary>
		/// Value of SAE14-Class
		/// </summary>
		public int SAE14
		{
			get { return sae14; }
			set { sae14 = value; }
		}

		/// <summary>
		/// Value of SAE21-Class
		/// </summary>
		public int SAE21
		{
			get { return sae21; }
			set { sae21 = value; }
		}

		/// <summary>
		/// Temperature value
		/// </summary>
		public int Temperature
		{
			get { return temperature; }
			set { temperature = value; }
		}

		/// <summary>
		/// Serial number of the PATRICK
		/// </summary>
		public string Serialnumber
		{
			get { return serialnumber; }
			set { serialnumber = value; }
		}

		/// <summary>
		/// Is the PC-Voltage OK
		/// </summary>
		public ePatrickState PhotoVoltage
		{
			get { return photoVoltage; }
			set { photoVoltage = value; }
		}

		/// <summary>
		/// Is the Lasers-Current OK
		/// </summary>
		public ePatrickState LaserElectricity
		{
			get { return laserElectricity; }
			set { laserElectricity = value; }
		}

		/// <summary>
		/// Is the Flowrate OK
		/// </summary>
		public ePatrickState FlowRate
		{
			get { return flowRate; }
			set { flowRate = value; }
		}

		/// <summary>
		/// Is the Concentration OK
		/// </summary>
		public ePatrickState Concentration
		{
			get { return concentration; }
			set { concentration = value; }
		}

		/// <summary>
		/// Is the temperature OK
		/// </summary>
		public ePatrickState TempState
		{
			get { return tempState; }
			set { tempState = value; }
		}

		#endregion // Properties

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		public PatrickData()
		{

		}
		
		#endregion // Constructor

		#region Functions

		/// <summary>
		/// Creates the channels anew with the patrickdata for the
		/// output into a file.
		/// </summary>
		/// <param name="m">The measurement</param>
		/// <param name="sc">The saveclass</param>
		internal void CreateNewChannels(Measurement m, eSaveClasses sc)
		{
			// Snapshot data starts its time axis at 0; history data starts at the stored operating
			// seconds.
			double x = 0;
            // Every switch case overwrites this; for an undefined sc value it stays "ISO" and only
            // the time channel is added.
            m.Coment = "ISO";

			if (isHistory)
				x = OperatingSeconds;

			// A fresh MainOptions supplies the colour names; the Both case reads HTColors[8], so
			// that list needs at least nine entries.
			MainOptions options = new MainOptions();

			// The time channel is added first, and all later code addresses channels by fixed
			// index 1 to 9, which assumes m.Channels was empty before this call.
			Channel channel = new Channel(1)
			{
				Measurepoints = new PointPairList(),
				Variable = "t",
				Unit = "sec",
				Description = RMeasurement.Time,
				Number = "0",
				IsTimechannel = true
			};
			// The time channel stores time on both axes, e.g. history with 18000 operating seconds
			// gives the point (18000, 18000).
			channel.Measurepoints.Add(new PointPair(x, x));
			m.Channels.Add(channel);

			switch (sc)
			{
				case eSaveClasses.ISO:
					m.ChannelsDescr = "c1 c2 c3 c4 Q1";
					m.Coment = "ISO";
					// Creates c1..c4 at channel indexes 1..4 with colours HTColors[0..3];
					// descriptions and the first values are set afterwards by index.
					for (int i = 1; i < 5; i++)
					{
						channel = new Channel(1)
						{
							Measurepoints = new PointPairList(),
							Variable = "c" + i.ToString(),
							Number = i.ToString(),
							Color = Color.FromName(options.HTColors[i - 1])
						};
						m.Channels.Add(channel);
					}
					m.Channels[1].Description = "ISO 4";
					m.Channels[2].Description = "ISO 6";
					m.Channels[3].Description = "ISO 14";
					m.Channels[4].Description = "ISO 21";
					m.Channels[1].Measurepoints.Add(new PointPair(x, iso4));
					m.Channels[2].Measurepoints.Add(new PointPair(x, iso6));
					m.Channels[3].Measurepoints.Add(new PointPair(x, iso14));
					m.Channels[4].Measurepoints.Add(new PointPair(x, iso21));
				  
					// The flow channel ends up at index 5, the slot AddToChannels writes flow into
					// for ISO.
					channel = new Channel(1)
					{
						Measurepoints = new PointPairList(),
						Variable = "Q1",
						Number = "5",
						Description = "Flow rate",
						Unit="l/min",
						Color = Color.FromName(options.HTColors[4])
					};
					channel.Measurepoints.Add(new PointPair(x, flow));

					m.Channels.Add(channel);
					break;
				case eSaveClasses.SAE:
					m.ChannelsDescr = "c1 c2 c3 c4 Q1";
					m.Coment = "SAE";
					// Same layout as ISO: SAE values at indexes 1..4, flow at index 5.
					for (int i = 1; i < 5; i++)
					{
						channel = new Channel(1)
						{
							Measurepoints = new PointPairList(),
							Variable = "c" + i.ToString(),
							Number = i.ToString(),
							Color = Color.FromName(options.HTColors[i - 1])
						};
						m.Channels.Add(channel);
					}
					m.Channels[1].Description = "SAE 4";
					m.Channels[2].Description = "SAE 6";
					m.Channels[3].Description = "SAE 14";
					m.Channels[4].Description = "SAE 21";
					m.Channels[1].Measurepoints.Add(new PointPair(x, sae4));
					m.Channels[2].Measurepoints.Add(new PointPair(x, sae6));
					m.Channels[3].Measurepoints.Add(new PointPair(x, sae14));
					m.Channels[4].Measurepoints.Add(new PointPair(x, sae21));

					channel = new Channel(1)
					{
						Measurepoints = new PointPairList(),
						Variable = "Q1",
						Number = "5",
						Description = "Flow rate",
						Unit="l/min",
						Color = Color.FromName(options.HTColors[4])
					};
					channel.Measurepoints.Add(new PointPair(x, flow));

					m.Channels.Add(channel);
					break;
				case eSaveClasses.Both:
					m.ChannelsDescr = "c1 c2 c3 c4 c5 c6 c7 c8 Q1";
					m.Coment = "ISO/SAE";
					// Eight class channels: ISO values at indexes 1..4, SAE values at 5..8, and
					// the flow channel that follows lands at index 9.
					for (int i = 1; i < 9; i++)
					{
						channel = new Channel(1)
						{
							Measurepoints = new PointPairList(),
							Variable = "c" + i.ToString(),
							Number = i.ToString(),
							Color = Color.FromName(options.HTColors[i - 1])
						};
						m.Channels.Add(channel);
					}
					m.Channels[1].Description = "ISO 4";
					m.Channels[2].Description = "ISO 6";
					m.Channels[3].Description = "ISO 14";
					m.Channels[4].Description = "ISO 21";
					m.Channels[1].Measurepoints.Add(new PointPair(x, iso4));
					m.Channels[2].Measurepoints.Add(new PointPair(x, iso6));
					m.Channels[3].Measurepoints.Add(new PointPair(x, iso14));
					m.Channels[4].Measurepoints.Add(new PointPair(x, iso21));
					
					m.Channels[5].Description = "SAE 4";
					m.Channels[6].Description = "SAE 6";
					m.Channels[7].Description = "SAE 14";
					m.Channels[8].Description = "SAE 21";
					m.Channels[5].Measurepoints.Add(new PointPair(x, sae4));
					m.Channels[6].Measurepoints.Add(new PointPair(x, sae6));
					m.Channels[7].Measurepoints.Add(new PointPair(x, sae14));
					m.Channels[8].Measurepoints.Add(new PointPair(x, sae21));

					channel = new Channel(1)
					{
						Measurepoints = new PointPairList(),
						Variable = "Q1",
						Number = "9",
						Description = "Flow rate",
						Unit="l/min",
						Color = Color.FromName(options.HTColors[8])
					};
					channel.Measurepoints.Add(new PointPair(x, flow));

					m.Channels.Add(channel);
					break;
				case eSaveClasses.GOST:
					m.ChannelsDescr = "c1 Q1";
					m.Coment = "GOST";
					// GOST layout: class value at index 1, flow at index 2.
					channel = new Channel(1)
					{
						Measurepoints = new PointPairList(),
						Variable = "c1",
						Number = "1",
						Description = "GOST",
						Color = Color.FromName(options.HTColors[0])
					};
					channel.Measurepoints.Add(new PointPair(x, gost));
					m.Channels.Add(channel);

					channel = new Channel(1)
					{
						Measurepoints = new PointPairList(),
						Variable = "Q1",
						Number = "2",
						Description = "Flow rate",
						Unit="l/min",
						Color = Color.FromName(options.HTColors[1])
					};
					channel.Measurepoints.Add(new PointPair(x, flow));
					m.Channels.Add(channel);
					break;
				case eSaveClasses.NAS:
					m.ChannelsDescr = "c1 Q1";
					m.Coment = "NAS";
					// NAS layout mirrors GOST: class value at index 1, flow at index 2.
					channel = new Channel(1)
					{
						Measurepoints = new PointPairList(),
						Variable = "c1",
						Number = "1",
						Description = "NAS",
						Color = Color.FromName(options.HTColors[0])
					};
					channel.Measurepoints.Add(new PointPair(x, nas));
					m.Channels.Add(channel);

					channel = new Channel(1)
					{
						Measurepoints = new PointPairList(),
						Variable = "Q1",
						Number = "2",
						Description = "Flow rate",
						Unit="l/min",
						Color = Color.FromName(options.HTColors[1])
					};
					channel.Measurepoints.Add(new PointPair(x, flow));
					m.Channels.Add(channel);
					break;
				case eSaveClasses.GOST_NAS:
					m.ChannelsDescr = "c1 c2 Q1";
					m.Coment = "GOST/NAS";
					// GOST at index 1, NAS at index 2, flow at index 3.
					channel = new Channel(1)
					{
						Measurepoints = new PointPairList(),
						Variable = "c1",
						Number = "1",
						Description = "GOST",
						Color = Color.FromName(options.HTColors[0])
					};
					channel.Measurepoints.Add(new PointPair(x, gost));
					m.Channels.Add(channel);
					channel = new Channel(1)
					{
						Measurepoints = new PointPairList(),
						Variable = "c2",
						Number = "2",
						Description = "NAS",
						Color = Color.FromName(options.HTColors[1])
					};
					channel.Measurepoints.Add(new PointPair(x, nas));
					m.Channels.Add(channel);
					channel = new Channel(1)
					{
						Measurepoints = new PointPairList(),
						Variable = "Q1",
						Number = "3",
						Description = "Flow rate",
						Unit="l/min",
						Color = Color.FromName(options.HTColors[2])
					};
					channel.Measurepoints.Add(new PointPair(x, flow));
					m.Channels.Add(channel);
					break;
			}
			// Produces comments such as "ISO Snapshot Data" or "ISO/SAE History Data"; the Check
			// methods depend on the space after a single class name to tell "ISO " apart from
			// "ISO/SAE".
			if (isHistory)
				m.Coment += " History Data";
			else
				m.Coment += " Snapshot Data";
		}

		/// <summary>
		/// Adds a new line to the channels with the patrickdata for the
		/// output into a file.
		/// </summary>
		/// <param name="m">The measurement</param>
		/// <param name="sc">The saveclass</param>
		internal void AddToChannels(Measurement m, eSaveClasses sc)
		{
			// History points use operating seconds; snapshot points use the seconds elapsed since
			// the measurement's start date.
			double x;
			if (isHistory)
			{
				x = operatingSeconds;
			}
			else
			{
				DateTime dt;
				// The parse result is not checked; if m.Date does not parse, dt keeps
				// DateTime.MinValue and x becomes the seconds since that value.
				DateTime.TryParse(m.Date, out dt);
				// Rounded to whole seconds, e.g. a date 125.7 s ago gives x = 126.
				x = Math.Round((DateTime.Now - dt).TotalSeconds, 0);
			}

			// Index 0 is always the time channel built first by CreateNewChannels.
			m.Channels[0].Measurepoints.Add(new PointPair(x, x));
			// Each block below writes to the indexes its layout created; calling with a different
			// sc than at creation can address a channel that does not exist, e.g. Both on an ISO
			// layout reaches Channels[6].
			if (sc == eSaveClasses.Both)
			{
				m.Channels[1].Measurepoints.Add(new PointPair(x, iso4));
				m.Channels[2].Measurepoints.Add(new PointPair(x, iso6));
				m.Channels[3].Measurepoints.Add(new PointPair(x, iso14));
				m.Channels[4].Measurepoints.Add(new PointPair(x, iso21));
				m.Channels[5].Measurepoints.Add(new PointPair(x, sae4));
				m.Channels[6].Measurepoints.Add(new PointPair(x, sae6));
				m.Channels[7].Measurepoints.Add(new PointPair(x, sae14));
				m.Channels[8].Measurepoints.Add(new PointPair(x, sae21));
				m.Channels[9].Measurepoints.Add(new PointPair(x, flow));
			}
			if (sc == eSaveClasses.ISO)
			{
				m.Channels[1].Measurepoints.Add(new PointPair(x, iso4));
				m.Channels[2].Measurepoints.Add(new PointPair(x, iso6));
				m.Channels[3].Measurepoints.Add(new PointPair(x, iso14));
				m.Channels[4].Measurepoints.Add(new PointPair(x, iso21));
				m.Channels[5].Measurepoints.Add(new PointPair(x, flow));
			}
			if (sc == eSaveClasses.SAE)
			{
				m.Channels[1].Measurepoints.Add(new PointPair(x, sae4));
				m.Channels[2].Measurepoints.Add(new PointPair(x, sae6));
				m.Channels[3].Measurepoints.Add(new PointPair(x, sae14));
				m.Channels[4].Measurepoints.Add(new PointPair(x, sae21));
				m.Channels[5].Measurepoints.Add(new PointPair(x, flow));
			}
			if (sc == eSaveClasses.GOST)
			{
				m.Channels[1].Measurepoints.Add(new PointPair(x, gost));
				m.Channels[2].Measurepoints.Add(new PointPair(x, flow));
			}
			if (sc == eSaveClasses.NAS)
			{
				m.Channels[1].Measurepoints.Add(new PointPair(x, nas));
				m.Channels[2].Measurepoints.Add(new PointPair(x, flow));
			}
			if (sc == eSaveClasses.GOST_NAS)
			{
				m.Channels[1].Measurepoints.Add(new PointPair(x, gost));
				m.Channels[2].Measurepoints.Add(new PointPair(x, nas));
				m.Channels[3].Measurepoints.Add(new PointPair(x, flow));
			}
		}

		/// <summary>
		/// Create DemoValues for the mode "Demo"
		/// </summary>
		internal void CreateDemoData(int tick)
		{
			// The cast to int truncates the tick count before the shift, and the tick argument
			// shifts it further, so calls within the same clock tick get different seeds when tick
			// differs; e.g. a truncated value of 1024 with tick 2 gives seed 256.
			int seed = (int)DateTime.Now.Ticks >> tick;
			Random r = new Random(seed);
			// Random.Next excludes its upper bound, so each class value lies in 0..22.
			iso4 = r.Next(0, 23);
			iso6 = r.Next(0, 23);
			iso14 = r.Next(0, 23);
			iso21 = r.Next(0, 23);
			sae4 = r.Next(0, 23);
			sae6 = r.Next(0, 23);
			sae14 = r.Next(0, 23);
			sae21 = r.Next(0, 23);
			gost = r.Next(0, 23);
			nas = r.Next(0, 23);
			// Temperature lies in 20..69.
			temperature = r.Next(20, 70);
			// An upper bound of 2 yields only OK or High for concentration, while the other states
			// can take all three values.
			concentration = (ePatrickState)r.Next(0, 2);
			flowRate = (ePatrickState)r.Next(0, 3);
			laserElectricity = (ePatrickState)r.Next(0, 3);
			photoVoltage = (ePatrickState)r.Next(0, 3);
			tempState = (ePatrickState)r.Next(0, 3);
			// Fixed demo operating time and serial number; the serial is what Check later compares
			// against a file's SerialNumber.
			operatingSeconds = 18000;
			serialnumber = "Demo 12345";
		}

		/// <summary>
		/// Create DemoValues for the mode "Demo"
		/// </summary>
		internal void CreateDemoData(int minBorder, int maxBorder, int tick)
		{
			int seed = (int)DateTime.Now.Ticks >> tick;
			Random r = new Random(seed);
			// Upper bounds are exclusive and shrink per size, e.g. minBorder 10 and maxBorder 20
			// give iso4 in 10..19, iso6 and iso14 in 10..18, iso21 in 10..17; maxBorder - 2 must
			// not be below minBorder or Random.Next throws.
			iso4 = r.Next(minBorder, maxBorder);
			iso6 = r.Next(minBorder, maxBorder - 1);
			iso14 = r.Next(minBorder, maxBorder - 1);
			iso21 = r.Next(minBorder, maxBorder - 2);
			sae4 = r.Next(minBorder, maxBorder);
			sae6 = r.Next(minBorder, maxBorder - 1);
			sae14 = r.Next(minBorder, maxBorder - 1);
			sae21 = r.Next(minBorder, maxBorder - 2);
			// Unlike the other overload, this one leaves gost and nas unchanged and uses a 40..69
			// temperature range.
			temperature = r.Next(40, 70);
			concentration = (ePatrickState)r.Next(0, 2);
			flowRate = (ePatrickState)r.Next(0, 3);
			laserElectricity = (ePatrickState)r.Next(0, 3);
			photoVoltage = (ePatrickState)r.Next(0, 3);
			tempState = (ePatrickState)r.Next(0, 3);
			operatingSeconds = 18000;
			serialnumber = "Demo 12345";
		}


		/// <summary>
		/// Returns the Symbol for the OK-Properties
		/// </summary>
		/// <param name="ps">state of a state</param>
		/// <returns>The signals for view</returns>
		public string StateToString(ePatrickState ps)
		{
			// Maps High to "+", OK to "o", Low to "-"; any value outside the named members also
			// falls back to "o".
			switch (ps)
			{
				case ePatrickState.High:
					return "+";
				case ePatrickState.OK:
					return "o";
				case ePatrickState.Low:
					return "-";
				default:
					return "o";
			}
		}

		/// <summary>
		/// Returns wether the data is correct for this measurement
		/// </summary>
		/// <param name="m">The data from the file/input</param>
		/// <returns>The error</returns>
		internal eCheckError Check(Measurement m, eSaveClasses sc)
		{
			// A comment containing neither suffix was not written by CreateNewChannels, so the
			// file is rejected as NoPatrick.
			if (!m.Coment.Contains("Snapshot") && !m.Coment.Contains("History"))
				return eCheckError.NoPatrick;
			// A snapshot file cannot be combined with history mode, nor a history file with
			// snapshot mode.
			if (m.Coment.Contains("Snapshot") && isHistory)
				return eCheckError.Format;
			if (m.Coment.Contains("History") && !isHistory)
				return eCheckError.Format;
			// Prefix tests run from most to least specific; e.g. "ISO/SAE History Data" with sc =
			// ISO fails the first test, while with sc = Both it passes, because "ISO/SAE" does not
			// start with "ISO ".
			if (m.Coment.StartsWith("ISO") || m.Coment.StartsWith("SAE"))
			{
				if (m.Coment.StartsWith("ISO/SAE") && sc != eSaveClasses.Both)
					return eCheckError.SaveClasses;
				if (m.Coment.StartsWith("ISO ") && sc != eSaveClasses.ISO)
					return eCheckError.SaveClasses;
				if (m.Coment.StartsWith("SAE ") && sc != eSaveClasses.SAE)
					return eCheckError.SaveClasses;
			}
			else
			{
				// A comment that matches none of these prefixes passes the class test and goes on
				// to the serial number check.
				if (m.Coment.StartsWith("GOST/NAS") && sc != eSaveClasses.GOST_NAS)
					return eCheckError.SaveClasses;
				if (m.Coment.StartsWith("GOST ") && sc != eSaveClasses.GOST)
					return eCheckError.SaveClasses;
				if (m.Coment.StartsWith("NAS ") && sc != eSaveClasses.NAS)
					return eCheckError.SaveClasses;
			}
			// Case-sensitive string comparison; a file from another serial number fails only after
			// mode and class have matched.
			if (serialnumber != m.SerialNumber)
				return eCheckError.SerialNumber;
			return eCheckError.None;
		}

		/// <summary>
		/// Returns wether the data is correct for this measurement
		/// </summary>
		/// <param name="m">The data from the file/input</param>
		/// <param name="sc">The saveclass for measure run</param>
		/// <param name="serialnumber">The serialnumber of the connected Patrick</param>
		/// <returns>The error</returns>
		internal static eCheckError Check(Measurement m, eSaveClasses sc, string serialnumber)
		{
			// Used for a measure run, which accepts only history files: a snapshot comment returns
			// Format and a comment with neither suffix returns NoPatrick.
			if (m.Coment.Contains("Snapshot"))
				return eCheckError.Format;
			if (m.Coment.Contains("History"))
			{
				// Only ISO/SAE prefixes are tested here, so a history comment beginning with GOST
				// or NAS passes the class check whatever sc is.
				if (m.Coment.StartsWith("ISO/SAE"))
				{
					if (sc != eSaveClasses.Both)
						return eCheckError.SaveClasses;
				}
				else
				{
					if (m.Coment.StartsWith("ISO "))
					{
						if (sc != eSaveClasses.ISO)
							return eCheckError.SaveClasses;
					}
					if (m.Coment.StartsWith("SAE "))
					{
						if (sc != eSaveClasses.SAE)
							return eCheckError.SaveClasses;
					}
				}
			}
			else
				return eCheckError.NoPatrick;
			// This compares the serialnumber parameter, which hides the instance field of the same
			// name.
			if (serialnumber != m.SerialNumber)
				return eCheckError.SerialNumber;
			return eCheckError.None;
		}

		/// <summary>
		/// Converts a Patrickstate into an int for comparin
		/// </summary>
		/// <param name="ps">The value of patrickstate</param>
		/// <returns>The int value of this state</returns>
		private int PatrickStateToInt(ePatrickState ps)
		{
			// Maps the states onto a signed scale, High = 1, OK = 0 and Low = -1, so states
			// compare as numbers; undefined values count as OK.
			switch (ps)
			{
				case ePatrickState.High:
					return 1;
				case ePatrickState.Low:
					return -1;
				case ePatrickState.OK:
					return 0;
				default:
					return 0;
			}
		}

		#endregion // Functions
	}

}
