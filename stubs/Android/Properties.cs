using System.Runtime.CompilerServices;
[assembly: InternalsVisibleTo("Device")]
[assembly: InternalsVisibleTo("MiviLix.Tests")]
