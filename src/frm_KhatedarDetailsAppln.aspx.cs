/*
 * Renders an RDLC report of a khatedar's details for one application on the page's first load.
 * showReport reads the user name and display names from session state and the application id from
 * the query string. It fetches one joined row set through the cls helper, then sets the report
 * file, its parameters and its data source. The session key Preview selects both the draft or
 * final tables and the matching report file, so the two always agree. Any exception is shown as a
 * browser alert instead of propagating.
 */
using Microsoft.Reporting.WebForms;
using System.Data;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CalroMex
{
    public partial class frm_KhatedarDetailsAppln : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so postbacks do not re-run the query and reset the
            // report.
            if (!this.IsPostBack)
            {
                showReport();
            }
        }

        public void showReport()
        {

            try
            {

                // Convert.ToString turns a missing session entry into an empty string, so these
                // values are never null.
                string username = Convert.ToString(Session["username"]);
                string applnid = Convert.ToString(Request.QueryString["id"]);

                string mutname = Convert.ToString(Session["mutname"]);
                string distname = Convert.ToString(Session["d_name"]);
                string talname = Convert.ToString(Session["t_name"]);
                string villgname = Convert.ToString(Session["v_name"]);
                string applndate = System.DateTime.Now.ToString("dd/MM/yyyy");
                string filename1 = Convert.ToString(Session["filename1"]);
                string filename2 = Convert.ToString(Session["filename2"]);

                // The query-string overload returns null for a missing id, so Replace then throws
                // and the catch block shows the alert. Doubling single quotes keeps the id inside
                // its quoted literal in the condition string.
                string safeApplnid = applnid.Replace("'", "''");

                DataSet ds_ikrarappln = new DataSet();

                DataSet ds_applicant = new DataSet();
                              

                // An exact, case-sensitive match on "True" is required; a missing or different
                // value uses the final tables.
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    // TRIM only strips the ends, so empty middle parts leave inner spaces: "A",
                    // "", "B", "" gives "A  B".
                    ds_ikrarappln = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft a,mhror_pde.pde_khatedarinfo_draft b", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as applicant_name, TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as khatedar_fullname,b.khata_no,b.khatedar_mob,b.khatedar_email, b.pincode,b.postoffice,b.addresseline1,b.addresseline2,b.villg_name,b.tal_name, b.dist_name, b.state_name", "a.application_id='" + safeApplnid + "' and a.application_id=b.application_id and a.username='" + username.Replace("'", "''") + "'", "");
                }
                else
                {
                    // Identical to the preview query except that it reads the non-draft tables.
                    ds_ikrarappln = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application a,mhror_pde.pde_khatedarinfo b", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as applicant_name, TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as khatedar_fullname,b.khata_no,b.khatedar_mob,b.khatedar_email, b.pincode,b.postoffice,b.addresseline1,b.addresseline2,b.villg_name,b.tal_name, b.dist_name, b.state_name", "a.application_id='" + safeApplnid + "' and a.application_id=b.application_id and a.username='" + username.Replace("'", "''") + "'", "");
                }

               
                rptKhatedarDetailsAppln.LocalReport.Refresh();
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    rptKhatedarDetailsAppln.LocalReport.ReportPath = Server.MapPath("rpt_khatedar_details_preview.rdlc");
                }
                else
                {
                    rptKhatedarDetailsAppln.LocalReport.ReportPath = Server.MapPath("rpt_khatedar_details.rdlc");
                }

                // Clearing first keeps a repeated call from adding a second data source under the
                // same name.
                rptKhatedarDetailsAppln.LocalReport.DataSources.Clear();


                // These names must match the parameters declared in the report file.
                List<ReportParameter> p = new List<ReportParameter>();
                p.Add(new ReportParameter("username", username));
                p.Add(new ReportParameter("applnid", applnid));


                p.Add(new ReportParameter("mutname", mutname));
                p.Add(new ReportParameter("distname", distname));
                p.Add(new ReportParameter("talname", talname));
                p.Add(new ReportParameter("villgname", villgname));
                p.Add(new ReportParameter("applndate", applndate));
                p.Add(new ReportParameter("filename1", filename1));
                p.Add(new ReportParameter("filename2", filename2));
                rptKhatedarDetailsAppln.LocalReport.SetParameters(p);

                // Only the first result table is bound, and its name must match the report's
                // dataset. A result with no table makes Tables[0] throw, which leads to the alert.
                rptKhatedarDetailsAppln.LocalReport.DataSources.Add(new ReportDataSource("dsIkrarAppln", ds_ikrarappln.Tables[0]));
                rptKhatedarDetailsAppln.LocalReport.Refresh();
                rptKhatedarDetailsAppln.DataBind();
            }

            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and line breaks, so the message stays
                // inside the alert string.
                string popup = "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ex.Message)) + "');</script>";
                Page.ClientScript.RegisterStartupScript(this.GetType(), "PopupScript", popup);
            }
        }


        /// <summary>
        /// A query helper created with each page instance and used by both queries in showReport.
        /// </summary>
        PdeClassLibrary.clsCommonFunction cls = new PdeClassLibrary.clsCommonFunction();

        private string page_name = "Application";

        dsIkrarAppln ds = new dsIkrarAppln();

        
    }
}
