/*
 * Defines the abstract base for configuration modules, which XmlSerializer can read and write
 * polymorphically through the derived types listed in the XmlInclude attributes. Each subclass
 * supplies a TypeName, which is also its default StrongName, and an IncludeInternal that writes
 * its handlers into a PrivaZaConfiguration. Create instantiates a module by type and adds it to
 * cfg.Modules. GetParent reports the Configuration reference set on the module as its validation
 * parent. Property and validation changes are announced through PropertyChanged and Validated.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Functions.Mototrbo;

namespace GALVETIX.PrivaZa.Modules
{
    /// <summary>
    /// XmlSerializer only recognises the derived module types listed here when it reads or writes a
    /// member typed as this base class, so a new module subclass must be listed before it can
    /// round-trip.
    /// </summary>
    [XmlInclude(typeof(Solutions.SwiftDt200TestModule))]
    [XmlInclude(typeof(PrivaZaNeonConfigurationModule))]
    [XmlInclude(typeof(PrivaZaDataForwarderModule))]
    [XmlInclude(typeof(Modules.PrivaZaReportReceiverModule))]
    [XmlInclude(typeof(CanLogModule.Pv1.CanLogP1Module))]
    [XmlInclude(typeof(Telemetry.PrivaZaTelemetryReplyModule))]
    [XmlInclude(typeof(Telemetry.PrivaZaTelemetryReportModule))]
    [XmlInclude(typeof(Modules.BatteryCharge.PrivaZaBatteryChargeEventModule))]
    [XmlInclude(typeof(Modules.BatteryCharge.PrivaZaBatteryChargeReportModule))]
    [XmlInclude(typeof(Ergonomic.PrivaZaPuiLockerModule))]
    [XmlInclude(typeof(Ergonomic.PrivaZaButtonsCoreModule))]
    [XmlInclude(typeof(Ergonomic.Menu.PrivaZaMenuCoreModule))]
    [XmlInclude(typeof(Ergonomic.PrivaZaChannelLockerModule))]
    [XmlInclude(typeof(Ergonomic.PrivaZaChannelSelectorLockerModule))]
    [XmlInclude(typeof(Bcon.PrivaZaBconModule))]
    [XmlInclude(typeof(Bcon.PrivaZaTiedBeaconCoreModule))]
    [XmlInclude(typeof(GeoRoaming.PrivaZaGeoRoamingModule))]
    [XmlInclude(typeof(GeoRoaming.PrivaZaRegionsCoreModule))]
    [XmlInclude(typeof(Transport.PrivaZaTransportCoreModule))]
    [XmlInclude(typeof(PrivaZaNamedConfigurationModule))]
    public abstract class PrivaZaConfigurationModule : INotifyPropertyChanged, Objects.Validation.IElParent
    {
        #region Fields

        private Objects.PrivaZaConfiguration m_configuration;

        #endregion

        #region Constant

        /// <summary>
        /// A single static instance, built once when the class is initialised and shared by every
        /// module that refers to it.
        /// </summary>
        public static readonly GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncPrintText PrintElDebug = "EL DEBUG MODE".ElFunDisplayHdr(Enums.TDisplayTextRegion.PlaceIntoBotIconRegion);

        #endregion

        #region Properties

        public abstract string TypeName { get; }

        #endregion

        #region Methods

        /// <summary> Method <c>IncludeInternal</c> should be the only way to work with SwiftModules that could produce should do that by implementing this method.
        /// </summary>
        /// <param name="configuration">Main configuration of the device</param>
        /// <returns>Check the configuration if it has been changed correctly.</returns>
        internal abstract Objects.PrivaZaConfiguration IncludeInternal(Objects.PrivaZaConfiguration configuration);

        /// <summary>
        /// The setter calls OnConfigurationChanged only when the reference actually changes, so
        /// assigning the same configuration twice does nothing the second time.
        /// </summary>
        internal Objects.PrivaZaConfiguration Configuration
        {
            get { return m_configuration; }
            set
            {
                if (m_configuration != value)
                {
                    m_configuration = value;
                    OnConfigurationChanged();
                }
            }
        }

        public virtual string StrongName { get { return TypeName; } }
        /// <summary>
        /// Example: with TypeName DataForwarder and StrongName not overridden,
        /// CreateStrongName("Rx") returns "DataForwarder.Rx".
        /// </summary>
        public string CreateStrongName(string name)
        {
            return StrongName + "." + name;
        }

        internal virtual void OnConfigurationChanged()
        {

        }

        public event Objects.Validation.PrivaZaValidationEventHandler Validated;
        protected virtual void OnValidated(Objects.Validation.ValidationInfo validationInfo)
        {
            Validated?.Invoke(this, new Objects.EventArgs.PrivaZaValidationEventArgs(validationInfo));
        }

        /// <summary>
        /// The base check nests the result of the module collection's ValidateItem for this
        /// StrongName. Overrides call it first and then nest their own property checks after it.
        /// </summary>
        public virtual Objects.Validation.ValidationObjectInfo Validate(Objects.PrivaZaConfiguration configuration)
        {
            var r = new Objects.Validation.ValidationObjectInfo(this);
            r.NestedValidation(configuration.Modules.ValidateItem(StrongName));
            return r;
        }

        /// <summary>
        /// type must be a concrete subclass with a public parameterless constructor. Otherwise
        /// Activator or the cast throws, and nothing is added to cfg.Modules.
        /// </summary>
        public static PrivaZaConfigurationModule Create(Type type, Objects.PrivaZaConfiguration cfg)
        {
            var eventModule = (PrivaZaConfigurationModule)Activator.CreateInstance(type);
            cfg.Modules.Add(eventModule);
            return eventModule;
        }

        public Objects.Validation.IElParent GetParent()
        {
            return Configuration;
        }
        #endregion

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            return "Name: " + StrongName;
        }
        #endregion
    }
}
