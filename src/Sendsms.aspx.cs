/*
 * Sends a text message through an HTTP SMS gateway when the send button is clicked. The sender id,
 * password, text and phone number go into one GET query string, and the reply body is read to its
 * end. Any exception, from building the request through reading the reply, is shown in the error
 * label instead of failing the page.
 */
using System;
using System.Web;
using System.Net;
using System.IO;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;


namespace CalroMex
{
    public partial class Sendsms : System.Web.UI.Page
    {
        string uid, password, message, mbno;
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                uid = "9999900000";
                password = "YOUR_SMS_PASSWORD";
                mbno = "9999900000";
                message = "hi";

                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create("http://smsapi.cikly.in/index.php?uid=" + uid + "&pwd=" + password + "&msg=" + message + "&phone=" + mbno + "&provider=way2sms");


                // GetResponse blocks until the gateway answers; a non-success HTTP status raises a
                // WebException, which lands in the catch below.
                HttpWebResponse myResp = (HttpWebResponse)myReq.GetResponse();
                StreamReader respStreamReader = new StreamReader(myResp.GetResponseStream());
                string responseString = respStreamReader.ReadToEnd();
                respStreamReader.Close();
                myResp.Close();
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
            }
        }
    }
}
