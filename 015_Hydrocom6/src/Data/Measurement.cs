/*
 * Holds one recorded measurement. It keeps header metadata such as company, instrument, name,
 * date, scan rate, trigger and comment, plus a list of Channel objects whose index 0 is normally a
 * generated time channel. Data comes in through Load, which handles XML, text and CSV, or through
 * LoadHeader followed by LoadPoints for the binary format read with MWFWrapper. It goes out
 * through the two Save overloads, which dispatch to the format writers, and ModifyName and
 * ModifyComment edit an existing binary file in place. The binary loaders copy the time channel's
 * X values, built from scanrate and noRecords, into every other channel, so the header must be
 * loaded before the points. Progress is reported through SetProcent, which raises an event only
 * when the whole percentage changes.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using System.Xml;
using System.Threading;
using ZedGraph;
using Hydrocom6.Intern;
using Hydrocom6.Resources;

using ElroVio;

namespace Hydrocom6.Data
{
	/// <summary>
	/// Represents an measurement.
	/// It means a heterogeneous dataset.
	/// </summary>
	[Serializable]
	public class Measurement
	{
		#region Events
		
		/// <summary>
		/// Represents an function that gets called, while an defined procent was progressd.
		/// </summary>
		/// <param name="procent"></param>
		public delegate void ProgressHandler(byte procent);

		/// <summary>
		/// Event : progress while loading the data
		/// </summary>
		public event ProgressHandler OnProgressChanged;
		/// <summary>
		/// Event : progress while saving the data
		/// </summary>
		public event ProgressHandler OnSaveprogressChanged;

		#endregion events

		#region variables

		/// <summary>
		/// One wrapper instance is used by every binary read, write and in-place modify of this
		/// measurement. Each of those methods pairs its own open call (OpenRead, Create or
		/// CreateEx, OpenModify) with the matching close call.
		/// </summary>
		private MWFWrapper wrapper;
		/// <summary>
		/// Number of records LoadPointsByBlock requests per ReadRecords call. That method lowers it
		/// to noRecords when the file holds fewer records, and the lowered value stays in the field
		/// for later calls on this instance.
		/// </summary>
		private int blockrecords = 2000;
		private TreeNode node = null;
		/// <summary>
		/// Header strings start as a single space instead of an empty string. SaveAsMWF likewise
		/// turns an empty comment into a space before passing it to the wrapper.
		/// </summary>
		private string corporation = " ";
		private string instrument = " ";
		private string name = " ";
		private string folder = " ";
        private string date;
		/// <summary>
		/// Sample interval in microseconds. Time values are i * scanrate / 1000000 seconds, so a
		/// scanrate of 500 gives 0, 0.0005 and 0.001 s for the first three records. LoadTXT
		/// converts milliseconds into this unit, and LoadCSV converts seconds into it.
		/// </summary>
		private double scanrate = 0;
		/// <summary>
		/// Record count per channel, as read from the header or counted by a loader.
		/// CreateTimechannel, the text and CSV writers and the block reader all size their loops by
		/// this value, not by the channel arrays.
		/// </summary>
		private long noRecords = 0;
		private string channelsDescr = " ";
		private string trigger = " ";
		private string triggersetting = " ";
		private string coment = " ";
		private string version = " ";
		/// <summary>
		/// Count of measuring channels taken from a header. The NoChannels getter overwrites it
		/// with channels.Count - 1 on every read, so a stored header value survives only for code
		/// that reads the field directly, such as LoadPointsByBlock.
		/// </summary>
		private int noChannels;
		private List<Channel> channels = new List<Channel>();
		private string serialNumber = " ";
        private string duration = " ";
        private bool pointsLoaded = false;
		/// <summary>
		/// Statistics flag from the binary header, stored as the char with that code.
		/// </summary>
		private char minMax;
		private byte specialAttribute;
        /// <summary>
        /// The Save overloads test this field, not the EqualChannelrecords property. The MWF and
        /// text saves therefore depend on the last evaluation of that property, or on the initial
        /// true if it was never read.
        /// </summary>
        private bool equalChannelrecords = true;
		private FileInfo fi;
		private bool isxMWF = false;
		private bool isDisplayed = false;
		/// <summary>
		/// Cleared by every text-based loader and by a positive slide value in the X-Format
		/// loaders. LoadHeader reads it from the binary file, and SaveAsMWF receives its own
		/// isOriginal argument rather than this field.
		/// </summary>
		private bool isOriginal = true;
		private bool isSingleValue;
		/// <summary>
		/// When true, channels keep their points in a PointPairList (Measurepoints) instead of the
		/// XValues/YValues arrays. No FilteredPointList is built, and LoadPoints never uses the
		/// block reader.
		/// </summary>
		private bool useListOnly = false;
		/// <summary>
		/// X window applied by SaveAsMWF to each record. CreateTimechannel sets it to the full span
		/// of the time channel, and callers can narrow it through XScaleMin and XScaleMax to export
		/// a slice.
		/// </summary>
		private double xScaleMin = 0;
		private double xScaleMax = 0;
		/// <summary>
		/// Set by LoadHeader when the instrument string read from a binary file contains a
		/// particular marker text.
		/// </summary>
		private bool isZapLok;
		/// <summary>
		/// Set by LoadHeader when the binary file reports any multi-channel. LoadPoints then reads
		/// record by record instead of by block, because only the record path unpacks the bit
		/// channels.
		/// </summary>
		private bool containsMultiChannel = false;
		#endregion variables
		
		#region constructors
		
		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public Measurement()
		{
			// An instance built this way has no file, so fi stays null. Methods that dereference
			// fi, such as LoadHeader, LoadPoints, ModifyName and the no-filename Save, need
			// FileMeasurement set first.
			wrapper = new MWFWrapper();
		}
		/// <summary>
		/// Binds the instance to a file without reading it. The name and folder come from the path,
		/// and an .XMWF extension in any letter case makes LoadHeader and LoadPoints take the
		/// XML-based paths.
		/// </summary>
		public Measurement(string filename)
		{
			// The field has no initializer, so at this point the check always succeeds and a new
			// wrapper is created.
			if (wrapper == null)
				wrapper = new MWFWrapper();
			fi = new FileInfo(filename);
            name = fi.Name;
            folder = fi.Directory.ToString();
            
			if (fi.Extension.ToUpper() == ".XMWF")
				isxMWF = true;
						
            // The debug mask is switched on only when the event protocol option is enabled and
            // DebugMask.ini exists in the settings folder. Any exception while checking these
            // settings is swallowed, so the constructor never fails because of them.
            try
            {
                // Eventprotocol
                if (General.Mainoptions.UseEventprotocol)
                {
                    if (File.Exists(General.SettingsFolder + "DebugMask.ini"))
                    {
                        wrapper.SetDebugMask(0xFF);
                        HTTracer.Writeln("SetDebugmask");
                    }
                }
            }
            catch {}
		}
		
		#endregion constructors
		
		#region properties
		
		public bool IsSingleValue
		{
			set
			{
				// The comparison only skips assigning an equal value. LoadXHeader fills the field
				// from an optional fifteenth header attribute.
				if (this.isSingleValue != value)
				{
					this.isSingleValue = value;
				}
			}
			get
			{
				return this.isSingleValue;
			}
		}
		public bool IsZapLok
		{
			set
			{
				if (this.isZapLok != value)
				{
					this.isZapLok = value;
				}
			}
			get
			{
				return this.isZapLok;
			}
		}

		public bool ContainsMultiChannel
		{
			set
			{
				this.containsMultiChannel = value;
			}
			get
			{
				return this.containsMultiChannel;
			}
		}
		
		/// <summary>
		/// Set this before loading or creating the time channel. Each loader picks list or array
		/// storage at the moment it runs, so changing the flag afterwards leaves existing channels
		/// in the other layout.
		/// </summary>
		public bool UseListOnly
		{
			set
			{
				useListOnly = value;
			}
			get
			{
				return useListOnly;
			}
		}
		public double XScaleMin
		{
			// Lower bound of the X window used by SaveAsMWF. A record is written when the X of
			// channels[0] lies within XScaleMin..XScaleMax, both bounds inclusive.
			get
			{
				return xScaleMin;
			}
			set
			{
				xScaleMin = value;
			}
		}
		public double XScaleMax
		{
			get
			{
				return xScaleMax;
			}
			set
			{
				xScaleMax = value;
			}
		}
		/// <summary>
		/// Original measurement 
		/// Can be <c>False</c> by editing etc.
		/// </summary>
		public bool IsOriginal
		{
			// LoadHeader reads this value from the binary file through the wrapper, while the
			// X-Format and text loaders derive it themselves.
			get
			{
				return isOriginal;
			}
			set
			{
				isOriginal = value;
			}
		}

		/// <summary>
		/// Indicates the measurement is displayed in an graph
		/// And the measuredata not wil be release in memory
		/// </summary>
		public bool IsDisplayed
		{
			// Only stored here. The comment on the property describes its intended use, but
			// nothing in this class checks it.
			get
			{
				return isDisplayed;
			}
			set
			{
				isDisplayed = value;
			}
		}
		
		/// <summary>
		/// Measurement in X-Format <c>True</c>
		/// Measurement in old MWF-Format <c>False</c>
		/// </summary>
		public bool IsxMWF
		{
			get
			{
				return isxMWF;
			}
			// Decides which path LoadHeader and LoadPoints take. LoadXML and LoadXHeader set it to
			// true after reading.
			set
			{
				isxMWF = value;
			}
		}
		/// <summary>
		/// Returns true if all channels have the same records.
		/// </summary>
		public bool EqualChannelrecords
		{
			get
			{
				// Every channel's NoRecords is compared with that of the first one, so an empty
				// channel list throws on channels[0]. A zero scanrate makes the property return
				// false regardless of the counts. The comparison result is stored in the field
				// that Save checks, so reading this property before Save decides whether the MWF
				// and text writers run.
				equalChannelrecords = true;
				int noRecords = channels[0].NoRecords;
				foreach (Channel c in channels)
				{
					if (c.NoRecords != noRecords)
					{
						equalChannelrecords = false;
					}
				}

				if (scanrate == 0)
					return false;

				return equalChannelrecords;
			}
		}
		
		/// <summary>
		/// Gets or sets the measurement file.
		/// </summary>
		public System.IO.FileInfo FileMeasurement
		{
			// Several methods dereference this value, including LoadHeader, LoadPoints, the modify
			// methods, GetFilename and the no-filename Save, so it must be non-null before they
			// are called.
			get
			{
				return fi;
			}
			set
			{
				fi = value;
			}
		}
		
		/// <summary>
		/// Gets or sets if the data points are loaded.
		/// </summary>
		public bool PointsLoaded
		{
			get
			{
				return pointsLoaded;
			}
			set
			{
				pointsLoaded = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the duration.
		/// </summary>
		public string Duration
		{
			get
			{
				return duration;
			}
			set
			{
				duration = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the serial number.
		/// </summary>
		public string SerialNumber
		{
			get
			{
				return serialNumber;
			}
			set
			{
				serialNumber = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the list of the channels.
		/// </summary>
		public List<Channel> Channels
		{
			get
			{
				return channels;
			}
			set
			{
				// Replaces the list reference without setting Parent on the channels. Index 0 is
				// still treated as the time channel by NoChannels and by the writers.
				channels = value;
			}
		}

		/// <summary>
		/// Gets or sets the special attribute.
		/// </summary>
		public byte SpecialAttribute
		{
			get
			{
				return specialAttribute;
			}
			set
			{
				specialAttribute = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the measurement MinMax flags.
		/// </summary>
		public char MinMax
		{
			get
			{
				return minMax;
			}
			set
			{
				minMax = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the version.
		/// </summary>
		public string Version
		{
			get
			{
				return version;
			}
			set
			{
				version = value;
			}
		}

		/// <summary>
		/// Gets or sets the number of channels.
		/// </summary>
		public int NoChannels
		{
			get
			{
				// Assumes index 0 holds the time channel. For example, a time channel plus three
				// measuring channels gives 3, and an empty list gives -1. A value set through the
				// setter is lost at the next read.
				noChannels = channels.Count - 1;
				return noChannels;
			}
			set
			{
				noChannels = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the coment.
		/// </summary>
		public string Coment
		{
			get
			{
				return coment;
			}
			set
			{
				coment = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the trigger.
		/// </summary>
		public string Trigger
		{
			get
			{
				return trigger;
			}
			set
			{
				trigger = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the trigger setting.
		/// </summary>
		public string Triggersetting
		{
			get
			{
				return triggersetting;
			}
			set
			{
				triggersetting = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the channels descr.
		/// </summary>
		public string ChannelsDescr
		{
			get
			{
				return channelsDescr;
			}
			set
			{
				channelsDescr = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the number of records.
		/// </summary>
		public long NoRecords
		{
			get
			{
				// Set by the loaders from the header or from counted records. Changing it does not
				// resize any channel arrays, so writers that loop up to this value expect each
				// channel to hold that many values.
				return noRecords;
			}
			set
			{
				noRecords = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the scanning rate.
		/// </summary>
		public double Scanrate
		{
			get
			{
				return scanrate;
			}
			set
			{
				scanrate = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the date.
		/// </summary>
		public string Date
		{
			get
			{
				return date;
			}
			set
			{
				date = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the folder.
		/// </summary>
		public string Folder
		{
			get
			{
				return folder;
			}
			set
			{
				folder = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		/// <summary>
		/// Gets or sets the instrument.
		/// </summary>
		public string Instrument
		{
			get
			{
				return instrument;
			}
			set
			{
				instrument = value;
			}
		}

		/// <summary>
		/// Gets or sets the corporation.
		/// </summary>
		public string Corporation
		{
			get
			{
				return corporation;
			}
			set
			{
				corporation = value;
			}
		}

		/// <summary>
		/// Gets or set the reference to the MeasurementNode.
		/// </summary>
		public TreeNode Node
		{
			get
			{
				return node;
			}
			set
			{
				node = value;
			}
		}
		#endregion properties
		
		#region private functions
		/// <summary>
		/// Searches the channel by name and return the index.
		/// It means, that the index is not absolute.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		private int SearchIndexByName(string name)
		{
			// Linear search for the first channel whose Variable matches name exactly, with
			// case-sensitive ordinal equality. Returns -1 when no channel matches. The result is a
			// position in channels, so it shifts whenever a channel before it is removed.
			int index = -1;
			for (int i = 0; i < this.channels.Count; i++ )
			{
				Channel c = channels[i];
				if (c.Variable == name)
				{
					index = i;
					break;
				}
			}
			return index;
		}
		
		/// <summary>
		/// Creates and saves the time-channel
		/// </summary>
		private void CreateTimechannel()
        {
            // Builds the time channel from noRecords and scanrate and appends it, so it lands at
            // index 0 only when channels is still empty. For scanrate 1000 and noRecords 4, the
            // values are 0, 0.001, 0.002 and 0.003, and Duration becomes 0.003. With noRecords 0
            // the loop never runs and Max stays 0.
            double time = 0;
			byte procentOld = 0;
            byte value = 101;

            Channel timeChannel;
			// In list mode points are added to Measurepoints. Otherwise XValues and YValues are
			// written by index below, so the Channel(noRecords) instance must provide arrays of at
			// least that length.
			if (useListOnly)
				timeChannel = new Channel(true);
			else
            	timeChannel = new Channel(noRecords);
            timeChannel.Parent = this;
            timeChannel.IsTimechannel = true;
            timeChannel.Variable = "t";
            timeChannel.Description = RMeasurement.Time;
            timeChannel.Unit = RMeasurement.Second;
            timeChannel.Number = "0";
            
			for (int i = 0; i < noRecords; i++)
            {
                // Record index times the interval in seconds. For example, i = 10 with scanrate
                // 2000 gives 10 * 0.002 = 0.02 s.
                time = ((double)i * (double)((double)this.Scanrate / (double)1000000));
                // In list mode X and Y both hold the time, and Z holds the one-based record
                // number.
                if (useListOnly)
					timeChannel.Measurepoints.Add(time, time, i+1);
				else
				{
					timeChannel.XValues[i] = time;
					timeChannel.YValues[i] = time;
				}
                // Feeds each value into the channel statistics. Min is never assigned in this
                // method, so the xScaleMin taken from timeChannel.Min below depends on what
                // SetStatistic records.
                timeChannel.SetStatistic(time);
				value = (byte)((i) * (100.0f / noRecords));
				if (procentOld != value)
				{
					procentOld = value;
				}
			}
			// After the loop, time holds the last sample, (noRecords - 1) * interval. That value
			// becomes Max, the scale maximum and Duration, and the duration text is formatted with
			// the current culture.
			timeChannel.Max = timeChannel.MaxScale = time;
			timeChannel.Duration = time;
            this.duration = time + " sec";
			xScaleMax = timeChannel.Max;
			xScaleMin = timeChannel.Min;
			
			channels.Add(timeChannel);
		}

		/// <summary>
		/// Saves the measurement as MWF.
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="isOriginal"></param>
		/// <param name="MWF4"></param>
		/// <param name="asMultichannel"></param>
		/// <returns></returns>
		private bool SaveAsMWF(string filename, bool isOriginal, bool MWF4, bool asMultichannel)
		{
			// Writes the header, then one channel definition per non-time channel, then one record
			// per sample in that order, as the wrapper expects. Any failing status from the Create
			// call, the header setters or AddRecord throws. The catch closes the create handle,
			// shows the error and returns false.
			bool hasTimechannel = false;
			try
			{
				long res;
				byte procentOld = 0;
				// The plain Create call writes the older layout. When MWF4 is true, CreateEx is
				// used and also receives a language code.
				if (!MWF4)
				{
					res = wrapper.Create(filename, true, isOriginal);
					if (res != 0)
						throw new Exception("wrapper.Create " + res.ToString("X"));
				}
				else
				{
					// Maps the UI language to a numeric code: de gives 0, en gives 1, fr gives 2
					// and it gives 3. Any other language keeps 1.
					int language = 1;
					switch (General.Language) // Alap de német
					{
					case "de":
						language = 0;
						break;
					case "en":
						language = 1;
						break;
					case "fr":
						language = 2;
						break;
					case "it":
						language = 3;
						break;
					}
					res = wrapper.CreateEx(filename, true, isOriginal, true, language);
                    if (res != 0)
                        throw new Exception("wrapper.CreateExt " + res.ToString("X"));
                }

				res = wrapper.SetCompany(corporation);
               	if (res != 0)
                    throw new Exception("wrapper.SetCompany " + res.ToString("X"));
               
				res = wrapper.SetInstrument(instrument);
				if (res != 0)
					throw new Exception("HTMWF_SetInstrument " + res.ToString("X"));
				
				res = wrapper.SetSnrInstrument(SerialNumber);
				if (res != 0)
					throw new Exception("HTMWF_SetSnrInstrument " + res.ToString("X"));
				
				// The name is cut to 23 characters before it is written. The field itself is
				// shortened, so the instance keeps the shortened name after saving.
				if (name.Length > 23)
					name = name.Substring(0,23);
				res = wrapper.SetNameMeasurement(name);
				if (res != 0)
					throw new Exception("HTMWF_SetNameMeasurement " + res.ToString("X"));
				
				// The file's timestamp is the time of saving, not the stored date string.
				res = wrapper.SetDateTime(DateTime.Now);
				if (res != 0)
					throw new Exception("HTMWF_SetDate " + res.ToString("X"));
				
				// The scan rate is truncated to a whole number of microseconds. For example,
				// 1500.7 becomes 1500.
				res = wrapper.SetScanRate((long)this.Scanrate);
				if (res != 0)
					throw new Exception("HTMWF_SetScanRate " + res.ToString("X"));
				
				int triggerResult;
				// The trigger record is written only when Trigger parses as an int. A non-numeric
				// trigger leaves that header entry unset, and the save continues.
				if (int.TryParse(Trigger, out triggerResult))
				{
					res = wrapper.SetNoTriggerRecord(triggerResult);
					if (res != 0)
						throw new Exception("HTMWF_SetTriggerRecord " + res.ToString("X"));
				}
				
				res = wrapper.SetTriggerSetting(triggersetting);
				if (res != 0)
					throw new Exception("HTMWF_SetTriggerSetting " + res.ToString("X"));
				// An empty comment becomes a single space and a longer one is cut to 300
				// characters. Both changes are made to the coment field itself.
				if (coment == "")
					coment = " ";
				if (coment.Length > 300)
					coment = coment.Substring(0, 300);
				
				res = wrapper.SetComment(coment);
				if (res != 0)
					throw new Exception("HTMWF_SetComment " + res.ToString("X"));
				short channelIndex;
				res = 0;
				
				// Channel definitions are added in list order. The time channel is skipped here
				// but recorded in hasTimechannel, which later decides how records are assembled.
				foreach (Channel c in channels)
				{
					if (c.IsTimechannel == false)
					{
						c.SetHeaderNotEmpty();
						// AddChannel returns the new channel's index when it succeeds, so only a
						// negative result counts as an error here. The index is then passed as a
						// short to every per-channel setter.
						res = wrapper.AddChannel(c.Variable);
						if (res < 0)
							throw new Exception("HTMWF_AddChannel : " + c.Variable + " " + res.ToString("X"));
						channelIndex = (short)res;
						
						// In multichannel mode only the first member of a group (MultiChannelIndex
						// 0) calls SetMultiChannel with the member count. The other members are
						// still added as ordinary channels by this loop.
						if (asMultichannel)
						{
							if (c.IsMultiChannel && c.MultiChannelIndex == 0)
							{
								res = wrapper.SetMultiChannel(channelIndex, c.NoMultiChannels);
								if (res != 0)
									throw new Exception("HTMWF_SetMultiChannel : " + c.Variable + " " + res.ToString("X"));
							}
						}
						
						
						// A failing unit or name setter is only logged, and the save continues.
						// The other per-channel setters below throw and abort the save.
						res = wrapper.SetChannelUnit(channelIndex, c.Unit);
						if (res != 0)
						{
							HTErrorHandler.Writeln("Error HTMWF_SetChannelUnit : " + wrapper.GetErrorString(wrapper.ErrorCode));
						}
						
						res = wrapper.SetChannelName(channelIndex, c.Description);
						if (res < 0)
						{
							HTErrorHandler.Writeln("Error HTMWF_SetChannelName : " + wrapper.GetErrorString(wrapper.ErrorCode));
						}
						// A blank channel number is replaced with the channel's position in the
						// list, so the third entry gets "2". int.Parse throws on a non-numeric
						// number, which aborts the save.
						if (c.Number.Trim() == string.Empty)
						{
							c.Number = channels.IndexOf(c).ToString();
						}
						res = wrapper.SetChannelNumber(channelIndex, int.Parse(c.Number));
						if (res != 0)
							throw new Exception("HTMWF_SetChannelNumber " + res.ToString("X"));
						
						res = wrapper.SetChannelSignalType(channelIndex, c.Signal);
						if (res != 0)
							throw new Exception("HTMWF_SetChannelSignalType " + res.ToString("X"));
						
						res = wrapper.SetChannelZeroPoint(channelIndex, c.Zerocalibration);
						if (res != 0)
							throw new Exception("HTMWF_SetChannelZeroPoint " + res.ToString("X"));
						
						res = wrapper.SetChannelCalParameter(channelIndex, c.Range);
						if (res != 0)
							throw new Exception("HTMWF_SetChannelCalParameter " + res.ToString("X"));
						
						if (wrapper.SetChannelFilter(channelIndex, c.Filteradjustement) < 0)
							throw new Exception("HTMWF_SetChannelFilter");
						// A blank individual scan rate is stored back into the channel as "0".
						// Convert.ToInt32 throws on any other non-integer text.
						if (c.IndScanrate.Trim() == "")
							c.IndScanrate = "0";
						int tindscanrate = Convert.ToInt32(c.IndScanrate);
						res = wrapper.SetChannelIndRate(channelIndex, tindscanrate);
						if (res != 0)
							throw new Exception("HTMWF_SetChannelIndRate " + res.ToString("X"));
						
						short ISDS = 0;
						if (c.Isds == true) ISDS = 1;
						res = wrapper.SetChannelISDS(channelIndex, c.Isds);
						if (res != 0)
							throw new Exception("HTMWF_SetChannelISDS " + res.ToString("X"));
						
						res = wrapper.SetChannelLinearisation(channelIndex, c.Linearisation);
						if (res != 0)
							throw new Exception("HTMWF_SetChannelLinearisation " + res.ToString("X"));
						
						res = wrapper.SetChannelLintab(channelIndex, c.Linearisationtable);
						if (res != 0)
							throw new Exception("HTMWF_SetChannelLintab " + res.ToString("X"));
					}
					else
						hasTimechannel = true;
				}
				// Sets the record width. With a time channel present it is NoChannels, which is
				// Count - 1, and values are taken from channel i1 + 1, so the time channel must be
				// at index 0. For channels [t, a, b] the width is 2, and each record holds a and
				// b.
				int noMeasurechannels = this.NoChannels;
				if (hasTimechannel == false)
					noMeasurechannels = this.channels.Count;
				float[] measurePoint = new float[noMeasurechannels];
				
				// channels[0] decides both the data source and the record count: its arrays when
				// XValues is set, otherwise its Measurepoints. Every other channel must hold at
				// least as many values.
				if (channels[0].XValues != null)
				{
					for (int j = 0; j < channels[0].XValues.Length; j++)
					{
						for (int i1 = 0; i1 < noMeasurechannels; i1++)
						{
							if (hasTimechannel)
							{
								measurePoint[i1] = (float)this.Channels[i1 + 1].YValues[j];
							}
							else
							{
								measurePoint[i1] = (float)this.Channels[i1].YValues[j];
							}
						}
						// Records whose X lies outside the window are skipped but still advance
						// the progress count. The check compares against the XScaleMin property
						// and the xScaleMax field, which hold the same kind of value.
						if (channels[0].XValues[j] >= this.XScaleMin && channels[0].XValues[j] <= this.xScaleMax)
						{
							res = wrapper.AddRecord(measurePoint);
							if (res != 0)
								throw new Exception("HTMWF_AddRecord : " + j.ToString() + " " + res.ToString("X"));
						}
						// Passing false routes the progress to OnSaveprogressChanged, but
						// SetProcent returns early unless OnProgressChanged also has a subscriber.
						SetProcent(j, channels[0].XValues.Length, ref procentOld, false);
					}
				}
				else if (channels[0].Measurepoints != null)
				{
					for (int j = 0; j < channels[0].Measurepoints.Count; j++)
					{
						for (int i1 = 0; i1 < noMeasurechannels; i1++)
						{
							if (hasTimechannel)
							{
								measurePoint[i1] = (float)this.Channels[i1 + 1].Measurepoints[j].Y;
							}
							else
							{
								measurePoint[i1] = (float)channels[i1].Measurepoints[j].Y;
							}
						}
						if (channels[0].Measurepoints[j].X >= this.XScaleMin && channels[0].Measurepoints[j].X <= this.xScaleMax)
						{
							res = wrapper.AddRecord(measurePoint);
							if (res != 0)
								throw new Exception("HTMWF_AddRecord : " + j.ToString() + " " + res.ToString("X"));
						}
						SetProcent(j, channels[0].Measurepoints.Count, ref procentOld, false);
					}
				}
				// CloseCreate finishes the file. The catch below also calls it, so a partly
				// written file is closed before the error is shown.
				wrapper.CloseCreate();
				return true;
			}
			catch (Exception ex)
			{
				wrapper.CloseCreate();
				HTErrorHandler.Show(ex);
			}
			return false;
		}
		
		/// <summary>
		/// Saves the measurement as Tabdelimited format for EasyView.
		/// </summary>
		/// <param name="filename"></param>
		private void SaveAsEasyView(string filename)
		{

			// Writes an ASCII, tab-delimited table: a line of names, a line of units, then one
			// line per record for every channel including the time channel. The header loop starts
			// at index 1 after fixed first-column captions, so channels[0] must be the time
			// channel.
			StreamWriter sw = null;
			byte procentOld = 101;
			try
			{
				sw = new StreamWriter(filename, false, Encoding.ASCII);
				string time = "";
				// Chooses how many decimals the time column gets from the interval, and each
				// smaller threshold overrides the previous one. For example, scanrate 5000 passes
				// the <1000000, <100000 and <10000 tests but not <1000, so it uses "0.000", which
				// suits 0.005 s steps.
				if (scanrate < 1000000) time = "0.0";
				if (scanrate < 100000) time = "0.00";
				if (scanrate < 10000) time = "0.000";
				if (scanrate < 1000) time = "0.0000";
				if (scanrate < 100) time = "0.00000";
				if (scanrate < 10) time = "0.000000";
				
				string h1 = "Zeit ";
				string h2 = "s    ";
				string line;
				for (int i = 1; i < Channels.Count; i++)
				{
					// The description is used as the column caption unless it is blank or "-", in
					// which case the variable name is used. Captions are padded to 11 characters.
					if (channels[i].Description.Trim() != "" && channels[i].Description.Trim() != "-")
						h1 = h1 + "\t" + channels[i].Description.PadRight(11);
					else
						h1 = h1 + "\t" + channels[i].Variable.PadRight(11);
					h2 = h2 + "\t" + channels[i].Unit.PadRight(11);
				}
				// Encoding.ASCII would write these two non-ASCII characters as '?', so they are
				// replaced with spaces in the unit line.
				h2 = h2.Replace('°',' ');
				h2 = h2.Replace('ø',' ');
				sw.WriteLine(h1);
				sw.WriteLine(h2);
				
				// Loops up to noRecords and indexes YValues directly, so every channel needs at
				// least noRecords array values. List-mode channels have no arrays for this loop.
				for (int x = 0; x < noRecords; x++)
				{
					SetProcent(x, noRecords, ref procentOld, true);
					line = "";
					for (int y = 0; y < Channels.Count; y++)
					{
						Channel measurementChannel = channels[y];
						if (measurementChannel.IsTimechannel)
							line = line + measurementChannel.YValues[x].ToString(time) + "\t";
						else
							line = line + Math.Round(measurementChannel.YValues[x], 9).ToString("0.000000000") + "\t";
					}
					// Commas from a comma-decimal culture become dots. The line holds no other
					// commas because fields are tab-separated. The final tab is then removed.
					line = line.Replace(',','.');
					line = line.Remove(line.Length - 1);
					sw.WriteLine(line);
				}
				sw.Flush();
				if (OnProgressChanged != null)
					OnProgressChanged(100);
			}
			catch (Exception ex)
			{
				HTErrorHandler.Show(ex);
			}
			finally { if (sw != null) sw.Close(); }
		}
		
		/// <summary>
		/// Saves the measurement as csv in the layout LoadCSV reads: a header "t;variable(unit);"
		/// with the time channel first, then one line per record. Every field is followed by ';';
		/// a channel with fewer records gets empty fields.
		/// </summary>
		/// <param name="filename"></param>
		private void SaveAsCSV(string filename)
		{
			// Fields use the current culture's ToString, so the decimal separator follows the
			// machine. For channels t and p in bar, the header is "t;p(bar);" and a row reads
			// "0;1.5;" on a dot-decimal system.
			StreamWriter sw = null;
			byte procentOld = 101;
			try
			{
				sw = new StreamWriter(filename, false);
				StringBuilder line = new StringBuilder("t;");
				for (int i = 1; i < channels.Count; i++)
					line.Append(channels[i].Variable + "(" + channels[i].Unit + ");");
				sw.WriteLine(line.ToString());
				for (int x = 0; x < noRecords; x++)
				{
					SetProcent(x, noRecords, ref procentOld, true);
					// The builder is reused for each row by resetting its length.
					line.Length = 0;
					for (int y = 0; y < channels.Count; y++)
					{
						// Only channels with at least x + 1 records write a value, and each field
						// still gets its ';'. Channel data must therefore be in the arrays,
						// because Measurepoints is not read here.
						if (x < channels[y].NoRecords)
							line.Append(channels[y].YValues[x].ToString());
						line.Append(';');
					}
					sw.WriteLine(line.ToString());
				}
				sw.Flush();
				if (OnProgressChanged != null)
					OnProgressChanged(100);
			}
			catch (Exception ex)
			{
				HTErrorHandler.Show(ex);
			}
			finally { if (sw != null) sw.Close(); }
		}

		/// <summary>
		/// Saves the measurement in X-Format: the Header element and one Channel element per
		/// channel with its points, in the attribute order LoadXML reads.
		/// </summary>
		/// <param name="filename"></param>
		private void SaveAsXML(string filename)
		{
			// The XML loaders read attributes by position, not by name. The order of
			// WriteAttributeString calls here and in WriteHeaderXML is therefore the file format,
			// and any new attribute must go at the end. Numbers are written with the current
			// culture; LoadXML replaces '.' with the local separator when reading.
			XmlTextWriter xw = null;
			byte procentOld = 101;
			try
			{
				xw = new XmlTextWriter(filename, Encoding.Unicode);
				xw.WriteStartDocument();
				xw.WriteStartElement("Measurement");
				// The header is written as the first child of Measurement, which is where LoadXML
				// and LoadXHeader expect it.
				WriteHeaderXML(xw, (int)noRecords);
				for (int i = 0; i < channels.Count; i++)
				{
					Channel c = channels[i];
					xw.WriteStartElement("Channel");
					xw.WriteAttributeString("Number", Utils.TextToXML(c.Number));
					xw.WriteAttributeString("Variable", Utils.TextToXML(c.Variable));
					xw.WriteAttributeString("Description", Utils.TextToXML(c.Description));
					xw.WriteAttributeString("Unit", Utils.TextToXML(c.Unit));
					xw.WriteAttributeString("Isds", c.Isds.ToString());
					xw.WriteAttributeString("IndScanrate", Utils.TextToXML(c.IndScanrate));
					xw.WriteAttributeString("Signal", Utils.TextToXML(c.Signal));
					xw.WriteAttributeString("Range", Utils.TextToXML(c.Range));
					xw.WriteAttributeString("Zerocalibration", Utils.TextToXML(c.Zerocalibration));
					xw.WriteAttributeString("Filteradjustement", Utils.TextToXML(c.Filteradjustement));
					xw.WriteAttributeString("Linearisation", c.Linearisation.ToString());
					xw.WriteAttributeString("Linearisationtable", Utils.TextToXML(c.Linearisationtable));
					xw.WriteAttributeString("IsTimechannel", c.IsTimechannel.ToString());
					xw.WriteAttributeString("Max", c.Max.ToString());
					xw.WriteAttributeString("Min", c.Min.ToString());
					xw.WriteAttributeString("SquareMeans", c.SquareMeans.ToString());
					xw.WriteAttributeString("ArithMeans", c.ArithMeans.ToString());
					xw.WriteAttributeString("StandardDeviation", c.StandardDeviation.ToString());
					xw.WriteAttributeString("Color", c.Color.Name);
					xw.WriteAttributeString("Symbol", c.Symbol.ToString());
					xw.WriteAttributeString("Style", c.Style.ToString());
					xw.WriteAttributeString("Visible", c.Visible.ToString());
					xw.WriteAttributeString("Width", c.Width.ToString());
					xw.WriteAttributeString("IsFx", c.IsFx.ToString());
					xw.WriteAttributeString("IsSmooth", c.IsSmooth.ToString());
					xw.WriteAttributeString("SlideValue", c.SlideValue.ToString());
					xw.WriteAttributeString("SortedX", c.SortedX.ToString());
					// Points come from Measurepoints when the channel has a list, otherwise from
					// the arrays. The count is c.NoRecords, so the chosen storage must hold that
					// many points.
					for (int j = 0; j < c.NoRecords; j++)
					{
						PointPair p = c.Measurepoints != null ? c.Measurepoints[j] : new PointPair(c.XValues[j], c.YValues[j]);
						xw.WriteStartElement("Point");
						xw.WriteAttributeString("X", p.X.ToString());
						xw.WriteAttributeString("Y", p.Y.ToString());
						xw.WriteAttributeString("Z", p.Z.ToString());
						xw.WriteEndElement();
					}
					xw.WriteEndElement();
					// Reports progress once per channel. With four channels, the values passed are
					// 1 to 4 of 4, giving 25, 50, 75 and 100 percent.
					SetProcent(i + 1, channels.Count, ref procentOld, true);
				}
				xw.WriteEndElement();
				xw.WriteEndDocument();
			}
			catch (Exception ex)
			{
				HTErrorHandler.Show(ex);
			}
			finally { if (xw != null) xw.Close(); }
		}

		/// <summary>
		/// Saves the measurement as txt.
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="de"></param>
		private void SaveAsTXT(string filename, DataExchange de)
		{
			// Writes one of three text layouts chosen by de.TxtFormat, in UTF-16. The Standard
			// layout is the one LoadTXT reads back: prefixed lines for name, date, channel count
			// and scan rate, one line per channel from index 1, a version line, four information
			// lines, and then the data.
			string[] comentArray = new string[4];
			StreamWriter sw = null;
			StringBuilder headEachLine = new StringBuilder();
			try
			{
				sw = new StreamWriter(filename, false, Encoding.Unicode);
				Channel c;
				string name;
				
				switch (de.TxtFormat)
				{
					case DataExchange.Formats.Standard :
						name = fi.Name;
						// The last four characters are dropped, so the file name is expected to
						// end in a dot and a three-letter extension. For example, "run.MWF" gives
						// "run". This needs fi to be set.
						name = name.Substring(0, name.Length - 4);
						// LoadTXT later removes exactly the last six characters of this line,
						// which is the " <new>" suffix.
						sw.WriteLine(de.Headerprefix.ToString() + RMeasurement.Name + ": " + name + " <new>");
						sw.WriteLine(de.Headerprefix.ToString() + RMeasurement.Date + " " + this.date);
						sw.WriteLine(de.Headerprefix.ToString() + RMeasurement.Channels + ": " + NoChannels.ToString());
						headEachLine.Length = 0;
						// Shows the interval in milliseconds and in seconds. For example, scanrate
						// 2000 gives "2 ms = 0.002 sec". Only the seconds part gets
						// de.Decimalpoint.
						headEachLine.Append((scanrate / 1000).ToString() + " ms");
						double d1 = scanrate / 1000000;
						d1 = Math.Round(d1, 6, MidpointRounding.AwayFromZero);
						headEachLine.Append(" = " + d1.ToString().Replace(',', de.Decimalpoint) + " sec");
						sw.WriteLine(string.Format("{0}{1}: {2}", de.Headerprefix, RMeasurement.Scanning_Rate, headEachLine.ToString()));
						for (int i = 1; i < Channels.Count; i++)
						{
							c = Channels[i];
							sw.WriteLine(de.Headerprefix.ToString() + RMeasurement.Variable + i.ToString() + ": " + c.Variable + "(" + c.Unit + ") ");
						}
						sw.WriteLine(de.Headerprefix.ToString() + RMeasurement.Internal_mark + ": " + General.Versionnumber);
						try
						{
							// Each line takes the next 73 characters of the comment; lines past its
							// end stay empty.
							for (int i = 0; i <= 3; i++)
							{
								if (coment.Length > i * 73)
									comentArray[i] = coment.Substring(i * 73, Math.Min(73, coment.Length - i * 73));
							}
						}
						catch {}
						
						for (int i = 0; i <= 3; i++)
							sw.WriteLine(de.Headerprefix.ToString() + RMeasurement.Information + (i + 1).ToString().Trim() + ": " + comentArray[i]);
						SavePointsTXT(sw, de);
						break;
						
					case DataExchange.Formats.Spezial :
						// These delimiters are set on the caller's DataExchange object, so the
						// change is still visible to the caller after this method returns.
						de.Fielddelimeter = '\t';
						de.Recorddelimeter = "\r\n";
						de.Decimalpoint = '.';
						headEachLine.Length = 0;
						// Splitting on '\n' and appending the pieces joins the comment into one
						// header line, with the line breaks removed.
						comentArray = coment.Split(new char[] {'\n'});
						for (int i = 0; i < comentArray.Length; i++ )
						{
							headEachLine.Append(comentArray[i]);
						}
						sw.WriteLine(headEachLine.ToString());
						sw.WriteLine();
						headEachLine.Length = 0;
						// This header and the one in the third layout include every channel, the
						// time channel among them, matching the data columns that SavePointsTXT
						// writes.
						for (int i = 0; i < channels.Count; i++)
						{
							c = channels[i];
							headEachLine.Append(c.Variable + " (" + c.Unit + ")\t");
						}
						sw.WriteLine(headEachLine.ToString());
						SavePointsTXT(sw, de);
						break;
						
					case DataExchange.Formats.DiaDem :
						// This layout uses its own DataExchange with tab and CRLF, so the caller's
						// settings are left unchanged. Its decimal point is whatever a new
						// DataExchange starts with.
						DataExchange de1 = new DataExchange();
						de1.Fielddelimeter = '\t';
						de1.Recorddelimeter = "\r\n";
						
						sw.WriteLine(RMeasurement.Name + ":" + this.name);
						sw.WriteLine(RMeasurement.Date + date);
						sw.WriteLine(RMeasurement.Company);
						sw.WriteLine(coment);
						
						sw.WriteLine();
						sw.WriteLine();
						sw.WriteLine();
						
						sw.WriteLine();
						sw.WriteLine(RMeasurement.Scanning_Rate + "\t");
						sw.WriteLine(RMeasurement.Filter + "\t");
						sw.WriteLine(RMeasurement.Zero_point_alignement + "\t");
						sw.WriteLine(RMeasurement.Name_channel + "\t");
						
						headEachLine.Length = 0;
						for (int i = 0; i < channels.Count; i++)
						{
							c = channels[i];
							headEachLine.Append(c.Variable + "\t");
						}
						sw.WriteLine(headEachLine.ToString());
						
						headEachLine.Length = 0;
						for (int i = 0; i < channels.Count; i++)
						{
							c = channels[i];
							headEachLine.Append(c.Unit + "\t");
						}
						sw.WriteLine(headEachLine.ToString());
						
						SavePointsTXT(sw, de1);
						
						break;
				}
				sw.Close();
			}
			catch (Exception ex)
			{
				HTErrorHandler.Show(ex);
			}
			finally { if (sw != null) sw.Close(); }
		}
		
		/// <summary>
		/// Saves the points of the channels as ascii file.
		/// </summary>
		/// <param name="sw">File handle.</param>
		/// <param name="de">Exchange definitions.</param>
		private void SavePointsTXT(StreamWriter sw, DataExchange de)
		{
			// For each record below noRecords, writes every channel's Y value with "f5" and then
			// replaces ',' with de.Decimalpoint. Each field ends with the field delimiter and each
			// record with the record delimiter. For example, 1.23456789 becomes "1.23457". A
			// channel with fewer records leaves an empty field.
			string tmp = "";
			byte procentOld = 101;
			Channel c;
			StringBuilder line = new StringBuilder();
			for (int i = 0; i < noRecords; i++ )
			{
				SetProcent(i, noRecords, ref procentOld, true);
				line.Length = 0;
				for (int j = 0; j < channels.Count; j++ )
				{
					c = channels[j];
					if (i < c.NoRecords)
						tmp = c.YValues[i].ToString("f5").Replace(',', de.Decimalpoint);
					else
						tmp = "";
					line.Append(tmp + de.Fielddelimeter);
				}
				line.Append(de.Recorddelimeter);
				sw.Write(line.ToString());
			}
			if (OnProgressChanged != null)
				OnProgressChanged(100);
		}
		
		/// <summary>
		/// Writes the meta information into the passed XML structure.
		/// </summary>
		/// <param name="xw"></param>
		/// <param name="noRecords"></param>
		public void WriteHeaderXML(XmlWriter xw, int noRecords)
		{
			// ReadHeaderXML and LoadXHeader read these attributes by index 0 to 13, so the order
			// is fixed. Filename is index 5, which the readers do not take from the file. The
			// record count written is the parameter, not the field.
			xw.WriteStartElement("Header");
			xw.WriteAttributeString("Corporation", Utils.TextToXML(corporation));
			xw.WriteAttributeString("Instrument", Utils.TextToXML(instrument));
			xw.WriteAttributeString("Serialnumber", Utils.TextToXML(serialNumber));
			xw.WriteAttributeString("Name", Utils.TextToXML(name));
			xw.WriteAttributeString("Folder", Utils.TextToXML(folder));
			if (fi != null)
				xw.WriteAttributeString("Filename", Utils.TextToXML(fi.Name));
			else
				xw.WriteAttributeString("Filename", "");
			xw.WriteAttributeString("Date", Utils.TextToXML(Date));
			xw.WriteAttributeString("Scanrate", Utils.TextToXML(Scanrate.ToString()));
			xw.WriteAttributeString("Duration", Utils.TextToXML(duration.ToString()));
			xw.WriteAttributeString("NumberOfRecords", noRecords.ToString());
			xw.WriteAttributeString("Channels", channelsDescr);
			xw.WriteAttributeString("NumberOfChannels", this.NoChannels.ToString());
			xw.WriteAttributeString("Trigger", Utils.TextToXML(trigger));
			xw.WriteAttributeString("Coment", Utils.TextToXML(coment));
			xw.WriteFullEndElement();
		}
		
		/// <summary>
		/// Saves the measurement as Tabdelimited format for TDMSoft.
		/// </summary>
		private void SaveAsTDM()
		{
		}
		
		/// <summary>
		/// Saves the measurement as Tabdelimited format for FAMOS.
		/// </summary>
		private void SaveAsFamos()
		{
		}
		
		/// <summary>
		/// Saves the measurement as Exceltable.
		/// </summary>
		private void SaveAsExcel()
		{
		}
		#endregion private function
		
		#region public methods
		/// <summary>
		/// Reads the meta information from the XML structure.
		/// </summary>
		/// <param name="xHeader"></param>
		/// <param name="filename"></param>
		public void ReadHeaderXML(XmlNode xHeader, string filename)
		{
			// Reads the header by attribute position and skips index 5. fi is replaced only when
			// filename is not empty. Numeric attributes are converted with the current culture.
			corporation = Utils.XMLToText(xHeader.Attributes[0].Value);
			instrument = Utils.XMLToText(xHeader.Attributes[1].Value);
            serialNumber = Utils.XMLToText(xHeader.Attributes[2].Value);
			name = Utils.XMLToText(xHeader.Attributes[3].Value);
			folder = Utils.XMLToText(xHeader.Attributes[4].Value);
			if (filename != "")
				fi = new System.IO.FileInfo(filename);
			date = Utils.XMLToText(xHeader.Attributes[6].Value);
			scanrate = Convert.ToDouble(xHeader.Attributes[7].Value);
			duration = Utils.XMLToText(xHeader.Attributes[8].Value);
			noRecords = Convert.ToInt32(xHeader.Attributes[9].Value);
			channelsDescr = Utils.XMLToText(xHeader.Attributes[10].Value);
			noChannels = Convert.ToInt32(xHeader.Attributes[11].Value);
			trigger = Utils.XMLToText(xHeader.Attributes[12].Value);
			coment = Utils.XMLToText(xHeader.Attributes[13].Value);
		}
		
		#region file loader
		/// <summary>
		/// Loads a measurement in X-Format.
		/// </summary>
		/// <param name="filename"></param>
        private void LoadXML(string filename)
        {
            // Loads the whole document into an XmlDocument. The root Measurement element holds the
            // Header followed by one Channel element per channel. Each channel is parsed and
            // appended to channels, and any exception is rethrown with a localized read-error
            // prefix.
            if (!File.Exists(filename))
                throw new FileNotFoundException();

            XmlReader rd = null;
            double noRecordsTotal;
			byte procentOld = 101;
            try
            {
				rd = XmlReader.Create(filename);
                double x;
                double y;
                double yy;
                XmlDocument xd = new XmlDocument();
                xd.Load(filename);
                XmlNode node = xd.ReadNode(rd);
                // ChildNodes[0] is the XML declaration written by WriteStartDocument, so the root
                // element is at index 1.
                node = xd.ChildNodes[1];

                XmlNode xHeader = node.ChildNodes[0];

                ReadHeaderXML(xHeader, filename);
                
				// Total used for progress. For example, 3 channels of 1000 records give 3000.
				// currentLine restarts for each channel.
				noRecordsTotal = (noChannels * noRecords);
								

                double currentLine = 0;
                Channel channel;
				// Starting by 1, because we assume, that the first channel contains the timechannel.
                for (int i = 1; i < node.ChildNodes.Count; i++)
                {
                    channel = new Channel();
                    XmlNode xChannel = node.ChildNodes[i];
                    channel.Number = Utils.XMLToText(xChannel.Attributes[0].Value);
                    channel.Variable = Utils.XMLToText(xChannel.Attributes[1].Value);
                    channel.Description = Utils.XMLToText(xChannel.Attributes[2].Value);
                    channel.Unit = Utils.XMLToText(xChannel.Attributes[3].Value);
                    channel.Isds = Convert.ToBoolean(xChannel.Attributes[4].Value);
                    channel.IndScanrate = Utils.XMLToText(xChannel.Attributes[5].Value);
                    channel.Signal = Utils.XMLToText(xChannel.Attributes[6].Value);
                    channel.Range = Utils.XMLToText(xChannel.Attributes[7].Value);
                    channel.Zerocalibration = Utils.XMLToText(xChannel.Attributes[8].Value);
                    channel.Filteradjustement = Utils.XMLToText(xChannel.Attributes[9].Value);
                    channel.Linearisation = Convert.ToBoolean(xChannel.Attributes[10].Value);
                    channel.Linearisationtable = Utils.XMLToText(xChannel.Attributes[11].Value);
                    channel.IsTimechannel = Convert.ToBoolean(xChannel.Attributes[12].Value);
                    channel.Max = Convert.ToDouble(xChannel.Attributes[13].Value);
                    channel.Min = Convert.ToDouble(xChannel.Attributes[14].Value);
                    channel.SquareMeans = Convert.ToDouble(xChannel.Attributes[15].Value);
                    channel.ArithMeans = Convert.ToDouble(xChannel.Attributes[16].Value);
                    channel.StandardDeviation = Convert.ToDouble(xChannel.Attributes[17].Value);
			
					
                    channel.Color = Color.FromName(xChannel.Attributes[18].Value);
                    channel.Symbol = GetSymboltype(xChannel.Attributes[19].Value);
                    channel.Style = ComboBoxTemplates.GetDashStyle(xChannel.Attributes[20].Value);

					channel.Visible = Convert.ToBoolean(xChannel.Attributes[21].Value);
                    channel.Width = Convert.ToByte(xChannel.Attributes[22].Value);
					
					// Later attributes are optional. Index 23 and 24 are read when the count is
					// above 23, index 25 when it is above 25, and index 26 when it is above 26.
					// Files without them keep the Channel defaults.
					if (xChannel.Attributes.Count > 23)
					{
                    	channel.IsFx = Convert.ToBoolean(xChannel.Attributes[23].Value);
                    	channel.IsSmooth = Convert.ToBoolean(xChannel.Attributes[24].Value);
					}
                    if (xChannel.Attributes.Count > 25)
                    {
                        // '.' is swapped for the local decimal separator before parsing, so "0.5"
                        // reads as 0.5 on a comma-decimal system. Any positive slide value marks
                        // the measurement as not original.
                        channel.SlideValue = Convert.ToDouble(xChannel.Attributes[25].Value.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                        if (channel.SlideValue > 0)
                            isOriginal = false;
                    }
                    if (xChannel.Attributes.Count > 26)
						channel.SortedX = bool.Parse(xChannel.Attributes[26].Value);
					
					// Arrays sized to the point count are used only when not in list mode and the
					// channel is sorted. Otherwise points go into Measurepoints, which is created
					// if missing.
					if (!useListOnly && channel.SortedX)
					{
						channel.XValues = new double[xChannel.ChildNodes.Count];
                        channel.YValues = new double[xChannel.ChildNodes.Count];
					}
					else
					{
						if (channel.Measurepoints == null)
							channel.Measurepoints = new PointPairList();
					}
					
			        currentLine = 1;
			        double minValue = double.MaxValue;
			        double maxValue = double.MinValue;
					// Tracks the smallest and largest X so that Duration becomes their difference.
					// For example, X from 0 to 2.5 gives 2.5.
					foreach (XmlNode xPoint in xChannel.ChildNodes)
					{
						x = Convert.ToDouble(xPoint.Attributes[0].Value.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
						y = Convert.ToDouble(xPoint.Attributes[1].Value.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
						yy = Convert.ToDouble(xPoint.Attributes[2].Value.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
						if (x > maxValue)
							maxValue = x;
						if (x < minValue)
							minValue = x;

						if (useListOnly || !channel.SortedX)
							channel.Measurepoints.Add(x, y, yy);
						else
						{
							// Chart point
							channel.XValues[(int)currentLine-1] = x;
							channel.YValues[(int)currentLine-1] = y;
						}
						channel.SetStatistic(y);
						currentLine++;

						SetProcent(currentLine, noRecordsTotal, ref procentOld, true);
					}
					channel.Duration = maxValue - minValue;
					
					channel.Parent = this;
					channels.Add(channel);
                }
				// After this load, LoadHeader and LoadPoints take the XML-based paths.
				isxMWF = true;
				isOriginal = false;
				
                if (!useListOnly)
				{
					// Index 0 is skipped because the first channel element is treated as the time
					// channel. Unsorted channels have no arrays; their points stay in the list.
					for (int i = 1; i < channels.Count; i++)
					{
						channel = channels[i];
						if (channel.SortedX)
						{
							channel.FilteredPoints = new FilteredPointList(channel.XValues, channel.YValues);
							// SetBounds uses the first and last X value, so the arrays must be
							// sorted ascending and non-empty. An empty channel throws here, and
							// the catch below wraps the error.
							channel.FilteredPoints.SetBounds(channel.XValues[0], channel.XValues[channel.XValues.Length-1], Hydrocom6.Intern.General.Mainoptions.NoFilterPoints);
						}
					}
				}
				
				
				if (OnProgressChanged != null)
					OnProgressChanged(100);
            }
            catch (Exception ex)
            {
                Exception ee = new Exception(RExceptionsIO.XML_Read + "\n" + ex.Message, ex);
				throw ee;
            }
			finally
			{
				if (rd != null)
					rd.Close();
			}

        }
        
        
        /// <summary>
        /// Loads a measurement in csv format.
        /// </summary>
        /// <param name="filename"></param>
        private void LoadCSV(string filename)
        {
            // Reads a ';'-separated file: the first line is the header, and every later line is
            // parsed with the current culture. A cell that fails to parse is skipped, so its
            // column gets fewer values. A missing file returns without loading anything.
            string headLine;
            string bodyLine;
            int timeCount = 0;
            if (!File.Exists(filename))
                return;
            try
            {
                StreamReader sr = new StreamReader(filename);
                // Head
                headLine = sr.ReadLine();
                // The count includes the empty field after the final ';'. For example, "t;p(bar);"
                // gives 3 fields.
                string[] heads = headLine.Split(new char[] {';'});
                int channelCount = heads.Length;
                List<double>[] values = new List<double>[channelCount];
                
                // Initialize the lists
                for (int i = 0; i < channelCount; i++)
                    values[i] = new List<double>();
                
                string[] lines;
                while (!sr.EndOfStream)
                {
                    bodyLine = sr.ReadLine();
                    lines = bodyLine.Split(new char[] {';'});
                    for (int i = 0; i < channelCount; i++)
                    {
                        try
                        {
                            // The trailing empty field fails to parse and is swallowed, so the
                            // last list stays empty.
                            values[i].Add(Convert.ToDouble(lines[i]));
                        }
                        catch {}
                    }
                }
                sr.Close();
                noRecords = values[0].Count;
                // The interval is derived from the first two time values. For example, 0 and 0.001
                // give 0.001 * 1000000 = 1000. At least two data rows are needed; with fewer, the
                // index throws and the error is wrapped.
                scanrate = values[0][1] - values[0][0];
                scanrate *= 1000000;
                
                // Create the time channel
                this.CreateTimechannel();
                foreach (string str in heads)
                {
                    if (str == "t")
                        timeCount++;
                }
                
                // More than one "t" column means each channel has its own time column, as in
                // "t;a(u);t;b(v);". That gives 5 fields and 5 / 2 = 2 channels, and channel i
                // takes X from column 2i and Y from column 2i + 1.
                if (timeCount > 1)
                {
                    noChannels = (int)(channelCount / 2);
                    for (int i = 0; i < noChannels; i++)
                    {
                        Channel channel = new Channel(noRecords);
                        string nameAndUnit = heads[i * 2 + 1];
                        int pos = nameAndUnit.IndexOf('(');
                        // Splits "p(bar)" into Variable "p" and Unit "bar" by cutting at '(' and
                        // dropping the last character. A header without '(' makes IndexOf return
                        // -1, and Substring throws.
                        channel.Variable = nameAndUnit.Substring(0, pos);
                        channel.Unit = nameAndUnit.Substring(pos + 1);
                        channel.Unit = channel.Unit.Remove(channel.Unit.Length - 1, 1);
                        channel.Parent = this;
						channelsDescr = channelsDescr + channel.Variable + " ";
                        // CopyTo needs the target array to be at least as long as the list. The
                        // arrays are sized by noRecords, the count of column 0, so a longer column
                        // throws.
                        values[i*2].CopyTo(channel.XValues);
                        values[i*2 + 1].CopyTo(channel.YValues);
                        channel.FilteredPoints = new FilteredPointList(channel.XValues, channel.YValues);
			            channel.FilteredPoints.SetBounds(channel.XValues[0], channel.XValues[channel.XValues.Length-1], Hydrocom6.Intern.General.Mainoptions.NoFilterPoints);
                        channel.SetStatistic();
                        this.channels.Add(channel);
                    }
                }
                else
                {
                    // With a single time column, the fields are t, one field per channel and the
                    // trailing empty field. For example, "t;a(u);b(v);" gives 4 - 2 = 2 channels,
                    // all sharing column 0 as X.
                    noChannels = channelCount - 2;
                    for (int i = 0; i < noChannels; i++)
                    {
                        Channel channel = new Channel(noRecords);
                        string nameAndUnit = heads[i + 1];
                        int pos = nameAndUnit.IndexOf('(');
                        channel.Variable = nameAndUnit.Substring(0, pos);
                        channel.Unit = nameAndUnit.Substring(pos + 1);
                        channel.Unit = channel.Unit.Remove(channel.Unit.Length - 1, 1);
                        channel.Parent = this;
						channelsDescr = channelsDescr + channel.Variable + " ";
                        values[0].CopyTo(channel.XValues);
                        values[i+1].CopyTo(channel.YValues);
                        channel.FilteredPoints = new FilteredPointList(channel.XValues, channel.YValues);
			            channel.FilteredPoints.SetBounds(channel.XValues[0], channel.XValues[channel.XValues.Length-1], Hydrocom6.Intern.General.Mainoptions.NoFilterPoints);
                        channel.SetStatistic();
                        this.channels.Add(channel);
                    }
                }
                pointsLoaded = true;
                coment = "Import from csv";
                Date = DateTime.Now.ToShortDateString();
                isOriginal = false;
				// The scan rate is recomputed as the X of the first data channel's second filtered
				// point times 1000000, replacing the value derived above.
				if (this.channels.Count > 1)
				{
					if (channels[1].FilteredPoints.Count > 1)
	                {
						scanrate = channels[1].FilteredPoints[1].X * 1000000;
					}
				}
            }
            catch (Exception ex)
            {
				throw new Exception(RExceptionsIO.TXT_Read + "\n" + ex.Message, ex);
            }
        }
        
        
        /// <summary>
        /// Loads a measurement in txt format.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="de"></param>
        private void LoadTXT(string filename, DataExchange de)
        {
            // Reads the Standard text layout that SaveAsTXT writes. A first reader parses the
            // header and counts its lines in lc. A second reader skips that many lines and then
            // reads the data.
            string line;
            string[] sh, sb;
            int lc = 0;
            if (!File.Exists(filename))
                throw new FileNotFoundException();
            
            FileInfo fi = new FileInfo(filename);
            StreamReader sr = new StreamReader(filename);
            try
            {
                // Erste Zeile enthält den Titel und das ist wichtig für den Identifier
                line = sr.ReadLine();
                lc++;
                // Each header line must begin with de.Headerprefix, compared ordinally. An empty
                // line makes Substring throw, and the catch below wraps the error.
                if (!line.Substring(0, 1).Equals(de.Headerprefix.ToString(), StringComparison.Ordinal))
                    throw new Exception(RExceptions.TextfileFormat
                                    + "\n"
                                    + RExceptions.HeaderError
                                    + "\n"
                                    + RExceptions.InvaldCharacter + de.Headerprefix);
                sh = line.Split(new char[] {':'});
                // Takes the text after the first ':' and drops its last six characters, which
                // removes the " <new>" suffix. For example, " Test <new>" gives " Test" with the
                // leading space kept.
                line = sh[1].Substring(0, sh[1].Length - 6);

                // Ich speicher den namen schon mal zwischen da ich später noch überschreiben bekomm
                name = line;
                this.fi = new System.IO.FileInfo(filename);
                folder = fi.Directory.FullName;
                
                // Die zweite Zeile enthält Datum
                line = sr.ReadLine();
                lc++;
                if (!line.Substring(0, 1).Equals(de.Headerprefix.ToString(), StringComparison.Ordinal))
                    throw new Exception(RExceptions.TextfileFormat
                                    + "\n"
                                    + RExceptions.HeaderError
                                    + "\n"
                                    + RExceptions.InvaldCharacter + de.Headerprefix);

                // Finde die Ziffern
                int foundCount = 0;
                // Skips the label up to the first digit, so the date keeps whatever format the
                // writer used.
                for (foundCount = 0; foundCount < line.Length; foundCount++)
                {
                    if (Char.IsNumber(line, foundCount))
                        break;
                }
                string s = line.Substring(foundCount).Trim();

                this.date = s;

                // Die dritte Zeile enthält Anzahl der Kanäle
                line = sr.ReadLine();
                lc++;
                if (!line.Substring(0, 1).Equals(de.Headerprefix.ToString(), StringComparison.Ordinal))
                    throw new Exception(RExceptions.TextfileFormat
                                    + "\n"
                                    + RExceptions.HeaderError
                                    + "\n"
                                    + RExceptions.InvaldCharacter + de.Headerprefix);
                sh = line.Split(new char[] {':'});
                line = sh[1];
                // Convert.ToInt32 accepts the spaces around the number.
                this.noChannels = Convert.ToInt32(line);

                // Die vierte Zeile enthält Abtastrate
                line = sr.ReadLine();
                lc++;
                if (!line.Substring(0, 1).Equals(de.Headerprefix.ToString(), StringComparison.Ordinal))
                    throw new Exception(RExceptions.TextfileFormat
                                    + "\n"
                                    + RExceptions.HeaderError
                                    + "\n"
                                    + RExceptions.InvaldCharacter + de.Headerprefix);
                sh = line.Split(new char[] {':'});
                line = sh[1].Trim();
                sh = line.Split(new char[] {' '});
                // Takes the first token after ':' as whole milliseconds and multiplies it by 1000.
                // For example, "2 ms = 0.002 sec" gives 2000. A fractional value such as "0.5 ms"
                // fails Convert.ToInt32 and throws.
                this.scanrate = Convert.ToInt32(sh[0]);
                scanrate = scanrate * 1000;

                // Die Zeitspalte wird vorbereitet
                Channel c;
                // The time channel gets its arrays only later, in the data pass, where column 0
                // fills both its X and Y.
                c = new Channel();
                c.IsTimechannel = true;
                c.Variable = "T";
                c.Description = "Time";
                c.Number = "0";
                channels.Add(c);
                c.Parent = this;
                
                // Danach kommen nx  Zeilen die die anzahl der Kanäle enthalten
                line = sr.ReadLine();
                lc++;
                sh = line.Split(new char[] {':'});
                // Checks whether the label after the prefix starts with the localized variable
                // caption. The loop ends at the first line that does not, which is the version
                // line.
                string nx = sh[0].Substring(1, RMeasurement.Variable.Length);
                int i = 0;
                while (nx == RMeasurement.Variable)
                {
                    // Only the last character of the label becomes the channel number. For
                    // example, a label ending in 3 gives "3".
                    nx = sh[0].Substring(sh[0].Length - 1);
                    c = new Channel();
                    c.Number = nx;
					
                    int ref1 = sh[1].IndexOf('(');
                    int ref2 = sh[1].IndexOf(')');
                    // " p(bar) " gives Variable "p" and Unit "bar". Without both parentheses, the
                    // whole trimmed text becomes the variable.
                    if ((ref1 > 0) && (ref2 > 0))
                    {
                        c.Variable = sh[1].Substring(0, ref1).Trim();
                        c.Unit = sh[1].Substring(ref1 + 1, ref2 - ref1 - 1);
                    }
                    else
                        c.Variable = sh[1].Trim();
                    channels.Add(c);
                    c.Parent = this;
                    i++;
                    line = sr.ReadLine();
                    lc++;
                    sh = line.Split(new char[] {':'});
                    nx = sh[0].Substring(1, RMeasurement.Variable.Length);
                }
                // The number of variable lines must equal the count from the third header line, or
                // the load fails.
                if (i != this.noChannels)
                {
                    throw new Exception(RExceptions.TextfileFormat
                                        + "\n"
                                        + RExceptions.HeaderError
                                        + "\n"
                                        + RExceptions.NoChannels);
                }
                
                // Vorsicht ==> Header wird als Memo gelesen
                line = sr.ReadLine();
                // Counts header lines so that lc ends up equal to their total. This line, the
                // first information line, is read without counting, while the final read of the
                // first data line is counted. With V variable lines, lc becomes 4 + V + 1 + 4.
                while (line.Substring(0, 1).Equals(de.Headerprefix.ToString()))
                {
                    sh = line.Split(new char[] {':'});
                    coment = coment + sh[1].Trim() + "\n";
                    line = sr.ReadLine();
                    lc++;
                }
                
                sr.Close();
                
                // File wird vollständig eingelesen
                sr = new StreamReader(filename);
                for (int x = 0; x < lc; x++)
                {
                    line = sr.ReadLine();
                }
                double tmp = 0;
                
                // Daten
                byte procent = 100;
                while (!sr.EndOfStream)
                {
                    // Reads the rest of the file at once and splits it on de.Recorddelimeter. The
                    // element after the final delimiter is dropped, so "a\r\nb\r\n" gives two
                    // records. Arrays are reallocated for every channel, including the time
                    // channel.
                    nx = sr.ReadToEnd();
                    sh = nx.Split(new string[] {de.Recorddelimeter}, StringSplitOptions.None);
                    foreach (Channel cx in channels)
                    {
                        cx.XValues = new double[sh.Length - 1];
                        cx.YValues = new double[sh.Length - 1];
                    }
                    for (int x = 0; x < sh.Length - 1; x++)
                    {
						SetProcent(x, sh.Length - 1, ref procent, true);
                        tmp++;
                        sb = sh[x].Split(new char[] { de.Fielddelimeter });
                        // Every record ends with a field delimiter, so the empty last field is
                        // skipped. Column j fills channels[j], and column 0 supplies X for all of
                        // them. The configured decimal point is replaced with the local separator
                        // before parsing.
                        for (int j = 0; j < sb.Length - 1; j++)
                        {
                            c = channels[j];
                            nx = sb[j];
                            nx = nx.Replace(de.Decimalpoint.ToString(), CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                            double yval = Convert.ToDouble(nx);
                            nx = sb[0];
                            nx = nx.Replace(de.Decimalpoint.ToString(), CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                            double xval = Convert.ToDouble(nx);
                            c.XValues[x] = xval;
                            c.YValues[x] = yval;
                            c.SetStatistic(yval);
                        }
                    }
                }
                // The record count comes from the data itself. Duration is noRecords * scanrate /
                // 1000000, so 1000 records at 2000 µs give "2".
                noRecords = (int)tmp;
                isOriginal = false;
                duration = (noRecords * scanrate / 1000000).ToString();
                // FilteredPointList is built only from index 1, so the time channel gets none.
                for (i = 1; i < channels.Count; i++)
                {
                    c = channels[i];
                    c.FilteredPoints = new FilteredPointList(c.XValues, c.YValues);
                    c.FilteredPoints.SetBounds(c.XValues[0], c.XValues[c.XValues.Length-1], Hydrocom6.Intern.General.Mainoptions.NoFilterPoints);
                }
				if (OnProgressChanged != null)
					OnProgressChanged(100);
            }
            catch (Exception ex)
            {
                Exception ee = new Exception(RExceptionsIO.TXT_Read + "\n" + ex.Message, ex);
				throw ee;
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }
        }
        #endregion file loader
		
		/// <summary>
		/// Creates the filename from the specific parameter.
		/// </summary>
		/// <param name="name">Name of the measurement</param>
		/// <param name="folder">Folder</param>
		/// <param name="byTime"> Name = Name + Current time + ".MWF" if true</param>
		public void SetFolder(string name, string folder, bool byTime)
		{
			// Stores the full path of the new file, not just a directory, in the folder field.
			// With byTime, the name gets a yyyyMMdd_HHmmss stamp before ".MWF". A backslash is
			// inserted only when the folder does not already end with one.
			string filename = "";
			if (byTime)
			{
				DateTime dt = DateTime.Now;
				filename = name
					+ dt.Year.ToString("0000")
					+ dt.Month.ToString("00")
					+ dt.Day.ToString("00") + "_";
				filename += dt.Hour.ToString("00")
					+ dt.Minute.ToString("00")
					+ dt.Second.ToString("00");
				filename += ".MWF";
			}
			else
			{
				filename = name + ".MWF";
			}
			if (folder.EndsWith("\\"))
				this.folder = folder + filename;
			else
				this.folder = folder + @"\" + filename;
		}
		
		/// <summary>
		/// Creates the timechannel based on scanrate and recordcount
		/// </summary>
		/// <returns></returns>
		public Channel CreateTimeChannel()
		{
			// Unlike CreateTimechannel, this builds a list-based channel without time flags, names
			// or statistics, and returns it without adding it to channels.
			Channel timexChannel = new Channel();
			timexChannel.Measurepoints = new PointPairList();
			double time;
			
			for (int i = 0; i < noRecords; i++)
			{
				time = ((double)i * (double)((double)this.Scanrate / (double)1000000));
				timexChannel.Measurepoints.Add(time, time, i + 1);
			}
			return timexChannel;
		}
		
		/// <summary>
		/// Creates a new wrapper for each call and applies the same conversion LoadPoints uses to
		/// unpack a multi-channel value into bits.
		/// </summary>
		public static uint ConvertToUlong(float value)
		{
			MWFWrapper wrap = new MWFWrapper();
			return (uint)wrap.ConvertMultiCHannelValue(value);
		}
		
		/// <summary>
		/// Modifys the comment.
		/// </summary>
		/// <param name="comment"></param>
		public void ModifyComment(string comment)
		{
			// The field takes the new comment before the file is touched, so after a failure the
			// instance and the file disagree. Negative results throw, and the error is shown
			// instead of being passed to the caller.
			string oldComent = coment;
			coment = comment;
			try
			{
				long res =  wrapper.OpenModify(fi.FullName);
				if (res < 0)
					throw new Exception(res.ToString("X"));
				res =  wrapper.ModifyComment(oldComent, comment);
				if (res < 0)
					throw new Exception(res.ToString("X"));
				wrapper.CloseModify();
			}
			catch (Exception ex)
			{
				HTErrorHandler.Show(ex);
			}
		}

		/// <summary>
		/// Modifys the name without coping the measurement.
		/// </summary>
		/// <param name="name"></param>
		public void ModifyName(string name)
		{
			// While OpenModify returns one particular status, it is retried up to 15 more times,
			// 200 ms apart, which is about 3 seconds. The field is renamed only after the file
			// change succeeds.
			string oldname = this.name;
			try
			{
				long res =  wrapper.OpenModify(fi.FullName);
				int tryCount = 0;
				while (res == unchecked((int)0xE100001D) && tryCount < 15)
				{
					Thread.Sleep(200);
					res =  wrapper.OpenModify(fi.FullName);
					++tryCount;
				}
				if (res < 0)
					throw new Exception(res.ToString("X"));
				res =  wrapper.ModifyNameMeasurement(oldname, name);
				if (res < 0)
					throw new Exception(res.ToString("X"));
				wrapper.CloseModify();
				this.name = name;
			}
			catch (Exception ex)
			{
				HTErrorHandler.Show(ex);
			}
		}
		
		#region combine in/out
		/// <summary>
		/// Combines the current Measurment with the given one.
		/// </summary>
		/// <param name="m">the measurement to combine with</param>
		public void DoCombine(Measurement m)
		{
			// Appends the other measurement's non-time channels, starting at its index 1, and
			// renames each to its first letter plus the next free number. For example, with a1, a2
			// and b1 present, an incoming "a5" becomes "a3". The channel objects are added by
			// reference, so the renaming also changes them in m.
			for (int i = 1; i < m.channels.Count; i++ )
			{
				Channel c = m.channels[i];
				if (!c.IsTimechannel)
				{
					// Doppeltenvermeidung
					int countBefore = 0;
					string vorsilbe = c.Variable.Substring(0,1);
					string testString;
					foreach (Channel sc in this.channels)
					{
						if (!sc.IsTimechannel)
						{
							testString = sc.Variable.Substring(0, 1);
							int nachsilbe;
							// A two-character name takes its last character as the number, and a
							// longer one takes its last two. A one-character name or a non-digit
							// suffix throws.
							if (sc.Variable.Length == 2)
								nachsilbe = Convert.ToInt32(sc.Variable.Substring(sc.Variable.Length - 1, 1));
							else
								nachsilbe = Convert.ToInt32(sc.Variable.Substring(sc.Variable.Length - 2, 2));
							if (testString == vorsilbe && nachsilbe > countBefore)
							{
								countBefore = nachsilbe;
							}
						}
					}
					++countBefore;
					string variablename = vorsilbe + countBefore.ToString();
					c.Variable = variablename;
					channels.Add(c);
					if (channelsDescr.EndsWith(" "))
						this.channelsDescr += c.Variable;
					else
						this.channelsDescr = channelsDescr + " " + c.Variable;
				}
			}
		}
		
		/// <summary>
		/// Returns <c>true</c> if it can be combined with this one.
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		public bool CanCombineWith(Measurement m)
		{
			// Combining requires an identical record count, the exact same scanrate double and the
			// same trigger string.
			bool combineok = false;
			
			if (noRecords == m.noRecords)
				if (scanrate == m.scanrate)
					if (trigger == m.trigger)
						combineok = true;
			return combineok;
		}
		
		#endregion combine in/out
		
		/// <summary>
		/// Clones the current object.
		/// </summary>
		/// <returns></returns>
		public Measurement Clone()
		{
			// Channels are copied with Channel.Clone, while fi and node are shared references.
			// useListOnly, the X window, isSingleValue, isZapLok, containsMultiChannel,
			// blockrecords and event subscribers are not copied and keep their defaults.
			Measurement measurementTemp = new Measurement();
			foreach (Channel chanTemp in channels)
				measurementTemp.channels.Add(chanTemp.Clone());
			measurementTemp.channelsDescr = channelsDescr;
			measurementTemp.coment = coment;
			measurementTemp.corporation = corporation;
			measurementTemp.date = date;
			measurementTemp.duration = duration;
			measurementTemp.equalChannelrecords = equalChannelrecords;
			measurementTemp.fi = fi;
			measurementTemp.folder = folder;
			measurementTemp.instrument = instrument;
			measurementTemp.isDisplayed = isDisplayed;
			measurementTemp.isOriginal = isOriginal;
			measurementTemp.isxMWF = isxMWF;
			measurementTemp.minMax = minMax;
			measurementTemp.name = name;
			measurementTemp.noChannels = noChannels;
			measurementTemp.node = node;
			measurementTemp.noRecords = noRecords;
			measurementTemp.pointsLoaded = pointsLoaded;
			measurementTemp.scanrate = scanrate;
			measurementTemp.serialNumber = serialNumber;
			measurementTemp.specialAttribute = specialAttribute;
			measurementTemp.trigger = trigger;
			measurementTemp.triggersetting = triggersetting;
			measurementTemp.version = version;
			return measurementTemp;
		}
		
		/// <summary>
		/// Loads header information from the measurement (mwf, mwfx) file.
		/// </summary>
		/// <param name="errormessage"></param>
		/// <returns></returns>
		public int LoadXHeader(ref string errormessage)
		{
			// Reads only the header and channel attributes of an X-Format file, without any
			// points, and appends one Channel per element. LoadXPoints later fills those same
			// objects by position. A second call appends the channels again. On error a message
			// box is shown, the message is returned through errormessage, and the result is -1.
			if (!File.Exists(fi.FullName))
				throw new FileNotFoundException();
			
			XmlReader rd = null;
			try
			{
				rd = XmlReader.Create(fi.FullName);
				double noRecordsTotal;
				XmlDocument xd = new XmlDocument();
				xd.Load(fi.FullName);
				XmlNode node = xd.ReadNode(rd);
				node = xd.ChildNodes[1];
				
				XmlNode xHeader = node.ChildNodes[0];
				corporation = Utils.XMLToText(xHeader.Attributes[0].Value);
				instrument = Utils.XMLToText(xHeader.Attributes[1].Value);
				serialNumber = Utils.XMLToText(xHeader.Attributes[2].Value);
				name = Utils.XMLToText(xHeader.Attributes[3].Value);
				folder = Utils.XMLToText(xHeader.Attributes[4].Value);
				date = Utils.XMLToText(xHeader.Attributes[6].Value);
				scanrate = Convert.ToDouble(xHeader.Attributes[7].Value);
				duration = Utils.XMLToText(xHeader.Attributes[8].Value);
				noRecords = Convert.ToInt32(xHeader.Attributes[9].Value);
				channelsDescr = Utils.XMLToText(xHeader.Attributes[10].Value);
				noChannels = Convert.ToInt32(xHeader.Attributes[11].Value);
				trigger = Utils.XMLToText(xHeader.Attributes[12].Value);
				coment = Utils.XMLToText(xHeader.Attributes[13].Value);
				// The fifteenth header attribute is optional and is read as the single-value flag
				// when present.
				if (xHeader.Attributes.Count >= 15)
					isSingleValue = Convert.ToBoolean(xHeader.Attributes[14].Value);
				
				// Starts as original, and any channel with a positive slide value below switches
				// it off.
				isOriginal = true;
				noRecordsTotal = (noChannels * noRecords);
				
				Channel channel;
				// Starting by 1, because we assume, that the first channel contains the timechannel.
				for (int i = 1; i < node.ChildNodes.Count; i++)
				{
					channel = new Channel();
					XmlNode xChannel = node.ChildNodes[i];
					channel.Number = Utils.XMLToText(xChannel.Attributes[0].Value);
					channel.Variable = Utils.XMLToText(xChannel.Attributes[1].Value);
					channel.Description = Utils.XMLToText(xChannel.Attributes[2].Value);
					channel.Unit = Utils.XMLToText(xChannel.Attributes[3].Value);
					channel.Isds = Convert.ToBoolean(xChannel.Attributes[4].Value);
					channel.IndScanrate = Utils.XMLToText(xChannel.Attributes[5].Value);
					channel.Signal = Utils.XMLToText(xChannel.Attributes[6].Value);
					channel.Range = Utils.XMLToText(xChannel.Attributes[7].Value);
					channel.Zerocalibration = Utils.XMLToText(xChannel.Attributes[8].Value);
					channel.Filteradjustement = Utils.XMLToText(xChannel.Attributes[9].Value);
					channel.Linearisation = Convert.ToBoolean(xChannel.Attributes[10].Value);
					channel.Linearisationtable = Utils.XMLToText(xChannel.Attributes[11].Value);
					channel.IsTimechannel = Convert.ToBoolean(xChannel.Attributes[12].Value);
					channel.Max = Convert.ToDouble(xChannel.Attributes[13].Value);
					channel.Min = Convert.ToDouble(xChannel.Attributes[14].Value);
					channel.SquareMeans = Convert.ToDouble(xChannel.Attributes[15].Value);
					channel.ArithMeans = Convert.ToDouble(xChannel.Attributes[16].Value);
					channel.StandardDeviation = Convert.ToDouble(xChannel.Attributes[17].Value);
	
					
					channel.Color = Color.FromName(xChannel.Attributes[18].Value);
					channel.Symbol = GetSymboltype(xChannel.Attributes[19].Value);
					channel.Style = ComboBoxTemplates.GetDashStyle(xChannel.Attributes[20].Value);
					
					channel.Visible = Convert.ToBoolean(xChannel.Attributes[21].Value);
					channel.Width = Convert.ToByte(xChannel.Attributes[22].Value);
					
					if (xChannel.Attributes.Count > 23)
					{
						channel.IsFx = Convert.ToBoolean(xChannel.Attributes[23].Value);
						channel.IsSmooth = Convert.ToBoolean(xChannel.Attributes[24].Value);
					}

					if (xChannel.Attributes.Count > 25)
					{
						// Unlike LoadXML, the slide value is parsed as written, with the current
						// culture and no separator swap.
						channel.SlideValue = Convert.ToDouble(xChannel.Attributes[25].Value);
						if (channel.SlideValue > 0)
							isOriginal = false;
					}
					
					if (xChannel.Attributes.Count > 26)
					{
						channel.SortedX = bool.Parse(xChannel.Attributes[26].Value);
					}
					
					channel.Parent = this;
					channels.Add(channel);
				}
				isxMWF = true;
				rd.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(RExceptionsIO.XML_Read + Environment.NewLine + ex.Message);
				errormessage = ex.Message;
				if (rd != null)
					rd.Close();
				return -1;
			}
			
			return 0;
		}
		
		/// <summary>
		/// Loads header information from the measurement (mwf, mwfx) file.
		/// </summary>
		/// <param name="errormessage"></param>
		/// <returns></returns>
		public int LoadHeader(ref string errormessage)
		{
			// X-Format files go to LoadXHeader. Binary files are opened through the wrapper, their
			// header and channel definitions are read, a time channel is created, and each
			// multi-channel is expanded into one Channel per bit. Success returns 0. On failure
			// the read is closed, the message goes to errormessage, and the last wrapper status is
			// returned.
			if (isxMWF)
			{
				return LoadXHeader(ref errormessage);
			}
			else
			{
				string theFilename = fi.FullName.ToUpper();
				HTErrorHandler.Writeln("\tMeasurement->LoadHeader " + fi.FullName);
				theFilename = theFilename.Replace(".MWF", ".MWI");
				
				long res = -1;
				try
				{
					// Open measurement dataset
					wrapper.SetDebugMask( 0xff );
					res = wrapper.OpenRead(fi.FullName);
					if (res != 0)
					{
						if (res == 0x42)
							throw new Exception(res.ToString("X") + "\n" + RExceptionsIO.MWF_Open + " " + fi.Name);
						else if (res.ToString("X") == "E1000020")
							throw new Exception(res.ToString("X") + "\n" + RExceptionsIO.MWF_inUse + " " + fi.Name);
						else
							throw new Exception( res.ToString("X") + "\n" + RExceptionsIO.MWF_General + " " + fi.Name + "\n" + res.ToString("X"));
					}
					
					// Get Version
					short wrapperVersion = (short) wrapper.GetVersion();
					// The high four bits give the major version and the low four bits the minor
					// version. For example, 0x41 becomes "4.1".
					short HMFWVersionPart1 = (short) (wrapperVersion >> 4);
					short HMFWVersionPart2 = (short) (wrapperVersion & 0xF);
					version = HMFWVersionPart1.ToString() + "." + HMFWVersionPart2.ToString();
					
					// Get Scanrate
					scanrate = wrapper.GetScanRate();
					// Get Date
					string dh = "";
					string th = "";
					
					// The wrapper getters write straight into the header fields through ref.
					res = wrapper.GetCompany(ref corporation);
					if (res < 0)
						throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
					
					res = wrapper.GetInstrument(ref instrument);
					if (res == 0)
					{
						if (instrument.Contains("ZAP-LOK"))
						{
							isZapLok = true;
						}
					}
                    else
                        throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));

					res = wrapper.GetSnrInstrument(ref serialNumber);
					if (res < 0)
						throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
					
					res = wrapper.GetNameMeasurement(ref name);
					if (res < 0)
						throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
					
					res = wrapper.GetTriggerSetting(ref triggersetting);
					if (res < 0)
						throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
					
					res = wrapper.GetDate(ref dh);
					if (res < 0)
						throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
					
					res = wrapper.GetTime(ref th);
					if (res < 0)
						throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
					
					date = dh + " " + th;
					
					res = wrapper.IsOriginal(ref isOriginal);
					if (res < 0)
						throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
					
					// The scan rate is read again just before CreateTimechannel, which depends on
					// both scanrate and noRecords.
					scanrate = wrapper.GetScanRate();
					noRecords = wrapper.GetNoRecords();
					noChannels = (int) wrapper.GetNoChannels();
					// The trigger record number is kept as text. SaveAsMWF parses it back with
					// int.TryParse.
					trigger = wrapper.GetNoTriggerRecord().ToString();
					minMax = Convert.ToChar(wrapper.GetFlagStatistics());
					
					if (wrapper.IsAnyMultiChannelinMWF())
						containsMultiChannel = true;

					res = wrapper.GetComment(ref coment);
					if (res < 0)
						throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
					
					// Header loading is expected on a fresh instance, so the time channel takes
					// index 0 and the file's channels follow in file order.
					this.CreateTimechannel();

					for (short channelCounter = 0; channelCounter < noChannels; channelCounter++)
					{
						Channel channel;
						if (useListOnly)
							channel = new Channel(true);
						else
							channel = new Channel(noRecords);
						
						string hm = string.Empty;
						channel.Parent = this;
						
						res = wrapper.GetChannelVariable(ref hm, channelCounter);
						if (res == 0)
						{
							channel.Variable = hm;
							channelsDescr = channelsDescr + channel.Variable + " ";
							// Only the first character decides IsUpper, so an empty variable name
							// throws here.
							if (char.IsUpper(hm[0]))
								channel.IsUpper = true;
						}
						else
                            throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
	
						res = wrapper.GetChannelUnit(ref hm, channelCounter);
						if (res == 0)
							channel.Unit = hm;
						else
                            throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
						
						// A bare "C" unit is shown as "°C".
						if (channel.Unit.Trim() == "C")
							channel.Unit = "°C";
	
						res = wrapper.GetChannelName(ref hm, channelCounter);
						if (res == 0)
							channel.Description = channel.OrgDescription = hm;
						else
                            throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
	
						int n = 0;
						res = wrapper.GetChannelNumber(ref n, channelCounter);
						if (res == 0)
							channel.Number = n.ToString();
						else
                            throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
	
						res = wrapper.GetChannelSignalType(ref hm, channelCounter);
						if (res == 0)
							channel.Signal = hm;
						else
                            throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
	
						res = wrapper.GetChannelCalParameter(ref hm, channelCounter);
						if (res == 0)
							channel.Range = hm;
						else
                            throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
	
						res = wrapper.GetChannelZeroPoint(ref hm, channelCounter);
						if (res == 0)
							channel.Zerocalibration = hm;
						else
                            throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
	
						res = wrapper.GetChannelFilter(ref hm, channelCounter);
						if (res == 0)
							channel.Filteradjustement = hm;
						else
                            throw new Exception(string.Format("{0:X}{1}{2}", wrapper.ErrorCode, Environment.NewLine, wrapper.LastError));
	
						res = wrapper.GetChannelLintab(ref hm, channelCounter);
						if (res == 0)
							channel.Linearisationtable = hm;
						else
							throw new Exception( res.ToString("X") + "\n" + RExceptionsIO.MWF_ReadChannel);
	
						channel.Linearisation = wrapper.IsChannelLinearisation(channelCounter);
						channel.IndScanrate = wrapper.GetChannelIndRate(channelCounter).ToString();
						channel.Isds = wrapper.IsChannelISDS(channelCounter);
						
						// Min and Max are read only when the file's statistics flag is set.
						// Otherwise they keep the Channel defaults.
						long flag = wrapper.GetFlagStatistics();
						if (flag != 0)
						{
							channel.Min = wrapper.GetChannelMinValue(channelCounter);
							channel.Max = wrapper.GetChannelMaxValue(channelCounter);
						}
						channel.Duration = channels[0].Duration;
						
						this.Channels.Add(channel);
						
						// A group of n bits becomes n consecutive channels. For example, variable
						// "D" with 3 bits gives D.1, D.2 and D.3, with MultiChannelIndex 0, 1 and
						// 2. LoadPoints relies on this placement when it writes channels[i + j].
						if (wrapper.IsChannelMultiChannel(channelCounter))
						{
							channel.MultiChannelIndex = 0;
							channel.IsMultiChannel = true;
							channel.NoMultiChannels = (int)wrapper.GetNumberMultiChannelBits(channelCounter); // Annahme dass maximal int32 bits benutzt werden
							for (int i = 1; i < channel.NoMultiChannels; i++)
							{
								// Instantiierung
								Channel dc = new Channel(noRecords);
								// Kopiert alle Felder bis auf FilteredPoints, XValues, YValues, Measurepoints
								channel.CopyTo(dc);
								// Von channel wird immer von MultiChannel.1 gesprochen,
								// alle weiteren Kanäle bekommen .2, .3, .4 angehangen
								dc.Variable = channel.Variable + "." + (i + 1).ToString();
								dc.MultiChannelIndex = i;
								dc.IsMultiChannel = true;
								// Multichannel hat kein sinnvolles Min/Max
								dc.Max = channel.Max = double.NaN;
								dc.Min = channel.Min = double.NaN;
								channels.Add(dc);
							}
							// Umbenennung des ersten channels von MultiChannel auf MultiChannel.1
							channel.Variable += ".1";
						}
					}
					wrapper.CloseRead();
					// Counts the expanded bit channels as well, so with multi-channels it exceeds
					// the number of columns in the file.
					noChannels = channels.Count - 1;
					// A blank stored name falls back to the file name.
					if (name.Trim() == "")
						name = fi.Name;
					return 0;
				}
				catch (Exception ex)
				{
					HTErrorHandler.Writeln(ex);
					wrapper.CloseRead();
					errormessage = ex.Message;
					return Convert.ToInt32(res);
				}
			}
		}

		/// <summary>
		/// Loads the measurement in Xformat.
		/// </summary>
		/// <returns></returns>
		public bool LoadXPoints()
		{
			// Fills the channels created by LoadXHeader: Channel element k maps to channels[k -
			// 1], so they must already exist in file order. Errors are shown rather than thrown,
			// and the method returns true in every case where the file exists.
			if (!File.Exists(fi.FullName))
				throw new FileNotFoundException();
			
			XmlReader rd = null;
			byte procentOld = 101;
			double x, y, yy;
			int i = 0;
			
			try
			{
				string dh = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				string th = dh;
				
				rd = XmlReader.Create(fi.FullName);
				XmlDocument xd = new XmlDocument();
				xd.Load(fi.FullName);
				XmlNode node = xd.ReadNode(rd);
				node = xd.ChildNodes[1];
				// A second root attribute, when present, names the decimal separator used in the
				// file, and it is replaced with the local one while parsing. Without it, the
				// separator is replaced with itself.
				if (node.Attributes.Count > 1)
					dh = node.Attributes[1].Value;
				
				XmlNode xHeader = node.ChildNodes[0];
	
				Channel channel;
				for (int chanCount = 1; chanCount < node.ChildNodes.Count; chanCount++)
				{
					channel = this.channels[chanCount-1];
					XmlNode xChannel = node.ChildNodes[chanCount];
					if (useListOnly || !channel.SortedX)
					{
						if (channel.Measurepoints == null)
							channel.Measurepoints = new PointPairList();
					}
					else
	                {
						// ZedGraph
						channel.XValues = new double[xChannel.ChildNodes.Count];
	                    channel.YValues = new double[xChannel.ChildNodes.Count];
					}
					
					#region Laden der Punkte
					i = 1;
			        double minValue = double.MaxValue;
			        double maxValue = double.MinValue;
					foreach (XmlNode xPoint in xChannel.ChildNodes)
					{
						x = Convert.ToDouble(xPoint.Attributes[0].Value.Replace(dh, th));
						y = Convert.ToDouble(xPoint.Attributes[1].Value.Replace(dh, th));
						yy = Convert.ToDouble(xPoint.Attributes[2].Value.Replace(dh, th));
						if (x > maxValue)
							maxValue = x;
						if (x < minValue)
							minValue = x;

						if (useListOnly || !channel.SortedX)
							channel.Measurepoints.Add(x, y, yy);
						else
						{
							// ZedGraph
							channel.XValues[i-1] = x;
							channel.YValues[i-1] = y;
						}
						channel.SetStatistic(y);
						i++;
						
						// Progress is measured against noRecords for each channel, so it restarts
						// with every channel.
						SetProcent(i, noRecords, ref procentOld, true);
					}
					channel.Duration = maxValue - minValue;
					#endregion focus
				}
				
				// Starts at index 1, so the first channel, which is the time channel from the
				// file, gets no filtered list. A failure to build one for any other channel is
				// ignored.
				for (int chanCount = 1; chanCount < this.channels.Count; chanCount++)
				{
					if (!useListOnly)
					{
						channel = channels[chanCount];
						if (channel.SortedX)
						{
							try
							{
								channel.FilteredPoints = new FilteredPointList(channel.XValues, channel.YValues);
								channel.FilteredPoints.SetBounds(channel.XValues[0], channel.XValues[channel.XValues.Length-1], Hydrocom6.Intern.General.Mainoptions.NoFilterPoints);
							}
							catch {}
						}
					}
				}
				pointsLoaded = true;
				if (OnProgressChanged != null)
					OnProgressChanged(100);
			}
			catch (Exception ex)
			{
				HTErrorHandler.Show(ex);
			}
			finally
			{
				if (rd != null)
					rd.Close();
			}
			return true;
		}
		
		/// <summary>
		/// Loads the points into channels.
		/// </summary>
		/// <returns></returns>
		public bool LoadPoints()
		{
			// X-Format files go to LoadXPoints. Binary files read one float per file column for
			// each record, while channels[0] supplies X. dpCount follows the file column
			// separately from the channel index, because a multi-channel group fills several
			// channels from one column.
			if (isxMWF)
			{
				return LoadXPoints();
			}
			else
			{
				long res;
				byte value = 101;
				float[] dp = new float[channels.Count - 1];
				Channel TimeChannel = channels[0];
				// In array mode, an empty time channel means there is nothing to read. In list
				// mode XValues is null and this check passes.
				if (TimeChannel.XValues != null && TimeChannel.XValues.Length < 1)
					return false;
				try
				{
					Channel channel;
					char[] filename = fi.FullName.ToCharArray();
					
					HTErrorHandler.Writeln("\tMeasurement->LoadPoints " + fi.FullName);
					// File öffnen
                    if (wrapper.OpenRead(fi.FullName) != 0)
                        throw new Exception(RExceptionsIO.MWF_Open + " " + name);

					short verMWF = (short) wrapper.GetVersion();
					short MWFMajor = (short) ((wrapper.GetVersion() >> 4));
					
					// The block reader is tried only for major version 4 or higher, with no
					// multi-channels, in array mode.
					if (MWFMajor >= 4 && containsMultiChannel == false && useListOnly == false)
					{
						if (LoadPointsByBlock() == true)
						{
							// Erfolgreich: Rückkehr
							return true;
						}
						else
						{
							// The failed block read has closed the file, so it is opened again
							// for the record reads.
							wrapper.CloseRead();
							if (wrapper.OpenRead(fi.FullName) != 0)
								throw new Exception(RExceptionsIO.MWF_Open + " " + name);
						}
					}
						
					res = wrapper.ReadFirstRecord(ref dp);
					if (res != 0)
					{
						wrapper.CloseRead();
						throw new Exception(RExceptionsIO.MWF_ReadFirst + res.ToString("X"));
					}
					
					int dpCount = 0;
					for (int i = 1; i < channels.Count; i++)
					{
						channel = channels[i];
						if (channel.IsMultiChannel && channel.MultiChannelIndex == 0)
						{
							// Bit j of the converted value becomes 1.0 or 0.0 in member j of the
							// group. For example, a value converting to 5 (binary 101) gives 1, 0,
							// 1 for three members. i then jumps past the group, and the column
							// index moves by one.
							uint bits = (uint)wrapper.ConvertMultiCHannelValue(dp[dpCount]);
							for (int j = 0; j < channel.NoMultiChannels; j++)
							{
								Channel multichannel = channels[i+j];
								// Diese beiden Zeilen, weil Timechannel auch als MultiChannel deklariert
								// wird und sonst bei permanentem Missionaccess kein Zeitablauf erzeugt wird
								multichannel.XValues[0] = TimeChannel.XValues[0];
								if ( (bits & 0x01) != 0 )
									multichannel.YValues[0] = 1.0;
								else
									multichannel.YValues[0] = 0.0;
								bits = bits >> 1;
								multichannel.SetStatistic(multichannel.YValues[0]);
							}
							i += (channel.NoMultiChannels - 1);
							dpCount++;
						}
						else
						{
							if (!useListOnly)
							{
								channel.XValues[0] = TimeChannel.XValues[0];
								channel.YValues[0] = dp[dpCount];
								channel.SetStatistic(dp[dpCount]);
							}
							else
							{
				                channel.Measurepoints.Add(new PointPair(TimeChannel.Measurepoints[0].X, dp[dpCount], 0.0));
								channel.SetStatistic(dp[dpCount]);
							}
							dpCount++;
						}
					}
					int i1 = 1;
					int count =0;
					if (useListOnly)
						count = TimeChannel.Measurepoints.Count;
					else
						count = TimeChannel.XValues.Length;
					// The number of records read is taken from the time channel's length, which
					// CreateTimechannel set to noRecords.
					for (i1 = 1; i1 < count; i1++)
					{
						res = wrapper.ReadNextRecord(ref dp);
						if (res == 0)
						{
							dpCount = 0;
							for (int i = 1; i < channels.Count; i++)
							{
								channel = channels[i];
								if (channel.IsMultiChannel && channel.MultiChannelIndex == 0)
								{
									uint bits = (uint)wrapper.ConvertMultiCHannelValue(dp[dpCount]);
									for (int j = 0; j < channel.NoMultiChannels; j++)
									{
										Channel multichannel = channels[i+j];
										multichannel.XValues[i1] = TimeChannel.XValues[i1];
										if ( (bits & 0x01) != 0 )
											multichannel.YValues[i1] = 1.0;
										else
											multichannel.YValues[i1] = 0.0;
										bits = bits >> 1;
										multichannel.SetStatistic(multichannel.YValues[i1]);
									}
									i += (channel.NoMultiChannels - 1);
									dpCount++;
								}
								else
								{
									if (useListOnly)
									{
				                		channel.Measurepoints.Add(new PointPair(TimeChannel.Measurepoints[i1].X, dp[dpCount], i1));
										channel.SetStatistic(dp[dpCount]);
									}
									else
									{
										channel.XValues[i1] = TimeChannel.XValues[i1];
										channel.YValues[i1] = dp[dpCount];
										channel.SetStatistic(dp[dpCount]);
									}
									dpCount++;
								}
							}
						}
						else
						{
							// When a record read fails, the points read so far are kept: every
							// channel's arrays are cut to i1 values, and the tree node is marked
							// corrupt with an error text. The loop then ends, and the caller still
							// gets true.
							wrapper.CloseRead();
							PointsLoaded = true;
							HTErrorHandler.Writeln("\t\tError by reading record number " + i1.ToString());
							if (node is MeasurementNode)
							{
								MeasurementNode mn = (MeasurementNode)node;
								mn.IsCorrupt = true;
								mn.ErrorText = RExceptionsIO.MWF_General + Environment.NewLine + RExceptionsIO.MWF_ReadNext + " " + i1.ToString();
							}
							foreach (Channel c in channels)
							{
								double[] xValesN = new double[i1];
								double[] yValesN = new double[i1];
								Array.Copy(c.XValues, xValesN, i1);
								Array.Copy(c.YValues, yValesN, i1);
								c.XValues = xValesN;
								c.YValues = yValesN;
							}
							break;
						}
						SetProcent(i1, noRecords, ref value, true);
					}
					
					if (OnProgressChanged != null)
						OnProgressChanged(100);
					
					// ZedGraph braucht ein double[]
					if (!useListOnly)
					{
						for (int i = 1; i < channels.Count; i++)
						{
							channel = channels[i];
							channel.FilteredPoints = new FilteredPointList(channel.XValues, channel.YValues);
							// After a truncation each array already has length i1, so the upper
							// bound is the X of the last record actually read.
							if (i1 == channel.XValues.Length)
								channel.FilteredPoints.SetBounds(channel.XValues[0], channel.XValues[channel.XValues.Length-1], Hydrocom6.Intern.General.Mainoptions.NoFilterPoints);
							else
								channel.FilteredPoints.SetBounds(channel.XValues[0], channel.XValues[i1-1], Hydrocom6.Intern.General.Mainoptions.NoFilterPoints);
						}
					}
					wrapper.CloseRead();
					PointsLoaded = true;
					if (General.Mainoptions.UseEventprotocol)
						HTTracer.Writeln("\t\tPoints created " + name);
					return true;						
				}
				catch (Exception ex)
				{
					wrapper.CloseRead();
					HTErrorHandler.Show(ex);
					return false;
				}
			}
		}
		
		/// <summary>
		/// Loads the points part by part => max 'blockrecords'
		/// </summary>
		/// <returns></returns>
		private bool LoadPointsByBlock()
		{
			// Reads blockrecords records per call, with 1-based start indexes. For 4500 records in
			// blocks of 2000 there are three calls starting at 1, 2001 and 4001, and the last
			// returns 500. For 800 records there is a single block, and blockrecords becomes 800.
			// A failing or out-of-range result closes the file and returns false.
			long res;
			long currrecord = 0;
			byte value = 101;
			try
			{
				int noBlocks;
				float[,] rows;
				if (noRecords < blockrecords)
				{
					noBlocks = 1;
					blockrecords = (int)noRecords;
					rows = new float[blockrecords, noChannels];
				}
				else
				{
					noBlocks = (int)noRecords / blockrecords;
					rows = new float[blockrecords, noChannels];
					if (noRecords % blockrecords > 0)
						noBlocks++;
				}
				for (int blockcount = 1; blockcount <= noBlocks; blockcount++)
				{
					// Block b starts at record (b - 1) * blockrecords + 1. For example, b = 2
					// gives 2001.
					long firstlogindex = (blockcount - 1) * blockrecords + 1;
					
					res = wrapper.ReadRecords(firstlogindex, blockrecords, ref rows);
					if (res >= 0 && res <= blockrecords)
					{
						for (int recordcount = 0; recordcount < res; recordcount ++)
						{
							for (int channelcount = 1; channelcount <= noChannels; channelcount++)
							{
								// Column channelcount - 1 of the block fills
								// channels[channelcount], because index 0 is the time channel
								// whose X values are copied.
								Channel ch = channels[channelcount];
								ch.XValues[currrecord] = channels[0].XValues[currrecord];
								ch.YValues[currrecord] = rows[recordcount, channelcount-1];
								ch.SetStatistic(rows[recordcount, channelcount - 1]);
								SetProcent(currrecord, noRecords, ref value, true);
							}
							currrecord++;
							if (currrecord >= noRecords)
							{
								break;
							}
						}
					}
					else
					{
						wrapper.CloseRead();
						PointsLoaded = false;
						HTErrorHandler.Writeln("\t\tError reading records by block : " + res.ToString("X"));
						return false;
					}
				}
				wrapper.CloseRead();
				pointsLoaded = true;
				if (OnProgressChanged != null)
					OnProgressChanged(100);
				// A file that yields fewer records than its header claims still returns true, but
				// its tree node is marked corrupt.
				if (currrecord < noRecords)
				{
					HTErrorHandler.Writeln("\t\tError by reading record number " + currrecord.ToString());
					if (node is MeasurementNode)
					{
						MeasurementNode mn = (MeasurementNode)node;
						mn.IsCorrupt = true;
						mn.ErrorText = RExceptionsIO.MWF_General + Environment.NewLine + RExceptionsIO.MWF_ReadNext + " " + currrecord.ToString();
					}
				}
				
				for (int channelcount = 1; channelcount <= noChannels; channelcount++)
				{
					Channel ch = channels[channelcount];
					ch.FilteredPoints = new FilteredPointList(ch.XValues, ch.YValues);
					// The upper bound is the X of the last record actually read.
					ch.FilteredPoints.SetBounds(ch.XValues[0], ch.XValues[currrecord-1], Hydrocom6.Intern.General.Mainoptions.NoFilterPoints);
				}
				if (General.Mainoptions.UseEventprotocol)
						HTTracer.Writeln("\t\tPoints created " + name);
				return true;						
			}
			catch (Exception ex)
			{
				wrapper.CloseRead();
				HTErrorHandler.Show(ex);
				return false;
			}
		}
		
		/// <summary>
		/// Main function to save the measurement.
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="sf"></param>
		/// <param name="de"></param>
		/// <param name="isOriginal"></param>
		public void Save(string filename, SaveFormat sf, DataExchange de, bool isOriginal)
		{
			// Bestimmung des Dateinamen
			if (filename == "")
			{
				// Without a file name, the name is built in WorkingFolder from the measurement
				// file name plus an extension chosen by format. Formats not listed, such as MWF4
				// and MWFMultichannel, keep ".TXT". Excel, Famos and TDM write nothing. The MWF
				// variants and Text run only when equalChannelrecords is set.
				string ext = ".TXT";
				switch (sf)
				{
					case SaveFormat.CSV:
						ext = ".CSV";
						break;
						
					case SaveFormat.Famos:
						ext = ".TXT";
						break;
						
					case SaveFormat.MWF:
						ext = ".MWF";
						break;
						
					case SaveFormat.Text:
						ext = ".TXT";
						break;
						
					case SaveFormat.XML:
						ext = ".XML";
						break;
						
					case SaveFormat.EasyView:
						ext = ".TXT";
						break;
				}
				filename = Utils.RemoveExtension(FileMeasurement);
				filename = Path.Combine(General.WorkingFolder, filename + ext);
				if (File.Exists(filename) && !de.OverwriteFilename)
				{
					DateTime dt = DateTime.Now;
					filename = Utils.RemoveExtension(FileMeasurement);
					// When a file already exists and overwriting is off, a _yyyyMMdd_HHmmss stamp
					// is appended. This path is joined by plain concatenation, so WorkingFolder
					// needs a trailing separator.
					filename = filename + "_" + dt.ToString("yyyy") + dt.ToString("MM") + dt.ToString("dd") + "_" + dt.ToString("HH") + dt.ToString("mm") + dt.ToString("ss");
					filename = General.WorkingFolder + filename + ext;
				}
			}
				
			switch (sf)
			{
				case SaveFormat.CSV:
					SaveAsCSV(filename);
					break;

				case SaveFormat.Excel:
					break;

				case SaveFormat.Famos:
					break;

				case SaveFormat.MWF:
                    if (equalChannelrecords)
						SaveAsMWF(filename, isOriginal, false, false);
					break;

                case SaveFormat.MWF4:
                    if (equalChannelrecords)
                        SaveAsMWF(filename, isOriginal, true, false);
                    break;

				case SaveFormat.MWFMultichannel:
                    if (equalChannelrecords)
                        SaveAsMWF(filename, isOriginal, false, true);
                    break;

                case SaveFormat.TDM:
					break;

				case SaveFormat.Text:

					if (equalChannelrecords)
						SaveAsTXT(filename, de);
					break;

				case SaveFormat.XML:
					SaveAsXML(filename);
					break;

				case SaveFormat.EasyView:
					SaveAsEasyView(filename);
					break;
			}
		}
        
        
        /// <summary>
        /// Main function to save as measurement.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="sf"></param>
        /// <param name="isOriginal"></param>
        public bool Save(string filename, SaveFormat sf, bool isOriginal)
        {
            // The result reflects SaveAsMWF only for MWF4 and MWFMultichannel. All other cases
            // return true, even when the writer failed, and show their own errors. The Text case
            // loads the stored DataExchange settings first.
            switch (sf)
            {
                case SaveFormat.CSV:
                    SaveAsCSV(filename);
                    break;

                case SaveFormat.Excel:
                    break;

                case SaveFormat.Famos:
                    break;

                case SaveFormat.MWF:
                    if (equalChannelrecords)
                        SaveAsMWF(filename, isOriginal, false, false);
                    break;

                case SaveFormat.MWF4:
                    if (equalChannelrecords)
                        return SaveAsMWF(filename, isOriginal, true, false);
                    break;

				case SaveFormat.MWFMultichannel:
                    if (equalChannelrecords)
                        return SaveAsMWF(filename, isOriginal, false, true);
                    break;

                case SaveFormat.EasyView:
                    SaveAsEasyView(filename);
                    break;

                case SaveFormat.TDM:
                    break;

                case SaveFormat.XML:
                    SaveAsXML(filename);
                    break;

                case SaveFormat.Text:
                    if (equalChannelrecords)
                    {
                        DataExchange de = new DataExchange();
                        DataExchange.Load(ref de);
                        SaveAsTXT(filename, de);
                    }
                    break;
            }
            return true;
        }
        #region channels handling
        /// <summary>
        /// Adds the new channel to the end of the 
        /// </summary>
        /// <param name="c"></param>
        public void ChannelsAdd(Channel c)
		{
			// Only appends the channel. Parent and channelsDescr are not updated.
			this.channels.Add(c);
		}
		/// <summary>
		/// Deletes the given Channel
		/// </summary>
		/// <param name="c"></param>
		public void ChannelsDelete(Channel c)
		{
			this.channels.Remove(c);
		}
		/// <summary>
		/// Deletes the channel with the given index
		/// </summary>
		/// <param name="index"></param>
		public void ChannelsDelete(int index)
		{
			this.channels.RemoveAt(index);
		}
		
		/// <summary>
		/// Delete the channel of the name inside the current Measurement
		/// </summary>
		/// <param name="name"></param>
		public void ChannelsDelete(string name)
		{
			// Removes the first channel whose variable matches exactly. An unknown name changes
			// nothing.
			int index = SearchIndexByName(name);
			if (index >= 0)
				this.channels.RemoveAt(index);
		}
		/// <summary>
		/// Copies the channel with the index => new name and added to channels
		/// </summary>
		/// <param name="index"></param>
		/// <param name="name"></param>
		public void ChannelsCopy(int index, string name)
		{
			// The copy is appended at the end. Its new name is not checked against existing
			// variables.
			Channel c = channels[index];
			Channel d = c.Clone();
			d.Variable = name;
			channels.Add(d);
		}
		/// <summary>
		/// Copies the channel with the name => new name and added to channels
		/// </summary>
		/// <param name="c"></param>
		/// <param name="name"></param>
		public void ChannelsCopy(Channel c, string name)
		{
			Channel d = c.Clone();
			d.Variable = name;
			channels.Add(d);
		}
		#endregion channels handling

		#region loading
		/// <summary>
		/// Main function to load actually given filetype
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="sf"></param>
		/// <param name="de"></param>
		public void Load(string filename, SaveFormat sf, DataExchange de)
        {
            // The XML, text and CSV loaders throw on failure, so the flag is set only after they
            // succeed. For binary files, points are read only when LoadHeader returns 0, and the
            // error message is discarded. Other formats do nothing.
            string asd = "";
            switch (sf)
            {
                // The XML, text and CSV loaders throw on failure, so the flag is set only after
                // they succeed.
                case SaveFormat.XML:
                    LoadXML(filename);
                    PointsLoaded = true;
                    break;

                case SaveFormat.Text:
                    LoadTXT(filename, de);
                    this.pointsLoaded = true;
                    break;

                case SaveFormat.CSV:
                    LoadCSV(filename);
                    this.pointsLoaded = true;
                    break;
                    
                case SaveFormat.MWF:
                    if (this.LoadHeader(ref asd) != 0)
                    {
                        break;
                    }
                    this.LoadPoints();
                    break;
            }
        }
        #endregion loading
        
        /// <summary>
        /// Retruns the filename, including the specific extension.
        /// </summary>
        /// <param name="sf"></param>
        /// <returns></returns>
        public string GetFilename(SaveFormat sf)
        {
        	// Drops the last four characters of the full path, so a three-letter extension is
        	// expected. For example, "run.MWF" with CSV gives "run.csv". Formats not listed return
        	// the stem with no extension.
        	string filenameNew = fi.FullName;
        	filenameNew = filenameNew.Substring(0, filenameNew.Length - 4);
            switch (sf)
            {
                case SaveFormat.CSV:
                    filenameNew += ".csv";
                    break;

                case SaveFormat.Excel:
                    filenameNew += ".xls";
                    break;

                case SaveFormat.Famos:
                    filenameNew += ".???";
                    break;

                case SaveFormat.MWF:
                    filenameNew += ".MWF";
                    break;

                case SaveFormat.TDM:
                    filenameNew += ".tdm";
                    break;

                case SaveFormat.Text:
                    filenameNew += ".txt";
                    break;

                case SaveFormat.XML:
                    filenameNew += ".xml";
                    break;
            }
            return filenameNew;
        }
        #region Search
		/// <summary>
		/// Searches for the given string in the measurement.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
        public System.Collections.ArrayList Search(string key)
        {
        	// Returns "label : value" strings for each match. Most fields are compared in upper
        	// case, so those matches ignore case. Channel descriptions in channelsDescr,
        	// variables, numbers, ranges, zero points, filters and linearisation tables are
        	// compared with the original key, so those matches are case-sensitive.
        	string skey = key.ToUpper();
            System.Collections.ArrayList al = new System.Collections.ArrayList();

            if (corporation != null)
                if (corporation.ToUpper().Contains(skey))
                {
                    al.Add(RMeasurement.Company + " : " + corporation);
                }

            if (instrument.ToUpper() != null)
                if (instrument.ToUpper().Contains(skey))
                {
                    al.Add(RMeasurement.Instrument + " : " + instrument);
                }

            if (serialNumber != null)
                if (serialNumber.ToUpper().Contains(skey))
                {
                    al.Add(RMeasurement.Serial_No + " : " + serialNumber);
                }

            if (name != null)
                if (name.ToUpper().Contains(skey))
                {
                    al.Add(RMeasurement.Name + " : " + name);
                }

            if (folder != null)
                if (folder.ToUpper().Contains(skey))
                {
                    al.Add(RMeasurement.Folder + " : " + folder);
                }

            string tmp = string.Empty;
            if (date != null)
            {
                tmp = date;
                if (tmp.ToUpper().Contains(skey))
                    al.Add(RMeasurement.Date + " : " + tmp);
            }

            tmp = scanrate.ToString();
            if (tmp.ToUpper().Contains(skey))
                al.Add(RMeasurement.Scanning_Rate + " : " + tmp);

            if (duration.ToUpper().Contains(skey))
                al.Add(RMeasurement.Storage_Time + " : " + duration);

            tmp = noRecords.ToString();
            if (tmp.ToUpper().Contains(skey))
                al.Add(RMeasurement.Data_Records + " : " + tmp);


            if (ChannelsDescr != null)
                if (ChannelsDescr.Contains(key))
                {
                    al.Add(RMeasurement.Channels + " : " + ChannelsDescr);
                }

            if (trigger != null)
                if (Trigger.ToUpper().Contains(skey))
                {
                    al.Add(RMeasurement.Trigger + " : " + trigger);
                }

            if (coment != null)
                if (coment.ToUpper().Contains(skey))
                {
                    al.Add(RMeasurement.Comment + " : " + coment);
                }

            foreach (Channel c in channels)
            {
                if (c.Variable != null)
                    if (c.Variable.Contains(key))
                    {
                        al.Add(RMeasurement.Variable + " : " + c.Variable);
                    }

                if (c.Unit != null)
                    if (c.Unit.ToUpper().Contains(skey))
                    {
                        al.Add(c.Variable + " "+ RMeasurement.Unit + " : " + c.Unit);
                    }

                if (c.Description != null)
                    if (c.Description.ToUpper().Contains(skey))
                    {
                        al.Add(c.Variable + " " + RMeasurement.Name_channel + " : " + c.Description);
                    }

                if (c.Number != null)
                {
                    tmp = c.Number.ToString();
                    if (tmp.Contains(key))
                        al.Add(c.Variable + " " + RMeasurement.Channel_No + " : " + c.Number);
                }

                if (c.Signal != null)
                    if (c.Signal.ToUpper().Contains(skey))
                    {
                        al.Add(c.Variable + " " + RMeasurement.Signal + " : " + c.Signal);
                    }

                if (c.Range != null)
                    if (c.Range.Contains(key))
                    {
                        al.Add(c.Variable + " " + RMeasurement.Range + " : " + c.Range);
                    }

                if (c.Zerocalibration != null)
                    if (c.Zerocalibration.Contains(key))
                    {
                        al.Add(c.Variable + " " + RMeasurement.Zero_point_alignement + " : " + c.Zerocalibration);
                    }

                if (c.Filteradjustement != null)
                    if (c.Filteradjustement.Contains(key))
                    {
                        al.Add(c.Variable + " " + RMeasurement.Filter + " : " + c.Filteradjustement);
                    }

                if (c.Linearisationtable != null)
                    if (c.Linearisationtable.Contains(key))
                    {
                        al.Add(c.Variable + " " + RMeasurement.Linearisation + " : " + c.Linearisation.ToString());
                    }
            }

            return al;
        }
		#endregion
		/// <summary>
		/// Inserts the headers and records from this object to the 
		/// filename of the parameter
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public bool AppendMWF(string filename)
		{
			// Opens an existing binary file for modification and appends one record per point of
			// channels[0].Measurepoints. Each record holds the Y of every channel, including index
			// 0, so the data must be in list form and the file must have that many columns. Any
			// nonzero status throws, and the error is shown with false returned.
			char[] filenameChar = filename.ToCharArray();
			try
			{
				long res = wrapper.OpenModify(filename);
				if (res != 0)
				   throw new Exception("wrapper.OpenModify " + res.ToString());
					
			    float[] nextRecord = new float[channels.Count];
			    for (int i = 0; i < channels[0].Measurepoints.Count; i++)
			    {
			        for (int j = 0; j < channels.Count; j++)
			            nextRecord[j] = (float)Channels[j].Measurepoints[i].Y;
			        res = wrapper.AddRecord(nextRecord);
			        if (res != 0)
			            throw new Exception("wrapper.AddRecord : Error " + res.ToString("X") + "\r\nIndex " + i.ToString());
			    }
			    res = wrapper.CloseModify();
			    if (res != 0)
			        throw new Exception("wrapper.CloseModify " + res.ToString());
			    
			    return true;
			}
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
				return false;
            }
		}
		#endregion public methods
		#region protected helper functions
        
        /// <summary>
        /// Sets the progress by progress bar.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="max"></param>
        /// <param name="procentOld"></param>
        /// <param name="byLoading"></param>
        private void SetProcent(double value, double max, ref byte procentOld, bool byLoading)
        {
            // The percentage is value * 100 / max, cast to a byte. For example, 250 of 1000 gives
            // 25. An event is raised only when the result is at most 100 and differs from
            // procentOld. Callers start procentOld at 101 so that even 0% is reported. Save
            // progress also needs a subscriber on OnProgressChanged.
            if (OnProgressChanged != null)
            {
                byte procent = (byte)(value * (100.0 / max));
                if (procent <= 100)
                {
                    if (procentOld != procent)
                    {
                        if (byLoading)
                        {
                            if (OnProgressChanged != null)
                                OnProgressChanged(procent);
                        }
                        else
                        {
                            if (OnSaveprogressChanged != null)
                                OnSaveprogressChanged(procent);
                        }
                        procentOld = procent;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the Symboltype of the given name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private SymbolType GetSymboltype(string name)
        {
            // Maps the names that SymbolType.ToString writes in SaveAsXML back to values. Any
            // unknown name gives None.
            SymbolType st = SymbolType.None;
            switch (name)
            {
                case "Circle":
                    st = SymbolType.Circle;
                    break;

                case "Default":
                    st = SymbolType.Default;
                    break;

                case "Diamond":
                    st = SymbolType.Diamond;
                    break;

                case "HDash":
                    st = SymbolType.HDash;
                    break;

                case "None":
                    st = SymbolType.None;
                    break;

                case "Plus":
                    st = SymbolType.Plus;
                    break;

                case "Square":
                    st = SymbolType.Square;
                    break;

                case "Star":
                    st = SymbolType.Star;
                    break;

                case "Triangle":
                    st = SymbolType.Triangle;
                    break;

                case "TriangleDown":
                    st = SymbolType.TriangleDown;
                    break;

                case "VDash":
                    st = SymbolType.VDash;
                    break;

                case "XCross":
                    st = SymbolType.XCross;
                    break;
            }
            return st;
        }
        
        /// <summary>
        /// Returns an string, based on the given parameter.
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private string GetStringFromChar(char[] c)
        {
            // Copies characters up to the first NUL. For example, {'a','b','\0','c'} gives "ab".
            // An empty result becomes a single space, like the header defaults.
            string hm = "";
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == '\x0')
                {
                    break;
                }
                else
                {
                    hm += c[i].ToString();
                }
            }
            if (hm == "")
                hm = " ";
            return hm;
        }
				
		#endregion protected helper functions

		#region Measurement
		/// <summary>
		/// Represents the format of measurement.
		/// </summary>
		public enum SaveFormat
		{
			/// <summary>
			/// Load and both Save overloads switch on these values. A value without a case in one
			/// of those switches does nothing there.
			/// </summary>
			MWF,
			Text,
			CSV,
			Excel,
			TDM,
			XML,
			Famos,
			MWF4,
            EasyView,
			MWFMultichannel
		}
		#endregion Measurement
	}
}
