namespace CalroMex.EfService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServiceSoapClient : System.ServiceModel.ClientBase<CalroMex.EfService.ServiceSoap>, CalroMex.EfService.ServiceSoap {
        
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
        
        public bool GetUserData(string userName, string val) {
            return base.Channel.GetUserData(userName, val);
        }
        
        public System.Threading.Tasks.Task<bool> GetUserDataAsync(string userName, string val) {
            return base.Channel.GetUserDataAsync(userName, val);
        }
        
        public System.Data.DataSet GetUserVillageData(string userName) {
            return base.Channel.GetUserVillageData(userName);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetUserVillageDataAsync(string userName) {
            return base.Channel.GetUserVillageDataAsync(userName);
        }
    }
}
