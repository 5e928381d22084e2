namespace GarriTor.Imaging
{
    /// <summary>
    /// Kind of a facial landmark.
    /// </summary>
    public enum FacialFeatureType
    {
        LeftEye,
        RightEye,
        Nose,
        Mouth
    }
}
