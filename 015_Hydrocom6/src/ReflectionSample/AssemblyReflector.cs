/*
 * Builds an in-memory list of the types and namespaces found in the DLLs of the framework
 * v2.0.50727 folder under the Windows directory. InitReflector creates new lists, counts the files
 * and raises AssemblyFilesCounted. It then loads each file, keeps only assemblies reported as
 * coming from the GAC and collects their types and namespaces. It raises AssemblyTypesLoaded for
 * each kept assembly and NextAssembly for every file. Namespaces, TypeCount, ValidAssemblyCount
 * and GetTypesFromNamespace read these results, and the lists are null until InitReflector has
 * run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace ReflectionSample
{
    /// <summary>
    /// Lädt alle Assemblies des Framework-Verzeichnisses und sammelt deren Typen und Namespaces.
    /// </summary>
    public class AssemblyReflector
    {
        /// <summary>
        /// Full paths of the DLL files found; filled by CountAvailableDlls.
        /// </summary>
        private string[] assemblyNames;

        public event AssemblyFilesCountedEventHandler AssemblyFilesCounted;
        public event AssemblyTypesCountedEventHandler AssemblyTypesCounted;
        public event AssemblyTypesLoadedEventHandler AssemblyTypesLoaded;
        public event EventHandler NextAssembly;

        /// <summary>
        /// The constructor replaces this value with a path built from WinDir.
        /// </summary>
        private string BASEPATH = "C:\\WINDOWS\\Microsoft.NET\\Framework\\v2.0.50727";
        private List<Type> allTypes = null;
        private List<string> allNamespaces = null;
        private int assemblyCount = 0;
        private int typeCount = 0;
        private int validAssemblyCount = 0;

        public AssemblyReflector()
        {
            // For example, a WinDir of C:\Windows gives
            // C:\Windows\Microsoft.NET\Framework\v2.0.50727.
            BASEPATH = Environment.GetEnvironmentVariable("WinDir");
            if (!BASEPATH.EndsWith("\\"))
                BASEPATH += "\\";
            BASEPATH += "Microsoft.NET\\Framework\\v2.0.50727";
        }

        public string[] Namespaces
        {
            get
            {
                // Returns a new array, sorted once GetAllTypes has finished.
                return allNamespaces.ToArray();
            }
        }

        public int ValidAssemblyCount
        {
            get
            {
                return validAssemblyCount;
            }
        }

        public int TypeCount
        {
            get
            {
                return typeCount;
            }
        }

        private int TypeCompareFunction(Type t1, Type t2)
        {
            // Orders by simple type name only, so types with the same name in different namespaces
            // end up in no fixed relative order.
            if (t1 != null && t2 != null)
                return t1.Name.CompareTo(t2.Name);
            else
                return -1;
        }

        /// <summary>
        /// Lädt die Assembly; nur Assemblies aus dem GAC werden zurückgegeben.
        /// </summary>
        private Assembly TryLoadAssembly(string fileName)
        {
            Assembly assembly = null;
            try
            {
                // LoadFrom loads the file into the current application domain; native DLLs and
                // other files that cannot load throw, and the catch returns null for them.
                assembly = Assembly.LoadFrom(fileName);
                // A file that loads but is not from the GAC is dropped from the results, although
                // the assembly stays loaded.
                if (!assembly.GlobalAssemblyCache)
                    assembly = null;
            }
            catch
            {
            }
            return assembly;
        }

        private void CountAvailableDlls()
        {
            try
            {
                // If the folder is missing or unreadable, no count event is raised and
                // assemblyNames is left empty, so GetAllTypes finds no files.
                assemblyNames = Directory.GetFiles(BASEPATH, "*.dll", SearchOption.TopDirectoryOnly);
                // This count is the progress maximum; it includes every DLL file, valid or not.
                assemblyCount = assemblyNames.Length;
                OnAssemblyFilesCounted(assemblyCount);
            }
            catch
            {
                // If a list from an earlier InitReflector call exists, it is kept after a failed
                // lookup.
                if (assemblyNames == null)
                    assemblyNames = new string[0];
            }
        }

        private int GetTypesFromAssembly(Assembly currentAssembly)
        {
            int count = 0;
            try
            {
                // If GetTypes throws, for example with ReflectionTypeLoadException, the whole
                // assembly adds nothing and count stays 0.
                Type[] types = currentAssembly.GetTypes();
                count = types.Length;
                foreach (Type type in types)
                {
                    // List.Contains is a linear search, so collecting all types costs time roughly
                    // quadratic in their number. Types in the global namespace have a null
                    // Namespace, so a null entry can be added to allNamespaces.
                    if (!allTypes.Contains(type))
                        allTypes.Add(type);
                    if (!allNamespaces.Contains(type.Namespace))
                        allNamespaces.Add(type.Namespace);
                }
            }
            catch
            {
            }
            return count;
        }

        private void GetAllTypes()
        {
            foreach (string fileName in assemblyNames)
            {
                Assembly assembly = TryLoadAssembly(fileName);
                if (assembly != null)
                {
                    // Counts only the assemblies that loaded and passed the GAC check.
                    validAssemblyCount++;
                    int count = GetTypesFromAssembly(assembly);
                    // Reports the assembly's own type count, including types already collected
                    // from another file.
                    OnAssemblyTypesLoaded(assembly.GetName().Name, count);
                }
                // Raised for every file, loaded or not, so progress advances once per counted
                // file.
                OnNextAssembly();
            }
            // Sorted once, after all files are processed, rather than on each insert.
            allNamespaces.Sort();
            typeCount = allTypes.Count;
        }

        public Type[] GetTypesFromNamespace(string currentNamespace)
        {
            // Null or empty input returns null rather than an empty array, so types in the global
            // namespace cannot be requested this way.
            if (string.IsNullOrEmpty(currentNamespace))
                return null;
            else
            {
                List<Type> result = new List<Type>();
                foreach (Type type in allTypes)
                    if (!string.IsNullOrEmpty(type.Namespace))
                        if (type.Namespace.Equals(currentNamespace))
                            if (!result.Contains(type))
                                result.Add(type);
                result.Sort(new Comparison<Type>(TypeCompareFunction));
                return result.ToArray();
            }
        }

        public void InitReflector()
        {
            // New lists on each call, so a repeated call rebuilds the type and namespace lists
            // from scratch.
            allNamespaces = new List<string>();
            allTypes = new List<Type>();
            CountAvailableDlls();
            GetAllTypes();
        }

        protected void OnAssemblyFilesCounted(int fileCount)
        {
            // The handler is read and invoked with no subscriber needed; nothing happens when no
            // handler is attached.
            if (AssemblyFilesCounted != null)
                AssemblyFilesCounted(this, new CountedEventArgs(fileCount));
        }

        protected void OnAssemblyTypesCounted(int fileCount)
        {
            if (AssemblyTypesCounted != null)
                AssemblyTypesCounted(this, new CountedEventArgs(fileCount));
        }

        protected void OnAssemblyTypesLoaded(string assemblyName, int typeCount)
        {
            if (AssemblyTypesLoaded != null)
                AssemblyTypesLoaded(this, new AssemblyTypesLoadedEventArgs(assemblyName, typeCount));
        }

        protected void OnNextAssembly()
        {
            if (NextAssembly != null)
                NextAssembly(this, new EventArgs());
        }
    }
}
