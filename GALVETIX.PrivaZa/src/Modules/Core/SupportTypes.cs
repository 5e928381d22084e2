using System;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.PrivaZa.Functions.ArithmeticFunctions
{
    /// <summary>The variant of the arithmetic function, in the top three bits of its first byte.</summary>
    public enum ArithmeticType : byte
    {
        Unary = 0,
        WConst = 1,
        WVariable = 2,
        BitWConst = 3,
        BitWVariable = 4,
    }

    /// <summary>Bit operations with a constant bit number (three bits, 0-7).</summary>
    public enum BitArithmeticWConst : byte
    {
        SetBit = 0,
        ResetBit,
        ToggleBit,
        SetBitsMask,
        ResetBitsMask,
        ToggleBitsMask,
    }
}

namespace GALVETIX.PrivaZa.Modules
{
    /// <summary>A configuration module with a user-given name; its strong name is "TypeName.Name".</summary>
    public abstract class PrivaZaNamedConfigurationModule : PrivaZaConfigurationModule
    {
        public const string TimeLine = "TimeLine";
        public const string TimeStep = "TimeStep";

        string m_name;

        [XmlAttribute]
        public virtual string Name
        {
            get { return m_name; }
            set
            {
                m_name = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(StrongName));
            }
        }

        public override string StrongName { get { return TypeName + "." + m_name; } }

        public override ValidationObjectInfo Validate(PrivaZaConfiguration configuration)
        {
            var r = base.Validate(configuration);
            r.NestedValidation(new ValidationPropertyInfo(nameof(Name), m_name.ValidateNameId()));
            return r;
        }
    }
}

namespace GALVETIX.PrivaZa.Settings
{
    /// <summary>How the board reports: the period of the periodic report, in seconds.</summary>
    public class ReportSettings
    {
        [XmlAttribute]
        public uint ReportPeriod { get; set; } = 30;

        /// <summary>The function that makes these settings current on the board.</summary>
        public PrivaZaFunction ElFunApply()
        {
            return new PrivaZaFuncSetReportSettings { ReportPeriod = ReportPeriod };
        }
    }

    /// <summary>Sets the report period (seconds).</summary>
    [XmlType("Transport_SetReportSettings")]
    public class PrivaZaFuncSetReportSettings : PrivaZaFunction
    {
        public PrivaZaFuncSetReportSettings() : base(SwiftFunID.TransportControl) { }

        [XmlAttribute]
        public uint ReportPeriod { get; set; }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)((byte)FunID | (2 << 5)));
            SwiftFormatter.PackU32var(stream, ReportPeriod);
        }
    }
}

namespace GALVETIX.PrivaZa.Objects
{
    /// <summary>An inclusive range of values, within fixed limits, that a register is tested against.</summary>
    public class PrivaZaRange<T> where T : struct, IComparable<T>
    {
        public PrivaZaRange() { }

        public PrivaZaRange(T min, T max, T minLimit, T maxLimit)
        {
            MinLimit = minLimit;
            MaxLimit = maxLimit;
            Min = min;
            Max = max;
        }

        [XmlAttribute] public T Min { get; set; }
        [XmlAttribute] public T Max { get; set; }
        [XmlAttribute] public T MinLimit { get; set; }
        [XmlAttribute] public T MaxLimit { get; set; }

        /// <summary>True when the range is the whole of the limits, so nothing needs testing.</summary>
        public bool IsAny
        {
            get { return Min.CompareTo(MinLimit) <= 0 && Max.CompareTo(MaxLimit) >= 0; }
        }

        /// <summary>Adds to the handler the conditions that the register is in the range.</summary>
        internal void Include(TGlobalVariable variable, PrivaZaHandler handler)
        {
            if (IsAny) return;
            if (Min.CompareTo(Max) == 0)
            {
                handler.SwiftConditions.Add(variable.ElConEqual(Convert.ToUInt32(Min)));
                return;
            }
            if (Min.CompareTo(MinLimit) > 0)
                handler.SwiftConditions.Add(variable.ElConGreaterOrEqual(Convert.ToUInt32(Min)));
            if (Max.CompareTo(MaxLimit) < 0)
                handler.SwiftConditions.Add(variable.ElConLessOrEqual(Convert.ToUInt32(Max)));
        }

        public ValidationPropertyInfo Validate(string propertyName)
        {
            if (Min.CompareTo(MinLimit) < 0 || Max.CompareTo(MaxLimit) > 0 || Min.CompareTo(Max) > 0)
                return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, string.Format("The range must be within {0}..{1}", MinLimit, MaxLimit));
            return new ValidationPropertyInfo(propertyName, ValidationResults.Success);
        }

        public override string ToString()
        {
            return Min + ".." + Max;
        }
    }
}
