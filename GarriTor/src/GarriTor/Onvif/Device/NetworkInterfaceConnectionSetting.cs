using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace GarriTor.Onvif
{
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[Serializable]
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	public class NetworkInterfaceConnectionSetting : INotifyPropertyChanged
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool autoNegotiationField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int speedField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private Duplex duplexField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler propertyChangedHandler;

		[XmlElement(Order = 0)]
		public bool AutoNegotiation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return autoNegotiationField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				autoNegotiationField = value;
				RaisePropertyChanged(StringTable.Get(97844));
			}
		}

		[XmlElement(Order = 1)]
		public int Speed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return speedField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				speedField = value;
				RaisePropertyChanged(StringTable.Get(93412));
			}
		}

		[XmlElement(Order = 2)]
		public Duplex Duplex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return duplexField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				duplexField = value;
				RaisePropertyChanged(StringTable.Get(97878));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedHandler;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChangedHandler, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedHandler;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChangedHandler, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedHandler;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NetworkInterfaceConnectionSetting()
		{
			RuntimeSupport.Loader.Initialize();
		}
	}
}
