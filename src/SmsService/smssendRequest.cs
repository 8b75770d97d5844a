namespace CalroMex.SmsService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class smssendRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="smssend", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsService.smssendRequestBody Body;
        
        public smssendRequest()
        {
        }
        
        public smssendRequest(CalroMex.SmsService.smssendRequestBody Body) {
            this.Body = Body;
        }
    }
    
}
