using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.PrivaZa.Objects
{
    /// <summary>
    /// A parameter that reads a variable: a device register (Variable) or a global memory cell
    /// named ExtVariable. Rendered as a kind byte (1 register, 2 memory) and the register number
    /// or memory address as a uintvar.
    /// </summary>
    [XmlType("VarParam")]
    public class PrivaZaVarParam : IElParent, IElChild
    {
        internal const byte KindValue = 0, KindRegister = 1, KindMemory = 2;

        IElParent m_parent;

        TGlobalVariable? m_variable;
        string m_extVariable;

        /// <summary>Setting one of Variable, ExtVariable or ParamValue clears the others.</summary>
        [XmlElement(IsNullable = true)]
        public TGlobalVariable? Variable
        {
            get { return m_variable; }
            set
            {
                m_variable = value;
                if (value.HasValue) { m_extVariable = null; ClearValue(); }
            }
        }

        [XmlAttribute]
        public string ExtVariable
        {
            get { return m_extVariable; }
            set
            {
                m_extVariable = value;
                if (!string.IsNullOrEmpty(value)) { m_variable = null; ClearValue(); }
            }
        }

        protected virtual void ClearValue() { }

        protected void ClearVariables()
        {
            m_variable = null;
            m_extVariable = null;
        }

        /// <summary>The property of the owner that holds this parameter, for validation messages.</summary>
        [XmlIgnore]
        public string OwnerPropertyName { get; set; }

        public bool ShouldSerializeVariable() { return Variable.HasValue; }

        /// <summary>The register number, the memory address, or (for a literal) the value.</summary>
        public virtual uint ToUint()
        {
            if (Variable.HasValue) return (uint)Variable.Value;
            return (uint)ResolveAddress();
        }

        internal virtual byte Kind
        {
            get { return Variable.HasValue ? KindRegister : KindMemory; }
        }

        int ResolveAddress()
        {
            if (string.IsNullOrEmpty(ExtVariable))
                throw new InvalidPropertyRenderException(m_parent, OwnerPropertyName ?? "Param", "No value or variable");
            var cfg = this.GetConfiguration();
            var v = cfg == null ? null : cfg.GlobalVariables[ExtVariable];
            if (v == null || v.Address < 0)
                throw new WrongReferenceRenderException(m_parent, "Variable \"" + ExtVariable + "\" not found");
            return v.Address;
        }

        public virtual void RenderParameters(Stream stream)
        {
            stream.WriteByte(Kind);
            SwiftFormatter.PackU32var(stream, ToUint());
        }

        public virtual ValidationInfo Validate()
        {
            var name = OwnerPropertyName ?? "Param";
            if (Variable.HasValue) return new ValidationPropertyInfo(name, ValidationResults.Success);
            if (string.IsNullOrEmpty(ExtVariable))
                return new ValidationPropertyInfo(name, ValidationResults.Invalid, Properties.Resources.Validation_ItemRequired);
            return PrivaZaValidationHelper.ValidateVariableRef(this, name, ExtVariable);
        }

        public IElParent GetParent() { return m_parent; }
        public void SetParent(IElParent parent) { m_parent = parent; }

        public override string ToString()
        {
            return Variable.HasValue ? Variable.Value.ToString() : ExtVariable;
        }

        public static implicit operator PrivaZaVarParam(TGlobalVariable variable) { return new PrivaZaVarParam { Variable = variable }; }
        public static implicit operator PrivaZaVarParam(TGlobalRWVariable variable) { return new PrivaZaVarParam { Variable = (TGlobalVariable)variable }; }
        public static implicit operator PrivaZaVarParam(string variable) { return new PrivaZaVarParam { ExtVariable = variable }; }
        public static implicit operator PrivaZaVarParam(PrivaZaGlobalVariable variable) { return new PrivaZaVarParam { ExtVariable = variable.Name }; }
    }

    /// <summary>A parameter that is either a literal (ParamValue) or a variable.</summary>
    [XmlType("Param")]
    public class PrivaZaParam : PrivaZaVarParam
    {
        uint? m_value;

        [XmlElement(IsNullable = true)]
        public uint? ParamValue
        {
            get { return m_value; }
            set
            {
                m_value = value;
                if (value.HasValue) ClearVariables();
            }
        }

        protected override void ClearValue()
        {
            m_value = null;
        }

        public bool ShouldSerializeParamValue() { return ParamValue.HasValue; }

        public override uint ToUint()
        {
            return ParamValue.HasValue ? ParamValue.Value : base.ToUint();
        }

        internal override byte Kind
        {
            get { return ParamValue.HasValue ? KindValue : base.Kind; }
        }

        public override ValidationInfo Validate()
        {
            return ParamValue.HasValue ? new ValidationPropertyInfo(OwnerPropertyName ?? "Param", ValidationResults.Success) : base.Validate();
        }

        public override string ToString()
        {
            return ParamValue.HasValue ? ParamValue.Value.ToString() : base.ToString();
        }

        public static implicit operator PrivaZaParam(uint value) { return new PrivaZaParam { ParamValue = value }; }
        public static implicit operator PrivaZaParam(ushort value) { return new PrivaZaParam { ParamValue = value }; }
        public static implicit operator PrivaZaParam(int value) { return new PrivaZaParam { ParamValue = (uint)value }; }
        public static implicit operator PrivaZaParam(bool value) { return new PrivaZaParam { ParamValue = value ? 1u : 0u }; }
        public static implicit operator PrivaZaParam(string variable) { return new PrivaZaParam { ExtVariable = variable }; }
        public static implicit operator PrivaZaParam(TGlobalVariable variable) { return new PrivaZaParam { Variable = variable }; }
        public static implicit operator PrivaZaParam(TGlobalRWVariable variable) { return new PrivaZaParam { Variable = (TGlobalVariable)variable }; }
        public static implicit operator PrivaZaParam(PrivaZaGlobalVariable variable) { return new PrivaZaParam { ExtVariable = variable.Name }; }
    }
}
