using System;

namespace GarriTor.Example
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            Console.WriteLine("GarriTor example");
            return 0;
        }
    }
}
