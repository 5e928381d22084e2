using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Annotations;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.EventArgs;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Modules.Transport
{
    /// <summary>
    /// Owns the list of transport settings and renders them. Only one is meant to be default, and
    /// this is kept through each item's Module back-reference.
    /// </summary>
    [XmlInclude(typeof(PrivaZaTransportSettingsModule))]
    [XmlType("TransportCore")]
    public class PrivaZaTransportCoreModule : PrivaZaConfigurationModule
    {
        /// <summary>
        /// Points each item's Module at this module while it is in the list and sets it to null
        /// once it leaves, so IsDefault can reach ResetDefault.
        /// </summary>
        private class SettingsCollection : ObservableCollection<PrivaZaTransportSettingsModule>
        {
            private readonly PrivaZaTransportCoreModule m_module;

            internal SettingsCollection(PrivaZaTransportCoreModule module)
            {
                m_module = module;
            }
            protected override void InsertItem(int index, PrivaZaTransportSettingsModule item)
            {
                // Null items are dropped silently, so Add(null) leaves the count unchanged.
                if(item == null) return;

                base.InsertItem(index, item);
                item.Module = m_module;
            }
            protected override void SetItem(int index, PrivaZaTransportSettingsModule item)
            {
                if (item == null) return;

                // The replaced item is detached before the new one is attached.
                this[index].Module = null;
                base.SetItem(index, item);
                item.Module = m_module;
            }
            protected override void RemoveItem(int index)
            {
                this[index].Module = null;
                base.RemoveItem(index);
            }
            protected override void ClearItems()
            {
                foreach (var module in Items)
                {
                    module.Module = null;
                }
                base.ClearItems();
            }
        }

        public PrivaZaTransportCoreModule()
        {
            Settings = new SettingsCollection(this);
        }

        public const string TransportCore = "TransportCore";

        [UsedImplicitly]
        public ObservableCollection<PrivaZaTransportSettingsModule> Settings { get; }

        /// <summary>
        /// Single throws if the name matches none or several; ValidateItemName reports both cases
        /// beforehand. The match is case-sensitive.
        /// </summary>
        internal PrivaZaTransportSettingsModule this[string name]
        {
            get { return Settings.Single(s => s.Name.Equals(name)); }
        }
        internal PrivaZaGlobalVariable Current { get; private set; }

        public override string TypeName => TransportCore;

        /// <summary>
        /// Clears IsDefault on every other item; items are compared by reference.
        /// </summary>
        internal void ResetDefault(PrivaZaTransportSettingsModule module)
        {
            foreach (var settings in Settings)
            {
                if(settings.Equals(module)) continue;
                settings.IsDefault = false;
            }
        }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            // With no settings nothing is rendered and Current is not assigned.
            if(Settings.Count == 0)
                return cfg;

            // Created before the loop because every settings writes its own index into it.
            Current = cfg.GlobalVariables.AddOnce(CreateStrongName("Current"), Enums.TPackAlgorithm.Byte);
            for (uint idx = 0; idx < Settings.Count; idx++)
            {
                var module = Settings[(int)idx];
                // Index is 1-based: the first settings writes 1, so 0 never names a settings.
                module.IncludeInternal(cfg, idx + 1, Current);
                // Each item flagged as default is run by name at start.
                if (module.IsDefault)
                {
                    cfg.SwiftStartHandlers.Add(
                        new PrivaZaFuncExecuteHandlerFromPool {HandlerName = module.StrongName});
                }
            }

            return cfg;
        }

        /// <summary>
        /// Checks both item names and references by name. 0 matches means a dangling reference;
        /// more than 1 means a duplicate.
        /// </summary>
        internal ValidationInfo ValidateItemName(string itemName)
        {
            var n = Settings.Count(m => m.Name.Equals(itemName));
            if(n == 0)
                return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_WrongObjectReference);
            if(n > 1)
                return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_NameIsNotUnique);
            return new ValidationInfo(ValidationResults.Success, "");
        }
        public override ValidationObjectInfo Validate(PrivaZaConfiguration cfg)
        {
            var result = base.Validate(cfg);
            foreach (var item in Settings)
            {
                result.NestedValidation(ValidateItemName(item.Name));
                result.NestedValidation(item.Validate());
            }
            return result;
        }

        [UsedImplicitly]
        public static PrivaZaTransportCoreModule GetModule(PrivaZaConfiguration cfg)
        {
            // Created and registered on first request, so later calls return the same instance.
            if (!cfg.Modules.Contains(TransportCore))
                cfg.Modules.Add(new PrivaZaTransportCoreModule());
            return (PrivaZaTransportCoreModule)cfg.Modules[TransportCore];
        }
    }
}
