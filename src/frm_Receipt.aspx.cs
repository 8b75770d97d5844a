/*
 * Builds a receipt for one application on first page load and renders it in a ReportViewer from
 * rpt_Receipt.rdlc. showReport reads the user and location details from session and the
 * application id from the query string, then loads the applicant name and date, the document list
 * for the mutation type, and the khata numbers. For mutation types 2 and 3 it also appends a row
 * of joined pin cases to the khata table. Everything is passed to the report as parameters and
 * three named data sources.
 */
using PdeClassLibrary;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Reporting.WebForms;

namespace CalroMex
{
    public partial class frm_Receipt : System.Web.UI.Page
    {
        #region Global Declaration

        /// <summary>
        /// Shared query helper; each call passes a connection name, a table, a column list, a where
        /// clause and an order-by column, and returns a DataSet.
        /// </summary>
        clsCommonFunction cls = new clsCommonFunction();

        string page_name = "Receipt";
        dsApplnReceipt dsdsApplnReceipt = new dsApplnReceipt();
        DataSet dsApplicant = new DataSet();
        DataSet dsMayat = new DataSet();
        DataSet dsDocs = new DataSet();
        DataSet dsBuyer = new DataSet();
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {

            // The report is built only on the first request; postbacks keep what the ReportViewer
            // already holds.
            if (!IsPostBack)
            {
                showReport();
            }

        }

        public void showReport()
        {
            string where = string.Empty;
            string group = string.Empty;
            string orderBy = string.Empty;
            try
            {
                // Missing session values become empty strings, but a missing id query value stays
                // null, so the Replace below throws and the catch ends the method.
                string username = Convert.ToString(Session["username"]);
                string applnid = Convert.ToString(Request.QueryString["id"]);
                string mutname = Convert.ToString(Session["mutname"]);
                // A missing muttype converts to 0, which matches no case below and loads the
                // documents for mut_type '0'.
                int muttype = Convert.ToInt32(Session["muttype"]);
                string distname = Convert.ToString(Session["d_name"]);
                string talname = Convert.ToString(Session["t_name"]);
                string villgname = Convert.ToString(Session["v_name"]);
                // The receipt date is the server's current date, not the stored application date.
                string applndate = DateTime.Now.ToString("dd/MM/yyyy");
                // Single quotes are doubled because the id is placed inside quoted literals in the
                // where clauses below.
                string safeApplnid = applnid.Replace("'", "''");


                dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "TRIM(CONCAT(applicant_fname,' ',applicant_mname,' ',applicant_lname,' ',applicant_topanname)) as username " +
    ", to_char(application_date,'dd/MM/yyyy') as application_date,  mut_name",
                    "application_id='" + safeApplnid + "' and username='" + username.Replace("'", "''") + "'", "");

                dsDocs = cls.funReturnDataSet("pdedb_lr", "mhror_pde.m_docs", " mut_name, doc_id, doc_name_en, doc_name_mr", "mut_type='" + muttype + "'", "doc_id");

                dsMayat = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_waras", "distinct khata_no", "waras_id='" + safeApplnid + "'", "");

                string pinCases = string.Empty;
                string Btype = string.Empty;
                switch (muttype)
                {
                    case 2:
                        dsBuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_boja_survey", "numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase, boja_id, ccode", "boja_id='" + safeApplnid + "'", "");
                        if ((dsBuyer.Tables.Count > 0 && dsBuyer.Tables[0].Rows.Count > 0))
                        {
                            foreach (DataRow row in dsBuyer.Tables[0].Rows)
                            {
                                pinCases += ", " + row["pincase"];
                            }
                        }
                        // The string is built as ", P1, P2"; trimming the leading comma gives "
                        // P1, P2", which keeps its leading space. With no survey rows, Btype is
                        // empty and an empty row is still added.
                        Btype = pinCases.TrimStart(',');
                        // Rows.Add with one value fills the table's first column, khata_no, so the
                        // pin cases show in the report as an extra khata entry.
                        dsMayat.Tables[0].Rows.Add(Btype);
                        break;
                    case 3:
                        dsBuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_ikrar_survey", "numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase, ikrar_id, ccode", "ikrar_id='" + safeApplnid + "'", "");
                        pinCases = string.Empty;
                        if ((dsBuyer.Tables.Count > 0 && dsBuyer.Tables[0].Rows.Count > 0))
                        {
                            foreach (DataRow row in dsBuyer.Tables[0].Rows)
                            {
                                pinCases += ", " + row["pincase"];
                            }
                        }
                        Btype = pinCases.TrimStart(',');
                        dsMayat.Tables[0].Rows.Add(Btype);
                        break;
                    case 5:
                        // Runs the same khata query as above, replacing dsMayat without adding a
                        // pin-case row.
                        dsMayat = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_waras", "distinct khata_no", "waras_id='" + safeApplnid + "'", "");
                        break;
                    case 6:
                        break;
                    case 7:
                        break;

                }
                // Throws when no application matches both the id and the username; the catch then
                // returns without binding the report.
                string appliname = dsApplicant.Tables[0].Rows[0]["username"].ToString();

                rptReceipt.LocalReport.Refresh();

                rptReceipt.LocalReport.ReportPath = Server.MapPath("rpt_Receipt.rdlc");
                // Clearing first stops data sources from building up when the report is set up
                // again.
                rptReceipt.LocalReport.DataSources.Clear();
                List<ReportParameter> reportParameter = new List<ReportParameter>();
                reportParameter.Add(new ReportParameter("username", username));
                reportParameter.Add(new ReportParameter("applnid", applnid));
                reportParameter.Add(new ReportParameter("mutname", mutname));
                reportParameter.Add(new ReportParameter("distname", distname));
                reportParameter.Add(new ReportParameter("talname", talname));
                reportParameter.Add(new ReportParameter("villgname", villgname));
                reportParameter.Add(new ReportParameter("applndate", applndate));
                reportParameter.Add(new ReportParameter("appliname", appliname));

                rptReceipt.LocalReport.SetParameters(reportParameter);
                // Each data source name must match a dataset name defined in rpt_Receipt.rdlc.
                rptReceipt.LocalReport.DataSources.Add(new Microsoft.Reporting.WebForms.ReportDataSource("dtReceiptInfo", dsApplicant.Tables[0]));
                rptReceipt.LocalReport.DataSources.Add(new Microsoft.Reporting.WebForms.ReportDataSource("dsMayat", dsMayat.Tables[0]));
                rptReceipt.LocalReport.DataSources.Add(new Microsoft.Reporting.WebForms.ReportDataSource("dsDocs", dsDocs.Tables[0]));
                rptReceipt.LocalReport.Refresh();
                rptReceipt.DataBind();
            }
            catch
            {

            }
        }


    }
}
