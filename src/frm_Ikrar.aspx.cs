/*
 * Runs a multi-step web form that records a bank loan entry against a landholder's survey numbers.
 * Each step is saved to draft tables in PostgreSQL, and after an SMS one-time-password check the
 * entry is moved into the final tables. Session state carries everything between postbacks: the
 * application id (app_id when editing, applicationid when the first step created one), the
 * location codes and names, holder search results, the chosen survey rows and the uploaded-file
 * table. Survey areas come from a web service, one call per survey row, and are summed into the
 * total-area box. Client functions registered through ScriptManager switch tabs and show messages
 * after each server step.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Data.SqlClient;
using System.Data.Common;
using CalroMex.EfPdeWService;
using System.Collections.Generic;
using CalroMex.SmsServiceNew;
using System.Text;
using CalroMex.SmsServiceNew;
using System.Net;
using System.Security.Cryptography;
using System.Globalization;




namespace CalroMex
{
    public partial class frm_Ikrar : System.Web.UI.Page
    {

        /// <summary>
        /// SMS client used twice: once to send the one-time password and once to confirm a
        /// completed final save.
        /// </summary>
        SmsServiceNew.ServiceSoapClient smsNew = new SmsServiceNew.ServiceSoapClient();
        /// <summary>
        /// Root directory for uploads. Every upload folder and file search is built as drive +
        /// "\PDE UPLOADS\...", so this setting must name a directory the web process can read and
        /// write.
        /// </summary>
        string drive = ConfigurationManager.AppSettings["drive"];
        DataTable dt = new DataTable();
        DataSet ds = new DataSet();
        PdeClassLibrary.clsCommonFunction objcon = new PdeClassLibrary.clsCommonFunction();
        PdeClassLibrary.clsValidInput objvalidip = new PdeClassLibrary.clsValidInput();

        smssupport.smsclass objsms = new smssupport.smsclass();
        /// <summary>
        /// Reassigned from Session at the start of each handler that needs it. A new page instance
        /// is created for each request, so the field never carries a value from one postback to the
        /// next.
        /// </summary>
        Int64 applicationid;
        /// <summary>
        /// Sequence number put into saved PDF names. It starts at 0 on every request, so within one
        /// upload click the first saved file is numbered 1 and the second 2.
        /// </summary>
        int fileNo;
        /// <summary>
        /// Holder name parts split from the holder dropdown value at save time. Parts the value
        /// does not supply stay empty and are inserted as empty strings.
        /// </summary>
        String fname = string.Empty;
        String mname = string.Empty;
        String lname = string.Empty;
        String topan_name = string.Empty;
        /// <summary>
        /// Paths found by searchFiles. The second loop there indexes this array in step with the
        /// list of file bytes, so both must keep the order Directory.GetFiles returned.
        /// </summary>
        string[] _FileName;
        byte[] file;
        /// <summary>
        /// Table of uploaded PDFs (bytes, document label, full path). It is rebuilt by searchFiles
        /// and mirrored in Session["dtFiles"], which the grid commands read by row index.
        /// </summary>
        DataTable dtFiles = new DataTable();
        DataTable dt_doclist = new DataTable();
        DataTable dt_docbind = new DataTable();
        /// <summary>
        /// Path of the grid row being deleted or replaced, taken from the filepath column of the
        /// session file table.
        /// </summary>
        string filepath;
        protected override void OnInit(EventArgs e)
        {
            // Setting ViewStateUserKey to the session id ties the page's view state to the current
            // session, so view state posted from a different session fails validation.
            base.OnInit(e);
            if (User.Identity.IsAuthenticated)
            {
                ViewStateUserKey = Session.SessionID;
            }

        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Client timer value in milliseconds, one minute short of the session timeout. For
            // example, Timeout 20 gives (20 - 1) * 60 * 1000 = 1140000.
            int timeout = (((Session.Timeout) - 1) * 60 * 1000);
            if (!IsPostBack)
            {
                // No username in session means no signed-in user. The redirect ends the response,
                // so nothing below runs for such a request.
                if (((String)Session["username"] == null))
                {
                    Response.Redirect("~\\frm_unAuthorizedAccess.aspx");
                }
                else
                {
                    // form 1 means an existing application is being reopened. Its id comes from
                    // Session["app_id"], and every control is refilled from the database before
                    // the page is shown.
                    if (Convert.ToInt32(Session["form"]) == 1)
                    {
                        string applicationid = Session["app_id"].ToString();
                        DataTable dtapplicant = new DataTable();
                        DataTable dt_userdata = new DataTable();
                        DataTable dt3 = new DataTable();
                        // dashboardtype "S" and "RS" read the submitted (final) tables, and any
                        // other value reads the draft tables. The RS branch selects no numeric_pin
                        // column and also stores the survey rows as the current selection early.
                        if (Convert.ToString(Session["dashboardtype"]) == "S")
                        {
                            dtapplicant = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application", "applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en ", "application_id='" + applicationid + "'", "");
                            dt_userdata = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_ikrar", "ikrar_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname,  khatedar_topanname, khatedar_fullname,TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as name, khata_no, usrno, total_area, ikrar_area, bank_name, bank_outwardno, ikrar_amt, bank_address,  file_path, remarks, application_id, ccode, tenure_code, tenure_sub_code, tenure_name, to_char(loan_taken_date,'dd/MM/yyyy') as loan_taken_date", "ikrar_id='" + applicationid + "'", "");
                            dt3 = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_ikrar_survey", "numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase as \"सर्व्हे नं.\", ikrar_id, ccode", "ikrar_id='" + applicationid + "'", "");
                        }
                        else if (Convert.ToString(Session["dashboardtype"]) == "RS")
                        {
                            dtapplicant = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application", "applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en ", "application_id='" + applicationid + "'", "");
                            dt_userdata = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_ikrar", "ikrar_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname,  khatedar_topanname, khatedar_fullname,TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as name, khata_no, usrno, total_area, ikrar_area, bank_name, bank_outwardno, ikrar_amt, bank_address,  file_path, remarks, application_id, ccode, tenure_code, tenure_sub_code, tenure_name, to_char(loan_taken_date,'dd/MM/yyyy') as loan_taken_date", "ikrar_id='" + applicationid + "'", "");
                            dt3 = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_ikrar_survey", "pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase as \"सर्व्हे नं.\", ikrar_id, ccode", "ikrar_id='" + applicationid + "'", "");
                            Session["dtSelectedPins"] = dt3;
                        }
                        else
                        {
                            dtapplicant = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application_draft", "applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en ", "application_id='" + applicationid + "'", "");
                            dt_userdata = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_ikrar_draft", "ikrar_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname,  khatedar_topanname, khatedar_fullname,TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as name, khata_no, usrno, total_area, ikrar_area, bank_name, bank_outwardno, ikrar_amt, bank_address,  file_path, remarks, application_id, ccode, tenure_code, tenure_sub_code, tenure_name,to_char(loan_taken_date,'dd/MM/yyyy') as loan_taken_date", "ikrar_id='" + applicationid + "'", "");
                            dt3 = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_ikrar_survey_draft ", "numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase as \"सर्व्हे नं.\", ikrar_id, ccode", "ikrar_id='" + applicationid + "'", "");
                        }
                        // Applicant names are shown read-only when reopening. Only mobile, email
                        // and the English name boxes are left as they were.
                        if ((dtapplicant != null) && (dtapplicant.Rows.Count > 0))
                        {
                            txtApplicantFName.Text = dtapplicant.Rows[0]["applicant_fname"].ToString();
                            txtApplicantMName.Text = dtapplicant.Rows[0]["applicant_mname"].ToString();
                            txtApplicantLName.Text = dtapplicant.Rows[0]["applicant_lname"].ToString();
                            txtApplicantTopanName.Text = dtapplicant.Rows[0]["applicant_topanname"].ToString();

                            txtApplicantFName.Enabled = false;
                            txtApplicantMName.Enabled = false;
                            txtApplicantLName.Enabled = false;
                            txtApplicantTopanName.Enabled = false;
                            txtApplicantFNameEn.Text = dtapplicant.Rows[0]["applicant_fname_en"].ToString();
                            txtApplicantMNameEn.Text = dtapplicant.Rows[0]["applicant_mname_en"].ToString();
                            txtApplicantLNameEn.Text = dtapplicant.Rows[0]["applicant_lname_en"].ToString();
                            txtApplicantTopanNameEn.Text = dtapplicant.Rows[0]["applicant_topanname_en"].ToString();

                            txtApplicantMob.Text = dtapplicant.Rows[0]["applicant_mob"].ToString();
                            txtApplicantEmail.Text = dtapplicant.Rows[0]["applicant_email"].ToString();
                        }

                        if ((dt_userdata != null) && (dt_userdata.Rows.Count > 0))
                        {
                            // The holder item is inserted with text and value both equal to the
                            // joined name, which has no '#'. A save without a new search therefore
                            // splits it into one part, and the whole name goes into the first-name
                            // column.
                            ddlKhatedar.Items.Insert(0, dt_userdata.Rows[0]["name"].ToString());
                            // An empty khata_no is shown as "0". The save later stores a numeric
                            // khata number only when this box parses as an integer.
                            if (Convert.ToString(dt_userdata.Rows[0]["khata_no"]) == "")
                            {
                                txtNavaneshodha.Text = "0";
                            }
                            else
                            {
                                txtNavaneshodha.Text = dt_userdata.Rows[0]["khata_no"].ToString();
                            }
                            txtIkrarDate.Text = dt_userdata.Rows[0]["loan_taken_date"].ToString();
                            txtAmount.Text = dt_userdata.Rows[0]["ikrar_amt"].ToString();
                            txtOurwardNo.Text = dt_userdata.Rows[0]["bank_outwardno"].ToString();
                            txtBankName.Text = dt_userdata.Rows[0]["bank_name"].ToString();
                            txtBankAddress.Text = dt_userdata.Rows[0]["bank_address"].ToString();
                            txtKhatedarTotalArea.Text = dt_userdata.Rows[0]["total_area"].ToString();
                            // The holder row is kept in session under dt_mutseller. mergeflag is
                            // set to 1 at the same time.
                            Session["dt_mutseller"] = dt_userdata;
                            Session["mergeflag"] = 1;
                            lblKhatedarName.Visible = true;
                            lblKhatedarName.Text = "नाव : - " + dt_userdata.Rows[0]["name"].ToString();

                        }


                        // The same survey table object is stored under dt_mutbuyer, dtPins and
                        // dtSelectedPins. Columns added below therefore appear under every one of
                        // these keys.
                        Session["dt_mutbuyer"] = dt3;

                        if ((dt3 != null) && (dt3.Rows.Count > 0))
                        {
                            Session["dtPins"] = dt3;
                            // Adds the area and unit columns that the selected-pins grid shows.
                            // Every survey row gets the holder's single stored total_area and a
                            // fixed unit text.
                            dt3.Columns.Add("एकूण क्षेत्र");
                            dt3.Columns.Add("एकक");
                            foreach (DataRow dr in dt3.Rows)
                            {
                                dr["एकूण क्षेत्र"] = dt_userdata.Rows[0]["total_area"].ToString();
                                dr["एकक"] = "हे.आर.चौ.मी.";
                            }

                            // ToTable(true, ...) keeps distinct rows only. Two survey rows with
                            // the same case text and area show as one grid line, although all rows
                            // stay in the session table used for saving.
                            gdvSelectedPins.DataSource = dt3.DefaultView.ToTable(true, "सर्व्हे नं.", "एकूण क्षेत्र", "एकक");
                            gdvSelectedPins.DataBind();
                            PanelgdvSelectedPins.Visible = true;
                            Session["dtSelectedPins"] = dt3;
                        }

                        // Rescans the upload folders for this application's PDFs. bindDocList then
                        // drops already uploaded documents from the document dropdown, and the
                        // edit panel replaces the upload panel.
                        dtFiles = searchFiles((Convert.ToString(Session["app_id"].ToString()))).Tables[0];
                        if (dtFiles != null && dtFiles.Rows.Count > 0)
                        {
                            gdvFiles.DataSource = dtFiles;
                            gdvFiles.DataBind();
                        }
                        Session["dtFiles"] = dtFiles;
                        bindDocList();
                        PanelUploadDocs.Visible = false;
                        PanelEditDocs.Visible = true;

                        ClientScript.RegisterClientScriptBlock(this.GetType(), "NextStep", "btnNextClick1();", true);
                        // tab4 is set to 4 by the delete command before it redirects back here.
                        // The startup script then reopens the documents step after the page
                        // reloads.
                        if (Convert.ToInt32(Session["tab4"]) == 4)
                        {
                            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
                        }


                    }

                    // Location names come from session on every first load, whether or not an
                    // application is being reopened.
                    lblDistrict.Text = Convert.ToString(Session["d_name"]);
                    lblTaluka.Text = Convert.ToString(Session["t_name"]);
                    lblVillage.Text = Convert.ToString(Session["v_name"]);
                    Session["pageVal"] = 1;
                    // Starts the client session timer with the millisecond value computed above.
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "message", "<script type=\"text/javascript\" language=\"javascript\">Timer('" + timeout.ToString() + "');</script>", false);
                }
            }
        }

        protected void ddlDocSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TryParse leaves 0 when the selected value is not a number. The inserted
            // "---निवडा---" item has its text as its value, so picking it stores 0.
            int ddlvalue; int.TryParse(ddlDocSelect.SelectedValue, out ddlvalue);
            Session["ddlvalue"] = ddlvalue;
            string ddlitem = Convert.ToString(ddlDocSelect.SelectedItem);
            Session["ddlitem"] = ddlitem;
        }
        /// <summary>
        /// Finds every PDF whose name starts with the given id and '#', in any folder below the
        /// upload root. It reads each file fully into memory, then builds and binds a table of
        /// bytes, label and path, and returns it inside a new DataSet. The upload root must exist,
        /// since Directory.GetFiles throws when it does not.
        /// </summary>
        protected DataSet searchFiles(string tokenID)
        {
            DataSet ds = new DataSet();

            // For id 123 the mask is "123#*.pdf". This matches the names written by FilebtnClick
            // and by the grid Upload command.
            string mask = tokenID + "#*.pdf";
            string path = drive + "\\PDE UPLOADS\\";

            _FileName = Directory.GetFiles(path, mask, System.IO.SearchOption.AllDirectories);
            byte[] bytes = null;

            List<byte[]> file = new List<byte[]>();

            foreach (string file_bytes in _FileName)
            {
                // Each file is read whole. The stream and reader are closed after every file so
                // that later deletes or replacements are not blocked.
                FileStream fs = new FileStream(file_bytes, FileMode.Open, FileAccess.Read);
                BinaryReader reader = new BinaryReader(fs);
                long length = new FileInfo(file_bytes).Length;
                bytes = reader.ReadBytes((int)length);
                fs.Close();
                fs.Dispose();
                reader.Close();

                file.Add(bytes);
            }

            // Columns are added to the dtFiles field itself. They are added once per request,
            // because each request gets a new page instance.
            dtFiles.Columns.Add("file");
            dtFiles.Columns.Add("filename");
            dtFiles.Columns.Add("filepath");
            dtFiles.Columns["file"].DataType = typeof(byte[]);
            dtFiles.Columns["filename"].DataType = typeof(string);
            dtFiles.Columns["filepath"].DataType = typeof(string);

            for (int i = 0; i < file.Count; i++)
            {
                DataRow dr = dtFiles.NewRow();
                dr["file"] = file[i];
                // The label is the third '#'-separated piece of the full path. For
                // "...\123_X\123#1#Label#scan.pdf" the pieces are path+"123", "1", "Label",
                // "scan.pdf", so index 2 is "Label". This assumes the folder part holds no '#'.
                dr["filename"] = _FileName[i].Split('#')[2];
                dr["filepath"] = _FileName[i];
                dtFiles.Rows.Add(dr);
            }
            gdvFiles.DataSource = dtFiles;
            gdvFiles.DataBind();
            Session["dtFiles"] = dtFiles;
            ds.Tables.Add(dtFiles);
            return ds;
        }

        /// <summary>
        /// Fills the document dropdown with the documents for the current mutation type, minus
        /// those whose Marathi name matches an uploaded file's label. Only documents still missing
        /// are offered.
        /// </summary>
        protected void bindDocList()
        {
            // The mutation type comes from Session["muttype"], set before this page is reached.
            dt_doclist = objcon.funReturnData("pdedb_lr", "mhror_pde.m_docs", " mut_name, doc_id, doc_name_en, doc_name_mr", "mut_type='" + Convert.ToString(Session["muttype"]) + "'", "");

            if (dt_docbind.Columns.Count <= 0)
            {
                dt_docbind.Columns.Add("doc_id");
                dt_docbind.Columns.Add("doc_name_mr");
            }
            // Reads the file table from session, so the caller must store Session["dtFiles"]
            // before calling.
            dtFiles = (DataTable)Session["dtFiles"];

            if (dtFiles != null && dtFiles.Rows.Count > 0)
            {
                for (int i = 0; i < dtFiles.Rows.Count; i++)
                {
                    if (dt_doclist != null && dt_doclist.Rows.Count > 0)
                    {
                        // Each uploaded label removes every list row with that exact doc_name_mr.
                        // A label with no match removes nothing.
                        foreach (DataRow rowToDelete in dt_doclist.Select("doc_name_mr='" + dtFiles.Rows[i]["filename"] + "'"))
                        {
                            dt_doclist.Rows.Remove(rowToDelete);
                        }
                    }

                    // The dropdown is rebound on each pass of the loop. After the last pass it
                    // holds the list with all uploaded labels removed, preceded by the placeholder
                    // item.
                    ddlDocSelect.DataSource = dt_doclist;
                    Session["dt_docbind"] = dt_doclist;
                    ddlDocSelect.Items.Clear();

                    ddlDocSelect.DataTextField = "doc_name_mr";
                    ddlDocSelect.DataValueField = "doc_id";
                    ddlDocSelect.DataBind();
                    ddlDocSelect.Items.Insert(0, "---निवडा---");
                }
            }
            else
            {
                // With no uploads the full document list is bound unfiltered.
                ddlDocSelect.DataSource = dt_doclist;
                Session["dt_docbind"] = dt_doclist;
                ddlDocSelect.Items.Clear();

                ddlDocSelect.DataTextField = "doc_name_mr";
                ddlDocSelect.DataValueField = "doc_id";
                ddlDocSelect.DataBind();
                ddlDocSelect.Items.Insert(0, "---निवडा---");
            }
        }

        protected void gdvFiles_SelectedIndexChanged(object sender, EventArgs e)
        { }
        /// <summary>
        /// Handles the file grid's commands. The command argument is used as a row index into
        /// Session["dtFiles"], which lines up with the grid because the grid was bound from that
        /// same table in the same order.
        /// </summary>
        protected void gdvFiles_RowCommand(object sender, GridViewCommandEventArgs e)
        {

            if (e.CommandName == "Select")
            {
                int index = Convert.ToInt32(e.CommandArgument);
                DataTable dtFiles = (DataTable)Session["dtFiles"];
                // Select streams the stored PDF bytes back inline. Response.End stops the rest of
                // the page, so only the PDF is sent.
                file = (byte[])dtFiles.Rows[index]["file"];
                string strContentType = "application/pdf";
                Response.Buffer = true;
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.ContentType = strContentType;
                // The download name is "Application_" plus the document label plus ".pdf".
                Response.AddHeader("content-disposition", "inline; filename=Application_" + Convert.ToString(dtFiles.Rows[index]["filename"]) + ".pdf");
                Response.BinaryWrite(file);
                Response.Flush();
                Response.End();
            }

            if (e.CommandName == "Delete")
            {
                int index = Convert.ToInt32(e.CommandArgument);
                string delfullpath = string.Empty;
                DataTable dtFiles = (DataTable)Session["dtFiles"];
                // Set before the redirect so that Page_Load, on the fresh GET, schedules the
                // script that reopens the documents step.
                Session["tab4"] = 4;
                filepath = Convert.ToString(dtFiles.Rows[index]["filepath"]);
                // Deletes the file on disk, then reloads the same URL. Page_Load rescans the
                // folders, so the grid and the document dropdown reflect the removal.
                File.Delete(filepath);
                Response.Redirect(Request.Url.AbsoluteUri);
                if (dtFiles != null && dtFiles.Rows.Count > 0)
                {
                    gdvFiles.DataSource = dtFiles;
                    gdvFiles.DataBind();
                }
                Session["dtFiles"] = dtFiles;

                bindDocList();
                PanelUploadDocs.Visible = false;
                PanelEditDocs.Visible = true;


                if (delfullpath == string.Empty)
                {
                    delfullpath = filepath;
                }
                else
                {
                    delfullpath = delfullpath + "#" + filepath;
                }
                Session["delfullpath"] = delfullpath;

                ClientScript.RegisterClientScriptBlock(this.GetType(), "NextStep", "btnNextClick1();", true);
            }

            if (e.CommandName == "Upload")
            {
                Button btn = e.CommandSource as Button;
                Response.Write(btn.Parent.Parent.GetType().ToString());
                int index = Convert.ToInt32(e.CommandArgument);
                string delfullpath = string.Empty;
                DataTable dtFiles = (DataTable)Session["dtFiles"];
                // Upload replaces the document in the chosen row with a newly picked PDF.
                filepath = Convert.ToString(dtFiles.Rows[index]["filepath"]);

                // Replacement only happens for a reopened application (form 1), and only when the
                // folder already exists and the new file ends in .pdf. Otherwise nothing is
                // deleted.
                if (Convert.ToInt32(Session["form"]) == 1)
                {
                    FileUpload gdvFileUpload = gdvFiles.Rows[index].FindControl("gdvFileUpload") as FileUpload;
                    applicationid = Convert.ToInt64(Session["app_id"]);
                    if (gdvFileUpload.HasFile)
                    {
                        // Folder layout is root\PDE
                        // UPLOADS\district\taluka\village\id_mutationname, matching the folder
                        // FilebtnClick creates.
                        string folderPath = drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + Convert.ToString(Session["mutname"]);
                        if (Directory.Exists(folderPath))
                        {
                            string filename = System.IO.Path.GetFileName(gdvFileUpload.PostedFile.FileName);
                            string fn = System.IO.Path.GetFileNameWithoutExtension(filename);
                            string FileExt = System.IO.Path.GetExtension(filename).ToLower();
                            if (FileExt == ".pdf")
                            {
                                // The old file is deleted first. The new name keeps the row's
                                // label as the third '#' piece, so searchFiles still maps it to
                                // the same document, e.g. "123#scan#Label#scan.pdf".
                                File.Delete(filepath);
                                gdvFileUpload.SaveAs(folderPath + "\\" + applicationid + "#" + fn + "#" + Convert.ToString(dtFiles.Rows[index]["filename"]) + "#" + fn + FileExt);
                            }
                            else
                            {
                                string Msg = "Only .pdf files are allowed";
                                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + Msg + "');", true);
                            }
                        }
                    }
                }
            }
        }

        protected void gdvFiles_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Hides the fifth and third cells of every row, header included, leaving those columns
            // in the grid's data but not on screen.
            e.Row.Cells[4].Visible = false;
            e.Row.Cells[2].Visible = false;

        }
        /// <summary>
        /// Rescans the uploaded files and shows the edit panel with accept and reject boxes
        /// enabled, the same steps Page_Load takes for a reopened application.
        /// </summary>
        protected void btnUploadEdit_Click(object sender, EventArgs e)
        {
            dtFiles = searchFiles((Convert.ToString(Session["app_id"].ToString()))).Tables[0];
            if (dtFiles != null && dtFiles.Rows.Count > 0)
            {
                gdvFiles.DataSource = dtFiles;
                gdvFiles.DataBind();
            }
            Session["dtFiles"] = dtFiles;
            bindDocList();
            PanelUploadDocs.Visible = false;
            PanelEditDocs.Visible = true;
            chkBoxAccept.Enabled = true;
            chkBoxReject.Enabled = true;
        }

        protected void txtAge_TextChanged(object sender, EventArgs e)
        {

        }
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            // A reopened application uses app_id; a new one uses the id created by the first
            // step's save.
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            // Picked file names are recorded in session, or the text "File not uploaded" when a
            // picker is empty.
            if (FileUpload1.HasFile == true)
            {
                String filename1 = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);
                Session["filename1"] = filename1;
            }
            else
                Session["filename1"] = "File not uploaded";

            if (FileUpload3.HasFile == true)
            {
                String filename2 = System.IO.Path.GetFileName(FileUpload3.PostedFile.FileName);
                Session["filename2"] = filename2;
            }
            else
                Session["filename2"] = "File not uploaded";
            // Each picker is saved with its own status label. The text of the paired document
            // label becomes the document name inside the saved file name.
            FilebtnClick(FileUpload1, StatusLabel1, lblDoc1);
            FilebtnClick(FileUpload3, StatusLabel3, lblDoc3);
            chkBoxAccept.Enabled = true;
            chkBoxReject.Enabled = true;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick1();", true);
        }

        /// <summary>
        /// Saves one picked PDF into the application's folder under the name
        /// id#seq#label#original.pdf. fileNo supplies seq, so it increases once for each PDF saved
        /// in this request.
        /// </summary>
        public void FilebtnClick(FileUpload filecontrol, Label statuslbl, Label lblDoc)
        {
            string mut_name = Convert.ToString(Session["mutname"]);
            // Uses the applicationid field, so the caller must set it first, as btnUpload_Click
            // does.
            string folderPath = drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + mut_name;

            try
            {
                // CreateDirectory does nothing when the folder already exists. A failure here
                // lands in the outer catch, which shows the folder path with the error.
                Directory.CreateDirectory(folderPath);
                if (filecontrol.HasFile)
                {
                    try
                    {
                        string filename = Path.GetFileName(filecontrol.PostedFile.FileName);
                        string fn = System.IO.Path.GetFileNameWithoutExtension(filename);

                        string FileExt = Path.GetExtension(filename).ToLower();
                        // The extension is compared in lower case, so "SCAN.PDF" is accepted.
                        // Other types only raise a client message, and no file is written.
                        if (FileExt == ".pdf")
                        {
                            fileNo++;
                            // Example: id 123, first file, label "Label", picked "scan.pdf" gives
                            // "123#1#Label#scan.pdf". SaveAs replaces an existing file of the same
                            // name.
                            filecontrol.SaveAs(folderPath + "\\" + applicationid + "#" + fileNo + "#" + lblDoc.Text + "#" + fn + FileExt);
                            statuslbl.Text = filename + " फाइल अपलोड झाली";
                            statuslbl.ForeColor = System.Drawing.Color.Black;
                            statuslbl.Visible = true;
                            // After one successful save the upload button is disabled for the rest
                            // of this response.
                            btnUpload.Enabled = false;
                        }
                        else
                        {
                            string Msg = "फक्त .PDF फाईल निवडा";
                            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + Msg + "');", true);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors while saving the file are shown on that picker's status label.
                        // The other picker is still tried.
                        statuslbl.Text = "Upload status: The file could not be uploaded. The following error occured: " + ex.Message;
                        statuslbl.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                statuslbl.Text = folderPath + "error occured: " + ex.Message;
                statuslbl.Visible = true;
            }

        }

        /// <summary>
        /// Looks up landholders through the web service for the current village. The results fill
        /// the holder dropdown, with the display name as text and the joined name parts as value.
        /// </summary>
        protected void BtnSearchKhatedar_Click(object sender, EventArgs e)
        {
            int num = 0;
            string name = txtNavaneshodha.Text.Trim();
            DataSet ds = new DataSet();
            string dcode = Convert.ToString(Session["d_code"]);
            string tlcode = Convert.ToString(Session["t_code"]);
            string vcode = Convert.ToString(Session["v_code"]);

            IxdaVoPdeClient ws = new IxdaVoPdeClient();

            // Whole-number input is searched as a khata number and anything else as a name. For
            // example, "45" searches khata 45, while "Patil" searches by name.
            if (int.TryParse(txtNavaneshodha.Text.Trim(), out num))
            {
                ds = ws.GetSubServeyByKhataNo(dcode, tlcode, vcode, num, "B", "", "", "", "");
            }
            else
            {
                ds = ws.GetSubServeyByName(dcode, tlcode, vcode, name, "B", "", "", "", "");
            }


            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // The service reports service_isdone in its first row. "False" means the lookup
                // did not complete, so the user is asked to retry and nothing is bound.
                if (ds.Tables[0].Rows[0]["service_isdone"].ToString() == "False")
                {
                    string Msg = "कृपया पुन्हा प्रयत्न करा/Please try again";
                    ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowSuccessMesage('" + Msg + "');", true);
                    return;
                }
                else
                {
                    // Distinct name rows only. The added expression column joins the four parts
                    // with '#', e.g. "Ram#Hari#Patil#" when the last part is empty. The save
                    // handlers split the value back on '#'.
                    var data = ds.Tables[0].DefaultView.ToTable(true, "name", "fname", "mname", "lname", "topan_name");
                    data.Columns.Add(new DataColumn("fullname", System.Type.GetType("System.String"), "fname + '#' + mname + '#' + lname + '#' + topan_name"));

                    if (data.Rows.Count > 0)
                    {
                        ddlKhatedar.DataSource = data;
                        ddlKhatedar.DataTextField = "name";
                        ddlKhatedar.DataValueField = "fullname";
                        ddlKhatedar.DataBind();
                        ddlKhatedar.Items.Insert(0, "---निवडा---");
                        ddlKhatedar.Enabled = true;
                    }
                    // dsnames holds only the latest search, which the holder selection handler
                    // filters. dsnamesAll accumulates every search in this session through
                    // DataSet.Merge.
                    Session["dsnames"] = ds;
                    DataSet ds1 = new DataSet();
                    if (Session["dsnamesAll"] != null)
                    {
                        ds1 = ((DataSet)(Session["dsnamesAll"]));
                    }
                    if ((ds1 != null) && (ds != null))
                    {
                        ds1.Merge(ds);
                    }

                    else
                    {
                        ds1 = ds;
                    }
                    Session["dsnamesAll"] = ds1;
                    ddlKhatedar.Visible = true;

                }
            }
            else
            {
                // An empty result clears the dropdown and shows a not-found message in
                // UpdatePanel1.
                ddlKhatedar.Items.Clear();
                string Msg = "सदर नावाचा/खाता चा खातेदार  उपलब्ध नाही";
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "Popup", "ShowSuccessMesage('" + Msg + "');", true);
            }


        }

        /// <summary>
        /// Builds the survey rows for the chosen holder from the last search. The pincase value
        /// goes into the survey column, and the nine pin parts are copied along.
        /// </summary>
        protected void ddlKhatedar_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblKhatedarName.Visible = true;
            lblKhatedarName.Text = "नाव : - " + ddlKhatedar.SelectedItem;
            DataSet ds_sub_surveys = (DataSet)Session["dsnames"];


            if (ds_sub_surveys.Tables.Count > 0 && ds_sub_surveys.Tables[0].Rows.Count > 0)
            {
                string name = string.Empty;
                DataTable NewdsName = new DataTable();
                NewdsName.Columns.Add("सर्व्हे नं.");
                NewdsName.Columns.Add("pin");
                NewdsName.Columns.Add("pin1");
                NewdsName.Columns.Add("pin2");
                NewdsName.Columns.Add("pin3");
                NewdsName.Columns.Add("pin4");
                NewdsName.Columns.Add("pin5");
                NewdsName.Columns.Add("pin6");
                NewdsName.Columns.Add("pin7");
                NewdsName.Columns.Add("pin8");



                DataRow newDr;

                // Matching is by exact display name, so every search row carrying that name is
                // collected, one per survey record.
                foreach (DataRow dr in ds_sub_surveys.Tables[0].Select("name = '" + ddlKhatedar.SelectedItem.Text.ToString() + "'"))
                {
                    newDr = NewdsName.NewRow();
                    newDr["सर्व्हे नं."] = dr["pincase"].ToString();
                    newDr["pin"] = dr["pin"].ToString();
                    newDr["pin1"] = dr["pin1"].ToString();
                    newDr["pin2"] = dr["pin2"].ToString();
                    newDr["pin3"] = dr["pin3"].ToString();
                    newDr["pin4"] = dr["pin4"].ToString();
                    newDr["pin5"] = dr["pin5"].ToString();
                    newDr["pin6"] = dr["pin6"].ToString();
                    newDr["pin7"] = dr["pin7"].ToString();
                    newDr["pin8"] = dr["pin8"].ToString();
                    NewdsName.Rows.Add(newDr);
                }

                if (NewdsName != null && NewdsName.Rows.Count > 0)
                {
                    // Only the survey column is shown. The full table, with pin parts, is stored
                    // as dtPins for the area lookups and the save.
                    gdvKhatedarPins.DataSource = NewdsName.DefaultView.ToTable(false, "सर्व्हे नं.");

                    gdvKhatedarPins.DataBind();
                    PanelgdvKhatedarPins.Visible = true;
                    Session["dtPins"] = NewdsName;

                }
            }
            // Changing holder clears any previously selected survey rows from the grid.
            gdvSelectedPins.DataSource = null;
            gdvSelectedPins.DataBind();
            PanelgdvSelectedPins.Visible = false;

        }

        protected void btnAddWarasNames_Click(object sender, EventArgs e)
        {


        }

        protected void btnWarasNamesSave_Click(object sender, EventArgs e)
        {

        }

        protected void btnSave_Click(object sender, EventArgs e)
        {

        }
        public void clearWarasNamesTextbox()
        {

        }
        public void enableWarasNamesTextbox()
        {

        }
        public void disableWarasNamesTextbox()
        {

        }

        protected void gdvKhatedarPins_SelectedIndexChanged(object sender, EventArgs e)
        {


        }

        protected void btnExit_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Select all ticks every row, looks up each survey's area from the service, and sums the
        /// areas into the total-area box. Unticking clears every box and empties the selected-pins
        /// grid.
        /// </summary>
        protected void chkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            string dcode = Convert.ToString(Session["d_code"]);
            string tlcode = Convert.ToString(Session["t_code"]);
            string vcode = Convert.ToString(Session["v_code"]);
            IxdaVoPdeClient ws = new IxdaVoPdeClient();
            // Session keys are case-insensitive, so this reads the same table stored under dtPins.
            // The area and unit columns are added to that table itself.
            DataTable dt = (DataTable)Session["dtpins"];

            var columns = dt.Columns;
            if (columns.Contains("एकूण क्षेत्र") == false)
            {
                dt.Columns.Add("एकूण क्षेत्र");
                dt.Columns.Add("एकक");
            }
            // The header checkbox is found in the pins grid header row, which exists only while
            // the grid has been bound.
            CheckBox chkBoxSelectAll = (CheckBox)gdvKhatedarPins.HeaderRow.FindControl("chkBoxSelectAll");

            if (chkBoxSelectAll.Checked == true)
            {
                for (int i = 0; i < gdvKhatedarPins.Rows.Count; i++)
                {
                    CheckBox chkBoxSelect = (CheckBox)gdvKhatedarPins.Rows[i].FindControl("chkBoxSelect");
                    chkBoxSelect.Checked = true;
                }

                foreach (DataRow row in dt.Rows)
                {

                    DataSet ds1 = ws.GetSurveyTotArea(dcode, tlcode, vcode, Convert.ToString(row["pin"]), Convert.ToString(row["pin1"]), Convert.ToString(row["pin2"]), Convert.ToString(row["pin3"]), Convert.ToString(row["pin4"]), Convert.ToString(row["pin5"]), Convert.ToString(row["pin6"]), Convert.ToString(row["pin7"]), Convert.ToString(row["pin8"]));

                    // total_area_h is used when nonzero, otherwise na_area_h. For example, total 0
                    // and na 0.40 gives 0.40. The unit comes from the service's case field.
                    if (Convert.ToDecimal(ds1.Tables[0].Rows[0]["total_area_h"]) != 0)
                    {
                        row["एकूण क्षेत्र"] = ds1.Tables[0].Rows[0]["total_area_h"];
                    }
                    else
                    {
                        row["एकूण क्षेत्र"] = ds1.Tables[0].Rows[0]["na_area_h"];
                    }

                    row["एकक"] = ds1.Tables[0].Rows[0]["case"];
                }
                if (dt.Rows.Count > 0)
                {
                    decimal sumn = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        // The running sum is written on every pass, so after the loop the box
                        // holds the full total. For example, rows of 1.20 and 0.35 give 1.55.
                        sumn += Convert.ToDecimal(dr["एकूण क्षेत्र"]);
                        Session["totalSelectedArea"] = sumn;
                        string s = Convert.ToString(Session["totalSelectedArea"]);
                        txtKhatedarTotalArea.Text = Convert.ToString(sumn);

                    }
                }
                gdvSelectedPins.DataSource = dt.DefaultView.ToTable(false, "सर्व्हे नं.", "एकूण क्षेत्र", "एकक");

                gdvSelectedPins.DataBind();
                PanelgdvSelectedPins.Visible = true;
                // Every row of dtPins becomes the selection that the final and draft saves read.
                Session["dtSelectedPins"] = dt;
            }
            else
            {
                for (int i = 0; i < gdvKhatedarPins.Rows.Count; i++)
                {
                    CheckBox chkBoxSelect = (CheckBox)gdvKhatedarPins.Rows[i].FindControl("chkBoxSelect");
                    chkBoxSelect.Checked = false;
                }
                gdvSelectedPins.DataSource = null;
                gdvSelectedPins.DataBind();
                PanelgdvSelectedPins.Visible = true;
            }
        }

        /// <summary>
        /// Copies only the survey column of checked rows into a table with the same schema. Clone
        /// copies columns but no rows, and grid row i is assumed to be table row i.
        /// </summary>
        protected void btnAddSurvey_Click(object sender, EventArgs e)
        {
            DataTable newdt = (DataTable)Session["dtPins"];
            DataTable dtPins = newdt.Clone();
            for (int i = 0; i < gdvKhatedarPins.Rows.Count; i++)
            {

                CheckBox chkBoxSelect = (CheckBox)gdvKhatedarPins.Rows[i].FindControl("chkBoxSelect");
                if (chkBoxSelect.Checked == true)
                {
                    DataRow row = dtPins.NewRow();
                    row["सर्व्हे नं."] = newdt.Rows[i]["सर्व्हे नं."].ToString();
                    dtPins.Rows.Add(row);
                }
            }
            if (dtPins.Rows.Count > 0)
            {
                gdvSelectedPins.DataSource = dtPins;
                gdvSelectedPins.DataBind();
            }
        }

        /// <summary>
        /// Rebuilds the whole selection from scratch on every checkbox change. Each checked row
        /// gets a fresh area lookup, its pin parts copied, and the total recomputed.
        /// </summary>
        protected void chkBoxSelect_CheckedChanged(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            string dcode = Convert.ToString(Session["d_code"]);
            string tlcode = Convert.ToString(Session["t_code"]);
            string vcode = Convert.ToString(Session["v_code"]);
            IxdaVoPdeClient ws = new IxdaVoPdeClient();
            DataTable newdt = (DataTable)Session["dtPins"];
            // The clone has the pin columns but starts empty. The area and unit columns are added
            // when the source table lacks them.
            DataTable dtPins = newdt.Clone();
            var columns = dtPins.Columns;
            if (columns.Contains("एकूण क्षेत्र") == false)
            {
                dtPins.Columns.Add("एकूण क्षेत्र");
                dtPins.Columns.Add("एकक");
            }
            for (int i = 0; i < gdvKhatedarPins.Rows.Count; i++)
            {
                CheckBox chkBoxSelect = (CheckBox)gdvKhatedarPins.Rows[i].FindControl("chkBoxSelect");
                if (chkBoxSelect.Checked == true)
                {
                    // One service call per checked row, with the village codes and the nine pin
                    // parts of the matching source row.
                    DataSet ds1 = ws.GetSurveyTotArea(dcode, tlcode, vcode, Convert.ToString(newdt.Rows[i]["pin"]), Convert.ToString(newdt.Rows[i]["pin1"]), Convert.ToString(newdt.Rows[i]["pin2"]), Convert.ToString(newdt.Rows[i]["pin3"]), Convert.ToString(newdt.Rows[i]["pin4"]), Convert.ToString(newdt.Rows[i]["pin5"]), Convert.ToString(newdt.Rows[i]["pin6"]), Convert.ToString(newdt.Rows[i]["pin7"]), Convert.ToString(newdt.Rows[i]["pin8"]));

                    DataRow row = dtPins.NewRow();
                    row["सर्व्हे नं."] = newdt.Rows[i]["सर्व्हे नं."].ToString();
                    row["pin"] = newdt.Rows[i]["pin"].ToString();
                    row["pin1"] = newdt.Rows[i]["pin1"].ToString();
                    row["pin2"] = newdt.Rows[i]["pin2"].ToString();
                    row["pin3"] = newdt.Rows[i]["pin3"].ToString();
                    row["pin4"] = newdt.Rows[i]["pin4"].ToString();
                    row["pin5"] = newdt.Rows[i]["pin5"].ToString();
                    row["pin6"] = newdt.Rows[i]["pin6"].ToString();
                    row["pin7"] = newdt.Rows[i]["pin7"].ToString();
                    row["pin8"] = newdt.Rows[i]["pin8"].ToString();

                    // Same rule as select all: nonzero total_area_h wins, otherwise na_area_h.
                    if (Convert.ToDecimal(ds1.Tables[0].Rows[0]["total_area_h"]) != 0)
                    {
                        row["एकूण क्षेत्र"] = ds1.Tables[0].Rows[0]["total_area_h"];
                    }
                    else
                    {
                        row["एकूण क्षेत्र"] = ds1.Tables[0].Rows[0]["na_area_h"];
                    }

                    row["एकक"] = ds1.Tables[0].Rows[0]["case"];
                    dtPins.Rows.Add(row);
                }
                // The sum is recomputed over all rows added so far, after each checked row. With
                // rows 2.00 and 0.50 checked, the box shows 2.00 and then 2.50.
                if (dtPins.Rows.Count > 0)
                {
                    decimal sumn = 0;
                    foreach (DataRow dr in dtPins.Rows)
                    {
                        sumn += Convert.ToDecimal(dr["एकूण क्षेत्र"]);
                        Session["totalSelectedArea"] = sumn;
                        string s = Convert.ToString(Session["totalSelectedArea"]);
                        txtKhatedarTotalArea.Text = Convert.ToString(sumn);

                    }

                }
            }


            // The stored selection keeps the pin columns that the save inserts need. The grid
            // shows only survey, area and unit.
            if (dtPins.Rows.Count > 0)
            {
                gdvSelectedPins.DataSource = dtPins.DefaultView.ToTable(false, "सर्व्हे नं.", "एकूण क्षेत्र", "एकक");
                gdvSelectedPins.DataBind();
                Session["dtSelectedPins"] = dtPins;
                PanelgdvSelectedPins.Visible = true;
            }
            else
            {
                // With nothing checked the grid is emptied, and the previous Session selection is
                // left in place.
                gdvSelectedPins.DataSource = null;
                gdvSelectedPins.DataBind();
                PanelgdvSelectedPins.Visible = true;
            }
        }

        /// <summary>
        /// Opens the printable application for the current id in a new window, then reveals and
        /// enables the final save button.
        /// </summary>
        protected void btnpreview_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "newWindow", String.Format("window.open('frm_IkrarAppln.aspx?id=" + applicationid + "')"), true);


            btnSaveIkrar.Enabled = true;
            btnSaveIkrar.Visible = true;
            Session["Preview"] = "True";
        }
        /// <summary>
        /// Final submit. It runs only when the typed OTP matches the one sent. In one transaction
        /// it removes the existing final or draft rows for this id and inserts final applicant,
        /// loan and survey rows, then sends a confirmation SMS and commits.
        /// </summary>
        protected void btnSaveIkrar_Click(object sender, EventArgs e)
        {
            // The session value is an int set by lnkGetOTP, and Convert.ToString gives its digits,
            // e.g. "482913". An empty session means no OTP was requested.
            if (Session["OTP"] != null && txtOTP.Text == Convert.ToString(Session["OTP"]))
            {
                try
                {
                    string connectionString = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                    // Every delete and insert below runs through the same command, bound to this
                    // transaction, so either all of them commit or none do.
                    using (DbConnection conn = new Npgsql.NpgsqlConnection(connectionString))
                    {
                        conn.Open();
                        using (DbTransaction transaction = conn.BeginTransaction())
                        {
                            DbCommand cmd;
                            using (cmd = conn.CreateCommand())
                            {
                                cmd.Transaction = transaction;
                                cmd.CommandType = CommandType.Text;
                                try
                                {
                                    // When the hidden field hfbtnsave holds "False" nothing is
                                    // written, and the save button is disabled. Leaving the using
                                    // blocks disposes the uncommitted transaction.
                                    if (hfbtnsave.Value == "False")
                                    {
                                        string Msg = "सदर अर्ज साठवा झाला नाही. आपण अर्जामध्ये दुरुस्ती करू शकता. ";
                                        ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + Msg + "');", true);
                                        btnSaveIkrar.Enabled = false;
                                        return;
                                    }
                                    else
                                    {
                                        if (Convert.ToInt32(Session["form"]) == 1)
                                        {
                                            applicationid = Convert.ToInt64(Session["app_id"]);
                                        }
                                        else
                                        {
                                            applicationid = Convert.ToInt64(Session["applicationid"]);
                                        }
                                        // Submitted applications (S and RS) clear their final rows
                                        // so they can be rewritten. Other cases clear the draft
                                        // rows, because their data is being promoted to the final
                                        // tables.
                                        if (Convert.ToString(Session["dashboardtype"]) == "S" || Convert.ToString(Session["dashboardtype"]) == "RS")
                                        {
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_ikrar_survey", "ikrar_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_ikrar", "ikrar_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application", "application_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_status", "application_id= " + applicationid, ref cmd);
                                        }
                                        else
                                        {
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_ikrar_survey_draft", "ikrar_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_ikrar_draft", "ikrar_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_draft", "application_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_status_draft", "application_id= " + applicationid, ref cmd);
                                        }


                                        // The dropdown value is split on '#' into up to four name
                                        // parts. "Ram#Hari#Patil#" gives four parts with an empty
                                        // last one, and a plain name with no '#' gives one part,
                                        // stored as the first name.
                                        if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 4)
                                        {
                                            fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];
                                            mname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[1];
                                            lname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[2];
                                            topan_name = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[3];
                                        }
                                        else if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 3)
                                        {
                                            fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];
                                            mname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[1];
                                            lname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[2];

                                        }
                                        else if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 2)
                                        {
                                            fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];
                                            mname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[1];

                                        }
                                        else if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 1)
                                        {
                                            fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];

                                        }

                                        // The final applicant row is written with status 1
                                        // "Received" and today's date in month-first form. Text
                                        // fields go through SqlText, which doubles single quotes.
                                        objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg", " '" + Session["username"] + "', " + applicationid + " , '" + SqlText(txtApplicantFName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLName.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "','" + DateTime.Now.ToString("MM/dd/yyyy") + "', " + Session["muttype"] + ", '" + Session["mutname"] + "','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "','" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"] + "',1,'Received'", ref cmd);

                                        int num = 0;
                                        // A numeric khata box adds the khata_no column. Otherwise
                                        // the loan row is inserted without it.
                                        if (int.TryParse(txtNavaneshodha.Text.Trim(), out num))
                                        {
                                            // The amount passes through SqlNumber, and the
                                            // day-first date box is parsed as dd/MM/yyyy and
                                            // written month-first. Text that does not parse
                                            // throws, and the catch rolls everything back.
                                            objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_ikrar", "ikrar_id, mut_type,khata_no, khatedar_fname, khatedar_mname, khatedar_lname,  khatedar_topanname, khatedar_fullname, total_area, bank_name, bank_outwardno, ikrar_amt, bank_address, loan_taken_date, application_id, ccode", " " + applicationid + " ," + Session["muttype"].ToString() + ",'" + num + "','" + SqlText(fname) + "','" + SqlText(mname) + "','" + SqlText(lname) + "','" + SqlText(topan_name) + "','" + SqlText(ddlKhatedar.SelectedValue.Trim()) + "','" + SqlText(txtKhatedarTotalArea.Text.ToString().Trim()) + "','" + SqlText(txtBankName.Text.ToString().Trim()) + "','" + SqlText(txtOurwardNo.Text.ToString().Trim()) + "'," + SqlNumber(txtAmount.Text.ToString().Trim()) + ",'" + SqlText(txtBankAddress.Text.ToString().Trim()) + "','" + DateTime.ParseExact(txtIkrarDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "'," + applicationid + " ,'" + Session["v_code"] + "'", ref cmd);
                                        }
                                        else
                                        {
                                            objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_ikrar", "ikrar_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname,  khatedar_topanname, khatedar_fullname, total_area, bank_name, bank_outwardno, ikrar_amt, bank_address, loan_taken_date, application_id, ccode", " " + applicationid + " ," + Session["muttype"].ToString() + ",'" + SqlText(fname) + "','" + SqlText(mname) + "','" + SqlText(lname) + "','" + SqlText(topan_name) + "','" + SqlText(ddlKhatedar.SelectedValue.Trim()) + "','" + SqlText(txtKhatedarTotalArea.Text.ToString().Trim()) + "','" + SqlText(txtBankName.Text.ToString().Trim()) + "','" + SqlText(txtOurwardNo.Text.ToString().Trim()) + "'," + SqlNumber(txtAmount.Text.ToString().Trim()) + ",'" + SqlText(txtBankAddress.Text.ToString().Trim()) + "','" + DateTime.ParseExact(txtIkrarDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "'," + applicationid + " ,'" + Session["v_code"] + "'", ref cmd);
                                        }


                                        // Inserts one survey row for each selected row, with all
                                        // nine pin parts and the survey text. A missing selection
                                        // throws here and rolls back.
                                        DataTable dtselected = (DataTable)Session["dtSelectedPins"];

                                        for (int i = 0; i < dtselected.Rows.Count; i++)
                                        {
                                            objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_ikrar_survey", "pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase, ikrar_id, ccode", " '" + dtselected.Rows[i]["pin"].ToString().Trim() + "','" + dtselected.Rows[i]["pin1"].ToString().Trim() + "','" + dtselected.Rows[i]["pin2"].ToString().Trim() + "','" + dtselected.Rows[i]["pin3"].ToString().Trim() + "','" + dtselected.Rows[i]["pin4"].ToString().Trim() + "','" + dtselected.Rows[i]["pin5"].ToString().Trim() + "','" + dtselected.Rows[i]["pin6"].ToString().Trim() + "','" + dtselected.Rows[i]["pin7"].ToString().Trim() + "','" + dtselected.Rows[i]["pin8"].ToString().Trim() + "','" + dtselected.Rows[i]["सर्व्हे नं."].ToString().Trim() + "'," + applicationid + " ,'" + Session["v_code"] + "'", ref cmd);
                                        }

                                        // The preview, save and cancel buttons are disabled once
                                        // the inserts have succeeded.
                                        Session["Preview"] = "false";
                                        btnpreview.Enabled = false;
                                        btnSaveIkrar.Enabled = false;
                                        btnCancelIkrar.Enabled = false;

                                string templateid = "YOUR_SUBMISSION_SMS_TEMPLATE_ID";
                                string message = "आपला अर्ज क्र." + applicationid + " पुढील कार्यवाहीसाठी तलाठी यांचेकडे सादर केला.  e-हक्क. - RENVELOR";
                                ServicePointManager.Expect100Continue = false;
                                // The confirmation SMS is sent inside the try and before Commit.
                                // An exception from the SMS call therefore rolls back the whole
                                // save.
                                smsNew.sendSMSotp_TemplateID(this.txtApplicantMob.Text, message, "M", templateid);
                                string Msg = "अर्ज साठवला आहे/Application Saved Successfully for " + Convert.ToString(Session["mutname"]) + "अर्ज क्रमांक/ Application Id is " + applicationid;
                                        ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowEntrySuccessMesage('" + Msg + "');", true);
                                        // Commit makes the deletes and inserts permanent. Clearing
                                        // the OTP afterwards means the same code cannot be used
                                        // for a second submit.
                                        transaction.Commit();
                                        Session["OTP"] = null;



                                    }



                                }
                                catch (Exception ee)
                                {
                                    // Any failure rolls back the transaction. Quotes are stripped
                                    // from the error text so it can sit inside the quoted argument
                                    // of the client script.
                                    transaction.Rollback();
                                    string Msg = "माहिती साठवली नाही,Error:" + Convert.ToString(ee.Message.Replace('"', ' ').Replace('\'', ' '));
                                    ScriptManager.RegisterClientScriptBlock(sender as Control, this.GetType(), "alert", "ShowErrorMesage('" + Msg + "');", true);

                                }
                            }
                        }
                        conn.Close();
                    }
                }
                catch (Exception ex)
                {
                    // The outer catch covers failures before a transaction exists, such as a
                    // missing connection string or a failed Open.
                    string Msg = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                    ScriptManager.RegisterClientScriptBlock(sender as Control, this.GetType(), "alert", "ShowErrorMesage('" + Msg + "');", true);
                }



            }
            else
            {
                // A wrong or missing OTP only shows a message and the get-OTP link. No database
                // work is done.
                string Msg = "OTP चेक करा/Please Confirm OTP ";
                lnkGetOTP.Visible = true;
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowSuccessMesage('" + Msg + "');", true);
            }
        }

        /// <summary>
        /// Opens the printable application for Session["applicationid"], the id set when the first
        /// step created a new application.
        /// </summary>
        protected void btnGenerateReceipt_Click(object sender, EventArgs e)
        {
            long applicationid = Convert.ToInt64(Session["applicationid"]);
            ClientScript.RegisterStartupScript(GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_IkrarAppln.aspx?id= " + applicationid));

        }

        protected void btnGenerateAppln_Click(object sender, EventArgs e)
        {
            long applicationid = Convert.ToInt64(Session["applicationid"]);
            ClientScript.RegisterStartupScript(GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_IkrarAppln.aspx?id= " + applicationid));

        }

        /// <summary>
        /// First step: saves the applicant details as a draft. A new application receives its id
        /// here from funReturnApplnId, which is stored in session for every later step.
        /// </summary>
        protected void btnNext1_Click(object sender, EventArgs e)
        {
            try
            {
                string connectionString = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                using (DbConnection conn = new Npgsql.NpgsqlConnection(connectionString))
                {
                    conn.Open();
                    using (DbTransaction transaction = conn.BeginTransaction())
                    {
                        DbCommand cmd;
                        using (cmd = conn.CreateCommand())
                        {
                            cmd.Transaction = transaction;
                            cmd.CommandType = CommandType.Text;
                            try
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
                                // Deleting the draft rows before inserting lets this step be
                                // repeated without creating duplicate rows for the same id.
                                objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_draft", "application_id= " + applicationid, ref cmd);
                                objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_status_draft", "application_id= " + applicationid, ref cmd);
                                // Both Marathi and English name boxes are saved, with today's date
                                // in month-first form and the location codes and names from
                                // session.
                                objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name", " '" + Session["username"] + "', " + applicationid + " , '" + SqlText(txtApplicantFName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLName.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantFNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLNameEn.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanNameEn.Text.ToString().Trim()) + "','" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "','" + DateTime.Now.ToString("MM/dd/yyyy") + "', " + Session["muttype"] + ", '" + Session["mutname"] + "','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "','" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"] + "'", ref cmd);


                                transaction.Commit();
                                string Msg = "आपला अर्ज मसुदा म्हणून जतन केला आहे./Application Saved As Draft.अर्ज क्रमांक/Application Id is " + applicationid;
                                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + Msg + "');", true);
                                // On success the client moves to the next tab and receives the
                                // application id through setApplnID.
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick();setApplnID(" + applicationid + ");", true);
                            }
                            catch (Exception ee)
                            {
                                transaction.Rollback();
                                string Msg = "माहिती साठवली नाही,Error:" + Convert.ToString(ee.Message.Replace('"', ' ').Replace('\'', ' '));
                                // On failure the rollback keeps the earlier draft, and the client
                                // is sent back to the first tab.
                                ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowErrorMesage('" + Msg + "');setTab('tab1','tab2');", true);
                            }
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                string Msg = "System Error :" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + Msg + "');", true);
            }
        }

        /// <summary>
        /// Second step: saves the holder, bank and loan details and the selected survey rows into
        /// the draft tables, under the id from the first step or the reopened application.
        /// </summary>
        protected void btnNext2_Click(object sender, EventArgs e)
        {
            try
            {
                string connectionString = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                using (DbConnection conn = new Npgsql.NpgsqlConnection(connectionString))
                {
                    conn.Open();
                    using (DbTransaction transaction = conn.BeginTransaction())
                    {
                        DbCommand cmd;
                        using (cmd = conn.CreateCommand())
                        {
                            cmd.Transaction = transaction;
                            cmd.CommandType = CommandType.Text;
                            try
                            {
                                if (Convert.ToInt32(Session["form"]) == 1)
                                {
                                    applicationid = Convert.ToInt64(Session["app_id"]);
                                }
                                else
                                {
                                    applicationid = Convert.ToInt64(Session["applicationid"]);
                                }

                                // Old draft loan and survey rows are removed first, so repeating
                                // this step replaces the earlier draft.
                                objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_ikrar_draft", "ikrar_id= " + applicationid, ref cmd);
                                objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_ikrar_survey_draft", "ikrar_id= " + applicationid, ref cmd);


                                if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 4)
                                {
                                    fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];
                                    mname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[1];
                                    lname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[2];
                                    topan_name = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[3];
                                }
                                else if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 3)
                                {
                                    fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];
                                    mname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[1];
                                    lname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[2];

                                }
                                else if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 2)
                                {
                                    fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];
                                    mname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[1];

                                }
                                else if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 1)
                                {
                                    fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];

                                }


                                // The draft loan row has no khata_no column, unlike the final
                                // insert. The amount and date go through the same parsing as the
                                // final save, so bad input rolls back.
                                objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_ikrar_draft", "ikrar_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname,  khatedar_topanname, khatedar_fullname, total_area, bank_name, bank_outwardno, ikrar_amt, bank_address, loan_taken_date, application_id, ccode", " " + applicationid + " ," + Session["muttype"].ToString() + ",'" + SqlText(fname) + "','" + SqlText(mname) + "','" + SqlText(lname) + "','" + SqlText(topan_name) + "','" + SqlText(ddlKhatedar.SelectedValue.Trim()) + "','" + SqlText(txtKhatedarTotalArea.Text.ToString().Trim()) + "','" + SqlText(txtBankName.Text.ToString().Trim()) + "','" + SqlText(txtOurwardNo.Text.ToString().Trim()) + "'," + SqlNumber(txtAmount.Text.ToString().Trim()) + ",'" + SqlText(txtBankAddress.Text.ToString().Trim()) + "','" + DateTime.ParseExact(txtIkrarDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "'," + applicationid + " ,'" + Session["v_code"] + "'", ref cmd);

                                // Reads the selection built by the checkbox handlers or by
                                // Page_Load. Each row becomes one draft survey row.
                                DataTable dtselected = (DataTable)Session["dtSelectedPins"];

                                for (int i = 0; i < dtselected.Rows.Count; i++)
                                {
                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_ikrar_survey_draft", "pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase, ikrar_id, ccode", " '" + dtselected.Rows[i]["pin"].ToString().Trim() + "','" + dtselected.Rows[i]["pin1"].ToString().Trim() + "','" + dtselected.Rows[i]["pin2"].ToString().Trim() + "','" + dtselected.Rows[i]["pin3"].ToString().Trim() + "','" + dtselected.Rows[i]["pin4"].ToString().Trim() + "','" + dtselected.Rows[i]["pin5"].ToString().Trim() + "','" + dtselected.Rows[i]["pin6"].ToString().Trim() + "','" + dtselected.Rows[i]["pin7"].ToString().Trim() + "','" + dtselected.Rows[i]["pin8"].ToString().Trim() + "','" + dtselected.Rows[i]["सर्व्हे नं."].ToString().Trim() + "'," + applicationid + " ,'" + Session["v_code"] + "'", ref cmd);
                                }

                                transaction.Commit();
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick1();", true);



                            }
                            catch (Exception ee)
                            {
                                transaction.Rollback();
                                string Msg = "माहिती साठवली नाही,Error:" + Convert.ToString(ee.Message.Replace('"', ' ').Replace('\'', ' '));
                                // On failure the client is returned to the second tab through
                                // setTab1.
                                ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowErrorMesage('" + Msg + "');setTab1('tab2','tab3');", true);

                            }
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                string Msg = "System Error :" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + Msg + "');", true);
            }

        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal. For example,
        /// "D'Souza" becomes "D''Souza", and null becomes an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// Parses with invariant culture, allowing sign, thousands separators and a decimal point,
        /// and returns a plain invariant number. For example, "1,250.50" becomes "1250.50". Empty
        /// or non-numeric text throws FormatException.
        /// </summary>
        private static string SqlNumber(string value)
        {
            return decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Returns a random int from minValue up to, but not including, maxValue, using four bytes
        /// from the system cryptographic generator. maxValue must exceed minValue, because an equal
        /// pair makes the modulus zero and the division throws.
        /// </summary>
        private static int NextSecureNumber(int minValue, int maxValue)
        {
            byte[] bytes = new byte[4];
            using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
            {
                generator.GetBytes(bytes);
            }
            // The unsigned value is reduced modulo the range width and shifted up. For (100000,
            // 1000000) the width is 900000, so the result always lies from 100000 to 999999, six
            // digits.
            return minValue + (int)(BitConverter.ToUInt32(bytes, 0) % (uint)(maxValue - minValue));
        }
        /// <summary>
        /// Sends a fresh six-digit OTP to the applicant's mobile and keeps it in session for
        /// btnSaveIkrar_Click. It then shows the OTP box and resend link and keeps the save button
        /// hidden until preview.
        /// </summary>
        protected void lnkGetOTP_Click(object sender, EventArgs e)
        {

            int random_num;
            random_num = NextSecureNumber(100000, 1000000);
            string templateid = "YOUR_OTP_SMS_TEMPLATE_ID";
            string message = "OTP for this transaction is  " + random_num;
            ServicePointManager.Expect100Continue = false;
            smsNew.sendSMSotp_TemplateID(this.txtApplicantMob.Text, message + " RALVATRO", "E", templateid);
            sent = true;

            if (sent)
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowSuccessMesage('OTP sent Succussfylly to " + txtApplicantMob.Text + "');", true);


            // The new OTP replaces any earlier one, so only the most recently sent code is
            // accepted.
            Session["OTP"] = random_num;
            lnkGetOTP.Style.Add("display", "block");
            lblTxtOtp.Style.Add("display", "block");
            txtOTP.Style.Add("display", "block");
            btnpreview.Visible = true;
            // The save button stays hidden after an OTP request. btnpreview_Click is the handler
            // that shows it again.
            btnSaveIkrar.Visible = false;
            btnCancelIkrar.Visible = true;
            lnkGetOTP.Text = "पुन्हा ओ.टी.पी.पाठवा";
            ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "btnNextClick1();", true);

        }

        protected void LinkButton11_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Set to true after each OTP SMS call in this request.
        /// </summary>
        bool sent = false;

        /// <summary>
        /// Removes the clicked row from the stored selection by grid row index. The grid shows the
        /// rows in table order, so indexes match.
        /// </summary>
        protected void gdvSelectedPins_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            DataTable dt = (DataTable)Session["dtSelectedPins"];
            dt.Rows.RemoveAt(e.RowIndex);
            // AcceptChanges commits the removal in the DataTable, so the row does not linger as a
            // deleted row in later reads of the session table.
            dt.AcceptChanges();
            gdvSelectedPins.DataSource = dt.DefaultView.ToTable(false, "सर्व्हे नं.", "एकूण क्षेत्र", "एकक");
            gdvSelectedPins.DataBind();
            gdvSelectedPins.Visible = true;
            Session["dtSelectedPins"] = dt;
        }

        protected void lnkbtnDelete_Click(object sender, EventArgs e)
        {

        }

    }
}
