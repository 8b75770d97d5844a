namespace CalroMex.ObbeliaSmsServiceTemplt {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ObbeliaSmsServiceTemplt.ServiceSoap")]
    public interface ServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssend", ReplyAction="*")]
        smssendResponse smssend(smssendRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssend", ReplyAction="*")]
        System.Threading.Tasks.Task<smssendResponse> smssendAsync(smssendRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssendL", ReplyAction="*")]
        smssendLResponse smssendL(smssendLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssendL", ReplyAction="*")]
        System.Threading.Tasks.Task<smssendLResponse> smssendLAsync(smssendLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sendOTPL", ReplyAction="*")]
        sendOTPLResponse sendOTPL(sendOTPLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sendOTPL", ReplyAction="*")]
        System.Threading.Tasks.Task<sendOTPLResponse> sendOTPLAsync(sendOTPLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sentemailDirect", ReplyAction="*")]
        sentemailDirectResponse sentemailDirect(sentemailDirectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sentemailDirect", ReplyAction="*")]
        System.Threading.Tasks.Task<sentemailDirectResponse> sentemailDirectAsync(sentemailDirectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssendSOTP", ReplyAction="*")]
        smssendSOTPResponse smssendSOTP(smssendSOTPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssendSOTP", ReplyAction="*")]
        System.Threading.Tasks.Task<smssendSOTPResponse> smssendSOTPAsync(smssendSOTPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sendSMSotp_TemplateID", ReplyAction="*")]
        sendSMSotp_TemplateIDResponse sendSMSotp_TemplateID(sendSMSotp_TemplateIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sendSMSotp_TemplateID", ReplyAction="*")]
        System.Threading.Tasks.Task<sendSMSotp_TemplateIDResponse> sendSMSotp_TemplateIDAsync(sendSMSotp_TemplateIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/verifyMobile_TemplateID_entityid", ReplyAction="*")]
        verifyMobile_TemplateID_entityidResponse verifyMobile_TemplateID_entityid(verifyMobile_TemplateID_entityidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/verifyMobile_TemplateID_entityid", ReplyAction="*")]
        System.Threading.Tasks.Task<verifyMobile_TemplateID_entityidResponse> verifyMobile_TemplateID_entityidAsync(verifyMobile_TemplateID_entityidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/verifyMobile_TemplateID_entityidwithpasusername", ReplyAction="*")]
        verifyMobile_TemplateID_entityidwithpasusernameResponse verifyMobile_TemplateID_entityidwithpasusername(verifyMobile_TemplateID_entityidwithpasusernameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/verifyMobile_TemplateID_entityidwithpasusername", ReplyAction="*")]
        System.Threading.Tasks.Task<verifyMobile_TemplateID_entityidwithpasusernameResponse> verifyMobile_TemplateID_entityidwithpasusernameAsync(verifyMobile_TemplateID_entityidwithpasusernameRequest request);
    }
}

namespace CalroMex.ObbeliaSmsWebRefrence {
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void smssendCompletedEventHandler(object sender, smssendCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void verifyPANCompletedEventHandler(object sender, verifyPANCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public partial class smssendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal smssendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public partial class verifyPANCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal verifyPANCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DataSet)(this.results[0]));
            }
        }
    }
}
