namespace GarriTor.Onvif.Search {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMetadataSearchResultsResponse", WrapperNamespace="http://www.onvif.org/ver10/search/wsdl", IsWrapped=true)]
    public class GetMetadataSearchResultsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=0)]
        public FindMetadataResultList ResultList;
        
        public GetMetadataSearchResultsResponse() {
        }
        
        public GetMetadataSearchResultsResponse(FindMetadataResultList ResultList) {
            this.ResultList = ResultList;
        }
    }
}
