/*
 * Runs a multi-step ASP.NET Web Forms application for land records. The steps are applicant
 * details, a khatedar with chosen khata and survey numbers plus an order (adesh) number and date,
 * a list of buyers, PDF uploads, and a final submit confirmed by OTP. In-progress data is kept in
 * pde_application_draft and the _temp PostgreSQL tables through clsCommonFunction helpers.
 * Selections and ids are carried between postbacks in Session, because page fields are rebuilt on
 * every request. Final submit copies the draft and temp rows into the permanent tables on one
 * transaction-bound command, then deletes the staged rows. Most handlers end by registering a
 * btnNextClick script so the browser reopens the tab the user was on.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.SqlClient;
using Npgsql;
using NpgsqlTypes;
using PdeClassLibrary;
using System.Drawing;
using System.IO;
using smssupport;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace CalroMex
{
    public class Frm_Viswasthachi_nave_badlne : System.Web.UI.Page
    {

        /// <summary>
        /// Helper used for every read and write on this page. It is called with the database key
        /// "pdedb_lr", a table name, a column list, WHERE text and ORDER text. The *trn variants
        /// also take the shared dbCommand by ref.
        /// </summary>
        clsCommonFunction cls = new clsCommonFunction();
        /// <summary>
        /// SOAP client that sends both the OTP message and the submission message through
        /// sendSMSotp_TemplateID.
        /// </summary>
        private SmsServiceNew.ServiceSoapClient smsNew = new SmsServiceNew.ServiceSoapClient();
        /// <summary>
        /// Uploaded PDFs as rows of bytes, document name and full path. searchFiles builds it, and
        /// it is cached in Session["dtFiles"] so later postbacks can index it by gdvFiles row
        /// number.
        /// </summary>
        DataTable dtFiles = new DataTable();
        /// <summary>
        /// Root folder from appSettings. Every upload folder sits under drive\PDE UPLOADS.
        /// </summary>
        String drive = ConfigurationManager.AppSettings["drive"];
        /// <summary>
        /// Documents required for the current mutation type. bindDocList removes the entries that
        /// already have an uploaded file.
        /// </summary>
        DataTable dt_doclist = new DataTable();
        DataTable dt_docbind = new DataTable();

        smssupport.smsclass objsms = new smssupport.smsclass();
        /// <summary>
        /// Connection string for the NpgsqlConnection opened in the save handlers to hold a
        /// transaction.
        /// </summary>
        string cs = System.Configuration.ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString;
        /// <summary>
        /// lnkGetOTP_Click sets this to true just before the SMS call and reads it right after to
        /// decide whether to show the sent message.
        /// </summary>
        private bool sent;
        /// <summary>
        /// These DataSets are page fields, so they start empty on each request. Every handler
        /// reloads what it needs; anything that must outlive a postback goes into Session instead.
        /// </summary>
        DataSet dsApplicant = new System.Data.DataSet();
        DataSet dsSurvey = new System.Data.DataSet();
        DataSet dsData = new System.Data.DataSet();
        DataSet dsbuyer = new System.Data.DataSet();
        DataTable dtBuyer = new DataTable();

        int index;
        /// <summary>
        /// Counter with several uses. btnAddKhataNo_Click counts checked khata rows with it,
        /// FilebtnClick counts saved files, and btnSaveByer_Click sets it to 1 when a duplicate
        /// buyer name is found.
        /// </summary>
        int f;
        /// <summary>
        /// Full paths found by searchFiles. Index i here matches row i of the table it builds.
        /// </summary>
        String[] _FileName;
        long applicationid;
        /// <summary>
        /// Incremented for each PDF saved in one request, so the two uploads in fileUpload_Click
        /// get distinct numbers 1 and 2 in their file names.
        /// </summary>
        int fileNo;
        Byte[] file;
        string filepath;
        int insert;
        int del;
        int update;
        /// <summary>
        /// Shared loop index used by Page_Load, btnAddKhataNo_Click, get_id, dt_update and
        /// btnSaveByer_Click. Its value after a loop is not used for anything else.
        /// </summary>
        int i;
        String col_name = "", col_value = "";

        /// <summary>
        /// Assigned in each save handler from the open connection. The *trn helper calls run on
        /// dbCommand, which is bound to this transaction, and the catch blocks roll it back.
        /// </summary>
        DbTransaction dbTransaction;
        DbCommand dbCommand;
        /// <summary>
        /// Buyer row currently acted on. get_id, dt_update and the buyer handlers share it, and it
        /// persists across postbacks only through Session["buyer_id"].
        /// </summary>
        int buyer_id;

        /// <summary>
        /// Server controls declared in the page markup and wired to the handlers below.
        /// </summary>
        protected HtmlForm form1;
        /// <summary>
        /// btnFinalSubmit_Click refuses to save when this field's value is "False".
        /// </summary>
        protected HiddenField hfbtnsave;
        protected ScriptManager ScriptManager1;
        protected LinkButton LinkHelp;
        /// <summary>
        /// Help popup. Page_Load shows it for a new application and hides it when an existing one
        /// is reopened.
        /// </summary>
        protected AjaxControlToolkit.ModalPopupExtender MPEhelp;
        protected Label lblDistrict;
        protected Label lblTaluka;
        protected Label lblVillage;
        protected Label Label10;
        protected TextBox txtApplicantFName;
        protected Label Label9;
        protected TextBox txtApplicantMName;
        protected TextBox txtApplicantLName;
        protected TextBox txtApplicantTName;
        protected TextBox txtApplicantFName_en;
        protected RequiredFieldValidator RequiredFieldValidator8;
        protected TextBox txtApplicantMName_en;
        protected TextBox txtApplicantLName_en;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txtApplicantTName_en;
        protected TextBox txtApplicantEmail_ID;
        protected RegularExpressionValidator RegularExpressionValidator3;
        protected Label Label8;
        protected TextBox txtMobileNo;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected TextBox txtApplicationDate;
        protected Button btnBasics;
        protected TextBox txtVisvastaKhatedarName;
        protected Button BtnSearchKhatedar;
        /// <summary>
        /// After a search, each item's text is the khatedar's display name and its value is the
        /// four name parts joined with '#'.
        /// </summary>
        protected DropDownList ddlKhatedar;
        protected Label lblKhatedarName;
        protected UpdatePanel UpdatePanel4;
        protected Label lblKhatedarNameSuevey;
        protected Panel PanelgdvKhatedaNo;
        /// <summary>
        /// One row per distinct khata number, each with a chkBoxSelect checkbox read by
        /// btnAddKhataNo_Click.
        /// </summary>
        protected GridView gdvKhataNo;
        protected Button btnAddKhataNo;
        protected Label lblSelectedSurvey;
        protected Panel PanelgdvSelectedKhataNo;
        protected GridView gdvSelectedKhataNo;
        /// <summary>
        /// rbYes prefills the buyer boxes with the khatedar's name. rbNo deletes the buyer whose
        /// name matches the khatedar.
        /// </summary>
        protected RadioButton rbYes;
        protected RadioButton rbNo;
        protected Label Label11;
        protected TextBox txtAadeshNo;
        protected Label Label12;
        protected TextBox txtAadeshDate;
        protected Button btnSurvey;
        protected Label Labe;
        protected TextBox txtBuyerFName;
        protected Label Label2;
        protected TextBox txtBuyerMName;
        protected TextBox txtBuyerLName;
        protected TextBox txtBuyerTName;
        protected TextBox txtBuyerFName_en;
        protected TextBox txtBuyerMName_en;
        protected TextBox txtBuyerLName_en;
        protected TextBox txtBuyerTName_en;
        protected Button AddBuyer;
        /// <summary>
        /// The button text doubles as a mode flag. chkEdit_CheckedChanged sets the edit label,
        /// newEntry sets the add label, and btnSaveByer_Click compares against the edit label.
        /// </summary>
        protected Button btnSaveByer;
        /// <summary>
        /// Its text is also a mode flag. btnReset_Click and get_id act on the checked grid row only
        /// while it shows the label that chkEdit_CheckedChanged sets.
        /// </summary>
        protected Button btnReset;
        protected Panel panelBuyer;
        protected Label Label1;
        protected GridView gdvBuyer;
        protected Button btnTab3;
        protected Label lblfileinfo;
        protected Panel PanelUploadFiles;
        protected UpdatePanel UpdatePanel2;
        protected Label lblh2;
        protected FileUpload FileUpload2;
        protected Label StatusLabel2;
        protected Label lblh3;
        protected FileUpload FileUpload3;
        protected Label StatusLabel3;
        protected Button fileUpload;
        protected Panel ReuploadFiles;
        protected Label Label3;
        protected Label Label4;
        protected DropDownList ddlDocSelect;
        protected FileUpload reUploadFile;
        protected Button btnUploadEdit;
        /// <summary>
        /// Bound to dtFiles. Row commands pass the row index, which addresses Session["dtFiles"].
        /// </summary>
        protected GridView gdvFiles;
        protected Panel PanelAgree;
        protected Label Label5;
        protected Label lblDeclaration;
        protected RadioButton iagree;
        protected RadioButton disagree;
        protected LinkButton lnkGetOTP;
        protected Panel PanelVerify;
        protected TextBox varifyotp;
        protected Button btnpreview;
        protected Button btnFinalSubmit;
        protected LinkButton lnkResend;
        protected ValidationSummary ValidationSummary1;

        /// <summary>
        /// Fills the form on first load. For a reopened application it also loads the saved
        /// applicant, khatedar, survey, buyer and file data into the controls.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first GET or after a redirect. On postbacks the controls keep their
            // values through view state.
            if (!IsPostBack)
            {
                lblDistrict.Text = Convert.ToString(Session["d_name"]);
                lblTaluka.Text = Convert.ToString(Session["t_name"]);
                lblVillage.Text = Convert.ToString(Session["v_name"]);
                txtApplicationDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                Session["a"] = 1;

                // Response.Redirect with one argument ends the request, so nothing below runs for
                // a session without a username.
                if ((string)Session["username"] == null)
                {
                    Response.Redirect("~/frm_unAuthorizedAccess.aspx");
                    return;
                }

                else if (Convert.ToInt32(Session["k"]) == 1)
                {
                    // Session k equal to 1 marks a reopened application identified by Session
                    // app_id. Other values take the new-application path in the else branch.
                    String apId = Session["app_id"].ToString();
                    // dashboardtype "RS" reads the submitted tables. Any other value reads the
                    // draft and _temp tables that the save handlers write.
                    if (Convert.ToString(Session["dashboardtype"]) == "RS")
                    {
                        dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path,applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en", "application_id='" + apId + "'", "");
                        dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne t1", "t1.khatedar_fname,t1.khatedar_mname,t1.khatedar_lname,t1.khatedar_tname,t1.khata_no,t1.adesh_no,t1.adesh_no,to_char(t1.adesh_date,'dd/MM/yyyy') as adesh_date", "application_id='" + apId + "'", "");
                        // The join keeps only survey rows whose application also has a khatedar
                        // row. The TRIM(CONCAT) builds the "name" column that show_survey reads.
                        dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne t1,mhror_pde.pde_vishvastanche_nave_badlne_survey t2 ", "t2.pin,t2.pin1,t2.pin2,t2.pin3,t2.pin4,t2.pin5,t2.pin6,t2.pin7,t2.pin8,TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as name,t1.khata_no", "t1.application_id=t2.application_id and t2.application_id='" + apId + "'", "");
                        dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer ", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + apId + "'", "buyer_id");
                    }
                    else
                    {
                        dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path,applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en", "application_id='" + apId + "'", "");
                        dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_temp t1", "t1.khatedar_fname,t1.khatedar_mname,t1.khatedar_lname,t1.khatedar_tname,t1.khata_no,t1.adesh_no,t1.adesh_no,to_char(t1.adesh_date,'dd/MM/yyyy') as adesh_date", "application_id='" + apId + "'", "");
                        dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_temp t1,mhror_pde.pde_vishvastanche_nave_badlne_survey_temp t2 ", "t2.pin,t2.pin1,t2.pin2,t2.pin3,t2.pin4,t2.pin5,t2.pin6,t2.pin7,t2.pin8,TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as name,t1.khata_no", "t1.application_id=t2.application_id and t2.application_id='" + apId + "'", "");
                        dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp ", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + apId + "'", "buyer_id");
                    }
                    MPEhelp.Hide();
                    lblDistrict.Text = Convert.ToString(Session["d_name"]);
                    lblTaluka.Text = Convert.ToString(Session["t_name"]);
                    lblVillage.Text = Convert.ToString(Session["v_name"]);
                    txtApplicationDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                    // Reads mut_type from the first applicant row. If no applicant row exists,
                    // Rows[0] throws.
                    Int32 mt = Convert.ToInt32(dsApplicant.Tables[0].Rows[0]["mut_type"]);
                    Session["mut"] = mt;
                    // The Select only decides whether the boxes are filled. The values themselves
                    // are always read from the first row.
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
                    // A reopened application keeps its applicant details fixed on this page.
                    this.txtApplicantFName.Enabled = false;
                    this.txtApplicantMName.Enabled = false;
                    this.txtApplicantLName.Enabled = false;
                    this.txtApplicantTName.Enabled = false;
                    this.txtApplicantEmail_ID.Enabled = false;
                    this.txtMobileNo.Enabled = false;
                    this.txtApplicantFName_en.Enabled = false;
                    this.txtApplicantMName_en.Enabled = false;
                    this.txtApplicantLName_en.Enabled = false;
                    this.txtApplicantTName_en.Enabled = false;
                    // When survey rows exist, the adesh fields are read from dsData.Rows[0], so a
                    // khatedar row is assumed to exist alongside them.
                    if (dsSurvey.Tables[0].Rows.Count != 0)
                    {
                        // The search box is filled with the khata number, not the name. A repeated
                        // search then goes through GetSubServeyByKhataNo because the text parses
                        // as an integer.
                        this.txtVisvastaKhatedarName.Text = dsSurvey.Tables[0].Rows[0]["khata_no"].ToString();

                        this.txtAadeshNo.Text = Convert.ToString(dsData.Tables[0].Rows[0]["adesh_no"]);
                        this.txtAadeshDate.Text = Convert.ToString(dsData.Tables[0].Rows[0]["adesh_date"]);

                        DataTable dt = dsSurvey.Tables[0];
                        DataTable list = new DataTable();
                        list = show_survey(dt);
                        DataView viewN = list.DefaultView;
                        // The distinct projection on khata and name collapses the survey rows. For
                        // example, three surveys under khata 12 for one khatedar show as a single
                        // grid row.
                        DataTable distinctN = viewN.ToTable(true, "खाता क्रमांक ", "खातेदाराचे नाव");
                        gdvSelectedKhataNo.DataSource = distinctN;
                        gdvSelectedKhataNo.DataBind();
                        PanelgdvSelectedKhataNo.Visible = true;

                    }
                    if (dsbuyer.Tables[0].Rows.Count != 0 && dsData.Tables[0].Rows.Count != 0)
                    {
                        int c = 0;
                        for (i = 0; i < dsbuyer.Tables[0].Rows.Count; i++)
                        {

                            // A buyer counts as the khatedar when first and middle names both
                            // equal the khatedar's. That is how rbYes_CheckedChanged prefills a
                            // buyer.
                            if (Convert.ToString(dsData.Tables[0].Rows[0]["khatedar_fname"]) == Convert.ToString(dsbuyer.Tables[0].Rows[i]["buyer_fname"]) && Convert.ToString(dsData.Tables[0].Rows[0]["khatedar_mname"]) == Convert.ToString(dsbuyer.Tables[0].Rows[i]["buyer_mname"]))
                            {

                                this.txtBuyerFName.Text = dsbuyer.Tables[0].Rows[i]["buyer_fname"].ToString();
                                this.txtBuyerMName.Text = dsbuyer.Tables[0].Rows[i]["buyer_mname"].ToString();
                                this.txtBuyerLName.Text = dsbuyer.Tables[0].Rows[i]["buyer_lname"].ToString();
                                this.txtBuyerTName.Text = dsbuyer.Tables[0].Rows[i]["buyer_tname"].ToString();
                                this.txtBuyerFName_en.Text = dsbuyer.Tables[0].Rows[i]["buyer_fname_en"].ToString();
                                this.txtBuyerMName_en.Text = dsbuyer.Tables[0].Rows[i]["buyer_mname_en"].ToString();
                                this.txtBuyerLName_en.Text = dsbuyer.Tables[0].Rows[i]["buyer_lname_en"].ToString();
                                this.txtBuyerTName_en.Text = dsbuyer.Tables[0].Rows[i]["buyer_tname_en"].ToString();
                                c = 1;
                                break;
                            }
                        }
                        // If such a buyer exists, rbYes is checked and both buttons switch to
                        // their edit/delete labels. btnSaveByer_Click and btnReset_Click test
                        // those labels.
                        if (c != 0)
                        {
                            this.rbYes.Checked = true;
                            this.rbNo.Checked = false;
                            this.btnSaveByer.Text = "दुरुस्त करा ";
                            this.btnReset.Text = "नष्ट करा ";
                        }
                        DataTable list = new DataTable();
                        list = show_Buyer(dsbuyer.Tables[0]);
                        gdvBuyer.DataSource = list;
                        gdvBuyer.DataBind();
                        panelBuyer.Visible = true;
                    }
                    // Rescans the upload folder on disk. It does not use any cached list.
                    dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];
                    if (dtFiles != null)
                    {
                        gdvFiles.DataSource = dtFiles;
                        gdvFiles.DataBind();
                    }
                    // tab4 is set to 4 by the Delete row command just before its redirect, so the
                    // reloaded page reopens the documents tab.
                    if (Convert.ToInt32(Session["tab4"]) == 4)
                    {

                        ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick3();", true);
                    }
                    PanelUploadFiles.Visible = false;
                    Session["dtFiles"] = dtFiles;

                    // Uses the file list cached just above in Session to decide which documents
                    // can still be chosen.
                    bindDocList(mt);
                }

                else
                {
                    // New application: the help popup is shown and the reupload panel stays hidden
                    // until iagree_CheckedChanged.
                    Session["pageVal"] = 1;
                    MPEhelp.Show();
                    this.ReuploadFiles.Visible = false;
                }

            }
        }

        /// <summary>
        /// Collects every PDF for an application id by pattern. For id 1234 the pattern is
        /// "1234#*.pdf", searched in every subfolder of drive\PDE UPLOADS.
        /// </summary>
        protected DataSet searchFiles(string tokenID)
        {
            DataSet ds = new DataSet();
            String pattern = tokenID + "#*" + ".pdf";
            String dir = this.drive + "\\PDE UPLOADS\\";
            // Directory.GetFiles throws when the PDE UPLOADS folder does not exist. The files can
            // sit in any district/taluka/village subfolder.
            _FileName = Directory.GetFiles(dir, pattern, SearchOption.AllDirectories);
            byte[] file = null;

            List<byte[]> fileList = new List<byte[]>();
            foreach (string f in _FileName)
            {
                FileStream fs_Stream = new FileStream(f, FileMode.Open, FileAccess.Read);
                BinaryReader br_Reader = new BinaryReader(fs_Stream);
                long fileSize = new System.IO.FileInfo(f).Length;
                // Reads each whole file into memory. The Int32 cast limits a single file to 2 GB.
                file = br_Reader.ReadBytes((Int32)fileSize);

                fs_Stream.Close();
                fs_Stream.Dispose();
                br_Reader.Close();
                fileList.Add(file);
            }
            // Columns are added to the dtFiles field, so this method must run at most once per
            // request on a page instance. A second call would try to add the same column names
            // again.
            dtFiles.Columns.Add("file");
            dtFiles.Columns.Add("filename");
            dtFiles.Columns.Add("filepath");
            dtFiles.Columns["file"].DataType = typeof(byte[]);
            dtFiles.Columns["filename"].DataType = typeof(string);
            dtFiles.Columns["filepath"].DataType = typeof(string);

            for (int i = 0; i < fileList.Count; i++)
            {
                DataRow row = dtFiles.NewRow();
                row["file"] = fileList[i];
                // Takes the third '#' segment of the full path as the document name. For
                // "...\1234_X\1234#1#DocA#scan#.pdf" the split gives "...\1234_X\1234", "1",
                // "DocA", "scan", ".pdf", so the name is DocA. All three save paths on this page
                // put the document name in that position.
                row["filename"] = _FileName[i].Split('#')[2];
                row["filepath"] = _FileName[i];
                dtFiles.Rows.Add(row);
            }
            // Cached so gdvFiles_RowCommand and bindDocList can use it on later postbacks. The row
            // order matches the gdvFiles rows bound from this same table.
            Session["dtFiles"] = dtFiles;
            ds.Tables.Add(dtFiles);
            return ds;

        }

        /// <summary>
        /// Fills ddlDocSelect with the documents defined for mutation type mt that have no uploaded
        /// file yet. When the file count reaches the number of documents, it shows the reupload and
        /// agreement panels and leaves only the placeholder item.
        /// </summary>
        protected void bindDocList(Int32 mt)
        {
            // Documents for the mutation type, ordered by doc_id.
            dt_doclist = cls.funReturnData("pdedb_lr", "mhror_pde.m_docs", " mut_name, doc_id, doc_name_en, doc_name_mr", "mut_type='" + mt + "'", "doc_id");
            dtFiles = (DataTable)Session["dtFiles"];
            // No cached file list: every document can be chosen.
            if (dtFiles == null)
            {
                ddlDocSelect.DataTextField = "doc_name_mr";
                ddlDocSelect.DataValueField = "doc_id";
                ddlDocSelect.DataSource = dt_doclist;
                ddlDocSelect.DataBind();
                ddlDocSelect.Items.Insert(0, "---निवडा---");
            }
            else if (dtFiles.Rows.Count == 0)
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
                    if (dt_doclist != null && dt_doclist.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt_doclist.Select("doc_name_mr='" + dtFiles.Rows[i]["filename"] + "'"))
                        {
                            dt_doclist.Rows.Remove(dr);
                        }

                    }
                    ddlDocSelect.DataSource = dt_doclist;
                    // Session["dt_docbind"] receives the filtered list on each pass.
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
                // Every document has at least one file, so the reupload panel and the agreement
                // step are shown.
                this.ReuploadFiles.Visible = true;
                PanelAgree.Visible = true;
                ddlDocSelect.Items.Clear();
                ddlDocSelect.Items.Insert(0, "---निवडा---");
            }
        }

        /// <summary>
        /// Looks up khatedars through the web service. Text that parses as an integer is treated as
        /// a khata number, and anything else as a name. The results feed ddlKhatedar and Session.
        /// </summary>
        protected void btnSearchKhatedar_Click(object sender, EventArgs e)
        {
            // Clears the order date and both khata grids so results from a previous search are not
            // mixed with the new one.
            this.txtAadeshDate.Text = null;
            PanelgdvKhatedaNo.Visible = false;
            PanelgdvSelectedKhataNo.Visible = false;

            Int32 khatano = 0; DataSet dsnames = new DataSet();
            String khatedarname = txtVisvastaKhatedarName.Text.Trim();


            String d_code = Convert.ToString(Session["d_code"]);
            String t_code = Convert.ToString(Session["t_code"]);
            String v_code = Convert.ToString(Session["v_code"]);

            CalroMex.EfPdeWService.IxdaVoPdeClient pde = new EfPdeWService.IxdaVoPdeClient();
            // For example, "45" calls GetSubServeyByKhataNo with 45, while a name calls
            // GetSubServeyByName with the trimmed text.
            if (Int32.TryParse(txtVisvastaKhatedarName.Text.Trim(), out khatano))
            {
                dsnames = pde.GetSubServeyByKhataNo(d_code, t_code, v_code, khatano, "W", "", "", "", "");
            }
            else
            {
                dsnames = pde.GetSubServeyByName(d_code, t_code, v_code, khatedarname, "W", "", "", "", "");
            }

            // Assumes a non-null result has a first table. An empty table takes the not-found
            // message branch.
            if (dsnames != null && dsnames.Tables[0].Rows.Count > 0)
            {
                DataView view1 = dsnames.Tables[0].DefaultView;
                // One entry per distinct khatedar, even though the service returns one row per
                // survey.
                DataTable list = view1.ToTable(true, "name", "fname", "mname", "lname", "topan_name");
                // Computed column used as the item value. Parts A, B, C and an empty topan name
                // give "A#B#C#".
                list.Columns.Add(new DataColumn("fullname", System.Type.GetType("System.String"), "fname + '#' + mname + '#' + lname + '#' + topan_name"));
                if (list.Rows.Count > 0)
                {

                    ddlKhatedar.DataSource = list; ddlKhatedar.DataTextField = "name"; ddlKhatedar.DataValueField = "fullname"; ddlKhatedar.DataBind();
                    ddlKhatedar.Items.Insert(0, "---निवडा---"); ddlKhatedar.Enabled = true;
                }
                // Keeps the latest search result for ddlKhatedar_SelectedIndexChanged.
                Session["dsnames"] = dsnames;

                // Session["dsnamesAll"] accumulates every search made in the session through
                // DataSet.Merge, starting from this result the first time.
                DataSet dsnamesAll = new DataSet();
                if (Session["dsnamesAll"] != null)
                    dsnamesAll = ((DataSet)Session["dsnamesAll"]);
                if (dsnamesAll != null && dsnames != null)
                    dsnamesAll.Merge(dsnames);
                else
                    dsnamesAll = dsnames;
                Session["dsnamesAll"] = dsnamesAll;
                this.txtVisvastaKhatedarName.Visible = true;
                this.ddlKhatedar.Visible = true;
            }
            else
            {
                ddlKhatedar.Items.Clear();
                String script1 = "सदर नावाचा/खाता चा खातेदार  उपलब्ध नाही";
                ScriptManager.RegisterClientScriptBlock(sender as Control, GetType(), "alert", "ShowErrorMesage('" + script1 + "');", true);
            }
            // Reopens the khatedar tab after the postback.
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Lists the khata numbers of the chosen khatedar in gdvKhataNo. It stores that khatedar's
        /// survey rows in Session["khatano"] for btnAddKhataNo_Click.
        /// </summary>
        protected void ddlKhatedar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When a reopened application gets a new khatedar, its temp survey, temp khatedar and
            // temp buyer rows are all deleted. The buyer grid is also cleared, so nothing from the
            // earlier choice survives.
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                this.txtAadeshDate.Text = null;
                applicationid = Convert.ToInt64(Session["app_id"]);
                { del = cls.funDeleteRecord("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_survey_temp", "application_id='" + applicationid + "'"); }
                { del = cls.funDeleteRecord("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_temp", "application_id='" + applicationid + "'"); }
                { del = cls.funDeleteRecord("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp", "application_id='" + applicationid + "'"); }
                this.rbNo.Checked = true;
                this.rbYes.Checked = false;
                gdvBuyer.DataSource = null; gdvBuyer.DataBind();
                panelBuyer.Visible = true;
            }
            this.lblKhatedarNameSuevey.Visible = true;
            this.lblKhatedarName.Visible = true;
            // Concatenating SelectedItem uses ListItem.ToString, which returns its text.
            this.lblKhatedarName.Text = "नाव : - " + ddlKhatedar.SelectedItem;
            // Depends on Session["dsnames"] from the latest search. Without a prior search this is
            // null.
            DataSet dsnames = (DataSet)Session["dsnames"];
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


            // Copies every survey row of the selected display name. The filter compares against
            // the item text, not the '#' value.
            foreach (DataRow dr in dsnames.Tables[0].Select("name='" + ddlKhatedar.SelectedItem.Text.ToString() + "'"))
            {
                DataRow row = dt.NewRow();
                row["khata_no"] = dr["khata_no"].ToString();
                row["name"] = dr["name"].ToString();
                row["fname"] = dr["fname"].ToString();
                row["mname"] = dr["mname"].ToString();
                row["lname"] = dr["lname"].ToString();
                row["topan_name"] = dr["topan_name"].ToString();
                row["pin"] = dr["pin"].ToString();
                row["pin1"] = dr["pin1"].ToString();
                row["pin2"] = dr["pin2"].ToString();
                row["pin3"] = dr["pin3"].ToString();
                row["pin4"] = dr["pin4"].ToString();
                row["pin5"] = dr["pin5"].ToString();
                row["pin6"] = dr["pin6"].ToString();
                row["pin7"] = dr["pin7"].ToString();
                row["pin8"] = dr["pin8"].ToString();

                dt.Rows.Add(row);
            }
            if (dsnames.Tables.Count > 0 && dsnames.Tables[0].Rows.Count > 0)
            {
                string pincase = string.Empty; string pincaseAll = string.Empty;

                foreach (DataRow dr in dsnames.Tables[0].Select("name='" + ddlKhatedar.SelectedItem.Text.ToString() + "'"))
                {
                    pincaseAll = pincaseAll + ", " + dr["pincase"].ToString();
                }
                // Distinct survey rows of this khatedar. btnAddKhataNo_Click projects them again
                // on khata_no in the same order.
                Session["khatano"] = dt.DefaultView.ToTable(true, "name", "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "khata_no");
            }
            DataTable list = new DataTable();
            list = show_survey(dt);
            DataView view1 = list.DefaultView;
            bool distinctRows = true;
            // One grid row per distinct khata number, in first-seen order. This order must match
            // allD in btnAddKhataNo_Click, because that method maps grid row i to allD row i.
            DataTable distinctValues = view1.ToTable(distinctRows, "खाता क्रमांक ");
            this.gdvKhataNo.DataSource = distinctValues;
            gdvKhataNo.DataBind();
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Turns the checked khata numbers into the selected survey set. It stores it in
        /// Session["pins"] for btnSurvey_Click and shows it in gdvSelectedKhataNo.
        /// </summary>
        protected void btnAddKhataNo_Click(object sender, EventArgs e)
        {
            // Cleared first, so each click replaces the previous selection. After this reset,
            // dtfinall below is always the dt2 built in this call.
            Session["dtSelectedNameKhataNoAll"] = null;
            this.lblSelectedSurvey.Visible = true; string pin1case = string.Empty;
            DataTable dt = (DataTable)Session["khatano"];
            DataTable dt_S = new DataTable();
            DataView view1 = dt.DefaultView;
            bool distinctRows = true;
            // Distinct khata_no rows from the same Session table the grid came from, so row i here
            // is the khata in grid row i.
            DataTable allD = view1.ToTable(distinctRows, "khata_no");
            this.Session["dtall"] = allD.DefaultView.ToTable(true, "khata_no");
            dt_S.Columns.Add("khata_no");

            Int32 lengh = dt.Rows.Count;
            DataTable dt2 = new DataTable();
            dt2.Columns.Add("name");
            dt2.Columns.Add("khata_no");
            dt2.Columns.Add("fname");
            dt2.Columns.Add("mname");
            dt2.Columns.Add("lname");
            dt2.Columns.Add("topan_name");
            dt2.Columns.Add("pin");
            dt2.Columns.Add("pin1");
            dt2.Columns.Add("pin2");
            dt2.Columns.Add("pin3");
            dt2.Columns.Add("pin4");
            dt2.Columns.Add("pin5");
            dt2.Columns.Add("pin6");
            dt2.Columns.Add("pin7");
            dt2.Columns.Add("pin8");
            DataTable dtfinall = new DataTable();

            for (i = 0; i < gdvKhataNo.Rows.Count; i++)
            {
                CheckBox chkBx = (CheckBox)gdvKhataNo.Rows[i].FindControl("chkBoxSelect");
                if (chkBx.Checked == true)
                {
                    f++;
                    DataRow row_S_No = dt_S.NewRow();
                    // Khata numbers must be integers here. Convert.ToInt32 throws on other text.
                    row_S_No["khata_no"] = Convert.ToInt32(allD.Rows[i]["khata_no"]);
                    dt_S.Rows.Add(row_S_No);
                }
            }

            if (f > 0)
            {
                // For each checked khata, copies every survey row with that number. Checking 12
                // and 15 against rows 12, 12, 15 and 20 puts three rows into dt2.
                for (int m = 0; m < f; m++)
                {
                    Int32 survey = Convert.ToInt32(dt_S.Rows[m]["khata_no"]);

                    for (int n = 0; n < lengh; n++)
                    {

                        if (Convert.ToInt32(dt.Rows[n]["khata_no"]) == survey)
                        {
                            DataRow row = dt2.NewRow();
                            row["name"] = lblKhatedarName.Text.ToString().Trim();
                            row["khata_no"] = Convert.ToString(dt.Rows[n]["khata_no"]); ;
                            row["name"] = Convert.ToString(dt.Rows[n]["name"]);
                            row["fname"] = Convert.ToString(dt.Rows[n]["fname"]);
                            row["mname"] = Convert.ToString(dt.Rows[n]["mname"]);
                            row["lname"] = Convert.ToString(dt.Rows[n]["lname"]);
                            row["topan_name"] = Convert.ToString(dt.Rows[n]["topan_name"]);
                            row["pin"] = Convert.ToString(dt.Rows[n]["pin"]);
                            row["pin1"] = Convert.ToString(dt.Rows[n]["pin1"]);
                            row["pin2"] = Convert.ToString(dt.Rows[n]["pin2"]);
                            row["pin3"] = Convert.ToString(dt.Rows[n]["pin3"]);
                            row["pin4"] = Convert.ToString(dt.Rows[n]["pin4"]);
                            row["pin5"] = Convert.ToString(dt.Rows[n]["pin5"]);
                            row["pin6"] = Convert.ToString(dt.Rows[n]["pin6"]);
                            row["pin7"] = Convert.ToString(dt.Rows[n]["pin7"]);
                            row["pin8"] = Convert.ToString(dt.Rows[n]["pin8"]);

                            dt2.Rows.Add(row);
                        }
                    }
                    if (Session["dtSelectedNameKhataNoAll"] != null)
                        dtfinall = (DataTable)Session["dtSelectedNameKhataNoAll"];
                    else dtfinall = dt2;
                }
                Session["dtSelectedNameKhataNoAll"] = dtfinall.DefaultView.ToTable(true, "name", "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "khata_no");

                DataTable dt_aK = (DataTable)Session["dtSelectedNameKhataNoAll"];
                // Records the khatedar's names in Session for rbYes_CheckedChanged and get_id.
                getkhatedar(dt_aK);
                DataTable list = new DataTable();
                list = show_survey(dt_aK);
                DataView view2 = list.DefaultView;
                bool distinct = true;
                DataTable distinctN = view2.ToTable(distinct, "खाता क्रमांक ", "खातेदाराचे नाव");
                gdvSelectedKhataNo.DataSource = distinctN;
                gdvSelectedKhataNo.DataBind();
                // One row per selected survey with its khata number and name parts.
                // btnSurvey_Click writes it to the temp tables.
                Session["pins"] = dtfinall.DefaultView.ToTable(true, "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "khata_no", "fname", "mname", "lname", "topan_name");
                PanelgdvSelectedKhataNo.Visible = true;
            }
            else
            {
                // No checkbox was checked, so an error is shown and nothing is stored.
                string scriptAd = "कृपया सर्वे निवडा ";
                ScriptManager.RegisterClientScriptBlock(sender as Control, GetType(), "alert", "ShowErrorMesage('" + scriptAd + "');", true);
            }
        }

        /// <summary>
        /// Turns survey rows into three display columns. The survey text is pin to pin8 joined with
        /// '/', with trailing slashes removed: pin=12, pin1=3 and the rest empty give "12/3", while
        /// an empty middle part stays, as in "12//A".
        /// </summary>
        public DataTable show_survey(DataTable token)
        {
            DataTable list = new DataTable();

            // Callers pass these exact header strings, including the trailing space in the khata
            // header, to ToTable. Renaming one here breaks those projections.
            list.Columns.AddRange(new DataColumn[3] { new DataColumn("सर्वे क्रं"), new DataColumn("खाता क्रमांक "), new DataColumn("खातेदाराचे नाव") });
            foreach (DataRow rows in token.Rows)
            {
                string pin = Convert.ToString(rows["pin"]);
                string pin1 = Convert.ToString(rows["pin1"]);
                string pin2 = Convert.ToString(rows["pin2"]);
                string pin3 = Convert.ToString(rows["pin3"]);
                string pin4 = Convert.ToString(rows["pin4"]);
                string pin5 = Convert.ToString(rows["pin5"]);
                string pin6 = Convert.ToString(rows["pin6"]);
                string pin7 = Convert.ToString(rows["pin7"]);
                string pin8 = Convert.ToString(rows["pin8"]);
                string khataNo = Convert.ToString(rows["khata_no"]);
                string khatedarName = Convert.ToString(rows["name"]);

                string survey = (pin + "/" + pin1 + "/" + pin2 + "/" + pin3 + "/" + pin4 + "/" + pin5 + "/" + pin6 + "/" + pin7 + "/" + pin8).TrimEnd('/');
                list.Rows.Add(survey, khataNo, khatedarName);
            }

            return list;
        }

        protected void gdvKhatedarPins_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the first-time uploads from FileUpload2 and FileUpload3. Each one's client file
        /// name goes into Session filename1/filename2, or the text "File not uploaded".
        /// </summary>
        protected void fileUpload_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            if (FileUpload2.HasFile)
            {
                string file1 = System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName);
                Session["filename1"] = file1;
            }
            else { Session["filename1"] = "File not uploaded"; }

            if (FileUpload3.HasFile)
            {
                string file2 = System.IO.Path.GetFileName(FileUpload3.PostedFile.FileName);
                Session["filename2"] = file2;

            }
            else { Session["filename2"] = "File not uploaded"; }

            // Each call saves one file with its label as the document name. fileNo numbers the
            // saved files 1 and 2 within this request.
            FilebtnClick(FileUpload2, StatusLabel2, lblh2);

            FilebtnClick(FileUpload3, StatusLabel3, lblh3);
            PanelAgree.Visible = true;
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick3();", true);


        }

        /// <summary>
        /// Deletes the files directly inside dir. Subfolders and their files are left alone.
        /// </summary>
        public void filedelete(string dir)
        {
            string[] files = Directory.GetFiles(dir);

            foreach (string s in files)
                File.Delete(s);

        }

        /// <summary>
        /// Saves one posted PDF into the application's upload folder under a name that searchFiles
        /// and bindDocList can parse.
        /// </summary>
        public void FilebtnClick(FileUpload filecontrol, Label statuslbl, Label lblDoc)
        {
            // The application id comes from app_id in edit mode (k = 1), otherwise from the id
            // btnBasics_Click stored.
            applicationid = Convert.ToInt32(Session["k"]) == 1 ? Convert.ToInt64(Session["app_id"]) : Convert.ToInt64(Session["applicationid"]);
            String mutName = Convert.ToString(Session["mut_name"]);
            // Folder is drive\PDE UPLOADS\district\taluka\village\<id>_<mut_name>. For id 1234 and
            // mut_name X it ends in "1234_X". This method uses Session mut_name.
            string directory = this.drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + mutName;
            // CreateDirectory does nothing when the folder exists, and it runs even when no file
            // was posted.
            Directory.CreateDirectory(directory);
            if (filecontrol.HasFile)
            {
                try
                {

                    string postedFileName = filecontrol.PostedFile.FileName;
                    string filename = Path.GetFileName(postedFileName);
                    String fname = System.IO.Path.GetFileNameWithoutExtension(postedFileName);
                    string ext = System.IO.Path.GetExtension(postedFileName).ToLower();
                    // Only the client file name's extension is checked. It is lowercased first, so
                    // ".PDF" passes.
                    if (ext == ".pdf")
                    {
                        fileNo = fileNo + 1;

                        // Name layout is id#fileNo#docLabel#clientName#ext. Id 1234, fileNo 1,
                        // label DocA and "scan.pdf" give "1234#1#DocA#scan#.pdf", which matches
                        // "1234#*.pdf" and yields DocA as the document name.
                        filecontrol.SaveAs(directory + "\\" + applicationid + '#' + fileNo + '#' + lblDoc.Text + '#' + fname + '#' + ext);
                        String depositPath = Path.GetFullPath(directory);
                        // Full folder path. btnFinalSubmit_Click stores it as file_path in the
                        // submitted rows.
                        Session["path"] = depositPath;

                        statuslbl.Text = filename + " फाइल अपलोड झाली";
                        statuslbl.ForeColor = Color.Black;
                        f++;
                        statuslbl.Visible = true;
                        // Disables the control after a successful save so the same slot is not
                        // uploaded again.
                        filecontrol.Enabled = false;
                    }
                    else
                    {
                        string scriptAd = "फक्त PDF फाईल निवडा";
                        ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + scriptAd + "');", true);

                    }
                }
                catch (Exception ex)
                {
                    statuslbl.Text = "Upload status: The file could not be uploaded. The following error occured: " + ex.Message;
                }
            }
            else
            {
                // With no file, the message is shown and the method returns before registering the
                // tab script.
                string scriptAd = "कृपया फाईल निवडा";
                ScriptManager.RegisterStartupScript(Page, this.GetType(), "ClientScript", "ShowSuccessMesage('" + scriptAd + "');", true);
                return;

            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick3();", true);
        }

        /// <summary>
        /// Clears the applicant and khatedar inputs and the khata grids. Buyer boxes, uploads and
        /// all Session keys keep their values.
        /// </summary>
        protected void clearButton_Click(object sender, EventArgs e)
        {
            this.txtApplicantFName.Text = null;
            this.txtApplicantMName.Text = null;
            this.txtApplicantLName.Text = null;
            this.txtApplicantTName.Text = null;
            this.txtMobileNo.Text = null;

            this.txtVisvastaKhatedarName.Text = null;
            this.txtAadeshNo.Text = null;
            this.txtAadeshDate.Text = null;
            this.ddlKhatedar.SelectedIndex = -1;
            this.lblKhatedarName.Text = null;
            this.gdvKhataNo.DataSource = null;
            this.gdvKhataNo.DataBind();
            this.gdvSelectedKhataNo.DataSource = null;
            this.gdvSelectedKhataNo.DataBind();
            this.PanelgdvSelectedKhataNo.Visible = false;
            this.iagree.Checked = false;
            this.fileUpload.Enabled = true;
            this.lblSelectedSurvey.Visible = false;
            this.lblKhatedarNameSuevey.Visible = false;
        }

        /// <summary>
        /// Copies khatedar name parts and khata number into Session. With several rows, each
        /// overwrites the last, so rows for A then B leave B's values.
        /// </summary>
        public void getkhatedar(DataTable dtkhata)
        {
            if (dtkhata.Rows.Count > 0)
            {
                foreach (DataRow dr in dtkhata.Rows)
                {
                    Session["khatedar_fname"] = Convert.ToString(dr["fname"]);
                    Session["khatedar_mname"] = Convert.ToString(dr["mname"]);
                    Session["khatedar_lname"] = Convert.ToString(dr["lname"]);
                    Session["khatedar_tname"] = Convert.ToString(dr["topan_name"]);
                    Session["khata_no"] = Convert.ToString(dr["khata_no"]);
                }
            }
        }

        /// <summary>
        /// Sets every row checkbox to match the header checkbox.
        /// </summary>
        protected void chkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkBxHeader = (CheckBox)gdvKhataNo.HeaderRow.FindControl("chkBoxSelectAll");

            foreach (GridViewRow row in gdvKhataNo.Rows)
            {
                CheckBox chkBx = (CheckBox)row.FindControl("chkBoxSelect");
                chkBx.Checked = false;
                if (chkBxHeader.Checked == true)
                {
                    chkBx.Checked = true;
                }
                else
                {
                    chkBx.Checked = false;
                }
            }
        }

        #region uploadeddocs

        /// <summary>
        /// Passes the file path to frm_View_file.aspx only through Session["url"], then opens that
        /// page in a new browser window.
        /// </summary>
        protected void DownloadFile(object sender, EventArgs e)
        {
            String url = (sender as LinkButton).CommandArgument;
            Session["url"] = url;

            String scriptA = "<script type='text/javascript'>window.open('frm_View_file.aspx')</script>";
            ClientScript.RegisterStartupScript(this.GetType(), "new window", scriptA);
        }

        /// <summary>
        /// Deletes the file at the path in the button's CommandArgument. Redirecting to the same
        /// URL turns the next request into a GET, so Page_Load rebuilds the file list.
        /// </summary>
        protected void DeleteFile(object sender, EventArgs e)
        {
            String path = (sender as LinkButton).CommandArgument;
            File.Delete(path);
            Response.Redirect(Request.Url.AbsoluteUri);
        }

        #endregion

        /// <summary>
        /// Handles the Select, Delete and Upload commands of gdvFiles. CommandArgument is the row
        /// index into Session["dtFiles"], which matches the grid as long as the grid was bound from
        /// that table.
        /// </summary>
        protected void gdvFiles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                Int32 index = Convert.ToInt32(e.CommandArgument);
                DataTable dt = (DataTable)Session["dtFiles"];
                // Serves the bytes cached in Session, not a fresh read from disk.
                file = (byte[])dt.Rows[index]["file"];
                String cType = "application/pdf";
                Response.Buffer = true;
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.ContentType = cType;
                // The inline disposition lets the browser display the PDF, named Application_<doc
                // name>.pdf.
                Response.AddHeader("content-disposition", "inline; filename=Application_" + Convert.ToString(dt.Rows[index]["filename"]) + ".pdf");
                Response.BinaryWrite(file);
                Response.Flush();
                // Response.End stops the page after the file is sent.
                Response.End();
            }
            if (e.CommandName == "Delete")
            {
                Int32 index = Convert.ToInt32(e.CommandArgument);
                string fullpath = string.Empty;
                DataTable dt = (DataTable)Session["dtFiles"];
                filepath = Convert.ToString(dt.Rows[index]["filepath"]);
                // Deletes from disk, then sets tab4 so the reloaded page reopens the documents
                // tab.
                File.Delete(filepath);
                Session["tab4"] = 4;
                Response.Redirect(Request.Url.AbsoluteUri);
                if (fullpath == string.Empty)
                    fullpath = filepath;
                else
                    fullpath = fullpath + "#" + filepath;
                Session["delfullpath"] = fullpath;

            }
            // Replaces a row's file, but only when Session form is 1 and the folder built from
            // Session mutname already exists.
            if (e.CommandName == "Upload")
            {
                Button btn = e.CommandSource as Button;
                Response.Write(btn.Parent.Parent.GetType().ToString());

                Int32 index = Convert.ToInt32(e.CommandArgument);
                string fullpath = string.Empty;
                DataTable dt = (DataTable)Session["dtFiles"];
                filepath = Convert.ToString(dt.Rows[index]["filepath"]);
                if (Convert.ToInt32(Session["form"]) == 1)
                {
                    FileUpload surfileupload = gdvFiles.Rows[index].FindControl("gdvFileUpload") as FileUpload;
                    applicationid = Convert.ToInt64(Session["app_id"]);
                    String mutname = Convert.ToString(Session["mutname"]);
                    string directory = this.drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + mutname;

                    if (Directory.Exists(directory))
                    {

                        if (surfileupload.HasFile)
                        {
                            string postedFileName = surfileupload.PostedFile.FileName;
                            string filename = Path.GetFileName(postedFileName);
                            String fname = System.IO.Path.GetFileNameWithoutExtension(postedFileName);
                            string ext = System.IO.Path.GetExtension(postedFileName).ToLower();
                            if (ext == ".pdf")
                            {
                                // The old file is deleted before the new one is saved, so the row
                                // keeps a single file.
                                File.Delete(filepath);
                                // Name layout is id#clientName#docName#.pdf, for example
                                // "1234#newscan#DocA#.pdf". The third segment stays the document
                                // name, so the replacement stays matched to its document.
                                surfileupload.SaveAs(directory + "\\" + applicationid + '#' + fname + '#' + Convert.ToString(dt.Rows[index]["filename"]) + '#' + ext);

                            }
                            else
                            {
                                String scriptAd = "Only .pdf files are allowed";
                                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + scriptAd + "');", true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides cells 2 and 4 in every row, header included.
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
        /// Only reopens the documents tab after the selection postback.
        /// </summary>
        protected void ddlDocSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(Page, this.GetType(), "ClientScript", "btnNextClick3();", true);
        }

        /// <summary>
        /// Adds or replaces the document chosen in ddlDocSelect for a reopened application (k = 1).
        /// It then rescans the folder, rebinds the file grid and refreshes the remaining document
        /// choices.
        /// </summary>
        protected void btnUploadEdit_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
                string directory = this.drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + Convert.ToInt64(Session["app_id"]) + "_" + Convert.ToString(Session["mutname"]);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                if (this.reUploadFile.HasFile)
                {
                    if (Directory.Exists(directory))
                    {
                        string postedFileName = reUploadFile.PostedFile.FileName;
                        string filename = Path.GetFileName(postedFileName);
                        String fname = System.IO.Path.GetFileNameWithoutExtension(postedFileName);
                        string ext = System.IO.Path.GetExtension(postedFileName).ToLower();
                        if (ext == ".pdf")
                        {
                            // A real document must be selected. The placeholder item's value
                            // equals its text, which Convert.ToInt32 cannot parse.
                            Int32 id = Convert.ToInt32(this.ddlDocSelect.SelectedValue);
                            // Name layout is id#doc_id#docName#clientName.pdf. For example,
                            // "1234#3#DocB#scan.pdf" gives DocB as the document name.
                            reUploadFile.SaveAs(directory + "\\" + Convert.ToInt64(Session["app_id"]) + "#" + id + "#" + Convert.ToString(this.ddlDocSelect.SelectedItem) + '#' + fname + ext);
                        }
                        else
                        {
                            String scriptAd = "फक्त PDF फाईल निवडा";
                            ScriptManager.RegisterClientScriptBlock(sender as Control, GetType(), "alert", "ShowErrorMesage('" + scriptAd + "');", true);
                        }
                    }
                }
                dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];

                gdvFiles.DataSource = dtFiles;
                gdvFiles.DataBind();

                // Session["mut"] was set by Page_Load on first load. The newly covered document
                // drops out of the list here.
                bindDocList(Convert.ToInt32(Session["mut"]));
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick2();", true);
        }

        /// <summary>
        /// Saves the applicant step into pde_application_draft. It inserts a row when none exists
        /// for the id, otherwise it updates it.
        /// </summary>
        protected void btnBasics_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                // Outside edit mode each click draws an id from funReturnApplnId. Later steps read
                // it back from Session["applicationid"].
                applicationid = cls.funReturnApplnId();
                Session["applicationid"] = applicationid;
            }
            using (DbConnection conVal = new NpgsqlConnection(cs))
            {
                conVal.Open();
                dbTransaction = conVal.BeginTransaction();
                using (dbTransaction)
                using (dbCommand = conVal.CreateCommand())
                {
                    dbCommand.Transaction = dbTransaction;
                    dbCommand.CommandType = CommandType.Text;
                    try
                    {
                        {
                            {
                                dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path", "application_id='" + applicationid + "'", "");
                                // No draft row yet, so one is inserted. Text goes through SqlText,
                                // and the date is written as MM/dd/yyyy.
                                if (dsApplicant.Tables[0].Rows.Count == 0)
                                {
                                    // Session codes pass through Convert.ToInt32/ToInt64, so a
                                    // missing or non-numeric code throws and lands in the catch
                                    // below.
                                    insert = cls.funInsertValue("pdedb_lr", "mhror_pde.pde_application_draft",
                                    "username, application_id,applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en",
                                    "'" + SqlText(Session["username"]) + "','" + applicationid + "','" + SqlText(txtApplicantFName.Text) + "','" + SqlText(txtApplicantMName.Text) + "','" + SqlText(txtApplicantLName.Text) + "','" + SqlText(txtApplicantTName.Text) + "','" + SqlText(txtMobileNo.Text) + "','" + SqlText(txtApplicantEmail_ID.Text) + "', '" + System.DateTime.Now.ToString("MM/dd/yyyy") + "','" + Convert.ToInt32(Session["muttype"].ToString()) + "','" + SqlText(Session["mutname"]) + "','" + Convert.ToInt32(Session["d_code"]).ToString() + "','" + SqlText(Session["d_name"]) + "','" + Convert.ToInt32(Session["t_code"]).ToString() + "','" + SqlText(Session["t_name"]) + "','" + Convert.ToInt64(Session["v_code"]).ToString() + "','" + SqlText(Session["v_name"]) + "','" + SqlText(this.txtApplicantFName_en.Text) + "','" + SqlText(this.txtApplicantMName_en.Text) + "','" + SqlText(this.txtApplicantLName_en.Text) + "','" + SqlText(this.txtApplicantTName_en.Text) + "'");
                                    string script1 = "आपला अर्ज मसुदा म्हणून जतन केला आहे./Application Saved As Draft." + "अर्ज क्रमांक/Application Id is" + " " + applicationid;
                                    // The client script shows the new id, hands it to setApplnID
                                    // on the page and moves to the next tab.
                                    ScriptManager.RegisterStartupScript(this, GetType(), "NextStep", "ShowSuccessMesage('" + script1 + "');setApplnID(" + applicationid + ");btnNextClick();", true);
                                }
                                else
                                {
                                    foreach (DataRow dr in dsApplicant.Tables[0].Select("application_id = '" + applicationid + "'"))
                                    {
                                        update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_application_draft", "application_date='" + System.DateTime.Now.ToString("MM/dd/yyyy") + "',applicant_mob='" + SqlText(txtMobileNo.Text) + "',applicant_fname='" + SqlText(txtApplicantFName.Text) + "',applicant_mname='" + SqlText(txtApplicantMName.Text) + "',applicant_lname='" + SqlText(txtApplicantLName.Text) + "',applicant_topanname='" + SqlText(txtApplicantTName.Text) + "',applicant_email='" + SqlText(txtApplicantEmail_ID.Text) + "',applicant_fname_en='" + SqlText(this.txtApplicantFName_en.Text) + "',applicant_mname_en='" + SqlText(this.txtApplicantMName_en.Text) + "',applicant_lname_en='" + SqlText(this.txtApplicantLName_en.Text) + "',applicant_topanname_en='" + SqlText(this.txtApplicantTName_en.Text) + "'", "application_id='" + applicationid + "'");
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception er2)
                    {
                        // Quotes in the error text are replaced with spaces so the message fits
                        // inside the single-quoted JavaScript call.
                        dbTransaction.Rollback();
                        String script1 = "माहिती साठवली नाही,Error:" + Convert.ToString(er2.Message.Replace('"', ' ').Replace('\'', ' '));
                        ScriptManager.RegisterClientScriptBlock(sender as Control, GetType(), "alert", "ShowErrorMesage('" + script1 + "');", true);
                    }
                }
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick();", true);
        }

        /// <summary>
        /// Saves the khatedar/survey step into the temp tables. With a selection in Session["pins"]
        /// it deletes and rewrites the rows; without one it updates the stored rows in place.
        /// </summary>
        protected void btnSurvey_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["k"]) == 1) { applicationid = Convert.ToInt64(Session["app_id"]); }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            using (DbConnection conVal = new NpgsqlConnection(cs))
            {
                conVal.Open();
                dbTransaction = conVal.BeginTransaction();
                using (dbTransaction)
                using (dbCommand = conVal.CreateCommand())
                {
                    dbCommand.Transaction = dbTransaction;
                    dbCommand.CommandType = CommandType.Text;
                    try
                    {
                        {
                            {
                                dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path", "application_id='" + applicationid + "'", "");
                                dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_temp", "application_id,application_date,mut_type,district_code,taluka_code,ccode,file_path,adesh_no,adesh_date,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no", "application_id='" + applicationid + "'", "");
                                dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_survey_temp", "pin,pin1,pin2,pin3,pin4,pin5,pin6,pin7,pin8,mut_type,application_id", "application_id='" + applicationid + "'", "");

                                // The draft applicant row is refreshed from the text boxes as
                                // well.
                                foreach (DataRow dr in dsApplicant.Tables[0].Select("application_id = '" + applicationid + "'"))
                                {
                                    update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_application_draft", "application_date='" + System.DateTime.Now.ToString("MM/dd/yyyy") + "',applicant_mob='" + SqlText(txtMobileNo.Text) + "',applicant_fname='" + SqlText(txtApplicantFName.Text) + "',applicant_mname='" + SqlText(txtApplicantMName.Text) + "',applicant_lname='" + SqlText(txtApplicantLName.Text) + "',applicant_topanname='" + SqlText(txtApplicantTName.Text) + "',applicant_email='" + SqlText(txtApplicantEmail_ID.Text) + "',applicant_fname_en='" + SqlText(this.txtApplicantFName_en.Text) + "',applicant_mname_en='" + SqlText(this.txtApplicantMName_en.Text) + "',applicant_lname_en='" + SqlText(this.txtApplicantLName_en.Text) + "',applicant_topanname_en='" + SqlText(this.txtApplicantTName_en.Text) + "'", "application_id='" + applicationid + "'");
                                }                               

                                DataTable dt = new DataTable();
                                DataTable pins = (DataTable)Session["pins"];
                                // Session["pins"] exists after btnAddKhataNo_Click. The temp rows
                                // are then deleted and rewritten, one khatedar row and one survey
                                // row per pins row: khata 12 with two surveys writes two rows to
                                // each table.
                                if (pins != null)
                                {
                                    dt = (DataTable)Session["pins"];
                                    del = cls.funDeleteRecord("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_survey_temp", "application_id='" + applicationid + "'");
                                    del = cls.funDeleteRecord("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_temp", "application_id='" + applicationid + "'");

                                    {
                                        foreach (DataRow dr in dt.Rows)
                                        {
                                            string col_name3 = ""; string col_value3 = "";
                                            col_name3 = "application_id,application_date,mut_type,district_code,taluka_code,ccode,adesh_no,adesh_date,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no";
                                            // The order date must be dd/MM/yyyy. ParseExact throws
                                            // on empty or other text, and the value is rewritten
                                            // with day and month swapped to MM/dd/yyyy.
                                            col_value3 = "'" + applicationid + "', '" + System.DateTime.Now.ToString("MM/dd/yyyy") + "','" + Convert.ToInt32(Session["muttype"].ToString()) + "','" + Convert.ToInt32(Session["d_code"]).ToString() + "','" + Convert.ToInt32(Session["t_code"]).ToString() + "','" + Convert.ToInt64(Session["v_code"]).ToString() + "','" + SqlText(this.txtAadeshNo.Text) + "','" + DateTime.ParseExact(this.txtAadeshDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "','" + SqlText(dr["fname"]) + "','" + SqlText(dr["mname"]) + "','" + SqlText(dr["lname"]) + "','" + SqlText(dr["topan_name"]) + "','" + SqlText(dr["khata_no"]) + "'";
                                            insert = cls.funInsertValue("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_temp", col_name3, col_value3);
                                        }
                                    }
                                    dt = (DataTable)Session["pins"];
                                    {
                                        foreach (DataRow dr in dt.Rows)
                                        {
                                            string col_name2 = ""; string col_value2 = "";
                                            col_name2 = "pin,pin1,pin2,pin3,pin4,pin5,pin6,pin7,pin8,mut_type,application_id,district_code,taluka_code,ccode";
                                            // District, taluka and village codes come from the
                                            // draft applicant row, so btnBasics_Click must have
                                            // saved it first.
                                            col_value2 = "'" + SqlText(dr["pin"]) + "','" + SqlText(dr["pin1"]) + "','" + SqlText(dr["pin2"]) + "','" + SqlText(dr["pin3"]) + "','" + SqlText(dr["pin4"]) + "','" + SqlText(dr["pin5"]) + "','" + SqlText(dr["pin6"]) + "','" + SqlText(dr["pin7"]) + "','" + SqlText(dr["pin8"]) + "','" + Convert.ToInt32(dsApplicant.Tables[0].Rows[0]["mut_type"]) + "','" + applicationid + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["district_code"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["taluka_code"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["ccode"]) + "'";
                                            insert = cls.funInsertValue("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_survey_temp", col_name2, col_value2);
                                        }
                                    }
                                }
                                else
                                {

                                    // Without a fresh selection, each stored survey row is written
                                    // back with its own values, matched on all nine pin columns.
                                    dt = dsSurvey.Tables[0];
                                    {
                                        foreach (DataRow dr in dt.Rows)
                                        {

                                            update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_vishvastanche_nave_badlne_survey_temp", "pin='" + SqlText(dr["pin"]) + "',pin1='" + SqlText(dr["pin1"]) + "',pin2='" + SqlText(dr["pin2"]) + "',pin3='" + SqlText(dr["pin3"]) + "',pin4='" + SqlText(dr["pin4"]) + "',pin5='" + SqlText(dr["pin5"]) + "',pin6='" + SqlText(dr["pin6"]) + "',pin7='" + SqlText(dr["pin7"]) + "',pin8='" + SqlText(dr["pin8"]) + "'", "application_id='" + applicationid + "' and pin='" + SqlText(dr["pin"]) + "' and pin1='" + SqlText(dr["pin1"]) + "' and pin2='" + SqlText(dr["pin2"]) + "' and pin3='" + SqlText(dr["pin3"]) + "' and pin4='" + SqlText(dr["pin4"]) + "' and pin5='" + SqlText(dr["pin5"]) + "' and pin6='" + SqlText(dr["pin6"]) + "' and pin7='" + SqlText(dr["pin7"]) + "' and pin8='" + SqlText(dr["pin8"]) + "'");
                                        }
                                    }
                                    dt = dsData.Tables[0];
                                    // The temp khatedar row keeps its names and khata number. Only
                                    // the dates and order number come from the form.
                                    foreach (DataRow dr in dsData.Tables[0].Select("application_id = '" + applicationid + "'"))
                                    {
                                        update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_vishvastanche_nave_badlne_temp", "application_date='" + System.DateTime.Now.ToString("MM/dd/yyyy") + "',adesh_date='" + DateTime.ParseExact(this.txtAadeshDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "',adesh_no='" + SqlText(this.txtAadeshNo.Text) + "',khatedar_fname='" + SqlText(dsData.Tables[0].Rows[0]["khatedar_fname"]) + "',khatedar_mname='" + SqlText(dsData.Tables[0].Rows[0]["khatedar_mname"]) + "',khatedar_lname='" + SqlText(dsData.Tables[0].Rows[0]["khatedar_lname"]) + "',khatedar_tname='" + SqlText(dsData.Tables[0].Rows[0]["khatedar_tname"]) + "',khata_no='" + SqlText(dsData.Tables[0].Rows[0]["khata_no"]) + "'", "application_id='" + applicationid + "'");
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception er2)
                    {
                        dbTransaction.Rollback();
                        String script1 = "माहिती साठवली नाही,Error:" + Convert.ToString(er2.Message.Replace('"', ' ').Replace('\'', ' '));
                        ScriptManager.RegisterClientScriptBlock(sender as Control, GetType(), "alert", "ShowErrorMesage('" + script1 + "');", true);
                    }
                }
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Converts to text and doubles every single quote so the value can sit inside a '...' SQL
        /// literal. "a'b" becomes "a''b", and null becomes an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Clears the buyer boxes and restores the add-mode labels. With these labels
        /// btnSaveByer_Click inserts, btnReset_Click does nothing, and get_id matches by name.
        /// </summary>
        public void newEntry()
        {
            btnSaveByer.Enabled = true;
            btnSaveByer.Text = "माहिती साठवा ";
            btnReset.Text = "रद्द करा ";
            btnSaveByer.Enabled = true;
            this.txtBuyerFName.Text = null;
            this.txtBuyerMName.Text = null;
            this.txtBuyerLName.Text = null;
            this.txtBuyerTName.Text = null;
            this.txtBuyerFName_en.Text = null;
            this.txtBuyerMName_en.Text = null;
            this.txtBuyerLName_en.Text = null;
            this.txtBuyerTName_en.Text = null;
        }

        /// <summary>
        /// Chooses the buyer_id to act on. With the delete label it takes the first gdvBuyer row
        /// whose chkEdit is checked. Otherwise it takes the buyer whose first and middle names
        /// equal the khatedar's, read from the temp table or, if that has no row, from Session.
        /// </summary>
        public int get_id(DataSet dstoken, long apid)
        {
            if (dstoken.Tables[0].Rows.Count > 0)
            {
                if (btnReset.Text == "नष्ट करा ")
                {
                    // Grid row i is taken to match dataset row i, since both are ordered by
                    // buyer_id. The grid needs at least as many rows as the dataset.
                    for (i = 0; i < dstoken.Tables[0].Rows.Count; i++)
                    {
                        CheckBox c = (CheckBox)gdvBuyer.Rows[i].FindControl("chkEdit");
                        if (c.Checked)
                        {
                            buyer_id = Convert.ToInt32(dstoken.Tables[0].Rows[i]["buyer_id"]);
                            break;
                        }
                    }
                }
                else
                {
                    dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_temp t1", "t1.adesh_no,to_char(t1.adesh_date,'dd/MM/yyyy') as adesh_date,TRIM(CONCAT(t1.khatedar_fname,' ',t1.khatedar_mname,' ',t1.khatedar_lname,' ',t1.khatedar_tname)) as khatedar_fullname,t1.adesh_no,t1.khata_no", "t1.application_id='" + apid + "'", "");
                    if (dsData.Tables[0].Rows.Count > 0)
                    {
                        for (i = 0; i < dstoken.Tables[0].Rows.Count; i++)
                        {
                            if (Convert.ToString(dstoken.Tables[0].Rows[i]["buyer_fname"]) == Convert.ToString(dsData.Tables[0].Rows[0]["khatedar_fname"]) && Convert.ToString(dstoken.Tables[0].Rows[i]["buyer_mname"]) == Convert.ToString(dsData.Tables[0].Rows[0]["khatedar_mname"]))
                            {
                                buyer_id = Convert.ToInt32(dstoken.Tables[0].Rows[i]["buyer_id"]);
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (i = 0; i < dstoken.Tables[0].Rows.Count; i++)
                        {
                            if (Convert.ToString(dstoken.Tables[0].Rows[i]["buyer_fname"]) == Convert.ToString(Session["khatedar_fname"]) && Convert.ToString(dstoken.Tables[0].Rows[i]["buyer_mname"]) == Convert.ToString(Session["khatedar_mname"]))
                            {
                                buyer_id = Convert.ToInt32(dstoken.Tables[0].Rows[i]["buyer_id"]);
                                break;
                            }
                        }
                    }
                }
            }
            // With no match, the buyer_id field comes back unchanged: 0 on a fresh request, or any
            // value set earlier in the same request.
            return buyer_id;
        }

        /// <summary>
        /// After a deletion, shifts every buyer_id above the deleted one down by one. For buyers 1,
        /// 2 and 3 with 2 deleted, pass 3 changes id 3 to 2 and leaves 1, 2. The buyer_id field
        /// moves up one each time i reaches it, so each pass targets the next id.
        /// </summary>
        public void dt_update(DataSet dstoken, long applicationid)
        {
            int a = 0;
            int rowcount = dstoken.Tables[0].Rows.Count + 1;
            for (i = 1; i <= rowcount; i++)
            {
                update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_vishwabuyer_temp", "buyer_id='" + a + "'", "application_id='" + applicationid + "'and buyer_id='" + buyer_id + "'");
                if (i == buyer_id)
                {
                    buyer_id = buyer_id + 1;
                }
                a = i;
                // Reloads the buyers after each pass so the loop bound follows the current row
                // count plus one.
                dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname", "application_id='" + applicationid + "'", "buyer_id");
                rowcount = dsbuyer.Tables[0].Rows.Count + 1;
            }
        }

        /// <summary>
        /// Puts the buyer form into edit mode for the checked row. The chosen id goes into
        /// Session["buyer_id"] for btnSaveByer_Click and btnReset_Click, and that row is loaded
        /// into the text boxes.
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
            dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "'", "buyer_id");
            // The labels were set to edit/delete just above, so get_id picks the checked grid row.
            buyer_id = get_id(dsbuyer, applicationid);
            Session["buyer_id"] = buyer_id;

            dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "' and buyer_id='" + buyer_id + "'", "buyer_id");
            foreach (DataRow dr in dsbuyer.Tables[0].Select("application_id = '" + applicationid + "' and buyer_id = '" + buyer_id + "'"))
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

        protected void btnSaveByer_Click(object sender, EventArgs e)
        {
            // Disabled after saving. btnTab3_Click treats an enabled button as a buyer that was
            // not saved.
            this.btnSaveByer.Enabled = false;
            if (Convert.ToInt32(Session["k"]) == 1) { applicationid = Convert.ToInt64(Session["app_id"]); }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            using (DbConnection conVal = new NpgsqlConnection(cs))
            {
                conVal.Open();
                dbTransaction = conVal.BeginTransaction();
                using (dbTransaction)
                using (dbCommand = conVal.CreateCommand())
                {
                    // The edit label set by chkEdit_CheckedChanged means the Session buyer row is
                    // updated. Any other label adds a new buyer.
                    if (btnSaveByer.Text == "दुरुस्त करा ")
                    {
                        buyer_id = Convert.ToInt32(Session["buyer_id"]);
                        update = cls.funUpdateValue("pdedb_lr", "mhror_pde", "mhror_pde.pde_vishwabuyer_temp", "buyer_fname='" + SqlText(this.txtBuyerFName.Text) + "',buyer_mname='" + SqlText(txtBuyerMName.Text) + "',buyer_lname='" + SqlText(txtBuyerLName.Text) + "',buyer_tname='" + SqlText(txtBuyerTName.Text) + "',buyer_fname_en='" + SqlText(this.txtBuyerFName_en.Text) + "',buyer_mname_en='" + SqlText(this.txtBuyerMName_en.Text) + "',buyer_lname_en='" + SqlText(this.txtBuyerLName_en.Text) + "',buyer_tname_en='" + SqlText(this.txtBuyerTName_en.Text) + "'", "application_id='" + applicationid + "'and buyer_id='" + buyer_id + "'");
                    }
                    else
                    {
                        dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp ", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "'", "buyer_id");
                        if (dsbuyer.Tables[0].Rows.Count > 0)
                        {
                            // A buyer with the same first and middle name counts as a duplicate. f
                            // becomes 1 and no insert happens.
                            foreach (DataRow dr in dsbuyer.Tables[0].Select("buyer_fname = '" + SqlText(txtBuyerFName.Text) + "' and buyer_mname = '" + SqlText(txtBuyerMName.Text) + "' "))
                            {
                                f = 1;
                            }
                        }
                        if (f > 0)
                        {
                            string script1 = "नाव अगोदरच उपलब्ध आहे .";
                            ScriptManager.RegisterClientScriptBlock(sender as Control, GetType(), "alert", "ShowErrorMesage('" + script1 + "');", true);
                        }
                        else
                        {
                            // The new id is 1 for the first buyer, otherwise the last id plus one,
                            // since rows are ordered by buyer_id. Ids 1, 2 and 4 give 5.
                            if (dsbuyer.Tables[0].Rows.Count == 0)
                            {
                                buyer_id = 1;
                            }
                            else
                            {
                                for (i = 0; i < dsbuyer.Tables[0].Rows.Count; i++)
                                {
                                    buyer_id = Convert.ToInt32(dsbuyer.Tables[0].Rows[i]["buyer_id"].ToString());
                                    buyer_id++;
                                }
                            }
                            insert = cls.funInsertValue("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "'" + buyer_id + "','" + SqlText(txtBuyerFName.Text) + "','" + SqlText(txtBuyerMName.Text) + "','" + SqlText(txtBuyerLName.Text) + "','" + SqlText(txtBuyerTName.Text) + "','" + SqlText(txtBuyerFName_en.Text) + "','" + SqlText(txtBuyerMName_en.Text) + "','" + SqlText(txtBuyerLName_en.Text) + "','" + SqlText(txtBuyerTName_en.Text) + "','" + applicationid + "'");
                        }
                    }
                    // Reloads and rebinds the grid for both update and insert.
                    dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp ", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "'", "buyer_id");
                    DataTable list = new DataTable();
                    list = show_Buyer(dsbuyer.Tables[0]);
                    gdvBuyer.DataSource = list;
                    gdvBuyer.DataBind();
                    panelBuyer.Visible = true;
                }
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        protected void AddBuyer_Click(object sender, EventArgs e)
        {
            newEntry();
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Builds the two display columns: serial number from buyer_id and the four name parts
        /// joined by spaces. Empty parts leave double spaces.
        /// </summary>
        public DataTable show_Buyer(DataTable token)
        {
            DataTable list = new DataTable();

            list.Columns.AddRange(new DataColumn[2] { new DataColumn("अ. क्र."), new DataColumn("वारसाचे पूर्ण नाव ") });

            foreach (DataRow rows in token.Rows)
            {
                string buyerId = Convert.ToString(rows["buyer_id"]);
                string FirstName = Convert.ToString(rows["buyer_fname"]);
                string MiddleName = Convert.ToString(rows["buyer_mname"]);
                string lastname = Convert.ToString(rows["buyer_lname"]);
                string topan = Convert.ToString(rows["buyer_tname"]);

                string strBuyername = FirstName + " " + MiddleName + " " + lastname + " " + topan;

                list.Rows.Add(buyerId, strBuyername);
            }

            return list;
        }

        /// <summary>
        /// Prefills the Marathi buyer name boxes with the khatedar's name. In edit mode it first
        /// reloads that name from the temp khatedar row; the SQL aliases match the columns
        /// getkhatedar reads.
        /// </summary>
        protected void rbYes_CheckedChanged(object sender, EventArgs e)
        {
            newEntry();
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
                dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_temp t1", "t1.khatedar_fname as fname,t1.khatedar_mname as mname,t1.khatedar_lname as lname,t1.khatedar_tname as topan_name,t1.khata_no,t1.adesh_no,t1.adesh_no,to_char(t1.adesh_date,'dd/MM/yyyy') as adesh_date", "application_id='" + applicationid + "'", "");
                getkhatedar(dsData.Tables[0]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            this.txtBuyerFName.Text = Convert.ToString(Session["khatedar_fname"]);
            this.txtBuyerMName.Text = Convert.ToString(Session["khatedar_mname"]);
            this.txtBuyerLName.Text = Convert.ToString(Session["khatedar_lname"]);
            this.txtBuyerTName.Text = Convert.ToString(Session["khatedar_tname"]);
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Removes the buyer that matches the khatedar, renumbers the rest and rebinds the grid.
        /// </summary>
        protected void rbNo_CheckedChanged(object sender, EventArgs e)
        {
            // Setting the reset text to the add label first makes get_id match by khatedar name,
            // not by the checked grid row.
            btnReset.Text = "रद्द करा ";
            newEntry();
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            using (DbConnection conVal = new NpgsqlConnection(cs))
            {
                conVal.Open();
                dbTransaction = conVal.BeginTransaction();
                using (dbTransaction)
                using (dbCommand = conVal.CreateCommand())
                {
                    try
                    {
                        {
                            this.dsbuyer = null;
                            dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "'", "buyer_id");

                            buyer_id = get_id(dsbuyer, applicationid);
                            // The delete runs whatever get_id returned, while the message only
                            // appears when the id is positive.
                            del = cls.funDeleteRecord("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp", "application_id='" + applicationid + "' and buyer_id='" + buyer_id + "'");
                            if (buyer_id > 0)
                            {
                                string script1 = "रेकॉर्ड डिलीट केले";
                                ScriptManager.RegisterStartupScript(this.Page, GetType(), "ClientScript", "ShowSuccessMesage('" + script1 + "');", true);
                            }
                            this.dsbuyer = null;
                            dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp ", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname", "application_id='" + applicationid + "'", "buyer_id");

                            // Closes the gap left by the deleted id before the grid is rebuilt.
                            dt_update(dsbuyer, applicationid);

                            dtBuyer = cls.funReturnDataTableSP("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp ", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname", "application_id='" + applicationid + "'", "buyer_id");
                            DataTable list = new DataTable();
                            list = show_Buyer(dtBuyer);
                            gdvBuyer.DataSource = list;
                            gdvBuyer.DataBind();
                            panelBuyer.Visible = true;
                            newEntry();
                        }
                    }
                    catch (Exception er2)
                    {
                        dbTransaction.Rollback();
                        String script1 = "माहिती साठवली नाही,Error:" + Convert.ToString(er2.Message.Replace('"', ' ').Replace('\'', ' '));
                        ScriptManager.RegisterClientScriptBlock(sender as Control, GetType(), "alert", "ShowErrorMesage('" + script1 + "');", true);
                    }
                }
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Deletes the buyer checked in the grid, but only while the button shows the delete label
        /// set by chkEdit_CheckedChanged. Otherwise it only reopens the tab.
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
            if (btnReset.Text == "नष्ट करा ")
            {
                this.dsbuyer = null;
                dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "'", "buyer_id");
                buyer_id = get_id(dsbuyer, applicationid);

                del = cls.funDeleteRecord("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp", "application_id='" + applicationid + "' and buyer_id='" + buyer_id + "'");
                if (buyer_id > 0)
                {
                    string script1 = "रेकॉर्ड डिलीट केले";
                    ScriptManager.RegisterStartupScript(this.Page, GetType(), "ClientScript", "ShowSuccessMesage('" + script1 + "');", true);
                }
                this.dsbuyer = null;
                dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp ", "buyer_id,TRIM(CONCAT(buyer_fname,' ',buyer_mname,' ',buyer_lname,' ',buyer_tname)) as buyer_fullname", "application_id='" + applicationid + "'", "buyer_id");

                // Closes the gap, then reloads all buyer columns because show_Buyer reads the
                // separate name parts.
                dt_update(dsbuyer, applicationid);
                this.dsbuyer = null;
                dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "'", "buyer_id");
                dtBuyer = dsbuyer.Tables[0];
                DataTable list = new DataTable();
                list = show_Buyer(dtBuyer);
                gdvBuyer.DataSource = list;
                gdvBuyer.DataBind();
                panelBuyer.Visible = true;
                newEntry();
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Blocks the move to documents when rbYes is chosen, the save button is still enabled and
        /// the buyer grid is empty.
        /// </summary>
        protected void btnTab3_Click(object sender, EventArgs e)
        {
            if (rbYes.Checked && btnSaveByer.Enabled && gdvBuyer.Rows.Count == 0)
            {
                String script = " कृपया माहिती साठवा  ";
                ScriptManager.RegisterClientScriptBlock(sender as Control, GetType(), "alert", "ShowErrorMesage('" + script + "');", true);
                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
                return;
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick3();", true);
        }

        /// <summary>
        /// Edit mode shows the reupload panel, while a new application shows the first-upload
        /// panel. Both show the OTP link.
        /// </summary>
        protected void iagree_CheckedChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["k"]) == 1)
            {
                PanelUploadFiles.Visible = false;
                ReuploadFiles.Visible = true;
            }
            else
            {
                PanelUploadFiles.Visible = true;
            }
            lnkGetOTP.Visible = true;
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick3();", true);
        }

        /// <summary>
        /// Takes the id from app_id when Session form is 1, otherwise from Session applicationid.
        /// The report page opens in a new window with that id, and final submit becomes available.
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
                ScriptManager.RegisterStartupScript(Page, GetType(), "ClientScript", "btnNextClick3();", true);
            }
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "newWindow", string.Format("window.open('rpt_Viswasthachi_nave_badlne_rdlc.aspx?id=" + applicationid + "')"), true);
            this.btnFinalSubmit.Enabled = true;
            this.btnFinalSubmit.Visible = true;
            Session["Preview"] = "True";
        }

        /// <summary>
        /// Sends a six-digit OTP to the applicant's mobile number and keeps it in Session for
        /// btnFinalSubmit_Click.
        /// </summary>
        protected void lnkGetOTP_Click(object sender, EventArgs e)
        {
            int i;
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                byte[] bytes = new byte[4];
                rng.GetBytes(bytes);
                // A random unsigned 32-bit value modulo 900000 falls in 0..899999, and adding
                // 100000 gives 100000..999999. A value of 4,000,000,000 leaves 400,000 and becomes
                // 500000.
                i = 100000 + (int)(BitConverter.ToUInt32(bytes, 0) % (1000000 - 100000));
            }

            sent = true;
            Session["OTP"] = i;
            string templateId = "YOUR_OTP_SMS_TEMPLATE_ID";
            string message = "OTP for this transaction is  " + i;
            // Turning off Expect100Continue sends the SOAP POST body without waiting for a
            // 100-Continue reply.
            ServicePointManager.Expect100Continue = false;
            smsNew.sendSMSotp_TemplateID(txtMobileNo.Text, message + " DLRMAH", "E", templateId);

            if (sent)
            {
                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('SMS sent Succussfylly to " + txtMobileNo.Text + "');", true);
            }
            // Shows the OTP box and preview. Final submit stays hidden until btnpreview_Click
            // reveals it.
            this.PanelVerify.Visible = true;
            this.btnpreview.Visible = true; btnFinalSubmit.Visible = false;
            this.lnkGetOTP.Visible = false;
            ScriptManager.RegisterStartupScript(Page, GetType(), "ClientScript", "btnNextClick3();", true);
        }

        /// <summary>
        /// Copies the draft and temp data into the permanent tables after the OTP and declaration
        /// checks. It then deletes the staged rows and commits.
        /// </summary>
        protected void btnFinalSubmit_Click(object sender, EventArgs e)
        {
            bool bChecker = iagree.Checked;

            // Compares the typed text with the stored number as strings. Surrounding spaces are
            // not trimmed.
            if (Session["OTP"] != null && varifyotp.Text == Convert.ToString(Session["OTP"]))
            {
                if (bChecker == true)
                {
                    if (Convert.ToInt32(Session["k"]) == 1)
                    {
                        applicationid = Convert.ToInt64(Session["app_id"]);
                    }
                    else
                    {
                        applicationid = Convert.ToInt64(Session["applicationid"]);
                    }
                    using (DbConnection conVal = new NpgsqlConnection(cs))
                    {
                        conVal.Open();
                        dbTransaction = conVal.BeginTransaction();
                        using (dbTransaction)
                        using (dbCommand = conVal.CreateCommand())
                        {
                            dbCommand.Transaction = dbTransaction;
                            dbCommand.CommandType = CommandType.Text;
                            try
                            {

                                // hfbtnsave "False" stops the submit before any write. The return
                                // leaves the using blocks, which dispose the command, transaction
                                // and connection.
                                if (hfbtnsave.Value == "False")
                                {
                                    string script1 = "सदर अर्ज साठवा झाला नाही. आपण अर्जामध्ये दुरुस्ती करू शकता. ";
                                    ScriptManager.RegisterStartupScript(Page, Page.GetType(), "Popup", "ShowErrorMesage('" + script1 + "');", true);
                                    btnFinalSubmit.Enabled = false;
                                    return;
                                }
                                // For resubmissions (dashboard S or RS), the existing permanent
                                // rows are deleted first on the same command, so the inserts below
                                // replace them.
                                if (Convert.ToString(Session["dashboardtype"]) == "S" || Convert.ToString(Session["dashboardtype"]) == "RS")
                                {
                                    del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_survey", "application_id='" + applicationid + "'", ref dbCommand);
                                    del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne", "application_id='" + applicationid + "'", ref dbCommand);
                                    del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_vishwabuyer", "application_id='" + applicationid + "'", ref dbCommand);
                                    del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application", "application_id='" + applicationid + "'", ref dbCommand);
                                }

                                {
                                    dsApplicant = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path", "application_id='" + applicationid + "'", "");
                                }
                                dsData = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_temp", "application_id,application_date,mut_type,district_code,taluka_code,ccode,file_path,adesh_no,adesh_date,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no", "application_id='" + applicationid + "'", "");
                                dsSurvey = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_survey_temp", "pin,pin1,pin2,pin3,pin4,pin5,pin6,pin7,pin8,mut_type,application_id", "application_id='" + applicationid + "'", "");

                                dsbuyer = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp", "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id", "application_id='" + applicationid + "'", "");

                                {
                                    string col_name4 = "";
                                    string col_value4 = "";
                                    col_name4 = "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path,applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en";
                                    // Status is written as 1/'Received'. file_path is
                                    // Session["path"], which FilebtnClick sets in this session and
                                    // which is empty otherwise.
                                    col_value4 = "'" + SqlText(Session["username"]) + "','" + applicationid + "','" + SqlText(txtApplicantFName.Text) + "','" + SqlText(txtApplicantMName.Text) + "','" + SqlText(txtApplicantLName.Text) + "','" + SqlText(txtApplicantTName.Text) + "','" + SqlText(txtMobileNo.Text) + "','" + SqlText(txtApplicantEmail_ID.Text) + "', '" + System.DateTime.Now.ToString("MM/dd/yyyy") + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["mut_type"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["mut_name"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["district_code"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["district_name"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["taluka_code"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["taluka_name"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["ccode"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["village_name"]) + "',1,'Received','" + SqlText(Session["path"]) + "','" + SqlText(txtApplicantFName_en.Text) + "','" + SqlText(txtApplicantMName_en.Text) + "','" + SqlText(txtApplicantLName_en.Text) + "','" + SqlText(txtApplicantTName_en.Text) + "'";
                                    insert = cls.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application", col_name4, col_value4, ref dbCommand);
                                }
                                {
                                    string col_name1 = "";
                                    string col_value1 = "";
                                    col_name1 = "application_id,application_date,mut_type,district_code,taluka_code, ccode,adesh_date,adesh_no,file_path,khatedar_fname,khatedar_mname,khatedar_lname,khatedar_tname,khata_no";
                                    // A single khatedar row is inserted from the first temp row.
                                    // Its order number and date come from the form, with the date
                                    // in dd/MM/yyyy as in btnSurvey_Click.
                                    col_value1 = "'" + applicationid + "', '" + System.DateTime.Now.ToString("MM/dd/yyyy") + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["mut_type"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["district_code"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["taluka_code"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["ccode"]) + "','" + DateTime.ParseExact(txtAadeshDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "','" + SqlText(this.txtAadeshNo.Text) + "','" + SqlText(Session["path"]) + "','" + SqlText(dsData.Tables[0].Rows[0]["khatedar_fname"]) + "','" + SqlText(dsData.Tables[0].Rows[0]["khatedar_mname"]) + "','" + SqlText(dsData.Tables[0].Rows[0]["khatedar_lname"]) + "','" + SqlText(dsData.Tables[0].Rows[0]["khatedar_tname"]) + "','" + SqlText(dsData.Tables[0].Rows[0]["khata_no"]) + "'";

                                    insert = cls.funInserSingleValue("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne", col_name1, col_value1, ref dbCommand);
                                }
                                // Each temp buyer is copied with its buyer_id, plus the location
                                // codes from the draft applicant row.
                                foreach (DataRow dr in dsbuyer.Tables[0].Rows)
                                {
                                    string col_name6 = "";
                                    string col_value6 = "";
                                    col_name6 = "buyer_id,buyer_fname,buyer_mname,buyer_lname,buyer_tname,buyer_fname_en,buyer_mname_en,buyer_lname_en,buyer_tname_en,application_id,district_code,taluka_code,ccode";
                                    col_value6 = "'" + SqlText(dr["buyer_id"]) + "','" + SqlText(dr["buyer_fname"]) + "','" + SqlText(dr["buyer_mname"]) + "','" + SqlText(dr["buyer_lname"]) + "','" + SqlText(dr["buyer_tname"]) + "','" + SqlText(dr["buyer_fname_en"]) + "','" + SqlText(dr["buyer_mname_en"]) + "','" + SqlText(dr["buyer_lname_en"]) + "','" + SqlText(dr["buyer_tname_en"]) + "','" + applicationid + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["district_code"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["taluka_code"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["ccode"]) + "'";
                                    cls.funInserSingleValue("pdedb_lr", "mhror_pde.pde_vishwabuyer", col_name6, col_value6, ref dbCommand); ;
                                }
                                DataTable dt = dsSurvey.Tables[0];
                                {
                                    foreach (DataRow dr in dt.Rows)
                                    {
                                        string col_name2 = ""; string col_value2 = "";
                                        col_name2 = "pin,pin1,pin2,pin3,pin4,pin5,pin6,pin7,pin8,mut_type,application_id,district_code,taluka_code,ccode";
                                        // Every survey row takes mut_type from the first survey
                                        // row, so at least one must exist for any to be inserted.
                                        col_value2 = "'" + SqlText(dr["pin"]) + "','" + SqlText(dr["pin1"]) + "','" + SqlText(dr["pin2"]) + "','" + SqlText(dr["pin3"]) + "','" + SqlText(dr["pin4"]) + "','" + SqlText(dr["pin5"]) + "','" + SqlText(dr["pin6"]) + "','" + SqlText(dr["pin7"]) + "','" + SqlText(dr["pin8"]) + "','" + Convert.ToInt32(dsSurvey.Tables[0].Rows[0]["mut_type"]) + "','" + applicationid + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["district_code"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["taluka_code"]) + "','" + SqlText(dsApplicant.Tables[0].Rows[0]["ccode"]) + "'";
                                        insert = cls.funInserSingleValue("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_survey", col_name2, col_value2, ref dbCommand); ;
                                    }
                                }

                                Session["applicationid"] = applicationid;
                                Session["Preview"] = "false";
                                this.btnpreview.Enabled = false;
                                this.btnFinalSubmit.Enabled = false;
                                { del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_vishwabuyer_temp ", "application_id='" + applicationid + "'", ref dbCommand); }
                                { del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_temp", "application_id='" + applicationid + "'", ref dbCommand); }
                                { del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_vishvastanche_nave_badlne_survey_temp", "application_id='" + applicationid + "'", ref dbCommand); }
                                { del = cls.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_draft", "application_id='" + applicationid + "'", ref dbCommand); }
                                string templateId = "YOUR_SUBMIT_SMS_TEMPLATE_ID";
                                string message = "आपला अर्ज क्र. " + applicationid + " पुढील कार्यवाहीसाठी तलाठी यांचेकडे सादर केला.  e-हक्क. - IGRMAH";
                                ServicePointManager.Expect100Continue = false;
                                // The SMS call sits inside the try before Commit, so an exception
                                // from it rolls back every write above.
                                smsNew.sendSMSotp_TemplateID(txtMobileNo.Text, message, "M", templateId);
                                dbTransaction.Commit();
                                // Clearing the OTP after commit means the same code cannot submit
                                // again.
                                Session["OTP"] = null;

                                String scriptAd = "Application Saved Successfully " + Convert.ToString(Session["mutname"]) + ". Your Application Id is " + applicationid;

                                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowEntrySuccessMesage('" + scriptAd + "');", true);
                            }
                            catch (Exception er2)
                            {
                                // Any failure undoes the deletes and inserts made on dbCommand and
                                // shows the error text.
                                dbTransaction.Rollback();
                                String script1 = "माहिती साठवली नाही,Error:" + Convert.ToString(er2.Message.Replace('"', ' ').Replace('\'', ' '));
                                ScriptManager.RegisterClientScriptBlock(sender as Control, GetType(), "alert", "ShowErrorMesage('" + script1 + "');", true);
                            }
                            ScriptManager.RegisterStartupScript(this.Page, GetType(), "ClientScript", "btnNextClick2();", true);
                        }
                    }
                    // Reached after the transaction block whether it succeeded or not. The return
                    // skips the OTP error below.
                    ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick2();", true);
                    return;
                }
            }
            {
                // Reached when the OTP is missing or wrong, or when the declaration was not
                // accepted.
                String script1 = "OTP चेक करा/Please Confirm OTP";
                ScriptManager.RegisterClientScriptBlock(sender as Control, GetType(), "alert", "ShowErrorMesage('" + script1 + "');", true);
            }
        }
    }
}
