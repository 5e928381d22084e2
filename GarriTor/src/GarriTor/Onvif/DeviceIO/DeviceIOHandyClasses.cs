using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;

namespace GarriTor.Onvif
{
	#region implicit design simplification code

	#region design assist

	#region SystemDateTimeExtension class

	[DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/schema")]
	[DesignerCategory("code")]
	public class SystemDateTimeExtension : INotifyPropertyChanged
	{
		#region class data

		#region private data/fields

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlElement[] anyField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PropertyChangedEventHandler PropertyChangedEvent;

		#endregion

		#endregion

		#region interface implementation

		#region INotifyPropertyChanged method

		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				var OriginalHandler = this.PropertyChangedEvent;
				PropertyChangedEventHandler HandlerIn;

				do
				{
					HandlerIn = OriginalHandler;
					var HandlerNow = (PropertyChangedEventHandler)
						Delegate.Combine(HandlerIn, value);
					OriginalHandler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, HandlerNow, HandlerIn);
				} while ((object)OriginalHandler != (object)HandlerIn);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				var OriginalHandler = this.PropertyChangedEvent;
				PropertyChangedEventHandler HandlerIn;

				do
				{
					HandlerIn = OriginalHandler;
					var HandlerNow = (PropertyChangedEventHandler)
						Delegate.Remove(HandlerIn, value);
					OriginalHandler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, HandlerNow, HandlerIn);
				} while ((object)OriginalHandler != (object)HandlerIn);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			var changedEvent = this.PropertyChangedEvent;

			if (changedEvent != null)
			{
				changedEvent(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SystemDateTimeExtension()
        {
        }

		#region public data accessor


		[System.Xml.Serialization.XmlAnyElementAttribute(Order = 0)]
		public System.Xml.XmlElement[] Any
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.anyField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.anyField = value;
				RaisePropertyChanged("Any");
			}
		}


		#endregion
	}
	#endregion

	#region SystemDateTime class

	[DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/schema")]
	[DesignerCategory("code")]
	public class SystemDateTime : INotifyPropertyChanged
	{
		#region class data

		#region private data/fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private SetDateTimeType dateTimeTypeField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool daylightSavingsField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private TimeZone timeZoneField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private DateTime uTCDateTimeField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private DateTime localDateTimeField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private SystemDateTimeExtension extensionField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private System.Xml.XmlAttribute[] anyAttrField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler PropertyChangedEvent;

		#endregion

		#endregion

		#region interface implementation

		#region INotifyPropertyChanged method

		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				var OriginalHandler = this.PropertyChangedEvent;
				PropertyChangedEventHandler HandlerIn;

				do
				{
					HandlerIn = OriginalHandler;
					var HandlerNow = (PropertyChangedEventHandler)
						Delegate.Combine(HandlerIn, value);
					OriginalHandler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, HandlerNow, HandlerIn);
				} while ((object)OriginalHandler != (object)HandlerIn);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				var OriginalHandler = this.PropertyChangedEvent;
				PropertyChangedEventHandler HandlerIn;

				do
				{
					HandlerIn = OriginalHandler;
					var HandlerNow = (PropertyChangedEventHandler)
						Delegate.Remove(HandlerIn, value);
					OriginalHandler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, HandlerNow, HandlerIn);
				} while ((object)OriginalHandler != (object)HandlerIn);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			var changedEvent = this.PropertyChangedEvent;

			if (changedEvent != null)
			{
				changedEvent(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SystemDateTime()
        {
        }

		#region public data accessor


		[System.Xml.Serialization.XmlElementAttribute(Order = 0)]
		public SetDateTimeType DateTimeType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.dateTimeTypeField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.dateTimeTypeField = value;
				RaisePropertyChanged("DateTimeType");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 1)]
		public bool DaylightSavings
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.daylightSavingsField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.daylightSavingsField = value;
				RaisePropertyChanged("DaylightSavings");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 2)]
		public TimeZone TimeZone
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.timeZoneField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.timeZoneField = value;
				RaisePropertyChanged("TimeZone");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 3)]
		public DateTime UTCDateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.uTCDateTimeField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.uTCDateTimeField = value;
				RaisePropertyChanged("UTCDateTime");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 4)]
		public DateTime LocalDateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.localDateTimeField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.localDateTimeField = value;
				RaisePropertyChanged("LocalDateTime");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 5)]
		public SystemDateTimeExtension Extension
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.extensionField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.extensionField = value;
				RaisePropertyChanged("Extension");
			}
		}

		[System.Xml.Serialization.XmlAnyAttributeAttribute()]
		public System.Xml.XmlAttribute[] AnyAttr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.anyAttrField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.anyAttrField = value;
				RaisePropertyChanged("AnyAttr");
			}
		}
		#endregion
	}
	#endregion

	#region TimeZone class

	[DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/schema")]
	[DesignerCategory("code")]
	public class TimeZone : INotifyPropertyChanged
	{
		#region class data

		#region private data/fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private string tzField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PropertyChangedEventHandler PropertyChangedEvent;

		#endregion

		#endregion

		#region interface implementation

		#region INotifyPropertyChanged method

		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				var OriginalHandler = this.PropertyChangedEvent;
				PropertyChangedEventHandler HandlerIn;

				do
				{
					HandlerIn = OriginalHandler;
					var HandlerNow = (PropertyChangedEventHandler)
						Delegate.Combine(HandlerIn, value);
					OriginalHandler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, HandlerNow, HandlerIn);
				} while ((object)OriginalHandler != (object)HandlerIn);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				var OriginalHandler = this.PropertyChangedEvent;
				PropertyChangedEventHandler HandlerIn;

				do
				{
					HandlerIn = OriginalHandler;
					var HandlerNow = (PropertyChangedEventHandler)
						Delegate.Remove(HandlerIn, value);
					OriginalHandler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, HandlerNow, HandlerIn);
				} while ((object)OriginalHandler != (object)HandlerIn);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			var changedEvent = this.PropertyChangedEvent;

			if (changedEvent != null)
			{
				changedEvent(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeZone()
        {
        }

		#region public data accessor


		[System.Xml.Serialization.XmlElementAttribute(DataType="token", Order = 0)]
		public string TZ
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.tzField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.tzField = value;
				RaisePropertyChanged("TZ");
			}
		}
		#endregion
	}
	#endregion

	#region DateTime class

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class DateTime : System.ComponentModel.INotifyPropertyChanged
	{
		#region class data

		#region private data/fields

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private Time timeField;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Date dateField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PropertyChangedEventHandler PropertyChangedEvent;

		#endregion

		#endregion

		#region interface implementation

		#region INotifyPropertyChanged method

		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				var OriginalHandler = this.PropertyChangedEvent;
				PropertyChangedEventHandler HandlerIn;

				do
				{
					HandlerIn = OriginalHandler;
					var HandlerNow = (PropertyChangedEventHandler)
						Delegate.Combine(HandlerIn, value);
					OriginalHandler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, HandlerNow, HandlerIn);
				} while ((object)OriginalHandler != (object)HandlerIn);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				var OriginalHandler = this.PropertyChangedEvent;
				PropertyChangedEventHandler HandlerIn;

				do
				{
					HandlerIn = OriginalHandler;
					var HandlerNow = (PropertyChangedEventHandler)
						Delegate.Remove(HandlerIn, value);
					OriginalHandler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, HandlerNow, HandlerIn);
				} while ((object)OriginalHandler != (object)HandlerIn);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			var changedEvent = this.PropertyChangedEvent;

			if (changedEvent != null)
			{
				changedEvent(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DateTime()
        {
        }

		#region public data accessor


		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public Time Time
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.timeField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.timeField = value;
				RaisePropertyChanged("Time");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public Date Date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.dateField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.dateField = value;
				RaisePropertyChanged("Date");
			}
		}
		#endregion
	}
	#endregion

	#region Time class

	[DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/schema")]
	[DesignerCategory("code")]
	public class Time : INotifyPropertyChanged
	{
		#region class data

		#region private data/fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private int hourField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int minuteField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int secondField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PropertyChangedEventHandler PropertyChangedEvent;

		#endregion

		#endregion

		#region interface implementation

		#region INotifyPropertyChanged method

		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				var OriginalHandler = this.PropertyChangedEvent;
				PropertyChangedEventHandler HandlerIn;

				do
				{
					HandlerIn = OriginalHandler;
					var HandlerNow = (PropertyChangedEventHandler)
						Delegate.Combine(HandlerIn, value);
					OriginalHandler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, HandlerNow, HandlerIn);
				} while ((object)OriginalHandler != (object)HandlerIn);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				var OriginalHandler = this.PropertyChangedEvent;
				PropertyChangedEventHandler HandlerIn;

				do
				{
					HandlerIn = OriginalHandler;
					var HandlerNow = (PropertyChangedEventHandler)
						Delegate.Remove(HandlerIn, value);
					OriginalHandler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, HandlerNow, HandlerIn);
				} while ((object)OriginalHandler != (object)HandlerIn);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			var changedEvent = this.PropertyChangedEvent;

			if (changedEvent != null)
			{
				changedEvent(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Time()
        {
        }

		#region public data accessor


		[System.Xml.Serialization.XmlElementAttribute(Order = 0)]
		public int Hour
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.hourField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.hourField = value;
				RaisePropertyChanged("Hour");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 1)]
		public int Minute
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.minuteField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.minuteField = value;
				RaisePropertyChanged("Minute");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 2)]
		public int Second
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.secondField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.secondField = value;
				RaisePropertyChanged("Second");
			}
		}
		#endregion
	}
	#endregion

	#endregion

	#endregion
}
