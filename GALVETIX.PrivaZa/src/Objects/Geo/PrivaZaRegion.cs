/*
 * Abstract base for named geographic regions, with change notification and validation hooks.
 * Subclasses supply the center point and extend Validate, which at this level reports only
 * NotValidated. The Validated event is raised only through OnValidated.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Annotations;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.EventArgs;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Objects.Geo
{
    public abstract class PrivaZaRegion : INotifyPropertyChanged, IPrivaZaValidable
    {
        /// <summary>
        /// Starts as "Region", and because the setter refuses null, Name is never null.
        /// </summary>
        string m_name = "Region";


        public abstract SwiftGeoPoint GetCenter();
        #region Public Properties

        [XmlAttribute]
        public string Name
        {
            get {return m_name;}
            set
            {
                // Null and unchanged values are ignored, so PropertyChanged fires only on a real
                // change. This differs from the container Name setter, which notifies on every
                // assignment.
                if (m_name != value && value != null)
                {
                    m_name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        #endregion
        #region IPrivaZaValidable

        [field: NonSerialized]
        public event PrivaZaValidationEventHandler Validated;
        public virtual ValidationObjectInfo Validate()
        {
            return new ValidationObjectInfo(this, ValidationResults.NotValidated); ;
        }

        internal void OnValidated(ValidationPropertyInfo validationPropertyInfo)
        {
            var handler = Validated;
            if (handler != null) handler(this, new PrivaZaValidationEventArgs(validationPropertyInfo));
        }

        #endregion

        #region Property Changed Behaviour

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
