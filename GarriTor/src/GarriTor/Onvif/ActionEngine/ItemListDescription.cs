using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace GarriTor.Onvif {
  using System.Xml;
    using System.Collections.Generic;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Security;
  using System.Security.Permissions;
  using System.Threading;
[XmlType(TypeName="ItemListDescription", Namespace="http://www.onvif.org/ver10/schema")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [GeneratedCodeAttribute("System.Xml", "4.8.3745.0")]
  #pragma warning disable 1591
  
  public class ItemListDescription : object, INotifyPropertyChanged {
    
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private ItemListDescriptionSimpleItemDescription[] simpleItemDescriptionField;

    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private ItemListDescriptionElementItemDescription[] elementItemDescriptionField;

    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private ItemListDescriptionExtension extensionField;

    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private XmlAttribute[] anyAttrField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
    private global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
    
    /// <remarks/>
    [XmlElementAttribute("SimpleItemDescription", Order=0)]
    public ItemListDescriptionSimpleItemDescription[] SimpleItemDescription {
      get {
        return this.simpleItemDescriptionField;
      }
      set {
        this.simpleItemDescriptionField = value;
        this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(117954));
      }
    }

        /// <remarks/>
        [XmlElementAttribute("ElementItemDescription", Order = 1)]
        public ItemListDescriptionElementItemDescription[] ElementItemDescription {
      get {
        return this.elementItemDescriptionField;
      }
      set {
        this.elementItemDescriptionField = value;
        this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(118000));
      }
    }
    
    /// <remarks/>
    [XmlElementAttribute(Order=2)]
    public ItemListDescriptionExtension Extension {
      get {
        return this.extensionField;
      }
      set {
        this.extensionField = value;
        this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(89178));
      }
    }

        /// <remarks/>
        [XmlAnyAttributeAttribute()]
        public XmlAttribute[] AnyAttr {
      get {
        return this.anyAttrField;
      }
      set {
        this.anyAttrField = value;
        this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86374));
      }
    }
    
    public event PropertyChangedEventHandler PropertyChanged {
        [MethodImpl(MethodImplOptions.NoInlining)]
      add {
        PropertyChangedEventHandler current = this.propertyChangedHandler;
        PropertyChangedEventHandler original;
        do {
          original = current;
          PropertyChangedEventHandler combined = (PropertyChangedEventHandler)Delegate.Combine(original, value);
          current = Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, original);
        } while (current != original);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      remove {
        PropertyChangedEventHandler current = this.propertyChangedHandler;
        PropertyChangedEventHandler original;
        do {
          original = current;
          PropertyChangedEventHandler reduced = (PropertyChangedEventHandler)Delegate.Remove(original, value);
          current = Interlocked.CompareExchange(ref this.propertyChangedHandler, reduced, original);
        } while (current != original);
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void RaisePropertyChanged(string propertyName) {
      PropertyChangedEventHandler handler = this.propertyChangedHandler;
      if ((handler != null)) {
        handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ItemListDescription() {
                zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
            }
        }

        /// <remarks/>
  [XmlType(AnonymousType=true, Namespace="http://www.onvif.org/ver10/schema")]
        [GeneratedCodeAttribute("System.Xml", "4.8.3745.0")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
   public class ItemListDescriptionSimpleItemDescription : object, INotifyPropertyChanged {
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private string nameField;
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private XmlQualifiedName typeField;

    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
    private global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
    
    /// <remarks/>
    [XmlAttributeAttribute()]
    public string Name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
        this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(15876));
      }
    }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public XmlQualifiedName Type {
      get {
        return this.typeField;
      }
      set {
        this.typeField = value;
        this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(53772));
      }
    }
    
    public event PropertyChangedEventHandler PropertyChanged {
        [MethodImpl(MethodImplOptions.NoInlining)]
      add {
        PropertyChangedEventHandler current = this.propertyChangedHandler;
        PropertyChangedEventHandler original;
        do {
          original = current;
          PropertyChangedEventHandler combined = (PropertyChangedEventHandler)Delegate.Combine(original, value);
          current = Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, original);
        } while (current != original);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      remove {
        PropertyChangedEventHandler current = this.propertyChangedHandler;
        PropertyChangedEventHandler original;
        do {
          original = current;
          PropertyChangedEventHandler reduced = (PropertyChangedEventHandler)Delegate.Remove(original, value);
          current = Interlocked.CompareExchange(ref this.propertyChangedHandler, reduced, original);
        } while (current != original);
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void RaisePropertyChanged(string propertyName) {
      PropertyChangedEventHandler handler = this.propertyChangedHandler;
      if ((handler != null)) {
        handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ItemListDescriptionSimpleItemDescription() {
                zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
            }
        }

#pragma warning restore 1591
}
