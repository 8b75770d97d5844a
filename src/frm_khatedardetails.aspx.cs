/*
 * Collects a khatedar's name, address and contact details plus PDF proofs for an application,
 * saves them as a draft, and after an SMS one-time password check writes them to the submitted
 * application tables. Session carries the state between postbacks: form, app_id and applicationid
 * decide the application id, the d_, t_ and v_ names and codes plus muttype and mutname describe
 * the place and type, dsnames holds the last search result, and OTP holds the code to match.
 * Uploaded files are stored on disk under drive\PDE UPLOADS\district\taluka\village\id_mutname
 * with '#'-separated names, and searchFiles and bindDocList read them back to list the files and
 * the documents still missing. Database writes go through clsCommonFunction with SQL text built by
 * concatenation, each saving handler running inside one Npgsql transaction. The expected order is:
 * search and pick a khatedar, save the draft with btnNext1, upload documents, get an OTP, preview,
 * then save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PdeClassLibrary;
using System.Configuration;
using System.Data.SqlClient;
using System.Text;
using CalroMex.EfPdeWService;
using System.IO;
using smssupport;
using System.Net;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;


namespace CalroMex
{
    public partial class frm_KhatedarDetails : System.Web.UI.Page
    {

        /// <summary>
        /// SOAP client for the SMS service. lnkGetOTP_Click uses it to send the code and
        /// btnSaveKhatedar_Click uses it to send the submission notice, both through
        /// sendSMSotp_TemplateID with a template id.
        /// </summary>
        SmsServiceNew.ServiceSoapClient smsNew = new SmsServiceNew.ServiceSoapClient();

        //Create an "PdeClassLibrary.clsCommonFunction" class object
        string sDate = string.Empty;
        DataTable dt = new DataTable();
        DataSet ds = new DataSet();
        /// <summary>
        /// Data-access helper used for every query, insert and delete on this page. Each call
        /// passes a connection key, a schema-qualified table, a column list and a WHERE clause
        /// written as SQL text.
        /// </summary>
        clsCommonFunction objcon = new clsCommonFunction();
        clsValidInput objvalidip = new clsValidInput();
        smssupport.smsclass objsms = new smssupport.smsclass();

        /// <summary>
        /// Name parts filled by btnSaveKhatedar_Click from the selected khatedar value. Each
        /// request gets a new page instance, so these start empty, and any part the split does not
        /// supply is saved as an empty string.
        /// </summary>
        string fname = string.Empty;
        string mname = string.Empty;
        string lname = string.Empty;
        string topan_name = string.Empty;
        string state = string.Empty;
        string dist = string.Empty;
        bool sent;

        double months;
        int years;
        int agemnths;

        /// <summary>
        /// Set at the start of each handler that needs it: from Session app_id for returned forms
        /// (form == 1), otherwise from Session applicationid. FilebtnClick reads this field, so
        /// btnUpload_Click must set it first.
        /// </summary>
        long applicationid;
        /// <summary>
        /// Shared by searchFiles, bindDocList and the grid. It holds one row per uploaded PDF with
        /// the file's bytes, the third '#'-separated part of its path, and the full path.
        /// </summary>
        DataTable dtFiles = new DataTable();
        /// <summary>
        /// Numbers the files that FilebtnClick saves within one request. It starts at 0 on each
        /// request, so the first file saved gets 1.
        /// </summary>
        int fileNo;
        DataTable dt_doclist = new DataTable();
        DataTable dt_docbind = new DataTable();
        /// <summary>
        /// Paths found by searchFiles, in the same order as the byte arrays read from them, which
        /// lets row i pair the bytes with their path.
        /// </summary>
        string[] _FileName;
        byte[] file;
        /// <summary>
        /// Root folder taken from the drive appSetting; every upload path is built as drive\PDE
        /// UPLOADS\... The filepath field holds the file that a grid row command acts on.
        /// </summary>
        string drive = ConfigurationManager.AppSettings["drive"]; string filepath;

        /// <summary>
        /// Doubles each single quote so a value can sit inside a single-quoted SQL literal, e.g.
        /// O'Neil becomes O''Neil. A null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        //**************************Page_Load*************************
        protected void Page_Load(object sender, EventArgs e)
        {
            // Everything below runs only on the first GET, so values the user typed or selected
            // survive postbacks through view state.
            if (!IsPostBack)
            {
                // With no logged-in user in Session, the browser is sent to the unauthorized page
                // and the handler stops.
                if (((string)Session["username"]) == null)
                { Response.Redirect("~\\frm_unAuthorizedAccess.aspx");
                    return; }

                //for returned form
                if (Convert.ToInt32(Session["form"]) == 1) //returned
                {
                    // A returned application is reloaded from the database. The final tables are
                    // read only when the dashboard is RS and tab4 is not 4. The grid Delete
                    // command sets tab4 to 4 just before it redirects here, so that reload reads
                    // the draft tables instead.
                    String id = Session["app_id"].ToString();
                    var dt = new DataTable();
                    DataTable dt_khatedarinfo = new DataTable();
                    if (Convert.ToString(Session["dashboardtype"]) == "RS" && Convert.ToInt32(Session["tab4"]) != 4)
                    {
                        objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg", "application_id='" + SqlText(id) + "'", "");

                        dt_khatedarinfo = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_khatedarinfo", "khatedar_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname,  khatedar_topanname, khatedar_fullname,TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as name,TRIM(CONCAT(khatedar_fname,'#',khatedar_mname,'#',khatedar_lname,'#',khatedar_topanname)) as nameFull,khata_no, isresident, pincode, state_name, dist_name, postoffice, tal_name, villg_name, addresseline1, addresseline2,khatedar_mob, khatedar_email, application_id, ccode", "application_id='" + SqlText(id) + "'", "");
                    }
                    else //for draft
                    {
                        objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg", "application_id='" + SqlText(id) + "'", "");

                        dt_khatedarinfo = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_khatedarinfo_draft", "khatedar_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname,  khatedar_topanname, khatedar_fullname,TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as name,TRIM(CONCAT(khatedar_fname,'#',khatedar_mname,'#',khatedar_lname,'#',khatedar_topanname)) as nameFull,khata_no, isresident, pincode, state_name, dist_name, postoffice, tal_name, villg_name, addresseline1, addresseline2,khatedar_mob, khatedar_email, application_id, ccode", "application_id='" + SqlText(id) + "'", "");

                    }
                    if (dt_khatedarinfo != null && dt_khatedarinfo.Rows.Count > 0)
                    {
                        // Each control gets the stored value inserted as its first item or text,
                        // so the saved khatedar appears without a new search. The list value is
                        // the '#'-joined name parts that the save handlers split.
                        ddlKhatedar.Items.Insert(0, new ListItem(dt_khatedarinfo.Rows[0]["name"].ToString(), dt_khatedarinfo.Rows[0]["nameFull"].ToString()));

                        // A blank khata number is shown as 0. btnSaveKhatedar_Click writes
                        // khata_no only when this box parses as an integer, so the column then
                        // receives 0 instead of being left out.
                        if (Convert.ToString(dt_khatedarinfo.Rows[0]["khata_no"]) == "")
                        {
                            txtNavaneshodha.Text = "0";
                        }
                        else
                        {
                            txtNavaneshodha.Text = dt_khatedarinfo.Rows[0]["khata_no"].ToString();
                        }
                        Session["dt_khatedarinfo"] = dt_khatedarinfo;
                        lblKhatedarName.Visible = true;
                        lblKhatedarName.Text = "नाव : - " + dt_khatedarinfo.Rows[0]["name"].ToString();
                        ddlRahiwashi.Items.Insert(0, dt_khatedarinfo.Rows[0]["isresident"].ToString());
                        txtPincode.Text = dt_khatedarinfo.Rows[0]["pincode"].ToString();
                        txtStateWaras.Text = dt_khatedarinfo.Rows[0]["state_name"].ToString();
                        txtDistWaras.Text = dt_khatedarinfo.Rows[0]["dist_name"].ToString();
                        ddlTalWaras.Items.Insert(0, dt_khatedarinfo.Rows[0]["postoffice"].ToString());
                        txtTalWaras.Text = dt_khatedarinfo.Rows[0]["tal_name"].ToString();
                        txtVillgWaras.Text = dt_khatedarinfo.Rows[0]["villg_name"].ToString();
                        txtAddressline1.Text = dt_khatedarinfo.Rows[0]["addresseline1"].ToString();
                        txtAddressline2.Text = dt_khatedarinfo.Rows[0]["addresseline2"].ToString();
                        txtApplicantMob.Text = dt_khatedarinfo.Rows[0]["khatedar_mob"].ToString();
                        txtApplicantEmail.Text = dt_khatedarinfo.Rows[0]["khatedar_email"].ToString();
                    }

                    // Rebuilds the document grid from the files on disk for this application, then
                    // narrows the document dropdown to the types not yet uploaded. bindDocList
                    // reads Session dtFiles, which searchFiles and the lines below set before it
                    // runs.
                    dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];

                    if (dtFiles != null && dtFiles.Rows.Count > 0)
                    {
                        gdvEditFiles.DataSource = dtFiles;
                        gdvEditFiles.DataBind();
                    }
                    Session["dtFiles"] = dtFiles;

                    bindDocList();
                    PanelUploadDocs.Visible = false;
                    EditPanel.Visible = true;

                    // Client-side call that moves the form past the khatedar tab. After a delete
                    // (tab4 == 4) it is also registered as a startup script, so it runs again once
                    // the page has loaded.
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "NextStep", "btnNextClick1();", true);
                    if (Convert.ToInt32(Session["tab4"]) == 4)
                    { ClientScript.RegisterStartupScript(GetType(), "Popup", "btnNextClick1();", true); }
                }


                DataTable dtlist = new DataTable();
                DataTable dtProoflist = new DataTable();
                // The two proof dropdowns are filled from m_doctypelist, one filtered by the
                // identity-proof document type and the other by the residence-proof type, both
                // ordered by doc_name_id.
                dtlist = objcon.funReturnData("pdedb_lr", "mhror_pde.m_doctypelist", "doc_name_id,doc_name_mr", "doctype_name_mr='ओळखपत्र पुरावा'", "doc_name_id");
                dtProoflist = objcon.funReturnData("pdedb_lr", "mhror_pde.m_doctypelist", "doc_name_id,doc_name_mr", "doctype_name_mr='रहिवासी पुरावा'", "doc_name_id");
                ddlDocProofList.DataSource = dtlist;
                ddlDocProofList.DataBind();
                ddlDocProofList.DataTextField = "doc_name_mr";
                ddlDocProofList.DataValueField = "doc_name_id";
                ddlDocProofList.DataBind();
                // The placeholder with value 0 sits at index 0. If a file is uploaded without
                // choosing a type, FilebtnClick uses this placeholder's text as the last part of
                // the saved file name.
                ddlDocProofList.Items.Insert(0, new ListItem("---निवडा---", "0"));

                ddlDocProofList1.DataSource = dtProoflist;
                ddlDocProofList1.DataBind();
                ddlDocProofList1.DataTextField = "doc_name_mr";
                ddlDocProofList1.DataValueField = "doc_name_id";
                ddlDocProofList1.DataBind();
                ddlDocProofList1.Items.Insert(0, new ListItem("---निवडा---", "0"));

                // The place names come from Session. The same d_name, t_name and v_name values
                // also form the upload folder path in FilebtnClick and the grid Upload command.
                lblDistrict.Text = Convert.ToString(Session["d_name"]);
                lblTaluka.Text = Convert.ToString(Session["t_name"]);
                lblVillage.Text = Convert.ToString(Session["v_name"]);

                Session["pageVal"] = 1;
            } //!IsPostBack
        } //Page_Load

        //**********************Dropdownlist ID Proof (Not in Use)*********************
        protected void DdlFileSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A non-numeric selection, such as the placeholder, leaves ddlvalue at 0 through
            // TryParse.
            int ddlvalue; int.TryParse(DdlFileSelect.SelectedValue, out ddlvalue);
            Session["ddlvalue"] = ddlvalue;
            string ddlitem = Convert.ToString(DdlFileSelect.SelectedItem);
            Session["ddlitem"] = ddlitem;
        }

        //**********************Search Files Uploaded ****************************
        protected DataSet searchFiles(string tokenID)
        {
            // Finds every PDF whose name starts with tokenID followed by '#', anywhere under
            // drive\PDE UPLOADS, reads each one fully into memory and returns them as a one-table
            // DataSet. It also binds the grid and stores the table in Session dtFiles, so callers
            // get both the data and a refreshed grid.
            DataSet ds = new DataSet();

            // FilebtnClick names files id#n#label#original#type.pdf, so the pattern 4521#*.pdf
            // picks the files saved for application 4521 in any village folder below the root.
            string pattern = tokenID + "#*.pdf";
            string base_dir = drive + "\\PDE UPLOADS\\";

            _FileName = Directory.GetFiles(base_dir, pattern, SearchOption.AllDirectories);
            byte[] btye = null;
            List<byte[]> files = new List<byte[]>();
            foreach (string file in _FileName)
            {
                // Each file is read whole into a byte array, and its stream is closed before the
                // next file is opened.
                FileStream fiStream = new FileStream(file, FileMode.Open, FileAccess.Read);
                BinaryReader breader = new BinaryReader(fiStream);
                long lenfile = new FileInfo(file).Length;
                btye = breader.ReadBytes((int)lenfile);
                fiStream.Close();
                fiStream.Dispose();
                breader.Close();
                files.Add(btye);

            }

            // The columns are added to the page's dtFiles field, which starts as a new empty table
            // on each request.
            dtFiles.Columns.Add("file");
            dtFiles.Columns.Add("filename");
            dtFiles.Columns.Add("filepath");
            dtFiles.Columns["file"].DataType = typeof(byte[]);
            dtFiles.Columns["filename"].DataType = typeof(string);
            dtFiles.Columns["filepath"].DataType = typeof(string);
            for (int i = 0; i < files.Count; i++)
            {
                DataRow row = dtFiles.NewRow();
                row["file"] = files[i];
                // filename is the third '#'-separated part of the full path, which is the label
                // text FilebtnClick wrote there. For example,
                // ...\4521_X\4521#1#Doc1#scan#Proof.pdf gives Doc1. bindDocList compares this
                // value with doc_name_mr.
                row["filename"] = _FileName[i].Split('#')[2];
                row["filepath"] = _FileName[i];
                dtFiles.Rows.Add(row);
            }

            gdvEditFiles.DataSource = dtFiles;
            gdvEditFiles.DataBind();
            Session["dtFiles"] = dtFiles;
            ds.Tables.Add(dtFiles);
            return ds;
        }

        /// <summary>
        /// Fills DdlFileSelect with the documents required for the Session muttype, minus those
        /// already uploaded: a row of m_docs is dropped when its doc_name_mr equals the filename
        /// part of any row in Session dtFiles. The resulting table is also stored in Session
        /// dt_docbind.
        /// </summary>
        protected void bindDocList()
        {
            dt_doclist = objcon.funReturnData("pdedb_lr", "mhror_pde.m_docs", " mut_name, doc_id, doc_name_en, doc_name_mr", "mut_type='" + SqlText(Session["muttype"]) + "'", "");
            if (dt_docbind.Columns.Count <= 0)
            {
                dt_docbind.Columns.Add("doc_id");
                dt_docbind.Columns.Add("doc_name_mr");
            }

            dtFiles = (DataTable)Session["dtFiles"];
            if (dtFiles != null && dtFiles.Rows.Count > 0)
            {
                // For each uploaded file, the matching rows are removed and the dropdown is
                // rebound, so after the last file it lists only the missing documents. For
                // example, with required documents A, B and C and files labelled A and C, only B
                // follows the placeholder.
                for (int j = 0; j < dtFiles.Rows.Count; j++)
                {

                    if (dt_doclist != null && dt_doclist.Rows.Count > 0)
                    {
                        DataRow[] foundRow = dt_doclist.Select("doc_name_mr=" + "'" + dtFiles.Rows[j]["filename"] + "'");
                        foreach (DataRow row in foundRow)
                            dt_doclist.Rows.Remove(row);
                    }
                    DdlFileSelect.DataSource = dt_doclist;
                    Session["dt_docbind"] = dt_doclist;
                    DdlFileSelect.Items.Clear();
                    DdlFileSelect.DataTextField = "doc_name_mr";
                    DdlFileSelect.DataValueField = "doc_id";
                    DdlFileSelect.DataBind();
                    // The placeholder is inserted after binding, so it stays at index 0; built
                    // from a plain string, its value equals its text.
                    DdlFileSelect.Items.Insert(0, "---निवडा---");
                }
            }
            else
            {
                // With no uploaded files, the full list for the mutation type is shown.
                DdlFileSelect.DataSource = dt_doclist;
                Session["dt_docbind"] = dt_doclist;
                DdlFileSelect.Items.Clear();
                DdlFileSelect.DataTextField = "doc_name_mr";
                DdlFileSelect.DataValueField = "doc_id";
                DdlFileSelect.DataBind();
                DdlFileSelect.Items.Insert(0, "---निवडा---");
            }
        }

        /// <summary>
        /// Reloads the uploaded files from disk, rebinds the grid and the document dropdown, shows
        /// the edit panel, and enables the accept and reject checkboxes. These are the same steps
        /// as the returned-form branch of Page_Load.
        /// </summary>
        protected void BtnUploadEdit_Click(object sender, EventArgs e)
        {
            dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];

            if (dtFiles != null && dtFiles.Rows.Count > 0)
            {
                gdvEditFiles.DataSource = dtFiles;
                gdvEditFiles.DataBind();
            }
            Session["dtFiles"] = dtFiles;

            bindDocList();
            PanelUploadDocs.Visible = false;
            EditPanel.Visible = true;
            chkBoxAccept.Enabled = true;
            chkBoxReject.Enabled = true;



        } //BtnUploadEdit_Click



        //*******************Upload Files GridView RowCommand, View & Delete****************
        protected void gdvEditFiles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Select streams the stored PDF bytes of the clicked row to the browser for inline
            // display. CommandArgument is the row index, and it indexes Session dtFiles because
            // the grid is bound to that table in the same order.
            if (e.CommandName == "Select") //view PDF file
            {
                int index = Convert.ToInt32(e.CommandArgument);
                DataTable dtFiles = (DataTable)Session["dtFiles"];
                file = (byte[])dtFiles.Rows[index]["file"];
                string fileType = "application/pdf";

                // The buffered output is cleared of page markup and headers so that only the PDF
                // is sent. Response.End then stops the page so nothing else is appended.
                Response.Buffer = true;
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.ContentType = fileType;
                // The header file name is Application_ followed by the filename column, e.g.
                // Application_Doc1.pdf.
                Response.AddHeader("content-disposition", "inline; filename=Application_" + Convert.ToString(dtFiles.Rows[index]["filename"]) + ".pdf");
                Response.BinaryWrite(file);
                Response.Flush();
                Response.End();

            }
            // Delete removes the file from disk and redirects to the same URL. Setting tab4 to 4
            // first makes the reloaded Page_Load read the draft tables and run the tab script on
            // startup.
            if (e.CommandName == "Delete") //delete file 
            {
                int index = Convert.ToInt32(e.CommandArgument);
                string delfullpath = string.Empty;
                DataTable dtFiles = (DataTable)Session["dtFiles"];

                Session["tab4"] = 4;

                filepath = Convert.ToString(dtFiles.Rows[index]["filepath"]);
                File.Delete(filepath);
                Response.Redirect(Request.Url.AbsoluteUri);

                if (dtFiles != null && dtFiles.Rows.Count > 0)
                {
                    gdvEditFiles.DataSource = dtFiles;
                    gdvEditFiles.DataBind();
                }
                Session["dtFiles"] = this.dtFiles;

                bindDocList();
                PanelUploadDocs.Visible = false;
                EditPanel.Visible = true;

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


            }//Delete





            // Upload replaces an existing file of a returned application. The posted file is saved
            // under the old file's name in the application folder, so its number, label and type
            // parts, and with them its place in the grid and in the document list, stay the same.
            if (e.CommandName == "Upload")//upload file 
            {
                Button btn = e.CommandSource as Button;
                Response.Write(btn.Parent.Parent.GetType().ToString());
                int index = Convert.ToInt32(e.CommandArgument);
                string fullnm = string.Empty;
                DataTable dtFiles = (DataTable)Session["dtFiles"];

                filepath = Convert.ToString(dtFiles.Rows[index]["filepath"]);
                if (Convert.ToInt32(Session["form"]) == 1)
                {
                    // The FileUpload control in the clicked grid row; index is the row index from
                    // CommandArgument.
                    FileUpload flu = gdvEditFiles.Rows[index].FindControl("GridviewFileUpload") as FileUpload;
                    applicationid = Convert.ToInt64(Session["app_id"]);

                    if (flu.HasFile)
                    {

                        // The folder is not created here, so nothing is replaced unless it already
                        // exists. FilebtnClick creates it on the first upload.
                        string pathToCheck = drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + Convert.ToString(Session["mutname"]);

                        if (Directory.Exists(pathToCheck))
                        {
                            string filename = Path.GetFileName(flu.PostedFile.FileName);
                            string DocName = Path.GetFileNameWithoutExtension(filename);
                            string Extension = Path.GetExtension(filename).ToLower();

                            // The old file is deleted and replaced only for a .pdf extension,
                            // checked in lower case. Any other type shows a message and leaves the
                            // old file in place.
                            if (Extension == ".pdf")
                            {

                                File.Delete(filepath);
                                flu.SaveAs(pathToCheck + "\\" + Path.GetFileName(filepath));
                            }
                            else
                            {
                                String msg = "Only .pdf files are allowed";
                                ClientScript.RegisterStartupScript(GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);
                            }
                        }
                    }
                }//session[form]
            }//upload
        } //GridView1_RowCommand

        protected void gdvEditFiles_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Hides the third and fifth cells of every row. The handler does not check the row
            // type, so the header cells are hidden as well and those columns do not appear at all.
            e.Row.Cells[4].Visible = false;
            e.Row.Cells[2].Visible = false;
        } //gdvEditFiles_RowDataBound

        //********************Tab 2 ---- खातेदार्‍याची माहिती********************
        protected void BtnSearchKhatedar_Click(object sender, EventArgs e)
        {
            // The same box takes either a khata number or a name. Text that parses as an int is
            // searched by number, anything else by name, both within the district, taluka and
            // village codes held in Session.
            int n;
            string name = txtNavaneshodha.Text.Trim();

            DataSet dsnames = new DataSet();
            var v1 = Convert.ToString(Session["d_code"]);
            var v2 = Convert.ToString(Session["t_code"]);
            var v3 = Convert.ToString(Session["v_code"]);
            EfPdeWService.IxdaVoPdeClient client1 = new EfPdeWService.IxdaVoPdeClient();
            if (int.TryParse(txtNavaneshodha.Text.Trim(), out n))
            {
                dsnames = client1.GetSubServeyByKhataNo(v1, v2, v3, Convert.ToInt32(txtNavaneshodha.Text.Trim()), "B", "", "", "", "");

            }
            else
            {

                dsnames = client1.GetSubServeyByName(v1, v2, v3, name, "B", "", "", "", "");
            }
            // The service reports its own failure through service_isdone on the first row; the
            // value 'False' stops the handler here with a retry message.
            if (dsnames != null && dsnames.Tables[0].Rows.Count > 0)
            {
                if (dsnames.Tables[0].Rows[0]["service_isdone"].ToString() == "False")
                {
                    String msg = "कृपया पुन्हा प्रयत्न करा/Please try again";
                    ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);
                    return;
                }


                // Taking distinct rows over the name columns gives one entry per person, even when
                // a person holds several survey rows. fullname is a computed column that joins the
                // four parts with '#'. For example, Ram, empty, Patil and empty give Ram##Patil#,
                // which btnNext1_Click and btnSaveKhatedar_Click split back into four parts.
                DataView view = dsnames.Tables[0].DefaultView;
                var t1 = view.ToTable(true, "name", "fname", "mname", "lname", "topan_name");
                t1.Columns.Add(new DataColumn("fullname", System.Type.GetType("System.String"), "fname + '#' + mname + '#' + lname + '#' + topan_name"));


                if (t1.Rows.Count > 0)
                {
                    ddlKhatedar.DataSource = t1;
                    ddlKhatedar.DataTextField = "name";
                    ddlKhatedar.DataValueField = "fullname";
                    ddlKhatedar.DataBind();
                    ddlKhatedar.Items.Insert(0, "---निवडा---");
                    ddlKhatedar.Enabled = true;
                }
                // The latest result is kept for ddlKhatedar_SelectedIndexChanged, which filters it
                // by the chosen name.
                Session["dsnames"] = dsnames;

                // dsnamesAll accumulates the results of every search in this session through
                // DataSet.Merge; the first search starts from an empty DataSet.
                DataSet dsnamesAll;
                dsnamesAll = new DataSet();
                if (Session["dsnamesAll"] != null)
                {
                    dsnamesAll = ((DataSet)Session["dsnamesAll"]);
                }
                if (dsnamesAll != null && dsnames != null)
                {
                    dsnamesAll.Merge(dsnames);
                }
                else
                {
                    dsnamesAll = dsnames;
                }

                Session["dsnamesAll"] = dsnamesAll;

                ddlKhatedar.Visible = true;
            }
            else
            {
                // With no match, the dropdown is emptied and a not-found message is shown.
                ddlKhatedar.Items.Clear();
                String msg = "सदर नावाचा/खाता चा खातेदार  उपलब्ध नाही";
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);
            }
        }




        /// <summary>
        /// Shows the chosen name in lblKhatedarName. It then copies the survey rows of that person
        /// from the last search into a table whose first column is the survey number.
        /// </summary>
        protected void ddlKhatedar_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblKhatedarName.Visible = true;
            lblKhatedarName.Text = "नाव : - " + ddlKhatedar.SelectedItem;

            DataSet ds = (DataSet)Session["dsnames"];

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {

                DataTable dtpinkhasra = new DataTable();
                dtpinkhasra.Columns.Add("सर्व्हे नं.");
                dtpinkhasra.Columns.Add("pin");
                dtpinkhasra.Columns.Add("pin1");
                dtpinkhasra.Columns.Add("pin2");
                dtpinkhasra.Columns.Add("pin3");
                dtpinkhasra.Columns.Add("pin4");
                dtpinkhasra.Columns.Add("pin5");
                dtpinkhasra.Columns.Add("pin6");
                dtpinkhasra.Columns.Add("pin7");
                dtpinkhasra.Columns.Add("pin8");

                // Rows are matched on the exact text of the selected item against the name column
                // of Session dsnames.
                foreach (DataRow dr in ds.Tables[0].Select("name = '" + ddlKhatedar.SelectedItem.Text.ToString() + "'"))
                {
                    DataRow row = dtpinkhasra.NewRow();
                    row["सर्व्हे नं."] = dr["pincase"].ToString();
                    row["pin"] = dr["pin"].ToString();
                    row["pin1"] = dr["pin1"].ToString();
                    row["pin2"] = dr["pin2"].ToString();
                    row["pin3"] = dr["pin3"].ToString();
                    row["pin4"] = dr["pin4"].ToString();
                    row["pin5"] = dr["pin5"].ToString();
                    row["pin6"] = dr["pin6"].ToString();
                    row["pin7"] = dr["pin7"].ToString();
                    row["pin8"] = dr["pin8"].ToString();

                    dtpinkhasra.Rows.Add(row);
                }
            }

        }//ddlKhatedar_SelectedIndexChanged

        protected void txtPincode_TextChanged(object sender, EventArgs e)
        {
            string pincode = txtPincode.Text.ToString().Trim();

            // Looks the typed pincode up in m_pincode. The first row supplies the state and
            // district, and the distinct office names of all rows fill the post office dropdown
            // after a placeholder with value 0.
            DataTable dt_pin = objcon.funReturnData("pdedb_lr", "mhror_pde.m_pincode", "distinct villagename, officename, pincode, subdistname, districtname, statename", "pincode='" + SqlText(pincode) + "'", "");

            if (dt_pin != null && dt_pin.Rows.Count > 0)
            {
                String ddlState = dt_pin.Rows[0]["statename"].ToString();
                String ddlDist = dt_pin.Rows[0]["districtname"].ToString();
                txtStateWaras.Text = ddlState.ToString();
                txtDistWaras.Text = ddlDist.ToString();
                ddlTalWaras.DataSource = dt_pin.DefaultView.ToTable(true, "officename");
                ddlTalWaras.DataTextField = "officename";
                ddlTalWaras.DataValueField = "officename";
                ddlTalWaras.DataBind();
                ddlTalWaras.Items.Insert(0, new ListItem("---पोस्ट ऑफिस निवडा---", "0"));

            }
            else
            {
                String msg = "पिनकोड उपलब्ध नाही";
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);
            }
        }// txtPincode_TextChanged

        /// <summary>
        /// Saves the selected khatedar and the contact details as a draft inside one transaction,
        /// replacing any existing draft rows for the same id. Returned forms reuse Session app_id.
        /// Any other form gets a fresh id from funReturnApplnId on each click, stored in Session
        /// applicationid for the later upload, preview and save handlers.
        /// </summary>
        protected void btnNext1_Click(object sender, EventArgs e) //save khatedar
        {
            //***********************Save khatedarinfo to database ******************     
            try
            {
                // The connection string comes from the Linkage Connection String1 entry. The
                // helper calls below receive by ref the command bound to this transaction.
                string connStr = System.Configuration.ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                using (System.Data.Common.DbConnection conn = new Npgsql.NpgsqlConnection(connStr))
                {
                    conn.Open();
                    using (System.Data.Common.DbTransaction scope = conn.BeginTransaction())
                    {
                        System.Data.Common.DbCommand cmd = conn.CreateCommand();
                        using (cmd)
                        {
                            cmd.Transaction = scope;
                            cmd.CommandType = CommandType.Text;
                            try
                            {
                                if (Convert.ToInt32(Session["form"]) == 1)
                                {    //Returned
                                    applicationid = Convert.ToInt64(Session["app_id"]);
                                }
                                else
                                {//OTP Process
                                    applicationid = objcon.funReturnApplnId();
                                    Session["applicationid"] = applicationid;
                                }

                                DataSet ds_applicationdata = objcon.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name", "application_id='" + applicationid + "'", "");

                                // If a draft already exists for the id, its khatedarinfo and
                                // application rows are deleted first, so the inserts below leave a
                                // single draft row in each table.
                                if (ds_applicationdata.Tables[0].Rows.Count > 0)
                                {
                                    objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_khatedarinfo_draft", "khatedar_id= " + applicationid, ref cmd);
                                    objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_draft", "application_id= " + applicationid, ref cmd);
                                }
                                {
                                    // The first four '#' parts of the selected value become the
                                    // first, middle, last and topan names. A value with fewer
                                    // parts throws IndexOutOfRangeException, which the inner catch
                                    // turns into a rollback and an error message. The date is
                                    // written in MM/dd/yyyy form.
                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name", " '" + Session["username"] + "', " + applicationid + " , '" + SqlText(ddlKhatedar.SelectedValue.Split('#')[0]) + "', '" + SqlText(ddlKhatedar.SelectedValue.Split('#')[1]) + "', '" + SqlText(ddlKhatedar.SelectedValue.Split('#')[2]) + "','" + SqlText(ddlKhatedar.SelectedValue.Split('#')[3]) + "','" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "','" + DateTime.Now.ToString("MM/dd/yyyy") + "', " + Session["muttype"] + ", '" + Session["mutname"] + "','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "','" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"] + "'", ref cmd);




                                    // khatedar_id is set to the application id; the deletes above
                                    // and those in btnSaveKhatedar_Click find the row by this
                                    // value.
                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_khatedarinfo_draft", "khatedar_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname,  khatedar_topanname, khatedar_fullname, isresident, pincode, state_name, dist_name, postoffice, tal_name, villg_name, addresseline1, addresseline2,khatedar_mob, khatedar_email, application_id, ccode", " " + applicationid + "," + Session["muttype"].ToString() + ",'" + SqlText(ddlKhatedar.SelectedValue.Split('#')[0]) + "','" + SqlText(ddlKhatedar.SelectedValue.Split('#')[1]) + "','" + SqlText(ddlKhatedar.SelectedValue.Split('#')[2]) + "','" + SqlText(ddlKhatedar.SelectedValue.Split('#')[3]) + "','" + SqlText(ddlKhatedar.SelectedItem.ToString().Trim()) + "','" + SqlText(ddlRahiwashi.SelectedItem.Text.ToString().Trim()) + "','" + SqlText(txtPincode.Text.Trim().ToString()) + "', '" + SqlText(txtStateWaras.Text.Trim().ToString()) + "', '" + SqlText(txtDistWaras.Text.Trim().ToString()) + "','" + SqlText(ddlTalWaras.SelectedItem.ToString().Trim()) + "','" + SqlText(txtTalWaras.Text.ToString().Trim()) + "', '" + SqlText(txtVillgWaras.Text.ToString().Trim()) + "','" + SqlText(txtAddressline1.Text.ToString().Trim()) + "','" + SqlText(txtAddressline2.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "','" + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "'," + applicationid + ",'" + Session["v_code"] + "'", ref cmd);

                                }


                                // The transaction is committed before any message is registered.
                                // The client then receives the id through setApplnID and runs
                                // btnNextClick.
                                scope.Commit();
                                String msg = "आपला अर्ज मसुदा म्हणून जतन केला आहे./Application Saved As Draft." +
                                             "अर्ज क्रमांक/Application Id is " + applicationid;
                                ClientScript.RegisterStartupScript(GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);
                                ScriptManager.RegisterStartupScript(this, GetType(), "NextStep", "btnNextClick();" + "setApplnID(" + applicationid + ");", true);


                            }//try
                            catch (Exception ex)
                            {
                                // Any failure in the queries or inserts rolls the transaction
                                // back. Double and single quotes in the message are replaced with
                                // spaces so it fits inside the single-quoted script argument.
                                scope.Rollback();
                                String msg = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                                ScriptManager.RegisterStartupScript((sender as Control), this.GetType(), "Popup", "ShowErrorMesage('" + msg + "');setTab('tab1','tab2');", true);

                            }
                        }//using
                    }//using    
                    conn.Close();
                }//using
            }//try
            catch (Exception ex)
            {


                // The outer catch covers failures before the transaction exists, such as a missing
                // connection string or a failed Open.
                String msg = "System Error :" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + msg + "');", true);

            }

        } //btnNext1_Click

        //****************************Next Button********************************
        protected void btnNext2_Click(object sender, EventArgs e)
        {


            //************************Save Ahwal KARMUKTA_Y to database ******************     
            try
            {
                string connStr = System.Configuration.ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                using (System.Data.Common.DbConnection conn = new Npgsql.NpgsqlConnection(connStr))
                {
                    conn.Open();
                    using (System.Data.Common.DbTransaction scope = conn.BeginTransaction())
                    {
                        using (System.Data.Common.DbCommand cmd = conn.CreateCommand())
                        {
                            cmd.Transaction = scope;
                            cmd.CommandType = CommandType.Text;
                            try
                            {
                                // The id is resolved the same way as in btnNext1_Click and in the
                                // upload and save handlers.
                                if (Convert.ToInt32(Session["form"]) == 1)
                                {
                                    applicationid = Convert.ToInt64(Session["app_id"]);
                                }
                                else
                                {
                                    applicationid = Convert.ToInt64(Session["applicationid"]);
                                }

                                scope.Commit();
                                ScriptManager.RegisterStartupScript(this, GetType(), "NextStep", "btnNextClick1();", true);

                            }//try
                            catch (Exception ex)
                            {
                                scope.Rollback();
                                String msg = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                                ScriptManager.RegisterStartupScript((sender as Control), this.GetType(), "Popup", "ShowErrorMesage('" + msg + "');setTab1('tab2','tab3');", true);

                            }
                        }//using
                    }//using    
                    conn.Close();
                }//using
            }//try
            catch (Exception ex)
            {


                String msg = "System Error :" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + msg + "');", true);

            }

        }//Nextbtn


        //*******************Upload Document Button********************
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            // Returned forms use Session app_id, and new ones use the id btnNext1_Click stored.
            // FilebtnClick reads the applicationid field, so it must be set before the calls
            // below.
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }

            // The original client file names, or a placeholder text when no file was chosen, are
            // kept in Session filename1 and filename2.
            if (FileUpload1.HasFile)
            { string filename1 = Path.GetFileName(FileUpload1.PostedFile.FileName); Session["filename1"] = filename1; }
            else
            { Session["filename1"] = "File not uploaded"; }

            if (FileUpload2.HasFile)
            {
                string filename2 = Path.GetFileName(FileUpload2.PostedFile.FileName); Session["filename2"] = filename2;
            }
            else { Session["filename2"] = "File not uploaded"; }



            // Each proof control is saved with its own label and document-type list. fileNo
            // increases only when a PDF is actually saved, so if only the second control has a
            // file, that file is numbered 1.
            FilebtnClick(FileUpload1, StatusLabel1, lblDoc1, ddlDocProofList);
            FilebtnClick(FileUpload2, StatusLabel2, lblDoc2, ddlDocProofList1);

            // The accept and reject checkboxes are enabled after every upload attempt, whether or
            // not a file was saved.
            chkBoxAccept.Enabled = true;
            chkBoxReject.Enabled = true;
            ScriptManager.RegisterStartupScript(this, GetType(), "NextStep", "btnNextClick1();", true);

        }//UploadButton

        ///**************************FilebtnClick*************************
        public void FilebtnClick(FileUpload filecontrol, Label statuslbl, Label lblDoc, DropDownList ddldoctype)
        {
            // Saves one uploaded PDF into the application folder under the name
            // id#fileNo#label#original name#document type.pdf. For example, label Doc1, file
            // scan.pdf and type Proof give 4521#1#Doc1#scan#Proof.pdf. searchFiles later finds the
            // file by its id# prefix and reads the label as the third part.
            string mutname = Convert.ToString(Session["mutname"]);

            string pathToCheck = drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + mutname;


            // CreateDirectory does nothing when the folder already exists, so the path is ready
            // before the file check. The grid Upload command depends on this folder being present.
            Directory.CreateDirectory(pathToCheck);

            if (filecontrol.HasFile)
            {
                try
                {
                    string filename = Path.GetFileName(filecontrol.PostedFile.FileName);
                    string DocName = Path.GetFileNameWithoutExtension(filename);
                    string Extension = Path.GetExtension(filename).ToLower();

                    // The extension is compared after ToLower, so .PDF is accepted as well. Other
                    // types only show a message and do not use up a number.
                    if (Extension == ".pdf")
                    {
                        fileNo = fileNo + 1;

                        filecontrol.SaveAs(pathToCheck + "\\" + applicationid + "#" + fileNo + "#" + lblDoc.Text + "#" + DocName + "#" + ddldoctype.SelectedItem.Text.ToString().Trim() + Extension);


                        statuslbl.Text = HttpUtility.HtmlEncode(filename) + " फाइल अपलोड झाली";
                        statuslbl.ForeColor = System.Drawing.Color.Black;
                        statuslbl.Visible = true;
                        // After a successful save, the upload button is disabled for this
                        // response.
                        btnUpload.Enabled = false;
                    }
                    else
                    {
                        String msg = "फक्त .PDF फाईल निवडा";
                        ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);
                    }
                }
                catch (Exception ex)
                {
                    // Save errors are shown in the status label instead of propagating, so
                    // btnUpload_Click still goes on to the second file.
                    statuslbl.Text = "Upload status: The file could not be uploaded. The following error occured: " + ex.Message;
                }
            }
        }   //FilebtnClick


        //*********Generate OTP, send on mobile number and save in database*********
        protected void lnkGetOTP_Click(object sender, EventArgs e)
        {
            // Generates a six-digit code from four cryptographically random bytes. 100000 plus the
            // unsigned value modulo 900000 lies between 100000 and 999999; for example, 1234567
            // gives 100000 + 334567 = 434567.
            int otp;
            using (System.Security.Cryptography.RNGCryptoServiceProvider random = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                byte[] bytes = new byte[4];
                random.GetBytes(bytes);
                otp = 100000 + (int)(BitConverter.ToUInt32(bytes, 0) % 900000);
            }
            string templetid = "OTP_SMS_TEMPLATE_ID";
            string sms = "OTP for this transaction is  " + otp;

            // ServicePointManager settings are static, so turning off the Expect: 100-continue
            // header applies to every later outgoing web request in the process, not only this
            // one.
            ServicePointManager.Expect100Continue = false;

            // The code goes to whatever number is in txtApplicantMob. Session OTP then holds the
            // int that btnSaveKhatedar_Click compares as text.
            smsNew.sendSMSotp_TemplateID(txtApplicantMob.Text, sms + " RALVATRO", "E", templetid);
            sent = true;
            if (sent == true)
            {
                Session["OTP"] = otp;
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowSuccessMesage('OTP sent Succussfylly to " + HttpUtility.JavaScriptStringEncode(txtApplicantMob.Text) + "');", true);

                lnkGetOTP.Style.Add("display", "block");
                lblTxtOtp.Style.Add("display", "block");
                txtOTP.Style.Add("display", "block");
                btnSaveKhatedar.Visible = true;
                btnCancelKhatedar.Visible = true;
                lnkGetOTP.Text = "पुन्हा ओ.टी.पी.पाठवा";


            }

            // These lines run after the branch and override its button settings. Save and cancel
            // end up hidden and preview shown, so the user must preview first; btnpreview_Click
            // then reveals save and cancel.
            Session["OTP"] = otp;
            lnkGetOTP.Style.Add("display", "block");
            lblTxtOtp.Style.Add("display", "block");
            txtOTP.Style.Add("display", "block");
            btnpreview.Visible = true;
            btnSaveKhatedar.Visible = false;
            btnCancelKhatedar.Visible = false;

            lnkGetOTP.Text = "पुन्हा ओ.टी.पी.पाठवा";
            ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "btnNextClick1();", true);

        }//lnkGetOTP_Click


        /// <summary>
        /// Opens the application view page in a new window for the current id, then shows and
        /// enables save and cancel. Session Preview records that a preview was opened.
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

            // For id 4521, the script opens frm_khatedardetailsAppln.aspx?id=4521.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "newWindow", String.Format("window.open('frm_khatedardetailsAppln.aspx?id=" + applicationid + "')"), true);
            btnSaveKhatedar.Enabled = true;
            btnSaveKhatedar.Visible = true;
            btnCancelKhatedar.Visible = true;

            Session["Preview"] = "True";
        }//preview


        //*******************Save Khatedarinfo Button********************
        protected void btnSaveKhatedar_Click(object sender, EventArgs e)
        {
            // The typed code must equal the stored int as text exactly, with no trimming: stored
            // 434567 matches 434567 but not ' 434567'. A missing Session OTP, either before any
            // code was sent or after a save cleared it, goes to the else branch.
            if (Session["OTP"] != null && txtOTP.Text == Convert.ToString(Session["OTP"]))
            {
                //*************Save to database 
                try
                {
                    string connStr = System.Configuration.ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                    using (System.Data.Common.DbConnection conn = new Npgsql.NpgsqlConnection(connStr))
                    {
                        conn.Open();
                        using (System.Data.Common.DbTransaction scope = conn.BeginTransaction())
                        {
                            System.Data.Common.DbCommand cmd = conn.CreateCommand();
                            using (cmd)
                            {
                                cmd.Transaction = scope;
                                cmd.CommandType = CommandType.Text;
                                try
                                {
                                    // When the hidden field hfbtnsave holds False, the save is
                                    // blocked with a message and the button is disabled. Nothing
                                    // is written, and the transaction is disposed without a
                                    // commit.
                                    if (hfbtnsave.Value == "False")
                                    {
                                        string msg = "सदर अर्ज साठवा झाला नाही. आपण अर्जामध्ये दुरुस्ती करू शकता. ";
                                        ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + msg + "');", true);
                                        btnSaveKhatedar.Enabled = false;
                                    }
                                    else
                                    {
                                        // After the id is resolved as in the other handlers,
                                        // dashboard S or RS removes the rows from both the final
                                        // and the draft tables, while any other dashboard removes
                                        // only the draft rows. The inserts below then recreate the
                                        // final rows, so a resubmission replaces them instead of
                                        // adding more.
                                        if(Convert.ToInt32(Session["form"]) == 1)
                                        {
                                            applicationid = Convert.ToInt64(Session["app_id"]);
                                        }
                                        else{
                                            applicationid = Convert.ToInt64(Session["applicationid"]);
                                        }
                                        

                                        //for returned
                                        if (Convert.ToString(Session["dashboardtype"]) == "S" || Convert.ToString(Session["dashboardtype"]) == "RS")
                                        {
                                            //for returned to submit
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_khatedarinfo", "khatedar_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application", "application_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_status", "application_id= " + applicationid, ref cmd);

                                            //for returned delete to draft

                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_khatedarinfo_draft", "khatedar_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_draft", "application_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_status_draft", "application_id= " + applicationid, ref cmd);

                                        }
                                        else //draft to submit
                                        {
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_khatedarinfo_draft", "khatedar_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_draft", "application_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_status_draft", "application_id= " + applicationid, ref cmd);
                                        }

                                        // The name parts come from the '#'-joined list value:
                                        // four, three, two or one parts fill the fields in order,
                                        // and any unfilled field stays empty. For example,
                                        // Ram##Patil# gives fname Ram, empty mname, lname Patil
                                        // and empty topan_name.
                                        if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 4)
                                        {
                                            fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];
                                            mname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[1];
                                            lname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[2];
                                            topan_name = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[3];

                                        }
                                        if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 3)
                                        {
                                            fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];
                                            mname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[1];
                                            lname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[2];
                                        }
                                        if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 2)
                                        {
                                            fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];
                                            mname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[1];
                                        }
                                        // A value without '#' is split on spaces instead when it
                                        // has three or four words, e.g. Ram Shankar Patil gives
                                        // Ram, Shankar and Patil. A value of one, two, or five or
                                        // more words is kept whole as fname.
                                        if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 1)
                                        {
                                            fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];
                                            if (ddlKhatedar.SelectedValue.Trim().ToString().Split(' ').Length == 4)
                                            {
                                                fname = ddlKhatedar.SelectedValue.Trim().ToString().Split(' ')[0];
                                                mname = ddlKhatedar.SelectedValue.Trim().ToString().Split(' ')[1];
                                                lname = ddlKhatedar.SelectedValue.Trim().ToString().Split(' ')[2];
                                                topan_name = ddlKhatedar.SelectedValue.Trim().ToString().Split(' ')[3];

                                            }
                                            if (ddlKhatedar.SelectedValue.Trim().ToString().Split(' ').Length == 3)
                                            {
                                                fname = ddlKhatedar.SelectedValue.Trim().ToString().Split(' ')[0];
                                                mname = ddlKhatedar.SelectedValue.Trim().ToString().Split(' ')[1];
                                                lname = ddlKhatedar.SelectedValue.Trim().ToString().Split(' ')[2];
                                            }
                                        }

                                        // The application row is stored with status_code 1 and
                                        // status_msg Received; the date is today's date in
                                        // MM/dd/yyyy form.
                                        objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg", " '" + Session["username"] + "', " + applicationid + " , '" + SqlText(fname) + "', '" + SqlText(mname) + "', '" + SqlText(lname) + "','" + SqlText(topan_name) + "','" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "','" + DateTime.Now.ToString("MM/dd/yyyy") + "', " + Session["muttype"] + ", '" + Session["mutname"] + "','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "','" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"] + "',1,'Received'", ref cmd);

                                        // khata_no is written only when the search box holds an
                                        // integer; otherwise the insert leaves that column out.
                                        int khatedarNo = 0;
                                        if (int.TryParse(txtNavaneshodha.Text.Trim(), out khatedarNo))
                                        {
                                            objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_khatedarinfo", "khatedar_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname,  khatedar_topanname, khatedar_fullname,khata_no, isresident, pincode, state_name, dist_name, postoffice, tal_name, villg_name, addresseline1, addresseline2,khatedar_mob, khatedar_email, application_id, ccode", " " + applicationid + "," + Session["muttype"].ToString() + ",'" + SqlText(fname) + "','" + SqlText(mname) + "','" + SqlText(lname) + "','" + SqlText(topan_name) + "','" + SqlText(ddlKhatedar.SelectedItem.ToString().Trim()) + "','" + khatedarNo + "','" + SqlText(ddlRahiwashi.SelectedItem.Text.ToString().Trim()) + "','" + SqlText(txtPincode.Text.Trim().ToString()) + "', '" + SqlText(txtStateWaras.Text.Trim().ToString()) + "', '" + SqlText(txtDistWaras.Text.Trim().ToString()) + "','" + SqlText(ddlTalWaras.SelectedItem.ToString().Trim()) + "','" + SqlText(txtTalWaras.Text.ToString().Trim()) + "', '" + SqlText(txtVillgWaras.Text.ToString().Trim()) + "','" + SqlText(txtAddressline1.Text.ToString().Trim()) + "','" + SqlText(txtAddressline2.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "','" + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "'," + applicationid + ",'" + Session["v_code"] + "'", ref cmd);

                                        }
                                        else
                                        {

                                            objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_khatedarinfo", "khatedar_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname,  khatedar_topanname, khatedar_fullname, isresident, pincode, state_name, dist_name, postoffice, tal_name, villg_name, addresseline1, addresseline2,khatedar_mob, khatedar_email, application_id, ccode", " " + applicationid + "," + Session["muttype"].ToString() + ",'" + SqlText(fname) + "','" + SqlText(mname) + "','" + SqlText(lname) + "','" + SqlText(topan_name) + "','" + SqlText(ddlKhatedar.SelectedItem.ToString().Trim()) + "','" + SqlText(ddlRahiwashi.SelectedItem.Text.ToString().Trim()) + "','" + SqlText(txtPincode.Text.Trim().ToString()) + "', '" + SqlText(txtStateWaras.Text.Trim().ToString()) + "', '" + SqlText(txtDistWaras.Text.Trim().ToString()) + "','" + SqlText(ddlTalWaras.SelectedItem.ToString().Trim()) + "','" + SqlText(txtTalWaras.Text.ToString().Trim()) + "', '" + SqlText(txtVillgWaras.Text.ToString().Trim()) + "','" + SqlText(txtAddressline1.Text.ToString().Trim()) + "','" + SqlText(txtAddressline2.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "','" + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "'," + applicationid + ",'" + Session["v_code"] + "'", ref cmd);
                                        }

                                        Session["Preview"] = "false";

                                        // The submission SMS uses a second template id and type M,
                                        // and is sent before the transaction commits.
                                        string templetid = "SUBMISSION_SMS_TEMPLATE_ID";
                                        string sms = "आपला अर्ज क्र. " + applicationid + " पुढील कार्यवाहीसाठी तलाठी यांचेकडे सादर केला.  e-हक्क. - RENVELOR";

                                        ServicePointManager.Expect100Continue = false;
                                        smsNew.sendSMSotp_TemplateID(txtApplicantMob.Text, sms, "M", templetid);

                                        String msg = "अर्ज साठवला आहे/Application Saved Successfully for "
                                                    + HttpUtility.JavaScriptStringEncode(Convert.ToString(Session["mutname"]))
                                                    + "अर्ज क्रमांक/ Application Id is " + applicationid;

                                        ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowEntrySuccessMesage('" + msg + "');", true);

                                        Session["mobno"] = txtApplicantMob.Text.ToString().Trim();
                                        // After the commit, Session OTP is cleared so the same
                                        // code cannot save again, and the preview, save and cancel
                                        // buttons are disabled.
                                        scope.Commit();
                                        Session["OTP"] = null;

                                        btnpreview.Enabled = false;
                                        btnSaveKhatedar.Enabled = false;
                                        btnCancelKhatedar.Enabled = false;


                                    }

                                }//try
                                catch (Exception ex)
                                {
                                    // Errors inside the transaction roll it back and show the
                                    // message, with quotes replaced by spaces.
                                    scope.Rollback();
                                    String msg = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                                    ScriptManager.RegisterClientScriptBlock((sender as Control), this.GetType(), "alert", "ShowErrorMesage('" + msg + "');", true);
                                }
                            }//using
                        }//using    
                        conn.Close();
                    }//using
                }//try
                catch (Exception ex)
                {
                    // Failures while opening the connection or starting the transaction end up
                    // here.
                    String msg = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                    ScriptManager.RegisterClientScriptBlock((sender as Control), this.GetType(), "alert", "ShowErrorMesage('" + msg + "');", true);
                }

            }
            else
            {
                // For a wrong or missing code, the link that requests a new OTP is made visible
                // again.
                string msg = "OTP चेक करा/Please Confirm OTP ";
                lnkGetOTP.Visible = true;
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);
            }
        }
      

        protected void btnCancelKhatedar_Click(object sender, EventArgs e)
        {

        }

    } //frm_khatedardetails.aspx
} //CalroMex
