/*
 * Represents one DASH period, built from a schema PeriodType by creating an AdaptationSet for each
 * entry and keeping the ones that parse. Each child set is given the presentation and this period.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace GarriTor.Dash
{
    public class Period
    {
        MediaDescription parent;
        DashMediaPresentation presentation;

        public List<AdaptationSet> AdaptationSets = new List<AdaptationSet>();

        public Period(DashMediaPresentation presentation, MediaDescription parent)
        {
            this.presentation = presentation;
            this.parent = parent;
        }

        /// <summary>
        /// Stops at the first adaptation set that fails and returns false, but the sets parsed
        /// before it stay in AdaptationSets, so a failed call leaves a partial list. An empty array
        /// returns true with nothing added.
        /// </summary>
        public bool Parse(Schema.PeriodType period)
        {
            foreach (var periodType in period.AdaptationSet)
            {
                AdaptationSet adaptationSet = new AdaptationSet(presentation, this);
                if (adaptationSet.Parse(periodType))
                {
                    AdaptationSets.Add(adaptationSet);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }
    }
}
