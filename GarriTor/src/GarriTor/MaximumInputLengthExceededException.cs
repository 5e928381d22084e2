/*
 * An exception type that adds no data and only the default constructor.
 */
using System;
using GarriTor.Helpers;

namespace GarriTor
{
    public class MaximumInputLengthExceededException : Exception { }
}
