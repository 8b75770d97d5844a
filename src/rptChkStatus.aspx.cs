/*
 * Shows the processing status of one application as an HTML table written straight to the
 * response. On the first request, Page_Load passes the session's app_id and muttype to
 * showApplnStatus. That method loads the status columns and replaces the display values for codes
 * 1, 3 and 4 in the loaded row. It then emits a header row plus one row per result, with a fourth
 * column for the rejection reason only when the code is 3. It writes the markup itself and also
 * returns it.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Reporting.WebForms;

using System.Data;
using PdeClassLibrary;
using System.Text;

namespace CalroMex
{
    public partial class rptChkStatus : System.Web.UI.Page
    {
        
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                // Convert turns a missing session value into an empty string and zero; a muttype
                // that is not numeric text throws.
                showApplnStatus(Convert.ToString(Session["app_id"]), Convert.ToInt32(Session["muttype"]));
            }
        }

        public string showApplnStatus(string applnid, int muttype)
        {
            clsCommonFunction cls = new clsCommonFunction();
            DataSet dsApplicant = new DataSet();
            // Quotes are doubled so the id stays inside the SQL literal; a null id becomes an
            // empty string.
            string applnidSql = (applnid ?? "").Replace("'", "''");

            dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "status_code, status_msg, remarks, edit_flag, mut_no, s_date, rej_level, rej_reason, rej_code", "application_id='" + applnidSql + "'", "");

            StringBuilder sb = new StringBuilder();

            sb.Append("<!DOCTYPE html>");
            sb.Append("<html>");
            sb.Append("<head>");
            sb.Append("<style> table { width:100%;}table, th, td {border: 1px solid black; border-collapse: collapse;}th, td {padding: 5px;text-align: left;}table#t01 tr:nth-child(even) { background-color: #eee;}table#t01 tr:nth-child(odd) { background-color:#f1f1c1;}table#t01 th {  background-color: CornflowerBlue;color: white;}</style>");
            sb.Append("<title> अर्जाची स्थिती </title>");
            sb.Append("<center><tr>");
            sb.Append("<strong><span style='font-family: Sakal Marathi; '> अर्जाची स्थिती (Staus) अर्ज क्र  : - ");
            sb.Append(HttpUtility.HtmlEncode(applnid));
            sb.Append("</tr></center>");
            sb.Append("<head>");
            sb.Append("<body>");
            sb.Append("<Table style='left: 4px;   border-right: black thin solid; border-top: black thin solid; border-left: black thin solid; border-bottom: black thin solid;' width='100%' id=t01>");
            sb.Append("<tr>");
            sb.Append("<th>");
            sb.Append("<strong><span style='font-family: Sakal Marathi; '> अर्ज स्थिती ");
            sb.Append("</th>");

            // Only row 0 is read here; an id that matches no row leaves the status code empty.
            string statusCode = (dsApplicant != null && dsApplicant.Tables[0].Rows.Count > 0) ? dsApplicant.Tables[0].Rows[0]["status_code"].ToString().Trim() : "";
            // These overrides go into the in-memory row that the loop below prints. Code 1 shows a
            // fixed message with mut_no 0 and remarks "-". Code 3 shows a fixed message with
            // mut_no 0. Code 4 shows a fixed message with remarks "-". Any other code prints the
            // stored status_msg, mut_no and remarks as loaded.
            if (statusCode == "1")
            {
                dsApplicant.Tables[0].Rows[0]["status_msg"] = "अर्ज प्राप्त झाला";
                dsApplicant.Tables[0].Rows[0]["mut_no"] = 0;
                dsApplicant.Tables[0].Rows[0]["remarks"] = "-";
            }
                
            else if (statusCode == "3")
            {
                dsApplicant.Tables[0].Rows[0]["status_msg"] = "अर्ज नाकारण्यात आला";
                dsApplicant.Tables[0].Rows[0]["mut_no"] = "0";
            }

            else if (statusCode == "4")
            {
                dsApplicant.Tables[0].Rows[0]["status_msg"] = "फेरफार तयार झाला";
                dsApplicant.Tables[0].Rows[0]["remarks"] = "-";
            }



            // The headers after the status column follow the cell order below: status_msg, then
            // mut_no, then remarks.
            sb.Append("<th>");
            sb.Append("<strong><span style='font-family: Sakal Marathi; '> फेरफार क्रमांक ");
            sb.Append("</th>");
            sb.Append("<th>");
            sb.Append("<strong><span style='font-family: Sakal Marathi; '> तलाठी शेरा ");
            sb.Append("</th>");

            // The reason header is added only for a rejected application, matching the extra cell
            // emitted per row below.
            if (statusCode == "3")
            {
                sb.Append("<th>");
                sb.Append("<strong><span style='font-family: Sakal Marathi; '> अर्ज नाकारण्याचे कारण ");
                sb.Append("</th>");
            }
            
            sb.Append("</tr>");

            sb.Append("<tr>");

            // The null and row-count test guards the row loop against an empty result.
            if (dsApplicant != null && dsApplicant.Tables[0].Rows.Count > 0)
            {
                //For each row in dataset
                for (int i = 0; i < dsApplicant.Tables[0].Rows.Count; i++)
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append(HttpUtility.HtmlEncode(dsApplicant.Tables[0].Rows[i]["status_msg"].ToString()));
                    sb.Append("</td>");
                    sb.Append("<td>");
                    sb.Append(HttpUtility.HtmlEncode(dsApplicant.Tables[0].Rows[i]["mut_no"].ToString()));
                    sb.Append("</td>");
                    sb.Append("<td>");
                    sb.Append(HttpUtility.HtmlEncode(dsApplicant.Tables[0].Rows[i]["remarks"].ToString()));
                    sb.Append("</td>");

                    // This tests row 0, the same row statusCode came from, so the extra cell
                    // appears exactly when the extra header did. Every row prints row 0's
                    // rej_reason.
                    if (dsApplicant.Tables[0].Rows[0]["status_code"].ToString().Trim() == "3")
                    {
                        sb.Append("<td>");
                        sb.Append(HttpUtility.HtmlEncode(dsApplicant.Tables[0].Rows[0]["rej_reason"].ToString()));
                        sb.Append("</td>");
                    }
                    
                    sb.Append("</tr>");
                }

                sb.Append("</Table>");
            }
            // The markup is written to the response here; Page_Load discards the returned copy.
            Response.Write(sb);
            return Convert.ToString(sb);
        }
    }
}
