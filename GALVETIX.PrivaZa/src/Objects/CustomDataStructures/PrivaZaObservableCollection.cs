using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Modules;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Objects.CustomDataStructures
{
    /// <summary>
    /// Where each handler list of the configuration sits: the EL image header holds one offset
    /// per member, in this order.
    /// </summary>
    public enum ConfigHeaderAddressFlag
    {
        None = -1,
        StartHandlerOffset = 0,
        AccelerometerHandlersOffset,
        SwiftReceivedDataHandlersOffset,
        RadioStatusBrdcstHandlersOffset,
        SwiftPhysicalUserInputHandlersOffset,
        SwiftReceivedEventMsgHandlersOffset,
        BconHandlersOffset,
        SwiftOptionBoardFeaturesHandlersOffset,
        SwiftRssiReadinessHandlersOffset,
    }

    /// <summary>A collection of named model objects.</summary>
    public interface IPrivaZaBaseCollection<out T> : IEnumerable<T>
    {
        /// <summary>Success unless the name is held by more than one item.</summary>
        ValidationInfo Contains(string name);
        int IndexOf(string name);
        T this[string name] { get; }
    }

    /// <summary>
    /// Named items of a configuration. Items added take the collection (containers) or the
    /// configuration (modules) as their parent.
    /// </summary>
    public class PrivaZaObservableCollection<T> : ObservableCollection<T>, IPrivaZaObservableCollection<T>, IElParent where T : class
    {
        readonly PrivaZaConfiguration m_configuration;

        public PrivaZaObservableCollection(PrivaZaConfiguration configuration, ConfigHeaderAddressFlag headerAddressFlag)
        {
            m_configuration = configuration;
            HeaderAddressFlag = headerAddressFlag;
        }

        public PrivaZaObservableCollection(PrivaZaConfiguration configuration) : this(configuration, ConfigHeaderAddressFlag.None) { }

        public ConfigHeaderAddressFlag HeaderAddressFlag { get; private set; }

        /// <summary>Offset of the rendered list in the EL image.</summary>
        internal int Offset { get; set; }

        internal static string NameOf(object item)
        {
            if (item is PrivaZaContainer c) return c.Name;
            if (item is PrivaZaEventModule e) return e.StrongName;
            if (item is PrivaZaConfigurationModule m) return m.StrongName;
            if (item is PrivaZaGlobalVariable v) return v.Name;
            return null;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Attach(item);
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Attach(item);
        }

        void Attach(T item)
        {
            if (item is PrivaZaContainer c) c.SetParent(this);
            else if (item is PrivaZaEventModule e) e.Configuration = m_configuration;
            else if (item is PrivaZaConfigurationModule m) m.Configuration = m_configuration;
        }

        /// <summary>Success unless two or more items carry the name.</summary>
        public ValidationInfo Contains(string name)
        {
            if (this.Count(i => NameOf(i) == name) > 1)
                return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_NameIsNotUnique + ": \"" + name + "\"");
            return new ValidationInfo(ValidationResults.Success);
        }

        /// <summary>Success when exactly one item carries the name (a module checks itself, or the one it needs).</summary>
        public ValidationInfo ValidateItem(string name)
        {
            return ValidateReference(name);
        }

        /// <summary>Success when exactly one item carries the name.</summary>
        public ValidationInfo ValidateReference(string name)
        {
            var n = this.Count(i => NameOf(i) == name);
            if (n == 0)
                return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_WrongObjectReference + ": \"" + name + "\"");
            if (n > 1)
                return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_NameIsNotUnique + ": \"" + name + "\"");
            return new ValidationInfo(ValidationResults.Success);
        }

        public int IndexOf(string name)
        {
            for (var i = 0; i < Count; i++)
                if (NameOf(this[i]) == name) return i;
            return -1;
        }

        public T this[string name]
        {
            get { return this.FirstOrDefault(i => NameOf(i) == name); }
        }

        public T GetContainer(string name)
        {
            return this[name];
        }

        /// <summary>
        /// The shared handler of a handler list, named "Global" and made on first use; functions
        /// added to the list go there.
        /// </summary>
        public PrivaZaHandler GetGlobalHandler()
        {
            const string name = "Global";
            var h = this[name] as PrivaZaHandler;
            if (h == null)
            {
                h = new PrivaZaHandler { Name = name };
                Add((T)(object)h);
            }
            return h;
        }

        public void Add(Functions.PrivaZaFunction function)
        {
            GetGlobalHandler().SwiftFuns.Add(function);
        }

        public IElParent GetParent()
        {
            return m_configuration;
        }
    }

    /// <summary>Handlers run by name (execute, defer, check their result).</summary>
    public class PrivaZaHandlersPoolCollection : PrivaZaObservableCollection<PrivaZaHandler>
    {
        public PrivaZaHandlersPoolCollection(PrivaZaConfiguration configuration) : base(configuration) { }

        /// <summary>Pool entries are handlers; modules that collect containers add them here.</summary>
        public void Add(PrivaZaContainer container)
        {
            base.Add((PrivaZaHandler)container);
        }

        /// <summary>Offset of the handler in the EL image, as set by the last render.</summary>
        public int MemOffsetOf(string name)
        {
            if (string.IsNullOrEmpty(name)) return 0;
            var h = this[name];
            if (h == null)
                throw new Exceptions.RenderExceptions.WrongReferenceRenderException(this, "Handler \"" + name + "\" not found");
            return h.Offset;
        }
    }

    public class PrivaZaModulesCollection : PrivaZaObservableCollection<PrivaZaConfigurationModule>
    {
        public PrivaZaModulesCollection(PrivaZaConfiguration configuration) : base(configuration) { }

        public new bool Contains(string strongName)
        {
            return IndexOf(strongName) != -1;
        }
    }

    /// <summary>Global memory cells. Addresses are laid out by the configuration when it compiles.</summary>
    public class PrivaZaGlobalVariablesCollection : PrivaZaObservableCollection<PrivaZaGlobalVariable>
    {
        public PrivaZaGlobalVariablesCollection(PrivaZaConfiguration configuration) : base(configuration) { }

        public new bool Contains(string name)
        {
            return IndexOf(name) != -1;
        }

        public PrivaZaGlobalVariable Add(string name, Enums.TPackAlgorithm type)
        {
            var v = new PrivaZaGlobalVariable { Name = name, VariableType = type };
            Add(v);
            return v;
        }

        /// <summary>The variable of that name, added with the given type when missing.</summary>
        public PrivaZaGlobalVariable AddOnce(string name, Enums.TPackAlgorithm type)
        {
            var v = this[name];
            if (v == null)
            {
                v = new PrivaZaGlobalVariable { Name = name, VariableType = type };
                Add(v);
            }
            return v;
        }

        /// <summary>Bytes of global memory the variables take.</summary>
        public int UsedMemorySize
        {
            get { return this.Sum(v => (int)v.GetValueSize()); }
        }

        /// <summary>Gives each variable its address, one after the other from 0; returns the total size.</summary>
        protected override void InsertItem(int index, PrivaZaGlobalVariable item)
        {
            // Once laid out, a variable added while compiling goes after the others.
            if (m_laidOut && item != null) item.Address = UsedMemorySize;
            base.InsertItem(index, item);
        }

        bool m_laidOut;

        internal int AssignAddresses()
        {
            m_laidOut = true;
            var address = 0;
            foreach (var v in this)
            {
                v.Address = address;
                address += v.GetValueSize();
            }
            return address;
        }
    }

    /// <summary>The list of a handler (its conditions or functions): items take the handler as parent.</summary>
    public class InnerObservableCollection<T> : ObservableCollection<T>, IElParent
    {
        readonly IElParent m_owner;

        public InnerObservableCollection(IElParent owner)
        {
            m_owner = owner;
        }

        public IElParent GetParent()
        {
            return m_owner;
        }
    }

    /// <summary>The extra conditions of an event module.</summary>
    public class PrivazaConditionsCollection : ObservableCollection<Conditions.PrivaZaCondition>
    {
        readonly IElParent m_module;

        public PrivazaConditionsCollection(PrivaZaEventModule module)
        {
            m_module = module;
        }

        protected override void InsertItem(int index, Conditions.PrivaZaCondition item)
        {
            base.InsertItem(index, item);
            if (item != null) item.SetParent(m_module);
        }
    }
}

namespace GALVETIX.PrivaZa.Common
{
    /// <summary>The rules of a geo-roaming module: each rule takes the module as parent.</summary>
    public class GeoRoamingRulesCollection : ObservableCollection<Modules.GeoRoaming.PrivaZaGeoRoamingRule>
    {
        readonly IElParent m_module;

        public GeoRoamingRulesCollection(IElParent module)
        {
            m_module = module;
        }

        protected override void InsertItem(int index, Modules.GeoRoaming.PrivaZaGeoRoamingRule item)
        {
            base.InsertItem(index, item);
            if (item != null) item.SetParent(m_module);
        }
    }
}
