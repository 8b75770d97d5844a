/*
 * Shows one application's report in a ReportViewer on the first page load. showReport takes the
 * application id from session: app_id when k is 1, otherwise applicationid. Through
 * funReturnDataSet it loads the applicant, mayat and survey rows, from the draft and temp tables
 * when Preview is "True" and from the final tables otherwise. It then fills report parameters from
 * the first rows and from session values, and binds the mayat table as the report's only data
 * source. Any exception is shown to the user as a browser alert.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PdeClassLibrary;
using CalroMex;
using Microsoft.Reporting.WebForms;
using System.Collections.Generic;
using Npgsql;


namespace CalroMex
{
    public partial class rpt_MaytacheNavKamiKarne_rdlc : System.Web.UI.Page
    {
        /// <summary>
        /// Shared query helper: funReturnDataSet is called with a database name, table expression,
        /// column list, where clause and an empty fifth argument.
        /// </summary>
        clsCommonFunction cls = new clsCommonFunction();
        string page_name = "Application";


        DataSet dsApplicant = new DataSet();
        DataSet dsMayat = new DataSet();
        DataSet dsWaras = new DataSet();
        private byte[] bytes;


        protected void Page_Load(object sender, EventArgs e)
        {
            // The report is built only on the first request, so postbacks do not rerun the
            // queries.
            if (!IsPostBack)
            {
                showReport();
            }
        }

        public void showReport()
        {
            string msg_mr = string.Empty;
            string rdlc_file = string.Empty;
            string applicantName = string.Empty;

            try
            {
                var username = Convert.ToString(Session["username"]);

                var applicaton_id = "";
                // Convert.ToInt32 turns a missing k into 0, so the applicationid key is used. A
                // non-numeric value throws and ends up in the catch below.
                if ((Convert.ToInt32(Session["k"])) == 1)
                {
                    applicaton_id = Convert.ToString(Session["app_id"]);
                }
                else
                {
                    applicaton_id = Convert.ToString(Session["applicationid"]);
                }
                // The id is concatenated into SQL string literals, so each single quote is
                // doubled, e.g. 12'3 becomes 12''3.
                var sql_id = (applicaton_id ?? string.Empty).Replace("'", "''");
                var mut_name = Convert.ToString(Session["mut_name"]);
                var d_name = Convert.ToString(Session["d_name"]);
                var t_name = Convert.ToString(Session["t_name"]);
                var v_name = Convert.ToString(Session["v_name"]);

                // These three session file names are passed through unchanged as the filename1 to
                // filename3 report parameters.
                var Q_name = Convert.ToString(Session["filename1"]);
                var L_name = Convert.ToString(Session["filename2"]);
                var Y_name = Convert.ToString(Session["filename3"]);

                DataSet dsApplicant;
                DataSet dsMayat;
                DataSet dsSurvey;

                // This is an exact, case-sensitive match on "True". A missing or different value
                // selects the final tables.
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' '," +
                        "applicant_topanname)) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,application_id,  mut_name",
                         "application_id='" + sql_id + "'", "");
                    dsMayat = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_mayatache_nav_kami_karne_temp", "mayat_khatedar_name,mut_type,application_id," +
                       "to_char(mayat_death_date,'dd/MM/yyyy') as mayat_death_date,ccode", "application_id='" + sql_id + "'", "");
                    // Each survey row joins pin to pin8 with '/' and RTRIM strips trailing
                    // slashes: pins 12 and 3 with the rest empty give 12/3. Rows are then joined
                    // with ", ".
                    dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_mayatache_nav_kami_karne_survey_temp as t2 ", "t2.application_id, " +
                       "string_agg((select RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), " +
                       "'/')as survey_no), ', ') AS Survey_list", "t2.application_id='" + sql_id + "' GROUP  BY t2.application_id,t2.mut_type", "");
                }
                else
                {
                    dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' '," +
                       "applicant_topanname)) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,application_id,  mut_name",
                        "application_id='" + sql_id + "'", "");
                    dsMayat = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_mayatache_nav_kami_karne", "mayat_khatedar_name,mut_type,application_id," +
                       "to_char(mayat_death_date,'dd/MM/yyyy') as mayat_death_date,ccode", "application_id='" + sql_id + "'", "");
                    // This call passes an empty where clause, with the grouping inside the table
                    // argument. It therefore returns one row per application and mut_type across
                    // the table, and the loop below picks the matching application.
                    dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_mayatache_nav_kami_karne_survey as t2 " +
                        "GROUP  BY t2.application_id,t2.mut_type", "t2.application_id, " +
                       "string_agg((select RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), " +
                       "'/')as survey_no), ', ') AS Survey_list", "", "");
                }

                DataTable dt = dsSurvey.Tables[0];
                string Survey_list = null;
                // The comparison is ordinal and case-sensitive. If several rows match, the last
                // one wins. If none match, Survey_list stays null.
                for (int t = 0; t < dt.Rows.Count; t++)
                {
                    string application_id = Convert.ToString(dt.Rows[t]["application_id"]);
                    bool result = string.Equals(application_id, applicaton_id);

                    if (result == true)
                    {
                        Survey_list = Convert.ToString(dt.Rows[t]["Survey_list"]);
                    }

                }



                // Only the first row of each result is used. If a result is empty, Rows[0] throws,
                // and the error appears as an alert instead of a report.
                var appln_id = dsApplicant.Tables[0].Rows[0]["application_id"].ToString();
                var appli_name = dsApplicant.Tables[0].Rows[0]["applicant_fullname"].ToString();
                var appln_date = dsApplicant.Tables[0].Rows[0]["application_date"].ToString();
                var mayat_khata_name = dsMayat.Tables[0].Rows[0]["mayat_khatedar_name"].ToString();
                var mayat_date = dsMayat.Tables[0].Rows[0]["mayat_death_date"].ToString();



                rptMayatacheNavKamiKarne.LocalReport.Refresh();

                // The preview or final RDLC is resolved with Server.MapPath relative to the
                // current page's folder.
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    rptMayatacheNavKamiKarne.LocalReport.ReportPath = Server.MapPath("rpt_MayatacheNavKamiKarne_preview.rdlc");
                }
                else
                {
                    rptMayatacheNavKamiKarne.LocalReport.ReportPath = Server.MapPath("rpt_MayatacheNavKamiKarne.rdlc");
                }

                rptMayatacheNavKamiKarne.LocalReport.DataSources.Clear();

                var pin_record_file = "";


                // Each name must match a parameter defined in the RDLC that was chosen above. The
                // applicant and survey data reach the report only through these parameters.
                var paramList3 = new List<ReportParameter>();
                paramList3.Add(new ReportParameter("application_id", appln_id));
                paramList3.Add(new ReportParameter("applndate", appln_date));
                paramList3.Add(new ReportParameter("mutname", mut_name));
                paramList3.Add(new ReportParameter("talname", t_name));
                paramList3.Add(new ReportParameter("villagename", v_name));
                paramList3.Add(new ReportParameter("applicant_name", appli_name));
                paramList3.Add(new ReportParameter("surveylist", Survey_list));
                paramList3.Add(new ReportParameter("mayat_khatedar_name", mayat_khata_name));
                paramList3.Add(new ReportParameter("mayat_death_date", mayat_date));
                paramList3.Add(new ReportParameter("filename1", Q_name));
                paramList3.Add(new ReportParameter("filename2", L_name));
                paramList3.Add(new ReportParameter("filename3", Y_name));

                rptMayatacheNavKamiKarne.LocalReport.SetParameters(paramList3);
                rptMayatacheNavKamiKarne.LocalReport.DataSources.Clear();
                // The name "dsMayat" must match the dataset name in the RDLC. Only the mayat table
                // is bound as row data.
                rptMayatacheNavKamiKarne.LocalReport.DataSources.Add(new ReportDataSource("dsMayat", dsMayat.Tables[0]));
                rptMayatacheNavKamiKarne.LocalReport.Refresh();
                rptMayatacheNavKamiKarne.DataBind();

            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and line breaks, so the exception message
                // stays inside the alert's string literal.
                string script = "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ex.Message)) + "');</script>";
                ClientScript.RegisterStartupScript(this.GetType(), "PopupScript", script);
            }
        }

    }
}
