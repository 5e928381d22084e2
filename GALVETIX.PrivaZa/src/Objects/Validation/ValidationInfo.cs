using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVETIX.PrivaZa.Objects.Validation
{
    public enum ValidationResults
    {
        Success,
        Invalid,
        NotValidated,
        InternalError,
    }

    /// <summary>
    /// The result of one check. Nested results roll up: the first failure (Invalid or
    /// InternalError) becomes the result of the whole, otherwise a NotValidated whole becomes
    /// Success once something under it was checked.
    /// </summary>
    public class ValidationInfo
    {
        readonly List<ValidationInfo> m_nested = new List<ValidationInfo>();

        public ValidationInfo(ValidationResults result, string errorMessage = null)
        {
            ValidationResult = result;
            ValidationErrorMessage = errorMessage;
        }

        public ValidationResults ValidationResult { get; private set; }
        public string ValidationErrorMessage { get; private set; }
        public IReadOnlyList<ValidationInfo> Nested { get { return m_nested; } }

        public bool IsValidly
        {
            get { return ValidationResult == ValidationResults.Success || ValidationResult == ValidationResults.NotValidated; }
        }

        public void NestedValidation(ValidationInfo info)
        {
            if (info == null) return;
            m_nested.Add(info);
            if (!IsValidly) return;
            if (!info.IsValidly)
            {
                ValidationResult = info.ValidationResult;
                ValidationErrorMessage = info.ValidationErrorMessage;
            }
            else if (info.ValidationResult == ValidationResults.Success)
            {
                ValidationResult = ValidationResults.Success;
            }
        }

        /// <summary>Every failed result in this tree, depth first.</summary>
        public IEnumerable<ValidationInfo> Errors()
        {
            return m_nested.SelectMany(n => n.Errors()).Concat(m_nested.Count == 0 && !IsValidly ? new[] { this } : new ValidationInfo[0]);
        }

        public override string ToString()
        {
            return ValidationResult + (ValidationErrorMessage == null ? "" : ": " + ValidationErrorMessage);
        }
    }

    /// <summary>The result for one property of an object.</summary>
    public class ValidationPropertyInfo : ValidationInfo
    {
        public ValidationPropertyInfo(string propertyName, ValidationResults result, string errorMessage = null)
            : base(result, errorMessage)
        {
            PropertyName = propertyName;
        }

        public ValidationPropertyInfo(string propertyName, ValidationInfo info)
            : this(propertyName, info.ValidationResult, info.ValidationErrorMessage)
        {
            foreach (var n in info.Nested) NestedValidation(n);
        }

        public string PropertyName { get; private set; }

        public override string ToString()
        {
            return PropertyName + " " + base.ToString();
        }
    }

    /// <summary>The result for one object: its properties and children are nested in it.</summary>
    public class ValidationObjectInfo : ValidationInfo
    {
        public ValidationObjectInfo(object obj, ValidationResults result = ValidationResults.NotValidated, string errorMessage = null)
            : base(result, errorMessage)
        {
            Object = obj;
        }

        public object Object { get; private set; }

        public override string ToString()
        {
            return Object + " " + base.ToString();
        }
    }

    /// <summary>Any object of the model that can check itself.</summary>
    public interface IPrivaZaValidable
    {
        event PrivaZaValidationEventHandler Validated;
        ValidationObjectInfo Validate();
    }

    public delegate void PrivaZaValidationEventHandler(object sender, EventArgs.PrivaZaValidationEventArgs e);

    /// <summary>An object placed in the model tree; the chain of parents ends at the configuration.</summary>
    public interface IElParent
    {
        IElParent GetParent();
    }

    public interface IElChild
    {
        void SetParent(IElParent parent);
    }

    /// <summary>An object that others name (handlers of the pool).</summary>
    public interface IPrivaZaReferencedObject
    {
        string Name { get; }
    }

    public static class ElParentExtentions
    {
        /// <summary>Walks up the parents to the configuration; null when the chain ends before one.</summary>
        public static PrivaZaConfiguration GetConfiguration(this IElParent obj)
        {
            var guard = 0;
            while (obj != null && guard++ < 1000)
            {
                var cfg = obj as PrivaZaConfiguration;
                if (cfg != null) return cfg;
                obj = obj.GetParent();
            }
            return null;
        }

        public static ValidationInfo TryGetConfiguration(this IElParent obj, out PrivaZaConfiguration configuration)
        {
            configuration = obj == null ? null : obj.GetConfiguration();
            if (configuration == null)
                return new ValidationInfo(ValidationResults.InternalError, Properties.Resources.Validation_RootIsNull);
            return new ValidationInfo(ValidationResults.Success);
        }
    }
}
