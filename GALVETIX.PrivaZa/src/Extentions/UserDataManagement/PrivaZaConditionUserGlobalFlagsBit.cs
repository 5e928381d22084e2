/*
 * Renders a check of one bit in the user global flags variable as a tag byte, the variable's index
 * and a one-bit mask. The variable comes from PrivaZaFuncUserGlobalFlagsBitControl.GetVariable for
 * the current configuration. It is given this condition's parent before its index is taken.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.Swift.Backbone;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Extentions.UserDataManagement
{
    /// <summary>
    /// Represents wrapper on PrivaZa "If_UserGlobalFlag" condition.
    /// </summary>
    [Attributes.ElGroup(Attributes.ElGroup.CpsWrappers, Attributes.ElGroup.CpsWrappersConditions)]
    [Attributes.ElItemLocalization(Attributes.ElCulture.En, "[CPS] Ceck bit value of the UserGlobalFlags", "")]
    [XmlType("If_UserGlobalFlag")]
    public class PrivaZaConditionUserGlobalFlagsBit : PrivaZaCondition
    {
        private byte m_bit;

        /// <summary>
        /// Gets or sets the number of bit to check it value.
        /// </summary>
        [XmlAttribute]
        public byte Bit
        {
            // Bit is one-based outside and zero-based inside: setting Bit to 3 stores 2, and the
            // rendered mask becomes 1<<2 = 4.
            get { return (byte)(m_bit + 1); }
            set
            {
                m_bit = (byte)(value - 1);
                OnPropertyChanged("Bit");
            }
        }

        private Boolean m_isSet;

        /// <summary>
        /// Gets or sets a value indicating whether to check bit for value "1".
        /// </summary>
        [XmlAttribute]
        public Boolean IsSet
        {
            get { return m_isSet; }
            set
            {
                m_isSet = value;
                OnPropertyChanged("IsSet");
            }
        }

        public override void RenderParameters(Stream stream, bool islast)
        {
            // The tag is 38 when checking for a set bit and 39 otherwise; when more conditions
            // follow, bit 7 is also set, turning 38 into 166.
            var tag = (byte)(m_isSet ? 38 : 39);
            if (!islast)
            {
                tag |= 128;
            }
            var varParam = (PrivaZaVarParam)PrivaZaFuncUserGlobalFlagsBitControl.GetVariable(this.GetConfiguration());
            varParam.SetParent(this.GetParent());

            var varIndex = varParam.ToUint();

            // Order on the stream is the tag, then the packed variable index, then the packed
            // mask.
            stream.WriteByte(tag);
            SwiftFormatter.PackU32var(stream, varIndex);
            SwiftFormatter.PackU32var(stream, (uint)(1<<m_bit));
        }
    }
}
