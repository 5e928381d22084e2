/*
 * Adds name lookup and name validation to a merged view of two region lists. Names are matched
 * across both lists with exact, case-sensitive comparison.
 */
using System.Collections;
using System.Linq;
using GALVETIX.PrivaZa.Objects.Geo;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Objects.CustomDataStructures
{
    public class PrivaZaRegionsCollection : MergedCollection<PrivaZaRegion>
    {
        public PrivaZaRegionsCollection(IList c1, IList c2) : base(c1, c2)
        {
        }

        public bool Contains(string name)
        {
            return this.Any(r=>r.Name==name);
        }
        /// <summary>
        /// Zero or one match passes and only two or more fail, so a name that is not in the
        /// collection is valid here.
        /// </summary>
        public ValidationInfo ValidateItemName(string name)
        {
            if (this.Count(item => item.Name.Equals(name)) > 1)
                return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_NameIsNotUnique + ": \"" + name + "\"");
            return new ValidationInfo(ValidationResults.Success, "");
        }

        /// <summary>
        /// A reference needs exactly one match. None means a wrong reference, and two or more mean
        /// the name is ambiguous. For example, a name held by one region in each list fails as not
        /// unique.
        /// </summary>
        public ValidationInfo ValidateReference(string name)
        {
            var vr = this.Count(item => item.Name.Equals(name));
            if (vr == 0)
            {
                return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_WrongObjectReference + ": \"" + name + "\"");
            }
            if (vr > 1)
            {
                return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_NameIsNotUnique + ": \"" + name + "\"");
            }
            return new ValidationInfo(ValidationResults.Success, "");
        }
    }
}
