using System;
using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Objects.Validation
{
    public static class ValidationExtensions
    {
        /// <summary>Identifier: starts with a letter or '_', then letters, digits, '_' and '.' (module strong names).</summary>
        static readonly Regex s_nameId = new Regex(@"^[A-Za-z_][A-Za-z0-9_.]*$");

        public static ValidationInfo ValidateNameId(this string name)
        {
            if (string.IsNullOrEmpty(name))
                return new ValidationInfo(ValidationResults.Invalid, "The name is empty");
            if (!s_nameId.IsMatch(name) || name.EndsWith("."))
                return new ValidationInfo(ValidationResults.Invalid, "The name is not a valid identifier: \"" + name + "\"");
            return new ValidationInfo(ValidationResults.Success);
        }

        public static ValidationInfo ValidateString(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_ItemRequired);
            return new ValidationInfo(ValidationResults.Success);
        }

        /// <summary>A collection of enum values must hold at least one value, each defined and once only.</summary>
        public static ValidationPropertyInfo ValidateEnumCollection(this IEnumerable values, string propertyName)
        {
            var list = values == null ? new object[0] : values.Cast<object>().ToArray();
            if (list.Length == 0)
                return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, Resources.Validation_ItemRequired);
            foreach (var v in list)
            {
                if (!Enum.IsDefined(v.GetType(), v))
                    return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, "Unknown value " + v);
            }
            if (list.Distinct().Count() != list.Length)
                return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, Resources.Validation_NameIsNotUnique);
            return new ValidationPropertyInfo(propertyName, ValidationResults.Success);
        }

        /// <summary>An optional handler reference: empty passes, otherwise the pool must hold it.</summary>
        public static ValidationPropertyInfo ValidatePropHandlerName(this IElParent obj, string handlerName, string propertyName)
        {
            if (string.IsNullOrEmpty(handlerName))
                return new ValidationPropertyInfo(propertyName, ValidationResults.Success);
            var vi = handlerName.ValidateNameId();
            if (!vi.IsValidly)
                return new ValidationPropertyInfo(propertyName, vi);
            PrivaZaConfiguration cfg;
            vi = obj.TryGetConfiguration(out cfg);
            if (!vi.IsValidly)
                return new ValidationPropertyInfo(propertyName, vi);
            return new ValidationPropertyInfo(propertyName, cfg.SwiftHandlersPool.ValidateReference(handlerName));
        }
    }

    /// <summary>Checks of MOTOTRBO radio identifiers.</summary>
    public static class MOTOtrbo
    {
        public const uint MinRadioId = 1;
        public const uint MaxRadioId = 16776415;
        public const uint MaxCai = 255;
        public const uint MinChannel = 1;
        public const uint MaxChannel = 1000;

        public static ValidationPropertyInfo ValidateRadioId(string propertyName, uint radioId)
        {
            return radioId >= MinRadioId && radioId <= MaxRadioId
                ? new ValidationPropertyInfo(propertyName, ValidationResults.Success)
                : new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, string.Format("Radio ID must be {0}..{1}", MinRadioId, MaxRadioId));
        }

        public static ValidationPropertyInfo ValidateCai(string propertyName, uint cai)
        {
            return cai <= MaxCai
                ? new ValidationPropertyInfo(propertyName, ValidationResults.Success)
                : new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, "CAI must be 0.." + MaxCai);
        }

        public static ValidationPropertyInfo ValidateChannel(string propertyName, uint channel)
        {
            return channel >= MinChannel && channel <= MaxChannel
                ? new ValidationPropertyInfo(propertyName, ValidationResults.Success)
                : new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, string.Format("Channel must be {0}..{1}", MinChannel, MaxChannel));
        }
    }

    /// <summary>Checks shared by the functions and conditions.</summary>
    public static class PrivaZaValidationHelper
    {
        /// <summary>Largest offset or length in the TX/RX data buffers.</summary>
        public const int MaxBufOffset = 1500;

        public static ValidationPropertyInfo ValidatePropBufOffset(string propertyName, int offset)
        {
            return offset >= 0 && offset <= MaxBufOffset
                ? new ValidationPropertyInfo(propertyName, ValidationResults.Success)
                : new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, "Buffer offset must be 0.." + MaxBufOffset);
        }

        /// <summary>A literal CAI must be a valid CAI; a variable one is checked on the device.</summary>
        public static ValidationPropertyInfo ValidatePropCai(string propertyName, uint? cai, uint? radioId)
        {
            return cai.HasValue ? MOTOtrbo.ValidateCai(propertyName, cai.Value) : new ValidationPropertyInfo(propertyName, ValidationResults.Success);
        }

        public static ValidationPropertyInfo ValidatePropRadioId(string propertyName, uint? cai, uint? radioId)
        {
            return radioId.HasValue ? MOTOtrbo.ValidateRadioId(propertyName, radioId.Value) : new ValidationPropertyInfo(propertyName, ValidationResults.Success);
        }

        public static ValidationPropertyInfo ValidateRegionRef(IElParent obj, string propertyName, string region)
        {
            PrivaZaConfiguration cfg;
            var vi = obj.TryGetConfiguration(out cfg);
            if (!vi.IsValidly) return new ValidationPropertyInfo(propertyName, vi);
            return new ValidationPropertyInfo(propertyName, cfg.Regions.ValidateReference(region));
        }

        public static ValidationPropertyInfo ValidateVariableRef(IElParent obj, string propertyName, string variable)
        {
            PrivaZaConfiguration cfg;
            var vi = obj.TryGetConfiguration(out cfg);
            if (!vi.IsValidly) return new ValidationPropertyInfo(propertyName, vi);
            return new ValidationPropertyInfo(propertyName, cfg.GlobalVariables.ValidateReference(variable));
        }

        /// <summary>The name must be that of a user module in the configuration's events.</summary>
        public static ValidationPropertyInfo ValidateUserModuleRef(IElParent obj, string moduleName, string propertyName)
        {
            PrivaZaConfiguration cfg;
            var vi = obj.TryGetConfiguration(out cfg);
            if (!vi.IsValidly) return new ValidationPropertyInfo(propertyName, vi);
            var found = cfg.Events.OfType<Modules.UserModule.PrivaZaUserModule>().Count(m => m.Name == moduleName || m.StrongName == moduleName);
            if (found == 1) return new ValidationPropertyInfo(propertyName, ValidationResults.Success);
            return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid,
                (found == 0 ? Resources.Validation_WrongObjectReference : Resources.Validation_NameIsNotUnique) + ": \"" + moduleName + "\"");
        }
    }
}
