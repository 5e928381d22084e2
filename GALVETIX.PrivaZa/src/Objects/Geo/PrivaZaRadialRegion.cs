/*
 * A circular region given by an optional center point and a radius that defaults to 0.2. GetCenter
 * returns only CenterPoint. LocationDevExpress is serialized as a separate element and plays no
 * part in the center or the copy.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Annotations;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;

namespace GALVETIX.PrivaZa.Objects.Geo
{
    [Serializable]
    [XmlType(TypeName = "RadialRegion")]
    public class PrivaZaRadialRegion : PrivaZaRegion
    {
        double m_radius = 0.2;

        #region Public Methods

        public double Radius
        {
            get {return m_radius;}
            set
            {
                // Values outside the open range (0, 65535) are dropped without an error or an
                // event, so 0 or -1 leaves the radius unchanged. Assigning the current value again
                // still raises PropertyChanged.
                if (value > 0 && value < 65535)
                {
                    m_radius = value;
                    OnPropertyChanged("Radius");
                }
            }
        }

        [CanBeNull, XmlElement(ElementName = "SwiftGeoPoint")]
        public SwiftGeoPoint CenterPoint { get; set; }

        [XmlElement(ElementName = "Location")]
        public SwiftGeoPoint LocationDevExpress { get; set; }

        [CanBeNull]
        public override SwiftGeoPoint GetCenter()
        {
            return CenterPoint;
        }
        #endregion

        public PrivaZaRadialRegion(){}
        /// <summary>
        /// Copies the center and the radius only. Name and LocationDevExpress keep their defaults.
        /// </summary>
        public PrivaZaRadialRegion(PrivaZaRadialRegion region)
        {
            CenterPoint = region.CenterPoint == null ? null : new SwiftGeoPoint(region.CenterPoint);
            Radius = region.Radius;
        }

        public override string ToString()
        {
            // The radius prints with three decimals, so 0.2 appears as 0.200 in the current
            // culture's format.
            return string.Format("{0} {1} {2:F3}",Name, CenterPoint, Radius);
        }
    }
}
