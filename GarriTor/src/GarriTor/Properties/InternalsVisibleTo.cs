using System.Runtime.CompilerServices;

// The tests reach internal members the program itself sets up (UPnP endpoints found by SSDP
// discovery, the Chromecast message factory and transaction map).
[assembly: InternalsVisibleTo("GarriTor.Tests")]
