/*
 * Wraps a hint statistics box without reading any fields of its own.
 */
namespace GarriTor.Container.MP4
{
    public class HintStatisticsBox : Box
    {
        public HintStatisticsBox(Box box) : base(box)
        {
        }
    }
}
