#pragma warning disable 1591

namespace Codec
{
    internal sealed class SampleTiming
    {
        public SampleTiming(uint firstValue, uint secondValue, uint thirdValue, uint fourthValue, Destination source)
        {
            this.FirstValue = firstValue;
            this.SecondValue = secondValue;
            this.ThirdValue = thirdValue;
            this.FourthValue = fourthValue;
            this.Source = source;
        }


        public uint FirstValue;

        public uint SecondValue;

        public uint ThirdValue;

        public uint FourthValue;

        public Destination Source;
    }


}
