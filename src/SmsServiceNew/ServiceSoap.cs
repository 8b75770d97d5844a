namespace CalroMex.SmsServiceNew {
    
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SmsServiceNew.ServiceSoap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssend", ReplyAction="*")]
        CalroMex.SmsServiceNew.smssendResponse smssend(CalroMex.SmsServiceNew.smssendRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssend", ReplyAction="*")]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.smssendResponse> smssendAsync(CalroMex.SmsServiceNew.smssendRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssendL", ReplyAction="*")]
        CalroMex.SmsServiceNew.smssendLResponse smssendL(CalroMex.SmsServiceNew.smssendLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssendL", ReplyAction="*")]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.smssendLResponse> smssendLAsync(CalroMex.SmsServiceNew.smssendLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sendOTPL", ReplyAction="*")]
        CalroMex.SmsServiceNew.sendOTPLResponse sendOTPL(CalroMex.SmsServiceNew.sendOTPLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sendOTPL", ReplyAction="*")]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.sendOTPLResponse> sendOTPLAsync(CalroMex.SmsServiceNew.sendOTPLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sentemailDirect", ReplyAction="*")]
        CalroMex.SmsServiceNew.sentemailDirectResponse sentemailDirect(CalroMex.SmsServiceNew.sentemailDirectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sentemailDirect", ReplyAction="*")]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.sentemailDirectResponse> sentemailDirectAsync(CalroMex.SmsServiceNew.sentemailDirectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssendSOTP", ReplyAction="*")]
        CalroMex.SmsServiceNew.smssendSOTPResponse smssendSOTP(CalroMex.SmsServiceNew.smssendSOTPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssendSOTP", ReplyAction="*")]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.smssendSOTPResponse> smssendSOTPAsync(CalroMex.SmsServiceNew.smssendSOTPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sendSMSotp_TemplateID", ReplyAction="*")]
        CalroMex.SmsServiceNew.sendSMSotp_TemplateIDResponse sendSMSotp_TemplateID(CalroMex.SmsServiceNew.sendSMSotp_TemplateIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sendSMSotp_TemplateID", ReplyAction="*")]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.sendSMSotp_TemplateIDResponse> sendSMSotp_TemplateIDAsync(CalroMex.SmsServiceNew.sendSMSotp_TemplateIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/verifyMobile_TemplateID_entityid", ReplyAction="*")]
        CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidResponse verifyMobile_TemplateID_entityid(CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/verifyMobile_TemplateID_entityid", ReplyAction="*")]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidResponse> verifyMobile_TemplateID_entityidAsync(CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/verifyMobile_TemplateID_entityidwithpasusername", ReplyAction="*")]
        CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameResponse verifyMobile_TemplateID_entityidwithpasusername(CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/verifyMobile_TemplateID_entityidwithpasusername", ReplyAction="*")]
        System.Threading.Tasks.Task<CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameResponse> verifyMobile_TemplateID_entityidwithpasusernameAsync(CalroMex.SmsServiceNew.verifyMobile_TemplateID_entityidwithpasusernameRequest request);
    }
}
