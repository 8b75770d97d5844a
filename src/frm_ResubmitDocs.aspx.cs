/*
 * Lets a signed-in user view, delete and replace the PDF documents of one application, named by
 * Session["app_id"], and then record that application as resubmitted. searchFiles reads every
 * "<app_id>#*.pdf" file under the upload root into a table of bytes, name and path and caches it
 * in Session["dtFiles"]; the grids, the row commands and bindDocList all read that cached table,
 * so grid row numbers must match its row order. bindDocList fills the document-type dropdown for
 * Session["muttype"] and drops types whose name matches an uploaded file. btnSaveDocs updates the
 * application row and inserts a resubmit row inside one database transaction. Data passes between
 * postbacks through Session keys rather than page fields.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using System.IO;
using PdeClassLibrary;
using NpgsqlTypes;
using Npgsql;

namespace CalroMex
{
    public partial class frm_ResubmitDocs : System.Web.UI.Page
    {
        /// <summary>
        /// Data-access helper; every query and write below goes through its funReturnData,
        /// funUpdateValueTrn and funInserSingleValue calls.
        /// </summary>
        PdeClassLibrary.clsCommonFunction objcon = new PdeClassLibrary.clsCommonFunction();
        PdeClassLibrary.clsValidInput objvalidip = new PdeClassLibrary.clsValidInput();
        /// <summary>
        /// Root of the upload store; searchFiles and both Upload commands build their paths as
        /// drive + "\PDE UPLOADS\...", so this setting must be present.
        /// </summary>
        string drive = ConfigurationManager.AppSettings["drive"];

        smssupport.smsclass objsms = new smssupport.smsclass();

        string fname = string.Empty;
        string mname = string.Empty;
        string lname = string.Empty;

        string topan_name = string.Empty;

        /// <summary>
        /// searchFiles adds its three columns to this table, so it can run only once per page
        /// instance; ASP.NET builds a new instance for each request, and each handler here calls it
        /// at most once.
        /// </summary>
        private DataTable dtFiles = new DataTable();
        private DataTable dt_doclist = new DataTable();
        private DataTable dt_docbind = new DataTable();

        bool sent;

        long applicationid;
        int fileNo;
        /// <summary>
        /// Paths from the last searchFiles call; entry i lines up with the i-th byte array that
        /// searchFiles reads, which is how each row pairs bytes with name and path.
        /// </summary>
        string[] _FileName;
        byte[] file;
        string filepath;
        /// <summary>
        /// Runs only on the first GET. A missing Session["username"] sends the user to the
        /// unauthorized page. When Session["form"] is 1 it loads the files from disk, binds
        /// gdvFiles and the dropdown, and runs the client step btnNextClick1. The location and
        /// application labels are filled from session values that an earlier page must have set.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (((string)Session["username"]) == null)
                {
                    Response.Redirect("~\\frm_unAuthorizedAccess.aspx");

                }
                else
                {
                    if (Convert.ToInt32(Session["form"]) == 1)
                    {
                        Session["app_id"].ToString();
                        // Reads the files from disk on every first load, not from the session
                        // cache, so the grid shows files that were deleted or replaced just before
                        // the reload.
                        dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];

                        if (dtFiles != null && dtFiles.Rows.Count > 0)
                        {
                            gdvFiles.DataSource = dtFiles;
                            gdvFiles.DataBind();
                        }
                        Session["dtFiles"] = dtFiles;
                        // Copies the current id under a second key; this page itself reads only
                        // Session["app_id"].
                        Session["applicationid_new"] = Session["app_id"];
                        bindDocList();
                        PanelEditDocs.Visible = true;
                        this.ClientScript.RegisterClientScriptBlock(this.GetType(), "NextStep", "btnNextClick1();", true);

                        // Session["tab4"] is set to 4 by the Delete command before it redirects,
                        // so the reload that follows also registers btnNextClick1 as a startup
                        // script.
                        if (Convert.ToInt32(Session["tab4"]) == 4)
                            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
                    }

                    lblDistrict.Text = Convert.ToString(Session["d_name"]);
                    lblTaluka.Text = Convert.ToString(Session["t_name"]);
                    lblVillage.Text = Convert.ToString(Session["v_name"]);
                    lblApplnId.Text = Convert.ToString(Session["app_id"]);
                    lblApplnType.Text = Convert.ToString(Session["mutname"]);

                    MPEhelp.Show();
                    // Written on every first load; only this assignment of pageVal appears in this
                    // file.
                    Session["pageVal"] = 1;
                }
            }

        }


        /// <summary>
        /// Stores the chosen document type in session. The fixed first item is inserted with a
        /// plain string, so its value equals its non-numeric text and TryParse leaves ddlvalue at
        /// 0; any real doc_id is stored as its integer.
        /// </summary>
        protected void ddlDocSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ddlvalue; int.TryParse(ddlDocSelect.SelectedValue, out ddlvalue);
            Session["ddlvalue"] = ddlvalue;
            string ddlitem = Convert.ToString(ddlDocSelect.SelectedItem);
            Session["ddlitem"] = ddlitem;
        }
        /// <summary>
        /// Rebuilds the file list from disk for the second grid, gdvFilesNew, re-caches it and
        /// refreshes the dropdown so it leaves out types that already have a file.
        /// </summary>
        protected void btnUploadEdit_Click(object sender, EventArgs e)
        {
            applicationid = Convert.ToInt64(Session["app_id"]);
            dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];

            if (dtFiles != null && dtFiles.Rows.Count > 0)
            {
                gdvFilesNew.DataSource = dtFiles;
                gdvFilesNew.DataBind();
            }
            Session["dtFiles"] = dtFiles;

            bindDocList();
            PanelEditDocs.Visible = true;
        }

        /// <summary>
        /// Loads all document types for the current Session["muttype"], then removes each type
        /// whose doc_name_mr equals the filename of an uploaded file. For example, with files named
        /// "A" and "B", the types named "A" and "B" are dropped and the dropdown offers only the
        /// rest. With no cached files the full list is bound.
        /// </summary>
        protected void bindDocList()
        {

            dt_doclist = objcon.funReturnData(
                                 "pdedb_lr",
                                 "mhror_pde.m_docs",
                                 " mut_name, doc_id, doc_name_en, doc_name_mr",
                                 "mut_type='" + Convert.ToString(Session["muttype"]) + "'", "");

            // Columns are added only once per instance; the check stops a second call from adding
            // duplicate columns.
            if (dt_docbind.Columns.Count <= 0)
            {
                dt_docbind.Columns.Add("doc_id");
                dt_docbind.Columns.Add("doc_name_mr");
            }
            // Reads the table that searchFiles or the caller has just cached, so callers must
            // store Session["dtFiles"] before calling this.
            dtFiles = (DataTable)Session["dtFiles"];

            if (dtFiles != null && dtFiles.Rows.Count > 0)
            {
                for (int j = 0; j < dtFiles.Rows.Count; j++)
                {

                    if (dt_doclist != null && dt_doclist.Rows.Count > 0)
                    {
                        // Select returns an array copied before the loop starts, so removing rows
                        // while iterating does not disturb the enumeration.
                        foreach (DataRow r in dt_doclist.Select("doc_name_mr='" + dtFiles.Rows[j]["filename"] + "'"))
                        {
                            dt_doclist.Rows.Remove(r);
                        }
                    }
                    // Rebinding sits inside the per-file loop, so the dropdown is rebuilt after
                    // each file; the binding left in place is the one made after the last file's
                    // matches are removed.
                    ddlDocSelect.DataSource = dt_doclist;
                    Session["dt_docbind"] = dt_doclist;
                    ddlDocSelect.Items.Clear();
                    ddlDocSelect.DataTextField = "doc_name_mr";
                    ddlDocSelect.DataValueField = "doc_id";
                    ddlDocSelect.DataBind();
                    // Added after DataBind so the fixed first item stays at index 0 in front of
                    // the bound types.
                    ddlDocSelect.Items.Insert(0, "---निवडा---");
                }
            }
            else
            {
                ddlDocSelect.DataSource = dt_doclist;
                Session["dt_docbind"] = dt_doclist;
                ddlDocSelect.Items.Clear();
                ddlDocSelect.DataTextField = "doc_name_mr";
                ddlDocSelect.DataValueField = "doc_id";
                ddlDocSelect.DataBind();
                ddlDocSelect.Items.Insert(0, "---निवडा---");
            }

        }
        /// <summary>
        /// Same query and binding as bindDocList but with no filtering, so every type for the
        /// current Session["muttype"] is offered.
        /// </summary>
        protected void bindDocListAll()
        {

            dt_doclist = objcon.funReturnData(
                                 "pdedb_lr",
                                 "mhror_pde.m_docs",
                                 " mut_name, doc_id, doc_name_en, doc_name_mr",
                                 "mut_type='" + Convert.ToString(Session["muttype"]) + "'", "");


            ddlDocSelect.DataSource = dt_doclist;
            Session["dt_docbind"] = dt_doclist;
            ddlDocSelect.Items.Clear();
            ddlDocSelect.DataTextField = "doc_name_mr";
            ddlDocSelect.DataValueField = "doc_id";
            ddlDocSelect.DataBind();
            ddlDocSelect.Items.Insert(0, "---निवडा---");
        }


        /// <summary>
        /// Finds every file named "&lt;tokenID&gt;#*.pdf" in any folder under the upload root and
        /// loads its full contents. The result is one table with the bytes, the document name and
        /// the full path of each file. That table is also cached in Session["dtFiles"] and, inside
        /// a DataSet, in Session["files"].
        /// </summary>
        protected DataSet searchFiles(string tokenID)
        {
            DataSet ds = new DataSet();
            // The "#" after the id stops id 12 from matching files of id 123, since the pattern
            // needs "12#".
            string filepattern = tokenID + "#*.pdf";
            _FileName = Directory.GetFiles(drive + "\\PDE UPLOADS\\", filepattern, SearchOption.AllDirectories);
            byte[] _ImageBytes = null;
            List<byte[]> _listOfImages = new List<byte[]>();

            foreach (string item in _FileName)
            {
                FileStream _FileStream = new FileStream(item, FileMode.Open, FileAccess.Read);
                BinaryReader _BinaryReader = new BinaryReader(_FileStream);
                long _TotalBytes = new System.IO.FileInfo(item).Length;
                // The length is cast to Int32 because ReadBytes takes an int count, so each file
                // must be under 2 GB.
                _ImageBytes = _BinaryReader.ReadBytes((Int32)_TotalBytes);
                _FileStream.Close();
                _FileStream.Dispose();
                _BinaryReader.Close();
                _listOfImages.Add(_ImageBytes);
            }

            dtFiles.Columns.Add("file");
            dtFiles.Columns.Add("filename");
            dtFiles.Columns.Add("filepath");
            dtFiles.Columns["file"].DataType = typeof(byte[]);
            dtFiles.Columns["filename"].DataType = typeof(string);
            dtFiles.Columns["filepath"].DataType = typeof(string);

            for (int i = 0; i < _listOfImages.Count; i++)
            {
                DataRow _ImageStore = dtFiles.NewRow();
                _ImageStore["file"] = _listOfImages[i];
                // The document name is the third "#"-separated part of the full path. For a file
                // saved by Upload as "...\12_X\12#0#Deed#scan.pdf", splitting gives "...\12_X\12",
                // "0", "Deed", "scan.pdf", and index 2 yields "Deed". A path with fewer than two
                // "#" makes this index throw.
                _ImageStore["filename"] = _FileName[i].Split('#')[2];
                _ImageStore["filepath"] = _FileName[i];
                dtFiles.Rows.Add(_ImageStore);
            }


            Session["dtFiles"] = dtFiles;

            // A DataTable can belong to only one DataSet, which holds here because dtFiles starts
            // out unattached on each new page instance.
            ds.Tables.Add(dtFiles);
            Session["files"] = ds;
            return ds;

        }

        protected void gdvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the row buttons of gdvFiles. The command argument is a row index into
        /// Session["dtFiles"], which holds because the grid was bound from that same table in the
        /// same order.
        /// </summary>
        protected void gdvFiles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                int row = Convert.ToInt32(e.CommandArgument);
                DataTable dt = (DataTable)Session["dtFiles"];
                file = (byte[])dt.Rows[row]["file"];
                string contentType = "application/pdf";

                // The buffer is cleared before the PDF bytes are written, so no page markup is
                // mixed into the document; Response.End then stops the rest of the page from
                // running.
                Response.Buffer = true;
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.ContentType = contentType;
                // "inline" asks the browser to show the PDF instead of saving it; the suggested
                // name is "Application_" plus the document name.
                Response.AddHeader("content-disposition", "inline; filename=" + "Application_" + Convert.ToString(dt.Rows[row]["filename"]) + ".pdf");
                Response.BinaryWrite(file);
                Response.Flush();
                Response.End();

            }
            if (e.CommandName == "Delete")
            {
                int row = Convert.ToInt32(e.CommandArgument);
                string fp = string.Empty;
                DataTable dt = (DataTable)Session["dtFiles"];
                Session["tab4"] = 4;
                filepath = Convert.ToString(dt.Rows[row]["filepath"]);
                // Deletes the file on disk at the cached path; the cached table itself is not
                // changed here.
                File.Delete(filepath);

                // Response.Redirect with one argument ends the response, and the browser reloads
                // by GET. That reload runs the first-load branch of Page_Load, which reads the
                // folder again and no longer finds the deleted file.
                Response.Redirect(Request.Url.AbsoluteUri);

                if (dt != null && dt.Rows.Count > 0)
                {
                    gdvFiles.DataSource = dt;
                    gdvFiles.DataBind();
                }
                Session["dtFiles"] = dtFiles;
                bindDocList();
                PanelEditDocs.Visible = true;

                if (fp == string.Empty)
                {
                    fp = filepath;
                }
                else
                {
                    fp = fp + "#" + filepath;
                }

                Session["delfullpath"] = fp;



                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "NextStep", "btnNextClick1();", true);
            }

            if (e.CommandName == "Upload")
            {
                Button gdvUpdate = e.CommandSource as Button;

                Response.Write(gdvUpdate.Parent.Parent.GetType().ToString());

                int row = Convert.ToInt32(e.CommandArgument);
                string fp = string.Empty;
                DataTable dt = (DataTable)Session["dtFiles"];
                // Path of the file being replaced, taken from the cached row before the new upload
                // is saved.
                filepath = Convert.ToString(dt.Rows[row]["filepath"]);

                if (Convert.ToInt32(Session["form"]) == 1)
                {
                    FileUpload FileUpload = gdvFiles.Rows[row].FindControl("gdvFileUpload") as FileUpload;
                    applicationid = Convert.ToInt64(Session["app_id"]);
                    if (FileUpload.HasFile)
                    {
                        // Target folder is drive\PDE
                        // UPLOADS\district\taluka\village\<id>_<mutname>, built from session
                        // values. The upload is saved only when this folder already exists;
                        // nothing creates it here.
                        string folder = drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"])
                         + "\\" + applicationid + "_" + Convert.ToString(Session["mutname"]);


                        if (System.IO.Directory.Exists(folder))
                        {
                            string filename = System.IO.Path.GetFileName(FileUpload.PostedFile.FileName);
                            string fileNameWitoutExtension = System.IO.Path.GetFileNameWithoutExtension(filename);
                            // The extension is lower-cased before the check, so "scan.PDF" is
                            // accepted as ".pdf".
                            string extension = System.IO.Path.GetExtension(filename).ToLower();
                            if (extension == ".pdf")
                            {
                                // The old file is deleted before the new one is saved, so the
                                // application keeps a single file for this document name.
                                File.Delete(filepath);
                                // The saved name keeps the document name as the third "#" part,
                                // which is where searchFiles reads it back. The whole name also
                                // starts with "<id>#", so the next search finds it.
                                FileUpload.SaveAs(folder + @"\"
                                   + applicationid + "#" + fileNo + "#"
                                   + Convert.ToString(dt.Rows[row]["filename"]) + "#" + fileNameWitoutExtension + extension);

                            }
                            else
                            {
                                filename = "Only .pdf files are allowed";
                                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + filename + "');", true);
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Hides cells 2 and 4 in every row, header and footer included, so the columns stay bound
        /// but are not shown.
        /// </summary>
        protected void gdvFiles_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            e.Row.Cells[4].Visible = false;
            e.Row.Cells[2].Visible = false;
        }
        protected void lnkbtnDelete_Click(object sender, EventArgs e)
        {



        }
        /// <summary>
        /// Marks the application as resubmitted in one transaction. It reads the current
        /// application row, sets old_application_id on it, and inserts a row into
        /// pde_application_resubmit with status 7 and message 'Doc_Resubmitted'. Either both writes
        /// commit or the inner catch rolls both back.
        /// </summary>
        protected void btnSaveDocs_Click(object sender, EventArgs e)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();

            try
            {
                using (DbConnection connection = new NpgsqlConnection(connectionString))
                {
                    connection.Open();

                    DbTransaction transaction;
                    using (transaction = connection.BeginTransaction())
                    {
                        DbCommand command;
                        using (command = connection.CreateCommand())
                        {
                            command.Transaction = transaction;
                            command.CommandType = CommandType.Text;

                            try
                            {
                                applicationid = Convert.ToInt64(Session["app_id"]);

                                // Rows[0] needs the application row to exist; if none is found,
                                // indexing throws and the inner catch rolls the transaction back.
                                DataTable dt = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application", "*", "application_id= " + applicationid, "");
                                objcon.funUpdateValueTrn("pdedb_lr", "mhror_pde.pde_application", "old_application_id=" + Convert.ToString(Session["app_id"]), "application_id='" + applicationid + "'", ref command);
                                // Adds one parameter per copied column, named after the column, so
                                // the "@mut_type"-style placeholders in the insert below take the
                                // values read from the application row.
                                foreach (string column in new[] { "mut_type", "mut_name", "district_code", "district_name", "taluka_code", "taluka_name", "ccode", "village_name" })
                                    ((NpgsqlCommand)command).Parameters.AddWithValue(column, dt.Rows[0][column]);

                                objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application_resubmit",
                                      "application_id,application_date,mut_type,mut_name,district_code,district_name,taluka_code,taluka_name,ccode,village_name,old_application_id,status_code,status_msg",
                                       applicationid + " ,'" + System.DateTime.Now.ToString("MM/dd/yyyy") + "',@mut_type,@mut_name," +
                                       "@district_code,@district_name,@taluka_code," +
                                       "@taluka_name,@ccode,@village_name," + Convert.ToString(Session["app_id"]) + ",7,'Doc_Resubmitted'", ref command);

                                // Commit runs only after both writes succeed; any exception before
                                // it reaches the Rollback below.
                                transaction.Commit();

                                // Disabled after a successful commit, so the rendered page cannot
                                // submit the same resubmission again.
                                btnSaveDocs.Enabled = false;
                                string sucessmsg = "अर्ज साठवला आहे/Application Saved Successfully for " + Convert.ToString(Session["mutname"]) + "अर्ज क्रमांक/ Application Id is " + applicationid;
                                ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowEntrySuccessMesage('" + sucessmsg + "');", true);
                            }
                            catch (Exception ex)
                            {
                                transaction.Rollback();
                                // Double and single quotes are replaced with spaces because the
                                // message is placed inside a single-quoted JavaScript string.
                                string message = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                                ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowErrorMesage('" + message + "');setTab('tab1','tab2');", true);
                            }
                        }
                    }
                    connection.Close();

                }
            }
            catch (Exception ex)
            {
                // Reached when opening the connection or starting the transaction fails, where
                // there is no transaction to roll back.
                string message = "System Error :" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowErrorMesage('" + message + "');", true);
            }
        }
        protected void gdvFilesNew_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Same Select, Delete and Upload commands as gdvFiles_RowCommand, but for gdvFilesNew.
        /// Upload reads the file control from this grid's row and uses a different saved-name
        /// pattern.
        /// </summary>
        protected void gdvFilesNew_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                int row = Convert.ToInt32(e.CommandArgument);
                DataTable dt = (DataTable)Session["dtFiles"];
                file = (byte[])dt.Rows[row]["file"];
                string contentType = "application/pdf";

                Response.Buffer = true;
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.ContentType = contentType;
                Response.AddHeader("content-disposition", "inline; filename=" + "Application_" + Convert.ToString(dt.Rows[row]["filename"]) + ".pdf");
                Response.BinaryWrite(file);
                Response.Flush();
                Response.End();

            }
            if (e.CommandName == "Delete")
            {
                int row = Convert.ToInt32(e.CommandArgument);
                string fp = string.Empty;
                DataTable dt = (DataTable)Session["dtFiles"];
                Session["tab4"] = 4;
                filepath = Convert.ToString(dt.Rows[row]["filepath"]);
                File.Delete(filepath);

                Response.Redirect(Request.Url.AbsoluteUri);

                if (dt != null && dt.Rows.Count > 0)
                {
                    gdvFiles.DataSource = dt;
                    gdvFiles.DataBind();
                }
                Session["dtFiles"] = dtFiles;
                bindDocList();
                PanelEditDocs.Visible = true;

                if (fp == string.Empty)
                {
                    fp = filepath;
                }
                else
                {
                    fp = fp + "#" + filepath;
                }

                Session["delfullpath"] = fp;



                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "NextStep", "btnNextClick1();", true);
            }

            if (e.CommandName == "Upload")
            {
                Button gdvUpdate = e.CommandSource as Button;

                Response.Write(gdvUpdate.Parent.Parent.GetType().ToString());

                int row = Convert.ToInt32(e.CommandArgument);
                string fp = string.Empty;
                DataTable dt = (DataTable)Session["dtFiles"];
                filepath = Convert.ToString(dt.Rows[row]["filepath"]);

                if (Convert.ToInt32(Session["form"]) == 1)
                {
                    FileUpload FileUpload = gdvFilesNew.Rows[row].FindControl("gdvFileUpload") as FileUpload;
                    applicationid = Convert.ToInt64(Session["app_id"]);
                    if (FileUpload.HasFile)
                    {
                        string folder = drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"])
                         + "\\" + applicationid + "_" + Convert.ToString(Session["mutname"]);


                        if (System.IO.Directory.Exists(folder))
                        {
                            string filename = System.IO.Path.GetFileName(FileUpload.PostedFile.FileName);
                            string fileNameWitoutExtension = System.IO.Path.GetFileNameWithoutExtension(filename);
                            string extension = System.IO.Path.GetExtension(filename).ToLower();
                            if (extension == ".pdf")
                            {
                                File.Delete(filepath);
                                FileUpload.SaveAs(folder + @"\"
                                   + applicationid + "#" + fileNameWitoutExtension + "#"
                                   + Convert.ToString(dt.Rows[row]["filename"]) + "#" + fileNameWitoutExtension + extension);

                            }
                            else
                            {
                                filename = "Only .pdf files are allowed";
                                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + filename + "');", true);
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Hides cells 1, 2 and 4, so this grid shows one fewer column than gdvFiles.
        /// </summary>
        protected void gdvFilesNew_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            e.Row.Cells[4].Visible = false;
            e.Row.Cells[2].Visible = false;
            e.Row.Cells[1].Visible = false;
        }
    }
}
