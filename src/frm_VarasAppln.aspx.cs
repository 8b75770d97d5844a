/*
 * Shows an application report in the rptVarasAppln viewer for the application id taken from the
 * query string. On the first request it reads names and labels from session, then queries three
 * result sets: the applicant row, the mayat rows and the waras rows. The Session "Preview" flag
 * decides whether these come from the _draft tables and the preview RDLC or from the final tables
 * and the normal RDLC. Scalar values go into report parameters and the mayat and waras tables
 * become data sources. Any exception is shown to the user as a browser alert instead of an error
 * page.
 */
using Microsoft.Reporting.WebForms;
using PdeClassLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace CalroMex
{
    public partial class frm_VarasAppln : System.Web.UI.Page
    {
        /// <summary>
        /// Shared query helper; every query below goes through its funReturnDataSet with a
        /// connection name, a table, a select list and a filter string.
        /// </summary>
        clsCommonFunction objcon = new clsCommonFunction();
        string page_name = "Application";

        dsVarasAppln ds = new dsVarasAppln();
        DataSet dsApplicant = new DataSet();
       
        DataSet dsMayat = new DataSet();
        DataSet dsWaras = new DataSet();        
        byte[] bytes;
        protected void Page_Load(object sender, EventArgs e)
        {

            // The report is built only on the first GET; postbacks such as viewer paging keep the
            // state the viewer already holds, so the queries are not rerun.
            if (!IsPostBack)
            {
                showReport();
            }
        }
        public void showReport()
        {
            try
            {
                string username = Convert.ToString(Session["username"]);
                string applnid = Convert.ToString(Request.QueryString["id"]);
                string mutation_name = Convert.ToString(Session["mutname"]);
                string distname = Convert.ToString(Session["d_name"]);
                string talname = Convert.ToString(Session["t_name"]);
                string vill_Name = Convert.ToString(Session["v_name"]);
                string filename1 = Convert.ToString(Session["filename1"]);
                // The id is put inside single-quoted SQL literals below, so each quote is doubled,
                // e.g. O'K becomes O''K; the username gets the same treatment inline.
                string safeApplnid = applnid.Replace("'", "''");
                // The draft and final branches select identical column lists and aliases, so both
                // RDLC files receive tables of the same shape and only the source tables differ.
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    dsApplicant = objcon.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name", "application_id='" + safeApplnid + "' and username='" + username.Replace("'", "''") + "'", "");

                    dsMayat = objcon.funReturnDataSet("pdedb_lr", "mhror_pde.pde_waras_draft", "distinct mayat_fname, mayat_mname, mayat_lname, mayat_topanname,khata_no, to_char(mayat_date,'dd/MM/yyyy') as mayat_date ,mayat_fname||' '|| mayat_mname||' '||mayat_lname||' '||mayat_topanname as mayat_fullname", "waras_id='" + safeApplnid + "'", "");
                    dsWaras = objcon.funReturnDataSet("pdedb_lr", "mhror_pde.pde_waras_details_draft", "waras_fname, waras_mname, waras_lname, waras_topanname, waras_fname||' '||waras_mname||' '||waras_lname||' '||waras_topanname as waras_fullname, usrno::int,to_char(waras_dob,'dd/MM/yyyy') as waras_dob , waras_ageyears,  apak_fname||' '||apak_mname||' '||apak_lname||' '||apak_topanname as apak_fullname,relationwith_mayat1", "waras_id='" + safeApplnid + "'", "");
                }
                else
                {
                    dsApplicant = objcon.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name", "application_id='" + safeApplnid + "' and username='" + username.Replace("'", "''") + "'", "");

                    dsMayat = objcon.funReturnDataSet("pdedb_lr", "mhror_pde.pde_waras", "distinct mayat_fname, mayat_mname, mayat_lname, mayat_topanname,khata_no, to_char(mayat_date,'dd/MM/yyyy') as mayat_date ,mayat_fname||' '|| mayat_mname||' '||mayat_lname||' '||mayat_topanname as mayat_fullname", "waras_id='" + safeApplnid + "'", "");
                    dsWaras = objcon.funReturnDataSet("pdedb_lr", "mhror_pde.pde_waras_details", "waras_fname, waras_mname, waras_lname, waras_topanname, waras_fname||' '||waras_mname||' '||waras_lname||' '||waras_topanname as waras_fullname, usrno::int,to_char(waras_dob,'dd/MM/yyyy') as waras_dob , waras_ageyears,  apak_fname||' '||apak_mname||' '||apak_lname||' '||apak_topanname as apak_fullname,relationwith_mayat1", "waras_id='" + safeApplnid + "'", "");

                }

                // With no applicant row for this id and username the method returns quietly,
                // leaving the viewer without a report and showing no message.
                bool hasApplicant = dsApplicant.Tables.Count > 0 && dsApplicant.Tables[0].Rows.Count > 0;
                if (!hasApplicant) return;
                string sApplncydate = dsApplicant.Tables[0].Rows[0]["application_date"].ToString();
                string sApplicant = dsApplicant.Tables[0].Rows[0]["applicant_fullname"].ToString();
                // Only the first mayat row's date is used, even when several rows come back.
                string sMayatDate = (dsMayat.Tables.Count > 0 && dsMayat.Tables[0].Rows.Count > 0) ? dsMayat.Tables[0].Rows[0]["mayat_date"].ToString() : string.Empty;

                string sKhataNo = string.Empty;
                string sMayatName = string.Empty;

                if (dsMayat.Tables.Count > 0 && dsMayat.Tables[0].Rows.Count > 0)
                {
                    // Builds comma-separated lists with a leading separator, e.g. khata rows 12
                    // and 15 give ", 12, 15"; the TrimStart(',') calls further down then leave "
                    // 12, 15", still with a leading space.
                    for (int i = 0; i < dsMayat.Tables[0].Rows.Count; i++)
                    {
                        sKhataNo = sKhataNo + ", " + dsMayat.Tables[0].Rows[i]["khata_no"];
                        sMayatName = sMayatName + ", " + dsMayat.Tables[0].Rows[i]["mayat_fullname"];

                    }

                }

                rptVarasAppln.LocalReport.Refresh();
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    rptVarasAppln.LocalReport.ReportPath = Server.MapPath("rpt_Varas_preview.rdlc");
                }
                else
                {
                    rptVarasAppln.LocalReport.ReportPath = Server.MapPath("rpt_Varas.rdlc");
                }
                // Clearing prevents data sources from earlier calls piling up on the same
                // LocalReport.
                rptVarasAppln.LocalReport.DataSources.Clear();

                // These parameter names must match the parameters declared in the chosen RDLC; a
                // mismatch makes SetParameters throw, which ends up in the alert below.
                List<ReportParameter> param = new List<ReportParameter>();
                param.Add(new ReportParameter("username", username));
                param.Add(new ReportParameter("applnid", applnid));
                param.Add(new ReportParameter("mutname", mutation_name));
                param.Add(new ReportParameter("distname", distname));
                param.Add(new ReportParameter("talname", talname));
                param.Add(new ReportParameter("villgname", vill_Name));
                param.Add(new ReportParameter("applndate", sApplncydate));
                param.Add(new ReportParameter("applicant_name", sApplicant));
                param.Add(new ReportParameter("khatanos", sKhataNo.TrimStart(',')));
                param.Add(new ReportParameter("names", sMayatName.TrimStart(',')));
                param.Add(new ReportParameter("mayatdate", sMayatDate));
                param.Add(new ReportParameter("filename1", filename1));
                 
                rptVarasAppln.LocalReport.SetParameters(param);
                // The names "dsMayat" and "dsVaras" must match the dataset names in the RDLC. If a
                // query returned no table, Tables[0] throws and the catch reports it.
                rptVarasAppln.LocalReport.DataSources.Add(new ReportDataSource("dsMayat", dsMayat.Tables[0]));
                rptVarasAppln.LocalReport.DataSources.Add(new ReportDataSource("dsVaras", dsWaras.Tables[0]));
                rptVarasAppln.LocalReport.Refresh();
                rptVarasAppln.DataBind();
            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and line breaks so the exception text
                // stays inside the alert's string literal.
                string script = "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ex.Message)) + "');</script>";
                // Registered under a fixed type and key, so at most one such alert script is
                // emitted per response.
                ClientScript.RegisterStartupScript(this.GetType(), "PopupScript", script);
            }
        }
    }
}
