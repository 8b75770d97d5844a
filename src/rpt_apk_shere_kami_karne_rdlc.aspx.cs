/*
 * Renders a ReportViewer page for one application, taking its id, place names and file names from
 * session state. On the first request, showReport reads Session["Preview"] to pick a table set and
 * an RDLC file: the draft and temp tables with the preview file, or the final tables with the
 * regular file. It queries those tables through cls.funReturnDataSet and turns first-row values
 * plus the matching survey list into report parameters. The buyer rows become the single report
 * data source, and any exception becomes a browser alert instead of an error page.
 */
using System;

using CalroMex;

using System.Collections.Generic;

using System.Web.UI;

using Microsoft.Reporting.WebForms;

using System.Data;

namespace CalroMex
{
    public partial class rpt_apk_shere_kami_karne_rdlc : System.Web.UI.Page
    {
        PdeClassLibrary.clsCommonFunction cls = new PdeClassLibrary.clsCommonFunction();
        string page_name = "Application";
        DataSet dsApplicant = new DataSet();
        DataSet dsMayat = new DataSet();
        DataSet dsWaras = new DataSet();

        private byte[] bytes;
        /// <summary>
        /// The report is built only on the initial request; postbacks do not rerun the queries or
        /// reset the report path and parameters.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                showReport();
            }
        }

       /// <summary>
       /// Each value is read from session, then the queried tables. Missing session keys become
       /// empty strings through Convert.ToString, not exceptions, so the queries still run with
       /// application_id=''.
       /// </summary>
       public void showReport()
        {
            string username = "";
            string queryString1 = string.Empty;
            string queryString2 = string.Empty;
            string queryString3 = string.Empty;
            string Survey_list = null;
            string applicant_fullname = string.Empty;
            string khatedar_fullname = string.Empty;

            try
            {
                username = Convert.ToString(Session["username"]);

                string applnid = Convert.ToString(Session["applicationid"]);
                // Doubling single quotes keeps the id inside the quoted SQL literal below: an id
                // of 12'3 becomes 12''3.
                string applnidSql = applnid.Replace("'", "''");
                string mutname = Convert.ToString(Session["mutname"]);
                string d_name = Convert.ToString(Session["d_name"]);
                string t_name = Convert.ToString(Session["t_name"]);
                string v_name = Convert.ToString(Session["v_name"]);
                string filename1 = Convert.ToString(Session["filename1"]);
                string filename2 = Convert.ToString(Session["filename2"]);
               
                DataSet ds;
                DataSet ds1;
                DataSet ds2;
                DataSet ds12;
                 // Convert.ToString(true) yields "True", so a stored bool true and the string
                 // "True" both select the draft/temp tables; anything else, including a missing
                 // key, selects the final tables.
                 if (Convert.ToString(Session["Preview"]) == "True")
                {
                    // TRIM only removes the outer spaces left by CONCAT: "Ram", null, "Patil"
                    // gives "Ram  Patil", with two inner spaces, because CONCAT treats null as
                    // empty.
                    ds = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ')) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name", "application_id='" + applnidSql + "'", "");

                    cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne_temp", "ccode,khatedar_birth_date,apk_deal", "application_id='" + applnidSql + "'", "");


                    // The join returns one row per survey row of the application, after DISTINCT.
                    // RTRIM strips trailing slashes from empty pin parts: pin 12, pin1 3 and the
                    // rest empty give "12/3///////", which becomes "12/3". Empty parts in the
                    // middle still leave "//".
                    ds1 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne_temp t1 inner join mhror_pde.pde_apksherakamikarne_survey_temp t2 on t1.application_id = t2.application_id", "distinct TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as khatedar_fullname,t1.apk_deal, RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no,to_char(t1.khatedar_birth_date,'dd/MM/yyyy') as khatedar_birth_date", "t1.application_id='" + applnidSql + "'", "");

                    // These buyer rows are passed as the report's table data; the other queries
                    // only supply single parameter values.
                    ds2 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname ", "application_id='" + applnidSql + "'", "");

                   
                    // This query has no filter and returns every application, one row per
                    // application_id and mut_type pair. Each row holds that pair's survey numbers
                    // joined with ", ". The loop below picks out the current id.
                    ds12 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne_survey_temp as t2 GROUP  BY t2.application_id,t2.mut_type", "t2.application_id, string_agg((select RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no), ', ') AS Survey_list", "", "");
                }
                else
                {
                    ds = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ')) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name", "application_id='" + applnidSql + "'", "");

                    cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne", "ccode,khatedar_birth_date,apk_deal", "application_id='" + applnidSql + "'", "");


                    ds1 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne t1 inner join mhror_pde.pde_apksherakamikarne_survey t2 on t1.application_id = t2.application_id", "distinct TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as khatedar_fullname,t1.apk_deal, RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no,to_char(t1.khatedar_birth_date,'dd/MM/yyyy') as khatedar_birth_date", "t1.application_id='" + applnidSql + "'", "");

                    ds2 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname ", "application_id='" + applnidSql + "'", "");


                  
                    ds12 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne_survey as t2 GROUP  BY t2.application_id,t2.mut_type", "t2.application_id, string_agg((select RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no), ', ') AS Survey_list", "", "");
                }

                DataTable dt1 = ds1.Tables[0];
                DataTable dt12 = ds12.Tables[0];
                // If the application has rows for several mut_type values, each match overwrites
                // Survey_list, so the last matching row in table order wins.
                for (int i = 0; i < dt12.Rows.Count; i++)
                {


                    string application_id = Convert.ToString(dt12.Rows[i]["application_id"]);

                    // The comparison uses the unescaped id and is ordinal and case-sensitive,
                    // matching the id exactly as stored.
                    if (string.Equals(application_id, applnid))
                    {

                        Survey_list = Convert.ToString(dt12.Rows[i]["Survey_list"]);
                    }

                }
              // This stays null when no aggregated row matches the application id.
              string   survey_no = Survey_list;
                // Rows[0] throws when the application row is missing. The catch block then shows
                // that message as an alert, and the report is not built.
                string applications_date = ds.Tables[0].Rows[0]["application_date"].ToString();
                string applicant_fullname1 = ds.Tables[0].Rows[0]["applicant_fullname"].ToString();

                // Only the first joined row is used, so with several survey rows the birth date
                // and name come from whichever row the database returns first.
                string khatedar_birth_date1 = ds1.Tables[0].Rows[0]["khatedar_birth_date"].ToString();
              string  khatedar_fullname1 = ds1.Tables[0].Rows[0]["khatedar_fullname"].ToString();


                rptApak.LocalReport.Refresh();

                
                // The same Preview flag that picked the tables picks the layout, so draft data is
                // always shown with the preview RDLC.
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    rptApak.LocalReport.ReportPath = Server.MapPath("rpt_apak_preview.rdlc");
                }
                else          {
                    rptApak.LocalReport.ReportPath = Server.MapPath("rpt_apak.rdlc");
                }
                rptApak.LocalReport.DataSources.Clear();
               
                string sur_no = string.Empty;

                List<ReportParameter> param = new List<ReportParameter>();
              
                    // Each name must match a parameter declared in the chosen RDLC file. Both
                    // layouts receive the same set.
                    param.Add(new ReportParameter("khatedar_fullname", khatedar_fullname1));
                    param.Add(new ReportParameter("Survey_list", survey_no));
                    param.Add(new ReportParameter("applnid", applnid));
                    param.Add(new ReportParameter("mutname", mutname));
                    param.Add(new ReportParameter("apakdob", khatedar_birth_date1));

                    param.Add(new ReportParameter("talname", t_name));
                    param.Add(new ReportParameter("villagename", v_name));
                    param.Add(new ReportParameter("applndate", applications_date));

                    param.Add(new ReportParameter("applicant_name", applicant_fullname1));


                    param.Add(new ReportParameter("filename1", filename1));
                    param.Add(new ReportParameter("filename2", filename2));






                // Parameters are set after ReportPath because they are applied to the report
                // definition loaded from that path.
                rptApak.LocalReport.SetParameters(param);

                rptApak.LocalReport.DataSources.Clear();

                // "dsApak" must equal the dataset name inside the RDLC for the buyer rows to bind.
                // The list was cleared first so a repeat call leaves only this one source.
                rptApak.LocalReport.DataSources.Add(new ReportDataSource("dsApak", ds2.Tables[0]));
                rptApak.LocalReport.Refresh();
                rptApak.DataBind();

            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and line breaks in the message, so it
                // stays inside the alert('...') string literal.
                string script = "<script language='javascript'>alert('" + System.Web.HttpUtility.JavaScriptStringEncode(Convert.ToString(ex.Message)) + "');</script>";

                ClientScript.RegisterStartupScript(GetType(), "PopupScript", script);
            }

        }
    }
}
