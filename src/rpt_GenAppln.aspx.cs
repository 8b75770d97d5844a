/*
 * Builds a printable application report from database rows and session values and shows it in a
 * local report viewer. On the first request, showReport reads the application id from the query
 * string and the user and location names from session. Session["Preview"] chooses between the
 * draft tables and the final tables, and between two report definitions. It loads the applicant
 * row and three correction tables, passes the scalar values as report parameters and binds the
 * tables as report data sources. Any exception along the way is shown to the user as a browser
 * alert.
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
    public partial class rpt_GenAppln : System.Web.UI.Page
    {
        /// <summary>
        /// Every query in showReport goes through this helper's funReturnDataSet, with "pdedb_lr"
        /// first, then a table, a column list, a WHERE condition and an empty final argument.
        /// </summary>
        clsCommonFunction cls = new clsCommonFunction();
        string page_name = "Application";
        dsGenAppln ds = new dsGenAppln();

        /// <summary>
        /// These datasets are filled by showReport and read later in the same call to set the
        /// report's parameters and data sources.
        /// </summary>
        private DataSet dsApplicant;
        private DataSet dsBuyer;
        private DataSet dsNameCorr;
        private DataSet dsKhataAreaCorr;
        private DataSet dsEtarCorr;
        protected void Page_Load(object sender, EventArgs e)
        {

            // The queries and report setup run only on the initial request, so a postback does not
            // re-run them.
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
                var applicaton_id = Convert.ToString(Request.QueryString["id"]);
                // Single quotes are doubled so the id can sit inside the quoted SQL literals built
                // below; for example, a'b becomes a''b. A missing id becomes an empty string
                // rather than null.
                var sql_id = (applicaton_id ?? string.Empty).Replace("'", "''");
                var mut_name = Convert.ToString(Session["mutname"]);
                var d_name = Convert.ToString(Session["d_name"]);
                var t_name = Convert.ToString(Session["t_name"]);
                var v_name = Convert.ToString(Session["v_name"]);
                var Q_name = Convert.ToString(Session["filename1"]);
                var L_name = Convert.ToString(Session["filename2"]);


                DataSet dsSurveyDetails;

                // Convert.ToString of a missing session value gives an empty string, and the
                // comparison is case-sensitive, so only the exact text "True" selects the draft
                // tables. Anything else selects the final tables.
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    // The draft branch asks the tables whose names end in _draft for the same
                    // column lists as the other branch, so later code reads identical column names
                    // either way.
                    dsSurveyDetails = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_7corrections_draft", "gen_id, mut_type," +
                        "khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, khata_no, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, " +
                        "pin8, survey,survey_net_culti_area, survey_total_potkharaba,tapshil,application_id, ccode"
                         , "application_id='" + sql_id + "' ", "");

                    // The applicant query also requires the session username, so an application of
                    // another user returns no row. CONCAT then TRIM only strips the outer spaces;
                    // for example, a blank middle name gives "A B  D" with a double space inside.
                    dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' '," +
                        "applicant_topanname)) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name", "application_id='" + sql_id.Trim() + "' and username='" + username.Replace("'", "''") + "'", "");
                    // The correction tables are matched on gen_id against the same application id
                    // used for the survey and applicant queries.
                    dsNameCorr = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_7corrections_namecorr_draft", "gen_id,corr_id, " +
                        "corr_name_mr, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, corr_khatedar_fname, corr_khatedar_mname, corr_khatedar_lname," +
                        " corr_khatedar_topanname , application_id, ccode", "gen_id='" + sql_id + "'", "");
                    dsKhataAreaCorr = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_7corrections_nameareacorr_draft",
                        "gen_id,corr_id,pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, corr_name_mr, khatedar_fname, khatedar_mname, khatedar_lname, " +
                        "khatedar_topanname, khatedar_fullname, khata_no, survey,khata_total_area_h,khata_potkharaba,corr_total_area_h, corr_potkharaba , application_id, ccode"
                          , "gen_id='" + sql_id + "'", "");
                    // khata_no and tapshil are returned under the aliases survey_area_unit_name
                    // and corr_survey_area_unit_name, so the bound table carries those column
                    // names.
                    dsEtarCorr = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_7corrections_totareacorr_draft",
                        "gen_id,corr_id, corr_name_mr, khata_no as survey_area_unit_name,pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, survey,tapshil as corr_survey_area_unit_name, application_id, ccode"
                         , "gen_id='" + sql_id + "'", "");
                }
                else
                {
                    dsSurveyDetails = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_7corrections", "gen_id, mut_type," +
                    "khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, khata_no, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, " +
                    "pin8, survey,survey_net_culti_area, survey_total_potkharaba,tapshil,application_id, ccode"
                     , "application_id='" + sql_id + "' ", "");

                    dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' '," +
                        "applicant_topanname)) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name", "application_id='" + sql_id.Trim() + "' and username='" + username.Replace("'", "''") + "'", "");
                    dsNameCorr = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_7corrections_namecorr", "gen_id,corr_id, " +
                        "corr_name_mr, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, corr_khatedar_fname, corr_khatedar_mname, corr_khatedar_lname," +
                        " corr_khatedar_topanname , application_id, ccode", "gen_id='" + sql_id + "'", "");
                    dsKhataAreaCorr = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_7corrections_nameareacorr",
                        "gen_id,corr_id,pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, corr_name_mr, khatedar_fname, khatedar_mname, khatedar_lname, " +
                        "khatedar_topanname, khatedar_fullname, khata_no, survey,khata_total_area_h,khata_potkharaba,corr_total_area_h, corr_potkharaba , application_id, ccode"
                          , "gen_id='" + sql_id + "'", "");
                    dsEtarCorr = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_7corrections_totareacorr",
                        "gen_id,corr_id, corr_name_mr, khata_no as survey_area_unit_name,pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, survey,tapshil as corr_survey_area_unit_name, application_id, ccode"
                         , "gen_id='" + sql_id + "'", "");
                }
               

                // Row 0 is read directly; if the applicant query returned no row, the exception
                // goes to the catch block and appears as an alert instead of a report.
                var appln_date = dsApplicant.Tables[0].Rows[0]["application_date"].ToString();
                var appli_name = dsApplicant.Tables[0].Rows[0]["applicant_fullname"].ToString();

                var pin_record = "";
                if (dsSurveyDetails.Tables.Count > 0 && dsSurveyDetails.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dtr in dsSurveyDetails.Tables[0].Rows)
                    {
                        pin_record = pin_record + ", " + dtr["survey"];
                    }
                }

                rptGenAppln.LocalReport.Refresh();

                
                // The report definition follows the same Preview flag as the queries, and
                // Server.MapPath resolves it relative to this page.
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    rptGenAppln.LocalReport.ReportPath = Server.MapPath("rpt_Gen_preview.rdlc");
                }
                else
                {
                    rptGenAppln.LocalReport.ReportPath = Server.MapPath("rpt_Gen.rdlc");
                }

                // Clearing first keeps data sources from an earlier configuration from
                // accumulating alongside the three added below.
                rptGenAppln.LocalReport.DataSources.Clear();
                // Each parameter name here must match a parameter defined in the chosen report
                // definition. Values that came from missing session keys are passed as empty
                // strings.
                var paramList3 = new List<ReportParameter>();
                paramList3.Add(new ReportParameter("username", username));
                paramList3.Add(new ReportParameter("applnid", applicaton_id));
                paramList3.Add(new ReportParameter("mutname", mut_name));
                paramList3.Add(new ReportParameter("distname", d_name));
                paramList3.Add(new ReportParameter("talname", t_name));
                paramList3.Add(new ReportParameter("villgname", v_name));
                paramList3.Add(new ReportParameter("applndate", appln_date));
                paramList3.Add(new ReportParameter("appliname", appli_name));
                rptGenAppln.LocalReport.SetParameters(paramList3);
               

                // The names DataSet1 to DataSet3 bind to the datasets declared in the report
                // definition. Only the first table of each query result is used.
                rptGenAppln.LocalReport.DataSources.Add(new ReportDataSource("DataSet1", dsNameCorr.Tables[0]));
                rptGenAppln.LocalReport.DataSources.Add(new ReportDataSource("DataSet2", dsKhataAreaCorr.Tables[0]));
                rptGenAppln.LocalReport.DataSources.Add(new ReportDataSource("DataSet3", dsEtarCorr.Tables[0]));
              
                // Refreshing after the parameters and data sources are set makes the viewer render
                // with the new values.
                rptGenAppln.LocalReport.Refresh();
                rptGenAppln.DataBind();
            }
            catch (Exception ex)
            {
                // The message is escaped so that quotes or line breaks in it cannot end the
                // single-quoted alert string early. The script is registered under the key
                // "PopupScript" for this page type.
                string script = "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ex.Message)) + "');</script>";
                ClientScript.RegisterStartupScript(this.GetType(), "PopupScript", script);
            }
        }
    }
}
