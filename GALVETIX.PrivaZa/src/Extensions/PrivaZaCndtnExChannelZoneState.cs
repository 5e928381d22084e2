/*
 * Renders a channel-and-zone test as a chain of bytecode condition parameters, each one comparing
 * a global variable from ChannelStateCore for the current configuration with a stored number.
 * Channel and Zone are XML attributes and raise a change notification on every set, even when the
 * value is unchanged. The zone comparison is written only when Zone is non-zero, and the channel
 * comparison always comes last, so only it carries the caller's islast flag.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Modules.Core;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Extensions
{
    /// <summary>
    /// Tests on zone and channel.
    /// </summary>
    [ElItemLocalization(ElCulture.En, "[CPS] Channel Zone Condition", "")]
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersConditions)]
    [XmlType(TypeName = "PrivaZaCndtnExChannelZoneState")]
    public class PrivaZaCndtnExChannelZoneState : PrivaZaCondition
    {
        #region Members

        /// <summary>
        /// Starts at 1, so a new condition compares against channel 1 until it is set.
        /// </summary>
        private ushort m_channel = 1;
        /// <summary>
        /// Channel number.
        /// </summary>
        [XmlAttribute]
        public ushort Channel
        {
            get { return m_channel; }
            set
            {
                m_channel = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Defaults to 0, which makes RenderParameters skip the zone comparison entirely.
        /// </summary>
        private ushort m_zone;
        /// <summary>
        /// Zone number. Zone = 0 - no zone test.
        /// </summary>
        [XmlAttribute]
        public ushort Zone
        {
            get { return m_zone; }
            set
            {
                m_zone = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Methods

        #region Render methods

        #region Rendering of condition parameters as bytecode

        /// <summary>
        /// Writes parameters in a bytecode stream.
        /// </summary>
        /// <param name="stream">Destination stream.</param>
        /// <param name="islast">Flag identifies that the parameters is the last when writing the entire chain parameters.</param>
        public override void RenderParameters(Stream stream, bool islast)
        {
            PrivaZaConfiguration configuration = this.GetConfiguration();
            // The zone comparison is written with islast false because the channel comparison
            // always follows it in the same chain.
            if (m_zone != 0)
            {
                PrivaZaConditionGlobalLogical conZone = ChannelStateCore.GetZoneGlobalVariable(configuration).ElConEqual((uint)m_zone);
                // Each generated comparison is parented to this element before it renders.
                conZone.SetParent(this);
                conZone.RenderParameters(stream, false);
            }
            {
                // Rendered unconditionally. For example, Zone 0 and Channel 3 write one comparison
                // (channel = 3) carrying islast, while Zone 2 and Channel 3 write zone = 2 and
                // then channel = 3.
                PrivaZaConditionGlobalLogical conChan = ChannelStateCore.GetChannelGlobalVariable(configuration).ElConEqual((uint)m_channel);
                conChan.SetParent(this);
                conChan.RenderParameters(stream, islast);
            }
        }


        #endregion

        #endregion

        #endregion
    }
}
