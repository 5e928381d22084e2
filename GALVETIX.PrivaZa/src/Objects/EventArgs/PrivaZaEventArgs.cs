using System.Collections.Specialized;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Objects.EventArgs
{
    public class PrivaZaValidationEventArgs : System.EventArgs
    {
        public PrivaZaValidationEventArgs(ValidationInfo validationInfo)
        {
            ValidationInfo = validationInfo;
        }
        public ValidationInfo ValidationInfo { get; private set; }
    }

    /// <summary>A container changed: either one of its properties, or one of its child collections.</summary>
    public class PrivaZaContainerChangedEventArgs : System.EventArgs
    {
        public PrivaZaContainerChangedEventArgs(object container, string propertyName)
        {
            Container = container;
            PropertyName = propertyName;
        }
        public PrivaZaContainerChangedEventArgs(NotifyCollectionChangedEventArgs collectionChange)
        {
            CollectionChange = collectionChange;
        }
        public object Container { get; private set; }
        public string PropertyName { get; private set; }
        public NotifyCollectionChangedEventArgs CollectionChange { get; private set; }
    }

    public delegate void PrivaZaContainerChangedEventHandler(object sender, PrivaZaContainerChangedEventArgs e);

    /// <summary>An item inside a container changed.</summary>
    public class PrivaZaItemChangedEventArgs : System.EventArgs
    {
        public PrivaZaItemChangedEventArgs(object item, string propertyName)
        {
            Item = item;
            PropertyName = propertyName;
        }
        public object Item { get; private set; }
        public string PropertyName { get; private set; }
    }

    public delegate void PrivaZaItemChangedEventHandler(object sender, PrivaZaItemChangedEventArgs e);
}
