namespace CalroMex.PellatraEferfarService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PellatraEferfarWebserviceSoapClient : System.ServiceModel.ClientBase<PellatraEferfarWebserviceSoap>, PellatraEferfarWebserviceSoap {
        
        public PellatraEferfarWebserviceSoapClient() {
        }
        
        public PellatraEferfarWebserviceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PellatraEferfarWebserviceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PellatraEferfarWebserviceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PellatraEferfarWebserviceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataSet GetApplicationsByVillage(string district_code, string taluka_code, string ccode, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetApplicationsByVillage(district_code, taluka_code, ccode, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetApplicationsByVillageAsync(string district_code, string taluka_code, string ccode, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetApplicationsByVillageAsync(district_code, taluka_code, ccode, app_id, service_id, applicantname, addres);
        }
        
        public System.Data.DataSet GetMutationByTokenID(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetMutationByTokenID(district_code, taluka_code, ccode, tokenID, muttype, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetMutationByTokenIDAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetMutationByTokenIDAsync(district_code, taluka_code, ccode, tokenID, muttype, app_id, service_id, applicantname, addres);
        }
        
        public string ViewEntryByTokenID(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.ViewEntryByTokenID(district_code, taluka_code, ccode, tokenID, muttype, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<string> ViewEntryByTokenIDAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.ViewEntryByTokenIDAsync(district_code, taluka_code, ccode, tokenID, muttype, app_id, service_id, applicantname, addres);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalroMex.PellatraEferfarService.ReturnFileResponse CalroMex.PellatraEferfarService.PellatraEferfarWebserviceSoap.ReturnFile(CalroMex.PellatraEferfarService.ReturnFileRequest request) {
            return base.Channel.ReturnFile(request);
        }
        
        public byte[] ReturnFile() {
            CalroMex.PellatraEferfarService.ReturnFileRequest inValue = new CalroMex.PellatraEferfarService.ReturnFileRequest();
            CalroMex.PellatraEferfarService.ReturnFileResponse retVal = ((CalroMex.PellatraEferfarService.PellatraEferfarWebserviceSoap)(this)).ReturnFile(inValue);
            return retVal.ReturnFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.PellatraEferfarService.ReturnFileResponse> CalroMex.PellatraEferfarService.PellatraEferfarWebserviceSoap.ReturnFileAsync(CalroMex.PellatraEferfarService.ReturnFileRequest request) {
            return base.Channel.ReturnFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.PellatraEferfarService.ReturnFileResponse> ReturnFileAsync() {
            CalroMex.PellatraEferfarService.ReturnFileRequest inValue = new CalroMex.PellatraEferfarService.ReturnFileRequest();
            return ((CalroMex.PellatraEferfarService.PellatraEferfarWebserviceSoap)(this)).ReturnFileAsync(inValue);
        }
        
        public byte[][] GetAttachedFiles(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetAttachedFiles(district_code, taluka_code, ccode, tokenID, muttype, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<byte[][]> GetAttachedFilesAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetAttachedFilesAsync(district_code, taluka_code, ccode, tokenID, muttype, app_id, service_id, applicantname, addres);
        }
        
        public System.Data.DataSet GetAttachedFilesDS(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetAttachedFilesDS(district_code, taluka_code, ccode, tokenID, muttype, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetAttachedFilesDSAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetAttachedFilesDSAsync(district_code, taluka_code, ccode, tokenID, muttype, app_id, service_id, applicantname, addres);
        }
        
        public System.Data.DataSet GetEferfarMasters(string district_code, string taluka_code, string ccode, string muttype, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetEferfarMasters(district_code, taluka_code, ccode, muttype, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetEferfarMastersAsync(string district_code, string taluka_code, string ccode, string muttype, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetEferfarMastersAsync(district_code, taluka_code, ccode, muttype, app_id, service_id, applicantname, addres);
        }
        
        public bool ReturnStatus(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.ReturnStatus(district_code, taluka_code, ccode, tokenID, muttype, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<bool> ReturnStatusAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.ReturnStatusAsync(district_code, taluka_code, ccode, tokenID, muttype, app_id, service_id, applicantname, addres);
        }
        
        public bool SetApplicationStatusEntry(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string statuscode, string statusmsg, string rejcode, string rejreason, string remarkmsg, string datemdy, string addres) {
            return base.Channel.SetApplicationStatusEntry(district_code, taluka_code, ccode, tokenID, muttype, statuscode, statusmsg, rejcode, rejreason, remarkmsg, datemdy, addres);
        }
        
        public System.Threading.Tasks.Task<bool> SetApplicationStatusEntryAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string statuscode, string statusmsg, string rejcode, string rejreason, string remarkmsg, string datemdy, string addres) {
            return base.Channel.SetApplicationStatusEntryAsync(district_code, taluka_code, ccode, tokenID, muttype, statuscode, statusmsg, rejcode, rejreason, remarkmsg, datemdy, addres);
        }
        
        public bool SetApplicationStatus7Corr(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string statuscode, string statusmsg, string remarkcode, string remarkflag, string remarkmsg, string datemdy, string addres) {
            return base.Channel.SetApplicationStatus7Corr(district_code, taluka_code, ccode, tokenID, muttype, statuscode, statusmsg, remarkcode, remarkflag, remarkmsg, datemdy, addres);
        }
        
        public System.Threading.Tasks.Task<bool> SetApplicationStatus7CorrAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string statuscode, string statusmsg, string remarkcode, string remarkflag, string remarkmsg, string datemdy, string addres) {
            return base.Channel.SetApplicationStatus7CorrAsync(district_code, taluka_code, ccode, tokenID, muttype, statuscode, statusmsg, remarkcode, remarkflag, remarkmsg, datemdy, addres);
        }
        
        public bool SetApplicationStatusMutno(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string statuscode, string statusmsg, string remarkmsg, string datemdy, int mut_no, string addres) {
            return base.Channel.SetApplicationStatusMutno(district_code, taluka_code, ccode, tokenID, muttype, statuscode, statusmsg, remarkmsg, datemdy, mut_no, addres);
        }
        
        public System.Threading.Tasks.Task<bool> SetApplicationStatusMutnoAsync(string district_code, string taluka_code, string ccode, string tokenID, string muttype, string statuscode, string statusmsg, string remarkmsg, string datemdy, int mut_no, string addres) {
            return base.Channel.SetApplicationStatusMutnoAsync(district_code, taluka_code, ccode, tokenID, muttype, statuscode, statusmsg, remarkmsg, datemdy, mut_no, addres);
        }
        
        public System.Data.DataSet GetStatusMaster() {
            return base.Channel.GetStatusMaster();
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetStatusMasterAsync() {
            return base.Channel.GetStatusMasterAsync();
        }
    }
}
