/*
 * Turns a beacon-presence test into a chain of comparisons on the module's RSSI, major and minor
 * global variables, written as bytecode condition parameters. RenderParameters looks up these
 * variables in the current configuration and writes an RSSI check first. It then writes bound or
 * equality checks that depend on whether Beacon describes a range or a single beacon. Validate
 * reports configuration problems in advance, and it uses the same error text that rendering
 * throws.
 */
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Modules.Bcon;
using GALVETIX.PrivaZa.Modules.GeoRoaming;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Extensions
{
    /// <summary>
    /// The test on iBeacon presence.
    /// </summary>
    /// <remarks>When iBeacon is at some range point1 module's standard variables BeaconRSSI, BeaconMajor and BeaconMinor are updated.
    /// This test must implementation vis these variables.</remarks>
    [ElItemLocalization(ElCulture.En, "", "", Name = "[CPS] BeaconCondition")]
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersConditions)]
    [XmlType(TypeName = "BeaconCondition")]
    public class PrivaZaConditionExBeacon : PrivaZaCondition
    {
        #region Constants

        /// <summary>
        /// Shared by the RenderException in RenderParameters and by the invalid result in Validate.
        /// </summary>
        private static readonly string c_errMsg = "iBeacon module is absent in configuration.";


        #endregion

        #region Members

        /// <summary>
        /// Created up front, so Beacon is non-null until a caller assigns something else.
        /// </summary>
        private BeaconsRange m_beacon = new BeaconsRange();
        /// <summary>
        /// Target iBeacon (Major/Minor).
        /// </summary>
        public BeaconsRange Beacon
        {
            get { return m_beacon; }
            set
            {
                // The comparison is by reference. Assigning the same instance raises no
                // notification, but a different instance with equal values does.
                if (!ReferenceEquals(m_beacon, value))
                {
                    m_beacon = value;
                    OnPropertyChanged();
                }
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
            // Only the RSSI variable's presence is tested here. Without it, rendering stops with a
            // RenderException.
            if (!configuration.GlobalVariables.Contains(PrivaZaBconModule.BeaconRssiName))
            {
                throw new RenderException(this, c_errMsg);
            }
            PrivaZaGlobalVariable rssi = configuration.GlobalVariables[PrivaZaBconModule.BeaconRssiName];
            PrivaZaGlobalVariable major = configuration.GlobalVariables[PrivaZaBconModule.BeaconMajorVariableName];
            PrivaZaGlobalVariable minor = configuration.GlobalVariables[PrivaZaBconModule.BeaconMinorVariableName];
            {
                // Written first in every case, as RSSI greater than 0. It is never last: either
                // more comparisons follow, or the caller continues the chain, or the Odometer1
                // comparison closes it.
                PrivaZaConditionGlobalLogical conCond = rssi.ElConGreater(0u);
                conCond.SetParent(this);
                conCond.RenderParameters(stream, false);
            }
            // For a range, each variable gets an upper bound and then a lower bound. For example,
            // Major 10..20 and Minor 1..5 give RSSI > 0, Major ≤ 20, Major ≥ 10, Minor ≤ 5, Minor
            // ≥ 1, and the last of these carries islast.
            if (Beacon.IsRange())
            {
                {
                    PrivaZaConditionGlobalLogical conCond = major.ElConLessOrEqual((uint)Beacon.MajorMaxValue);
                    conCond.SetParent(this);
                    conCond.RenderParameters(stream, false);
                }
                {
                    PrivaZaConditionGlobalLogical conCond = major.ElConGreaterOrEqual((uint)Beacon.MajorMinValue);
                    conCond.SetParent(this);
                    conCond.RenderParameters(stream, false);
                }
                {
                    PrivaZaConditionGlobalLogical conCond = minor.ElConLessOrEqual((uint)Beacon.MinorMaxValue);
                    conCond.SetParent(this);
                    conCond.RenderParameters(stream, false);
                }
                {
                    PrivaZaConditionGlobalLogical conCond = minor.ElConGreaterOrEqual((uint)Beacon.MinorMinValue);
                    conCond.SetParent(this);
                    conCond.RenderParameters(stream, islast);
                }
            }
            else if (Beacon.IsSingle())
            {
                {
                    PrivaZaConditionGlobalLogical conCond = major.ElConEqual((uint)Beacon.MajorMinValue);
                    conCond.SetParent(this);
                    conCond.RenderParameters(stream, false);
                }
                {
                    PrivaZaConditionGlobalLogical conCond = minor.ElConEqual((uint)Beacon.MinorMinValue);
                    conCond.SetParent(this);
                    conCond.RenderParameters(stream, islast);
                }
            }
            else if (islast)
            {
                // When this condition ends the chain, a comparison of Odometer1 with itself, which
                // holds for any value, supplies the final parameter flagged as last.
                TGlobalVariable.Odometer1.ElConEqual(TGlobalVariable.Odometer1).RenderParameters(stream, true);
            }
        }

        #endregion

        #region Validate

        /// <summary>
        /// Verifies the current configuration and dependent data.
        /// </summary>
        /// <returns>Validation information.</returns>
        public override ValidationObjectInfo Validate()
        {
            // Base results are collected first, and the checks below nest into them.
            var result = base.Validate();
            PrivaZaConfiguration configuration;
            // Without a reachable configuration, neither the beacon nor the module check can run,
            // so the lookup failure is reported instead.
            var validInfo = this.TryGetConfiguration(out configuration);
            if (validInfo.IsValidly)
            {
                result.NestedValidation(Beacon.Validate(configuration));
                // The error is reported only when the configuration has neither a module named
                // "iBeacon" nor the beacon major variable.
                if (!configuration.Modules.Contains("iBeacon") && !configuration.GlobalVariables.Contains(PrivaZaBconModule.BeaconMajorVariableName))
                {
                    result.NestedValidation(new ValidationInfo(ValidationResults.Invalid, c_errMsg));
                }
            }
            else
            {
                result.NestedValidation(validInfo);
            }
            return result;
        }

        #endregion

        #endregion

        #endregion
    }
}
