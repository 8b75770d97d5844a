namespace CalroMex.ObbeliaSmsService {
    using System.ServiceModel;
    
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ObbeliaSmsService.ServiceSoap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssend", ReplyAction="*")]
        CalroMex.ObbeliaSmsService.smssendResponse smssend(CalroMex.ObbeliaSmsService.smssendRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/smssend", ReplyAction="*")]
        System.Threading.Tasks.Task<CalroMex.ObbeliaSmsService.smssendResponse> smssendAsync(CalroMex.ObbeliaSmsService.smssendRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/verifyPAN", ReplyAction="*")]
        CalroMex.ObbeliaSmsService.verifyPANResponse verifyPAN(CalroMex.ObbeliaSmsService.verifyPANRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/verifyPAN", ReplyAction="*")]
        System.Threading.Tasks.Task<CalroMex.ObbeliaSmsService.verifyPANResponse> verifyPANAsync(CalroMex.ObbeliaSmsService.verifyPANRequest request);
    }
}
