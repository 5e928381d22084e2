namespace GALVETIX.PrivaZa.Objects
{
    /// <summary>A point in degrees.</summary>
    public class SwiftGeoPoint
    {
        public SwiftGeoPoint() { }
        public SwiftGeoPoint(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }
        public SwiftGeoPoint(SwiftGeoPoint point) : this(point.Latitude, point.Longitude) { }

        [System.Xml.Serialization.XmlAttribute]
        public double Latitude { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public double Longitude { get; set; }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F6}, {1:F6})", Latitude, Longitude);
        }
    }

}
