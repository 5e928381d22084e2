using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace GarriTor.Onvif.ActionEngine {
  using System.Xml;
    using System.Collections.Generic;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Security;
  using System.Security.Permissions;
  using System.Threading;
[XmlType(TypeName="ActionTriggerConfigurationExtension", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [GeneratedCodeAttribute("System.Xml", "4.8.3745.0")]
  public class ActionTriggerConfigurationExtension : object, INotifyPropertyChanged {
    
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private XmlElement[] anyField;
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private XmlAttribute[] anyAttrField;
    
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
    private global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
    
    /// <remarks/>
    [XmlAnyElementAttribute(Order=0)]
    public System.Xml.XmlElement[] Any {
      get {
        return this.anyField;
      }
      set {
        this.anyField = value;
        this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
      }
    }

        /// <remarks/>
        [XmlAnyAttributeAttribute()]
        public XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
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
            public ActionTriggerConfigurationExtension() {
                zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
            }
        }
}
