/*
 * Confirms a saved application to the applicant and opens its printable documents. On the first
 * request the page reads the application id from session, texts the applicant's mobile number with
 * the mutation name and id, and shows a success popup if the send reports true. Each button
 * handler recomputes the same id from session, because the page fields start fresh on every
 * request. It then emits a script that opens either the receipt page or an application page chosen
 * by the mutation type stored in session.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using PdeClassLibrary;

namespace CalroMex
{
    public partial class frm_print : System.Web.UI.Page
    {
        /// <summary>
        /// SMS client used on the first load only; the boolean returned by sendersms decides
        /// whether the success popup is registered.
        /// </summary>
        smssupport.smsclass objsms = new smssupport.smsclass();
        /// <summary>
        /// Holds the id for the current request only, so every handler fills it from session before
        /// building a URL.
        /// </summary>
        long applicationid;
        bool sent;

        protected void Page_Load(object sender, EventArgs e)
        {

            // Runs only on the initial request, so clicking either button posts back without
            // sending the SMS a second time.
            if (!IsPostBack)
            {
                // A value of 1 means the id is stored under "app_id"; anything else, including a
                // missing key (Convert turns null into 0), falls back to "applicationid". A
                // missing id key likewise yields 0 rather than an error.
                if (Convert.ToInt32(Session["form"]) == 1)
                {
                    applicationid = Convert.ToInt64(Session["app_id"]);
                }
                else
                {
                    applicationid = Convert.ToInt64(Session["applicationid"]);
                }

                // Combines the mutation name from session with the numeric id; a missing name
                // converts to an empty string instead of failing.
                string message = "आपला " + Convert.ToString(Session["mutname"]) + " साठीचा अर्ज साठवला आहे.त्याचा क्र."+applicationid+"असे";
               
                // The URI carries $#message#$ and $#mobilenumber#$ markers, while the number and
                // the text are passed to sendersms as separate arguments.
                string myURI = "https://smsgw.sms.gov.in/failsafe/HttpLink?username=SMS_USERNAME&pin=SMS_PIN&message=$#message#$&mnumber=$#mobilenumber#$&signature=SMS_SIGNATURE&msgType=UC";
                sent = objsms.sendersms(myURI, Convert.ToString(Session["mobno"]), message);

                if (sent)
                {
                    // Passing true makes ASP.NET wrap the call in script tags; the popup repeats
                    // the mobile number read from session.
                    ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('SMS sent Succussfylly to " + Convert.ToString(Session["mobno"]) + "');", true);
                }
            }

        }


        protected void btnGenerateReceipt_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            // This overload adds no script tags, so the string brings its own; the receipt page
            // receives the id through its id query parameter.
            ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_Receipt.aspx?id= " + applicationid + ""));

        }
        protected void btnGenerateAppln_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            string mutname = Convert.ToString(Session["mutname"]);
            // A missing muttype converts to 0, which matches no case, so the click opens nothing.
            int muttype = Convert.ToInt32(Session["muttype"]);

            // Each case registers a window.open under the same "Receipt" key. Types 2 and 39 share
            // one page, and 113, 115, 120 and 700 share the general application report. Any type
            // not listed does nothing.
            switch (muttype)
            {

                case 2: //बोजा कमी करणे
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_BojaAppln.aspx?id= " + applicationid + ""));
                    break;
                case 3: //इकरार कमी करणे
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_IkrarAppln.aspx?id= " + applicationid + ""));
                    break;
                // Types 6 and 114 open no page.
                case 6://वाटणीपत्र
                    break;
                case 114://विशेष वाटणीपत्र
                    break;
                case 4:
                    // Type 4 navigates the current window instead of opening a new one and passes
                    // no id; false lets the request finish rather than ending it at once.
                    Response.Redirect("frm_AadeshVaDastavej.aspx", false);//आदेश-व -दस्तावेज तपासणे
                    break;
                case 5:
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_VarasAppln.aspx?id= " + applicationid + ""));
                    break;
                case 7: //बोजा व कमी व हक्क संपादन कमी करणे,
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "rpt_boja_kami_karne_rdlc.aspx?id= " + applicationid + ""));
                    break;
                case 18:
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "rpt_Mrutyupatra_rdlc.aspx?id= " + applicationid + ""));  //मृत्यूपत्र  तपासणे,
                    break;
                case 25://मयताचे नाव कमी करणे      
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "rpt_MaytacheNavKamiKarne_rdlc.aspx?id= " + applicationid + ""));
                    break;
                case 28:
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "rpt_akumkami_rdlc.aspx?id= " + applicationid + ""));
                    break;
                case 33:
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "rpt_apk_shere_kami_karne_rdlc.aspx?id= " + applicationid + ""));
                    break;
                case 39:
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_BojaAppln.aspx?id= " + applicationid + ""));
                    break;
                case 55:
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "rpt_Viswasthachi_nave_badlne_rdlc.aspx?id= " + applicationid + ""));//विश्वास्थाचे नाव बदलणे  
                    break;
                case 71:
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_VarasKulAppln.aspx?id= " + applicationid + ""));
                    break;
                case 113:
                case 115:
                case 120:
                case 700:
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "rpt_GenAppln.aspx?id= " + applicationid + ""));
                    break;
                case 701:
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_khatedardetailsAppln.aspx?id= " + applicationid + ""));
                    break;
                case 702:
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_MayatKulacheNavKamiKarneAppln.aspx?id= " + applicationid + ""));
                    break;


            }

        }

    }
}
