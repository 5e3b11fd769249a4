/*
 * Immutable event data holding a single count; AssemblyReflector uses it to report the number of
 * DLL files found.
 */
using System;

namespace ReflectionSample
{
    public class CountedEventArgs : EventArgs
    {
        private int itemCount;

        public CountedEventArgs(int itemCount)
        {
            this.itemCount = itemCount;
        }

        public int ItemCount
        {
            get
            {
                return itemCount;
            }
        }
    }
}
