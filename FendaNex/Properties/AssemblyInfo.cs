using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("TaldeTo for QuickBooks")]
[assembly: AssemblyCompany("TaldeTo")]
[assembly: AssemblyProduct("TaldeTo for QuickBooks")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("4.0.0.0")]
[assembly: AssemblyFileVersion("4.0.0.0")]
