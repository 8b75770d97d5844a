namespace CalroMex.SmsService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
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
    public class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {
        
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
        CalroMex.SmsService.smssendResponse CalroMex.SmsService.ServiceSoap.smssend(CalroMex.SmsService.smssendRequest request) {
            return base.Channel.smssend(request);
        }
        
        public bool smssend(string para_send) {
            CalroMex.SmsService.smssendRequest inValue = new CalroMex.SmsService.smssendRequest();
            inValue.Body = new CalroMex.SmsService.smssendRequestBody();
            inValue.Body.para_send = para_send;
            CalroMex.SmsService.smssendResponse retVal = ((CalroMex.SmsService.ServiceSoap)(this)).smssend(inValue);
            return retVal.Body.smssendResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.SmsService.smssendResponse> CalroMex.SmsService.ServiceSoap.smssendAsync(CalroMex.SmsService.smssendRequest request) {
            return base.Channel.smssendAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.SmsService.smssendResponse> smssendAsync(string para_send) {
            CalroMex.SmsService.smssendRequest inValue = new CalroMex.SmsService.smssendRequest();
            inValue.Body = new CalroMex.SmsService.smssendRequestBody();
            inValue.Body.para_send = para_send;
            return ((CalroMex.SmsService.ServiceSoap)(this)).smssendAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalroMex.SmsService.verifyPANResponse CalroMex.SmsService.ServiceSoap.verifyPAN(CalroMex.SmsService.verifyPANRequest request) {
            return base.Channel.verifyPAN(request);
        }
        
        public string verifyPAN(string panno1) {
            CalroMex.SmsService.verifyPANRequest inValue = new CalroMex.SmsService.verifyPANRequest();
            inValue.Body = new CalroMex.SmsService.verifyPANRequestBody();
            inValue.Body.panno1 = panno1;
            CalroMex.SmsService.verifyPANResponse retVal = ((CalroMex.SmsService.ServiceSoap)(this)).verifyPAN(inValue);
            return retVal.Body.verifyPANResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.SmsService.verifyPANResponse> CalroMex.SmsService.ServiceSoap.verifyPANAsync(CalroMex.SmsService.verifyPANRequest request) {
            return base.Channel.verifyPANAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.SmsService.verifyPANResponse> verifyPANAsync(string panno1) {
            CalroMex.SmsService.verifyPANRequest inValue = new CalroMex.SmsService.verifyPANRequest();
            inValue.Body = new CalroMex.SmsService.verifyPANRequestBody();
            inValue.Body.panno1 = panno1;
            return ((CalroMex.SmsService.ServiceSoap)(this)).verifyPANAsync(inValue);
        }
    }
}
