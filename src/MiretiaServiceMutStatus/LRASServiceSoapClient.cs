namespace CalroMex.MiretiaServiceMutStatus {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LRASServiceSoapClient : System.ServiceModel.ClientBase<CalroMex.MiretiaServiceMutStatus.LRASServiceSoap>, CalroMex.MiretiaServiceMutStatus.LRASServiceSoap {
        
        public LRASServiceSoapClient() {
        }
        
        public LRASServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LRASServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LRASServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LRASServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataSet DistrictList(string _UserID, string _Password) {
            return base.Channel.DistrictList(_UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> DistrictListAsync(string _UserID, string _Password) {
            return base.Channel.DistrictListAsync(_UserID, _Password);
        }
        
        public System.Data.DataSet GetDistrictList(string _UserID, string _Password) {
            return base.Channel.GetDistrictList(_UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetDistrictListAsync(string _UserID, string _Password) {
            return base.Channel.GetDistrictListAsync(_UserID, _Password);
        }
        
        public System.Data.DataSet GetTalukaList(string dist_code, string _UserID, string _Password) {
            return base.Channel.GetTalukaList(dist_code, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetTalukaListAsync(string dist_code, string _UserID, string _Password) {
            return base.Channel.GetTalukaListAsync(dist_code, _UserID, _Password);
        }
        
        public System.Data.DataSet TalukaList(string dist_code, string _UserID, string _Password) {
            return base.Channel.TalukaList(dist_code, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> TalukaListAsync(string dist_code, string _UserID, string _Password) {
            return base.Channel.TalukaListAsync(dist_code, _UserID, _Password);
        }
        
        public System.Data.DataSet VillageList(string dist_code, string tah_code, string _UserID, string _Password) {
            return base.Channel.VillageList(dist_code, tah_code, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> VillageListAsync(string dist_code, string tah_code, string _UserID, string _Password) {
            return base.Channel.VillageListAsync(dist_code, tah_code, _UserID, _Password);
        }
        
        public System.Data.DataSet GetVillageList(string dist_code, string tah_code, string _UserID, string _Password) {
            return base.Channel.GetVillageList(dist_code, tah_code, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetVillageListAsync(string dist_code, string tah_code, string _UserID, string _Password) {
            return base.Channel.GetVillageListAsync(dist_code, tah_code, _UserID, _Password);
        }
        
        public string DistrictForCode(string dist_code, string _UserID, string _Password) {
            return base.Channel.DistrictForCode(dist_code, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<string> DistrictForCodeAsync(string dist_code, string _UserID, string _Password) {
            return base.Channel.DistrictForCodeAsync(dist_code, _UserID, _Password);
        }
        
        public string TalukaForCode(string dist_code, string tah_code, string _UserID, string _Password) {
            return base.Channel.TalukaForCode(dist_code, tah_code, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<string> TalukaForCodeAsync(string dist_code, string tah_code, string _UserID, string _Password) {
            return base.Channel.TalukaForCodeAsync(dist_code, tah_code, _UserID, _Password);
        }
        
        public string VillageForCode(string dist_code, string tah_code, string ccode, string _UserID, string _Password) {
            return base.Channel.VillageForCode(dist_code, tah_code, ccode, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<string> VillageForCodeAsync(string dist_code, string tah_code, string ccode, string _UserID, string _Password) {
            return base.Channel.VillageForCodeAsync(dist_code, tah_code, ccode, _UserID, _Password);
        }
        
        public System.Data.DataSet GetSubSurveyNumbers(string district_code, string taluka_code, string ccode, string pin, string _UserID, string _Password) {
            return base.Channel.GetSubSurveyNumbers(district_code, taluka_code, ccode, pin, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSubSurveyNumbersAsync(string district_code, string taluka_code, string ccode, string pin, string _UserID, string _Password) {
            return base.Channel.GetSubSurveyNumbersAsync(district_code, taluka_code, ccode, pin, _UserID, _Password);
        }
        
        public System.Data.DataSet GetSurveyNumber(string district_code, string taluka_code, string ccode, string pin, string pin_type, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password) {
            return base.Channel.GetSurveyNumber(district_code, taluka_code, ccode, pin, pin_type, app_id, service_id, applicantname, addres, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSurveyNumberAsync(string district_code, string taluka_code, string ccode, string pin, string pin_type, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password) {
            return base.Channel.GetSurveyNumberAsync(district_code, taluka_code, ccode, pin, pin_type, app_id, service_id, applicantname, addres, _UserID, _Password);
        }
        
        public System.Data.DataSet GetSurveyNumber_new(string district_code, string taluka_code, string ccode, string pin, string pin_type, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password) {
            return base.Channel.GetSurveyNumber_new(district_code, taluka_code, ccode, pin, pin_type, app_id, service_id, applicantname, addres, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSurveyNumber_newAsync(string district_code, string taluka_code, string ccode, string pin, string pin_type, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password) {
            return base.Channel.GetSurveyNumber_newAsync(district_code, taluka_code, ccode, pin, pin_type, app_id, service_id, applicantname, addres, _UserID, _Password);
        }
        
        public System.Data.DataSet GetSubServeyByName(string district_code, string taluka_code, string ccode, string fname, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password) {
            return base.Channel.GetSubServeyByName(district_code, taluka_code, ccode, fname, app_id, service_id, applicantname, addres, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSubServeyByNameAsync(string district_code, string taluka_code, string ccode, string fname, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password) {
            return base.Channel.GetSubServeyByNameAsync(district_code, taluka_code, ccode, fname, app_id, service_id, applicantname, addres, _UserID, _Password);
        }
        
        public System.Data.DataSet GetRoR(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password) {
            return base.Channel.GetRoR(district_code, taluka_code, ccode, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, app_id, service_id, applicantname, addres, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetRoRAsync(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password) {
            return base.Channel.GetRoRAsync(district_code, taluka_code, ccode, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, app_id, service_id, applicantname, addres, _UserID, _Password);
        }
        
        public System.Data.DataSet GetRoR_new(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password) {
            return base.Channel.GetRoR_new(district_code, taluka_code, ccode, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, app_id, service_id, applicantname, addres, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetRoR_newAsync(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password) {
            return base.Channel.GetRoR_newAsync(district_code, taluka_code, ccode, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, app_id, service_id, applicantname, addres, _UserID, _Password);
        }
        
        public System.Data.DataSet GetAllPending_mutations(string dist_code, string tah_code, string ccode, string _UserID, string _Password) {
            return base.Channel.GetAllPending_mutations(dist_code, tah_code, ccode, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetAllPending_mutationsAsync(string dist_code, string tah_code, string ccode, string _UserID, string _Password) {
            return base.Channel.GetAllPending_mutationsAsync(dist_code, tah_code, ccode, _UserID, _Password);
        }
        
        public System.Data.DataSet GetSROList(string dist_code, string _UserID, string _Password) {
            return base.Channel.GetSROList(dist_code, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSROListAsync(string dist_code, string _UserID, string _Password) {
            return base.Channel.GetSROListAsync(dist_code, _UserID, _Password);
        }
        
        public string GetMutationStatus(string dist_code, string tah_code, string ccode, int mut_no, string _UserID, string _Password) {
            return base.Channel.GetMutationStatus(dist_code, tah_code, ccode, mut_no, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<string> GetMutationStatusAsync(string dist_code, string tah_code, string ccode, int mut_no, string _UserID, string _Password) {
            return base.Channel.GetMutationStatusAsync(dist_code, tah_code, ccode, mut_no, _UserID, _Password);
        }
        
        public System.Data.DataSet GetDocumentStatus(string dist_code, string tah_code, int srocode, int documentnumber, int docyear, string _UserID, string _Password) {
            return base.Channel.GetDocumentStatus(dist_code, tah_code, srocode, documentnumber, docyear, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetDocumentStatusAsync(string dist_code, string tah_code, int srocode, int documentnumber, int docyear, string _UserID, string _Password) {
            return base.Channel.GetDocumentStatusAsync(dist_code, tah_code, srocode, documentnumber, docyear, _UserID, _Password);
        }
        
        public string GetFerfarRegister(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password) {
            return base.Channel.GetFerfarRegister(dist_code, tah_code, ccode, mut_no, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<string> GetFerfarRegisterAsync(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password) {
            return base.Channel.GetFerfarRegisterAsync(dist_code, tah_code, ccode, mut_no, _UserID, _Password);
        }
        
        public string GetNoticeNine(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password) {
            return base.Channel.GetNoticeNine(dist_code, tah_code, ccode, mut_no, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<string> GetNoticeNineAsync(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password) {
            return base.Channel.GetNoticeNineAsync(dist_code, tah_code, ccode, mut_no, _UserID, _Password);
        }
        
        public System.Data.DataSet GetMutNo_Status(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password) {
            return base.Channel.GetMutNo_Status(dist_code, tah_code, ccode, mut_no, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetMutNo_StatusAsync(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password) {
            return base.Channel.GetMutNo_StatusAsync(dist_code, tah_code, ccode, mut_no, _UserID, _Password);
        }
        
        public System.Data.DataSet GetMutNo_survey_Status_miretia(string dist_code, string tah_code, string ccode, string mut_no, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string _UserID, string _Password) {
            return base.Channel.GetMutNo_survey_Status_miretia(dist_code, tah_code, ccode, mut_no, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetMutNo_survey_Status_miretiaAsync(string dist_code, string tah_code, string ccode, string mut_no, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string _UserID, string _Password) {
            return base.Channel.GetMutNo_survey_Status_miretiaAsync(dist_code, tah_code, ccode, mut_no, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, _UserID, _Password);
        }
        
        public System.Data.DataSet GetMutNo_Status_miretia(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password) {
            return base.Channel.GetMutNo_Status_miretia(dist_code, tah_code, ccode, mut_no, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetMutNo_Status_miretiaAsync(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password) {
            return base.Channel.GetMutNo_Status_miretiaAsync(dist_code, tah_code, ccode, mut_no, _UserID, _Password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalroMex.MiretiaServiceMutStatus.GetRoRSignedPDFResponse CalroMex.MiretiaServiceMutStatus.LRASServiceSoap.GetRoRSignedPDF(CalroMex.MiretiaServiceMutStatus.GetRoRSignedPDFRequest request) {
            return base.Channel.GetRoRSignedPDF(request);
        }
        
        public byte[] GetRoRSignedPDF(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string _UserID, string _Password) {
            CalroMex.MiretiaServiceMutStatus.GetRoRSignedPDFRequest inValue = new CalroMex.MiretiaServiceMutStatus.GetRoRSignedPDFRequest();
            inValue.district_code = district_code;
            inValue.taluka_code = taluka_code;
            inValue.ccode = ccode;
            inValue.pin = pin;
            inValue.pin1 = pin1;
            inValue.pin2 = pin2;
            inValue.pin3 = pin3;
            inValue.pin4 = pin4;
            inValue.pin5 = pin5;
            inValue.pin6 = pin6;
            inValue.pin7 = pin7;
            inValue.pin8 = pin8;
            inValue._UserID = _UserID;
            inValue._Password = _Password;
            CalroMex.MiretiaServiceMutStatus.GetRoRSignedPDFResponse retVal = ((CalroMex.MiretiaServiceMutStatus.LRASServiceSoap)(this)).GetRoRSignedPDF(inValue);
            return retVal.GetRoRSignedPDFResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.MiretiaServiceMutStatus.GetRoRSignedPDFResponse> CalroMex.MiretiaServiceMutStatus.LRASServiceSoap.GetRoRSignedPDFAsync(CalroMex.MiretiaServiceMutStatus.GetRoRSignedPDFRequest request) {
            return base.Channel.GetRoRSignedPDFAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.MiretiaServiceMutStatus.GetRoRSignedPDFResponse> GetRoRSignedPDFAsync(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string _UserID, string _Password) {
            CalroMex.MiretiaServiceMutStatus.GetRoRSignedPDFRequest inValue = new CalroMex.MiretiaServiceMutStatus.GetRoRSignedPDFRequest();
            inValue.district_code = district_code;
            inValue.taluka_code = taluka_code;
            inValue.ccode = ccode;
            inValue.pin = pin;
            inValue.pin1 = pin1;
            inValue.pin2 = pin2;
            inValue.pin3 = pin3;
            inValue.pin4 = pin4;
            inValue.pin5 = pin5;
            inValue.pin6 = pin6;
            inValue.pin7 = pin7;
            inValue.pin8 = pin8;
            inValue._UserID = _UserID;
            inValue._Password = _Password;
            return ((CalroMex.MiretiaServiceMutStatus.LRASServiceSoap)(this)).GetRoRSignedPDFAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalroMex.MiretiaServiceMutStatus.Verify_RoRSignedPDFResponse CalroMex.MiretiaServiceMutStatus.LRASServiceSoap.Verify_RoRSignedPDF(CalroMex.MiretiaServiceMutStatus.Verify_RoRSignedPDFRequest request) {
            return base.Channel.Verify_RoRSignedPDF(request);
        }
        
        public byte[] Verify_RoRSignedPDF(string Unique_ID, string _UserID, string _Password) {
            CalroMex.MiretiaServiceMutStatus.Verify_RoRSignedPDFRequest inValue = new CalroMex.MiretiaServiceMutStatus.Verify_RoRSignedPDFRequest();
            inValue.Unique_ID = Unique_ID;
            inValue._UserID = _UserID;
            inValue._Password = _Password;
            CalroMex.MiretiaServiceMutStatus.Verify_RoRSignedPDFResponse retVal = ((CalroMex.MiretiaServiceMutStatus.LRASServiceSoap)(this)).Verify_RoRSignedPDF(inValue);
            return retVal.Verify_RoRSignedPDFResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalroMex.MiretiaServiceMutStatus.Verify_RoRSignedPDFResponse> CalroMex.MiretiaServiceMutStatus.LRASServiceSoap.Verify_RoRSignedPDFAsync(CalroMex.MiretiaServiceMutStatus.Verify_RoRSignedPDFRequest request) {
            return base.Channel.Verify_RoRSignedPDFAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalroMex.MiretiaServiceMutStatus.Verify_RoRSignedPDFResponse> Verify_RoRSignedPDFAsync(string Unique_ID, string _UserID, string _Password) {
            CalroMex.MiretiaServiceMutStatus.Verify_RoRSignedPDFRequest inValue = new CalroMex.MiretiaServiceMutStatus.Verify_RoRSignedPDFRequest();
            inValue.Unique_ID = Unique_ID;
            inValue._UserID = _UserID;
            inValue._Password = _Password;
            return ((CalroMex.MiretiaServiceMutStatus.LRASServiceSoap)(this)).Verify_RoRSignedPDFAsync(inValue);
        }
        
        public string getSinerDetails(string Unique_ID, string _UserID, string _Password) {
            return base.Channel.getSinerDetails(Unique_ID, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<string> getSinerDetailsAsync(string Unique_ID, string _UserID, string _Password) {
            return base.Channel.getSinerDetailsAsync(Unique_ID, _UserID, _Password);
        }
        
        public System.Data.DataSet GetUserVillageData(string userName, string _UserID, string _Password) {
            return base.Channel.GetUserVillageData(userName, _UserID, _Password);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetUserVillageDataAsync(string userName, string _UserID, string _Password) {
            return base.Channel.GetUserVillageDataAsync(userName, _UserID, _Password);
        }
        
        public string GetVf7Hash(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8) {
            return base.Channel.GetVf7Hash(district_code, taluka_code, ccode, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8);
        }
        
        public System.Threading.Tasks.Task<string> GetVf7HashAsync(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8) {
            return base.Channel.GetVf7HashAsync(district_code, taluka_code, ccode, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8);
        }
        
        public string Get8A(string district_code, string taluka_code, string ccode, string khata_no) {
            return base.Channel.Get8A(district_code, taluka_code, ccode, khata_no);
        }
        
        public System.Threading.Tasks.Task<string> Get8AAsync(string district_code, string taluka_code, string ccode, string khata_no) {
            return base.Channel.Get8AAsync(district_code, taluka_code, ccode, khata_no);
        }
        
        public string GetChangeStatusOfRoR(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8) {
            return base.Channel.GetChangeStatusOfRoR(district_code, taluka_code, ccode, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8);
        }
        
        public System.Threading.Tasks.Task<string> GetChangeStatusOfRoRAsync(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8) {
            return base.Channel.GetChangeStatusOfRoRAsync(district_code, taluka_code, ccode, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8);
        }
        
        public bool IsAllRoRSignedForKhatano(string district_code, string taluka_code, string ccode, string khata_no, int cnt) {
            return base.Channel.IsAllRoRSignedForKhatano(district_code, taluka_code, ccode, khata_no, cnt);
        }
        
        public System.Threading.Tasks.Task<bool> IsAllRoRSignedForKhatanoAsync(string district_code, string taluka_code, string ccode, string khata_no, int cnt) {
            return base.Channel.IsAllRoRSignedForKhatanoAsync(district_code, taluka_code, ccode, khata_no, cnt);
        }
    }
}
