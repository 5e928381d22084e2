using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace GarriTor.Onvif
{
	[Serializable]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	public class SupportedRules : INotifyPropertyChanged
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private string[] ruleContentSchemaLocationField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private ConfigDescription[] ruleDescriptionField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private SupportedRulesExtension extensionField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[XmlElement("RuleContentSchemaLocation", DataType = "anyURI", Order = 0)]
		public string[] RuleContentSchemaLocation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ruleContentSchemaLocationField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ruleContentSchemaLocationField = value;
				RaisePropertyChanged(StringTable.Get(117846));
			}
		}

		[XmlElement("RuleDescription", Order = 1)]
		public ConfigDescription[] RuleDescription
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ruleDescriptionField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ruleDescriptionField = value;
				RaisePropertyChanged(StringTable.Get(117900));
			}
		}

		[XmlElement(Order = 2)]
		public SupportedRulesExtension Extension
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
				RaisePropertyChanged(StringTable.Get(89178));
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
				RaisePropertyChanged(StringTable.Get(86374));
			}
		}

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		public event PropertyChangedEventHandler PropertyChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SupportedRules()
		{
			zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
		}
	}
}
