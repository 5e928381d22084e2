/*
 * Plain holder of a start and end time, with no ordering check.
 */
using System;
namespace Codec
{
    internal sealed class TimeRange
    {
        public TimeRange()
        {
        }
        public DateTime StartTime;
        public DateTime EndTime;
    }
}
