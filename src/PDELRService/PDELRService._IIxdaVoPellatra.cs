namespace CalroMex.PDELRService {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PDELRService.IIxdaVoPellatra")]
    public interface IIxdaVoPellatra {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetSubServeyByName", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetSubServeyByNameResponse")]
        DataSet GetSubServeyByName(string district_code, string taluka_code, string ccode, string fname, string mcategory, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetSubServeyByName", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetSubServeyByNameResponse")]
        System.Threading.Tasks.Task<DataSet> GetSubServeyByNameAsync(string district_code, string taluka_code, string ccode, string fname, string mcategory, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetSubServeyByKhataNo", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetSubServeyByKhataNoResponse")]
        DataSet GetSubServeyByKhataNo(string district_code, string taluka_code, string ccode, int khata_no, string mcategory, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetSubServeyByKhataNo", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetSubServeyByKhataNoResponse")]
        System.Threading.Tasks.Task<DataSet> GetSubServeyByKhataNoAsync(string district_code, string taluka_code, string ccode, int khata_no, string mcategory, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetEferfarMasters", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetEferfarMastersResponse")]
        DataSet GetEferfarMasters(string district_code, string taluka_code, string ccode, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetEferfarMasters", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetEferfarMastersResponse")]
        System.Threading.Tasks.Task<DataSet> GetEferfarMastersAsync(string district_code, string taluka_code, string ccode, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetSurveyTotArea", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetSurveyTotAreaResponse")]
        DataSet GetSurveyTotArea(string dist_code, string tah_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetSurveyTotArea", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetSurveyTotAreaResponse")]
        System.Threading.Tasks.Task<DataSet> GetSurveyTotAreaAsync(string dist_code, string tah_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/getbojaDetails", ReplyAction="http://tempuri.org/IIxdaVoPellatra/getbojaDetailsResponse")]
        DataSet getbojaDetails(string district_code, string taluka_code, string ccode, int mut_no, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/getbojaDetails", ReplyAction="http://tempuri.org/IIxdaVoPellatra/getbojaDetailsResponse")]
        System.Threading.Tasks.Task<DataSet> getbojaDetailsAsync(string district_code, string taluka_code, string ccode, int mut_no, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetSeverthVillages", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetSeverthVillagesResponse")]
        DataSet GetSeverthVillages(string district_code, string taluka_code, string SeverthID, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetSeverthVillages", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetSeverthVillagesResponse")]
        System.Threading.Tasks.Task<DataSet> GetSeverthVillagesAsync(string district_code, string taluka_code, string SeverthID, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetUserVillageData", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetUserVillageDataResponse")]
        DataSet GetUserVillageData(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetUserVillageData", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetUserVillageDataResponse")]
        System.Threading.Tasks.Task<DataSet> GetUserVillageDataAsync(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetUserData", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetUserDataResponse")]
        bool GetUserData(string userName, string val);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetUserData", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetUserDataResponse")]
        System.Threading.Tasks.Task<bool> GetUserDataAsync(string userName, string val);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetD3Villages", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetD3VillagesResponse")]
        DataSet GetD3Villages(string district_code, string taluka_code, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPellatra/GetD3Villages", ReplyAction="http://tempuri.org/IIxdaVoPellatra/GetD3VillagesResponse")]
        System.Threading.Tasks.Task<DataSet> GetD3VillagesAsync(string district_code, string taluka_code, string app_id, string service_id, string applicantname, string addres);
    }
}
