<%-- Stand-in for the HTTP SMS gateways (Sendsms's relay, smssupport's gateway URL): nginx sends every other request
     on 127.0.0.1:3721 here; the mobile (phone/mnumber) and text (msg/message) go to the outbox. --%>
<%@ WebHandler Language="C#" Class="Relay" %>
using System.Web;

public class Relay : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        string mobile = context.Request.QueryString["phone"] ?? context.Request.QueryString["mnumber"];
        string text = context.Request.QueryString["msg"] ?? context.Request.QueryString["message"];
        context.Response.ContentType = "text/plain";
        if (mobile == null && text == null)
        {
            context.Response.StatusCode = 400;
            context.Response.Write("mobile and message missing");
            return;
        }
        Outbox.Append(mobile, text);
        context.Response.Write("OK");
    }
}
