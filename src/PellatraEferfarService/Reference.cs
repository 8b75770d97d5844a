namespace CalroMex.PellatraEferfarService {
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReturnFile", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReturnFileRequest {
        
        public ReturnFileRequest() {
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReturnFileResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReturnFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ReturnFileResult;
        
        public ReturnFileResponse() {
        }
        
        public ReturnFileResponse(byte[] ReturnFileResult) {
            this.ReturnFileResult = ReturnFileResult;
        }
    }
}
