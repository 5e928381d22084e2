namespace GALVETIX.PrivaZa.Properties
{
    /// <summary>Validation messages shown by the configurator.</summary>
    internal static class Resources
    {
        internal static string Validation_ExceededMaxObjCount { get { return "Exceeded the maximum number of objects"; } }
        internal static string Validation_ItemRequired { get { return "At least one item is required"; } }
        internal static string Validation_NameIsNotUnique { get { return "The name is not unique"; } }
        internal static string Validation_ParentIsNull { get { return "The object has no parent"; } }
        internal static string Validation_Region_MustHave3Point { get { return "A region must have at least 3 points"; } }
        internal static string Validation_RootIsNull { get { return "The object is not in a configuration"; } }
        internal static string Validation_WrongObjectReference { get { return "Wrong object reference"; } }
    }
}
