/*
 * Compiles georoaming into a configuration when Enabled is set. It first includes the regions core
 * and beacon modules, then optionally sets up the channel locker. Next it builds the
 * unknown-location rule, then includes every rule in RoamingRules, with SetChannel as the shared
 * channel setter. The unknown-location rule must be included before the rules, because each rule
 * registers its handlers into that rule's fallback handlers. SetChannel reads m_locker, which
 * IncludeInternal fills only when LockChannelSelector is set. Validate nests the nowhere-channel
 * check, the dependency checks and each rule's own result.
 */
using GALVETIX.PrivaZa.Annotations;
using GALVETIX.PrivaZa.Common;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Modules.Bcon;
using GALVETIX.PrivaZa.Modules.Ergonomic;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Modules.GeoRoaming
{
    /// <summary>
    /// Основной модуль геороуминга.
    /// </summary>
    [System.Xml.Serialization.XmlType("GeoRoaming")]
    public class PrivaZaGeoRoamingModule : PrivaZaConfigurationModule
    {
        /// <summary>
        /// This value is both the TypeName and the key GetInstance uses in cfg.Modules.
        /// </summary>
        public const string GeoRoaming = "GeoRoaming";
        private bool m_enabled;
        private GeoRoamingEventPriority m_eventPriority;
        private ushort m_nowhereRadioZone;
        private ushort m_nowhereRadioChannel;
        private bool m_lockChannelSelector;
        private bool m_useSettingForNowhere;
        /// <summary>
        /// Assigned only in IncludeInternal when LockChannelSelector is true; SetChannel reads it
        /// under the same flag.
        /// </summary>
        private PrivaZaChannelLockerModule m_locker;

        /// <summary>
        /// Основной конструктор.
        /// </summary>
        public PrivaZaGeoRoamingModule()
        {
            // The rules collection receives this module at construction.
            this.RoamingRules = new GeoRoamingRulesCollection(this);
        }

        /// <summary>
        /// Возвращает название этого модуля.
        /// </summary>
        public override string TypeName => GeoRoaming;

        /// <summary>
        /// Включён ли этот модуль.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Приоритет событий.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public GeoRoamingEventPriority EventPriority { get { return m_eventPriority; } set
            {
                if (m_eventPriority == value) return;
                m_eventPriority = value;
                OnPropertyChanged();
            } }

        /// <summary>
        /// Использовать ли номер канала для режима вне обоих списков.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UseSettingForNowhere { get { return m_useSettingForNowhere; } set
            {
                if (m_useSettingForNowhere == value) return;
                m_useSettingForNowhere = value;
                OnPropertyChanged();
            } }

        /// <summary>
        /// Номер зоны для режима вне обоих списков.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort NowhereRadioZone { get { return m_nowhereRadioZone; } set
            {
                if (m_nowhereRadioZone == value) return;
                m_nowhereRadioZone = value;
                OnPropertyChanged();
            } }

        /// <summary>
        /// Номер канала для режима вне обоих списков.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort NowhereRadioChannel { get { return m_nowhereRadioChannel; } set
            {
                if (m_nowhereRadioChannel == value) return;
                m_nowhereRadioChannel = value;
                OnPropertyChanged();
                // The channel is checked here only while UseSettingForNowhere is set; changing
                // that flag later does not re-check it, but Validate(configuration) does.
                if (m_useSettingForNowhere)
                    OnValidated(MOTOtrbo.ValidateChannel(nameof(NowhereRadioChannel), m_nowhereRadioChannel));
            } }

        /// <summary>
        /// Необходимо ли блокировать пользовательский выбор канала (ручной роуминг)?
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool LockChannelSelector { get { return m_lockChannelSelector; } set
            {
                if (m_lockChannelSelector == value) return;
                m_lockChannelSelector = value;
                OnPropertyChanged();
            } }

        /// <summary>
        /// Список правил геороуминга.
        /// </summary>
        [UsedImplicitly]
        public GeoRoamingRulesCollection RoamingRules { get; }

        /// <summary>
        /// Включение геороуминга в конфигурацию. Необходимо для автоматического включения зависимых Core-модулей.
        /// </summary>
        /// <param name="cfg"></param>
        /// <returns></returns>
        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            // A disabled module leaves the configuration untouched and pulls in no dependent
            // modules.
            if (!m_enabled)
                return cfg;

            // The configuration's existing regions core module is reused if present, otherwise a
            // new one is made; IncludeInternal is called on it either way.
            var regY = PrivaZaRegionsCoreModule.CheckInstance(cfg) ? PrivaZaRegionsCoreModule.GetInstance(cfg) : new PrivaZaRegionsCoreModule();
            regY.IncludeInternal(cfg);

            // The beacon module follows the same reuse-or-create pattern as the regions module.
            PrivaZaBconModule bconY = PrivaZaBconModule.CheckInstance(cfg) ? PrivaZaBconModule.GetInstance(cfg) : new PrivaZaBconModule();
            bconY.IncludeInternal(cfg);

            PrivaZaUnknownLocationRoamingRule rule;

            if (m_lockChannelSelector)
            {
                m_locker = PrivaZaChannelLockerModule.GetIncludedInstance(cfg);

                // With no nowhere channel, the lock is switched on when entering any region and on
                // a beacon change, and switched off at start. The unknown-location handlers switch
                // it off again when the location is lost.
                if (!m_useSettingForNowhere)
                {
                    var h = new PrivaZaHandler { Name = CreateStrongName("lockSelectorHandler"), SwiftFuns = { m_locker.IsActive.ElFunSet(true) } };
                    cfg.SwiftHandlersPool.Add(h);
                    regY.RegisterEnteringAnyEvent(h);
                    bconY.AddChangeEvent(cfg, m_locker.IsActive.ElFunSet(true));
                    cfg.SwiftStartHandlers.Add(m_locker.IsActive.ElFunSet(false));
                }
                else
                {
                    // With a nowhere channel, startup stores the nowhere zone and channel in the
                    // locker, switches to that channel and turns the lock on. The radio therefore
                    // starts locked on the nowhere channel.
                    cfg.SwiftStartHandlers.Add(m_locker.LockedZone.ElFunSet(m_nowhereRadioZone));
                    cfg.SwiftStartHandlers.Add(m_locker.LockedChannel.ElFunSet(m_nowhereRadioChannel));
                    var fun = new PrivaZaFuncSetChannel { Zone = m_nowhereRadioZone, Channel = m_nowhereRadioChannel };
                    cfg.SwiftStartHandlers.Add(fun);
                    cfg.SwiftStartHandlers.Add(m_locker.IsActive.ElFunSet(true));
                }
            }

            // Built before the regular rules, because each rule's IncludeInternal calls
            // RegisterRegionRule or RegisterBeaconRule on it. Those calls insert into handlers
            // that exist only after this IncludeInternal runs.
            rule = new PrivaZaUnknownLocationRoamingRule(m_eventPriority, m_nowhereRadioZone, m_nowhereRadioChannel, m_useSettingForNowhere);
            rule.IncludeInternal(cfg, regY, bconY, m_locker, SetChannel);

            // Every rule receives the same priority, the unknown-location rule, both core modules
            // and SetChannel.
            foreach (var r in RoamingRules)
                r.IncludeInternal(cfg, m_eventPriority, rule, regY, bconY, SetChannel);

            return cfg;
        }

        /// <summary>
        /// Внутренний метод для установки канала установки канала в конфигурацию.
        /// </summary>
        /// <param name="handler"></param>
        /// <param name="zone"></param>
        /// <param name="channel"></param>
        internal void SetChannel(PrivaZaHandler handler, ushort zone, ushort channel)
        {
            // When locking, the locked zone and channel are updated before the switch so the
            // locker holds the rule's target. This relies on m_locker having been set by
            // IncludeInternal.
            if (m_lockChannelSelector)
            {
                handler.SwiftFuns.Add(m_locker.LockedZone.ElFunSet(zone));
                handler.SwiftFuns.Add(m_locker.LockedChannel.ElFunSet(channel));
            }

            // The channel switch is always added last, whether or not locking is on.
            handler.SwiftFuns.Add(new PrivaZaFuncSetChannel {Zone = zone, Channel = channel});
        }

        #region Validation

        /// <summary>
        /// Валидация конфигурации.
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        public override ValidationObjectInfo Validate(PrivaZaConfiguration configuration)
        {
            // Base results come first; the nowhere channel is checked only when it is in use.
            ValidationObjectInfo txtInfo = base.Validate(configuration);

            if (m_useSettingForNowhere)
                txtInfo.NestedValidation(MOTOtrbo.ValidateChannel(nameof(NowhereRadioChannel), m_nowhereRadioChannel));

            txtInfo.NestedValidation(ValidateRegionsDependency(configuration));
            txtInfo.NestedValidation(ValidateBconDependency(configuration));

            foreach (var r in RoamingRules)
                txtInfo.NestedValidation(r.Validate());

            return txtInfo;
        }

        /// <summary>
        /// Валидация наличия регионов в конфигурации.
        /// </summary>
        /// <param name="cfg"></param>
        /// <returns></returns>
        internal static ValidationInfo ValidateRegionsDependency(PrivaZaConfiguration cfg)
        {
            return new ValidationInfo(ValidationResults.Success, "");
        }

        /// <summary>
        /// Валидация наличия бикон-движка в конфигурации.
        /// </summary>
        /// <param name="cfg"></param>
        /// <returns></returns>
        internal static ValidationInfo ValidateBconDependency(PrivaZaConfiguration cfg)
        {
            return new ValidationInfo(ValidationResults.Success, "");
        }

        #endregion

        /// <summary>
        /// Получить включённый экземпляр модуля из конфигурации.
        /// </summary>
        /// <param name="cfg"></param>
        /// <returns></returns>
        public static PrivaZaGeoRoamingModule GetInstance(PrivaZaConfiguration cfg)
        {
            // Looks up the module stored under the GeoRoaming key and casts it; that entry must be
            // of this type.
            return (PrivaZaGeoRoamingModule)cfg.Modules[GeoRoaming];
        }
    }
}
