/*
 * Describes one georoaming rule that targets a zone and channel by region name, by beacon range,
 * or both. IncludeInternal emits a region handler when Region is non-empty and a beacon handler
 * when the range is neither empty nor Any. Each handler sets the channel through the shared
 * channelSetter and is registered with the unknown-location rule. The event priority decides which
 * source yields: the region handler needs no beacons unless regions have priority, and the beacon
 * handler needs to be outside all regions unless beacons have priority. The rule owns its
 * BeaconsRange, subscribing to its changes and acting as its parent so the range can reach the
 * configuration.
 */
using System;
using GALVETIX.PrivaZa.Annotations;
using GALVETIX.PrivaZa.Attributes.References;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Modules.Bcon;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.EventArgs;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.PC.Constants.Btn;
using GALVETIX.PrivaZa.PCCodes;

namespace GALVETIX.PrivaZa.Modules.GeoRoaming
{
    /// <summary>
    /// Класс, отвечающий за одно правило геороуминга. Можно включать как правила на регионы, так и на биконы.
    /// </summary>
    public class PrivaZaGeoRoamingRule : System.ComponentModel.INotifyPropertyChanged, IPrivaZaValidable, IElParent, IElChild
    {
        private ushort m_radioZone;
        private ushort m_radioChannel;
        private string m_region;
        private BeaconsRange m_beacons;
        private IElParent m_parent;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public PrivaZaGeoRoamingRule()
        {
            // Goes through the setter so the subscription and parent link are set. The default
            // range is Any, so a new rule targets only a region until its beacons are narrowed.
            this.Beacons = new BeaconsRange();
        }

        /// <summary>
        /// Номер зоны для этого правила.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort RadioZone { get { return m_radioZone; } set
            {
                if (m_radioZone == value) return;
                m_radioZone = value;
                OnPropertyChanged();
            } }

        /// <summary>
        /// Номер канала для этого правила.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort RadioChannel { get { return m_radioChannel; } set
            {
                if (m_radioChannel == value) return;
                m_radioChannel = value;
                OnPropertyChanged();
                OnValidated(MOTOtrbo.ValidateChannel(nameof(RadioChannel), m_radioChannel));
            } }

        /// <summary>
        /// Имя региона для этого правила.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [RegionReference()]
        public string Region { get { return m_region; } set
            {
                if (m_region == value) return;
                m_region = value;
                OnPropertyChanged();
                OnValidated(ValidatePropRegion());
            } }

        private ValidationPropertyInfo ValidatePropRegion()
        {
            // An empty region counts as valid; only a named region is checked as a reference.
            return !ShouldSerializeRegion() ? new ValidationPropertyInfo(nameof(Region), ValidationResults.Success, null) : PrivaZaValidationHelper.ValidateRegionRef(this, nameof(Region), m_region);
        }

        /// <summary>
        /// Follows the XmlSerializer ShouldSerialize convention, so an empty Region is not written.
        /// IncludeInternal and Validate also use it to mean the rule targets a region.
        /// </summary>
        internal bool ShouldSerializeRegion()
        {
            return !string.IsNullOrEmpty(m_region);
        }

        /// <summary>
        /// Описание бикона. Если это свойство не сериализуется для данного правила, то правило считается на регион.
        /// </summary>
        public BeaconsRange Beacons { get { return m_beacons; } set
            {
                // Reassigning the same instance does nothing. The old range is unsubscribed and
                // detached so it no longer reports to this rule.
                if (ReferenceEquals(m_beacons, value)) return;
                if (m_beacons != null)
                {
                    m_beacons.PropertyChanged -= BeaconsOnPropertyChanged;
                    m_beacons.SetParent(null);
                }
                m_beacons = value;
                // The new value must be non-null, since it is dereferenced right away.
                m_beacons.PropertyChanged += BeaconsOnPropertyChanged;
                m_beacons.SetParent(this);
                OnPropertyChanged();
            } }

        /// <summary>
        /// Необходимо ли сериализовывать описание бикона в файл настроек?
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeBeacons()
        {
            // An empty or Any range is left out of the settings file, and on load the
            // constructor's default Any remains. IncludeInternal and Validate also use this to
            // mean the rule targets beacons.
            return Beacons != null && !Beacons.IsEmpty() && !Beacons.IsAny();
        }

        internal void IncludeInternal(PrivaZaConfiguration cfg, GeoRoamingEventPriority eventPriority, PrivaZaUnknownLocationRoamingRule unknownLocationRule,
            PrivaZaRegionsCoreModule regionsCoreModule, PrivaZaBconModule bconModule, Action<PrivaZaHandler, ushort, ushort> channelSetter)
        {
            if (ShouldSerializeRegion())
            {
                // The handler is named after the region, and its channel functions come from
                // channelSetter.
                PrivaZaHandler h = new PrivaZaHandler { Name = "GeoRoaming.RegionRoaming." + m_region };
                channelSetter(h, m_radioZone, m_radioChannel);

                // Unless regions have priority, the region switch applies only when no beacons are
                // present.
                if (eventPriority != GeoRoamingEventPriority.Regions && bconModule != null)
                    h.SwiftConditions.Add(bconModule.ElConHasntBeacons());

                cfg.SwiftHandlersPool.Add(h);
                // The handler fires on entering this region. It is also given to the
                // unknown-location rule, so that rule's beacon-lost handler can run it.
                regionsCoreModule.RegisterEnteringEvent(cfg, m_region, h);
                unknownLocationRule.RegisterRegionRule(h);
            }

            if (ShouldSerializeBeacons())
            {
                // Named from the hex beacon string, for example
                // "GeoRoaming.BeaconRoaming.000a_00ff" for beacon 10:255.
                PrivaZaHandler h = new PrivaZaHandler { Name = "GeoRoaming.BeaconRoaming." + m_beacons.GetNameString() };

                // The handler requires beacons to be present, and Include adds the Major and Minor
                // bound or equality conditions.
                h.SwiftConditions.Add(bconModule.ElConHasBeacons());
                channelSetter(h, m_radioZone, m_radioChannel);
                m_beacons.Include(bconModule.BeaconMajor, bconModule.BeaconMinor, h);

                // Unless beacons have priority, the beacon switch applies only when outside all
                // regions.
                if (eventPriority != GeoRoamingEventPriority.Beacons)
                    h.SwiftConditions.Add(regionsCoreModule.ElConOutsideAllRegionsDetected());

                cfg.SwiftHandlersPool.Add(h);
                // The handler fires on a beacon change. It is also given to the unknown-location
                // rule, so that rule's region-leaving handler can run it.
                bconModule.AddChangeEvent(cfg, h);
                unknownLocationRule.RegisterBeaconRule(h);
            }
        }

        #region Property Changed Event

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new  System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IPrivaZaValidable Members

        public event PrivaZaValidationEventHandler Validated;

        private void OnValidated(ValidationInfo info)
        {
            Validated?.Invoke(this, new PrivaZaValidationEventArgs(info));
        }

        /// <summary>
        /// A change inside the range is validated through the range's parent link to this rule,
        /// then reported as a change of Beacons.
        /// </summary>
        private void BeaconsOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            OnValidated(m_beacons.Validate());
            OnPropertyChanged(nameof(Beacons));
        }

        #region Validation

        public ValidationObjectInfo Validate()
        {
            // Starts as NotValidated and collects nested results.
            ValidationObjectInfo txtInfo = new ValidationObjectInfo(this, ValidationResults.NotValidated, null);
            ValidationInfo parsConfResult;

            // If the configuration can't be reached, only that failure is nested and nothing else
            // is checked.
            if ((parsConfResult = this.TryGetConfiguration(out var cfg)).IsValidly)
            {
                // The channel is always checked; region and beacon checks run only for the parts
                // this rule uses.
                txtInfo.NestedValidation(MOTOtrbo.ValidateChannel(nameof(RadioChannel), m_radioChannel));

                if (ShouldSerializeRegion())
                {
                    txtInfo.NestedValidation(PrivaZaGeoRoamingModule.ValidateRegionsDependency(cfg));
                    txtInfo.NestedValidation(ValidatePropRegion());
                }

                if (ShouldSerializeBeacons())
                {
                    txtInfo.NestedValidation(PrivaZaGeoRoamingModule.ValidateBconDependency(cfg));
                    txtInfo.NestedValidation(m_beacons.Validate(cfg));
                }
            }
            else
            {
                txtInfo.NestedValidation(parsConfResult);
            }

            return txtInfo;
        }

        #endregion

        #region Implementation of IElParent

        public IElParent GetParent()
        {
            return m_parent;
        }

        public void SetParent(IElParent parent)
        {
            m_parent = parent;
        }

        #endregion

        #endregion
    }
}
