/*
 * Lists attachments kept in session and streams the chosen one back to the browser. On first load
 * the DataSet from Session["files"] is bound to the grid and copied to Session["dtFiles"].
 * Selecting a row later reads that copy, so Page_Load must have run earlier in the session.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CalroMex
{
    public partial class frm_attachments : System.Web.UI.Page
    {
        private byte[] file = null;  
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                System.Data.DataSet tableforAttachments = new System.Data.DataSet();

                tableforAttachments = (System.Data.DataSet)Session["files"];

                if (tableforAttachments != null && tableforAttachments.Tables[0].Rows.Count != 0)
                {

                    this.gdvWarasNames.DataSource = tableforAttachments;

                    this.gdvWarasNames.DataBind();
                }
                // Stored even when null or empty, so the selection handler always reads whatever
                // this load found.
                Session["dtFiles"] = tableforAttachments;


             }
        }

        protected void gdvWarasNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            int SelectedIndex = this.gdvWarasNames.SelectedRow.RowIndex;

            DataSet tableforAttachments = (DataSet)Session["dtFiles"];

            // The grid's row index doubles as the table row index because the grid was bound from
            // this table.
            file = (byte[])tableforAttachments.Tables[0].Rows[SelectedIndex]["file"];

            string ct = "application/octet-stream";

            this.Response.Buffer = true;

            // Clearing drops buffered page markup, so only the file bytes reach the client.
            this.Response.Clear();

            this.Response.ClearContent();

            this.Response.ClearHeaders();



            this.Response.ContentType = ct;

            this.Response.AddHeader("content-disposition", "inline; filename=Application_" + Convert.ToString(tableforAttachments.Tables[0].Rows[SelectedIndex]["filename"]) + ".pdf");

            this.Response.BinaryWrite(file);

            this.Response.Flush();

            // Ends the response so no page HTML follows the bytes.
            this.Response.End();

        }
    }
}
