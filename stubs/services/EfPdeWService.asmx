<%-- Stand-in for the land-records SOAP service IIxdaVoPde: answers from App_Data/landrecords.xml (App_Code/LandRecords.cs). --%>
<%@ WebService Language="C#" Class="EfPdeWService" %>
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

[WebService(Namespace = "http://tempuri.org/")]
public class EfPdeWService : WebService
{
    const string A = "http://tempuri.org/IIxdaVoPde/";

    [WebMethod, SoapDocumentMethod(A + "GetSubServeyByName")]
    public DataSet GetSubServeyByName(string district_code, string taluka_code, string ccode, string fname, string mcategory, string app_id, string service_id, string applicantname, string addres)
    {
        return LandRecords.Khatedars(district_code, taluka_code, ccode, h => LandRecords.Contains(LandRecords.FullName(h, ""), fname));
    }

    [WebMethod, SoapDocumentMethod(A + "GetSubServeyByKhataNo")]
    public DataSet GetSubServeyByKhataNo(string district_code, string taluka_code, string ccode, int khata_no, string mcategory, string app_id, string service_id, string applicantname, string addres)
    {
        return LandRecords.Khatedars(district_code, taluka_code, ccode, h => LandRecords.S(h, "khata_no") == khata_no.ToString());
    }

    [WebMethod, SoapDocumentMethod(A + "GetSatBaraNameCorrBySurveyNo")]
    public DataSet GetSatBaraNameCorrBySurveyNo(string district_code, string taluka_code, string ccode, string survey, string mcategory, string app_id, string service_id, string applicantname, string addres)
    {
        return LandRecords.Khatedars(district_code, taluka_code, ccode, h => LandRecords.InSurvey(LandRecords.S(h, "pincase"), survey));
    }

    [WebMethod, SoapDocumentMethod(A + "GetSatBaraCorrBySubSurveyNo")]
    public DataSet GetSatBaraCorrBySubSurveyNo(string district_code, string taluka_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8, string mcategory, string app_id, string service_id, string applicantname, string addres)
    {
        string[] pins = { pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8 };
        return LandRecords.Khatedars(district_code, taluka_code, ccode, h => LandRecords.SamePins(LandRecords.S(h, "pincase"), pins));
    }

    [WebMethod, SoapDocumentMethod(A + "GetSueveyKhataArea")]
    public DataSet GetSueveyKhataArea(string dist_code, string tah_code, string ccode, int khata_no, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8)
    {
        string[] pins = { pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8 };
        DataTable result = LandRecords.Table("khata_area", "khata_no", "name", "fname", "mname", "lname", "topan_name", "pincase");
        result.Columns.Add("total_area_h", typeof(decimal));
        result.Columns.Add("potkharaba", typeof(decimal));
        foreach (DataRow h in LandRecords.Rows("holding", dist_code, tah_code, ccode))
        {
            if (LandRecords.S(h, "khata_no") != khata_no.ToString() || !LandRecords.SamePins(LandRecords.S(h, "pincase"), pins)) continue;
            result.Rows.Add(LandRecords.S(h, "khata_no"), LandRecords.FullName(h, ""), LandRecords.S(h, "fname"), LandRecords.S(h, "mname"),
                LandRecords.S(h, "lname"), LandRecords.S(h, "topan_name"), LandRecords.S(h, "pincase"), LandRecords.Dec(h, "area"), LandRecords.Dec(h, "pot"));
        }
        return LandRecords.Wrap(result);
    }

    [WebMethod, SoapDocumentMethod(A + "GetSurveyTotArea")]
    public DataSet GetSurveyTotArea(string dist_code, string tah_code, string ccode, string pin, string pin1, string pin2, string pin3, string pin4, string pin5, string pin6, string pin7, string pin8)
    {
        string[] pins = { pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8 };
        DataTable result = LandRecords.Table("survey_area", "pincase");
        result.Columns.Add("total_area_h", typeof(decimal));
        result.Columns.Add("na_area_h", typeof(decimal));
        result.Columns.Add("potkharaba", typeof(decimal));
        result.Columns.Add("case");
        foreach (DataRow s in LandRecords.Rows("survey", dist_code, tah_code, ccode))
            if (LandRecords.SamePins(LandRecords.S(s, "pincase"), pins))
                result.Rows.Add(LandRecords.S(s, "pincase"), LandRecords.Dec(s, "total_area_h"), LandRecords.Dec(s, "na_area_h"), LandRecords.Dec(s, "potkharaba"), LandRecords.S(s, "unit"));
        return LandRecords.Wrap(result);
    }

    [WebMethod, SoapDocumentMethod(A + "GetEferfarMasters")]
    public DataSet GetEferfarMasters(string district_code, string taluka_code, string ccode, string muttype, string app_id, string service_id, string applicantname, string addres)
    {
        DataTable result = LandRecords.Table("eferfar", "other_rights_sub_code", "other_rights_sub_name");
        if (LandRecords.Rows("village", district_code, taluka_code, ccode).Count > 0)
            foreach (DataRow m in LandRecords.Rows("eferfar", null, null, null))
                if (LandRecords.S(m, "muttype") == (muttype ?? "").Trim())
                    result.Rows.Add(LandRecords.S(m, "other_rights_sub_code"), LandRecords.S(m, "other_rights_sub_name"));
        return LandRecords.Wrap(result);
    }

    [WebMethod, SoapDocumentMethod(A + "getbojaDetails")]
    public DataSet getbojaDetails(string district_code, string taluka_code, string ccode, int mut_no, string app_id, string service_id, string applicantname, string addres)
    {
        string[] columns = { "khata_no", "mut_no", "tenant_name", "bank_name", "address", "javak_no", "khatedar_fname", "khatedar_mname", "khatedar_lname",
            "khatedar_topan_name", "tenure_code", "tenure_sub_code", "amount", "transdate1", "transdate2" };
        DataTable result = LandRecords.Table("boja", columns);
        foreach (string p in LandRecords.PinColumns) result.Columns.Add(p);
        foreach (DataRow b in LandRecords.Rows("boja", district_code, taluka_code, ccode))
        {
            if (LandRecords.S(b, "mut_no") != mut_no.ToString()) continue;
            DataRow row = result.NewRow();
            foreach (string c in columns) row[c] = LandRecords.S(b, c);
            LandRecords.SetPins(row, LandRecords.S(b, "pincase"));
            result.Rows.Add(row);
        }
        return LandRecords.Wrap(result);
    }

    [WebMethod, SoapDocumentMethod(A + "GetKulNameServeyByName")]
    public DataSet GetKulNameServeyByName(string district_code, string taluka_code, string ccode, string fname, string app_id, string service_id)
    {
        return LandRecords.Tenants(district_code, taluka_code, ccode, k => LandRecords.Contains(LandRecords.S(k, "tenant_name"), fname));
    }

    [WebMethod, SoapDocumentMethod(A + "GetKulNameBySurvey")]
    public DataSet GetKulNameBySurvey(string district_code, string taluka_code, string ccode, string survey, string app_id, string service_id)
    {
        return LandRecords.Tenants(district_code, taluka_code, ccode, k => LandRecords.InSurvey(LandRecords.S(k, "pincase"), survey));
    }

    [WebMethod, SoapDocumentMethod(A + "GetKulType")]
    public DataSet GetKulType(string district_code, string taluka_code, string ccode, string app_id, string service_id)
    {
        DataTable result = LandRecords.Table("kultype", "kul_type_code", "kul_type_name");
        if (LandRecords.Rows("village", district_code, taluka_code, ccode).Count > 0)
            foreach (DataRow k in LandRecords.Rows("kultype", null, null, null))
                result.Rows.Add(LandRecords.S(k, "kul_type_code"), LandRecords.S(k, "kul_type_name"));
        return LandRecords.Wrap(result);
    }
}
