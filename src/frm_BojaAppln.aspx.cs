/*
 * Builds a report for one application, running only on the page's first load. It reads the
 * application id from the query string and the user and location details from session, then
 * queries three tables. When the session's Preview flag is "True" it uses the draft tables,
 * otherwise the regular ones. The applicant row supplies a date and name, and the survey rows are
 * joined into one pins string; these and the session values become report parameters. The
 * applicant and buyer tables are bound to a draft or final RDLC chosen by the same flag, and any
 * exception is shown as a browser alert instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Reporting.WebForms;
using System.Data;
using System.Data.SqlClient;
using PdeClassLibrary;

namespace CalroMex
{
    public partial class frm_BojaAppln : System.Web.UI.Page
    {
        clsCommonFunction objcon = new clsCommonFunction();
        DataSet dsApplicant = new DataSet();
        DataSet dsBuyer = new DataSet();
        DataSet dsSeller = new DataSet();
        dsBojaAppln ds = new dsBojaAppln();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request runs the queries, so postbacks don't reload and reset the
            // report.
            if (!IsPostBack)
            {
                this.showReport();
            }
        }


        public void showReport()
        {
            string sSQL = string.Empty;
            string SQLSTR = string.Empty;
            string strSearch = string.Empty;

            try
            {
                // Convert.ToString turns a missing session or query value into an empty string
                // rather than null, so the later Trim and Replace calls don't throw.
                string username = Convert.ToString(Session["username"]);
                string applnId = Convert.ToString(Request.QueryString["id"]);
                string ulbname = Convert.ToString(Session["mutname"]);
                string distname = Convert.ToString(Session["d_name"]);
                string talname = Convert.ToString(Session["t_name"]);
                string villgname = Convert.ToString(Session["v_name"]);
                string filename1 = Convert.ToString(Session["filename1"]);
                string filename2 = Convert.ToString(Session["filename2"]);
                // The id is concatenated into quoted SQL filter text, so each single quote is
                // doubled: O'K becomes O''K.
                string safeId = applnId.Trim().Replace("'", "''");
                // Only the exact string "True" selects the draft tables; any other value,
                // including a missing one, selects the regular tables. The check near the report
                // path repeats this, so both choices stay in step.
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    // The applicant query filters on both id and username, so another user's
                    // application returns no rows; the buyer and survey queries filter on boja_id
                    // alone.
                    dsApplicant = objcon.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name", "application_id='" + safeId + "' and username='" + username.Replace("'", "''") + "'", "");
                    dsBuyer = objcon.funReturnDataSet("pdedb_lr", "mhror_pde.pde_boja_draft", "boja_id, mut_type, TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as khatedar_fullname, khata_no, usrno,to_char(loan_taken_date,'dd/MM/yyyy') as loan_taken_date , sro_code, sro_name, doc_no, bank_name, bank_outwardno, boja_area, boja_amt, bank_address, loan_details, remarks, khatedar_string", "boja_id='" + safeId + "'", "");
                    dsSeller = objcon.funReturnDataSet("pdedb_lr", "mhror_pde.pde_boja_survey_draft", "numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase, boja_id, ccode", "boja_id='" + safeId + "'", "");
                }
                else
                {
                    dsApplicant = objcon.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name", "application_id='" + safeId + "' and username='" + username.Replace("'", "''") + "'", "");
                    dsBuyer = objcon.funReturnDataSet("pdedb_lr", "mhror_pde.pde_boja", "boja_id, mut_type, TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as khatedar_fullname, khata_no, usrno,to_char(loan_taken_date,'dd/MM/yyyy') as loan_taken_date , sro_code, sro_name, doc_no, bank_name, bank_outwardno, boja_area, boja_amt, bank_address, loan_details, remarks, khatedar_string", "boja_id='" + safeId + "'", "");
                    dsSeller = objcon.funReturnDataSet("pdedb_lr", "mhror_pde.pde_boja_survey", "numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase, boja_id, ccode", "boja_id='" + safeId + "'", "");
                }
             
                // This reads the first row without a check, so an empty applicant result throws
                // here and the catch shows an alert with no report bound.
                string applndate = dsApplicant.Tables[0].Rows[0]["application_date"].ToString();
                string appliname = dsApplicant.Tables[0].Rows[0]["applicant_fullname"].ToString();
                string pins = string.Empty;
                // With no survey rows the pins string stays empty.
                if (dsSeller.Tables.Count > 0 && dsSeller.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in dsSeller.Tables[0].Rows)
                    {
                        // Each pincase is prefixed with ", ", so rows "12" and "15" give ", 12,
                        // 15".
                        pins = pins + ", " + row["pincase"];
                    }
                }


                rptBojaAppln.LocalReport.Refresh();
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    rptBojaAppln.LocalReport.ReportPath = Server.MapPath("rpt_Boja_preview.rdlc"); 
                }
                else
                {
                    rptBojaAppln.LocalReport.ReportPath = Server.MapPath("rpt_Boja.rdlc"); 
                }
                // Clearing removes sources left from an earlier call, so the two names below
                // aren't added twice.
                rptBojaAppln.LocalReport.DataSources.Clear();

                List<ReportParameter> paramList = new List<ReportParameter>();
                paramList.Add(new ReportParameter("username", username));
                paramList.Add(new ReportParameter("applnid", applnId));
                paramList.Add(new ReportParameter("mutname", ulbname));
                paramList.Add(new ReportParameter("distname", distname));
                paramList.Add(new ReportParameter("talname", talname));
                paramList.Add(new ReportParameter("villgname", villgname));
                paramList.Add(new ReportParameter("filename1", filename1));
                paramList.Add(new ReportParameter("filename2", filename2));
                paramList.Add(new ReportParameter("applndate", applndate));
                paramList.Add(new ReportParameter("appliname", appliname));
                // TrimStart(',') drops only the leading comma, so ", 12, 15" is passed as " 12,
                // 15" with its leading space kept.
                paramList.Add(new ReportParameter("pins", pins.TrimStart(',')));
              
                

                // Parameters are set after ReportPath because each name must be defined in the
                // chosen RDLC.
                rptBojaAppln.LocalReport.SetParameters(paramList);
                // The source names "dsBojaAppln" and "dsBoja" must match the dataset names in the
                // RDLC. The survey table isn't bound and reaches the report only through pins.
                rptBojaAppln.LocalReport.DataSources.Add(new ReportDataSource("dsBojaAppln", dsApplicant.Tables[0]));
                rptBojaAppln.LocalReport.DataSources.Add(new ReportDataSource("dsBoja", dsBuyer.Tables[0]));
                rptBojaAppln.LocalReport.Refresh();
                rptBojaAppln.DataBind();

            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and control characters so the message
                // stays inside the alert's string literal.
                string message = "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ex.Message)) + "');</script>";
                ClientScript.RegisterStartupScript(this.GetType(), "PopupScript", message);
            }
        }
    }
}
