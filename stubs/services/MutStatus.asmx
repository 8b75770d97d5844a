<%-- Stand-in for the mutation-status SOAP service (LRASServiceSoap.GetMutationStatus): a mutation's status from App_Data/landrecords.xml. --%>
<%@ WebService Language="C#" Class="MutStatus" %>
using System.Configuration;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

[WebService(Namespace = "http://tempuri.org/")]
public class MutStatus : WebService
{
    [WebMethod, SoapDocumentMethod("http://tempuri.org/GetMutationStatus")]
    public string GetMutationStatus(string dist_code, string tah_code, string ccode, int mut_no, string _UserID, string _Password)
    {
        if (_UserID != ConfigurationManager.AppSettings["UserID"] || _Password != ConfigurationManager.AppSettings["Password"])
            return "Invalid user";
        foreach (DataRow m in LandRecords.Rows("mutstatus", dist_code, tah_code, ccode))
            if (LandRecords.S(m, "mut_no") == mut_no.ToString())
                return LandRecords.S(m, "status");
        return "फेरफार क्र. " + mut_no + " उपलब्ध नाही (Not found)";
    }
}
