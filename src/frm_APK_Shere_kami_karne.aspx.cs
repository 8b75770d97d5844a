/*
 * Collects one application over several steps and keeps it in draft and temporary tables until it
 * is submitted: applicant details, a khatedar found by name or khata number with the chosen survey
 * rows, buyer names, and PDF uploads. Each postback handler reads the application id from Session
 * (app_id when Session["k"] is 1, otherwise applicationid), because instance fields start fresh on
 * every request. Session also carries the search results, the selected survey rows (pins), the
 * khatedar names, the uploaded-file table and the OTP from one step to the next.
 * btnFinalSubmit_Click checks the OTP, copies the staged rows into the permanent tables, deletes
 * the staged rows and commits, all in one transaction. Most handlers end by registering a client
 * script such as btnNextClick1 so the browser returns to the step it was on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PdeClassLibrary;
using smssupport;
using System.Data;
using System.Data.Common;
using System.IO;
using Npgsql;
using CalroMex.EfPdeWService;

namespace CalroMex
{
    public partial class FrmAPK_Shere_kami_karne : System.Web.UI.Page
    {
        smsclass objsms = new smsclass();
        
        int index;
        /// <summary>
        /// Full paths found by searchFiles. Rows of dtFiles are built by index from this array and
        /// from the byte list, so the two must stay in the same order.
        /// </summary>
        string[] _FileName;
        /// <summary>
        /// ASP.NET builds a new page object for each request, so this and every other instance
        /// field starts at its initial value on each postback. Handlers reload the id from Session
        /// before they use it.
        /// </summary>
        long applicationid = 0;
        /// <summary>
        /// Running number that FilebtnClick puts in saved upload names. It starts at 0 on each
        /// request, so the two uploads of one click are numbered 1 and 2.
        /// </summary>
        int fileNo = 0; 
        /// <summary>
        /// Read once when the page object is built. The handlers that open an Npgsql connection and
        /// transaction use this connection string.
        /// </summary>
        string cs = System.Configuration.ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString;
        /// <summary>
        /// Applicant row or rows of the current application, loaded from the draft table, or from
        /// the permanent table for a rejected application.
        /// </summary>
        DataSet dsApplicant = new DataSet();
        /// <summary>
        /// Survey rows (pin through pin8) joined with the khatedar name and khata number, used to
        /// rebuild the selected-khata grid.
        /// </summary>
        DataSet dsSurvey = new DataSet();
        /// <summary>
        /// Khatedar row or rows of the application. Page_Load and get_id compare Rows[0] names
        /// against buyer names.
        /// </summary>
        DataSet dsData = new DataSet();
        /// <summary>
        /// Bytes of the PDF that gdvFiles_RowCommand streams back for a Select command.
        /// </summary>
        Byte[] file;
        clsCommonFunction cls = new clsCommonFunction();
        string filepath;
        /// <summary>
        /// Return values of the cls insert, update and delete calls. i is a shared loop counter
        /// that Page_Load, get_id and dt_update all overwrite, so it holds no value between
        /// methods.
        /// </summary>
        int insert, update, del, i;
        /// <summary>
        /// Buyers of the application after btnSaveByer_Click saves. If that save fails early, this
        /// is still the empty table created with the page, so the grid binds empty.
        /// </summary>
        DataTable dtBuyer = new DataTable();
        /// <summary>
        /// Kept in fields so that catch blocks and btnReset_Click can reach the current
        /// transaction. Only btnFinalSubmit_Click passes dbCommand by ref to the cls calls.
        /// </summary>
        DbTransaction dbTransaction;
        DbCommand dbCommand;
        
        /// <summary>
        /// Column list and matching quoted value list, rebuilt for each row before each insert
        /// call.
        /// </summary>
        string col_name = "";
        string col_value = "";
        /// <summary>
        /// SOAP client that sends the OTP SMS and the submission SMS.
        /// </summary>
        private SmsServiceNew.ServiceSoapClient smsNew = new SmsServiceNew.ServiceSoapClient();
        DataSet dsbuyer = new DataSet();
        DataTable dtReturn = new DataTable();
        /// <summary>
        /// Shared by get_id, dt_update and the buyer handlers. get_id returns it unchanged when
        /// nothing matches, and dt_update moves it past each renumbered id.
        /// </summary>
        int buyer_id;
        /// <summary>
        /// Root folder from appSettings. All uploads go under its PDE UPLOADS subfolder.
        /// </summary>
        string drive = System.Configuration.ConfigurationManager.AppSettings["drive"];
        bool sent = false;
        /// <summary>
        /// Uploaded PDFs of the application: columns for the bytes, the display name and the full
        /// path. The same table is also kept in Session["dtFiles"].
        /// </summary>
        DataTable dtFiles = new DataTable();
        /// <summary>
        /// Document types for the mutation type. Types that already have an uploaded file are
        /// removed before binding.
        /// </summary>
        DataTable dt_doclist = new DataTable();
        DataTable dt_docbind = new DataTable();
        /// <summary>
        /// Per-request counter that three handlers reuse: FilebtnClick counts saved uploads,
        /// btnAddKhataNo_Click counts checked khata rows, and btnSaveByer_Click uses it as a
        /// duplicate-name flag.
        /// </summary>
        int f = 0;
        /// <summary>
        /// On the first request it fills the location labels from Session. When Session["k"] is 1
        /// it reloads an existing application into every step: applicant boxes locked, selected
        /// khata grid, uploaded files, buyer grid and document list. Otherwise it shows the help
        /// popup for a new application. Postbacks skip all of this and rely on view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                lblDistrict.Text = Convert.ToString(Session["d_name"]);
                lblTaluka.Text = Convert.ToString(Session["t_name"]);
                lblVillage.Text = Convert.ToString(Session["v_name"]);
                txtApplicationDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
                txtApplicantFName.Focus();

                // The labels above are already set when this check runs. Response.Redirect ends
                // the response, and the return makes the exit plain to the reader.
                if (Session["username"] == null) { Response.Redirect("~\\frm_unAuthorizedAccess.aspx"); return; }
                // A value of 1 means an application opened from a dashboard. It decides where
                // every later handler takes the id from.
                if (Convert.ToInt32(Session["k"]) == 1)//for draft 
                {
                    string tokenID = Session["app_id"].ToString();
                    // For "RS" the four queries read the permanent tables. Any other dashboard
                    // type reads the draft and _temp tables, which hold work not yet submitted.
                    if (Convert.ToString(Session["dashboardtype"]) == "RS")//for Rejected Application
                    {
                        // Four queries filtered by the same application id: applicant, khatedar
                        // data with the birth date formatted day-first by to_char, survey pins
                        // joined with the khatedar full name, and buyers.
                        dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path,applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en", "application_id='" + tokenID + "'", "");
                        dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne","application_id,application_date,mut_type,district_code,taluka_code, ccode,to_char(khatedar_birth_date,'dd/MM/yyyy') as khatedar_birth_date,apk_deal,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no,file_path", "application_id='" + tokenID + "'", "");
                        dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne t1,mhror_pde.pde_apksherakamikarne_survey t2 ", "t2.pin,t2.pin1,t2.pin2,t2.pin3,t2.pin4,t2.pin5,t2.pin6,t2.pin7,t2.pin8,TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as name,t1.khata_no,t1.khatedar_fname", "t1.application_id=t2.application_id and t2.application_id='" + tokenID + "'", "");
                        dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer ", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + tokenID + "'", "buyer_id");                        
                    }
                    else
                    {
                        // Same four queries against the draft and _temp tables, which
                        // btnBasics_Click, btnSurvey_Click and btnSaveByer_Click write.
                        dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path,applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en", "application_id='" + tokenID + "'", "");
                        dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne_temp","application_id,application_date,mut_type,district_code,taluka_code, ccode,to_char(khatedar_birth_date,'dd/MM/yyyy') as khatedar_birth_date,apk_deal,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no,file_path", "application_id='" + tokenID + "'", "");
                        dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne_temp t1,mhror_pde.pde_apksherakamikarne_survey_temp t2 ", "t2.pin,t2.pin1,t2.pin2,t2.pin3,t2.pin4,t2.pin5,t2.pin6,t2.pin7,t2.pin8,TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as name,t1.khata_no,t1.khatedar_fname", "t1.application_id=t2.application_id and t2.application_id='" + tokenID + "'", "");
                        dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp ", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + tokenID + "'", "buyer_id");
                    }
                    // The help popup is only for new applications (see the else branch below).
                    MPEhelp.Hide();
                    txtApplicationDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    // Rows[0] needs at least one applicant row for the id, and throws
                    // IndexOutOfRangeException when there is none. Session["mut"] keeps the type
                    // so that btnUploadEdit_Click can rebind the document list.
                    int muttype = Convert.ToInt32(dsApplicant.Tables[0].Rows[0]["mut_type"]);
                    Session["mut"] = muttype;
                    // The filter only decides whether the boxes are filled at all. Each pass
                    // copies Rows[0], so with one matching row the first row is shown.
                    foreach (DataRow row in dsApplicant.Tables[0].Select("application_id = '" + Convert.ToString(Session["app_id"]) + "'"))
                    {
                        txtApplicantFName.Text = dsApplicant.Tables[0].Rows[0]["applicant_fname"].ToString();
                        txtApplicantMName.Text = dsApplicant.Tables[0].Rows[0]["applicant_mname"].ToString();
                        txtApplicantLName.Text = dsApplicant.Tables[0].Rows[0]["applicant_lname"].ToString();
                        txtApplicantTName.Text = dsApplicant.Tables[0].Rows[0]["applicant_topanname"].ToString();
                        txtApplicantEmail_ID.Text = dsApplicant.Tables[0].Rows[0]["applicant_email"].ToString();
                        txtMobileNo.Text = dsApplicant.Tables[0].Rows[0]["applicant_mob"].ToString();

                        txtApplicantFName_en.Text = dsApplicant.Tables[0].Rows[0]["applicant_fname_en"].ToString();
                        txtApplicantMName_en.Text = dsApplicant.Tables[0].Rows[0]["applicant_mname_en"].ToString();
                        txtApplicantLName_en.Text = dsApplicant.Tables[0].Rows[0]["applicant_lname_en"].ToString();
                        txtApplicantTName_en.Text = dsApplicant.Tables[0].Rows[0]["applicant_topanname_en"].ToString();
                    }
                    // A saved applicant cannot be edited from here. Locking the boxes keeps the
                    // text equal to what btnBasics_Click and the final submit write back.
                    txtApplicantFName.Enabled = false;
                    txtApplicantMName.Enabled = false;
                    txtApplicantLName.Enabled = false;
                    txtApplicantTName.Enabled = false;
                    txtApplicantEmail_ID.Enabled = false;
                    txtMobileNo.Enabled = false;

                    txtApplicantFName_en.Enabled = false;
                    txtApplicantMName_en.Enabled = false;
                    txtApplicantLName_en.Enabled = false;
                    txtApplicantTName_en.Enabled = false;
                    // The khata grid and birth date are restored only when survey rows exist.
                    // Otherwise the khatedar step stays empty.
                    if (dsSurvey.Tables[0].Rows.Count != 0)
                    {
                        // The search box gets the khata number, so searching again looks up by
                        // number. The birth date is already day-first text because the query
                        // formats it.
                        txtKhatedarName.Text = dsSurvey.Tables[0].Rows[0]["khata_no"].ToString();
                        txtKhatedarBirthDate.Text = dsData.Tables[0].Rows[0]["khatedar_birth_date"].ToString();

                        DataTable dt1 = dsSurvey.Tables[0];
                        DataTable dtResult = new DataTable();
                        // show_survey gives one row per survey with the survey string, khata
                        // number and name. ToTable(true, ...) keeps one row per distinct khata and
                        // name, so many surveys of one khata become one grid row. The column
                        // names, including the trailing space, must match show_survey exactly.
                        dtResult = show_survey(dt1);
                        DataView view = new DataView(dtResult);
                        DataTable distinctValues = view.ToTable(true, "खाता क्रमांक ", "खातेदाराचे नाव");

                        // bind the GridView       

                        gdvSelectedKhataNo.DataSource = distinctValues;
                        gdvSelectedKhataNo.DataBind();
                        PanelgdvSelectedKhataNo.Visible = true;
                    }

                    // searchFiles fills and returns the dtFiles field itself, and also stores it
                    // in Session["dtFiles"] for the row commands.
                    dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];

                    if (dtFiles != null)
                    {
                        gdvFiles.DataSource = dtFiles;
                        gdvFiles.DataBind();
                    }
                    // The buyer step is restored only when both buyers and khatedar data exist.
                    if (dsbuyer.Tables[0].Rows.Count != 0 && dsData.Tables[0].Rows.Count != 0)
                    {
                        int ct = 0;
                        for (i = 0; i <= dsbuyer.Tables[0].Rows.Count - 1; i++)
                        {

                            // A buyer whose first and middle names equal the khatedar's means the
                            // khatedar is also entered as a buyer. Those names go into the edit
                            // boxes, and the loop stops at the first match.
                            if ((Convert.ToString(dsData.Tables[0].Rows[0]["khatedar_fname"]) == Convert.ToString(dsbuyer.Tables[0].Rows[i]["buyer_fname"])) && (Convert.ToString(dsData.Tables[0].Rows[0]["khatedar_mname"]) == Convert.ToString(dsbuyer.Tables[0].Rows[i]["buyer_mname"])))
                            {
                                newEntry();
                                txtBuyerFName.Text = dsbuyer.Tables[0].Rows[i]["buyer_fname"].ToString();
                                txtBuyerMName.Text = dsbuyer.Tables[0].Rows[i]["buyer_mname"].ToString();
                                txtBuyerLName.Text = dsbuyer.Tables[0].Rows[i]["buyer_lname"].ToString();
                                txtBuyerTName.Text = dsbuyer.Tables[0].Rows[i]["buyer_tname"].ToString();

                                txtBuyerFName_en.Text = dsbuyer.Tables[0].Rows[i]["buyer_fname_en"].ToString();
                                txtBuyerMName_en.Text = dsbuyer.Tables[0].Rows[i]["buyer_mname_en"].ToString();
                                txtBuyerLName_en.Text = dsbuyer.Tables[0].Rows[i]["buyer_lname_en"].ToString();
                                txtBuyerTName_en.Text = dsbuyer.Tables[0].Rows[i]["buyer_tname_en"].ToString();
                                ct = 1;
                                break;
                            }
                        }
                        // A match switches the radio to Yes and puts the edit and delete captions
                        // on the buttons. btnSaveByer_Click, get_id and btnReset_Click compare
                        // against these exact caption strings, trailing space included.
                        if (ct != 0)
                        {
                            rbYes.Checked = true;
                            rbNo.Checked = false;
                            btnSaveByer.Text = "दुरुस्त करा ";
                            btnReset.Text = "नष्ट करा ";
                        }
                        // The grid lists every buyer whatever the match above found.
                        DataTable dt1 = dsbuyer.Tables[0];
                        DataTable dtResult = new DataTable();
                        dtResult = show_Buyer(dt1);
                        gdvBuyer.DataSource = dtResult;
                        gdvBuyer.DataBind();
                        panelBuyerGrid.Visible = true;
                    }
                    // gdvFiles_RowCommand sets tab3 to 3 before it deletes a file and redirects.
                    // The reloaded page then runs btnNextClick1 to reopen the step it came from.
                    if (Convert.ToInt32(Session["tab3"]) == 3)
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
                    }
                    PanelUploadDocs.Visible = false;
                    // Stored before bindDocList, because bindDocList reads the file table from
                    // Session and not from the field.
                    Session["dtFiles"] = dtFiles;
                    PanelEditDocs.Visible = true;
                    bindDocList(muttype);
                }
                else
                {
                    // pageVal is set only for new applications, and the help popup is shown for
                    // them.
                    Session["pageVal"] = 1;
                    MPEhelp.Show();
                }

            }
            
        }

        /// <summary>
        /// Finds every PDF under drive\PDE UPLOADS, in any subfolder, whose name starts with the id
        /// followed by '#', and reads each file fully into memory. It returns a dataset around the
        /// dtFiles field, whose rows hold the bytes, the display name and the full path. It adds
        /// columns to the field, so it can be called at most once per request; a second call would
        /// meet columns that already exist.
        /// </summary>
        protected DataSet searchFiles(string tokenID)
        {
            DataSet ds = new DataSet();

            // The pattern matches the whole file name, so id 5 gives "5#*.pdf", which finds
            // "5#1#...pdf" but not "15#1#...pdf".
            string ptrn = tokenID + "#*.pdf";
            string fpath = drive + "\\PDE UPLOADS\\";
            // Searches every subfolder of the upload root. If the root folder does not exist this
            // throws DirectoryNotFoundException, which Page_Load and btnUploadEdit_Click do not
            // catch.
            _FileName = Directory.GetFiles(fpath, ptrn, SearchOption.AllDirectories);

            Byte[] bytes = null;

            List<byte[]> blist = new List<byte[]>();
            foreach (String F in _FileName)
            {
                FileStream fs = new FileStream(F, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                Int64 numBytes = new FileInfo(F).Length;
                // The cast to Int32 limits a file to about 2 GB. Each file is held in full in the
                // list until the table is built.
                bytes = br.ReadBytes((Int32)numBytes);
                fs.Close();
                fs.Dispose();
                br.Close();
                blist.Add(bytes);
            }

            dtFiles.Columns.Add("file");
            dtFiles.Columns.Add("filename");
            dtFiles.Columns.Add("filepath");

            //specifying datatype of each column 
            dtFiles.Columns["file"].DataType = typeof(Byte[]);
            dtFiles.Columns["filename"].DataType = typeof(String);
            dtFiles.Columns["filepath"].DataType = typeof(String);
            for (int i = 0; i < blist.Count; i++)
            {
                DataRow row;
                row = dtFiles.NewRow();
                row["file"] = blist[i];
                // Saved names are joined with '#', so part [2] is the document name. For example
                // "...\501_X\501#1#Doc#scan#.pdf" splits into ["...\501_X\501", "1", "Doc",
                // "scan", ".pdf"] and shows "Doc". This holds only when no folder name on the path
                // contains '#'.
                row["filename"] = _FileName[i].Split('#')[2];
                row["filepath"] = _FileName[i];
                dtFiles.Rows.Add(row);              
            }
            // gdvFiles is bound to this same table. A row index passed in a grid command therefore
            // points at the matching row of Session["dtFiles"].
            Session["dtFiles"] = dtFiles;
            ds.Tables.Add(dtFiles);
            return ds;
        }

        /// <summary>
        /// Loads the document types for a mutation type and binds to ddlDocSelect only those not
        /// yet uploaded. A type counts as uploaded when its Marathi name equals the display name of
        /// a file in Session["dtFiles"]. When the number of files reaches the number of types, only
        /// the placeholder item is left and the agreement panel is shown.
        /// </summary>
        protected void bindDocList(int mutType)
        {            
                dt_doclist = cls.funReturnData("pdedb_lr", "mhror_pde.m_docs", " mut_name, doc_id, doc_name_en, doc_name_mr", "mut_type='" + mutType + "'", "doc_id");
                // Read from Session, so the caller must store the current file table there first.
                // Page_Load and searchFiles both do this.
                dtFiles = (DataTable)Session["dtFiles"];
            // With no file table, or with an empty one, every document type is offered.
            if (dtFiles == null)
            {
                ddlDocSelect.DataTextField = "doc_name_mr";
                ddlDocSelect.DataValueField = "doc_id";
                ddlDocSelect.DataSource = dt_doclist;
                ddlDocSelect.DataBind();
                ddlDocSelect.Items.Insert(0, "---निवडा---");
            }
            else
            {
                if (dtFiles.Rows.Count == 0)
                {
                    ddlDocSelect.DataTextField = "doc_name_mr";
                    ddlDocSelect.DataValueField = "doc_id";
                    ddlDocSelect.DataSource = dt_doclist;
                    ddlDocSelect.DataBind();
                    ddlDocSelect.Items.Insert(0, "---निवडा---");
                }
                else if (dtFiles.Rows.Count < dt_doclist.Rows.Count)
                {
                    for (int i = 0; i < dtFiles.Rows.Count; i++)
                    {
                        if (dt_doclist != null)
                        {
                            if (dt_doclist.Rows.Count > 0)
                            {
                                // Select returns an array, so removing rows inside this loop does
                                // not disturb the loop.
                                foreach (DataRow dtRow in dt_doclist.Select("doc_name_mr='" + dtFiles.Rows[i]["filename"] + "'"))
                                    dt_doclist.Rows.Remove(dtRow);
                            }
                        }
                        // Rebinding happens on every pass. What the user sees is the state after
                        // the last file has been removed, with the placeholder put back at index
                        // 0.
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
                    // Once there are at least as many files as types, no type is offered and the
                    // agreement step opens.
                    PanelEditDocs.Visible = true;
                    PanelAgree.Visible = true;
                    ddlDocSelect.Items.Clear();
                    ddlDocSelect.Items.Insert(0, "---निवडा---");
                }
            }

        }

        /// <summary>
        /// Clears the applicant name and mobile boxes and the khatedar search state, empties both
        /// khata grids and re-enables the first upload control. The English-name boxes and buyers
        /// are left as they are.
        /// </summary>
        protected void clearButton_Click(object sender, EventArgs e)
        {
            txtApplicantFName.Text = null;
            txtApplicantMName.Text = null;
            txtApplicantLName.Text = null;
            txtApplicantTName.Text = null;
            txtMobileNo.Text = null;

            txtKhatedarName.Text = null;
            ddlKhatedar.SelectedIndex = -1;
            lblKhatedarName.Text = null;
            txtAPKDeal.Text = null;
            gdvKhataNo.DataSource = null;
            gdvKhataNo.DataBind();
            gdvSelectedKhataNo.DataSource = null;
            gdvSelectedKhataNo.DataBind();
            PanelgdvSelectedKhataNo.Visible = false;

            iagree.Checked = false;
            fileUpload.Enabled = true;

            lblKhatedarNameSuevey.Visible = false;
            lblSelectedSurvey.Visible = false;

        }

        /// <summary>
        /// Remembers the original names of both chosen files in Session, or a fixed text when a
        /// control is empty, then saves each through FilebtnClick. FilebtnClick computes its own
        /// application id, so the assignment below does not change where files go.
        /// </summary>
        protected void fileUpload_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            if (FileUpload2.HasFile == true)
            {
                string filenm = System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName);
                Session["filename1"] = filenm;
            }
            else
            {
                Session["filename1"] = "File not uploaded";
            }

            if (FileUpload3.HasFile == true)
            {

                string filenm = System.IO.Path.GetFileName(FileUpload3.PostedFile.FileName);
                Session["filename2"] = filenm;

            }
            else
            {
                Session["filename2"] = "File not uploaded";
            }

            // The order sets the numbers in the file names: FileUpload2 gets 1 and FileUpload3
            // gets 2 when both are PDFs.
            FilebtnClick(FileUpload2, StatusLabel2, lblh2);
            FilebtnClick(FileUpload3, StatusLabel3, lblh3);
            // FilebtnClick disables a control only after saving its file, so this tests whether
            // the first document was stored.
            if (FileUpload2.Enabled == false)
            {
                PanelAgree.Visible = true;
            }
            // Scripts registered through ClientScript with the same type and key are added only
            // once. If FilebtnClick already registered a "Popup" message, that one runs instead of
            // this one.
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);

        }

        /// <summary>
        /// Saves one posted PDF under drive\PDE UPLOADS\district\taluka\village\id_mutname and
        /// names it from '#'-joined parts. For id 501, fileNo 1, label "Doc" and file "scan.pdf"
        /// the name is "501#1#Doc#scan#.pdf": the extension keeps its leading dot, so the name ends
        /// in "#.pdf". searchFiles later finds the file with "501#*.pdf" and shows "Doc".
        /// </summary>
        public void FilebtnClick(FileUpload filecontrol, Label statuslbl, Label lblDoc)
        {
            // Existing applications take the id from app_id and new ones from applicationid, which
            // btnBasics_Click stores.
            applicationid = Convert.ToInt32(Session["k"]) == 1 ? Convert.ToInt64(Session["app_id"]) : Convert.ToInt64(Session["applicationid"]);
            String mutname = Convert.ToString(Session["mutname"]);

            String path = drive + "\\PDE UPLOADS" + "\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + mutname;
            // CreateDirectory creates any missing folder levels and does nothing when the folder
            // already exists.
            System.IO.Directory.CreateDirectory(path);
            Session["path"] = path;

            if (filecontrol.HasFile)
            {
                try
                {
                    string FileName = System.IO.Path.GetFileName(filecontrol.PostedFile.FileName);
                    string filename1 = System.IO.Path.GetFileNameWithoutExtension(FileName);
                    // Lower-casing lets ".PDF" pass the check below.
                    string Extension = System.IO.Path.GetExtension(FileName).ToLower();

                    if (Extension == ".pdf")
                    {
                        fileNo = fileNo + 1;
                        filecontrol.SaveAs(path + "\\" + applicationid + "#" + fileNo + "#" + lblDoc.Text + "#" + filename1 + "#" + Extension);
                        string pt1 = System.IO.Path.GetFullPath(path);
                        Session["path"] = pt1;
                        statuslbl.Text = FileName + " फाइल अपलोड झाली";
                        statuslbl.ForeColor = System.Drawing.Color.Black;
                        f++;
                        statuslbl.Visible = true;
                        // Disabled state is kept in view state, so this document cannot be sent
                        // again on later postbacks.
                        filecontrol.Enabled = false;
                    }
                    else
                    {
                        string strError = "फक्त PDF फाईल निवडा";
                        ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + strError + "');", true);
                    }

                }
                catch (Exception ex)
                {
                    // The error goes only to the status label. The closing btnNextClick1 script is
                    // still registered.
                    statuslbl.Text = "Upload status: The file could not be uploaded. The following error occured: " + ex.Message;
                }
            }
            else
            {
                string strError = "कृपया फाईल निवडा";
                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + strError + "');", true);
                // Returning skips the closing script, so a missing file leaves only the message
                // popup.
                return;
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        protected void gdvKhatedarPins_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected void chkBoxSelect_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns rows that have pin through pin8, khata_no and name columns into a three-column
        /// display table. The nine pin parts are joined with '/' and trailing slashes are trimmed.
        /// For pin "12", pin1 "3" and the rest empty, "12/3///////" becomes "12/3"; an empty middle
        /// part stays, so pin "12", pin1 empty and pin2 "4" gives "12//4/" before the trim and
        /// "12//4" after it. Callers refer to these column names, including the trailing space in
        /// the second, by exact text.
        /// </summary>
        public DataTable show_survey(DataTable token)
        {
            DataTable list = new DataTable();
            list.Columns.AddRange(new DataColumn[3] { new DataColumn("सर्वे क्रं"), new DataColumn("खाता क्रमांक "), new DataColumn("खातेदाराचे नाव") });

            foreach (DataRow dtrow in token.Rows)
            {
                string pin = Convert.ToString(dtrow["pin"]);
                string pin1 = Convert.ToString(dtrow["pin1"]);
                string pin2 = Convert.ToString(dtrow["pin2"]);
                string pin3 = Convert.ToString(dtrow["pin3"]);
                string pin4 = Convert.ToString(dtrow["pin4"]);
                string pin5 = Convert.ToString(dtrow["pin5"]);
                string pin6 = Convert.ToString(dtrow["pin6"]);
                string pin7 = Convert.ToString(dtrow["pin7"]);
                string pin8 = Convert.ToString(dtrow["pin8"]);
                string khataNo = Convert.ToString(dtrow["khata_no"]);
                string khatedarName = Convert.ToString(dtrow["name"]);
                string survey = (pin + "/" + pin1 + "/" + pin2 + "/" + pin3 + "/" + pin4 + "/" + pin5 + "/" + pin6 + "/" + pin7 + "/" + pin8).TrimEnd('/');
                list.Rows.Add(survey, khataNo, khatedarName);
            }
            return list;
        }

        /// <summary>
        /// Copies the name parts of the rows into Session, which rbYes_CheckedChanged and get_id
        /// use as the khatedar's names. With several rows the last row wins. An empty table leaves
        /// the earlier Session values in place.
        /// </summary>
        public void getkhatedar(DataTable dtkhata)
        {
            if (dtkhata.Rows.Count > 0)
            {
                foreach (DataRow dt1 in dtkhata.Rows)
                {
                    Session["khatedar_fname"] = Convert.ToString(dt1["fname"]);
                    Session["khatedar_mname"] = Convert.ToString(dt1["mname"]);
                    Session["khatedar_lname"] = Convert.ToString(dt1["lname"]);
                    Session["khatedar_tname"] = Convert.ToString(dt1["topan_name"]);
                }
            }
        }

        /// <summary>
        /// Searches the khatedar through the web-service client and fills ddlKhatedar with the
        /// distinct names found. The raw result goes to Session["dsnames"] for
        /// ddlKhatedar_SelectedIndexChanged, and each search is also merged into
        /// Session["dsnamesAll"]. The birth date and both khata panels are reset first, so an
        /// earlier selection does not stay on screen.
        /// </summary>
        protected void btnSearchKhatedar_Click(object sender, EventArgs e)
        {
            txtKhatedarBirthDate.Text = null;
            PanelgdvKhatedaNo.Visible = false;
            PanelgdvSelectedKhataNo.Visible = false;
            int khataNo = 0;
            string khatedarName = txtKhatedarName.Text.Trim();
            DataSet dsNames = new DataSet();
            string districtCode = Convert.ToString(Session["d_code"]);
            string talukaCode = Convert.ToString(Session["t_code"]);
            string villageCode = Convert.ToString(Session["v_code"]);
            IxdaVoPdeClient client = new IxdaVoPdeClient();
            // Text that parses as an integer searches by khata number, and anything else by name.
            // " 45 " is trimmed and searches khata 45, while "45a" searches by name.
            if (int.TryParse(txtKhatedarName.Text.Trim(), out khataNo))
            {
                dsNames = client.GetSubServeyByKhataNo(districtCode, talukaCode, villageCode, khataNo, "W", "", "", "", "");
            }
            else
            {
                dsNames = client.GetSubServeyByName(districtCode, talukaCode, villageCode, khatedarName, "W", "", "", "", "");
            }
            // Needs the result to have at least one table. Only an empty result, or a null one,
            // gives the not-found message.
            if (dsNames != null && dsNames.Tables[0].Rows.Count > 0)
            {
                // Only the first row's service_isdone flag is checked. "False" means the remote
                // lookup did not complete, so the user is asked to try again.
                if (dsNames.Tables[0].Rows[0]["service_isdone"].ToString() == "False")
                {
                    string strError = "कृपया पुन्हा प्रयत्न करा/Please try again";
                    ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowSuccessMesage('" + strError + "');", true);
                }
                else
                {
                    // Keeps one row per distinct set of name parts, so a khatedar listed under
                    // many surveys appears once in the list.
                    DataTable dtNames = dsNames.Tables[0].DefaultView.ToTable(true, "name", "fname", "mname", "lname", "topan_name");
                    // An expression column joins the parts for the item value. fname "A", mname
                    // "B", lname "C" and topan_name "D" give "A#B#C#D". The text shown is the name
                    // column.
                    dtNames.Columns.Add(new DataColumn("fullname", System.Type.GetType("System.String"), "fname + '#' + mname + '#' + lname + '#' + topan_name"));
                    if (dtNames.Rows.Count > 0)
                    {
                        ddlKhatedar.DataSource = dtNames;
                        ddlKhatedar.DataTextField = "name";
                        ddlKhatedar.DataValueField = "fullname";
                        ddlKhatedar.DataBind();
                        ddlKhatedar.Items.Insert(0, "---निवडा---");
                        ddlKhatedar.Enabled = true;
                    }
                    Session["dsnames"] = dsNames;
                    DataSet dsNamesAll = new DataSet();
                    if (Session["dsnamesAll"] != null)
                    {
                        dsNamesAll = (DataSet)Session["dsnamesAll"];
                    }
                    if (dsNamesAll != null && dsNames != null)
                    {
                        // Merge adds this search's rows to the dataset kept from earlier searches
                        // in the same session.
                        dsNamesAll.Merge(dsNames);
                    }
                    else
                    {
                        dsNamesAll = dsNames;
                    }
                    Session["dsnamesAll"] = dsNamesAll;
                    txtKhatedarName.Visible = true;
                    ddlKhatedar.Visible = true;
                }
            }
            else
            {
                // Clears the old choices so that a failed search does not leave names from an
                // earlier one.
                ddlKhatedar.Items.Clear();
                string message = "सदर नावाचा/खाता चा खातेदार  उपलब्ध नाही";
                ScriptManager.RegisterClientScriptBlock(sender as Control, this.GetType(), "alert", "ShowErrorMesage('" + message + "');", true);
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Clears and locks the buyer boxes and puts back the save and cancel captions. Later
        /// handlers read those captions to decide between insert and update, and between delete and
        /// cancel.
        /// </summary>
        public void disablectrl()
        {
            txtBuyerFName.Enabled = false;
            txtBuyerMName.Enabled = false;
            txtBuyerLName.Enabled = false;
            txtBuyerTName.Enabled = false;

            txtBuyerFName_en.Enabled = false;
            txtBuyerMName_en.Enabled = false;
            txtBuyerLName_en.Enabled = false;
            txtBuyerTName_en.Enabled = false;
            btnSaveByer.Enabled = true;
            btnSaveByer.Text = "माहिती साठवा ";
            btnReset.Text = "रद्द करा ";
            btnSaveByer.Enabled = true;
            btnReset.Enabled = true;
            txtBuyerFName.Text = null;
            txtBuyerMName.Text = null;
            txtBuyerLName.Text = null;
            txtBuyerTName.Text = null;
            txtBuyerFName_en.Text = null;
            txtBuyerMName_en.Text = null;
            txtBuyerLName_en.Text = null;
            txtBuyerTName_en.Text = null;
        }

        /// <summary>
        /// Builds the khata list for the chosen khatedar from the Session search result. When an
        /// existing application is edited, it first deletes that application's temporary buyer,
        /// survey and khatedar rows and resets the buyer step, so the new choice starts clean. It
        /// needs btnSearchKhatedar_Click to have filled Session["dsnames"] earlier.
        /// </summary>
        protected void ddlKhatedar_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
                // The three deletes run outside any transaction, so each one takes effect on its
                // own.
                del = cls.funDeleteRecord("pdedb_lr", "mhror_pde.pde_apkbuyer_temp", "application_id='" + applicationid + "'");
                del = cls.funDeleteRecord("pdedb_lr", "mhror_pde.pde_apksherakamikarne_survey_temp", "application_id='" + applicationid + "'");
                del = cls.funDeleteRecord("pdedb_lr", "mhror_pde.pde_apksherakamikarne_temp", "application_id='" + applicationid + "'");
                rbNo.Checked = true;
                rbYes.Checked = false;
                gdvBuyer.DataSource = null;
                gdvBuyer.DataBind();
                panelBuyerGrid.Visible = true;
                disablectrl();
            }
            lblKhatedarNameSuevey.Visible = true;
            lblKhatedarName.Visible = true;
            // A ListItem concatenated into a string gives its Text, so the label shows the
            // selected name.
            lblKhatedarName.Text = "नाव : - " + ddlKhatedar.SelectedItem;

            DataSet ds = (DataSet)Session["dsnames"];

            PanelgdvKhatedaNo.Visible = true;
            DataTable dt = new DataTable();
            dt.Columns.Add("khata_no");
            dt.Columns.Add("name");
            dt.Columns.Add("fname");
            dt.Columns.Add("mname");
            dt.Columns.Add("lname");
            dt.Columns.Add("topan_name");
            dt.Columns.Add("pin");
            dt.Columns.Add("pin1");
            dt.Columns.Add("pin2");
            dt.Columns.Add("pin3");
            dt.Columns.Add("pin4");
            dt.Columns.Add("pin5");
            dt.Columns.Add("pin6");
            dt.Columns.Add("pin7");
            dt.Columns.Add("pin8");
            // Rows are matched by display name, so every row with that exact name is taken, across
            // all the khata numbers found.
            foreach (DataRow row in ds.Tables[0].Select("name='" + ddlKhatedar.SelectedItem.Text.ToString() + "'"))
            {
                DataRow rownew = dt.NewRow();
                rownew["khata_no"] = row["khata_no"].ToString();
                rownew["name"] = row["name"].ToString();
                rownew["fname"] = row["fname"].ToString();
                rownew["mname"] = row["mname"].ToString();
                rownew["lname"] = row["lname"].ToString();
                rownew["topan_name"] = row["topan_name"].ToString();
                rownew["pin"] = row["pin"].ToString();
                rownew["pin1"] = row["pin1"].ToString();
                rownew["pin2"] = row["pin2"].ToString();
                rownew["pin3"] = row["pin3"].ToString();
                rownew["pin4"] = row["pin4"].ToString();
                rownew["pin5"] = row["pin5"].ToString();
                rownew["pin6"] = row["pin6"].ToString();
                rownew["pin7"] = row["pin7"].ToString();
                rownew["pin8"] = row["pin8"].ToString();
                dt.Rows.Add(rownew);
            }
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                string pinresult = string.Empty;
                foreach (DataRow row in ds.Tables[0].Select("name='" + ddlKhatedar.SelectedItem.Text.ToString() + "'"))
                {
                    pinresult = pinresult + ", " + row["pincase"];
                }
                // Distinct rows over all fifteen columns. btnAddKhataNo_Click reads this table and
                // takes the distinct khata numbers from it in the same first-seen order.
                Session["khatano"] = dt.DefaultView.ToTable(true, "name", "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "khata_no");
            }

            DataTable token = new DataTable();
            token = show_survey(dt);
            DataView view = new DataView(token);
            // One grid row per distinct khata in first-seen order. btnAddKhataNo_Click relies on
            // grid row i matching the i-th distinct khata of Session["khatano"].
            DataTable distinctValues = view.ToTable(true, "खाता क्रमांक ");

            gdvKhataNo.DataSource = distinctValues;
            gdvKhataNo.DataBind();
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        protected void ddlDocSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only returns the browser to the document step.
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick2();", true);
        }


        /// <summary>
        /// Turns the checked rows of gdvKhataNo into the chosen survey set. It keeps every
        /// Session["khatano"] row whose khata number is checked, stores them in Session as
        /// dtSelectedNameKhataNoAll and as pins for btnSurvey_Click, records the khatedar names
        /// through getkhatedar, and binds the selected-khata grid.
        /// </summary>
        protected void btnAddKhataNo_Click(object sender, EventArgs e)
        {
            // Cleared at the start, so the Session check further down always finds it empty and
            // combine is this click's rows only. A second click replaces the earlier selection
            // rather than adding to it.
            Session["dtSelectedNameKhataNoAll"] = null;
            lblSelectedSurvey.Visible = true;
            string strSelectedDetails = string.Empty;
            DataTable dt = (DataTable)Session["khatano"];
            DataTable d = new DataTable();
            // The distinct khata order here matches the order of gdvKhataNo rows. That alignment
            // is what lets row i of the grid be read through dis.Rows[i].
            DataTable dis = dt.DefaultView.ToTable(true, "khata_no");
            Session["dtall"] = dis.DefaultView.ToTable(true, "khata_no");
            d.Columns.Add("khata_no");
            int count = dt.Rows.Count;
            DataTable d1 = new DataTable();
            d1.Columns.Add("name");

            d1.Columns.Add("khata_no");
            d1.Columns.Add("fname");
            d1.Columns.Add("mname");
            d1.Columns.Add("lname");
            d1.Columns.Add("topan_name");
            d1.Columns.Add("pin");
            d1.Columns.Add("pin1");
            d1.Columns.Add("pin2");
            d1.Columns.Add("pin3");
            d1.Columns.Add("pin4");
            d1.Columns.Add("pin5");
            d1.Columns.Add("pin6");
            d1.Columns.Add("pin7");
            d1.Columns.Add("pin8");

            DataTable combine = new DataTable();
            for (int i = 0; i < gdvKhataNo.Rows.Count; i++)
            {
                CheckBox cb = (CheckBox)gdvKhataNo.Rows[i].FindControl("chkBoxSelect");
                {
                    if (cb.Checked)
                    {
                        // f starts at 0 on this request and ends as the number of checked rows,
                        // which the next loop uses as the row count of d.
                        f = f + 1;
                        DataRow row = d.NewRow();
                        // Khata numbers must be numeric here. A non-numeric value throws
                        // FormatException.
                        row["khata_no"] = Convert.ToInt32(dis.Rows[i]["khata_no"]);
                        d.Rows.Add(row);
                    }
                }
            }
            if (f > 0)
            {
                // For each checked khata, every stored row with that number is copied, one per
                // survey.
                for (int i = 0; i < f; i++)
                {
                    int khtaNo = Convert.ToInt32(d.Rows[i]["khata_no"]);

                    for (int j = 0; j < dt.Rows.Count; j++)
                    {

                        if (Convert.ToInt32(dt.Rows[j]["khata_no"]) == khtaNo)
                        {
                            DataRow row1 = d1.NewRow();
                            row1["name"] = lblKhatedarName.Text.ToString().Trim();
                            row1["khata_no"] = Convert.ToString(dt.Rows[j]["khata_no"]);

                            row1["name"] = Convert.ToString(dt.Rows[j]["name"]);
                            row1["fname"] = Convert.ToString(dt.Rows[j]["fname"]);
                            row1["mname"] = Convert.ToString(dt.Rows[j]["mname"]);
                            row1["lname"] = Convert.ToString(dt.Rows[j]["lname"]);
                            row1["topan_name"] = Convert.ToString(dt.Rows[j]["topan_name"]);
                            row1["pin"] = Convert.ToString(dt.Rows[j]["pin"]);
                            row1["pin1"] = Convert.ToString(dt.Rows[j]["pin1"]);
                            row1["pin2"] = Convert.ToString(dt.Rows[j]["pin2"]);
                            row1["pin3"] = Convert.ToString(dt.Rows[j]["pin3"]);
                            row1["pin4"] = Convert.ToString(dt.Rows[j]["pin4"]);
                            row1["pin5"] = Convert.ToString(dt.Rows[j]["pin5"]);
                            row1["pin6"] = Convert.ToString(dt.Rows[j]["pin6"]);
                            row1["pin7"] = Convert.ToString(dt.Rows[j]["pin7"]);
                            row1["pin8"] = Convert.ToString(dt.Rows[j]["pin8"]);
                            d1.Rows.Add(row1);
                        }
                    }
                    if (Session["dtSelectedNameKhataNoAll"] != null)
                    {
                        combine = (DataTable)Session["dtSelectedNameKhataNoAll"];
                    }
                    else
                    {
                        combine = d1;
                    }

                }
                // A distinct copy over all fifteen columns drops exact duplicate rows before the
                // table is shown and saved.
                Session["dtSelectedNameKhataNoAll"] = combine.DefaultView.ToTable(true, "name", "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "khata_no"); ;
                DataTable token = (DataTable)Session["dtSelectedNameKhataNoAll"];
                // getkhatedar leaves the names of the last selected row in Session. Those names
                // prefill the buyer step.
                getkhatedar(token);
                DataTable dtResult = new DataTable();
                dtResult = show_survey(token);
                DataView view = new DataView(dtResult);
                DataTable distinctValues = view.ToTable(true, "खाता क्रमांक ", "खातेदाराचे नाव");

                // bind the GridView       
                gdvSelectedKhataNo.DataSource = distinctValues;
                gdvSelectedKhataNo.DataBind();

                // This table is what btnSurvey_Click inserts as survey and khatedar rows. Its
                // columns must keep the names btnSurvey_Click reads.
                Session["pins"] = combine.DefaultView.ToTable(true, "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "khata_no", "fname", "mname", "lname", "topan_name");
                PanelgdvSelectedKhataNo.Visible = true;

                PanelGetk.Visible = true;
            }
            else
            {
                // Nothing was checked, so Session keeps only the cleared selection.
                string message1 = "कृपया सर्वे निवडा ";
                ScriptManager.RegisterClientScriptBlock(sender as Control, this.GetType(), "alert", "ShowErrorMesage('" + message1 + "');", true);

            }

        }
        /// <summary>
        /// Puts the link's CommandArgument in Session["url"] and opens frm_View_file.aspx in a new
        /// window. The value travels only through the session.
        /// </summary>
        protected void DownloadFile(object sender, EventArgs e)
        {

            string url = (sender as LinkButton).CommandArgument;

            Session["url"] = url;
            // This overload does not add script tags, so the string carries its own.
            string script = "<script type='text/javascript'>window.open('frm_View_file.aspx')</script>";
            ClientScript.RegisterStartupScript(GetType(), "new window", script);

        }
        /// <summary>
        /// Deletes the file whose path is in the link's CommandArgument, then redirects to the same
        /// URL. The page reloads as a fresh GET, so Page_Load rebuilds the file list from disk.
        /// </summary>
        protected void DeleteFile(object sender, EventArgs e)
        {
            string path = (sender as LinkButton).CommandArgument;
            System.IO.File.Delete(path);
            Response.Redirect(Request.Url.AbsoluteUri);


        }

        /// <summary>
        /// Copies the header checkbox state onto every row checkbox, then returns to the khatedar
        /// step.
        /// </summary>
        protected void chkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chck = (CheckBox)gdvKhataNo.HeaderRow.FindControl("chkBoxSelectAll");
            foreach (GridViewRow row in gdvKhataNo.Rows)
            {
                CheckBox cb = (CheckBox)row.FindControl("chkBoxSelect");
                cb.Checked = false;
                if (chck.Checked)
                {
                    cb.Checked = true;
                }
                else
                {
                    cb.Checked = false;
                }
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);

        }
        /// <summary>
        /// For the first two data rows it looks up lblName in the second cell and puts it in a
        /// local label. Other rows, and header and footer rows, are left alone.
        /// </summary>
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            Label label = new Label();
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                index = e.Row.RowIndex;
                switch (index)
                {
                    case 0:
                        label = (Label)e.Row.Cells[1].FindControl("lblName");
                        break;
                    case 1:
                        label = (Label)e.Row.Cells[1].FindControl("lblName");
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the three commands of the file grid. Select streams the stored bytes inline as a
        /// PDF. Delete removes the file and reloads the page on the document step. Upload replaces
        /// a file with a new PDF under the same id, number and document parts. The command argument
        /// is a row index into Session["dtFiles"].
        /// </summary>
        protected void gdvFiles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                int rowindex = Convert.ToInt32(e.CommandArgument);
                DataTable dt2 = (DataTable)Session["dtFiles"];

                // The bytes come from the table in Session, filled when the list was built, so the
                // file is not read from disk again.
                file = (Byte[])(dt2.Rows[rowindex]["file"]);
                string attchment = "application/pdf";
                Response.Buffer = true;
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.ContentType = attchment;

                // "inline" asks the browser to show the PDF instead of saving it. The suggested
                // name is "Application_" plus the display name, for example "Application_Doc.pdf".
                Response.AddHeader("content-disposition", "inline; filename=Application_" + Convert.ToString(dt2.Rows[rowindex]["filename"]) + ".pdf");
                Response.BinaryWrite(file);
                Response.Flush();
                // Response.End stops the page here, so none of the page's markup follows the PDF
                // bytes.
                Response.End();
            }
            if (e.CommandName == "Delete")
            {
                int rowindex = Convert.ToInt32(e.CommandArgument);
                string FullPaths = string.Empty;
                DataTable dt2 = (DataTable)Session["dtFiles"];
                filepath = Convert.ToString(dt2.Rows[rowindex]["filepath"]);
                // Page_Load reads this value after the redirect and opens the document step again.
                Session["tab3"] = 3;
                System.IO.File.Delete(filepath);
               
                Response.Redirect(Request.Url.AbsoluteUri);

                if (FullPaths == string.Empty)
                {
                    FullPaths = filepath;
                }
                else
                {
                    FullPaths = FullPaths + "#" + filepath;
                }
                Session["delfullpath"] = FullPaths;
            }

            if (e.CommandName == "Upload")
            {
                Button btn = e.CommandSource as Button;
                Response.Write(btn.Parent.Parent.GetType().ToString());
                int rowindex = Convert.ToInt32(e.CommandArgument);



                string FullPaths = string.Empty;
                DataTable dt2 = (DataTable)Session["dtFiles"];
                filepath = Convert.ToString(dt2.Rows[rowindex]["filepath"]);

                // Replacing a file is allowed only when Session["form"] is 1.
                if (Convert.ToInt32(Session["form"]) == 1)
                {
                    FileUpload fu = (gdvFiles.Rows[rowindex].FindControl("gdvFileUpload") as FileUpload);
                    applicationid = Convert.ToInt64(Session["app_id"]);

                    // The folder is built from Session["applicationid"]. If no such folder exists,
                    // the Directory.Exists check below fails and nothing is saved.
                    String path = drive + "\\PDE UPLOADS" + "\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + Convert.ToInt64(Session["applicationid"]) + "_" + Convert.ToString(Session["mutname"]);

                    if (System.IO.Directory.Exists(path))
                    {
                        if (fu.HasFile)
                        {
                            string FileName = System.IO.Path.GetFileName(fu.PostedFile.FileName);
                            string filename1 = System.IO.Path.GetFileNameWithoutExtension(FileName);
                            string Extension = System.IO.Path.GetExtension(FileName).ToLower();

                            if (Extension == ".pdf")
                            {
                                // Keeps the first three '#' parts and swaps in the new base name.
                                // "...\501#2#Doc#old#.pdf" with new file "new.pdf" becomes
                                // "...\501#2#Doc#new.pdf", which searchFiles still finds and still
                                // shows as "Doc".
                                string newFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(filepath), string.Join("#", System.IO.Path.GetFileName(filepath).Split('#').Take(3)) + "#" + filename1 + Extension);
                                fu.SaveAs(newFilePath);
                                // When the new path equals the old one, SaveAs has already
                                // overwritten the file. Otherwise the old file is removed so that
                                // only one file is listed for the document.
                                if (!string.Equals(newFilePath, filepath, StringComparison.OrdinalIgnoreCase))
                                {
                                    System.IO.File.Delete(filepath);
                                }
                            }
                            else
                            {
                                string strError = "Only .pdf files are allowed";
                                ScriptManager.RegisterClientScriptBlock(sender as Control, this.GetType(), "alert", "ShowErrorMesage('" + strError + "');", true);

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the third and fifth cells on every row, header included, so those columns stay
        /// hidden as a whole.
        /// </summary>
        protected void gdvFiles_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            e.Row.Cells[4].Visible = false;
            e.Row.Cells[2].Visible = false;
        }

        protected void gdvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Used only for an existing application (Session["k"] is 1). It saves the re-uploaded PDF
        /// as id#docId#docName#original.pdf, then rebuilds the file grid and the document list so
        /// that the type just uploaded leaves the dropdown. For id 501, doc 3 "Doc" and file
        /// "scan.pdf" the name is "501#3#Doc#scan.pdf", and bindDocList then removes "Doc".
        /// </summary>
        protected void btnUploadEdit_Click(object sender, EventArgs e)
        {
           

            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);

                string path = drive + "\\PDE UPLOADS" + "\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"])
                        + "\\" + Convert.ToString(Session["v_name"]) + "\\" + Convert.ToInt64(Session["app_id"]) + "_"
                        + Convert.ToString(Session["mutname"]);
                // Creates the folder when the application had no uploads yet, so SaveAs has a
                // place to write.
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                if (reUploadFile.HasFile)
                {
                    if (System.IO.Directory.Exists(path))
                    {
                        string strFileName = System.IO.Path.GetFileName(reUploadFile.PostedFile.FileName);
                        string filename1 = System.IO.Path.GetFileNameWithoutExtension(strFileName);
                        string Extension = System.IO.Path.GetExtension(strFileName).ToLower();


                        if (Extension == ".pdf")
                        {
                            // The placeholder item inserted at index 0 has its own text as its
                            // value. With no document chosen, Convert.ToInt32 throws
                            // FormatException.
                            int value = Convert.ToInt32(ddlDocSelect.SelectedValue);
                            reUploadFile.SaveAs(path + "\\" + Convert.ToInt64(Session["app_id"]) + "#" + value + "#" + Convert.ToString(ddlDocSelect.SelectedItem) + "#" + filename1 + Extension);
                        }
                        else
                        {
                            string strError = "फक्त PDF फाईल निवडा";
                            ScriptManager.RegisterClientScriptBlock(sender as Control, this.GetType(), "alert", "ShowErrorMesage('" + strError + "');", true);
                        }
                    }
                }
                // Rebinding runs even when nothing was saved, so the grid always matches the files
                // on disk.
                dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];
                gdvFiles.DataSource = dtFiles;
                gdvFiles.DataBind();
                // Session["mut"] was stored by Page_Load when the application was loaded.
                bindDocList(Convert.ToInt32(Session["mut"]));

            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }
        /// <summary>
        /// Saves the applicant step to pde_application_draft. It inserts a row when none exists for
        /// the id and updates the existing row otherwise, then shows the id and moves the browser
        /// to the next step. A new application asks cls.funReturnApplnId for an id on each click
        /// and keeps it in Session["applicationid"], which every later step reads.
        /// </summary>
        protected void btnBasics_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = cls.funReturnApplnId();
                Session["applicationid"] = applicationid;
            }
            using (DbConnection DbConnection = new NpgsqlConnection(cs))
            {
                DbConnection.Open();
                using (dbTransaction = DbConnection.BeginTransaction())
                {
                    using (dbCommand = DbConnection.CreateCommand())
                    {
                        {
                            dbCommand.Transaction = dbTransaction;
                            dbCommand.CommandType = System.Data.CommandType.Text;
                            try
                            {
                                dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path", "application_id='" + applicationid + "'", "");
                                dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne_temp", "application_id,application_date,mut_type,district_code,taluka_code, ccode,khatedar_birth_date,apk_deal,file_path,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no", "application_id='" + applicationid + "'", "");
                                // No draft row yet for the id means this is the first save, so the
                                // full row is inserted, location names and codes included.
                                if (dsApplicant.Tables[0].Rows.Count == 0)
                                {
                                    // The date is written month-first. Mutation type and location
                                    // codes come from Session, and
                                    // Convert.ToInt32(Session["muttype"].ToString()) throws if
                                    // that key is missing. Text from the boxes passes through
                                    // SqlText so that a quote in a name stays inside its SQL
                                    // literal.
                                    insert = cls.funInsertValue("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id,applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en",
                                     "'" + Session["username"] + "','" + applicationid
                                     + "','" + SqlText(txtApplicantFName.Text) + "','" + SqlText(txtApplicantMName.Text)
                                     + "','" + SqlText(txtApplicantLName.Text) + "','" + SqlText(txtApplicantTName.Text) + "','"
                                     + SqlText(txtMobileNo.Text) + "','" + SqlText(txtApplicantEmail_ID.Text) + "', '"
                                     + DateTime.Now.ToString("MM/dd/yyyy") + "','"
                                     + Convert.ToInt32(Session["muttype"].ToString()) + "','" + Convert.ToString(Session["mutname"]) + "','" + Convert.ToInt32(Session["d_code"]).ToString() + "','"
                                     + Convert.ToString(Session["d_name"]) + "','" + Convert.ToInt32(Session["t_code"]).ToString() + "','"
                                     + Convert.ToString(Session["t_name"]) + "','" + Convert.ToInt64(Session["v_code"]).ToString() + "','" + Convert.ToString(Session["v_name"]) + "','" + SqlText(txtApplicantFName_en.Text) + "','" + SqlText(txtApplicantMName_en.Text) + "','" + SqlText(txtApplicantLName_en.Text) + "','" + SqlText(txtApplicantTName_en.Text) + "'");

                                }
                                else
                                {
                                    // The loop issues the same update once for each matching row.
                                    // Mutation and location columns are not touched on update.
                                    foreach (DataRow row in dsApplicant.Tables[0].Select("application_id = '" + Convert.ToString(applicationid) + "'"))
                                    update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_application_draft", "application_date='" + DateTime.Now.ToString("MM/dd/yyyy") + "',applicant_mob='" + SqlText(txtMobileNo.Text) + "',applicant_fname='" + SqlText(txtApplicantFName.Text) + "',applicant_mname='" + SqlText(txtApplicantMName.Text) + "',applicant_lname='" + SqlText(txtApplicantLName.Text) + "',applicant_topanname='" + SqlText(txtApplicantTName.Text) + "',applicant_email='" + SqlText(txtApplicantEmail_ID.Text) + "',applicant_fname_en='" + SqlText(txtApplicantFName_en.Text) + "',applicant_mname_en='" + SqlText(txtApplicantMName_en.Text) + "',applicant_lname_en='" + SqlText(txtApplicantLName_en.Text) + "',applicant_topanname_en='" + SqlText(txtApplicantTName_en.Text) + "'", "application_id='" + applicationid + "'");
                                }

                                string Message = "आपला अर्ज मसुदा म्हणून जतन केला आहे./Application Saved As Draft.अर्ज क्रमांक/Application Id is " + applicationid;
                                // setApplnID passes the new id to the browser, and btnNextClick
                                // moves on to the next step.
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "ShowSuccessMesage('" + Message + "');setApplnID(" + applicationid + ");btnNextClick();", true);
                            }
                            catch (Exception ex)
                            {
                                dbTransaction.Rollback();
                                // Quotes are turned into spaces so that the message fits inside
                                // the single-quoted script literal.
                                string message = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                                ScriptManager.RegisterClientScriptBlock(sender as Control, this.GetType(), "alert", "ShowErrorMesage('" + message + "');", true);
                            }
                        }
                    }
                }
            }
            // Registered after both success and failure. Its key differs from the ones used above,
            // so it runs along with whichever message was registered.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Popup", "btnNextClick();", true);
        }

        /// <summary>
        /// Saves the khatedar and survey step into the _temp tables. It refreshes the draft
        /// applicant row, then either inserts the survey set chosen in btnAddKhataNo_Click
        /// (Session["pins"]) or, without a new choice, rewrites the rows already stored. The
        /// location codes come from the draft applicant row, so btnBasics_Click must have saved it
        /// first.
        /// </summary>
        protected void btnSurvey_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            using (DbConnection DbConnection = new NpgsqlConnection(cs))
            {
                DbConnection.Open();
                using (dbTransaction = DbConnection.BeginTransaction())
                {
                    using (dbCommand = DbConnection.CreateCommand())
                    {
                        {
                            dbCommand.Transaction = dbTransaction;
                            dbCommand.CommandType = System.Data.CommandType.Text;
                            try
                            {
                                dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path", "application_id='" + applicationid + "'", "");
                                dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne_temp", "application_id,application_date,mut_type,district_code,taluka_code, ccode,khatedar_birth_date,apk_deal,file_path,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no", "application_id='" + applicationid + "'", "");
                                dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne_survey_temp", "pin,pin1,pin2,pin3,pin4,pin5,pin6,pin7,pin8,mut_type", "application_id='" + applicationid + "'", "");

                                    // Same update as btnBasics_Click, so applicant edits made
                                    // before this step are saved too.
                                    foreach (DataRow row in dsApplicant.Tables[0].Select("application_id = '" + Convert.ToString(applicationid) + "'"))
                                        update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_application_draft", "application_date='" + DateTime.Now.ToString("MM/dd/yyyy") + "',applicant_mob='" + SqlText(txtMobileNo.Text) + "',applicant_fname='" + SqlText(txtApplicantFName.Text) + "',applicant_mname='" + SqlText(txtApplicantMName.Text) + "',applicant_lname='" + SqlText(txtApplicantLName.Text) + "',applicant_topanname='" + SqlText(txtApplicantTName.Text) + "',applicant_email='" + SqlText(txtApplicantEmail_ID.Text) + "',applicant_fname_en='" + SqlText(txtApplicantFName_en.Text) + "',applicant_mname_en='" + SqlText(txtApplicantMName_en.Text) + "',applicant_lname_en='" + SqlText(txtApplicantLName_en.Text) + "',applicant_topanname_en='" + SqlText(txtApplicantTName_en.Text) + "'", "application_id='" + applicationid + "'");

                                DataTable dtSurv = new DataTable();
                                dtSurv = (DataTable)Session["pins"];
                                // Session["pins"] exists only after a khata selection in this
                                // session. A reloaded draft with no new selection takes the else
                                // branch.
                                if (dtSurv != null)
                                {
                                    dtSurv = (DataTable)Session["pins"];
                                    // One survey row per selected row, with mutation type and
                                    // location codes from the first draft applicant row.
                                    foreach (DataRow row in dtSurv.Rows)
                                    {
                                        col_name = "pin,pin1,pin2,pin3,pin4,pin5,pin6,pin7,pin8,mut_type,application_id,district_code,taluka_code,ccode";
                                        col_value = "'" + Convert.ToString(row["pin"]) + "','" + Convert.ToString(row["pin1"]) + "','" + Convert.ToString(row["pin2"]) + "','"
                                   + Convert.ToString(row["pin3"]) + "','" + Convert.ToString(row["pin4"]) + "','" + Convert.ToString(row["pin5"]) + "','"
                                   + Convert.ToString(row["pin6"]) + "','" + Convert.ToString(row["pin7"]) + "','" + Convert.ToString(row["pin8"]) + "','"
                                   + dsApplicant.Tables[0].Rows[0]["mut_type"] + "','" + applicationid + "','" + dsApplicant.Tables[0].Rows[0]["district_code"] + "','"
                                   + dsApplicant.Tables[0].Rows[0]["taluka_code"] + "','" + dsApplicant.Tables[0].Rows[0]["ccode"] + "'";
                                        cls.funInsertValue("pdedb_lr", "mhror_pde.pde_apksherakamikarne_survey_temp", col_name, col_value);
                                    }

                                    dtSurv = null;
                                    dtSurv = (DataTable)Session["pins"];
                                    // One khatedar row per selected survey row, so a khata number
                                    // repeats once for each of its surveys. The birth date text is
                                    // read day-first and written month-first, which swaps the
                                    // first two fields. An empty or differently shaped date throws
                                    // FormatException, which the catch turns into the error popup.
                                    foreach (DataRow row in dtSurv.Rows)
                                    {
                                        string col_name = "";
                                        string col_value = "";
                                        col_name = "mut_type,application_id,district_code,taluka_code,ccode,application_date,khata_no,khatedar_birth_date,apk_deal,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname";
                                        col_value = "'" + dsApplicant.Tables[0].Rows[0]["mut_type"] + "','" + applicationid + "','" + dsApplicant.Tables[0].Rows[0]["district_code"] + "','"
                                       + dsApplicant.Tables[0].Rows[0]["taluka_code"] + "','" + dsApplicant.Tables[0].Rows[0]["ccode"] + "','" + DateTime.Now.ToString("MM/dd/yyyy") + "','" + Convert.ToString(row["khata_no"]) + "','" + DateTime.ParseExact(txtKhatedarBirthDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "','" + txtAPKDeal.Text + "','" + Convert.ToString(row["fname"]) + "','" + Convert.ToString(row["mname"]) + "','" + Convert.ToString(row["lname"]) + "','" + Convert.ToString(row["topan_name"]) + "'";
                                        cls.funInsertValue("pdedb_lr", "mhror_pde.pde_apksherakamikarne_temp", col_name, col_value);
                                    }
                                }
                                else
                                {
                                    // Without a new selection the stored rows are written back
                                    // from their own values. The birth date, the deal text and the
                                    // application date are what take the new values.
                                    dtSurv = null;
                                    dtSurv = dsSurvey.Tables[0];
                                    foreach (DataRow row in dtSurv.Rows)
                                    {
                                        update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_apksherakamikarne_survey_temp", "pin='" + Convert.ToString(row["pin"]) + "',pin1='" + Convert.ToString(row["pin1"]) + "',pin2='" + Convert.ToString(row["pin2"]) + "',pin3='" + Convert.ToString(row["pin3"]) + "',pin4='" + Convert.ToString(row["pin4"]) + "',pin5='" + Convert.ToString(row["pin5"]) + "',pin6='" + Convert.ToString(row["pin6"]) + "',pin7='" + Convert.ToString(row["pin7"]) + "',pin8='" + Convert.ToString(row["pin8"]) + "'", "application_id='" + applicationid + "'");
                                    }

                                    foreach (DataRow dsrow in dsData.Tables[0].Rows)
                                    {
                                        update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_apksherakamikarne_temp", "application_date='" + DateTime.Now.ToString("MM/dd/yyyy") + "',khatedar_birth_date='" + DateTime.ParseExact(txtKhatedarBirthDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "',apk_deal='" + txtAPKDeal.Text + "',khatedar_fname='" + dsData.Tables[0].Rows[0]["khatedar_fname"] + "',khatedar_mname='" + dsData.Tables[0].Rows[0]["khatedar_mname"] + "',khatedar_lname='" + dsData.Tables[0].Rows[0]["khatedar_lname"] + "',khatedar_tname='" + dsData.Tables[0].Rows[0]["khatedar_tname"] + "',khata_no='" + dsData.Tables[0].Rows[0]["khata_no"] + "'", "application_id='" + applicationid + "'");

                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                dbTransaction.Rollback();
                                string message = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));

                                ScriptManager.RegisterClientScriptBlock(sender as Control, this.GetType(), "alert", "ShowErrorMesage('" + message + "');", true);
                            }
                        }
                    }
                }
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Handles choosing No for the khatedar being a buyer. get_id finds the khatedar's own
        /// buyer row (or, in delete mode, the checked row), that row is deleted, and dt_update
        /// renumbers the rest. The buyer boxes are then cleared and the grid rebound.
        /// </summary>
        protected void rbNo_CheckedChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            using (DbConnection DbConnection = new NpgsqlConnection(cs))
            {
                DbConnection.Open();
                using (dbTransaction = DbConnection.BeginTransaction())
                {
                    using (dbCommand = DbConnection.CreateCommand())
                    {
                        {
                            try
                            {
                                dsbuyer = null;
                                dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "'", "buyer_id");
                                // When get_id finds no match it returns the field's current value,
                                // which is 0 on a fresh request, and the delete then matches no
                                // row with id 0.
                                buyer_id = get_id(dsbuyer, applicationid);
                                del = cls.funDeleteRecord("pdedb_lr", "mhror_pde.pde_apkbuyer_temp", "application_id='" + applicationid + "' and buyer_id='" + buyer_id + "'");
                                dsbuyer = null;
                                dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp ", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname", "application_id='" + applicationid + "'", "buyer_id");
                                // Renumbering after the delete keeps buyer ids consecutive from 1,
                                // which btnSaveByer_Click relies on when it picks the next id.
                                dt_update(dsbuyer, applicationid);

                                // The message appears only when an id was found.
                                if (buyer_id != 0)
                                {
                                    string strError = "रेकॉर्ड डिलीट केले";
                                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ClientScript", "ShowSuccessMesage('" + strError + "');", true);
                                }

                                dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "'", "buyer_id");

                                disablectrl();
                                DataTable dtResult = new DataTable();
                                dtResult = show_Buyer(dsbuyer.Tables[0]);
                                gdvBuyer.DataSource = dtResult;
                                gdvBuyer.DataBind();
                                panelBuyer.Visible = true;


                            }
                            catch (Exception ex)
                            {
                                dbTransaction.Rollback();
                                string script = "<script language='javascript'>alert('" + Convert.ToString(ex.Message) + "');</script>";
                            }
                        }
                    }
                }
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Handles choosing Yes. It opens the buyer boxes and prefills the Marathi name parts with
        /// the khatedar's names from Session, so the khatedar can be saved as a buyer. The English
        /// boxes stay empty after newEntry.
        /// </summary>
        protected void rbYes_CheckedChanged(object sender, EventArgs e)
        {
            newEntry();
            panelBuyer.Visible = true;
            btnSaveByer.Enabled = true;
            btnSaveByer.Enabled = true;
            btnReset.Enabled = true;
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
                // The khatedar columns are aliased to fname, mname, lname and topan_name because
                // getkhatedar reads those names. This refreshes the Session names from the saved
                // draft.
                dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne_temp", "application_id,application_date,mut_type,district_code,taluka_code, ccode,to_char(khatedar_birth_date,'dd/MM/yyyy') as khatedar_birth_date,apk_deal,khatedar_fname as fname,khatedar_mname as mname,khatedar_lname as lname,khatedar_tname as topan_name,khata_no,file_path", "application_id='" + applicationid + "'", "");//for Edit khatadar details
                getkhatedar(dsData.Tables[0]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            txtBuyerFName.Text = Convert.ToString(Session["khatedar_fname"]);
            txtBuyerMName.Text = Convert.ToString(Session["khatedar_mname"]);
            txtBuyerLName.Text = Convert.ToString(Session["khatedar_lname"]);
            txtBuyerTName.Text = Convert.ToString(Session["khatedar_tname"]);



            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Saves the buyer boxes. When the button has the edit caption it updates the row whose id
        /// chkEdit_CheckedChanged put in Session. Otherwise it refuses a first and middle name
        /// already present, picks the next id and inserts the buyer. Either way the grid is rebuilt
        /// from a fresh query.
        /// </summary>
        protected void btnSaveByer_Click(object sender, EventArgs e)
        {
            // Disabled at once so a second click in the same view cannot insert twice. newEntry
            // and disablectrl enable it again.
            btnSaveByer.Enabled = false;
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }

            using (DbConnection DbConnection = new NpgsqlConnection(cs))
            {
                DbConnection.Open();
                using (dbTransaction = DbConnection.BeginTransaction())
                {
                    using (dbCommand = DbConnection.CreateCommand())
                    {
                        try
                        {
                            if (btnSaveByer.Text == "दुरुस्त करा ")
                            {
                                // The id comes from Session, which only chkEdit_CheckedChanged
                                // sets. Convert.ToInt32 of a missing value gives 0, and the update
                                // then matches no row.
                                buyer_id = Convert.ToInt32(Session["buyer_id"]);
                                update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_apkbuyer_temp", "buyer_fname='" + SqlText(txtBuyerFName.Text) + "',buyer_mname='" + SqlText(txtBuyerMName.Text) + "',buyer_lname='" + SqlText(txtBuyerLName.Text) + "',buyer_tname='" + SqlText(txtBuyerTName.Text) + "',buyer_fname_en='" + SqlText(txtBuyerFName_en.Text) + "',buyer_mname_en='" + SqlText(txtBuyerMName_en.Text) + "',buyer_lname_en='" + SqlText(txtBuyerLName_en.Text) + "',buyer_tname_en='" + SqlText(txtBuyerTName_en.Text) + "'", "application_id='" + applicationid + "'and buyer_id='" + buyer_id + "'");
                            }
                            else
                            {
                                dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp ", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "'", "buyer_id");
                                if (dsbuyer.Tables[0].Rows.Count > 0)
                                {
                                    // A row with the same first and middle name sets the flag. f
                                    // is 0 at the start of this request, so only a match here sets
                                    // it.
                                    foreach (DataRow dtRow in dsbuyer.Tables[0].Select("buyer_fname = '" + SqlText(txtBuyerFName.Text) + "' and buyer_mname = '" + SqlText(txtBuyerMName.Text) + "' "))

                                        f = 1;
                                }
                                if (f > 0)
                                {
                                    string strError = "नाव अगोदरच उपलब्ध आहे .";
                                    ScriptManager.RegisterClientScriptBlock(sender as Control, this.GetType(), "alert", "ShowErrorMesage('" + strError + "');", true);
                                }
                                else
                                {
                                    // With no buyers the first id is 1. Otherwise the loop ends
                                    // with the last row's id plus one: rows 1, 2, 3 give 4.
                                    if (dsbuyer.Tables[0].Rows.Count == 0)
                                    {
                                        buyer_id = 1;
                                    }
                                    else
                                    {
                                        for (int i = 0; i < dsbuyer.Tables[0].Rows.Count; i++)
                                        {
                                            buyer_id = Convert.ToInt32(dsbuyer.Tables[0].Rows[i]["buyer_id"].ToString());
                                            buyer_id = buyer_id + 1;
                                        }
                                    }

                                    insert = cls.funInsertValue("pdedb_lr", "mhror_pde.pde_apkbuyer_temp", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id",
                                    "'" + buyer_id + "','" + SqlText(txtBuyerFName.Text) + "','" + SqlText(txtBuyerMName.Text) + "','" + SqlText(txtBuyerLName.Text) + "','" + SqlText(txtBuyerTName.Text) + "','" + SqlText(txtBuyerFName_en.Text) + "','" + SqlText(txtBuyerMName_en.Text) + "','" + SqlText(txtBuyerLName_en.Text) + "','" + SqlText(txtBuyerTName_en.Text) + "','" + applicationid + "'");
                                }
                            }
                            // A fresh query after the change, so the grid shows what the table now
                            // holds.
                            dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp ", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "'", "");
                            dtBuyer = dsbuyer.Tables[0];
                        }
                        catch (Exception ex)
                        {
                            dbTransaction.Rollback();
                            string message = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                            ScriptManager.RegisterClientScriptBlock(sender as Control, this.GetType(), "alert", "ShowErrorMesage('" + message + "');", true);
                        }

                        // Runs after success and after failure, so the grid is always rebound from
                        // dtBuyer.
                        DataTable dt2 = new DataTable();
                        dt2 = show_Buyer(dtBuyer);
                        gdvBuyer.DataSource = dt2;
                        gdvBuyer.DataBind();
                        panelBuyerGrid.Visible = true;
                    }
                }
            }
            // The entry panel closes after every save attempt. rbYes or chkEdit opens it again.
            panelBuyer.Visible = false;
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Doubles every single quote so that the text can sit inside a single-quoted SQL literal:
        /// O'Neil becomes O''Neil. Null and DBNull become an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Builds the two-column buyer display table: the buyer id and the four Marathi name parts
        /// joined with single spaces. Empty parts leave extra spaces, so "A", "", "C", "" gives "A
        /// C ".
        /// </summary>
        public DataTable show_Buyer(DataTable token)
        {
            DataTable list = new DataTable();
            list.Columns.AddRange(new DataColumn[2] { new DataColumn("अ. क्र."), new DataColumn(" पूर्ण नाव ") });

            foreach (DataRow dtrow in token.Rows)
            {

                string buyerId = Convert.ToString(dtrow["buyer_id"]);
                string FirstName = Convert.ToString(dtrow["buyer_fname"]);
                string MiddleName = Convert.ToString(dtrow["buyer_mname"]);
                string lastname = Convert.ToString(dtrow["buyer_lname"]);
                string topan = Convert.ToString(dtrow["buyer_tname"]);

                string strBuyername = (FirstName + " " + MiddleName + " " + lastname + " " + topan);
                list.Rows.Add(buyerId, strBuyername);
            }
            return list;
        }

        /// <summary>
        /// Opens a checked buyer for editing. The edit and delete captions are set before get_id
        /// runs, so get_id takes its checked-row branch. The id goes to Session for
        /// btnSaveByer_Click and btnReset_Click, and the row's names fill the boxes.
        /// </summary>
        protected void chkEdit_CheckedChanged(object sender, EventArgs e)
        {
            btnSaveByer.Enabled = true;
            btnSaveByer.Text = "दुरुस्त करा ";
            btnReset.Text = "नष्ट करा ";
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }

            dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "'", "buyer_id");
            buyer_id = get_id(dsbuyer, applicationid);
            Session["buyer_id"] = buyer_id;
            // Queries again for just that id. The loop fills the boxes from Rows[0] once for each
            // matching row.
            dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "' and buyer_id='" + buyer_id + "'", "buyer_id");
            foreach (DataRow row in dsbuyer.Tables[0].Select("application_id = '" + applicationid + "' and buyer_id = '" + buyer_id + "'"))
            {
                txtBuyerFName.Text = dsbuyer.Tables[0].Rows[0]["buyer_fname"].ToString();
                txtBuyerMName.Text = dsbuyer.Tables[0].Rows[0]["buyer_mname"].ToString();
                txtBuyerLName.Text = dsbuyer.Tables[0].Rows[0]["buyer_lname"].ToString();
                txtBuyerTName.Text = dsbuyer.Tables[0].Rows[0]["buyer_tname"].ToString();

                txtBuyerFName_en.Text = dsbuyer.Tables[0].Rows[0]["buyer_fname_en"].ToString();
                txtBuyerMName_en.Text = dsbuyer.Tables[0].Rows[0]["buyer_mname_en"].ToString();
                txtBuyerLName_en.Text = dsbuyer.Tables[0].Rows[0]["buyer_lname_en"].ToString();
                txtBuyerTName_en.Text = dsbuyer.Tables[0].Rows[0]["buyer_tname_en"].ToString();
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Picks the buyer id that the current action refers to. With the delete caption it is the
        /// first checked row of gdvBuyer. Otherwise it is the buyer whose first and middle names
        /// equal the khatedar's, taken from the temp table or, when that is empty, from Session.
        /// Without a match it returns the buyer_id field unchanged.
        /// </summary>
        public int get_id(DataSet dstoken, long apid)
        {
            if (dstoken.Tables[0].Rows.Count > 0)
            {
                if (btnReset.Text == "नष्ट करा ")
                {
                    // Grid row i is read for table row i, so gdvBuyer must list the buyers in the
                    // same order as dstoken and have at least as many rows.
                    for (i = 0; i < dstoken.Tables[0].Rows.Count; i++)
                    {
                        CheckBox cb = (CheckBox)gdvBuyer.Rows[i].FindControl("chkEdit");
                        if (cb.Checked)
                        {

                            buyer_id = Convert.ToInt32(dstoken.Tables[0].Rows[i]["buyer_id"]);
                            break;
                        }
                    }
                }
                else
                {
                    // Reloads the stored khatedar for the application, so the match uses saved
                    // names when they exist.
                    dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne_temp", "application_id,application_date,mut_type,district_code,taluka_code, ccode,khatedar_birth_date,apk_deal,file_path,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no", "application_id='" + apid + "'", "");

                    if (dsData.Tables[0].Rows.Count > 0)
                    {
                        for (i = 0; i < dstoken.Tables[0].Rows.Count; i++)
                        {

                            if ((Convert.ToString(dstoken.Tables[0].Rows[i]["buyer_fname"]) == Convert.ToString(dsData.Tables[0].Rows[0]["khatedar_fname"])) && (Convert.ToString(dstoken.Tables[0].Rows[i]["buyer_mname"]) == Convert.ToString(dsData.Tables[0].Rows[0]["khatedar_mname"])))
                            {
                                buyer_id = Convert.ToInt32(dstoken.Tables[0].Rows[i]["buyer_id"]);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // No stored khatedar yet, so the names that getkhatedar put in Session are
                        // used.
                        for (i = 0; i < dstoken.Tables[0].Rows.Count; i++)
                        {

                            if ((Convert.ToString(dstoken.Tables[0].Rows[i]["buyer_fname"]) == Convert.ToString(Session["khatedar_fname"])) && (Convert.ToString(dstoken.Tables[0].Rows[i]["buyer_mname"]) == Convert.ToString(Session["khatedar_mname"])))
                            {
                                buyer_id = Convert.ToInt32(dstoken.Tables[0].Rows[i]["buyer_id"]);
                                break;
                            }
                        }

                    }
                }
            }
            return buyer_id;
        }

        /// <summary>
        /// With the delete caption it deletes the buyer whose id chkEdit_CheckedChanged stored,
        /// renumbers the rest through dt_update and rebinds the grid. With any other caption it
        /// only clears the boxes through newEntry.
        /// </summary>
        protected void btnReset_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            buyer_id = Convert.ToInt32(Session["buyer_id"]);
            try
            {
                if (btnReset.Text == "नष्ट करा ")
                {
                    dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp ", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname", "application_id='" + applicationid + "'", "buyer_id");
                    dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp ", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname", "application_id='" + applicationid + "'", "buyer_id");
                    // buyer_id must be the deleted row's id when dt_update runs, because dt_update
                    // uses it to know where the gap is.
                    del = cls.funDeleteRecord("pdedb_lr", "mhror_pde.pde_apkbuyer_temp", "application_id='" + applicationid + "' and buyer_id='" + buyer_id + "'");

                    // The message appears only when an id was set, even if the delete matched no
                    // row.
                    if (buyer_id != 0)
                    {
                        string strError = "रेकॉर्ड डिलीट केले";
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ClientScript", "ShowSuccessMesage('" + strError + "');", true);
                    }

                    dsbuyer = null;
                    dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp ", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname", "application_id='" + applicationid + "'", "buyer_id");
                    dt_update(dsbuyer, applicationid);
                    dsbuyer = null;
                    dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp ", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname", "application_id='" + applicationid + "'", "buyer_id");

                    DataTable dt2 = new DataTable();
                    dt2 = show_Buyer(dsbuyer.Tables[0]);
                    gdvBuyer.DataSource = dt2;
                    gdvBuyer.DataBind();
                    panelBuyer.Visible = true;
                }
                else
                {
                    newEntry();
                }
            }
            catch (Exception ex)
            {
                // No transaction is opened in this method, so the field is null here unless
                // something earlier in the same request set it.
                if (dbTransaction != null) dbTransaction.Rollback();
                string message = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                ScriptManager.RegisterClientScriptBlock(sender as Control, this.GetType(), "alert", "ShowErrorMesage('" + message + "');", true);
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Closes the gap left by deleting buyer_id so that ids run 1..n again. Each pass moves the
        /// row at buyer_id down to id j and steps buyer_id past i when they meet. Deleting 2 from
        /// 1, 2, 3: pass i=2 finds no row 2 and moves buyer_id to 3; pass i=3 turns row 3 into 2.
        /// The result is 1, 2, and the loop stops when i passes the remaining count plus one.
        /// </summary>
        public void dt_update(DataSet dstoken, long applicationid)
        {
            int j = 0;
            i = 1;
            int size = dstoken.Tables[0].Rows.Count + 1;
            while (i <= size)
            {
                // The first pass sets id 0 on a row with id buyer_id, and such a row exists only
                // when the deleted id was still present.
                update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_apkbuyer_temp", "buyer_id='" + j + "'", "application_id='" + applicationid + "'and buyer_id='" + buyer_id + "'");
                if (i == buyer_id)
                { buyer_id = buyer_id + 1; }
                j = i;
                // The count is read again after every update, so the loop bound follows the table
                // as it changes.
                dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname", "application_id='" + applicationid + "'", "buyer_id");
                size = dsbuyer.Tables[0].Rows.Count + 1;
                i++;
            }

        }
        /// <summary>
        /// Opens the buyer boxes for a new entry. It clears them and restores the save and cancel
        /// captions, so the next save inserts and the next reset only clears.
        /// </summary>
        public void newEntry()
        {
            txtBuyerFName.Enabled = true;
            txtBuyerMName.Enabled = true;
            txtBuyerLName.Enabled = true;
            txtBuyerTName.Enabled = true;

            txtBuyerFName_en.Enabled = true;
            txtBuyerMName_en.Enabled = true;
            txtBuyerLName_en.Enabled = true;
            txtBuyerTName_en.Enabled = true;
            btnSaveByer.Enabled = true;
            btnSaveByer.Text = "माहिती साठवा ";
            btnReset.Text = "रद्द करा ";
            btnSaveByer.Enabled = true;
            btnReset.Enabled = true;
            txtBuyerFName.Text = null;
            txtBuyerMName.Text = null;
            txtBuyerLName.Text = null;
            txtBuyerTName.Text = null;
            txtBuyerFName_en.Text = null;
            txtBuyerMName_en.Text = null;
            txtBuyerLName_en.Text = null;
            txtBuyerTName_en.Text = null;
        }
        /// <summary>
        /// After the agreement is ticked, an existing application sees the edit-documents panel and
        /// a new one sees the upload panel. The OTP link appears in both cases.
        /// </summary>
        protected void iagree_CheckedChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                PanelUploadDocs.Visible = false;
                PanelEditDocs.Visible = true;
            }
            else
            {
                PanelUploadDocs.Visible = true;
            }
            lnkGetOTP.Visible = true;
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick2();", true);
        }

        /// <summary>
        /// Opens the report page for the application id in a new window, then enables and shows the
        /// final submit button. The submit button is hidden until a preview has been opened after
        /// the last OTP request.
        /// </summary>
        protected void btnpreview_Click(object sender, EventArgs e)
        {
            // This step chooses the id by Session["form"], while the others use Session["k"]. For
            // form 1 the id is also copied to applicationid for the steps that read it.
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
                Session["applicationid"] = applicationid;
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(),
              "newWindow", string.Format("window.open('rpt_apk_shere_kami_karne_rdlc.aspx?id=" + applicationid + "')"), true);
            btnFinalSubmit.Enabled = true;
            btnFinalSubmit.Visible = true;
            Session["Preview"] = "True";
        }

        /// <summary>
        /// Accepts a server certificate only when no SSL policy error is reported.
        /// </summary>
        private bool CertificateValidationCallBack(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Creates a six-digit OTP, keeps it in Session and sends it by SMS to the mobile number in
        /// the box. It then shows the verify panel and the preview button and hides the final
        /// submit button until a preview is opened.
        /// </summary>
        protected void lnkGetOTP_Click(object sender, EventArgs e)
        {
            int min;
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                byte[] randomBytes = new byte[4];
                rng.GetBytes(randomBytes);
                // 100000 plus the remainder by 900000 gives 100000 to 999999. A random value of
                // 1234567 gives a remainder of 334567, so the OTP is 434567.
                min = 100000 + (int)(BitConverter.ToUInt32(randomBytes, 0) % (1000000 - 100000));
            }
            Session["OTP"] = min;
            string strTemplateId_Authentication = "<SMS_TEMPLATE_ID_AUTHENTICATION>";
            string msgotp = "OTP for this transaction is  " + min;
            // The callback is set on ServicePointManager, so it applies to every outgoing HTTPS
            // call in the application domain, not only to this SMS request.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CertificateValidationCallBack);
            System.Net.ServicePointManager.Expect100Continue = false;
            smsNew.sendSMSotp_TemplateID(txtMobileNo.Text, msgotp + (" RALVATRO"), "E", strTemplateId_Authentication);
            if (sent == true)
            {
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowSuccessMesage('OTP sent Succussfylly to " + txtMobileNo.Text + "');", true);
            }
            PanelVerify.Visible = true;
            lnkGetOTP.Visible = false;
            btnpreview.Visible = true;
            btnFinalSubmit.Enabled = false;
            btnFinalSubmit.Visible = false;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ClientScript", "btnNextClick2();", true);
        }

        /// <summary>
        /// Submits only when the OTP text equals the one in Session and the agreement box is
        /// ticked. In one transaction it removes earlier permanent rows on a resubmit, inserts the
        /// application with status 1 "Received" and the upload path, copies the khatedar, buyer and
        /// survey rows from the _temp tables, deletes every staged row and commits. Any exception
        /// rolls all of this back and leaves the draft as it was.
        /// </summary>
        protected void btnFinalSubmit_Click(object sender, EventArgs e)
        {
            bool chk2 = iagree.Checked;
            // The comparison is on exact text: OTP 434567 needs "434567", with no spaces.
            if (Session["OTP"] != null && varifyotp.Text == Convert.ToString(Session["OTP"]) && chk2 != false)
            {
                if (Convert.ToInt32(Session["k"]) == 1)
                {
                    applicationid = Convert.ToInt64(Session["app_id"]);
                }
                else
                {
                    applicationid = Convert.ToInt64(Session["applicationid"]);
                }
                string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                using (NpgsqlConnection dbConnection = new NpgsqlConnection(connectionString))
                {
                dbConnection.Open();
                using (dbTransaction = dbConnection.BeginTransaction())
                {
                    using (dbCommand = dbConnection.CreateCommand())
                    {
                        {
                            dbCommand.Transaction = dbTransaction;
                            dbCommand.CommandType = System.Data.CommandType.Text;
                            try
                            {
                                string strError = "";
                                // The hidden field is set in the browser. "False" stops the
                                // submit, and the return leaves the using blocks without a commit,
                                // so the transaction ends uncommitted and nothing is written.
                                if (hfbtnsave.Value == "False"){ 
                                    strError = "सदर अर्ज साठवा झाला नाही. आपण अर्जामध्ये दुरुस्ती करू शकता. ";
                                    ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + strError + "');", true);
                                    btnFinalSubmit.Enabled = false;
                                    return;
                                }

                                // "S" and "RS" mean the application already exists in the
                                // permanent tables. Its old rows are deleted first so that the
                                // inserts below replace them.
                                if (Convert.ToString(Session["dashboardtype"]) == "S" || Convert.ToString(Session["dashboardtype"]) == "RS")
                                {
                                    del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_apksherakamikarne_survey", "application_id='" + applicationid + "'", ref dbCommand);
                                    del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_apksherakamikarne", "application_id='" + applicationid + "'", ref dbCommand);
                                    del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_apkbuyer", "application_id='" + applicationid + "'", ref dbCommand);
                                    del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application", "application_id='" + applicationid + "'", ref dbCommand);
                                }
                                dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path", "application_id='" + applicationid + "'", "");
                                dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne_temp", "application_id,application_date,mut_type,district_code,taluka_code, ccode,khatedar_birth_date,apk_deal,file_path,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no", "application_id='" + applicationid + "'", "");
                                dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apksherakamikarne_survey_temp", "pin,pin1,pin2,pin3,pin4,pin5,pin6,pin7,pin8,mut_type,application_id,district_code,taluka_code,ccode", "application_id='" + applicationid + "'", "");
                                dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_apkbuyer_temp", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "'", "");


                                // The names come from the locked boxes, and the mutation and
                                // location values from the first draft row, so a draft row must
                                // exist. file_path is Session["path"], which FilebtnClick sets for
                                // this session.
                                insert = cls.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path,applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en",
                                     "'" + Session["username"] + "','" + applicationid
                                     + "','" + SqlText(txtApplicantFName.Text) + "','" + SqlText(txtApplicantMName.Text)
                                     + "','" + SqlText(txtApplicantLName.Text) + "','" + SqlText(txtApplicantTName.Text) + "','"
                                     + SqlText(txtMobileNo.Text) + "','" + SqlText(txtApplicantEmail_ID.Text) + "', '"
                                     + DateTime.Now.ToString("MM/dd/yyyy") + "','"
                                     + dsApplicant.Tables[0].Rows[0]["mut_type"] + "','" + dsApplicant.Tables[0].Rows[0]["mut_name"] + "','" + dsApplicant.Tables[0].Rows[0]["district_code"] + "','"
                                     + dsApplicant.Tables[0].Rows[0]["district_name"] + "','" + dsApplicant.Tables[0].Rows[0]["taluka_code"] + "','"
                                     + dsApplicant.Tables[0].Rows[0]["taluka_name"] + "','" + dsApplicant.Tables[0].Rows[0]["ccode"] + "','" + dsApplicant.Tables[0].Rows[0]["village_name"] + "',1,'Received','" + Convert.ToString(Session["path"]) + "','" + SqlText(txtApplicantFName_en.Text) + "','" + SqlText(txtApplicantMName_en.Text) + "','" + SqlText(txtApplicantLName_en.Text) + "','" + SqlText(txtApplicantTName_en.Text) + "'", ref dbCommand);

                                // One permanent khatedar row is written for each staged row, with
                                // the upload path and today's date.
                                foreach (DataRow dsrow in dsData.Tables[0].Rows)
                                {
                                    col_name = "application_id,application_date,mut_type,district_code,taluka_code,ccode,file_path,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no,khatedar_birth_date,apk_deal";
                                    col_value = "'" + applicationid + "','" + DateTime.Now.ToString("MM/dd/yyyy") + "','"
                                       + Convert.ToString(dsrow["mut_type"]) + "','" + Convert.ToString(dsrow["district_code"]) + "','"
                                   + Convert.ToString(dsrow["taluka_code"]) + "','" + Convert.ToString(dsrow["ccode"])
                                    + "','" + Convert.ToString(Session["path"]) + "','" + Convert.ToString(dsrow["khatedar_fname"]) + "','" + Convert.ToString(dsrow["khatedar_mname"])
                                    + "','" + Convert.ToString(dsrow["khatedar_lname"]) + "','" + Convert.ToString(dsrow["khatedar_tname"])
                                    + "','" + Convert.ToString(dsrow["khata_no"]) + "','" + Convert.ToString(dsrow["khatedar_birth_date"]) + "','" + Convert.ToString(dsrow["apk_deal"]) + "'";
                                    cls.funInserSingleValue("pdedb_lr", "mhror_pde.pde_apksherakamikarne", col_name, col_value, ref dbCommand);

                                }

                                foreach (DataRow buyerRow in dsbuyer.Tables[0].Rows)
                                {
                                    col_name = "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id,district_code,taluka_code,ccode";
                                    col_value = "'" + Convert.ToString(buyerRow["buyer_id"]) + "','" + SqlText(buyerRow["buyer_fname"]) + "','" + SqlText(buyerRow["buyer_mname"])
                                        + "','" + SqlText(buyerRow["buyer_lname"]) + "','" + SqlText(buyerRow["buyer_tname"]) + "','" + SqlText(buyerRow["buyer_fname_en"]) + "','" + SqlText(buyerRow["buyer_mname_en"])
                                        + "','" + SqlText(buyerRow["buyer_lname_en"])
                                         + "','" + SqlText(buyerRow["buyer_tname_en"])
                                        + "','" + applicationid + "','" + dsApplicant.Tables[0].Rows[0]["district_code"] + "','"
                                   + dsApplicant.Tables[0].Rows[0]["taluka_code"] + "','" + dsApplicant.Tables[0].Rows[0]["ccode"] + "'";
                                    cls.funInserSingleValue("pdedb_lr", "mhror_pde.pde_apkbuyer", col_name, col_value, ref dbCommand);
                                }

                                // Survey rows keep their pins and take mutation type and location
                                // codes from the draft applicant row.
                                dtReturn = dsSurvey.Tables[0];
                                foreach (DataRow row in dtReturn.Rows)
                                {
                                    col_name = "pin,pin1,pin2,pin3,pin4,pin5,pin6,pin7,pin8,mut_type,application_id,district_code,taluka_code,ccode";
                                    col_value = "'" + Convert.ToString(row["pin"]) + "','" + Convert.ToString(row["pin1"]) + "','" + Convert.ToString(row["pin2"]) + "','"
                          + Convert.ToString(row["pin3"]) + "','" + Convert.ToString(row["pin4"]) + "','" + Convert.ToString(row["pin5"]) + "','"
  + Convert.ToString(row["pin6"]) + "','" + Convert.ToString(row["pin7"]) + "','" + Convert.ToString(row["pin8"]) + "','"
  + dsApplicant.Tables[0].Rows[0]["mut_type"] + "','" + applicationid + "','" + dsApplicant.Tables[0].Rows[0]["district_code"] + "','"
  + dsApplicant.Tables[0].Rows[0]["taluka_code"] + "','" + dsApplicant.Tables[0].Rows[0]["ccode"] + "'";
                                    cls.funInserSingleValue("pdedb_lr", "mhror_pde.pde_apksherakamikarne_survey", col_name, col_value, ref dbCommand);
                                }
                                Session["applicationid"] = applicationid;
                                Session["Preview"] = "false";

                                string strid = "<SMS_TEMPLATE_ID_SUBMISSION>";
                                string msgid = "आपला अर्ज क्र. " + applicationid + " पुढील कार्यवाहीसाठी तलाठी यांचेकडे सादर केला.  e-हक्क. - RENVELOR";
                                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CertificateValidationCallBack);
                                System.Net.ServicePointManager.Expect100Continue = false;
                                // The SMS and the success popup go out before the staged rows are
                                // deleted and the transaction commits.
                                smsNew.sendSMSotp_TemplateID(txtMobileNo.Text, msgid, "M", strid);
                                strError = "Application Saved Successfully " + Convert.ToString(Session["mutname"]) + ". Your Application Id is " + applicationid;
                                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowEntrySuccessMesage('" + strError + "');", true);
                               

                                // Staged rows are deleted inside the same transaction, so a
                                // rollback keeps the draft and lets the user submit again.
                                del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_apkbuyer_temp", "application_id='" + applicationid + "'", ref dbCommand);
                                del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_apksherakamikarne_survey_temp", "application_id='" + applicationid + "'", ref dbCommand);
                                del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_apksherakamikarne_temp", "application_id='" + applicationid + "'", ref dbCommand);
                                del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_draft", "application_id='" + applicationid + "'", ref dbCommand);

                                dbTransaction.Commit();
                                // The OTP is cleared only after the commit, so after a failure the
                                // same code can be entered again.
                                Session["OTP"] = null;
                            }
                            catch (Exception ex)
                            {
                                dbTransaction.Rollback();
                                string message = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                                ScriptManager.RegisterClientScriptBlock(sender as Control, this.GetType(), "alert", "ShowErrorMesage('" + message + "');", true);
                            }
                            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ClientScript", "btnNextClick2();", true);
                        }
                    }
                }
                dbConnection.Close();
                }
            }
            else { 
                // A wrong or missing OTP, or an unticked agreement box, ends here without touching
                // the database.
                string message = "OTP चेक करा/Please Confirm OTP ";
                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + message + "');", true);
                return;
            }
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ClientScript", "btnNextClick2();", true);
        }
        /// <summary>
        /// Rejects a khatedar born less than 18 years ago. It clears the date and shows a message,
        /// and then the browser returns to the step.
        /// </summary>
        protected void txtKhatedarBirthDate_TextChanged(object sender, EventArgs e)
        {
            string date1;
            DateTime oDate;
            oDate = DateTime.ParseExact(txtKhatedarBirthDate.Text, "dd/MM/yyyy", null);
            // The date is read day-first, written month-first and parsed again by
            // Convert.ToDateTime, which uses the server culture. The round trip keeps the date
            // only where that culture reads month first.
            date1 = oDate.ToString("MM/dd/yyyy");
            DateTime StartDate = Convert.ToDateTime(date1);

            //Get Ending date
            DateTime EndDate = DateTime.Now;

            //Calculate Years
            int Years = new DateTime(DateTime.Now.Subtract(StartDate).Ticks).Year - 1;
            DateTime PreviousAnnivarsary = StartDate.AddYears(Years);

            //Calculate Months
            int Months = 0;
            // The first month count whose anniversary reaches today ends the loop. An exact hit
            // keeps i; passing today keeps i - 1 whole months.
            for (int i = 1; i <= 12; i++)
            {
                if (PreviousAnnivarsary.AddMonths(i) == EndDate)
                {
                    Months = i;
                    break;
                }
                else if (PreviousAnnivarsary.AddMonths(i) >= EndDate)
                {
                    Months = i - 1;
                    break;
                }
            }
            //Calculate Days
            int Days = EndDate.Subtract(PreviousAnnivarsary.AddMonths(Months)).Days;
            // Under 18 the date is erased, so btnSurvey_Click cannot save it until a valid date is
            // entered.
            if (Years < 18 && Months >= 0 && Days >= 0)
            {
                txtKhatedarBirthDate.Text = null;
                string message = " व्यक्तीचे वय १८ वर्ष पूर्ण नसल्याने सदर फेरफारवर पुढील " +
                                       " प्रक्रिया करता येणार नाही ";

                ScriptManager.RegisterClientScriptBlock(sender as Control, this.GetType(), "alert", "ShowErrorMesage('" + message + "');", true);
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick();", true);
        }
    }
}
