/*
 * Handles the postback events of a multi-step application page. Dropdowns are filled from lookup
 * tables through objcon.funReturnData: the post office list by pincode, and the relation and
 * religion lists. A one-time password is sent by SMS and kept in Session. Uploaded PDF documents
 * are found on disk under drive\PDE UPLOADS by application id, then viewed, replaced or deleted.
 * The applicant's details are saved as a draft inside a database transaction. Handlers share state
 * through page fields (applicationid, dtFiles, filepath, file, _FileName) and Session keys: "form"
 * set to 1 switches to the existing id in "app_id", and "applicationid" caches a newly issued id.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Data.Common;
using System.Web.UI.WebControls;
using Npgsql;
using PdeClassLibrary;
using System.IO;
using System.Data.SqlClient;
using System.Net;
using System.Security.Cryptography;

namespace CalroMex
{
    public partial class frm_VarasKul : System.Web.UI.Page
    {
        protected void lnkGetOTP_Click(object sender, EventArgs e)
        {
            // Builds a six-digit code from four cryptographically random bytes. The unsigned value
            // modulo 900000 lies in 0..899999, so the code lies in 100000..999999. For example,
            // 1234567 % 900000 = 334567 gives 434567.
            int otp;
            byte[] otpBytes = new byte[4];
            using (RandomNumberGenerator otpNumber = RandomNumberGenerator.Create())
            {
                otpNumber.GetBytes(otpBytes);
            }
            otp = 100000 + (int)(BitConverter.ToUInt32(otpBytes, 0) % (1000000 - 100000));
            string templateId = "YOUR_SMS_TEMPLATE_ID";
            string otpmsg = "OTP for this transaction is  " + otp;
            // Turns off the HTTP 100-Continue handshake for outgoing web requests made through
            // ServicePointManager, before the SMS call is made.
            System.Net.ServicePointManager.Expect100Continue = false;
            // The message and template id go to smsNew together with the mobile number as typed in
            // txtApplicantMob.
            smsNew.sendSMSotp_TemplateID(txtApplicantMob.Text, otpmsg + " RALVATRO", "E", templateId);

            // The flag is set to true straight after the call returns, so the success popup shows
            // whenever no exception was thrown.
            sent = true;

            if (sent == true)
            {
                // The mobile number is passed through JavaScriptStringEncode so that quotes in it
                // cannot end the script string literal.
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowSuccessMesage('OTP sent Succussfylly to " + HttpUtility.JavaScriptStringEncode(txtApplicantMob.Text) + "');", true);
            }

            // The code is stored in Session as an int, so another postback can read it back.
            Session["OTP"] = otp;
            // After a send, the OTP link, label and box are shown. The preview and cancel buttons
            // appear and the save button is hidden. The link's caption is replaced with the resend
            // text.
            lnkGetOTP.Style.Add("display", "block");
            lblTxtOtp.Style.Add("display", "block");
            txtOTP.Style.Add("display", "block");
            btnpreview.Visible = true;
            btnSaveWarasKul.Visible = false;
            btnCancelWaras.Visible = true;
            this.lnkGetOTP.Text = "पुन्हा ओ.टी.पी.पाठवा";
            ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "btnNextClick1();", true);

        }


        /// <summary>
        /// Opens the name textboxes for a new entry, enables Save, and turns btnAdd's caption into
        /// its cancel text. The client script enables and clears the name fields in the browser.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            enableWarasNamesTextbox();
            btnSave.Enabled = true;
            btnAdd.Text = "रद्द करा";
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "javascript", "enableWnames();clearWnames();", true);
        }

        protected void ddlDistWaras_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Only re-runs the client-side btnNextClick step after the partial postback, so the page
        /// stays on the current step.
        /// </summary>
        protected void ddlTalWaras_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick();", true);
        }

        protected void chkBoxSelect_CheckedChanged(object sender, EventArgs e)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick();", true);
        }
        protected void chkBoxSelect_CheckedChanged1(object sender, EventArgs e)
        {

        }
        protected void chkBoxSelect_CheckedChanged2(object sender, EventArgs e)
        {

        }
        protected void txtApak_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Looks up every distinct village/office row for the typed pincode. The first row supplies
        /// the state and district text. Distinct office names fill ddlTalWaras. For example, three
        /// villages served by two offices yield two items plus the "0" placeholder.
        /// </summary>
        protected void txtPincode_TextChanged(object sender, EventArgs e)
        {
            string pincode = txtPincode.Text.ToString().Trim();

            DataTable dt = new DataTable();
            // Single quotes in the pincode are doubled before it is placed in the filter string.
            dt = objcon.funReturnData("pdedb_lr", "mhror_pde." + "m_pincode", "distinct " + "villagename, " + "officename, " + "pincode, " + "subdistname, " + "districtname, " + "statename", "pincode='" + pincode.Replace("'", "''") + "'", "");

            if (dt != null && dt.Rows.Count > 0)
            {
                string state = dt.Rows[0]["statename"].ToString();
                string distcode = dt.Rows[0]["districtname"].ToString();

                txtStateWaras.Text = state.ToString();
                txtDistWaras.Text = distcode.ToString();
                // ToTable(true, "officename") keeps one row per office name, because the lookup
                // may return the same office for several villages.
                ddlTalWaras.DataSource = dt.DefaultView.ToTable(true, "officename");
                ddlTalWaras.DataTextField = "officename";
                ddlTalWaras.DataValueField = "officename";
                ddlTalWaras.DataBind();
                ddlTalWaras.Items.Insert(0, new ListItem("---पोस्ट ऑफिस निवडा---", "0"));
            }

            else
            {
                // An empty or null result shows a popup message instead, and leaves the state,
                // district and office controls as they were.
                string msg = "पिनकोड उपलब्ध नाही";

                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);
            }
        }

        protected void txtDOB_TextChanged(object sender, EventArgs e)
        {

        }
        protected void LinkButton11_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Removes a row from the selected list stored in Session and rebinds gdvSelectedSurvey.
        /// When Session["form"] is 1, it first copies every dt_mutseller row whose number matches a
        /// selected row into dt_original_old_del. The copy runs over the whole list before removal,
        /// so it includes the row being deleted.
        /// </summary>
        protected void gdvSelectedKhataNo_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            DataTable dt_mutseller = new DataTable();
            DataTable dt_original_old_del = new DataTable();
            // The list is read from the key ending in "Del", and the shortened list is written
            // back under "dtSelectedNameKhataNoAll" further down.
            DataTable dtSelectedNameKhataNoAll = (DataTable)Session["dtSelectedNameKhataNoAllDel"];

            if (Convert.ToInt32(Session["form"]) == 1)
            {
                dt_mutseller = (DataTable)Session["dt_mutseller"];
                // Clone copies only the schema, so the loop below adds matching rows into an empty
                // table with the same columns.
                dt_original_old_del = dt_mutseller.Clone();
                for (int i = 0; i < dtSelectedNameKhataNoAll.Rows.Count; i++)
                {
                    // DataTable.Select filters dt_mutseller by the selected row's number, with the
                    // value placed between single quotes in the filter expression.
                    foreach (DataRow row in dt_mutseller.Select("खाता_क्रमांक='" + Convert.ToString(dtSelectedNameKhataNoAll.Rows[i]["खाता क्रमांक"]) + "'"))
                    {
                        DataRow newRow = dt_original_old_del.NewRow();
                        // The ItemArray is copied into a new row, because a DataRow cannot be
                        // added to a second table.
                        newRow.ItemArray = row.ItemArray;
                        dt_original_old_del.Rows.Add(newRow);
                    }
                }
            }
            // The count check skips RemoveAt on an empty table. A RowIndex past the end would
            // still throw.
            if (dtSelectedNameKhataNoAll.Rows.Count > 0)
            {
                dtSelectedNameKhataNoAll.Rows.RemoveAt(e.RowIndex);
            }
            // AcceptChanges commits the removal, so the stored table carries no pending-delete
            // state.
            dtSelectedNameKhataNoAll.AcceptChanges();

            Session["dtSelectedNameKhataNoAll"] = dtSelectedNameKhataNoAll;
            Session["dt_original_old_del"] = dt_original_old_del;
            gdvSelectedSurvey.DataSource = dtSelectedNameKhataNoAll;
            gdvSelectedSurvey.DataBind();
        }
        /// <summary>
        /// Fills ddlSubWarasRelation with the sub-relations whose rel_id is the selected relation.
        /// A "0" placeholder goes first, and the list and its label are made visible.
        /// </summary>
        protected void ddlWarasRelation_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();

            // Single quotes in the selected value are doubled before it is inserted into the
            // rel_id filter.
            dt = objcon.funReturnData("pdedb_lr", "mhror_pde." + "m_relation_sub", "rel_id,rel_sub_id,rel_sub_type", "rel_id='" + ddlWarasRelation.SelectedValue.Replace("'", "''") + "'", "");

            ddlSubWarasRelation.DataSource = dt;
            ddlSubWarasRelation.DataTextField = "rel_sub_type";
            ddlSubWarasRelation.DataValueField = "rel_sub_id";
            ddlSubWarasRelation.DataBind();
            ddlSubWarasRelation.Items.Insert(0, new ListItem("---नाते निवडा---", "0"));
            lblSubWarasRelation.Visible = true;
            ddlSubWarasRelation.Visible = true;
        }

        protected void ddlSubWarasRelation_SelectedIndexChanged(object sender, EventArgs e)
        {

        }



        protected void ddlTalWaras_SelectedIndexChanged1(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Shows the button and the death-date label, marker and textbox.
        /// </summary>
        protected void btnChangeMayatInfo_Click(object sender, EventArgs e)
        {
            btnWarasNames.Visible = true;
            lblDeathDate.Visible = true;
            lblStarDeathDate.Visible = true;
            txtDeathDate.Visible = true;
        }

        protected void LinkButton11_Click1(object sender, EventArgs e)
        {

        }

        protected void btnUploadNew_Click(object sender, EventArgs e)
        {
            PanelUploadDocs.Visible = true;
        }

        protected void txtYears_DataBinding(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Copies the header checkbox's state to the checkbox in every data row, then re-runs the
        /// client-side next-step script.
        /// </summary>
        protected void chkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkall = (CheckBox)gdvAvailableSurvey.HeaderRow.FindControl("chkBoxSelectAll");
            foreach (GridViewRow row in gdvAvailableSurvey.Rows)
            {
                CheckBox ckh = (CheckBox)row.FindControl("chkBoxSelect");
                // The reset to false is followed by an explicit set, so each row ends up equal to
                // the header's Checked value.
                ckh.Checked = false;
                if (chkall.Checked == true)
                {
                    ckh.Checked = true;
                }
                else
                {
                    ckh.Checked = false;
                }
            }

            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick();", true);
        }

        /// <summary>
        /// Only when the selected value is "38" does ddlWarasRelation get filled, with every
        /// relation except rel_id 1. rel_id 1 is the group whose sub-relations fill
        /// ddlWarasRelationM in chkWarasApplicant_CheckedChanged. Any other value empties both
        /// dependent lists.
        /// </summary>
        protected void ddlWarasRelationM_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            if (ddlWarasRelationM.SelectedValue == "38")
            {
                dt = objcon.funReturnData("pdedb_lr", "mhror_pde." + "m_relation", "rel_id,rel_type", "rel_id <> 1", "");
                ddlWarasRelation.DataTextField = "rel_type";
                ddlWarasRelation.DataValueField = "rel_id";
                ddlWarasRelation.DataSource = dt;
                ddlWarasRelation.DataBind();
                ddlWarasRelation.Items.Insert(0, new ListItem("---वर्ग निवडा---", "0"));
                lblWarasRelation.Visible = true;
                ddlWarasRelation.Visible = true;
            }
            else
            {
                ddlWarasRelation.Items.Clear();
                ddlSubWarasRelation.Items.Clear();
            }

        }

        /// <summary>
        /// Hides the same fixed cell indexes in every row, header included, so the header and data
        /// columns stay aligned. Each row must have at least 27 cells, or the index 26 lookup
        /// throws.
        /// </summary>
        protected void gdvWarasNames_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            e.Row.Cells[8].Visible = false;
            e.Row.Cells[9].Visible = false;
            e.Row.Cells[10].Visible = false;
            e.Row.Cells[11].Visible = false;
            e.Row.Cells[12].Visible = false;
            e.Row.Cells[13].Visible = false;
            e.Row.Cells[15].Visible = false;
            e.Row.Cells[17].Visible = false;
            e.Row.Cells[19].Visible = false;
            e.Row.Cells[20].Visible = false;
            e.Row.Cells[25].Visible = false;
            e.Row.Cells[26].Visible = false;
        }

        protected void gdvWarasNames_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {

        }



        /// <summary>
        /// Branches on rdoYES, not on the sender. When it is checked, the extra panels are shown
        /// and the relation and religion lists are bound. Each grid row's select link is enabled,
        /// and the English name fields and mobile number are copied from the applicant's fields.
        /// Otherwise the panels are hidden, the links are disabled and the name fields are cleared.
        /// </summary>
        protected void chkWarasApplicant_CheckedChanged(object sender, EventArgs e)
        {


            if (this.rdoYES.Checked == true)
            {
                PanelAddWarasNames2.Visible = true;
                PanelAddWarasNames4.Visible = true;
                PanelAddWarasNames5.Visible = true;
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "javascript", "enableWarasDivs();setWnames();", true);
                btnSave.Text = "साठवा";
                btnSave.Enabled = true;
                gdvWarasNames.Columns[0].Visible = true;
                btnAdd.Visible = true;
                btnAdd.Text = "रद्द करा";
                // enableWarasNamesTextbox runs first, and the four name boxes are disabled right
                // after it. This order leaves only those boxes locked, while the copied English
                // names and mobile stay editable.
                enableWarasNamesTextbox();
                txtWFname.Enabled = false;
                txtWMname.Enabled = false;
                txtWLname.Enabled = false;
                txtWTopanName.Enabled = false;
                // The old items are cleared before binding, so repeated postbacks do not stack
                // duplicate entries.
                ddlWarasRelationM.Items.Clear();
                DataTable dtWarasRelation_sub = new DataTable();
                DataTable dtrelation = new DataTable();
                // Only sub-relations of rel_id 1 are offered here, ordered by rel_sub_id.
                dtWarasRelation_sub = objcon.funReturnData("pdedb_lr", "mhror_pde." + "m_relation_sub", "rel_id,rel_sub_id,rel_sub_type", "rel_id=1", "rel_sub_id");
                dtrelation = objcon.funReturnData("pdedb_lr", "mhror_pde." + "m_religion", "relg_id,relg_name", "", "");
                ddlWarasRelationM.DataTextField = "rel_sub_type";
                ddlWarasRelationM.DataValueField = "rel_sub_id";
                ddlWarasRelationM.DataSource = dtWarasRelation_sub;
                ddlWarasRelationM.DataBind();
                ddlWarasRelationM.Items.Insert(0, new ListItem("---नाते निवडा---", "0"));

                for (int i = 0; i < gdvWarasNames.Rows.Count; i++)
                {
                    // FindControl returns the row's lnkbtnSelect. Every row template must contain
                    // one, or the cast result is null and setting Enabled throws.
                    LinkButton lnkbtnSelect = (LinkButton)gdvWarasNames.Rows[i].FindControl("lnkbtnSelect");
                    lnkbtnSelect.Enabled = true;
                }

                ddlReligion.DataTextField = "relg_name";
                ddlReligion.DataValueField = "relg_id";
                ddlReligion.DataSource = dtrelation;
                ddlReligion.DataBind();
                ddlReligion.Items.Insert(0, new ListItem("---धर्म निवडा---", "0"));



                txtWFnameEn.Text = txtApplicantFNameEn.Text.ToString().Trim();
                txtWMnameEn.Text = txtApplicantMNameEn.Text.ToString().Trim();
                txtWLnameEn.Text = txtApplicantLNameEn.Text.ToString().Trim();
                txtWTopanNameEn.Text = txtApplicantTopanNameEn.Text.ToString().Trim();
                txtMobileno.Text = txtApplicantMob.Text.ToString().Trim();
            }
            else
            {
                PanelAddWarasNames2.Visible = false;
                PanelAddWarasNames4.Visible = false;
                PanelAddWarasNames5.Visible = false;

                for (int i = 0; i < gdvWarasNames.Rows.Count; i++)
                {
                    LinkButton lnkbtnSelect = (LinkButton)gdvWarasNames.Rows[i].FindControl("lnkbtnSelect");
                    lnkbtnSelect.Enabled = false;
                }
                ScriptManager.RegisterStartupScript(UpdatePanel4, UpdatePanel4.GetType(), "javascript", "disableWarasDivs();clearWnames();", true);
                clearWarasNamesTextbox();
            }
        }


        protected void btnCancelWaras_Click(object sender, EventArgs e)
        {
        }

        protected void gdvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Handles the three row commands of gdvFiles. Each reads the row index from
        /// CommandArgument and takes that row from the dtFiles table saved in Session. Select
        /// streams the stored PDF bytes inline. Delete removes the file from disk. Upload
        /// overwrites a document with a newly posted PDF.
        /// </summary>
        protected void gdvFiles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                //Determine the RowIndex of the Row whose Button was clicked.
                int rowIndex = Convert.ToInt32(e.CommandArgument);
                DataTable dtFiles = (DataTable)Session["dtFiles"];

                // The bytes were loaded into the "file" column by searchFiles, so the grid must
                // have been bound from that same Session table.
                file = (byte[])dtFiles.Rows[rowIndex]["file"];
                const string strFileType = "application/pdf";

                Response.Buffer = true;
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.ContentType = strFileType;

                // "inline" asks the browser to display the PDF rather than save it. The suggested
                // name is "Application_" plus the row's document name.
                Response.AddHeader("content-disposition",
                                 "inline; filename=Application_" + Convert.ToString(dtFiles.Rows[rowIndex]["filename"]) + ".pdf");

                Response.BinaryWrite(file);
                Response.Flush();
                // Response.End stops the request after the bytes are flushed, so none of the page
                // output after this point is sent.
                Response.End();

            }

            if (e.CommandName == "Delete")
            {
                int rowIndex = Convert.ToInt32(e.CommandArgument);
                string fullpath = string.Empty;
                DataTable dtFiles = (DataTable)Session["dtFiles"];
                // The tab number is put in Session before the redirect, because the redirect
                // reloads the page at the same URL.
                Session["tab4"] = 4;
                filepath = Convert.ToString(dtFiles.Rows[rowIndex]["filepath"]);
                File.Delete(filepath);
                Response.Redirect(Request.Url.AbsoluteUri);
                if (fullpath == string.Empty)
                {
                    fullpath = filepath;
                }
                else
                {
                    fullpath = fullpath + "#" + filepath;
                }
                Session["delfullpath"] = fullpath;
            }

            if (e.CommandName == "Upload")
            {
                Button btn = e.CommandSource as Button;
                Response.Write(btn.Parent.Parent.GetType().ToString());

                int rowIndex = Convert.ToInt32(e.CommandArgument);
                DataTable dtFiles = (DataTable)Session["dtFiles"];

                filepath = Convert.ToString(dtFiles.Rows[rowIndex]["filepath"]);

                // Replacement is only attempted when Session["form"] is 1, a file was posted in
                // that row, and the target folder already exists. The folder path is built from
                // the district, taluka and village names and "applicationid_mutname" in Session.
                if (Convert.ToInt32(Session["form"]) == 1)
                {
                    string alertMsg;
                    FileUpload gdvFileUpload = (gdvFiles.Rows[rowIndex].FindControl("gdvFileUpload") as FileUpload);
                    applicationid = Convert.ToInt64(Session["app_id"]);

                    if (gdvFileUpload.HasFile)
                    {
                        string DestinationPath = drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + Convert.ToString(Session["mutname"]);

                        if (Directory.Exists(DestinationPath))
                        {
                            string filename = System.IO.Path.GetFileName(gdvFileUpload.PostedFile.FileName);
                            string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(filename);
                            string fileExtension = System.IO.Path.GetExtension(filename).ToLower();
                            // Only a .pdf extension is accepted, compared after ToLower, so ".PDF"
                            // also passes.
                            if (fileExtension == ".pdf")
                            {
                                // The old file is deleted before the new one is saved. The new
                                // name follows the searchFiles pattern
                                // id#upload#document#upload.pdf, so its third '#' part is still
                                // the document name from the grid row.
                                File.Delete(filepath);
                                gdvFileUpload.SaveAs(DestinationPath + "\\" + applicationid + "#" + fileNameWithoutExtension + "#" + Convert.ToString(dtFiles.Rows[rowIndex]["filename"]) + "#" + fileNameWithoutExtension + fileExtension);

                            }

                            else
                            {
                                alertMsg = "Only .pdf files are allowed";
                                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + alertMsg + "');", true);
                            }

                        }
                    }
                }
            }

        }


        /// <summary>
        /// Hides cells 2 and 4 in every row, header included, keeping those columns in the data
        /// without showing them.
        /// </summary>
        protected void gdvFiles_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            e.Row.Cells[4].Visible = false;
            e.Row.Cells[2].Visible = false;
        }

        protected void chkBoxSelect_CheckedChanged3(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads the document list for the application in Session["app_id"]. The grid is bound
        /// only when rows exist. The table is stored in Session even when empty, so later row
        /// commands read the same rows. The page then switches from the upload panel to the edit
        /// panel.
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
        /// Finds every file under drive\PDE UPLOADS, in any subfolder, whose name starts with
        /// tokenID followed by '#' and ends in .pdf. Each file's bytes are read fully into memory.
        /// The results are added as rows to the page's dtFiles table, which is returned inside a
        /// new DataSet and also stored in Session.
        /// </summary>
        protected DataSet searchFiles(string tokenID)
        {
            DataSet ds = new DataSet();
            // The '#' after the id keeps token "12" from matching files of application "123".
            string filePattern = tokenID + "#*.pdf";
            string sSourcePath = drive + "\\PDE UPLOADS\\";
            _FileName = System.IO.Directory.GetFiles(sSourcePath, filePattern, System.IO.SearchOption.AllDirectories);

            byte[] bytes = null;


            List<byte[]> imageList = new List<byte[]>();

            foreach (string imageLocation in _FileName)
            {

                //Create a Filestream to open the file at the assigned location
                FileStream fs = new FileStream(imageLocation, FileMode.Open, FileAccess.Read);

                //Use a BinaryReader to read the file contents into a byte array
                BinaryReader br = new BinaryReader(fs);

                //When you use BinaryReader, you need to supply number of bytes 
                //to read from the file.
                //In this case we want to read entire file. 
                //So supplying total number of bytes.
                long numBytes = new FileInfo(imageLocation).Length;
                // The length is cast to Int32, so each file is read in a single ReadBytes call.
                bytes = br.ReadBytes((Int32)numBytes);

                //Close BinaryReader
                fs.Close();
                fs.Dispose();
                br.Close();

                //Store the byte array into an imagelist 
                //so that later it can be used to populate a Datatable
                //with the a column designated for storing images
                imageList.Add(bytes);
            }
            //creating Datatable to store file data

            dtFiles.Columns.Add("file");
            // Columns.Add throws on a duplicate name, so dtFiles must not already have these three
            // columns when this runs.
            dtFiles.Columns.Add("filename");
            dtFiles.Columns.Add("filepath");
            //declearing datatype of each column in DataTable
            dtFiles.Columns["file"].DataType = typeof(byte[]);
            dtFiles.Columns["filename"].DataType = typeof(string);
            dtFiles.Columns["filepath"].DataType = typeof(string);

            //Finally Adding image data to datatable
            for (int i = 0; i < imageList.Count; i++)
            {
                // imageList and _FileName are filled in the same order, so index i pairs each byte
                // array with its own path.
                DataRow dr = dtFiles.NewRow();
                dr["file"] = imageList[i];
                // The third '#' part of the full path is the document name. For example,
                // "...\123_m\123#scan#DocA#scan.pdf" splits into "...\123_m\123", "scan", "DocA"
                // and "scan.pdf", giving "DocA". This holds only while no folder name contains
                // '#'.
                dr["filename"] = _FileName[i].Split('#')[2];


                dr["filepath"] = _FileName[i];

                dtFiles.Rows.Add(dr);
            }
            Session["dtFiles"] = dtFiles;
            //populate DataSet with the Datatable created
            ds.Tables.Add(dtFiles);
            return ds;
        }

        /// <summary>
        /// Keeps the chosen document type's value and text in Session. TryParse leaves 0 when the
        /// value is not numeric, for example on a placeholder.
        /// </summary>
        protected void ddlDocSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ddlvalue; int.TryParse(ddlDocSelect.SelectedValue, out ddlvalue);
            Session["ddlvalue"] = ddlvalue;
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
        /// Resolves the application id only. The id kept is Session["applicationid"] when it is
        /// present. Otherwise a new id from funReturnApplnId is issued and cached in Session, so
        /// later uploads in the same session reuse it.
        /// </summary>
        protected void FileUploadComplete(object sender, AjaxControlToolkit.AsyncFileUploadEventArgs e)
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
        /// Resolves the application id as in FileUploadComplete, then records the posted file's
        /// name in Session["filename1"], or a not-uploaded message. When a file is present, it
        /// hands the control and its two labels to FilebtnClick, clears the Session entry for the
        /// sender, and hides the upload control.
        /// </summary>
        protected void FileUploadComplete1(object sender, AjaxControlToolkit.AsyncFileUploadEventArgs e)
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
                // Path.GetFileName drops any client-side folder part that some browsers include in
                // PostedFile.FileName.
                string filename = System.IO.Path.GetFileName(AsyncFileUpload3.PostedFile.FileName);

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
                AsyncFileUpload3.Visible = false;
            }

        }

        /// <summary>
        /// Same flow as FileUploadComplete1 for AsyncFileUpload1. The name goes to
        /// Session["fileName2"], and the results go to StatusLabel3 and lblDoc3.
        /// </summary>
        protected void FileUploadComplete2(object sender, AjaxControlToolkit.AsyncFileUploadEventArgs e)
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
                string filename = System.IO.Path.GetFileName(AsyncFileUpload1.PostedFile.FileName);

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
        /// Same flow as FileUploadComplete1 for AsyncFileUpload4. The name goes to
        /// Session["fileName3"], and the results go to StatusLabel4 and lblDoc4.
        /// </summary>
        protected void FileUploadComplete3(object sender, AjaxControlToolkit.AsyncFileUploadEventArgs e)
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
                string filename = System.IO.Path.GetFileName(AsyncFileUpload4.PostedFile.FileName);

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
        /// Removes the first Session entry whose key contains the control's ClientID, so nothing
        /// kept for that control carries over to its next use.
        /// </summary>
        protected void ClearContents(Control control)
        {

            for (int i = 0; i < Session.Keys.Count; i++)
            {
                if (Session.Keys[i].Contains(control.ClientID))
                {
                    Session.Remove(Session.Keys[i]);
                    // Stopping after the first removal matters, because Remove shifts the
                    // remaining keys down and the loop index would then skip one.
                    break;
                }
            }
        }

        /// <summary>
        /// Saves the applicant's details as a draft. When Session["form"] is 1, the existing id
        /// from app_id is used. Otherwise a new id is issued and cached in Session. Inside one
        /// transaction, any draft and draft-status rows for that id are deleted and a new draft row
        /// is inserted, so saving again replaces the earlier draft.
        /// </summary>
        protected void btnNext1_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {

                applicationid = objcon.funReturnApplnId();

                Session["applicationid"] = applicationid;
            }


            try
            {
                string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                using (DbConnection conn = new NpgsqlConnection(connectionString))
                {
                    conn.Open();


                    using (DbTransaction trn = conn.BeginTransaction())
                    {
                        using (DbCommand command = conn.CreateCommand())
                        {
                            DbCommand cmd = command;
                            cmd.Transaction = trn;
                            cmd.CommandType = CommandType.Text;

                            try
                            {
                                // Both helper calls receive the transaction-bound command by ref,
                                // so the deletes and the insert are issued on the same transaction
                                // that is committed below.
                                objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde." + "pde_application_draft", "application_id= " + applicationid, ref cmd);
                                objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde." + "pde_application_status_draft", "application_id= " + applicationid, ref cmd);


                                // save in application table

                                objcon.funInserSingleValue("pdedb_lr",
                                                          "mhror_pde." + "pde_application_draft",
                                                          "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name",
                                                           " '" +
                                                               Session["username"] + "', " +
                                                               applicationid + " , '" +
                                                               txtApplicantFName.Text.ToString().Trim().Replace("'", "''") + "', '" +
                                                               txtApplicantMName.Text.ToString().Trim().Replace("'", "''") + "', '" +
                                                               txtApplicantLName.Text.ToString().Trim().Replace("'", "''") + "','" +
                                                               txtApplicantTopanName.Text.ToString().Trim().Replace("'", "''") + "', '" +
                                                               txtApplicantFNameEn.Text.ToString().Trim().Replace("'", "''") + "', '" +
                                                               txtApplicantMNameEn.Text.ToString().Trim().Replace("'", "''") + "', '" +
                                                               txtApplicantLNameEn.Text.ToString().Trim().Replace("'", "''") + "','" +
                                                               txtApplicantTopanNameEn.Text.ToString().Trim().Replace("'", "''") + "','" +
                                                               txtApplicantMob.Text.ToString().Trim().Replace("'", "''") + "', '" +
                                                               txtApplicantEmail.Text.ToString().Trim().Replace("'", "''") + "','" +
                                                               DateTime.Now.ToString("MM/dd/yyyy") + "', " +
                                                               Session["muttype"] + ", '" +
                                                               Session["mutname"] + "','" +
                                                               Session["d_code"] + "','" +
                                                               Session["d_name"] + "','" +
                                                               Session["t_code"] + "','" +
                                                               Session["t_name"] + "','" +
                                                               Session["v_code"] + "','" +
                                                               Session["v_name"] + "'",
                                                               ref cmd);

                                // The message is built before Commit, but it is only shown after
                                // Commit succeeds. If Commit throws, the catch rolls back and
                                // shows the error instead.
                                string msg = "आपला अर्ज मसुदा म्हणून जतन केला आहे./Application Saved As Draft." + "अर्ज क्रमांक/Application Id is " + applicationid;

                                trn.Commit();
                                ScriptManager.RegisterStartupScript(UpdatePanel2, UpdatePanel2.GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);
                                // The new id is passed to the client-side setApplnID, so the
                                // browser can show it and the page can move to the next step.
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick();setApplnID(" + applicationid + ");", true);


                            }
                            catch (Exception ex)
                            {

                                trn.Rollback();
                                // Double and single quotes in the exception text become spaces, so
                                // the message cannot end the JavaScript string literal in
                                // ShowErrorMesage.
                                var msg = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' ')) + "";
                                ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowErrorMesage('" + msg + "');setTab('tab1','tab2');", true);
                                // Re-enables the save button after a failed save, so the user can
                                // try again.
                                btnSaveWarasKul.Enabled = true;
                            }
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                // The outer catch covers failures outside the transaction, such as a missing
                // connection string or a failed Open. The quotes are replaced in the same way as
                // above.
                var msg = "System Error :" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' ')) + "";
                ScriptManager.RegisterStartupScript(UpdatePanel2, UpdatePanel2.GetType(), "Popup", "ShowErrorMesage('" + msg + "');", true);
            }
        }
    }
}
