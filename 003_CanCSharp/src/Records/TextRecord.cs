/*
 * Pairs a ready flag with text, which stays null until assigned.
 */
using System.IO.Ports;

namespace Records
{
	class TextRecord
	{
		public bool IsReady = false;
		public string Text;
	}
}
