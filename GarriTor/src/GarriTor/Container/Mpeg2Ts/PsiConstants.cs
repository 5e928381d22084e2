/*
 * Maps a PSI table id number to a PsiTableId category. Values 0 to 5 each have their own entry;
 * 6–55, 56–63 and 64–254 map to range categories; everything else maps to Forbidden.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.Mpeg2Ts
{
    public static class PsiConstants
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PsiTableId GetPsiTableId(long value)
        {
            // Exact ids are matched first; only values the switch does not list go on to the range
            // tests.
            switch (value)
            {
                case 0:
                    return PsiTableId.ProgramAssociationSection;

                case 1:
                    return PsiTableId.ConditionalAccessSection;

                case 2:
                    return PsiTableId.ProgramMapSection;

                case 3:
                    return PsiTableId.TSDescriptionSection;

                case 4:
                    return PsiTableId.Iso14496SceneDescriptionSection;

                case 5:
                    return PsiTableId.Iso14496ObjectDescriptorSection;
            }

            if ((value >= 6) && (value <= 55))
            {
                return PsiTableId.ItutRecH222_Iso13818_6;
            }

            if ((value >= 56) && (value <= 63))
            {
                return PsiTableId.DefinedInIso13818_6;
            }

            if ((value >= 64) && (value <= 254))
            {
                return PsiTableId.UserPrivate;
            }

            // Reached for 255, for negative values and for anything above 255, since no range
            // covers them.
            return PsiTableId.Forbidden;
        }
    }
}
