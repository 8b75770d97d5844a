namespace CalroMex.SmsService {
    
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SmsService.ServiceSoap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssend", ReplyAction="*")]
        CalroMex.SmsService.smssendResponse smssend(CalroMex.SmsService.smssendRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssend", ReplyAction="*")]
        System.Threading.Tasks.Task<CalroMex.SmsService.smssendResponse> smssendAsync(CalroMex.SmsService.smssendRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/verifyPAN", ReplyAction="*")]
        CalroMex.SmsService.verifyPANResponse verifyPAN(CalroMex.SmsService.verifyPANRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/verifyPAN", ReplyAction="*")]
        System.Threading.Tasks.Task<CalroMex.SmsService.verifyPANResponse> verifyPANAsync(CalroMex.SmsService.verifyPANRequest request);
    }
}
