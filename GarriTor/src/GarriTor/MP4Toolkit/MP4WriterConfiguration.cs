using System.Collections.Generic;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// مشخصات لازم برای تنظیم نویسنده فایل مالتی مدیا
    /// </summary>
    public class MP4WriterConfiguration
    {
        /// <summary>
        /// Brands copied into the file type box when the header is written, so changes after the
        /// first sample have no effect.
        /// </summary>
        public string MajorBrand = "mp42";
        public List<string> CompatibleBrands = new List<string> { "mp42", "isom" };
        /// <summary>
        /// Passed to each track when it is created.
        /// </summary>
        public int SamplesPerChunk = 100;
        /// <summary>
        /// از دست چند تکه فایل استفاده شود
        /// </summary>
        public bool UseFragments = false;
    }
}
