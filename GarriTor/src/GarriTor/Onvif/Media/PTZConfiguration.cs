using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using static StringTable;

namespace GarriTor.Onvif
{
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	public class PTZConfiguration : ConfigurationEntity
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private string nodeTokenField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private string defaultAbsolutePantTiltPositionSpaceField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private string defaultAbsoluteZoomPositionSpaceField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string defaultRelativePanTiltTranslationSpaceField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private string defaultRelativeZoomTranslationSpaceField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private string defaultContinuousPanTiltVelocitySpaceField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string defaultContinuousZoomVelocitySpaceField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PTZSpeed defaultPTZSpeedField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string defaultPTZTimeoutField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private PanTiltLimits panTiltLimitsField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private ZoomLimits zoomLimitsField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PTZConfigurationExtension extensionField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private int moveRampField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool moveRampFieldSpecified;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int presetRampField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool presetRampFieldSpecified;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int presetTourRampField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool presetTourRampFieldSpecified;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[XmlElement(Order = 0)]
		public string NodeToken
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return nodeTokenField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				nodeTokenField = value;
				RaisePropertyChanged(Get(95152));
			}
		}

		[XmlElement(DataType = "anyURI", Order = 1)]
		public string DefaultAbsolutePantTiltPositionSpace
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return defaultAbsolutePantTiltPositionSpaceField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				defaultAbsolutePantTiltPositionSpaceField = value;
				RaisePropertyChanged(Get(95174));
			}
		}

		[XmlElement(DataType = "anyURI", Order = 2)]
		public string DefaultAbsoluteZoomPositionSpace
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return defaultAbsoluteZoomPositionSpaceField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				defaultAbsoluteZoomPositionSpaceField = value;
				RaisePropertyChanged(Get(95250));
			}
		}

		[XmlElement(DataType = "anyURI", Order = 3)]
		public string DefaultRelativePanTiltTranslationSpace
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return defaultRelativePanTiltTranslationSpaceField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				defaultRelativePanTiltTranslationSpaceField = value;
				RaisePropertyChanged(Get(95318));
			}
		}

		[XmlElement(DataType = "anyURI", Order = 4)]
		public string DefaultRelativeZoomTranslationSpace
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return defaultRelativeZoomTranslationSpaceField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				defaultRelativeZoomTranslationSpaceField = value;
				RaisePropertyChanged(Get(95398));
			}
		}

		[XmlElement(DataType = "anyURI", Order = 5)]
		public string DefaultContinuousPanTiltVelocitySpace
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return defaultContinuousPanTiltVelocitySpaceField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				defaultContinuousPanTiltVelocitySpaceField = value;
				RaisePropertyChanged(Get(95472));
			}
		}

		[XmlElement(DataType = "anyURI", Order = 6)]
		public string DefaultContinuousZoomVelocitySpace
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return defaultContinuousZoomVelocitySpaceField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				defaultContinuousZoomVelocitySpaceField = value;
				RaisePropertyChanged(Get(95550));
			}
		}

		[XmlElement(Order = 7)]
		public PTZSpeed DefaultPTZSpeed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return defaultPTZSpeedField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				defaultPTZSpeedField = value;
				RaisePropertyChanged(Get(95622));
			}
		}

		[XmlElement(DataType = "duration", Order = 8)]
		public string DefaultPTZTimeout
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return defaultPTZTimeoutField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				defaultPTZTimeoutField = value;
				RaisePropertyChanged(Get(95656));
			}
		}

		[XmlElement(Order = 9)]
		public PanTiltLimits PanTiltLimits
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return panTiltLimitsField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				panTiltLimitsField = value;
				RaisePropertyChanged(Get(95694));
			}
		}

		[XmlElement(Order = 10)]
		public ZoomLimits ZoomLimits
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return zoomLimitsField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				zoomLimitsField = value;
				RaisePropertyChanged(Get(95724));
			}
		}

		[XmlElement(Order = 11)]
		public PTZConfigurationExtension Extension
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
				RaisePropertyChanged(Get(89178));
			}
		}

		[XmlAttribute]
		public int MoveRamp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return moveRampField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				moveRampField = value;
				RaisePropertyChanged(Get(95748));
			}
		}

		[XmlIgnore]
		public bool MoveRampSpecified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return moveRampFieldSpecified;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				moveRampFieldSpecified = value;
				RaisePropertyChanged(Get(95768));
			}
		}

		[XmlAttribute]
		public int PresetRamp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return presetRampField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				presetRampField = value;
				RaisePropertyChanged(Get(95806));
			}
		}

		[XmlIgnore]
		public bool PresetRampSpecified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return presetRampFieldSpecified;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				presetRampFieldSpecified = value;
				RaisePropertyChanged(Get(95830));
			}
		}

		[XmlAttribute]
		public int PresetTourRamp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return presetTourRampField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				presetTourRampField = value;
				RaisePropertyChanged(Get(95872));
			}
		}

		[XmlIgnore]
		public bool PresetTourRampSpecified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return presetTourRampFieldSpecified;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				presetTourRampFieldSpecified = value;
				RaisePropertyChanged(Get(95904));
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
				RaisePropertyChanged(Get(86374));
			}
		}
	}
}
