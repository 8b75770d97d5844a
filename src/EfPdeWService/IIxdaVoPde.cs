namespace CalroMex.EfPdeWService {
    using System.Data;
    using System.ServiceModel;
    
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="EfPdeWService.IIxdaVoPde")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IIxdaVoPde {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSubServeyByName", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSubServeyByNameResponse")]
        System.Data.DataSet GetSubServeyByName(string district_code, string taluka_code, string ccode, string fname, string mcategory, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSubServeyByName", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSubServeyByNameResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSubServeyByNameAsync(string district_code, string taluka_code, string ccode, string fname, string mcategory, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetKulNameServeyByName", ReplyAction="http://tempuri.org/IIxdaVoPde/GetKulNameServeyByNameResponse")]
        System.Data.DataSet GetKulNameServeyByName(string district_code, string taluka_code, string ccode, string fname, string app_id, string service_id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetKulNameServeyByName", ReplyAction="http://tempuri.org/IIxdaVoPde/GetKulNameServeyByNameResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetKulNameServeyByNameAsync(string district_code, string taluka_code, string ccode, string fname, string app_id, string service_id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetKulType", ReplyAction="http://tempuri.org/IIxdaVoPde/GetKulTypeResponse")]
        System.Data.DataSet GetKulType(string district_code, string taluka_code, string ccode, string app_id, string service_id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetKulType", ReplyAction="http://tempuri.org/IIxdaVoPde/GetKulTypeResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetKulTypeAsync(string district_code, string taluka_code, string ccode, string app_id, string service_id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetKulNameBySurvey", ReplyAction="http://tempuri.org/IIxdaVoPde/GetKulNameBySurveyResponse")]
        System.Data.DataSet GetKulNameBySurvey(string district_code, string taluka_code, string ccode, string survey, string app_id, string service_id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetKulNameBySurvey", ReplyAction="http://tempuri.org/IIxdaVoPde/GetKulNameBySurveyResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetKulNameBySurveyAsync(string district_code, string taluka_code, string ccode, string survey, string app_id, string service_id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSatBaraNameCorrBySurveyNo", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSatBaraNameCorrBySurveyNoResponse")]
        System.Data.DataSet GetSatBaraNameCorrBySurveyNo(string district_code, string taluka_code, string ccode, string survey, string mcategory, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSatBaraNameCorrBySurveyNo", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSatBaraNameCorrBySurveyNoResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSatBaraNameCorrBySurveyNoAsync(string district_code, string taluka_code, string ccode, string survey, string mcategory, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSatBaraCorrBySubSurveyNo", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSatBaraCorrBySubSurveyNoResponse")]
        System.Data.DataSet GetSatBaraCorrBySubSurveyNo(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string mcategory, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSatBaraCorrBySubSurveyNo", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSatBaraCorrBySubSurveyNoResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSatBaraCorrBySubSurveyNoAsync(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string mcategory, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSubServeyByKhataNo", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSubServeyByKhataNoResponse")]
        System.Data.DataSet GetSubServeyByKhataNo(string district_code, string taluka_code, string ccode, int khata_no, string mcategory, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSubServeyByKhataNo", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSubServeyByKhataNoResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSubServeyByKhataNoAsync(string district_code, string taluka_code, string ccode, int khata_no, string mcategory, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetEferfarMasters", ReplyAction="http://tempuri.org/IIxdaVoPde/GetEferfarMastersResponse")]
        System.Data.DataSet GetEferfarMasters(string district_code, string taluka_code, string ccode, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetEferfarMasters", ReplyAction="http://tempuri.org/IIxdaVoPde/GetEferfarMastersResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetEferfarMastersAsync(string district_code, string taluka_code, string ccode, string muttype, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSurveyTotArea", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSurveyTotAreaResponse")]
        System.Data.DataSet GetSurveyTotArea(string dist_code, string tah_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSurveyTotArea", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSurveyTotAreaResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSurveyTotAreaAsync(string dist_code, string tah_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/getbojaDetails", ReplyAction="http://tempuri.org/IIxdaVoPde/getbojaDetailsResponse")]
        System.Data.DataSet getbojaDetails(string district_code, string taluka_code, string ccode, int mut_no, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/getbojaDetails", ReplyAction="http://tempuri.org/IIxdaVoPde/getbojaDetailsResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> getbojaDetailsAsync(string district_code, string taluka_code, string ccode, int mut_no, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSeverthVillages", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSeverthVillagesResponse")]
        System.Data.DataSet GetSeverthVillages(string district_code, string taluka_code, string SeverthID, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSeverthVillages", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSeverthVillagesResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSeverthVillagesAsync(string district_code, string taluka_code, string SeverthID, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetUserVillageData", ReplyAction="http://tempuri.org/IIxdaVoPde/GetUserVillageDataResponse")]
        System.Data.DataSet GetUserVillageData(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetUserVillageData", ReplyAction="http://tempuri.org/IIxdaVoPde/GetUserVillageDataResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetUserVillageDataAsync(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetUserData", ReplyAction="http://tempuri.org/IIxdaVoPde/GetUserDataResponse")]
        bool GetUserData(string userName, string val);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetUserData", ReplyAction="http://tempuri.org/IIxdaVoPde/GetUserDataResponse")]
        System.Threading.Tasks.Task<bool> GetUserDataAsync(string userName, string val);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetD3Villages", ReplyAction="http://tempuri.org/IIxdaVoPde/GetD3VillagesResponse")]
        System.Data.DataSet GetD3Villages(string district_code, string taluka_code, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetD3Villages", ReplyAction="http://tempuri.org/IIxdaVoPde/GetD3VillagesResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetD3VillagesAsync(string district_code, string taluka_code, string app_id, string service_id, string applicantname, string addres);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSueveyKhataArea", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSueveyKhataAreaResponse")]
        System.Data.DataSet GetSueveyKhataArea(string dist_code, string tah_code, string ccode, int khata_no, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSueveyKhataArea", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSueveyKhataAreaResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSueveyKhataAreaAsync(string dist_code, string tah_code, string ccode, int khata_no, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSueveyKhataAreaCorr", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSueveyKhataAreaCorrResponse")]
        System.Data.DataSet GetSueveyKhataAreaCorr(string dist_code, string tah_code, string ccode, int khata_no, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIxdaVoPde/GetSueveyKhataAreaCorr", ReplyAction="http://tempuri.org/IIxdaVoPde/GetSueveyKhataAreaCorrResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSueveyKhataAreaCorrAsync(string dist_code, string tah_code, string ccode, int khata_no, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8);
    }
}
