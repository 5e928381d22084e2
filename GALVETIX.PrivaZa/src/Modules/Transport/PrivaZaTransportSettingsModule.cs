using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Annotations;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.EventArgs;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;
using GALVETIX.PrivaZa.Settings;

namespace GALVETIX.PrivaZa.Modules.Transport
{
    /// <summary>
    /// XmlInclude lets XmlSerializer read and write the concrete settings through this abstract
    /// base.
    /// </summary>
    [XmlInclude(typeof(PrivaZaRadioTransportSettingsModule))]
    [XmlInclude(typeof(PrivaZaNetworkTransportSettingsModule))]
    [XmlInclude(typeof(PrivaZaRadioBkpTransportSettingsModule))]
    public abstract class PrivaZaTransportSettingsModule : INotifyPropertyChanged, IPrivaZaValidable
    {
        private bool m_isDefault;
        private string m_name;

        public abstract string TypeName
        { get; }

        /// <summary>
        /// Adds the transport-specific functions to a handler. In the base render it is called
        /// after Current is set and before report settings are applied.
        /// </summary>
        protected abstract void Apply(PrivaZaHandler handler);

        [XmlAttribute]
        public string Name
        {
            get { return m_name; }
            set
            {
                // No equality check: assigning the same name still raises PropertyChanged and
                // Validated.
                m_name = value;
                OnPropertyChanged();
                OnValidated(new ValidationPropertyInfo(nameof(Name), ValidateName(StrongName)));
            }
        }

        /// <summary>
        /// Pool handler name, e.g. TypeName "NetworkTransportSettings" and Name "Office" give
        /// "NetworkTransportSettings.Office".
        /// </summary>
        public string StrongName => TypeName + "." + m_name;

        [XmlAttribute]
        public bool IsDefault 
        {
            get { return m_isDefault; }
            set
            {
                if (m_isDefault != value)
                {
                    m_isDefault = value;
                    OnPropertyChanged();
                    // Only setting true clears the others. With no Module, as before the item is
                    // added, nothing is cleared.
                    if (m_isDefault)
                    {
                        Module?.ResetDefault(this);
                    }
                }
            }
        }

        private ReportSettings m_settings = new ReportSettings();

        [UsedImplicitly]
        public ReportSettings Settings
        {
            get { return m_settings; }
            set
            {
                // Reassigning the same instance raises nothing.
                if (ReferenceEquals(m_settings, value))
                    return;

                m_settings = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Set and cleared by the core module's collection.
        /// </summary>
        internal PrivaZaTransportCoreModule Module { get; set; }

        /// <summary>
        /// One handler named StrongName. It marks these settings current, applies the transport
        /// parameters, then applies the report settings.
        /// </summary>
        internal virtual void IncludeInternal(PrivaZaConfiguration cfg, uint idx, PrivaZaGlobalVariable current)
        {
            var handler = new PrivaZaHandler
            {
                Name = StrongName,
                SwiftFuns =
                {
                    current.ElFunSet(idx)
                }
            };
            Apply(handler);
            handler.SwiftFuns.Add(Settings.ElFunApply());
            cfg.SwiftHandlersPool.Add(handler);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        [NotifyPropertyChangedInvocator]
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PrivaZaValidationEventHandler Validated; 
        
        public ValidationObjectInfo Validate()
        {
            var result = new ValidationObjectInfo(this, ValidationResults.NotValidated, null);
            result.NestedValidation(ValidateName(StrongName));
            return result;
        }

        private ValidationPropertyInfo ValidateName(string strongName)
        {
            return new ValidationPropertyInfo(nameof(Name), ValidationResults.Success, null);
        }

        private void OnValidated(ValidationPropertyInfo info)
        {
            Validated?.Invoke(this, new PrivaZaValidationEventArgs(info));
        }
    }
}
