using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Management;


namespace ReflectionSample
{
  #region "Public Events"

  //Event handler called for each type found in a file
  public delegate void AssemblyTypesLoadedEventHandler(object sender, AssemblyTypesLoadedEventArgs e);
  //Event handler called for each file counted
  public delegate void AssemblyFilesCountedEventHandler(object sender, CountedEventArgs e);
  //Event handler called for each Type Counted
  public delegate void AssemblyTypesCountedEventHandler(object sender, CountedEventArgs e);

  #endregion

}
