/*
 * Talks to one device over a USB-to-CAN adapter. Connect opens the first adapter found and waits
 * up to about twenty seconds. During that wait, received frames drive a request-and-answer chain
 * that learns the node ID, checks identity values and reads serial number, history count and
 * timing values, and the outcome is returned as an eDetectError. Once AllowReceiving is set, a
 * timer polls flow and history count, OnCanReceive routes periodic frames into the shared
 * PatrickEventArgs and raises OnSentData, and frames on the answer identifier go to CheckHistorie.
 * ReadMemory starts a segmented history upload that CheckHistorie continues frame by frame,
 * raising OnSentHistoryData for each record and OnEndReadingMemory at the end. The adapter
 * callbacks and System.Timers handlers all read and write the same fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using CanCSharp;
using CanCSharp.Usb2CanCSharp;
using Timer = System.Timers.Timer;

using Busframes;
using HTClassification;
using SylaRix;
using ElroVio;

namespace Hydrocom6.Intern.Instrument
{
	/// <summary>
	/// Holds one adapter session at a time: deviceNumber, the node-derived identifiers and the
	/// timers are fields that each Connect overwrites.
	/// </summary>
	public class PatrickCANDevice
	{
		public delegate void PatrickErrorHandler(int error);
		public delegate void PatrickEventHandler(object sender, PatrickEventArgs e);
		public delegate void PatrickSentFlow(short flow);

		/// <summary>
		/// Filled from the four data bytes of the serial-number answer during detection, and zero
		/// until then.
		/// </summary>
		private int patrickSerialNo = 0;

		private Baudrate baudrate = Baudrate.CAN_BAUDRATE_250K;

		private uint firmwareVersion;
		private bool allowReceiving = false;

		/// <summary>
		/// Record count reported by the device. Detection sets it, and so does each polled count
		/// answer in CheckHistorie; ReadMemory copies it into historyDataCounter when its sends
		/// succeed.
		/// </summary>
		private int noHistoryData = 0;

		public enum eDetectError :int { USBToCAN = 0, NoPatrick, None, DeviceType, Vendor, Productcode }

		/// <summary>
		/// Identifiers computed by CreateIDs from the node ID, and zero until detection has found
		/// it.
		/// </summary>
		private int requestID;
		private int answerID;
		private int pod1ID;
		private int pod2ID;
		private int pod3ID;
		private int pod4ID;

		/// <summary>
		/// Last standard-ID frame with data handed over by OnCanReceive; DetectDeviceInfo and
		/// ReceivePDO take it as a parameter that shadows this field.
		/// </summary>
		private CANFrame canFrame;

		/// <summary>
		/// Single event-args instance made in the constructor. Every OnSentData passes this same
		/// object, and later frames keep updating it in place; FlowRegulation reads its
		/// measure-mode flags.
		/// </summary>
		private PatrickEventArgs e;

		/// <summary>
		/// Device timing values read during detection and written back by the SampleTime and
		/// DelayTime setters; oldSampleTime and oldDelayTime keep the pair to restore when flow
		/// regulation ends in auto mode.
		/// </summary>
		private int sampleTime;
		private int delayTime;
		private int oldSampleTime;
		private int oldDelayTime;

		#region Detect variables
		private bool isDetected = false;
		/// <summary>
		/// -1 means the node ID is not known yet; DetectDeviceInfo takes it from the first frame
		/// whose hex ID starts with 7.
		/// </summary>
		private int nodeIDDec = -1;
		private uint deviceNumber = 0;
		/// <summary>
		/// Value Connect returns; DetectDeviceInfo moves it to None, or to the first identity check
		/// that failed.
		/// </summary>
		private eDetectError dectectError = eDetectError.USBToCAN;
		
		/// <summary>
		/// Counts one-second connect timer ticks; detection gives up at 20.
		/// </summary>
		private int detectLoop = 0;
		/// <summary>
		/// While true, received frames go to DetectDeviceInfo instead of ReceivePDO.
		/// </summary>
		private bool doDetect = false;
		#endregion

		/// <summary>
		/// Counts periodic frames since the last OnSentData; see ReceivePDO.
		/// </summary>
		private int receiveState = 0;
		/// <summary>
		/// Four-byte scratch buffer. Several answer handlers replace it with a new array, and the
		/// pod3 operating-seconds decode reuses it in place.
		/// </summary>
		private byte[] rData = new byte[4];
		private string flags = "";
		/// <summary>
		/// bFlags[0] is the most significant bit of the byte last given to TranslateFlags, and
		/// bFlags[7] is the least.
		/// </summary>
		private bool[] bFlags = new bool[8];
		private Timer sampleTimer = null;
		private Timer delayTimer = null;
		private Timer connectTimer = null;
		private Timer receiveTimer = null;

		/// <summary>
		/// Gates OnSentFlow only; the flow value itself is stored on every flow answer.
		/// </summary>
		private bool getFlowValues;

		//HistoryData
        private byte[] historyData;
		/// <summary>
		/// True from the first upload answer until the run ends or a send fails; while it is true,
		/// periodic frames are not decoded.
		/// </summary>
		private bool readHistoryData = false;
		/// <summary>
		/// Write offset into historyData, advanced by 7 per segment and reset to 0 when a record
		/// ends.
		/// </summary>
		private int historyBlockCounter = 0;
		/// <summary>
		/// Records still allowed in the current upload run; see CheckHistorie.
		/// </summary>
		private int historyDataCounter = 0;

		private int revisionNumber;

		/// <summary>
		/// Cleared on each identity answer during detection and set when the firmware-string answer
		/// is parsed.
		/// </summary>
		private bool isGostNas = false;
		private string firmwareVersionPatrick;

		public event PatrickEventHandler OnSentData;
		public event PatrickErrorHandler OnError;
		public event EventHandler OnEndReadingMemory;
		public event PatrickEventHandler OnSentHistoryData;
		public event EventHandler OnDeleteHistoryComplete;
		public event PatrickSentFlow OnSentFlow;

		public bool IsGostNas
		{
			get { return isGostNas; }
			set { if (isGostNas != value) isGostNas = value; }
		}

		public string FirmwareVersionPatrick
		{
			get { return firmwareVersionPatrick; }
			set { if (firmwareVersionPatrick != value) firmwareVersionPatrick = value; }
		}

		public int RevisionNumber
		{
			get { return revisionNumber; }
			set { revisionNumber = value; }
		}

		/// <summary>
		/// Changing this reconfigures polling and measurement. Enabling sets getFlowValues and
		/// leaves receiveTimer at 2000 ms, because the later assignment overrides the 1000 ms one;
		/// disabling returns it to 5000 ms. It uses receiveTimer, so AllowReceiving must have been
		/// set true first. The measure-mode flags it checks are those from the last decoded pod3
		/// frame.
		/// </summary>
		public bool FlowRegulation
		{
			get { return flowRegulation; }
			set
			{
				if (value != flowRegulation)
				{
					flowRegulation = value;

					if (flowRegulation)
					{
						getFlowValues = true;
						receiveTimer.Interval = 1000;
					}
					else
					{
						receiveTimer.Interval = 5000;
						getFlowValues = false;
					}

					if (flowRegulation)
					{
						// In auto mode the device's own timing is saved and then overridden to 5
						// and 5 through the setters, each of which sends a write frame; disabling
						// restores the saved pair the same way.
						if (e.PatrickData.MeasureAuto)
						{
							oldSampleTime = sampleTime;
							oldDelayTime = delayTime;
							SampleTime = 5;
							DelayTime = 5;
						}

						// In manual mode measurement is cycled from here. StartMeasurement runs
						// now; after 5 s measurementTimer_Elapsed stops it and starts the delay
						// timer; after another 5 s holdTimer_Elapsed starts it again, and so on
						// until regulation is disabled.
						if (e.PatrickData.MeasureManual)
						{
							sampleTimer = new Timer(5000);
							delayTimer = new Timer(5000);
							sampleTimer.Elapsed += new ElapsedEventHandler(measurementTimer_Elapsed);
							delayTimer.Elapsed += new ElapsedEventHandler(holdTimer_Elapsed);
							sampleTimer.Start();
							StartMeasurement();
						}

						getFlowValues = true;
						receiveTimer.Interval = 2000;
					}
					else
					{
						getFlowValues = false;
						receiveTimer.Interval = 5000;

						if (e.PatrickData.MeasureAuto)
						{
							SampleTime = oldSampleTime;
							DelayTime = oldDelayTime;
						}

						if (e.PatrickData.MeasureManual)
						{
							// The null checks cover turning regulation off when manual mode was
							// not active at the time it was turned on, so no timers were made.
							if (sampleTimer != null) sampleTimer.Stop();
							if (delayTimer != null) delayTimer.Stop();
							StopMeasurement();
							sampleTimer = null;
							delayTimer = null;
						}
					}
				}
			}
		}

		private bool flowRegulation;

		/// <summary>
		/// The setter sends nothing if the value is unchanged. Otherwise it stores the value and
		/// writes it to the device as four bytes in positions 4–7, after the identifying bytes
		/// 0x30, 0x20, 0x02 that detection also reads. A negative send result throws after the
		/// field is already updated.
		/// </summary>
		public int DelayTime
		{
			get { return delayTime; }
			set
			{
				if (value != delayTime)
				{
					delayTime = value;
					byte[] data = new byte[8];
					CANFrame cf = new CANFrame(requestID, data);

					cf.Data[0] = 0x23;
					cf.Data[1] = 0x30;
					cf.Data[2] = 0x20;
					cf.Data[3] = 0x02;

					// BitConverter yields host byte order; for example, 5 becomes 05 00 00 00 on a
					// little-endian host.
					data = BitConverter.GetBytes(delayTime);
					data.CopyTo(cf.Data, 4);
					HTErrorHandler.Writeln("DelayTime " + FrameToString(cf));
					int result =Usb2Can.SendCanFrames(deviceNumber, cf);
					if (result < 0) throw new Exception("Send frames error : " + result);
				}
			}
		}

		/// <summary>
		/// Same write as DelayTime, with final identifying byte 0x01, matching the sample-time read
		/// in DetectDeviceInfo.
		/// </summary>
		public int SampleTime
		{
			get { return sampleTime; }
			set
			{
				if (value != sampleTime)
				{
					sampleTime = value;
					byte[] data = new byte[8];
					CANFrame cf = new CANFrame(requestID, data);

					cf.Data[0] = 0x23;
					cf.Data[1] = 0x30;
					cf.Data[2] = 0x20;
					cf.Data[3] = 0x01;

					data = BitConverter.GetBytes(sampleTime);
					data.CopyTo(cf.Data, 4);
					HTErrorHandler.Writeln("SampleTime " + FrameToString(cf));
					int result =Usb2Can.SendCanFrames(deviceNumber, cf); 
					if (result < 0) throw new Exception("Send frames error : " + result);
				}
			}
		}

		public bool IsDetected
		{
			get { return isDetected; }
			set { isDetected = value; }
		}

		public int NoHistoryData
		{
			get { return noHistoryData; }
			set { noHistoryData = value; }
		}

		public uint FirmwareVersion
		{
			get { return firmwareVersion; }
			set { firmwareVersion = value; }
		}

		/// <summary>
		/// True sends a two-byte frame on identifier 0 with first byte 1, and creates a fresh 5000
		/// ms receiveTimer that polls the device. False sends the same kind of frame with first
		/// byte 0x51, then stops and closes the timer. Send results are not checked here, and
		/// exceptions are only logged.
		/// </summary>
		public bool AllowReceiving
		{
			get { return allowReceiving; }
			set
			{
				allowReceiving = value;
				try
				{
					if (allowReceiving)
					{
						byte[] data = new byte[2];
						CANFrame cf = new CANFrame(0, data);
						cf.Data[0] = 1;
						Usb2Can.SendCanFrames(deviceNumber, cf);

						receiveTimer = new Timer(5000);
						receiveTimer.Elapsed += new ElapsedEventHandler(receiveTimer_Elapsed);
						receiveTimer.Start();
					}
					else
					{
						byte[] data = new byte[2];
						CANFrame cf = new CANFrame(0, data);
						cf.Data[0] = 0x51;
						Usb2Can.SendCanFrames(deviceNumber, cf);
						receiveTimer.Stop();
						receiveTimer.Close();
					}
				}
				catch (Exception ex)
				{
					HTErrorHandler.Writeln(ex);
				}
			}
		}

		public int PatrickSerialNo
		{
			get { return patrickSerialNo; }
			set { patrickSerialNo = value; }
		}

		public Baudrate Baudrate
		{
			get { return baudrate; }
			set { baudrate = value; }
		}

		/// <summary>
		/// Only stores the baud rate and builds the shared event-args; no hardware is touched until
		/// Connect.
		/// </summary>
		public PatrickCANDevice(Baudrate bd)
		{
			baudrate = bd;
			Hydrocom6.Data.PatrickData pd = new Hydrocom6.Data.PatrickData();
			e = new PatrickEventArgs(pd);
			firmwareVersionPatrick = "";
		}

		/// <summary>
		/// Sends the delete command. Completion is reported later, when CheckHistorie sees the
		/// matching answer and raises OnDeleteHistoryComplete. A non-zero send result raises
		/// OnError and stops receiveTimer, so AllowReceiving must already have created that timer.
		/// </summary>
		public void DeleteHistory()
		{
			byte[] data = new byte[8];
			data[0] = 0x2B;
			data[1] = 0;
			data[2] = 0x21;
			data[3] = 4;
			data[4] = 1;
			CANFrame cf = new CANFrame(requestID, data);
			HTErrorHandler.Writeln("CAN DeleteHistory " + FrameToString(cf));
			int err =Usb2Can.SendCanFrames(deviceNumber, cf);
			if (err != 0)
			{
				if (OnError != null) OnError(err);
				receiveTimer.Stop();
				receiveTimer.Close();
			}
		}

		/// <summary>
		/// Blocks the caller until detection ends. It opens the first adapter found, starts a
		/// one-second connectTimer and spins while that timer is enabled. The loop ends when
		/// OnCanReceive stops the timer after DetectDeviceInfo returns false, or after 20 ticks
		/// (about 20 s). Any result other than None resets and closes the adapter, and exceptions
		/// map to USBToCAN.
		/// </summary>
		public eDetectError Connect()
		{
			try
			{
				isDetected = false;

				uint[] devices;

				// Stays USBToCAN if no adapter is found or opening fails, so those early returns
				// report it.
				dectectError = eDetectError.USBToCAN;

				Usb2Can.FindUsbDevices(out devices);
				if (devices.Length < 1)
				{
					HTErrorHandler.Writeln("Connect Patrick : DeviceList empty");
					return dectectError;
				}
				HTErrorHandler.Writeln("Connect Patrick (DeviceList) : " + devices.Length);
				// Only the first adapter in the list is used.
				deviceNumber = devices[0];

				if (Usb2Can.OpenUsbDevice(deviceNumber, baudrate, OnCanReceive, OnCanError) != ErrorCode.ERROR_NONE)
				{
					HTErrorHandler.Writeln("Connect Patrick : OpenUSBDevice Error");
					return dectectError;
				}
				HTErrorHandler.Writeln("Connect Patrick (OpenUSBDevice) : No Error");

				detectLoop = 0;
				nodeIDDec = -1;
				connectTimer = new System.Timers.Timer(1000);
				connectTimer.Elapsed += new ElapsedEventHandler(connectTimer_Elapsed);
				connectTimer.Start();

				// Set before doDetect so detection starts from NoPatrick; if nothing usable
				// answers during the 20 ticks, that is the result.
				dectectError = eDetectError.NoPatrick;
				doDetect = true;

				// Spins on the calling thread; connectTimer's Elapsed handler and OnCanReceive run
				// on other threads and are what clear Enabled.
				while (connectTimer.Enabled) { }

				// None is already set when the delay-time answer arrives, so a device that answers
				// that far counts as found even if the revision answer never comes.
				if (dectectError != eDetectError.None)
				{
					Usb2Can.ResetUsbDevice(deviceNumber);
					Usb2Can.CloseUsbDevice(deviceNumber);
				}
				else
				{
					isDetected = true;
				}

				return dectectError;
			}
			catch
			{
				return eDetectError.USBToCAN;
			}
		}

		/// <summary>
		/// Closes the adapter and stops both timers; the flow-regulation timers are not touched
		/// here.
		/// </summary>
		public void Disconnect()
		{
			Usb2Can.ResetUsbDevice(deviceNumber);
			Usb2Can.CloseUsbDevice(deviceNumber);
			
			isDetected = false;
			if (connectTimer != null)
			{
				connectTimer.Stop();
				connectTimer.Close();
			}
			if (receiveTimer != null)
			{
				receiveTimer.Stop();
				receiveTimer.Close();
			}
		}

		/// <summary>
		/// Starts a history upload in two steps: a write command on the history index, then, after
		/// a blocking one-second sleep, an upload request whose answer CheckHistorie handles. On
		/// success the counters are reset, so the run can upload up to noHistoryData records. A
		/// failed send raises OnError and stops receiveTimer.
		/// </summary>
		public void ReadMemory()
		{
			byte[] data = new byte[8];
			data[0] = 0x23;
			data[1] = 0x00;
			data[2] = 0x21;
			data[3] = 0x03;
			CANFrame cf = new CANFrame(requestID, data);
			int err = Usb2Can.SendCanFrames(deviceNumber, cf);
			if (err != 0)
			{
				if (OnError != null) OnError(err);
				receiveTimer.Stop();
				receiveTimer.Close();
			}
			else
			{
				System.Threading.Thread.Sleep(1000);
				data = new byte[8];
				data[0] = 0x40;
				data[1] = 0x01;
				data[2] = 0x21;
				cf = new CANFrame(requestID, data);
				err = Usb2Can.SendCanFrames(deviceNumber, cf);
				if (err != 0)
				{
					if (OnError != null) OnError(err);
					receiveTimer.Stop();
					receiveTimer.Close();
				}
				else
				{
					historyBlockCounter = 0;
					historyDataCounter = noHistoryData;
				}
			}
		}

		/// <summary>
		/// Returns only the decimal text of the code.
		/// </summary>
		public string TranslateCANError(int errorCode)
		{
			return errorCode.ToString();
		}

		/// <summary>
		/// Sends the flow request that the receive timer also polls; the answer arrives in
		/// CheckHistorie. A negative result throws.
		/// </summary>
		public void SentFlowRateRequest()
		{
			byte[] data = new byte[8];
			CANFrame cf = new CANFrame(requestID, data);

			data[0] = 0x40;
			data[1] = 0x05;
			data[2] = 0x20;
			data[3] = 0x00;

			int result =Usb2Can.SendCanFrames(deviceNumber, cf);
			if (result < 0) throw new Exception("Send frames error : " + result);
		}

		/// <summary>
		/// Writes a command value of 1 in byte 4 (StopMeasurement uses 2) under the same
		/// identifying bytes. Failures are shown through HTErrorHandler.Show instead of
		/// propagating, and this also runs from the manual-mode timer handlers.
		/// </summary>
		public void StartMeasurement()
		{
			try
			{
				byte[] data = new byte[8];
				CANFrame cf = new CANFrame(requestID, data);

				cf.Data[0] = 0x2F;
				cf.Data[1] = 0x20;
				cf.Data[2] = 0x20;
				cf.Data[3] = 0x00;
				cf.Data[4] = 0x01;

				int result =Usb2Can.SendCanFrames(deviceNumber, cf);
				if (result < 0) throw new Exception("Send frames error : " + result);
			}
			catch (Exception ex)
			{
				HTErrorHandler.Show(ex);
			}
		}

		public void StopMeasurement()
		{
			try
			{
				byte[] data = new byte[8];
				CANFrame cf = new CANFrame(requestID, data);

				cf.Data[0] = 0x2F;
				cf.Data[1] = 0x20;
				cf.Data[2] = 0x20;
				cf.Data[3] = 0x00;
				cf.Data[4] = 0x02;

				int result =Usb2Can.SendCanFrames(deviceNumber, cf);
                HTErrorHandler.Writeln("StopMeasurement : " + cf.ToString());

                if (result < 0) throw new Exception("Send frames error : " + result);
			}
			catch (Exception ex)
			{
				HTErrorHandler.Show(ex);
			}
		}

		/// <summary>
		/// Same flow request as the poll, but here a failure raises OnError without stopping
		/// receiveTimer.
		/// </summary>
		public void GetFlowIndex()
		{
			byte[] data = new byte[8];
			CANFrame cf = new CANFrame(requestID, data);

			cf.Data[0] = 0x40;
			cf.Data[1] = 0x05;
			cf.Data[2] = 0x20;
			cf.Data[3] = 0x00;
			int err = Usb2Can.SendCanFrames(deviceNumber, cf);
			if (err != 0)
			{
				if (OnError != null) OnError(err);
			}
		}

		/// <summary>
		/// Marks the end of the 5 s pause in manual flow regulation and restarts measurement and
		/// the sample timer. Each handler stops its own auto-resetting timer first, so the two
		/// timers alternate rather than both running.
		/// </summary>
		private void holdTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			delayTimer.Stop();
			StartMeasurement();
			sampleTimer.Start();
		}

		/// <summary>
		/// Marks the end of the 5 s measuring phase: stops measurement and hands over to the delay
		/// timer.
		/// </summary>
		private void measurementTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			sampleTimer.Stop();
			StopMeasurement();
			delayTimer.Start();
		}

		/// <summary>
		/// Each tick sends two requests, one for the flow value and one for the history record
		/// count; CheckHistorie picks up both answers. A failure stops and closes the timer and
		/// raises OnError, but the second request is still sent after a failed first one.
		/// </summary>
		private void receiveTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			int result;
			byte[] data = new byte[8];
			CANFrame cf = new CANFrame(requestID, data);
			cf.Data[0] = 0x40;
			cf.Data[1] = 0x05;
			cf.Data[2] = 0x20;
			cf.Data[3] = 0x00;
			result = Usb2Can.SendCanFrames(deviceNumber, cf);
			
			if (result != 0)
			{
				receiveTimer.Stop();
				receiveTimer.Close();
				if (OnError != null) OnError(result);
			}

			data = new byte[8];
			cf = new CANFrame(requestID, data);
			cf.Data[0] = 0x40;
			cf.Data[1] = 0;
			cf.Data[2] = 0x21;
			cf.Data[3] = 2;
			result = Usb2Can.SendCanFrames(deviceNumber, cf);
			if (result != 0)
			{
				receiveTimer.Stop();
				receiveTimer.Close();
				if (OnError != null) OnError(result);
			}
		}

		/// <summary>
		/// On the twentieth tick detection is abandoned. Clearing doDetect sends later frames to
		/// ReceivePDO, and stopping the timer releases Connect's wait.
		/// </summary>
		private void connectTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			detectLoop++;
			HTErrorHandler.Writeln("Connect Timer : " + detectLoop);
			if (detectLoop >= 20)
			{
				doDetect = false;
				connectTimer.Stop();
				connectTimer.Close();
			}
		}

		/// <summary>
		/// Derives every identifier from the node ID by fixed offsets. For node 5 that gives
		/// request 0x605, answer 0x585 and the periodic identifiers 0x185, 0x285, 0x385 and 0x485.
		/// </summary>
		private void CreateIDs()
		{
			requestID = 0x600 + nodeIDDec;
			answerID = 0x580 + nodeIDDec;

			pod1ID = 0x180 + nodeIDDec;
			pod2ID = 0x280 + nodeIDDec;
			pod3ID = 0x380 + nodeIDDec;
			pod4ID = 0x480 + nodeIDDec;

			HTErrorHandler.Writeln("Create IDs (Request) : " + requestID.ToString("X"));
			HTErrorHandler.Writeln("Create IDs (Answer) : " + answerID.ToString("X"));
			HTErrorHandler.Writeln("Create IDs (Pod1) : " + pod1ID.ToString("X"));
			HTErrorHandler.Writeln("Create IDs (Pod2) : " + pod2ID.ToString("X"));
			HTErrorHandler.Writeln("Create IDs (Pod3) : " + pod3ID.ToString("X"));
			HTErrorHandler.Writeln("Create IDs (Pod4) : " + pod4ID.ToString("X"));
		}

		/// <summary>
		/// Adapter receive callback. Extended-ID frames and frames without data are dropped. Others
		/// go to DetectDeviceInfo while doDetect is set, and otherwise to ReceivePDO only if
		/// AllowReceiving is on. When DetectDeviceInfo returns false, stopping connectTimer ends
		/// Connect's wait early.
		/// </summary>
		private void OnCanReceive(uint device, List<CANFrame> canFrames)
		{
			for (int i = 0; i < canFrames.Count; i++)
			{
				HTErrorHandler.Writeln("OnCanReceive : " + FrameToString(canFrames[i]));
				if (!canFrames[i].ExtendedId)
				{
					canFrame = canFrames[i];
					if (canFrame.Dlc > 0)
					{
						if (doDetect)
						{
							doDetect = DetectDeviceInfo(canFrame);
							if (!doDetect)
							{
								connectTimer.Stop();
							}
						}
						else
						{
							if (allowReceiving) ReceivePDO(canFrame);
						}
					}
				}
			}
		}

		/// <summary>
		/// Forwards adapter errors unchanged to OnError subscribers.
		/// </summary>
		private void OnCanError(uint device, int errorCode)
		{
			if (OnError != null) OnError(errorCode);
		}

		/// <summary>
		/// Runs one step of the detection chain per received frame and returns whether detection
		/// should continue. Answers are matched by bytes 1–3, which equal the bytes of the request
		/// they answer. Each accepted answer sends the next request: device type, vendor, product
		/// code, serial number, history count, sample time, delay time, revision, then firmware
		/// text. A rejected identity value only records the error and sends nothing, so the chain
		/// stalls until the connect timer runs out; any exception ends detection with DeviceType.
		/// </summary>
		private bool DetectDeviceInfo(CANFrame canFrame)
		{
			bool result = true;
			byte[] data = new byte[8];
			CANFrame cf = null;
			int evalue = 0;

			try
			{
				// The first frame whose hex ID begins with 7 gives the node ID from its next two
				// hex digits: ID 0x705 gives "705", then "05", so node 5. Frames before that are
				// ignored. An ID shorter than three hex digits makes Substring throw, which the
				// catch turns into DeviceType.
				if (nodeIDDec == -1)
				{
					string nodeID = canFrame.Id.ToString("X");
					if (nodeID.StartsWith("7"))
					{
						nodeIDDec = int.Parse(nodeID.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
						HTErrorHandler.Writeln("NodeID (dec) : " + nodeIDDec);
						CreateIDs();

						cf = new CANFrame(requestID, data);
						HTErrorHandler.Writeln("Send device properties");

						// Device type :
						cf.Data[0] = 0x40;
						cf.Data[1] = 0x00;
						cf.Data[2] = 0x10;
						cf.Data[3] = 0x00;
						evalue = Usb2Can.SendCanFrames(deviceNumber, cf);
						if (evalue < 0) throw new Exception("Send frames error : " + evalue);
					}
					return result;
				}

				// Only answers on the computed answer identifier with first byte 0x43 are
				// examined; anything else returns true and leaves detection running.
				if (canFrame.Id == answerID && canFrame.Data[0] == 0x43)
				{
					// Reset on every such answer, so the firmware text below is always built from
					// an empty string.
					IsGostNas = false;
					firmwareVersionPatrick = "";
					if (canFrame.Data[1] == 0 && canFrame.Data[2] == 0x10 && canFrame.Data[3] == 0)
					{
						if (canFrame.Data[4] == 0x94 && canFrame.Data[5] == 0x01 && canFrame.Data[6] == 0 && canFrame.Data[7] == 0)
						{
							HTErrorHandler.Writeln("DetectDeviceInfo (Device Type)" + FrameToString(canFrame));

							data = new byte[8];
							cf = new CANFrame(requestID, data);
							cf.Data[0] = 0x40;
							cf.Data[1] = 0x18;
							cf.Data[2] = 0x10;
							cf.Data[3] = 0x01;
							evalue = Usb2Can.SendCanFrames(deviceNumber, cf);
							if (evalue < 0) throw new Exception("Send frames error : " + evalue);
						}
						else dectectError = eDetectError.DeviceType;
					}
					

					if (canFrame.Data[1] == 0x18 && canFrame.Data[2] == 0x10 && canFrame.Data[3] == 0x01)
					{
						// Three vendor values are accepted; any other value records Vendor.
						if (canFrame.Data[4] == 0xc0 && canFrame.Data[5] == 0x01 && canFrame.Data[6] == 0 && canFrame.Data[7] == 0 ||
							canFrame.Data[4] == 0x4f && canFrame.Data[5] == 0x03 && canFrame.Data[6] == 0 && canFrame.Data[7] == 0 ||
							canFrame.Data[4] == 0x24 && canFrame.Data[5] == 0x00 && canFrame.Data[6] == 0 && canFrame.Data[7] == 0
							)
						{
							HTErrorHandler.Writeln("DetectDeviceInfo (Vendor)" + FrameToString(canFrame));

							data = new byte[8];
							cf = new CANFrame(requestID, data);
							cf.Data[0] = 0x40;
							cf.Data[1] = 0x18;
							cf.Data[2] = 0x10;
							cf.Data[3] = 0x02;
							evalue = Usb2Can.SendCanFrames(deviceNumber, cf);
							if (evalue < 0) throw new Exception("Send frames error : " + evalue);
						}
						else dectectError = eDetectError.Vendor;
					}

					if (canFrame.Data[1] == 0x18 && canFrame.Data[2] == 0x10 && canFrame.Data[3] == 0x02)
					{
						// Three product codes are accepted; any other value records Productcode.
						if (canFrame.Data[4] == 0x4C && canFrame.Data[5] == 0xC7 && canFrame.Data[6] == 0xD5 && canFrame.Data[7] == 0x12 ||
							canFrame.Data[4] == 0x92 && canFrame.Data[5] == 0xAB && canFrame.Data[6] == 0x34 && canFrame.Data[7] == 0x04 ||
							canFrame.Data[4] == 0x0a && canFrame.Data[5] == 0 && canFrame.Data[6] == 0 && canFrame.Data[7] == 0

							)
						{
							HTErrorHandler.Writeln("DetectDeviceInfo (Product code)" + FrameToString(canFrame));

							data = new byte[8];
							cf = new CANFrame(requestID, data);
							cf.Data[0] = 0x40;
							cf.Data[1] = 0x18;
							cf.Data[2] = 0x10;
							cf.Data[3] = 0x04;
							evalue = Usb2Can.SendCanFrames(deviceNumber, cf);
							if (evalue < 0) throw new Exception("Send frames error : " + evalue);
						}
						else dectectError = eDetectError.Productcode;
					}

					if (canFrame.Data[1] == 0x18 && canFrame.Data[2] == 0x10 && canFrame.Data[3] == 0x04)
					{
						// Serial number read as an Int32 from bytes 4–7 and also stored as text in
						// the shared event data.
						patrickSerialNo = BitConverter.ToInt32(canFrame.Data, 4);
						e.PatrickData.Serialnumber = patrickSerialNo.ToString();
						HTErrorHandler.Writeln("DetectDeviceInfo (Serial no)" + FrameToString(canFrame) + " '" + patrickSerialNo + "'");
						data = new byte[8];
						cf = new CANFrame(requestID, data);
						cf.Data[0] = 0x40;
						cf.Data[1] = 0x00;
						cf.Data[2] = 0x21;
						cf.Data[3] = 0x02;

						evalue = Usb2Can.SendCanFrames(deviceNumber, cf);
						if (evalue < 0) throw new Exception("Send frames error : " + evalue);
					}

					if (canFrame.Data[1] == 0 && canFrame.Data[2] == 0x21 && canFrame.Data[3] == 0x02)
					{
						rData = new byte[4];
						Array.Copy(canFrame.Data, 4, rData, 0, 4);
						noHistoryData = BitConverter.ToInt32(rData, 0);
						HTErrorHandler.Writeln("DetectDeviceInfo (No history data)" + FrameToString(canFrame) + " '" + noHistoryData + "'");
						data = new byte[8];
						cf = new CANFrame(requestID, data);
						cf.Data[0] = 0x40;
						cf.Data[1] = 0x30;
						cf.Data[2] = 0x20;
						cf.Data[3] = 0x01;
						evalue = Usb2Can.SendCanFrames(deviceNumber, cf);
						if (evalue < 0) throw new Exception("Send frames error : " + evalue);
					}

					// Stored straight into the field rather than through SampleTime, so the value
					// is not written back to the device.
					if (canFrame.Data[1] == 0x30 && canFrame.Data[2] == 0x20 && canFrame.Data[3] == 0x01)
					{
						rData = new byte[4];
						Array.Copy(canFrame.Data, 4, rData, 0, 4);
						sampleTime = BitConverter.ToInt32(rData, 0);
						HTErrorHandler.Writeln("DetectDeviceInfo (measure time)" + FrameToString(canFrame) + " '" + sampleTime + "'");
						data = new byte[8];
						cf = new CANFrame(requestID, data);
						cf.Data[0] = 0x40;
						cf.Data[1] = 0x30;
						cf.Data[2] = 0x20;
						cf.Data[3] = 0x02;
						evalue = Usb2Can.SendCanFrames(deviceNumber, cf);
						if (evalue < 0) throw new Exception("Send frames error : " + evalue);
					}

					// The delay-time answer is what marks detection successful; like the sample
					// time, it bypasses the setter.
					if (canFrame.Data[1] == 0x30 && canFrame.Data[2] == 0x20 && canFrame.Data[3] == 0x02)
					{
						dectectError = eDetectError.None;
						rData = new byte[4];
						Array.Copy(canFrame.Data, 4, rData, 0, 4);
						delayTime = BitConverter.ToInt32(rData, 0);
						HTErrorHandler.Writeln("DetectDeviceInfo (Pause time)" + FrameToString(canFrame) + " '" + delayTime + "'");
						data = new byte[8];
						cf = new CANFrame(requestID, data);
						cf.Data[0] = 0x40;
						cf.Data[1] = 0x18;
						cf.Data[2] = 0x10;
						cf.Data[3] = 0x03;
						evalue = Usb2Can.SendCanFrames(deviceNumber, cf);
						if (evalue < 0) throw new Exception("Send frames error : " + evalue);
					}

					// The revision answer returns false, which ends detection in OnCanReceive, and
					// sends the firmware-string request; the 50 ms sleep happens inside the
					// receive callback.
					if (canFrame.Data[1] == 0x18 && canFrame.Data[2] == 0x10 && canFrame.Data[3] == 0x03)
					{
						result = false;
						dectectError = eDetectError.None;
						rData = new byte[4];
						Array.Copy(canFrame.Data, 4, rData, 0, 4);
						revisionNumber = BitConverter.ToInt32(rData, 0);
						HTErrorHandler.Writeln("DetectDeviceInfo (Revision number)" + FrameToString(canFrame) + " '" + revisionNumber + "'");

						data = new byte[8];
						cf = new CANFrame(requestID, data);
						cf.Data[0] = 0x40;
						cf.Data[1] = 0x0a;
						cf.Data[2] = 0x10;
						cf.Data[3] = 0x00;
						evalue = Usb2Can.SendCanFrames(deviceNumber, cf);
						if (evalue < 0) throw new Exception("Send frames error : " + evalue);
						Thread.Sleep(50);
					}

					// Builds the text from byte 7 down to byte 4: for 'A', 'B', 'C', 'D' in
					// positions 4–7, the string becomes "DCBA".
					if (canFrame.Data[1] == 0x0A && canFrame.Data[2] == 0x10 && canFrame.Data[3] == 0x00)
					{
						rData = new byte[4];
						Array.Copy(canFrame.Data, 4, rData, 0, 4);
						for (int i = rData.Length; i > 0; i--)
						{
							firmwareVersionPatrick += Convert.ToChar(rData[i - 1]).ToString();
						}

						IsGostNas = true;
						HTErrorHandler.Writeln("DetectDeviceInfo (Patrick firmware)" + FrameToString(canFrame) + " '" + firmwareVersionPatrick + "'");

					}
				}
				return result;
			}
			catch (Exception ex)
			{
				HTErrorHandler.Writeln(ex);
				dectectError = eDetectError.DeviceType;
				result = false;
				return result;
			}
		}

		/// <summary>
		/// Decodes the four periodic frames into the shared event data unless a history upload is
		/// running. Any answer-identifier frame goes to CheckHistorie in all cases. OnSentData
		/// fires once three periodic frames of any kind have arrived since the last event: pod1,
		/// pod2, pod3 raises it after pod3 and resets the count, and a pod4 that follows starts the
		/// next count.
		/// </summary>
		private void ReceivePDO(CANFrame canFrame)
		{
			if (!readHistoryData)
			{
				if (canFrame.Id == pod1ID)
				{
					receiveState++;
					e.PatrickData.ISO4 = canFrame.Data[4];
					e.PatrickData.ISO6 = canFrame.Data[5];
					e.PatrickData.ISO14 = canFrame.Data[6];
					e.PatrickData.ISO21 = canFrame.Data[7];
				}

				if (canFrame.Id == pod2ID)
				{
					receiveState++;
					e.PatrickData.SAE4 = canFrame.Data[4];
					e.PatrickData.SAE6 = canFrame.Data[5];
					e.PatrickData.SAE14 = canFrame.Data[6];
					e.PatrickData.SAE21 = canFrame.Data[7];

					// The pod2 values are stored two less than the raw bytes; for example, raw 18
					// becomes 16.
					e.PatrickData.SAE4 = e.PatrickData.SAE4 - 2;
					e.PatrickData.SAE6 = e.PatrickData.SAE6 - 2;
					e.PatrickData.SAE14 = e.PatrickData.SAE14 - 2;
					e.PatrickData.SAE21 = e.PatrickData.SAE21 - 2;
				}

				if (canFrame.Id == pod3ID)
				{
					receiveState++;
					// Bytes 0–3 become the operating seconds in host byte order. Bytes 4–6 are
					// flag bytes decoded by TranslateFlags, and byte 7 is the temperature.
					Array.Copy(canFrame.Data, rData, 4);
					e.PatrickData.OperatingSeconds = BitConverter.ToInt32(rData, 0);
					TranslateFlags(canFrame.Data[4], 4);
					TranslateFlags(canFrame.Data[5], 5);
					TranslateFlags(canFrame.Data[6], 6);
					e.PatrickData.Temperature = canFrame.Data[7];
				}

				if (canFrame.Id == pod4ID)
				{
					receiveState++;
					// Both values are stored one less than the raw byte: byte 5 for GOST, byte 4
					// for NAS.
					e.PatrickData.GOST = canFrame.Data[5];
					e.PatrickData.GOST = e.PatrickData.GOST - 1;
					e.PatrickData.NAS = canFrame.Data[4];
					e.PatrickData.NAS = e.PatrickData.NAS - 1;
				}

				if (receiveState >= 3)
				{
					receiveState = 0;
					if (OnSentData != null) OnSentData(this, e);
				}
			}
			if (canFrame.Id == answerID)
				CheckHistorie(canFrame);
		}

		/// <summary>
		/// Handles every frame on the answer identifier after detection: history count, delete
		/// confirmation, flow value and the segmented history upload. The upload alternates 0x60
		/// and 0x70 requests for 7-byte segments whose first byte is 0x00 or 0x10, and a 0x15
		/// segment carries the last 5 bytes of a record. A 40-byte record therefore takes five full
		/// segments plus the final one; more segments would run past the buffer.
		/// </summary>
		private void CheckHistorie(CANFrame historyFrame)
		{
			HTErrorHandler.Writeln("CheckHistore : " + FrameToString(historyFrame));
            if (historyFrame.Data[1] == 0 && historyFrame.Data[2] == 0x21 && historyFrame.Data[3] == 2)
			{
				rData = new byte[4];
				Array.Copy(historyFrame.Data, 4, rData, 0, 4);
				noHistoryData = BitConverter.ToInt32(rData, 0);
				HTErrorHandler.Writeln("No of history received : " + noHistoryData);
			}

            if (historyFrame.Data[0] == 0x60 && historyFrame.Data[1] == 0 && historyFrame.Data[2] == 0x21 && historyFrame.Data[3] == 4)
			{
				HTErrorHandler.Writeln("Delete history answer" + historyFrame.Data.ToString());
				if (OnDeleteHistoryComplete != null) OnDeleteHistoryComplete(this, new EventArgs());
			}

			// The flow value is the signed 16-bit number in bytes 4–5. It is always stored, but
			// OnSentFlow fires only while getFlowValues is set.
			if (historyFrame.Id == answerID && historyFrame.Data[0] == 0x4B)
			{
				if (historyFrame.Data[1] == 0x05 && historyFrame.Data[2] == 0x20 && historyFrame.Data[3] == 0x00)
				{
					byte[] i4Bytes = new byte[4];
					Array.Copy(historyFrame.Data, 4, i4Bytes, 0, 4);
					Int16 i = BitConverter.ToInt16(i4Bytes, 0);
					e.PatrickData.Flow = i;
					if (getFlowValues) if (OnSentFlow != null) OnSentFlow(i);
				}
			}

            // Answer to an upload request: a new 40-byte buffer is started and the first segment
            // is requested.
            if (historyFrame.Data[0] == 0x41 && historyFrame.Data[1] == 0x01 && historyFrame.Data[2] == 0x21)
			{
				readHistoryData = true;
				historyData = new byte[5 * 8];

				byte[] data = new byte[8];
                data[0] = 0x60;
				data[1] = 0x01;
				data[2] = 0x21;
				CANFrame cf = new CANFrame(requestID, data);
				int err = Usb2Can.SendCanFrames(deviceNumber, cf);
				if (err != 0)
				{
					receiveTimer.Stop();
					receiveTimer.Close();
					if (OnError != null) OnError(err);
					readHistoryData = false;
					return;
				}
			}

			// The segment handling below applies only during an upload.
			if (!readHistoryData)
				return;

			// A segment with first byte 0 is followed by a 0x70 request, and one with 0x10 by a
			// 0x60 request, so each next segment is asked for with the other toggle value.
			if (historyFrame.Data[0] == 0)
			{
				for (int i = 0; i < 7; i++)
				{
					historyData[i + historyBlockCounter] = historyFrame.Data[1 + i];
				}
				historyBlockCounter += 7;

				byte[] data = new byte[8];
                data[0] = 0x70;
				data[1] = 0x01;
				data[2] = 0x21;
				CANFrame cf = new CANFrame(requestID, data);
				int err = Usb2Can.SendCanFrames(deviceNumber, cf);
				if (err != 0)
				{
					receiveTimer.Stop();
					receiveTimer.Close();					
					if (OnError != null) OnError(err);
					readHistoryData = false;
					return;
				}
			}

			if (historyFrame.Data[0] == 0x10)
			{
				for (int i = 0; i < 7; i++)
				{
					historyData[i + historyBlockCounter] = historyFrame.Data[1 + i];
				}
				historyBlockCounter += 7;

				byte[] data = new byte[8];
                data[0] = 0x60;
				data[1] = 0x01;
				data[2] = 0x21;
				CANFrame cf = new CANFrame(requestID, data);
				int err = Usb2Can.SendCanFrames(deviceNumber, cf);
				if (err != 0)
				{
					receiveTimer.Stop();
					receiveTimer.Close();
					if (OnError != null) OnError(err);
					readHistoryData = false;
					return;
				}
			}

			// Final segment: its 5 bytes complete the record.
			if (historyFrame.Data[0] == 0x15)
			{
				for (int i = 0; i < 5; i++)
				{
					historyData[i + historyBlockCounter] = historyFrame.Data[1 + i];
				}

				// With noHistoryData 2, the counter goes 2 to 1 and then 1 to 0 on the first two
				// records; each is raised via OnSentHistoryData and followed by a new upload
				// request. The third completed record takes it to -1, is not raised, and ends the
				// run with OnEndReadingMemory. A count of 0 ends the run on the first record.
				historyDataCounter--;
				historyBlockCounter = 0;

				if (historyDataCounter >= 0)
				{
					Hydrocom6.Data.PatrickHistoryData phd = new Hydrocom6.Data.PatrickHistoryData(historyData);
					if (OnSentHistoryData != null) OnSentHistoryData(this, new PatrickEventArgs(phd));

					byte[] data = new byte[8];
					data[0] = 0x40;
					data[1] = 0x01;
					data[2] = 0x21;
					CANFrame cf = new CANFrame(requestID, data);
					int err = Usb2Can.SendCanFrames(deviceNumber, cf);
					if (err != 0)
					{
						receiveTimer.Stop();
						receiveTimer.Close();
						if (OnError != null) OnError(err);
						readHistoryData = false;
					}
				}
				else
				{
					readHistoryData = false;
					if (OnEndReadingMemory != null) OnEndReadingMemory(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Turns one status byte into the shared state fields; pos is the byte's position in the
		/// pod3 frame. The binary string is padded to 8, so bFlags[0] is the top bit. For 0x06,
		/// "00000110" sets bFlags[5] and bFlags[6], and at pos 4 FlowRate ends High because the
		/// later check overwrites Low.
		/// </summary>
		private void TranslateFlags(byte b, int pos)
		{
			flags = Convert.ToString(b, 2).PadLeft(8, '0');

			for (int i = 0; i < 8; i++)
			{
				bFlags[i] = false;
				if (flags.Substring(i, 1) == "1") bFlags[i] = true;
			}

			// Each group starts from OK, so a cleared bit in this frame resets the state.
			if (pos == 4)
			{
				e.PatrickData.FlowRate = Hydrocom6.Data.PatrickData.ePatrickState.OK;
				e.PatrickData.Concentration = Hydrocom6.Data.PatrickData.ePatrickState.OK;

				if (bFlags[5]) e.PatrickData.FlowRate = Hydrocom6.Data.PatrickData.ePatrickState.Low;
				if (bFlags[6]) e.PatrickData.FlowRate = Hydrocom6.Data.PatrickData.ePatrickState.High;
				if (bFlags[7]) e.PatrickData.Concentration = Hydrocom6.Data.PatrickData.ePatrickState.High;
			}

			if (pos == 5)
			{
				e.PatrickData.MeasureRun = bFlags[7];
				e.PatrickData.MeasureAuto = bFlags[6];
				e.PatrickData.MeasureIO = bFlags[5];
				e.PatrickData.MeasureManual = bFlags[4];
			}

			if (pos == 6)
			{
				e.PatrickData.TempState = Hydrocom6.Data.PatrickData.ePatrickState.OK;
				e.PatrickData.PhotoVoltage = Hydrocom6.Data.PatrickData.ePatrickState.OK;
				e.PatrickData.LaserElectricity = Hydrocom6.Data.PatrickData.ePatrickState.OK;

				if (bFlags[2]) e.PatrickData.TempState = Hydrocom6.Data.PatrickData.ePatrickState.Low;
				if (bFlags[3]) e.PatrickData.TempState = Hydrocom6.Data.PatrickData.ePatrickState.High;
				if (bFlags[4]) e.PatrickData.PhotoVoltage = Hydrocom6.Data.PatrickData.ePatrickState.Low;
				if (bFlags[5]) e.PatrickData.PhotoVoltage = Hydrocom6.Data.PatrickData.ePatrickState.High;
				if (bFlags[6]) e.PatrickData.LaserElectricity = Hydrocom6.Data.PatrickData.ePatrickState.Low;
				if (bFlags[7]) e.PatrickData.LaserElectricity = Hydrocom6.Data.PatrickData.ePatrickState.High;
			}
		}

		/// <summary>
		/// Builds log text: the identifier in hex, then each data byte in hex, except for pod1–pod3
		/// frames, whose bytes are written in decimal (0x10 shows as 16).
		/// </summary>
		private string FrameToString(CANFrame cf)
		{
			string s = "";
			s = cf.Id.ToString("X") + " ";

            
			int l = 0;
			for (int i = l; i < cf.Data.Length; i++)
			{
				if (cf.Id == pod1ID || cf.Id == pod2ID || cf.Id == pod3ID)
					s += cf.Data[i].ToString("") + " ";
				else s += cf.Data[i].ToString("X") + " ";
			}

			return s;
		}
	}
}
