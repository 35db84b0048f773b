using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("GARTARELBrand")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyCompany("Sydenix")]
[assembly: AssemblyProduct("GARTAREL")]
[assembly: AssemblyCopyright("Copyright © Sydenix")]

[assembly: ComVisible(false)]

// Read by GARTAREL from GARTARELBrand.dll: GetSIPUserAgent (SIP User-Agent) and ProgInfo/About (copyright text).
[assembly: AssemblyUserAgent("Sydenix GARTAREL")]
[assembly: AssemblyLongCopyright("Copyright © Sydenix. All rights reserved.")]
