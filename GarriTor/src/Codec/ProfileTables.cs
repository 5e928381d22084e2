/*
 * Builds a fixed set of codec configuration tables and publishes them through static fields. The
 * static constructor first fills the two-entry channel map array, six residue tables and three
 * two-entry lookup groups. It then calls BuildBlocks, which reads ChannelMaps and the first three
 * residue tables to assemble an eleven-entry PageSet array in Blocks. Each page holds two Track
 * entries drawn from the Primary, Secondary and Shared members of freshly created helper objects.
 * Creating an instance repeats the same page build and replaces Blocks with the new array.
 */
namespace Codec {
    /// <summary>
    /// Every field is static and there is no instance state, so all instances and callers share one
    /// set of tables and whichever Blocks array was assigned last.
    /// </summary>
    internal sealed class ProfileTables {
        /// <summary>
        /// The same two-entry array is passed as the first argument of every PageSet built here.
        /// Entries 0 and 1 differ only in their third and fourth arrays, {0} versus {1}.
        /// </summary>
        internal static LookupTables[] ChannelMaps;
        /// <summary>
        /// BuildBlocks picks one range per page: PrimaryRange for pages 0 to 2, SecondaryRange for
        /// pages 3 to 6 and TertiaryRange for pages 7 to 10.
        /// </summary>
        internal static ResidueTables PrimaryRange;
        internal static ResidueTables SecondaryRange;
        internal static ResidueTables TertiaryRange;
        /// <summary>
        /// StepRange, LongRange and WideRange are filled by the static constructor alongside the
        /// three tables above, but BuildBlocks chooses only among those three.
        /// </summary>
        internal static ResidueTables StepRange;
        internal static ResidueTables LongRange;
        internal static ResidueTables WideRange;
        /// <summary>
        /// Three two-entry groups set up by the static constructor. As with ChannelMaps, entry 1 of
        /// each group differs from entry 0 only in the first element of its third and fourth
        /// arrays.
        /// </summary>
        internal static LookupTables[] GroupA;
        internal static LookupTables[] GroupB;
        internal static LookupTables[] GroupC;
        /// <summary>
        /// Public and reassigned on each build. A caller that kept a reference to an earlier array
        /// still sees the old pages, while this field points at the newest ones.
        /// </summary>
        public static PageSet[] Blocks;

        /// <summary>
        /// Creates one new instance of each of the fourteen helper types, then builds eleven pages
        /// of two Tracks each. In every page the first Track reads the helpers' Primary members,
        /// the second their Secondary members, and both read Shared from the same instances. It
        /// reads ChannelMaps and the range fields, so those must already be assigned, or null is
        /// passed into the pages.
        /// </summary>
        internal static PageSet[] BuildBlocks()
        {
            ValueSource valueSource = new ValueSource();
            ValueTarget valueTarget = new ValueTarget();
            PortCursor portCursor = new PortCursor();
            PortStatus portStatus = new PortStatus();
            LinkSource linkSource = new LinkSource();
            LinkState linkState = new LinkState();
            CounterPair counterPair = new CounterPair();
            StatusSet statusSet = new StatusSet();
            ScaleSet scaleSet = new ScaleSet();
            TimerSet timerSet = new TimerSet();
            ModeSet modeSet = new ModeSet();
            FlagSet flagSet = new FlagSet();
            LevelSet levelSet = new LevelSet();
            RateSet rateSet = new RateSet();
            PageSet[] pages = new PageSet[11];
            // Pages 0 to 2 take the fourth and sixth Track arguments from one helper and the fifth
            // and seventh from a different helper; here ValueSource supplies the first pair and
            // ValueTarget the second.
            pages[0] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, PrimaryRange, valueSource.Primary, valueTarget.Primary, valueSource.Shared, valueTarget.Shared),
                new Track(2, 0, PrimaryRange, valueSource.Secondary, valueTarget.Secondary, valueSource.Shared, valueTarget.Shared) });
            pages[1] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, PrimaryRange, portCursor.Primary, portStatus.Primary, portCursor.Shared, portStatus.Shared),
                new Track(2, 0, PrimaryRange, portCursor.Secondary, portStatus.Secondary, portCursor.Shared, portStatus.Shared) });
            pages[2] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, PrimaryRange, linkSource.Primary, linkState.Primary, linkSource.Shared, linkState.Shared),
                new Track(2, 0, PrimaryRange, linkSource.Secondary, linkState.Secondary, linkSource.Shared, linkState.Shared) });
            // From page 3 onward a single helper fills both pairs, so the fourth and fifth
            // arguments are the same member, as are the sixth and seventh. The range also switches
            // to SecondaryRange here.
            pages[3] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, SecondaryRange, counterPair.Primary, counterPair.Primary, counterPair.Shared, counterPair.Shared),
                new Track(2, 0, SecondaryRange, counterPair.Secondary, counterPair.Secondary, counterPair.Shared, counterPair.Shared) });
            pages[4] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, SecondaryRange, statusSet.Primary, statusSet.Primary, statusSet.Shared, statusSet.Shared),
                new Track(2, 0, SecondaryRange, statusSet.Secondary, statusSet.Secondary, statusSet.Shared, statusSet.Shared) });
            pages[5] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, SecondaryRange, scaleSet.Primary, scaleSet.Primary, scaleSet.Shared, scaleSet.Shared),
                new Track(2, 0, SecondaryRange, scaleSet.Secondary, scaleSet.Secondary, scaleSet.Shared, scaleSet.Shared) });
            pages[6] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, SecondaryRange, timerSet.Primary, timerSet.Primary, timerSet.Shared, timerSet.Shared),
                new Track(2, 0, SecondaryRange, timerSet.Secondary, timerSet.Secondary, timerSet.Shared, timerSet.Shared) });
            // Pages 7 to 10 switch to TertiaryRange. Every Track in the array passes the same
            // leading 2 and 0, so only the range and helper members vary between pages.
            pages[7] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, TertiaryRange, modeSet.Primary, modeSet.Primary, modeSet.Shared, modeSet.Shared),
                new Track(2, 0, TertiaryRange, modeSet.Secondary, modeSet.Secondary, modeSet.Shared, modeSet.Shared) });
            pages[8] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, TertiaryRange, flagSet.Primary, flagSet.Primary, flagSet.Shared, flagSet.Shared),
                new Track(2, 0, TertiaryRange, flagSet.Secondary, flagSet.Secondary, flagSet.Shared, flagSet.Shared) });
            pages[9] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, TertiaryRange, levelSet.Primary, levelSet.Primary, levelSet.Shared, levelSet.Shared),
                new Track(2, 0, TertiaryRange, levelSet.Secondary, levelSet.Secondary, levelSet.Shared, levelSet.Shared) });
            pages[10] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, TertiaryRange, rateSet.Primary, rateSet.Primary, rateSet.Shared, rateSet.Shared),
                new Track(2, 0, TertiaryRange, rateSet.Secondary, rateSet.Secondary, rateSet.Shared, rateSet.Shared) });
            // Publishing the array before returning means a direct call to BuildBlocks also
            // replaces the shared Blocks, not only the static constructor's call.
            Blocks = pages;
            return Blocks;
        }

        /// <summary>
        /// Runs after the static constructor has set ChannelMaps and the ranges. It builds the same
        /// eleven-page layout as BuildBlocks from its own fresh helper instances, then overwrites
        /// the static Blocks. Every new ProfileTables therefore swaps the shared page array for all
        /// users of the type.
        /// </summary>
        public ProfileTables()
        {
            ValueSource source = new ValueSource();
            ValueTarget target = new ValueTarget();
            PortCursor cursor = new PortCursor();
            PortStatus status = new PortStatus();
            LinkSource link = new LinkSource();
            LinkState linkState = new LinkState();
            CounterPair counters = new CounterPair();
            StatusSet statuses = new StatusSet();
            ScaleSet scales = new ScaleSet();
            TimerSet timers = new TimerSet();
            ModeSet modes = new ModeSet();
            FlagSet flags = new FlagSet();
            LevelSet levels = new LevelSet();
            RateSet rates = new RateSet();
            PageSet[] result = new PageSet[11];
            result[0] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, PrimaryRange, source.Primary, target.Primary, source.Shared, target.Shared),
                new Track(2, 0, PrimaryRange, source.Secondary, target.Secondary, source.Shared, target.Shared) });
            result[1] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, PrimaryRange, cursor.Primary, status.Primary, cursor.Shared, status.Shared),
                new Track(2, 0, PrimaryRange, cursor.Secondary, status.Secondary, cursor.Shared, status.Shared) });
            result[2] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, PrimaryRange, link.Primary, linkState.Primary, link.Shared, linkState.Shared),
                new Track(2, 0, PrimaryRange, link.Secondary, linkState.Secondary, link.Shared, linkState.Shared) });
            result[3] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, SecondaryRange, counters.Primary, counters.Primary, counters.Shared, counters.Shared),
                new Track(2, 0, SecondaryRange, counters.Secondary, counters.Secondary, counters.Shared, counters.Shared) });
            result[4] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, SecondaryRange, statuses.Primary, statuses.Primary, statuses.Shared, statuses.Shared),
                new Track(2, 0, SecondaryRange, statuses.Secondary, statuses.Secondary, statuses.Shared, statuses.Shared) });
            result[5] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, SecondaryRange, scales.Primary, scales.Primary, scales.Shared, scales.Shared),
                new Track(2, 0, SecondaryRange, scales.Secondary, scales.Secondary, scales.Shared, scales.Shared) });
            result[6] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, SecondaryRange, timers.Primary, timers.Primary, timers.Shared, timers.Shared),
                new Track(2, 0, SecondaryRange, timers.Secondary, timers.Secondary, timers.Shared, timers.Shared) });
            result[7] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, TertiaryRange, modes.Primary, modes.Primary, modes.Shared, modes.Shared),
                new Track(2, 0, TertiaryRange, modes.Secondary, modes.Secondary, modes.Shared, modes.Shared) });
            result[8] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, TertiaryRange, flags.Primary, flags.Primary, flags.Shared, flags.Shared),
                new Track(2, 0, TertiaryRange, flags.Secondary, flags.Secondary, flags.Shared, flags.Shared) });
            result[9] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, TertiaryRange, levels.Primary, levels.Primary, levels.Shared, levels.Shared),
                new Track(2, 0, TertiaryRange, levels.Secondary, levels.Secondary, levels.Shared, levels.Shared) });
            result[10] = new PageSet(ChannelMaps, new Track[] {
                new Track(2, 0, TertiaryRange, rates.Primary, rates.Primary, rates.Shared, rates.Shared),
                new Track(2, 0, TertiaryRange, rates.Secondary, rates.Secondary, rates.Shared, rates.Shared) });
            Blocks = result;
        }

        /// <summary>
        /// Runs once, before the type is first used. Field order matters because BuildBlocks,
        /// called at the end, passes ChannelMaps and the residue fields into the pages, and any
        /// field still unassigned would be passed as null.
        /// </summary>
        static ProfileTables()
        {
            LookupTables[] maps = new LookupTables[2];
            // Arrays created as new int[2] or new int[1] hold zeros. So maps[0] passes {0,0}, {0}
            // and {0} as its second to fourth arguments, while maps[1] passes {1} as its third and
            // fourth.
            maps[0] = new LookupTables(1, new int[2], new int[1], new int[1], 1, new int[1], new int[] { 1 });
            maps[1] = new LookupTables(1, new int[2], new int[] { 1 }, new int[] { 1 }, 1, new int[1], new int[] { 1 });
            ChannelMaps = maps;

            // In every residue table here, the two float arrays have equal length and the fourth
            // argument is one more than that length. For example, PrimaryRange passes 9 with two
            // eight-element arrays, and StepRange passes 8 with two seven-element arrays.
            PrimaryRange = new ResidueTables(0, -1, -1, 9, -1, new int[1], new int[] { -1 },
                new float[] { 0.5f, 1.5f, 2.5f, 2.5f, 4.5f, 8.5f, 16.5f, 32.5f },
                new float[] { 0.5f, 0.5f, 0.5f, 999f, 4.5f, 8.5f, 16.5f, 32.5f });
            SecondaryRange = new ResidueTables(0, -1, -1, 10, -1, new int[1], new int[] { -1 },
                new float[] { 0.5f, 1.5f, 1.5f, 2.5f, 2.5f, 4.5f, 8.5f, 16.5f, 32.5f },
                new float[] { 0.5f, 0.5f, 999f, 0.5f, 999f, 4.5f, 8.5f, 16.5f, 32.5f });
            TertiaryRange = new ResidueTables(0, -1, -1, 10, -1, new int[1], new int[] { -1 },
                new float[] { 0.5f, 1.5f, 2.5f, 4.5f, 8.5f, 16.5f, 32.5f, 71.5f, 157.5f },
                new float[] { 0.5f, 1.5f, 2.5f, 3.5f, 4.5f, 8.5f, 16.5f, 71.5f, 157.5f });
            // Unlike the three tables above, whose float entries end in .5 apart from the 999
            // entries, StepRange, LongRange and WideRange use whole-number floats. WideRange's
            // second array holds only -1.
            StepRange = new ResidueTables(0, -1, -1, 8, -1, new int[1], new int[] { -1 },
                new float[] { 0f, 1f, 1f, 2f, 2f, 4f, 28f },
                new float[] { -1f, 25f, -1f, 45f, -1f, -1f, -1f });
            LongRange = new ResidueTables(0, -1, -1, 10, -1, new int[1], new int[] { -1 },
                new float[] { 0f, 1f, 1f, 2f, 2f, 4f, 4f, 16f, 60f },
                new float[] { -1f, 30f, -1f, 50f, -1f, 80f, -1f, -1f, -1f });
            WideRange = new ResidueTables(0, -1, -1, 10, -1, new int[1], new int[] { -1 },
                new float[] { 0f, 1f, 2f, 4f, 8f, 16f, 32f, 71f, 157f },
                new float[] { -1f, -1f, -1f, -1f, -1f, -1f, -1f, -1f, -1f });

            LookupTables[] groupA = new LookupTables[2];
            // GroupA passes 1 and six zeros as its first two arguments. GroupB and GroupC both
            // pass 2 and an array whose only nonzero element is the last.
            groupA[0] = new LookupTables(1, new int[6], new int[1], new int[1], 0, new int[1], new int[1]);
            groupA[1] = new LookupTables(1, new int[6], new int[] { 1 }, new int[] { 1 }, 0, new int[1], new int[1]);
            GroupA = groupA;

            LookupTables[] groupB = new LookupTables[2];
            // GroupB and GroupC share their first four arguments and differ from the fifth on.
            // GroupB passes 4 with four-element arrays, while GroupC passes 0 with single-zero
            // arrays.
            groupB[0] = new LookupTables(2, new int[] { 0, 0, 0, 0, 0, 1 }, new int[] { 0, 2 }, new int[] { 0, 2 }, 4, new int[] { 0, 3, 0, 0 }, new int[] { 2, 4, 1, 3 });
            groupB[1] = new LookupTables(2, new int[] { 0, 0, 0, 0, 0, 1 }, new int[] { 1, 2 }, new int[] { 1, 2 }, 4, new int[] { 0, 3, 0, 0 }, new int[] { 2, 4, 1, 3 });
            GroupB = groupB;

            LookupTables[] groupC = new LookupTables[2];
            groupC[0] = new LookupTables(2, new int[] { 0, 0, 0, 0, 0, 1 }, new int[] { 0, 2 }, new int[] { 0, 2 }, 0, new int[1], new int[1]);
            groupC[1] = new LookupTables(2, new int[] { 0, 0, 0, 0, 0, 1 }, new int[] { 1, 2 }, new int[] { 1, 2 }, 0, new int[1], new int[1]);
            GroupC = groupC;

            // This call must stay last, after every field it reads has been set. The returned
            // array is the same one BuildBlocks has already stored in Blocks.
            Blocks = BuildBlocks();
        }
    }
}
