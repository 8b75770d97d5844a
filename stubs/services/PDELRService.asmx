<%-- Stand-in for the land-records SOAP service IIxdaVoPellatra: answers from App_Data/landrecords.xml (App_Code/LandRecords.cs). --%>
<%@ WebService Language="C#" Class="PDELRService" %>
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

[WebService(Namespace = "http://tempuri.org/")]
public class PDELRService : WebService
{
    [WebMethod, SoapDocumentMethod("http://tempuri.org/IIxdaVoPellatra/GetSubServeyByName")]
    public DataSet GetSubServeyByName(string district_code, string taluka_code, string ccode, string fname, string mcategory, string app_id, string service_id, string applicantname, string addres)
    {
        return LandRecords.Khatedars(district_code, taluka_code, ccode, h => LandRecords.Contains(LandRecords.FullName(h, ""), fname));
    }
}
