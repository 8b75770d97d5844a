namespace CalroMex.SmsServiceNew {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class sentemailDirectResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sentemailDirectResult;
        
        public sentemailDirectResponseBody() {
        }
        
        public sentemailDirectResponseBody(string sentemailDirectResult) {
            this.sentemailDirectResult = sentemailDirectResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class smssendSOTPRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Mobilenumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string msg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string isengormar;
        
        public smssendSOTPRequestBody() {
        }
        
        public smssendSOTPRequestBody(string Mobilenumber, string msg, string isengormar) {
            this.Mobilenumber = Mobilenumber;
            this.msg = msg;
            this.isengormar = isengormar;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class smssendSOTPResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="smssendSOTPResponse", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.smssendSOTPResponseBody Body;
        
        public smssendSOTPResponse() {
        }
        
        public smssendSOTPResponse(CalroMex.SmsServiceNew.smssendSOTPResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class sendSMSotp_TemplateIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sendSMSotp_TemplateID", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.sendSMSotp_TemplateIDRequestBody Body;
        
        public sendSMSotp_TemplateIDRequest() {
        }
        
        public sendSMSotp_TemplateIDRequest(CalroMex.SmsServiceNew.sendSMSotp_TemplateIDRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class sendSMSotp_TemplateIDResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sendSMSotp_TemplateIDResponse", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.sendSMSotp_TemplateIDResponseBody Body;
        
        public sendSMSotp_TemplateIDResponse() {
        }
        
        public sendSMSotp_TemplateIDResponse(CalroMex.SmsServiceNew.sendSMSotp_TemplateIDResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class verifyMobile_TemplateID_entityidRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="verifyMobile_TemplateID_entityid", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidRequestBody Body;
        
        public verifyMobile_TemplateID_entityidRequest() {
        }
        
        public verifyMobile_TemplateID_entityidRequest(CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class verifyMobile_TemplateID_entityidResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="verifyMobile_TemplateID_entityidResponse", Namespace="http://tempuri.org/", Order=0)]
        public CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidResponseBody Body;
        
        public verifyMobile_TemplateID_entityidResponse() {
        }
        
        public verifyMobile_TemplateID_entityidResponse(CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class verifyMobile_TemplateID_entityidwithpasusernameRequestBody {
        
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

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 5)]
        public string username;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 6)]
        public string pin;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 7)]
        public string signature;

        
        public verifyMobile_TemplateID_entityidwithpasusernameRequestBody() {
        }
        
        public verifyMobile_TemplateID_entityidwithpasusernameRequestBody(string Mobilenumber, string msg, string isengormar, string templateid, string entityid, string username, string pin, string signature) {
            this.Mobilenumber = Mobilenumber;
            this.msg = msg;
            this.isengormar = isengormar;
            this.templateid = templateid;
            this.entityid = entityid;
            this.username = username;
            this.pin = pin;
            this.signature = signature;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceSoapClient : System.ServiceModel.ClientBase<CalroMex.SmsServiceNew.ServiceSoap>, CalroMex.SmsServiceNew.ServiceSoap {
        public ServiceSoapClient() {
        }
        
        public ServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalroMex.SmsServiceNew.smssendResponse CalroMex.SmsServiceNew.ServiceSoap.smssend(CalroMex.SmsServiceNew.smssendRequest request) {
            return base.Channel.smssend(request);
        }
        
        public bool smssend(string para_send) {
            CalroMex.SmsServiceNew.smssendRequest inValue = new CalroMex.SmsServiceNew.smssendRequest();
            inValue.Body = new CalroMex.SmsServiceNew.smssendRequestBody();
            inValue.Body.para_send = para_send;
            CalroMex.SmsServiceNew.smssendResponse retVal = ((CalroMex.SmsServiceNew.ServiceSoap)(this)).smssend(inValue);
            return retVal.Body.smssendResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.smssendResponse> CalroMex.SmsServiceNew.ServiceSoap.smssendAsync(CalroMex.SmsServiceNew.smssendRequest request) {
            return base.Channel.smssendAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.SmsServiceNew.smssendResponse> smssendAsync(string para_send) {
            CalroMex.SmsServiceNew.smssendRequest inValue = new CalroMex.SmsServiceNew.smssendRequest();
            inValue.Body = new CalroMex.SmsServiceNew.smssendRequestBody();
            inValue.Body.para_send = para_send;
            return ((CalroMex.SmsServiceNew.ServiceSoap)(this)).smssendAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalroMex.SmsServiceNew.smssendLResponse CalroMex.SmsServiceNew.ServiceSoap.smssendL(CalroMex.SmsServiceNew.smssendLRequest request) {
            return base.Channel.smssendL(request);
        }
        
        public bool smssendL(string url, string mob_no, string msg, string isengormar) {
            CalroMex.SmsServiceNew.smssendLRequest inValue = new CalroMex.SmsServiceNew.smssendLRequest();
            inValue.Body = new CalroMex.SmsServiceNew.smssendLRequestBody();
            inValue.Body.url = url;
            inValue.Body.mob_no = mob_no;
            inValue.Body.msg = msg;
            inValue.Body.isengormar = isengormar;
            CalroMex.SmsServiceNew.smssendLResponse retVal = ((CalroMex.SmsServiceNew.ServiceSoap)(this)).smssendL(inValue);
            return retVal.Body.smssendLResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.smssendLResponse> CalroMex.SmsServiceNew.ServiceSoap.smssendLAsync(CalroMex.SmsServiceNew.smssendLRequest request) {
            return base.Channel.smssendLAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.SmsServiceNew.smssendLResponse> smssendLAsync(string url, string mob_no, string msg, string isengormar) {
            CalroMex.SmsServiceNew.smssendLRequest inValue = new CalroMex.SmsServiceNew.smssendLRequest();
            inValue.Body = new CalroMex.SmsServiceNew.smssendLRequestBody();
            inValue.Body.url = url;
            inValue.Body.mob_no = mob_no;
            inValue.Body.msg = msg;
            inValue.Body.isengormar = isengormar;
            return ((CalroMex.SmsServiceNew.ServiceSoap)(this)).smssendLAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalroMex.SmsServiceNew.sendOTPLResponse CalroMex.SmsServiceNew.ServiceSoap.sendOTPL(CalroMex.SmsServiceNew.sendOTPLRequest request) {
            return base.Channel.sendOTPL(request);
        }
        
        public bool sendOTPL(string url, string mob_no, string msg, string isengormar) {
            CalroMex.SmsServiceNew.sendOTPLRequest inValue = new CalroMex.SmsServiceNew.sendOTPLRequest();
            inValue.Body = new CalroMex.SmsServiceNew.sendOTPLRequestBody();
            inValue.Body.url = url;
            inValue.Body.mob_no = mob_no;
            inValue.Body.msg = msg;
            inValue.Body.isengormar = isengormar;
            CalroMex.SmsServiceNew.sendOTPLResponse retVal = ((CalroMex.SmsServiceNew.ServiceSoap)(this)).sendOTPL(inValue);
            return retVal.Body.sendOTPLResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.sendOTPLResponse> CalroMex.SmsServiceNew.ServiceSoap.sendOTPLAsync(CalroMex.SmsServiceNew.sendOTPLRequest request) {
            return base.Channel.sendOTPLAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.SmsServiceNew.sendOTPLResponse> sendOTPLAsync(string url, string mob_no, string msg, string isengormar) {
            CalroMex.SmsServiceNew.sendOTPLRequest inValue = new CalroMex.SmsServiceNew.sendOTPLRequest();
            inValue.Body = new CalroMex.SmsServiceNew.sendOTPLRequestBody();
            inValue.Body.url = url;
            inValue.Body.mob_no = mob_no;
            inValue.Body.msg = msg;
            inValue.Body.isengormar = isengormar;
            return ((CalroMex.SmsServiceNew.ServiceSoap)(this)).sendOTPLAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalroMex.SmsServiceNew.sentemailDirectResponse CalroMex.SmsServiceNew.ServiceSoap.sentemailDirect(CalroMex.SmsServiceNew.sentemailDirectRequest request) {
            return base.Channel.sentemailDirect(request);
        }
        
        public string sentemailDirect(string senderid, string senderpasswd, string emailto, string emailsubject, string emailbody) {
            CalroMex.SmsServiceNew.sentemailDirectRequest inValue = new CalroMex.SmsServiceNew.sentemailDirectRequest();
            inValue.Body = new CalroMex.SmsServiceNew.sentemailDirectRequestBody();
            inValue.Body.senderid = senderid;
            inValue.Body.senderpasswd = senderpasswd;
            inValue.Body.emailto = emailto;
            inValue.Body.emailsubject = emailsubject;
            inValue.Body.emailbody = emailbody;
            CalroMex.SmsServiceNew.sentemailDirectResponse retVal = ((CalroMex.SmsServiceNew.ServiceSoap)(this)).sentemailDirect(inValue);
            return retVal.Body.sentemailDirectResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.sentemailDirectResponse> CalroMex.SmsServiceNew.ServiceSoap.sentemailDirectAsync(CalroMex.SmsServiceNew.sentemailDirectRequest request) {
            return base.Channel.sentemailDirectAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.SmsServiceNew.sentemailDirectResponse> sentemailDirectAsync(string senderid, string senderpasswd, string emailto, string emailsubject, string emailbody) {
            CalroMex.SmsServiceNew.sentemailDirectRequest inValue = new CalroMex.SmsServiceNew.sentemailDirectRequest();
            inValue.Body = new CalroMex.SmsServiceNew.sentemailDirectRequestBody();
            inValue.Body.senderid = senderid;
            inValue.Body.senderpasswd = senderpasswd;
            inValue.Body.emailto = emailto;
            inValue.Body.emailsubject = emailsubject;
            inValue.Body.emailbody = emailbody;
            return ((CalroMex.SmsServiceNew.ServiceSoap)(this)).sentemailDirectAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalroMex.SmsServiceNew.smssendSOTPResponse CalroMex.SmsServiceNew.ServiceSoap.smssendSOTP(CalroMex.SmsServiceNew.smssendSOTPRequest request) {
            return base.Channel.smssendSOTP(request);
        }
        
        public bool smssendSOTP(string Mobilenumber, string msg, string isengormar) {
            CalroMex.SmsServiceNew.smssendSOTPRequest inValue = new CalroMex.SmsServiceNew.smssendSOTPRequest();
            inValue.Body = new CalroMex.SmsServiceNew.smssendSOTPRequestBody();
            inValue.Body.Mobilenumber = Mobilenumber;
            inValue.Body.msg = msg;
            inValue.Body.isengormar = isengormar;
            CalroMex.SmsServiceNew.smssendSOTPResponse retVal = ((CalroMex.SmsServiceNew.ServiceSoap)(this)).smssendSOTP(inValue);
            return retVal.Body.smssendSOTPResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.smssendSOTPResponse> CalroMex.SmsServiceNew.ServiceSoap.smssendSOTPAsync(CalroMex.SmsServiceNew.smssendSOTPRequest request) {
            return base.Channel.smssendSOTPAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.SmsServiceNew.smssendSOTPResponse> smssendSOTPAsync(string Mobilenumber, string msg, string isengormar) {
            CalroMex.SmsServiceNew.smssendSOTPRequest inValue = new CalroMex.SmsServiceNew.smssendSOTPRequest();
            inValue.Body = new CalroMex.SmsServiceNew.smssendSOTPRequestBody();
            inValue.Body.Mobilenumber = Mobilenumber;
            inValue.Body.msg = msg;
            inValue.Body.isengormar = isengormar;
            return ((CalroMex.SmsServiceNew.ServiceSoap)(this)).smssendSOTPAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalroMex.SmsServiceNew.sendSMSotp_TemplateIDResponse CalroMex.SmsServiceNew.ServiceSoap.sendSMSotp_TemplateID(CalroMex.SmsServiceNew.sendSMSotp_TemplateIDRequest request) {
            return base.Channel.sendSMSotp_TemplateID(request);
        }
        
        public bool sendSMSotp_TemplateID(string Mobilenumber, string msg, string isengormar, string templateid) {
            CalroMex.SmsServiceNew.sendSMSotp_TemplateIDRequest inValue = new CalroMex.SmsServiceNew.sendSMSotp_TemplateIDRequest();
            inValue.Body = new CalroMex.SmsServiceNew.sendSMSotp_TemplateIDRequestBody();
            inValue.Body.Mobilenumber = Mobilenumber;
            inValue.Body.msg = msg;
            inValue.Body.isengormar = isengormar;
            inValue.Body.templateid = templateid;
            CalroMex.SmsServiceNew.sendSMSotp_TemplateIDResponse retVal = ((CalroMex.SmsServiceNew.ServiceSoap)(this)).sendSMSotp_TemplateID(inValue);
            return retVal.Body.sendSMSotp_TemplateIDResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.sendSMSotp_TemplateIDResponse> CalroMex.SmsServiceNew.ServiceSoap.sendSMSotp_TemplateIDAsync(CalroMex.SmsServiceNew.sendSMSotp_TemplateIDRequest request) {
            return base.Channel.sendSMSotp_TemplateIDAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.SmsServiceNew.sendSMSotp_TemplateIDResponse> sendSMSotp_TemplateIDAsync(string Mobilenumber, string msg, string isengormar, string templateid) {
            CalroMex.SmsServiceNew.sendSMSotp_TemplateIDRequest inValue = new CalroMex.SmsServiceNew.sendSMSotp_TemplateIDRequest();
            inValue.Body = new CalroMex.SmsServiceNew.sendSMSotp_TemplateIDRequestBody();
            inValue.Body.Mobilenumber = Mobilenumber;
            inValue.Body.msg = msg;
            inValue.Body.isengormar = isengormar;
            inValue.Body.templateid = templateid;
            return ((CalroMex.SmsServiceNew.ServiceSoap)(this)).sendSMSotp_TemplateIDAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidResponse CalroMex.SmsServiceNew.ServiceSoap.verifyMobile_TemplateID_entityid(CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidRequest request) {
            return base.Channel.verifyMobile_TemplateID_entityid(request);
        }
        
        public bool verifyMobile_TemplateID_entityid(string Mobilenumber, string msg, string isengormar, string templateid, string entityid) {
            CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidRequest inValue = new CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidRequest();
            inValue.Body = new CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidRequestBody();
            inValue.Body.Mobilenumber = Mobilenumber;
            inValue.Body.msg = msg;
            inValue.Body.isengormar = isengormar;
            inValue.Body.templateid = templateid;
            inValue.Body.entityid = entityid;
            CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidResponse retVal = ((CalroMex.SmsServiceNew.ServiceSoap)(this)).verifyMobile_TemplateID_entityid(inValue);
            return retVal.Body.verifyMobile_TemplateID_entityidResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidResponse> CalroMex.SmsServiceNew.ServiceSoap.verifyMobile_TemplateID_entityidAsync(CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidRequest request) {
            return base.Channel.verifyMobile_TemplateID_entityidAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidResponse> verifyMobile_TemplateID_entityidAsync(string Mobilenumber, string msg, string isengormar, string templateid, string entityid) {
            CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidRequest inValue = new CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidRequest();
            inValue.Body = new CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidRequestBody();
            inValue.Body.Mobilenumber = Mobilenumber;
            inValue.Body.msg = msg;
            inValue.Body.isengormar = isengormar;
            inValue.Body.templateid = templateid;
            inValue.Body.entityid = entityid;
            return ((CalroMex.SmsServiceNew.ServiceSoap)(this)).verifyMobile_TemplateID_entityidAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameResponse CalroMex.SmsServiceNew.ServiceSoap.verifyMobile_TemplateID_entityidwithpasusername(CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameRequest request) {
            return base.Channel.verifyMobile_TemplateID_entityidwithpasusername(request);
        }

        public bool verifyMobile_TemplateID_entityidwithpasusername(string Mobilenumber, string msg, string isengormar, string templateid, string entityid, string username, string pin, string signature) {
            CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameRequest inValue = new CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameRequest();
            inValue.Body = new CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameRequestBody();
            inValue.Body.Mobilenumber = Mobilenumber;
            inValue.Body.msg = msg;
            inValue.Body.isengormar = isengormar;
            inValue.Body.templateid = templateid;
            inValue.Body.entityid = entityid;
            inValue.Body.username = username;
            inValue.Body.pin = pin;
            inValue.Body.signature = signature;
            CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameResponse retVal = ((CalroMex.SmsServiceNew.ServiceSoap)(this)).verifyMobile_TemplateID_entityidwithpasusername(inValue);
            return retVal.Body.verifyMobile_TemplateID_entityidwithpasusernameResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameResponse> CalroMex.SmsServiceNew.ServiceSoap.verifyMobile_TemplateID_entityidwithpasusernameAsync(CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameRequest request) {
            return base.Channel.verifyMobile_TemplateID_entityidwithpasusernameAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameResponse> verifyMobile_TemplateID_entityidwithpasusernameAsync(string Mobilenumber, string msg, string isengormar, string templateid, string entityid, string username, string pin, string signature) {
            CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameRequest inValue = new CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameRequest();
            inValue.Body = new CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameRequestBody();
            inValue.Body.Mobilenumber = Mobilenumber;
            inValue.Body.msg = msg;
            inValue.Body.isengormar = isengormar;
            inValue.Body.templateid = templateid;
            inValue.Body.entityid = entityid;
            inValue.Body.username = username;
            inValue.Body.pin = pin;
            inValue.Body.signature = signature;
            return ((CalroMex.SmsServiceNew.ServiceSoap)(this)).verifyMobile_TemplateID_entityidwithpasusernameAsync(inValue);
        }
    }
}
