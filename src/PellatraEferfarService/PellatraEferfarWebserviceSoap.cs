namespace CalroMex.PellatraEferfarService {
    
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PellatraEferfarService.PellatraEferfarWebserviceSoap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface PellatraEferfarWebserviceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetApplicationsByVillage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetApplicationsByVillage(string district_code, string taluka_code, string ccode, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetApplicationsByVillage", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetApplicationsByVillageAsync(string district_code, string taluka_code, string ccode, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMutationByTokenID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetMutationByTokenID(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMutationByTokenID", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetMutationByTokenIDAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ViewEntryByTokenID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ViewEntryByTokenID(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ViewEntryByTokenID", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ViewEntryByTokenIDAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReturnFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CalroMex.PellatraEferfarService.ReturnFileResponse ReturnFile(CalroMex.PellatraEferfarService.ReturnFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReturnFile", ReplyAction="*")]
        System.Threading.Tasks.Task<CalroMex.PellatraEferfarService.ReturnFileResponse> ReturnFileAsync(CalroMex.PellatraEferfarService.ReturnFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAttachedFiles", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        byte[][] GetAttachedFiles(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAttachedFiles", ReplyAction="*")]
        System.Threading.Tasks.Task<byte[][]> GetAttachedFilesAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAttachedFilesDS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetAttachedFilesDS(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAttachedFilesDS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetAttachedFilesDSAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetEferfarMasters", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetEferfarMasters(string district_code, string taluka_code, string ccode, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetEferfarMasters", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetEferfarMastersAsync(string district_code, string taluka_code, string ccode, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReturnStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ReturnStatus(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReturnStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> ReturnStatusAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetApplicationStatusEntry", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool SetApplicationStatusEntry(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string statuscode, string statusmsg, string rejcode, string rejreason, string remarkmsg, string datemdy, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetApplicationStatusEntry", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> SetApplicationStatusEntryAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string statuscode, string statusmsg, string rejcode, string rejreason, string remarkmsg, string datemdy, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetApplicationStatus7Corr", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool SetApplicationStatus7Corr(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string statuscode, string statusmsg, string remarkcode, string remarkflag, string remarkmsg, string datemdy, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetApplicationStatus7Corr", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> SetApplicationStatus7CorrAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string statuscode, string statusmsg, string remarkcode, string remarkflag, string remarkmsg, string datemdy, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetApplicationStatusMutno", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool SetApplicationStatusMutno(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string statuscode, string statusmsg, string remarkmsg, string datemdy, int mut_no, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetApplicationStatusMutno", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> SetApplicationStatusMutnoAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string statuscode, string statusmsg, string remarkmsg, string datemdy, int mut_no, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStatusMaster", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetStatusMaster();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStatusMaster", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetStatusMasterAsync();
    }
}
