/*
 * Two plain records pair a ready flag with an unsigned number.
 */
using Busframes;

namespace Counters
{
	class CounterRecord
	{
		public bool IsReady = false;
		public uint Count = default(uint);
	}
}

namespace Numbers
{
	class NumberRecord
	{
		public bool IsReady = false;
		public uint Value = default(uint);
	}
}
