namespace CalroMex.MiretiaServiceMutStatus {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MiretiaServiceMutStatus.LRASServiceSoap")]
    public interface LRASServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DistrictList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet DistrictList(string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DistrictList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> DistrictListAsync(string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDistrictList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetDistrictList(string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDistrictList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetDistrictListAsync(string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTalukaList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetTalukaList(string dist_code, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTalukaList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetTalukaListAsync(string dist_code, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TalukaList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet TalukaList(string dist_code, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TalukaList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> TalukaListAsync(string dist_code, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/VillageList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet VillageList(string dist_code, string tah_code, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/VillageList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> VillageListAsync(string dist_code, string tah_code, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVillageList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetVillageList(string dist_code, string tah_code, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVillageList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetVillageListAsync(string dist_code, string tah_code, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DistrictForCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string DistrictForCode(string dist_code, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DistrictForCode", ReplyAction="*")]
        System.Threading.Tasks.Task<string> DistrictForCodeAsync(string dist_code, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TalukaForCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string TalukaForCode(string dist_code, string tah_code, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TalukaForCode", ReplyAction="*")]
        System.Threading.Tasks.Task<string> TalukaForCodeAsync(string dist_code, string tah_code, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/VillageForCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string VillageForCode(string dist_code, string tah_code, string ccode, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/VillageForCode", ReplyAction="*")]
        System.Threading.Tasks.Task<string> VillageForCodeAsync(string dist_code, string tah_code, string ccode, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSubSurveyNumbers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetSubSurveyNumbers(string district_code, string taluka_code, string ccode, string pin, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSubSurveyNumbers", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSubSurveyNumbersAsync(string district_code, string taluka_code, string ccode, string pin, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSurveyNumber", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetSurveyNumber(string district_code, string taluka_code, string ccode, string pin, string pin_type, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSurveyNumber", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSurveyNumberAsync(string district_code, string taluka_code, string ccode, string pin, string pin_type, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSurveyNumber_new", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetSurveyNumber_new(string district_code, string taluka_code, string ccode, string pin, string pin_type, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSurveyNumber_new", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSurveyNumber_newAsync(string district_code, string taluka_code, string ccode, string pin, string pin_type, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSubServeyByName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetSubServeyByName(string district_code, string taluka_code, string ccode, string fname, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSubServeyByName", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSubServeyByNameAsync(string district_code, string taluka_code, string ccode, string fname, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRoR", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetRoR(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRoR", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetRoRAsync(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRoR_new", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetRoR_new(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRoR_new", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetRoR_newAsync(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string app_id, string service_id, string applicantname, string addres, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllPending_mutations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetAllPending_mutations(string dist_code, string tah_code, string ccode, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllPending_mutations", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetAllPending_mutationsAsync(string dist_code, string tah_code, string ccode, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSROList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetSROList(string dist_code, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSROList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSROListAsync(string dist_code, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMutationStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetMutationStatus(string dist_code, string tah_code, string ccode, int mut_no, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMutationStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetMutationStatusAsync(string dist_code, string tah_code, string ccode, int mut_no, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDocumentStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetDocumentStatus(string dist_code, string tah_code, int srocode, int documentnumber, int docyear, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDocumentStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetDocumentStatusAsync(string dist_code, string tah_code, int srocode, int documentnumber, int docyear, string _UserID, string _Password);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/GetFerfarRegister", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        string GetFerfarRegister(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/GetFerfarRegister", ReplyAction = "*")]
        System.Threading.Tasks.Task<string> GetFerfarRegisterAsync(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/GetNoticeNine", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        string GetNoticeNine(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/GetNoticeNine", ReplyAction = "*")]
        System.Threading.Tasks.Task<string> GetNoticeNineAsync(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMutNo_Status", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetMutNo_Status(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMutNo_Status", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetMutNo_StatusAsync(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMutNo_survey_Status_miretia", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetMutNo_survey_Status_miretia(string dist_code, string tah_code, string ccode, string mut_no, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMutNo_survey_Status_miretia", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetMutNo_survey_Status_miretiaAsync(string dist_code, string tah_code, string ccode, string mut_no, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMutNo_Status_miretia", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetMutNo_Status_miretia(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMutNo_Status_miretia", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetMutNo_Status_miretiaAsync(string dist_code, string tah_code, string ccode, string mut_no, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRoRSignedPDF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRoRSignedPDFResponse GetRoRSignedPDF(GetRoRSignedPDFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRoRSignedPDF", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRoRSignedPDFResponse> GetRoRSignedPDFAsync(GetRoRSignedPDFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Verify_RoRSignedPDF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Verify_RoRSignedPDFResponse Verify_RoRSignedPDF(Verify_RoRSignedPDFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Verify_RoRSignedPDF", ReplyAction="*")]
        System.Threading.Tasks.Task<Verify_RoRSignedPDFResponse> Verify_RoRSignedPDFAsync(Verify_RoRSignedPDFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getSinerDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getSinerDetails(string Unique_ID, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getSinerDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getSinerDetailsAsync(string Unique_ID, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserVillageData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetUserVillageData(string userName, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserVillageData", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetUserVillageDataAsync(string userName, string _UserID, string _Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVf7Hash", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetVf7Hash(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVf7Hash", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetVf7HashAsync(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Get8A", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Get8A(string district_code, string taluka_code, string ccode, string khata_no);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Get8A", ReplyAction="*")]
        System.Threading.Tasks.Task<string> Get8AAsync(string district_code, string taluka_code, string ccode, string khata_no);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetChangeStatusOfRoR", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetChangeStatusOfRoR(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetChangeStatusOfRoR", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetChangeStatusOfRoRAsync(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsAllRoRSignedForKhatano", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsAllRoRSignedForKhatano(string district_code, string taluka_code, string ccode, string khata_no, int cnt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsAllRoRSignedForKhatano", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> IsAllRoRSignedForKhatanoAsync(string district_code, string taluka_code, string ccode, string khata_no, int cnt);
    }
    
    
}
