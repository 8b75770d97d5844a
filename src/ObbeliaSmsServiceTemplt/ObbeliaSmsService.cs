namespace CalroMex.ObbeliaSmsServiceTemplt {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class smssendResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="smssendResponse", Namespace="http://tempuri.org/", Order=0)]
        public smssendResponseBody Body;
        
        public smssendResponse() {
        }
        
        public smssendResponse(smssendResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class smssendResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool smssendResult;
        
        public smssendResponseBody() {
        }
        
        public smssendResponseBody(bool smssendResult) {
            this.smssendResult = smssendResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class smssendLRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="smssendL", Namespace="http://tempuri.org/", Order=0)]
        public smssendLRequestBody Body;
        
        public smssendLRequest() {
        }
        
        public smssendLRequest(smssendLRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class sendOTPLRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sendOTPL", Namespace="http://tempuri.org/", Order=0)]
        public sendOTPLRequestBody Body;
        
        public sendOTPLRequest() {
        }
        
        public sendOTPLRequest(sendOTPLRequestBody Body) {
            this.Body = Body;
        }
    }
}
