using System;

namespace GALVETIX.PrivaZa.Attributes
{
    /// <summary>Toolbox groups of script items.</summary>
    public enum ElGroup
    {
        Actions,
        ActionsForSendingData,
        ActionsForSendingEvents,
        ActionsWithMototrboRadio,
        ActionsWithOutputPins,
        ActionsWithTheData,
        ActionsWithUserData,
        ArithmeticalOperations,
        AwaitActions,
        Conditions,
        CpsWrappers,
        CpsWrappersActions,
        CpsWrappersConditions,
    }

    public enum ElCulture { En, Ru }

    /// <summary>Places a script item in one or more toolbox groups.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ElGroupAttribute : Attribute
    {
        public ElGroupAttribute(params ElGroup[] groups) { Groups = groups; }
        public ElGroup[] Groups { get; private set; }
    }

    /// <summary>Display name (and optional short name) of a script item in one culture.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class ElItemLocalizationAttribute : Attribute
    {
        public ElItemLocalizationAttribute(ElCulture culture, string description, string shortDescription = null)
        {
            Culture = culture;
            Description = description;
            ShortDescription = shortDescription;
        }
        public ElCulture Culture { get; private set; }
        public string Description { get; private set; }
        public string ShortDescription { get; private set; }
        /// <summary>Toolbox name; when unset the description is shown.</summary>
        public string Name { get; set; }
    }
}

namespace GALVETIX.PrivaZa.Attributes.References
{
    /// <summary>Marks a string property that names an object of the configuration, so editors
    /// can offer the candidates and validation can check the reference.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class GlobalVariableReferenceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RegionReferenceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class HandlersPoolReferenceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class UserEventModuleReferenceAttribute : Attribute { }
}
