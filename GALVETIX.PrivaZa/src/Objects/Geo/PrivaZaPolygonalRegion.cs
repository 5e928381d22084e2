/*
 * A polygon region defined by an ordered list of geographic points. Render scales each coordinate
 * to a fixed-point integer, drops the low eight bits, and writes the first point absolutely and
 * each later point as a signed variable-length delta. A region with fewer than three points fails
 * both validation and rendering.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.PrivaZa.Annotations;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Objects.Geo
{
    [XmlType(TypeName = "PolygonalRegion")]
    public class PrivaZaPolygonalRegion: PrivaZaRegion
    {
        #region Public Properties

        [XmlElement(ElementName = "SwiftGeoPoint")]
        public ObservableCollection<SwiftGeoPoint> GeoPoints { get; } = new ObservableCollection<SwiftGeoPoint>();
        
        #endregion
        #region Constructors

        /// <summary>
        /// The copy constructor deep-copies the points only. Name keeps the base default.
        /// </summary>
        public PrivaZaPolygonalRegion(PrivaZaPolygonalRegion region)
        {
            foreach (var point in region.GeoPoints)
            {
                GeoPoints.Add(new SwiftGeoPoint(point));
            }
        }

        public PrivaZaPolygonalRegion(){}

        #endregion
        #region Internal Methods

        /// <summary>
        /// The (int) cast truncates toward zero, so 1.0 becomes 11930464. After the later shift by
        /// 8 that is 46603, while -1.0 gives -46604 because the arithmetic shift rounds down.
        /// </summary>
        public static int RegionLon(double l)
        {
            const double lonScale = 11930464.711111112;
            return (int)(l * lonScale);
        }

        /// <summary>
        /// Latitude uses a scale twice that of longitude. For example, 1.0 becomes 23860929, and
        /// after the shift by 8 that is 93206.
        /// </summary>
        public static int RegionLat(double l)
        {
            const double latScale = 23860929.422222223;
            return (int)(l * latScale);
        }

        public void Render(Stream stream)
        {
            if (GeoPoints.Count <= 2)
            {
                throw new InvalidPropertyRenderException(this, "GeoPoints", Resources.Validation_Region_MustHave3Point);
            }
            // The first point is written as absolute shifted values. These also seed the running
            // previous point used for the deltas.
            var lon1 = RegionLon(GeoPoints[0].Longitude) >> 8;
            var lat1 = RegionLat(GeoPoints[0].Latitude) >> 8;
            SwiftFormatter.PackS32var(stream, lon1);
            SwiftFormatter.PackS32var(stream, lat1);
            for (var i = 1; i < GeoPoints.Count; i++)
            {
                var pointLon = RegionLon(GeoPoints[i].Longitude) >> 8;
                var pointLat = RegionLat(GeoPoints[i].Latitude) >> 8;
                // Each later point is shifted, then written as the difference from the previous
                // shifted point, so the running sum lands on every point.
                SwiftFormatter.PackS32var(stream, pointLon - lon1);
                SwiftFormatter.PackS32var(stream, pointLat - lat1);
                lon1 = pointLon;
                lat1 = pointLat;
            }
        }

        public override ValidationObjectInfo Validate()
        {
            var validationObjectInfo = base.Validate();
            if (GeoPoints.Count <= 2)
            {
                validationObjectInfo.NestedValidation(new ValidationPropertyInfo("GeoPoints", ValidationResults.Invalid,Resources.Validation_Region_MustHave3Point));
            }
            return validationObjectInfo;
        }

        [CanBeNull]
        public override SwiftGeoPoint GetCenter() => GeoHelper.GetPolygonCenter(GeoPoints);

        #endregion

        /// <summary>
        /// GetCenter may return null, in which case the interpolation prints only the name followed
        /// by a space.
        /// </summary>
        public override string ToString()
        {
            return $"{Name} {GetCenter()}";
        }
    }
}
