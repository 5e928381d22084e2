/*
 * Base for XML-serializable objects that carry a name, a parent link and a render offset. Setting
 * Name raises property and container change events and then publishes the name-validation result
 * through Validated. Name checks apply only when IsNamedObject is true: the name must pass
 * ValidateNameId, a parent must be set, and that parent must be the observable container
 * collection, whose Contains check must succeed. Subclasses override Render to write themselves to
 * a stream and record their start position in m_offset, which Offset exposes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Modules;
using GALVETIX.PrivaZa.Objects.CustomDataStructures;
using GALVETIX.PrivaZa.Objects.Geo;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;
using GALVETIX.PrivaZa.Objects.EventArgs;

namespace GALVETIX.PrivaZa.Objects.ElContainers
{
    /// <summary>
    /// These attributes let an XmlSerializer built for this base type read and write the listed
    /// derived types.
    /// </summary>
    [XmlInclude(typeof(PrivaZaHandler))]
    [XmlInclude(typeof(PrivaZaConfigurationModule))]
    [XmlInclude(typeof(PrivaZaGlobalVariable))]
    public abstract class PrivaZaContainer : INotifyPropertyChanged, IPrivaZaValidable, IElParent
    {
        #region Private Members

        string m_name;
        /// <summary>
        /// Stream position where the object was last rendered. It stays zero until a subclass's
        /// Render sets it.
        /// </summary>
        protected int  m_offset;
        IElParent m_parent;

        #endregion

        #region Public Members

        [XmlAttribute]
        public string Name
        {
            get { return m_name; }
            // Every assignment raises PropertyChanged, then PrivaZaContainerChanged, then
            // revalidates the name, even when the value is unchanged.
            set 
            { 
                m_name = value;
                OnPropertyChanged("Name");
                OnPrivaZaContainerChanged(new PrivaZaContainerChangedEventArgs(this, "Name"));
                OnValidated(ValidatePropName());
            }
        }
 
        /// <summary>
        /// This property is for define whether the current instance should be named or not.
        /// This should be checked during the naming validation.
        /// </summary>
        public virtual bool IsNamedObject { get { return false; } }

        #endregion

        #region Events

        public event PrivaZaContainerChangedEventHandler PrivaZaContainerChanged;
        public event PrivaZaItemChangedEventHandler PrivaZaItemChanged;

        #endregion

        #region Methods

        internal virtual void OnPrivaZaContainerChanged(PrivaZaContainerChangedEventArgs e)
        {
            var handler = PrivaZaContainerChanged;
            if (handler != null) handler(this, e);
        }
        
        internal virtual void OnPrivaZaItemChanged(PrivaZaItemChangedEventArgs e)
        {
            var handler = PrivaZaItemChanged;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// The parent must be an IPrivaZaObservableCollection&lt;PrivaZaContainer&gt;. Any other
        /// parent, or none, makes the name Invalid.
        /// </summary>
        protected virtual ValidationPropertyInfo ValidateUniqueName()
        {
            var parent = GetParent() as IPrivaZaObservableCollection<PrivaZaContainer>;
            if (parent == null)
            {
                return new ValidationPropertyInfo("Name", ValidationResults.Invalid, Resources.Validation_ParentIsNull);
            }
            // Contains here yields validation info rather than a bool. A failing result is passed
            // through unchanged under the Name property.
            var vi = parent.Contains(Name);
            if (!vi.IsValidly)
            {
                return new ValidationPropertyInfo("Name", vi);
            }
            return new ValidationPropertyInfo("Name", ValidationResults.Success,  null);
        }
        protected virtual ValidationPropertyInfo ValidatePropName()
        {
            // Unnamed objects always pass. For named ones the checks run in order and stop at the
            // first failure: identifier form first, then parent presence (reported as
            // InternalError rather than Invalid), then uniqueness.
            if (IsNamedObject)
            {
                var vi = Name.ValidateNameId();
                if (!vi.IsValidly)
                    return new ValidationPropertyInfo("Name", vi);
                if (GetParent() == null)
                    return new ValidationPropertyInfo("Name", ValidationResults.InternalError, Resources.Validation_RootIsNull);
                return ValidateUniqueName();
            }
            return new ValidationPropertyInfo("Name", ValidationResults.Success, null);
        }

        public virtual ValidationObjectInfo Validate()
        {
            // Starts as NotValidated and folds in the name result. Overrides add their own nested
            // results to the same object.
            var voi = new ValidationObjectInfo(this, ValidationResults.NotValidated);
            voi.NestedValidation(ValidatePropName());
            return voi;
        }

        public virtual PrivaZaContainer Clone()
        {
            // Deep copy by XML round-trip. Only members that XmlSerializer writes survive, so the
            // parent link and event subscribers are not carried over. The copy's Name is then
            // cleared, so it starts unnamed and without a parent.
            var xs = new XmlSerializer(GetType());
            using (var ms = new MemoryStream())
            {
                xs.Serialize(ms, this);
                // Rewinds the stream so deserialization reads from the start of what was just
                // written.
                ms.Position = 0;
                var obj = (PrivaZaContainer)xs.Deserialize(ms);
                obj.Name = null;
                return obj;
            } 
        }

        /// <summary>
        /// The default does nothing, and so does Render below. Subclasses that contribute to the
        /// configuration or output bytes override them.
        /// </summary>
        internal virtual void IncludeInternal(PrivaZaConfiguration configuration) {}

        internal virtual void Render(Stream stream) {}

        internal int Offset {get { return m_offset;}}

        #endregion

        #region Object overrides

        public override string ToString()
        {
            // IsNullOrWhiteSpace already covers the empty case. Blank or missing names fall back
            // to the default type text, while a handler named Main prints "PrivaZaHandler: Main"
            // using the CLR type name.
            if (string.IsNullOrEmpty(Name) || string.IsNullOrWhiteSpace(Name))
                return base.ToString();
            return string.Format("{0}: {1}", GetType().Name, Name);
        }

        #endregion

        #region IPrivaZaContainer

        /// <summary>
        /// The field target puts NonSerialized on the generated backing field, which keeps
        /// subscribers out of binary serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) 
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IPrivaZaValidable

        [field: NonSerialized]
        public event PrivaZaValidationEventHandler Validated;
        protected internal virtual void OnValidated(ValidationInfo validationInfo)
        {
            var handler = Validated;
            if (handler != null) handler(this, new PrivaZaValidationEventArgs(validationInfo));
        }

        #endregion

        #region IElParent

        public IElParent GetParent()
        {
            return m_parent;
        }

        /// <summary>
        /// Only stores the link. It neither revalidates the name nor raises an event, so a name
        /// validated before the parent is set reports the missing parent until Name is assigned
        /// again.
        /// </summary>
        public void SetParent(IElParent parent)
        {
            m_parent = parent;
        }
        #endregion
    }
}
