<%-- Stand-in for the SMS SOAP service (SmsServiceNew.ServiceSoap.sendSMSotp_TemplateID): writes the message to the outbox. --%>
<%@ WebService Language="C#" Class="SmsService" %>
using System.Web.Services;
using System.Web.Services.Protocols;

[WebService(Namespace = "http://tempuri.org/")]
public class SmsService : WebService
{
    [WebMethod, SoapDocumentMethod("http://tempuri.org/sendSMSotp_TemplateID")]
    public bool sendSMSotp_TemplateID(string Mobilenumber, string msg, string isengormar, string templateid)
    {
        Outbox.Append(Mobilenumber, msg);
        return true;
    }
}
