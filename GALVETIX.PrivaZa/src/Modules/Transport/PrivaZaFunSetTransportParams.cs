using System.Xml.Serialization;
using GALVETIX.PrivaZa.Annotations;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Modules.Transport
{
    /// <summary>
    /// Action that switches to a named transport settings. TransportParams holds the settings'
    /// Name, not its StrongName.
    /// </summary>
    [ElItemLocalization(ElCulture.En, "[CPS] Set Transport Parameters", "")]
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersActions)]
    [XmlType(TypeName = "SetTransportParams")]
    public class PrivaZaFunSetTransportParams : Functions.PrivaZaModuleFunction
    {
        private string m_transportParams;

        [XmlAttribute]
        public string TransportParams        {
            get { return m_transportParams; }
            set
            {
                if (m_transportParams != value)
                {
                    m_transportParams = value;
                    OnPropertyChanged();
                    OnValidated(ValidateTransportParams());
                }
            }
        }

        /// <summary>
        /// Checks in order: this function sits inside a configuration, that configuration has the
        /// transport core module, and exactly one settings has this name.
        /// </summary>
        private ValidationPropertyInfo ValidateTransportParams()
        {
            PrivaZaConfiguration cfg;

            var valid = ElParentExtentions.TryGetConfiguration(this, out cfg);
            if (valid.IsValidly)
            {
                valid = cfg.Modules.ValidateItem(PrivaZaTransportCoreModule.TransportCore);
                if (valid.IsValidly)
                {
                    var coreModule = (PrivaZaTransportCoreModule) cfg.Modules[PrivaZaTransportCoreModule.TransportCore];
                    return new ValidationPropertyInfo(nameof(TransportParams), coreModule.ValidateItemName(m_transportParams));
                }
            }
            return new ValidationPropertyInfo(nameof(TransportParams), valid);
        }
        public override ValidationObjectInfo Validate()
        {
            var result = base.Validate();
            result.NestedValidation(ValidateTransportParams());

            return result;
        }

        /// <summary>
        /// The core indexer throws on a missing or duplicate name, so this relies on validation
        /// passing. Schedules the selected settings' StrongName handler with a 1 ms delay.
        /// </summary>
        internal override PrivaZaFunction ElFunExecute(PrivaZaConfiguration cfg)
        {
            var core = (PrivaZaTransportCoreModule) cfg.Modules[PrivaZaTransportCoreModule.TransportCore];
            return new PrivaZaFuncOverridingDefferedExecutionHandlerFromPool {HandlerName = core[m_transportParams].StrongName, MilisecondsDelay = 1 };
        }
    }
}
