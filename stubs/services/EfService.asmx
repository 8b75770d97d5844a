<%-- Stand-in for the user/village SOAP service (EfService.ServiceSoap): a village user's villages from App_Data/landrecords.xml. --%>
<%@ WebService Language="C#" Class="EfService" %>
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

[WebService(Namespace = "http://tempuri.org/")]
public class EfService : WebService
{
    [WebMethod, SoapDocumentMethod("http://tempuri.org/GetUserVillageData")]
    public DataSet GetUserVillageData(string userName)
    {
        DataTable result = LandRecords.Table("villages", "village_name", "ccode", "district_name", "taluka_name", "district_code", "taluka_code", "marathi_name");
        foreach (DataRow u in LandRecords.Rows("uservillage", null, null, null))
        {
            if (LandRecords.S(u, "username") != (userName ?? "").Trim()) continue;
            foreach (DataRow v in LandRecords.Rows("village", null, null, null))
                if (LandRecords.S(v, "ccode") == LandRecords.S(u, "ccode"))
                    result.Rows.Add(LandRecords.S(v, "village_name"), LandRecords.S(v, "ccode"), LandRecords.S(v, "district_name"), LandRecords.S(v, "taluka_name"),
                        LandRecords.S(v, "district_code"), LandRecords.S(v, "taluka_code"), LandRecords.S(u, "marathi_name"));
        }
        return LandRecords.Wrap(result);
    }
}
