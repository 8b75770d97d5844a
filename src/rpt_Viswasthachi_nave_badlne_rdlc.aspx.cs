/*
 * Renders the Vish RDLC report for one application on the page's first load. showReport takes the
 * application id and display names from session and runs four queries: applicant, order and
 * khatedar details, buyers, and per-application survey lists. Session Preview decides whether
 * these read the draft and _temp tables with the preview layout, or the final tables with the
 * normal layout. The values become report parameters and the buyer rows become the report's data
 * source; any failure shows up as a browser alert.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.ServiceModel;
using System.ServiceModel.Security;
using System.Web.Mail;
using Microsoft.Reporting.WebForms;
using System.Collections.Generic;


using Npgsql;
using PdeClassLibrary;

namespace CalroMex
{
    public partial class rpt_Viswasthachi_nave_badlne_rdlc : System.Web.UI.Page
    {
        
        /// <summary>
        /// Shared helper that runs every query below; its arguments are the database name, the FROM
        /// text, the select list, the WHERE text and a fifth value, always passed empty here.
        /// </summary>
        clsCommonFunction cls = new clsCommonFunction();
        string page_name = "Application";
        DataSet dsApplicant = new DataSet();
        DataSet dsMayat = new DataSet();
        DataSet dsWaras = new DataSet();
        byte[] bytes;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The report is built only on the initial request, so postbacks from the viewer do not
            // query the database again.
            if (!IsPostBack)
            {
                showReport();
            }
        }

        public void showReport()
        {
            string username = string.Empty;
            string app_id = string.Empty;
            string returnValue = string.Empty;
            var exceptionmsg = "";
            try
            {

                string Username = Convert.ToString(Session["username"]);
                string appid = "";
                // A missing form value converts to 0, so the id comes from applicationid; a
                // non-numeric value throws and ends in the alert.
                if (Convert.ToInt32(Session["form"]) == 1)
                {
                    appid = Convert.ToString(Session["app_id"]);
                }
                else
                {
                    appid = Convert.ToString(Session["applicationid"]);
                }
                // Doubles single quotes so the id fits inside the quoted WHERE literals; for
                // example A'1 becomes A''1.
                string appidSql = appid.Replace("'", "''");


                string muttype = Convert.ToString(Session["mutname"]);
                string dname = Convert.ToString(Session["d_name"]);
                string tname = Convert.ToString(Session["t_name"]);
                string vname = Convert.ToString(Session["v_name"]);
                string filename1 = Convert.ToString(Session["filename1"]);
                string filename2 = Convert.ToString(Session["filename2"]);
                string surveylist = null;

                DataSet dsAPP, dsgpa, buyerlist, survey_list;
                // Exact, case-sensitive match on the string "True"; any other value reads the
                // final tables.
                if (Convert.ToString(Session["Preview"]) == "True")
                {

                    dsAPP = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name", "application_id='" + appidSql + "'", "");
                    // Joins pin through pin8 with '/' and RTRIM strips the trailing slashes left
                    // by empty parts: pin 12, pin1 3, the rest empty gives "12/3". The inner join
                    // yields one row per survey, but only the first row is read below.
                    dsgpa = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_temp t1 inner join mhror_pde.pde_vishvastanche_nave_badlne_survey_temp t2 on t1.application_id = t2.application_id", "to_char(t1.adesh_date,'dd/MM/yyyy') as adesh_date,TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as khatedar_fullname,t1.adesh_no,RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no", "t1.application_id='" + appidSql + "'", "");
                    buyerlist = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname", "application_id='" + appidSql + "'", "");
                    // GROUP BY sits in the table argument and there is no WHERE, so this
                    // aggregates every application; string_agg joins each group's survey numbers
                    // with ", ", and the loop below picks the matching application.
                    survey_list = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_survey_temp as t2 GROUP  BY t2.application_id,t2.mut_type", "t2.application_id, string_agg((select RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no), ', ') AS Survey_list", "", "");

                }
                else
                {
                    // Same four queries as the preview branch, against the final tables.
                    dsAPP = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name", "application_id='" + appidSql + "'", "");
                    dsgpa = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne t1 inner join mhror_pde.pde_vishvastanche_nave_badlne_survey t2 on t1.application_id = t2.application_id", "to_char(t1.adesh_date,'dd/MM/yyyy') as adesh_date,TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as khatedar_fullname,t1.adesh_no,RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no", "t1.application_id='" + appidSql + "'", "");
                    buyerlist = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname", "application_id='" + appidSql + "'", "");
                    survey_list = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_survey as t2 GROUP  BY t2.application_id,t2.mut_type", "t2.application_id, string_agg((select RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no), ', ') AS Survey_list", "", "");
                }
                DataTable dt = survey_list.Tables[0];
                // Grouping is by application and mut_type, so one application can match several
                // rows; the last match wins, and with none surveylist stays null.
                for(int i = 0; i < dt.Rows.Count; i++)
                {
                    string app_id_1 = Convert.ToString(dt.Rows[i]["application_id"]);
                    // Ordinal comparison against the unescaped id, since values in the result set
                    // are not quoted.
                    bool appl = string.Equals(app_id_1, appid);
                    if (appl)
                    {
                        surveylist = Convert.ToString(dt.Rows[i]["Survey_list"]);
                    }
                    
                }

                // Reads row 0 directly; an empty result throws IndexOutOfRangeException, which is
                // reported through the alert.
                string applndate = dsAPP.Tables[0].Rows[0]["application_date"].ToString();
                string applicant_name = dsAPP.Tables[0].Rows[0]["applicant_fullname"].ToString();
                string adesh_date = dsgpa.Tables[0].Rows[0]["adesh_date"].ToString();
                string khatedar_fullname = dsgpa.Tables[0].Rows[0]["khatedar_fullname"].ToString();
                string adesh_no = dsgpa.Tables[0].Rows[0]["adesh_no"].ToString();
                rptVishwastha.LocalReport.Refresh();
                // Preview uses its own layout file to match the draft data read above.
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    rptVishwastha.LocalReport.ReportPath = Server.MapPath("rpt_Vish_preview.rdlc");
                }
                else
                {
                    rptVishwastha.LocalReport.ReportPath = Server.MapPath("rpt_Vish.rdlc");
                }
                rptVishwastha.LocalReport.DataSources.Clear();
                string first_party_list = string.Empty;

                // Each name must match a parameter defined in the RDLC file, or SetParameters
                // throws.
                List<ReportParameter> p = new List<ReportParameter>();
                p.Add(new ReportParameter("adesh_date", adesh_date));
                p.Add(new ReportParameter("khatedar_fullname", khatedar_fullname));
                p.Add(new ReportParameter("adesh_no", adesh_no));
                p.Add(new ReportParameter("surveylist", surveylist));
                p.Add(new ReportParameter("applnid", appid));
                p.Add(new ReportParameter("mutname", muttype));
                p.Add(new ReportParameter("talname", tname));
                p.Add(new ReportParameter("villagename", vname));
                p.Add(new ReportParameter("applndate", applndate));
                p.Add(new ReportParameter("applicant_name", applicant_name));
                p.Add(new ReportParameter("filename1", filename1));
                p.Add(new ReportParameter("filename2", filename2));

                rptVishwastha.LocalReport.SetParameters(p);
                this.rptVishwastha.LocalReport.DataSources.Clear();
                // "dsVish" must be the dataset name in the RDLC; the buyer rows fill the report's
                // repeating content.
                this.rptVishwastha.LocalReport.DataSources.Add(new ReportDataSource("dsVish", buyerlist.Tables[0]));
                this.rptVishwastha.LocalReport.Refresh();
                this.rptVishwastha.DataBind();
            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and line breaks so the message stays valid
                // inside the single-quoted alert call.
                string script = "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ex.Message)) + "');</script>";
                ClientScript.RegisterStartupScript(this.GetType(), "PopupScript", script);
            }
        }
    
    }

}
