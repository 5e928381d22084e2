/*
 * Lists internal AVI enums for the video standard and the frame format; each begins with an
 * Unknown member at 0, so a field left at its default reads as unknown.
 */
namespace GarriTor
{
    namespace Container
    {
        namespace AVI
        {

            #region Video standards, index types
            internal enum VideoStandardType
            {
                StandardUnknown,
                StandardPal,
                StandardNtsc,
                StandardSecam
            }

            internal enum VideoFormatTokenType
            {
                FormatUnknown,
                FormatPalSquare,
                FormatPalCcir601,
                FormatNtscSquare,
                FormatNtscCcir601
            }
            #endregion
        }
    }
}
