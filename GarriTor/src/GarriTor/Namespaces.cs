// Namespaces that some files name in a using line only; nothing is declared in them.
namespace GarriTor.ElementaryStream { }
namespace GarriTor.Crc { }
namespace GarriTor.Transcoder.Encoder.Mpeg { }
