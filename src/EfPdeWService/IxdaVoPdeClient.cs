namespace CalroMex.EfPdeWService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class IxdaVoPdeClient : System.ServiceModel.ClientBase<IIxdaVoPde>, IIxdaVoPde {
        
        public IxdaVoPdeClient() {
        }
        
        public IxdaVoPdeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IxdaVoPdeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IxdaVoPdeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IxdaVoPdeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataSet GetSubServeyByName(string district_code, string taluka_code, string ccode, string fname, string mcategory, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetSubServeyByName(district_code, taluka_code, ccode, fname, mcategory, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSubServeyByNameAsync(string district_code, string taluka_code, string ccode, string fname, string mcategory, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetSubServeyByNameAsync(district_code, taluka_code, ccode, fname, mcategory, app_id, service_id, applicantname, addres);
        }
        
        public System.Data.DataSet GetKulNameServeyByName(string district_code, string taluka_code, string ccode, string fname, string app_id, string service_id) {
            return base.Channel.GetKulNameServeyByName(district_code, taluka_code, ccode, fname, app_id, service_id);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetKulNameServeyByNameAsync(string district_code, string taluka_code, string ccode, string fname, string app_id, string service_id) {
            return base.Channel.GetKulNameServeyByNameAsync(district_code, taluka_code, ccode, fname, app_id, service_id);
        }
        
        public System.Data.DataSet GetKulType(string district_code, string taluka_code, string ccode, string app_id, string service_id) {
            return base.Channel.GetKulType(district_code, taluka_code, ccode, app_id, service_id);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetKulTypeAsync(string district_code, string taluka_code, string ccode, string app_id, string service_id) {
            return base.Channel.GetKulTypeAsync(district_code, taluka_code, ccode, app_id, service_id);
        }
        
        public System.Data.DataSet GetKulNameBySurvey(string district_code, string taluka_code, string ccode, string survey, string app_id, string service_id) {
            return base.Channel.GetKulNameBySurvey(district_code, taluka_code, ccode, survey, app_id, service_id);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetKulNameBySurveyAsync(string district_code, string taluka_code, string ccode, string survey, string app_id, string service_id) {
            return base.Channel.GetKulNameBySurveyAsync(district_code, taluka_code, ccode, survey, app_id, service_id);
        }
        
        public System.Data.DataSet GetSatBaraNameCorrBySurveyNo(string district_code, string taluka_code, string ccode, string survey, string mcategory, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetSatBaraNameCorrBySurveyNo(district_code, taluka_code, ccode, survey, mcategory, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSatBaraNameCorrBySurveyNoAsync(string district_code, string taluka_code, string ccode, string survey, string mcategory, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetSatBaraNameCorrBySurveyNoAsync(district_code, taluka_code, ccode, survey, mcategory, app_id, service_id, applicantname, addres);
        }
        
        public System.Data.DataSet GetSatBaraCorrBySubSurveyNo(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string mcategory, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetSatBaraCorrBySubSurveyNo(district_code, taluka_code, ccode, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, mcategory, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSatBaraCorrBySubSurveyNoAsync(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string mcategory, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetSatBaraCorrBySubSurveyNoAsync(district_code, taluka_code, ccode, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, mcategory, app_id, service_id, applicantname, addres);
        }
        
        public System.Data.DataSet GetSubServeyByKhataNo(string district_code, string taluka_code, string ccode, int khata_no, string mcategory, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetSubServeyByKhataNo(district_code, taluka_code, ccode, khata_no, mcategory, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSubServeyByKhataNoAsync(string district_code, string taluka_code, string ccode, int khata_no, string mcategory, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetSubServeyByKhataNoAsync(district_code, taluka_code, ccode, khata_no, mcategory, app_id, service_id, applicantname, addres);
        }
        
        public System.Data.DataSet GetEferfarMasters(string district_code, string taluka_code, string ccode, string muttype, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetEferfarMasters(district_code, taluka_code, ccode, muttype, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetEferfarMastersAsync(string district_code, string taluka_code, string ccode, string muttype, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetEferfarMastersAsync(district_code, taluka_code, ccode, muttype, app_id, service_id, applicantname, addres);
        }
        
        public System.Data.DataSet GetSurveyTotArea(string dist_code, string tah_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8) {
            return base.Channel.GetSurveyTotArea(dist_code, tah_code, ccode, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSurveyTotAreaAsync(string dist_code, string tah_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8) {
            return base.Channel.GetSurveyTotAreaAsync(dist_code, tah_code, ccode, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8);
        }
        
        public System.Data.DataSet getbojaDetails(string district_code, string taluka_code, string ccode, int mut_no, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.getbojaDetails(district_code, taluka_code, ccode, mut_no, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> getbojaDetailsAsync(string district_code, string taluka_code, string ccode, int mut_no, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.getbojaDetailsAsync(district_code, taluka_code, ccode, mut_no, app_id, service_id, applicantname, addres);
        }
        
        public System.Data.DataSet GetSeverthVillages(string district_code, string taluka_code, string SeverthID, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetSeverthVillages(district_code, taluka_code, SeverthID, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSeverthVillagesAsync(string district_code, string taluka_code, string SeverthID, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetSeverthVillagesAsync(district_code, taluka_code, SeverthID, app_id, service_id, applicantname, addres);
        }
        
        public System.Data.DataSet GetUserVillageData(string userName) {
            return base.Channel.GetUserVillageData(userName);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetUserVillageDataAsync(string userName) {
            return base.Channel.GetUserVillageDataAsync(userName);
        }
        
        public bool GetUserData(string userName, string val) {
            return base.Channel.GetUserData(userName, val);
        }
        
        public System.Threading.Tasks.Task<bool> GetUserDataAsync(string userName, string val) {
            return base.Channel.GetUserDataAsync(userName, val);
        }
        
        public System.Data.DataSet GetD3Villages(string district_code, string taluka_code, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetD3Villages(district_code, taluka_code, app_id, service_id, applicantname, addres);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetD3VillagesAsync(string district_code, string taluka_code, string app_id, string service_id, string applicantname, string addres) {
            return base.Channel.GetD3VillagesAsync(district_code, taluka_code, app_id, service_id, applicantname, addres);
        }
        
        public System.Data.DataSet GetSueveyKhataArea(string dist_code, string tah_code, string ccode, int khata_no, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8) {
            return base.Channel.GetSueveyKhataArea(dist_code, tah_code, ccode, khata_no, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSueveyKhataAreaAsync(string dist_code, string tah_code, string ccode, int khata_no, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8) {
            return base.Channel.GetSueveyKhataAreaAsync(dist_code, tah_code, ccode, khata_no, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8);
        }
        
        public System.Data.DataSet GetSueveyKhataAreaCorr(string dist_code, string tah_code, string ccode, int khata_no, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8) {
            return base.Channel.GetSueveyKhataAreaCorr(dist_code, tah_code, ccode, khata_no, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSueveyKhataAreaCorrAsync(string dist_code, string tah_code, string ccode, int khata_no, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8) {
            return base.Channel.GetSueveyKhataAreaCorrAsync(dist_code, tah_code, ccode, khata_no, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8);
        }
    }
}
