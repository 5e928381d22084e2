using System.Runtime.CompilerServices;

// The tests reach the internal script builders (TX buffer, tones) the way the project's own code does.
[assembly: InternalsVisibleTo("GarriTor.Tests")]
