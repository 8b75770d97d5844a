namespace CalroMex.EfService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="EfService.ServiceSoap")]
    public interface ServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GetUserData(string userName, string val);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserData", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> GetUserDataAsync(string userName, string val);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserVillageData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetUserVillageData(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserVillageData", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetUserVillageDataAsync(string userName);
    }
}
