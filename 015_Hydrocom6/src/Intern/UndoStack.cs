/*
 * Keeps a bounded history of ViewerNode entries with a cursor for undo and redo, and sizes its
 * capacity from installed physical memory when constructed. Push appends a node, first dropping
 * every entry at or after the cursor so that a new step discards the redo branch, and evicts the
 * oldest entry when the list is full. Undo and Redo move currentIndex and return the node at the
 * new position. SetLastItem supplies the node that Redo returns once it steps past the end. Events
 * report emptiness, fill level and redo availability, with a message built from the capacity and
 * the cursor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Hydrocom6.Intern
{
	internal class UndoStack
	{
		/// <summary>
		/// Field order and widths must match the native layout GlobalMemoryStatusEx fills in.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct MEMORYSTATUSEX
		{
			public uint dwLength;
			public uint dwMemoryLoad;
			public ulong ullTotalPhys;
			public ulong ullAvailPhys;
			public ulong ullTotalPageFile;
			public ulong ullAvailPageFile;
			public ulong ullTotalVirtual;
			public ulong ullAvailVirtual;
			public ulong ullAvailExtendedVirtual;
		}

		[DllImport("kernel32")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool GlobalMemoryStatusEx(ref MEMORYSTATUSEX buf);
		public event EventHandler OnStackEmpty;
		public event Viewer.ViewerEventHandler OnStackFilled;
		public event Viewer.ViewerEventHandler OnIsRedo;

		private List<ViewerNode> undoItems = new List<ViewerNode>();
		private int maxItems = 20;
		public int MaxItems
		{
			get 
			{
				return maxItems;
			}
			set 
			{
				maxItems = value;
			}
		}
		public int Count
		{
			get
			{
				return undoItems.Count;
			}
		}
		public bool IsLast
		{
			get
			{
				if (currentIndex == Count) return true;
				else return false;
			}
		}
		private bool allowAdd = true;
		public bool AllowAdd
		{
			get
			{
				return allowAdd;
			}
			set
			{
				allowAdd = value;
			}
		}
		private ViewerNode lastItem = null;
		/// <summary>
		/// -1 means nothing has been pushed since construction. After Push it equals Count, one
		/// past the newest entry. Undo decrements first, so with 3 entries the cursor goes from 3
		/// to 2 and returns entry 2.
		/// </summary>
		private int currentIndex = -1;

		public UndoStack()
		{
			MEMORYSTATUSEX m_mem;
			m_mem = new MEMORYSTATUSEX();
			// GlobalMemoryStatusEx expects dwLength to hold the structure size before the call.
			m_mem.dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
			
			GlobalMemoryStatusEx(ref m_mem); 
			// Thresholds are in bytes: below 1,000,000,000 gives 5 entries, below 2,000,000,000
			// gives 10, otherwise 20. For example, 1,500,000,000 bytes gives 10.
			if (m_mem.ullTotalPhys < 1000000000) maxItems = 5;
			else if(m_mem.ullTotalPhys < 2000000000) maxItems = 10;
			else maxItems = 20;
		}
		public void Clear()
		{
			undoItems.Clear();
			// Push ignores nodes until AllowAdd is set back to true.
			allowAdd = false;
			currentIndex = 0;
			if (OnStackEmpty != null) OnStackEmpty(this, new EventArgs());
		}
		public void RemoveLast()
		{
			if (undoItems.Count > 0) 
			{
				undoItems.RemoveAt(undoItems.Count-1);
				currentIndex--;
				if (currentIndex == 0)
					if (OnStackEmpty != null) OnStackEmpty(this, new EventArgs());
			}
		}
		public void Push(ViewerNode vn)
		{
			if (!allowAdd) return;
			// Truncates the redo branch. For example, with 5 entries and the cursor at 2, entries
			// 2 to 4 are removed, the new node is appended and the cursor becomes 3.
			if (currentIndex != -1 && currentIndex < undoItems.Count) 
			{
				List<ViewerNode> removeList = new List<ViewerNode>();
				for (int i = currentIndex; i < undoItems.Count; i++) removeList.Add(undoItems[i]); 
				foreach (ViewerNode node in removeList) undoItems.Remove(node);
				lastItem = null;
				if (OnIsRedo != null) 
				{
					ViewerElementArgs vea = new ViewerElementArgs(false);
					vea.Message = BuildMessage();
					OnIsRedo(this, vea);
				}
			}
			// Evicts the oldest entry so the list stays at maxItems after the append.
			if (undoItems.Count == maxItems) undoItems.RemoveAt(0);
			undoItems.Add(vn);
			currentIndex = undoItems.Count;
			if (OnStackFilled != null)
			{
				ViewerElementArgs vea = new ViewerElementArgs((double)undoItems.Count);
				vea.Message = BuildMessage();
				OnStackFilled(this, vea);
			}
		}

		public ViewerNode Undo()
		{
			try
			{
				currentIndex--;
				// An out-of-range index, such as the cursor dropping from 0 to -1, throws. The
				// catch below then resets the cursor to 0, raises OnStackEmpty and returns null.
				ViewerNode vn = undoItems[currentIndex];
				if (currentIndex == 0) 
				{
					if (OnStackEmpty != null) OnStackEmpty(this, new EventArgs());
				}
				// This is reached only after a successful read, so redo is reported as available.
				if (currentIndex < undoItems.Count)
				{
					if (OnIsRedo != null)
					{
						ViewerElementArgs vea = new ViewerElementArgs(true);
						vea.Message = BuildMessage();
						OnIsRedo(this, vea);
					}
				}
				return vn;
			}
			catch(Exception e)
			{
				HTErrorHandler.Writeln(e);
				currentIndex = 0;
				if (OnStackEmpty != null) 
				{
					OnStackEmpty(this, new EventArgs());
				}
				return null;
			}
		}
		public ViewerNode Redo()
		{
			// Past the end, the cursor is clamped to Count and lastItem is returned instead.
			// lastItem may be null after Push has truncated the list.
			currentIndex++;
			if (currentIndex < undoItems.Count) 
			{
				ViewerNode vn = undoItems[currentIndex];
				
				if (OnIsRedo != null) OnIsRedo(this, new ViewerElementArgs(true));
				if (OnStackFilled != null)
				{
					ViewerElementArgs vea = new ViewerElementArgs((double)undoItems.Count);
					vea.Message = BuildMessage();
					OnStackFilled(this, vea);
				}
				return vn;
			}
			else
			{
				if (OnIsRedo != null) OnIsRedo(this, new ViewerElementArgs(false));
				if (OnStackFilled != null)
				{
					ViewerElementArgs vea = new ViewerElementArgs((double)undoItems.Count);
					vea.Message = BuildMessage();
					OnStackFilled(this, vea);
				}
				currentIndex = undoItems.Count;
				return lastItem;
			}
		}
		public void SetLastItem(ViewerNode vn)
		{
			lastItem = vn;
			if (OnIsRedo != null) 
			{
				ViewerElementArgs vea = new ViewerElementArgs(true);
				vea.Message = BuildMessage();
				OnIsRedo(this, vea);
			}
		}
		/// <summary>
		/// Gets the stored objects
		/// </summary>
		public List<ViewerNode> GetObjects()
		{
			// Returns the live list, so changes made by the caller alter the stack itself.
			return undoItems;
		}
		/// <summary>
		/// builds up the message bubble string
		/// </summary>
		/// <returns>the message string</returns>
		private string BuildMessage()
		{
			string msg = "";
			// Shows capacity and cursor on two lines, separated by CRLF.
			msg = Hydrocom6.Resources.RMain.MaxSteps + " : " + maxItems.ToString() + "\r\n" +
				Hydrocom6.Resources.RMain.Position + " :" + currentIndex.ToString();
			return msg;
		}
	}
}
