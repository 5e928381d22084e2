/*
 * Decompression parameter box type that adds nothing to the base box.
 */
namespace GarriTor.Container.MP4
{
    class DecompressionParamBox : Box
    {
         public DecompressionParamBox(Box box)
             : base(box)
         {
         }
    }
}
