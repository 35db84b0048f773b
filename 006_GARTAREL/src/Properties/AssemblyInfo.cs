using System.Reflection;
using System.Runtime.InteropServices;

// AssemblyVersion is declared in VersionInformation.cs.
[assembly: AssemblyTitle("GARTAREL")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyCompany("Sydenix")]
[assembly: AssemblyProduct("GARTAREL")]
[assembly: AssemblyCopyright("Copyright © Sydenix")]
[assembly: AssemblyFileVersion("1.4.0.902")]

[assembly: ComVisible(false)]

// Type library GUID: Installation_Path_Check looks for the Communicator application key
// {A7D330AC-6F12-3331-A8ED-04A9B8DCD012} that -install writes.
[assembly: Guid("A7D330AC-6F12-3331-A8ED-04A9B8DCD012")]
