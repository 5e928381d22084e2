using System;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// Provides access to the dependency information for a single sample.
    /// </summary>
    public class SampleDependencyEntry
    {
        /// <summary>
        /// Indicates whether this sample depends on other samples. The values are
        /// &lt;list type="table">
        /// &lt;listheader>
        /// &lt;term>Value&lt;/term>
        /// &lt;description>Meaning&lt;/description>
        /// &lt;/listheader>
        /// &lt;item>
        /// &lt;term>0&lt;/term>
        /// &lt;description>the dependency of this sample is unknown&lt;/description>
        /// &lt;/item>
        /// &lt;item>
        /// &lt;term>1&lt;/term>
        /// &lt;description>this sample does depend on others (not an I - picture)&lt;/description>
        /// &lt;/item>
        /// &lt;item>
        /// &lt;term>2&lt;/term>
        /// &lt;description>this sample does not depend on others (I - picture)&lt;/description>
        /// &lt;/item>
        /// &lt;item>
        /// &lt;term>3&lt;/term>
        /// &lt;description>reserved&lt;/description>
        /// &lt;/item>
        /// &lt;/list>
        /// </summary>
        public Int32 SampleDependsOn;
        /// <summary>
        ///  Indicates whether other samples depend on this one. The values are
        ///  <list type="table">
        ///  <listheader>
        ///  <term>Value</term>
        ///  <description>Meaning</description>
        ///  </listheader>
        ///  <item>
        ///  <term>0</term>
        ///  <description>the dependency of other samples on this sample is unknown</description>
        ///  </item>
        ///  <item>
        ///  <term>1</term>
        ///  <description>other samples may depend on this one (not disposable)</description>
        ///  </item>
        ///  <item>
        ///  <term>2</term>
        ///  <description>no other sample depends on this one (disposable)</description>
        ///  </item>
        ///  <item>
        ///  <term>3</term>
        ///  <description>reserved</description>
        ///  </item>
        ///  </list>
        /// </summary>
        public Int32 SampleIsDependentOn;
        /// <summary>
        ///  Indicates whether there is redundant coding in this sample.The values are
        ///  <list type="table">
        ///  <listheader>
        ///  <term>Value</term>
        ///  <description>Meaning</description>
        ///  </listheader>
        ///  <item>
        ///  <term>0</term>
        ///  <description>it is unknown whether there is redundant coding in this sample</description>
        ///  </item>
        ///  <item>
        ///  <term>1</term>
        ///  <description>there is redundant coding in this sample</description>
        ///  </item>
        ///  <item>
        ///  <term>2</term>
        ///  <description>there is no redundant coding in this sample</description>
        ///  </item>
        ///  <item>
        ///  <term>3</term>
        ///  <description>reserved</description>
        ///  </item>
        ///  </list>
        /// </summary>
        public Int32 SampleHasRedundancy;
    }
}
