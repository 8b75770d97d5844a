/*
 * Renders one application as a standalone HTML page: the applicant header, the holder name with
 * the selected survey numbers, the recorded mutation number, and a table of buyers. On the first
 * request only, Page_Load passes the session's app_id to showHtml. showHtml runs three queries
 * through clsCommonFunction and appends all markup to the sb field. Page_Load then writes that
 * builder to the response itself, rather than the string showHtml returns.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CalroMex
{
    public partial class frm_ViewApplication : System.Web.UI.Page
    {

        PdeClassLibrary.clsCommonFunction cls = new PdeClassLibrary.clsCommonFunction();
        /// <summary>
        /// Shared by showHtml and Page_Load. showHtml only appends, so each further call on the
        /// same page instance adds another full copy of the page to this builder.
        /// </summary>
        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        /// <summary>
        /// Filled by showHtml; every later read goes to Tables[0] of these sets.
        /// </summary>
        System.Data.DataSet dsApplicant = new System.Data.DataSet();
        System.Data.DataSet dsSurvey = new System.Data.DataSet();
        System.Data.DataSet dsBuyer = new System.Data.DataSet();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) {

                // ToString is called on the raw session value, so this throws if the session holds
                // no app_id.
                showHtml(Session["app_id"].ToString());
                Response.Write(sb);
            }
        }

        public string showHtml(string applnid) {

            // Single quotes are doubled so the id stays inside the quoted SQL literal, e.g. ab'c
            // becomes ab''c. A null id becomes an empty string, so Replace is never called on
            // null.
            string applnidSql = (applnid ?? "").Replace("'", "''");

            // TRIM strips only the ends of the name. Parts A, empty, B, empty give A  B with two
            // inner spaces. The date is already formatted as day/month/year text by the query.
            dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as applicant_fullname , to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name", "application_id='" + applnidSql + "'", "");

            // survey_no joins the nine pin columns with slashes and trims only trailing slashes.
            // Pin 12, pin1 3 and the rest empty give 12/3, but 12, empty, 5 gives 12//5. The inner
            // join yields one row per survey row, and each row repeats the holder fields.
            dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_akumsherakamikarne t1 inner join mhror_pde.pde_akumsherakamikarne_survey t2 on t1.application_id = t2.application_id",
                 "TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as khatedar_fullname,RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no,t1.ferfar_no,t2.mut_type",
                  "t1.application_id='" + applnidSql + "'", "");


            // One row per buyer of the application, with the name parts joined and trimmed the
            // same way.
            dsBuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_akumebuyer", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname ", "application_id='" + applnidSql + "'", "");

            sb.Append("<!DOCTYPE html>");
            sb.Append("<html>");
            sb.Append("<head>");
            // Rows of any table with id t01 get alternating backgrounds and a blue header; both
            // tables below reuse that id.
            sb.Append("<style> table { width:100%;}table, th, td {border: 1px solid black; border-collapse: collapse;}th, td {padding: 5px;text-align: left;}table#t01 tr:nth-child(even) { background-color: #eee;}table#t01 tr:nth-child(odd) { background-color:#f1f1c1;}table#t01 th {  background-color: CornflowerBlue;color: white;}</style>");
            sb.Append("<meta charset=UTF-8>");
            sb.Append("<title> अर्ज </title>");
            sb.Append("<center><tr>");
            sb.Append("<strong><span style='font-family: Sakal Marathi; '>  अर्ज क्र  : - ");
            // The id comes from session and is HTML-encoded before being placed in the page.
            sb.Append(HttpUtility.HtmlEncode(applnid));
            sb.Append("</tr></center>");
            sb.Append("<head>");
            sb.Append("<body>");

            sb.Append("<table  style='left: 4px;   border-right: black thin solid; border-top: black thin solid; border-left: black thin solid; border-bottom: black thin solid;' width='100%' id=t01>");
            sb.Append("<tr >");
            sb.Append("<td style='text-align: left; vertical-align:text-top' >");
            sb.Append("<strong><span style='font-family: Sakal Marathi; '> अर्जदाराचे नाव : ");
            // Reads row 0 only, so an id with no application row throws here. Convert.ToString
            // turns a database null into an empty string.
            sb.Append(HttpUtility.HtmlEncode(Convert.ToString(dsApplicant.Tables[0].Rows[0]["applicant_fullname"])));
            sb.Append("</span></strong></td>");

            sb.Append("<td   style=' text-align: center'>");


            sb.Append("</tr>");

            sb.Append("<tr >");
            sb.Append("<td style='text-align: left; vertical-align:text-top' >");
            sb.Append("<strong><span style='font-family: Sakal Marathi; '> फेरफार प्रकार : ");
            // Appending "" turns the field value into a string, with a database null becoming
            // empty, before encoding.
            sb.Append(HttpUtility.HtmlEncode(dsApplicant.Tables[0].Rows[0]["mut_name"] + ""));
            sb.Append("</span></strong></td>");

            sb.Append("<td style='text-align: left; vertical-align:text-top' >");
            sb.Append("<strong><span style='font-family: Sakal Marathi; '> अर्ज दिनांक : ");
            sb.Append(HttpUtility.HtmlEncode(dsApplicant.Tables[0].Rows[0]["application_date"]+""));
            sb.Append("</span></strong></td>");

            sb.Append("</tr>");

            sb.Append("</table>");
            
            sb.Append("<strong><span style='font-family: Sakal Marathi; '>  खातेदारचे  नाव : - ");
            // The holder name, and the mutation number further down, come from row 0 of the joined
            // survey result. Both need at least one survey row.
            sb.Append(HttpUtility.HtmlEncode(Convert.ToString(dsSurvey.Tables[0].Rows[0]["khatedar_fullname"])));
            sb.Append("<br/>");
            sb.Append("<strong><span style='font-family: Sakal Marathi; '> निवडलेले सर्वे क्र. : ");
            sb.Append("<Table style='left: 4px;   border-right: black thin solid; border-top: black thin solid; border-left: black thin solid; border-bottom: black thin solid;' width='100%' id=t01>");
            sb.Append("<tr>");
            sb.Append("<th>");
            sb.Append("<strong><span style='font-family: Sakal Marathi; '> सर्वे क्र. ");
            sb.Append("</th>");

            sb.Append("<th>");
            sb.Append("</tr>");
            // Emits one table row per joined survey row, showing only its slash-joined survey
            // number.
            for (int i = 0; i < dsSurvey.Tables[0].Rows.Count; i++)
            {
                sb.Append("<tr>");
                sb.Append("<td>");
                sb.Append(HttpUtility.HtmlEncode(dsSurvey.Tables[0].Rows[i]["survey_no"].ToString()));
                sb.Append("</td>");
                sb.Append("</tr>");
            }

            sb.Append("</Table>");
            sb.Append("<strong><span style='font-family: Sakal Marathi; '>   ए. कु.मॅ. दाखल झालेला फेरफार क्रमांक : ");
            sb.Append(HttpUtility.HtmlEncode(Convert.ToString(dsSurvey.Tables[0].Rows[0]["ferfar_no"])));
            sb.Append("<br/>");
            sb.Append("<strong><span style='font-family: Sakal Marathi; '>    वारसाचे नाव   : ");

            sb.Append("<Table style='left: 4px;   border-right: black thin solid; border-top: black thin solid; border-left: black thin solid; border-bottom: black thin solid;' width='100%' id=t01>");

            sb.Append("<tr>");
            sb.Append("<th>");
            sb.Append("<strong><span style='font-family: Sakal Marathi; '> वारस क्र.  ");
            sb.Append("</th>");
            sb.Append("<th>");
            sb.Append("<strong><span style='font-family: Sakal Marathi; '> वारसाचे पूर्ण  नाव   ");
            sb.Append("</th>");
            sb.Append("<th>");
            sb.Append("</tr>");

            // Emits one table row per buyer: buyer_id in the first cell, the full name in the
            // second.
            for (int i = 0; i < dsBuyer.Tables[0].Rows.Count; i++)
            {
                sb.Append("<tr>");
                sb.Append("<td>");
                sb.Append(HttpUtility.HtmlEncode(dsBuyer.Tables[0].Rows[i]["buyer_id"].ToString()));
                sb.Append("</td>");
                sb.Append("<td>");
                sb.Append(HttpUtility.HtmlEncode(dsBuyer.Tables[0].Rows[i]["buyer_fullname"].ToString()));
                sb.Append("</td>");
                sb.Append("</tr>");


            }
                sb.Append("</Table>");
            // Returns the builder's whole content, including anything appended by earlier calls on
            // this instance.
            return Convert.ToString(sb);
        }
    }
}
