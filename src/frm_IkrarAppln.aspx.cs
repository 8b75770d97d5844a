/*
 * Renders an application report for one application, using an id from the query string and
 * applicant details from session state. On first load only, it reads the application's header row
 * and its survey rows from either the draft tables or the final tables, depending on the session
 * "Preview" flag. It then joins the survey pin cases into one string. The matching RDLC file is
 * loaded, filled with session values and the pin string as parameters, and given the header rows
 * as its "dsIkrarAppln" data source. Any exception is shown to the user as a browser alert.
 */
using PdeClassLibrary;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Microsoft.Reporting.WebForms;
using Npgsql;

namespace CalroMex
{
    public partial class frm_IkrarAppln : System.Web.UI.Page
    {
        /// <summary>
        /// Helper instance whose funReturnDataSet runs every query on this page.
        /// </summary>
        private clsCommonFunction cls = new clsCommonFunction();
        string page_name = "Application";
        dsIkrarAppln ds = new dsIkrarAppln();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Builds the report only on the first request, so postbacks from the viewer do not
            // query again or reset it.
            if (!IsPostBack)
            {
                showReport();
           }
        }    
        public void showReport()
        {
            string pdename = string.Empty;
            string upfilename = string.Empty;
            string extractfilename = string.Empty;
            string applicndate = string.Empty;
            try
            {
                string applicantid = (Convert.ToString(Session["username"]));
                string applnid = (Convert.ToString(Request.QueryString["id"]));
                // Quotes are doubled because the id is placed inside single-quoted literals in the
                // filter strings below. If the query string has no "id", applnid is null, Replace
                // throws, and the catch block shows the error as an alert.
                string applnidSql = applnid.Replace("'", "''");
                string mutname = (Convert.ToString(Session["mutname"]));
                string distname = (Convert.ToString(Session["d_name"]));
                string talname = (Convert.ToString(Session["t_name"]));
                string villgname = (Convert.ToString(Session["v_name"]));
                // Uses the application date stored in session; when it is missing or empty, it
                // falls back to today's server date in dd/MM/yyyy form.
                if (!string.IsNullOrEmpty(Convert.ToString(Session["application_date"])))
                {
                    applicndate = (Convert.ToString(Session["application_date"]));
                }
                else
                {
                    applicndate = DateTime.Now.ToString("dd/MM/yyyy");
                }
                String survey = (Convert.ToString(Session["filename1"]));
                String extract = (Convert.ToString(Session["filename2"]));
                DataSet DS = new DataSet();
                DataSet DS1 = new DataSet();
                // The comparison is exact and case-sensitive, so only the string "True" selects
                // the draft tables. Any other value, including a missing one, reads the final
                // tables.
                if ((Convert.ToString(Session["Preview"]) == "True"))
                {
                    // Joins the application and its detail record on application_id, and also
                    // requires the row to belong to the user in session. A record owned by another
                    // user therefore yields no row.
                    DS = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft a,mhror_pde.pde_ikrar_draft b", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as applicant_name, TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as khatedar_fullname,b.khata_no, b.total_area, b.ikrar_area, b.bank_name, b.bank_outwardno, b.ikrar_amt, b.bank_address, b.application_id", "a.application_id='" + applnidSql + "' and a.application_id=b.application_id and a.username='" + applicantid.Replace("'", "''") + "'", "");
                    DS1 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_ikrar_survey_draft", "numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase, ikrar_id, ccode", "ikrar_id='" + applnidSql + "'", "");
                }
                else
                {
                    DS = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application a,mhror_pde.pde_ikrar b", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as applicant_name, TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as khatedar_fullname,b.khata_no, b.total_area, b.ikrar_area, b.bank_name, b.bank_outwardno, b.ikrar_amt, b.bank_address, b.application_id", "a.application_id='" + applnidSql + "' and a.application_id=b.application_id and a.username='" + applicantid.Replace("'", "''") + "'", "");
                    DS1 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_ikrar_survey", "numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase, ikrar_id, ccode", "ikrar_id='" + applnidSql + "'", "");
                }


                string pins = string.Empty;
                // Builds a leading-comma list. For pin cases A and B, pins becomes ", A, B".
                if (DS1.Tables.Count > 0 && DS1.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in DS1.Tables[0].Rows)
                    {
                        pins = pins + ", " + (dr["pincase"]);
                    }

                }
                rptIkrarAppln.LocalReport.Refresh();
                if ((Convert.ToString(Session["Preview"]) == "True"))
                {
                    // The report file follows the same Preview flag as the queries, so draft data
                    // always goes to the preview layout.
                    rptIkrarAppln.LocalReport.ReportPath = Server.MapPath("rpt_Ikrar_preview.rdlc");
                }
                else
                {
                    rptIkrarAppln.LocalReport.ReportPath = Server.MapPath("rpt_Ikrar.rdlc");
                }
                // Clears earlier data sources so the report holds only the one added below.
                rptIkrarAppln.LocalReport.DataSources.Clear();
                List<ReportParameter> ReportParams = new List<ReportParameter>();
                ReportParams.Add(new ReportParameter("username", applicantid));
                ReportParams.Add(new ReportParameter("applnid", applnid));
                ReportParams.Add(new ReportParameter("mutname", mutname));
                ReportParams.Add(new ReportParameter("distname", distname));
                ReportParams.Add(new ReportParameter("talname", talname));
                ReportParams.Add(new ReportParameter("villgname", villgname));
                ReportParams.Add(new ReportParameter("applndate", applicndate));
                ReportParams.Add(new ReportParameter("filename1", survey));
                ReportParams.Add(new ReportParameter("filename2", extract));
                // TrimStart removes only the leading comma and keeps the space. The example ", A,
                // B" becomes " A, B", and with no survey rows the value is an empty string.
                ReportParams.Add(new ReportParameter("pins", pins.TrimStart(',')));
                rptIkrarAppln.LocalReport.SetParameters(ReportParams);
                // The name must match the dataset name in the RDLC file. If the header query
                // returned no tables, Tables[0] throws and the catch block reports it.
                rptIkrarAppln.LocalReport.DataSources.Add(new ReportDataSource("dsIkrarAppln", DS.Tables[0]));
                rptIkrarAppln.LocalReport.Refresh();
                rptIkrarAppln.DataBind();
            }

            catch (Exception ex)
            {
                // The message is JavaScript-string-encoded so quotes or line breaks in it cannot
                // end the alert literal early.
                string Message = "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ex.Message)) + "');</script>";
                ClientScript.RegisterStartupScript(GetType(), "PopupScript", Message);
            }
        }

    }
}
