/*
 * Fills a ReportViewer with one application's details. Session["Preview"] decides whether it reads
 * the draft and temp tables with the preview layout or the final tables with the standard layout.
 * showReport picks the application id from session and runs four queries. It takes single values
 * from row 0 of the applicant and holder results and finds the application's aggregated survey
 * list. These values, plus names and file names held in session, become report parameters, while
 * the buyer rows become the report's data set. Any exception on the way is shown as a browser
 * alert instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Reporting.WebForms;

namespace CalroMex
{
    public partial class rpt_akumkami_rdlc : System.Web.UI.Page
    {
        PdeClassLibrary.clsCommonFunction cls = new PdeClassLibrary.clsCommonFunction();

        string[] doc;
        byte[] bytes;
        string page_name = "Application";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                showReport();
            }
        }

        public void showReport()
        {
            try
            {
                string applicationid = "";

                // A missing form value converts to 0 and selects the applicationid key.
                // Non-numeric text throws and ends in the alert below.
                if (Convert.ToInt32(Session["form"]) == 1)
                {
                    applicationid = Convert.ToString(Session["app_id"]);
                }
                else
                {
                    applicationid = Convert.ToString(Session["applicationid"]);
                }

                // The escaped copy is used only inside SQL text; the raw id is used for the
                // comparison and the report parameter.
                string applicationidSql = (applicationid ?? "").Replace("'", "''");

                // Missing session values become empty strings and are passed to the report as they
                // are.
                string mutname = Convert.ToString(Session["mutname"]);
                string talname = Convert.ToString(Session["t_name"]);
                string villagename = Convert.ToString(Session["v_name"]);
                string filename1 = Convert.ToString(Session["filename1"]);
                string filename2 = Convert.ToString(Session["filename2"]);
                string filename3 = Convert.ToString(Session["filename3"]);
                DataSet ds_pdeApplicant, ds_pdeSurvey, ds_surveylist, ds_buyer;


                // This compares the string form, so a stored bool true, whose ToString is "True",
                // also selects the draft tables. Any other value selects the final tables.
                if (Convert.ToString(Session["Preview"]) == "True")
                    {


                        ds_pdeApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ')) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name,district_code,district_name, taluka_code,taluka_name,village_name", "application_id='" + applicationidSql + "'", "");

                        ds_pdeSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_akumsherakamikarne_temp t1 inner join mhror_pde.pde_akumsherakamikarne_survey_temp t2 on t1.application_id = t2.application_id",

                            "TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as khatedar_fullname,RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no,t1.ferfar_no,t2.mut_type,t1.khata_no", "t1.application_id='" + applicationidSql + "'", "");

                        // This query has no filter. It groups the survey rows of every application
                        // by application_id and mut_type, joining each group's survey numbers with
                        // a comma and space, e.g. 12/3 and 45 become "12/3, 45". The loop below
                        // picks this application's group.
                        ds_surveylist = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_akumsherakamikarne_survey_temp as t2 GROUP  BY t2.application_id,t2.mut_type", "t2.application_id, string_agg((select RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no), ', ') AS Survey_list", "", "");

                        ds_buyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_akumebuyer_temp", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname ", "application_id='" + applicationidSql + "'", "");
                }
                else
                    {
                        ds_pdeApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ')) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name,district_code,district_name, taluka_code,taluka_name,village_name", "application_id='" + applicationidSql + "'", "");

                        ds_pdeSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_akumsherakamikarne t1 inner join mhror_pde.pde_akumsherakamikarne_survey t2 on t1.application_id = t2.application_id",

                            "TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as khatedar_fullname,RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no,t1.ferfar_no,t2.mut_type,t1.khata_no", "t1.application_id='" + applicationidSql + "'", "");

                        ds_surveylist = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_akumsherakamikarne_survey as t2 GROUP  BY t2.application_id,t2.mut_type", "t2.application_id, string_agg((select RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no), ', ') AS Survey_list", "", "");

                        ds_buyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_akumebuyer", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname ", "application_id='" + applicationidSql + "'", "");
                    }

                    // Stays null when no group matches the id. When an application has groups for
                    // several mut_type values, the last matching row read wins.
                    string surveylist = null;

                    System.Data.DataTable dt = ds_surveylist.Tables[0];
                    for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var applicationid1 = System.Convert.ToString(dt.Rows[i]["application_id"]);
                    // An exact, case-sensitive comparison against the unescaped id, since the
                    // column holds the stored id.
                    bool check = string.Equals(applicationid1, applicationid);
                    if (check == true)
                        {
                            surveylist = System.Convert.ToString(dt.Rows[i]["Survey_list"]);
                        }
                }

                // These four values come from row 0. An empty applicant or holder result throws
                // here and surfaces as the alert.
                string applndate = ds_pdeApplicant.Tables[0].Rows[0]["application_date"].ToString();
                string applicant_name = ds_pdeApplicant.Tables[0].Rows[0]["applicant_fullname"].ToString();
                string khatedar_fullname = ds_pdeSurvey.Tables[0].Rows[0]["khatedar_fullname"].ToString();
                string ferfar_no = ds_pdeSurvey.Tables[0].Rows[0]["ferfar_no"].ToString();


                    rptakume.LocalReport.Refresh();
                // The layout must pair with the data branch above: the preview report for draft
                // data, the standard report for final data.
                if (Convert.ToString(Session["Preview"]) == "True")
                {
                    rptakume.LocalReport.ReportPath = Server.MapPath("rpt_akume_preview.rdlc");
                }
                else
                {
                    rptakume.LocalReport.ReportPath = Server.MapPath("rpt_akume.rdlc");
                }



                rptakume.LocalReport.DataSources.Clear();
                // Each name must match a parameter defined in the chosen .rdlc file. That is why
                // ReportPath is assigned before SetParameters.
                List<ReportParameter> param = new List<ReportParameter>();
                param.Add(new ReportParameter("khatedar_fullname", khatedar_fullname));
                param.Add(new ReportParameter("ferfar_no", ferfar_no));
                param.Add(new ReportParameter("mutname", mutname));
                param.Add(new ReportParameter("applnid", applicationid));
                param.Add(new ReportParameter("surveylist", surveylist));
                param.Add(new ReportParameter("talname", talname));
                param.Add(new ReportParameter("villagename", villagename));
                param.Add(new ReportParameter("applndate", applndate));
                param.Add(new ReportParameter("applicant_name", applicant_name));
                param.Add(new ReportParameter("filename1", filename1));
                param.Add(new ReportParameter("filename2", filename2));
                param.Add(new ReportParameter("filename3", filename3));

                rptakume.LocalReport.SetParameters(param);
                rptakume.LocalReport.DataSources.Clear();


                // The name dsAkume must match the dataset name inside the report definition. The
                // buyer rows are the report's only data source.
                rptakume.LocalReport.DataSources.Add(new ReportDataSource("dsAkume", ds_buyer.Tables[0]));
                rptakume.LocalReport.Refresh();
                rptakume.DataBind();
            }
            catch (Exception ex)
            {
                // The message is JavaScript-string-encoded so quotes or line breaks in it stay
                // inside the alert's string literal. The fixed type and key register the script
                // once per page.
                string script = "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ex.Message)) + "');</script>";
                ClientScript.RegisterStartupScript(this.GetType(), "PopupScript", script);
            }

        }

    }


}
