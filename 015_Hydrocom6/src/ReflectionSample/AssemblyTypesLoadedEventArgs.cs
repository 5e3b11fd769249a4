/*
 * Immutable event data holding the simple name of one loaded assembly and the number of types
 * GetTypes returned for it.
 */
using System;

namespace ReflectionSample
{
    public class AssemblyTypesLoadedEventArgs : EventArgs
    {
        private int typeCount;
        private string assemblyName;

        public AssemblyTypesLoadedEventArgs(string assemblyName, int typeCount)
        {
            this.assemblyName = assemblyName;
            this.typeCount = typeCount;
        }

        public int TypeCount
        {
            get
            {
                return typeCount;
            }
        }

        public string AssemblyName
        {
            get
            {
                return assemblyName;
            }
        }
    }
}
