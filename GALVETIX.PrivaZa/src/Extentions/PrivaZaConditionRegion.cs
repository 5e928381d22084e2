/*
 * Lets a condition refer to a region by name and, at render time, turns it into the concrete
 * in/out condition that fits the region's kind. RenderParameters looks the name up first among the
 * configuration's radial regions, then among its polygonal ones. It picks one of four concrete
 * condition classes from that result and from Condition, hands the new condition this object's
 * parent and delegates the byte output to it. The region reference is validated whenever Region
 * changes and again in Validate.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Attributes.References;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Conditions.RegionConditions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Extentions
{
    [Attributes.ElGroup(Attributes.ElGroup.CpsWrappers, Attributes.ElGroup.CpsWrappersConditions)]
    [Attributes.ElItemLocalization(Attributes.ElCulture.En, "[CPS] Region Condition", "")]
    [XmlType("RegionCondition")]
    public class PrivaZaConditionRegion : PrivaZaCondition
    {
        private string m_region = String.Empty;

        [XmlAttribute]
        [RegionReference]
        public string Region
        {
            get { return m_region; }

            set
            {
                // Validation runs only on an actual change; assigning the same name again raises
                // neither the notification nor validation.
                if (m_region != value)
                {
                    m_region = value;
                    OnPropertyChanged("Region");
                    OnValidated(PrivaZaValidationHelper.ValidateRegionRef(this, "Region", m_region));
                }
            }
        }

        private RegionConditions m_condition = RegionConditions.In;

		[XmlAttribute]
		public RegionConditions Condition
	    {
	        get { return m_condition; }
	        set
	        {
	            if (m_condition != value)
	            {
	                m_condition = value;
	                OnPropertyChanged("Condition");
	            }
	        }
	    }

        /// <summary>
        /// Matches by exact, case-sensitive string comparison against the name of each radial
        /// region in the configuration reached through GetConfiguration.
        /// </summary>
        private Boolean IsRadial()
        {
           return this.GetConfiguration().RadialRegions.Count(r => r.Name.Equals(m_region)) > 0;
        }

        private Boolean IsPolygonal()
        {
            return this.GetConfiguration().PolygonalRegions.Count(r => r.Name.Equals(m_region)) > 0;
        }

        public override void RenderParameters(Stream stream, bool islast)
        {
            PrivaZaCondition tmpCond;
            // Radial is tested first, so a name present in both lists renders as a radius
            // condition.
            if (IsRadial())
            {
                switch (m_condition)
                {
                    case RegionConditions.In:
                        tmpCond = new PrivaZaConditionInRadius { Region = m_region };
                        break;
                    case RegionConditions.Out:
                        tmpCond = new PrivaZaConditionOutRadius { Region = m_region };
                        break;
                    default:
                        // Reached only for Condition values outside In and Out; the same check is
                        // repeated in the polygonal branch.
                        throw new InvalidPropertyRenderException(this, "Condition", String.Format("Invalid value {0}.", m_condition));
                }
            }
            else if (IsPolygonal())
            {
                switch (m_condition)
                {
                    case RegionConditions.In:
                        tmpCond = new PrivaZaConditionInPolygon { Region = m_region };
                        break;
                    case RegionConditions.Out:
                        tmpCond = new PrivaZaConditionOutPolygon { Region = m_region };
                        break;
                    default:
                        throw new InvalidPropertyRenderException(this, "Condition", String.Format("Invalid value {0}.", m_condition));
                }
            }
            else
            {
                // The name matched neither list, so the render fails before anything is written to
                // the stream.
                throw new WrongReferenceRenderException(this, "Region \"" + m_region + "\" not found");
            }

            // The concrete condition gets the wrapper's parent so it resolves references in the
            // same context; islast is passed through unchanged.
            tmpCond.SetParent(GetParent());

            tmpCond.RenderParameters(stream, islast);
        }

        public override ValidationObjectInfo Validate()
        {
            var returnValue = base.Validate();

            returnValue.NestedValidation(PrivaZaValidationHelper.ValidateRegionRef(this, "Region", m_region));

            return returnValue;
        }
    }
}
