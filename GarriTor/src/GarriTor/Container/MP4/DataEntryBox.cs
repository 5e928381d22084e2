/*
 * Abstract base for data reference entries, and both constructors pass straight through to
 * FullBox.
 */
using System;

namespace GarriTor.Container.MP4
{
    public abstract class DataEntryBox : FullBox
    {
        protected DataEntryBox(Box box)
            : base(box)
        {
        }

        protected DataEntryBox(BoxType boxType, byte Version, uint Flags)
            : base(boxType, Version, Flags)
        {
        }


    }
}
