using System;
using System.Drawing;
using System.Reflection;
using Xunit;

namespace GarriTor.Tests.Engines
{
    // Codec.Region is internal to GarriTor.Engines: the test reaches it by name.
    public class RegionTests
    {
        [Fact]
        public void ExpandedBoundsTakeInTheNewPixels()
        {
            Type type = Assembly.Load("GarriTor.Engines").GetType("Codec.Region", true);
            object region = Activator.CreateInstance(type, 3, 5, 0, 0);
            MethodInfo expand = type.GetMethod("ExpandBounds");
            expand.Invoke(region, new object[] { 6, 8 });
            expand.Invoke(region, new object[] { 1, 2 });
            // Pixels (1, 2) to (6, 8), both included.
            Assert.Equal(new Rectangle(1, 2, 6, 7), (Rectangle)type.GetMethod("GetBounds").Invoke(region, null));
        }
    }
}
