/*
 * Builds a printable application report for a ReportViewer on first page load. showReport reads
 * the application id and display names from session, then queries either draft or final tables
 * depending on the Preview flag. It combines the applicant row, the first mayat row and a matching
 * aggregated survey list into report parameters. It binds the mayat table as the report's data
 * source. Any exception, including an empty result, is shown to the user as a browser alert
 * instead of a failed page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Web.UI.WebControls;

namespace CalroMex
{
    public partial class frm_MayatKulacheNavKamiKarneAppln : System.Web.UI.Page
    {
        /// <summary>
        /// The only field used. It performs every database read in showReport through
        /// funReturnDataSet.
        /// </summary>
        PdeClassLibrary.clsCommonFunction cls = new PdeClassLibrary.clsCommonFunction();
        string page_name = "Application";

        byte[] bytes;

        DataSet dsApplicant = new DataSet();
        DataSet dsMayat     = new DataSet();
        DataSet dsWaras     = new DataSet();

        protected void Page_Load(object sender, EventArgs e)
        {
            // The report is built only on the first request; postbacks from the viewer do not
            // re-query or reset its parameters.
            if (!IsPostBack)
            {
                showReport();
            }
        }

        public void showReport()
        {
            string resultFerfar = string.Empty;
            string surveyno = string.Empty;

            string mayat_khatedar_name = string.Empty;
            string mayat_death_date = string.Empty;

            try
            {
                string uname = Convert.ToString(Session["username"]);
                string appid = "";
                // Convert.ToInt32 maps a missing session value to 0, so without "k" the id comes
                // from "applicationid".
                if (Convert.ToInt32(Session["k"]) == 1)
                {
                    appid = Convert.ToString(Session["app_id"]);
                }
                else
                {
                    appid = Convert.ToString(Session["applicationid"]);
                }
                // Single quotes are doubled because the id is pasted into SQL string literals
                // below, so O'Neil becomes O''Neil.
                string appidSql = appid.Replace("'", "''");
                string mutname = Convert.ToString(Session["mut_name"]);
                string dname = Convert.ToString(Session["d_name"]);
                string tname = Convert.ToString(Session["t_name"]);
                string vname = Convert.ToString(Session["v_name"]);

                string filename1 = Convert.ToString(Session["filename1"]);
                string filename2 = Convert.ToString(Session["filename2"]);
                string filename3 = Convert.ToString(Session["filename3"]);

                DataSet ds, ds1, ds2;

                // The flag is compared as text; a stored boolean true also converts to "True".
                // Preview reads the draft and temp tables, otherwise the final tables.
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    ds = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,application_id,  mut_name", "application_id='" + appidSql + "'", "");
                    ds1 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_mayat_kulache_nav_kami_karne_temp", "mayat_khatedar_name,mut_type,application_id,to_char(mayat_death_date,'dd/MM/yyyy') as mayat_death_date,ccode", "application_id='" + appidSql + "'", "");
                    // Each survey row joins its nine pin parts with '/' and trims trailing
                    // slashes, so pin=12, pin1=3 and blanks give "12/3". Rows are then joined with
                    // ", ", e.g. "12/3, 45".
                    ds2 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_mayat_kulache_nav_kami_karne_survey_temp as t2 ", "t2.application_id, string_agg((select RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no), ', ') AS Survey_list", "t2.application_id='" + appidSql + "' GROUP  BY t2.application_id,t2.mut_type", "");
                }
                else
                {
                    ds = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,application_id,  mut_name", "application_id='" + appidSql + "'", "");
                    ds1 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_mayat_kulache_nav_kami_karne", "mayat_khatedar_name,mut_type,application_id,to_char(mayat_death_date,'dd/MM/yyyy') as mayat_death_date,ccode", "application_id='" + appidSql + "'", "");
                    // No application filter is passed and the grouping rides in the table
                    // argument, so rows for other applications may return; the loop below keeps
                    // only the matching id.
                    ds2 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_mayat_kulache_nav_kami_karne_survey as t2 GROUP  BY t2.application_id,t2.mut_type", "t2.application_id, string_agg((select RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no), ', ') AS Survey_list", "", "");
                }

                string Surveylist = null;

                DataTable surveyTable = ds2.Tables[0];
                // Because grouping is also by mut_type, one application can yield several rows;
                // the last matching row overwrites earlier ones. If none match, Surveylist stays
                // null.
                for (int i = 0; i < surveyTable.Rows.Count; i++)
                {
                    string app_id = Convert.ToString(surveyTable.Rows[i]["application_id"]);
                    // The match uses the raw session id, not the quote-escaped copy, and is
                    // case-sensitive.
                    bool QC = string.Equals(app_id, appid);
                    if (QC)
                    {
                       
                        Surveylist = Convert.ToString(surveyTable.Rows[i]["Survey_list"]);
                    }

                }


                // Only the first row is read; an empty result throws here and ends up in the alert
                // handler.
                string applicationid = ds.Tables[0].Rows[0]["application_id"].ToString();
                string applicantname = ds.Tables[0].Rows[0]["applicant_fullname"].ToString();
                string applicationdate = ds.Tables[0].Rows[0]["application_date"].ToString();

                string mayat_khatedar_name1 = ds1.Tables[0].Rows[0]["mayat_khatedar_name"].ToString();
                string mayat_death_date1 = ds1.Tables[0].Rows[0]["mayat_death_date"].ToString();

                this.rptMayatacheNavKamiKarne.LocalReport.Refresh();

                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    // The preview and final layouts are separate RDLC files resolved relative to
                    // this page.
                    rptMayatacheNavKamiKarne.LocalReport.ReportPath = Server.MapPath("rpt_MayatacheNavKamiKarne_preview.rdlc");
                }
                else
                {
                    rptMayatacheNavKamiKarne.LocalReport.ReportPath = Server.MapPath("rpt_MayatacheNavKamiKarne.rdlc");
                }

                rptMayatacheNavKamiKarne.LocalReport.DataSources.Clear();


                string constr = string.Empty;

                // Each name must match a parameter declared in the chosen RDLC, or SetParameters
                // throws and the alert shows the error.
                List<Microsoft.Reporting.WebForms.ReportParameter> list = new List<Microsoft.Reporting.WebForms.ReportParameter>();
                list.Add(new Microsoft.Reporting.WebForms.ReportParameter("application_id", applicationid));
                list.Add(new Microsoft.Reporting.WebForms.ReportParameter("applndate", applicationdate));
                list.Add(new Microsoft.Reporting.WebForms.ReportParameter("mutname", mutname));
                list.Add(new Microsoft.Reporting.WebForms.ReportParameter("talname", tname));
                list.Add(new Microsoft.Reporting.WebForms.ReportParameter("villagename", vname));
                list.Add(new Microsoft.Reporting.WebForms.ReportParameter("applicant_name", applicantname));
                list.Add(new Microsoft.Reporting.WebForms.ReportParameter("surveylist", Surveylist));
                list.Add(new Microsoft.Reporting.WebForms.ReportParameter("mayat_khatedar_name", mayat_khatedar_name1));
                list.Add(new Microsoft.Reporting.WebForms.ReportParameter("mayat_death_date", mayat_death_date1));
                list.Add(new Microsoft.Reporting.WebForms.ReportParameter("filename1", filename1));
                list.Add(new Microsoft.Reporting.WebForms.ReportParameter("filename2", filename2));
                list.Add(new Microsoft.Reporting.WebForms.ReportParameter("filename3", filename3));
                this.rptMayatacheNavKamiKarne.LocalReport.SetParameters(list);

                rptMayatacheNavKamiKarne.LocalReport.DataSources.Clear();
                // Only the mayat table is bound; the name "dsMayat" must equal the dataset name
                // inside the report definition.
                rptMayatacheNavKamiKarne.LocalReport.DataSources.Add(new Microsoft.Reporting.WebForms.ReportDataSource("dsMayat", ds1.Tables[0]));

                // Refreshing after parameters and data source are set makes the viewer render with
                // them.
                this.rptMayatacheNavKamiKarne.LocalReport.Refresh();
                rptMayatacheNavKamiKarne.DataBind();
            }
            catch (Exception exc)
            {
                string msg;
                // The message is JavaScript-encoded so quotes or line breaks in it cannot end the
                // alert's string literal.
                msg = "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(exc.Message)) + "');</script>";
                // The fixed key means only one such alert script is registered per page response.
                ClientScript.RegisterStartupScript(this.GetType(), "PopupScript", msg);
            }
        }

    }
}
