/*
 * Supplies page methods that client script can call on the frm_varas page: a pincode lookup that
 * returns address rows through the shared clsCommonFunction helper, and a one-time-password
 * sender. The password method is static, touches no instance fields, and leaves its code in the
 * session under "otp", writing 0 there when sending fails. The instance fields declared here, such
 * as objcon and the name-part strings, are also used by the page's draft-saving handler.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using PdeClassLibrary;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlClient;
using smssupport;
using System.ServiceModel;

namespace CalroMex
{
    public partial class frm_varas : System.Web.UI.Page
    {
        SmsServiceNew.ServiceSoapClient smsNew = new SmsServiceNew.ServiceSoapClient();        

        string sDate = string.Empty;
        System.Data.DataTable dt = new System.Data.DataTable();
        DataSet ds = new DataSet();
        clsCommonFunction objcon = new clsCommonFunction();
        clsValidInput objvalidip = new clsValidInput();
        smssupport.smsclass objsms = new smssupport.smsclass();
               
        string fname = string.Empty;
        string mname = string.Empty;
        string lname = string.Empty;
        string topan_name = string.Empty;
        string state = string.Empty;
        string dist = string.Empty;

        DataTable dtFiles = new DataTable();
        string drive = System.Configuration.ConfigurationManager.AppSettings["drive"];
        System.Data.DataTable dt_doclist = new System.Data.DataTable();
        System.Data.DataTable dt_docbind = new System.Data.DataTable();
        [System.Web.Services.WebMethod]
        public DataSet GetAddress(string pincode)
        {

            DataSet dssubL = new DataSet();

            // Doubles single quotes so the pincode stays inside the quoted literal of the where
            // clause, so 41'1 becomes 41''1.
            string safePincode = Convert.ToString(pincode).Replace("'", "''");
            dssubL = objcon.funReturnDataSet("pdedb_lr", "mhror_pde.m_pincode", "distinct villagename, officename, pincode, subdistname, districtname, statename", "pincode='" + safePincode + "'", "");

            return dssubL;
        }

        /// <summary>
        /// EnableSession is needed so HttpContext.Current.Session is available inside this static
        /// method.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static int lnkGetOTPWeb(string mobile)
        {
            bool result;
            int number;
            smssupport.smsclass objClass = new smssupport.smsclass();            
            using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];
                rng.GetBytes(buffer);
                // Four random bytes give an unsigned value up to 4294967295. Modulo 900000 maps it
                // to 0..899999, and adding 100000 gives a six-digit code: 1234567 % 900000 =
                // 334567, giving 434567.
                number = 100000 + (int)(BitConverter.ToUInt32(buffer, 0) % 900000);
            }
            string messageOTP = "OTP for this transaction is  " + number;

            string smsurl = "https://smsgw.sms.gov.in/failsafe/HttpLink?username=SMS_USERNAME&pin=SMS_PIN&message=" + "$#message#$" +
                            "&mnumber=$#mobilenumber#$" +
                            "&signature=SMS_SENDER_ID&msgType=UC";

            result = objClass.sendersms(smsurl, mobile, messageOTP);
            if (result)
            {
                // The session keeps the code only when the SMS call reports success. On failure it
                // is reset to 0 and the method returns 0.
                System.Web.HttpContext.Current.Session["otp"] = number;
                return 1;
            }
            else
            {
                System.Web.HttpContext.Current.Session["otp"] = 0;
                return 0;
            }
        }
    }
}
