using System;
using System.Collections.Generic;

namespace Hydrocom6.Intern.Instrument
{
	/// <summary>
	/// Class to read out the online records of an instrument.
	/// </summary>
	internal class OnlineReading
	{
		#region member
		long averageCount;
		float[] averageSum;
		long averageMax;
		int max23;
		private bool isReading = true;
		private ulong recordsCount = 0;
		private string errorMessage = "";
		private ulong recordsDeleted = 0;
		private double time = 0;
		private OnlineParameter oParameter;
		private float[] buffer;
		private int[] calcIndeces;
		private float[] currentValues;
		private float[] smoothingSum;
		private short[] valueStatebuffer;
		private CHTMath math;
		private bool isSaving;
		Hydrocom6.Data.Channel calculatedChannel;
		/// <summary>
		/// Event for an finished save of a measurement.
		/// </summary>
		internal event EventHandler OnMeasurementSaved;
		private int threadSleeper;
		#endregion

		#region properties

		public string ErrorMessage
		{
			get { return errorMessage; }
			set { errorMessage = value; }
		}
		/// <summary>
		/// Array of the last measured values.
		/// </summary>
		public float[] CurrentValues
		{
			get { return currentValues; }
		}

		public float[] CurrentMinValues;
		public float[] CurrentMaxValues;
		/// <summary>
		/// Indicates that online reading should go.
		/// </summary>
		public bool IsReading
		{
			get { return isReading; }
			set
			{
				this.isReading = value;
				if (!isReading)
				{
					// Stopping from outside writes the points still held in memory.
					if (oParameter.Measurement.Channels[0].Measurepoints.Count > 0) SaveMeasurement(true);
				}
			}
		}
		/// <summary>
		/// Indicates, that the measurement values are saved
		/// </summary>
		public bool IsSaving
		{
			get { return isSaving; }
			set { isSaving = value; }
		}

		/// <summary>
		/// Number of the read records
		/// </summary>
		public ulong RecordsCount
		{
			get { return recordsCount; }
		}

		/// <summary>
		/// Time of the last record in ms
		/// </summary>
		public double Time
		{
			get { return time; }
		}
		#endregion

		#region konstructor

		/// <summary>
		/// Constructor, needs the online parameter of the instrument
		/// </summary>
		/// <param name="oParameter">Onlineparameter of an instrument</param>
		internal OnlineReading(OnlineParameter oParameter)
		{
			List<string> calculatechannels = new List<string>();
			this.oParameter = oParameter;
			buffer = new float[oParameter.Measurement.Channels.Count];
			int realCount = 0;
			int calculated = 0;
			foreach (Hydrocom6.Data.Channel ch in oParameter.Measurement.Channels)
			{
				if (!ch.IsCalculated)
					realCount++;
				else
				{
					if (math == null)
					{
						math = new CHTMath();
						math.DefineDataRecord(oParameter.Measurement.ChannelsDescr);
					}
					;
					calculated++;
					calculatechannels.Add(ch.Formula);
				}
			}
			calcIndeces = new int[calculated];
			// Buffer holds only measured channels. Calculated channels are addressed at
			// buffer.Length + k, so they must follow all measured channels in Channels.
			buffer = new float[realCount];
			currentValues = new float[realCount + calculated];
			CurrentMaxValues = new float[realCount + calculated];
			CurrentMinValues = new float[realCount + calculated];
			for (int i = 0; i < realCount + calculated; i++)
			{
				// NaN marks "no value yet", so the first record sets both minimum and maximum.
				CurrentMaxValues[i] = float.NaN;
				CurrentMinValues[i] = float.NaN;
			}
			for (int i = 0; i < calculatechannels.Count; i++)
			{
				calcIndeces[i] = math.GenerateCalculation(calculatechannels[i]);
			}
			// Number of records averaged for the display values, about a quarter second of data;
			// Scanrate is in ms. Example: Scanrate 50 gives 0.25 / 0.05 = 5 records; above 500 it
			// rounds to 0 and is raised to 1.
			averageMax = (long)Math.Round(0.25 / (oParameter.Measurement.Scanrate / 1000.0), 0);
			if (averageMax < 1) averageMax = 1;
			averageSum = new float[realCount + calculated];
			averageCount = 0;
			valueStatebuffer = new short[realCount];
			max23 = 500;
			if (oParameter.Measurement != null)
			{
				// Number of consecutive error 23 results tolerated before reading stops. Default
				// 500; for Scanrate above 200 it is Scanrate / 2, e.g. 400 gives 200.
				if (oParameter.Measurement.Scanrate * 5 > 1000)
					max23 = (int)(oParameter.Measurement.Scanrate * 5 / 10);
			}
			// The loop waits half a scan interval per pass, e.g. Scanrate 50 gives 25 ms.
			threadSleeper = (int)Math.Floor(oParameter.Measurement.Scanrate / 2.0);
		}
		#endregion

		#region internal functions

		/// <summary>
		/// Function to get out the online values. This function are running in a thread.
		/// </summary>
		public void ReadRecords()
		{
			int error = 0;
			time = 0;
			recordsCount = 0;
			errorMessage = "";
			int err23Count = 0;
			float calculatedValue = 0;
			try
			{
				while (isReading)
				{
					error = oParameter.ComLib.GetOnlineRecordWithState(oParameter.DeviceIndex, ref buffer, ref valueStatebuffer);
					if (error == 0)
					{
						// Any successful read clears the error 23 streak, so only consecutive
						// failures count.
						err23Count = 0;
						averageCount++;
						if (oParameter.Isfx)
							time = buffer[oParameter.XAxisIndex];
						else
						{
							// Without an x-axis channel, time comes from the record count, e.g.
							// Scanrate 50 and record 10 give 0.5.
							time = oParameter.Measurement.Scanrate / 1000.0 * recordsCount;
						}
						lock (this)
						{
							for (int i = 0; i < buffer.Length; i++)
							{
								// to write the values in the measurement object only if online display honstructed and there's the right time
								if (!oParameter.OnlyDisplay || oParameter.ShowLinediagram)
								{
									oParameter.Measurement.Channels[i].AddPoint(time, buffer[i]);
								}
								if (float.IsNaN(CurrentMaxValues[i]) || buffer[i] > CurrentMaxValues[i]) CurrentMaxValues[i] = buffer[i];
								if (float.IsNaN(CurrentMinValues[i]) || buffer[i] < CurrentMinValues[i]) CurrentMinValues[i] = buffer[i];
								averageSum[i] += buffer[i];
								if (averageCount >= averageMax)
								{
									currentValues[i] = averageSum[i] / averageMax;
									averageSum[i] = 0;
								}
							}
							for (int calLoop = 0; calLoop < calcIndeces.Length; calLoop++)
							{
								// Relies on calculated channels being listed after the measured ones,
								// in the same order as calcIndeces.
								calculatedChannel = oParameter.Measurement.Channels[buffer.Length + calLoop];
								if (calculatedChannel.UnitMatrix.Typ != SolnoNex.Unit.UnitType.None)
								{
									// Measured values are converted to base units in place for the
									// formula. They were already stored and aggregated above, so this
									// record's points are not affected.
									for (int i = 0; i < buffer.Length; i++)
									{
										buffer[i] = oParameter.Measurement.Channels[i].UnitMatrix.CalculateBaseValue(buffer[i]);
									}
								}
								math.DoCalculation(calcIndeces[calLoop], ref buffer, ref calculatedValue);
								if (calculatedChannel.UnitMatrix.Typ != SolnoNex.Unit.UnitType.None)
								{
									calculatedValue = calculatedChannel.UnitMatrix.CalculateValueFromBase(calculatedValue);
								}

								if (!oParameter.OnlyDisplay || oParameter.ShowLinediagram)
									calculatedChannel.AddPoint(time, calculatedValue);
								averageSum[buffer.Length + calLoop] += calculatedValue;
								if (averageCount >= averageMax)
								{
									currentValues[buffer.Length + calLoop] = averageSum[buffer.Length + calLoop] / averageMax;
									averageSum[buffer.Length + calLoop] = 0;
								}
							}
						}
						// Reset only after both loops, because measured and calculated channels
						// test the same counter.
						if (averageCount >= averageMax) averageCount = 0;
						recordsCount++;
						// Every BufferLength records the points are written to file and cleared,
						// which keeps memory bounded during long runs.
						if (recordsCount % oParameter.BufferLength == 0)
						{
							isSaving = true;
							SaveMeasurement(true);
							recordsDeleted += oParameter.BufferLength;
							if (OnMeasurementSaved != null) OnMeasurementSaved(this, new EventArgs());
						}
						if (General.Mainoptions.UseEventprotocol) HTTracer.Writeln("GetOnlineRecord : " + recordsCount.ToString());
					}
					else
					{
						errorMessage = error.ToString("X");
						if (errorMessage == "E0000023")
						{
							err23Count++;
							HTErrorHandler.Writeln("GetOnlineRecord Error 23 : " + err23Count.ToString());
							System.Threading.Thread.Sleep(10);
							if (err23Count >= max23)
							{
								// If only the last record is missing, count it so the end check
								// below stops and saves.
								if (recordsCount == (oParameter.NoRecords - 1))
								{
									recordsCount++;
								}
								else
								{
									if (General.Mainoptions.UseEventprotocol) HTTracer.Writeln("GetOnlineRecord : " + errorMessage + " max23");
									err23Count = 0;
									isReading = false;
									throw new Exception(CHTComLib.ErrorCodeToString(error));
								}
							}
							else errorMessage = "";
						}
						else
						{
							// Any other error stops reading at once; points are saved but not
							// cleared.
							HTErrorHandler.Writeln("GetOnlineRecord OtherError : " + errorMessage);
							isReading = false;
							SaveMeasurement(false);
							if (General.Mainoptions.UseEventprotocol) HTTracer.Writeln("GetOnlineRecord : " + errorMessage);
						}
					}
					System.Threading.Thread.Sleep(0);
					// NoRecords 0 means no record limit.
					if ((recordsCount >= oParameter.NoRecords) && (oParameter.NoRecords != 0))
					{
						errorMessage = "";
						isReading = false;
						isSaving = true;
						SaveMeasurement(false);
					}
					System.Threading.Thread.Sleep(threadSleeper);
				}
			}
			catch (Exception fx)
			{
				isReading = false;
				HTErrorHandler.Show(fx);
			}
		}
		/// <summary>
		/// Saves the points to a file
		/// </summary>
		private void SaveMeasurement(bool deleteValues)
		{
			// The stop from outside (IsReading) saves on its own thread, so a save takes the lock that
			// ReadRecords holds while it adds a record: no two saves at once, and none of half a record.
			lock (this)
			{
				// In case of the function is used in a pure online display, return
				// No saving of reading is necessary.
				if (oParameter.OnlyDisplay) return;

				HTErrorHandler.Writeln("SaveMeasurment : Start");
				isSaving = true;
				// The first save creates the file and later saves append to it.
				if (!System.IO.File.Exists(oParameter.Measurement.Folder))
				{
					// The value of the scanrate will be changed to ms
					double scanrate = oParameter.Measurement.Scanrate;
					double xScaleMax = oParameter.Measurement.XScaleMax;
					// The scanrate is set now in ms
					oParameter.Measurement.Scanrate *= 1000;
					// The XScale max is set to a high value to avoid problems.
					oParameter.Measurement.XScaleMax = 999999999999;
					oParameter.Measurement.NoRecords = oParameter.NoRecords;

					oParameter.Measurement.IsOriginal = true;

					// time axis
					if (oParameter.Isfx)
					{
						Hydrocom6.Data.Channel chT = oParameter.Measurement.CreateTimeChannel();
						foreach (Hydrocom6.Data.Channel ch in oParameter.Measurement.Channels)
							chT.Swap(ch, 1);
					}

					bool resultSave = oParameter.Measurement.Save(oParameter.Measurement.Folder, Hydrocom6.Data.Measurement.SaveFormat.MWFMultichannel, true);

					if (resultSave)
					{
						oParameter.Measurement.Scanrate = scanrate;
						oParameter.Measurement.XScaleMax = xScaleMax;
						if (deleteValues)
						{
							foreach (Hydrocom6.Data.Channel ch in oParameter.Measurement.Channels)
								ch.Measurepoints.Clear();
						}
					}
					else
					{
						// A failed write ends the reading loop.
						errorMessage = "Error by creating \r\n" + oParameter.Measurement.Folder;
						isReading = false;
					}
				}
				else
				{
					// time axis
					if (oParameter.Isfx)
					{
						Hydrocom6.Data.Channel chT = oParameter.Measurement.CreateTimeChannel();
						foreach (Hydrocom6.Data.Channel ch in oParameter.Measurement.Channels)
							chT.Swap(ch, 1);
					}

					bool resultSave = oParameter.Measurement.AppendMWF(oParameter.Measurement.Folder);

					if (resultSave)
					{
						if (deleteValues)
						{
							foreach (Hydrocom6.Data.Channel ch in oParameter.Measurement.Channels)
								ch.Measurepoints.Clear();
						}
					}
					else
					{
						errorMessage = "Error by appending \r\n" + oParameter.Measurement.Folder;
						isReading = false;
					}
				}
				isSaving = false;

				HTErrorHandler.Writeln("SaveMeasurment : Stop");
			}
		}
		#endregion
	}
}
