/*
 * Runs a multi-step web form that takes a loan-charge application through these steps: applicant
 * details, survey and khata rows found by mutation number, loan and bank details, PDF documents,
 * an SMS OTP check and a final submit. Work in progress is saved to the draft and `_temp` tables,
 * keyed by application id. Final submit copies those rows into the permanent tables and deletes
 * the drafts inside one Npgsql transaction. Session carries the state between postbacks: the
 * application id, the fetched and selected survey tables, the uploaded-file table and the OTP.
 * Each handler ends by registering a client script such as btnNextClick, btnNextClick1 or
 * btnNextClick2, which returns the browser to its step.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Configuration;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Npgsql;
using System.IO;
using System.Net.Security;
using System.Collections.Generic;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CalroMex
{
    public partial class frm_boja_kami_karne : System.Web.UI.Page
    {
        /// <summary>
        /// SMS client used twice: lnkGetOTP_Click sends the OTP through it, and
        /// btnFinalSubmit_Click sends the submission notice. A fresh client is created for every
        /// page instance.
        /// </summary>
        SmsServiceNew.ServiceSoapClient smsNew = new SmsServiceNew.ServiceSoapClient();
        /// <summary>
        /// Holds the uploaded PDFs found on disk, with columns file (bytes), filename (document
        /// label) and filepath. The page object is rebuilt on every request, so this field starts
        /// empty each time. Handlers that need the previous list read it back from
        /// Session["dtFiles"].
        /// </summary>
        DataTable dtFiles = new DataTable();
        /// <summary>
        /// Every database read and write on this page goes through this helper. The WHERE clauses
        /// and value lists handed to it are plain SQL text built in this class, so each text value
        /// passes through SqlText first.
        /// </summary>
        private PdeClassLibrary.clsCommonFunction cls = new PdeClassLibrary.clsCommonFunction();
        /// <summary>
        /// Root folder prefix for the "PDE UPLOADS" tree. Saving in FilebtnClick and
        /// btnUploadEdit_Click builds on it, and so does searching in searchFiles. All three must
        /// agree on it, or uploaded files will not be found again.
        /// </summary>
        string drive = ConfigurationManager.AppSettings["drive"];
        /// <summary>
        /// The document types allowed for the current mutation type, loaded by bindDocList. Rows
        /// for documents already uploaded are removed, so the dropdown offers only what is still
        /// needed.
        /// </summary>
        DataTable dt_doclist = new DataTable();
        DataTable dt_docbind = new DataTable();

        private int index;
        /// <summary>
        /// Full paths returned by the last searchFiles call. Entry x here matches entry x of the
        /// byte list and row x of dtFiles.
        /// </summary>
        private string[] _FileName;
        private Int64 applicationid;
        /// <summary>
        /// Counter used to number files saved in one request. It restarts at 0 for every page
        /// instance. In a single fileUpload_Click, a valid PDF in FileUpload2 gets number 1 and one
        /// in FileUpload3 gets number 2.
        /// </summary>
        private int fileNo;
        private byte[] file;
        private string filepath;
        /// <summary>
        /// Receive the return values of the cls insert, delete and update calls. None of the code
        /// here reads them.
        /// </summary>
        int insert, del, update;

        /// <summary>
        /// Set by the using blocks in btnBasics_Click, btnSurvey_Click and btnBank_Click. Each
        /// catch block in those handlers calls Rollback on this transaction.
        /// </summary>
        DbTransaction dbTransaction;
        DbCommand dbCommand;
        smssupport.smsclass objsms = new smssupport.smsclass();
        /// <summary>
        /// Connection string for the Npgsql connections opened by the save handlers.
        /// btnFinalSubmit_Click reads the same configuration entry again into its own local
        /// variable.
        /// </summary>
        string cs = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString;
        DataSet dsApplicant = new DataSet();
        DataSet dsSurvey = new DataSet();
        DataSet dsData = new DataSet();
        bool sent = false;

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal. Convert.ToString turns null into
        /// an empty string, and every ' becomes ''. For example, a name typed as D'Souza is written
        /// as D''Souza. Numeric values such as applicationid are concatenated without this call.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Ties view state to the current session for signed-in users, so view state posted from
        /// another session fails validation. It has to be set in OnInit, before view state is
        /// loaded on postback.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (User.Identity.IsAuthenticated)
            {
                ViewStateUserKey = Session.SessionID;
            }
        }
        /// <summary>
        /// All setup happens only on the first GET. Postbacks are handled entirely by the event
        /// handlers below, which rely on Session and view state.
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

                // Session["k"] equal to 1 means an existing application is being reopened. Any
                // other value starts a new one and shows the help popup.
                if (Convert.ToInt32(Session["k"]) == 1)
                {
                    MPEhelp.Hide();
                    txtApplicationDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                    string AppId;
                    // Edit mode requires Session["app_id"]. If it is null, ToString throws before
                    // any field is filled.
                    AppId = Session["app_id"].ToString();

                    // Session["dashboardtype"] equal to "RS" reloads a submitted application from
                    // the permanent tables. It also rebuilds the same Session survey tables that
                    // btnSearchKhatedar_Click would build, so the later save steps work without a
                    // new search.
                    if (Convert.ToString(Session["dashboardtype"]) == "RS")
                    {
                        dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application",
                      "username, application_id,applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob," +
                     "applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path,applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en",
                     "application_id='" + SqlText(AppId) + "'", "");
                        // survey_no joins pin through pin8 with '/' and then trims trailing
                        // slashes. For example, pin "12", pin1 "3" and the rest empty give
                        // "12/3///////", which trims to "12/3".
                        dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane t1 inner join mhror_pde.pde_bojakamikarane_survey t2 on t1.application_id = t2.application_id",
                   "TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as khatedar_fullname,to_char(t1.loan_issue_date,'dd/MM/yyyy') as loan_issue_date,t1.bank_name,t1.bank_address,t1.loan_amount,t1.javak_no,t1.loan_deal_text,t1.bank_email,RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no,t2.mut_type,t2.mut_no,t2.tenant_name,t1.khata_no",
                   "t1.application_id='" + SqlText(AppId) + "'", "");
                        // Same join as the query above, but it also keeps the separate pin columns
                        // and name parts, which the distinct projections below need. The
                        // khatedar_tname column is aliased to khatedar_topan_name so it matches
                        // the web-service column names used in btnSearchKhatedar_Click.
                        dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane t1 inner join mhror_pde.pde_bojakamikarane_survey t2 on t1.application_id = t2.application_id",
                  "t1.khatedar_fname,t1.khatedar_mname,t1.khatedar_lname,t1.khatedar_tname as khatedar_topan_name,TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as khatedar_fullname,to_char(t1.loan_issue_date,'dd/MM/yyyy') as loan_issue_date,t1.bank_name,t1.bank_address,t1.loan_amount,t1.javak_no,t1.loan_deal_text,t1.bank_email,RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no,t2.pin,t2.pin1,t2.pin2,t2.pin3,t2.pin4,t2.pin5,t2.pin6,t2.pin7,t2.pin8,t2.mut_type,t2.mut_no,t2.tenant_name,t1.khata_no",
                  "t1.application_id='" + SqlText(AppId) + "'", "");
                        Session["dsname"] = dsData;
                        if (dsData != null && dsData.Tables[0].Rows.Count > 0)
                        {
                            DataTable dt = dsData.Tables[0].DefaultView.ToTable(true,
                                    "khatedar_fname",
                                    "khatedar_mname",
                                    "khatedar_lname",
                                    "khatedar_topan_name");
                            dt.Columns.Add(new DataColumn("khatedar_fullname", System.Type.GetType("System.String"),
                            "khatedar_fname + ' ' + khatedar_mname + ' ' + khatedar_lname + ' ' + khatedar_topan_name"));

                            // One row per distinct combination of survey parts, khata, mutation,
                            // tenant and khatedar name. Duplicate join rows collapse here. Grid
                            // row i later maps back to row i of this table.
                            DataTable dtpins = dsData.Tables[0].DefaultView.ToTable(true,
                                                            "pin",
                                                            "pin1",
                                                            "pin2",
                                                            "pin3",
                                                            "pin4",
                                                            "pin5",
                                                            "pin6",
                                                            "pin7",
                                                            "pin8",
                                                            "khata_no",
                                                            "mut_no",
                                                            "tenant_name",
                                                            "khatedar_fname",
                                                            "khatedar_mname",
                                                            "khatedar_lname",
                                                            "khatedar_topan_name");

                            // A computed column that joins the four name parts with two spaces,
                            // evaluated by the DataTable expression engine. show_survey and
                            // btnAddKhataNo_Click read it as khatedar_fullname.
                            dtpins.Columns.Add(new DataColumn("khatedar_fullname", System.Type.GetType("System.String"), "khatedar_fname + '  ' + khatedar_mname + '  ' + khatedar_lname + '  ' + khatedar_topan_name"));
                            Session["dsnamepin"] = dtpins;


                            DataTable dtk = new DataTable();
                            DataTable dt_survey = new DataTable();

                            dtk = (DataTable)Session["dsnamepin"];


                            // getkhatedar leaves the name parts and khata number of the last row
                            // in Session. btnBank_Click later writes those values into the temp
                            // header row.
                            getkhatedar(dtk);
                            dt_survey = show_survey(dtk);

                            lblAvailableSurvey.Visible = true;
                            PanelAvailableSurvey.Visible = true;
                            gdvAvailableSurvey.DataSource = dt_survey;
                            gdvAvailableSurvey.DataBind();

                            // Setting Session["dtSurveyKhata"] lets btnSurvey_Click proceed
                            // without the user adding surveys again. Session["pins"] is the row
                            // set that btnSurvey_Click inserts when the temp survey table is still
                            // empty.
                            Session["dtSurveyKhata"] = dtpins;
                            Session["pins"] = dtpins.DefaultView.ToTable(true,
                                                                        "pin",
                                                                        "pin1",
                                                                        "pin2",
                                                                        "pin3",
                                                                        "pin4",
                                                                        "pin5",
                                                                        "pin6",
                                                                        "pin7",
                                                                        "pin8",
                                                                        "khata_no",
                                                                        "mut_no",
                                                                        "tenant_name");

                        }
                    }
                    else
                    {

                        // The draft branch reads the draft header and temp tables. It does not
                        // rebuild Session["dsnamepin"], Session["pins"] or
                        // Session["dtSurveyKhata"], so those come from a search and add made in
                        // this session.
                        dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft",
                       "username, application_id,applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob," +
                      "applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path,applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en",
                      "application_id='" + SqlText(AppId) + "'", "");
                        dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane_temp t1 inner join mhror_pde.pde_bojakamikarane_survey_temp t2 on t1.application_id = t2.application_id",
                   "TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as khatedar_fullname,to_char(t1.loan_issue_date,'dd/MM/yyyy') as loan_issue_date,t1.bank_name,t1.bank_address,t1.loan_amount,t1.javak_no,t1.loan_deal_text,t1.bank_email,RTRIM(CONCAT(t2.pin,'/',t2.pin1,'/',t2.pin2,'/',t2.pin3,'/',t2.pin4,'/',t2.pin5,'/',t2.pin6,'/',t2.pin7,'/',t2.pin8), '/')as survey_no,t2.mut_type,t2.mut_no,t2.tenant_name,t1.khata_no",
                   "t1.application_id='" + SqlText(AppId) + "'", "");
                    }

                    // The loan fields are taken from the first joined row, because every row
                    // repeats the same header values. The search box gets the stored mutation
                    // number and is locked.
                    if (dsSurvey.Tables[0].Rows.Count > 0)
                    {
                        txtKhatedarName.Text = dsSurvey.Tables[0].Rows[0]["mut_no"].ToString();
                        txtKhatedarName.Enabled = false;

                        txtLoanDate.Text = dsSurvey.Tables[0].Rows[0]["loan_issue_date"].ToString();
                        txtBankName.Text = dsSurvey.Tables[0].Rows[0]["bank_name"].ToString();
                        txtJavakNo.Text = dsSurvey.Tables[0].Rows[0]["javak_no"].ToString();
                        txtLoanAmount.Text = dsSurvey.Tables[0].Rows[0]["loan_amount"].ToString();
                        txtLoanDeal.Text = dsSurvey.Tables[0].Rows[0]["loan_deal_text"].ToString();
                    }
                    // Requires at least one applicant row; an empty result throws here. The
                    // mutation type is kept in Session["mut"], where btnUploadEdit_Click looks it
                    // up to rebind the document list.
                    int muttype = Convert.ToInt32(dsApplicant.Tables[0].Rows[0]["mut_type"]);
                    Session["mut"] = muttype;

                    // The Select limits the loop to rows with this id, but the body always reads
                    // Rows[0]. With the single row expected per id, the fields are filled once.
                    // With no match, they keep their values.
                    foreach (DataRow dr in dsApplicant.Tables[0].Select("application_id = '" + Convert.ToString(Session["app_id"]) + "'"))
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
                    // Applicant identity is locked in edit mode. The save handlers still write
                    // these textbox values back to the draft.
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

                    // Both grids are rebound from the stored survey rows using four Marathi
                    // headers. The third column holds mut_no and the fourth holds tenant_name, so
                    // the layout differs from show_survey, whose third column is the khatedar
                    // name.
                    if (dsSurvey.Tables[0].Rows.Count != 0 && dsSurvey.Tables[0].Rows.Count != 0)
                    {
                        DataTable dt = dsSurvey.Tables[0];
                        DataTable newTable = new DataTable();
                        newTable.Columns.AddRange(new DataColumn[] { new DataColumn("सर्वे क्रं"), new DataColumn("खाता क्रं"), new DataColumn(" फेरफार क्रमांक "), new DataColumn("Tenant नाव") });
                        foreach (DataRow row in dt.Rows)
                        {
                            string Khatanumber = Convert.ToString(row["khata_no"]);
                            string surveyno = Convert.ToString(row["survey_no"]);
                            string FeraFar_num = Convert.ToString(row["mut_no"]);
                            string Tenant_name = Convert.ToString(row["tenant_name"]);

                            newTable.Rows.Add(surveyno, Khatanumber, FeraFar_num, Tenant_name);
                        }

                        gdvAvailableSurvey.DataSource = newTable;
                        gdvAvailableSurvey.DataBind();
                        PanelAvailableSurvey.Visible = true;

                        gdvSelectedSurvey.DataSource = newTable;
                        gdvSelectedSurvey.DataBind();
                        PanelSelectedSurvey.Visible = true;
                    }
                    // searchFiles reads every matching PDF from disk and also stores the table in
                    // Session["dtFiles"], which bindDocList needs next.
                    dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];
                    if (dtFiles != null)
                    {
                        gdvFiles.DataSource = dtFiles;
                        gdvFiles.DataBind();
                    }
                    // In edit mode the existing-files panel replaces the fresh-upload panel.
                    PanelUploadDocs.Visible = false;
                    Session["dtFiles"] = dtFiles;
                    PanelEditDocs.Visible = true;
                    
                    // Must run after searchFiles, because bindDocList reads Session["dtFiles"] to
                    // drop the documents already uploaded.
                    bindDocList(muttype);
                }
                else
                {
                    MPEhelp.Show();

                }
                Session["pageVal"] = 1;
                // The client script moves the browser to the next step of the form once the page
                // has loaded.
                ClientScript.RegisterClientScriptBlock(this.GetType(), "NextStep", "btnNextClick1();", true);
            }
        }
        /// <summary>
        /// Finds the application's PDFs anywhere under drive\PDE UPLOADS\ using the pattern
        /// "&lt;id&gt;#*.pdf". The pattern matches on the file name only. Id 123 matches
        /// "123#1#Label#scan#.pdf" but not "1234#...", because '#' must follow the id. Each file is
        /// read fully into memory. The label is the third '#'-separated part of the full path, so
        /// folder names must contain no '#'.
        /// </summary>
        protected DataSet searchFiles(string tokenID)
        {
            DataSet DsFiles = new DataSet();
            string pattern = tokenID + "#*.pdf";
            string path = drive + "\\PDE UPLOADS\\";
            // AllDirectories searches every district, taluka and village folder, so the file is
            // found even if the Session names used to build its folder have since changed.
            _FileName = Directory.GetFiles(path, pattern, SearchOption.AllDirectories);
            byte[] Pdfdata = null;
            List<byte[]> list = new List<byte[]>();
            FileStream fs;
            BinaryReader br;

            foreach (string file in _FileName)
            {

                //Get the data from the fileinto the filestream
                fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                br = new BinaryReader(fs);

                //get the lenght of the file
                long numBytes = new FileInfo(file).Length;

                //convert the file to Byte[]
                Pdfdata = br.ReadBytes((int)numBytes);
                // The stream and reader are closed on every pass, so no file handle stays open
                // between files.
                fs.Close();
                fs.Dispose();
                br.Close();

                list.Add(Pdfdata);
            }
            // Columns are added to the page-level dtFiles on each call, which expects a fresh
            // table with no columns yet.
            dtFiles.Columns.Add("file");
            dtFiles.Columns.Add("filename");
            dtFiles.Columns.Add("filepath");
            dtFiles.Columns["file"].DataType = typeof(byte[]);
            dtFiles.Columns["filename"].DataType = typeof(string);
            dtFiles.Columns["filepath"].DataType = typeof(string);

            for (int x = 0; x < list.Count; x++)
            {
                DataRow dr = dtFiles.NewRow();
                dr["file"] = list[x];
                // Example: "...\123_mut\123#1#Doc#scan#.pdf" splits into "...\123_mut\123", "1",
                // "Doc", "scan" and ".pdf". Part [2] is "Doc", and bindDocList compares that to
                // doc_name_mr.
                dr["filename"] = _FileName[x].Split('#')[2];
                dr["filepath"] = _FileName[x];
                dtFiles.Rows.Add(dr);
            }
            Session["dtFiles"] = dtFiles;
            DsFiles.Tables.Add(dtFiles);
            return DsFiles;
        }
        /// <summary>
        /// Changing the document choice only re-registers the step script, so the browser stays on
        /// the upload step after the postback.
        /// </summary>
        protected void ddlDocSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ClientScript", "btnNextClick2();", true);
        }
        
        /// <summary>
        /// Fills the document dropdown with the types for this mutation, minus those already
        /// uploaded. For example, with three types listed and one file whose label equals one
        /// doc_name_mr, two remain. When the file count reaches the list count, the edit panel is
        /// hidden and the agreement panel is shown instead.
        /// </summary>
        protected void bindDocList(int muttype)
        {
            if (Convert.ToString(Session["dashboardtype"]) == "RS")
            {
                // For "RS", doc_id 5 is offered alongside the mutation-specific documents. The
                // draft branch lists only the mutation-specific ones.
                dt_doclist = cls.funReturnData("pdedb_lr", "mhror_pde.m_docs", " mut_name, doc_id, doc_name_en, doc_name_mr", "mut_type='" + muttype + "' or doc_id='5' ", "doc_id");
            }
            else
            {
                dt_doclist = cls.funReturnData("pdedb_lr", "mhror_pde.m_docs", " mut_name, doc_id, doc_name_en, doc_name_mr", "mut_type='" + muttype + "'", "doc_id");
            }

            if (dt_docbind.Columns.Count <= 0)
            {
                dt_docbind.Columns.Add("doc_id");
                dt_docbind.Columns.Add("doc_name_mr");
            }

            // Requires Session["dtFiles"], set by searchFiles; a null table throws on the next
            // line.
            dtFiles = (DataTable)Session["dtFiles"];

            // With nothing uploaded, the full list is bound and the loop below does not run.
            if (dtFiles.Rows.Count == 0) // to show all docs to select when no doc is uploaded yet
            {
                ddlDocSelect.DataTextField = "doc_name_mr";
                ddlDocSelect.DataValueField = "doc_id";
                ddlDocSelect.DataSource = dt_doclist;
                ddlDocSelect.DataBind();
                ddlDocSelect.Items.Insert(0, "---निवडा---");
            }
            // Compares row counts, not distinct labels. Two files with the same label count twice
            // towards the total.
            if (dtFiles.Rows.Count < dt_doclist.Rows.Count) // condition to stop upload when all docs are uploaded
            {
                // Each pass removes the list rows matching one file's label and rebinds. After the
                // last pass, the dropdown reflects every removal.
                for (int x = 0; x < dtFiles.Rows.Count; x++)
                {
                    if (dt_doclist != null)
                    {
                        if (dt_doclist.Rows.Count > 0)
                        {
                            // Select returns an array copy, so removing rows from the table while
                            // iterating it is allowed.
                            foreach (DataRow dr in dt_doclist.Select("doc_name_mr='" + dtFiles.Rows[x]["filename"] + "'"))
                            {
                                dt_doclist.Rows.Remove(dr);
                            }
                        }
                    }
                    ddlDocSelect.DataSource = dt_doclist;
                    Session["dt_docbind"] = dt_doclist;
                    // The items are cleared and rebound, then the placeholder is inserted at index
                    // 0, so it appears once. Its value is its own text, not a doc_id.
                    ddlDocSelect.Items.Clear();
                    ddlDocSelect.DataTextField = "doc_name_mr";
                    ddlDocSelect.DataValueField = "doc_id";
                    ddlDocSelect.DataBind();
                    ddlDocSelect.Items.Insert(0, "---निवडा---");
                }
            }
            else
            {
                // Every expected document is present, so uploading stops and the agreement step
                // opens.
                PanelEditDocs.Visible = false;
                PanelAgree.Visible = true;
                gdvFiles.Visible = false;
            }
        }
        /// <summary>
        /// Records the chosen file names in Session and saves both upload controls in turn.
        /// FileUpload2 goes first, so it gets file number 1.
        /// </summary>
        protected void fileUpload_Click(object sender, EventArgs e)
        {

            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            if (FileUpload2.HasFile)
            {
                string filename = Path.GetFileName(FileUpload2.PostedFile.FileName);
                Session["filename1"] = filename;

            }
            else
            {
                Session["filename1"] = "File not uploaded";
            }
            if (FileUpload3.HasFile)
            {
                string filename = Path.GetFileName(FileUpload3.PostedFile.FileName);
                Session["filename2"] = filename;
            }
            else
            {
                Session["filename2"] = "File not uploaded";
            }
            // Each call registers its result script under the same "Popup" key. ClientScript
            // ignores a second registration with the same type and key, so only the first call's
            // message or step script reaches the browser.
            FilebtnClick(FileUpload2, StatusLabel2, lblh2);
            FilebtnClick(FileUpload3, StatusLabel3, lblh3);
            // FilebtnClick disables FileUpload2 only after saving it successfully, so a disabled
            // control here means the first document was stored.
            if (FileUpload2.Enabled == false)
            {
                PanelAgree.Visible = true;
            }
        }
        /// <summary>
        /// Saves one posted PDF as drive\PDE
        /// UPLOADS\&lt;district&gt;\&lt;taluka&gt;\&lt;village&gt;\&lt;id&gt;_&lt;mutname&gt;\&lt;id&gt;#&lt;fileNo&gt;#&lt;label&gt;#&lt;name&gt;#&lt;ext&gt;.
        /// For example, id 123, fileNo 1, label "Doc" and "scan.PDF" give "123#1#Doc#scan#.pdf".
        /// That name matches searchFiles' pattern, with the label at part [2].
        /// </summary>
        public void FilebtnClick(FileUpload filecontrol, Label statuslbl, Label lblDoc)
        {
            // In edit mode the id comes from Session["app_id"]. Otherwise it is the id that
            // btnBasics_Click stored in Session["applicationid"].
            applicationid = Convert.ToInt32(Session["k"]) == 1 ? Convert.ToInt64(Session["app_id"]) : Convert.ToInt64(Session["applicationid"]);
            var mutname = Convert.ToString(Session["mutname"]);
            var save_path = drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + mutname + "";
            // CreateDirectory does nothing when the folder already exists. It runs even when no
            // file was posted.
            System.IO.Directory.CreateDirectory(save_path);
            if (filecontrol.HasFile)
            {
                try
                {
                    string filename = Path.GetFileName(filecontrol.PostedFile.FileName);
                    string fileNameTxt = Path.GetFileNameWithoutExtension(filename);
                    string fileExtension = Path.GetExtension(filename).ToLower();

                    // Only the lower-cased extension is checked, so a file named x.PDF is accepted
                    // and saved with ".pdf".
                    if ((fileExtension == ".pdf"))
                    {
                        fileNo = fileNo + 1;
                        filecontrol.SaveAs(save_path + "\\" + applicationid + "#" + fileNo + "#" + lblDoc.Text + "#" + fileNameTxt + "#" + fileExtension);
                        string filepath = Path.GetFullPath(save_path);
                        // Session["path"] holds the application folder, not the file.
                        // btnFinalSubmit_Click stores it as file_path.
                        Session["path"] = filepath;
                        statuslbl.Text = filename + " फाइल अपलोड झाली";
                        statuslbl.ForeColor = Color.Black;
                        statuslbl.Visible = true;
                        // Disabling the control and the upload button prevents a second save of
                        // the same document in this view.
                        filecontrol.Enabled = false;
                        fileUpload.Enabled = false;
                    }
                    else
                    {
                        string popupScript15 = "Only .pdf files are allowed";
                        ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + popupScript15 + "');", true);
                    }
                }
                catch (Exception ex)
                {
                    // Any IO failure is reported in the status label, and the step script below is
                    // still registered.
                    statuslbl.Text = "Upload status: The file could not be uploaded. The following error occured: " + ex.Message;
                }
            }
            else
            {
                string popupScript15 = "Please select file";
                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + popupScript15 + "');", true);
                // Returning here skips the step-script registration below, so the page keeps the
                // "select a file" popup only.
                return;
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick2();", true);
        }

        /// <summary>
        /// Looks up loan-charge details for the typed mutation number in the current district,
        /// taluka and village through the web service. Text that is not an integer skips the call,
        /// so ds stays an empty DataSet with no tables. That path shows the message and disables
        /// btnSurvey.
        /// </summary>
        protected void btnSearchKhatedar_Click(object sender, EventArgs e)
        {
            PanelAvailableSurvey.Visible = false;
            Session["dtall"] = null;
            DataSet ds = new DataSet();
            string d_code = Convert.ToString(Session["d_code"]);
            string t_code = Convert.ToString(Session["t_code"]);
            string v_code = Convert.ToString(Session["v_code"]);
            int mutNo;
            CalroMex.EfPdeWService.IxdaVoPdeClient pdeClient = new EfPdeWService.IxdaVoPdeClient();
            if (int.TryParse(txtKhatedarName.Text.Trim(), out mutNo))
            {
                ds = pdeClient.getbojaDetails(d_code, t_code, v_code, mutNo, "", "", "", "");
            }
            // A distinct projection that keeps the bank, amount and tenure fields alongside the
            // survey keys, stored in Session["dtall"]. It is null when the service returned no
            // table.
            DataTable dt_all = (ds != null && ds.Tables.Count > 0) ? ds.Tables[0].DefaultView.ToTable(true, "khata_no", "mut_no", "tenant_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "bank_name", "address", "javak_no", "khatedar_fname", "khatedar_mname", "khatedar_lname", "khatedar_topan_name", "tenure_code", "tenure_sub_code", "amount", "transdate1", "transdate2") : null;
            Session["dsname"] = ds;
            Session["dtall"] = dt_all;
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataTable dt = ds.Tables[0].DefaultView.ToTable(true, "khatedar_fname", "khatedar_mname", "khatedar_lname", "khatedar_topan_name");
                dt.Columns.Add(new DataColumn("khatedar_fullname", System.Type.GetType("System.String"), "khatedar_fname + ' ' + khatedar_mname + ' ' + khatedar_lname + ' ' + khatedar_topan_name"));

                // One row per distinct survey/khata/mutation/tenant/name combination. Grid rows
                // are bound in this order, and btnAddKhataNo_Click maps checked grid row i back to
                // row i of Session["dsnamepin"].
                DataTable dtpins = ds.Tables[0].DefaultView.ToTable(true, "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "khata_no", "mut_no", "tenant_name", "khatedar_fname", "khatedar_mname", "khatedar_lname", "khatedar_topan_name");
                dtpins.Columns.Add(new DataColumn("khatedar_fullname", System.Type.GetType("System.String"), "khatedar_fname + '  ' + khatedar_mname + '  ' + khatedar_lname + '  ' + khatedar_topan_name"));
                Session["dsnamepin"] = dtpins;

                DataTable dtk = new DataTable();
                DataTable dt_survey = new DataTable();

                dtk = (DataTable)Session["dsnamepin"];




                getkhatedar(dtk);
                dt_survey = show_survey(dtk);

                lblAvailableSurvey.Visible = true;
                PanelAvailableSurvey.Visible = true;
                gdvAvailableSurvey.DataSource = dt_survey;
                gdvAvailableSurvey.DataBind();
            }
            else
            {
                string popupScript = "ई-हक्क(PDE) व ई -फेरफार-टेम्प्लेट मधून चढविलेले बोजाच फक्त  सदर अँप्लिकेशन मधून प्रोसेस करता येतील...! ";
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ClientScript", "ShowSuccessMesage('" + popupScript + "');", true);
                // Without search results no surveys can be chosen, so the survey save step is
                // locked until a search succeeds.
                btnSurvey.Enabled = false;
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick();", true);
        }
        protected void chkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing each row and then setting it leaves every row checkbox equal to the header
            // checkbox.
            CheckBox chkHeader = (CheckBox)gdvAvailableSurvey.HeaderRow.FindControl("chkBoxSelectAll");
            foreach (GridViewRow row in gdvAvailableSurvey.Rows)
            {
                CheckBox chkRow = (CheckBox)row.FindControl("chkBoxSelect");
                chkRow.Checked = false;
                if (chkHeader.Checked)
                {
                    chkRow.Checked = true;
                }
                else
                {
                    chkRow.Checked = false;
                }
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick();", true);
        }

        protected void chkBoxSelect_CheckedChanged(object sender, EventArgs e)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick();", true);
        }
        /// <summary>
        /// Builds the display table for the survey grids, with four Marathi headers. The survey
        /// number joins pin through pin8 with '/' and trims only trailing slashes. Parts "45", "2"
        /// and the rest empty give "45/2". Parts "45", "" and "3" give "45//3", with the inner gap
        /// kept. The fourth column is filled from tenant_name.
        /// </summary>
        public DataTable show_survey(DataTable token)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("सर्वे क्रं"), new DataColumn("खाता क्रं"), new DataColumn("खातेदाराचे नाव"), new DataColumn("दाखल बोजा") });
            foreach (DataRow row in token.Rows)
            {
                string pin = Convert.ToString(row["pin"]);
                string pin1 = Convert.ToString(row["pin1"]);
                string pin2 = Convert.ToString(row["pin2"]);
                string pin3 = Convert.ToString(row["pin3"]);
                string pin4 = Convert.ToString(row["pin4"]);
                string pin5 = Convert.ToString(row["pin5"]);
                string pin6 = Convert.ToString(row["pin6"]);
                string pin7 = Convert.ToString(row["pin7"]);
                string pin8 = Convert.ToString(row["pin8"]);
                string khata_no = Convert.ToString(row["khata_no"]);
                string khatedar_fullname = Convert.ToString(row["khatedar_fullname"]);
                string tenant_name = Convert.ToString(row["tenant_name"]);
                string s = pin + "/" + pin1 + "/" + pin2 + "/" + pin3 + "/" + pin4 + "/" + pin5 + "/" + pin6 + "/" + pin7 + "/" + pin8;
                s = s.TrimEnd('/');
                dt.Rows.Add(s, khata_no, khatedar_fullname, tenant_name);

            }
            return dt;
        }
        /// <summary>
        /// Copies the name parts and khata number into Session, overwriting them on each row so the
        /// last row wins. An empty table leaves the earlier Session values in place.
        /// </summary>
        public void getkhatedar(DataTable dtkhata)//get khatedar name
        {
            if (dtkhata.Rows.Count > 0)
            {
                foreach (DataRow dr in dtkhata.Rows)
                {
                    Session["khatedar_fname"] = Convert.ToString(dr["khatedar_fname"]);
                    Session["khatedar_mname"] = Convert.ToString(dr["khatedar_mname"]);
                    Session["khatedar_lname"] = Convert.ToString(dr["khatedar_lname"]);
                    Session["khatedar_tname"] = Convert.ToString(dr["khatedar_topan_name"]);
                    Session["khata_no"] = Convert.ToString(dr["khata_no"]);
                }
            }
        }

        /// <summary>
        /// Turns the checked rows of the available grid into the selected set. Row i of the grid is
        /// read from row i of Session["dsnamepin"], so the grid must have been bound from that
        /// table in the same order. Nothing is changed when no row is checked.
        /// </summary>
        protected void btnAddKhataNo_Click(object sender, EventArgs e)
        {
            int checkid = 0;
            for (int i = 0; i < gdvAvailableSurvey.Rows.Count; i++)
            {

                CheckBox chk = (CheckBox)gdvAvailableSurvey.Rows[i].FindControl("chkBoxSelect");
                if (chk.Checked)
                {
                    checkid = 1;
                }
            }
            if (checkid==0)
            {
                string popupScript = "कृपया बोजा कमी करावयाचा फेरफार आणि सर्वे समाविष्ट करा...!";
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ClientScript", "ShowSuccessMesage('" + popupScript + "');", true);
            }
            else
            {
                // Clearing the accumulated selection first means each click rebuilds it from the
                // current checkboxes, rather than adding to a previous click.
                Session["dtSelectedNameKhataNoAll"] = null;
                lblSelectedSurvey.Visible = true;

                DataTable dtKhataName = (DataTable)Session["dsnamepin"];
                DataTable newTable = new DataTable();
                newTable.Columns.Add("khatedar_fullname");
                newTable.Columns.Add("khatano");
                newTable.Columns.Add("khatedar_fname"); newTable.Columns.Add("khatedar_mname"); newTable.Columns.Add("khatedar_lname"); newTable.Columns.Add("khatedar_topan_name");
                newTable.Columns.Add("pin"); newTable.Columns.Add("pin1"); newTable.Columns.Add("pin2"); newTable.Columns.Add("pin3"); newTable.Columns.Add("pin4"); newTable.Columns.Add("pin5"); newTable.Columns.Add("pin6"); newTable.Columns.Add("pin7"); newTable.Columns.Add("pin8");
                newTable.Columns.Add("khata_no");
                newTable.Columns.Add("mut_no");
                newTable.Columns.Add("tenant_name");

                // dt starts with no columns. Merge adds newTable's columns to it on the first
                // checked row.
                DataTable dt = new DataTable();
                for (int i = 0; i < gdvAvailableSurvey.Rows.Count; i++)
                {
                    CheckBox chk = (CheckBox)gdvAvailableSurvey.Rows[i].FindControl("chkBoxSelect");

                    if (chk.Checked)
                    {
                        DataRow row = newTable.NewRow();
                        row["khatedar_fullname"] = Convert.ToString(dtKhataName.Rows[i]["khatedar_fullname"]);
                        row["khatano"] = Convert.ToString(dtKhataName.Rows[i]["khata_no"]);
                        row["khatedar_fname"] = Convert.ToString(dtKhataName.Rows[i]["khatedar_fname"]);
                        row["khatedar_mname"] = Convert.ToString(dtKhataName.Rows[i]["khatedar_mname"]);
                        row["khatedar_lname"] = Convert.ToString(dtKhataName.Rows[i]["khatedar_lname"]);
                        row["khatedar_topan_name"] = Convert.ToString(dtKhataName.Rows[i]["khatedar_topan_name"]);
                        row["pin"] = Convert.ToString(dtKhataName.Rows[i]["pin"]);
                        row["pin1"] = Convert.ToString(dtKhataName.Rows[i]["pin1"]);
                        row["pin2"] = Convert.ToString(dtKhataName.Rows[i]["pin2"]);
                        row["pin3"] = Convert.ToString(dtKhataName.Rows[i]["pin3"]);
                        row["pin4"] = Convert.ToString(dtKhataName.Rows[i]["pin4"]);
                        row["pin5"] = Convert.ToString(dtKhataName.Rows[i]["pin5"]);
                        row["pin6"] = Convert.ToString(dtKhataName.Rows[i]["pin6"]);
                        row["pin7"] = Convert.ToString(dtKhataName.Rows[i]["pin7"]);
                        row["pin8"] = Convert.ToString(dtKhataName.Rows[i]["pin8"]);
                        row["mut_no"] = Convert.ToString(dtKhataName.Rows[i]["mut_no"]);
                        row["tenant_name"] = Convert.ToString(dtKhataName.Rows[i]["tenant_name"]);
                        row["khata_no"] = Convert.ToString(dtKhataName.Rows[i]["khata_no"]);
                        newTable.Rows.Add(row);

                        // newTable keeps every row checked so far and is merged again on each
                        // pass; the distinct projection removes the repeats. With rows 0 and 2
                        // checked, the first pass stores {r0}. The second merges {r0, r2} into
                        // {r0} and stores {r0, r2}.
                        if (Session["dtSelectedNameKhataNoAll"] != null)
                            dt = (DataTable)Session["dtSelectedNameKhataNoAll"];

                        if (dt != null && newTable != null)
                            dt.Merge(newTable);
                        else
                            dt = newTable;

                        // The projection drops khatano and mut_no, but it keeps the columns that
                        // show_survey reads.
                        Session["dtSelectedNameKhataNoAll"] = dt.DefaultView.ToTable(true, "khatedar_fullname", "khatedar_fname", "khatedar_mname", "khatedar_lname", "khatedar_topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "khata_no", "tenant_name");
                    }
                }
                DataTable dtku = (DataTable)Session["dtSelectedNameKhataNoAll"];
                DataTable dt_all = new DataTable();
                dt_all = show_survey(dtku);
                gdvSelectedSurvey.DataSource = dt_all;
                gdvSelectedSurvey.DataBind();
                // Session["dtSurveyKhata"] acts as the "surveys chosen" marker that
                // btnSurvey_Click requires. Session["pins"] holds the checked rows that
                // btnSurvey_Click inserts into the temp survey table.
                Session["dtSurveyKhata"] = dt_all;
                Session["pins"] = newTable.DefaultView.ToTable(true, "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "khatano", "mut_no", "tenant_name");
                PanelSelectedSurvey.Visible = true;
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick();", true);
            // The survey save button is enabled even when nothing was checked. btnSurvey_Click
            // then checks Session["dtSurveyKhata"] itself.
            btnSurvey.Enabled = true;
        }

        /// <summary>
        /// Resets the visible applicant and loan inputs and the available grid. The English-name
        /// fields, the selected-survey grid and all Session state stay as they are.
        /// </summary>
        protected void clearButton_Click(object sender, EventArgs e)

        {
            txtApplicantFName.Text = null;
            txtApplicantMName.Text = null;
            txtApplicantLName.Text = null;
            txtApplicantTName.Text = null;
            txtApplicantEmail_ID.Text = null;
            txtMobileNo.Text = null;
            txtLoanDate.Text = null;
            txtBankName.Text = null;
            txtLoanAmount.Text = null;
            txtJavakNo.Text = null;
            txtLoanDeal.Text = null;
            iagree.Checked = false;
            fileUpload.Enabled = true;
            gdvAvailableSurvey.DataSource = null;
            gdvAvailableSurvey.DataBind();
            lblAvailableSurvey.Visible = false;
            lblAvailableSurvey.Visible = false;
            txtKhatedarName.Text = null;


        }
        /// <summary>
        /// Handles three commands on the file grid, each addressing a row of Session["dtFiles"] by
        /// the index in CommandArgument. "Select" streams the PDF bytes inline. "Delete" removes
        /// the file from disk and reloads. "Upload" replaces the file with a newly posted PDF.
        /// </summary>
        protected void gdvFiles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                
                int index = Convert.ToInt32(e.CommandArgument);
                DataTable dtFiles = (DataTable)Session["dtFiles"];
                file = (byte[])dtFiles.Rows[index]["file"];
                string strContentType = "application/pdf";
                // The buffered response is cleared, the PDF bytes are written, and Response.End
                // stops the page, so no page markup follows the file.
                Response.Buffer = true;
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.ContentType = strContentType;
                Response.AddHeader("content-disposition", "inline; filename=Application_" + Convert.ToString(dtFiles.Rows[index]["filename"]) + ".pdf");
                Response.BinaryWrite(file);
                Response.Flush();
                Response.End();
            }
            if (e.CommandName == "Delete")
            {
                int index = Convert.ToInt32(e.CommandArgument);
                string delfilepath = string.Empty;
                DataTable dtFiles = (DataTable)Session["dtFiles"];
                filepath = Convert.ToString(dtFiles.Rows[index]["filepath"]);
                // The file is deleted from disk only. The next load's searchFiles no longer finds
                // it, and bindDocList offers its type again.
                System.IO.File.Delete(filepath);
                Session["tab4"] = 4;
                // The redirect reloads the page with a GET, so Page_Load rebuilds the file list
                // and dropdown from disk.
                Response.Redirect(Request.Url.AbsoluteUri);
                if (delfilepath == string.Empty)
                    delfilepath = filepath;
                else
                    delfilepath = delfilepath + '#' + filepath;
                Session["delfullpath"] = delfilepath;
            }
            if (e.CommandName == "Upload")
            {
                //Cast e.CommandSource as a Button Control
                Button sourceButton = e.CommandSource as Button;
                //Write to the Response the Type that sourceButton.Parent.Parent is
                Response.Write(sourceButton.Parent.Parent.GetType().ToString());
                // A replacement is saved only when Session["form"] is 1, a file is posted in that
                // row's upload control, and the application folder already exists.
                int index = Convert.ToInt32(e.CommandArgument);
                DataTable dtFiles = (DataTable)Session["dtFiles"];
                filepath = Convert.ToString(dtFiles.Rows[index]["filepath"]);
                if (Convert.ToInt32(Session["form"]) == 1)
                {
                    FileUpload fileEdit = gdvFiles.Rows[index].FindControl("gdvFileUpload") as FileUpload;
                    applicationid = Convert.ToInt64(Session["app_id"]);//To fetch application ID from sessipn variables
                    if (fileEdit.HasFile)
                    {
                        string mutname = Convert.ToString(Session["mutname"]);
                        var save_path = drive+"\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + mutname + "";

                        if (System.IO.Directory.Exists(save_path))
                        {
                            string filename = Path.GetFileName(fileEdit.PostedFile.FileName);
                            string fileNameTxt = Path.GetFileNameWithoutExtension(filename);
                            string fileExtension = Path.GetExtension(filename).ToLower();
                            if ((fileExtension == ".pdf"))
                            {
                                // The old file is deleted before the new one is saved. If the save
                                // throws, the document is gone from disk.
                                System.IO.File.Delete(filepath);
                                // The replacement is named <id>#<name>#<label>#<name>.pdf. With id
                                // 123, new file "new.pdf" and label "Doc", that gives
                                // "123#new#Doc#new.pdf". The label stays at part [2], so
                                // searchFiles and bindDocList still recognise the document.
                                fileEdit.SaveAs(save_path + "\\" + applicationid + "#" + fileNameTxt + "#" + Convert.ToString(dtFiles.Rows[index]["filename"]) + "#" + fileNameTxt + fileExtension);
                            }
                            else
                            {
                                string popupScript15 = "Only .pdf files are allowed";
                                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + popupScript15 + "');", true);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Cells 2 and 4 are hidden on every row, including the header, so the columns stay
        /// aligned.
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
        /// Edit-mode upload of one document for the type picked in the dropdown, named
        /// &lt;id&gt;#&lt;doc_id&gt;#&lt;doc name&gt;#&lt;name&gt;.pdf. The file list and dropdown
        /// are then rebuilt from disk. Outside edit mode, only the step script is registered.
        /// </summary>
        protected void btnUploadEdit_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
                string mutname = Convert.ToString(Session["mutname"]);
                var save_path = drive+"\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + Convert.ToInt64(Session["app_id"]) + "_" + mutname + "";
                if (!System.IO.Directory.Exists(save_path))
                {
                    System.IO.Directory.CreateDirectory(save_path);
                }
                if (reUploadFile.HasFile)
                {
                    if (System.IO.Directory.Exists(save_path))
                    {
                        string filename = Path.GetFileName(reUploadFile.PostedFile.FileName);
                        string fileNameTxt = Path.GetFileNameWithoutExtension(filename);
                        string fileExtension = Path.GetExtension(filename).ToLower();
                        if ((fileExtension == ".pdf"))
                        {
                            // The placeholder's value is its text, which Convert.ToInt32 cannot
                            // parse, so a real document type must be selected before uploading.
                            int DocId = Convert.ToInt32(ddlDocSelect.SelectedValue);
                            // The SelectedItem text, the Marathi document name, becomes part [2],
                            // the same text that bindDocList compares with doc_name_mr.
                            reUploadFile.SaveAs(save_path + "\\" + Convert.ToInt64(Session["app_id"]) + "#" + DocId + "#" + ddlDocSelect.SelectedItem + "#" + fileNameTxt + fileExtension);
                        }
                        else
                        {
                            string popupScript15 = "Only .pdf files are allowed";
                            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + popupScript15 + "');", true);
                        }
                    }
                }
                // A fresh disk scan picks up the new file and refreshes Session["dtFiles"] before
                // bindDocList reads it.
                dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];
                gdvFiles.DataSource = dtFiles;
                gdvFiles.DataBind();
                bindDocList(Convert.ToInt32(Session["mut"]));
                if (Convert.ToString(Session["dashboardtype"]) == "RS")
                {
                    PanelEditDocs.Visible = true;
                    gdvFiles.Visible = true;
                }
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick2();", true);
        }
        /// <summary>
        /// Saves the applicant step to the draft table. Outside edit mode, an id is requested from
        /// cls.funReturnApplnId and kept in Session["applicationid"], which the later steps read.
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
            using (var conn = new NpgsqlConnection(cs))
            {
                conn.Open();
                using (dbTransaction = conn.BeginTransaction())
                {
                    using (dbCommand = conn.CreateCommand())
                    {
                        dbCommand.Transaction = dbTransaction;
                        dbCommand.CommandType = CommandType.Text;
                        try
                        {
                            dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft",
                            "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path",
                                "application_id='" + applicationid + "'", "");

                            // The first save inserts the draft application row and an empty temp
                            // header row with the location codes. Dates are written month-first as
                            // MM/dd/yyyy.
                            if (dsApplicant.Tables[0].Rows.Count == 0)
                            {
                                insert = cls.funInsertValue("pdedb_lr", "mhror_pde.pde_application_draft",
                                "username, application_id,applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob," +
                                "applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en", "'" + SqlText(Session["username"]) + "','" + applicationid + "','" + SqlText(txtApplicantFName.Text) + "','" + SqlText(txtApplicantMName.Text) + "','" + SqlText(txtApplicantLName.Text) + "','" + SqlText(txtApplicantTName.Text) + "','" + SqlText(txtMobileNo.Text) + "','" + SqlText(txtApplicantEmail_ID.Text) + "', '" +DateTime.Now.ToString("MM/dd/yyyy") + "','" + Convert.ToInt32(Session["muttype"].ToString()) + "','" + SqlText(Session["mutname"]) + "','" + Convert.ToInt32(Session["d_code"]).ToString() + "','" + SqlText(Session["d_name"]) + "','" + Convert.ToInt32(Session["t_code"]).ToString() + "','" + SqlText(Session["t_name"]) + "','" + Convert.ToInt64(Session["v_code"]).ToString() + "','" + SqlText(Session["v_name"]) + "','" + SqlText(txtApplicantFName_en.Text) + "','" + SqlText(txtApplicantMName_en.Text) + "','" + SqlText(txtApplicantLName_en.Text) + "','" + SqlText(txtApplicantTName_en.Text) + "'");

                                insert = cls.funInsertValue("pdedb_lr", "mhror_pde.pde_bojakamikarane_temp",
                                "application_id,application_date,mut_type,district_code,taluka_code,ccode", "'" + applicationid + "', '" + DateTime.Now.ToString("MM/dd/yyyy") + "','" + Convert.ToInt32(Session["muttype"].ToString()) + "','" + Convert.ToInt32(Session["d_code"]).ToString() + "','" + Convert.ToInt32(Session["t_code"]).ToString() + "','" + Convert.ToInt64(Session["v_code"]).ToString() + "'");
                            }
                            else
                            {

                                // Later saves only update the applicant's contact and name fields
                                // and the date. Location and mutation type keep their first-saved
                                // values.
                                foreach (DataRow dr in dsApplicant.Tables[0].Select("application_id = '" + applicationid + "'"))
                                {
                                    update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_application_draft",
                                        "application_date='" + DateTime.Now.ToString("MM/dd/yyyy") + "',applicant_mob='" + SqlText(txtMobileNo.Text) + "',applicant_fname='" + SqlText(txtApplicantFName.Text) + "',applicant_mname='" + SqlText(txtApplicantMName.Text) + "',applicant_lname='" + SqlText(txtApplicantLName.Text) + "',applicant_topanname='" + SqlText(txtApplicantTName.Text) + "',applicant_email='" + SqlText(txtApplicantEmail_ID.Text) + "',applicant_fname_en='" + SqlText(txtApplicantFName_en.Text) + "',applicant_mname_en='" + SqlText(txtApplicantMName_en.Text) + "',applicant_lname_en='" + SqlText(txtApplicantLName_en.Text) + "',applicant_topanname_en='" + SqlText(txtApplicantTName_en.Text) + "'",
                                        "application_id='" + applicationid + "'"
                                        );
                                }
                            }
                            string s = "आपला अर्ज मसुदा म्हणून जतन केला आहे./Application Saved As Draft.अर्ज क्रमांक/Application Id is " + applicationid + "";
                            // setApplnID passes the id to the browser script along with the
                            // confirmation message.
                            ScriptManager.RegisterStartupScript(this, this.GetType(),
                       "NextStep", "ShowSuccessMesage('" + s + "');setApplnID(" + applicationid + ");btnNextClick();", true);
                        }
                        catch (Exception ex)
                        {
                            dbTransaction.Rollback();
                            // Double and single quotes in the error text become spaces, so the
                            // message can sit inside the single-quoted JavaScript string. For
                            // example, "can't" becomes "can t".
                            string strStatus = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                            ScriptManager.RegisterClientScriptBlock(sender as Control, this.GetType(), "alert", "ShowErrorMesage('" + strStatus + "');", true);
                        }
                    }
                }

            }

        }
        /// <summary>
        /// Copies the bank name, amount and javak number from Session["dtall"] into the loan
        /// fields. When several rows exist, the last one wins.
        /// </summary>
        public void getbank()
        {
            if (Convert.ToString(Session["dtall"]) != null)
            {
                DataTable dtall = (DataTable)Session["dtall"];
                foreach (DataRow dr in dtall.Rows)
                {
                    txtBankName.Text = Convert.ToString(dr["bank_name"]);
                    txtLoanAmount.Text = Convert.ToString(dr["amount"]);
                    txtJavakNo.Text = Convert.ToString(dr["javak_no"]);

                }
            }
        }
        /// <summary>
        /// Saves the survey step to the temp tables. It requires Session["dtSurveyKhata"], set by
        /// btnAddKhataNo_Click or the "RS" reload. On an error it shows the message and stays on
        /// the survey tab.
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
            using (var conn = new NpgsqlConnection(cs))
            {
                if (Session["dtSurveyKhata"] != null)
                {
                   
                    conn.Open();
                   
                    using (dbTransaction = conn.BeginTransaction())
                    {
                        using (dbCommand = conn.CreateCommand())
                        {
                            dbCommand.Transaction = dbTransaction;
                            dbCommand.CommandType = CommandType.Text;
                            try
                            {
                                dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft",
                            "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path",
                                "application_id='" + applicationid + "'", "");
                                dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane_temp",
                                    "application_id,application_date,mut_type,district_code,taluka_code,ccode,loan_issue_date,bank_name,bank_address,loan_amount,javak_no,loan_deal_text,bank_email,file_path,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no",
                                    "application_id='" + applicationid + "'", "");
                                dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane_survey_temp",
                                    "pin,pin1,pin2,pin3,pin4,pin5,pin6,pin7,pin8,mut_type,application_id,mut_no,tenant_name,district_code,taluka_code,ccode",
                                    "application_id='" + applicationid + "'", "");
                                // The applicant fields are rewritten once for each temp header row
                                // of this id. Without a header row, created by btnBasics_Click,
                                // they are not touched.
                                foreach (DataRow dr in dsData.Tables[0].Select("application_id = '" + applicationid + "'"))
                                {
                                    update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_application_draft",
                                        "application_date='" + DateTime.Now.ToString("MM/dd/yyyy") + "',applicant_mob='" + SqlText(txtMobileNo.Text) + "',applicant_fname='" + SqlText(txtApplicantFName.Text) + "',applicant_mname='" + SqlText(txtApplicantMName.Text) + "',applicant_lname='" + SqlText(txtApplicantLName.Text) + "',applicant_topanname='" + SqlText(txtApplicantTName.Text) + "',applicant_email='" + SqlText(txtApplicantEmail_ID.Text) + "',applicant_fname_en='" + SqlText(txtApplicantFName_en.Text) + "',applicant_mname_en='" + SqlText(txtApplicantMName_en.Text) + "',applicant_lname_en='" + SqlText(txtApplicantLName_en.Text) + "',applicant_topanname_en='" + SqlText(txtApplicantTName_en.Text) + "'",
                                        "application_id='" + applicationid + "'"
                                        );
                                }
                                // When survey rows already exist, each one is matched on its
                                // current pin values and set to those same values, so the stored
                                // set is kept and Session["pins"] is not used.
                                if (dsSurvey.Tables[0].Rows.Count > 0)
                                {
                                    DataTable dt = dsSurvey.Tables[0];
                                    foreach (DataRow row in dt.Rows)
                                    {
                                        update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_bojakamikarane_survey_temp",
                                                "pin='" + SqlText(row["pin"]) + "',pin1='" + SqlText(row["pin1"]) + "',pin2='" + SqlText(row["pin2"]) + "',pin3='" + SqlText(row["pin3"]) + "',pin4='" + SqlText(row["pin4"]) + "',pin5='" + SqlText(row["pin5"]) + "',pin6='" + SqlText(row["pin6"]) + "',pin7='" + SqlText(row["pin7"]) + "',pin8='" + SqlText(row["pin8"]) + "'",
                                                "application_id='" + applicationid + "' and pin='" + SqlText(row["pin"]) + "' and pin1='" + SqlText(row["pin1"]) + "' and pin2='" + SqlText(row["pin2"]) + "' and pin3='" + SqlText(row["pin3"]) + "' and pin4='" + SqlText(row["pin4"]) + "' and pin5='" + SqlText(row["pin5"]) + "' and pin6='" + SqlText(row["pin6"]) + "' and pin7='" + SqlText(row["pin7"]) + "' and pin8='" + SqlText(row["pin8"]) + "'"
                                                );
                                    }
                                }
                                else
                                {
                                    // The first save inserts each row of Session["pins"]. Mutation
                                    // type and location codes come from the draft row, so
                                    // btnBasics_Click must have run; an empty draft throws and is
                                    // caught below.
                                    DataTable dtname = (DataTable)Session["pins"];
                                    foreach (DataRow rowname in dtname.Rows)
                                    {
                                        string cols = "";
                                        string vals = "";

                                        cols = "pin,pin1,pin2,pin3,pin4,pin5,pin6,pin7,pin8,mut_type,application_id,mut_no,tenant_name,district_code,taluka_code,ccode";
                                        vals = "'" + SqlText(rowname["pin"]) + "','" + SqlText(rowname["pin1"]) + "','" + SqlText(rowname["pin2"]) + "','" + SqlText(rowname["pin3"]) + "','" + SqlText(rowname["pin4"]) + "','" + SqlText(rowname["pin5"]) + "','" + SqlText(rowname["pin6"]) + "','" + SqlText(rowname["pin7"]) + "','" + SqlText(rowname["pin8"]) + "','" + dsApplicant.Tables[0].Rows[0]["mut_type"] + "','" + applicationid + "','" + SqlText(rowname["mut_no"]) + "','" + SqlText(rowname["tenant_name"]) + "','" + dsApplicant.Tables[0].Rows[0]["district_code"] + "','" + dsApplicant.Tables[0].Rows[0]["taluka_code"] + "','" + dsApplicant.Tables[0].Rows[0]["ccode"] + "'";
                                        cls.funInsertValue("pdedb_lr", "mhror_pde.pde_bojakamikarane_survey_temp", cols, vals);
                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                dbTransaction.Rollback();
                                string strStatus = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "ShowErrorMesage('" + strStatus + "');setTab1('tab2','tab1');", true);
                                // Returning after the rollback skips btnNextClick1, so the browser
                                // is not moved past the survey step.
                                return;
                            }
                        }
                    }
                }
                else
                {
                    string strStatus = "कृपया बोजा कमी करावयाचा फेरफार आणि सर्वे समाविष्ट करा.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(),
                    "NextStep", "ShowSuccessMesage('" + strStatus + "');setTab1('tab2','tab1');", true);

                    return;
                }
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);

        }
        /// <summary>
        /// Saves the loan step, and also saves the survey rows if btnSurvey_Click has not. The loan
        /// date must be typed as dd/MM/yyyy. ParseExact rewrites it month-first, and any other
        /// format throws, which rolls back and shows the error.
        /// </summary>
        protected void btnBank_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            using (var conn = new NpgsqlConnection(cs))
            {
                conn.Open();
                using (dbTransaction = conn.BeginTransaction())
                {
                    using (dbCommand = conn.CreateCommand())
                    {
                        dbCommand.Transaction = dbTransaction;
                        dbCommand.CommandType = CommandType.Text;
                        try
                        {
                            if (Convert.ToString(Session["dashboardtype"]) == "RS")
                            {
                                PanelEditDocs.Visible = true;
                                gdvFiles.Visible = true;
                            }
                            dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft",
                            "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path",
                                "application_id='" + applicationid + "'", "");
                            dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane_temp",
                                    "application_id,application_date,mut_type,district_code,taluka_code,ccode,loan_issue_date,bank_name,bank_address,loan_amount,javak_no,loan_deal_text,bank_email,file_path,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no",
                                    "application_id='" + applicationid + "'", "");
                            dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane_survey_temp",
                                "pin,pin1,pin2,pin3,pin4,pin5,pin6,pin7,pin8,mut_type,application_id,mut_no,tenant_name,district_code,taluka_code,ccode",
                                "application_id='" + applicationid + "'", "");
                            foreach (DataRow dr in dsData.Tables[0].Select("application_id = '" + applicationid + "'"))
                            {
                                update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_application_draft",
                                    "application_date='" + DateTime.Now.ToString("MM/dd/yyyy") + "',applicant_mob='" + SqlText(txtMobileNo.Text) + "',applicant_fname='" + SqlText(txtApplicantFName.Text) + "',applicant_mname='" + SqlText(txtApplicantMName.Text) + "',applicant_lname='" + SqlText(txtApplicantLName.Text) + "',applicant_topanname='" + SqlText(txtApplicantTName.Text) + "',applicant_email='" + SqlText(txtApplicantEmail_ID.Text) + "',applicant_fname_en='" + SqlText(txtApplicantFName_en.Text) + "',applicant_mname_en='" + SqlText(txtApplicantMName_en.Text) + "',applicant_lname_en='" + SqlText(txtApplicantLName_en.Text) + "',applicant_topanname_en='" + SqlText(txtApplicantTName_en.Text) + "'",
                                    "application_id='" + applicationid + "'"
                                    );
                            }
                            if (dsSurvey.Tables[0].Rows.Count > 0)
                            {
                                DataTable dt = dsSurvey.Tables[0];
                                foreach (DataRow row in dt.Rows)
                                {
                                    update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_bojakamikarane_survey_temp",
                                            "pin='" + SqlText(row["pin"]) + "',pin1='" + SqlText(row["pin1"]) + "',pin2='" + SqlText(row["pin2"]) + "',pin3='" + SqlText(row["pin3"]) + "',pin4='" + SqlText(row["pin4"]) + "',pin5='" + SqlText(row["pin5"]) + "',pin6='" + SqlText(row["pin6"]) + "',pin7='" + SqlText(row["pin7"]) + "',pin8='" + SqlText(row["pin8"]) + "'",
                                            "application_id='" + applicationid + "' and pin='" + SqlText(row["pin"]) + "' and pin1='" + SqlText(row["pin1"]) + "' and pin2='" + SqlText(row["pin2"]) + "' and pin3='" + SqlText(row["pin3"]) + "' and pin4='" + SqlText(row["pin4"]) + "' and pin5='" + SqlText(row["pin5"]) + "' and pin6='" + SqlText(row["pin6"]) + "' and pin7='" + SqlText(row["pin7"]) + "' and pin8='" + SqlText(row["pin8"]) + "'"
                                            );
                                }
                                // The khatedar name parts and khata number come from Session, as
                                // left by getkhatedar: the last row of the most recent search or
                                // reload.
                                update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_bojakamikarane_temp",
                                "loan_issue_date='" + DateTime.ParseExact(txtLoanDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "',loan_deal_text='" + SqlText(txtLoanDeal.Text) + "',bank_name='" + SqlText(txtBankName.Text) + "',loan_amount='" + SqlText(txtLoanAmount.Text) + "',javak_no='" + SqlText(txtJavakNo.Text) + "',khatedar_fname='" + SqlText(Session["khatedar_fname"]) + "',khatedar_mname='" + SqlText(Session["khatedar_mname"]) + "',khatedar_lname='" + SqlText(Session["khatedar_lname"]) + "',khatedar_tname='" + SqlText(Session["khatedar_tname"]) + "',khata_no='" + SqlText(Session["khata_no"]) + "'",
                                "application_id='" + applicationid + "'"
                                );
                            }
                            else
                            {
                                // Unlike btnSurvey_Click, this branch inserts every row of
                                // Session["dsnamepin"]: the whole search result, not only the
                                // checked rows.
                                DataTable dtname = (DataTable)Session["dsnamepin"];
                                foreach (DataRow rowname in dtname.Rows)
                                {
                                    string cols = "";
                                    string vals = "";

                                    cols = "pin,pin1,pin2,pin3,pin4,pin5,pin6,pin7,pin8,mut_type,application_id,mut_no,tenant_name,district_code,taluka_code,ccode";
                                    vals = "'" + SqlText(rowname["pin"]) + "','" + SqlText(rowname["pin1"]) + "','" + SqlText(rowname["pin2"]) + "','" + SqlText(rowname["pin3"]) + "','" + SqlText(rowname["pin4"]) + "','" + SqlText(rowname["pin5"]) + "','" + SqlText(rowname["pin6"]) + "','" + SqlText(rowname["pin7"]) + "','" + SqlText(rowname["pin8"]) + "','" + dsApplicant.Tables[0].Rows[0]["mut_type"] + "','" + applicationid + "','" + SqlText(rowname["mut_no"]) + "','" + SqlText(rowname["tenant_name"]) + "','" + dsApplicant.Tables[0].Rows[0]["district_code"] + "','" + dsApplicant.Tables[0].Rows[0]["taluka_code"] + "','" + dsApplicant.Tables[0].Rows[0]["ccode"] + "'";
                                    cls.funInsertValue("pdedb_lr", "mhror_pde.pde_bojakamikarane_survey_temp", cols, vals);
                                }

                                update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_bojakamikarane_temp",
                                "loan_issue_date='" + DateTime.ParseExact(txtLoanDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "',loan_deal_text='" + SqlText(txtLoanDeal.Text) + "',bank_name='" + SqlText(txtBankName.Text) + "',loan_amount='" + SqlText(txtLoanAmount.Text) + "',javak_no='" + SqlText(txtJavakNo.Text) + "',khatedar_fname='" + SqlText(Session["khatedar_fname"]) + "',khatedar_mname='" + SqlText(Session["khatedar_mname"]) + "',khatedar_lname='" + SqlText(Session["khatedar_lname"]) + "',khatedar_tname='" + SqlText(Session["khatedar_tname"]) + "',khata_no='" + SqlText(Session["khata_no"]) + "'",
                                "application_id='" + applicationid + "'"
                                );
                            }
                        }
                        catch (Exception ex)
                        {
                            dbTransaction.Rollback();
                            string strStatus = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "ShowErrorMesage('" + strStatus + "');setTab1('tab2','tab1');", true);
                            return;
                        }

                    }
                }
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick2();", true);
        }
        
        /// <summary>
        /// Accepting the declaration opens the document panel for the current mode and the OTP
        /// verification panel. The OTP box and its label stay hidden until a code is sent.
        /// </summary>
        protected void iagree_CheckedChanged(object sender, EventArgs e)
        {
            if (Convert.ToString(Session["dashboardtype"]) == "RS")
            {
                PanelEditDocs.Visible = true;
                gdvFiles.Visible = true;
            }
            else
            {
                PanelUploadDocs.Visible = true;
            }
            PanelVerify.Visible = true;
            lnkGetOTP.Visible = true;
            LblOtp.Visible = false;
            varifyotp.Visible = false;

            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "ClientScript", "btnNextClick2();", true);
        }
        /// <summary>
        /// Accepts a server certificate only when there are no SSL policy errors. It is installed
        /// on ServicePointManager, which applies to every outgoing request in the application
        /// domain.
        /// </summary>
        private bool CertificateValidationCallBack(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        protected void lnkGetOTP_Click(object sender, EventArgs e)
        {
            int OTP;
            byte[] randomBytes = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(randomBytes);
            }
            // Four random bytes form a uint. The modulo 900000 gives 0 to 899999, and adding
            // 100000 gives a six-digit code from 100000 to 999999. For example, 1234567 % 900000 =
            // 334567, so the OTP is 434567.
            OTP = 100000 + (int)(BitConverter.ToUInt32(randomBytes, 0) % (1000000 - 100000));
            string template = "OTP_TEMPLATE_ID";
            string message = "OTP for this transaction is  " + OTP;

            // The certificate callback and Expect100Continue are set right before the SMS call, so
            // the service request uses them.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CertificateValidationCallBack);
            ServicePointManager.Expect100Continue = false;
            smsNew.sendSMSotp_TemplateID(txtMobileNo.Text, message + " RALVATRO", "E", template);
            sent = true;
            // The code is stored as an int; btnFinalSubmit_Click compares its string form with the
            // typed text.
            Session["OTP"] = OTP;
            if (sent)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Popup", "ShowSuccessMesage('SMS sent Succussfylly to " + txtMobileNo.Text + "');", true);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ClientScript", "btnNextClick2();", true);
            }

            // Once a code is sent, the OTP entry box and the preview button appear, and the link
            // is relabelled for sending again.
            btnpreview.Visible = true;
            LblOtp.Visible = true;
            varifyotp.Visible = true;
            lnkGetOTP.Text = "पुन्हा ओ.टी.पी. पाठवा";
            if (Convert.ToString(Session["dashboardtype"]) == "RS")
            {
                PanelEditDocs.Visible = true;
                gdvFiles.Visible = true;
            }
            else
            {
                PanelUploadDocs.Visible = true;
            }
        }
        /// <summary>
        /// Opens the report page for this application in a new window and enables final submit. The
        /// id comes from Session["form"] here, rather than Session["k"] as in the other handlers.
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
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "ClientScript", "btnNextClick2();", true);
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "newWindow", string.Format("window.open('rpt_boja_kami_karne_rdlc.aspx?id=" + applicationid + "')"), true);
            btnFinalSubmit.Enabled = true;
            btnFinalSubmit.Visible = true;
            Session["Preview"] = "True";
        }
        /// <summary>
        /// Requires a sent OTP, typed exactly as stored, and the declaration checked. With OTP
        /// 434567, "434567" passes, while " 434567" fails because the text is not trimmed. In one
        /// transaction, the draft and temp rows become permanent rows, the drafts are deleted, and
        /// a confirmation SMS is sent.
        /// </summary>
        protected void btnFinalSubmit_Click(object sender, EventArgs e)
        {
            bool IAgree = iagree.Checked;
            if (Session["OTP"] != null && varifyotp.Text == Convert.ToString(Session["OTP"]) && IAgree != false)
            {
                string csc = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                using (var conn = new NpgsqlConnection(csc))
                {
                    conn.Open();
                    using (DbTransaction transaction = conn.BeginTransaction())
                    {
                        using (DbCommand command = conn.CreateCommand())
                        {
                            command.Transaction = transaction;
                            command.CommandType = CommandType.Text;
                            DbCommand cmd = command;
                            try
                            {
                                #region Insert applicationid in application table and save doc
                                // A "False" hidden field stops the submit, and the button is
                                // disabled until the page is reloaded.
                                if (hfbtnsave.Value == "False")
                                {
                                    string strStatus = "सदर अर्ज साठवा झाला नाही. आपण अर्जामध्ये दुरुस्ती करू शकता. ";
                                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Popup", "ShowErrorMesage('" + strStatus + "');", true);
                                    btnFinalSubmit.Enabled = false;
                                }
                                else
                                {
                                    if (Convert.ToInt32(Session["k"]) == 1)
                                    {
                                        applicationid = Convert.ToInt64(Session["app_id"]);
                                    }
                                    else
                                    {
                                        applicationid = Convert.ToInt64(Session["applicationid"]);
                                    }
                                    dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft",
                                    "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path",
                                        "application_id='" + applicationid + "'", "");
                                    dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane_temp",
                                    "application_id,application_date,mut_type,district_code,taluka_code,ccode,loan_issue_date,bank_name,bank_address,loan_amount,javak_no,loan_deal_text,bank_email,file_path,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no",
                                        "application_id='" + applicationid + "'", "");
                                    dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_bojakamikarane_survey_temp",
                                        "pin,pin1,pin2,pin3,pin4,pin5,pin6,pin7,pin8,mut_type,application_id,mut_no,tenant_name,district_code,taluka_code,ccode",
                                        "application_id='" + applicationid + "'", "");
                                    // For "RS" resubmission, the existing permanent rows are
                                    // deleted first, survey rows before the header and
                                    // application, so the inserts below replace them rather than
                                    // duplicate them.
                                    if (Convert.ToString(Session["dashboardtype"]) == "RS")
                                    {
                                        // These calls receive cmd, the command bound to this
                                        // transaction, so they commit or roll back together with
                                        // the inserts and deletes below.
                                        del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_bojakamikarane_survey", "application_id='" + applicationid + "'", ref cmd);
                                        del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_bojakamikarane", "application_id='" + applicationid + "'", ref cmd);
                                        del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application", "application_id='" + applicationid + "'", ref cmd);
                                    }
                                    // The application is written as received, with status code 1.
                                    // file_path is the upload folder from Session["path"], which
                                    // is only set when an upload happened in this session.
                                    insert = cls.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application",
                                    "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path,applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en", "'" + SqlText(Session["username"]) + "','" + applicationid + "','" + SqlText(txtApplicantFName.Text) + "','" + SqlText(txtApplicantMName.Text) + "','" + SqlText(txtApplicantLName.Text) + "','" + SqlText(txtApplicantTName.Text) + "','" + SqlText(txtMobileNo.Text) + "','" + SqlText(txtApplicantEmail_ID.Text) + "', '" + DateTime.Now.ToString("MM/dd/yyyy") + "','" + dsApplicant.Tables[0].Rows[0]["mut_type"] + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["mut_name"]) + "','" + dsApplicant.Tables[0].Rows[0]["district_code"] + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["district_name"]) + "','" + dsApplicant.Tables[0].Rows[0]["taluka_code"] + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["taluka_name"]) + "','" + dsApplicant.Tables[0].Rows[0]["ccode"] + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["village_name"]) + "',1,'Received','" + SqlText(Session["path"]) + "','" + SqlText(txtApplicantFName_en.Text) + "','" + SqlText(txtApplicantMName_en.Text) + "','" + SqlText(txtApplicantLName_en.Text) + "','" + SqlText(txtApplicantTName_en.Text) + "'", ref cmd);


                                    // mut_type comes from Session["muttype"], and the loan date is
                                    // parsed again from the textbox. Bank, amount, javak and
                                    // khatedar values come from the first temp header row, which
                                    // must exist.
                                    insert = cls.funInserSingleValue("pdedb_lr", "mhror_pde.pde_bojakamikarane",
                        "application_id,application_date,mut_type,district_code,taluka_code,ccode,loan_issue_date,bank_name,loan_amount,javak_no,loan_deal_text,file_path,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no"
                        , "'" + applicationid + "', '" + DateTime.Now.ToString("MM/dd/yyyy") + "','" + Convert.ToInt32(Session["muttype"].ToString()) + "','" + dsApplicant.Tables[0].Rows[0]["district_code"] + "','" + dsApplicant.Tables[0].Rows[0]["taluka_code"] + "','" + dsApplicant.Tables[0].Rows[0]["ccode"] + "', '" + DateTime.ParseExact(txtLoanDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "','" + SqlText(dsData.Tables[0].Rows[0]["bank_name"]) + "','" + SqlText(dsData.Tables[0].Rows[0]["loan_amount"]) + "','" + SqlText(dsData.Tables[0].Rows[0]["javak_no"]) + "','" + SqlText(txtLoanDeal.Text) + "','" + SqlText(Session["path"]) + "','" + SqlText(dsData.Tables[0].Rows[0]["khatedar_fname"]) + "','" + SqlText(dsData.Tables[0].Rows[0]["khatedar_mname"]) + "','" + SqlText(dsData.Tables[0].Rows[0]["khatedar_lname"]) + "','" + SqlText(dsData.Tables[0].Rows[0]["khatedar_tname"]) + "','" + SqlText(dsData.Tables[0].Rows[0]["khata_no"]) + "'", ref cmd);

                                    // Each temp survey row is copied with the draft's mutation
                                    // type and location codes.
                                    for (int i = 0; i < dsSurvey.Tables[0].Rows.Count; i++)
                                    {
                                        string cols = "";
                                        string vals = "";
                                        cols = "pin,pin1,pin2,pin3,pin4,pin5,pin6,pin7,pin8,mut_type,application_id,mut_no,tenant_name,district_code,taluka_code,ccode";
                                        vals = "'" + SqlText(dsSurvey.Tables[0].Rows[i]["pin"]) + "','" + SqlText(dsSurvey.Tables[0].Rows[i]["pin1"]) + "','" + SqlText(dsSurvey.Tables[0].Rows[i]["pin2"]) + "','" + SqlText(dsSurvey.Tables[0].Rows[i]["pin3"]) + "','" + SqlText(dsSurvey.Tables[0].Rows[i]["pin4"]) + "','" + SqlText(dsSurvey.Tables[0].Rows[i]["pin5"]) + "','" + SqlText(dsSurvey.Tables[0].Rows[i]["pin6"]) + "','" + SqlText(dsSurvey.Tables[0].Rows[i]["pin7"]) + "','" + SqlText(dsSurvey.Tables[0].Rows[i]["pin8"]) + "','" + dsApplicant.Tables[0].Rows[0]["mut_type"] + "','" + applicationid + "','" + SqlText(dsSurvey.Tables[0].Rows[i]["mut_no"]) + "','" + SqlText(dsSurvey.Tables[0].Rows[i]["tenant_name"]) + "','" + dsApplicant.Tables[0].Rows[0]["district_code"] + "','" + dsApplicant.Tables[0].Rows[0]["taluka_code"] + "','" + dsApplicant.Tables[0].Rows[0]["ccode"] + "'";
                                        cls.funInserSingleValue("pdedb_lr", "mhror_pde.pde_bojakamikarane_survey", cols, vals, ref cmd);
                                    }

                                    Session["applicationid"] = applicationid;
                                    Session["Preview"] = "false";

                                    btnFinalSubmit.Enabled = false;
                                    btnpreview.Enabled = false;
                                    // The temp and draft rows are deleted, children before the
                                    // draft application, in the same transaction as the inserts.
                                    del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_bojakamikarane_survey_temp", "application_id='" + applicationid + "'", ref cmd);
                                    del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_bojakamikarane_temp", "application_id='" + applicationid + "'", ref cmd);
                                    del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_draft", "application_id='" + applicationid + "'", ref cmd);
                                    string template = "SUBMIT_TEMPLATE_ID";
                                    string pdeMsg = "आपला अर्ज क्र. " + applicationid + " पुढील कार्यवाहीसाठी तलाठी यांचेकडे सादर केला.  e-हक्क. - RENVELOR";
                                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CertificateValidationCallBack);
                                    ServicePointManager.Expect100Continue = false;
                                    // The SMS goes out before Commit. If the call throws, the
                                    // catch rolls back the whole submission.
                                    smsNew.sendSMSotp_TemplateID(txtMobileNo.Text, pdeMsg, "M", template);
                                    transaction.Commit();
                                    // Clearing the OTP means the same code cannot approve a second
                                    // submit.
                                    Session["OTP"] = null;

                                    string strStatus = "Application Saved Successfully " + Convert.ToString(Session["mutname"]) + ". Your Application Id is " + applicationid;
                                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Popup", "ShowEntrySuccessMesage('" + strStatus + "');", true);
                                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "ClientScript", "btnNextClick2();", true);
                                }
                                #endregion
                            }
                            catch (Exception ex)
                            {
                                // Every insert and delete made through cmd is undone, and the
                                // error is shown with its quotes replaced by spaces.
                                transaction.Rollback();
                                string strStatus = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Popup", "ShowErrorMesage('" + strStatus + "');btnNextClick2();", true);
                            }
                        }
                    }
                }
            }
            else
            {
                // A wrong or missing OTP, or an unchecked declaration, leaves the data untouched
                // and keeps the user on the final step.
                string strStatus = "OTP चेक करा / कृपया सहमत आहे सिलेक्ट करा ";
                ScriptManager.RegisterStartupScript(this, this.GetType(),
                "Popup", "ShowErrorMesage('" + strStatus + "');", true);
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "ClientScript", "btnNextClick2();", true);
            }
        }
    }
}
