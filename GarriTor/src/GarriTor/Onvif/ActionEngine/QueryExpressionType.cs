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
[XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [GeneratedCodeAttribute("System.Xml", "4.8.3745.0")]
  #pragma warning disable 1591
  
  public class QueryExpressionType : object, INotifyPropertyChanged {
    
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private XmlNode[] anyField;
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private string dialectField;

    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
    private global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        /// <remarks/>
        [XmlTextAttribute()]
        [XmlAnyElementAttribute(Order = 0)]
        public XmlNode[] Any {
      get {
        return this.anyField;
      }
      set {
        this.anyField = value;
        this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
      }
    }
    
    /// <remarks/>
    [XmlAttributeAttribute( DataType="anyURI")]
    public string Dialect {
      get {
        return this.dialectField;
      }
      set {
        this.dialectField = value;
        this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(88272));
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
            public QueryExpressionType() {
                zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
            }
        }

#pragma warning restore 1591
}
