using System.Runtime.CompilerServices;

// The tests, and the stand-ins in stubs/ that speak the program's own frames, use its internal classes.
[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("DataService")]
[assembly: InternalsVisibleTo("DeviceStandIn")]
