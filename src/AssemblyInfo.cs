using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("JalnoTra.DigitalDocumentCreation")]
[assembly: AssemblyProduct("JalnoTra Digital Document Creation")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("JalnoTra.DigitalDocumentCreation.Tests")]
