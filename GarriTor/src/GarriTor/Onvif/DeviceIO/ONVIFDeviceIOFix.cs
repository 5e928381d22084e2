namespace GarriTor.Onvif.DeviceIO {
	using System.Runtime.CompilerServices;
	using System.ServiceModel;
    using System.Xml.Serialization;
	
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="SendReceiveSerialCommand", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
	public class SendReceiveSerialCommandRequest {
		
		[MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public SerialData SerialData;
		
		[MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=1)]
		[System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
		public string TimeOut;
		
		[MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=2)]
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string DataLength;
		
		[MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=3)]
		public string Delimiter;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SendReceiveSerialCommandRequest() {
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SendReceiveSerialCommandRequest(
                    SerialData SerialData, 
                    string TimeOut, 
                    string DataLength, 
                    string Delimiter) {
			this.SerialData = SerialData;
			this.TimeOut = TimeOut;
			this.DataLength = DataLength;
			this.Delimiter = Delimiter;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="SendReceiveSerialCommandResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
	public class SendReceiveSerialCommandResponse {
		
		[MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public SerialData SerialData;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SendReceiveSerialCommandResponse() {
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SendReceiveSerialCommandResponse(SerialData SerialData) {
			this.SerialData = SerialData;
		}
	}
}
