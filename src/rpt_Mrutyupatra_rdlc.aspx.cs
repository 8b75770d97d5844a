/*
 * Renders a report page from session data. On the first request it reads the application id and
 * place names from the session and loads the applicant, the deceased holder, the heirs with their
 * survey numbers, and every application's survey list. It then sets the report's parameters and
 * binds the heir rows as its one data source. Any exception during this work is shown to the user
 * as a browser alert instead of an error page.
 */
using System;
using System.Data;
using PdeClassLibrary;
using System.Data.SqlClient;
using Npgsql;
using Microsoft.Reporting.WebForms;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Security.Cryptography;
using System.Transactions;

namespace CalroMex
{
    public class rpt_Mrutyupatra_rdlc : System.Web.UI.Page
    {
        clsCommonFunction cls = new clsCommonFunction();
        private byte[] bytes;
        string page_name = "Application";
        DataSet dsApplicant = new DataSet();
        DataSet dsMayat = new DataSet();
        DataSet dsWaras = new DataSet();
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Panel panelMrutyupatraAppln;
        protected ScriptManager ScriptManager1;
        protected ReportViewer rptMrutyupatra;
        protected ObjectDataSource ObjectDataSource1;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The report is built only on the first request, and postbacks leave the viewer as it
            // was rendered.
            if (!IsPostBack)
            {
                showReport();
            }
        }
        public void showReport() {
            String condition = String.Empty;

            String appid = String.Empty;
            try
            {
                String userName = Convert.ToString(Session["username"]);
                String applid = Convert.ToString(Session["app_id"]);
                // Single quotes are doubled because the id is pasted inside a quoted SQL literal,
                // so "A'1" becomes "A''1".
                String applidSql = applid.Replace("'", "''");

                String mutname = Convert.ToString(Session["mutname"]);
                String d_name = Convert.ToString(Session["d_name"]);
                String t_name = Convert.ToString(Session["t_name"]);
                string v_name = Convert.ToString(Session["v_name"]);


                DataSet ds = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date, application_id, mut_name", "application_id='" + applidSql + "'", "");

                DataSet dsmut_type = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_mrutyupatra_vyavsthapatra", "mayat_khatedar_name,to_char(mrutyupatra_date,'dd/MM/yyyy') as mrutyupatra_date,to_char(mayat_death_date,'dd/MM/yyyy') as mayat_death_date,mut_type,application_id,ccode", "application_id='" + applidSql + "'", "");
                // CONCAT treats empty pins as blanks, and RTRIM then strips the trailing slashes.
                // With pins "12" and "3" and the rest empty, the survey number reads "12/3". An
                // empty pin between filled ones still leaves "//".
                DataSet dswaras_pinone = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_mrutyupatra_vyavsthapatra_waras t1 inner join mhror_pde.pde_mrutyupatra_vyavsthapatra_waras_survey t2 on t1.application_id = t2.application_id AND t1.waras_id=t2.waras_id ", "distinct TRIM(CONCAT(t1.waras_fname,' ',t1.waras_mname,' ',t1.waras_lname,' ',t1.waras_topanname)) as waras_name,TRIM(CONCAT(t1.apak_fname,' ',t1.apak_mname,' ',t1.apak_lname,' ',t1.apak_topanname)) as apak_name,t1.waras_ageyears,RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as waras_survey_no,t2.percentage", "t1.application_id='" + applidSql + "'", "");

                // The GROUP BY is carried in the table argument and the filter is empty, so survey
                // lists for all applications come back and are filtered in the loop below.
                DataSet dssurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_mrutyupatra_vyavsthapatra_survey as t2 GROUP  BY t2.application_id,t2.mut_type", "t2.application_id, string_agg((select RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no), ', ') AS Survey_list","","");
                String strSurvey = null;

                System.Data.DataTable dtSur = dssurvey.Tables[0];
                // The comparison uses the unescaped session id. If several rows match, the last
                // one wins. If none match, strSurvey stays null and goes to the report as a null
                // parameter.
                for (int a = 0; a < dtSur.Rows.Count; a++)
                {
                    string strSAppid = Convert.ToString(dtSur.Rows[a]["application_id"]);

                    if (String.Equals(strSAppid, applid))
                    {
                        strSurvey = Convert.ToString(dtSur.Rows[a]["Survey_list"]);
                    }

                }

                // Rows[0] throws when the application or its record is missing. The catch below
                // turns that into an alert.
                string application_id = ds.Tables[0].Rows[0]["application_id"].ToString();
                string application_date = ds.Tables[0].Rows[0]["application_date"].ToString();
                string applicant_name = ds.Tables[0].Rows[0]["applicant_fullname"].ToString();
                string mayat_khatedar_name = dsmut_type.Tables[0].Rows[0]["mayat_khatedar_name"].ToString();
                string mayat_death_date = dsmut_type.Tables[0].Rows[0]["mayat_death_date"].ToString();

                rptMrutyupatra.LocalReport.Refresh();
                // The report file is resolved relative to this page's folder on the server.
                rptMrutyupatra.LocalReport.ReportPath = Server.MapPath("rpt_Mrutyupatra.rdlc");
                rptMrutyupatra.LocalReport.DataSources.Clear();

                String d = String.Empty;
                // Each name must match a parameter declared in the report file, or SetParameters
                // fails.
                var parameters = new[]
                 {                    
                   new ReportParameter("application_id", application_id),
                   new ReportParameter("applndate", application_date),
                   new ReportParameter("mutname", mutname),
                   new ReportParameter("talname", t_name),
                   new ReportParameter("villagename", v_name),
                    new ReportParameter("applicant_name", applicant_name),
                    new ReportParameter("surveylist",strSurvey),
                      new ReportParameter("mayat_khatedar_name",mayat_khatedar_name),
                      new ReportParameter("mayat_death_date",mayat_death_date),
              };
                rptMrutyupatra.LocalReport.SetParameters(parameters);
                rptMrutyupatra.LocalReport.DataSources.Clear();
                // "dsVaras" must match the dataset name inside the report definition for the heir
                // rows to bind.
                ReportDataSource datasource3 = new ReportDataSource("dsVaras", dswaras_pinone.Tables[0]);

                rptMrutyupatra.LocalReport.DataSources.Add(datasource3);
                rptMrutyupatra.LocalReport.Refresh();
                this.rptMrutyupatra.DataBind();

            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and line breaks in the message so it stays
                // inside the alert string literal.
                string script = "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ex.Message)) + "');</script>";
                ClientScript.RegisterStartupScript(this.GetType(), "PopupScript", script);
            }


        }

    }
}
