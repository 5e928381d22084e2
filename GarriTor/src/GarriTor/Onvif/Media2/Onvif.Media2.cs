using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Serialization;

namespace GarriTor.Onvif.Media2
{
#if ONVIF_DUPLICATE_COPY // not built: the copy in Device/Exposure.cs is built
	/// <remarks />
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://www.onvif.org/ver10/schema")]
	[Serializable]
	public class Exposure : INotifyPropertyChanged
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private ExposureMode modeField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private ExposurePriority priorityField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private Rectangle windowField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private float minExposureTimeField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private float maxExposureTimeField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private float minGainField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private float maxGainField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private float minIrisField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private float maxIrisField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private float exposureTimeField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private float gainField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private float irisField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler propertyChangedHandler;

		/// <remarks />
		[XmlElement(Order=0)]
		public ExposureMode Mode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return modeField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				modeField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(91544));
			}
		}

		/// <remarks />
		[XmlElement(Order=1)]
		public ExposurePriority Priority
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return priorityField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				priorityField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(91556));
			}
		}

		/// <remarks />
		[XmlElement(Order=2)]
		public Rectangle Window
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return windowField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				windowField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(98966));
			}
		}

		/// <remarks />
		[XmlElement(Order=3)]
		public float MinExposureTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return minExposureTimeField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				minExposureTimeField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(98982));
			}
		}

		/// <remarks />
		[XmlElement(Order=4)]
		public float MaxExposureTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return maxExposureTimeField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				maxExposureTimeField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(99068));
			}
		}

		/// <remarks />
		[XmlElement(Order=5)]
		public float MinGain
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return minGainField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				minGainField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(99154));
			}
		}

		/// <remarks />
		[XmlElement(Order=6)]
		public float MaxGain
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return maxGainField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				maxGainField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(99208));
			}
		}

		/// <remarks />
		[XmlElement(Order=7)]
		public float MinIris
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return minIrisField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				minIrisField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(99262));
			}
		}

		/// <remarks />
		[XmlElement(Order=8)]
		public float MaxIris
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return maxIrisField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				maxIrisField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(99316));
			}
		}

		/// <remarks />
		[XmlElement(Order=9)]
		public float ExposureTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return exposureTimeField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				exposureTimeField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(99370));
			}
		}

		/// <remarks />
		[XmlElement(Order=10)]
		public float Gain
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return gainField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				gainField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(99444));
			}
		}

		/// <remarks />
		[XmlElement(Order=11)]
		public float Iris
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return irisField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				irisField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(99486));
			}
		}

		/// <remarks />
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
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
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
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		/// <remarks />
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = propertyChangedHandler;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Exposure()
		{
			zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
		}
	}
#endif

#if ONVIF_DUPLICATE_COPY // not built: the copy in Device/BacklightCompensation.cs is built
	/// <remarks />
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://www.onvif.org/ver10/schema")]
	[Serializable]
	public class BacklightCompensation : INotifyPropertyChanged
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private BacklightCompensationMode modeField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private float levelField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler propertyChangedHandler;

		/// <remarks />
		[XmlElement(Order=0)]
		public BacklightCompensationMode Mode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return modeField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				modeField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(91544));
			}
		}

		/// <remarks />
		[XmlElement(Order=1)]
		public float Level
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return levelField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				levelField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(98236));
			}
		}

		/// <remarks />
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
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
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
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		/// <remarks />
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = propertyChangedHandler;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BacklightCompensation()
		{
			zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
		}
	}
#endif

}
