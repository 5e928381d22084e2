using GarriTor.Helpers;

namespace GarriTor
{
    /// <summary>
    ///     Picture image re-sizing parameters.
    /// </summary>
    public class PictureTransformConfiguration
    {
        /// <summary>
        ///     Gets or sets the width of the input picture.
        /// </summary>
        /// <value>The input width.</value>
        public int InputWidth { get; set; }

        /// <summary>
        ///     Gets or sets the height of the input picture.
        /// </summary>
        /// <value>The input height.</value>
        public int InputHeight { get; set; }

        /// <summary>
        /// Virtual so derived configurations can add checks; both input dimensions must be at least
        /// 1.
        /// </summary>
        public virtual void Validate()
        {
            Precondition.Evaluate(InputWidth > 0, "Invalid input width");
            Precondition.Evaluate(InputHeight > 0, "Invalid input height");
        }
    }
}
