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
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[Serializable]
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	public class Color : INotifyPropertyChanged
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private float xField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private float yField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private float zField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private string colorspaceField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PropertyChangedEventHandler propertyChangedHandler;

		[XmlAttribute]
		public float X
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				xField = value;
				RaisePropertyChanged(StringTable.Get(96884));
			}
		}

		[XmlAttribute]
		public float Y
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return yField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				yField = value;
				RaisePropertyChanged(StringTable.Get(96890));
			}
		}

		[XmlAttribute]
		public float Z
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return zField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				zField = value;
				RaisePropertyChanged(StringTable.Get(96896));
			}
		}

		[XmlAttribute(DataType = "anyURI")]
		public string Colorspace
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return colorspaceField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				colorspaceField = value;
				RaisePropertyChanged(StringTable.Get(96902));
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
		public Color()
		{
			RuntimeSupport.Loader.Initialize();
		}
	}
}
