/*
 * Renders a ReportViewer page for one application. showReport takes the id from Session["app_id"]
 * or Session["applicationid"], depending on Session["form"]. Session["Preview"] picks between the
 * temp tables with the preview RDLC and the final tables with the regular RDLC. The first
 * application row and the matched survey list become report parameters, and the joined loan/survey
 * rows become the "dsBoja" data source. Failures are shown as a browser alert.
 */
using System;

using CalroMex;

using System.Collections.Generic;

using System.Web.UI;

using Microsoft.Reporting.WebForms;

using System.Data;

namespace CalroMex
{
    public partial class rpt_boja_kami_karne_rdlc : System.Web.UI.Page
    {
        PdeClassLibrary.clsCommonFunction cls = new PdeClassLibrary.clsCommonFunction();
        string page_name = "Application";

        /// <summary>
        /// The report is built only on the first request; postbacks keep whatever the viewer
        /// already holds without querying again.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                showReport();
            }
        }

        public void showReport()
        {
            string username = "";
            string queryString1 = string.Empty;
            string queryString2 = string.Empty;
            string queryString3 = string.Empty;
            string queryString = string.Empty;
            string Survey_list = null;
            string applicant_fullname = string.Empty;
            string khatedar_fullname = string.Empty;

            try
            {
                username = Convert.ToString(Session["username"]);
                string applnid ="";
                // Convert.ToInt32 turns a missing Session["form"] into 0, which takes the else
                // branch. A non-numeric value throws FormatException, which the catch block
                // reports as an alert.
                if (Convert.ToInt32(Session["form"]) == 1)
                {
                    applnid = Convert.ToString(Session["app_id"]);
                }
                else
                {
                    applnid = Convert.ToString(Session["applicationid"]);
                }
                // Doubling single quotes keeps the id inside the quoted SQL literal: 12'3 becomes
                // 12''3.
                string applnidSql = applnid.Replace("'", "''");
                string mutname = Convert.ToString(Session["mutname"]);
                string d_name = Convert.ToString(Session["d_name"]);
                string t_name = Convert.ToString(Session["t_name"]);
                string v_name = Convert.ToString(Session["v_name"]);
                string filename1 = Convert.ToString(Session["filename1"]);
                string filename2 = Convert.ToString(Session["filename2"]);
                

                DataSet ds;
                DataSet ds1;
                 DataSet ds12;
                // A bool true or the string "True" in session selects the temp tables; anything
                // else, including a missing key, selects the final ones.
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    ds = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ')) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name", "application_id='" + applnidSql + "'", "");

                      DataSet dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane_temp", "to_char(loan_issue_date,'dd/MM/yyyy') as loan_issue_date,bank_name,bank_address,loan_amount,javak_no,loan_deal_text,bank_email", "application_id='" + applnidSql + "'", "");
             

                    // One row is returned per survey row, with the loan columns from t1 repeated
                    // on each. RTRIM removes trailing slashes from empty pin parts, so pin 7 with
                    // the rest empty gives "7".
                    ds1 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane_temp t1 inner join mhror_pde.pde_bojakamikarane_survey_temp t2 on t1.application_id = t2.application_id", " to_char(t1.loan_issue_date,'dd/MM/yyyy') as loan_issue_date,t1.bank_name,t1.bank_address,t1.loan_amount,t1.javak_no,t1.loan_deal_text,t1.bank_email,RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no,t2.mut_type,t2.mut_no,t2.tenant_name", "t1.application_id='" + applnidSql + "'", "");
                 

                  




                    // This query covers all applications, one row per application_id and mut_type
                    // pair with survey numbers joined by ", ". The loop below keeps only the
                    // current id's value.
                    ds12 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane_survey_temp as t2 GROUP  BY t2.application_id,t2.mut_type", "t2.application_id, string_agg((select RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no), ', ') AS Survey_list", "", "");
                }
                else
                {
                    ds = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ')) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name", "application_id='" + applnidSql + "'", "");

                      DataSet dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane", "to_char(loan_issue_date,'dd/MM/yyyy') as loan_issue_date,bank_name,bank_address,loan_amount,javak_no,loan_deal_text,bank_email", "application_id='" + applnidSql + "'", "");

                    ds1 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane t1 inner join mhror_pde.pde_bojakamikarane_survey t2 on t1.application_id = t2.application_id", " to_char(t1.loan_issue_date,'dd/MM/yyyy') as loan_issue_date,t1.bank_name,t1.bank_address,t1.loan_amount,t1.javak_no,t1.loan_deal_text,t1.bank_email,RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no,t2.mut_type,t2.mut_no,t2.tenant_name", "t1.application_id='" + applnidSql + "'", "");


                    ds12 = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane_survey as t2 GROUP  BY t2.application_id,t2.mut_type", "t2.application_id, string_agg((select RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no), ', ') AS Survey_list", "", "");


                }
               

                DataTable dt12 = ds12.Tables[0];

                // When several mut_type rows share the id, the last matching row overwrites the
                // earlier ones. If none match, Survey_list stays null.
                for (int i = 0; i < dt12.Rows.Count; i++)
                {


                    string application_id = Convert.ToString(dt12.Rows[i]["application_id"]);

                    if (string.Equals(application_id, applnid))
                    {

                        Survey_list = Convert.ToString(dt12.Rows[i]["Survey_list"]);
                    }

                }

                // Rows[0] throws if the application row is absent, which ends the load in the
                // catch block without a report.
                string applications_date = ds.Tables[0].Rows[0]["application_date"].ToString();
                string applicant_fullname1 = ds.Tables[0].Rows[0]["applicant_fullname"].ToString();

               
                rptBoja.LocalReport.Refresh();

               
                // The layout follows the same Preview flag as the tables, so temp data pairs with
                // the preview RDLC.
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    rptBoja.LocalReport.ReportPath = Server.MapPath("rpt_Boja_kami_preview.rdlc");
                }
                else
                {
                    rptBoja.LocalReport.ReportPath = Server.MapPath("rpt_Boja_kami.rdlc");
                }
                rptBoja.LocalReport.DataSources.Clear();
                string sur_no = string.Empty;

                List<ReportParameter> param = new List<ReportParameter>();

                // Names must match parameters declared in the selected RDLC. These are set after
                // ReportPath so they apply to that definition.
                param.Add(new ReportParameter("applnid", applnid));
                param.Add(new ReportParameter("mutname", mutname));
                param.Add(new ReportParameter("surveylist", Survey_list));
                param.Add(new ReportParameter("talname", t_name));
                param.Add(new ReportParameter("villagename", v_name));
                param.Add(new ReportParameter("applndate", applications_date));
                param.Add(new ReportParameter("applicant_name", applicant_fullname1));
                param.Add(new ReportParameter("filename1", filename1));
                param.Add(new ReportParameter("filename2", filename2));

                rptBoja.LocalReport.SetParameters(param);

                rptBoja.LocalReport.DataSources.Clear();
                // "dsBoja" must match the dataset name in the RDLC. Every joined survey row
                // becomes a report row.
                rptBoja.LocalReport.DataSources.Add(new ReportDataSource("dsBoja", ds1.Tables[0]));

                rptBoja.LocalReport.Refresh();

                rptBoja.DataBind();

               
            }
            catch (Exception ex)
            {
                // The message is JavaScript-encoded so quotes in it cannot end the alert string
                // early.
                string script = "<script language='javascript'>alert('" + System.Web.HttpUtility.JavaScriptStringEncode(Convert.ToString(ex.Message)) + "');</script>";

                ClientScript.RegisterStartupScript(GetType(), "PopupScript", script);
            }

        }



    }
}
