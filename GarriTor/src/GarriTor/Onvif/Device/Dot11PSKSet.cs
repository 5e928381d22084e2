using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace GarriTor.Onvif.Device
{
#if ONVIF_DUPLICATE_COPY // not built: the copy in Media/Elements.cs is built
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	[Serializable]
	[DesignerCategory("code")]
	public class Dot11PSKSet : INotifyPropertyChanged
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] keyField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string passphraseField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Dot11PSKSetExtension extensionField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler drj;

		[XmlElement(Order = 0, DataType = "hexBinary")]
		public byte[] Key
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return keyField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				keyField = value;
				RaisePropertyChanged("Key");
			}
		}

		[XmlElement(Order = 1)]
		public string Passphrase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return passphraseField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				passphraseField = value;
				RaisePropertyChanged("Passphrase");
			}
		}

		[XmlElement(Order = 2)]
		public Dot11PSKSetExtension Extension
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return extensionField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				extensionField = value;
				RaisePropertyChanged("Extension");
			}
		}

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return anyAttrField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				anyAttrField = value;
				RaisePropertyChanged("AnyAttr");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = drj;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref drj, value2, propertyChangedEventHandler2);
				}
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = drj;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref drj, value2, propertyChangedEventHandler2);
				}
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = drj;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
#endif
}
