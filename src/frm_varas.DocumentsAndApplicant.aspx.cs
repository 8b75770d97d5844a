/*
 * Part of the applicant-and-documents page: it lists an application's PDF files from disk, lets
 * the user view, delete or replace them, handles asynchronous uploads, and saves the applicant's
 * details as a draft in PostgreSQL. Files live under drive\PDE UPLOADS in folders named from
 * district, taluka, village, application id and mutation name held in Session, and each file is
 * named id#original-name#document-name so it can be found again by id. searchFiles and
 * btnUploadEdit_Click load those files into a DataTable kept in Session["dtFiles"], which gdvFiles
 * binds to. The row commands then index that same table by grid row, so it must be filled before
 * they run. The application id is shared through Session["app_id"], Session["applicationid"] and
 * ViewState, depending on Session["form"].
 */
using AjaxControlToolkit;
using PdeClassLibrary;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Npgsql;

namespace CalroMex
{
    public partial class frm_varas : System.Web.UI.Page
    {
        /// <summary>
        /// Handles the grid's Select, Delete and Upload buttons. CommandArgument carries the grid
        /// row index, which must match the row order in Session["dtFiles"].
        /// </summary>
        protected void gdvFiles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {

                // The bytes come from the session table filled by searchFiles, not from disk, so a
                // file changed on disk since the last load is served as it was.
                int rowIndex = Convert.ToInt32(e.CommandArgument);

                DataTable images = (DataTable)Session["dtFiles"];


                file = (byte[])images.Rows[rowIndex]["file"];

                string contentType = "application/pdf";
                // Buffering and clearing everything first means only the PDF bytes and these
                // headers reach the browser; "inline" asks the browser to display the file rather
                // than download it.
                Response.Buffer = true;
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.ContentType = contentType;
                Response.AddHeader("content-disposition", "inline; filename=" + "Application_" + Convert.ToString(images.Rows[rowIndex]["filename"]) + ".pdf");
                Response.BinaryWrite(file);
                Response.Flush();
                // Response.End stops page processing here, so the Delete and Upload checks below
                // never run for a Select command.
                Response.End();

            }

            if (e.CommandName == "Delete")
            {
                int rowIndex = Convert.ToInt32(e.CommandArgument);

                string delfullpath = string.Empty;


                DataTable images = (DataTable)Session["dtFiles"];

                // Session values have to be written before Response.Redirect, which by default
                // ends the current response; the redirect reloads the same URL so the page is
                // rebuilt.
                Session["tab4"] = 4;

                filepath = Convert.ToString(images.Rows[rowIndex]["filepath"]);

                // This removes the file from disk only; the session table still holds the row
                // until searchFiles runs again.
                File.Delete(filepath);
                Response.Redirect(Request.Url.AbsoluteUri);

                if (delfullpath == string.Empty)
                {
                    delfullpath = filepath;
                }
                else
                {
                    delfullpath = delfullpath + '#' + filepath;
                }

                Session["delfullpath"] = delfullpath;
            }


            if (e.CommandName == "Upload")
            {
                Button bt = e.CommandSource as Button;
                Response.Write(bt.Parent.Parent.GetType().ToString());
                int rowIndex = Convert.ToInt32(e.CommandArgument);


                DataTable images = (DataTable)Session["dtFiles"];


                filepath = Convert.ToString(images.Rows[rowIndex]["filepath"]);

                // Replacing a file is only handled when Session["form"] is 1; otherwise the
                // command does nothing further.
                if (Convert.ToInt32(Session["form"]) == 1)
                {

                    FileUpload fu = gdvFiles.Rows[rowIndex].FindControl("gdvFileUpload") as FileUpload;
                    applicationid = Convert.ToInt64(Session["app_id"]);
                    if (fu.HasFile)
                    {

                        // The folder is rebuilt from session values the same way the upload
                        // folders are named; if it does not exist, nothing is deleted or saved and
                        // no message is shown.
                        string folderpath = drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + Convert.ToString(Session["mutname"]);
                        if (Directory.Exists(folderpath))
                        {
                            string filename = Path.GetFileName(fu.PostedFile.FileName);
                            string filenamewe = System.IO.Path.GetFileNameWithoutExtension(filename);

                            string ext = Path.GetExtension(filename);
                            // Lower-casing makes the check accept ".PDF" as well as ".pdf".
                            ext = ext.ToLower();

                            if ((ext == ".pdf"))
                            {
                                FileUpload FileUpload1 = fu;
                                // The old file is deleted before the new one is saved. The new
                                // name keeps the id#original#document pattern, so searchFiles
                                // still finds it by application id.
                                File.Delete(filepath);
                                FileUpload1.SaveAs(folderpath + "\\" + applicationid + "#" + filenamewe + "#" + Convert.ToString(images.Rows[rowIndex]["filename"]) + ext);
                            }
                            else
                            {
                                string msg = "Only .pdf files are allowed";

                                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);

                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Runs for every row, header included, so columns 2 and 4 stay hidden throughout the grid.
        /// </summary>
        protected void gdvFiles_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            e.Row.Cells[4].Visible = false;
            e.Row.Cells[2].Visible = false;
        }

        protected void chkBoxSelect_CheckedChanged3(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Switches from the upload panel to the edit panel after loading the current application's
        /// files. The grid is only rebound when at least one file is found, but the table is stored
        /// in Session either way.
        /// </summary>
        protected void btnUploadEdit_Click(object sender, EventArgs e)
        {
            dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];
            if (dtFiles != null && dtFiles.Rows.Count > 0)
            {
                gdvFiles.DataSource = dtFiles;
                gdvFiles.DataBind();
            }
            Session["dtFiles"] = dtFiles;
            bindDocList();
            PanelUploadDocs.Visible = false;
            PanelEditDocs.Visible = true;
        }

        /// <summary>
        /// Collects every PDF whose name starts with tokenID followed by '#', anywhere under
        /// drive\PDE UPLOADS, and returns it as a single-table DataSet. Each row holds the file's
        /// bytes, a display name and its full path. The table is also stored in Session["dtFiles"].
        /// </summary>
        protected DataSet searchFiles(string tokenID)
        {
            DataSet ds = new DataSet();
            // The wildcard applies to the file name only, so a token of 12 matches
            // "12#scan#doc.pdf" but not "112#scan#doc.pdf".
            string pattern = tokenID + "#*.pdf";

            string filepath = drive + "\\PDE UPLOADS\\";
            _FileName = Directory.GetFiles(filepath, pattern, SearchOption.AllDirectories);

            byte[] buffer = null;

            List<byte[]> torf = new List<byte[]>();


            foreach (string doc in _FileName)
            {
                FileStream fs = new FileStream(doc, FileMode.Open, FileAccess.Read);
                BinaryReader reader = new BinaryReader(fs);
                long filelength = new FileInfo(doc).Length;
                // Each whole file is read into memory; the length is cast to int, so this expects
                // files below about 2 GB.
                buffer = reader.ReadBytes((int)filelength);


                fs.Close();
                fs.Dispose();
                reader.Close();
                torf.Add(buffer);
            }
            // The columns are added to the dtFiles field itself and typed after creation, so the
            // byte column can hold raw file content.
            dtFiles.Columns.Add("file");
            dtFiles.Columns.Add("filename");
            dtFiles.Columns.Add("filepath");
            dtFiles.Columns["file"].DataType = typeof(System.Byte[]);
            dtFiles.Columns["filename"].DataType = typeof(System.String);
            dtFiles.Columns["filepath"].DataType = typeof(System.String);

            // torf was filled in the same order as _FileName, so index i pairs each byte array
            // with its own path.
            for (int i = 0; i < torf.Count; i++)
            {
                DataRow row = dtFiles.NewRow();
                row["file"] = torf[i];
                // The full path is split on '#', and segment 2 is whatever follows the second '#'.
                // For example, "...\123_X\123#scan#7-12.pdf" gives "7-12.pdf". A matching name
                // with only one '#' makes this index throw.
                row["filename"] = _FileName[i].Split('#')[2];
                row["filepath"] = _FileName[i];
                dtFiles.Rows.Add(row);
            }
            Session["dtFiles"] = dtFiles;
            ds.Tables.Add(dtFiles);
            return ds;
        }
        protected void ddlDocSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TryParse leaves 0 when the value is not numeric, so Session["ddlvalue"] always holds
            // an int.
            int SelectedValue; int.TryParse(ddlDocSelect.SelectedValue, out SelectedValue);
            Session["ddlvalue"] = SelectedValue;

            string ddlitem = Convert.ToString(ddlDocSelect.SelectedItem);
            Session["ddlitem"] = ddlitem;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {

        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            bindDocList();
        }

        /// <summary>
        /// Resolves the application id for the upload. An id already cached in
        /// Session["applicationid"] takes precedence; otherwise objcon.funReturnApplnId() supplies
        /// one, and it is cached so later uploads in the session share the same id.
        /// </summary>
        protected void FileUploadComplete(object sender, AsyncFileUploadEventArgs e)
        {
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            if (Session["applicationid"] != null)
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            else
            {
                applicationid = objcon.funReturnApplnId();
                Session["applicationid"] = applicationid;
            }
        }
        /// <summary>
        /// Same id resolution as FileUploadComplete, then handles AsyncFileUpload3. Its name goes
        /// into Session["filename1"], and StatusLabel2 and lblDoc2 are passed on to FilebtnClick.
        /// </summary>
        protected void FileUploadComplete1(object sender, AsyncFileUploadEventArgs e)
        {
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            if (Session["applicationid"] != null)
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            else
            {
                applicationid = objcon.funReturnApplnId();
                Session["applicationid"] = applicationid;
            }

            if (AsyncFileUpload3.HasFile)
            {
                string filename = Path.GetFileName(AsyncFileUpload3.PostedFile.FileName);

                Session["filename1"] = filename;
            }
            else
            {
                Session["filename1"] = "File not uploaded";
            }
            if (AsyncFileUpload3.HasFile)
            {
                FilebtnClick(AsyncFileUpload3, StatusLabel2, lblDoc2);
                ClearContents(sender as Control);
                // Hiding the control after a successful upload prevents a second upload for this
                // slot during the same view.
                AsyncFileUpload3.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern as FileUploadComplete1, for AsyncFileUpload1 with Session["fileName2"],
        /// StatusLabel3 and lblDoc3.
        /// </summary>
        protected void FileUploadComplete2(object sender, AsyncFileUploadEventArgs e)
        {
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            if (Session["applicationid"] != null)
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            else
            {
                applicationid = objcon.funReturnApplnId();
                Session["applicationid"] = applicationid;
            }

            if (AsyncFileUpload1.HasFile)
            {
                string filename = Path.GetFileName(AsyncFileUpload1.PostedFile.FileName);

                Session["fileName2"] = filename;
            }
            else
            {
                Session["fileName2"] = "File not uploaded";
            }

            if (AsyncFileUpload1.HasFile)
            {
                FilebtnClick(AsyncFileUpload1, StatusLabel3, lblDoc3);
                ClearContents(sender as Control);
                AsyncFileUpload1.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern again, for AsyncFileUpload4 with Session["fileName3"], StatusLabel4 and
        /// lblDoc4.
        /// </summary>
        protected void FileUploadComplete3(object sender, AsyncFileUploadEventArgs e)
        {
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            if (Session["applicationid"] != null)
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            else
            {
                applicationid = objcon.funReturnApplnId();
                Session["applicationid"] = applicationid;
            }

            if (AsyncFileUpload4.HasFile)
            {
                string filename = Path.GetFileName(AsyncFileUpload4.PostedFile.FileName);

                Session["fileName3"] = filename;
            }
            else
            {
                Session["fileName3"] = "File not uploaded";
            }
            if (AsyncFileUpload4.HasFile)
            {
                FilebtnClick(AsyncFileUpload4, StatusLabel4, lblDoc4);
                ClearContents(sender as Control);
                AsyncFileUpload4.Visible = false;
            }
        }
        /// <summary>
        /// Removes the first session entry whose key contains the control's ClientID, and at most
        /// one entry. The loop stops right after removing it, so the key list is not walked again
        /// once it has changed. control must not be null.
        /// </summary>
        protected void ClearContents(Control control)
        {
            for (int i = 0; i < Session.Keys.Count; i++)
            {


                if (Session.Keys[i].Contains(control.ClientID))
                {
                    Session.Remove(Session.Keys[i]);
                    break;
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal; for
        /// example "it's" becomes "it''s". A null value is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Saves the applicant's details as a draft. When Session["form"] is 1 the id comes from
        /// Session["app_id"]. Otherwise it is kept in ViewState, so repeated clicks on the same
        /// page reuse one id instead of allocating a new one each time.
        /// </summary>
        protected void btnNext1_Click(object sender, EventArgs e)
        {

            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = ViewState["applicationid"] == null ? objcon.funReturnApplnId() : (long)ViewState["applicationid"];
                ViewState["applicationid"] = applicationid;
                Session["applicationid"] = applicationid;
            }
            string connetionString = null;

            // Use Connection String Name instead of actual connection string so any change can be made in web.config
            connetionString = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();

            try
            {
                using (DbConnection connection = new NpgsqlConnection(connetionString))
                {
                    connection.Open();
                    // The deletes and the insert share one transaction through cmd, so a failure
                    // part-way leaves the earlier draft rows untouched.
                    using (var transaction = connection.BeginTransaction())
                    {
                        using (var command = connection.CreateCommand())
                        {
                            command.Transaction = transaction;
                            command.CommandType = CommandType.Text;
                            var cmd = command;


                            try
                            {

                                // Existing draft and draft-status rows for this id are removed
                                // first, which lets the draft be saved any number of times without
                                // duplicate rows.
                                objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_draft", "application_id= " + applicationid + "", ref cmd);
                                objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_status_draft", "application_id= " + applicationid + "", ref cmd);

                                /* Query= insert data after clear old data*/

                                objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name", " '" + SqlText(Convert.ToString(Session["username"])) + "', " + applicationid + " , '" + SqlText(txtApplicantFName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLName.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantFNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLNameEn.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanNameEn.Text.ToString().Trim()) + "','" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "','" + DateTime.Now.ToString("MM/dd/yyyy") + "', " + Session["muttype"] + ", '" + SqlText(Convert.ToString(Session["mutname"])) + "','" + SqlText(Convert.ToString(Session["d_code"])) + "','" + SqlText(Convert.ToString(Session["d_name"])) + "','" + SqlText(Convert.ToString(Session["t_code"])) + "','" + SqlText(Convert.ToString(Session["t_name"])) + "','" + SqlText(Convert.ToString(Session["v_code"])) + "','" + SqlText(Convert.ToString(Session["v_name"])) + "'", ref cmd);


                                string msg = "आपला अर्ज मसुदा म्हणून जतन केला आहे./Application Saved As Draft.अर्ज क्रमांक/Application Id is " + applicationid;
                                // The commit comes before the client scripts are registered, so
                                // the success popup and the next-step call only appear once the
                                // data is stored.
                                transaction.Commit();

                                ScriptManager.RegisterStartupScript(UpdatePanel2, UpdatePanel2.GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick();" + "setApplnID(" + applicationid + ");", true);


                            }
                            catch (Exception errorMsg)
                            {

                                transaction.Rollback();
                                // Double and single quotes in the error text are replaced with
                                // spaces so the message can sit inside the single-quoted
                                // JavaScript string below.
                                string msgError = "माहिती साठवली नाही,Error:" + Convert.ToString(errorMsg.Message.Replace('"', ' ').Replace('\'', ' '));

                                // On failure the client is sent back to tab1 and the save button
                                // is disabled.
                                ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowErrorMesage('" + msgError + "');setTab('tab1','tab2');", true);
                                btnSaveWaras.Enabled = false;
                            }
                        }
                    }
                    connection.Close();
                }
            }
            catch (Exception Errormessage)
            {
                // Catches failures outside the inner transaction block, such as opening the
                // connection or starting the transaction, and reports them the same way.
                string msg = "System Error :" + Convert.ToString(Errormessage.Message.Replace('"', ' ').Replace('\'', ' '));
                ScriptManager.RegisterStartupScript(UpdatePanel2, UpdatePanel2.GetType(), "Popup", "ShowErrorMesage('" + msg + "');", true);
            }
        }

    }
}
