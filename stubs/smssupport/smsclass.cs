// Stand-in for the SMS gateway client: fills the gateway URL template and sends its path and query to the SMS stand-in at the "SmsRelay" setting.
using System;
using System.Configuration;
using System.Net;
using System.Web;

namespace smssupport
{
    public class smsclass
    {
        public bool sendersms(string url, string mobile, string message)
        {
            string filled = url.Replace("$#message#$", HttpUtility.UrlEncode(message)).Replace("$#mobilenumber#$", mobile);
            string relay = ConfigurationManager.AppSettings["SmsRelay"];
            string target = relay.TrimEnd('/') + new Uri(filled).PathAndQuery;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadString(target);
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
