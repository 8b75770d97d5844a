namespace CalroMex.ObbeliaSmsService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServiceSoapClient : System.ServiceModel.ClientBase<CalroMex.ObbeliaSmsService.ServiceSoap>, CalroMex.ObbeliaSmsService.ServiceSoap {
        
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
        CalroMex.ObbeliaSmsService.smssendResponse CalroMex.ObbeliaSmsService.ServiceSoap.smssend(CalroMex.ObbeliaSmsService.smssendRequest request) {
            return base.Channel.smssend(request);
        }
        
        public bool smssend(string para_send) {
            CalroMex.ObbeliaSmsService.smssendRequest inValue = new CalroMex.ObbeliaSmsService.smssendRequest();
            inValue.Body = new CalroMex.ObbeliaSmsService.smssendRequestBody();
            inValue.Body.para_send = para_send;
            CalroMex.ObbeliaSmsService.smssendResponse retVal = ((CalroMex.ObbeliaSmsService.ServiceSoap)(this)).smssend(inValue);
            return retVal.Body.smssendResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.ObbeliaSmsService.smssendResponse> CalroMex.ObbeliaSmsService.ServiceSoap.smssendAsync(CalroMex.ObbeliaSmsService.smssendRequest request) {
            return base.Channel.smssendAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.ObbeliaSmsService.smssendResponse> smssendAsync(string para_send) {
            CalroMex.ObbeliaSmsService.smssendRequest inValue = new CalroMex.ObbeliaSmsService.smssendRequest();
            inValue.Body = new CalroMex.ObbeliaSmsService.smssendRequestBody();
            inValue.Body.para_send = para_send;
            return ((CalroMex.ObbeliaSmsService.ServiceSoap)(this)).smssendAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalroMex.ObbeliaSmsService.verifyPANResponse CalroMex.ObbeliaSmsService.ServiceSoap.verifyPAN(CalroMex.ObbeliaSmsService.verifyPANRequest request) {
            return base.Channel.verifyPAN(request);
        }
        
        public string verifyPAN(string panno1) {
            CalroMex.ObbeliaSmsService.verifyPANRequest inValue = new CalroMex.ObbeliaSmsService.verifyPANRequest();
            inValue.Body = new CalroMex.ObbeliaSmsService.verifyPANRequestBody();
            inValue.Body.panno1 = panno1;
            CalroMex.ObbeliaSmsService.verifyPANResponse retVal = ((CalroMex.ObbeliaSmsService.ServiceSoap)(this)).verifyPAN(inValue);
            return retVal.Body.verifyPANResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.ObbeliaSmsService.verifyPANResponse> CalroMex.ObbeliaSmsService.ServiceSoap.verifyPANAsync(CalroMex.ObbeliaSmsService.verifyPANRequest request) {
            return base.Channel.verifyPANAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.ObbeliaSmsService.verifyPANResponse> verifyPANAsync(string panno1) {
            CalroMex.ObbeliaSmsService.verifyPANRequest inValue = new CalroMex.ObbeliaSmsService.verifyPANRequest();
            inValue.Body = new CalroMex.ObbeliaSmsService.verifyPANRequestBody();
            inValue.Body.panno1 = panno1;
            return ((CalroMex.ObbeliaSmsService.ServiceSoap)(this)).verifyPANAsync(inValue);
        }
    }
}
