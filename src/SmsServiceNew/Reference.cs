namespace CalroMex.SmsServiceNew {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class smssendRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="smssend", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.smssendRequestBody Body;
        
        public smssendRequest() {
        }
        
        public smssendRequest(CalroMex.SmsServiceNew.smssendRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class smssendRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string para_send;
        
        public smssendRequestBody() {
        }
        
        public smssendRequestBody(string para_send) {
            this.para_send = para_send;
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class smssendLResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool smssendLResult;
        
        public smssendLResponseBody() {
        }
        
        public smssendLResponseBody(bool smssendLResult) {
            this.smssendLResult = smssendLResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class sendOTPLRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sendOTPL", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.sendOTPLRequestBody Body;
        
        public sendOTPLRequest() {
        }
        
        public sendOTPLRequest(CalroMex.SmsServiceNew.sendOTPLRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class sendOTPLResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool sendOTPLResult;
        
        public sendOTPLResponseBody() {
        }
        
        public sendOTPLResponseBody(bool sendOTPLResult) {
            this.sendOTPLResult = sendOTPLResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class sentemailDirectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sentemailDirect", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.sentemailDirectRequestBody Body;
        
        public sentemailDirectRequest() {
        }
        
        public sentemailDirectRequest(CalroMex.SmsServiceNew.sentemailDirectRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class sentemailDirectRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string senderid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string senderpasswd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string emailto;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string emailsubject;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string emailbody;
        
        public sentemailDirectRequestBody() {
        }
        
        public sentemailDirectRequestBody(string senderid, string senderpasswd, string emailto, string emailsubject, string emailbody) {
            this.senderid = senderid;
            this.senderpasswd = senderpasswd;
            this.emailto = emailto;
            this.emailsubject = emailsubject;
            this.emailbody = emailbody;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class sentemailDirectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sentemailDirectResponse", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.sentemailDirectResponseBody Body;
        
        public sentemailDirectResponse() {
        }
        
        public sentemailDirectResponse(CalroMex.SmsServiceNew.sentemailDirectResponseBody Body) {
            this.Body = Body;
        }
    }
}
