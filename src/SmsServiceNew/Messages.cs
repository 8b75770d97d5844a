namespace CalroMex.SmsServiceNew {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class smssendResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="smssendResponse", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.smssendResponseBody Body;
        
        public smssendResponse() {
        }
        
        public smssendResponse(CalroMex.SmsServiceNew.smssendResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class smssendLRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="smssendL", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.smssendLRequestBody Body;
        
        public smssendLRequest() {
        }
        
        public smssendLRequest(CalroMex.SmsServiceNew.smssendLRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class smssendLRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string url;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string mob_no;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string msg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string isengormar;
        
        public smssendLRequestBody() {
        }
        
        public smssendLRequestBody(string url, string mob_no, string msg, string isengormar) {
            this.url = url;
            this.mob_no = mob_no;
            this.msg = msg;
            this.isengormar = isengormar;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class smssendLResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="smssendLResponse", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.smssendLResponseBody Body;
        
        public smssendLResponse() {
        }
        
        public smssendLResponse(CalroMex.SmsServiceNew.smssendLResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class sendOTPLRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string url;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string mob_no;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string msg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string isengormar;
        
        public sendOTPLRequestBody() {
        }
        
        public sendOTPLRequestBody(string url, string mob_no, string msg, string isengormar) {
            this.url = url;
            this.mob_no = mob_no;
            this.msg = msg;
            this.isengormar = isengormar;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class sendOTPLResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sendOTPLResponse", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.sendOTPLResponseBody Body;
        
        public sendOTPLResponse() {
        }
        
        public sendOTPLResponse(CalroMex.SmsServiceNew.sendOTPLResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class smssendSOTPRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="smssendSOTP", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.smssendSOTPRequestBody Body;
        
        public smssendSOTPRequest() {
        }
        
        public smssendSOTPRequest(CalroMex.SmsServiceNew.smssendSOTPRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class smssendSOTPResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool smssendSOTPResult;
        
        public smssendSOTPResponseBody() {
        }
        
        public smssendSOTPResponseBody(bool smssendSOTPResult) {
            this.smssendSOTPResult = smssendSOTPResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class sendSMSotp_TemplateIDRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Mobilenumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string msg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string isengormar;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string templateid;
        
        public sendSMSotp_TemplateIDRequestBody() {
        }
        
        public sendSMSotp_TemplateIDRequestBody(string Mobilenumber, string msg, string isengormar, string templateid) {
            this.Mobilenumber = Mobilenumber;
            this.msg = msg;
            this.isengormar = isengormar;
            this.templateid = templateid;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class sendSMSotp_TemplateIDResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool sendSMSotp_TemplateIDResult;
        
        public sendSMSotp_TemplateIDResponseBody() {
        }
        
        public sendSMSotp_TemplateIDResponseBody(bool sendSMSotp_TemplateIDResult) {
            this.sendSMSotp_TemplateIDResult = sendSMSotp_TemplateIDResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class verifyMobile_TemplateID_entityidRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Mobilenumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string msg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string isengormar;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string templateid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string entityid;
        
        public verifyMobile_TemplateID_entityidRequestBody() {
        }
        
        public verifyMobile_TemplateID_entityidRequestBody(string Mobilenumber, string msg, string isengormar, string templateid, string entityid) {
            this.Mobilenumber = Mobilenumber;
            this.msg = msg;
            this.isengormar = isengormar;
            this.templateid = templateid;
            this.entityid = entityid;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class verifyMobile_TemplateID_entityidResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool verifyMobile_TemplateID_entityidResult;
        
        public verifyMobile_TemplateID_entityidResponseBody() {
        }
        
        public verifyMobile_TemplateID_entityidResponseBody(bool verifyMobile_TemplateID_entityidResult) {
            this.verifyMobile_TemplateID_entityidResult = verifyMobile_TemplateID_entityidResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class verifyMobile_TemplateID_entityidwithpasusernameRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="verifyMobile_TemplateID_entityidwithpasusername", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameRequestBody Body;
        
        public verifyMobile_TemplateID_entityidwithpasusernameRequest() {
        }
        
        public verifyMobile_TemplateID_entityidwithpasusernameRequest(CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class verifyMobile_TemplateID_entityidwithpasusernameResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="verifyMobile_TemplateID_entityidwithpasusernameResponse", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameResponseBody Body;
        
        public verifyMobile_TemplateID_entityidwithpasusernameResponse() {
        }
        
        public verifyMobile_TemplateID_entityidwithpasusernameResponse(CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class verifyMobile_TemplateID_entityidwithpasusernameResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool verifyMobile_TemplateID_entityidwithpasusernameResult;
        
        public verifyMobile_TemplateID_entityidwithpasusernameResponseBody() {
        }
        
        public verifyMobile_TemplateID_entityidwithpasusernameResponseBody(bool verifyMobile_TemplateID_entityidwithpasusernameResult) {
            this.verifyMobile_TemplateID_entityidwithpasusernameResult = verifyMobile_TemplateID_entityidwithpasusernameResult;
        }
    }
}
