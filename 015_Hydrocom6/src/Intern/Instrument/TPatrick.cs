/*
 * Carries instrument readings to event handlers and keeps a small history, one entry per serial
 * number, in PatrickHistoryWriter.xml under the application data folder. PatrickEventArgs wraps
 * either live PatrickData or a PatrickHistoryData, which it turns into PatrickData with Transform,
 * and marks the result with IsHistory. PatrickHistoryWriter loads the file in its constructor into
 * a list of PatrickHistoryItem entries. Add inserts or updates entries by serial number in memory
 * only, and Save rewrites the whole file from that list. The XML is a PatrickHistory root with one
 * Item element per entry, each holding four attributes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Hydrocom6.Data;
using Hydrocom6.Properties;
using System.Xml;
using System.Text;
using Hydrocom6.Resources;
namespace Hydrocom6.Intern.Instrument
{
	public class PatrickEventArgs : EventArgs
	{
		PatrickData patrickData = null;
		public PatrickData PatrickData
		{
			get {return patrickData;}
			set {patrickData = value;}
		}

		PatrickHistoryData patrickHistoryData = null;
		public PatrickHistoryData PatrickHistoryData
		{
			get {return patrickHistoryData;}
			set {patrickHistoryData = value;}
		}

		bool isHistory = false;
		public bool IsHistory
		{
			get {return isHistory;}
			set {isHistory = value;}
		}
		
		/// <summary>
		/// Marks the passed data as live by setting IsHistory to false on the same object the
		/// caller passed in, so any other holder of pd sees the change.
		/// </summary>
		public PatrickEventArgs(PatrickData pd)
		{
			this.patrickData = pd;
			patrickData.IsHistory = false;
			patrickHistoryData = null;
			isHistory = false;
		}
		/// <summary>
		/// Handlers can always read PatrickData: for history input it is built by Transform from
		/// phd. Both the args flag and the produced data's IsHistory are set to true.
		/// </summary>
		public PatrickEventArgs(PatrickHistoryData phd)
		{
			patrickHistoryData = phd;
			patrickData = patrickHistoryData.Transform();
			patrickData.IsHistory = true;
			isHistory = true;
		}
	}

	internal class PatrickHistoryWriter
	{
		/// <summary>
		/// Raised by Delete whenever the file is absent afterwards, including when it never
		/// existed.
		/// </summary>
		internal event EventHandler OnDeleted;

		List<PatrickHistoryItem> items = null;
		public List<PatrickHistoryItem> Items
		{
			get {return items;}
			set {items = value;}
		}
		/// <summary>
		/// A new writer starts with the entries currently stored on disk. Without the file the list
		/// stays empty.
		/// </summary>
		internal PatrickHistoryWriter()
		{
			items = new List<PatrickHistoryItem>();
			Load();
		}
		/// <summary>
		/// Only the file is removed. Items keep their contents, so a later Save writes them back.
		/// </summary>
		internal void Delete()
		{
			string filename = General.AppDataFolder + "PatrickHistoryWriter.xml";
			if(File.Exists(filename))File.Delete(filename);
			if(!File.Exists(filename))if(OnDeleted != null)
				OnDeleted(this,new EventArgs());
		}

		/// <summary>
		/// Matches on serial number: an existing entry takes the new seconds, time and file name,
		/// otherwise a new entry is appended. If duplicates are already in the list, every match is
		/// updated. Nothing reaches disk until Save.
		/// </summary>
		internal void Add(int serialNo,uint seconds,DateTime saveTime,string filename)
		{
			bool found = false;
			foreach(PatrickHistoryItem phi in items)
			{
				if(phi.SerialNo == serialNo)
				{
					phi.OperatingSeconds = seconds;
					phi.Savetime = saveTime;
					phi.FileName = filename;
					found = true;
				}
			}
			if(!found)
				items.Add(new PatrickHistoryItem(serialNo,seconds,saveTime,filename));
		}

		/// <summary>
		/// Die Datei PatrickHistoryWriter.xml wird aus dem lokalen Anwendungsordner geladen.
		/// </summary>
		internal void Load()
		{
			string filename = General.AppDataFolder + "PatrickHistoryWriter.xml";  
			// A missing file is not an error and leaves the list unchanged.
			if(!System.IO.File.Exists(filename))return;
			try
			{
				XmlReader xr = XmlReader.Create(filename);
				XmlDocument xd = new XmlDocument();
				xd.Load(filename);
				XmlNode xn = xd.ReadNode(xr);
				if(Load(xn))
				{
					xr.Close();
				}
			}
			catch (Exception ex)
			{
				// Read and parse errors are shown to the user rather than thrown, so the
				// constructor still completes.
				HTErrorHandler.Show(ex);
			}
		}
		/// <summary>
		/// Die PatrickHistoryWriter-Liste wird aus dem übergebenen XmlNode geladen
		/// </summary>
		/// <param name="xNode">Der zu ladene XmlNode</param>
		internal bool Load(XmlNode xNode)
		{
			// Entries are appended without clearing items, so loading twice doubles them.
			// Attributes are read by position, so Save must keep the order SerialNo,
			// OperatingSeconds, SaveTime, Filename. A bad value ends the loop with the earlier
			// items already added and returns false.
			try
			{
				foreach(XmlNode xN in xNode.ChildNodes)
				{
					int serialNo = Convert.ToInt32(xN.Attributes[0].Value);
					uint operatingSeconds = Convert.ToUInt32(xN.Attributes[1].Value);
					// Parsed with the current culture, matching the culture-dependent
					// DateTime.ToString used in Save.
					DateTime saveTime = Convert.ToDateTime(xN.Attributes[2].Value);
					string filename = xN.Attributes[3].Value;
					PatrickHistoryItem item = new PatrickHistoryItem(serialNo,operatingSeconds,saveTime,filename);
					items.Add(item);
				}
				return true;
			}
			catch (Exception ex)
			{
				HTErrorHandler.Show(ex);
				return false;
			}
		}

		/// <summary>
		/// Die Datei PatrickHistoryWriter.xml wird im lokalen Anwendungsordner gespeichert.
		/// </summary>
		internal void Save()
		{
			string filename = General.AppDataFolder + "PatrickHistoryWriter.xml";
			// The old file is deleted and then rebuilt completely from items.
			if(System.IO.File.Exists(filename))System.IO.File.Delete(filename);
			XmlTextWriter xw = null;
			try
			{
				xw = new XmlTextWriter(filename, Encoding.UTF32);
				if(Save(xw))
				{
					xw.Close();
				}
			}
			catch (Exception ex)
			{
				if(xw != null)xw.Close();
				HTErrorHandler.Show(ex);
			}
		}
		/// <summary>
		/// Der PatrickHistoryWriter wird im übergebenen XmlTextWriter gespeichert.
		/// </summary>
		/// <param name="xw">Der XmlTextWriter für das Speichern</param>
		internal bool Save(XmlTextWriter xw)
		{
			try
			{
				xw.WriteStartElement("PatrickHistory");//Write Start Element 
				foreach(PatrickHistoryItem phi in items)
				{
					xw.WriteStartElement("Item");
					xw.WriteAttributeString("SerialNo",phi.SerialNo.ToString());
					xw.WriteAttributeString("OperatingSeconds", phi.OperatingSeconds.ToString());
					xw.WriteAttributeString("SaveTime",phi.Savetime.ToString());
					xw.WriteAttributeString("Filename",phi.FileName);
					xw.WriteFullEndElement();
				}
				// Closes the PatrickHistory root. Flush pushes buffered output out before the
				// caller closes the writer.
				xw.WriteFullEndElement();
				xw.Flush();
				return true;
			}
			catch (Exception ex)
			{
				HTErrorHandler.Show(ex);
				return false;
			}
		}
	}

	/// <summary>
	/// Holds one history entry. The constructor takes its values in the same order as Add.
	/// </summary>
	internal class PatrickHistoryItem
	{
		int serialNo = 0;
		uint operatingSeconds = 0;
		DateTime savetime;
		string fileName = string.Empty;
		public string FileName
		{
			get {return fileName;}
			set {fileName = value;}
		}
		public DateTime Savetime
		{
			get {return savetime;}
			set {savetime = value;}
		}
		public int SerialNo
		{
			get {return serialNo;}
			set {serialNo = value;}
		}
		public uint OperatingSeconds
		{
			get {return operatingSeconds;}
			set {operatingSeconds = value;}
		}

		internal PatrickHistoryItem(int serialNo,uint seconds,DateTime saveTime,string filename)
		{
			this.serialNo = serialNo;
			operatingSeconds = seconds;
			savetime = saveTime;
			fileName = filename;
		}
	}
}
