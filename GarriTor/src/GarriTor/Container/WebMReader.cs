/*
 * Reads WebM files using MatroskaReader's behaviour unchanged, adding no members.
 */
using System.ComponentModel;
namespace GarriTor.Container
{
    public class WebMReader : MatroskaReader
    {
    }
}
